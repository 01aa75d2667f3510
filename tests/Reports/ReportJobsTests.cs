/*
 * End-to-end report tests in two xUnit classes, each seeding its own database once behind a lock
 * and then driving the real forms. Journal entries are saved through JEBL, and sales or purchase
 * documents through their forms' own button and grid handlers, so the reports read figures the
 * application itself posted. Open places a report form from the catalogue tree into its panel.
 * Print previews that form and runs its print while a timer closes each modal window other than
 * the loading one, keeping the table bound to the print window's ReportViewer. Sum totals a column
 * of that table for the assertions, and the GST class reuses Open, Print and Sum.
 */
using System;
using System.Collections.Generic;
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
    /// Report jobs: journal entries posted through JEBL (capital 1000 into the bank, cash
    /// sales 300, rent 120 paid, 200 billed to debtor C001, 80 owed to creditor S001 for rent) and an invoice through frmIV (10 widgets
    /// at 10 to C001, cost 4 each), then each report opened from the catalogue (frmRptReports) and
    /// printed; its figures are read from the ReportViewer stand-in the print window binds.
    /// </summary>
    public class ReportJobsTests
    {
        /// <summary>
        /// Guards the one-time seed; the static lock makes a concurrent second caller wait until
        /// the first has finished seeding rather than see a half-filled database.
        /// </summary>
        static readonly object gate = new object();
        /// <summary>
        /// Set only as the last step of Start, so a seed that throws leaves it false.
        /// </summary>
        static bool started;

        /// <summary>
        /// Internal entry to the same one-time seed, for use from elsewhere in the test assembly.
        /// </summary>
        internal static void StartPublic() { Start(); }

        static void Start()
        {
            lock (gate)
            {
                // Every test calls Start, so only the first call seeds; later calls return at once
                // and share the data already posted.
                if (started) return;
                AppSession.Start("rpt_reports");
                int id = 10;
                // Each entry is "code|category|description"; ids count up from 10, so the eight
                // charts get ids 10 to 17.
                foreach (string ch in new[] { "1000|90|Bank", "4000|50|Sales", "5000|30|Rent", "6000|60|Capital", "1200|12|Trade Debtors", "1300|13|Inventory", "5100|40|Cost of Sales", "2100|22|Trade Creditors" })
                {
                    string[] p = ch.Split('|');
                    JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (" + id++ + ", '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', 'SGD', 0, 0, 1)");
                }
                string c = AppSession.CompanyCode;
                // Customer group LOCAL books invoices as debit 1200 and credit 4000, and item
                // group GOODS names 5100 for cost, 1300 for stock and 4000 for income. The widget
                // costs 4 and sells at 10, with 100 pieces worth 400 in WH1; the company code goes
                // into the per-company rows.
                foreach (string sql in new[] {
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (1, 'C001', 'Alpha Pte Ltd', 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (2, 'S001', 'Beta Supplies', 1)",
                    "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id, sBPCustomerGrpName, sIVdebit, sIVcredit, sDNdebit, sDNcredit, sCNdebit, sCNcredit, isLastSellingPrice, iConcurrency_id) VALUES (1, 'LOCAL', '1200', '4000', '1200', '4000', '4000', '1200', 0, 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (1, '" + c + "', 'C001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)",
                    "INSERT INTO jalrabexBPVendorGrp (iBPVendorGrp_id, sBPVendorGrpName, sSIdebit, sSIcredit, sSDdebit, sSDcredit, sSCdebit, sSCcredit, iConcurrency_id) VALUES (1, 'LOCAL', '5000', '2100', '5000', '2100', '2100', '5000', 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoVXml, iConcurrency_id) VALUES (2, '" + c + "', 'S001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency></Info>', 1)",
                    "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'GOODS', 'Goods', 0, 1, '5100', '1300', '4000', 'I', 0, 0, 1)",
                    "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'WIDGET', 'Widget', 1)",
                    "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 'GOODS', 'PCS', 0, 4, 10, 10.7, 0, 1)",
                    "INSERT INTO jalrabexWarehouse (iWarehouse_id, sWarehouseCode, sWarehouseDescription, iConcurrency_id) VALUES (1, 'WH1', 'Main', 1)",
                    "INSERT INTO jalrabexStock (iStock_id, sCompanyCode, sItemCode, nStockQty, nStockDOQty, nStockCost, sWarehouseCode, sStockLocation, sStockLot, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 100, 0, 400, 'WH1', '', '', 1)" })
                    JALRABEXUtility.executeSqlQuery(sql);
                // The buffer is loaded after every seed row exists and before anything is posted
                // or any form opens.
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                // The five journals, debit account first: bank 1000 against capital, bank 300
                // against sales, rent 120 from the bank, 200 to debtor C001 against sales, and 80
                // of rent owed to creditor S001. With the invoice below, the bank ends at 1180,
                // sales at 600 and rent at 200.
                Post("1000", "6000", 1000m);
                Post("1000", "4000", 300m);
                Post("5000", "1000", 120m);
                Post("1200", "4000", 200m, "C001");
                Post("5000", "2100", 80m, "S001");
                // Ten widgets at price 10 make a 100 invoice to C001; at cost 4 the stock falls
                // from 100 pieces worth 400 to 90 worth 360.
                Invoice("C001", "WIDGET", 10m);
                // Quotation 3, delivery order 5 and purchase order 7 widgets are left open for the
                // outstanding-documents test; no receive order is made, so that report expects 0.
                Document<frmQO>("C001", "WIDGET", 3m);
                Document<frmDO>("C001", "WIDGET", 5m);
                Document<frmPO>("S001", "WIDGET", 7m);
                started = true;
            }
        }

        // A journal entry as frmJE saves it: one debit and one credit line.
        internal static void Post(string sDebit, string sCredit, decimal nAmt, string sBP = "")
        {
            // The header is an unvoided journal dated today, so it falls within the current-month
            // periods the reports run over.
            var je = new JEBL(CurrentAccess.cnPublic)
            {
                sCompanyCode = CurrentAccess.sCompanyCode, dtJEDate = DateTime.Today.ToString("yyyy-MM-dd"), sJESubject = "Test", sJERemark = "", sJEComment = "",
                isJEVoid = false, isJEOpen = false, isPrintLH = false, dtLastUpdate_dt = JALRABEXDate.NowFormatted(), sLastUpdate_id = CurrentAccess.sUserId
            };
            // Two lines with the same amount, one debit and one credit, so the entry balances;
            // rate 1 makes transaction, account and local amounts equal. The BP code goes only on
            // a line whose chart isChartBP accepts: for Post("1200", "4000", 200, "C001") the
            // debtor line carries C001 and the sales line carries none.
            foreach (bool isDebit in new[] { true, false })
                je.DtlList.Add(new JEBL.DtlBO
                {
                    sChartCode = isDebit ? sDebit : sCredit, isDebit = isDebit, sCurrencyCode = "SGD", nJEDtlExchange = 1, nJEDtlTAmt = nAmt, nJEDtlAAmt = nAmt, nJEDtlLAmt = nAmt,
                    nTaxTAmt = 0, nTaxAAmt = 0, nTaxLAmt = 0, sTaxCode = "", sJobCode = "", sCostCode = "", sBPCode = JALRABEXUtility.isChartBP(isDebit ? sDebit : sCredit) ? sBP : "", sDocuType = "", sDocuNum = "", sJERef = "", sJEDescription = "Test"
                });
            je.tranInsert("Default");
        }

        // An invoice as frmIV saves it: New, the customer, a typed line (item, qty, warehouse), Save.
        static void Invoice(string sBP, string sItem, decimal nQty) { Document<frmIV>(sBP, sItem, nQty); }

        // A document as its form saves it (quotation, delivery order, purchase order likewise).
        static void Document<T>(string sBP, string sItem, decimal nQty) where T : Form, new()
        {
            // The main window is created on demand, or again if an earlier test disposed it,
            // because the document form needs it as its MDI parent.
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            using (var f = new T { MdiParent = CurrentApp.fMain })
            {
                f.Show();
                AppSession.Call(f, "btnNew_Click", f, EventArgs.Empty);
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBP"), sBP);
                var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
                // The flat array is paired by index: i / 2 groups elements 0–1, 2–3 and so on, so
                // each group's First is a column name and its Last the value (item, quantity,
                // price 10, warehouse WH1).
                foreach (var v in new object[] { "DetailItem", sItem, "DetailQty", nQty, "DetailPrice", 10m, "DetailWarehouse", "WH1" }.Select((o, i) => new { o, i }).GroupBy(x => x.i / 2, x => x.o))
                {
                    // A column the form lacks is skipped, so one list serves forms whose grids
                    // differ.
                    if (!g.Columns.Contains((string)v.First())) continue;
                    // When row 0 is only the blank new-row placeholder, a real row is added before
                    // the first cell is set.
                    if (g.Rows[0].IsNewRow) g.Rows.Add();
                    DataGridViewCell cell = g.Rows[0].Cells[(string)v.First()];
                    // Combo cells get their value through the combobox helper; other cells take
                    // the value directly.
                    if (cell is ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(cell, (string)v.Last()); else cell.Value = v.Last();
                    // The handlers are called as an edit raises them, value-changed first and then
                    // end-edit, so whatever the form derives from a typed cell runs before Save.
                    AppSession.Call(f, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                    AppSession.Call(f, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                }
                // Saving posts the document; the using block then disposes the form.
                AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty);
            }
        }

        // The catalogue as frmMenu opens it (an MDI child of the main window), and a click on the report of that type.
        internal static Form Open(string sType, int iReport = 0)
        {
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            // Earlier report windows are closed and only the menu is kept, so later lookups such
            // as MdiChildren.OfType<frmCommonPreview>().Single() find just this report's preview.
            foreach (Form old in CurrentApp.fMain.MdiChildren) if (!(old is frmMenu)) old.Close();
            var rep = new frmRptReports { MdiParent = CurrentApp.fMain };
            rep.Show();
            Application.DoEvents();
            // The top-level node whose Name equals sType is found, and the report is the
            // iReport-th child of that node's first child; First throws if no node has that name.
            TreeNode leaf = AppSession.Ctl<TreeView>(rep, "trvReportsView").Nodes.Cast<TreeNode>().Where(n => n.Name == sType).Select(n => n.Nodes[0].Nodes[iReport]).First();
            AppSession.Call(rep, "trvReportsView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(leaf, MouseButtons.Left, 1, 0, 0));
            // The click handler must host exactly one form in pnlShow; Single fails on none or on
            // several.
            Form f = AppSession.Ctl<Panel>(rep, "pnlShow").Controls.OfType<Form>().Single();
            // Pumps the message loop once more so the hosted form finishes loading before it is
            // returned.
            Application.DoEvents();
            return f;
        }

        // Preview (FormShow), then Print: the print window's bound table, read while it is open.
        // (Forms with an OK button instead of Preview/Print: its click handler.)
        internal static DataTable Print(Form f, string sOk = null)
        {
            // Without an OK handler, FormShow builds the preview before ReportPrint is called.
            if (sOk == null) AppSession.Call(f, "FormShow");
            DataTable dt = null;
            // A WinForms timer ticks on the UI thread and keeps ticking while the print call below
            // runs its modal loop, so its handler can close the windows that would otherwise block
            // that call.
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // The list is copied first because closing a form changes Application.OpenForms
                // while it is being walked.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal && !(x is frmLoading)).ToList())
                {
                    var rv = m is JALRABEXPrint ? AppSession.Ctl<ReportViewer>(m, "reportViewer") : null;
                    // Only a JALRABEXPrint window whose report rendered at least one page yields
                    // data; a message box, or a print window with no pages, is just closed.
                    if (rv != null && rv.GetTotalPages() > 0)
                    {
                        // The first data source is read before the window is closed below.
                        dt = (DataTable)rv.LocalReport.DataSources[0].Value;
                    }
                    m.Close();
                }
            };
            t.Start();
            // The timer is stopped and disposed in finally, so a throwing print call leaves no
            // timer closing windows in later tests.
            try { if (sOk == null) AppSession.Call(f, "ReportPrint"); else AppSession.Call(f, sOk, f, EventArgs.Empty); } finally { t.Stop(); t.Dispose(); }
            // Null when no rendered print window appeared.
            return dt;
        }

        internal static decimal Sum(DataTable dt, string sCol, Func<DataRow, bool> where = null)
        {
            // A DBNull cell counts as 0, and a null filter keeps every row.
            return dt.Rows.Cast<DataRow>().Where(where ?? (r => true)).Sum(r => r[sCol] == DBNull.Value ? 0m : Convert.ToDecimal(r[sCol]));
        }

        [Fact]
        public void TrialBalanceBalancesAndShowsEachAccount()
        {
            Start();
            // Balances after the seed: debits are bank 1180, rent 200, debtors 300 and cost of
            // sales 40; credits are capital 1000, sales 600, creditors 80 and inventory 40. Each
            // side totals 1720.
            DataTable dt = Print(Open("TB"));
            Assert.Equal(1720m, Sum(dt, "Debit"));
            Assert.Equal(1720m, Sum(dt, "Credit"));
            Assert.Equal(1180m, Sum(dt, "Debit", r => (string)r["Account"] == "1000"));
            Assert.Equal(600m, Sum(dt, "Credit", r => (string)r["Account"] == "4000"));
        }

        [Fact]
        public void BalanceSheetAssetsEqualCapitalPlusProfit()
        {
            Start();
            DataTable dt = Print(Open("BS"));
            // Asset groups give bank 1180 + debtors 300 − inventory 40 = 1440; E1 is capital 1000
            // and E3 the profit 600 − 200 − 40 = 360.
            Assert.Equal(1440m, Sum(dt, "Amount", r => r["Group"].ToString().StartsWith("A")));
            Assert.Equal(1000m, Sum(dt, "Amount", r => r["Group"].ToString() == "E1"));
            Assert.Equal(360m, Sum(dt, "Amount", r => r["Group"].ToString() == "E3"));
        }

        [Fact]
        public void ProfitAndLossShowsSalesAndExpenses()
        {
            Start();
            DataTable dt = Print(Open("PL"));
            // Sales are 300 + 200 + 100 = 600, cost of sales from the invoice is 10 × 4 = 40, and
            // rent is 120 + 80 = 200.
            Assert.Equal(600m, Sum(dt, "Amount", r => (string)r["Account"] == "4000"));
            Assert.Equal(40m, Sum(dt, "Amount", r => (string)r["Account"] == "5100"));
            Assert.Equal(200m, Sum(dt, "Amount", r => (string)r["Account"] == "5000"));
        }

        [Fact]
        public void GeneralLedgerListsEveryPostedLine()
        {
            Start();
            DataTable dt = Print(Open("GL"));
            // Ten lines from the five two-line journals plus four from the invoice give 14. The
            // debits are 1000 + 300 + 120 + 200 + 80 + 100 + 40 = 1840, matched by the credits.
            Assert.Equal(14, dt.Rows.Count);
            Assert.Equal(1840m, Sum(dt, "Debit"));
            Assert.Equal(1840m, Sum(dt, "Credit"));
        }

        [Fact]
        public void DebtorLedgerShowsTheDebtorsPosting()
        {
            Start();
            DataTable dt = Print(Open("DCL"));
            // C001's debits are the 200 journal plus the 100 invoice.
            Assert.Equal(300m, Sum(dt, "nDebit", r => (string)r["sBPCode"] == "C001"));
        }

        [Fact]
        public void StatementOfAccountListsTheOpenInvoice()
        {
            Start();
            // Only the preview is run here; its data is read from the single frmCommonPreview
            // child left by Open.
            AppSession.Call(Open("SOA"), "FormShow");
            DataTable dt = CurrentApp.fMain.MdiChildren.OfType<frmCommonPreview>().Single().PreviewDataTable;
            // The invoice's 100 is still outstanding because no receipt is posted.
            Assert.Equal(100m, Sum(dt, "Outstanding", r => r["Document"].ToString().StartsWith("IV")));
        }

        // Print: the new company's SOA layout (seeded) makes SOA.rdlc; the open invoice is on the statement.
        [Fact]
        public void StatementOfAccountPrintsTheDebtorsOpenItems()
        {
            Start();
            DataTable dt = Print(Open("SOA"));
            // The printed table names its column "Outstand" rather than the preview's
            // "Outstanding", and the row is also filtered to C001.
            Assert.Equal(100m, Sum(dt, "Outstand", r => (string)r["BPCode"] == "C001" && r["Document"].ToString().StartsWith("IV")));
        }

        [Fact]
        public void CreditorLedgerShowsTheCreditorsPosting()
        {
            Start();
            Form f = Open("DCL");
            // Creditors are chosen before printing, so the 80 owed for rent shows and no debtor
            // row may appear.
            AppSession.Ctl<RadioButton>(f, "radCreditor").Checked = true;
            DataTable dt = Print(f);
            Assert.Equal(80m, Sum(dt, "nCredit", r => (string)r["sBPCode"] == "S001"));
            Assert.Equal(0, dt.Rows.Cast<DataRow>().Count(r => (string)r["sBPCode"] == "C001"));
        }

        [Fact]
        public void StockShowsWhatIsLeftAfterTheInvoice()
        {
            Start();
            DataTable dt = Print(Open("STK"));
            // 100 seeded − 10 invoiced = 90 pieces; cost 400 − 10 × 4 = 360.
            Assert.Equal(90m, Sum(dt, "Qty", r => (string)r["Item"] == "WIDGET"));
            Assert.Equal(360m, Sum(dt, "Cost", r => (string)r["Item"] == "WIDGET"));
        }

        [Fact]
        public void StockDetailShowsTheWarehouseStock()
        {
            Start();
            DataTable dt = Print(Open("STKD"));
            Assert.Equal(90m, Sum(dt, "Qty", r => (string)r["Warehouse"] == "WH1"));
            Assert.Equal(360m, Sum(dt, "Cost", r => (string)r["Warehouse"] == "WH1"));
        }

        [Fact]
        public void BankBalanceShowsTheBanksMovements()
        {
            Start();
            // Bank debits are 1000 + 300 = 1300, the credit is the 120 rent, and the value is
            // 1180.
            DataTable dt = Print(Open("BB"));
            Assert.Equal(1300m, Sum(dt, "Debit"));
            Assert.Equal(120m, Sum(dt, "Credit"));
            Assert.Equal(1180m, Sum(dt, "Value"));
        }

        [Fact]
        public void CashFlowShowsMoneyInAndOut()
        {
            Start();
            // This form prints through its OK handler, so Print skips FormShow.
            DataTable dt = Print(Open("CF"), "btnOk_Click");
            // Money in is capital 1000 plus cash sales 300; money out is the 120 rent paid from
            // the bank, on the row described Rent.
            Assert.Equal(1300m, Sum(dt, "AAmt", r => r["Type1"].ToString().StartsWith("1.")));
            Assert.Equal(120m, Sum(dt, "AAmt", r => r["Type1"].ToString().StartsWith("2.") && (string)r["Description"] == "Rent"));
        }

        // Each outstanding report (quotation, delivery order, purchase order, receive order) previewed and printed;
        // contract/approval filters set to ALL (the quotation and the purchase order are neither).
        [Fact]
        public void OutstandingDocumentsListTheOpenOrders()
        {
            Start();
            // One total per outstanding report, indices 0 to 3 in the catalogue order.
            var qty = new decimal[4];
            for (int i = 0; i < 4; i++)
            {
                Form f = Open("OUT", i);
                // Only a form declaring a private cboContract or cboApproved field gets that
                // filter set, so Ctl is not asked for a control the form lacks.
                foreach (string c in new[] { "cboContract", "cboApproved" })
                    if (f.GetType().GetField(c, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) != null) AppSession.Ctl<ComboBox>(f, c).SelectedIndex = 2;
                DataTable dt = Print(f);
                // The printed table must hold exactly as many rows as the preview.
                Assert.Equal(dt.Rows.Count, CurrentApp.fMain.MdiChildren.OfType<frmCommonPreview>().Single().PreviewDataTable.Rows.Count);
                // Widget quantities are summed over rows whose Qty2 is 0.
                qty[i] = Sum(dt, "Qty", r => (string)r["Item"] == "WIDGET" && Convert.ToDecimal(r["Qty2"]) == 0);
            }
            // Expected: 3 quoted, 5 on delivery order, 7 on purchase order, and nothing for the
            // receive order report.
            Assert.Equal(new[] { 3m, 5m, 7m, 0m }, qty);
        }

        // The budget report is an Enhanced Version module: refused under the stored (unregistered) licence; with an
        // Enhanced licence read in the test only, budget B1 (100 a month on rent) against the rent posted this month.
        [Fact]
        public void BudgetComparesTheEstimateWithThePostings()
        {
            Start();
            // Answer collects the messages shown while its lambda runs; the first open is refused
            // under the stored licence.
            Assert.Contains("This is Enhanced Version module.", AppSession.Answer(() => Open("BUDG")));
            var lic = new System.Xml.XmlDocument();
            lic.LoadXml("<License><EnhancedVersion>Yes</EnhancedVersion></License>");
            // The private static mLicense is replaced with a document marking the Enhanced
            // Version; the finally block reloads the stored licence so later tests see it again.
            var mLicense = typeof(JALRABEXLicenseClient.LicenseData).GetField("mLicense", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            mLicense.SetValue(null, lic);
            try
            {
                string c = AppSession.CompanyCode;
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBudgetGrp (iBudgetGrp_id, sCompanyCode, sBudgetCode, sBudgetDescription, iConcurrency_id) VALUES (1, '" + c + "', 'B1', 'Rent', 1)");
                // The budget period starts in January of this year and spans 12 months, each with
                // 100 on rent chart 5000, so the estimate is 12 × 100 = 1200.
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBudget (iBudget_id, sCompanyCode, sBudgetCode, sBudgetPeriod, iBudgetMonth, iConcurrency_id) VALUES (1, '" + c + "', 'B1', '" + DateTime.Today.Year + "/01', 12, 1)");
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBudgetDtl (iBudgetDtl_id, iBudget_id, sChartCode, " + string.Join(", ", Enumerable.Range(1, 12).Select(i => "nBudgetAmt" + i.ToString("00"))) + ", iConcurrency_id) VALUES (1, 1, '5000', " + string.Join(", ", Enumerable.Repeat("100", 12)) + ", 1)");
                Form f = Open("BUDG");
                // With no budget chosen, FormShow refuses with a message instead of showing data.
                Assert.Contains("No Budget Code Selected", AppSession.Answer(() => AppSession.Call(f, "FormShow")));
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBudget"), "B1");
                DataTable dt = Print(f);
                Assert.Equal(1200m, Sum(dt, "Estimated", r => (string)r["Account"] == "5000"));
                // Actual is the rent posted: 120 paid + 80 owed = 200.
                Assert.Equal(200m, Sum(dt, "Actual", r => (string)r["Account"] == "5000"));
            }
            finally { JALRABEXLicenseClient.LicenseData.LoadLicenseData(); }
        }

        // A custom report defined in frmRptSys (once saved without its code: refused), then its query run for one account.
        [Fact]
        public void CustomReportRunsItsQueryWithTheParameter()
        {
            Start();
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            var f = new frmRptSys { MdiParent = CurrentApp.fMain };
            f.Show();
            AppSession.Call(f, "btnNew_Click", f, EventArgs.Empty);
            AppSession.Ctl<TextBox>(f, "txtName").Text = "Account balance";
            JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboReportType"), "CUSTOM");
            AppSession.Ctl<TextBox>(f, "txtParameter").Text = "<Parameters><Parameter><FilterName>Chart</FilterName><DisplayName>Account</DisplayName><DataType>Text</DataType></Parameter></Parameters>";
            // @@Company and @Chart are placeholders in the SQL; the balance is debits minus
            // credits for each chart.
            AppSession.Ctl<TextBox>(f, "txtQuery").Text = "<Queries><Query><Name>dtBalance</Name><SQL>SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nBalance FROM jalrabexGL WHERE sCompanyCode = '@@Company' AND sChartCode = '@Chart' GROUP BY sChartCode</SQL></Query></Queries>";
            // Saving with no code is refused with at least one message and writes no row; the
            // check below needs an empty table, which the other custom report test keeps by
            // deleting its rows.
            Assert.NotEmpty(AppSession.Answer(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty)));
            Assert.Equal(0, JALRABEXUtility.getDataTable("SELECT * FROM jalrabexCustomReport").Rows.Count);
            AppSession.Ctl<TextBox>(f, "txtCode").Text = "BAL";
            // Once a code is set, the save shows no message and the row is stored.
            Assert.Empty(AppSession.Answer(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty)));
            Assert.Equal("Account balance", JALRABEXUtility.getDataTable("SELECT sReportName FROM jalrabexCustomReport WHERE sReportCode = 'BAL'").Rows[0][0]);

            f.Close();
            // Its data as frmRptDialog.previewData gets it once the account is typed in (the dialog itself is run in
            // CustomReportTests).
            var cr = new JALRABEX.BusinessLayer.CustomReport(CurrentAccess.cnPublic) { sReportCode = "BAL", WhereFilter = JALRABEX.BusinessLayer.CustomReport.WhereFilters.sReportCode };
            cr.Open(false);
            cr.Read();
            // The stored query XML is parsed into its queries, and the parameter named Chart is
            // then given 1000.
            var lstQuery = JALRABEXUtility.fillCustomQuery(cr.sReportQuery);
            JALRABEXUtility.ReplaceCustomSqlValue(lstQuery, new System.Collections.Generic.List<JALRABEXListItemString> { new JALRABEXListItemString("Chart", "1000") });
            DataTable dt = JALRABEXUtility.getCustomSqlDataset(lstQuery).Tables["dtBalance"];
            // The bank balance is 1000 + 300 − 120 = 1180.
            Assert.Equal(1180m, Sum(dt, "nBalance", r => (string)r["sChartCode"] == "1000"));
        }

        // frmRptSys: a description with an ampersand is saved and shown again on Edit; a report made with New
        // after that one was edited stores no template of its own.
        [Fact]
        public void CustomReportKeepsItsDescriptionAndANewOneTakesNoTemplate()
        {
            Start();
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            var f = new frmRptSys { MdiParent = CurrentApp.fMain };
            f.Show();
            AppSession.Call(f, "btnNew_Click", f, EventArgs.Empty);
            AppSession.Ctl<TextBox>(f, "txtCode").Text = "AMP";
            AppSession.Ctl<TextBox>(f, "txtName").Text = "Sales and costs";
            JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboReportType"), "CUSTOM");
            AppSession.Ctl<TextBox>(f, "txtDescription").Text = "Sales & costs";
            Assert.Empty(AppSession.Answer(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty)));
            // A value is written straight into AMP's sReportFile, so the report that is edited has
            // a stored template.
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexCustomReport SET sReportFile = 0x0102 WHERE sReportCode = 'AMP'");

            // Edit reloads AMP; the ampersand must survive the save and the reload unchanged.
            AppSession.Answer(() => AppSession.Call(f, "btnEdit_Click", f, EventArgs.Empty));
            Assert.Equal("Sales & costs", AppSession.Ctl<TextBox>(f, "txtDescription").Text);
            // Undo ends the edit before New; any message it shows is captured by Answer.
            AppSession.Answer(() => AppSession.Call(f, "btnUndo_Click", f, EventArgs.Empty));
            AppSession.Call(f, "btnNew_Click", f, EventArgs.Empty);
            AppSession.Ctl<TextBox>(f, "txtCode").Text = "NEWR";
            AppSession.Ctl<TextBox>(f, "txtName").Text = "New report";
            JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboReportType"), "CUSTOM");
            AppSession.Answer(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty));
            f.Close();
            // NEWR's template must be null, so AMP's template was not carried into the new report.
            Assert.Equal(DBNull.Value, JALRABEXUtility.getDataTable("SELECT sReportFile FROM jalrabexCustomReport WHERE sReportCode = 'NEWR'").Rows[0][0]);
            JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexCustomReport WHERE sReportCode IN ('AMP', 'NEWR')");   // CustomReportRunsItsQueryWithTheParameter starts from none
        }

        [Fact]
        public void AgeingShowsTheOpenInvoice()
        {
            Start();
            DataTable dt = Print(Open("AA"));
            // The 100 invoice to C001 is the only open item to age.
            Assert.Equal(100m, Sum(dt, "Amount", r => r["BPCode"].ToString() == "C001"));
        }
    }

    /// <summary>
    /// GST jobs on a database of their own: two sales with SR8 output tax (100 + 8, 200 + 16) and a
    /// purchase with TX8 input tax (50 + 4) journalled through JEBL as frmJE posts taxed lines; the GST F5 form
    /// from the catalogue shows, commits, prints and uncommits the period; frmAnalysis shows the F5 boxes.
    /// </summary>
    public class GstJobsTests
    {
        /// <summary>
        /// Its own gate and flag, so this class seeds its own session once, independently of
        /// ReportJobsTests.
        /// </summary>
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                // A session under its own name, so the GST totals come only from the three entries
                // below.
                AppSession.Start("rpt_gst");
                int id = 10;
                // Only three charts are inserted; the tax lines' charts come from getTaxChartCode.
                foreach (string ch in new[] { "1000|90|Bank", "4000|50|Sales", "5000|30|Purchases" })
                {
                    string[] p = ch.Split('|');
                    JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (" + id++ + ", '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', 'SGD', 0, 0, 1)");
                }
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                // Two sales give output tax 8 + 16 = 24 on 300, and the purchase gives input tax 4
                // on 50, so the net GST is 20.
                Taxed(false, "4000", "SR8", 100m, 8m);
                Taxed(false, "4000", "SR8", 200m, 16m);
                Taxed(true, "5000", "TX8", 50m, 4m);
                started = true;
            }
        }

        // A journal entry as frmJE saves a taxed line: the net on its account, the tax on the tax code's chart, the total at the bank.
        static void Taxed(bool isPurchase, string sChart, string sTax, decimal nAmt, decimal nGst)
        {
            var je = new JEBL(CurrentAccess.cnPublic)
            {
                sCompanyCode = CurrentAccess.sCompanyCode, dtJEDate = DateTime.Today.ToString("yyyy-MM-dd"), sJESubject = "GST", sJERemark = "", sJEComment = "",
                isJEVoid = false, isJEOpen = false, isPrintLH = false, dtLastUpdate_dt = JALRABEXDate.NowFormatted(), sLastUpdate_id = CurrentAccess.sUserId
            };
            // Three lines per entry. For Taxed(false, "4000", "SR8", 100, 8): credit 4000 with
            // 100, credit SR8's tax chart with 8 and a tax base of 100 in the nTax fields, and
            // debit the bank with 108. A purchase flips the sides, so every entry balances.
            foreach (var l in new[] { new { c = sChart, d = isPurchase, a = nAmt, t = "", x = 0m }, new { c = JALRABEXUtility.getTaxChartCode(sTax, ""), d = isPurchase, a = nGst, t = sTax, x = nAmt }, new { c = "1000", d = !isPurchase, a = nAmt + nGst, t = "", x = 0m } })
                je.DtlList.Add(new JEBL.DtlBO
                {
                    sChartCode = l.c, isDebit = l.d, sCurrencyCode = "SGD", nJEDtlExchange = 1, nJEDtlTAmt = l.a, nJEDtlAAmt = l.a, nJEDtlLAmt = l.a,
                    nTaxTAmt = l.x, nTaxAAmt = l.x, nTaxLAmt = l.x, sTaxCode = l.t, sJobCode = "", sCostCode = "", sBPCode = "", sDocuType = "", sDocuNum = "", sJERef = "", sJEDescription = "GST"
                });
            je.tranInsert("Default");
        }

        /// <summary>
        /// Opens the GST form, picks a range by its exact text (a trial or a committed period
        /// label) and sets the dates to this month.
        /// </summary>
        static Form Show(string sRange)
        {
            Form f = ReportJobsTests.Open("GST");
            ComboBox range = AppSession.Ctl<ComboBox>(f, "cboRange");
            // FindStringExact returns -1 when no item matches, which leaves nothing selected.
            range.SelectedIndex = range.FindStringExact(sRange);
            AppSession.Ctl<DateTimePicker>(f, "dtpFrom").Value = JALRABEXDate.MonthStart(DateTime.Today);
            AppSession.Ctl<DateTimePicker>(f, "dtpTo").Value = JALRABEXDate.MonthEnd(DateTime.Today);
            return f;
        }

        // The save dialog (Mono's file dialog form): the file name typed into its name box, then Save.
        static bool SaveAs(Form m, string sFile)
        {
            // A window that is not a common dialog is left alone, and false is returned for it.
            if (!m.GetType().FullName.Contains("CommonDialog")) return false;
            Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
            // Recursive walk listing every descendant control depth first, because the name box
            // and the button sit inside nested containers.
            all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
            // The file name box is the editable combo of exact ComboBox type; subclasses and
            // drop-down lists are passed over.
            all(m).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
            // The '&' mnemonic marker is removed before the caption is matched against Save.
            all(m).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            return true;
        }

        // The menu's GST F5 form (frmMenu opens frmRptGST2 while GST data is not optimised): this month's trial totals.
        [Fact]
        public void GstF5FormTotalsTheMonthsTax()
        {
            Start();
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            using (var f = new frmRptGST2 { MdiParent = CurrentApp.fMain })
            {
                f.Show();
                AppSession.Ctl<DateTimePicker>(f, "dtpFrom").Value = JALRABEXDate.MonthStart(DateTime.Today);
                AppSession.Ctl<DateTimePicker>(f, "dtpTo").Value = JALRABEXDate.MonthEnd(DateTime.Today);
                // For the month: output 24, input 4, and 20 net payable.
                AppSession.Call(f, "FormShow");
                Assert.Equal(24m, decimal.Parse(AppSession.Ctl<TextBox>(f, "txtOutput").Text));
                Assert.Equal(4m, decimal.Parse(AppSession.Ctl<TextBox>(f, "txtInput").Text));
                Assert.Equal(20m, decimal.Parse(AppSession.Ctl<TextBox>(f, "txtTotal").Text));
            }
        }

        [Fact]
        public void GstTrialCommitPrintAndUncommit()
        {
            Start();
            Form f = Show("Trial Generation");
            // Printing a trial is refused with the uncommitted-transaction message, but the trial
            // preview stays open.
            List<string> said = AppSession.Answer(() => ReportJobsTests.Print(f));
            Assert.Contains("Previous uncommited transaction found", said);   // a trial is not printed
            // Output rows total 24 GST on an amount of 300; input rows total 4 GST.
            DataTable cur = CurrentApp.fMain.MdiChildren.OfType<frmRptGST_Preview>().First().CurrentPreviewTable;
            Assert.Equal(24m, ReportJobsTests.Sum(cur, "Gst", r => (string)r["TaxType"] == "O"));
            Assert.Equal(300m, ReportJobsTests.Sum(cur, "Amt", r => (string)r["TaxType"] == "O"));
            Assert.Equal(4m, ReportJobsTests.Sum(cur, "Gst", r => (string)r["TaxType"] == "I"));

            // Committing stamps the period label on the month's GL lines.
            AppSession.Answer(() => AppSession.Call(f, "btnCommit_Click", f, EventArgs.Empty));
            // The label runs "yyyy.MM.dd - yyyy.MM.dd" from month start to month end, the same
            // text that Show later finds in the range combo.
            string sPeriod = JALRABEXDate.MonthStart(DateTime.Today).ToString("yyyy.MM.dd") + " - " + JALRABEXDate.MonthEnd(DateTime.Today).ToString("yyyy.MM.dd");
            // Three entries of three lines each make 9 stamped rows.
            Assert.Equal(9, Convert.ToInt32(JALRABEXUtility.getDataTable("SELECT COUNT(*) FROM jalrabexGL WHERE sF5Date = '" + sPeriod + "'").Rows[0][0]));

            // The committed period is now a range choice, and printing it succeeds.
            f = Show(sPeriod);
            DataTable dt = ReportJobsTests.Print(f);
            Assert.Equal(24m, ReportJobsTests.Sum(dt, "Gst", r => (string)r["Category"] == "O"));
            Assert.Equal(4m, ReportJobsTests.Sum(dt, "Gst", r => (string)r["Category"] == "I"));

            using (var a = new frmAnalysis(sPeriod))
            {
                AppSession.Call(a, "FormInit");
                // Each row is keyed on the first eight characters of its type text, such as "Box
                // (1) ", and valued with its current column text.
                var boxes = AppSession.Ctl<DataGridView>(a, "grdAnalysis").Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["colType"].Value.ToString().Substring(0, 8), r => r.Cells["colCurrent"].Value.ToString());
                // Box 1 is supplies 300 and box 5 purchases 50; boxes 6 to 8 are output 24, input
                // 4 and net 20, shown with two decimals.
                Assert.Equal("300", boxes["Box (1) "]);
                Assert.Equal("50", boxes["Box (5) "]);
                Assert.Equal("24.00", boxes["Box (6) "]);
                Assert.Equal("4.00", boxes["Box (7) "]);
                Assert.Equal("20.00", boxes["Box (8) "]);
            }

            // GST analysis of the committed period: the GST accounts' postings against the committed F5 amounts.
            Form ga = ReportJobsTests.Open("GSTA");
            // The committed period is picked by its label.
            AppSession.Ctl<ComboBox>(ga, "cboRange").SelectedIndex = AppSession.Ctl<ComboBox>(ga, "cboRange").FindStringExact(sPeriod);
            AppSession.Call(ga, "FormShow");
            DataTable an = CurrentApp.fMain.MdiChildren.OfType<frmRptGSTAnalysis_Preview>().First().PreviewDataSet.Tables[0];
            // The test expects output tax on chart 2500, shown as −24 in the F5 amounts, and input
            // tax on chart 1500, posted as 4.
            Assert.Equal(-24m, ReportJobsTests.Sum(an, "nF5Amt", r => (string)r["sChartCode"] == "2500"));
            Assert.Equal(4m, ReportJobsTests.Sum(an, "nPostAmt", r => (string)r["sChartCode"] == "1500"));

            // The audit file of the committed period (frmMenu opens frmRptIAF2 while GST data is not optimised):
            // first OK with no period (refused), then the period, saved through the save dialog as a user types it.
            using (var iaf = new frmRptIAF2())
            {
                // Form_Load is called directly because the form is never shown.
                AppSession.Call(iaf, "Form_Load", iaf, EventArgs.Empty);
                Assert.Contains("No Range Selected", AppSession.Answer(() => AppSession.Call(iaf, "btnOk_Click", iaf, EventArgs.Empty)));
                // After the refusal, index 0 selects the first period listed, the one committed
                // above.
                AppSession.Ctl<ComboBox>(iaf, "cboPeriodFrom").SelectedIndex = 0;
                // A unique temp file name keeps runs apart; the file is deleted after it is read.
                string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rpt_iaf_" + Guid.NewGuid().ToString("N") + ".xml");
                // The second argument to Answer handles each window that appears, filling in and
                // confirming the save dialog.
                Assert.Contains("IAF file generated", AppSession.Answer(() => AppSession.Call(iaf, "btnOk_Click", iaf, EventArgs.Empty), m => SaveAs(m, sFile)));
                var x = System.Xml.Linq.XDocument.Load(sFile).Root;
                Assert.Equal("50.00", (string)x.Element("Purchase").Attribute("PurchaseTotalSGD"));
                Assert.Equal("4.00", (string)x.Element("Purchase").Attribute("GSTTotalSGD"));
                Assert.Equal("300.00", (string)x.Element("Supply").Attribute("SupplyTotalSGD"));
                Assert.Equal("24.00", (string)x.Element("Supply").Attribute("GSTTotalSGD"));
                // GL debits are bank 108 + 216 on the sales, plus purchases 50 and input tax 4,
                // which gives 378, matched by the credits.
                Assert.Equal(378m, decimal.Parse((string)x.Element("GLData").Attribute("TotalDebit")));
                Assert.Equal(378m, decimal.Parse((string)x.Element("GLData").Attribute("TotalCredit")));
                System.IO.File.Delete(sFile);
            }

            f = Show(sPeriod);
            // Committing an already committed period is expected to clear its stamps from both GL
            // tables.
            AppSession.Call(f, "FormShow");
            AppSession.Answer(() => AppSession.Call(f, "btnCommit_Click", f, EventArgs.Empty));
            foreach (string t in new[] { "jalrabexGL", "jalrabexGLSummary" })
                Assert.Equal(0, Convert.ToInt32(JALRABEXUtility.getDataTable("SELECT COUNT(*) FROM " + t + " WHERE sF5Date IS NOT NULL").Rows[0][0]));
        }

        // Late rows folded into a committed period (Recommit): a document numbered with an apostrophe whose lines do not
        // net to zero stays out, the balanced document beside it is stamped.
        [Fact]
        public void RecommitLeavesOutAnUnbalancedDocumentNumberedWithAnApostrophe()
        {
            Start();
            // A past period away from today's postings, so the stamps checked here come only from
            // the rows inserted below.
            string sPeriod = "2001.01.01 - 2001.01.31";
            // High ids keep these rows apart from the other postings, and the cleanup deletes
            // everything above 990000.
            int id = 990001;
            try
            {
                // The same three rows go into both tables: J'1 is a lone 100 debit, and J2 is a 50
                // debit with a 50 credit.
                foreach (string t in new[] { "jalrabexGL", "jalrabexGLSummary" })
                    foreach (string l in new[] { "J'1|1|100", "J2|1|50", "J2|0|50" })
                    {
                        string[] p = l.Split('|');
                        // The apostrophe is doubled for the SQL literal; p[1] is the debit flag
                        // and p[2] fills all three amount columns.
                        JALRABEXUtility.executeSqlQuery("INSERT INTO " + t + " (iGL_id, sCompanyCode, iGLGroup, dtGLPostDate, dtGLDate, sChartCode, isGLDebit, sCurrencyCode, nGLTAmt, nGLAAmt, nGLLAmt, nTaxLAmt, sDocuType, sDocuNum) VALUES ("
                            + id++ + ", '" + CurrentAccess.sCompanyCode + "', 1, '2001-01-15', '2001-01-15', '1000', " + p[1] + ", 'SGD', " + p[2] + ", " + p[2] + ", " + p[2] + ", 0, 'JE', '" + p[0].Replace("'", "''") + "')");
                    }
                // The range covers the whole month up to just before midnight; any messages are
                // captured by Answer.
                AppSession.Answer(() => CCGST.updateF5Date("2001-01-01 00:00:00", "2001-01-31 23:59:59.998", sPeriod));
                // J'1 must stay unstamped (a DBNull concatenates as empty), while both J2 rows
                // carry the period in each table.
                foreach (string t in new[] { "jalrabexGL", "jalrabexGLSummary" })
                    Assert.Equal(new[] { "J'1|", "J2|" + sPeriod, "J2|" + sPeriod }, JALRABEXUtility.getDataTable("SELECT sDocuNum, sF5Date FROM " + t + " WHERE iGL_id > 990000 ORDER BY iGL_id").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
            }
            finally
            {
                // Runs even when an assertion fails, so the inserted rows never reach other tests.
                foreach (string t in new[] { "jalrabexGL", "jalrabexGLSummary" })
                    JALRABEXUtility.executeSqlQuery("DELETE FROM " + t + " WHERE iGL_id > 990000");
            }
        }
    }
}
