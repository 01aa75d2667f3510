/*
 * Drives the sales forms end to end against one shared database, in the way a user at the screen
 * would. Each test calls Start first; it runs once and opens the session, the main window and the
 * side menu, seeds accounts, customers, a stocked item and a cash mode, and loads the buffers.
 * Helpers stand in for the user: NewDocument opens a form and fills the customer and lines, Type
 * sets a grid cell and fires its edit handlers, and Handler invokes a private button handler. Save
 * clicks Save while AnswerMessages answers the message boxes it raises and collects their text.
 * Documents from earlier tests stay in the database, so tests read stock, counters and counts
 * before acting, compare them after, and find their own document as the row with the highest id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace JALRABEX.Tests.Sales
{
    /// <summary>Sales jobs through their forms, opened as frmMenu opens them, on one database.</summary>
    public class SalesJobsTests
    {
        /// <summary>
        /// Lock object for Start, so two tests entering it at the same moment cannot both run the
        /// one-time setup.
        /// </summary>
        static readonly object gate = new object();
        /// <summary>
        /// Set at the very end of Start, so a setup that throws before that point is run again by
        /// the next call.
        /// </summary>
        static bool started;

        /// <summary>
        /// One-time setup that every test here calls first; once started is set, later calls return
        /// at once inside the lock.
        /// </summary>
        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                // Opens the session under the name sales_jobs, ahead of building the forms and
                // reading the company code below.
                AppSession.Start("sales_jobs");
                // The main window (its start-up done) and the side menu the forms talk to, as frmMain.DisplayMenu leaves them.
                CurrentApp.fMain = new frmMain();
                // Detaches frmMain's own Form_Load before Show. CreateDelegate binds that method
                // to this instance, and such a delegate equals the one the form subscribed, so -=
                // removes it and Show does not run it.
                CurrentApp.fMain.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), CurrentApp.fMain, "Form_Load");
                CurrentApp.fMain.Show();
                // The menu is an MDI child docked on the left of the main window, kept in
                // CurrentApp.fMenu where the document forms can reach it.
                CurrentApp.fMenu = new frmMenu { MdiParent = CurrentApp.fMain, Dock = DockStyle.Left };
                CurrentApp.fMenu.Show();
                // Test data as the registers would leave it: debtors, sales, stock and cost accounts, a customer group,
                // two customers, a stocked item in a warehouse (100 on hand), a cash mode.
                string c = AppSession.CompanyCode;
                // One statement per seeded row; the company code c goes into the company-scoped
                // tables (customer info, item detail, stock, mode). The item's cost of 4 and price
                // of 10 and the group accounts give the amounts the tests expect: 1100 is debited
                // by invoices and debit notes, 4000 is credited as sales, and the item group gives
                // 5000 for cost and 1200 for stock.
                foreach (string sql in new[] {
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (11, '1000', '90', 'Bank', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (12, '1100', '12', 'Trade Debtors', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (13, '1200', '13', 'Inventory', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (14, '4000', '50', 'Sales', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (15, '5000', '40', 'Cost of Sales', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id, sBPCustomerGrpName, sIVdebit, sIVcredit, sDNdebit, sDNcredit, sCNdebit, sCNcredit, isLastSellingPrice, iConcurrency_id) VALUES (1, 'LOCAL', '1100', '4000', '1100', '4000', '4000', '1100', 0, 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (1, 'C001', 'Alpha Customer', 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (2, 'C002', 'Beta Customer', 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (1, '" + c + "', 'C001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (2, '" + c + "', 'C002', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)",
                    "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'GOODS', 'Goods', 0, 1, '5000', '1200', '4000', 'I', 0, 0, 1)",
                    "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'WIDGET', 'Widget', 1)",
                    "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 'GOODS', 'PCS', 0, 4, 10, 10.7, 0, 1)",
                    "INSERT INTO jalrabexWarehouse (iWarehouse_id, sWarehouseCode, sWarehouseDescription, iConcurrency_id) VALUES (1, 'WH1', 'Main', 1)",
                    "INSERT INTO jalrabexStock (iStock_id, sCompanyCode, sItemCode, nStockQty, nStockDOQty, nStockCost, sWarehouseCode, sStockLocation, sStockLot, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 100, 0, 400, 'WH1', '', '', 1)",
                    "INSERT INTO jalrabexMode (iMode_id, sModeCode, sCompanyCode, sModeType, sModeDescription, sChartBank, isModeCheque, iConcurrency_id) VALUES (1, 'CASH', '" + c + "', 'P', 'Cash', '1000', 0, 1)" })
                    JALRABEXUtility.executeSqlQuery(sql);
                // Reloads the cached buffers through the loading form's private loadBuffer. It
                // runs after the inserts so that the forms see the seeded rows; tests that add
                // customers later call it again for the same reason.
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                started = true;
            }
        }

        /// <summary>Answers every message box with Yes/OK, as a user clicking it, and keeps its text.</summary>
        static List<string> AnswerMessages(Action act)
        {
            // Texts of the dialogs answered, in the order they were closed.
            var seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
            // message loop. So this tick fires every 100 ms while the code under act is blocked
            // inside ShowDialog.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // ToList takes a snapshot of the modal forms first, since closing one changes
                // Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    // Takes the form's private msgbox_text field when its type declares one, and
                    // otherwise its caption; the null-conditional and ?? cover forms without that
                    // field.
                    seen.Add(Convert.ToString(f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f) ?? f.Text));
                    // The dialog hands Yes back to the code that showed it, before Close ends its
                    // modal loop.
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                }
            };
            t.Start();
            // The timer is stopped and disposed in finally even when act throws, so it cannot
            // answer dialogs raised after this call returns.
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        /// <summary>frmMenu's default case (an MDI child of the main window), New, the customer and typed lines (item, qty).</summary>
        internal static T NewDocument<T>(string sBP, params object[] lines) where T : Form, new()
        {
            // The form becomes an MDI child of the main window, as the menu's default case opens
            // it; new T() needs the form's parameterless constructor.
            var f = new T { MdiParent = CurrentApp.fMain };
            f.Show();
            // New is clicked first, as a user would before entering the customer and lines.
            Handler(f, "btnNew_Click");
            // A null customer leaves the combo unset, which the refusal tests rely on.
            if (sBP != null) JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBP"), sBP);
            // lines holds pairs of item then quantity, so pair i/2 goes to grid row i/2:
            // ("WIDGET", 5m, "WIDGET", 3m) fills rows 0 and 1.
            for (int i = 0; i < lines.Length; i += 2)
            {
                Type(f, i / 2, "DetailItem", lines[i]);
                Type(f, i / 2, "DetailQty", lines[i + 1]);
                // Grids that have a warehouse column get WH1, where the seeded stock sits; other
                // forms skip this step.
                if (AppSession.Ctl<DataGridView>(f, "grdDetail").Columns.Contains("DetailWarehouse")) Type(f, i / 2, "DetailWarehouse", "WH1");
            }
            return f;
        }

        /// <summary>A cell typed in by the user: value, then the grid's CellValueChanged and CellEndEdit handlers.</summary>
        static void Type(Form f, int iRow, string sCol, object value)
        {
            var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
            // Typing into the grid's new-row placeholder first adds a real row, so the cell
            // written below belongs to a row the grid keeps; the placeholder moves down by one.
            if (g.Rows[iRow].IsNewRow) g.Rows.Add();
            DataGridViewCell c = g.Rows[iRow].Cells[sCol];
            // Cells of the custom combo column take their value through
            // JALRABEXCombobox.SetSelectedValue and need a string; other cells get the value as
            // given.
            if (c is ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(c, (string)value); else c.Value = value;
            // The form's CellValueChanged and then CellEndEdit handlers are called directly by
            // name, in the order editing a cell raises those events, so whatever the form does on
            // those events runs for this cell.
            AppSession.Call(f, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(c.ColumnIndex, iRow));
            AppSession.Call(f, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(c.ColumnIndex, iRow));
        }

        /// <summary>A click on one of the form's buttons: its handler, which may sit in the base form (JALRABEXFormBase).</summary>
        internal static void Handler(Form f, string sHandler)
        {
            // Starts at the form's own type and walks up through its base types until one declares
            // a non-public instance method of that name; DeclaredOnly keeps each lookup to a
            // single type.
            Type t = f.GetType();
            while (t.GetMethod(sHandler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly) == null) t = t.BaseType;
            // The handler gets the form as sender and EventArgs.Empty. Reflection wraps its
            // exceptions in TargetInvocationException, so the catch rethrows the inner one through
            // ExceptionDispatchInfo, keeping its stack, and the tests see the form's own
            // exception.
            try { t.GetMethod(sHandler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly).Invoke(f, new object[] { f, EventArgs.Empty }); }
            catch (System.Reflection.TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
        }

        /// <summary>
        /// Clicks Save with its message boxes answered and returns their texts; the tests assert an
        /// empty list wherever they expect a save that raises no prompt.
        /// </summary>
        internal static List<string> Save(Form f) { return AnswerMessages(() => Handler(f, "btnSave_Click")); }

        /// <summary>
        /// Runs the SQL and returns its result table, which the assertions read by row and column.
        /// </summary>
        static DataTable Q(string sql) { return JALRABEXUtility.getDataTable(sql, false); }

        /// <summary>
        /// First column of the first row as a decimal, used for counts, sums and single values. A
        /// query that returns no row throws at Rows[0].
        /// </summary>
        static decimal Num(string sql) { return JALRABEXConvert.ToDecimal(Q(sql).Rows[0][0]); }

        [Fact]
        public void QuotationSavesWithTheNextNumberOfItsRunAndPostsNothing()
        {
            Start();
            // The quotation counter is read before saving, since earlier tests may already have
            // moved it.
            decimal next = Num("SELECT iNumNext FROM jalrabexDocuNum WHERE sNumType = 'QO'");
            using (var f = NewDocument<frmQO>("C001", "WIDGET", 3m))
                Assert.Empty(Save(f));
            DataTable qo = Q("SELECT sQONum, sBPCode FROM jalrabexQO ORDER BY iQO_id DESC");
            // The number is the QO. prefix followed by the counter padded to eight digits: a
            // counter of 5 gives QO.00000005.
            Assert.Equal("QO." + ((int)next).ToString("00000000"), qo.Rows[0]["sQONum"]);
            // Three widgets at the seeded price of 10 total 30.
            Assert.Equal(30m, Num("SELECT nQODtlTTotal FROM jalrabexQODtl WHERE sQONum = '" + qo.Rows[0]["sQONum"] + "'"));
            // Saving moves the counter on by exactly one.
            Assert.Equal(next + 1, Num("SELECT iNumNext FROM jalrabexDocuNum WHERE sNumType = 'QO'"));
            // Counted over every quotation in the journal so far, which is 0 because quotations
            // post nothing.
            Assert.Equal(0m, Num("SELECT COUNT(*) FROM jalrabexGL WHERE sDocuType = 'QO'"));
        }

        [Fact]
        public void ProformaInvoiceSavesItsLines()
        {
            Start();
            using (var f = NewDocument<frmPI>("C002", "WIDGET", 2m))
                Assert.Empty(Save(f));
            // The newest proforma by id is the one just saved.
            DataTable pi = Q("SELECT sPINum, sBPCode FROM jalrabexPI ORDER BY iPI_id DESC");
            Assert.Equal("C002", pi.Rows[0]["sBPCode"]);
            // Two widgets at 10 give 20.
            Assert.Equal(20m, Num("SELECT nPIDtlTTotal FROM jalrabexPIDtl WHERE sPINum = '" + pi.Rows[0]["sPINum"] + "'"));
        }

        [Fact]
        public void DeliveryOrderTakesItsQuantityOutOfTheWarehouse()
        {
            Start();
            // Only the delivered-quantity column is checked, before and after: delivering 5 raises
            // it by 5, and the order adds no journal rows.
            decimal before = Num("SELECT nStockDOQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'");
            using (var f = NewDocument<frmDO>("C001", "WIDGET", 5m))
                Assert.Empty(Save(f));
            Assert.Equal(before + 5, Num("SELECT nStockDOQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'"));
            Assert.Equal(0m, Num("SELECT COUNT(*) FROM jalrabexGL WHERE sDocuType = 'DO'"));
        }

        // A delivery order of 5 and 3 widgets whose first line is invoiced (batch import, the second line taken
        // out): a batch import grouping the same item brings in only the 3 still to invoice.
        [Fact]
        public void BatchImportGroupingTheSameItemTakesOnlyWhatIsStillToInvoice()
        {
            Start();
            // A fresh customer, C004, in the LOCAL group. The buffers are reloaded afterwards so
            // the forms can pick it.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (4, 'C004', 'Delta Customer', 1)");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (4, '" + AppSession.CompanyCode + "', 'C004', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)");
            using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
            using (var d = NewDocument<frmDO>("C004", "WIDGET", 5m, "WIDGET", 3m))
                Assert.Empty(Save(d));
            // frmDocuImportBatch: delivery orders listed, grouped or not, Import.
            Func<bool, Func<Form, bool>> batch = group => m =>
            {
                AppSession.Ctl<CheckedListBox>(m, "clbType").SetItemChecked(0, true);
                AppSession.Ctl<CheckBox>(m, "chkGroup").Checked = group;
                AppSession.Call(m, "btnGenerate_Click", m, EventArgs.Empty);
                AppSession.Call(m, "btnImport_Click", m, EventArgs.Empty);
                return true;
            };
            using (var iv = NewDocument<frmIV>("C004"))
            {
                // The ungrouped import brings in the order's lines as they stand, 5 and 3.
                // Removing row 1 drops the 3, so this invoice takes 5.
                Assert.Empty(AppSession.Answer(() => AppSession.Call(iv, "btnBatch_Click"), batch(false)));
                AppSession.Ctl<DataGridView>(iv, "grdDetail").Rows.RemoveAt(1);
                Assert.Empty(Save(iv));
            }
            using (var iv = NewDocument<frmIV>("C004"))
            {
                // The grouped import of the same order then offers the 8 widgets less the 5
                // already invoiced, which is one line of 3.
                Assert.Empty(AppSession.Answer(() => AppSession.Call(iv, "btnBatch_Click"), batch(true)));
                // Rows are read as item:quantity with the new-row placeholder skipped, and 0.##
                // trims the decimals, so 3.00 reads WIDGET:3.
                Assert.Equal(new[] { "WIDGET:3" }, AppSession.Ctl<DataGridView>(iv, "grdDetail").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailItem"]) + ":" + JALRABEXConvert.ToDecimal(r.Cells["DetailQty"].Value).ToString("0.##")).ToArray());
            }
        }

        [Fact]
        public void InvoiceWithoutCustomerIsRefused()
        {
            Start();
            // The invoice count is taken first, because the database keeps earlier tests'
            // invoices.
            decimal before = Num("SELECT COUNT(*) FROM jalrabexIV");
            List<string> msgs;
            // No customer is passed, so the customer combo stays empty.
            using (var f = NewDocument<frmIV>(null, "WIDGET", 1m))
                msgs = Save(f);
            Assert.Contains("Business Partner Not Selected", msgs);
            // A refused save adds no invoice row.
            Assert.Equal(before, Num("SELECT COUNT(*) FROM jalrabexIV"));
        }

        [Fact]
        public void InvoiceSellingMoreThanStockIsRefused()
        {
            Start();
            decimal before = Num("SELECT COUNT(*) FROM jalrabexIV");
            // On-hand quantity before the attempt, to show that the refused save leaves the stock
            // as it was.
            decimal qty = Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'");
            List<string> msgs;
            // 1000 is far above the 100 seeded, before even counting what earlier tests sold.
            using (var f = NewDocument<frmIV>("C001", "WIDGET", 1000m))
                msgs = Save(f);
            // The message is matched on its start, because the text goes on after the item code.
            Assert.Contains(msgs, m => m.StartsWith("Stock Quantity lesser than Zero: WIDGET"));
            Assert.Equal(before, Num("SELECT COUNT(*) FROM jalrabexIV"));
            Assert.Equal(qty, Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'"));
        }

        [Fact]
        public void InvoicePostsDebtorsSalesAndCostAndTakesTheStock()
        {
            Start();
            decimal qty = Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'");
            using (var f = NewDocument<frmIV>("C002", "WIDGET", 2m))
                Assert.Empty(Save(f));
            string num = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
            // This invoice's journal rows, ordered by account and read as account:debit
            // flag:amount.
            DataTable gl = Q("SELECT sChartCode, isGLDebit, nGLAAmt FROM jalrabexGL WHERE sDocuType = 'IV' AND sDocuNum = '" + num + "' ORDER BY sChartCode");
            // Two widgets: debtors 1100 debited 20 and sales 4000 credited 20, from the customer
            // group. Cost 5000 debited 8 and stock 1200 credited 8, from the item group, for two
            // at a unit cost of 4.
            Assert.Equal(new[] { "1100:True:20", "1200:False:8", "4000:False:20", "5000:True:8" },
                gl.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + JALRABEXConvert.ToDecimal(r[2]).ToString("0.##")).ToArray());
            // The summary holds four rows for this invoice as well.
            Assert.Equal(4m, Num("SELECT COUNT(*) FROM jalrabexGLSummary WHERE sDocuType = 'IV' AND sDocuNum = '" + num + "'"));
            // The sale takes the two widgets off the on-hand quantity.
            Assert.Equal(qty - 2, Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'"));
        }

        [Fact]
        public void CreditNoteReturningGoodsCreditsDebtorsAndPutsStockBack()
        {
            Start();
            decimal qty = Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'");
            using (var f = NewDocument<frmCN>("C001"))
            {
                // Setting Checked in code does not raise Click, so the click handler is called
                // straight after to apply the inventory switch.
                AppSession.Ctl<CheckBox>(f, "chkInventory").Checked = true;
                Handler(f, "chkInventory_Click");
                // Lines are typed after the switch, warehouse included, since NewDocument was
                // given none.
                Type(f, 0, "DetailItem", "WIDGET");
                Type(f, 0, "DetailQty", 1m);
                Type(f, 0, "DetailWarehouse", "WH1");
                Assert.Empty(Save(f));
            }
            // Credit and debit notes share jalrabexCD; the CN prefix picks the newest credit note.
            string num = Q("SELECT sCDNum FROM jalrabexCD WHERE sCDNum LIKE 'CN%' ORDER BY iCD_id DESC").Rows[0][0].ToString();
            // One widget at 10 is credited to debtors 1100, the group's credit-note credit
            // account.
            Assert.Equal(10m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + num + "' AND sChartCode = '1100' AND isGLDebit = 0"));
            // The returned widget goes back on hand.
            Assert.Equal(qty + 1, Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'"));
        }

        // A paid opening invoice raised on edit: its old amount is taken back under its own type (OI), so the receipt
        // still stands against it and the save is not refused as an over-receipt.
        [Fact]
        public void PaidOpeningInvoiceIsEditedUp()
        {
            Start();
            // The opening-adjustment account, as Company Account Setting sets it.
            if (Q("SELECT * FROM jalrabexChart WHERE sChartCode = '6100'").Rows.Count == 0)
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (61, '6100', '61', 'Opening Adjustment', 'SGD', 0, 0, 1)");
            // The UPDATE has no WHERE, so it sets the adjustment account on every company row.
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexCompany SET sChartAdjustment = '6100'");
            // The company buffer and the current company row are refreshed so the forms read the
            // new account instead of the cached one.
            CurrentAccess.buffer.bfCompany.Refresh();
            CurrentAccess.drCompany = CurrentAccess.buffer.bfCompany.getRowByPK(AppSession.CompanyCode);
            using (var oi = NewDocument<frmOpenIV>("C001", "WIDGET", 3m))
            {
                Assert.Empty(Save(oi));
                // Opening invoices carry isIVOpen = 1; the newest of them is the one just saved.
                string num = Q("SELECT sIVNum FROM jalrabexIV WHERE isIVOpen = 1 ORDER BY iIV_id DESC").Rows[0][0].ToString();
                using (var f = NewDocument<frmRV>("C001"))
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                    Handler(f, "btnImport_Click");
                    var imp = AppSession.Ctl<ucDocuImportNew>(f, "ucImport");
                    AppSession.Ctl<ListBox>(imp, "lstType").SelectedIndex = 0;
                    var g = AppSession.Ctl<DataGridView>(imp, "grdImport");
                    g.ClearSelection();
                    // Clearing the selection first means that only the invoice's row is imported;
                    // Single fails unless exactly one row carries its number.
                    g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ImportDocu"].Value + "" == num).Selected = true;
                    AppSession.Call(imp, "btnImportDetail_Click", imp, EventArgs.Empty);
                    // The receipt pays the opening invoice's full 30, three widgets at 10.
                    BankAmount(f, "30.00");
                    Assert.Empty(Save(f));
                }
                // Any prompt that Edit raises is answered Yes.
                AnswerMessages(() => Handler(oi, "btnEdit_Click"));
                // Raises the paid invoice from 3 to 4 widgets, so its total goes from 30 to 40,
                // above the 30 received.
                Type(oi, 0, "DetailQty", 4m);
                Assert.Empty(Save(oi));
                // The saved lines now hold 4 widgets in all.
                Assert.Equal(4m, Num("SELECT SUM(nIVDtlQty) FROM jalrabexIVDtl WHERE sIVNum = '" + num + "'"));
            }
        }

        [Fact]
        public void ReceiptKnocksOffTheImportedInvoice()
        {
            Start();
            using (var iv = NewDocument<frmIV>("C001", "WIDGET", 3m))
                Assert.Empty(Save(iv));
            // Newest invoice by id, the one just saved.
            string num = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
            using (var f = NewDocument<frmRV>("C001"))
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                // Import, Docu Outstanding, the invoice's row, Import Selected.
                Handler(f, "btnImport_Click");
                var imp = AppSession.Ctl<ucDocuImportNew>(f, "ucImport");
                // Setting SelectedIndex raises the list's SelectedIndexChanged, as a click on the
                // first entry would.
                AppSession.Ctl<ListBox>(imp, "lstType").SelectedIndex = 0;
                var g = AppSession.Ctl<DataGridView>(imp, "grdImport");
                g.ClearSelection();
                // Single fails unless exactly one import row carries the invoice number; + ""
                // turns a null cell into an empty string before the comparison.
                g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ImportDocu"].Value + "" == num).Selected = true;
                AppSession.Call(imp, "btnImportDetail_Click", imp, EventArgs.Empty);
                var pamt = AppSession.Ctl<TextBox>(f, "txtPAmt");
                // Enter handler, then the text, then Leave handler: the same steps as BankAmount
                // below.
                AppSession.Call(f, "txtPAmt_Enter", pamt, EventArgs.Empty);
                pamt.Text = "30.00";
                AppSession.Call(f, "txtPAmt_Leave", pamt, EventArgs.Empty);
                Assert.Empty(Save(f));
            }
            string rv = Q("SELECT sRPNum FROM jalrabexRP ORDER BY iRP_id DESC").Rows[0][0].ToString();
            // One receipt line, made against the invoice, for 30.
            Assert.Equal(num + ":30", Q("SELECT sRPDtlRef, nRPDtlPayTAmt FROM jalrabexRPDtl1 WHERE sRPNum = '" + rv + "'").Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + JALRABEXConvert.ToDecimal(r[1]).ToString("0.##")).Single());
            // The cash mode's bank account 1000 is debited with the 30 received.
            Assert.Equal(30m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + rv + "' AND sChartCode = '1000' AND isGLDebit = 1"));
            // Debtors 1100 is credited 30, with sGLRef_2 carrying the invoice number, which ties
            // the payment to that invoice.
            Assert.Equal(30m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + rv + "' AND sChartCode = '1100' AND isGLDebit = 0 AND sGLRef_2 = '" + num + "'"));
            // Over the summary rows that refer to the invoice, debits count as positive and
            // credits as negative: the invoice's 30 debit and the receipt's 30 credit net to 0.
            Assert.Equal(0m, Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) FROM jalrabexGLSummary WHERE sGLRef_2 = '" + num + "'"));
        }

        [Fact]
        public void RecurringInvoiceIsGeneratedWhenDueAtStartUp()
        {
            Start();
            frmRecur r;
            string num;
            using (var iv = NewDocument<frmIV>("C002", "WIDGET", 1m))
            {
                Assert.Empty(Save(iv));
                // Edit fills the form's recurrence fields, which are read straight after it.
                AnswerMessages(() => Handler(iv, "btnEdit_Click"));
                num = iv.sRecurNum;
                Assert.StartsWith("IV.", num);
                // Tools > Recur Transaction on the invoice opened for editing, as frmMain.mRecur_Click opens it.
                r = new frmRecur(iv.dtRecurDate, iv.sRecurType, iv.sRecurNum, iv.sRecurName);
            }
            // The schedule form outlives the invoice form; its constructor was given the values
            // while the invoice was still open.
            using (r)
            {
                r.Show();
                // Chooses frequency M1 and type A by value, a next date of today, and the count
                // option radRecur with 2 runs.
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(r, "cboFrequency"), "M1");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(r, "cboType"), "A");
                AppSession.Ctl<DateTimePicker>(r, "dtpNext").Value = DateTime.Today;
                AppSession.Ctl<RadioButton>(r, "radRecur").Checked = true;
                AppSession.Ctl<TextBox>(r, "txtRecur").Text = "2";
                // Saving writes the jalrabexRecur row that the automatic run reads.
                AppSession.Call(r, "btnSave_Click", r, EventArgs.Empty);
            }
            // The start-up (frmMain.DisplayMenu) runs the due automatic entries through frmLoading("Recurring").
            JALRABEXRecur.recurAutomateTransaction();
            // The newest invoice is the generated one: it has a new number and today's date, and
            // debits debtors 10 like the single widget it repeats.
            DataRow made = Q("SELECT sIVNum, dtIVDate FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0];
            Assert.NotEqual(num, made["sIVNum"]);
            Assert.Equal(DateTime.Today, JALRABEXConvert.ToDateTime(made["dtIVDate"]).Date);
            Assert.Equal(10m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + made["sIVNum"] + "' AND sChartCode = '1100' AND isGLDebit = 1"));
            // The schedule after one run: next date a month on, count 1, and sRecurDocus holding
            // the new number in quotes.
            DataRow rec = Q("SELECT dtNextDate, iRecurCount, sRecurDocus FROM jalrabexRecur WHERE sDocuNum = '" + num + "'").Rows[0];
            Assert.Equal(DateTime.Today.AddMonths(1), JALRABEXConvert.ToDateTime(rec["dtNextDate"]).Date);
            Assert.Equal(1, JALRABEXConvert.ToInt32(rec["iRecurCount"]));
            Assert.Contains("'" + made["sIVNum"] + "'", rec["sRecurDocus"] + "");
        }

        // An automatic schedule due tomorrow with one day in advance: the start-up makes tomorrow's invoice today.
        [Fact]
        public void RecurringInvoiceIsGeneratedItsDaysInAdvance()
        {
            Start();
            frmRecur r;
            string num;
            using (var iv = NewDocument<frmIV>("C001", "WIDGET", 2m))
            {
                Assert.Empty(Save(iv));
                AnswerMessages(() => Handler(iv, "btnEdit_Click"));
                num = iv.sRecurNum;
                r = new frmRecur(iv.dtRecurDate, iv.sRecurType, iv.sRecurNum, iv.sRecurName);
            }
            using (r)
            {
                r.Show();
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(r, "cboFrequency"), "M1");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(r, "cboType"), "A");
                // Due tomorrow with one day in advance, so it falls due in today's run.
                AppSession.Ctl<DateTimePicker>(r, "dtpNext").Value = DateTime.Today.AddDays(1);
                AppSession.Ctl<TextBox>(r, "txtAdvance").Text = "1";
                AppSession.Ctl<RadioButton>(r, "radRecur").Checked = true;
                AppSession.Ctl<TextBox>(r, "txtRecur").Text = "1";
                AppSession.Call(r, "btnSave_Click", r, EventArgs.Empty);
            }
            JALRABEXRecur.recurAutomateTransaction();
            DataRow made = Q("SELECT sIVNum, dtIVDate FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0];
            Assert.NotEqual(num, made["sIVNum"]);
            // The invoice carries its due date, tomorrow, not the day it was made.
            Assert.Equal(DateTime.Today.AddDays(1), JALRABEXConvert.ToDateTime(made["dtIVDate"]).Date);
            // The run count on the schedule stays 0 after this early run.
            Assert.Equal(0, JALRABEXConvert.ToInt32(Q("SELECT iRecurCount FROM jalrabexRecur WHERE sDocuNum = '" + num + "'").Rows[0][0]));
        }

        // The schedule is open for editing while the start-up makes its invoice. Saving it then must not put
        // the next date back, or the next start-up makes the same invoice again.
        [Fact]
        public void RecurringScheduleSavedAfterTheRunKeepsItsNextDate()
        {
            Start();
            frmRecur r;
            string num;
            using (var iv = NewDocument<frmIV>("C002", "WIDGET", 1m))
            {
                Assert.Empty(Save(iv));
                AnswerMessages(() => Handler(iv, "btnEdit_Click"));
                num = iv.sRecurNum;
                r = new frmRecur(iv.dtRecurDate, iv.sRecurType, iv.sRecurNum, iv.sRecurName);
            }
            using (r)
            {
                r.Show();
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(r, "cboFrequency"), "M1");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(r, "cboType"), "A");
                AppSession.Ctl<DateTimePicker>(r, "dtpNext").Value = DateTime.Today;
                AppSession.Ctl<RadioButton>(r, "radRecur").Checked = true;
                AppSession.Ctl<TextBox>(r, "txtRecur").Text = "2";
                AppSession.Call(r, "btnSave_Click", r, EventArgs.Empty);
            }
            // The schedule's id, used to reopen it the way the recurring list does.
            int id = JALRABEXConvert.ToInt32(Q("SELECT iRecur_Id FROM jalrabexRecur WHERE sDocuNum = '" + num + "'").Rows[0][0]);
            // Opened from the recurring list (frmRecurList) before the run, saved after it.
            using (var edit = new frmRecur(id))
            {
                // Opened and shown before the run, so its fields hold the schedule as it stood
                // then.
                edit.Show();
                JALRABEXRecur.recurAutomateTransaction();
                // The form is saved after the run, still holding the values it loaded before it.
                AppSession.Call(edit, "btnSave_Click", edit, EventArgs.Empty);
            }
            // The next date is still the one the run set, a month after today.
            Assert.Equal(DateTime.Today.AddMonths(1), JALRABEXConvert.ToDateTime(Q("SELECT dtNextDate FROM jalrabexRecur WHERE iRecur_Id = " + id).Rows[0][0]).Date);
        }

        // Two users open the same saved invoice and save it in turn: the later save must not overwrite the first.
        [Fact]
        public void InvoiceSavedByTwoUsersKeepsTheFirstSave()
        {
            Start();
            using (var f = NewDocument<frmIV>("C001", "WIDGET", 1m))
                Assert.Empty(Save(f));
            int id = JALRABEXConvert.ToInt32(Q("SELECT iIV_id FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0]);
            // Two business-layer objects on the public connection, both loaded from the same row
            // before either writes, stand for the two users.
            var first = new JALRABEX.BusinessLayer.IV(CurrentAccess.cnPublic);
            var second = new JALRABEX.BusinessLayer.IV(CurrentAccess.cnPublic);
            first.LoadByPK(id);
            second.LoadByPK(id);
            // The users change different fields: the first sets the reference, and the second
            // later sets the subject.
            first.sIVRef = "FIRST";
            first.UpdateByPK(id);
            second.sIVSubject = "SECOND";
            second.UpdateByPK(id);
            // The reference written by the first update is still stored after the second update.
            Assert.Equal("FIRST", Q("SELECT sIVRef FROM jalrabexIV WHERE iIV_id = " + id).Rows[0][0]);
        }

        [Fact]
        public void VoidedInvoiceTakesBackItsPostingAndStock()
        {
            Start();
            decimal qty = Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'");
            string num;
            using (var f = NewDocument<frmIV>("C001", "WIDGET", 4m))
            {
                Assert.Empty(Save(f));
                num = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
                Assert.Equal(qty - 4, Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'"));
                // Delete asks whether to void the invoice; that one prompt is answered Yes and its
                // text is checked.
                Assert.Equal(new[] { "Void this Invoice?" }, AnswerMessages(() => Handler(f, "btnDelete_Click")));
            }
            // The invoice row stays, flagged as void.
            Assert.True(JALRABEXConvert.ToBoolean(Q("SELECT isIVVoid FROM jalrabexIV WHERE sIVNum = '" + num + "'").Rows[0][0], false));
            // Voiding puts the four widgets back on hand.
            Assert.Equal(qty, Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'"));
            // The journal keeps the posting with its reversal beside it; the summary drops it.
            Assert.Equal(0m, Num("SELECT COUNT(*) FROM (SELECT sChartCode FROM jalrabexGL WHERE sDocuNum = '" + num + "' GROUP BY sChartCode, isGLDebit HAVING SUM(nGLAAmt) <> 0) x"));
            // The summary has no row left for the voided number.
            Assert.Equal(0m, Num("SELECT COUNT(*) FROM jalrabexGLSummary WHERE sDocuNum = '" + num + "'"));
        }

        [Fact]
        public void InvoicePrintsItsFiguresThroughTheStandardLayout()
        {
            Start();
            using (var f = NewDocument<frmIV>("C002", "WIDGET", 2m))
            {
                Assert.Empty(Save(f));
                string num = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
                // Saved, the list selects it and the viewer shows it (Print mode) from the company's default layout STD.
                LocalReport r = AppSession.Ctl<ReportViewer>(f, "reportViewer").LocalReport;
                // The company's STD layout for invoices.
                Assert.EndsWith("IVSTD.rdlc", r.ReportPath);
                // The path must point to a real file; the message shows the path when it does not.
                Assert.True(System.IO.File.Exists(r.ReportPath), r.ReportPath);
                // Renders to the Excel format and reads the bytes as UTF-8 text so plain strings
                // can be searched; the assertions look for |name=value| markers in it.
                string text = System.Text.Encoding.UTF8.GetString(r.Render("Excel"));
                Assert.Contains("|sDocuNum=" + num + "|", text);
                // Two widgets at 10 print as 20.00.
                Assert.Contains("|AmtTotal=20.00|", text);
                Assert.Contains("WIDGET", text);
            }
        }

        [Fact]
        public void DocumentPropertiesSavedToTheInvoiceChooseItsPaper()
        {
            Start();
            using (var f = NewDocument<frmIV>("C001", "WIDGET", 1m))
            {
                Assert.Empty(Save(f));
                string num = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
                // The Document Properties dialog picks A5 paper and, with chkUpdate ticked, writes
                // the choice back to the saved invoice.
                AppSession.Answer(() => Handler(f, "btnDocumentProperties_Click"), d =>
                {
                    AppSession.Ctl<ComboBox>(d, "cboPaper").SelectedItem = "A5";
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                });
                // The properties are stored as XML in sIVDocuProperties.
                Assert.Contains("<Paper>A5</Paper>", Q("SELECT sIVDocuProperties FROM jalrabexIV WHERE sIVNum = '" + num + "'").Rows[0][0] + "");
                // The A5 choice switches the viewer to the STD layout with A5 added to its name.
                Assert.EndsWith("IVSTDA5.rdlc", AppSession.Ctl<ReportViewer>(f, "reportViewer").LocalReport.ReportPath);
            }
        }

        static string Printed(Form f)
        {
            // Renders the viewer's current report and reads it as UTF-8 text, as the
            // standard-layout test does.
            return System.Text.Encoding.UTF8.GetString(AppSession.Ctl<ReportViewer>(f, "reportViewer").LocalReport.Render("Excel"));
        }

        /// <summary>
        /// Newest invoice number by id, correct straight after a save within the same test.
        /// </summary>
        static string LastIV() { return Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString(); }

        [Fact]
        public void EditedInvoiceRepostsAndItsHistoryPrintsThePreviousVersion()
        {
            Start();
            using (var f = NewDocument<frmIV>("C001", "WIDGET", 2m))
            {
                Assert.Empty(Save(f));
                string num = LastIV();
                AnswerMessages(() => Handler(f, "btnEdit_Click"));
                // Two widgets raised to three, so the total goes from 20 to 30.
                Type(f, 0, "DetailQty", 3m);
                Assert.Empty(Save(f));
                // The journal keeps the first posting and its reversal beside the new one.
                Assert.Equal(30m, Num("SELECT SUM(nGLAAmt) FROM jalrabexGL WHERE sDocuNum = '" + num + "' AND sChartCode = '1100' AND isGLDebit = 1"));
                Assert.Contains("|AmtTotal=30.00|", Printed(f));
                // History of the selected invoice: its earlier version, printed as it was.
                AppSession.Ctl<CheckBox>(f, "chkHistory").Checked = true;
                // Checked set in code does not raise Click, so the history click handler is called
                // next, and the viewer then shows the earlier version's 20.00.
                Handler(f, "chkHistory_Click");
                Assert.Contains("|AmtTotal=20.00|", Printed(f));
            }
        }

        [Fact]
        public void CopiedInvoiceSavesUnderTheNextNumberWithTheSameLines()
        {
            Start();
            using (var f = NewDocument<frmIV>("C002", "WIDGET", 1m))
            {
                Assert.Empty(Save(f));
                string num = LastIV();
                // Copy leaves an unsaved copy in the form, and the Save after it gives the copy
                // its own number.
                Handler(f, "btnCopy_Click");
                Assert.Empty(Save(f));
                string copy = LastIV();
                Assert.NotEqual(num, copy);
                // The copy's header joined to its line: same customer and item and a total of 10,
                // read as a single row.
                Assert.Equal("C002:WIDGET:10", Q("SELECT d.sBPCode, t.sItemCode, t.nIVDtlTTotal FROM jalrabexIV d JOIN jalrabexIVDtl t ON t.sIVNum = d.sIVNum WHERE d.sIVNum = '" + copy + "'").Rows
                    .Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + JALRABEXConvert.ToDecimal(r[2]).ToString("0.##")).Single());
                // The copy posts its own 10 to debtors.
                Assert.Equal(10m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + copy + "' AND sChartCode = '1100' AND isGLDebit = 1"));
            }
        }

        [Fact]
        public void GLViewOfAnInvoiceShowsItsPosting()
        {
            Start();
            using (var f = NewDocument<frmIV>("C001", "WIDGET", 1m))
            {
                Assert.Empty(Save(f));
                AnswerMessages(() => Handler(f, "btnEdit_Click"));
                // The GL view opens without raising any message.
                Assert.Empty(AnswerMessages(() => Handler(f, "btnGL_Click")));
                // The report opens as an MDI child named frmRptGL; Single fails unless exactly one
                // is open.
                Form gl = CurrentApp.fMain.MdiChildren.Single(x => x.Name == "frmRptGL");
                // One widget posts 10 to debtors and 4 to cost on the debit side, and 10 to sales
                // and 4 to stock on the credit side, so each side shows 14.00.
                Assert.Equal("14.00", AppSession.Ctl<TextBox>(gl, "txtDebit").Text);
                Assert.Equal("14.00", AppSession.Ctl<TextBox>(gl, "txtCredit").Text);
                gl.Close();
                // The report is closed, then Undo drops the edit opened above before the form is
                // disposed.
                Handler(f, "btnUndo_Click");
            }
        }

        [Fact]
        public void InvoiceLineSoldByTheBoxTakesItsBaseQuantityOutOfStock()
        {
            Start();
            // Inserted only when missing, so a second run on the same database does not add it
            // again: a box of 10 at a price of 95.
            if (Num("SELECT COUNT(*) FROM jalrabexItemUOM WHERE sUOMCode = 'BOX'") == 0)
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexItemUOM (iUOM_id, sItemCode, sUOMCode, sUOMDescription, sUOMUnit, nUOMBaseQty, nUOMPrice) VALUES (1, 'WIDGET', 'BOX', 'Box of 10', 'BOX', 10, 95)");
            decimal qty = Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'");
            // Units of measure are a licensed module: the licence as a registered system with it holds it.
            var lic = typeof(JALRABEXLicenseClient.LicenseData).GetField("mLicense", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml("<License><MultiUOM>Yes</MultiUOM></License>");
            lic.SetValue(null, xml);
            try
            {
                // Not in a using: the form is disposed by hand inside try, before the licence is
                // cleared.
                var f = NewDocument<frmIV>("C001", "WIDGET", 1m);
                // A double click on the line's UOM cell, the box picked in the selector.
                var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
                // A double click on the line's UOM cell opens the selector, and its OK picks BOX,
                // the unit seeded for the item.
                AppSession.Answer(() => AppSession.Call(f, "grdDetail_CellDoubleClick", g, new DataGridViewCellEventArgs(g.Columns["DetailUOMCode"].Index, 0)),
                    d => { AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty); return true; });
                Assert.Equal("BOX", g.Rows[0].Cells["DetailUOMCode"].Value);
                Assert.Empty(Save(f));
                f.Dispose();
            }
            finally { lic.SetValue(null, null); }
            // One box at 95, the unit's own price, not ten widgets at 10.
            Assert.Equal(95m, Num("SELECT nIVDtlTTotal FROM jalrabexIVDtl WHERE sIVNum = '" + LastIV() + "' AND sUOMCode = 'BOX'"));
            // Stock drops by the box's base quantity of 10.
            Assert.Equal(qty - 10, Num("SELECT nStockQty FROM jalrabexStock WHERE sItemCode = 'WIDGET' AND sWarehouseCode = 'WH1'"));
        }

        /// <summary>The receipt's bank amount typed in (enter, text, leave).</summary>
        static void BankAmount(Form f, string sAmount)
        {
            var pamt = AppSession.Ctl<TextBox>(f, "txtPAmt");
            // Enter runs before the text is set and Leave after it, so the form's handling of the
            // amount on entering and leaving both run.
            AppSession.Call(f, "txtPAmt_Enter", pamt, EventArgs.Empty);
            pamt.Text = sAmount;
            AppSession.Call(f, "txtPAmt_Leave", pamt, EventArgs.Empty);
        }

        [Fact]
        public void ReceiptAdvanceLineNeedsTheCustomerAndPostsToItsDebtorsAccount()
        {
            Start();
            using (var f = NewDocument<frmRV>(null))
            {
                // Advance / over-payment before a customer is chosen: refused, no line.
                Assert.Equal(new[] { "Business Partner Not Selected" }, AnswerMessages(() => Handler(f, "btnOther_Click")));
                // After the refusal the grid holds no real row, apart from the new-row
                // placeholder.
                var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
                Assert.Equal(0, g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBP"), "C002");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                // btnOther opens the advance dialog; the reference ADV-1 is typed and OK clicked.
                AppSession.Answer(() => Handler(f, "btnOther_Click"), d =>
                {
                    AppSession.Ctl<TextBox>(d, "txtDocument").Text = "ADV-1";
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                });
                // The amount goes on row 0, the line the dialog added, as a string like typed
                // text.
                Type(f, 0, "DetailDocuTAmt", "50.00");
                BankAmount(f, "50.00");
                Assert.Empty(Save(f));
            }
            string rv = Q("SELECT sRPNum FROM jalrabexRP ORDER BY iRP_id DESC").Rows[0][0].ToString();
            // The line is of type AO, with reference ADV-1, for 50.
            Assert.Equal("AO:ADV-1:50", Q("SELECT sRPDtlType, sRPDtlRef, nRPDtlPayTAmt FROM jalrabexRPDtl1 WHERE sRPNum = '" + rv + "'").Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + r[1] + ":" + JALRABEXConvert.ToDecimal(r[2]).ToString("0.##")).Single());
            // Bank 1000 debited 50.
            Assert.Equal(50m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + rv + "' AND sChartCode = '1000' AND isGLDebit = 1"));
            // The advance is credited to the customer's debtors account 1100.
            Assert.Equal(50m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + rv + "' AND sChartCode = '1100' AND isGLDebit = 0"));
        }

        // frmRV: a receipt whose GST is committed (GL rows with an F5 date and amounts) is refused when edited and saved.
        [Fact]
        public void ReceiptWithCommittedGstIsRefusedOnEdit()
        {
            Start();
            using (var f = NewDocument<frmRV>("C002"))
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                AppSession.Answer(() => Handler(f, "btnOther_Click"), d =>
                {
                    AppSession.Ctl<TextBox>(d, "txtDocument").Text = "ADV-2";
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                });
                Type(f, 0, "DetailDocuTAmt", "40.00");
                BankAmount(f, "40.00");
                Assert.Empty(Save(f));
                string rv = Q("SELECT sRPNum FROM jalrabexRP ORDER BY iRP_id DESC").Rows[0][0].ToString();
                // Marks the receipt's journal rows as committed by giving them an F5 date and
                // setting nGLLAmt to their amounts.
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexGL SET sF5Date = '2026-01', nGLLAmt = nGLAAmt WHERE sDocuNum = '" + rv + "'");
                AnswerMessages(() => Handler(f, "btnEdit_Click"));
                AppSession.Ctl<TextBox>(f, "txtRemark").Text = "Changed";
                // Save is refused with a message containing that phrase, spelled as the form
                // spells it.
                Assert.Contains(Save(f), s => s.Contains("already been commited"));
                // Undo drops the change, and the stored remark is not Changed.
                Handler(f, "btnUndo_Click");
                Assert.NotEqual("Changed", Q("SELECT sRPRemark FROM jalrabexRP WHERE sRPNum = '" + rv + "'").Rows[0][0] + "");
            }
        }

        [Fact]
        public void ReceiptAutoDistributionPaysTheOutstandingInvoicesInTurn()
        {
            Start();
            // A customer of its own, so that only its two invoices (10 and 20) are outstanding.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (3, 'C003', 'Gamma Customer', 1)");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (3, '" + AppSession.CompanyCode + "', 'C003', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)");
            // Reloaded so the forms can pick the new customer.
            using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
            var ivs = new List<string>();
            // Two invoices, of one and two widgets: 10 and 20.
            foreach (decimal q in new[] { 1m, 2m })
                using (var iv = NewDocument<frmIV>("C003", "WIDGET", q)) { Assert.Empty(Save(iv)); ivs.Add(LastIV()); }
            using (var f = NewDocument<frmRV>("C003"))
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                Handler(f, "btnImport_Click");
                var imp = AppSession.Ctl<ucDocuImportNew>(f, "ucImport");
                AppSession.Ctl<ListBox>(imp, "lstType").SelectedIndex = 0;
                // Auto Distribution of 25.00 (frmAmountDialog).
                AppSession.Answer(() => AppSession.Call(imp, "btnDistribution_Click", imp, EventArgs.Empty), d =>
                {
                    AppSession.Ctl<TextBox>(d, "txtAmount").Text = "25.00";
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                });
                // The bank amount matches the 25 distributed.
                BankAmount(f, "25.00");
                Assert.Empty(Save(f));
            }
            string rv = Q("SELECT sRPNum FROM jalrabexRP ORDER BY iRP_id DESC").Rows[0][0].ToString();
            // Ordered by reference, which puts the earlier invoice number first.
            Assert.Equal(new[] { ivs[0] + ":10", ivs[1] + ":15" }, Q("SELECT sRPDtlRef, nRPDtlPayTAmt FROM jalrabexRPDtl1 WHERE sRPNum = '" + rv + "' ORDER BY sRPDtlRef").Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + JALRABEXConvert.ToDecimal(r[1]).ToString("0.##")).ToArray());
            // The bank is debited with the full 25.
            Assert.Equal(25m, Num("SELECT SUM(nGLAAmt) FROM jalrabexGL WHERE sDocuNum = '" + rv + "' AND sChartCode = '1000' AND isGLDebit = 1"));
        }

        [Fact]
        public void EnvelopeForTheInvoiceCustomerPrintsItsAddress()
        {
            Start();
            // The envelope print before any envelope layout exists: OK is refused.
            string printed = null;
            // Holds whatever OK threw inside the posted call, where the exception cannot fail the
            // test directly.
            Exception failed = null;
            // Callback for each dialog that Answer meets: the envelope dialog gets its OK posted,
            // and any other form is taken as the print window, rendered and closed.
            Func<Form, Form, bool> print = (f, d) =>
            {
                if (d is JALRABEX.WinApp.frmEnvelopePrint)
                {
                    // Clicked once this tick is over: OK shows a message box or the print window in turn.
                    d.BeginInvoke(new Action(() =>
                    {
                        try { AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty); }
                        catch (Exception ex) { failed = ex; }
                        // Closed unless OK has already disposed it.
                        if (!d.IsDisposed) d.Close();
                    }));
                }
                else
                {
                    printed = System.Text.Encoding.UTF8.GetString(AppSession.Ctl<ReportViewer>(d, "reportViewer").LocalReport.Render("Excel"));
                    d.Close();
                }
                return true;
            };
            List<string> said;
            // First attempt, made before any envelope layout has been saved.
            using (var f = NewDocument<frmIV>("C001"))
                said = AppSession.Answer(() => Handler(f, "btnPrintEnv_Click"), d => print(f, d));
            // The one message is the refusal, and no print window appeared.
            Assert.Equal(new[] { "No envelope is selected" }, said);
            Assert.Null(printed);
            // An envelope layout as the register saves it, and an address of the customer.
            using (var e = new frmEnvelopeRegNew { MdiParent = CurrentApp.fMain })
            {
                // Saves an envelope layout under code DL through the register form, as a user
                // would.
                e.Show();
                Handler(e, "btnNew_Click");
                AppSession.Ctl<TextBox>(e, "txtCode").Text = "DL";
                Assert.Empty(Save(e));
            }
            // A default location for the customer, giving the envelope an address.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBPLocation (iBPLocation_id, sBPCode, sBPLocationCode, sBPLocationName, sBPLocationAddr1, sBPLocationAddr2, sBPLocationAddr3, sBPLocationAttn, isBPLocationDefault, iConcurrency_id) VALUES (1, 'C001', 'HQ', 'Head Office', '1 Alpha Road', 'Singapore 100001', '', 'Mr Tan', 1, 1)");
            // Reloaded so the new location is seen.
            using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
            // Second attempt, with a layout and an address, so OK goes through to the print
            // window.
            using (var f = NewDocument<frmIV>("C001"))
                AppSession.Answer(() => Handler(f, "btnPrintEnv_Click"), d => print(f, d));
            // The posted OK click threw nothing.
            Assert.Null(failed);
            // The rendered envelope carries the customer's name and first address line.
            Assert.Contains("Alpha Customer", printed);
            Assert.Contains("1 Alpha Road", printed);
        }

        [Theory]
        [InlineData(typeof(frmQO), "QO"), InlineData(typeof(frmPI), "PI"), InlineData(typeof(frmDO), "DO")]
        [InlineData(typeof(frmDN), "DN"), InlineData(typeof(frmCN), "CN"), InlineData(typeof(frmRV), "RV")]
        public void DocumentWithoutCustomerIsRefused(Type form, string sType)
        {
            Start();
            // Counter read first, because a refused save must leave it unchanged.
            decimal next = Num("SELECT iNumNext FROM jalrabexDocuNum WHERE sNumType = '" + sType + "'");
            // NewDocument is generic, so the form type from InlineData is bound with
            // MakeGenericMethod; the arguments are a null customer and an empty array for the
            // params lines.
            var f = (Form)typeof(SalesJobsTests).GetMethod("NewDocument", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(form).Invoke(null, new object[] { null, new object[0] });
            // Every form in the data refuses the save without a customer.
            Assert.Contains("Business Partner Not Selected", Save(f));
            Assert.Equal(next, Num("SELECT iNumNext FROM jalrabexDocuNum WHERE sNumType = '" + sType + "'"));
            // Closed without its row handler: under Mono, disposing the grid of an unsaved document removes its rows and
            // the handler recalculates the totals on controls already disposed.
            var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
            // Looks up the form's private grdDetail_RowsRemoved; forms that lack it skip the
            // detaching.
            var h = form.GetMethod("grdDetail_RowsRemoved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // A delegate built on the same form and method equals the subscribed one, so -=
            // detaches it.
            if (h != null) g.RowsRemoved -= (DataGridViewRowsRemovedEventHandler)Delegate.CreateDelegate(typeof(DataGridViewRowsRemovedEventHandler), f, h);
            // Close raises the unsaved-data prompt, which is answered No so that nothing is saved.
            Assert.Equal(new[] { "Data has not been saved. Do you wish to save it?" }, AppSession.Answer(f.Close, null, DialogResult.No));
            f.Dispose();
        }

        [Fact]
        public void RecurrenceDaysInAdvanceBeyondAMonthAreCutTo30()
        {
            Start();
            // A schedule form built straight from a date, a type, a number and a name, with no
            // document saved behind it.
            using (var r = new frmRecur(DateTime.Today, "IV", "IV.00000001", "Monthly"))
            {
                r.Show();
                var days = AppSession.Ctl<TextBox>(r, "txtAdvance");
                days.Text = "45";
                // 45 is past the range of 0 to 30; the validation handler warns once.
                Assert.Equal(new[] { "Invalid value. Value should only be between 0 to 30" }, AnswerMessages(() => AppSession.Call(r, "txtAdvance_Validated", days, EventArgs.Empty)));
                // The text is cut to 30, the top of the range.
                Assert.Equal("30", days.Text);
            }
        }

        // Set in Document Properties to print on letterhead with GST in local currency, the credit note's viewer gets the
        // Hidden flags as the invoice's print gives them (letterhead printed, item images hidden, local flag).
        [Fact]
        public void CreditNoteSetToLetterheadPrintsItsLetterhead()
        {
            Start();
            using (var f = NewDocument<frmCN>("C001", "WIDGET", 1m))
            {
                Assert.Empty(Save(f));
                // Document Properties: letterhead and local GST ticked, with chkUpdate so the
                // choice is written to the saved note.
                AppSession.Answer(() => Handler(f, "btnDocumentProperties_Click"), d =>
                {
                    AppSession.Ctl<CheckBox>(d, "chkLetterhead").Checked = true;
                    AppSession.Ctl<CheckBox>(d, "chkLocalGst").Checked = true;
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                });
                // The printed note carries the flags the existing comment describes.
                Assert.Contains("Hidden = 011", Printed(f));
            }
        }

        [Fact]
        public void DebitNoteDebitsTheCustomer()
        {
            Start();
            using (var f = NewDocument<frmDN>("C002", "WIDGET", 1m))
                Assert.Empty(Save(f));
            // The DN prefix picks the newest debit note in jalrabexCD.
            string num = Q("SELECT sCDNum FROM jalrabexCD WHERE sCDNum LIKE 'DN%' ORDER BY iCD_id DESC").Rows[0][0].ToString();
            // One widget: debtors 1100 debited 10, the group's debit-note debit account.
            Assert.Equal(10m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + num + "' AND sChartCode = '1100' AND isGLDebit = 1"));
            // Sales 4000 credited 10, the group's debit-note credit account.
            Assert.Equal(10m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + num + "' AND sChartCode = '4000' AND isGLDebit = 0"));
        }

        // The grid's Update (batch-update dialog), unit price from the item registration: the widget line takes its
        // item price, the line without an item keeps the price typed in.
        [Fact]
        public void BatchUpdateToTheItemPriceKeepsThePriceOfALineWithoutItem()
        {
            Start();
            using (var f = NewDocument<frmIV>("C001", "WIDGET", 1m))
            {
                // Row 0's price is changed to 12, away from the item price of 10.
                Type(f, 0, "DetailPrice", 12m);
                // Row 1 has no item; Type adds it from the placeholder, then quantity 1 and price
                // 25 are typed.
                Type(f, 1, "DetailQty", 1m);
                Type(f, 1, "DetailPrice", 25m);
                // ucGridCtrl's Update opens the batch-update dialog; with price and item price
                // ticked, its Update runs and the dialog is then closed.
                AppSession.Answer(() => AppSession.Call(AppSession.Ctl<ucGridControl>(f, "ucGridCtrl"), "btnUpdate_Click", null, EventArgs.Empty), m =>
                {
                    AppSession.Ctl<CheckBox>(m, "chkPrice").Checked = true;
                    AppSession.Ctl<CheckBox>(m, "chkItemPrice").Checked = true;
                    AppSession.Call(m, "btnUpdate_Click", m, EventArgs.Empty);
                    m.Close();
                    return true;
                });
                var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
                // Row 0 goes back to the item's 10, and row 1, which has no item, keeps 25.
                Assert.Equal(new[] { 10m, 25m }, new[] { JALRABEXConvert.ToDecimal(g.Rows[0].Cells["DetailPrice"].Value), JALRABEXConvert.ToDecimal(g.Rows[1].Cells["DetailPrice"].Value) });
            }
        }
    }
}
