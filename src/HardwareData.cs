namespace PCAnalyzer
{
    /// <summary>Ausgelesene Hardware; Texte so formatiert, wie die Anzeige sie zeigt.</summary>
    public class HardwareData
    {
        public string Manufacturer { get; set; } = "";
        public string Model { get; set; } = "";
        public string SystemType { get; set; } = "";
        public string OS { get; set; } = "";
        /// <summary>
        /// First processor only, so on several sockets cores and threads are those of one socket.
        /// </summary>
        public string CPU { get; set; } = "";
        public string CPUSocket { get; set; } = "";
        public string CPUCores { get; set; } = "";
        public string CPUThreads { get; set; } = "";
        public string CPUClockMHz { get; set; } = "";
        public string Motherboard { get; set; } = "";
        public string MBManufacturer { get; set; } = "";
        public string MBProduct { get; set; } = "";
        public string MBBIOS { get; set; } = "";
        public string MBBIOSVersion { get; set; } = "";
        /// <summary>
        /// Empty, not "0 GB", when WMI reports nothing or zero; the same holds for every size and
        /// speed text.
        /// </summary>
        public string TotalRAMGB { get; set; } = "";
        /// <summary>
        /// One entry per installed module, in the order WMI returns them.
        /// </summary>
        public List<RamModule> RAMModules { get; set; } = new();
        /// <summary>
        /// Only the first video controller with a non-empty name fills the GPU fields.
        /// </summary>
        public string GPU { get; set; } = "";
        public string GPUVRAMMB { get; set; } = "";
        public string GPUDriver { get; set; } = "";
        public List<DiskDrive> Disks { get; set; } = new();
        /// <summary>One line per volume, e.g. "C:\ NTFS 476 GB (120 GB frei)".</summary>
        public List<string> LogicalDrives { get; set; } = new();
    }

    public class RamModule
    {
        public string CapacityGB { get; set; } = "";
        public string SpeedMHz { get; set; } = "";
        public string FormFactor { get; set; } = "";
        public string Manufacturer { get; set; } = "";
        public string PartNumber { get; set; } = "";
    }

    public class DiskDrive
    {
        public string Model { get; set; } = "";
        public string MediaType { get; set; } = "";
        public string SizeGB { get; set; } = "";
        public string Interface { get; set; } = "";
    }
}
