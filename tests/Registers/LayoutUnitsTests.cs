/*
 * Drives the invoice layout designer through its own UI handlers and checks that the units it
 * shows, saves and prints agree. Each test calls Start to share one session, opens the document
 * settings and then the designer from the invoice setting. It edits the PaperSize held in the
 * paper panel's Tag and replays the handlers the property grid, splitter and buttons would raise.
 * AppSession.Answer handles each form those calls show and returns the texts it collected. The
 * first test then seeds accounts, a customer and an item, prints an invoice through the saved
 * layout and reads the report definition back through Cm, comparing its centimetres with the
 * designer's millimetres. The other two tests check a refused save and the previewed paper size.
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
    /// <summary>The units of what the layout designer (frmDocuEditorNew) saves and a document prints with.</summary>
    public class LayoutUnitsTests
    {
        /// <summary>
        /// Guards started so the session and main window are set up only once, however many callers
        /// reach Start at the same time.
        /// </summary>
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                // Later calls return here, so every test shares one session and any rows and
                // layouts earlier tests left in it.
                if (started) return;
                AppSession.Start("reg_c_units");
                AppSession.MainWindow();
                started = true;
            }
        }

        // A Page or PageHeader size of the printed report, in centimetres.
        static decimal Cm(System.Xml.XmlNode rdl, string sParent, string sName)
        {
            // local-name() matches the element whatever namespace the report definition declares.
            // The parent check picks Height under PageHeader rather than under PageFooter, for
            // example, and First throws when no such pair exists.
            var n = rdl.SelectNodes(".//*[local-name()='" + sName + "']").Cast<System.Xml.XmlNode>().First(x => x.ParentNode.Name == sParent);
            // Strips the unit and parses with the invariant culture, so "4.027cm" reads as 4.027
            // in any locale; rounding to 3 places lets the asserts use exact decimals.
            return Math.Round(decimal.Parse(n.InnerText.Replace("cm", ""), System.Globalization.CultureInfo.InvariantCulture), 3);
        }

        // The body table's column widths in the designer (its title cells' millimetres).
        static List<decimal> Widths(DataGridView g)
        {
            // DisplayIndex gives the columns in their shown order, not their collection order.
            // Each width comes from the text box in the Tag of the title row's cell, so row 0 must
            // exist and carry one in every column.
            return g.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => ((ReportDataGridViewTextBox)g.Rows[0].Cells[c.Index].Tag).Size.Width).ToList();
        }

        // A new invoice layout given margins left 20 mm and top 15 mm and a 40 mm header in the paper's properties (the
        // property grid's millimetres), its footer dragged 38 px (10 mm) taller, a text box in its header, previewed and
        // saved: an invoice printed through it has those margins, header and footer (plus their 0.27 and 0.1 mm
        // adjustments) in centimetres on A4 and the text box where it was put; reopened, the designer shows the same mm.
        [Fact]
        public void InvoicePrintsTheMarginsHeaderAndFooterSetInTheDesigner()
        {
            Start();
            frmDocumentSetting s = null;
            // Filled inside the act and read after it: the text box's position and the footer
            // height the drag produced.
            decimal top = 0, left = 0, footer = 0;
        List<decimal> columns = null;
            // Everything the designer does runs inside Answer; the second argument handles each
            // form shown meanwhile and returns true.
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                // The handler a click on the open label raises; it opens the designer as an MDI
                // child, which is found next.
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                var ps = (frmDocuEditorNew.PaperSize)AppSession.Ctl<Panel>(ed, "pnlPaper").Tag;
                // Millimetres as the property grid shows them; they reach the page only once the
                // grid's change handler runs below.
                ps.Left = 20; ps.Top = 15; ps.HeaderHeight = 40;
                AppSession.Ctl<PropertyGrid>(ed, "propGrid").SelectedObject = ps;
                AppSession.Call(ed, "propGrid_PropertyValueChanged", null, null);
                var split = AppSession.Ctl<SplitContainer>(ed, "splInnerContainer2");
                // A press at the splitter, a move 38 px up and a release drag the footer taller;
                // the asserts later expect it to be 65 mm once rounded.
                AppSession.Call(ed, "splInnerContainer2_MouseDown", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance, 0));
                AppSession.Call(ed, "splInnerContainer2_MouseMove", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance - 38, 0));
                AppSession.Call(ed, "splInnerContainer2_MouseUp", split, new MouseEventArgs(MouseButtons.Left, 1, 5, split.SplitterDistance, 0));
                footer = ps.FooterHeight;
                Panel header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                // Clicking the header at (5,5) makes it the target, so the field double-clicked
                // next lands there; Single below fails if none or more than one text box does.
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
                Pump();
                ReportTextBox box = header.Controls.OfType<ReportTextBox>().Single();
                top = box.Location.Top; left = box.Location.Left;
                // Captured before saving, so both the printed widths and the reopened designer can
                // be compared to it.
                columns = Widths(AppSession.Ctl<DataGridView>(ed, "dgvView"));
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                // The description prompt gets its text and then falls through to the same OK the
                // copy dialog gets; any other form is closed.
                if (d is frmInputDialog) AppSession.Ctl<TextBox>(d, "txtDescription").Text = "Wide margin";
                else if (!(d is frmDocumentSettingCopy)) { d.Close(); return true; }
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Empty(said);
                string c = AppSession.CompanyCode;
                // The least an invoice needs to be saved: debtor and sales accounts, a customer
                // group posting to them, customer C001 in that group for this company, and item
                // FEE priced 10 under group FEES.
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
                // Reloads the buffer after the inserts so the invoice form can offer C001 and FEE.
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                var rdl = new System.Xml.XmlDocument();
                var iv = new frmIV { MdiParent = CurrentApp.fMain };
                Assert.Empty(AppSession.Answer(() =>
                {
                    iv.Show();
                    AppSession.Call(iv, "btnNew_Click", iv, EventArgs.Empty);
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(iv, "cboBP"), "C001");
                    var g = AppSession.Ctl<DataGridView>(iv, "grdDetail");
                    g.Rows.Add();
                    JALRABEXCombobox.SetSelectedValue(g.Rows[0].Cells["DetailItem"], "FEE");
                    // Raised directly, with the item column and row 0, as editing that cell would.
                    AppSession.Call(iv, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(g.Columns["DetailItem"].Index, 0));
                    AppSession.Call(iv, "btnSave_Click", iv, EventArgs.Empty);
                    // Its dialog, answered below, selects the saved layout CUS.IV.01 with
                    // chkUpdate ticked; the viewer's report path then names the definition loaded
                    // next.
                    AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                    rdl.Load(AppSession.Ctl<ReportViewer>(iv, "reportViewer").LocalReport.ReportPath);
                    iv.Close();
                }, d =>
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), "CUS.IV.01");
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                }));
                // 20 mm and 15 mm become 2 and 1.5 cm; the page is A4 portrait, 21 by 29.7 cm.
                Assert.Equal(new[] { 2m, 1.5m, 21m, 29.7m }, new[] { Cm(rdl, "Page", "LeftMargin"), Cm(rdl, "Page", "TopMargin"), Cm(rdl, "Page", "PageWidth"), Cm(rdl, "Page", "PageHeight") });
                Assert.Equal(65, Math.Round(footer));
                // A 40 mm header plus 0.27 mm gives 4.027 cm; a 65 mm footer plus 0.1 mm gives
                // 6.51 cm.
                Assert.Equal(new[] { 4.027m, Math.Round((footer + 0.1m) / 10, 3) }, new[] { Cm(rdl, "PageHeader", "Height"), Cm(rdl, "PageFooter", "Height") });
                var tb = rdl.GetElementsByTagName("Textbox").Cast<System.Xml.XmlElement>().Single(x => x.GetAttribute("Name") == "TextBox1");
                Assert.Equal(Math.Round(top / 10, 3), Cm(tb, "Textbox", "Top"));
                // Left carries an extra 0.02 cm, matching the 0.02 cm column the body table starts
                // with below.
                Assert.Equal(Math.Round(left / 10 + 0.02m, 3), Cm(tb, "Textbox", "Left"));
                // Expected widths: 0.02 cm first, then each designer column in order divided by
                // 10, so 50 mm becomes 5 cm.
                Assert.Equal(new[] { 0.02m }.Concat(columns.Select(w => Math.Round(w / 10, 3))), rdl.SelectNodes("//*[local-name()='TablixColumn']").Cast<System.Xml.XmlNode>().Select(n => Cm(n, "TablixColumn", "Width")));
                // Reopened from the list, the designer reads back the millimetres it saved.
                frmDocuEditorNew.PaperSize back = null;
                Assert.Empty(AppSession.Answer(() =>
                {
                    var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                    // The template is picked before the label click so that the designer opens the
                    // layout saved above.
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(uc, "cboTemplate"), "CUS.IV.01");
                    AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                    Pump();
                    var ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(f => f is frmDocuEditorNew);
                    back = (frmDocuEditorNew.PaperSize)AppSession.Ctl<Panel>(ed, "pnlPaper").Tag;
                    Assert.Equal(columns.Select(w => Math.Round(w, 2)), Widths(AppSession.Ctl<DataGridView>(ed, "dgvView")).Select(w => Math.Round(w, 2)));
                    ed.Close();
                    Pump();
                }, d => { d.Close(); return true; }));
                // back was read inside the act; the margins and header must come back as typed,
                // and the dragged footer rounded to 2 places.
                Assert.Equal(new[] { 20m, 15m, 40m, Math.Round(footer, 2) }, new[] { back.Left, back.Top, back.HeaderHeight, back.FooterHeight });
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }


        // Margins that leave the page narrower than the body table (185 + 10 mm of A4's 210) are refused at Save, and
        // nothing is saved.
        [Fact]
        public void MarginsLeavingNoRoomForTheBodyAreRefused()
        {
            Start();
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            // Counted first, because the shared session may already hold layouts that other tests
            // saved.
            int before = Rows("SELECT sLayoutCode FROM jalrabexDocuLayout").Rows.Count;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                var ps = (frmDocuEditorNew.PaperSize)AppSession.Ctl<Panel>(ed, "pnlPaper").Tag;
                ps.Left = 185;
                AppSession.Ctl<PropertyGrid>(ed, "propGrid").SelectedObject = ps;
                AppSession.Call(ed, "propGrid_PropertyValueChanged", null, null);
                // With the 185 mm left margin, Save is expected to show only the message asserted
                // below and to add no layout row.
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (!(d is frmDocumentSettingCopy)) { d.Close(); return true; }
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                // The whole list must equal this one text, so no other message may appear during
                // the act.
                Assert.Equal(new[] { "Body table cannot be over.\nPlease check and save again." }, said);
                Assert.Equal(before, Rows("SELECT sLayoutCode FROM jalrabexDocuLayout").Rows.Count);
            }
            finally
            {
                // The designer is still open because the save was refused, so it is closed here
                // together with the settings form.
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }

        // A4Landscape picked in the designer's Document Properties gives a 297 x 210 mm paper, previewed on a 29.7 x 21 cm
        // page; a custom paper of 200 x 250 mm set in the paper's properties is previewed on a 20 x 25 cm page.
        [Fact]
        public void PaperSetInTheDesignerIsPreviewedAtThatSize()
        {
            Start();
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            frmDocuEditorNew.PaperSize ps = null;
            var pages = new List<decimal>();
            // One handler serves both previews and the properties dialog; pages gathers sizes in
            // the order they are produced.
            Func<Form, bool> answer = d =>
            {
                if (d is JALRABEXPrint)
                {
                    var rdl = new System.Xml.XmlDocument();
                    // If the file is missing or unreadable, DocumentElement stays null and no
                    // sizes are added, so the count check in the final assert fails instead.
                    try { rdl.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\Preview.rdlc"); } catch (Exception) { }   // a failure is told by the pages
                    if (rdl.DocumentElement != null) pages.AddRange(new[] { Cm(rdl, "Page", "PageWidth"), Cm(rdl, "Page", "PageHeight") });
                }
                else if (d is frmDocuProperty) AppSession.Ctl<ComboBox>(d, "cboPaper").SelectedItem = "A4Landscape";
                // frmDocuProperty is confirmed after A4Landscape is picked, and so is the copy
                // dialog; print windows are closed once read, like any other form.
                if (d is frmDocumentSettingCopy || d is frmDocuProperty) AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                else d.Close();
                return true;
            };
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                ps = (frmDocuEditorNew.PaperSize)AppSession.Ctl<Panel>(ed, "pnlPaper").Tag;
                AppSession.Call(ed, "btnProperties_Click", ed, EventArgs.Empty);
                // Read after the properties dialog, so these are the paper's millimetres: 297 by
                // 210 for A4Landscape.
                pages.AddRange(new[] { ps.Width, ps.Height });
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                // A custom 200 by 250 mm paper; the second preview is expected to be 20 by 25 cm.
                ps.Paper = "Custom"; ps.Width = 200; ps.Height = 250;
                AppSession.Ctl<PropertyGrid>(ed, "propGrid").SelectedObject = ps;
                AppSession.Call(ed, "propGrid_PropertyValueChanged", null, null);
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
            }, answer);
            try
            {
                Assert.Empty(said);
                // Six values in order: the designer's mm after Properties, then each preview's
                // page width and height in cm.
                Assert.Equal(new[] { 297m, 210m, 29.7m, 21m, 20m, 25m }, pages);
            }
            finally
            {
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }
    }
}
