namespace PCAnalyzer
{
    internal partial class frmPCAnalyzer
    {
        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chlstRegistries = new System.Windows.Forms.CheckedListBox();
            this.cmdScan = new System.Windows.Forms.Button();
            this.cmdFixChecked = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstProcesses = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showDLLsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblProcessNumber = new System.Windows.Forms.Label();
            this.cmdKillProcess = new System.Windows.Forms.Button();
            this.cmdRefreshList = new System.Windows.Forms.Button();
            this.cmdSaveList = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmdHostsFile = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmdDeleteFileReboot = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cmdCheckFilesExistence = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmdDeleteFiles = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lstBackup = new System.Windows.Forms.ListBox();
            this.cmdRestore = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdDeleteAllBackups = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.notifyPCAnalyzer = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(584, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Text = "Preferences";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkUpdateToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.forumToolStripMenuItem,
            this.documentationToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Text = "&Help";
            // 
            // checkUpdateToolStripMenuItem
            // 
            this.checkUpdateToolStripMenuItem.Name = "checkUpdateToolStripMenuItem";
            this.checkUpdateToolStripMenuItem.Text = "Check update";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // forumToolStripMenuItem
            // 
            this.forumToolStripMenuItem.Name = "forumToolStripMenuItem";
            this.forumToolStripMenuItem.Text = "Forum";
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.Text = "Documentation";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(584, 365);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.cmdScan);
            this.tabPage1.Controls.Add(this.cmdFixChecked);
            this.tabPage1.Controls.Add(this.cmdSave);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(576, 339);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Analyzer";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chlstRegistries);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 282);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Registry";
            // 
            // chlstRegistries
            // 
            this.chlstRegistries.FormattingEnabled = true;
            this.chlstRegistries.HorizontalScrollbar = true;
            this.chlstRegistries.IntegralHeight = false;
            this.chlstRegistries.Location = new System.Drawing.Point(8, 20);
            this.chlstRegistries.Name = "chlstRegistries";
            this.chlstRegistries.Size = new System.Drawing.Size(544, 254);
            this.chlstRegistries.TabIndex = 0;
            // 
            // cmdScan
            // 
            this.cmdScan.Location = new System.Drawing.Point(8, 298);
            this.cmdScan.Name = "cmdScan";
            this.cmdScan.Size = new System.Drawing.Size(180, 30);
            this.cmdScan.TabIndex = 1;
            this.cmdScan.Text = "Scan";
            this.cmdScan.UseVisualStyleBackColor = true;
            this.cmdScan.Click += new System.EventHandler(this.cmdScan_Click);
            // 
            // cmdFixChecked
            // 
            this.cmdFixChecked.Location = new System.Drawing.Point(198, 298);
            this.cmdFixChecked.Name = "cmdFixChecked";
            this.cmdFixChecked.Size = new System.Drawing.Size(180, 30);
            this.cmdFixChecked.TabIndex = 2;
            this.cmdFixChecked.Text = "Fix checked";
            this.cmdFixChecked.UseVisualStyleBackColor = true;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(388, 298);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(180, 30);
            this.cmdSave.TabIndex = 3;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.cmdKillProcess);
            this.tabPage2.Controls.Add(this.cmdRefreshList);
            this.tabPage2.Controls.Add(this.cmdSaveList);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(576, 339);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Processes";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstProcesses);
            this.groupBox2.Controls.Add(this.lblProcessNumber);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 282);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Running processes";
            // 
            // lstProcesses
            // 
            this.lstProcesses.ContextMenuStrip = this.contextMenuStrip1;
            this.lstProcesses.FormattingEnabled = true;
            this.lstProcesses.HorizontalScrollbar = true;
            this.lstProcesses.Location = new System.Drawing.Point(8, 20);
            this.lstProcesses.Name = "lstProcesses";
            this.lstProcesses.Size = new System.Drawing.Size(544, 238);
            this.lstProcesses.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDLLsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // showDLLsToolStripMenuItem
            // 
            this.showDLLsToolStripMenuItem.Name = "showDLLsToolStripMenuItem";
            this.showDLLsToolStripMenuItem.Text = "Show DLLs";
            // 
            // lblProcessNumber
            // 
            this.lblProcessNumber.AutoSize = true;
            this.lblProcessNumber.Location = new System.Drawing.Point(8, 262);
            this.lblProcessNumber.Name = "lblProcessNumber";
            this.lblProcessNumber.TabIndex = 1;
            this.lblProcessNumber.Text = "Processes";
            // 
            // cmdKillProcess
            // 
            this.cmdKillProcess.Location = new System.Drawing.Point(8, 298);
            this.cmdKillProcess.Name = "cmdKillProcess";
            this.cmdKillProcess.Size = new System.Drawing.Size(180, 30);
            this.cmdKillProcess.TabIndex = 1;
            this.cmdKillProcess.Text = "Kill process";
            this.cmdKillProcess.UseVisualStyleBackColor = true;
            this.cmdKillProcess.Click += new System.EventHandler(this.cmdKillProcess_Click);
            // 
            // cmdRefreshList
            // 
            this.cmdRefreshList.Location = new System.Drawing.Point(198, 298);
            this.cmdRefreshList.Name = "cmdRefreshList";
            this.cmdRefreshList.Size = new System.Drawing.Size(180, 30);
            this.cmdRefreshList.TabIndex = 2;
            this.cmdRefreshList.Text = "Refresh list";
            this.cmdRefreshList.UseVisualStyleBackColor = true;
            this.cmdRefreshList.Click += new System.EventHandler(this.cmdRefreshList_Click);
            // 
            // cmdSaveList
            // 
            this.cmdSaveList.Location = new System.Drawing.Point(388, 298);
            this.cmdSaveList.Name = "cmdSaveList";
            this.cmdSaveList.Size = new System.Drawing.Size(180, 30);
            this.cmdSaveList.TabIndex = 3;
            this.cmdSaveList.Text = "Save list";
            this.cmdSaveList.UseVisualStyleBackColor = true;
            this.cmdSaveList.Click += new System.EventHandler(this.cmdSaveList_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(576, 339);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Locations";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmdHostsFile);
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(275, 70);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "HOSTS file";
            // 
            // cmdHostsFile
            // 
            this.cmdHostsFile.Location = new System.Drawing.Point(10, 24);
            this.cmdHostsFile.Name = "cmdHostsFile";
            this.cmdHostsFile.Size = new System.Drawing.Size(255, 30);
            this.cmdHostsFile.TabIndex = 0;
            this.cmdHostsFile.Text = "Open HOSTS file";
            this.cmdHostsFile.UseVisualStyleBackColor = true;
            this.cmdHostsFile.Click += new System.EventHandler(this.cmdHostsFile_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmdDeleteFileReboot);
            this.groupBox4.Location = new System.Drawing.Point(293, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(275, 70);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Delete file at reboot";
            // 
            // cmdDeleteFileReboot
            // 
            this.cmdDeleteFileReboot.Location = new System.Drawing.Point(10, 24);
            this.cmdDeleteFileReboot.Name = "cmdDeleteFileReboot";
            this.cmdDeleteFileReboot.Size = new System.Drawing.Size(255, 30);
            this.cmdDeleteFileReboot.TabIndex = 0;
            this.cmdDeleteFileReboot.Text = "Choose file..";
            this.cmdDeleteFileReboot.UseVisualStyleBackColor = true;
            this.cmdDeleteFileReboot.Click += new System.EventHandler(this.cmdDeleteFileReboot_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmdCheckFilesExistence);
            this.groupBox5.Location = new System.Drawing.Point(8, 86);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(275, 70);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Files existence";
            // 
            // cmdCheckFilesExistence
            // 
            this.cmdCheckFilesExistence.Location = new System.Drawing.Point(10, 24);
            this.cmdCheckFilesExistence.Name = "cmdCheckFilesExistence";
            this.cmdCheckFilesExistence.Size = new System.Drawing.Size(255, 30);
            this.cmdCheckFilesExistence.TabIndex = 0;
            this.cmdCheckFilesExistence.Text = "Check files existence..";
            this.cmdCheckFilesExistence.UseVisualStyleBackColor = true;
            this.cmdCheckFilesExistence.Click += new System.EventHandler(this.cmdCheckFilesExistence_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cmdDeleteFiles);
            this.groupBox6.Location = new System.Drawing.Point(293, 86);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(275, 70);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Delete files";
            // 
            // cmdDeleteFiles
            // 
            this.cmdDeleteFiles.Location = new System.Drawing.Point(10, 24);
            this.cmdDeleteFiles.Name = "cmdDeleteFiles";
            this.cmdDeleteFiles.Size = new System.Drawing.Size(255, 30);
            this.cmdDeleteFiles.TabIndex = 0;
            this.cmdDeleteFiles.Text = "Delete files..";
            this.cmdDeleteFiles.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lstBackup);
            this.tabPage4.Controls.Add(this.cmdRestore);
            this.tabPage4.Controls.Add(this.cmdDelete);
            this.tabPage4.Controls.Add(this.cmdDeleteAllBackups);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(576, 339);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Backups";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lstBackup
            // 
            this.lstBackup.FormattingEnabled = true;
            this.lstBackup.Location = new System.Drawing.Point(8, 6);
            this.lstBackup.Name = "lstBackup";
            this.lstBackup.Size = new System.Drawing.Size(560, 277);
            this.lstBackup.TabIndex = 0;
            // 
            // cmdRestore
            // 
            this.cmdRestore.Location = new System.Drawing.Point(8, 298);
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new System.Drawing.Size(180, 30);
            this.cmdRestore.TabIndex = 1;
            this.cmdRestore.Text = "Restore";
            this.cmdRestore.UseVisualStyleBackColor = true;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(198, 298);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(180, 30);
            this.cmdDelete.TabIndex = 2;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            // 
            // cmdDeleteAllBackups
            // 
            this.cmdDeleteAllBackups.Location = new System.Drawing.Point(388, 298);
            this.cmdDeleteAllBackups.Name = "cmdDeleteAllBackups";
            this.cmdDeleteAllBackups.Size = new System.Drawing.Size(180, 30);
            this.cmdDeleteAllBackups.TabIndex = 3;
            this.cmdDeleteAllBackups.Text = "Delete all backups";
            this.cmdDeleteAllBackups.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 389);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(584, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // Status
            // 
            this.Status.Name = "Status";
            this.Status.Text = "Ready";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
            // 
            // notifyPCAnalyzer
            // 
            this.notifyPCAnalyzer.Text = "PCAnalyzer";
            // 
            // frmPCAnalyzer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmPCAnalyzer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PCAnalyzer";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
