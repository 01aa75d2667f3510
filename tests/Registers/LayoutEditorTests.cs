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
    /// <summary>Document settings and the layout designer (issue 12), opened from the menu's Document Setting entry.</summary>
    public class LayoutEditorTests
    {
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("regle_jobs");
                AppSession.MainWindow();
                started = true;
            }
        }


        // The Document Setting entry of the side menu (Menu.xml SUDOC).
        static frmDocumentSetting Settings()
        {
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == "SUDOC");
            var label = new ToolStripLabel { Name = "SUDOC", Tag = new List<string> { "SU", row["Form"] + "" } };
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            Pump();
            return (frmDocumentSetting)CurrentApp.fMain.MdiChildren.First(c => c is frmDocumentSetting);
        }

        // The designer on a new invoice layout (blank start in the copy dialog): a text tool double-clicked before a
        // section is chosen is refused; with the header clicked, the text box lands in the header.
        [Fact]
        public void DesignerAddsATextBoxToTheChosenSection()
        {
            Start();
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            Panel header = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = Settings();
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                var text = new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0);
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, text);
                Assert.Empty(header.Controls.OfType<ReportTextBox>());
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, text);
                Pump();
            }, d =>
            {
                if (!(d is frmDocumentSettingCopy)) return false;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Equal(new[] { "Please select header or footer to add control!" }, said);
                Assert.Equal("TextBox1", header.Controls.OfType<ReportTextBox>().Single().Name);
            }
            finally
            {
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }

        // Document Setting: the invoice's layout STD picked in its list previews in the settings window (A4, the sample data).
        [Fact]
        public void InvoiceLayoutPreviewsInTheSettings()
        {
            Start();
            frmDocumentSetting s = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = Settings();
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(uc, "cboTemplate"), "STD");
                Pump();
            });
            try
            {
                Assert.Empty(said);
                var r = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(s, "reportViewer").LocalReport;
                Assert.EndsWith("IVSTDA4.rdlc", r.ReportPath);
                Assert.True(System.IO.File.Exists(r.ReportPath), r.ReportPath);
                Assert.Contains("|sDocuNum=[Number]|", System.Text.Encoding.UTF8.GetString(r.Render("Excel")));
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
        // A new invoice layout gets a text box in its header, is previewed (the preview window closed) and saved under the
        // code the designer offers (CUS.IV.01); the saved layout holds the text box and the body table's cells, and an
        // invoice set to it in its document properties prints through it (the viewer's report holds the text box).
        // Reopened from Document Setting, its text box changed and saved again, the next invoice prints the change.
        [Fact]
        public void InvoicePrintsTheLayoutSavedInTheDesigner()
        {
            Start();
            frmDocumentSetting s = null;
            string code = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = Settings();
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                Panel header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
                Pump();
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is frmInputDialog)
                {
                    code = AppSession.Ctl<TextBox>(d, "txtCode").Text;
                    AppSession.Ctl<TextBox>(d, "txtDescription").Text = "With thanks";
                }
                else if (!(d is frmDocumentSettingCopy)) { d.Close(); return true; }
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Empty(said);
                Assert.Equal("CUS.IV.01", code);
                string rdlc = JALRABEXUtility.getDataTable("SELECT sLayoutDocument FROM jalrabexDocuLayout WHERE sLayoutCode = 'CUS.IV.01'", false).Rows[0][0] + "";
                Assert.Contains("<Textbox Name=\"TextBox1\">", rdlc);
                Assert.Contains("<Textbox Name=\"TABLETEXT1\">", rdlc);
                // An invoice (data as the registers leave it) saved, then set to the layout in its document properties.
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
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                Func<string> print = () => { string printed = null; var iv = new frmIV { MdiParent = CurrentApp.fMain };
                Assert.Empty(AppSession.Answer(() =>
                {
                    iv.Show();
                    AppSession.Call(iv, "btnNew_Click", iv, EventArgs.Empty);
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(iv, "cboBP"), "C001");
                    var g = AppSession.Ctl<DataGridView>(iv, "grdDetail");
                    g.Rows.Add();
                    foreach (var v in new[] { Tuple.Create("DetailItem", (object)"FEE"), Tuple.Create("DetailQty", (object)1m) })
                    {
                        DataGridViewCell cell = g.Rows[0].Cells[v.Item1];
                        if (cell is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(cell, (string)v.Item2); else cell.Value = v.Item2;
                        AppSession.Call(iv, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                        AppSession.Call(iv, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                    }
                    AppSession.Call(iv, "btnSave_Click", iv, EventArgs.Empty);
                    AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                    LocalReport r = AppSession.Ctl<ReportViewer>(iv, "reportViewer").LocalReport;
                    printed = r.ReportPath + "|" + System.IO.File.ReadAllText(r.ReportPath);
                    iv.Close();
                }, d =>
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), "CUS.IV.01");
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                })); return printed; };
                string first = print();
                Assert.Contains("IVCUS.IV.01A4.rdlc|", first);
                Assert.Contains("<Textbox Name=\"TextBox1\">", first);
                // Reopened from the list, its header text box given a text and saved again: the next invoice prints it.
                Assert.Empty(AppSession.Answer(() =>
                {
                    var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(uc, "cboTemplate"), "CUS.IV.01");
                    AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                    Pump();
                    var ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                    AppSession.Ctl<Panel>(ed, "pnlHeader").Controls.OfType<ReportTextBox>().Single().Text = "Paid with thanks";
                    AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                    Pump();
                }, d => { d.Close(); return true; }));
                Assert.Contains("Paid with thanks", print());
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
    }
}
