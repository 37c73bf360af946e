/*
 * Runs the main window's actions: listing, ending and saving running processes, opening the HOSTS
 * file, marking a file for deletion at the next reboot, and scanning startup and browser registry
 * values plus HOSTS entries into a checked list. The process listing fills four parallel arrays
 * (path, PID, product version, company) position by position, and the save command passes those
 * same arrays to Write, so a saved file matches the latest listing. The listing and the scan each
 * start a thread that at once hands its work back to the UI thread with Invoke, because both
 * change controls. Each scan reloads four options from the settings XML, and those flags decide
 * which Run values, browser pages and HOSTS lines are reported.
 */
using System;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Xml;
using Microsoft.Win32;
 
namespace PCAnalyzer
{
	internal partial class frmPCAnalyzer : System.Windows.Forms.Form
	{
        // Strutture Array

        string[] Processi = new string[200];
        /// <summary>
        /// Parallel to Processi, strVersion and strCompany: the same index describes one process.
        /// The 200-element sizes only hold until the first listing, which replaces all four arrays
        /// with ones sized to the live process count.
        /// </summary>
        int[] PID = new int[200];
        string[] strVersion = new string[200];
        string[] strCompany = new string[200];

       
        
        /// <summary>
        /// Supplies the registry key paths and the browser page value names that doWork reads.
        /// </summary>
        Values Valore = new Values();
	
        public frmPCAnalyzer()
		{
			InitializeComponent();
            CaricaLingua();
		 }
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
		  System.Windows.Forms.Application.Exit();
		}
		private void cmdRefreshList_Click(object sender, EventArgs e)
		{
			ProcessList();
								
		}	

        private void ProcessList()
        {
            Thread thread = new Thread(ListaProcessi);
            thread.Start();
        }

        /// <summary>
        /// Calls itself through Invoke when reached from the worker thread, so everything in the
        /// else branch runs on the UI thread that owns lstProcesses and lblProcessNumber.
        /// </summary>
        private void ListaProcessi()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ListaProcessi));
            }
            else
            {

                lstProcesses.Items.Clear();
                Process[] processes = Process.GetProcesses();
                // Entries use the index of the process in the GetProcesses result, so a process
                // that is skipped or throws leaves a null path and a PID of 0 at its index, and
                // Write receives those gaps too.
                Processi = new string[processes.Length];
                PID = new int[processes.Length];
                strVersion = new string[processes.Length];
                strCompany = new string[processes.Length];
                ushort usertot = 0;
                for (ushort counter = 0; counter < processes.Length; counter++)
                {
                    try
                    {
                        // Reading MainModule can throw for processes whose module cannot be read;
                        // such a process then lands in one of the catch blocks and is left out of
                        // the list.
                        if (System.IO.File.Exists(processes[counter].MainModule.FileName))
                        {
                            Processi[counter] = processes[counter].MainModule.FileName;
                            PID[counter] = processes[counter].Id;
                            FileVersionInfo myFileVersionInfo;
                            myFileVersionInfo = FileVersionInfo.GetVersionInfo(Processi[counter]);
                            strVersion[counter] = myFileVersionInfo.ProductVersion;
                            strCompany[counter] = myFileVersionInfo.CompanyName;
                            lstProcesses.Items.Add(PID[counter] + "\t" + processes[counter].MainModule.FileName);
                            usertot += 1;
                        }
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        // A Win32Exception whose Source is "System" is passed over silently, while
                        // any other failure shows a message box for that single process and the
                        // loop continues with the next one.
                        if (ex.Source != "System")
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + ", " + ex.Source, "PCAnalyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), "PCAnalyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The number shown counts only the processes added to the list, not every running
                // process.
                this.lblProcessNumber.Text = strProcessNumber + " (" + usertot + ")";
            }
        }


        private void cmdKillProcess_Click(object sender, EventArgs e)
        {
            if (lstProcesses.SelectedItem != null)
            {
                // The list is disabled while KillProcess runs, so the selection it reads cannot
                // change during the call.
                lstProcesses.Enabled = false;
                KillProcess();
                lstProcesses.Enabled = true;
            }
            else if (lstProcesses.SelectedItem == null)
            {
                
                System.Windows.Forms.MessageBox.Show((strListBoxNullItem + "    "), "PCAnalyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

		private void KillProcess()
		{
			// Qui viene ucciso il processo
            
            // The item text is "PID\tpath". Only the process with the selected PID is ended, not
            // every process with that name.
            Process[] p = Array.FindAll(Process.GetProcesses(), x => x.Id.ToString() == lstProcesses.SelectedItem.ToString().Split('\t')[0]);

			// Status is set after each Kill. If any Kill throws, the rest of the matches are
			// skipped, the error text replaces the status, and the list is not refreshed.
			try
			{
                for(ushort counter = 0; counter < p.Length; counter++)
                {
                    p[counter].Kill();
                    Status.Text = strProcessKilled;
                }
                ProcessList();
			}

			catch 
			{
                Status.Text  = strProcessError;
            }
		}
 
		private void tabPage2_Enter(object sender, EventArgs e)
		{
			ProcessList();
		}

        private void cmdSaveList_Click(object sender, EventArgs e)
        {
            lstProcesses.Enabled = false;
            saveFileDialog1.FileName = "processeslist.txt";
            DialogResult theResult = saveFileDialog1.ShowDialog();
            if (theResult == DialogResult.OK)
            {
                // Instanzia qui
                Write classWrite = new Write();
                classWrite.FilePath = saveFileDialog1.FileName;
                classWrite.Processi = Processi;
                classWrite.PID = PID;
                classWrite.strVersion = strVersion;
                classWrite.strCompany = strCompany;
                classWrite.WriteFile();
                System.Diagnostics.Process.Start("notepad.exe", saveFileDialog1.FileName);
            }
            lstProcesses.Enabled = true;
        }

        private void cmdHostsFile_Click(object sender, EventArgs e)
        {
            using (HOSTS classHosts = new HOSTS())
            {
                // The string from GetHostsFinalPath is appended straight to the system directory,
                // with no separator added here; doWork builds the same path the same way.
                Process.Start("notepad.exe", Environment.SystemDirectory + classHosts.GetHostsFinalPath());
            }
        }

        private void cmdDeleteFileReboot_Click(object sender, System.EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // Delete a file by using MoveFileEx with the 
                // MOVEFILE_DELAY_UNTIL_REBOOT flag, which is defined as 4.
                if (!MoveFileEx(openFileDialog1.FileName, null, MOVEFILE_DELAY_UNTIL_REBOOT))
                    System.Windows.Forms.MessageBox.Show(new Win32Exception().Message, "PCAnalyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

           
        }

        private bool isSafeDomain(string keyValue)
        {
            bool isSafe = false;
            string strHttp = "http://";
            string strWWW = "www.";
            string strSlash = "/";
            string[] strDomini = { "google", "msn", "yahoo", "virgilio", "microsoft" };
            string[] strDomainType = { ".com", ".it", ".co.uk", ".es", ".co.kr" };
            for (int contatore = 0; contatore < strDomini.Length; contatore++)
            {
                for (int domaintype = 0; domaintype < strDomainType.Length; domaintype++)
                {
                    if (keyValue.Equals(strDomini[contatore] + strDomainType[domaintype], StringComparison.OrdinalIgnoreCase) ||
                        keyValue.Equals(strHttp + strDomini[contatore] + strDomainType[domaintype], StringComparison.OrdinalIgnoreCase) ||
                        keyValue.Equals(strHttp + strDomini[contatore] + strDomainType[domaintype] + strSlash, StringComparison.OrdinalIgnoreCase) ||
                        keyValue.Equals(strWWW + strDomini[contatore] + strDomainType[domaintype], StringComparison.OrdinalIgnoreCase) ||
                        keyValue.Equals(strWWW + strDomini[contatore] + strDomainType[domaintype] + strSlash, StringComparison.OrdinalIgnoreCase) ||
                        keyValue.Equals(strHttp + strWWW + strDomini[contatore] + strDomainType[domaintype], StringComparison.OrdinalIgnoreCase) ||
                        keyValue.Equals(strHttp + strWWW + strDomini[contatore] + strDomainType[domaintype] + strSlash, StringComparison.OrdinalIgnoreCase))
                    {
                        isSafe = true;
                    }

                }

            }

           
            return isSafe;
        }

		private void cmdScan_Click(object sender, System.EventArgs e)
		{
            Analizza();
		}

        /// <summary>
        /// The list is cleared on the UI thread before the worker starts, so entries from the
        /// previous scan never mix with the new ones.
        /// </summary>
        private void Analizza()
        {
            chlstRegistries.Items.Clear();
            Thread thread = new Thread(doWork);
            thread.Start();
        }

        private void doWork()
        {
            // Like ListaProcessi, the scan reruns on the UI thread, which owns the list and the
            // status label.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(doWork));
                return;
            }
            CaricaImpostazioni();
            // The machine-wide hive is read before the current user's hive, so its entries come
            // first in the list; either key may be missing, in which case OpenSubKey returns null
            // and that hive is skipped.
            foreach (RegistryKey root in new RegistryKey[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                using (RegistryKey run = root.OpenSubKey(Valore.RunKey))
                {
                    if (run != null)
                    {
                        foreach (string name in run.GetValueNames())
                        {
                            string value = Convert.ToString(run.GetValue(name));
                            // When the Microsoft option is off, a Run value whose program has a
                            // company name containing "Microsoft" is hidden.
                            if (isReportMicrosoftItems || !isMicrosoftFile(value))
                                chlstRegistries.Items.Add(run.Name + "\\" + name + " = " + value);
                        }
                    }
                }
                using (RegistryKey ie = root.OpenSubKey(Valore.InternetExplorerKey))
                {
                    if (ie != null)
                    {
                        foreach (string page in Valore.InternetExplorerPages)
                        {
                            string value = Convert.ToString(ie.GetValue(page));
                            // Convert.ToString turns a missing value into an empty string, so
                            // pages that are not set are skipped. Addresses that isSafeDomain
                            // accepts are hidden unless the "Dont ignore safe domains" option is
                            // on.
                            if (value != "" && (isDontIgnoreSafeDomains || !isSafeDomain(value)))
                                chlstRegistries.Items.Add(ie.Name + "\\" + page + " = " + value);
                        }
                    }
                }
            }
            string hostsFile;
            using (HOSTS classHosts = new HOSTS())
            {
                hostsFile = Environment.SystemDirectory + classHosts.GetHostsFinalPath();
            }
            if (!isDontScanHOSTSfile && File.Exists(hostsFile))
            {
                foreach (string line in File.ReadAllLines(hostsFile))
                {
                    // Blank lines and lines whose first non-space character is '#' are skipped; a
                    // line with a comment after an entry is still reported, trimmed.
                    if (line.Trim() != "" && !line.TrimStart().StartsWith("#"))
                        chlstRegistries.Items.Add("HOSTS: " + line.Trim());
                }
            }
            Status.Text = strStatus;
        }

        /// <summary>
        /// Reads the options that Settings writes; without the file all four are false.
        /// </summary>
        private void CaricaImpostazioni()
        {
            // The flags are cleared on every call, so options removed from the file do not keep
            // their old values.
            isReportMicrosoftItems = isDontScanHOSTSfile = isAlwaysBackupbeforechanges = isDontIgnoreSafeDomains = false;
            if (!File.Exists(Application.StartupPath + @"\PCAnalyzerSettings.xml"))
                return;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath + @"\PCAnalyzerSettings.xml");
            foreach (XmlNode option in xmlDoc.GetElementsByTagName("option"))
            {
                // Only inner text exactly "True" counts as on; any other text, including "true",
                // gives false, and options with unknown names are ignored.
                bool value = option.InnerXml == "True";
                switch (option.Attributes["name"].Value)
                {
                    case "Report Microsoft Items": isReportMicrosoftItems = value; break;
                    case "Dont Scan HOSTS file": isDontScanHOSTSfile = value; break;
                    case "Always Backup before changes": isAlwaysBackupbeforechanges = value; break;
                    case "Dont ignore safe domains": isDontIgnoreSafeDomains = value; break;
                }
            }
        }

        /// <summary>
        /// A Run value is a command line: the program is its quoted part, or the text up to ".exe".
        /// </summary>
        private bool isMicrosoftFile(string command)
        {
            // For example, "\"C:\\App\\tool.exe\" -run" gives C:\App\tool.exe from the text
            // between the first two quotes, and "C:\\App\\tool.EXE /s" is cut just after ".EXE". A
            // ".exe" at position 0 is left uncut.
            string file = command.StartsWith("\"") ? command.Split('"')[1] : command;
            int exe = file.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
            if (exe > 0) file = file.Substring(0, exe + 4);
            // A program that cannot be found counts as not Microsoft, so its Run value is still
            // reported when Microsoft items are hidden.
            if (!File.Exists(file)) return false;
            string company = FileVersionInfo.GetVersionInfo(file).CompanyName;
            return company != null && company.IndexOf("Microsoft", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Settings settings = new Settings())
            {
                settings.ShowDialog(this);
            }
        }

        private void cmdCheckFilesExistence_Click(object sender, EventArgs e)
        {
            using (FilesExistence filesExistence = new FilesExistence())
            {
                filesExistence.ShowDialog(this);
            }
        }
	}
}
