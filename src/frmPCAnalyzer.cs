/*
 * Builds the main window's localized text and holds the form's controls, the Win32 MoveFileEx
 * import, message strings and preference flags. CaricaLingua opens the "Lingua" resource set in
 * the form's namespace and assembly. It looks up each key for the current culture, writes the
 * results into control captions and dialog titles, and stores the message texts in string fields.
 * It dereferences every control it touches, so it can only run after the designer has created
 * them. Dispose releases the designer's component container and then the form itself.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace PCAnalyzer
{
    internal partial class frmPCAnalyzer : Form
    {
        #region [ MEMBRI PRIVATI]

        /// <summary>
        /// With this flag MoveFileEx does not act at once but records the rename or delete, which
        /// the system carries out at the next restart; a null new name means the file is deleted
        /// then.
        /// </summary>
        private const int MOVEFILE_DELAY_UNTIL_REBOOT = 4;

        /// <summary>
        /// Failure shows up only as a false return. SetLastError keeps the Win32 error code for
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", PreserveSig = true, SetLastError = true)]
        private static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, int dwFlags);

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These controls are created by the designer part of the class. Until then they are null,
        /// and CaricaLingua would throw a NullReferenceException on the first one it touches.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdSaveList;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button cmdHostsFile;
        private System.Windows.Forms.Button cmdDeleteFileReboot;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdRestore;
        private System.Windows.Forms.ListBox lstBackup;
        private System.Windows.Forms.Label lblProcessNumber;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ListBox lstProcesses;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.CheckedListBox chlstRegistries;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel Status;
        private System.Windows.Forms.Button cmdScan;
        private System.Windows.Forms.Button cmdFixChecked;
        private System.Windows.Forms.Button cmdRefreshList;
        private System.Windows.Forms.Button cmdKillProcess;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem checkUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forumToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button cmdCheckFilesExistence;
        private System.Windows.Forms.Button cmdDeleteAllBackups;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyPCAnalyzer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem showDLLsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button cmdDeleteFiles;

        /// <summary>
        /// Filled by CaricaLingua; each one stays null if its key is not found in the resource set
        /// for the culture or any of its fallbacks.
        /// </summary>
        private string strStatus, strProcessNumber, strListBoxNullItem, strProcessKilled, strProcessError, strStatusFix, strDeniedAccess,
            strBackupQuestion, strNoItemSelected, strBackupRestored, strNoBackupSelected, strListBoxNoItems, strUpdateError, strOldVersion, strCurrentVersion,
            strSettings;
        /// <summary>
        /// Nothing in this part assigns these flags, so they stay at the default false until other
        /// code sets them.
        /// </summary>
        private bool isReportMicrosoftItems, isDontScanHOSTSfile, isAlwaysBackupbeforechanges, isDontIgnoreSafeDomains;

        #endregion

        #region [ MEMBRI PRIVATI: LINGUE ]

        /// <summary>
        /// Carica i la lingua secondo le impostazioni di sistema riconosciute dal programma
        /// </summary>
        private void CaricaLingua()
        {
            // Uses CurrentCulture, the regional-settings culture, not CurrentUICulture. Lookups
            // fall back through parent cultures to the neutral resources, for example from it-IT
            // to it to neutral.
            CultureInfo culture = CultureInfo.CurrentCulture;
            Type t = this.GetType();
            // For this class the base name resolves to "PCAnalyzer.Lingua", looked up in this
            // form's assembly. Because the namespace comes from the runtime type, a subclass in
            // another namespace would search a different base name in the same assembly.
            ResourceManager manager = new ResourceManager(t.Namespace + ".Lingua", typeof(frmPCAnalyzer).Assembly);

            // Menù comandi
            exitToolStripMenuItem.Text = manager.GetString("exitToolStripMenuItem", culture);
            // The field name ends in 1 but the resource key does not, so renaming either side
            // breaks the lookup.
            helpToolStripMenuItem1.Text = manager.GetString("helpToolStripMenuItem", culture);
            checkUpdateToolStripMenuItem.Text = manager.GetString("checkUpdateToolStripMenuItem", culture);
            aboutToolStripMenuItem.Text = manager.GetString("aboutToolStripMenuItem", culture);

            // Locazione Analyzer
            tabPage1.Text = manager.GetString("tabPage1", culture);
            groupBox1.Text = manager.GetString("groupBox1", culture);
            cmdScan.Text = manager.GetString("cmdScan", culture);

            // Processi in esecuzione
            tabPage2.Text = manager.GetString("tabPage2", culture);
            groupBox2.Text = manager.GetString("groupBox2", culture);
            cmdKillProcess.Text = manager.GetString("cmdKillProcess", culture);
            cmdRefreshList.Text = manager.GetString("cmdRefreshList", culture);
            cmdSaveList.Text = manager.GetString("cmdSaveList", culture);

            // Locazioni
            tabPage3.Text = manager.GetString("tabPage3", culture);
            groupBox3.Text = manager.GetString("groupBox3", culture);
            cmdHostsFile.Text = manager.GetString("cmdHostsFile", culture);
            groupBox4.Text = manager.GetString("groupBox4", culture);
            cmdDeleteFileReboot.Text = manager.GetString("cmdDeleteFileReboot", culture);
            groupBox5.Text = manager.GetString("groupBox5", culture);
            cmdCheckFilesExistence.Text = manager.GetString("cmdCheckFilesExistence", culture);


            // Backups
            cmdRestore.Text = manager.GetString("cmdRestore", culture);
            cmdDelete.Text = manager.GetString("cmdDelete", culture);
            cmdDeleteAllBackups.Text = manager.GetString("cmdDeleteAllBackups", culture);
            // Only the dialog titles are localized here; filters and other dialog properties keep
            // their designer values.
            saveFileDialog1.Title = manager.GetString("saveFileDialog1Title", culture);
            openFileDialog1.Title = manager.GetString("openFileDialog1Title", culture);

            // Variabili
            strListBoxNullItem = manager.GetString("strListBoxNullItem", culture);
            strProcessNumber = manager.GetString("strProcessNumber", culture);
            cmdFixChecked.Text = manager.GetString("cmdFixChecked", culture);
            cmdSave.Text = manager.GetString("cmdSave", culture);
            // The same "Status" key is read twice: once for the status label, and once into
            // strStatus so the original text can be shown again after the label changes.
            Status.Text = manager.GetString("Status", culture);
            strStatus = manager.GetString("Status", culture);
            strProcessKilled = manager.GetString("ProcessKilled", culture);
            strProcessError = manager.GetString("ProcessError", culture);
            strStatusFix = manager.GetString("StatusFix", culture);
            strDeniedAccess = manager.GetString("AccessDenied", culture);
            strBackupQuestion = manager.GetString("BackupQuestion", culture);
            strNoItemSelected = manager.GetString("NoItemSelected", culture);
            strBackupRestored = manager.GetString("BackupRestored", culture);
            strNoBackupSelected = manager.GetString("NoBackupSelected", culture);
            strUpdateError = manager.GetString("strUpdateError", culture);
            strOldVersion = manager.GetString("strOldVersion", culture);
            strCurrentVersion = manager.GetString("strCurrentVersion", culture);
            // The resource key "chShowDLLs" does not follow the control's name; it must be kept as
            // is when the resource file is edited.
            showDLLsToolStripMenuItem.Text = manager.GetString("chShowDLLs", culture);
            editToolStripMenuItem.Text = manager.GetString("editToolStripMenuItem", culture);
            preferencesToolStripMenuItem.Text = manager.GetString("preferencesToolStripMenuItem", culture);
            strListBoxNoItems = manager.GetString("ListBoxNoItems", culture);
            strSettings = manager.GetString("strSettings", culture);
            // Options menù items
            settingsToolStripMenuItem.Text = manager.GetString("strSettings", culture);
            documentationToolStripMenuItem.Text = manager.GetString("documentationToolStripMenuItem", culture);
            // Files
            groupBox6.Text = manager.GetString("groupBox6", culture);
            // Reuses the group box text and adds two dots. If groupBox6 reads "Files", the button
            // reads "Files..". A missing key gives just "..", because concatenating a null string
            // yields an empty one.
            cmdDeleteFiles.Text = manager.GetString("groupBox6", culture) + "..";
        }

        #endregion

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, so managed objects are
            // left alone. components is null when the designer registered no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, in both cases, so the form releases its window handle and child
            // controls.
            base.Dispose(disposing);
        }
    }
}
