namespace PCAnalyzer
{
    /// <summary>Writes the process list of frmPCAnalyzer to a text file.</summary>
    internal class Write
    {
        public string FilePath;
        public string[] Processi;
        public int[] PID;
        public string[] strVersion;
        public string[] strCompany;

        /// <summary>
        /// One line per listed process: PID, path, version and company, separated by tabs. Slots of
        /// processes that were not listed stay empty and are skipped.
        /// </summary>
        public void WriteFile()
        {
            using (StreamWriter writer = new StreamWriter(FilePath, false))
            {
                for (int i = 0; i < Processi.Length; i++)
                {
                    if (string.IsNullOrEmpty(Processi[i])) continue;
                    writer.WriteLine(PID[i] + "\t" + Processi[i] + "\t" + strVersion[i] + "\t" + strCompany[i]);
                }
            }
        }
    }
}
