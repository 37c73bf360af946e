// Stand-in for WMI (System.Management) on Linux, where Mono's System.Management only throws
// NotImplementedException. It is compiled into the program instead of the framework assembly when
// the build does not run on Windows (see src/PCAnalyzer.csproj). It holds only the members that
// HardwareInfo calls and answers the Win32_* classes from this machine (/proc, /sys, /etc/os-release,
// DriveInfo), with the value types WMI uses. What the machine does not expose is left out.
using System.Collections;

namespace System.Management
{
    public class ManagementException : Exception
    {
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementBaseObject(Dictionary<string, object> properties) { _properties = properties; }

        /// <summary>
        /// A name with no stored value gives null here, also for a property left out because it was
        /// empty, while System.Management throws ManagementException for a property name the class
        /// does not define.
        /// </summary>
        public object? this[string propertyName] => _properties.TryGetValue(propertyName, out object value) ? value : null;
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementBaseObject> _objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects) { _objects = objects; }

        public IEnumerator GetEnumerator() => _objects.GetEnumerator();
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string _wmiClass;

        /// <summary>Understands "SELECT * FROM Win32_Class".</summary>
        public ManagementObjectSearcher(string queryString)
        {
            // Only the last space-separated word is kept as the class name, so a column list or
            // WHERE clause is dropped, and a query ending in a condition matches no case in Get
            // and gives an empty collection, while System.Management evaluates the whole WQL
            // query.
            _wmiClass = queryString.Trim().Split(' ').Last();
        }

        public ManagementObjectCollection Get()
        {
            List<Dictionary<string, object>> found = new List<Dictionary<string, object>>();
            switch (_wmiClass)
            {
                case "Win32_ComputerSystem":
                    found.Add(Props(
                        "Manufacturer", Dmi("sys_vendor"),
                        "Model", Dmi("product_name"),
                        "SystemType", Environment.Is64BitOperatingSystem ? "x64-based PC" : "X86-based PC",
                        "TotalPhysicalMemory", MemTotalBytes()));
                    break;
                case "Win32_OperatingSystem":
                    found.Add(Props("Caption", OsRelease("PRETTY_NAME"), "Version", Read("/proc/sys/kernel/osrelease")));
                    break;
                case "Win32_Processor":
                    found.AddRange(Processors());
                    break;
                case "Win32_BaseBoard":
                    found.Add(Props("Manufacturer", Dmi("board_vendor"), "Product", Dmi("board_name")));
                    break;
                case "Win32_BIOS":
                    found.Add(Props("Manufacturer", Dmi("bios_vendor"), "SMBIOSBIOSVersion", Dmi("bios_version")));
                    break;
                case "Win32_DiskDrive":
                    foreach (string dev in Directory.GetDirectories("/sys/block"))
                    {
                        // Loop, RAM and zram devices have no device folder.
                        if (!Directory.Exists(Path.Combine(dev, "device"))) continue;
                        found.Add(Props(
                            "Name", "/dev/" + Path.GetFileName(dev),
                            "Model", Read(Path.Combine(dev, "device", "model")),
                            "MediaType", Read(Path.Combine(dev, "removable")) == "1" ? "Removable Media" : "Fixed hard disk media",
                            "Size", ulong.Parse(Read(Path.Combine(dev, "size"))) * 512));
                    }
                    break;
                case "Win32_LogicalDisk":
                    foreach (DriveInfo drive in DriveInfo.GetDrives().Where(x => x.IsReady))
                    {
                        found.Add(Props(
                            "DeviceID", drive.Name,
                            "FileSystem", drive.DriveFormat,
                            "Size", (ulong)drive.TotalSize,
                            "FreeSpace", (ulong)drive.TotalFreeSpace,
                            "DriveType", DriveType(drive.DriveType)));
                    }
                    break;
                // Win32_PhysicalMemory and Win32_VideoController: not exposed to a normal process here.
            }
            return new ManagementObjectCollection(found.Select(p => new ManagementBaseObject(p)).ToList());
        }

        public void Dispose() { }

        /// <summary>One object per physical CPU package, as WMI lists them.</summary>
        private static IEnumerable<Dictionary<string, object>> Processors()
        {
            string[] blocks = File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<Dictionary<string, string>> cpus = blocks.Select(b => b.Split('\n')
                .Where(l => l.Contains(':'))
                .GroupBy(l => l.Substring(0, l.IndexOf(':')).Trim())
                .ToDictionary(g => g.Key, g => g.First().Substring(g.First().IndexOf(':') + 1).Trim())).ToList();
            string maxKHz = Read("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq");
            foreach (IGrouping<string, Dictionary<string, string>> package in cpus.GroupBy(c => Value(c, "physical id")))
            {
                Dictionary<string, string> first = package.First();
                double mhz = maxKHz != "" ? double.Parse(maxKHz) / 1000 : double.Parse(Value(first, "cpu MHz", "0"), Globalization.CultureInfo.InvariantCulture);
                yield return Props(
                    "Name", Value(first, "model name"),
                    "NumberOfCores", uint.Parse(Value(first, "cpu cores", package.Count().ToString())),
                    "NumberOfLogicalProcessors", (uint)package.Count(),
                    "MaxClockSpeed", mhz > 0 ? (uint)Math.Round(mhz) : null);
            }
        }

        private static string Value(Dictionary<string, string> cpu, string key, string missing = "")
        {
            return cpu.TryGetValue(key, out string value) ? value : missing;
        }

        private static uint DriveType(IO.DriveType type)
        {
            switch (type)
            {
                case IO.DriveType.Removable: return 2;
                case IO.DriveType.Fixed: return 3;
                case IO.DriveType.Network: return 4;
                case IO.DriveType.CDRom: return 5;
                case IO.DriveType.Ram: return 6;
                default: return 0;
            }
        }

        /// <summary>Name-value pairs; a value that is null or empty is left out.</summary>
        private static Dictionary<string, object> Props(params object?[] pairs)
        {
            Dictionary<string, object> props = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                if (pairs[i + 1] != null && pairs[i + 1] as string != "") props[(string)pairs[i]!] = pairs[i + 1]!;
            }
            return props;
        }

        private static string Read(string path) => File.Exists(path) ? File.ReadAllText(path).Trim() : "";

        private static string Dmi(string name) => Read("/sys/class/dmi/id/" + name);

        private static ulong MemTotalBytes()
        {
            string line = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            return ulong.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;
        }

        private static string OsRelease(string key)
        {
            string? line = File.ReadAllLines("/etc/os-release").FirstOrDefault(l => l.StartsWith(key + "="));
            return line == null ? "" : line.Substring(key.Length + 1).Trim('"');
        }
    }
}
