using System.Management;

namespace PCAnalyzer
{
    /// <summary>Liest die Hardware über WMI aus.</summary>
    public static class HardwareInfo
    {
        public static HardwareData Collect()
        {
            HardwareData d = new HardwareData();
            Each("Win32_ComputerSystem", o =>
            {
                d.Manufacturer = Str(o["Manufacturer"]);
                d.Model = Str(o["Model"]);
                d.SystemType = Str(o["SystemType"]);
                d.TotalRAMGB = Gb(Num(o["TotalPhysicalMemory"]));
            });
            Each("Win32_OperatingSystem", o => d.OS = Join(Str(o["Caption"]), Str(o["Version"])));
            bool firstCpu = true;
            Each("Win32_Processor", o =>
            {
                // A flag rather than a check of d.CPU, so an empty Name cannot let a later
                // processor overwrite the first.
                if (!firstCpu) return;
                firstCpu = false;
                d.CPU = Str(o["Name"]);
                d.CPUSocket = Str(o["SocketDesignation"]);
                d.CPUCores = Str(o["NumberOfCores"]);
                d.CPUThreads = Str(o["NumberOfLogicalProcessors"]);
                d.CPUClockMHz = Unit(Num(o["MaxClockSpeed"]), "MHz");
            });
            Each("Win32_BaseBoard", o =>
            {
                d.MBManufacturer = Str(o["Manufacturer"]);
                d.MBProduct = Str(o["Product"]);
                d.Motherboard = Join(d.MBManufacturer, d.MBProduct);
            });
            Each("Win32_BIOS", o =>
            {
                d.MBBIOS = Str(o["Manufacturer"]);
                d.MBBIOSVersion = Str(o["SMBIOSBIOSVersion"]);
            });
            Each("Win32_PhysicalMemory", o => d.RAMModules.Add(new RamModule
            {
                CapacityGB = Gb(Num(o["Capacity"])),
                SpeedMHz = Unit(Num(o["Speed"]), "MHz"),
                FormFactor = FormFactor(Num(o["FormFactor"])),
                Manufacturer = Str(o["Manufacturer"]),
                PartNumber = Str(o["PartNumber"])
            }));
            Each("Win32_VideoController", o =>
            {
                // If the first adapter has an empty name, the next adapter fills all three fields.
                if (d.GPU != "") return;
                d.GPU = Str(o["Name"]);
                // Integer division by 2^20: 536,870,912 bytes give 512 MB, and below 1 MB the text
                // is empty.
                d.GPUVRAMMB = Unit(Num(o["AdapterRAM"]) / 1048576, "MB");
                d.GPUDriver = Str(o["DriverVersion"]);
            });
            Each("Win32_DiskDrive", o => d.Disks.Add(new DiskDrive
            {
                Model = Str(o["Model"] ?? o["Name"]),
                MediaType = Str(o["MediaType"]),
                SizeGB = Gb(Num(o["Size"])),
                Interface = Str(o["InterfaceType"])
            }));
            Each("Win32_LogicalDisk", o =>
            {
                // DriveType 3: local disk
                if (Num(o["DriveType"]) != 3) return;
                d.LogicalDrives.Add($"{Str(o["DeviceID"])} {Str(o["FileSystem"])} {Gb(Num(o["Size"]))} ({Gb(Num(o["FreeSpace"]))} frei)");
            });
            return d;
        }

        /// <summary>A class WMI can't answer leaves its fields empty.</summary>
        private static void Each(string wmiClass, Action<ManagementBaseObject> read)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM " + wmiClass))
                {
                    // Only ManagementException is swallowed. A FormatException or
                    // OverflowException from Num inside read escapes Collect.
                    foreach (ManagementBaseObject o in searcher.Get()) read(o);
                }
            }
            catch (ManagementException) { }
        }

        /// <summary>
        /// Convert.ToString turns a null object into an empty string, so Trim never sees null.
        /// </summary>
        private static string Str(object? v) => Convert.ToString(v).Trim();
        /// <summary>
        /// A negative value throws OverflowException instead of giving 0.
        /// </summary>
        private static ulong Num(object? v) => v == null ? 0 : Convert.ToUInt64(v);
        private static string Unit(ulong v, string unit) => v == 0 ? "" : v + " " + unit;
        /// <summary>
        /// 17,179,869,184 bytes give "16 GB". Math.Round rounds halves to even, so 8.5 GiB shows as
        /// "8 GB".
        /// </summary>
        private static string Gb(ulong bytes) => bytes == 0 ? "" : Math.Round(bytes / 1073741824.0) + " GB";
        private static string Join(string a, string b) => (a + " " + b).Trim();

        private static string FormFactor(ulong code)
        {
            switch (code)
            {
                case 8: return "DIMM";
                case 12: return "SODIMM";
                // Any other code shows as an empty form factor.
                default: return "";
            }
        }
    }
}
