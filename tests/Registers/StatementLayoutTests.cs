/*
 * Drives the statement-of-account layout designer and the statement report through the running
 * application, with one app session per test class started under a lock. SaveNewLayout designs,
 * previews and saves the CUS.SOA.01 layout at most once per run. It keeps what the preview wrote,
 * the messages answered and the dragged panel heights in static fields, which the tests that call
 * it then check. Each UI step runs inside AppSession.Answer, with a callback that decides what to
 * do with each dialog the step opens. Height pulls section heights out of the preview's report
 * XML. The other checks read the saved layout from jalrabexDocuLayout or the table bound to the
 * print window.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// <summary>Statement of account (SOA) layouts in the layout designer (frmDocuEditorNew).</summary>
    public class StatementLayoutTests
    {
        /// <summary>
        /// Guards started, so that concurrent Start calls open the session and the main window only
        /// once.
        /// </summary>
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                // Later calls return at once, so the session and the main window are shared by
                // every test in the class.
                if (started) return;
                AppSession.Start("reg_e_soa");
                AppSession.MainWindow();
                started = true;
            }
        }

        // A PageFooter's or PageHeader's own (last) Height in a report, in centimetres to 2 places.
        static decimal Height(string rdl, string sSection)
        {
            // Cuts from the section's first opening tag to its first closing tag. A missing tag
            // makes IndexOf return -1, so Substring throws and the test fails.
            string part = rdl.Substring(rdl.IndexOf("<" + sSection + ">"));
            part = part.Substring(0, part.IndexOf("</" + sSection + ">"));
            // Report items nested in the section can carry their own Height elements, so the last
            // match is taken; for example, "<Height>2.0208cm</Height>" gives "2.0208".
            string cm = System.Text.RegularExpressions.Regex.Matches(part, "<Height>([0-9.]+)cm</Height>").Cast<System.Text.RegularExpressions.Match>().Last().Groups[1].Value;
            // Parsed with the invariant culture so that the '.' decimal point reads the same under
            // any regional setting; 2.0208 rounds to 2.02.
            return Math.Round(decimal.Parse(cm, System.Globalization.CultureInfo.InvariantCulture), 2);
        }

        /// <summary>
        /// Holds the text of the preview report, read while the preview's print window is open.
        /// </summary>
        static string previewed;
        /// <summary>
        /// Stays null until SaveNewLayout has run; after that it holds what AppSession.Answer
        /// returned, which the first test expects to be empty.
        /// </summary>
        static List<string> said;
        /// <summary>
        /// The footer's and header's panel heights in pixels, read during the drags and later
        /// compared with the centimetre heights in previewed.
        /// </summary>
        static int footer, headerPx;

        // A new statement layout made in the designer from Document Setting (the SOA type): the SOAOUTSTANDAGE body it
        // offers, a text box in the header, previewed, saved as CUS.SOA.01 (once per run).
        static void SaveNewLayout()
        {
            Start();
            // said is set only after Answer returns, so a later call from another test skips the
            // whole designer run and reuses the saved layout.
            if (said != null) return;
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucSOA");
                // The open link of the ucSOA setting control opens the designer as an MDI child of
                // the main window, which is then found by its type.
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                Panel header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                // Clicking the header panel makes it the target, so the double-click on the tools
                // tree's first child node drops a text box into the header; Single then requires
                // exactly one.
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
                Pump();
                header.Controls.OfType<ReportTextBox>().Single().Text = "Statement E";
                // The footer's splitter dragged 38 px (10 mm) up: the footer panel's height is the footer printed.
                var split = AppSession.Ctl<SplitContainer>(ed, "splSOAFooter");
                AppSession.Call(ed, "splSOAFooter_MouseDown", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance, 0));
                AppSession.Call(ed, "splSOAFooter_MouseMove", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance - 38, 0));
                // Read after MouseMove and before MouseUp, so the recorded height is the panel's
                // height with the drag already applied.
                footer = split.Panel2.Height;
                AppSession.Call(ed, "splSOAFooter_MouseUp", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance, 0));
                // The header's splitter dragged 38 px down likewise.
                split = AppSession.Ctl<SplitContainer>(ed, "splSOAHeader");
                AppSession.Call(ed, "splSOAHeader_MouseDown", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance, 0));
                AppSession.Call(ed, "splSOAHeader_MouseMove", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance + 38, 0));
                // The header's Panel1 grows as its splitter moves down, and it is read at the same
                // point in the drag as the footer.
                headerPx = split.Panel1.Height;
                AppSession.Call(ed, "splSOAHeader_MouseUp", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance, 0));
                // Preview comes before Save. The preview's print window reaches the dialog
                // callback below, which reads Preview.rdlc while that window is open.
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
                ed.Close();
                s.Close();
                Pump();
            }, d =>
            {
                // After the file is read, the print window falls to the else branch and is closed
                // there like any other unexpected dialog.
                if (d is JALRABEXPrint) previewed = System.IO.File.ReadAllText(JALRABEXUtility.getLocalFolder("Reports") + "\\Preview.rdlc");
                // The input dialog shown on save gets the description and then falls through to
                // its OK click. frmDocumentSettingCopy also gets OK, and every other dialog is
                // closed.
                if (d is frmInputDialog) AppSession.Ctl<TextBox>(d, "txtDescription").Text = "Statement E";
                else if (!(d is frmDocumentSettingCopy)) { d.Close(); return true; }
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
        }

        // The preview shows the text box over the outstanding body's fields (the statement's page break names its own
        // fields) with the footer and header as high as they were dragged, and the saved layout holds the text box.
        [Fact]
        public void NewStatementLayoutOpensInTheDesignerAndSaves()
        {
            SaveNewLayout();
            // An empty list means no message text was collected during the whole design-and-save
            // run.
            Assert.Empty(said);
            Assert.Contains("Statement E", previewed);
            // The dragged panels' pixels in centimetres, plus the footer's and header's 0.1 and 0.27 mm adjustments.
            Assert.Equal(new[] { Math.Round(footer / 96m * 2.54m + 0.01m, 2), Math.Round(headerPx / 96m * 2.54m + 0.027m, 2) }, new[] { Height(previewed, "PageFooter"), Height(previewed, "PageHeader") });
            Assert.Contains("=Format(Fields!Outstand.Value,Fields!sCurrencyFormat.Value)", previewed);
            // The expression sits in raw report XML, so its ampersands appear escaped as &amp;.
            Assert.Contains("=Code.IsNewPage(Fields!sBPCode.Value &amp; \"|\" &amp; Fields!sCurrencyCode.Value &amp; \"|\" &amp; Fields!sJobCode.Value ,  Count(Fields!DocuNum.Value))", previewed);
            // Appending "" turns the column value into a string, so a null document gives an empty
            // string and the assertion fails instead of throwing.
            Assert.Contains("Statement E", Rows("SELECT sLayoutDocument FROM jalrabexDocuLayout WHERE sCompanyCode = '" + AppSession.CompanyCode + "' AND sDocuType = 'SOA' AND sLayoutCode = 'CUS.SOA.01'").Rows[0][0] + "");
        }

        // The saved layout's Balance Amount total given a span of 4 columns, past the last one: the statement's report
        // is still written, and every row of each table has one cell a column.
        [Fact]
        public void TotalSpanningPastTheLastColumnIsCutAtIt()
        {
            SaveNewLayout();
            // The columns in order are body, body meta, header meta, footer meta and layout type,
            // and they are passed to the writer in that same order.
            DataRow row = Rows("SELECT sLayoutBody, sLayoutMetaBody, sLayoutMetaHeader, sLayoutMetaFooter, sLayoutType FROM jalrabexDocuLayout WHERE sCompanyCode = '" + AppSession.CompanyCode + "' AND sDocuType = 'SOA' AND sLayoutCode = 'CUS.SOA.01'").Rows[0];
            var body = new System.Xml.XmlDocument();
            body.LoadXml(row[1] + "");
            System.Xml.XmlElement balance = body.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().Single(r => r.GetAttribute("Title") == "Balance Amount");
            // Only ColSpan="1" inside the Sum_1_Format attribute changes. If that text is absent,
            // Replace leaves the attribute as it was.
            balance.SetAttribute("Sum_1_Format", balance.GetAttribute("Sum_1_Format").Replace("ColSpan=\"1\"", "ColSpan=\"4\""));
            string rdlc = null;
            // Runs the writer on a background thread, so a writer that never returns cannot hold
            // the test or keep the process alive; Join caps the wait at 60 seconds.
            var t = new System.Threading.Thread(() => rdlc = JALRABEXReportTemplateWriter.CreateDragAndDropDocumentRDLC(row[0] + "", body.OuterXml, row[2] + "", row[3] + "", row[4] + "", "SOA")) { IsBackground = true };
            t.Start();
            Assert.True(t.Join(60000), "the report is still being written");
            // Matches child elements by local name only, so the report's XML namespace need not be
            // spelled out.
            Func<System.Xml.Linq.XElement, string, IEnumerable<System.Xml.Linq.XElement>> kids = (e, n) => e.Elements().Where(x => x.Name.LocalName == n);
            foreach (var tablix in System.Xml.Linq.XDocument.Parse(rdlc).Descendants().Where(x => x.Name.LocalName == "TablixBody"))
            {
                // Each TablixBody's column count must equal the cell count of every row. Single
                // throws if a body has no TablixColumns element or more than one.
                int columns = kids(kids(tablix, "TablixColumns").Single(), "TablixColumn").Count();
                Assert.All(kids(kids(tablix, "TablixRows").Single(), "TablixRow"), r => Assert.Equal(columns, kids(kids(r, "TablixCells").Single(), "TablixCell").Count()));
            }
        }

        // A new statement layout zoomed to 200% in the designer: its sections sit at twice the margin they had at 100%.
        [Fact]
        public void ZoomedStatementLayoutKeepsItsMarginsToScale()
        {
            Start();
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            // Locations of the inner split container at 100% and after zooming; both stay
            // Point.Empty until they are assigned.
            System.Drawing.Point at100 = System.Drawing.Point.Empty, at200 = System.Drawing.Point.Empty;
            List<string> told = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucSOA");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                var inner = AppSession.Ctl<SplitContainer>(ed, "splInnerCotainer");
                at100 = inner.Location;
                // Setting SelectedIndex fires the designer's zoom handling, and the Pump that
                // follows lets the new layout settle before it is read.
                AppSession.Ctl<ComboBox>(ed, "cboZoom").SelectedIndex = 4;   // 200%
                Pump();
                at200 = inner.Location;
            }, d =>
            {
                if (!(d is frmDocumentSettingCopy)) return false;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Empty(told);
                // One pixel either way allows for rounding; for example, 12 at 100% accepts 23 to
                // 25 at 200%.
                Assert.InRange(at200.X, 2 * at100.X - 1, 2 * at100.X + 1);
                Assert.InRange(at200.Y, 2 * at100.Y - 1, 2 * at100.Y + 1);
            }
            finally
            {
                // The forms close even when an assertion fails; ed or s is still null if Answer
                // stopped before they were assigned.
                AppSession.Answer(() => { ed?.Close(); s?.Close(); Pump(); });
            }
        }

        // Two invoices of a debtor, printed through frmRptSOA (Statement of Account of the menu) with CUS.SOA.01 picked in its
        // Layout dialog: the print window gets the layout's report and the debtor's outstanding line. Print before
        // Preview is refused with "No Record".
        [Fact]
        public void StatementPrintedWithTheDesignerLayoutShowsIt()
        {
            SaveNewLayout();
            // Seed rows and invoices are created only when chart 1100 is missing, so a rerun on
            // the same database does not insert the fixed ids twice.
            if (Rows("SELECT sChartCode FROM jalrabexChart WHERE sChartCode = '1100'").Rows.Count == 0)
            {
                string c = AppSession.CompanyCode;
                foreach (string sql in new[] {
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (12, '1100', '12', 'Trade Debtors', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (14, '4000', '50', 'Sales', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id, sBPCustomerGrpName, sIVdebit, sIVcredit, sDNdebit, sDNcredit, sCNdebit, sCNcredit, isLastSellingPrice, iConcurrency_id) VALUES (1, 'LOCAL', '1100', '4000', '1100', '4000', '4000', '1100', 0, 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (1, 'C001', 'Alpha Customer', 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (1, '" + c + "', 'C001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)",
                    "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'FEES', 'Fees', 0, 0, '4000', '4000', '4000', 'S', 0, 0, 1)",
                    "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'FEE', 'Fee', 1)",
                    "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + c + "', 'FEE', 'FEES', 'PCS', 0, 0, 10, 10.7, 0, 1)" })
                    JALRABEXUtility.executeSqlQuery(sql);
                // Reloads the buffer after the inserts, so the new customer, item and charts are
                // available when the invoice form opens.
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                // Two invoices of one FEE (10.00) each to C001, as frmIV saves them.
                for (int n = 0; n < 2; n++)
                {
                    var iv = new frmIV { MdiParent = CurrentApp.fMain };
                    Assert.Empty(AppSession.Answer(() =>
                    {
                        iv.Show();
                        AppSession.Call(iv, "btnNew_Click", iv, EventArgs.Empty);
                        JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(iv, "cboBP"), "C001");
                        var g = AppSession.Ctl<DataGridView>(iv, "grdDetail");
                        g.Rows.Add();
                        JALRABEXCombobox.SetSelectedValue(g.Rows[0].Cells["DetailItem"], "FEE");
                        g.Rows[0].Cells["DetailQty"].Value = 1m;
                        foreach (string col in new[] { "DetailItem", "DetailQty" })
                        {
                            // For each cell, value-changed and then end-edit are raised, item
                            // before quantity, so the price is looked up before the quantity is
                            // applied.
                            AppSession.Call(iv, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(g.Columns[col].Index, 0));
                            AppSession.Call(iv, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns[col].Index, 0));
                        }
                        AppSession.Call(iv, "btnSave_Click", iv, EventArgs.Empty);
                        iv.Close();
                    }, d => { d.Close(); return true; }));
                }
            }
            var f = new JALRABEX.WinApp.frmRpt.frmRptSOA { MdiParent = CurrentApp.fMain };
            string rdlc = "";
            DataTable dt = null;
            try
            {
                // Printing before the report has been shown must yield exactly one message, "No
                // Record".
                Assert.Equal(new[] { "No Record" }, AppSession.Answer(() => { f.Show(); AppSession.Call(f, "ReportPrint"); }));
                List<string> told = AppSession.Answer(() =>
                {
                    // The properties button opens frmDocuProperty, where the callback picks
                    // CUS.SOA.01 before FormShow and ReportPrint run with it.
                    AppSession.Call(f, "btnDocuProperties_Click", f, EventArgs.Empty);
                    AppSession.Call(f, "FormShow");
                    AppSession.Call(f, "ReportPrint");
                }, d =>
                {
                    if (d is frmDocuProperty)
                    {
                        JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), "CUS.SOA.01");
                        AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                        return true;
                    }
                    if (d is JALRABEXPrint)
                    {
                        var rv = AppSession.Ctl<ReportViewer>(d, "reportViewer");
                        // The viewer's report path names the file the print used; it is read here,
                        // before the window is closed below.
                        rdlc = System.IO.File.ReadAllText(rv.LocalReport.ReportPath);
                        // The first data source's value is the table bound to the statement, and
                        // it is checked against the report's fields.
                        dt = (DataTable)rv.LocalReport.DataSources[0].Value;
                    }
                    d.Close();
                    return true;
                });
                Assert.Empty(told);
                Assert.Contains("Statement E", rdlc);
                // Every field the layout's report names is a column the statement fills.
                Assert.Empty(System.Text.RegularExpressions.Regex.Matches(rdlc, "<DataField>(\\w+)</DataField>").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).Where(n => !dt.Columns.Contains(n)));
                // Both invoices stay fully outstanding at 10.00 each, so C001's rows give 10 and
                // 10 in the table's order.
                Assert.Equal(new[] { 10m, 10m }, dt.Rows.Cast<DataRow>().Where(r => r["sBPCode"] + "" == "C001").Select(r => Convert.ToDecimal(r["Outstand"])));
            }
            finally
            {
                // Closes the statement form even after a failed assertion, so later tests do not
                // find it still open.
                AppSession.Answer(() => { f.Close(); Pump(); });
            }
        }
    }
}
