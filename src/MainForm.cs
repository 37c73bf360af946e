/*
 * Main window of a hardware-listing tool. Analysis and benchmark run on worker tasks and hand
 * their results back to the UI thread through Invoke; the results are kept in _data, _hardwareId
 * and _bench and shown through SpecBuilder. The upload handler needs an analysis first: it can
 * start the analyse or benchmark click itself and waits on _work before it sends the data with
 * MarketplaceSender. A successful upload fills the listing address, which the open button launches
 * in the browser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PCAnalyzer
{
    public class MainForm : Form
    {
        // UI
        private Panel pnlHeader = null!;
        private Label lblBrand = null!;
        private Label lblSubtitle = null!;
        private Panel pnlButtons = null!;
        private Button btnAnalyze = null!, btnBenchmark = null!, btnUpload = null!, btnTest = null!;
        private Panel pnlDevice = null!;
        private Label lblDeviceId = null!, lblDeviceIdCaption = null!;
        private Panel pnlInfo = null!;
        private Label lblInfo = null!;
        private Button btnCopy = null!;
        private TextBox txtInfo = null!;
        private Panel pnlLink = null!;
        private Label lblLinkCaption = null!;
        private TextBox txtLink = null!;
        private Button btnOpenLink = null!;
        private Panel pnlFooter = null!;
        private Label lblFooterBrand = null!;
        private LinkLabel lnkImpressum = null!, lnkDatenschutz = null!, lnkVerkauf = null!;
        private StatusStrip statusStrip = null!;
        private ToolStripStatusLabel lblStatus = null!;
        /// <summary>
        /// Marquee bar that SetBusy shows only while an action is running.
        /// </summary>
        private ToolStripProgressBar pbProgress = null!;

        // Daten
        private AppConfig _cfg = new();
        /// <summary>
        /// Filled by a completed analysis; an empty HardwareData until then.
        /// </summary>
        private HardwareData _data = new();
        /// <summary>
        /// Empty until an analysis succeeds; the upload handler treats an empty or whitespace id as
        /// "not analysed yet".
        /// </summary>
        private string _hardwareId = "";
        /// <summary>
        /// Null until a benchmark finishes; the upload may still go ahead with it null if the user
        /// declines the benchmark.
        /// </summary>
        private BenchmarkResult? _bench;
        // The task that the last analyse or benchmark click started; the upload awaits it.
        private System.Threading.Tasks.Task _work = System.Threading.Tasks.Task.CompletedTask;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object? sender, EventArgs e)
        {
            // Config is read at Load, so _cfg is a default AppConfig until then. The open button
            // stays disabled until an upload yields an address.
            _cfg = ConfigLoader.Load();
            btnOpenLink.Enabled = false;
        }

        // ---------- Aktionen ----------
        private void SetBusy(bool busy, string text = "")
        {
            btnAnalyze.Enabled = !busy;
            btnBenchmark.Enabled = !busy;
            btnUpload.Enabled = !busy;
            btnTest.Enabled = !busy;
            btnCopy.Enabled = !busy;
            pbProgress.Visible = busy;
            // Empty text picks a default: busy shows "Bitte warten...", idle shows "Bereit".
            lblStatus.Text = string.IsNullOrWhiteSpace(text) ? (busy ? "Bitte warten..." : "Bereit") : text;
            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            // Pumps pending messages so the status text, cursor and progress bar repaint before a
            // long synchronous step continues.
            Application.DoEvents();
        }

        private void RefreshInfo()
        {
            txtInfo.Text = SpecBuilder.BuildPlainText(_data, _hardwareId, _bench);
        }

        private void btnAnalyze_Click(object? sender, EventArgs e)
        {
            SetBusy(true, "Lese Hardware aus...");
            _work = System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    var data = HardwareInfo.Collect();
                    string id = HardwareId.Compute(data);
                    // The worker task must not touch controls, so state and UI updates are
                    // marshalled back to the UI thread; setting the fields there also keeps the
                    // upload's later reads on one thread.
                    Invoke(new Action(() =>
                    {
                        _data = data;
                        _hardwareId = id;
                        lblDeviceId.Text = id;
                        RefreshInfo();
                        SetBusy(false, "Analyse abgeschlossen - ggf. jetzt Benchmark starten");
                    }));
                }
                catch (Exception ex)
                {
                    Invoke(new Action(() =>
                    {
                        SetBusy(false, "Analyse fehlgeschlagen");
                        MessageBox.Show("Hardware konnte nicht ausgelesen werden: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            });
        }

        private void btnBenchmark_Click(object? sender, EventArgs e)
        {
            SetBusy(true, "Benchmark läuft (ca. 5 Sekunden)...");
            _work = System.Threading.Tasks.Task.Run(() =>
            {
                // Runs on the worker thread; the duration comes from config.
                var res = Benchmark.Run(_cfg.BenchmarkSeconds);
                Invoke(new Action(() =>
                {
                    _bench = res;
                    RefreshInfo();
                    SetBusy(false, $"Benchmark fertig - Index {res.CpuIndex} ({res.CpuClass})");
                }));
            });
        }

        private void btnCopy_Click(object? sender, EventArgs e)
        {
            // Clipboard access can throw, for instance when another program holds the clipboard;
            // that only raises a warning.
            try { Clipboard.SetText(txtInfo.Text); lblStatus.Text = "Technische Daten in die Zwischenablage kopiert"; }
            catch (Exception ex) { MessageBox.Show("Zwischenablage nicht zugänglich: " + ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private async void btnTest_Click(object? sender, EventArgs e)
        {
            SetBusy(true, "Teste Verbindung zu www.belrarix.example ...");
            var r = await MarketplaceSender.TestConnectionAsync(_cfg);
            SetBusy(false);
            if (r.Success)
            {
                // Overwrites the "Bereit" text that SetBusy(false) just set.
                lblStatus.Text = $"Verbindung ok (HTTP {r.StatusCode})";
                MessageBox.Show($"Verbindung zu belrarix.example erfolgreich.\n\nZiel: {_cfg.Marketplace.Url}\nHTTP: {r.StatusCode}",
                    "Verbindungstest", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lblStatus.Text = "Verbindung fehlgeschlagen";
                MessageBox.Show("Verbindung fehlgeschlagen.\n\nZiel: " + _cfg.Marketplace.Url + "\nFehler: " + r.Error,
                    "Verbindungstest", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void btnUpload_Click(object? sender, EventArgs e)
        {
            // Falls noch nichts analysiert wurde
            if (string.IsNullOrWhiteSpace(_hardwareId))
            {
                var ans = MessageBox.Show("Noch keine Hardware analysiert. Jetzt analysieren und danach hochladen?",
                    "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ans != DialogResult.Yes) return;
                btnAnalyze.PerformClick();
                // PerformClick runs the analyse handler at once, which assigns _work before
                // returning. Awaiting it, rather than blocking, keeps the UI thread free for the
                // worker's Invoke.
                await _work;
                // A failed analysis leaves the id empty, so the upload stops here.
                if (string.IsNullOrWhiteSpace(_hardwareId)) return;
            }
            // Benchmark empfehlen
            if (_bench == null && _cfg.RunBenchmarkOnUpload)
            {
                var ans = MessageBox.Show("Kein Benchmark vorhanden. Jetzt Benchmark starten (ca. 5 Sekunden)?",
                    "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Same pattern as the analysis: start the benchmark, await its task, and give up
                // if no result arrived.
                if (ans == DialogResult.Yes) { btnBenchmark.PerformClick(); await _work; if (_bench == null) return; }
            }

            SetBusy(true, "Lade zu www.belrarix.example/verkauf hoch ...");

            // Rohdaten-Blöcke zusammenstellen: Inserat-Text erzeugt später die Webseite
            string specs = SpecBuilder.BuildSpecs(_data);
            string bench = SpecBuilder.BuildBenchmark(_bench);

            // The title is built from the collected data and the device id; the specs and
            // benchmark blocks go as separate raw text.
            var result = await MarketplaceSender.SendAsync(_cfg, SpecBuilder.BuildTitle(_data, _hardwareId), _hardwareId, specs, bench);
            SetBusy(false);

            if (result.Success)
            {
                string abs = BuildAbsoluteUrl(result.Url, result.ItemId);
                txtLink.Text = abs;
                btnOpenLink.Enabled = true;
                // The sender reports whether the item was newly created or an existing one was
                // updated.
                lblStatus.Text = result.Updated ? "Aktualisiert: " + result.ItemId : "Hochgeladen: " + result.ItemId;
                MessageBox.Show("Die technischen Daten wurden erfolgreich übertragen.\n\n" +
                    "Der Anzeigentext für Kleinanzeigen und eBay wird jetzt auf der Webseite erzeugt.\n\nAdresse:\n" + abs,
                    "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lblStatus.Text = "Upload fehlgeschlagen";
                MessageBox.Show("Upload fehlgeschlagen.\n\nZiel: " + _cfg.Marketplace.Url +
                    "\nFehler: " + result.Error + "\n" +
                    $"HTTP: {result.StatusCode}\n\n" +
                    "Tipp: Mit 'Verbindung testen' prüfen, ob der Server erreichbar ist.",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string BuildAbsoluteUrl(string relative, string id)
        {
            // Aus der API-URL die Basis ableiten (Teil vor /api/)
            string apiUrl = _cfg.Marketplace.Url;
            // Example: a Url ending in ".../verkauf/api/upload" is cut before "/api/", leaving
            // ".../verkauf". A Url without "/api/" is kept whole.
            string basePath = apiUrl.Contains("/api/") ? apiUrl.Substring(0, apiUrl.IndexOf("/api/", StringComparison.OrdinalIgnoreCase)) : apiUrl;
            basePath = basePath.TrimEnd('/');
            // Drops a trailing "/verkauf" so the line below never doubles it. ".../verkauf"
            // becomes "..." and then ".../verkauf/inserat.php?id=" plus the item id.
            if (basePath.EndsWith("/verkauf")) { basePath = basePath.Substring(0, basePath.Length - "/verkauf".Length); }
            return basePath + "/verkauf/inserat.php?id=" + id;
        }

        private void btnOpenLink_Click(object? sender, EventArgs e)
        {
            // The field is empty until an upload succeeds.
            if (string.IsNullOrWhiteSpace(txtLink.Text)) return;
            OpenUrl(txtLink.Text);
        }

        private void LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            var lbl = sender as LinkLabel;
            string url = lbl?.Text ?? "";
            // Impressum and Datenschutz show a plain word; their pages lie on the marketplace site.
            if (!url.StartsWith("www.")) url = "www.belrarix.example/" + url.ToLowerInvariant();
            if (url.StartsWith("www.")) url = "https://" + url;
            OpenUrl(url);
        }

        private void OpenUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return;
            try
            {
                // UseShellExecute lets the operating system open the URL in the default browser
                // instead of trying to start it as an executable.
                Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Konnte die Seite nicht öffnen: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Designer
        private System.ComponentModel.IContainer components = null!;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires the click handlers. pnlInfo (Fill) is added to the form
        /// first, so docking lays it out last and it takes the space the header, button, device,
        /// link, footer and status panels leave. Layout is suspended while controls are configured
        /// and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHeader = new Panel();
            lblBrand = new Label();
            lblSubtitle = new Label();
            pnlButtons = new Panel();
            btnAnalyze = new Button();
            btnBenchmark = new Button();
            btnUpload = new Button();
            btnTest = new Button();
            pnlDevice = new Panel();
            lblDeviceId = new Label();
            lblDeviceIdCaption = new Label();
            pnlInfo = new Panel();
            lblInfo = new Label();
            btnCopy = new Button();
            txtInfo = new TextBox();
            pnlLink = new Panel();
            lblLinkCaption = new Label();
            txtLink = new TextBox();
            btnOpenLink = new Button();
            pnlFooter = new Panel();
            lblFooterBrand = new Label();
            lnkImpressum = new LinkLabel();
            lnkDatenschutz = new LinkLabel();
            lnkVerkauf = new LinkLabel();
            statusStrip = new StatusStrip();
            lblStatus = new ToolStripStatusLabel();
            pbProgress = new ToolStripProgressBar();
            pnlHeader.SuspendLayout();
            pnlButtons.SuspendLayout();
            pnlDevice.SuspendLayout();
            pnlInfo.SuspendLayout();
            pnlLink.SuspendLayout();
            pnlFooter.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.FromArgb(37, 99, 235);
            pnlHeader.Controls.Add(lblBrand);
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Height = 74;
            // 
            // lblBrand
            // 
            lblBrand.AutoSize = true;
            lblBrand.Font = new Font("Segoe UI Semibold", 15F, FontStyle.Bold);
            lblBrand.ForeColor = Color.White;
            lblBrand.Location = new Point(18, 10);
            lblBrand.Name = "lblBrand";
            lblBrand.Size = new Size(200, 29);
            lblBrand.Text = "www.belrarix.example";
            // 
            // lblSubtitle
            // 
            lblSubtitle.AutoSize = true;
            lblSubtitle.ForeColor = Color.FromArgb(219, 234, 254);
            lblSubtitle.Location = new Point(20, 44);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(420, 17);
            lblSubtitle.Text = "PC Analyzer - Hardware erkennen und Inserat anlegen";
            // 
            // pnlButtons
            // 
            pnlButtons.BackColor = Color.White;
            pnlButtons.Controls.Add(btnAnalyze);
            pnlButtons.Controls.Add(btnBenchmark);
            pnlButtons.Controls.Add(btnUpload);
            pnlButtons.Controls.Add(btnTest);
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.Height = 52;
            // 
            // btnAnalyze
            // 
            btnAnalyze.Location = new Point(16, 10);
            btnAnalyze.Name = "btnAnalyze";
            btnAnalyze.Size = new Size(150, 32);
            btnAnalyze.Text = "1. Hardware analysieren";
            btnAnalyze.FlatStyle = FlatStyle.Flat;
            btnAnalyze.BackColor = Color.White;
            btnAnalyze.ForeColor = Color.FromArgb(31, 41, 55);
            btnAnalyze.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnAnalyze.UseVisualStyleBackColor = false;
            btnAnalyze.Click += btnAnalyze_Click;
            // 
            // btnBenchmark
            // 
            btnBenchmark.Location = new Point(176, 10);
            btnBenchmark.Name = "btnBenchmark";
            btnBenchmark.Size = new Size(150, 32);
            btnBenchmark.Text = "2. Benchmark starten";
            btnBenchmark.FlatStyle = FlatStyle.Flat;
            btnBenchmark.BackColor = Color.White;
            btnBenchmark.ForeColor = Color.FromArgb(31, 41, 55);
            btnBenchmark.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnBenchmark.UseVisualStyleBackColor = false;
            btnBenchmark.Click += btnBenchmark_Click;
            // 
            // btnUpload
            // 
            btnUpload.Location = new Point(336, 10);
            btnUpload.Name = "btnUpload";
            btnUpload.Size = new Size(210, 32);
            btnUpload.Text = "3. Auf belrarix.example hochladen";
            btnUpload.FlatStyle = FlatStyle.Flat;
            btnUpload.FlatAppearance.BorderSize = 0;
            btnUpload.BackColor = Color.FromArgb(37, 99, 235);
            btnUpload.ForeColor = Color.White;
            btnUpload.UseVisualStyleBackColor = false;
            btnUpload.Click += btnUpload_Click;
            // 
            // btnTest
            // 
            btnTest.Location = new Point(556, 10);
            btnTest.Name = "btnTest";
            btnTest.Size = new Size(140, 32);
            btnTest.Text = "Verbindung testen";
            btnTest.FlatStyle = FlatStyle.Flat;
            btnTest.BackColor = Color.White;
            btnTest.ForeColor = Color.FromArgb(31, 41, 55);
            btnTest.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnTest.UseVisualStyleBackColor = false;
            btnTest.Click += btnTest_Click;
            // 
            // pnlDevice
            // 
            pnlDevice.BackColor = Color.FromArgb(247, 248, 250);
            pnlDevice.Controls.Add(lblDeviceId);
            pnlDevice.Controls.Add(lblDeviceIdCaption);
            pnlDevice.Dock = DockStyle.Top;
            pnlDevice.Height = 34;
            // 
            // lblDeviceIdCaption
            // 
            lblDeviceIdCaption.AutoSize = true;
            lblDeviceIdCaption.ForeColor = Color.FromArgb(107, 114, 128);
            lblDeviceIdCaption.Location = new Point(18, 9);
            lblDeviceIdCaption.Name = "lblDeviceIdCaption";
            lblDeviceIdCaption.Size = new Size(72, 15);
            lblDeviceIdCaption.Text = "Geräte-ID:";
            // 
            // lblDeviceId
            // 
            lblDeviceId.AutoSize = true;
            lblDeviceId.Font = new Font("Consolas", 10F, FontStyle.Bold);
            lblDeviceId.ForeColor = Color.FromArgb(31, 41, 55);
            lblDeviceId.Location = new Point(92, 7);
            lblDeviceId.Name = "lblDeviceId";
            lblDeviceId.Size = new Size(110, 19);
            lblDeviceId.Text = "-";
            // 
            // pnlInfo
            // 
            pnlInfo.BackColor = Color.FromArgb(247, 248, 250);
            pnlInfo.Controls.Add(txtInfo);
            pnlInfo.Controls.Add(btnCopy);
            pnlInfo.Controls.Add(lblInfo);
            pnlInfo.Dock = DockStyle.Fill;
            pnlInfo.Padding = new Padding(16, 0, 16, 0);
            pnlInfo.Size = new Size(712, 340);
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.ForeColor = Color.FromArgb(107, 114, 128);
            lblInfo.Location = new Point(18, 8);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(120, 15);
            lblInfo.Text = "Erkannte Daten:";
            // 
            // btnCopy
            // 
            btnCopy.Location = new Point(566, 4);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(136, 26);
            btnCopy.Text = "Daten kopieren";
            btnCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCopy.FlatStyle = FlatStyle.Flat;
            btnCopy.BackColor = Color.White;
            btnCopy.ForeColor = Color.FromArgb(31, 41, 55);
            btnCopy.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnCopy.UseVisualStyleBackColor = false;
            btnCopy.Click += btnCopy_Click;
            // 
            // txtInfo
            // 
            txtInfo.Location = new Point(18, 30);
            txtInfo.Multiline = true;
            txtInfo.Name = "txtInfo";
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Vertical;
            txtInfo.Font = new Font("Consolas", 9.5F);
            txtInfo.BackColor = Color.White;
            txtInfo.ForeColor = Color.FromArgb(31, 41, 55);
            txtInfo.BorderStyle = BorderStyle.FixedSingle;
            txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtInfo.Size = new Size(678, 300);
            // 
            // pnlLink
            // 
            pnlLink.BackColor = Color.White;
            pnlLink.Controls.Add(txtLink);
            pnlLink.Controls.Add(lblLinkCaption);
            pnlLink.Controls.Add(btnOpenLink);
            pnlLink.Dock = DockStyle.Bottom;
            pnlLink.Size = new Size(712, 44);
            // 
            // lblLinkCaption
            // 
            lblLinkCaption.AutoSize = true;
            lblLinkCaption.ForeColor = Color.FromArgb(107, 114, 128);
            lblLinkCaption.Location = new Point(18, 15);
            lblLinkCaption.Name = "lblLinkCaption";
            lblLinkCaption.Size = new Size(99, 15);
            lblLinkCaption.Text = "Inserat-Adresse:";
            // 
            // txtLink
            // 
            txtLink.Location = new Point(124, 11);
            txtLink.Name = "txtLink";
            txtLink.ReadOnly = true;
            txtLink.Size = new Size(430, 23);
            txtLink.BorderStyle = BorderStyle.None;
            txtLink.BackColor = Color.White;
            txtLink.ForeColor = Color.FromArgb(37, 99, 235);
            txtLink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // btnOpenLink
            // 
            btnOpenLink.Location = new Point(562, 10);
            btnOpenLink.Name = "btnOpenLink";
            btnOpenLink.Size = new Size(134, 26);
            btnOpenLink.Text = "Seite öffnen";
            btnOpenLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOpenLink.FlatStyle = FlatStyle.Flat;
            btnOpenLink.BackColor = Color.White;
            btnOpenLink.ForeColor = Color.FromArgb(31, 41, 55);
            btnOpenLink.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnOpenLink.UseVisualStyleBackColor = false;
            btnOpenLink.Click += btnOpenLink_Click;
            // 
            // pnlFooter
            // 
            pnlFooter.BackColor = Color.FromArgb(17, 24, 39);
            pnlFooter.Controls.Add(lblFooterBrand);
            pnlFooter.Controls.Add(lnkImpressum);
            pnlFooter.Controls.Add(lnkDatenschutz);
            pnlFooter.Controls.Add(lnkVerkauf);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Height = 40;
            // 
            // lblFooterBrand
            // 
            lblFooterBrand.AutoSize = true;
            lblFooterBrand.ForeColor = Color.FromArgb(209, 213, 219);
            lblFooterBrand.Location = new Point(18, 12);
            lblFooterBrand.Name = "lblFooterBrand";
            lblFooterBrand.Size = new Size(250, 15);
            lblFooterBrand.Text = "PC Analyzer - ein Projekt von www.belrarix.example";
            // 
            // lnkImpressum
            // 
            lnkImpressum.ActiveLinkColor = Color.White;
            lnkImpressum.AutoSize = true;
            lnkImpressum.LinkBehavior = LinkBehavior.NeverUnderline;
            lnkImpressum.LinkColor = Color.FromArgb(147, 197, 253);
            lnkImpressum.Location = new Point(320, 12);
            lnkImpressum.Name = "lnkImpressum";
            lnkImpressum.Size = new Size(66, 15);
            lnkImpressum.TabStop = true;
            lnkImpressum.Text = "Impressum";
            lnkImpressum.LinkClicked += LinkClicked;
            // 
            // lnkDatenschutz
            // 
            lnkDatenschutz.ActiveLinkColor = Color.White;
            lnkDatenschutz.AutoSize = true;
            lnkDatenschutz.LinkBehavior = LinkBehavior.NeverUnderline;
            lnkDatenschutz.LinkColor = Color.FromArgb(147, 197, 253);
            lnkDatenschutz.Location = new Point(404, 12);
            lnkDatenschutz.Name = "lnkDatenschutz";
            lnkDatenschutz.Size = new Size(102, 15);
            lnkDatenschutz.TabStop = true;
            lnkDatenschutz.Text = "Datenschutz";
            lnkDatenschutz.LinkClicked += LinkClicked;
            // 
            // lnkVerkauf
            // 
            lnkVerkauf.ActiveLinkColor = Color.White;
            lnkVerkauf.AutoSize = true;
            lnkVerkauf.LinkBehavior = LinkBehavior.NeverUnderline;
            lnkVerkauf.LinkColor = Color.FromArgb(147, 197, 253);
            lnkVerkauf.Location = new Point(520, 12);
            lnkVerkauf.Name = "lnkVerkauf";
            lnkVerkauf.Size = new Size(178, 15);
            lnkVerkauf.TabStop = true;
            lnkVerkauf.Text = "www.belrarix.example/verkauf";
            lnkVerkauf.LinkClicked += LinkClicked;
            // 
            // statusStrip
            // 
            statusStrip.BackColor = Color.White;
            statusStrip.Items.AddRange(new ToolStripItem[] { lblStatus, pbProgress });
            statusStrip.Location = new Point(0, 552);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(712, 22);
            // 
            // lblStatus
            // 
            lblStatus.ForeColor = Color.FromArgb(31, 41, 55);
            lblStatus.Name = "lblStatus";
            lblStatus.Spring = true;
            lblStatus.Text = "Bereit - zuerst Hardware analysieren";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pbProgress
            // 
            pbProgress.Name = "pbProgress";
            pbProgress.Size = new Size(120, 16);
            pbProgress.Style = ProgressBarStyle.Marquee;
            pbProgress.Visible = false;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(247, 248, 250);
            ClientSize = new Size(712, 574);
            Controls.Add(pnlInfo);
            Controls.Add(pnlFooter);
            Controls.Add(pnlLink);
            Controls.Add(pnlDevice);
            Controls.Add(pnlButtons);
            Controls.Add(pnlHeader);
            Controls.Add(statusStrip);
            MinimumSize = new Size(728, 620);
            Name = "MainForm";
            Text = "PC Analyzer - www.belrarix.example";
            Load += MainForm_Load;
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            pnlButtons.ResumeLayout(false);
            pnlDevice.ResumeLayout(false);
            pnlDevice.PerformLayout();
            pnlInfo.ResumeLayout(false);
            pnlInfo.PerformLayout();
            pnlLink.ResumeLayout(false);
            pnlLink.PerformLayout();
            pnlFooter.ResumeLayout(false);
            pnlFooter.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
