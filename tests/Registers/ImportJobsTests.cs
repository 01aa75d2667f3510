/*
 * Runs both import windows end to end inside one shared application session. Each test asks for a
 * download and collects the refusal, then switches the window to a local source and picks a file
 * or folder through the intercepted dialog. It records what the window lists, runs Update and
 * checks the rows it wrote. The imported report is then printed or previewed, and its output is
 * rendered to Excel so cell text can be searched. AppSession.Answer runs an action, passes each
 * dialog that appears to the callback and returns the message texts shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Microsoft.Reporting.WinForms;
using Xunit;
using static JALRABEX.Tests.Registers.RegisterJobsTests;

namespace JALRABEX.Tests.Registers
{
    /// <summary>
    /// The import jobs: Document Setting Import (SUDIM) and Report System Import (RPSYI), opened from the
    /// side menu. Their download from the vendor is refused by the update service stand-in (the licence is not known).
    /// </summary>
    public class ImportJobsTests
    {
        /// <summary>
        /// Shared by both tests of the class, so the lock keeps two callers from starting the
        /// session twice.
        /// </summary>
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                // started is set only after the session and main window both open, so if either
                // throws, the next test tries again.
                AppSession.Start("regi_import");
                AppSession.MainWindow();
                started = true;
            }
        }

        // Two invoice layouts copied from STD in the older editor are exported (Document Setting's Export) to a file;
        // in a company without them, the download is refused, the Local File picked lists both, Update adds both
        // and an invoice set to one of them prints through its report.
        [Fact]
        public void LayoutsOfAnExportedFileAreImportedAndPrint()
        {
            Start();
            // The fixed temp path is deleted first so that an export left by an earlier run cannot
            // be the file imported.
            string file = Path.Combine(Path.GetTempPath(), "regi_layouts.xml");
            File.Delete(file);
            // Only the export's completion message is expected, because the copy and export
            // dialogs are answered by the callback below.
            Assert.Equal(new[] { "Export Document Setting Completed" }, AppSession.Answer(() =>
            {
                var s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                // Each pass opens the older editor, whose copy dialog is answered with STD as the
                // source, then sets code, name and body and saves.
                foreach (string code in new[] { "IMPA", "IMPB" })
                {
                    AppSession.Call(uc, "lblOpen_Click", uc, EventArgs.Empty);
                    Pump();
                    // Last rather than First, so that if a previous pass's editor is still open
                    // the newly opened one is taken.
                    var ed = (frmDocuEditor)CurrentApp.fMain.MdiChildren.Last(c => c is frmDocuEditor);
                    AppSession.Ctl<TextBox>(ed, "txtCode").Text = code;
                    AppSession.Ctl<TextBox>(ed, "txtName").Text = "Layout " + code;
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(ed, "cboBody"), "DOCUMENT");
                    AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                    Pump();
                }
                // Export runs while the settings window is still open, and the callback fills in
                // the target path.
                AppSession.Call(s, "btnExport_Click", s, EventArgs.Empty);
                s.Close();
                Pump();
            }, d =>
            {
                // The copy dialog gets STD as the layout to copy, and the export dialog gets the
                // temp file and is confirmed.
                if (d is frmDocumentSettingCopy)
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(d, "cboLayout"), "STD");
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                }
                else if (d is frmDocuCustomExport)
                {
                    AppSession.Ctl<TextBox>(d, "txtFilePath").Text = file;
                    AppSession.Ctl<Button>(d, "btnOK").PerformClick();
                }
                else return false;
                return true;
            }));
            // The company the file is taken to has neither layout.
            JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexDocuLayout WHERE sLayoutCode IN ('IMPA', 'IMPB')");

            var f = (frmDocuImport)Open("SUDIM");
            var said = new List<string>();
            string[] listed = null;
            try
            {
                // This Get Report uses the window's initial source, which yields the licence
                // refusal recorded as the first message.
                said.AddRange(AppSession.Answer(() => AppSession.Call(f, "btnGetReport_Click", f, EventArgs.Empty)));
                var source = AppSession.Ctl<ComboBox>(f, "cboDownloadType");
                // The source is chosen by its visible text rather than by position in the list.
                source.SelectedItem = source.Items.Cast<JALRABEXListItemString>().First(i => i.Text == "Local File");
                said.AddRange(AppSession.Answer(() =>
                {
                    // Folder picking opens a file dialog. The callback reaches it through the
                    // owner control, types the path into its file name box and presses Open.
                    AppSession.Call(f, "btnReportFolder_Click", f, EventArgs.Empty);
                    AppSession.Call(f, "btnGetReport_Click", f, EventArgs.Empty);
                    // Captured before Update, so it shows what the file offered rather than what
                    // was saved.
                    listed = AppSession.Ctl<ListBox>(f, "lstReport").Items.Cast<object>().Select(i => i + "").ToArray();
                    AppSession.Call(f, "btnUpdate_Click", f, EventArgs.Empty);
                }, d =>
                {
                    // The progress dialog of Update is acknowledged without being touched.
                    if (d is frmProgressBarMultithreadDialog) return true;
                    var dlg = AppSession.Ctl<CommonDialog>(d, "owner");
                    AppSession.Ctl<ComboBox>(dlg, "fileNameComboBox").Text = file;
                    AppSession.Ctl<Button>(dlg, "openSaveButton").PerformClick();
                    return true;
                }));
            }
            finally { f.Close(); Pump(); }
            // The order is the refusal from the first Get Report, then Update's counts, then the
            // report generation that follows the import.
            Assert.Equal(new[] { "Unable to update document due to invalid licence", "2 Report(s) Added. 0 Report(s) Updated.", "Document Generation Completed!" }, said);
            // Each entry reads body, document type, code and name, for example "DOCUMENT - IV -
            // IMPA - Layout IMPA".
            Assert.Equal(new[] { "DOCUMENT - IV - IMPA - Layout IMPA", "DOCUMENT - IV - IMPB - Layout IMPB" }, listed);
            DataTable dt = Rows("SELECT sLayoutCode, sLayoutType, sLayoutDocument FROM jalrabexDocuLayout WHERE sCompanyCode = 'DEMO' AND sLayoutCode IN ('IMPA', 'IMPB') ORDER BY sLayoutCode");
            // Ordering by code keeps the joined string stable, and both rows must have come in as
            // CUSTOM for company DEMO.
            Assert.Equal("IMPA|CUSTOM,IMPB|CUSTOM", string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1])));
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Contains("<Tablix", r[2] + ""));   // the reports generated after the import

            // An invoice set to IMPB in its document properties prints through that layout's report.
            SeedInvoiceParties();
            string printed = null;
            Assert.Empty(AppSession.Answer(() =>
            {
                // LayoutEditorTests.SavedInvoice builds and saves an invoice with customer C001
                // and one FEE line.
                frmIV iv = LayoutEditorTests.SavedInvoice();
                // Document properties opens a dialog that the callback answers with IMPB, ticking
                // chkUpdate before OK.
                AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                LocalReport r = AppSession.Ctl<ReportViewer>(iv, "reportViewer").LocalReport;
                // The report path and the Excel rendering decoded as UTF-8 are joined, and the
                // assertions below look for tab-delimited cell text in it.
                printed = r.ReportPath + "|" + System.Text.Encoding.UTF8.GetString(r.Render("Excel"));
                iv.Close();
            }, d =>
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), "IMPB");
                AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            }));
            // The report file is named IV, then the layout code, then A4, so IMPB gives
            // IVIMPBA4.rdlc.
            Assert.Contains("IVIMPBA4.rdlc|", printed);
            // The FEE line's description appears as a cell of its own in the rendered output.
            Assert.Contains("\tFee\t", printed);
        }

        // A report folder with two reports (each an info file read by getReportInfo and its .rdlc beside it): the download
        // is refused; the folder picked lists both, Update adds both, and one is previewed from Reports with its query's rows.
        [Fact]
        public void ReportsOfAFolderAreImportedAndPreviewed()
        {
            Start();
            // The folder is recreated empty so that only the two reports written below can be
            // found.
            string dir = Path.Combine(Path.GetTempPath(), "regi_reports");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // Each row holds the code, name, menu form, field and SQL query. The info file and its
            // .rdlc are both named after the lower-cased code, which ReportRdlc points to.
            foreach (string[] rpt in new[] {
                new[] { "CHARTS", "Chart list", "frmChartReg", "sChartCode", "SELECT sChartCode, sChartDescription FROM jalrabexChart ORDER BY sChartCode" },
                new[] { "TAXES", "Tax rates", "frmTaxReg", "sTaxCode", "SELECT sTaxCode, nTaxPercent FROM jalrabexTax ORDER BY sTaxCode" } })
            {
                // The query is named dt plus the code, which must match the DataSet name written
                // into the .rdlc below.
                File.WriteAllText(Path.Combine(dir, rpt[0].ToLower() + ".xml"), "<Reports><Report><ReportHeader><ReportCode>" + rpt[0] + "</ReportCode><ReportType>CUSTOM</ReportType>"
                    + "<ReportName>" + rpt[1] + "</ReportName><ReportRdlc>" + rpt[0].ToLower() + "</ReportRdlc></ReportHeader><ReportParameters><Parameters /></ReportParameters>"
                    + "<ReportQueries><Queries><Query><Name>dt" + rpt[0] + "</Name><SQL>" + rpt[4] + "</SQL></Query></Queries></ReportQueries>"
                    + "<ReportMenu><ReportForm>" + rpt[2] + "</ReportForm></ReportMenu></Report></Reports>");
                // A minimal report definition with one data set holding the single field named in
                // the row, and an empty body.
                File.WriteAllText(Path.Combine(dir, rpt[0].ToLower() + ".rdlc"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\">"
                    + "<DataSets><DataSet Name=\"dt" + rpt[0] + "\"><Fields><Field Name=\"" + rpt[3] + "\"><DataField>" + rpt[3] + "</DataField></Field></Fields></DataSet></DataSets>"
                    + "<Body><ReportItems /><Height>2cm</Height></Body><Width>17cm</Width><Page><PageHeight>29.7cm</PageHeight><PageWidth>21cm</PageWidth></Page></Report>");
            }

            Form f = Open("RPSYI");
            var said = new List<string>();
            string[] listed = null;
            try
            {
                // As in the other test, the first Get Report yields the licence refusal.
                said.AddRange(AppSession.Answer(() => AppSession.Call(f, "btnGetReport_Click", f, EventArgs.Empty)));
                // Unchecking this switches the window from download to the folder picked next.
                AppSession.Ctl<CheckBox>(f, "chkFromInternet").Checked = false;
                said.AddRange(AppSession.Answer(() =>
                {
                    AppSession.Call(f, "btnReportFolder_Click", f, EventArgs.Empty);
                    AppSession.Call(f, "btnGetReport_Click", f, EventArgs.Empty);
                    listed = AppSession.Ctl<ListBox>(f, "lstReport").Items.Cast<object>().Select(i => i + "").ToArray();
                    AppSession.Call(f, "btnUpdate_Click", f, EventArgs.Empty);
                }, d =>
                {
                    // The folder dialog is given the path directly and confirmed through its
                    // button labelled OK.
                    if (d is frmProgressBarMultithreadDialog) return true;
                    ((FolderBrowserDialog)AppSession.Ctl<CommonDialog>(d, "owner")).SelectedPath = dir;
                    d.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return true;
                }));
            }
            finally { f.Close(); Pump(); }
            // Unlike the document import, no generation message follows Update here.
            Assert.Equal(new[] { "Unable to update report due to invalid licence", "2 Report/Template(s) Added. 0 Report/Template(s) Updated." }, said);
            // Entries read type, code and name, followed by the .rdlc file name in brackets.
            Assert.Equal(new[] { "CUSTOM - CHARTS - Chart list(charts.rdlc)", "CUSTOM - TAXES - Tax rates(taxes.rdlc)" }, listed);
            // Form names come back upper-cased, and only reports with a stored file are counted.
            Assert.Equal("CHARTS|FRMCHARTREG,TAXES|FRMTAXREG", string.Join(",", Rows("SELECT R.sReportCode, M.sFormName FROM jalrabexCustomReport R INNER JOIN jalrabexCustomReportMenu M ON R.sReportCode = M.sReportCode WHERE R.sReportFile IS NOT NULL ORDER BY R.sReportCode").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1])));

            // Reports (RPALL) lists Tax rates under the tax register's group; clicked, it is previewed with the tax codes.
            Form rep = Open("RPALL");
            string previewed = null;
            try
            {
                // Reports sit one level below their groups, so only second-level nodes are
                // searched, by their text of name and code.
                TreeNode leaf = AppSession.Ctl<TreeView>(rep, "trvReportsView").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "Tax rates - TAXES");
                // The preview opens as a dialog, which the callback reads and closes, and no
                // message may be shown.
                Assert.Empty(AppSession.Answer(() => AppSession.Call(rep, "trvReportsView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(leaf, MouseButtons.Left, 1, 0, 0)), d =>
                {
                    LocalReport r = AppSession.Ctl<ReportViewer>(d, "reportViewer").LocalReport;
                    // The preview's .rdlc text and its rendered cells are kept together for the
                    // checks below.
                    previewed = File.ReadAllText(r.ReportPath) + "|" + System.Text.Encoding.UTF8.GetString(r.Render("Excel"));
                    d.Close();
                    return true;
                }));
            }
            finally { rep.Close(); Pump(); }
            // The data set name written into the folder's .rdlc survives into the report that was
            // previewed.
            Assert.Contains("<DataSet Name=\"dtTAXES\">", previewed);
            // A tax code and its percentage appear as adjacent cells, showing the query's rows
            // reached the report.
            Assert.Contains("SR7\t7.00", previewed);
        }
    }
}
