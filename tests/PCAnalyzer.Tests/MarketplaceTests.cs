/*
 * Exercises the marketplace upload and the settings loader against a local HTTP listener that
 * records every request it gets. FakeMarketplace takes a free loopback port, answers each request
 * with its current Status and Reply, and logs the method and body, which the tests read after
 * awaiting the sender. The window test swaps in a config and a synchronization context, clicks the
 * upload handler and pumps messages until the status label reports the upload. The loader tests
 * overwrite the settings file next to the test binaries and put it back afterwards.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;

// The window tests and the settings file tests share process-wide state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCAnalyzer.Tests
{
    /// <summary>A listener on 127.0.0.1 that records each request and answers with Status and Reply.</summary>
    internal sealed class FakeMarketplace : IDisposable
    {
        /// <summary>
        /// Serves every path under the root prefix added in the constructor, so the API path in Url
        /// needs no registration of its own.
        /// </summary>
        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Filled by the serve loop under a lock, with one entry per request: the HTTP method, a
        /// space and the raw body.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        /// <summary>
        /// Status and Reply are read afresh for each request, so a test may change them between two
        /// sends, as the upload test does with Reply.
        /// </summary>
        public int Status = 200;
        public string Reply = "";
        public string Url { get; }

        public FakeMarketplace()
        {
            // Binding to port 0 lets the system pick a free loopback port, and the probe is
            // stopped again so that HttpListener can take that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/verkauf/api/inserat.php";
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            // The serve loop runs in the background for the listener's lifetime and ends when
            // Dispose closes the listener.
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                // Closing the listener makes the pending GetContextAsync throw, and that is the
                // loop's only way out.
                try { ctx = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream))
                {
                    // The request is recorded before any response is sent, so once the sender's
                    // await has returned, the entry is already in Requests and a test can count it
                    // without waiting.
                    lock (Requests) Requests.Add(ctx.Request.HttpMethod + " " + reader.ReadToEnd());
                }
                ctx.Response.StatusCode = Status;
                byte[] data = Encoding.UTF8.GetBytes(Reply);
                // A HEAD response carries no body, so the connection test sees only the status
                // code.
                if (ctx.Request.HttpMethod != "HEAD") ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Points the marketplace settings at this listener; retries defaults to 2, and the retry
        /// test passes 1.
        /// </summary>
        public AppConfig Config(int retries = 2)
        {
            return new AppConfig { Marketplace = new MarketplaceConfig { Url = Url, Retries = retries } };
        }

        public void Dispose() => _listener.Close();
    }

    public class MarketplaceTests
    {
        /// <summary>
        /// Runs the click handler's awaits on the form's thread. xunit may run each test on another
        /// thread, and Mono's WinForms context posts to the first thread that used WinForms; with
        /// AutoInstall off, the message boxes' controls don't put that context back.
        /// </summary>
        private sealed class FormContext : SynchronizationContext
        {
            private readonly Control _form;
            public FormContext(Control form) { _form = form; }
            /// <summary>
            /// Only Post is overridden: BeginInvoke queues each continuation on the form's thread,
            /// where it runs once PumpUntil calls Application.DoEvents.
            /// </summary>
            public override void Post(SendOrPostCallback d, object? state) => _form.BeginInvoke(d, state);
        }

        [Fact]
        public async Task Upload_PostsRawBlocks_AndReadsTheListing()
        {
            using FakeMarketplace server = new FakeMarketplace { Reply = "{\"id\":\"7\",\"url\":\"/verkauf/inserat.php?id=7\",\"updated\":true}" };
            HardwareData data = new HardwareData { Manufacturer = "Dell", Model = "Optiplex", CPU = "Test CPU" };
            BenchmarkResult bench = new BenchmarkResult { CpuSingleMops = 100, CpuIndex = 42, CpuClass = "Einsteiger" };

            // SpecBuilder turns the hardware and benchmark data into the title and the two JSON
            // blocks that the request body carries.
            SendResult result = await MarketplaceSender.SendAsync(server.Config(), SpecBuilder.BuildTitle(data, "A1"), "A1",
                SpecBuilder.BuildSpecs(data), SpecBuilder.BuildBenchmark(bench));

            Assert.True(result.Success, result.Error);
            // The listing id, the URL and the updated flag all come from the JSON reply set on the
            // server above.
            Assert.Equal(("7", "/verkauf/inserat.php?id=7", true), (result.ItemId, result.Url, result.Updated));
            string request = Assert.Single(server.Requests);
            Assert.StartsWith("POST ", request);
            // Substring(5) strips the "POST " prefix the server adds, which leaves the raw JSON
            // body.
            JsonElement body = JsonDocument.Parse(request.Substring(5)).RootElement;
            Assert.Equal("A1", body.GetProperty("hardware_id").GetString());
            Assert.Equal("Dell Optiplex (A1)", body.GetProperty("title").GetString());
            Assert.Equal("Test CPU", body.GetProperty("specs").GetProperty("cpu").GetProperty("name").GetString());
            Assert.Equal(42, body.GetProperty("benchmark").GetProperty("cpu_index").GetInt32());
            // The source text and the created_at date are added by the sender itself, since none
            // of the arguments carries them.
            Assert.Equal("PC Analyzer (Windows)", body.GetProperty("source").GetString());
            Assert.True(DateTime.TryParse(body.GetProperty("created_at").GetString(), out _));

            // Only a literal JSON true marks an update.
            server.Reply = "{\"id\":\"7\",\"updated\":\"true\"}";
            // Plain "{}" blocks are enough here, because only the handling of the reply is
            // checked.
            result = await MarketplaceSender.SendAsync(server.Config(), "t", "A1", "{}", "{}");
            Assert.True(result.Success);
            Assert.False(result.Updated);
        }

        [Fact]
        public void UploadClick_BeforeAnalysis_AnalysesAndUploadsInTheSameClick()
        {
            using FakeMarketplace server = new FakeMarketplace { Reply = "{\"id\":\"3\",\"url\":\"/verkauf/inserat.php?id=3\"}" };
            using (MainForm form = new MainForm())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                form.Show();
                AppConfig config = server.Config();
                config.RunBenchmarkOnUpload = false;
                // The private _cfg field is replaced by reflection after the form is shown, so the
                // click sends to the fake server with the options set above.
                typeof(MainForm).GetField("_cfg", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(form, config);
                ToolStripStatusLabel status = OlderScreensTests.Field<ToolStripStatusLabel>(form, "lblStatus");
                // The current context is saved, FormContext installed and AutoInstall turned off
                // before the click, so every await in the handler resumes on the form's thread.
                // Both are restored after the wait, so later tests get the normal WinForms
                // behaviour.
                SynchronizationContext previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                WindowsFormsSynchronizationContext.AutoInstall = false;

                // PumpUntil runs the queued continuations until the status text begins with
                // "Hochgeladen", and fails after 15 seconds.
                OlderScreensTests.Click(form, "btnUpload_Click");
                OlderScreensTests.PumpUntil(() => status.Text.StartsWith("Hochgeladen"));
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(previous);

                // Two message boxes, each answered Yes by MessageBoxAnswerer, must have opened in
                // this order during the click.
                Assert.Equal(new[] { "Hinweis", "Erfolg" }, boxes.Captions);
                string id = OlderScreensTests.Field<Label>(form, "lblDeviceId").Text;
                // The id shown on the form after the analysis must be the one in the single
                // request, so the analysis ran before the upload within the same click.
                Assert.Contains("\"hardware_id\":\"" + id + "\"", Assert.Single(server.Requests));
            }
        }

        [Theory]
        [InlineData(503, 2)]
        [InlineData(429, 2)]
        [InlineData(400, 1)]
        public async Task Send_RetriesOnlyServerErrorsAndTooManyRequests(int status, int expectedRequests)
        {
            using FakeMarketplace server = new FakeMarketplace { Status = status, Reply = "nein" };

            // With retries: 1, a retried status gives 2 requests, the first one and one retry,
            // while 400 is sent only once; the body "nein" ends up in the error text.
            SendResult result = await MarketplaceSender.SendAsync(server.Config(retries: 1), "t", "A1", "{}", "{}");

            Assert.False(result.Success);
            Assert.Equal(status, result.StatusCode);
            Assert.Equal($"HTTP {status}: nein", result.Error);
            Assert.Equal(expectedRequests, server.Requests.Count);
        }

        [Fact]
        public async Task Send_WithoutUrl_SendsNothing()
        {
            // No listener exists here: an empty URL must make the call fail with this message
            // without contacting any server.
            SendResult result = await MarketplaceSender.SendAsync(new AppConfig { Marketplace = new MarketplaceConfig { Url = "" } }, "t", "A1", "{}", "{}");

            Assert.False(result.Success);
            Assert.Equal("Keine Ziel-URL konfiguriert", result.Error);
        }

        [Theory]
        [InlineData(200, true)]
        [InlineData(405, true)]
        [InlineData(404, false)]
        public async Task TestConnection_CountsMethodNotAllowedAsReachable(int status, bool reachable)
        {
            using FakeMarketplace server = new FakeMarketplace { Status = status };

            // TestConnectionAsync sends one HEAD request with an empty body, which the server
            // records as "HEAD " with a trailing space; 405 counts as reachable, while 404 does
            // not.
            SendResult result = await MarketplaceSender.TestConnectionAsync(server.Config());

            Assert.Equal(reachable, result.Success);
            Assert.Equal(status, result.StatusCode);
            Assert.Equal("HEAD ", Assert.Single(server.Requests));
        }
    }

    public class ConfigLoaderTests
    {
        /// <summary>
        /// The settings file beside the test binaries. The tests overwrite or delete it, which is
        /// one reason the assembly turns off parallel runs.
        /// </summary>
        private static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigLoader.FileName);

        /// <summary>Runs the check with the given file content, or with no file for null.</summary>
        private static void WithConfigFile(string? content, Action check)
        {
            // The shipped content is kept here and written back in finally, even when the check
            // fails.
            string? shipped = File.Exists(ConfigPath) ? File.ReadAllText(ConfigPath) : null;
            try
            {
                // Null content removes the file, so Load must fall back to its defaults.
                if (content == null) File.Delete(ConfigPath);
                else File.WriteAllText(ConfigPath, content);
                check();
            }
            finally
            {
                if (shipped != null) File.WriteAllText(ConfigPath, shipped);
            }
        }

        [Fact]
        public void Load_WithoutFile_GivesDefaults()
        {
            WithConfigFile(null, () =>
            {
                AppConfig cfg = ConfigLoader.Load();
                Assert.StartsWith("https://www.belrarix.example/verkauf/api/", cfg.Marketplace.Url);
                // The defaults checked are POST, a JSON content type, a 30 second timeout and 2
                // retries, followed by a 5 second benchmark that runs on upload.
                Assert.Equal(("POST", "application/json", 30, 2), (cfg.Marketplace.Method, cfg.Marketplace.ContentType, cfg.Marketplace.TimeoutSeconds, cfg.Marketplace.Retries));
                Assert.Equal((5, true), (cfg.BenchmarkSeconds, cfg.RunBenchmarkOnUpload));
            });
        }

        [Fact]
        public void Load_ReadsTheSettingsFile()
        {
            WithConfigFile("{\"Marketplace\":{\"Url\":\"http://127.0.0.1:9/verkauf/api/x\",\"Retries\":0},\"BenchmarkSeconds\":2,\"RunBenchmarkOnUpload\":false}", () =>
            {
                AppConfig cfg = ConfigLoader.Load();
                Assert.Equal(("http://127.0.0.1:9/verkauf/api/x", 0), (cfg.Marketplace.Url, cfg.Marketplace.Retries));
                Assert.Equal((2, false), (cfg.BenchmarkSeconds, cfg.RunBenchmarkOnUpload));
                // TimeoutSeconds is not in the file, so it keeps the default 30. Missing keys fall
                // back one by one, not as a whole section.
                Assert.Equal(30, cfg.Marketplace.TimeoutSeconds);
            });
        }
    }
}
