// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (WinForms, local mode). It shows what the
// code handed the report: its parameters and the rows of each bound table, one page at a time,
// under a toolbar laid out like the real one ("toolStrip1": item 13 the print-layout button, item
// 15 the export drop-down with Excel, PDF and Word).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly ToolStrip toolStrip1 = new ToolStrip();
        private readonly ToolStripTextBox pageBox = new ToolStripTextBox();
        private readonly ToolStripLabel totalLabel = new ToolStripLabel();
        private readonly ToolStripButton backButton, stopButton, refreshButton, printButton, layoutButton, setupButton, firstButton, prevButton, nextButton, lastButton;
        private readonly ToolStripDropDownButton exportButton = new ToolStripDropDownButton("Export");
        private readonly TextBox pageView = new TextBox();
        private List<List<string>> pages = new List<List<string>>();
        private int page;
        private DisplayMode displayMode = DisplayMode.Normal;

        public event ExportEventHandler ReportExport;
        public event ReportPrintEventHandler PrintingBegin;
        public event RenderingCompleteEventHandler RenderingComplete;
        public event CancelEventHandler RenderingBegin;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            PrinterSettings = new PrinterSettings();
            ShowBackButton = ShowContextMenu = ShowDocumentMapButton = ShowFindControls =
                ShowParameterPrompts = ShowPromptAreaButton = ShowCredentialPrompts = true;

            firstButton = Button("|<", (s, e) => ShowPage(0));
            prevButton = Button("<", (s, e) => ShowPage(page - 1));
            nextButton = Button(">", (s, e) => ShowPage(page + 1));
            lastButton = Button(">|", (s, e) => ShowPage(pages.Count - 1));
            // Back, Stop and Page Setup get no click handler, so they do nothing here; the real
            // viewer uses them to leave a drillthrough report, cancel rendering and open page
            // setup.
            backButton = Button("Back", null);
            stopButton = Button("Stop", null);
            refreshButton = Button("Refresh", (s, e) => RefreshReport());
            printButton = Button("Print", (s, e) => PrintDialog());
            layoutButton = Button("Print Layout", (s, e) => SetDisplayMode(displayMode == DisplayMode.Normal ? DisplayMode.PrintLayout : DisplayMode.Normal));
            setupButton = Button("Page Setup", null);
            pageBox.Size = new Size(40, 23);
            pageBox.KeyDown += (s, e) => { int n; if (e.KeyCode == Keys.Enter && int.TryParse(pageBox.Text, out n)) ShowPage(n - 1); };
            foreach (string format in new[] { "Excel", "PDF", "Word" })
            {
                string name = format;
                exportButton.DropDownItems.Add(format, null, (s, e) => Export(name));
            }
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                firstButton, prevButton, pageBox, new ToolStripLabel("of"), totalLabel, nextButton, lastButton,   // 0-6
                new ToolStripSeparator(), backButton, stopButton, refreshButton, new ToolStripSeparator(),       // 7-11
                printButton, layoutButton, setupButton, exportButton, new ToolStripSeparator() });               // 12-16

            pageView.Multiline = true;
            pageView.ReadOnly = true;
            pageView.WordWrap = false;
            pageView.ScrollBars = ScrollBars.Both;
            pageView.Font = new Font(FontFamily.GenericMonospace, 9f);
            pageView.Dock = DockStyle.Fill;
            Controls.Add(pageView);
            toolStrip1.Dock = DockStyle.Top;
            Controls.Add(toolStrip1);
        }

        private static ToolStripButton Button(string text, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text);
            if (click != null) b.Click += click;
            return b;
        }

        [Browsable(false)]
        public LocalReport LocalReport { get; private set; }
        [Browsable(false)]
        public PrinterSettings PrinterSettings { get; set; }
        /// <summary>
        /// ZoomMode and ZoomPercent are only stored here. The text view never zooms with them, as
        /// the real viewer's page does.
        /// </summary>
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public DisplayMode DisplayMode { get { return displayMode; } }
        public int CurrentPage { get { return page + 1; } set { ShowPage(value - 1); } }

        /// <summary>
        /// ShowBackButton through ShowPromptAreaButton are only stored and hide nothing here,
        /// whereas the real viewer shows or hides the matching items and areas with them.
        /// </summary>
        public bool ShowBackButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowCredentialPrompts { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowParameterPrompts { get; set; }
        public bool ShowPromptAreaButton { get; set; }
        public bool ShowStopButton { get { return stopButton.Available; } set { stopButton.Available = value; } }
        public bool ShowRefreshButton { get { return refreshButton.Available; } set { refreshButton.Available = value; } }
        public bool ShowExportButton { get { return exportButton.Available; } set { exportButton.Available = value; } }
        public bool ShowPrintButton { get { return printButton.Available; } set { printButton.Available = value; } }
        public bool ShowPageNavigationControls
        {
            get { return nextButton.Available; }
            set { foreach (ToolStripItem i in new ToolStripItem[] { firstButton, prevButton, pageBox, totalLabel, nextButton, lastButton }) i.Available = value; }
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            displayMode = mode;
            // As the real viewer, switching to print layout renders a report not yet rendered.
            if (mode == DisplayMode.PrintLayout && pages.Count == 0) { RefreshReport(); return; }
            ShowPage(page);
        }

        public int GetTotalPages() { return LocalReport.PageCount(); }

        /// <summary>Lays the report out again from its current parameters and data sources.</summary>
        public void RefreshReport()
        {
            // Rendering runs synchronously here, so RenderingComplete is raised before
            // RefreshReport returns; the real viewer renders in the background and raises it
            // later.
            CancelEventArgs begin = new CancelEventArgs();
            if (RenderingBegin != null) RenderingBegin(this, begin);
            if (begin.Cancel) return;
            RenderingCompleteEventArgs done = new RenderingCompleteEventArgs();
            try { pages = LocalReport.Pages(LocalReport.GetDefaultPageSettings()); }
            catch (Exception ex) { pages = new List<List<string>> { new List<string> { ex.Message } }; done.Exception = ex; }
            ShowPage(0);
            if (RenderingComplete != null) RenderingComplete(this, done);
        }

        public void Reset()
        {
            LocalReport.Reset();
            Clear();
        }

        public void Clear()
        {
            pages = new List<List<string>>();
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            page = Math.Max(0, Math.Min(index, pages.Count - 1));
            totalLabel.Text = pages.Count.ToString();
            pageBox.Text = pages.Count == 0 ? "" : (page + 1).ToString();
            List<string> lines = pages.Count == 0 ? new List<string>() : pages[page];
            if (displayMode == DisplayMode.PrintLayout && pages.Count > 0)
                lines = new List<string>(lines) { "", "- " + (page + 1) + " / " + pages.Count + " -" };
            pageView.Lines = lines.ToArray();
        }

        /// <summary>Raises ReportExport; unless a handler cancels it, asks where to save and writes the render.</summary>
        private void Export(string format)
        {
            ReportExportEventArgs args = new ReportExportEventArgs(new RenderingExtension(format));
            if (ReportExport != null) ReportExport(this, args);
            if (args.Cancel) return;
            string mime, encoding, ext; string[] streams; Warning[] warnings;
            byte[] bytes = LocalReport.Render(format, null, out mime, out encoding, out ext, out streams, out warnings);
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = format + "|*." + ext, DefaultExt = ext })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllBytes(dialog.FileName, bytes);
        }

        /// <summary>Raises PrintingBegin, then prints the pages on the chosen printer.</summary>
        public DialogResult PrintDialog()
        {
            ReportPrintEventArgs args = new ReportPrintEventArgs(PrinterSettings);
            if (PrintingBegin != null) PrintingBegin(this, args);
            if (args.Cancel) return DialogResult.Cancel;
            using (PrintDialog dialog = new PrintDialog { PrinterSettings = args.PrinterSettings, AllowSomePages = true, UseEXDialog = true })
            {
                DialogResult result = dialog.ShowDialog(this);
                if (result != DialogResult.OK) return result;
                ReportPageSettings settings = LocalReport.GetDefaultPageSettings();
                List<List<string>> toPrint = LocalReport.Pages(settings);
                int next = 0;
                using (PrintDocument doc = new PrintDocument { PrinterSettings = dialog.PrinterSettings })
                {
                    doc.PrintPage += (s, e) =>
                    {
                        LocalReport.DrawPage(e.Graphics, toPrint[next++], settings);
                        e.HasMorePages = next < toPrint.Count;
                    };
                    if (toPrint.Count > 0) doc.Print();
                }
                return result;
            }
        }
    }
}
