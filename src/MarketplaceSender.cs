/*
 * Posts a hardware listing as JSON to a configured marketplace endpoint, and can probe that
 * endpoint first. Both entry points build a new HttpClient per request through CreateClient, so
 * timeout and handler settings are read from AppConfig on every call. Both report through a
 * SendResult instead of throwing. SendAsync builds the body once and retries it after exceptions,
 * 5xx and 429, waiting longer each time, and stops at once on success or on any other status.
 */
using System.Text;
using System.Text.Json;

namespace PCAnalyzer
{
    /// <summary>
    /// Outcome of one probe or send. StatusCode stays 0 when no response arrived, and ItemId, Url
    /// and Updated are filled only from the JSON reply to a successful send.
    /// </summary>
    public class SendResult
    {
        public bool Success { get; set; }
        public int StatusCode { get; set; }
        public string Response { get; set; } = string.Empty;
        public string Error { get; set; } = string.Empty;
        public string ItemId { get; set; } = string.Empty;
        public string Url { get; set; } = string.Empty;
        public bool Updated { get; set; }
    }

    /// <summary>HTTP-Versand an die Marktplatz-API.</summary>
    public static class MarketplaceSender
    {
        private const string UserAgent = "PCAnalyzer/1.0 (+https://www.belrarix.example/verkauf/)";

        /// <summary>
        /// Sends a HEAD request to the configured URL. An exception such as a timeout or an
        /// unreachable host leaves Success false, StatusCode 0 and the exception message in Error.
        /// </summary>
        public static async Task<SendResult> TestConnectionAsync(AppConfig cfg)
        {
            SendResult res = new SendResult();
            try
            {
                using (HttpClient client = CreateClient(cfg))
                {
                    using HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Head, cfg.Marketplace.Url);
                    req.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
                    HttpResponseMessage resp = await client.SendAsync(req);
                    res.StatusCode = (int)resp.StatusCode;
                    // HEAD kann 405 liefern, trotzdem erreichbar
                    res.Success = resp.IsSuccessStatusCode || resp.StatusCode == System.Net.HttpStatusCode.MethodNotAllowed;
                    if (!res.Success)
                    {
                        res.Error = $"HTTP {res.StatusCode}";
                    }
                }
            }
            catch (Exception e)
            {
                res.Error = e.Message;
            }
            return res;
        }

        public static async Task<SendResult> SendAsync(AppConfig cfg, string title, string hardwareId, string specsJson, string benchmarkJson)
        {
            SendResult res = new SendResult();
            if (string.IsNullOrWhiteSpace(cfg.Marketplace.Url))
            {
                res.Error = "Keine Ziel-URL konfiguriert";
                return res;
            }

            // specs and benchmark are embedded as parsed JSON elements rather than strings, so the
            // body nests them as objects, and Clone detaches each element from its JsonDocument.
            // Whitespace-only input becomes JSON null, while "{}" from BuildBenchmark becomes an
            // empty object.
            Dictionary<string, object?> payload = new Dictionary<string, object?>
            {
                ["hardware_id"] = hardwareId ?? "",
                ["title"] = title ?? "",
                ["specs"] = string.IsNullOrWhiteSpace(specsJson) ? null : JsonDocument.Parse(specsJson).RootElement.Clone(),
                ["benchmark"] = string.IsNullOrWhiteSpace(benchmarkJson) ? null : JsonDocument.Parse(benchmarkJson).RootElement.Clone(),
                ["source"] = "PC Analyzer (Windows)",
                ["created_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            string body = JsonSerializer.Serialize(payload, new JsonSerializerOptions { PropertyNamingPolicy = null });

            // Retries counts extra attempts, so 2 gives 3 attempts, and any negative value still
            // gives one.
            int attempts = Math.Max(1, cfg.Marketplace.Retries + 1);
            Exception? lastError = null;

            for (int attempt = 1; attempt <= attempts; attempt++)
            {
                try
                {
                    using (HttpClient client = CreateClient(cfg))
                    {
                        using HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(cfg.Marketplace.Method), cfg.Marketplace.Url);
                        req.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
                        req.Headers.TryAddWithoutValidation("Accept", "application/json");
                        if (!string.IsNullOrWhiteSpace(cfg.Marketplace.AuthBearer))
                        {
                            req.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", cfg.Marketplace.AuthBearer);
                        }
                        // The body is always the same JSON text; ContentType only sets the label
                        // and falls back to application/json when blank.
                        req.Content = new StringContent(body, Encoding.UTF8, string.IsNullOrWhiteSpace(cfg.Marketplace.ContentType) ? "application/json" : cfg.Marketplace.ContentType);

                        HttpResponseMessage httpRes = await client.SendAsync(req);
                        string text = await httpRes.Content.ReadAsStringAsync();
                        res.StatusCode = (int)httpRes.StatusCode;
                        res.Response = text;
                        res.Success = httpRes.IsSuccessStatusCode;

                        if (res.Success)
                        {
                            // Reply parsing is best effort. A non-JSON body, or an id or url that
                            // is not a string, throws and is swallowed, so later fields stay
                            // empty, yet the send still counts as successful.
                            try
                            {
                                using (JsonDocument doc = JsonDocument.Parse(text))
                                {
                                    JsonElement root = doc.RootElement;
                                    if (root.TryGetProperty("id", out JsonElement id)) res.ItemId = id.GetString() ?? "";
                                    if (root.TryGetProperty("url", out JsonElement url)) res.Url = url.GetString() ?? "";
                                    if (root.TryGetProperty("updated", out JsonElement upd) && upd.ValueKind == JsonValueKind.True) res.Updated = true;
                                }
                            }
                            catch { }
                            return res;
                        }
                        // nur bei Server-/Netzwerkfehlern wiederholen
                        lastError = null;
                        // Because lastError is cleared first, a final HTTP failure keeps this
                        // "HTTP code: text" message even if an earlier attempt ended in an
                        // exception.
                        res.Error = $"HTTP {res.StatusCode}: {Shorten(text, 300)}";
                        if ((int)httpRes.StatusCode >= 500 || (int)httpRes.StatusCode == 429)
                        {
                            // The delay grows linearly: 800 ms after attempt 1 and 1600 ms after
                            // attempt 2, with no wait after the last attempt.
                            if (attempt < attempts) await Task.Delay(800 * attempt);
                            continue;
                        }
                        return res; // 4xx nicht wiederholen
                    }
                }
                catch (Exception e)
                {
                    lastError = e;
                    res.Error = e.Message;
                    // Network errors, timeouts included, take the same delay and retry path as 5xx
                    // and 429.
                    if (attempt < attempts) await Task.Delay(800 * attempt);
                }
            }

            // Reached only when every attempt failed. The message comes from the exception if the
            // final attempt threw, and otherwise from the last HTTP response.
            res.Success = false;
            if (lastError != null) res.Error = lastError.Message;
            return res;
        }

        private static HttpClient CreateClient(AppConfig cfg)
        {
            HttpClientHandler handler = new HttpClientHandler
            {
                UseDefaultCredentials = false,
                AllowAutoRedirect = true,
                AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
            };
            // The timeout has a floor of 5 seconds, so a configured 0 or 2 still waits 5 seconds
            // per request.
            HttpClient client = new HttpClient(handler)
            {
                Timeout = TimeSpan.FromSeconds(Math.Max(5, cfg.Marketplace.TimeoutSeconds))
            };
            client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", UserAgent);
            return client;
        }

        /// <summary>
        /// Line breaks become spaces so the error stays on one line. A 350-character text becomes
        /// its first 300 characters plus "...", 303 in all.
        /// </summary>
        private static string Shorten(string s, int max)
        {
            if (string.IsNullOrEmpty(s)) return "";
            s = s.Replace("\r", " ").Replace("\n", " ");
            return s.Length > max ? s.Substring(0, max) + "..." : s;
        }
    }
}
