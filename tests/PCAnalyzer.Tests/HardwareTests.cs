/*
 * Tests run hardware collection, ID computation, text and title building and the benchmark against
 * the running machine and against hand-built HardwareData. The first test collects twice and
 * expects equal IDs. SpecBuilder's plain text includes benchmark lines only when a result is
 * passed.
 */
namespace PCAnalyzer.Tests
{
    public class HardwareTests
    {
        [Fact]
        public void Analyse_ReadsThisMachine_WithAStableId()
        {
            HardwareData data = HardwareInfo.Collect();
            string id = HardwareId.Compute(data);

            Assert.False(string.IsNullOrWhiteSpace(data.CPU));
            Assert.Equal(Environment.ProcessorCount.ToString(), data.CPUThreads);
            Assert.EndsWith(" GB", data.TotalRAMGB);
            Assert.NotEmpty(data.Disks);
            // A second collection of the same machine must yield the identical ID.
            Assert.Equal(id, HardwareId.Compute(HardwareInfo.Collect()));
            string text = SpecBuilder.BuildPlainText(data, id, null);
            Assert.Contains("Geräte-ID:      " + id, text);
            Assert.Contains("CPU:            " + data.CPU, text);
            // Passing null as the benchmark result must leave every benchmark line out of the
            // text.
            Assert.DoesNotContain("Benchmark", text);
        }

        [Fact]
        public void HardwareId_ChangesWithTheHardware()
        {
            HardwareData a = new HardwareData { CPU = "CPU A", MBProduct = "Board" };
            HardwareData b = new HardwareData { CPU = "CPU B", MBProduct = "Board" };

            Assert.NotEqual(HardwareId.Compute(a), HardwareId.Compute(b));
        }

        [Fact]
        public void Title_FallsBackToPcSystem()
        {
            // Empty HardwareData gives the generic title, with the ID appended in parentheses.
            Assert.Equal("PC-System (A1)", SpecBuilder.BuildTitle(new HardwareData(), "A1"));
        }
    }

    public class BenchmarkTests
    {
        [Fact]
        public void Run_MeasuresForAboutTheGivenTime()
        {
            BenchmarkResult r = Benchmark.Run(1);

            // Multi-threaded throughput must be at least the single-threaded figure.
            Assert.True(r.CpuSingleMops > 0 && r.CpuMultiMops >= r.CpuSingleMops && r.MemoryGBs > 0);
            Assert.True(r.CpuIndex > 0);
            Assert.False(string.IsNullOrEmpty(r.CpuClass));
            Assert.Equal(Environment.ProcessorCount, r.Threads);
            // Run(1) should take about one second; the upper bound allows up to one extra second.
            Assert.InRange(r.DurationSec, 0.9, 2.0);
            Assert.Contains($"Benchmark CPU:  {r.CpuSingleMops} Mio. Ops/s (Index {r.CpuIndex} - {r.CpuClass})", SpecBuilder.BuildPlainText(new HardwareData(), "A1", r));
        }

        [Fact]
        public void BuildBenchmark_WithoutResult_IsEmptyObject()
        {
            // A null result must serialize as an empty JSON object.
            Assert.Equal("{}", SpecBuilder.BuildBenchmark(null));
        }
    }
}
