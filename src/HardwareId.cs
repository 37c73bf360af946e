using System.Security.Cryptography;
using System.Text;

namespace PCAnalyzer
{
    /// <summary>Stabile Geräte-ID aus den festen Hardware-Merkmalen.</summary>
    public static class HardwareId
    {
        /// <summary>
        /// Hashes the parts that do not change between runs (no free space, no host name), so the
        /// same hardware always gives the same 12-character ID.
        /// </summary>
        public static string Compute(HardwareData d)
        {
            string key = string.Join("|", d.Manufacturer, d.Model, d.CPU, d.CPUCores, d.CPUThreads, d.MBManufacturer, d.MBProduct,
                d.MBBIOSVersion, d.TotalRAMGB, d.GPU, string.Join(",", d.Disks.Select(x => x.Model + " " + x.SizeGB)));
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                return BitConverter.ToString(hash, 0, 6).Replace("-", "");
            }
        }
    }
}
