using System.Text.Json;

namespace PCAnalyzer
{
    /// <summary>Einstellungen des Programms, aus appsettings.json im Programmordner.</summary>
    public class AppConfig
    {
        public MarketplaceConfig Marketplace { get; set; } = new();
        public int BenchmarkSeconds { get; set; } = 5;
        public bool RunBenchmarkOnUpload { get; set; } = true;
    }

    /// <summary>Ziel und Versandart der Marktplatz-API.</summary>
    public class MarketplaceConfig
    {
        public string Url { get; set; } = "https://www.belrarix.example/verkauf/api/inserat.php";
        public string Method { get; set; } = "POST";
        public string ContentType { get; set; } = "application/json";
        public string AuthBearer { get; set; } = "";
        public int TimeoutSeconds { get; set; } = 30;
        public int Retries { get; set; } = 2;
    }

    public static class ConfigLoader
    {
        public const string FileName = "appsettings.json";

        /// <summary>Without a settings file the defaults of AppConfig apply.</summary>
        public static AppConfig Load()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            if (!File.Exists(path)) return new AppConfig();
            // Deserializing the JSON literal null yields null, so this fallback still returns
            // defaults. Property names are matched case-sensitively, because no serializer options
            // are passed.
            return JsonSerializer.Deserialize<AppConfig>(File.ReadAllText(path)) ?? new AppConfig();
        }
    }
}
