/*
 * Drives the frmPCAnalyzer window and its Settings and FilesExistence dialogs under X: the tests
 * open them, read their private controls by reflection and call their click handlers directly.
 * Field and Click reach private members by name, PumpUntil processes window messages until a
 * condition holds, and MessageBoxAnswerer closes modal boxes on a timer so a handler that asks a
 * question does not block. The tests create registry values, a settings file, sleeping processes
 * or temporary files and remove them in finally blocks.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text.Json;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PCAnalyzer.Tests
{
    /// <summary>Answers each message box that opens while it runs with Yes, and records its caption.</summary>
    internal sealed class MessageBoxAnswerer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks through the message loop of the thread that created it.
        /// Boxes are therefore answered only while that thread pumps, either in PumpUntil or in a
        /// modal box's own loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Captions = new List<string>();

        public MessageBoxAnswerer()
        {
            _timer.Tick += (sender, e) =>
            {
                // The list is copied first because setting DialogResult closes a modal box and
                // changes OpenForms. A box that already has a result but is not yet closed is
                // skipped, so its caption is recorded only once.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    Captions.Add(box.Text);
                    box.DialogResult = DialogResult.Yes;
                }
            };
            _timer.Start();
        }

        public void Dispose() => _timer.Dispose();
    }

    /// <summary>The screens of the older version, opened under X (xvfb-run).</summary>
    public class OlderScreensTests
    {
        /// <summary>
        /// Each test that uses this file deletes it before and after, so every scan and every
        /// Settings window starts from the default options.
        /// </summary>
        private static readonly string SettingsFile = Application.StartupPath + @"\PCAnalyzerSettings.xml";

        /// <summary>
        /// A wrong name makes GetField return null, and the call then ends in a
        /// NullReferenceException.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form);
        }

        /// <summary>
        /// The handler gets a null sender, and any exception it throws reaches the test wrapped in
        /// a TargetInvocationException.
        /// </summary>
        internal static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(form, new object?[] { null, EventArgs.Empty });
        }

        /// <summary>Pumps messages, so the worker threads' Invoke calls run, until done.</summary>
        internal static void PumpUntil(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                // This is checked before each pump, so a condition that never holds fails the test
                // after 15 seconds instead of hanging.
                Assert.True(sw.Elapsed < TimeSpan.FromSeconds(15), "timed out");
                // DoEvents runs queued Invoke and BeginInvoke calls and timer ticks on this
                // thread, and the 10 ms sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void Screens_OpenWithTheirLinguaTexts()
        {
            using (frmPCAnalyzer main = new frmPCAnalyzer())
            {
                main.Show();
                Assert.Equal("Save processes list", Field<SaveFileDialog>(main, "saveFileDialog1").Title);
                Assert.Equal("Delete files..", Field<Button>(main, "cmdDeleteFiles").Text);
                Assert.Equal("Settings", Field<ToolStripMenuItem>(main, "settingsToolStripMenuItem").Text);
            }
            using (Settings settings = new Settings())
            {
                settings.Show();
                Assert.Equal("Don't ignore safe domains", Field<CheckBox>(settings, "chkIgnoreSafeDomains").Text);
                Assert.Equal("Cancel", Field<Button>(settings, "cmdCoreCancel").Text);
            }
            using (FilesExistence files = new FilesExistence())
            {
                files.Show();
                Assert.Equal("Check Files..", Field<Button>(files, "cmdCheckFiles").Text);
            }
        }

        [Fact]
        public void Scan_ListsRunEntries_FilteredByTheOptions()
        {
            // A framework assembly serves as a run entry that exists on disk. The default options
            // leave it out, and the Report Microsoft Items option shows it.
            string microsoftDll = typeof(JsonSerializer).Assembly.Location;
            using RegistryKey run = Registry.CurrentUser.CreateSubKey(new Values().RunKey);
            using RegistryKey ie = Registry.CurrentUser.CreateSubKey(new Values().InternetExplorerKey);
            // Three values are added: a plain command that is listed by default, the assembly
            // path, and a start page that the default scan skips as a safe domain.
            run.SetValue("PCAnalyzerTestTool", "/bin/sh -c true");
            run.SetValue("PCAnalyzerTestMicrosoft", microsoftDll);
            ie.SetValue("Start Page", "http://www.google.com/");
            // With no settings file, the first scan runs with the default options.
            File.Delete(SettingsFile);
            try
            {
                List<string> defaults = Scan();
                Assert.Contains(defaults, i => i.EndsWith("PCAnalyzerTestTool = /bin/sh -c true"));
                Assert.DoesNotContain(defaults, i => i.Contains("PCAnalyzerTestMicrosoft"));
                Assert.DoesNotContain(defaults, i => i.Contains("www.google.com"));

                // Turns on both options, so the second scan, in a new window, also lists the
                // assembly entry and the start page.
                File.WriteAllText(SettingsFile, "<Settings><option name=\"Report Microsoft Items\">True</option>" +
                    "<option name=\"Dont ignore safe domains\">True</option></Settings>");
                List<string> all = Scan();
                Assert.Contains(all, i => i.EndsWith("PCAnalyzerTestMicrosoft = " + microsoftDll));
                Assert.Contains(all, i => i.EndsWith("Start Page = http://www.google.com/"));
            }
            finally
            {
                // Only the test values are removed; the Run and Internet Explorer keys themselves
                // stay.
                run.DeleteValue("PCAnalyzerTestTool");
                run.DeleteValue("PCAnalyzerTestMicrosoft");
                ie.DeleteValue("Start Page");
                File.Delete(SettingsFile);
            }
        }

        /// <summary>
        /// Every call builds and shows a new window, so each scan reads whatever settings file
        /// exists at that moment.
        /// </summary>
        private static List<string> Scan()
        {
            using (frmPCAnalyzer main = new frmPCAnalyzer())
            {
                main.Show();
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(main, "Status");
                // Cleared first so the wait cannot stop on a "Ready" left over from an earlier
                // state.
                status.Text = "";
                Click(main, "cmdScan_Click");
                PumpUntil(() => status.Text == "Ready");
                return Field<CheckedListBox>(main, "chlstRegistries").Items.Cast<string>().ToList();
            }
        }

        [Fact]
        public void Settings_SavesTheOptions_AndLoadsThemAgain()
        {
            // Starts without a file, so the Settings window opens with its defaults.
            File.Delete(SettingsFile);
            try
            {
                using (Settings settings = new Settings())
                {
                    settings.Show();
                    Field<CheckBox>(settings, "chkScanHOSTS").Checked = true;
                    Field<CheckBox>(settings, "chkIgnoreSafeDomains").Checked = true;
                    Click(settings, "cmdCoreSave_Click");
                    // Saving hides the window, and waiting for that makes sure the file is written
                    // before it is read.
                    PumpUntil(() => !settings.Visible);
                }
                Assert.Contains("<option name=\"Dont Scan HOSTS file\">True</option>", File.ReadAllText(SettingsFile));
                // A second window must read the saved file: the two options set above come back
                // checked and the untouched ones unchecked.
                using (Settings settings = new Settings())
                {
                    settings.Show();
                    Assert.True(Field<CheckBox>(settings, "chkScanHOSTS").Checked);
                    Assert.True(Field<CheckBox>(settings, "chkIgnoreSafeDomains").Checked);
                    Assert.False(Field<CheckBox>(settings, "chkReportMicrosoftItems").Checked);
                    Assert.False(Field<CheckBox>(settings, "chkAlwaysSaveBackup").Checked);
                }
            }
            finally
            {
                File.Delete(SettingsFile);
            }
        }

        [Fact]
        public void Processes_ListsMoreThan200_AndKillEndsOnlyTheSelectedPid()
        {
            // 201 sleep processes push the list past 200 entries. Each lasts 60 seconds, and the
            // finally block kills those still running.
            List<Process> sleepers = Enumerable.Range(0, 201).Select(_ => Process.Start("sleep", "60")).ToList();
            try
            {
                using (frmPCAnalyzer main = new frmPCAnalyzer())
                using (new MessageBoxAnswerer())
                {
                    main.Show();
                    ListBox list = Field<ListBox>(main, "lstProcesses");
                    Label count = Field<Label>(main, "lblProcessNumber");
                    // The count label is cleared before each click, and its new text marks that
                    // the list has been rebuilt.
                    count.Text = "";
                    Click(main, "cmdRefreshList_Click");
                    PumpUntil(() => count.Text != "");
                    // Each list item starts with the process id followed by a tab.
                    Assert.All(sleepers, s => Assert.Contains(list.Items.Cast<string>(), i => i.StartsWith(s.Id + "\t")));

                    list.SelectedItem = list.Items.Cast<string>().First(i => i.StartsWith(sleepers[0].Id + "\t"));
                    count.Text = "";
                    // If a confirmation box opens, the answerer around this block answers it Yes.
                    Click(main, "cmdKillProcess_Click");
                    PumpUntil(() => count.Text != "");
                    // Only the selected sleeper may end within 5 seconds; the next one must still
                    // be running.
                    Assert.True(sleepers[0].WaitForExit(5000));
                    Assert.False(sleepers[1].HasExited);
                }
            }
            finally
            {
                foreach (Process sleeper in sleepers) { if (!sleeper.HasExited) sleeper.Kill(); }
            }
        }

        [Fact]
        public void FilesExistence_KeepsOnlyExistingPaths()
        {
            string existing = typeof(JsonSerializer).Assembly.Location;
            using (FilesExistence files = new FilesExistence())
            {
                files.Show();
                TextBox box = Field<TextBox>(files, "textBoxFiles");
                Button check = Field<Button>(files, "cmdCheckFiles");
                // Three lines: a missing path, an existing file and the temp directory. Only the
                // file survives, so a directory does not count as an existing path.
                box.Text = "/no/such/file" + Environment.NewLine + existing + Environment.NewLine + Path.GetTempPath();
                Click(files, "cmdCheckFiles_Click");
                // The button is enabled again when the check is done.
                PumpUntil(() => check.Enabled);
                Assert.Equal(existing, box.Text);
            }
        }

        [Fact]
        public void Write_WritesOneLinePerListedProcess()
        {
            string file = Path.GetTempFileName();
            // The arrays run in parallel, one index per process, and index 1 has a null path.
            Write write = new Write
            {
                FilePath = file,
                Processi = new[] { "/usr/bin/a", null, "/usr/bin/c" },
                PID = new[] { 10, 0, 30 },
                strVersion = new[] { "1.0", null, "" },
                strCompany = new[] { "Firma", null, "" }
            };

            write.WriteFile();

            // Each line holds PID, path, version and company separated by tabs. The null entry at
            // index 1 gives no line, and the empty version and company of PID 30 leave two empty
            // fields after "/usr/bin/c".
            Assert.Equal(new[] { "10\t/usr/bin/a\t1.0\tFirma", "30\t/usr/bin/c\t\t" }, File.ReadAllLines(file));
            File.Delete(file);
        }
    }
}
