/*
 * Drives the ledger's period-end, opening-balance, payroll-import and batch-print forms end to end
 * against one shared database. Start seeds a USD currency at 1.30, the chart, business partners,
 * items, stock and a cash mode, once per process. Each fact then opens real forms with Open, fills
 * grids the way a user would with Type, and runs handlers by name with Click. It checks the dialog
 * texts that AppSession.Answer collects and the rows that reach the GL, the GL summary and the
 * document tables, through Q, Num and Lines. Document, ChequeVoucher, Menu, Choose and Printed are
 * the steps the facts share. Because every fact reads and writes the same seeded data, the checks
 * find their rows by the number just saved or by the newest row, never by assuming an empty table.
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
using Xunit;

namespace JALRABEX.Tests.Ledger
{
    /// <summary>
    /// Period-end jobs on their own database: a second currency (USD at 1.30 for the year, as the
    /// exchange register keeps it), a USD customer and vendor, documents saved through their forms.
    /// </summary>
    public class LedgerForeignTests
    {
        /// <summary>
        /// Every fact calls Start. The lock and the started flag together keep the seeding to a
        /// single run per process, so the fixed primary keys in the inserts are never written
        /// twice.
        /// </summary>
        static readonly object gate = new object();
        static bool started;

        /// <summary>
        /// Opens the ledger_fx session and its main window, runs the seed inserts, and points the
        /// company at adjustment account 6100. It then refreshes the company row and runs
        /// loadBuffer, so the cached buffers the forms read are built after the seeded rows exist.
        /// </summary>
        static void Start()
        {
            lock (gate)
            {
                // started is read inside the lock, so a caller that waited on the lock sees the
                // flag the first caller set and returns without seeding again.
                if (started) return;
                AppSession.Start("ledger_fx");
                AppSession.MainWindow();
                // y is the current year, so the exchange row covers 1 January to 31 December of
                // that year. Any document dated today therefore converts USD at 1.3, multiplied
                // because isExchangeDivision is 0: 100 USD becomes 130.00.
                string c = AppSession.CompanyCode, y = DateTime.Now.Year.ToString();
                // C001, C002 and V001 all trade in USD through group LOCAL. Customer invoices
                // debit 1100 and credit 4000; supplier invoices debit 4100 and credit 2200. WIDGET
                // (group GOODS) starts with 100 in WH1 at a total cost of 400. PART (group ST)
                // carries 1310 as its unbilled account, which the unbilled fact clears.
                foreach (string sql in new[] {
                    "INSERT INTO jalrabexCurrency (iCurrency_id, sCurrencyCode, sCurrencySymbol, sCurrencyISO, sCurrencyName, sCurrencyDecimals, iConcurrency_id) VALUES (2, 'USD', 'US$', 'USD', 'US Dollar', 2, 1)",
                    "INSERT INTO jalrabexExchange (iExchange_id, sCompanyCode, sCurrencyCode, dtExchangeFrom, dtExchangeTo, nExchangeRate, nExchangeMultiply, isExchangeDivision, iConcurrency_id) VALUES (1, '" + c + "', 'USD', '" + y + "-01-01', '" + y + "-12-31', 1.3, 1, 0, 1)",
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (11, '1000', '90', 'Bank', 'SGD', 0, 0, 1), (12, '1100', '12', 'Trade Debtors', 'SGD', 0, 0, 1), (13, '1200', '13', 'Inventory', 'SGD', 0, 0, 1), (14, '4000', '50', 'Sales', 'SGD', 0, 0, 1), (15, '5000', '40', 'Cost of Sales', 'SGD', 0, 0, 1), (16, '2200', '22', 'Trade Creditors', 'SGD', 0, 0, 1), (17, '1310', '10', 'Unbilled Inventory', 'SGD', 0, 0, 1), (18, '4100', '41', 'Purchases', 'SGD', 0, 0, 1), (19, '6200', '40', 'Salaries', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id, sBPCustomerGrpName, sIVdebit, sIVcredit, sDNdebit, sDNcredit, sCNdebit, sCNcredit, isLastSellingPrice, iConcurrency_id) VALUES (1, 'LOCAL', '1100', '4000', '1100', '4000', '4000', '1100', 0, 1)",
                    "INSERT INTO jalrabexBPVendorGrp (iBPVendorGrp_id, sBPVendorGrpName, sSIdebit, sSIcredit, sSDdebit, sSDcredit, sSCdebit, sSCcredit, iConcurrency_id) VALUES (1, 'LOCAL', '4100', '2200', '4100', '2200', '2200', '4100', 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (1, 'C001', 'Alpha Customer', 1), (2, 'C002', 'Beta Customer', 1), (3, 'V001', 'Vendor One', 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, sBPInfoVXml, iConcurrency_id) VALUES (1, '" + c + "', 'C001', '<Info><Group>LOCAL</Group><Currency>USD</Currency><CreditLimit>0</CreditLimit></Info>', NULL, 1), (2, '" + c + "', 'C002', '<Info><Group>LOCAL</Group><Currency>USD</Currency><CreditLimit>0</CreditLimit></Info>', NULL, 1), (3, '" + c + "', 'V001', NULL, '<Info><Group>LOCAL</Group><Currency>USD</Currency></Info>', 1)",
                    "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'GOODS', 'Goods', 0, 1, '5000', '1200', '4000', 'I', 0, 0, 1)",
                    "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupUnbill, sItemGroupCOS, isItemGroupPriority, iConcurrency_id) VALUES (2, 'ST', 'Stock', 0, 1, 'AVG', '1200', '1310', '4100', 0, 1)",
                    "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'WIDGET', 'Widget', 1), (2, 'PART', 'Part', 1)",
                    "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 'GOODS', 'PCS', 0, 4, 10, 10, 0, 1), (2, '" + c + "', 'PART', 'ST', 'PCS', 0, 10, 20, 20, 0, 1)",
                    "INSERT INTO jalrabexWarehouse (iWarehouse_id, sWarehouseCode, sWarehouseDescription, iConcurrency_id) VALUES (1, 'WH1', 'Main', 1)",
                    "INSERT INTO jalrabexStock (iStock_id, sCompanyCode, sItemCode, nStockQty, nStockDOQty, nStockCost, sWarehouseCode, sStockLocation, sStockLot, iConcurrency_id) VALUES (1, '" + c + "', 'WIDGET', 100, 0, 400, 'WH1', '', '', 1)",
                    "INSERT INTO jalrabexMode (iMode_id, sModeCode, sCompanyCode, sModeType, sModeDescription, sChartBank, isModeCheque, iConcurrency_id) VALUES (1, 'CASH', '" + c + "', 'P', 'Cash', '1000', 0, 1)" })
                    JALRABEXUtility.executeSqlQuery(sql);
                // The opening-adjustment account, as Company Account Setting sets it (frmMenu opens no frmOpen* form without it).
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexCompany SET sChartAdjustment = '6100'");
                // The UPDATE above goes straight to the table. The company buffer is refreshed and
                // drCompany is re-read by company code so the in-memory company row carries the
                // new adjustment account.
                CurrentAccess.buffer.bfCompany.Refresh();
                CurrentAccess.drCompany = CurrentAccess.buffer.bfCompany.getRowByPK(c);
                // loadBuffer is run through frmLoading, and the form is disposed as soon as the
                // call returns.
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                // started is set last, so an exception at any step above leaves it false.
                started = true;
            }
        }

        /// <summary>
        /// Makes the form an MDI child of the main window and shows it. The single DoEvents lets
        /// its Load and Shown work run before the caller touches controls. Callers own the form and
        /// dispose it with using.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            var f = new T { MdiParent = CurrentApp.fMain };
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Invokes a handler by name with a null sender and EventArgs.Empty, the way a click would,
        /// whether or not the control is visible or enabled.
        /// </summary>
        static void Click(object f, string sHandler) { AppSession.Call(f, sHandler, null, EventArgs.Empty); }

        /// <summary>A cell typed in by the user: value, then the grid's CellValueChanged/CellEndEdit handlers the form has.</summary>
        static void Type(Form f, string sGrid, int iRow, string sCol, object value)
        {
            // Type reproduces one user edit: it sets the value, then raises the grid's
            // CellValueChanged and CellEndEdit handlers, in that order, if the form declares them
            // as non-public instance methods named after the grid.
            var g = AppSession.Ctl<DataGridView>(f, sGrid);
            // On the placeholder row, Rows.Add inserts a real row at that index and pushes the
            // placeholder down. So Type(f, "grdDetail", 1, ...) on a grid with one filled line
            // writes to a new second line.
            if (g.Rows[iRow].IsNewRow) g.Rows.Add();
            DataGridViewCell c = g.Rows[iRow].Cells[sCol];
            // Combo cells are set through SetSelectedValue, which takes the value as a string, so
            // callers pass strings for combo columns; other cells take the object as given.
            if (c is ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(c, (string)value); else c.Value = value;
            // A handler the form does not declare is skipped, so Type works on grids that react to
            // only one of the two events, or to neither.
            foreach (string h in new[] { "_CellValueChanged", "_CellEndEdit" })
                if (f.GetType().GetMethod(sGrid + h, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) != null)
                    AppSession.Call(f, sGrid + h, g, new DataGridViewCellEventArgs(c.ColumnIndex, iRow));
        }

        /// <summary>
        /// Q returns the whole result table. Num converts the first column of the first row to
        /// decimal, so its query must return at least one row.
        /// </summary>
        static DataTable Q(string sql) { return JALRABEXUtility.getDataTable(sql, false); }

        static decimal Num(string sql) { return JALRABEXConvert.ToDecimal(Q(sql).Rows[0][0]); }

        /// <summary>A saved document of form T for BP with one line (item, qty, price); its number.</summary>
        static string Document<T>(string sBP, string sItem, decimal nQty, decimal nPrice, string sTable, string sNumCol) where T : Form, new()
        {
            // Document starts a new document, chooses the partner, and types item, quantity and
            // price into the first detail line. It sets warehouse WH1 when the grid has that
            // column, then saves. The returned number is the first value when ordering by the
            // first selected column, which is the number column itself, so it is the highest
            // number in sort order.
            using (var f = Open<T>())
            {
                Click(f, "btnNew_Click");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBP"), sBP);
                Type(f, "grdDetail", 0, "DetailItem", sItem);
                Type(f, "grdDetail", 0, "DetailQty", nQty);
                Type(f, "grdDetail", 0, "DetailPrice", nPrice);
                // Only forms whose detail grid carries a DetailWarehouse column get WH1; the
                // others skip the step.
                if (AppSession.Ctl<DataGridView>(f, "grdDetail").Columns.Contains("DetailWarehouse")) Type(f, "grdDetail", 0, "DetailWarehouse", "WH1");
                // Answer returns the texts of the dialogs raised while the action runs, so an
                // empty list means the save raised no message.
                Assert.Empty(AppSession.Answer(() => Click(f, "btnSave_Click")));
            }
            return Q("SELECT " + sNumCol + " FROM " + sTable + " ORDER BY 1 DESC").Rows[0][0].ToString();
        }

        [Fact]
        public void UnrealisedExchangeRevaluesForeignDebtorsAtTheMonthRate()
        {
            Start();
            string iv = Document<frmIV>("C001", "WIDGET", 10m, 10m, "jalrabexIV", "sIVNum");   // 100 USD at 1.30: 130.00
            // The invoice's debtors line holds the local amount: 10 × 10 = 100 USD, × 1.3 =
            // 130.00.
            Assert.Equal(130m, Num("SELECT nGLAAmt FROM jalrabexGL WHERE sDocuNum = '" + iv + "' AND sChartCode = '1100'"));
            List<string> said;
            // The monthly revaluation register: choose gain/loss account 3100, check and change
            // the USD rate, save, reopen with Edit, post, then save again.
            using (var f = Open<frmUnrealise>())
            {
                Click(f, "btnNew_Click");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboChart"), "3100");
                var rate = AppSession.Ctl<DataGridView>(f, "grdRate");
                // Single throws unless exactly one row of the rate grid is USD.
                int usd = rate.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["RateCurrency"].Value + "" == "USD").Index;
                // The grid offers the exchange register's 1.3 as the month rate before any edit.
                Assert.Equal(1.3m, JALRABEXConvert.ToDecimal(rate.Rows[usd].Cells["RateValue"].Value));
                Type(f, "grdRate", usd, "RateValue", 0m);          // a slip: zero is taken as 1
                Assert.Equal(1m, JALRABEXConvert.ToDecimal(rate.Rows[usd].Cells["RateValue"].Value));
                Type(f, "grdRate", usd, "RateValue", 1.4m);
                // said starts with the messages of the first save. The check after the form closes
                // expects only the two posting messages, so that save must raise none.
                said = AppSession.Answer(() => Click(f, "btnSave_Click"));
                // The month's register opened again (Edit shows it), then posted.
                Click(f, "btnEdit_Click");
                Assert.Equal("3100", JALRABEXCombobox.GetSelectedValueString(AppSession.Ctl<ComboBox>(f, "cboChart")));
                said.AddRange(AppSession.Answer(() => Click(f, "btnPost_Click")));
                // The messages of the closing save are not kept.
                AppSession.Answer(() => Click(f, "btnSave_Click"));
            }
            Assert.Equal(new[] { "Confirm Post?", "Posting Complete" }, said);
            // The register number is URX followed by the two-digit year and month of today, so
            // there is one number per month.
            string num = DateTime.Now.ToString("URXyyMM");
            // The saved register holds exactly one USD row, at the typed rate 1.4.
            Assert.Equal(1, Q("SELECT * FROM jalrabexUnrealiseExchange WHERE sUnrealiseNum = '" + num + "' AND sUnrealiseCurrency = 'USD' AND nUnrealiseRate = 1.4").Rows.Count);
            // 100 USD now worth 140.00: debtors up 10.00 against the invoice, unrealised account credited.
            DataTable dr = Q("SELECT isGLDebit, nGLAAmt, nGLTAmt FROM jalrabexGL WHERE sDocuType = 'UR' AND sDocuNum = '" + num + "' AND sChartCode = '1100' AND sGLRef_2 = '" + iv + "'");
            Assert.Equal(1, dr.Rows.Count);
            Assert.True(Convert.ToBoolean(dr.Rows[0]["isGLDebit"]));
            Assert.Equal(10m, Convert.ToDecimal(dr.Rows[0]["nGLAAmt"]));
            Assert.Equal(0m, Convert.ToDecimal(dr.Rows[0]["nGLTAmt"]));
            // The revaluation balances: its signed summary lines, debits minus credits, net to
            // zero.
            Assert.Equal(0m, Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGLSummary WHERE sDocuType = 'UR' AND sDocuNum = '" + num + "'"));
            // The other side of the 10.00 lands as exactly one line on 3100.
            Assert.True(Num("SELECT COUNT(*) FROM jalrabexGL WHERE sDocuType = 'UR' AND sDocuNum = '" + num + "' AND sChartCode = '3100'") == 1);
        }
            [Fact]
        public void ExchangeAdjustmentClearsTheLocalAmountLeftOnASettledInvoice()
        {
            Start();
            string iv = Document<frmIV>("C002", "WIDGET", 10m, 10m, "jalrabexIV", "sIVNum");   // 100 USD at 1.30: 130.00
            // A journal settles it: debtors picked with the customer's outstanding invoice, at 1.35 (135.00) into the bank.
            using (var je = Open<frmJE>())
            {
                Click(je, "btnNew_Click");
                Type(je, "grdDetail", 0, "DetailChart", "1100");
                // Typing C002 on a debtors line opens the outstanding-documents dialog. The
                // callback moves the current cell to the invoice's row, runs OK, and sets
                // DialogResult so the modal dialog ends.
                AppSession.Answer(() => Type(je, "grdDetail", 0, "DetailBP", "C002"), dlg =>
                {
                    var g = AppSession.Ctl<DataGridView>(dlg, "grdDcou");
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["DocuNum"].Value + "" == iv).Cells["DocuNum"];
                    Click(dlg, "btnOK_Click");
                    dlg.DialogResult = DialogResult.OK;
                    return true;
                });
                // The pick fills the line's credit with the invoice's foreign amount as text:
                // 100.00.
                Assert.Equal("100.00", AppSession.Ctl<DataGridView>(je, "grdDetail").Rows[0].Cells["DetailCredit"].Value);
                // At 1.35 the 100 USD credit is 135.00 local, matched by the 135 bank debit on the
                // next line.
                Type(je, "grdDetail", 0, "DetailExchange", "1.35");
                Type(je, "grdDetail", 1, "DetailChart", "1000");
                Type(je, "grdDetail", 1, "DetailDebit", "135");
                Assert.Empty(AppSession.Answer(() => Click(je, "btnSave_Click")));
            }
            // The debtors balance tagged with the invoice is 130 debited less 135 credited, for
            // example −5.00. That balance only has to be non-zero here.
            decimal left = Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGLSummary WHERE sChartCode = '1100' AND sGLRef_2 = '" + iv + "'");
            Assert.NotEqual(0m, left);
            using (var f = Open<frmExchangeAdjustment>())
            {
                // The adjustment window lists settled documents with their remaining local amount
                // in DtlDocuAamt, which must equal the GL summary figure. The row is ticked for
                // posting.
                var g = AppSession.Ctl<DataGridView>(f, "grdDocument");
                DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["DtlDocuDocu"].Value + "" == iv);
                Assert.Equal(left, JALRABEXConvert.ToDecimal(row.Cells["DtlDocuAamt"].Value));
                row.Cells["DtlDocuPost"].Value = true;
                var chart = AppSession.Ctl<ComboBox>(f, "cboChart");
                chart.SelectedIndex = -1;                                                 // a slip: no account, nothing is posted
                // Without an account, posting shows no message and posts nothing; the next post
                // runs with 3100.
                Assert.Empty(AppSession.Answer(() => Click(f, "btnPost_Click")));
                JALRABEXCombobox.SetSelectedValue(chart, "3100");
                Assert.Equal(new[] { "Posting Completed" }, AppSession.Answer(() => Click(f, "btnPost_Click")));
            }
            // The adjustment document number is XA followed by today's year, month and day.
            string xa = "XA" + DateTime.Now.ToString("yyyyMMdd");
            // After posting, the invoice's debtors balance is zero.
            Assert.Equal(0m, Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGLSummary WHERE sChartCode = '1100' AND sGLRef_2 = '" + iv + "'"));
            // 3100 takes the removed residue with the same sign, so a −5.00 left on 1100 also nets
            // −5.00 on 3100.
            Assert.Equal(left, Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGL WHERE sDocuType = 'XA' AND sDocuNum = '" + xa + "' AND sChartCode = '3100'"));
        }
            [Fact]
        public void UnbilledInventoryClearsWhatTheInvoiceLeftOnTheReceipt()
        {
            Start();
            string ro = Document<frmRO>("V001", "PART", 5m, 10m, "jalrabexRO", "sRONum");   // 50 USD at 1.30: unbilled 65.00
            // The supplier's invoice for the receipt, at 1.40 (70.00).
            using (var f = Open<frmSI>())
            {
                Click(f, "btnNew_Click");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBP"), "V001");
                Click(f, "btnImport_Click");
                var imp = AppSession.Ctl<ucDocuImportNew>(f, "ucImport");
                AppSession.Ctl<ListBox>(imp, "lstType").SelectedIndex = 0;   // Receive Order
                var docs = AppSession.Ctl<ListBox>(imp, "lstDocu");
                // Single throws unless exactly one listed document's text contains the receive
                // order number.
                docs.SelectedItem = docs.Items.Cast<object>().Single(i => i.ToString().Contains(ro));
                Click(imp, "btnImportDetails_Click");
                var rate = AppSession.Ctl<TextBox>(f, "txtExchange");
                // Enter, the new text, then Leave, as focus passing through the box would do, so
                // the form reacts to the changed rate.
                Click(f, "txtExchange_Enter");
                rate.Text = "1.4";
                Click(f, "txtExchange_Leave");
                Assert.Empty(AppSession.Answer(() => Click(f, "btnSave_Click")));
            }
            List<string> said;
            using (var f = Open<frmUnbill>())
            {
                // Generate lists the postable unbilled differences. The one row expected is 1310
                // for the receive order at 5.00, that is 50 USD at 1.40 (70.00) less the 65.00
                // booked at 1.30.
                Click(f, "btnGenerate_Click");
                var g = AppSession.Ctl<DataGridView>(f, "grdPostable");
                Assert.Equal(new[] { "1310|" + ro + "|5.00" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["UnbillAcc"].Value + "|" + r.Cells["UnbillDocu"].Value + "|" + JALRABEXConvert.ToDecimal(r.Cells["UnbillAmt"].Value).ToString("0.00")));
                // The first post, with no account chosen, is refused with a warning; the second,
                // with 3100, asks for confirmation and posts.
                said = AppSession.Answer(() => Click(f, "btnPost_Click"));            // a slip: no posting account
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboChart"), "3100");
                said.AddRange(AppSession.Answer(() => Click(f, "btnPost_Click")));
            }
            Assert.Equal(new[] { "Posting A/C not selected", "Confirm POST Unbill?", "Post Done!" }, said);
            DataTable ub = Q("SELECT sChartCode, isGLDebit, nGLAAmt, sGLRef_5 FROM jalrabexGL WHERE sDocuType = 'UB' ORDER BY sChartCode");
            // The UB lines, ordered by chart code: 1310 credited 5.00 with the receive order in
            // sGLRef_5, and 3100 debited 5.00 with an empty reference.
            Assert.Equal(new[] { "1310 C 5.00 " + ro, "3100 D 5.00 " }, ub.Rows.Cast<DataRow>().Select(r => r[0] + (Convert.ToBoolean(r[1]) ? " D " : " C ") + Convert.ToDecimal(r[2]).ToString("0.00") + " " + r[3]));
            // Once cleared, the unbilled account's balance for the receive order is zero.
            Assert.Equal(0m, Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGLSummary WHERE sChartCode = '1310' AND sGLRef_5 = '" + ro + "'"));
        }
            [Fact]
        public void PostDateAdjustmentTakesAnEditedJournalsOldLinesBackToTheirDate()
        {
            Start();
            // The current lock row is read first so the finally block can put it back.
            var jan1 = new DateTime(DateTime.Now.Year, 1, 1);
            DataRow lockRow = Q("SELECT dtCloseDate, iType FROM jalrabexPeriodControl").Rows[0];
            // The period locked to 1 January, postings into it moved to today (lock type 2), as the period lock register leaves it.
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexPeriodControl SET dtCloseDate = '" + jan1.ToString("yyyy-MM-dd") + "', iType = 2");
            // The lock is written straight to the table, so the period-control buffer is refreshed
            // for the journal form to see it.
            CurrentAccess.buffer.bfPeriodControl.Refresh();
            string num;
            try
            {
                using (var je = Open<frmJE>())
                {
                    Click(je, "btnNew_Click");
                    // Dated 1 January, on the close date itself, so under lock type 2 its lines
                    // are posted today; the check below reads the latest post date.
                    AppSession.Ctl<DateTimePicker>(je, "dtpDate").Value = jan1;
                    Type(je, "grdDetail", 0, "DetailChart", "1000");
                    Type(je, "grdDetail", 0, "DetailDebit", "20");
                    Type(je, "grdDetail", 1, "DetailChart", "4000");
                    Type(je, "grdDetail", 1, "DetailCredit", "20");
                    AppSession.Answer(() => Click(je, "btnSave_Click"));
                    // The journal just saved is the one with the highest id.
                    num = Q("SELECT sJENum FROM jalrabexJE ORDER BY iJE_id DESC").Rows[0][0].ToString();
                    Assert.Equal(DateTime.Now.Date, Convert.ToDateTime(Q("SELECT MAX(dtGLPostDate) FROM jalrabexGL WHERE sDocuNum = '" + num + "'").Rows[0][0]).Date);
                    // The lock lifted, the journal edited: the new version posts on its own date.
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexPeriodControl SET dtCloseDate = '1900-01-01'");
                    CurrentAccess.buffer.bfPeriodControl.Refresh();
                    // Editing the saved journal produces a new version of its GL lines.
                    Click(je, "btnEdit_Click");
                    Type(je, "grdDetail", 0, "DetailDebit", "25");
                    Type(je, "grdDetail", 1, "DetailCredit", "25");
                    AppSession.Answer(() => Click(je, "btnSave_Click"));
                }
            }
            finally
            {
                // The saved lock date and type are restored whether or not the steps above fail,
                // so no other fact runs with the period locked.
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexPeriodControl SET dtCloseDate = '" + Convert.ToDateTime(lockRow[0]).ToString("yyyy-MM-dd") + "', iType = " + JALRABEXConvert.ToInt32(lockRow[1]));
                CurrentAccess.buffer.bfPeriodControl.Refresh();
            }
            // The adjustment window lists GL documents awaiting a post-date adjustment. The
            // journal is listed before Adjust and gone after it.
            using (var f = Open<frmGLPostDateAdjustment>())
            {
                var g = AppSession.Ctl<DataGridView>(f, "grdGL");
                Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells["GLDocument"].Value + "" == num);
                AppSession.Answer(() => Click(f, "btnAdjust_Click"));
                Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => r.Cells["GLDocument"].Value + "" == num);
            }
            // The first version's lines (posted today) now stand on their date; the latest version is left as it is.
            Assert.Equal(0, Q("SELECT * FROM jalrabexGL WHERE sDocuNum = '" + num + "' AND iGLVersion = 1 AND dtGLPostDate <> dtGLDate").Rows.Count);
            // The bank summary for the journal holds 25, the edited amount alone, not 20 + 25.
            Assert.Equal(25m, Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGLSummary WHERE sDocuNum = '" + num + "' AND sChartCode = '1000'"));
        }
            /// <summary>
            /// Lines renders a document's GL lines ordered by chart code as "chart D|C
            /// foreign/local", joined by commas, for example "1100 D 100.00/130.00".
            /// </summary>
            static string Lines(string sType, string sNum)
        {
            return string.Join(", ", Q("SELECT sChartCode, isGLDebit, nGLTAmt, nGLAAmt FROM jalrabexGL WHERE sDocuType = '" + sType + "' AND sDocuNum = '" + sNum + "' ORDER BY sChartCode").Rows.Cast<DataRow>()
                .Select(r => r[0] + (Convert.ToBoolean(r[1]) ? " D " : " C ") + Convert.ToDecimal(r[2]).ToString("0.00") + "/" + Convert.ToDecimal(r[3]).ToString("0.00")));
        }

        [Fact]
        public void OpeningInvoiceAndSupplierInvoicePostAgainstTheAdjustmentAccount()
        {
            Start();
            // An opening invoice saved with no customer must be refused with a message and then
            // undone.
            using (var f = Open<frmOpenIV>())
            {
                Click(f, "btnNew_Click");
                Type(f, "grdDetail", 0, "DetailItem", "WIDGET");
                Type(f, "grdDetail", 0, "DetailQty", 2m);
                var said = AppSession.Answer(() => Click(f, "btnSave_Click"));         // a slip: no customer
                Assert.NotEmpty(said);
                AppSession.Answer(() => Click(f, "btnUndo_Click"));
            }
            Assert.Equal(0, Q("SELECT * FROM jalrabexIV WHERE isIVOpen = 1").Rows.Count);
            string oi = Document<frmOpenIV>("C001", "WIDGET", 2m, 50m, "jalrabexIV", "sIVNum");
            // 2 × 50 = 100 USD, 130.00 local: debtors debited and the adjustment account 6100 set
            // in Start credited, under type OI.
            Assert.Equal("1100 D 100.00/130.00, 6100 C 100.00/130.00", Lines("OI", oi));
            string os = Document<frmOpenSI>("V001", "PART", 4m, 10m, "jalrabexSI", "sSINum");
            // 4 × 10 = 40 USD, 52.00 local: creditors credited and 6100 debited, under type OS.
            Assert.Equal("2200 C 40.00/52.00, 6100 D 40.00/52.00", Lines("OS", os));
        }

        // Each opening supplier invoice takes the next number of the run (SIBL.tranOpenInsert moves the counter).
        [Fact]
        public void OpeningSupplierInvoicesTakeTheirOwnNumbers()
        {
            Start();
            // Two identical opening supplier invoices must come back with different numbers.
            string first = Document<frmOpenSI>("V001", "PART", 1m, 10m, "jalrabexSI", "sSINum");
            Assert.NotEqual(first, Document<frmOpenSI>("V001", "PART", 1m, 10m, "jalrabexSI", "sSINum"));
        }
            [Fact]
        public void OpeningStockLinesAreCheckedAndOpenItemsCleared()
        {
            Start();
            // Opening stock rows from other facts may already exist, so the count is taken first
            // and later compared against it.
            int before = Q("SELECT * FROM jalrabexSA WHERE isSAOpen = 1").Rows.Count;
            using (var f = Open<frmOpenSA>())
            {
                Click(f, "btnNew_Click");
                // A line with quantity and price but no item must be refused without writing any
                // opening stock row.
                AppSession.Ctl<RadioButton>(f, "radMulti").Checked = true;
                Type(f, "grdDetail", 0, "DetailQty", "3");                   // a slip: a line without its item
                Type(f, "grdDetail", 0, "DetailPrice", "4");
                Assert.NotEmpty(AppSession.Answer(() => Click(f, "btnSave_Click")));
                Assert.Equal(before, Q("SELECT * FROM jalrabexSA WHERE isSAOpen = 1").Rows.Count);
                // With items and warehouses filled in, the two lines become two opening stock
                // rows. Stock account 1200 is debited 3 × 4 + 2 × 5 = 12 + 10 = 22 under type OA.
                Type(f, "grdDetail", 0, "DetailItem", "PART");
                Type(f, "grdDetail", 0, "DetailWarehouse", "WH1");
                Type(f, "grdDetail", 1, "DetailItem", "WIDGET");
                Type(f, "grdDetail", 1, "DetailQty", "2");
                Type(f, "grdDetail", 1, "DetailPrice", "5");
                Type(f, "grdDetail", 1, "DetailWarehouse", "WH1");
                Assert.Empty(AppSession.Answer(() => Click(f, "btnSave_Click")));
            }
            Assert.Equal(before + 2, Q("SELECT * FROM jalrabexSA WHERE isSAOpen = 1").Rows.Count);
            Assert.Equal(22m, Num("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGL WHERE sDocuType = 'OA' AND sChartCode = '1200'"));
            // The opening check shows the stock lines and their total apart from the adjustment account.
            using (var f = Open<frmOpenCheck>())
            {
                // The opening check lists both stock lines and their 22 total.
                Assert.Equal(2, AppSession.Ctl<DataGridView>(f, "grdSA").Rows.Count);
                Assert.Equal(22m, JALRABEXConvert.ToDecimal(AppSession.Ctl<TextBox>(f, "txtSA").Text));
            }
            // Open items left from earlier years: one ticked and deleted.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexOpenItem (iOpenItem_id, sCompanyCode, sChartCode, isDebit, dtGLPostDate, dtGLDate, sDocuType, sDocuNum, sCurrencyCode, nTAmt, nAAmt) VALUES (1, '" + AppSession.CompanyCode + "', '1000', 1, '2020-01-01', '2020-01-01', 'JE', 'JE.OLD1', 'SGD', 10, 10), (2, '" + AppSession.CompanyCode + "', '1000', 0, '2020-02-01', '2020-02-01', 'JE', 'JE.OLD2', 'SGD', 4, 4)");
            // The two rows inserted just before, earlier-year bank items, are listed in document
            // order. Ticking Delete on the first and running Update removes it from the grid and
            // from jalrabexOpenItem.
            using (var f = Open<frmOpenItem>())
            {
                var g = AppSession.Ctl<DataGridView>(f, "grdOpenItem");
                Assert.Equal(new[] { "JE.OLD1", "JE.OLD2" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DetailDocument"].Value + ""));
                g.Rows[0].Cells["DetailDelete"].Value = true;
                Click(f, "btnUpdate_Click");
                Assert.Equal(new[] { "JE.OLD2" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DetailDocument"].Value + ""));
            }
            Assert.Equal("JE.OLD2", Q("SELECT sDocuNum FROM jalrabexOpenItem").Rows[0][0]);
        }
            [Fact]
        public void PayrollImportPostsAPayDayFileAsOneJournal()
        {
            Start();
            // The PayDay settings, as Default Setting saves them: currency, journal subject, the journal number run.
            string run = Q("SELECT sNumName FROM jalrabexDocuNum WHERE sNumType = 'JE'").Rows[0][0].ToString();
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexDefault SET sSOAOtherProperties = '<PayDay><PayDayCurrency>SGD</PayDayCurrency><PayDaySubject>Payroll</PayDaySubject><PayDayDocuNum>" + run + "</PayDayDocuNum></PayDay>' WHERE sCompanyCode = '" + AppSession.CompanyCode + "'");
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ledger_payday");
            System.IO.Directory.CreateDirectory(dir);
            string bad = System.IO.Path.Combine(dir, "bad.txt"), good = System.IO.Path.Combine(dir, "dec.txt");
            // Type-1 header lines carry the reference; type-2 lines carry account and amounts. The
            // bad file nets 1500 − 1400 = 100 and does not balance. The good file nets to zero,
            // and its quoted description contains a comma that must survive loading.
            System.IO.File.WriteAllLines(bad, new[] { "1,PD,DEMO,20261231,1,DEC-BAD", "2,PD,DEMO,1,6200,1500.00,1500.00,Salaries", "2,PD,DEMO,2,1000,-1400.00,-1400.00,Net pay" });
            System.IO.File.WriteAllLines(good, new[] { "1,PD,DEMO,20261231,1,DEC", "2,PD,DEMO,1,6200,1500.00,1500.00,\"Salaries, December\"", "2,PD,DEMO,2,1000,-1500.00,-1500.00,Net pay" });
            List<string> said;
            using (var f = Open<frmPayrollImport>())
            {
                var import = AppSession.Ctl<Button>(f, "btnImport");
                AppSession.Ctl<RadioButton>(f, "radPayday").Checked = true;
                AppSession.Ctl<TextBox>(f, "txtLocation").Text = bad;      // a slip: the file does not balance
                said = AppSession.Answer(() => Click(f, "btnLoad_Click"));
                // After the unbalanced load the Import button stays disabled; after the balanced
                // one it is enabled.
                Assert.False(import.Enabled);
                AppSession.Ctl<TextBox>(f, "txtLocation").Text = good;
                said.AddRange(AppSession.Answer(() => Click(f, "btnLoad_Click")));
                Assert.True(import.Enabled);
                said.AddRange(AppSession.Answer(() => Click(f, "btnImport_Click")));
                // Importing the same file a second time is refused with a message.
                said.AddRange(AppSession.Answer(() => Click(f, "btnImport_Click")));   // the same file again
            }
            Assert.Equal(new[] { "Entry is not balance", "Import Completed", "Data has already been imported" }, said);
            // The journal subject is the configured subject, " - ", then the header's reference
            // DEC.
            DataTable je = Q("SELECT sJENum FROM jalrabexJE WHERE sJESubject = 'Payroll - DEC'");
            Assert.Equal(1, je.Rows.Count);
            // The negative amount posts as a 1500 credit on 1000 and the positive one as a 1500
            // debit on 6200.
            Assert.Equal("1000 C 1500.00/1500.00, 6200 D 1500.00/1500.00", Lines("JE", je.Rows[0][0].ToString()));
            // The quoted field keeps its comma in the GL description.
            Assert.Equal("Salaries, December", Q("SELECT sGLDescription FROM jalrabexGL WHERE sDocuNum = '" + je.Rows[0][0] + "' AND sChartCode = '6200'").Rows[0][0]);
        }
            [Fact]
        public void PayrollImportTakesACsvFileAndItsAccountIsPickedFromTheChart()
        {
            Start();
            string run = Q("SELECT sNumName FROM jalrabexDocuNum WHERE sNumType = 'JE'").Rows[0][0].ToString();
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexDefault SET sSOAOtherProperties = '<PayDay><PayDayCurrency>SGD</PayDayCurrency><PayDaySubject>Payroll</PayDaySubject><PayDayDocuNum>" + run + "</PayDayDocuNum></PayDay>' WHERE sCompanyCode = '" + AppSession.CompanyCode + "'");
            string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ledger_pay_jan.csv");
            // Going by the expected journal, the first line's 200 sits in its third and fifth
            // fields and becomes a 6200 debit; the second line's 200 sits in the fourth and sixth
            // and becomes a 1000 credit.
            System.IO.File.WriteAllLines(csv, new[] { "6200,Bonus,200,0,200,0,SGD,1,", "1000,Bonus paid,0,200,0,200,SGD,1," });
            var said = new List<string>();
            using (var f = Open<frmPayrollImport>())
            {
                AppSession.Ctl<RadioButton>(f, "radDefault").Checked = true;
                // The outstanding account picked from the chart: OK with none chosen is refused, then 1000.
                said.AddRange(AppSession.Answer(() => AppSession.Call(f, "txtOutstandingAcc_MouseDoubleClick", null, null), dlg =>
                {
                    if (!(dlg is frmChartDialog)) return false;
                    said.AddRange(AppSession.Answer(() => Click(dlg, "btnOK_Click")));
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(dlg, "cboChart"), "1000");
                    Click(dlg, "btnOK_Click");
                    return true;
                }));
                Assert.Equal("1000", AppSession.Ctl<TextBox>(f, "txtOutstandingAcc").Text);
                AppSession.Ctl<TextBox>(f, "txtLocation").Text = csv;
                Click(f, "btnLoad_Click");
                said.AddRange(AppSession.Answer(() => Click(f, "btnImport_Click")));
            }
            Assert.Equal(new[] { "No account is selected", "Import Completed" }, said);
            // With a CSV file the subject takes the file name without its extension after "Payroll
            // - ".
            string num = Q("SELECT sJENum FROM jalrabexJE WHERE sJESubject = 'Payroll - ledger_pay_jan'").Rows[0][0].ToString();
            Assert.Equal("1000 C 200.00/200.00, 6200 D 200.00/200.00", Lines("JE", num));
        }

        [Fact]
        public void PayrollImportFailingBeforeThePostingGivesTheDatabaseTokenBack()
        {
            Start();
            string run = Q("SELECT sNumName FROM jalrabexDocuNum WHERE sNumType = 'JE'").Rows[0][0].ToString();
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexDefault SET sSOAOtherProperties = '<PayDay><PayDayCurrency>SGD</PayDayCurrency><PayDaySubject>Payroll</PayDaySubject><PayDayDocuNum>" + run + "</PayDayDocuNum></PayDay>' WHERE sCompanyCode = '" + AppSession.CompanyCode + "'");
            string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ledger_pay_huge.csv");
            // A slip: a debit at the largest amount a decimal holds, so Debit - Credit overflows while the lines are built.
            System.IO.File.WriteAllLines(csv, new[] { "6200,Bonus,79228162514264337593543950335,-1,0,0,SGD,1," });
            List<string> said;
            using (var f = Open<frmPayrollImport>())
            {
                AppSession.Ctl<RadioButton>(f, "radDefault").Checked = true;
                AppSession.Ctl<TextBox>(f, "txtLocation").Text = csv;
                Click(f, "btnLoad_Click");
                // An exception out of the click is shown by WinForms' own dialog, after which the user goes on.
                said = AppSession.Answer(() => Record.Exception(() => Click(f, "btnImport_Click")));
            }
            Assert.Null(CurrentAccess.DataBaseToken.sqlConnection);   // the token's connection closed: other users may import
            Assert.Equal(new[] { "Value was either too large or too small for a Decimal." }, said);
        }
            /// <summary>Runs act and returns the table the print window's ReportViewer was given (the window is closed).</summary>
        static DataTable Printed(Action act)
        {
            // Printed polls every 200 ms for a modal JALRABEXPrint. Ticks keep firing inside the
            // print window's modal loop, so the timer can read the window's first data source and
            // close it. It returns null if no print window with pages appeared.
            DataTable dt = null;
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // The open forms are copied to a list before any is closed, because closing a form
                // changes Application.OpenForms during the loop.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x is JALRABEXPrint).ToList())
                {
                    var rv = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(m, "reportViewer");
                    // The table is taken only when the report rendered at least one page.
                    if (rv.GetTotalPages() > 0) dt = (DataTable)rv.LocalReport.DataSources[0].Value;
                    m.Close();
                }
            };
            t.Start();
            // The timer is stopped and disposed even when the action throws, so it cannot close
            // print windows opened by later facts.
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return dt;
        }

        [Fact]
        public void BatchEnvelopesPrintTheChosenCustomersAddresses()
        {
            Start();
            System.IO.Directory.CreateDirectory(CurrentAccess.sConfigPath + "/Reports");   // the layouts folder of an installation, where the envelope layout is written
            // One HQ location with an address for each customer, with the location buffer
            // refreshed so the selection window lists both.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBPLocation (iBPLocation_id, sBPCode, sBPLocationCode, sBPLocationName, sBPLocationAddr1, sBPLocationAddr2, sBPLocationAttn, iConcurrency_id) VALUES (1, 'C001', 'HQ', 'Head Office', '1 Alpha Road', 'Singapore 100001', 'Ann', 1), (2, 'C002', 'HQ', 'Head Office', '2 Beta Street', 'Singapore 200002', 'Ben', 1)");
            CurrentAccess.buffer.bfBPLocation.Refresh();
            // The envelope register saves a layout with code DL for the print to use.
            using (var reg = Open<frmEnvelopeRegNew>())   // the envelope layout, as the register saves it
            {
                Click(reg, "btnNew_Click");
                AppSession.Ctl<TextBox>(reg, "txtCode").Text = "DL";
                AppSession.Answer(() => Click(reg, "btnSave_Click"));
            }
            List<string> said;
            DataTable dt;
            using (var f = Open<frmBatchPrintEnv>())
            {
                // The selection window is hosted in the batch form as its "frm" control. Refresh
                // finds both customers, and Add copies the selected ones to the batch form's grid.
                var sel = AppSession.Ctl<frmBatchPrintEnvSelection>(f, "frm");
                Click(sel, "btnRefresh_Click");
                var found = AppSession.Ctl<DataGridView>(sel, "grdContact");
                Assert.Equal(2, found.Rows.Count);
                found.SelectAll();
                Click(sel, "btnAdd_Click");
                var chosen = AppSession.Ctl<DataGridView>(f, "grdContact");
                chosen.SelectAll();
                var env = AppSession.Ctl<ComboBox>(f, "cboEnvelope");
                env.SelectedIndex = -1;                                                   // a slip: no envelope chosen
                said = AppSession.Answer(() => Click(f, "btnPrint_Click"));
                // The envelope combo's value is the numeric envelope id, looked up by code DL.
                JALRABEXCombobox.SetSelectedValue(env, Convert.ToInt32(Q("SELECT iEnvelope_id FROM jalrabexEnvelope WHERE sEnvelopeCode = 'DL'").Rows[0][0]));
                dt = Printed(() => Click(f, "btnPrint_Click"));
                f.Close();                                                                  // its selection window with it
            }
            Assert.Equal(new[] { "No envelope is selected" }, said);
            // One printed row per chosen customer, with each address somewhere in its fields.
            Assert.Equal(2, dt.Rows.Count);
            string text = string.Join("|", dt.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray.Select(x => x + "")));
            Assert.Contains("1 Alpha Road", text);
            Assert.Contains("2 Beta Street", text);
        }

        /// <summary>The menu entry (Menu.xml) clicked in frmMenu: the form it opens.</summary>
        static Form Menu(string sCode)
        {
            // Menu finds the SubMenu row whose Code matches and calls frmMenu's label click with a
            // label named after the code. The label's tag is the code's first two characters and
            // the row's form name. The newest MDI child with that form name is returned. First
            // throws for an unknown code.
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == sCode);
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", new ToolStripLabel { Name = sCode, Tag = new List<string> { sCode.Substring(0, 2), row["Form"] + "" } }, EventArgs.Empty);
            Application.DoEvents();
            return CurrentApp.fMain.MdiChildren.Last(m => m.Name == row["Form"] + "");
        }

        /// <summary>Picks the rows of the selection window whose sCol is one of docs, and Add.</summary>
        static void Choose(Form sel, string sGrid, string sCol, string[] docs)
        {
            var g = AppSession.Ctl<DataGridView>(sel, sGrid);
            // Rows whose sCol value is in docs are selected and all others deselected before Add,
            // so earlier selections do not carry over.
            foreach (DataGridViewRow r in g.Rows) r.Selected = docs.Contains(r.Cells[sCol].Value + "");
            Click(sel, "btnAdd_Click");
        }

        [Fact]
        public void BatchDocumentsExportTheChosenInvoicesOnTheStandardLayout()
        {
            Start();
            // Two invoices: 1 × 10 = 10.00 for C001 and 3 × 10 = 30.00 for C002.
            string[] ivs = { Document<frmIV>("C001", "WIDGET", 1m, 10m, "jalrabexIV", "sIVNum"), Document<frmIV>("C002", "WIDGET", 3m, 10m, "jalrabexIV", "sIVNum") };
            // The second printed on letterhead, as Document Properties saves it to the invoice (Update ticked).
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexIV SET sIVDocuProperties = '<Properties><Layout>STD</Layout><Letterhead>True</Letterhead></Properties>' WHERE sIVNum = '" + ivs[1] + "'");
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ledger_batch");
            // The folder is emptied first so only this run's PDFs are read below.
            if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
            System.IO.Directory.CreateDirectory(dir);
            var opened = new List<string>();
            List<string> said;
            using (var f = Menu("AJBPD"))
            {
                // Printing with nothing listed opens no form and, since the messages end up as
                // only "Export Completed", shows no message either.
                said = AppSession.Answer(() => Click(f, "btnPrint_Click"), m => { opened.Add(m.Text); return false; });   // a slip: nothing listed yet
                Assert.Empty(opened);
                var sel = AppSession.Ctl<Form>(f, "frm");
                Click(sel, "btnRefresh_Click");
                Choose(sel, "grdDocu", "cDocument", ivs);
                var chosen = AppSession.Ctl<DataGridView>(f, "grdDocument");
                Assert.Equal(ivs, chosen.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cDocument"].Value + ""));
                chosen.SelectAll();
                // With both invoices selected, Print opens a form titled "Print". The callback
                // records it and returns false, and opened ends as exactly that one title.
                AppSession.Answer(() => Click(f, "btnPrint_Click"), m => { opened.Add(m.Text); return false; });   // the printer dialog, cancelled
                // The export's folder dialog gets the temp folder as its path and is accepted with
                // its OK button.
                said.AddRange(AppSession.Answer(() => Click(f, "btnExport_Click"), m =>
                {
                    ((FolderBrowserDialog)AppSession.Ctl<CommonDialog>(m, "owner")).SelectedPath = dir;
                    m.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return true;
                }));
                f.Close();                                                                  // its selection window with it
            }
            Assert.Equal(new[] { "Print" }, opened);
            Assert.Equal(new[] { "Export Completed" }, said);
            for (int i = 0; i < 2; i++)
            {
                // Code page 1252 maps each byte to one character, so the plain markers written in
                // the PDF can be searched as text.
                string pdf = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, ivs[i] + ".pdf"), System.Text.Encoding.GetEncoding(1252));
                Assert.Contains("|sDocuNum=" + ivs[i] + "|", pdf);
                Assert.Contains("(IVSTD)", pdf);
                Assert.Contains("(Hidden = " + (i == 0 ? "110" : "010") + ")", pdf);   // as the invoice's own print: letterhead hidden / printed, item images hidden
                // The totals match the two invoices: 10.00 and 30.00.
                Assert.Contains("|AmtTotal=" + (i == 0 ? "10.00" : "30.00") + "|", pdf);
                Assert.Contains("WIDGET", pdf);
            }
        }

        /// <summary>A miscellaneous payment voucher by cheque (mode CHQ) to payee for nAmt of salaries; its number.</summary>
        static string ChequeVoucher(string sPayee, decimal nAmt)
        {
            // ChequeVoucher saves a miscellaneous payment by cheque: mode CHQ, payee on voucher
            // and cheque, and one 6200 line for the amount. It returns the newest sRPNum by id.
            using (var f = Open<frmPV>())
            {
                Click(f, "btnNew_Click");
                AppSession.Ctl<RadioButton>(f, "radMisc").Checked = true;
                // Setting Checked from code does not run the form's click handler, so the handler
                // is called as well.
                Click(f, "radMisc_Click");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CHQ");
                AppSession.Ctl<TextBox>(f, "txtBP").Text = sPayee;
                AppSession.Ctl<TextBox>(f, "txtChqName").Text = sPayee;
                Type(f, "grdDetail2", 0, "DetailAccount", "6200");
                Type(f, "grdDetail2", 0, "DetailTAmt", nAmt);
                Assert.Empty(AppSession.Answer(() => Click(f, "btnSave_Click")));
            }
            return Q("SELECT sRPNum FROM jalrabexRP ORDER BY iRP_id DESC").Rows[0][0].ToString();
        }

        [Fact]
        public void BatchChequesPrintTheChosenVouchersOnThePlainLayout()
        {
            Start();
            if (Q("SELECT * FROM jalrabexMode WHERE sModeCode = 'CHQ'").Rows.Count == 0)   // a cheque mode on the SGD bank, as the mode register saves it
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexMode (iMode_id, sModeCode, sCompanyCode, sModeType, sModeDescription, sChartBank, isModeCheque, iConcurrency_id) VALUES (2, 'CHQ', '" + AppSession.CompanyCode + "', 'P', 'Cheque', '1000', 1, 1)");
            // The mode buffer is refreshed so the voucher and cheque forms see CHQ.
            CurrentAccess.buffer.bfMode.Refresh();
            string[] pvs = { ChequeVoucher("Payee A", 30m), ChequeVoucher("Payee B", 45.5m) };
            var opened = new List<string>();
            DataTable dt = null;
            using (var f = Menu("AJBPC"))
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CHQ");
                // Choosing mode CHQ selects the PLAIN cheque layout.
                Assert.Equal("PLAIN", JALRABEXCombobox.GetSelectedValueString(AppSession.Ctl<ComboBox>(f, "cboCheque")));
                // Printing with no cheque listed opens no form; opened stays empty.
                AppSession.Answer(() => Click(f, "btnPrint_Click"), m => { opened.Add(m.Text); return false; });   // a slip: no cheque listed yet
                Choose(AppSession.Ctl<Form>(f, "frm"), "grdCheque", "DtlVoucher", pvs);
                var chosen = AppSession.Ctl<DataGridView>(f, "grdCheque");
                Assert.Equal(2, chosen.Rows.Count);
                chosen.SelectAll();
                // Printing both vouchers raises no message. The callback takes the report's
                // dtCheque table and closes the preview.
                Assert.Empty(AppSession.Answer(() => Click(f, "btnPrint_Click"), m =>
                {
                    var rv = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(m, "reportViewer");
                    dt = (DataTable)rv.LocalReport.DataSources["dtCheque"].Value;
                    m.Close();
                    return true;
                }));
                f.Close();
            }
            Assert.Empty(opened);
            // The rows are sorted, so print order does not matter; amounts are compared as
            // two-decimal text.
            Assert.Equal(new[] { "Payee A 30.00", "Payee B 45.50" }, dt.Rows.Cast<DataRow>().Select(r => r["Payee1"] + " " + r["Amount"]).OrderBy(x => x));
        }
    }
}
