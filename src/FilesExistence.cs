/*
 * Lets the user enter file paths, one per line, and on the button click keeps in the text box only
 * those for which File.Exists returns true. The click handler locks the text box and button and
 * starts a thread; the thread's method hands itself to the UI thread with Invoke before it touches
 * the controls, and unlocks them when the filtering ends. On Load, the captions are replaced by
 * strings from the Lingua resources for the current culture.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Threading;

namespace PCAnalyzer
{
	public class FilesExistence : Form
	{
		private System.ComponentModel.IContainer components;
		private GroupBox groupBoxFiles;
		private Button cmdCheckFiles;
		private TextBox textBoxFiles;
		private Label labelFiles;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilesExistence));
			this.groupBoxFiles = new System.Windows.Forms.GroupBox();
			this.cmdCheckFiles = new System.Windows.Forms.Button();
			this.textBoxFiles = new System.Windows.Forms.TextBox();
			this.labelFiles = new System.Windows.Forms.Label();
			this.groupBoxFiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFiles
			// 
			this.groupBoxFiles.Controls.Add(this.labelFiles);
			this.groupBoxFiles.Controls.Add(this.textBoxFiles);
			this.groupBoxFiles.Location = new System.Drawing.Point(16, 11);
			this.groupBoxFiles.Margin = new Padding(4, 4, 4, 4);
			this.groupBoxFiles.Name = "groupBoxFiles";
			this.groupBoxFiles.Padding = new Padding(4, 4, 4, 4);
			this.groupBoxFiles.Size = new System.Drawing.Size(417, 202);
			this.groupBoxFiles.TabIndex = 0;
			this.groupBoxFiles.TabStop = false;
			this.groupBoxFiles.Text = "Files path";
			// 
			// cmdCheckFiles
			// 
			this.cmdCheckFiles.Location = new System.Drawing.Point(16, 224);
			this.cmdCheckFiles.Margin = new Padding(4, 4, 4, 4);
			this.cmdCheckFiles.Name = "cmdCheckFiles";
			this.cmdCheckFiles.Size = new System.Drawing.Size(417, 57);
			this.cmdCheckFiles.TabIndex = 1;
			this.cmdCheckFiles.Text = "Check Files..";
			this.cmdCheckFiles.UseVisualStyleBackColor = true;
			this.cmdCheckFiles.Click += new System.EventHandler(this.cmdCheckFiles_Click);
			// 
			// textBoxFiles
			// 
			this.textBoxFiles.Location = new System.Drawing.Point(9, 56);
			this.textBoxFiles.Margin = new Padding(4, 4, 4, 4);
			this.textBoxFiles.Multiline = true;
			this.textBoxFiles.Name = "textBoxFiles";
			this.textBoxFiles.ScrollBars = ScrollBars.Both;
			this.textBoxFiles.Size = new System.Drawing.Size(400, 134);
			this.textBoxFiles.TabIndex = 0;
			this.textBoxFiles.Text = "C:\\WINDOWS\\file.ext";
			// 
			// labelFiles
			// 
			this.labelFiles.AutoSize = true;
			this.labelFiles.Location = new System.Drawing.Point(7, 27);
			this.labelFiles.Name = "labelFiles";
			this.labelFiles.Size = new System.Drawing.Size(132, 16);
			this.labelFiles.TabIndex = 1;
			this.labelFiles.Text = "One path per line..";
			// 
			// FilesExistence
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 295);
			this.Controls.Add(this.cmdCheckFiles);
			this.Controls.Add(this.groupBoxFiles);
			this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = resources.GetObject("$this.Icon") as System.Drawing.Icon;
			this.Margin = new Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilesExistence";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PCAnalyzer - Check Files Existence..";
			this.Load += new System.EventHandler(this.FilesExistence_Load);
			this.groupBoxFiles.ResumeLayout(false);
			this.groupBoxFiles.PerformLayout();
			this.ResumeLayout(false);
		}
		
		public FilesExistence()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Reads the Lingua resource set under this form's namespace from the assembly of
		/// frmPCAnalyzer; each key is the name of the control it labels.
		/// </summary>
		void Language()
		{
			CultureInfo cultureInfo = CultureInfo.CurrentCulture;
			
			Type thisType = this.GetType() ;
			ResourceManager res_man = new ResourceManager(thisType.Namespace + ".Lingua", typeof(frmPCAnalyzer).Assembly) ;
			
			this.groupBoxFiles.Text = res_man.GetString("groupBoxFiles", cultureInfo);
			this.labelFiles.Text = res_man.GetString("labelFiles", cultureInfo);
			this.cmdCheckFiles.Text = res_man.GetString("cmdCheckFiles", cultureInfo);
		}
		
		void FilesExistence_Load(object sender, EventArgs e)
		{
			Language();
		}
		
		void cmdCheckFiles_Click(object sender, EventArgs e)
		{
			textBoxFiles.ReadOnly = true;
			cmdCheckFiles.Enabled = false;
			Thread thread = new Thread(controllaFiles);
			thread.Start();
		}
		void controllaFiles()
		{
			if (this.InvokeRequired == true)
			{
				this.Invoke(new MethodInvoker(this.controllaFiles));
				return;
			}
			else
			{
				// The lines are copied before the text box is cleared, because Lines is built from
				// Text.
				string[] lines = new string[textBoxFiles.Lines.Length];
				ushort lineIndex = 0;
				foreach (string line in textBoxFiles.Lines)
				{
					lines[lineIndex] = line;
					lineIndex++;
				}
				
				textBoxFiles.Text = string.Empty;
				ushort i = 0;
				
				foreach (string file in lines)
				{
					// File.Exists returns false for blank lines and invalid paths, so those lines
					// are dropped as well.
					if (File.Exists(file) == true)
					{
						// i counts the paths kept so far, so a newline goes only between entries;
						// for lines a (exists), b (missing), c (exists) the box ends as a,
						// newline, c.
						if (i != 0)
							textBoxFiles.Text += Environment.NewLine + file;
						else 
							textBoxFiles.Text += file;
						i++;
					}
				}
				
				Array.Clear(lines, 0, lines.Length);
				textBoxFiles.ReadOnly = false;
				cmdCheckFiles.Enabled = true;
			}
		}
	}
}
