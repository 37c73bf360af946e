using System.Diagnostics;

namespace PCAnalyzer
{
    public class BenchmarkResult
    {
        public double CpuSingleMops { get; set; }
        public double CpuMultiMops { get; set; }
        public double MemoryGBs { get; set; }
        public int CpuIndex { get; set; }
        public string CpuClass { get; set; } = "";
        public int Threads { get; set; }
        public double DurationSec { get; set; }
    }

    /// <summary>Kurzer Leistungstest: Rechenleistung mit einem und allen Threads, Speicherdurchsatz.</summary>
    public static class Benchmark
    {
        private const int OpsPerRound = 6 * 1000000;
        private static ulong _sink;

        /// <summary>
        /// The time is split 40 % single thread, 40 % all logical processors at once, 20 % memory
        /// copy, so the whole run takes about the given seconds.
        /// </summary>
        public static BenchmarkResult Run(int seconds)
        {
            Stopwatch total = Stopwatch.StartNew();
            // Zero or negative configured seconds still give a one-second run.
            double span = Math.Max(1, seconds);
            int threads = Environment.ProcessorCount;

            double single = CpuMops(span * 0.4);
            double[] perThread = new double[threads];
            // Each thread writes only its own slot of perThread, so no lock is needed. Join before
            // Sum makes those writes visible.
            Thread[] workers = Enumerable.Range(0, threads).Select(i => new Thread(() => perThread[i] = CpuMops(span * 0.4))).ToArray();
            foreach (Thread w in workers) w.Start();
            foreach (Thread w in workers) w.Join();
            double multi = perThread.Sum();
            double memory = MemoryGBs(span * 0.2);

            // Example: 300 single, 2000 multi and 10 GB/s give 15 + 20 + 20 = 55, which is
            // "Einsteiger".
            int index = (int)Math.Round(single / 20 + multi / 100 + memory * 2);
            return new BenchmarkResult
            {
                CpuSingleMops = Math.Round(single),
                CpuMultiMops = Math.Round(multi),
                MemoryGBs = Math.Round(memory, 2),
                CpuIndex = index,
                CpuClass = index < 100 ? "Einsteiger" : index < 200 ? "Mittelklasse" : index < 400 ? "Oberklasse" : "High-End",
                Threads = threads,
                DurationSec = Math.Round(total.Elapsed.TotalSeconds, 1)
            };
        }

        /// <summary>Million integer operations per second (xorshift: 3 shifts, 3 xors per step).</summary>
        private static double CpuMops(double seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            ulong x = 88172645463325252UL;
            long ops = 0;
            while (sw.Elapsed.TotalSeconds < seconds)
            {
                // 1,000,000 steps per round, each counted as six operations.
                for (int i = 0; i < OpsPerRound / 6; i++)
                {
                    x ^= x << 13;
                    x ^= x >> 7;
                    x ^= x << 17;
                }
                ops += OpsPerRound;
            }
            // Storing x in a static field keeps the result in use, so the loop cannot be dropped
            // as dead code.
            _sink ^= x;
            return ops / sw.Elapsed.TotalSeconds / 1e6;
        }

        /// <summary>Copy throughput between two 64 MB buffers in GB/s.</summary>
        private static double MemoryGBs(double seconds)
        {
            // 64 << 20 = 67,108,864 bytes per buffer. Time is checked only between whole copies,
            // so a run can overshoot its share.
            byte[] src = new byte[64 << 20], dst = new byte[64 << 20];
            Stopwatch sw = Stopwatch.StartNew();
            long bytes = 0;
            while (sw.Elapsed.TotalSeconds < seconds)
            {
                Buffer.BlockCopy(src, 0, dst, 0, src.Length);
                bytes += src.Length;
            }
            return bytes / sw.Elapsed.TotalSeconds / 1e9;
        }
    }
}
