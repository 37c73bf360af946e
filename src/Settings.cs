/*
 * Settings dialog showing four scan options as check boxes, each mirrored in a bool field that its
 * CheckedChanged handler keeps equal to the box. On Load the captions come from the Lingua
 * resources, and if PCAnalyzerSettings.xml exists in the startup folder its option elements tick
 * the matching boxes, which through the handlers also sets the fields. Save disables the controls
 * and starts a thread that runs Salva on the UI thread via Invoke; Salva rewrites the XML from the
 * fields, re-enables the controls and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Threading;

namespace PCAnalyzer
{
	public class Settings : Form
	{
		/// <summary>
		/// These start false and are what Salva writes, so a box's state reaches the file only
		/// through its CheckedChanged handler.
		/// </summary>
		bool report_microsoft_items;
		bool dont_scan_hosts;
		bool always_save_backups;
		bool dont_ignore_safe_domains;
		private System.ComponentModel.IContainer components;
		private TabPage tabSettings_Scan;
		private Button cmdCoreCancel;
		private Button cmdCoreSave;
		private GroupBox groupBoxSettings_Core_Scan;
		private CheckBox chkScanHOSTS;
		private CheckBox chkReportMicrosoftItems;
		private TabControl tabControl;
		private CheckBox chkAlwaysSaveBackup;
		private CheckBox chkIgnoreSafeDomains;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
			this.tabSettings_Scan = new System.Windows.Forms.TabPage();
			this.cmdCoreCancel = new System.Windows.Forms.Button();
			this.cmdCoreSave = new System.Windows.Forms.Button();
			this.groupBoxSettings_Core_Scan = new System.Windows.Forms.GroupBox();
			this.chkIgnoreSafeDomains = new System.Windows.Forms.CheckBox();
			this.chkAlwaysSaveBackup = new System.Windows.Forms.CheckBox();
			this.chkScanHOSTS = new System.Windows.Forms.CheckBox();
			this.chkReportMicrosoftItems = new System.Windows.Forms.CheckBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabSettings_Scan.SuspendLayout();
			this.groupBoxSettings_Core_Scan.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabSettings_Scan
			// 
			this.tabSettings_Scan.BackColor = System.Drawing.SystemColors.Control;
			this.tabSettings_Scan.Controls.Add(this.cmdCoreCancel);
			this.tabSettings_Scan.Controls.Add(this.cmdCoreSave);
			this.tabSettings_Scan.Controls.Add(this.groupBoxSettings_Core_Scan);
			this.tabSettings_Scan.Location = new System.Drawing.Point(4, 27);
			this.tabSettings_Scan.Name = "tabSettings_Scan";
			this.tabSettings_Scan.Padding = new System.Windows.Forms.Padding(3);
			this.tabSettings_Scan.Size = new System.Drawing.Size(429, 239);
			this.tabSettings_Scan.TabIndex = 0;
			this.tabSettings_Scan.Text = "System Scan";
			// 
			// cmdCoreCancel
			// 
			this.cmdCoreCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdCoreCancel.Location = new System.Drawing.Point(218, 187);
			this.cmdCoreCancel.Name = "cmdCoreCancel";
			this.cmdCoreCancel.Size = new System.Drawing.Size(160, 30);
			this.cmdCoreCancel.TabIndex = 2;
			this.cmdCoreCancel.Text = "Cancel";
			this.cmdCoreCancel.UseVisualStyleBackColor = true;
			this.cmdCoreCancel.Click += new System.EventHandler(this.cmdCoreCancel_Click);
			// 
			// cmdCoreSave
			// 
			this.cmdCoreSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCoreSave.Location = new System.Drawing.Point(51, 187);
			this.cmdCoreSave.Name = "cmdCoreSave";
			this.cmdCoreSave.Size = new System.Drawing.Size(160, 30);
			this.cmdCoreSave.TabIndex = 1;
			this.cmdCoreSave.Text = "Save";
			this.cmdCoreSave.UseVisualStyleBackColor = true;
			this.cmdCoreSave.Click += new System.EventHandler(this.cmdCoreSave_Click);
			// 
			// groupBoxSettings_Core_Scan
			// 
			this.groupBoxSettings_Core_Scan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBoxSettings_Core_Scan.Controls.Add(this.chkIgnoreSafeDomains);
			this.groupBoxSettings_Core_Scan.Controls.Add(this.chkAlwaysSaveBackup);
			this.groupBoxSettings_Core_Scan.Controls.Add(this.chkScanHOSTS);
			this.groupBoxSettings_Core_Scan.Controls.Add(this.chkReportMicrosoftItems);
			this.groupBoxSettings_Core_Scan.Location = new System.Drawing.Point(9, 6);
			this.groupBoxSettings_Core_Scan.Name = "groupBoxSettings_Core_Scan";
			this.groupBoxSettings_Core_Scan.Size = new System.Drawing.Size(410, 150);
			this.groupBoxSettings_Core_Scan.TabIndex = 0;
			this.groupBoxSettings_Core_Scan.TabStop = false;
			this.groupBoxSettings_Core_Scan.Text = "Scan";
			// 
			// chkIgnoreSafeDomains
			// 
			this.chkIgnoreSafeDomains.AutoSize = true;
			this.chkIgnoreSafeDomains.Location = new System.Drawing.Point(17, 112);
			this.chkIgnoreSafeDomains.Name = "chkIgnoreSafeDomains";
			this.chkIgnoreSafeDomains.Size = new System.Drawing.Size(222, 22);
			this.chkIgnoreSafeDomains.TabIndex = 3;
			this.chkIgnoreSafeDomains.Text = "Don\'t ignore safe domains";
			this.chkIgnoreSafeDomains.UseVisualStyleBackColor = true;
			this.chkIgnoreSafeDomains.CheckedChanged += new System.EventHandler(this.chkIgnoreSafeDomains_CheckedChanged);
			// 
			// chkAlwaysSaveBackup
			// 
			this.chkAlwaysSaveBackup.AutoSize = true;
			this.chkAlwaysSaveBackup.Location = new System.Drawing.Point(17, 84);
			this.chkAlwaysSaveBackup.Name = "chkAlwaysSaveBackup";
			this.chkAlwaysSaveBackup.Size = new System.Drawing.Size(288, 22);
			this.chkAlwaysSaveBackup.TabIndex = 2;
			this.chkAlwaysSaveBackup.Text = "Always save backup before change";
			this.chkAlwaysSaveBackup.UseVisualStyleBackColor = true;
			this.chkAlwaysSaveBackup.CheckedChanged += new System.EventHandler(this.chkAlwaysSaveBackup_CheckedChanged_1);
			// 
			// chkScanHOSTS
			// 
			this.chkScanHOSTS.AutoSize = true;
			this.chkScanHOSTS.Location = new System.Drawing.Point(17, 56);
			this.chkScanHOSTS.Name = "chkScanHOSTS";
			this.chkScanHOSTS.Size = new System.Drawing.Size(188, 22);
			this.chkScanHOSTS.TabIndex = 1;
			this.chkScanHOSTS.Text = "Don\'t scan HOSTS file";
			this.chkScanHOSTS.UseVisualStyleBackColor = true;
			this.chkScanHOSTS.CheckedChanged += new System.EventHandler(this.chkScanHOSTS_CheckedChanged);
			// 
			// chkReportMicrosoftItems
			// 
			this.chkReportMicrosoftItems.AutoSize = true;
			this.chkReportMicrosoftItems.Location = new System.Drawing.Point(17, 29);
			this.chkReportMicrosoftItems.Name = "chkReportMicrosoftItems";
			this.chkReportMicrosoftItems.Size = new System.Drawing.Size(199, 22);
			this.chkReportMicrosoftItems.TabIndex = 0;
			this.chkReportMicrosoftItems.Text = "Report Microsoft Items";
			this.chkReportMicrosoftItems.UseVisualStyleBackColor = true;
			this.chkReportMicrosoftItems.CheckedChanged += new System.EventHandler(this.chkReportMicrosoftItems_CheckedChanged);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl.Controls.Add(this.tabSettings_Scan);
			this.tabControl.Location = new System.Drawing.Point(0, -1);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(437, 270);
			this.tabControl.TabIndex = 0;
			// 
			// Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(435, 269);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = resources.GetObject("$this.Icon") as System.Drawing.Icon;
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PCAnalyzer - Settings";
			this.Load += new System.EventHandler(this.Settings_Load);
			this.tabSettings_Scan.ResumeLayout(false);
			this.groupBoxSettings_Core_Scan.ResumeLayout(false);
			this.groupBoxSettings_Core_Scan.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		public Settings()
		{
			InitializeComponent();
		}
		
		void CaricaLingua()
		{
			System.Globalization.CultureInfo current_culture = System.Globalization.CultureInfo.CurrentCulture;
			
			Type thisType = this.GetType() ;
			System.Resources.ResourceManager res_man = new ResourceManager(thisType.Namespace + ".Lingua", typeof(frmPCAnalyzer).Assembly) ;
			
			// System Scan
			this.tabSettings_Scan.Text = res_man.GetString("tabSettings_Scan", current_culture);
			this.groupBoxSettings_Core_Scan.Text = res_man.GetString("groupBoxSettings_Core_Scan", current_culture);
			this.chkReportMicrosoftItems.Text = res_man.GetString("chkReportMicrosoftItems", current_culture);
			this.chkScanHOSTS.Text = res_man.GetString("chkScanHOSTS", current_culture);
			this.cmdCoreSave.Text = res_man.GetString("cmdSaveSettings", current_culture);
			this.cmdCoreCancel.Text = res_man.GetString("cmdCloseSettings", current_culture);
			this.chkAlwaysSaveBackup.Text = res_man.GetString("chkAlwaysSaveBackup", current_culture);
			this.chkIgnoreSafeDomains.Text = res_man.GetString("chkIgnoreSafeDomains", current_culture);
		}
		
		/// <summary>
		/// Each option element is matched on its name attribute, and only the exact text True ticks
		/// a box; any other value, a missing element or an unmatched name leaves the box unticked.
		/// </summary>
		void CaricaImpostazioni()
		{
			XmlDocument xmlDoc = new XmlDocument();
			
			xmlDoc.Load(Application.StartupPath + @"\PCAnalyzerSettings.xml");
			
			XmlNodeList options = xmlDoc.GetElementsByTagName("option");
			
			foreach (XmlNode option in options)
			{
				switch (option.Attributes["name"].Value)
				{
					case "Report Microsoft Items":
						// Setting Checked to true raises CheckedChanged when the box was
						// unchecked, which copies the value into report_microsoft_items.
						if (option.InnerXml == "True")
							this.chkReportMicrosoftItems.Checked = true;
						break;
					case "Dont Scan HOSTS file":
						if (option.InnerXml == "True")
							this.chkScanHOSTS.Checked = true;
						break;
					case "Always Backup before changes":
						if (option.InnerXml == "True")
							this.chkAlwaysSaveBackup.Checked = true;
						break;
					case "Dont ignore safe domains":
						if (option.InnerXml == "True")
							this.chkIgnoreSafeDomains.Checked = true;
						break;
				}
			}
		}
		
		/// <summary>
		/// Captions are set first, then saved values; without the file every box keeps its designer
		/// state, unchecked.
		/// </summary>
		void Settings_Load(object sender, EventArgs e)
		{
			CaricaLingua();
			
			if (File.Exists(Application.StartupPath + @"\PCAnalyzerSettings.xml"))
				CaricaImpostazioni();
		}
		
		/// <summary>
		/// Closes without writing, so options ticked since Load are not saved.
		/// </summary>
		void cmdCoreCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void cmdCoreSave_Click(object sender, EventArgs e)
		{
			SalvaImpostazioni();
		}

		void chkReportMicrosoftItems_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkReportMicrosoftItems.Checked == true)
				report_microsoft_items = true;
			else
				report_microsoft_items = false;
		}

		void chkScanHOSTS_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkScanHOSTS.Checked == true)
				dont_scan_hosts = true;
			else
				dont_scan_hosts = false;
		}
		
		void chkAlwaysSaveBackup_CheckedChanged_1(object sender, EventArgs e)
		{
			if (chkAlwaysSaveBackup.Checked == true)
				always_save_backups = true;
			else
				always_save_backups = false;
		}
		
		/// <summary>
		/// The controls stay disabled until Salva finishes, so no box can change while the fields
		/// are being written.
		/// </summary>
		void SalvaImpostazioni()
		{
			this.chkReportMicrosoftItems.Enabled = false;
			this.chkAlwaysSaveBackup.Enabled = false;
			this.chkScanHOSTS.Enabled = false;
			this.chkIgnoreSafeDomains.Enabled = false;
			this.cmdCoreCancel.Enabled = false;
			this.cmdCoreSave.Enabled = false;
			
			Thread thread = new Thread(Salva);
			thread.Start();
		}
		
		void Salva()
		{
			// Salva touches controls, so when it runs on the worker thread it re-invokes itself on
			// the UI thread and the worker returns once that call completes.
			if (this.InvokeRequired == true)
			{
				this.Invoke(new MethodInvoker(this.Salva));
				return;
			}
			
			// A failed delete is only shown in a message box; the save below still runs.
			if (File.Exists(Application.StartupPath + @"\PCAnalyzerSettings.xml"))
			{
				try
				{
					File.Delete(Application.StartupPath + @"\PCAnalyzerSettings.xml");
				}
				catch (Exception E)
				{
					MessageBox.Show(E.ToString());
				}
			}
			
			// SAVE XML SETTINGS
			XmlDocument xmlDoc = new XmlDocument();
			
			// Concatenating a bool yields True or False, the same text CaricaImpostazioni compares
			// against; with only the backup box ticked, the third option reads True and the other
			// three False.
			xmlDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
			               "<Settings>" +
			               "<option name=\"Report Microsoft Items\">" + this.report_microsoft_items + "</option>" +
			               "<option name=\"Dont Scan HOSTS file\">" + this.dont_scan_hosts + "</option>" +
			               "<option name=\"Always Backup before changes\">" + this.always_save_backups + "</option>" +
			               "<option name=\"Dont ignore safe domains\">" + this.dont_ignore_safe_domains + "</option>" +
			               "</Settings>");
			
			// A failed save is reported like a failed delete, and the dialog still closes.
			try
			{
				xmlDoc.Save(Application.StartupPath + @"\PCAnalyzerSettings.xml");
			} catch (Exception E) { MessageBox.Show(E.ToString()); }
			
			this.chkReportMicrosoftItems.Enabled = true;
			this.chkAlwaysSaveBackup.Enabled = true;
			this.chkScanHOSTS.Enabled = true;
			this.chkIgnoreSafeDomains.Enabled = true;
			this.cmdCoreCancel.Enabled = true;
			this.cmdCoreSave.Enabled = true;
			
			Close();
		}

		void chkIgnoreSafeDomains_CheckedChanged(object sender, EventArgs e)
		{
			if (chkIgnoreSafeDomains.Checked == true)
				dont_ignore_safe_domains = true;
			else
				dont_ignore_safe_domains = false;
		}
	}
}
