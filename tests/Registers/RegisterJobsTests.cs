/*
 * Drives the app's register forms in-process through the app's own UI code. Each test opens a form
 * through the side menu's click handler, presses buttons, and types into controls that reflection
 * finds by field name. It then checks the rows the save left in the database. A 100 ms WinForms
 * timer closes every visible modal form it sees: it first offers the form to the test's dialog
 * hook, and otherwise records the form's caption and text in shown and answers from the queued
 * answers or the fallback result. That timer and any modal loop only run while messages are
 * dispatched, so every action ends with Pump; the class fixture starts one session that all tests
 * share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;

namespace JALRABEX.Tests.Registers
{
    /// <summary>
    /// xUnit creates this fixture once for all tests in RegisterJobsTests, so the session its
    /// constructor starts is shared by every test there, while each test gets a new
    /// RegisterJobsTests instance.
    /// </summary>
    public class RegisterSession
    {
        public RegisterSession() { AppSession.Start("reg_jobs"); }
    }

    /// <summary>
    /// The registers done as a user does them: the form opened through frmMenu's own click
    /// handler, New, fields typed, Save; a record picked in the list, Edit or Delete. Message
    /// boxes are answered as they come up (Answers, then OK).
    /// </summary>
    public class RegisterJobsTests : IClassFixture<RegisterSession>, IDisposable
    {
        /// <summary>
        /// Holds the caption and msgbox_text of each modal form the timer closed, in order. Tests
        /// assert on substrings of these entries, and because xUnit builds a new instance per test,
        /// the list starts empty in each test.
        /// </summary>
        readonly List<string> shown = new List<string>();
        /// <summary>
        /// Consumed first in, first out, one entry per modal form closed. A test enqueues Yes just
        /// before Delete so that the confirmation is answered Yes.
        /// </summary>
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        /// <summary>
        /// Used when the queue is empty. It is OK during a test and set to No in Dispose, so
        /// prompts raised while leftover forms close are declined.
        /// </summary>
        DialogResult otherwise = DialogResult.OK;
        /// <summary>
        /// Returning true means the hook dealt with the form itself, and the timer then neither
        /// records nor closes it; the default hook handles none.
        /// </summary>
        Func<Form, bool> dialog = m => false;   // a modal form other than a message box, filled in by the test
        /// <summary>
        /// A System.Windows.Forms.Timer ticks on the thread that made it and only while messages
        /// are dispatched, which happens inside a modal ShowDialog loop or during Pump.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };

        public RegisterJobsTests()
        {
            // The open forms are copied with ToList before any is closed, because closing a form
            // changes Application.OpenForms during the loop.
            timer.Tick += (s, e) =>
            {
                // Only forms that are both Modal and Visible are handled, so the MDI children the
                // tests drive are left alone.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m.Visible).ToList())
                {
                    if (dialog(m)) continue;
                    // msgbox_text is read from a non-public instance field. On a form without that
                    // field, the null-conditional gives null and the entry is just the caption
                    // followed by ": ".
                    shown.Add(m.Text + ": " + m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(m));
                    // DialogResult is set before Close so that the pending ShowDialog returns this
                    // value to the app's code.
                    m.DialogResult = answers.Count > 0 ? answers.Dequeue() : otherwise;
                    m.Close();
                }
            };
            timer.Start();
        }

        // Forms left open are closed without saving.
        public void Dispose()
        {
            // Drops answers the test left unused, so none of them answers a close-time prompt.
            answers.Clear();
            otherwise = DialogResult.No;
            // fMain is null when no test in the run has opened a form.
            if (CurrentApp.fMain != null)
                foreach (Form f in CurrentApp.fMain.MdiChildren.Where(c => c != CurrentApp.fMenu)) f.Close();
            // Pumping while the timer still runs lets any prompt raised by the closes appear and
            // be answered No before the timer is disposed.
            Pump();
            timer.Dispose();
            // Reads the stored licence again, undoing Enhanced for the tests that follow.
            JALRABEXLicenseClient.LicenseData.LoadLicenseData();
        }

        // The licence as an Enhanced Version licence reads (set in the test only; Dispose reads the stored one again).
        static void Enhanced()
        {
            // The document replaces the private static mLicense and holds only EnhancedVersion, so
            // any other licence value the app reads from it is absent for the rest of the test.
            var doc = new XmlDocument();
            doc.LoadXml("<License><EnhancedVersion>Yes</EnhancedVersion></License>");
            typeof(JALRABEXLicenseClient.LicenseData).GetField("mLicense", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, doc);
        }

        /// <summary>
        /// Static, so it survives across test instances. Each database name is added once, which
        /// limits seeding to one run per database.
        /// </summary>
        static readonly HashSet<string> seededDatabases = new HashSet<string>();

        // The customer and item an invoice is saved with, as the registers leave them (once per database),
        // for the layout tests' invoices.
        internal static void SeedInvoiceParties()
        {
            // HashSet.Add returns false for a name already present, so a second call on the same
            // database returns before inserting the fixed ids again.
            if (!seededDatabases.Add(CurrentAccess.cnPublic.Database)) return;
            // The company code is spliced into the two rows held per company, BPInfo and ItemDtl.
            string c = AppSession.CompanyCode;
            // The order follows the references. Accounts 1100 and 4000 come first, then the
            // customer group that names them in its debit and credit columns, then the partner and
            // its info naming the group LOCAL, then the item group FEES followed by the item and
            // its detail naming it.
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
            // Runs frmLoading's loadBuffer once, after all inserts, and the using block disposes
            // the loading form afterwards.
            using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
        }

        /// <summary>
        /// Tests read Rows[0][0] from the result, which throws IndexOutOfRangeException when the
        /// save wrote no row.
        /// </summary>
        internal static DataTable Rows(string s) { return JALRABEXUtility.getDataTable(s, false); }

        // frmMain.DisplayMenu: the main window (its start-up is done) and the side menu.
        internal static void MainWindow()
        {
            // When both the main window and the menu are alive they are reused; otherwise both are
            // built anew.
            if (CurrentApp.fMain != null && !CurrentApp.fMain.IsDisposed && CurrentApp.fMenu != null && !CurrentApp.fMenu.IsDisposed) return;
            CurrentApp.fMain = new frmMain();
            // CreateDelegate builds a delegate with the same target and method as the one frmMain
            // attached, which RemoveEventHandler needs for a match; Show below then raises Load
            // without Form_Load.
            typeof(Form).GetEvent("Load").RemoveEventHandler(CurrentApp.fMain, Delegate.CreateDelegate(typeof(EventHandler), CurrentApp.fMain, "Form_Load"));
            CurrentApp.fMain.Show();
            // The menu is docked left as an MDI child of the main window, and Dispose later
            // excludes this same child.
            CurrentApp.fMenu = new frmMenu { MdiParent = CurrentApp.fMain, Dock = DockStyle.Left };
            CurrentApp.fMenu.Show();
        }

        // The menu entry (Menu.xml) clicked in frmMenu.
        internal static Form Open(string sCode)
        {
            MainWindow();
            // First throws when no SubMenu row has this Code, so an unknown menu code fails the
            // test here.
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == sCode);
            // Built the way the menu handler reads an entry. Name is the code, and Tag holds the
            // code's first two characters and the row's Form name; for example, SUCHT gives SU.
            var label = new ToolStripLabel { Name = sCode, Tag = new List<string> { sCode.Substring(0, 2), row["Form"] + "" } };
            // The menu's own handler opens the form, so any checks it makes, such as the licence
            // refusal seen in MultiLevelChartWithAGroup, run as they do for a user.
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            // The opened form is found among the MDI children by the row's Form name, and First
            // throws when there is none.
            Form f = CurrentApp.fMain.MdiChildren.First(c => c.Name == row["Form"] + "");
            // Pumping before returning lets the form's load-time work and prompts run, so tests
            // can assert on shown right away.
            Pump();
            return f;
        }

        /// <summary>
        /// Five rounds of DoEvents with 20 ms sleeps take about one timer interval. This lets
        /// queued events and the answering timer run.
        /// </summary>
        internal static void Pump() { for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }

        // A button pressed: it takes the focus, then its click.
        internal static void Press(Form f, string sButton)
        {
            Button b = Field<Button>(f, sButton);
            // PerformClick does nothing on a disabled button, so this assert turns a silent no-op
            // into a failure that names the button.
            Assert.True(b.Enabled, sButton + " is disabled");
            // Taking the focus first makes the box being typed in lose it, as a real click would,
            // before the Click handler runs.
            b.Focus();
            b.PerformClick();
            Pump();
        }

        internal static T Field<T>(Form f, string sName) where T : class
        {
            // GetField with DeclaredOnly is repeated up the base types, because private fields
            // declared on a base form are not returned by a lookup on the derived type.
            for (Type t = f.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                // The cast throws InvalidCastException when the field's type does not fit T; a
                // field that holds null gives null.
                if (fi != null) return (T)fi.GetValue(f);
            }
            // Reached only after the walk passes object without a match.
            throw new MissingFieldException(sName);
        }

        internal static void Type(Form f, string sBox, string sText)
        {
            Control c = Field<Control>(f, sBox);
            // The control gets the focus before its Text changes, so its leave handling runs when
            // the next control or button takes the focus; TextChanged fires, but no key events do.
            c.Focus();
            c.Text = sText;
        }

        // A row of the list clicked.
        internal static void Pick(Form f, string sText)
        {
            DataGridView g = Field<DataGridView>(f, "grdList");
            // Visible cells are searched row by row, then cell by cell, and the first whose value
            // reads as sText is taken. First throws when no cell matches.
            DataGridViewCell cell = g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => c.Visible && c.Value + "" == sText);
            // Setting CurrentCell selects that row as a click does, and raises the grid's
            // selection events that load the record.
            g.CurrentCell = cell;
            // About 0.9 s of sleeps with four pumps gives the form time to load the picked record
            // before the next press.
            for (int i = 0; i < 4; i++) { Pump(); System.Threading.Thread.Sleep(100); }
        }

        [Fact]
        public void ChartOfAccountsAddEditDelete()
        {
            Form f = Open("SUCHT");
            // A record with a description but no code is saved. The timer records the Mandatory
            // refusal, and Undo drops the unsaved record.
            Press(f, "btnNew");
            Type(f, "txtDescription", "no code");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Press(f, "btnUndo");

            // Category 90 is the one given a currency here. Both saves are expected to leave one
            // jalrabexCheque row for this company, checked below.
            foreach (var a in new[] { new[] { "1000", "10", "Petty Cash" }, new[] { "1100", "90", "Bank DBS" } })
            {
                Press(f, "btnNew");
                Type(f, "txtCode", a[0]);
                Field<ComboBox>(f, "cboCategory").SetSelectedValue(a[1]);
                Type(f, "txtDescription", a[2]);
                if (a[1] == "90") Field<ComboBox>(f, "cboCurrency").SetSelectedValue("SGD");
                Press(f, "btnSave");
            }
            Assert.Equal("SGD", Rows("SELECT sCurrencyCode FROM jalrabexChart WHERE sChartCode = '1100'").Rows[0][0]);
            Assert.Equal(2, Rows("SELECT * FROM jalrabexCheque WHERE sChartCode IN ('1000', '1100') AND sCompanyCode = '" + AppSession.CompanyCode + "'").Rows.Count);

            Pick(f, "1100");
            Press(f, "btnEdit");
            Type(f, "txtDescription", "Bank DBS current");
            Press(f, "btnSave");
            Assert.Equal("Bank DBS current", Rows("SELECT sChartDescription FROM jalrabexChart WHERE sChartCode = '1100'").Rows[0][0]);

            // The row is picked again after the edit, then Yes is queued so the delete
            // confirmation proceeds; deleting also removes the account's cheque row.
            Pick(f, "1100");
            answers.Enqueue(DialogResult.Yes);
            Press(f, "btnDelete");
            Assert.Equal(0, Rows("SELECT * FROM jalrabexChart WHERE sChartCode = '1100'").Rows.Count);
            Assert.Equal(0, Rows("SELECT * FROM jalrabexCheque WHERE sChartCode = '1100'").Rows.Count);
        }

        // An empty register (NoRecords) left the form read-only, so New never enabled Save.
        [Fact]
        public void FirstDocumentCodeOfAnEmptyRegister()
        {
            Form f = Open("SUCOD");
            Press(f, "btnNew");
            // The name box holds the code's name and the code box holds its text, as the query on
            // sCodeName and sCodeText below shows.
            Type(f, "txtName", "TERMS");
            Type(f, "txtCode", "Payment within 30 days");
            Press(f, "btnSave");
            Assert.Equal("Payment within 30 days", Rows("SELECT sCodeText FROM jalrabexCode WHERE sCodeName = 'TERMS'").Rows[0][0]);
        }

        [Fact]
        public void ItemWithItsGroup()
        {
            // The group SVC is saved before the item form opens, so the item's group combo can
            // offer it.
            Form g = Open("SUIGP");
            Press(g, "btnNew");
            Type(g, "txtCode", "SVC");
            Type(g, "txtDescription", "Services");
            // Setting Checked directly raises CheckedChanged, as a click would.
            Field<RadioButton>(g, "radService").Checked = true;
            Press(g, "btnSave");
            // The group form is closed and pumped before the item register opens.
            g.Close();
            Pump();

            Form f = Open("SUITM");
            Press(f, "btnNew");
            Type(f, "txtCode", "CONSULT");
            Type(f, "txtDescription", "Consulting");
            Field<ComboBox>(f, "cboGroup").SetSelectedValue("SVC");
            Type(f, "txtUOM", "HR");
            Type(f, "txtCost", "10");
            Type(f, "txtPrice", "12.5");
            Press(f, "btnSave");
            Assert.Equal("Consulting", Rows("SELECT sItemDescription FROM jalrabexItem WHERE sItemCode = 'CONSULT'").Rows[0][0]);
            DataRow dtl = Rows("SELECT sItemGroupCode, sItemDtlUOM, nItemDtlPrice FROM jalrabexItemDtl WHERE sItemCode = 'CONSULT' AND sCompanyCode = '" + AppSession.CompanyCode + "'").Rows[0];
            Assert.Equal("SVC", dtl["sItemGroupCode"]);
            Assert.Equal("HR", dtl["sItemDtlUOM"]);
            // The stored price is converted to decimal, so the compare with 12.5m does not depend
            // on the column's provider type.
            Assert.Equal(12.5m, Convert.ToDecimal(dtl["nItemDtlPrice"]));
        }

        [Fact]
        public void EnvelopeLayoutSaves()
        {
            Form f = Open("SUENV");
            // Only the code is entered, so the size and Top asserted below come from what the form
            // fills in itself.
            Press(f, "btnNew");
            Type(f, "txtCode", "DL");
            Press(f, "btnSave");
            string layout = Rows("SELECT sEnvelopeProperties FROM jalrabexEnvelope WHERE sEnvelopeCode = 'DL'").Rows[0][0] + "";
            Assert.Contains("<Size Name=\"DL\" Width=\"220\" Height=\"110\" />", layout);
            Assert.Contains("<Top>36</Top>", layout);
        }

        // The only running number of a document type cannot be deleted.
        [Fact]
        public void LastRunningNumberOfATypeStays()
        {
            Form f = Open("SURUN");
            // The row count is taken before the delete, and the unchanged count after the refusal
            // shows that nothing was removed.
            int before = Rows("SELECT * FROM jalrabexDocuNum").Rows.Count;
            Pick(f, "CN");
            // Yes is queued so that the refusal comes from the running-number check and not from a
            // declined confirmation.
            answers.Enqueue(DialogResult.Yes);
            Press(f, "btnDelete");
            Assert.Contains(shown, m => m.Contains("at least one is need"));
            Assert.Equal(before, Rows("SELECT * FROM jalrabexDocuNum").Rows.Count);
        }
    
        // The multi-level chart is an Enhanced Version module: refused while unregistered, then
        // (licence set in the test) a layout with a group holding an account is saved and found.
        [Fact]
        public void MultiLevelChartWithAGroup()
        {
            // Without the licence, opening shows a message naming Enhanced Version. The timer
            // answers it, and after Pump the form is disposed.
            Form f = Open("SUMLC");
            Assert.Contains(shown, m => m.Contains("Enhanced Version"));
            Pump();
            Assert.True(f.IsDisposed);

            // The licence is set in memory and the form is opened again through the menu.
            Enhanced();
            f = Open("SUMLC");
            Press(f, "btnNew");
            Type(f, "txtCode", "MGT");
            // Saving with only the code is refused with a Mandatory message; the description is
            // typed after that.
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Type(f, "txtDesc", "Management");
            // The hook fills the group dialog with code CA and the second category, then calls its
            // OK handler and returns true, so the timer neither records nor closes that dialog.
            dialog = m =>
            {
                var d = m as frmMLGroupDialog;
                if (d == null) return false;
                Field<TextBox>(d, "txtCode").Text = "CA";
                Field<ComboBox>(d, "cboCategory").SelectedIndex = 1;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            };
            TreeView tree = Field<TreeView>(f, "treeML");
            // The root node is selected so that mAddGroup_Click adds the group under it.
            tree.SelectedNode = tree.Nodes["tRoot"];
            AppSession.Call(f, "mAddGroup_Click", f, EventArgs.Empty);
            Pump();
            // The new group is taken as the root's first child and selected, so the account
            // double-clicked next goes into it.
            TreeNode group = tree.Nodes["tRoot"].Nodes[0];
            tree.SelectedNode = group;
            ListView list = Field<ListView>(f, "lstViewTreeList2");
            ListViewItem account = list.Items[0];
            // The account's code is taken from the list item's Name, so the test needs no known
            // chart code.
            string code = account.Name;
            // A left double-click at a point 2 pixels inside the item's bounds, so a handler that
            // hit-tests the point finds this item.
            AppSession.Call(f, "lstViewTreeList2_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, account.Bounds.X + 2, account.Bounds.Y + 2, 0));
            Press(f, "btnSave");
            string xml = Rows("SELECT sMLChartXml FROM jalrabexMLChart WHERE sMLChartCode = 'MGT'").Rows[0][0] + "";
            Assert.Contains("Code=\"CA\"", xml);
            Assert.Contains("Code=\"" + code + "\"", xml);
        }
    
        // Document settings: Open2 on the invoice row, the copy dialog answered with a blank start,
        // opens the layout designer (frmDocuEditorNew) on a blank custom body.
        [Fact]
        public void LayoutDesignerOpensOnABlankInvoiceLayout()
        {
            Form f = Open("SUDOC");
            // The copy dialog is confirmed with OK and nothing changed, and the hook returns true
            // so that the timer leaves it alone.
            dialog = m =>
            {
                if (!(m is frmDocumentSettingCopy)) return false;
                AppSession.Call(m, "btnOK_Click", m, EventArgs.Empty);
                return true;
            };
            // ucIV is the invoice's settings control on the form; its Open2 handler is called
            // directly.
            var uc = Field<JALRABEX.Utility.ucDocuSetting>(f, "ucIV");
            AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
            Pump();
            Form ed = CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
            // No modal message may have appeared; if one did, the joined messages become the
            // failure text.
            Assert.True(shown.Count == 0, string.Join("\n", shown));
            Assert.Equal("Document Setting - Invoice [New]", ed.Text);
            Assert.True(Field<Button>(ed, "btnSave").Enabled);
        }
    
        // A code register as a user does it: a name without its code refused, two records saved,
        // the second picked and renamed, then deleted.
        [Theory]
        [InlineData("SUIC1", "txtCode", "txtDescription", "jalrabexItemCat1", "sItemCatCode", "sItemCatDescription", "RED", "BLUE")]
        [InlineData("SUIC2", "txtCode", "txtDescription", "jalrabexItemCat2", "sItemCatCode", "sItemCatDescription", "SMALL", "LARGE")]
        [InlineData("SUIC3", "txtCode", "txtDescription", "jalrabexItemCat3", "sItemCatCode", "sItemCatDescription", "LOCAL", "IMPORT")]
        [InlineData("SUWH", "txtCode", "txtDescription", "jalrabexWarehouse", "sWarehouseCode", "sWarehouseDescription", "MAIN", "EAST")]
        [InlineData("SUCTY", "txtCode", "txtName", "jalrabexCountry", "sCountryCode", "sCountryName", "SX", "SY")]
        [InlineData("SUEMP", "txtCode", "txtName", "jalrabexEmployee", "sEmployeeCode", "sEmployeeName", "E01", "E02")]
        public void CodeRegisterAddEditDelete(string sMenu, string sCodeBox, string sNameBox, string sTable, string sCodeColumn, string sNameColumn, string sCode1, string sCode2)
        {
            Form f = Open(sMenu);
            Press(f, "btnNew");
            // Only the name is typed, so the first save is refused. The code is then added to the
            // same unsaved record and saved.
            Type(f, sNameBox, sCode1 + " name");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Type(f, sCodeBox, sCode1);
            Press(f, "btnSave");
            Press(f, "btnNew");
            Type(f, sCodeBox, sCode2);
            Type(f, sNameBox, sCode2 + " name");
            Press(f, "btnSave");
            // The query prefix ends with an open quote, and each use appends a code and the
            // closing quote. For SUWH and EAST it reads SELECT sWarehouseDescription FROM
            // jalrabexWarehouse WHERE sWarehouseCode = 'EAST'.
            string sql = "SELECT " + sNameColumn + " FROM " + sTable + " WHERE " + sCodeColumn + " = '";
            Assert.Equal(sCode1 + " name", Rows(sql + sCode1 + "'").Rows[0][0]);

            Pick(f, sCode2);
            Press(f, "btnEdit");
            Type(f, sNameBox, "renamed");
            Press(f, "btnSave");
            Assert.Equal("renamed", Rows(sql + sCode2 + "'").Rows[0][0]);

            Pick(f, sCode2);
            // Yes is queued for the delete confirmation, and the later count of zero shows the
            // record gone.
            answers.Enqueue(DialogResult.Yes);
            Press(f, "btnDelete");
            Assert.Equal(0, Rows(sql + sCode2 + "'").Rows.Count);
        }
    
        // A customer accounting group, then a partner in it with two addresses (a repeated address
        // code refused first).
        [Fact]
        public void BusinessPartnerWithGroupAndAddresses()
        {
            CustomerGroup("Trade");
            // Assert.Single shows the group register saved exactly one row under that name.
            Assert.Single(Rows("SELECT * FROM jalrabexBPCustomerGrp WHERE sBPCustomerGrpName = 'Trade'").Rows);

            Form f = Open("SUBP");
            Press(f, "btnNew");
            Type(f, "txtCode", "C100");
            Type(f, "txtName", "Acme Trading");
            Field<ComboBox>(f, "cboCGroup").SetSelectedValue("Trade");
            DataGridView grid = Field<DataGridView>(f, "grdLocation");
            // Both rows are given the code HQ so that the first save is refused for the repeated
            // address code.
            foreach (string[] a in new[] { new[] { "HQ", "Head office" }, new[] { "HQ", "Warehouse" } })
            {
                int r = grid.Rows.Add();
                grid.Rows[r].Cells["DetailCode"].Value = a[0];
                grid.Rows[r].Cells["DetailName"].Value = a[1];
            }
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Address Code (HQ) cannot be duplicated!"));
            // The second address is recoded to WH, and the same partner is saved again.
            grid.Rows[1].Cells["DetailCode"].Value = "WH";
            Press(f, "btnSave");
            Assert.Equal("Acme Trading", Rows("SELECT sBPName FROM jalrabexBP WHERE sBPCode = 'C100'").Rows[0][0]);
            Assert.Contains("<Group>Trade</Group>", Rows("SELECT sBPInfoCXml FROM jalrabexBPInfo WHERE sBPCode = 'C100'").Rows[0][0] + "");
            // Both addresses are saved as separate location rows under the partner's code.
            Assert.Equal(2, Rows("SELECT * FROM jalrabexBPLocation WHERE sBPCode = 'C100'").Rows.Count);
        }

        // A customer accounting group made in its register (SUBPC).
        static void CustomerGroup(string sName)
        {
            Form g = Open("SUBPC");
            Press(g, "btnNew");
            Type(g, "txtName", sName);
            // Each of the six account combos is set to its last item, so all are filled without
            // knowing chart codes. An empty combo gets -1, which clears the selection.
            foreach (string c in new[] { "cboIVdebit", "cboIVcredit", "cboDNdebit", "cboDNcredit", "cboCNdebit", "cboCNcredit" })
                Field<ComboBox>(g, c).SelectedIndex = Field<ComboBox>(g, c).Items.Count - 1;
            Press(g, "btnSave");
            // The group form is closed and pumped before returning, so the next Open starts a new
            // register form.
            g.Close();
            Pump();
        }

        // Check PEPPOL on the Datapost stand-in's directory (stubs/Datapost/start.sh): refused without a UEN; a UEN it
        // lists gives its Peppol ID, saved with the partner; one it does not list leaves OK disabled.
        [Fact]
        public void BusinessPartnerPeppolIdFromTheDirectory()
        {
            // The listed ID is an empty file in a directory on disk, and its presence is what the
            // lookup is expected to find.
            string listed = "/tmp/jalrabex-datapost/directory/0195:SGUEN201900001R";
            System.IO.Directory.CreateDirectory("/tmp/jalrabex-datapost/directory");
            System.IO.File.WriteAllText(listed, "");
            CustomerGroup("Peppol");
            Form f = Open("SUBP");
            Press(f, "btnNew");
            Type(f, "txtCode", "C200");
            Type(f, "txtName", "Peppol Trading");
            Field<ComboBox>(f, "cboCGroup").SetSelectedValue("Peppol");   // a company info row holds the Peppol ID
            // Pressed before any UEN is typed, so the check refuses with a message instead of
            // opening its dialog.
            Press(f, "btnCheckPeppol");
            Assert.Contains(shown, m => m.Contains("UEN is Empty"));
            var found = new List<string>();
            // The hook records the result text with the OK state, then presses OK when it is
            // enabled and Cancel otherwise.
            dialog = m =>
            {
                var d = m as frmPeppolCheck;
                if (d == null) return false;
                bool ok = Field<Control>(d, "btnOK").Enabled;
                found.Add(Field<Control>(d, "txtResult").Text + " OK " + ok);
                if (ok) AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                else AppSession.Call(d, "btnCancel_Click", d, EventArgs.Empty);
                return true;
            };
            // The unlisted UEN is checked first and the listed one second, which fixes the order
            // of the found list.
            Type(f, "txtUEN", "201900002R");
            Press(f, "btnCheckPeppol");
            Type(f, "txtUEN", "201900001R");
            Press(f, "btnCheckPeppol");
            // The file is deleted before the asserts, so a failing assert below does not leave it
            // behind.
            System.IO.File.Delete(listed);
            Assert.Equal(new[] { "Not found on the InvoiceNow network. OK False", "Found on the InvoiceNow network. OK True" }, found);
            Assert.Equal("0195:SGUEN201900001R", Field<Control>(f, "txtPeppolID").Text);
            Press(f, "btnSave");
            // The saved sBPInfoOthers value must begin with the found ID.
            Assert.StartsWith("0195:SGUEN201900001R", Rows("SELECT sBPInfoOthers FROM jalrabexBPInfo WHERE sBPCode = 'C200'").Rows[0][0] + "");
        }
    
        // A currency with two rate periods (overlapping periods refused first).
        [Fact]
        public void CurrencyWithExchangeRates()
        {
            Form f = Open("SUCUR");
            Press(f, "btnNew");
            Type(f, "txtCode", "MYR");
            Type(f, "txtISO", "MYR");
            Type(f, "txtName", "Ringgit");
            Type(f, "txtDecimal", "2");
            DataGridView grid = Field<DataGridView>(f, "grdExchange");
            grid.Rows.Add(2);   // new rows take their rate from the current row, so they are filled afterwards
            // r counts from 1, so r - 1 indexes the grid row filled in each pass.
            int r = 0;
            foreach (string[] a in new[] { new[] { "2026-01-01", "2026-06-30", "0.3" }, new[] { "2026-06-01", "2026-12-31", "0.31" } })
            {
                r++;
                grid.Rows[r - 1].Cells["ExchangeFrom"].Value = a[0];
                grid.Rows[r - 1].Cells["ExchangeTo"].Value = a[1];
                grid.Rows[r - 1].Cells["ExchangeRate"].Value = a[2];
            }
            // The first period ends after the second begins, so the save is refused, and the
            // message numbers the rows from 1.
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Date Conflict - Row 1 and Row 2"));
            // Moving the second start past the first period's end removes the overlap, and the
            // same record then saves.
            grid.Rows[1].Cells["ExchangeFrom"].Value = "2026-07-01";
            Press(f, "btnSave");
            Assert.Equal("Ringgit", Rows("SELECT sCurrencyName FROM jalrabexCurrency WHERE sCurrencyCode = 'MYR'").Rows[0][0]);
            DataTable rates = Rows("SELECT nExchangeRate FROM jalrabexExchange WHERE sCurrencyCode = 'MYR' ORDER BY dtExchangeFrom");
            // Rows are ordered by start date, so the rates compare in the order they were entered.
            Assert.Equal(new[] { 0.3m, 0.31m }, rates.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));
        }

        // A rate period lying wholly inside another one is refused too.
        [Fact]
        public void CurrencyRatePeriodInsideAnotherIsRefused()
        {
            Form f = Open("SUCUR");
            Press(f, "btnNew");
            Type(f, "txtCode", "THB");
            Type(f, "txtISO", "THB");
            Type(f, "txtName", "Baht");
            Type(f, "txtDecimal", "2");
            DataGridView grid = Field<DataGridView>(f, "grdExchange");
            grid.Rows.Add(2);
            int r = 0;
            // The second period starts and ends inside the first, so neither of its ends lies
            // outside it.
            foreach (string[] a in new[] { new[] { "2026-01-01", "2026-12-31", "0.04" }, new[] { "2026-03-01", "2026-03-31", "0.05" } })
            {
                r++;
                grid.Rows[r - 1].Cells["ExchangeFrom"].Value = a[0];
                grid.Rows[r - 1].Cells["ExchangeTo"].Value = a[1];
                grid.Rows[r - 1].Cells["ExchangeRate"].Value = a[2];
            }
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Date Conflict - Row 1 and Row 2"));
            // No currency row is written at all when the rate periods conflict.
            Assert.Empty(Rows("SELECT * FROM jalrabexCurrency WHERE sCurrencyCode = 'THB'").Rows);
        }

        // Edit leaves the code as saved: the exchange rows are stored under it, and Update replaces them by it.
        [Fact]
        public void CurrencyEditKeepsItsCode()
        {
            Form f = Open("SUCUR");
            Press(f, "btnNew");
            Type(f, "txtCode", "IDR");
            Type(f, "txtISO", "IDR");
            Type(f, "txtName", "Rupiah");
            Type(f, "txtDecimal", "2");
            Press(f, "btnSave");
            Pick(f, "IDR");
            Press(f, "btnEdit");
            // The code box is disabled in Edit mode, so the code under which the exchange rows are
            // stored cannot change.
            Assert.False(Field<Control>(f, "txtCode").Enabled);
        }

        // Payment mode (bank chart required), payment terms and terms and conditions.
        [Fact]
        public void PaymentModeTermsAndConditions()
        {
            Form c = Open("SUCHT");
            Press(c, "btnNew");
            Type(c, "txtCode", "1200");
            // Bank account 1200 with currency SGD is created first, because the payment mode's
            // cboAccount selects it.
            Field<ComboBox>(c, "cboCategory").SetSelectedValue("90");
            Type(c, "txtDescription", "Bank OCBC");
            Field<ComboBox>(c, "cboCurrency").SetSelectedValue("SGD");
            Press(c, "btnSave");

            Form m = Open("SUMOD");
            Press(m, "btnNew");
            Type(m, "txtCode", "CHQ");
            Press(m, "btnSave");
            // The lambda parameter is x, because m already names the payment mode form.
            Assert.Contains(shown, x => x.Contains("Mandatory"));
            Type(m, "txtDescription", "Cheque");
            Field<ComboBox>(m, "cboAccount").SetSelectedValue("1200");
            Press(m, "btnSave");
            Assert.Equal("1200", Rows("SELECT sChartBank FROM jalrabexMode WHERE sModeCode = 'CHQ'").Rows[0][0]);

            Form t = Open("SUTRM");
            Press(t, "btnNew");
            Type(t, "txtHeader", "Delivery");
            Type(t, "txtContent", "Goods are delivered within 7 days.");
            Press(t, "btnSave");
            Assert.Equal("Goods are delivered within 7 days.", Rows("SELECT sTermsText FROM jalrabexTerms WHERE sTermsHeader = 'Delivery'").Rows[0][0]);

            Form p = Open("SUPT");
            Press(p, "btnNew");
            Type(p, "txtCode", "N30");
            Type(p, "txtName", "Net 30 days");
            // The first base and the first method are picked without depending on their text.
            Field<ComboBox>(p, "cboBase").SelectedIndex = 0;
            Field<ComboBox>(p, "cboMethod").SelectedIndex = 0;
            Type(p, "txtDay", "30");
            Press(p, "btnSave");
            Assert.Equal("Net 30 days", Rows("SELECT sPayName FROM jalrabexPayTerm WHERE sPayCode = 'N30'").Rows[0][0]);
        }
    
        // Tax codes come with the schema: New stays off; a code is edited (a rate that is not a
        // number refused first).
        [Fact]
        public void TaxCodeEdited()
        {
            Form f = Open("SUTAX");
            // The New button is disabled as soon as the tax register opens.
            Assert.False(Field<Button>(f, "btnNew").Enabled);
            Pick(f, "SR7");
            Press(f, "btnEdit");
            Type(f, "txtDescription", "Standard-rated supplies");
            // A rate that is not a number is refused with a message containing umeric, a substring
            // that matches either capitalisation of Numeric.
            Type(f, "txtPercent", "seven");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("umeric"));
            Type(f, "txtPercent", "7");
            Press(f, "btnSave");
            DataRow tax = Rows("SELECT sTaxDescription, nTaxPercent FROM jalrabexTax WHERE sTaxCode = 'SR7'").Rows[0];
            Assert.Equal("Standard-rated supplies", tax["sTaxDescription"]);
            Assert.Equal(7m, Convert.ToDecimal(tax["nTaxPercent"]));
        }

        // An input code's deferred import box (IGDS, Box 19) ticked and saved: stored, and shown
        // again when the code is picked.
        [Fact]
        public void TaxCodeKeepsItsDeferredImportBox()
        {
            Form f = Open("SUTAX");
            Pick(f, "TX7");
            Press(f, "btnEdit");
            Field<CheckBox>(f, "chkBox19").Checked = true;
            Press(f, "btnSave");
            // The stored sTaxSetting is JSON, and its defImpPayableAmt flag must be true after the
            // box is ticked.
            Assert.True(JALRABEXUtility.ConvertFromJson(Rows("SELECT sTaxSetting FROM jalrabexTax WHERE sTaxCode = 'TX7'").Rows[0][0] + "").defImpPayableAmt);
            // Picking another code and then TX7 again reloads the form from the saved row, so the
            // ticked box must have been read back from storage.
            Pick(f, "SR7");
            Pick(f, "TX7");
            Assert.True(Field<CheckBox>(f, "chkBox19").Checked);
        }

        // A job with its contract amount (an amount that is not a number refused first), and a
        // stock adjustment reason on a chart.
        [Fact]
        public void JobAndAdjustmentReason()
        {
            Form f = Open("SUJOB");
            Press(f, "btnNew");
            Type(f, "txtCode", "J001");
            Type(f, "txtDescription", "Office fit-out");
            // A non-numeric amount is refused with a message containing umeric; 15000 is then
            // saved and read back as a decimal.
            Type(f, "txtAmount", "ten");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("umeric"));
            Type(f, "txtAmount", "15000");
            Press(f, "btnSave");
            DataRow job = Rows("SELECT sJobDescription, nJobAmount FROM jalrabexJob WHERE sJobCode = 'J001'").Rows[0];
            Assert.Equal("Office fit-out", job["sJobDescription"]);
            Assert.Equal(15000m, Convert.ToDecimal(job["nJobAmount"]));

            Form a = Open("SUADJ");
            Press(a, "btnNew");
            Type(a, "txtCode", "DMG");
            Type(a, "txtDescription", "Damaged goods");
            Field<ComboBox>(a, "cboType").SetSelectedValue("ADJ");
            // Account 2500 is not created by any method in this class, so it must already exist in
            // the chart this session uses.
            Field<ComboBox>(a, "cboChart").SetSelectedValue("2500");
            Press(a, "btnSave");
            DataRow adj = Rows("SELECT sAdjDescription, sAdjChart FROM jalrabexAdjustment WHERE sAdjCode = 'DMG'").Rows[0];
            Assert.Equal("Damaged goods", adj["sAdjDescription"]);
            Assert.Equal("2500", adj["sAdjChart"]);
        }
    }
}
