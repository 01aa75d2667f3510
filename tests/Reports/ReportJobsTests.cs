using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.BusinessLogic;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.WinApp;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.frmRpt;
using JALRABEX.WinApp.frmUI;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace JALRABEX.Tests.Reports
{
    /// <summary>
    /// Report jobs (issue 13): journal entries posted through JEBL (capital 1000 into the bank, cash
    /// sales 300, rent 120 paid, 200 billed to debtor C001) and an invoice through frmIV (10 widgets
    /// at 10 to C001, cost 4 each), then each report opened from the catalogue (frmRptReports) and
    /// printed; its figures are read from the ReportViewer stand-in the print window binds.
    /// </summary>
    public class ReportJobsTests
    {
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("rpt_reports");
                int id = 10;
                foreach (string ch in new[] { "1000|90|Bank", "4000|50|Sales", "5000|30|Rent", "6000|60|Capital", "1200|12|Trade Debtors", "1300|13|Inventory", "5100|40|Cost of Sales" })
                {
                    string[] p = ch.Split('|');
                    JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (" + id++ + ", '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', 'SGD', 0, 0, 1)");
                }
                string c = AppSession.CompanyCode;
                foreach (string sql in new[] {
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (1, 'C001', 'Alpha Pte Ltd', 1)",
                    "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id, sBPCustomerGrpName, sIVdebit, sIVcredit, sDNdebit, sDNcredit, sCNdebit, sCNcredit, isLastSellingPrice, iConcurrency_id) VALUES (1, 'LOCAL', '1200', '4000', '1200', '4000', '4000', '1200', 0, 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (1, '" + c + "', 'C001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)",
                    "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'GOODS', 'Goods', 0, 1, '5100', '1300', '4000', 'I', 0, 0, 1)",
                    "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'WIDGET', 'Widget', 1)",
                    "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 'GOODS', 'PCS', 0, 4, 10, 10.7, 0, 1)",
                    "INSERT INTO jalrabexWarehouse (iWarehouse_id, sWarehouseCode, sWarehouseDescription, iConcurrency_id) VALUES (1, 'WH1', 'Main', 1)",
                    "INSERT INTO jalrabexStock (iStock_id, sCompanyCode, sItemCode, nStockQty, nStockDOQty, nStockCost, sWarehouseCode, sStockLocation, sStockLot, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 100, 0, 400, 'WH1', '', '', 1)" })
                    JALRABEXUtility.executeSqlQuery(sql);
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                Post("1000", "6000", 1000m);
                Post("1000", "4000", 300m);
                Post("5000", "1000", 120m);
                Post("1200", "4000", 200m, "C001");
                Invoice("C001", "WIDGET", 10m);
                started = true;
            }
        }

        // A journal entry as frmJE saves it: one debit and one credit line.
        static void Post(string sDebit, string sCredit, decimal nAmt, string sBP = "")
        {
            var je = new JEBL(CurrentAccess.cnPublic)
            {
                sCompanyCode = CurrentAccess.sCompanyCode, dtJEDate = DateTime.Today.ToString("yyyy-MM-dd"), sJESubject = "Test", sJERemark = "", sJEComment = "",
                isJEVoid = false, isJEOpen = false, isPrintLH = false, dtLastUpdate_dt = JALRABEXDate.NowFormatted(), sLastUpdate_id = CurrentAccess.sUserId
            };
            foreach (bool isDebit in new[] { true, false })
                je.DtlList.Add(new JEBL.DtlBO
                {
                    sChartCode = isDebit ? sDebit : sCredit, isDebit = isDebit, sCurrencyCode = "SGD", nJEDtlExchange = 1, nJEDtlTAmt = nAmt, nJEDtlAAmt = nAmt, nJEDtlLAmt = nAmt,
                    nTaxTAmt = 0, nTaxAAmt = 0, nTaxLAmt = 0, sTaxCode = "", sJobCode = "", sCostCode = "", sBPCode = isDebit ? sBP : "", sDocuType = "", sDocuNum = "", sJERef = "", sJEDescription = "Test"
                });
            je.tranInsert("Default");
        }

        // An invoice as frmIV saves it: New, the customer, a typed line (item, qty, warehouse), Save.
        static void Invoice(string sBP, string sItem, decimal nQty)
        {
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            using (var f = new frmIV { MdiParent = CurrentApp.fMain })
            {
                f.Show();
                AppSession.Call(f, "btnNew_Click", f, EventArgs.Empty);
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBP"), sBP);
                var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
                foreach (var v in new object[] { "DetailItem", sItem, "DetailQty", nQty, "DetailWarehouse", "WH1" }.Select((o, i) => new { o, i }).GroupBy(x => x.i / 2, x => x.o))
                {
                    if (g.Rows[0].IsNewRow) g.Rows.Add();
                    DataGridViewCell cell = g.Rows[0].Cells[(string)v.First()];
                    if (cell is ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(cell, (string)v.Last()); else cell.Value = v.Last();
                    AppSession.Call(f, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                    AppSession.Call(f, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                }
                AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty);
            }
        }

        // The catalogue as frmMenu opens it (an MDI child of the main window), and a click on the report of that type.
        static Form Open(string sType)
        {
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            foreach (Form old in CurrentApp.fMain.MdiChildren) if (!(old is frmMenu)) old.Close();
            var rep = new frmRptReports { MdiParent = CurrentApp.fMain };
            rep.Show();
            Application.DoEvents();
            TreeNode leaf = AppSession.Ctl<TreeView>(rep, "trvReportsView").Nodes.Cast<TreeNode>().Where(n => n.Name == sType).Select(n => n.Nodes[0].Nodes[0]).First();
            AppSession.Call(rep, "trvReportsView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(leaf, MouseButtons.Left, 1, 0, 0));
            Form f = AppSession.Ctl<Panel>(rep, "pnlShow").Controls.OfType<Form>().Single();
            Application.DoEvents();
            return f;
        }

        // Preview (FormShow), then Print: the print window's bound table, read while it is open.
        static DataTable Print(Form f)
        {
            AppSession.Call(f, "FormShow");
            DataTable dt = null;
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    var rv = m is JALRABEXPrint ? AppSession.Ctl<ReportViewer>(m, "reportViewer") : null;
                    if (rv != null && rv.GetTotalPages() > 0)
                    {
                        dt = (DataTable)rv.LocalReport.DataSources[0].Value;
                    }
                    m.Close();
                }
            };
            t.Start();
            try { AppSession.Call(f, "ReportPrint"); } finally { t.Stop(); t.Dispose(); }
            return dt;
        }

        static decimal Sum(DataTable dt, string sCol, Func<DataRow, bool> where = null)
        {
            return dt.Rows.Cast<DataRow>().Where(where ?? (r => true)).Sum(r => r[sCol] == DBNull.Value ? 0m : Convert.ToDecimal(r[sCol]));
        }

        [Fact]
        public void TrialBalanceBalancesAndShowsEachAccount()
        {
            Start();
            DataTable dt = Print(Open("TB"));
            Assert.Equal(1640m, Sum(dt, "Debit"));
            Assert.Equal(1640m, Sum(dt, "Credit"));
            Assert.Equal(1180m, Sum(dt, "Debit", r => (string)r["Account"] == "1000"));
            Assert.Equal(600m, Sum(dt, "Credit", r => (string)r["Account"] == "4000"));
        }

        [Fact]
        public void BalanceSheetAssetsEqualCapitalPlusProfit()
        {
            Start();
            DataTable dt = Print(Open("BS"));
            Assert.Equal(1440m, Sum(dt, "Amount", r => r["Group"].ToString().StartsWith("A")));
            Assert.Equal(1000m, Sum(dt, "Amount", r => r["Group"].ToString() == "E1"));
            Assert.Equal(440m, Sum(dt, "Amount", r => r["Group"].ToString() == "E3"));
        }

        [Fact]
        public void ProfitAndLossShowsSalesAndExpenses()
        {
            Start();
            DataTable dt = Print(Open("PL"));
            Assert.Equal(600m, Sum(dt, "Amount", r => (string)r["Account"] == "4000"));
            Assert.Equal(40m, Sum(dt, "Amount", r => (string)r["Account"] == "5100"));
            Assert.Equal(120m, Sum(dt, "Amount", r => (string)r["Account"] == "5000"));
        }

        [Fact]
        public void GeneralLedgerListsEveryPostedLine()
        {
            Start();
            DataTable dt = Print(Open("GL"));
            Assert.Equal(12, dt.Rows.Count);
            Assert.Equal(1760m, Sum(dt, "Debit"));
            Assert.Equal(1760m, Sum(dt, "Credit"));
        }

        [Fact]
        public void DebtorLedgerShowsTheDebtorsPosting()
        {
            Start();
            DataTable dt = Print(Open("DCL"));
            Assert.Equal(300m, Sum(dt, "nDebit", r => (string)r["sBPCode"] == "C001"));
        }

        // Preview only: a new company's default row has no SOA layout properties, which the print reads.
        [Fact]
        public void StatementOfAccountListsTheOpenInvoice()
        {
            Start();
            AppSession.Call(Open("SOA"), "FormShow");
            DataTable dt = CurrentApp.fMain.MdiChildren.OfType<frmCommonPreview>().Single().PreviewDataTable;
            Assert.Equal(100m, Sum(dt, "Outstanding", r => r["Document"].ToString().StartsWith("IV")));
        }

        [Fact]
        public void AgeingShowsTheOpenInvoice()
        {
            Start();
            DataTable dt = Print(Open("AA"));
            Assert.Equal(100m, Sum(dt, "Amount", r => r["BPCode"].ToString() == "C001"));
        }
    }
}
