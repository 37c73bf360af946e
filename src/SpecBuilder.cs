/*
 * Turns collected hardware and benchmark data into the strings that MarketplaceSender.SendAsync
 * sends: compact specs JSON, benchmark JSON and a listing title. It also builds a readable German
 * text summary. JSON keys are taken directly from the anonymous type member names, so renaming a
 * member changes the key the server receives.
 */
using System.Text;
using System.Text.Json;

namespace PCAnalyzer
{
    public static class SpecBuilder
    {
        /// <summary>
        /// The host name is read from the running machine at call time, not from HardwareData. RAM
        /// modules and disks become arrays, which are empty when their lists are empty.
        /// </summary>
        public static string BuildSpecs(HardwareData d)
        {
            var obj = new
            {
                system = new { manufacturer = d.Manufacturer, model = d.Model, type = d.SystemType, hostname = Environment.MachineName },
                os = d.OS,
                cpu = new { name = d.CPU, socket = d.CPUSocket, cores = d.CPUCores, threads = d.CPUThreads, clock_mhz = d.CPUClockMHz },
                mainboard = new { name = d.Motherboard, manufacturer = d.MBManufacturer, product = d.MBProduct, bios = d.MBBIOS, bios_version = d.MBBIOSVersion },
                ram = new { total_gb = d.TotalRAMGB, modules = d.RAMModules.Select(m => new { capacity_gb = m.CapacityGB, speed_mhz = m.SpeedMHz, form_factor = m.FormFactor, manufacturer = m.Manufacturer, part_number = m.PartNumber }).ToArray() },
                gpu = new { name = d.GPU, vram_mb = d.GPUVRAMMB, driver = d.GPUDriver },
                disks = d.Disks.Select(x => new { model = x.Model, type = x.MediaType, size = x.SizeGB, interface_type = x.Interface }).ToArray(),
                volumes = d.LogicalDrives
            };
            return JsonSerializer.Serialize(obj, new JsonSerializerOptions { WriteIndented = false });
        }

        public static string BuildBenchmark(BenchmarkResult? b)
        {
            // Returns "{}" rather than an empty string, so SendAsync sends an empty benchmark
            // object instead of null.
            if (b == null) return "{}";
            var obj = new
            {
                cpu_single_mops = b.CpuSingleMops,
                cpu_multi_mops = b.CpuMultiMops,
                memory_gbs = b.MemoryGBs,
                cpu_index = b.CpuIndex,
                cpu_class = b.CpuClass,
                threads = b.Threads,
                duration_sec = b.DurationSec
            };
            return JsonSerializer.Serialize(obj);
        }

        public static string BuildTitle(HardwareData d, string hardwareId)
        {
            // Blank parts drop out through Trim. Manufacturer "X" with a blank model gives "X
            // (id)", and when both are blank the result is "PC-System (id)".
            string hw = (d.Manufacturer + " " + d.Model).Trim();
            if (string.IsNullOrWhiteSpace(hw)) hw = "PC-System";
            return hw + " (" + hardwareId + ")";
        }

        /// <summary>Lesbarer Text der technischen Daten.</summary>
        public static string BuildPlainText(HardwareData d, string hardwareId, BenchmarkResult? bench)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("PC - technische Daten");
            sb.AppendLine("=====================");
            sb.AppendLine($"Geräte-ID:      {hardwareId}");
            // Each hardware line is written only when its value has text. The cores line checks
            // only the cores value, so missing threads print as "4 / ".
            if (!string.IsNullOrWhiteSpace(d.CPU)) sb.AppendLine($"CPU:            {d.CPU}");
            if (!string.IsNullOrWhiteSpace(d.CPUSocket)) sb.AppendLine($"Sockel:         {d.CPUSocket}");
            if (!string.IsNullOrWhiteSpace(d.CPUCores)) sb.AppendLine($"Kerne/Threads:  {d.CPUCores} / {d.CPUThreads}");
            if (!string.IsNullOrWhiteSpace(d.CPUClockMHz)) sb.AppendLine($"Takt:           {d.CPUClockMHz}");
            if (!string.IsNullOrWhiteSpace(d.Motherboard)) sb.AppendLine($"Mainboard:      {d.Motherboard}");
            if (!string.IsNullOrWhiteSpace(d.MBBIOSVersion)) sb.AppendLine($"BIOS:           {d.MBBIOSVersion}");
            if (!string.IsNullOrWhiteSpace(d.TotalRAMGB)) sb.AppendLine($"Arbeitsspeicher: {d.TotalRAMGB}");
            // One line is written per module and per disk, even when that entry's capacity or
            // model is empty.
            foreach (RamModule m in d.RAMModules)
            {
                string line = "  - Modul: " + m.CapacityGB;
                if (!string.IsNullOrWhiteSpace(m.SpeedMHz)) line += " " + m.SpeedMHz;
                if (!string.IsNullOrWhiteSpace(m.FormFactor)) line += " " + m.FormFactor;
                sb.AppendLine(line);
            }
            if (!string.IsNullOrWhiteSpace(d.GPU)) sb.AppendLine($"Grafikkarte:    {d.GPU}");
            if (!string.IsNullOrWhiteSpace(d.GPUVRAMMB)) sb.AppendLine($"VRAM:           {d.GPUVRAMMB}");
            foreach (DiskDrive dsk in d.Disks)
            {
                string line = "Speicher:        " + dsk.Model;
                if (!string.IsNullOrWhiteSpace(dsk.MediaType)) line += " (" + dsk.MediaType + ")";
                if (!string.IsNullOrWhiteSpace(dsk.SizeGB)) line += " - " + dsk.SizeGB;
                sb.AppendLine(line);
            }
            if (!string.IsNullOrWhiteSpace(d.OS)) sb.AppendLine($"System:         {d.OS}");
            // The benchmark block needs a single-core score above zero, so a null result or a zero
            // score leaves it out.
            if (bench != null && bench.CpuSingleMops > 0)
            {
                sb.AppendLine($"Benchmark CPU:  {bench.CpuSingleMops} Mio. Ops/s (Index {bench.CpuIndex} - {bench.CpuClass})");
                sb.AppendLine($"Benchmark MEM:  {bench.MemoryGBs} GB/s");
            }
            // The blank line and the closing line are added in every case, after any benchmark
            // block.
            sb.AppendLine();
            sb.AppendLine("Anzeigentext: www.belrarix.example/verkauf");
            return sb.ToString();
        }
    }
}
