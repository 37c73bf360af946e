namespace PCAnalyzer
{
    /// <summary>Location of the Windows HOSTS file.</summary>
    internal class HOSTS : IDisposable
    {
        /// <summary>
        /// The path below Environment.SystemDirectory, with its own leading separator, because
        /// callers append it directly.
        /// </summary>
        public string GetHostsFinalPath()
        {
            return @"\drivers\etc\hosts";
        }

        public void Dispose()
        {
        }
    }
}
