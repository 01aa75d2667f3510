/*
 * Drives the ledger forms as a user would, against one database that all tests in the class share.
 * Start builds that database, the main window, the side menu and the master rows once, and each
 * test calls it first. The helpers open a form, fill its grid by calling the handlers a typing
 * user fires, and click New or Save through the form base's private handlers, while a timer
 * answers any message box. Results are read back with SQL, so tests count rows before and after,
 * or take the newest document, rather than assume empty tables.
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
    /// <summary>Ledger jobs through their forms, opened as frmMenu opens them, on one database.</summary>
    public class LedgerJobsTests
    {
        /// <summary>
        /// Serialises Start so that the shared setup is built once; started records that it
        /// finished, since running the INSERTs again would reuse the same fixed ids.
        /// </summary>
        static readonly object gate = new object();
        static bool started;

        /// <summary>
        /// Only the first call does work, so later tests see whatever rows earlier tests saved.
        /// </summary>
        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("ledger_jobs");
                // The main window and side menu the forms talk to, as frmMain and DisplayMenu leave them (start-up already done).
                CurrentApp.fMain = new frmMain();
                // CreateDelegate binds a handler to this frmMain instance's Form_Load; removing it
                // detaches the form's own Load handler, so Show below does not run that start-up
                // logic again.
                CurrentApp.fMain.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), CurrentApp.fMain, "Form_Load");
                CurrentApp.fMain.Show();
                // Open and the closing test take CurrentApp.fMain as MdiParent, so it must be set
                // and shown before any document form opens.
                CurrentApp.fMenu = new frmMenu { MdiParent = CurrentApp.fMain, Dock = DockStyle.Left };
                CurrentApp.fMenu.Show();
                // Test data as the registers would leave it: a petty-cash bank account, an expense account, a cash mode.
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (10, '1000', '90', 'Petty Cash', 'SGD', 0, 0, 1)");
                // Chart 6200 is the expense account the petty-cash lines post to; chart 1000 above
                // is the bank that mode CASH names in sChartBank.
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (11, '6200', '40', 'Transport', 'SGD', 0, 0, 1)");
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexMode (iMode_id, sModeCode, sCompanyCode, sModeType, sModeDescription, sChartBank, isModeCheque, iConcurrency_id) VALUES (1, 'CASH', '" + AppSession.CompanyCode + "', 'C', 'Cash', '1000', 0, 1)");
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (12, '1200', '10', 'Stock', 'SGD', 0, 0, 1)");
                // Item group GEN names chart 1200 as its stock account, which the stock-adjustment
                // test expects debited.
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupType, isItemGroupPriority, iConcurrency_id) VALUES (1, 'GEN', 'General', 1, '6100', '1200', 'STK', 0, 1)");
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'A100', 'Widget', 1)");
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + AppSession.CompanyCode + "', 'A100', 'GEN', 'PCS', 0, 5, 8, 0, 1)");
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexWarehouse (iWarehouse_id, sWarehouseCode, sWarehouseDescription, iConcurrency_id) VALUES (1, 'MAIN', 'Main', 1)");
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexAdjustment (iAdj_id, sAdjCode, sAdjDescription, sAdjChart, sAdjType, iConcurrency_id) VALUES (1, 'IN', 'Stock in', '6100', 'NEW', 1)");
                // The opening-adjustment account, as Company Account Setting sets it (frmMenu opens no frmOpen* form without it).
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexCompany SET sChartAdjustment = '6100'");
                // The rows were inserted straight into the tables, so each public field of
                // JALRABEXBuffer is cast to JALRABEXBufferItem and refreshed to reload them; the
                // null-conditional skips fields that hold null.
                foreach (var fld in typeof(JALRABEXBuffer).GetFields())
                    ((JALRABEXBufferItem)fld.GetValue(CurrentAccess.buffer))?.Refresh();
                // Read after the refresh so that the company row carries the sChartAdjustment
                // value just written.
                CurrentAccess.drCompany = CurrentAccess.buffer.bfCompany.getRowByPK(AppSession.CompanyCode);
                started = true;
            }
        }

        /// <summary>Answers every message box with Yes/OK, as a user clicking it, and keeps its text.</summary>
        static List<string> AnswerMessages(Action act)
        {
            var seen = new List<string>();
            // The Windows Forms timer ticks on the UI thread while act runs there synchronously; a
            // modal dialog's own message loop keeps pumping those ticks, which is how the handler
            // closes a box that act is blocked on.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The open forms are copied to a list first because closing one inside the loop
                // changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal)
                    {
                        // A message form's private msgbox_text field is read when it exists,
                        // otherwise the window title, so the list holds texts such as "Amount not
                        // balance!" in the order they appeared.
                        seen.Add(Convert.ToString(f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f) ?? f.Text));
                        // DialogResult is set before Close so that the ShowDialog call inside the
                        // form under test returns Yes.
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
            };
            t.Start();
            // The timer stops in finally even when act throws, so it cannot close dialogs opened
            // by a later step.
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        /// <summary>frmMenu's default case: an MDI child of the main window, then New.</summary>
        static T Open<T>() where T : Form, new()
        {
            var f = new T { MdiParent = CurrentApp.fMain };
            f.Show();
            Base(f, "btnNew_Click");
            return f;
        }

        /// <summary>A button of the form base (New, Save) clicked.</summary>
        static void Base(Form f, string sHandler)
        {
            // The lookup is made on JALRABEXFormBase itself because these handlers are private
            // there, and reflection on the derived form type does not return a base class's
            // private methods; no sender button is passed.
            typeof(JALRABEXFormBase).GetMethod(sHandler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A cell typed in by the user: value, then the grid's CellValueChanged and CellEndEdit handlers.</summary>
        static void Type(Form f, string sGrid, int iRow, string sCol, string sValue)
        {
            var g = AppSession.Ctl<DataGridView>(f, sGrid);
            // On the grid's trailing new-row placeholder, Rows.Add inserts a real row before it.
            // Example: on an empty grid, typing into row 0 adds row 0; typing into row 1 then
            // meets the placeholder again and adds another row.
            if (g.Rows[iRow].IsNewRow) g.Rows.Add();
            DataGridViewCell c = g.Rows[iRow].Cells[sCol];
            if (c is ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(c, sValue); else c.Value = sValue;
            // Both handlers are called in the order a user's edit fires them, so whatever the form
            // does on a value change has happened before its end-of-edit handler runs.
            AppSession.Call(f, sGrid + "_CellValueChanged", g, new DataGridViewCellEventArgs(c.ColumnIndex, iRow));
            AppSession.Call(f, sGrid + "_CellEndEdit", g, new DataGridViewCellEventArgs(c.ColumnIndex, iRow));
        }

        static DataTable Q(string sql) { return JALRABEXUtility.getDataTable(sql, false); }

        /// <summary>
        /// Reads the first cell of the first row, which suits single-value queries such as
        /// COUNT(*); a query returning no rows would throw here.
        /// </summary>
        static int Count(string sql) { return Convert.ToInt32(Q(sql).Rows[0][0]); }

        /// <summary>
        /// Lines of 100 debit on 1500 and 100 credit on 2500 balance, so Save should show no
        /// message and write one journal.
        /// </summary>
        [Fact]
        public void JournalEntryPostsBalancedLinesToGLAndSummary()
        {
            Start();
            // Counted first because earlier tests may already have saved journals in the shared
            // database.
            int before = Count("SELECT COUNT(*) FROM jalrabexJE");
            using (var f = Open<frmJE>())
            {
                Type(f, "grdDetail", 0, "DetailChart", "1500");
                Type(f, "grdDetail", 0, "DetailDebit", "100");
                Type(f, "grdDetail", 1, "DetailChart", "2500");
                Type(f, "grdDetail", 1, "DetailCredit", "100");
                var msgs = AnswerMessages(() => Base(f, "btnSave_Click"));
                Assert.Empty(msgs);
            }
            // Newest first by id, so row 0 holds the journal this test just saved.
            DataTable je = Q("SELECT sJENum FROM jalrabexJE ORDER BY iJE_id DESC");
            Assert.Equal(before + 1, je.Rows.Count);
            string num = je.Rows[0][0].ToString();
            // Ordered by chart code, so row 0 is the 1500 debit and row 1 is the 2500 credit of
            // 100.
            DataTable gl = Q("SELECT sChartCode, isGLDebit, nGLAAmt FROM jalrabexGL WHERE sDocuType = 'JE' AND sDocuNum = '" + num + "' ORDER BY sChartCode");
            Assert.Equal(2, gl.Rows.Count);
            Assert.Equal("1500", gl.Rows[0]["sChartCode"]);
            Assert.True(Convert.ToBoolean(gl.Rows[0]["isGLDebit"]));
            Assert.Equal(100m, Convert.ToDecimal(gl.Rows[1]["nGLAAmt"]));
            // Debits count as positive and credits as negative, so a balanced posting sums to 0 in
            // the summary: 100 − 100.
            Assert.Equal(0m, Convert.ToDecimal(Q("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGLSummary WHERE sDocuNum = '" + num + "'").Rows[0][0]));
        }

        [Fact]
        public void JournalEntryRefusesUnbalancedLines()
        {
            Start();
            int before = Count("SELECT COUNT(*) FROM jalrabexJE");
            List<string> msgs;
            using (var f = Open<frmJE>())
            {
                Type(f, "grdDetail", 0, "DetailChart", "1500");
                Type(f, "grdDetail", 0, "DetailDebit", "100");
                Type(f, "grdDetail", 1, "DetailChart", "2500");
                // 100 debit against 90 credit leaves 10 unbalanced, so Save must refuse.
                Type(f, "grdDetail", 1, "DetailCredit", "90");
                msgs = AnswerMessages(() => Base(f, "btnSave_Click"));
                AnswerMessages(() => Base(f, "btnUndo_Click"));   // the user gives up (leaves the form as it was for closing)
            }
            Assert.Contains("Amount not balance!", msgs);
            // An unchanged count shows that the refused save left no journal row behind.
            Assert.Equal(before, Count("SELECT COUNT(*) FROM jalrabexJE"));
        }

        [Fact]
        public void PettyCashPostsExpensesAgainstTheModeBank()
        {
            Start();
            string num;
            using (var f = Open<frmPC>())
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                AppSession.Ctl<TextBox>(f, "txtBP").Text = "Taxi Co";
                Type(f, "grdDetail", 0, "DetailAccount", "6200");
                Type(f, "grdDetail", 0, "DetailTAmt", "30");
                // The second line on the same account is added to the first by the GROUP BY below:
                // 30 + 12.50 = 42.50.
                Type(f, "grdDetail", 1, "DetailAccount", "6200");
                Type(f, "grdDetail", 1, "DetailTAmt", "12.50");
                Assert.Empty(AnswerMessages(() => Base(f, "btnSave_Click")));
            }
            DataTable pc = Q("SELECT sPCNum, sPCChartBank FROM jalrabexPC ORDER BY iPC_id DESC");
            num = pc.Rows[0]["sPCNum"].ToString();
            Assert.Equal("1000", pc.Rows[0]["sPCChartBank"]);
            // Grouped by chart and side and ordered by chart code, so row 0 is bank 1000 and row 1
            // is expense 6200, each with the voucher total.
            DataTable gl = Q("SELECT sChartCode, isGLDebit, SUM(nGLAAmt) AS n FROM jalrabexGL WHERE sDocuType = 'PC' AND sDocuNum = '" + num + "' GROUP BY sChartCode, isGLDebit ORDER BY sChartCode");
            Assert.Equal(2, gl.Rows.Count);
            Assert.Equal(42.50m, Convert.ToDecimal(gl.Rows[0]["n"]));   // 1000 credited
            Assert.False(Convert.ToBoolean(gl.Rows[0]["isGLDebit"]));
            Assert.Equal(42.50m, Convert.ToDecimal(gl.Rows[1]["n"]));   // 6200 debited
        }

        /// <summary>
        /// Saves a one-line CASH voucher on 6200 and returns the newest voucher number; callers
        /// must run Start first.
        /// </summary>
        static string PostPettyCash(decimal nAmt)
        {
            using (var f = Open<frmPC>())
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                Type(f, "grdDetail", 0, "DetailAccount", "6200");
                Type(f, "grdDetail", 0, "DetailTAmt", nAmt.ToString());
                Assert.Empty(AnswerMessages(() => Base(f, "btnSave_Click")));
            }
            return Q("SELECT sPCNum FROM jalrabexPC ORDER BY iPC_id DESC").Rows[0][0].ToString();
        }

        [Fact]
        public void StockAdjustmentBringsStockInAndPostsIt()
        {
            Start();
            using (var f = Open<frmSA>())
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboType"), "IN");
                AppSession.Ctl<TextBox>(f, "txtNewItem").Text = "A100";
                AppSession.Ctl<TextBox>(f, "txtQtyNew").Text = "10";
                AppSession.Ctl<TextBox>(f, "txtUnitNew").Text = "5";
                // Typed as quantity 10 × unit 5; this 50 is also the amount expected on the stock
                // debit below.
                AppSession.Ctl<TextBox>(f, "txtCostNew").Text = "50";
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "txtWarehouseNew"), "MAIN");
                Assert.Empty(AnswerMessages(() => Base(f, "btnSave_Click")));
            }
            string num = Q("SELECT sSANum FROM jalrabexSA ORDER BY iSA_id DESC").Rows[0][0].ToString();
            // Summed over every A100 stock row in MAIN, so it reads 10 only while no other test
            // moves that item into that warehouse.
            Assert.Equal(10m, Convert.ToDecimal(Q("SELECT SUM(nStockQty) FROM jalrabexStock WHERE sItemCode = 'A100' AND sWarehouseCode = 'MAIN'").Rows[0][0]));
            DataTable gl = Q("SELECT sChartCode, isGLDebit, nGLAAmt FROM jalrabexGL WHERE sDocuType = 'SA' AND sDocuNum = '" + num + "' ORDER BY sChartCode");
            // "1200" sorts before "6100", so row 0 is the stock account named by item group GEN.
            Assert.Equal(2, gl.Rows.Count);
            Assert.Equal("1200", gl.Rows[0]["sChartCode"]);          // stock debited at the cost
            Assert.True(Convert.ToBoolean(gl.Rows[0]["isGLDebit"]));
            Assert.Equal(50m, Convert.ToDecimal(gl.Rows[0]["nGLAAmt"]));
        }

        [Fact]
        public void BankReconciliationSavesThePresentedPayments()
        {
            Start();
            // A 7.00 payment on bank 1000; the reconciliation below is generated for the current
            // month and year and must list it as unpresented.
            string num = PostPettyCash(7m);
            using (var f = Open<frmReconNew>())
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBank"), "1000");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMonth"), DateTime.Now.Month);
                AppSession.Ctl<TextBox>(f, "txtYear").Text = DateTime.Now.Year.ToString();
                AppSession.Call(f, "btnGenerate_Click", null, EventArgs.Empty);
                var g = AppSession.Ctl<DataGridView>(f, "grdUnpresent");
                // First throws if the voucher is missing from the unpresented grid, failing the
                // test at that point.
                int row = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["UnpresentDocu"].Value) == num).Index;
                // Clicking the row's UnpresentPost cell takes the payment in as presented, after
                // which the withdrawal box shows its 7.00.
                AppSession.Call(f, "grdUnpresent_CellContentClick", g, new DataGridViewCellEventArgs(g.Columns["UnpresentPost"].Index, row));
                Assert.Equal("7.00", AppSession.Ctl<TextBox>(f, "txtWithdrawal").Text);
                // The current balance shows negatives in parentheses; rewriting "(7.00)" as
                // "-7.00" makes the typed exact balance equal the balance the form computed.
                AppSession.Ctl<TextBox>(f, "txtExact").Text = AppSession.Ctl<TextBox>(f, "txtCurrent").Text.Replace("(", "-").Replace(")", "");
                // Save's messages are answered but not checked; the query below is what proves the
                // save.
                AnswerMessages(() => Base(f, "btnSave_Click"));
            }
            DataTable dtl = Q("SELECT r.sReconBank, d.nAmt FROM jalrabexRecon r JOIN jalrabexReconDtl d ON d.sReconNum = r.sReconNum WHERE d.sDocuNum = '" + num + "'");
            Assert.Equal(1, dtl.Rows.Count);
            Assert.Equal("1000", dtl.Rows[0]["sReconBank"]);
            // The payment is stored with a negative sign, −7 for the 7.00 withdrawal.
            Assert.Equal(-7m, Convert.ToDecimal(dtl.Rows[0]["nAmt"]));
        }

        [Fact]
        public void YearEndClosingMovesProfitAndLossToTheClosingAccount()
        {
            Start();
            // A 20 expense on chart 6200 gives the closing a profit-and-loss balance to move.
            PostPettyCash(20m);
            // The period finalised and the closing account read anew, as after Company Account Setting.
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexPeriodControlDtl SET sStatus = 'F'");
            CurrentAccess.buffer.bfPeriodControl.Refresh();
            // Taken before closing: the net debit on 6200 over every summary row in the shared
            // database, including other tests' vouchers, is the amount the closing entry must
            // carry.
            decimal expense = Convert.ToDecimal(Q("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) FROM jalrabexGLSummary WHERE sChartCode = '6200'").Rows[0][0]);
            List<string> msgs;
            using (var f = new frmClosing { MdiParent = CurrentApp.fMain })
            {
                f.Show();
                AppSession.Ctl<ComboBox>(f, "cboPeriod").SelectedIndex = 0;
                AppSession.Call(f, "btnGenerate_Click", null, EventArgs.Empty);
                msgs = AnswerMessages(() => AppSession.Call(f, "btnPost_Click", null, EventArgs.Empty));
            }
            Assert.Contains("Post Done!", msgs);
            // Not filtered by document number, so the two-row check holds only while a single
            // year-end closing exists in the database.
            DataTable ye = Q("SELECT sChartCode, isGLDebit, nGLAAmt FROM jalrabexGL WHERE sDocuType = 'YE' ORDER BY sChartCode");
            Assert.Equal(2, ye.Rows.Count);
            Assert.Equal("6100", ye.Rows[0]["sChartCode"]);          // the period's closing account takes the expense
            Assert.Equal(expense, Convert.ToDecimal(ye.Rows[0]["nGLAAmt"]));
            // After posting, every 6200 summary row carries a year-end reference, so none is left
            // unclosed.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM jalrabexGLSummary WHERE sChartCode = '6200' AND sGLYERef IS NULL"));
        }

        [Fact]
        public void OpeningBalancesPostTheDifferenceToTheAdjustmentAccount()
        {
            Start();
            using (var f = Open<frmOpenJE>())
            {
                Type(f, "grdDetail", 0, "DetailChart", "1000");
                Type(f, "grdDetail", 0, "DetailDebit", "500");
                Type(f, "grdDetail", 1, "DetailChart", "2500");
                // 500 debit against 200 credit is left unbalanced on purpose; unlike frmJE, the
                // opening form must post the difference rather than refuse it.
                Type(f, "grdDetail", 1, "DetailCredit", "200");
                Assert.Empty(AnswerMessages(() => Base(f, "btnSave_Click")));
            }
            string num = Q("SELECT sJENum FROM jalrabexJE WHERE isJEOpen = 1 ORDER BY iJE_id DESC").Rows[0][0].ToString();
            DataTable adj = Q("SELECT isGLDebit, nGLAAmt FROM jalrabexGL WHERE sDocuType = 'OJ' AND sDocuNum = '" + num + "' AND sChartCode = '" + JALRABEXUtility.getGLAdjChartCode() + "'");
            Assert.Equal(1, adj.Rows.Count);
            Assert.False(Convert.ToBoolean(adj.Rows[0]["isGLDebit"]));
            // 500 − 200 = 300 surplus debit, balanced by a 300 credit on the adjustment chart.
            Assert.Equal(300m, Convert.ToDecimal(adj.Rows[0]["nGLAAmt"]));
        }

        // A saved voucher set in Document Properties to print on letterhead (and GST in local currency where offered):
        // the viewer's Hidden parameter as the other document forms give it (letterhead, item image, local).
        [Theory]
        [InlineData(typeof(frmPC), "011")]
        [InlineData(typeof(frmJE), "010")]
        [InlineData(typeof(frmOpenJE), "010")]
        public void DocumentSetToLetterheadPrintsItsLetterhead(Type form, string sHidden)
        {
            Start();
            // Activator is used because the form type is a runtime argument; the steps that follow
            // match Open: MDI child, shown, then New.
            using (var f = (Form)Activator.CreateInstance(form))
            {
                f.MdiParent = CurrentApp.fMain;
                f.Show();
                Base(f, "btnNew_Click");
                // A voucher needs a mode and one line, while the journals need a balanced pair,
                // here 10 debit and 10 credit.
                if (f is frmPC)
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboMode"), "CASH");
                    Type(f, "grdDetail", 0, "DetailAccount", "6200");
                    Type(f, "grdDetail", 0, "DetailTAmt", "10");
                }
                else
                {
                    Type(f, "grdDetail", 0, "DetailChart", "1500");
                    Type(f, "grdDetail", 0, "DetailDebit", "10");
                    Type(f, "grdDetail", 1, "DetailChart", "2500");
                    Type(f, "grdDetail", 1, "DetailCredit", "10");
                }
                Assert.Empty(AnswerMessages(() => Base(f, "btnSave_Click")));
                // AppSession.Answer hands the Document Properties dialog to this callback, which
                // ticks the boxes and clicks OK as a user would.
                AppSession.Answer(() => Base(f, "btnDocumentProperties_Click"), d =>
                {
                    AppSession.Ctl<CheckBox>(d, "chkLetterhead").Checked = true;
                    AppSession.Ctl<CheckBox>(d, "chkLocalGst").Checked = true;   // kept only where shown (not for journals)
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                });
                var rv = (Microsoft.Reporting.WinForms.ReportViewer)typeof(JALRABEXFormBase).GetField("reportViewer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                // The base form's viewer renders the saved document to Excel bytes, which are
                // searched as UTF-8 text for the Hidden parameter's value.
                Assert.Contains("Hidden = " + sHidden, System.Text.Encoding.UTF8.GetString(rv.LocalReport.Render("Excel")));
            }
        }

        [Fact]
        public void PettyCashWithoutModeIsNotSaved()
        {
            Start();
            int before = Count("SELECT COUNT(*) FROM jalrabexPC");
            List<string> msgs;
            using (var f = Open<frmPC>())
            {
                Type(f, "grdDetail", 0, "DetailAccount", "6200");
                Type(f, "grdDetail", 0, "DetailTAmt", "5");
                // No mode was chosen, so Save must show a message naming it and write no voucher.
                msgs = AnswerMessages(() => Base(f, "btnSave_Click"));
                AnswerMessages(() => Base(f, "btnUndo_Click"));   // the user gives up (leaves the form as it was for closing)
            }
            Assert.Contains(msgs, m => m.Contains("No Payment Mode Selected"));
            Assert.Equal(before, Count("SELECT COUNT(*) FROM jalrabexPC"));
        }
    }
}
