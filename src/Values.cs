namespace PCAnalyzer
{
    /// <summary>
    /// Registry places that the scan of frmPCAnalyzer reads, each below HKEY_LOCAL_MACHINE and
    /// HKEY_CURRENT_USER.
    /// </summary>
    internal class Values
    {
        /// <summary>Programs started at logon.</summary>
        public string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>Internet Explorer's start and search pages, values of this key.</summary>
        public string InternetExplorerKey = @"Software\Microsoft\Internet Explorer\Main";
        public string[] InternetExplorerPages = { "Start Page", "Search Page" };
    }
}
