/*
 * Drives more of the application's setup registers end to end, as a user would. Each test opens a
 * register by its code with helpers imported statically from RegisterJobsTests, fills its
 * controls, presses its buttons, and checks the stored rows with SQL. Message boxes and other
 * modal forms are answered by a 100 ms timer. It closes them with queued answers and records their
 * text in shown, so a test can press a button that raises a dialog and then assert on what it
 * said. Licence modules are switched on per test by replacing the loaded licence XML through
 * reflection. Dispose closes the opened registers and reloads the stored licence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;
using static JALRABEX.Tests.Registers.RegisterJobsTests;

namespace JALRABEX.Tests.Registers
{
    /// <summary>
    /// xUnit builds this fixture once for the whole test class, so the session named "regm_jobs" is
    /// started before the first test and is shared by all of them.
    /// </summary>
    public class RegisterMoreSession
    {
        public RegisterMoreSession() { AppSession.Start("regm_jobs"); }
    }

    /// <summary>
    /// The remaining registers as a user does them (as RegisterJobsTests): opened through
    /// frmMenu's click handler, a mistake refused, two records saved, one found, edited, deleted.
    /// </summary>
    public class RegisterMoreTests : IClassFixture<RegisterMoreSession>, IDisposable
    {
        /// <summary>
        /// Every modal form the timer closes, as "title: message text", in the order it was closed;
        /// tests search it for the refusal text they expect.
        /// </summary>
        readonly List<string> shown = new List<string>();
        /// <summary>
        /// Answers handed out one per closed modal form, first queued first used; Delete queues Yes
        /// here for its confirmation.
        /// </summary>
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        /// <summary>
        /// Result given when the queue is empty: OK while tests run, No once Dispose starts.
        /// </summary>
        DialogResult otherwise = DialogResult.OK;
        /// <summary>
        /// Hook a test can set to handle a modal form itself; returning true keeps the timer from
        /// recording, answering or closing that form.
        /// </summary>
        Func<Form, bool> dialog = m => false;
        /// <summary>
        /// A WinForms timer ticks on the UI thread's message loop, including the loop ShowDialog
        /// runs, so a dialog opened inside a Press call still gets closed and the call returns.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };

        public RegisterMoreTests()
        {
            timer.Tick += (s, e) =>
            {
                // Only visible modal forms are touched, so open registers and a non-modal dialog
                // are left alone; ToList takes a snapshot because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m.Visible).ToList())
                {
                    if (dialog(m)) continue;
                    // msgbox_text is read from a private instance field by reflection; on a form
                    // without that field the null-conditional gives null and the entry is just
                    // "title: ".
                    shown.Add(m.Text + ": " + m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(m));
                    // Setting DialogResult before Close is what the code waiting on the dialog
                    // receives as the user's choice.
                    m.DialogResult = answers.Count > 0 ? answers.Dequeue() : otherwise;
                    m.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Queued answers are dropped and the default turned to No, so any question a register
            // asks while it is closed below is declined.
            answers.Clear();
            otherwise = DialogResult.No;
            // Every MDI child except the menu is closed so the next test opens fresh registers;
            // nothing is closed when the main form was never created.
            if (CurrentApp.fMain != null)
                foreach (Form f in CurrentApp.fMain.MdiChildren.Where(c => c != CurrentApp.fMenu)) f.Close();
            // Lets the close messages run while the timer can still answer any dialog they raise,
            // before the timer is disposed.
            Pump();
            timer.Dispose();
            // Reloads the stored licence, undoing whatever Licence set during the test.
            JALRABEXLicenseClient.LicenseData.LoadLicenseData();
        }

        // The licence as one with these modules reads (set in the test only; Dispose reads the stored one again).
        static void Licence(string sModules)
        {
            // Licence("<Price>Yes</Price>") gives the document
            // "<License><Price>Yes</Price></License>", so only the modules passed are present.
            var doc = new XmlDocument();
            doc.LoadXml("<License>" + sModules + "</License>");
            // Overwrites the private static mLicense of LicenseData by reflection; the change
            // lasts until Dispose reloads the stored licence.
            typeof(JALRABEXLicenseClient.LicenseData).GetField("mLicense", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, doc);
        }




        /// <summary>
        /// Overloads for combos keyed by text codes and by numbers, such as cboMonth set to 12 and
        /// cboReset to 1.
        /// </summary>
        static void Choose(Form f, string sCombo, string value) { JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, sCombo), value); }
        static void Choose(Form f, string sCombo, int value) { JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, sCombo), value); }

        static IEnumerable<string> Listed(Form f)
        {
            // Flattens every visible cell of every grdList row into text, row by row; a null value
            // becomes "" through the + "". An Assert.Equal against one name therefore also proves
            // that the filtered list shows exactly one visible cell.
            return AppSession.Ctl<DataGridView>(f, "grdList").Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.Value + ""));
        }

        // The search box: text typed, Search pressed.
        static void Find(Form f, string sText)
        {
            Type(f, "txtSearch", sText);
            Press(f, "btnSearch");
        }


        /// <summary>
        /// Yes is queued before Delete is pressed because the confirmation appears during the Press
        /// call and the timer answers it from the queue.
        /// </summary>
        void Delete(Form f, string sText)
        {
            Pick(f, sText);
            answers.Enqueue(DialogResult.Yes);
            Press(f, "btnDelete");
        }

        // Charts the groups post to, through the chart register.
        void Charts(params string[] codeCategory)
        {
            // Each argument is "code:category"; "1300:13" saves code 1300 in category 13 with the
            // description "Chart 1300".
            Form c = Open("SUCHT");
            foreach (string a in codeCategory)
            {
                string[] p = a.Split(':');
                // A code already in jalrabexChart is skipped, so tests that ask for the same
                // account in one database save it only once.
                if (Rows("SELECT * FROM jalrabexChart WHERE sChartCode = '" + p[0] + "'").Rows.Count > 0) continue;
                Press(c, "btnNew");
                Type(c, "txtCode", p[0]);
                Choose(c, "cboCategory", p[1]);
                Type(c, "txtDescription", "Chart " + p[0]);
                Press(c, "btnSave");
            }
            // The chart register is closed and its messages pumped before the caller opens the
            // next register.
            c.Close();
            Pump();
        }

        // An item of a service group, through the item register.
        void Item(string sCode, string sName)
        {
            // The service group SVC is created with only its code the first time an item is
            // needed; later calls find the row and reuse it.
            if (Rows("SELECT * FROM jalrabexItemGroup WHERE sItemGroupCode = 'SVC'").Rows.Count == 0)
            {
                Form g = Open("SUIGP");
                Press(g, "btnNew");
                Type(g, "txtCode", "SVC");
                Press(g, "btnSave");
                g.Close();
            }
            // Unlike Charts, an item is not checked for first; each item gets cost 1 and price 2,
            // and ItemPrices later reads that price back as "2.00".
            Form f = Open("SUITM");
            Press(f, "btnNew");
            Type(f, "txtCode", sCode);
            Type(f, "txtDescription", sName);
            Choose(f, "cboGroup", "SVC");
            Type(f, "txtCost", "1");
            Type(f, "txtPrice", "2");
            Press(f, "btnSave");
            f.Close();
            Pump();
        }

        // Item groups: an inventory group without its accounts refused; an inventory and a
        // service group saved, found, edited, deleted.
        [Fact]
        public void ItemGroups()
        {
            // Account 1300 in category 13 and account 4000 in category 40, used below as the stock
            // and cost accounts of the inventory group.
            Charts("1300:13", "4000:40");
            Form f = Open("SUIGP");
            Press(f, "btnNew");
            Type(f, "txtCode", "STK");
            Type(f, "txtDescription", "Stock items");
            AppSession.Ctl<RadioButton>(f, "radInventory").Checked = true;
            // An inventory group with no accounts chosen must be refused with a Mandatory message.
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Choose(f, "cboStock", "1300");
            Choose(f, "cboCost", "4000");
            Choose(f, "cboUnbill", "2500");
            Choose(f, "cboType", "WAC");
            Press(f, "btnSave");
            // LAB is left as the default kind, without radInventory, so it saves without any
            // accounts.
            Press(f, "btnNew");
            Type(f, "txtCode", "LAB");
            Type(f, "txtDescription", "Labour");
            Press(f, "btnSave");
            DataRow g = Rows("SELECT * FROM jalrabexItemGroup WHERE sItemGroupCode = 'STK'").Rows[0];
            // One row read back is compared as a whole: the inventory flag, stock account, cost
            // account and costing type.
            Assert.Equal(new object[] { true, "1300", "4000", "WAC" }, new[] { g["isItemGroupInventory"], g["sItemGroupStock"], g["sItemGroupCost"], g["sItemGroupType"] });
            // The register's print of the group picked: its accounts as the ReportViewer stand-in prints them.
            Pick(f, "STK");
            // The viewer's first data source must carry this exact name for the report to bind to
            // the group view.
            var viewer = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(f, "reportViewer");
            Assert.Equal("rptItemGroupReg_jalrabexVwItemGroup", viewer.LocalReport.DataSources[0].Name);
            // The render is decoded as UTF-8 only so it can be searched for text; "Chart 4000" is
            // the description Charts gave the cost account.
            string printed = Encoding.UTF8.GetString(viewer.LocalReport.Render("EXCEL"));
            Assert.Contains("Stock items", printed);
            Assert.Contains("Chart 4000", printed);

            // Searching LAB must filter STK out of the list.
            Find(f, "LAB");
            Assert.DoesNotContain("STK", Listed(f));
            Pick(f, "LAB");
            Press(f, "btnEdit");
            Type(f, "txtDescription", "Labour hours");
            Press(f, "btnSave");
            Assert.Equal("Labour hours", Rows("SELECT sItemGroupDescription FROM jalrabexItemGroup WHERE sItemGroupCode = 'LAB'").Rows[0][0]);
            Delete(f, "LAB");
            Assert.Empty(Rows("SELECT * FROM jalrabexItemGroup WHERE sItemGroupCode = 'LAB'").Rows);
            // Deleting LAB must leave the other group's row in place.
            Assert.Single(Rows("SELECT * FROM jalrabexItemGroup WHERE sItemGroupCode = 'STK'").Rows);
        }

        // Vendor accounting groups: a group without a name refused; two saved, found, edited, deleted.
        [Fact]
        public void VendorGroups()
        {
            // Account 2200 in category 22 serves as both the credit and debit account of each
            // vendor group.
            Charts("2200:22");
            Form f = Open("SUBPV");
            Press(f, "btnNew");
            Choose(f, "cboSIcredit", "2200");
            Press(f, "btnSave");
            // A group with an account but no name is refused.
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            foreach (string s in new[] { "Local", "Overseas" })
            {
                // The first pass skips New because the form is still in new mode after the refused
                // save.
                if (s != "Local") Press(f, "btnNew");
                Type(f, "txtName", s);
                Choose(f, "cboSIcredit", "2200");
                Choose(f, "cboSCdebit", "2200");
                Press(f, "btnSave");
            }
            Assert.Equal("2200", Rows("SELECT sSIcredit FROM jalrabexBPVendorGrp WHERE sBPVendorGrpName = 'Local'").Rows[0][0]);

            // A partial search "Over" must leave exactly the one matching group listed.
            Find(f, "Over");
            Assert.Equal(new[] { "Overseas" }, Listed(f));
            Pick(f, "Overseas");
            Press(f, "btnEdit");
            // Account 1500 is chosen for the SIdebit combo while editing; the query after the save
            // must find it stored.
            Choose(f, "cboSIdebit", "1500");
            Press(f, "btnSave");
            Assert.Equal("1500", Rows("SELECT sSIdebit FROM jalrabexBPVendorGrp WHERE sBPVendorGrpName = 'Overseas'").Rows[0][0]);
            Delete(f, "Overseas");
            Assert.Empty(Rows("SELECT * FROM jalrabexBPVendorGrp WHERE sBPVendorGrpName = 'Overseas'").Rows);
        }

        // Budget groups and budgets (Enhanced Version modules): a group without its description
        // refused; two groups; a budget without a group refused; two budgets of a group with their
        // monthly amounts, one edited, one deleted with its lines.
        [Fact]
        public void BudgetGroupsAndBudgets()
        {
            // The Enhanced Version licence is set before the budget registers are opened.
            Licence("<EnhancedVersion>Yes</EnhancedVersion>");
            Form g = Open("SUBGG");
            Press(g, "btnNew");
            Type(g, "txtCode", "OPEX");
            Press(g, "btnSave");
            // A group code without a description is refused.
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Type(g, "txtDescription", "Operating");
            Press(g, "btnSave");
            Press(g, "btnNew");
            Type(g, "txtCode", "CAPEX");
            Type(g, "txtDescription", "Capital");
            Press(g, "btnSave");
            // A search for "CAP" must hide OPEX.
            Find(g, "CAP");
            Assert.DoesNotContain("OPEX", Listed(g));
            Pick(g, "CAPEX");
            Press(g, "btnEdit");
            Type(g, "txtDescription", "Capital spending");
            Press(g, "btnSave");
            Assert.Equal("Capital spending", Rows("SELECT sBudgetDescription FROM jalrabexBudgetGrp WHERE sBudgetCode = 'CAPEX'").Rows[0][0]);
            Delete(g, "CAPEX");
            Assert.Empty(Rows("SELECT * FROM jalrabexBudgetGrp WHERE sBudgetCode = 'CAPEX'").Rows);

            // Cleared so the next Mandatory check can only pass on a message from the budget
            // register, not the group one.
            shown.Clear();
            Form f = Open("SUBGT");
            Press(f, "btnNew");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            DataGridView grid = AppSession.Ctl<DataGridView>(f, "grdDetail");
            foreach (int year in new[] { 2026, 2027 })
            {
                if (year == 2027) Press(f, "btnNew");
                Choose(f, "cboBudget", "OPEX");
                // The period is 1 January of the loop's year; with cboMonth at 12 each budget
                // covers twelve monthly amounts.
                AppSession.Ctl<DateTimePicker>(f, "dtpPeriod").Value = new DateTime(year, 1, 1);
                Choose(f, "cboMonth", 12);
                // New keeps the lines of the budget shown before (FormClear leaves the grid).
                int r = grid.Rows.Cast<DataGridViewRow>().Any(x => !x.IsNewRow) ? 0 : grid.Rows.Add();
                // On the first pass a line is added; on the second, row 0 still holds the first
                // budget's line and is reused. Account 3100 gets 100 for month 1 and 250, then
                // 300, for month 12.
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grid.Rows[r].Cells["DetailAccount"], "3100");
                grid.Rows[r].Cells["DetailMonth01"].Value = "100";
                grid.Rows[r].Cells["DetailMonth12"].Value = year == 2026 ? "250" : "300";
                Press(f, "btnSave");
            }
            // Ordered by period, so the first budget's amount comes first: {250, 300}.
            string sql = "SELECT d.nBudgetAmt12 FROM jalrabexBudget b JOIN jalrabexBudgetDtl d ON d.iBudget_id = b.iBudget_id WHERE b.sBudgetCode = 'OPEX' AND d.sChartCode = '3100' ORDER BY b.sBudgetPeriod";
            Assert.Equal(new[] { 250m, 300m }, Rows(sql).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));

            DataGridView list = AppSession.Ctl<DataGridView>(f, "grdList");
            // Selects the second year's budget by making the Code cell of its list row the current
            // cell, as a user's click would.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(x => (x.Cells["Period"].Value + "").StartsWith("2027")).Cells["Code"];
            // Four rounds of message pumping with 100 ms pauses let the selection change finish
            // before Edit is pressed.
            for (int i = 0; i < 4; i++) { Pump(); System.Threading.Thread.Sleep(100); }
            Press(f, "btnEdit");
            // The reused row 0 holds account 3100; month 12 becomes 400, so the amounts read {250,
            // 400}.
            grid.Rows[0].Cells["DetailMonth12"].Value = "400";
            Press(f, "btnSave");
            Assert.Equal(new[] { 250m, 400m }, Rows(sql).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));
            answers.Enqueue(DialogResult.Yes);
            // Deletes the budget still selected, the second year's, leaving only the 250 line and
            // one budget row in the table.
            Press(f, "btnDelete");
            Assert.Equal(new[] { 250m }, Rows(sql).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));
            Assert.Single(Rows("SELECT * FROM jalrabexBudget").Rows);
        }

        // Document codes: a name without its text refused; two saved, found, edited, deleted.
        [Fact]
        public void DocumentCodes()
        {
            Form f = Open("SUCOD");
            Press(f, "btnNew");
            Type(f, "txtName", "BANK");
            Press(f, "btnSave");
            // A name without its code text is refused.
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Type(f, "txtCode", "Pay to DBS 123-456");
            Press(f, "btnSave");
            Press(f, "btnNew");
            Type(f, "txtName", "NOTE");
            Type(f, "txtCode", "Goods sold are not returnable.");
            Press(f, "btnSave");
            Find(f, "NOT");
            // NOTE is the only listed cell after the search, so the list shows the code name
            // alone.
            Assert.Equal(new[] { "NOTE" }, Listed(f));
            Pick(f, "NOTE");
            Press(f, "btnEdit");
            Type(f, "txtCode", "Goods sold are not refundable.");
            Press(f, "btnSave");
            Assert.Equal("Goods sold are not refundable.", Rows("SELECT sCodeText FROM jalrabexCode WHERE sCodeName = 'NOTE'").Rows[0][0]);
            Delete(f, "NOTE");
            Assert.Empty(Rows("SELECT * FROM jalrabexCode WHERE sCodeName = 'NOTE'").Rows);
            Assert.Single(Rows("SELECT * FROM jalrabexCode WHERE sCodeName = 'BANK'").Rows);
        }

        // Running numbers: a format without its number part refused; two invoice numbers (one
        // reset yearly) saved, found, the next number changed, one deleted (the type keeps one).
        [Fact]
        public void RunningNumbers()
        {
            Form f = Open("SURUN");
            Press(f, "btnNew");
            Choose(f, "cboType", "IV");
            Type(f, "txtName", "EXPORT");
            Type(f, "txtFormat", "EXP-");
            Press(f, "btnSave");
            // "EXP-" has no bracketed number part, so it is refused as Format Incorrect;
            // "EXP-[0000]" is then accepted.
            Assert.Contains(shown, m => m.Contains("Format Incorrect"));
            Type(f, "txtFormat", "EXP-[0000]");
            Press(f, "btnSave");
            Press(f, "btnNew");
            Choose(f, "cboType", "IV");
            Type(f, "txtName", "SERVICE");
            Type(f, "txtFormat", "SV[YY]-[000]");
            // Reset option 1 is stored as iNumReset 1 beside the format, as the next assertion
            // reads.
            Choose(f, "cboReset", 1);
            Press(f, "btnSave");
            DataRow sv = Rows("SELECT sNumFormat, iNumReset FROM jalrabexDocuNum WHERE sNumName = 'SERVICE'").Rows[0];
            Assert.Equal(new object[] { "SV[YY]-[000]", 1 }, new[] { sv[0], sv[1] });

            Find(f, "SERV");
            Assert.Contains("SERVICE", Listed(f));
            Assert.DoesNotContain("EXPORT", Listed(f));
            Pick(f, "SERVICE");
            Press(f, "btnEdit");
            // The next number typed while editing is stored as iNumNext 5.
            Type(f, "txtNum", "5");
            Press(f, "btnSave");
            Assert.Equal(5, Rows("SELECT iNumNext FROM jalrabexDocuNum WHERE sNumName = 'SERVICE'").Rows[0][0]);
            // An empty search lists every number again, so EXPORT can be picked for Delete.
            Find(f, "");
            Delete(f, "EXPORT");
            Assert.Empty(Rows("SELECT * FROM jalrabexDocuNum WHERE sNumName = 'EXPORT'").Rows);
        }

        // Document queries: a query without its document type refused; two saved, found, edited, deleted.
        [Fact]
        public void DocumentQueries()
        {
            Form f = Open("SUQRY");
            Press(f, "btnNew");
            Type(f, "txtCode", "OPEN");
            Press(f, "btnSave");
            // A query code without its document type is refused.
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Choose(f, "cboType", "IV");
            Type(f, "txtName", "Open invoices");
            Type(f, "txtQuery", "SELECT sIVNum FROM jalrabexIV WHERE isIVOpen = 1");
            Press(f, "btnSave");
            Press(f, "btnNew");
            Type(f, "txtCode", "LATE");
            Choose(f, "cboType", "PO");
            Type(f, "txtName", "Late orders");
            Press(f, "btnSave");
            // The stored SQL is read back by both code and type, OPEN for IV.
            Assert.Equal("SELECT sIVNum FROM jalrabexIV WHERE isIVOpen = 1", Rows("SELECT sQuerySql FROM jalrabexQuery WHERE sQueryCode = 'OPEN' AND sQueryType = 'IV'").Rows[0][0]);
            Find(f, "LATE");
            Assert.DoesNotContain("OPEN", Listed(f));
            Pick(f, "LATE");
            Press(f, "btnEdit");
            Type(f, "txtName", "Late purchase orders");
            Press(f, "btnSave");
            Assert.Equal("Late purchase orders", Rows("SELECT sQueryName FROM jalrabexQuery WHERE sQueryCode = 'LATE'").Rows[0][0]);
            // Deleting LATE must remove its row.
            Delete(f, "LATE");
            Assert.Empty(Rows("SELECT * FROM jalrabexQuery WHERE sQueryCode = 'LATE'").Rows);
        }

        // Item prices (multi-price module; its table made as the patch makes it for that licence):
        // the item found through the item dialog, price rows saved (a row of Any without
        // quantities is not kept), then one removed and one changed; the price lookup follows.
        [Fact]
        public void ItemPrices()
        {
            // BOLT has price 2, which the price register shows once the item is picked.
            Item("BOLT", "Bolt");
            Licence("<Price>Yes</Price>");
            // After the licence is changed, the patch's private checkTable is called so the price
            // table exists in this database.
            AppSession.Call(new JALRABEXPatch(), "checkTable");
            Form f = Open("SUIMP");
            // Stands in for the user in the item dialog: it selects BOLT's row and runs the
            // double-click handler, then returns true so the timer leaves the dialog alone.
            dialog = m =>
            {
                if (!(m is frmItemSimpleDialog)) return false;
                DataGridView g = AppSession.Ctl<DataGridView>(m, "grdStock");
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["StockItem"].Value + "" == "BOLT").Cells["StockItem"];
                AppSession.Call(m, "grdStock_CellDoubleClick", g, new DataGridViewCellEventArgs(0, g.CurrentCell.RowIndex));
                return true;
            };
            Press(f, "btnItem");
            Assert.Equal("Bolt", AppSession.Ctl<TextBox>(f, "txtDescription").Text);
            Assert.Equal("2.00", AppSession.Ctl<TextBox>(f, "txtPrice").Text);
            // btnEdit is pressed in pairs: the first opens the grid for editing, and the second
            // stores it, as the rows read after the second press show.
            Press(f, "btnEdit");
            DataGridView grid = AppSession.Ctl<DataGridView>(f, "grdPrice");
            // Three rows: any currency from quantity 0 at 1.9, any currency from 100 at 1.5, and
            // SGD from 0 at 1.8.
            foreach (string[] p in new[] { new[] { "", "0", "1.9" }, new[] { "", "100", "1.5" }, new[] { "SGD", "0", "1.8" } })
            {
                int r = grid.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grid.Rows[r].Cells["cCurrency"], p[0]);
                grid.Rows[r].Cells["cMin"].Value = p[1];
                grid.Rows[r].Cells["cUnitPrice"].Value = p[2];
            }
            Press(f, "btnEdit");
            // Each stored row as "currency|min|price" with "0.##" formatting, in insertion order.
            Func<string[]> prices = () => Rows("SELECT sCurrencyCode, nMinQty, nItemDtlPrice FROM jalrabexPrice WHERE sItemCode = 'BOLT' ORDER BY iPrice_id").Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##") + "|" + Convert.ToDecimal(r[2]).ToString("0.##")).ToArray();
            // The any-currency row from 0 is not kept, so only "|100|1.5" and "SGD|0|1.8" remain.
            Assert.Equal(new[] { "|100|1.5", "SGD|0|1.8" }, prices());
            // For SGD at quantity 100 the lookup returns 1.5, the any-currency price from 100, not
            // the SGD row's 1.8.
            Assert.Equal(1.5m, JALRABEXUtility.getItemPrice("BOLT", "", "SGD", "", 100, false, false, DateTime.Today, 1, false));

            Press(f, "btnEdit");
            grid.CurrentCell = grid.Rows[0].Cells["cMin"];
            // Removes row 0, the row from quantity 100; the SGD row moves up to row 0 and its
            // price becomes 1.75.
            Press(f, "btnRemove");
            grid.Rows[0].Cells["cUnitPrice"].Value = "1.75";
            Press(f, "btnEdit");
            Assert.Equal(new[] { "SGD|0|1.75" }, prices());
            // With one row left, the same lookup now returns that row's 1.75.
            Assert.Equal(1.75m, JALRABEXUtility.getItemPrice("BOLT", "", "SGD", "", 100, false, false, DateTime.Today, 1, false));
        }

        // Item prices: a rule saved, then Edit with its maximum quantity beyond what the table holds (13 digits) and a
        // second rule added: the save fails and the item keeps the rule it had.
        [Fact]
        public void ItemPricesAreKeptWhenTheirSaveFails()
        {
            Item("NUT", "Nut");
            Licence("<Price>Yes</Price>");
            AppSession.Call(new JALRABEXPatch(), "checkTable");
            Form f = Open("SUIMP");
            dialog = m =>
            {
                if (!(m is frmItemSimpleDialog)) return false;
                DataGridView g = AppSession.Ctl<DataGridView>(m, "grdStock");
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["StockItem"].Value + "" == "NUT").Cells["StockItem"];
                AppSession.Call(m, "grdStock_CellDoubleClick", g, new DataGridViewCellEventArgs(0, g.CurrentCell.RowIndex));
                return true;
            };
            Press(f, "btnItem");
            DataGridView grid = AppSession.Ctl<DataGridView>(f, "grdPrice");
            Press(f, "btnEdit");
            // A single rule with only a maximum of 10; it is stored with minimum 0, as the final
            // assertion reads.
            grid.Rows[grid.Rows.Add()].Cells["cMax"].Value = "10";
            Press(f, "btnEdit");
            Press(f, "btnEdit");
            // Thirteen digits exceed what nMaxQty holds, so saving this row and the added one
            // fails.
            grid.Rows[0].Cells["cMax"].Value = "1000000000000";
            grid.Rows[grid.Rows.Add()].Cells["cMin"].Value = "5";
            // The exception surfaces through Press, and the row stored earlier must be untouched:
            // "0|10" only.
            Assert.ThrowsAny<Exception>(() => Press(f, "btnEdit"));
            Assert.Equal(new[] { "0|10" }, Rows("SELECT nMinQty, nMaxQty FROM jalrabexPrice WHERE sItemCode = 'NUT'").Rows.Cast<DataRow>()
                .Select(r => Convert.ToDecimal(r[0]).ToString("0.##") + "|" + Convert.ToDecimal(r[1]).ToString("0.##")));
        }

        // The item dialog opened with a search text: the items it matches listed.
        [Fact]
        public void ItemDialogOpensOnItsSearchText()
        {
            Item("WASHER", "Washer");
            // sItem is set before Show, and the dialog is shown non-modal, so the timer does not
            // close it and its list can be read after one pump.
            using (var d = new frmItemSimpleDialog { sItem = "WASH" })
            {
                d.Show();
                Pump();
                Assert.Equal(new[] { "WASHER" }, AppSession.Ctl<DataGridView>(d, "grdStock").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["StockItem"].Value + ""));
            }
        }

        // An item deleted here that another company still has (units of measure module): the
        // item keeps its units of measure.
        [Fact]
        public void ItemDeletedHereKeepsItsUnitsForAnotherCompany()
        {
            Item("CRATE", "Crate");
            // Company ZZ is given its own detail row for CRATE by direct insert, and a BOX unit of
            // 6 is added for the item.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, nItemDtlCost, nItemDtlPrice, iConcurrency_id) VALUES (901, 'ZZ', 'CRATE', 'SVC', 0, 0, 1)");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexItemUOM (iUOM_id, sItemCode, sUOMCode, sUOMDescription, sUOMUnit, nUOMBaseQty, nUOMPrice) VALUES (901, 'CRATE', 'BOX', 'Box of 6', 'BOX', 6, 10)");
            // The units-of-measure licence is on when CRATE is deleted in the session's company.
            Licence("<MultiUOM>Yes</MultiUOM>");
            Form f = Open("SUITM");
            Delete(f, "CRATE");
            // Only this company's detail row is gone; the unit row stays because ZZ still has the
            // item.
            Assert.Empty(Rows("SELECT * FROM jalrabexItemDtl WHERE sItemCode = 'CRATE' AND sCompanyCode = '" + AppSession.CompanyCode + "'").Rows);
            Assert.Single(Rows("SELECT * FROM jalrabexItemUOM WHERE sItemCode = 'CRATE'").Rows);
        }

        // A unit of measure changed and saved through its data class (ItemUOM.UpdateByPK) keeps its last value.
        [Fact]
        public void ItemUnitSavedKeepsItsLastValue()
        {
            // A unit row with id 902 is inserted directly; no item register is involved.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexItemUOM (iUOM_id, sItemCode, sUOMCode, sUOMDescription, sUOMUnit, nUOMBaseQty, nUOMPrice) VALUES (902, 'CARTON', 'BOX', 'Box of 12', 'BOX', 12, 20)");
            var uom = new JALRABEX.BusinessLayer.ItemUOM(CurrentAccess.cnPublic);
            uom.LoadByPK(902);
            uom.nUOMRefValue2 = 25m;
            // Loaded, changed and saved by primary key through the data class; the value read back
            // by SQL must be the new 25.
            uom.UpdateByPK(902);
            Assert.Equal(25m, JALRABEXConvert.ToDecimal(Rows("SELECT nUOMRefValue2 FROM jalrabexItemUOM WHERE iUOM_id = 902").Rows[0][0]));
        }

        /// <summary>
        /// Writes a 16×8 picture of one colour as a JPEG and returns its path. Called again with
        /// the same name, it writes over the file, which ItemPictureBatch uses to change a picture.
        /// </summary>
        static string Jpeg(string sFolder, string sName, Color c)
        {
            Directory.CreateDirectory(sFolder);
            string sFile = Path.Combine(sFolder, sName + ".jpg");
            using (var b = new Bitmap(16, 8))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
                b.Save(sFile, ImageFormat.Jpeg);
            }
            return sFile;
        }

        // Company pictures: a picture without a code refused; two saved (row and the company's
        // image file), one given another picture, one deleted with its file.
        [Fact]
        public void CompanyPictures()
        {
            string dir = Path.Combine(Path.GetTempPath(), "regm_company");
            Form f = Open("SUPIC");
            PictureBox pic = AppSession.Ctl<PictureBox>(f, "picImage");
            Press(f, "btnNew");
            // A picture with no code is refused; the same picture is then saved as LOGO once a
            // code is typed.
            pic.Image = Image.FromFile(Jpeg(dir, "red", Color.Red));
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Type(f, "txtCode", "LOGO");
            Press(f, "btnSave");
            Press(f, "btnNew");
            Type(f, "txtCode", "STAMP");
            pic.Image = Image.FromFile(Jpeg(dir, "blue", Color.Blue));
            Press(f, "btnSave");
            // Saving also writes the picture to the company image folder under its code.
            string file = CurrentAccess.sConfigPath + @"\CompanyImage\STAMP.jpg";
            Assert.True(File.Exists(file));
            // The stored picture bytes of one code; the cast throws if the column is null.
            Func<string, byte[]> stored = c => (byte[])Rows("SELECT imgPicture FROM jalrabexCompanyPicture WHERE sPictureCode = '" + c + "'").Rows[0][0];
            byte[] before = stored("STAMP");

            Find(f, "STA");
            Assert.Equal(new[] { "STAMP" }, Listed(f));
            Pick(f, "STAMP");
            Assert.NotNull(pic.Image);
            Press(f, "btnEdit");
            // The register's private clear handler is run by reflection before the green picture
            // is set, as a user clearing the picture would.
            AppSession.Call(f, "lblClear_Click", f, EventArgs.Empty);
            pic.Image = Image.FromFile(Jpeg(dir, "green", Color.Green));
            Press(f, "btnSave");
            Assert.NotEqual(before, stored("STAMP"));
            Delete(f, "STAMP");
            Assert.Empty(Rows("SELECT * FROM jalrabexCompanyPicture WHERE sPictureCode = 'STAMP'").Rows);
            // Deleting STAMP removes both its row and its image file, while LOGO's row stays.
            Assert.False(File.Exists(file));
            Assert.Single(Rows("SELECT * FROM jalrabexCompanyPicture WHERE sPictureCode = 'LOGO'").Rows);
        }

        // A company picture cleared in Edit and saved: its stored picture and image file are gone.
        [Fact]
        public void CompanyPictureClearedIsRemoved()
        {
            Form f = Open("SUPIC");
            PictureBox pic = AppSession.Ctl<PictureBox>(f, "picImage");
            Press(f, "btnNew");
            Type(f, "txtCode", "SEAL");
            pic.Image = Image.FromFile(Jpeg(Path.Combine(Path.GetTempPath(), "regm_company"), "grey", Color.Gray));
            Press(f, "btnSave");
            string file = CurrentAccess.sConfigPath + @"\CompanyImage\SEAL.jpg";
            Assert.True(File.Exists(file));

            Find(f, "SEAL");
            Pick(f, "SEAL");
            Press(f, "btnEdit");
            // Cleared and saved with no new picture: the column becomes DBNull and the image file
            // is deleted.
            AppSession.Call(f, "lblClear_Click", f, EventArgs.Empty);
            Press(f, "btnSave");
            Assert.Equal(DBNull.Value, Rows("SELECT imgPicture FROM jalrabexCompanyPicture WHERE sPictureCode = 'SEAL'").Rows[0][0]);
            Assert.False(File.Exists(file));
        }

        // Item pictures in a batch: no folder refused; the pictures named after two items loaded,
        // one replaced, then one item's picture cleared.
        [Fact]
        public void ItemPictureBatch()
        {
            Item("NUT", "Nut");
            Item("NAIL", "Nail");
            string dir = Path.Combine(Path.GetTempPath(), "regm_items");
            // The folder is emptied so only the NUT and NAIL pictures are there to load.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Jpeg(dir, "NUT", Color.Red);
            Jpeg(dir, "NAIL", Color.Blue);
            Form f = Open("SUIPB");
            Press(f, "btnUpdate");
            // Update with no folder typed is refused.
            Assert.Contains(shown, m => m.Contains("No Location Selected"));
            AppSession.Ctl<TextBox>(f, "txtLocation").Text = dir;
            Press(f, "btnUpdate");
            // SingleOrDefault gives null when the item has no picture row; a row holding DBNull
            // would fail the cast instead.
            Func<string, byte[]> stored = c => Rows("SELECT imgPicture FROM jalrabexItemPic WHERE sItemCode = '" + c + "'").Rows.Cast<DataRow>().Select(r => (byte[])r[0]).SingleOrDefault();
            byte[] nut = stored("NUT");
            Assert.NotNull(nut);
            Assert.NotNull(stored("NAIL"));

            // NUT's file is overwritten in green; with chkAll checked, the second update replaces
            // its stored picture.
            Jpeg(dir, "NUT", Color.Green);
            AppSession.Ctl<CheckBox>(f, "chkAll").Checked = true;
            Press(f, "btnUpdate");
            Assert.NotEqual(nut, stored("NUT"));

            // With chkClear checked and the range NUT to NUT, the update removes NUT's picture row
            // and leaves NAIL's.
            AppSession.Ctl<CheckBox>(f, "chkClear").Checked = true;
            Choose(f, "cboFrom", "NUT");
            Choose(f, "cboTo", "NUT");
            Press(f, "btnUpdate");
            Assert.Null(stored("NUT"));
            Assert.NotNull(stored("NAIL"));
        }

        // Import settings (header fields copied from one document to the next): a mapping with a
        // blank field refused; two document pairs saved, one read back and a mapping removed.
        [Fact]
        public void ImportSettings()
        {
            Form f = Open("SUIMS");
            DataGridView grid = AppSession.Ctl<DataGridView>(f, "grdField");
            // Adds one grid row mapping a field of the source document to a control of the target
            // document.
            Action<string, string> map = (from, to) =>
            {
                int r = grid.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grid.Rows[r].Cells["FieldFrom"], from);
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grid.Rows[r].Cells["FieldTo"], to);
            };
            Choose(f, "cboDocu", "QO_PI");
            Press(f, "btnEdit");
            // A mapping whose target is blank is refused as Blank field detected.
            map("sDocuRef1", "");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Blank field detected"));
            // Row 0 is given a target, a second mapping is added, and radFirst is stored as
            // iImportType 1.
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grid.Rows[0].Cells["FieldTo"], "txtDocuRef2");
            map("sQORemark", "txtRemark");
            AppSession.Ctl<RadioButton>(f, "radFirst").Checked = true;
            Press(f, "btnSave");
            Choose(f, "cboDocu", "QO_DO");
            Press(f, "btnEdit");
            map("sDocuRef1", "txtDocuRef1");
            Press(f, "btnSave");
            // The pair columns are joined with '>'; the document type and its closing quote are
            // appended per query.
            string sql = "SELECT sImportFieldFrom + '>' + sImportFieldTo FROM jalrabexImportDtl WHERE sDocuType = '";
            Assert.Equal(new[] { "sDocuRef1>txtDocuRef1" }, Rows(sql + "QO_DO'").Rows.Cast<DataRow>().Select(r => r[0] + ""));
            Assert.Equal(1, Rows("SELECT iImportType FROM jalrabexImport WHERE sDocuType = 'QO_PI'").Rows[0][0]);

            Choose(f, "cboDocu", "QO_PI");
            // Choosing QO_PI again reloads its two mappings and its radFirst setting.
            Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Assert.True(AppSession.Ctl<RadioButton>(f, "radFirst").Checked);
            Press(f, "btnEdit");
            // Row 1 is the sQORemark mapping, so only sDocuRef1>txtDocuRef2 remains stored.
            grid.Rows.RemoveAt(1);
            Press(f, "btnSave");
            Assert.Equal(new[] { "sDocuRef1>txtDocuRef2" }, Rows(sql + "QO_PI'").Rows.Cast<DataRow>().Select(r => r[0] + ""));
        }
    }
}
