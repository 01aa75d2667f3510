using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.Library;
using Xunit;

namespace JALRABEX.Tests.Admin
{
    /// <summary>
    /// The administration jobs done as a user does them: the form opened through frmMenu's own
    /// click handler (modal ones too), fields typed, buttons pressed. Modal dialogs are filled by
    /// <see cref="OnDialog"/>; message boxes are recorded and answered OK (or from answers).
    /// </summary>
    public class AdminJobsTests : IDisposable
    {
        readonly List<string> shown = new List<string>();
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        Action<Form> OnDialog;
        readonly Timer timer = new Timer { Interval = 100 };

        public AdminJobsTests()
        {
            if (CurrentAccess.cnPublic != null) CurrentAccess.cnPublic.Close(); // a fresh database for each test
            AppSession.Start("adm_jobs");
            CurrentApp.isSystemRegistered = CurrentApp.isPCRegistered = true; // behind the licence check
            MainWindow();
            timer.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m.Visible && m.Tag as string != "done").ToList())
                {
                    m.Tag = "done";
                    object text = m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(m);
                    if (text == null && OnDialog != null) { Form d = m; d.BeginInvoke(new Action(() => OnDialog(d))); continue; }
                    shown.Add(m.Text + ": " + text);
                    m.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                    m.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            CurrentAccess.sSystemStatus = "";
            JALRABEXLicenseClient.LicenseData.LoadLicenseData(); // the licence as stored (none)
            answers.Enqueue(DialogResult.No); answers.Enqueue(DialogResult.No);
            if (CurrentApp.fMain.IsDisposed) { timer.Dispose(); return; }
            foreach (Form f in CurrentApp.fMain.MdiChildren.Where(c => c != CurrentApp.fMenu)) f.Close();
            Pump();
            timer.Dispose();
        }

        // The main window with a new side menu (its Load reads the signed-in user's rights).
        static void MainWindow()
        {
            AppSession.MainWindow();
            Pump();
        }

        // The menu entry (Menu.xml) clicked in frmMenu; modal forms return after they close.
        static Form Open(string sCode)
        {
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == sCode);
            var label = new ToolStripLabel { Name = sCode, Tag = new List<string> { sCode.Substring(0, 2), row["Form"] + "" } };
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            Pump();
            return Application.OpenForms.Cast<Form>().LastOrDefault(c => c.Name == row["Form"] + "");
        }

        static void Pump() { for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }

        static void Press(Form f, string sButton)
        {
            Button b = Field<Button>(f, sButton);
            Assert.True(b.Enabled, sButton + " is disabled");
            b.Focus();
            b.PerformClick();
            Pump();
        }

        static T Field<T>(Form f, string sName) where T : class
        {
            for (Type t = f.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null) return (T)fi.GetValue(f);
            }
            throw new MissingFieldException(sName);
        }

        static void Type(Form f, string sBox, string sText)
        {
            Control c = Field<Control>(f, sBox);
            c.Focus();
            c.Text = sText;
        }

        // A cell clicked with the mouse (scrolled into view first).
        static void ClickCell(DataGridView g, DataGridViewCell cell)
        {
            g.FirstDisplayedScrollingRowIndex = cell.RowIndex;
            Pump();
            System.Drawing.Rectangle r = g.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            AppSession.Call(g, "OnMouseDown", e);
            AppSession.Call(g, "OnMouseUp", e);
            Pump();
        }

        static DataTable Rows(string s) { return JALRABEXUtility.getDataTable(s, false); }
        static string Password(string sUser) { return JALRABEXEncrypt.Decrypt(Rows("SELECT sUserPassword FROM jalrabexUser WHERE sUserId = '" + sUser + "'").Rows[0][0] + ""); }
        static void Sql(string s) { JALRABEXUtility.executeSqlQuery(s); }
        const string Stamp = "N'Admin', GETDATE(), N'Admin', GETDATE(), 1";

        static void SeedRole(string sRole, string sMenuCode, string sAction)
        {
            Sql("INSERT INTO jalrabexRole (iRole_id, sRoleId, sRoleName, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (901, N'" + sRole + "', N'" + sRole + "', " + Stamp + ")");
            Sql("INSERT INTO jalrabexModule (iModule_id, sRoleId, sCompanyCode, sMenuCode, sModuleAction, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (901, N'" + sRole + "', N'" + AppSession.CompanyCode + "', N'" + sMenuCode + "', N'" + sAction + "', " + Stamp + ")");
        }

        // frmRoleReg: New, code and name, the Invoice cell of the company column picked and All
        // ticked, Save: the grid's cell is stored as the role's rights for that menu and company.
        [Fact]
        public void RoleSavesTheRightsTickedInTheGrid()
        {
            Form f = Open("UAROL");
            Press(f, "btnNew");
            Type(f, "txtCode", "SALES");
            Type(f, "txtName", "Sales clerk");
            DataGridView g = Field<DataGridView>(f, "grdRights");
            ClickCell(g, g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["MenuCode"].Value + "" == "ARIV").Cells[AppSession.CompanyCode]);
            CheckBox all = Field<CheckBox>(f, "chkAll");
            all.Focus();
            all.Checked = true;
            Press(f, "btnSave");

            DataTable dt = Rows("SELECT sCompanyCode, sMenuCode, sModuleAction FROM jalrabexModule WHERE sRoleId = 'SALES'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("ARIV", dt.Rows[0]["sMenuCode"]);
            Assert.Equal(AppSession.CompanyCode, dt.Rows[0]["sCompanyCode"]);
            Assert.Equal("RNEDPHT", dt.Rows[0]["sModuleAction"]);
            Assert.Equal("Sales clerk", Rows("SELECT sRoleName FROM jalrabexRole WHERE sRoleId = 'SALES'").Rows[0][0]);
        }

        // frmUserReg: New, code, name, password, a role ticked, Save; then an empty name is refused.
        [Fact]
        public void UserSavesWithItsRolesAndRefusesAnEmptyName()
        {
            SeedRole("SALES", "ARIV", "R......");
            Form f = Open("UAUSR");
            Press(f, "btnNew");
            Type(f, "txtCode", "101");
            Type(f, "txtName", "Clerk One");
            Type(f, "txtPassword", "pw1");
            CheckedListBox roles = Field<CheckedListBox>(f, "clbRole");
            roles.SetItemChecked(roles.Items.Cast<JALRABEXListItemString>().ToList().FindIndex(i => i.Value == "SALES"), true);
            Press(f, "btnSave");

            Assert.Equal("Clerk One", Rows("SELECT sUserName FROM jalrabexUser WHERE sUserId = '101'").Rows[0][0]);
            Assert.Equal("SALES", Rows("SELECT sRoleId FROM jalrabexUserRole WHERE sUserId = '101'").Rows[0][0]);
            Assert.True(AppSession.Login("101", "pw1"));

            Press(f, "btnNew");
            Type(f, "txtCode", "102");
            Type(f, "txtPassword", "pw2");
            Press(f, "btnSave");
            Assert.Equal(0, Rows("SELECT * FROM jalrabexUser WHERE sUserId = '102'").Rows.Count);
            Assert.NotEmpty(shown);
        }

        // A Standard user signed in: the side menu keeps the entries the role grants (and the
        // password and user-default entries everyone has), no others.
        [Fact]
        public void StandardUserSeesOnlyWhatTheRoleGrants()
        {
            SeedRole("SALES", "ARIV", "R......");
            Sql("INSERT INTO jalrabexUser (iUser_id, sUserId, sUserName, sUserPassword, isUserTemplate, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (901, N'101', N'Clerk', N'" + JALRABEXEncrypt.Encrypt("pw1") + "', 0, " + Stamp + ")");
            Sql("INSERT INTO jalrabexUserRole (iUR_id, sUserId, sRoleId, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (901, N'101', N'SALES', " + Stamp + ")");
            Assert.True(AppSession.Login("101", "pw1"));
            MainWindow();

            var forms = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r["Form"] + "" != "").Select(r => r["Form"] + "").OrderBy(s => s);
            Assert.Equal(new[] { "frmChangePassword", "frmIV", "frmUserDefaultReg" }, forms);
            Assert.True(cUserRights.getFormRight("frmIV").Readable);
            Assert.False(cUserRights.getFormRight("frmIV").Newable);
        }

        // frmChangePassword from the menu: a wrong current password is refused, the right one
        // changes it, and the login then takes only the new one.
        [Fact]
        public void ChangePasswordRefusesAWrongCurrentOneAndTakesTheRightOne()
        {
            string sCurrent = "wrong";
            OnDialog = d =>
            {
                Type(d, "txtOld", sCurrent);
                Type(d, "txtNew", "abc9");
                Type(d, "txtConfirm", "abc9");
                Press(d, "btnOK");
                if (d.Visible) d.Close();
            };
            Open("UAPWD");
            Assert.Contains(shown, s => s.Contains("Current password is incorrect!"));
            Assert.Equal("12345", Password("Admin"));

            sCurrent = "12345";
            Open("UAPWD");
            Assert.Equal("abc9", Password("Admin"));
        }

        // frmACReg: Edit, a lock date and a second period typed, Save: the lock and both periods
        // are stored; a lock date after today is refused and nothing changes.
        [Fact]
        public void PeriodLockAndPeriodsSaveAndALockAfterTodayIsRefused()
        {
            Form f = Open("UAACR");
            Press(f, "btnEdit");
            DateTime start = JALRABEXDate.YearStart(JALRABEXDate.Now()), locked = JALRABEXDate.Now().AddDays(-10).Date;
            object before = Rows("SELECT dtCloseDate FROM jalrabexPeriodControl").Rows[0][0];
            Field<DateTimePicker>(f, "dtpCloseDate").Value = JALRABEXDate.Now().AddDays(1);
            Press(f, "btnSave");
            Assert.Contains(shown, s => s.Contains("should not be later than today"));
            Assert.Equal(before, Rows("SELECT dtCloseDate FROM jalrabexPeriodControl").Rows[0][0]);

            Field<DateTimePicker>(f, "dtpCloseDate").Value = locked;
            DataGridView g = Field<DataGridView>(f, "grdPeriodDtl");
            int row = g.Rows.Add();
            g.Rows[row].Cells["StartDate"].Value = start.AddYears(1).ToString("yyyy-MM-dd");
            g.Rows[row].Cells["EndDate"].Value = start.AddYears(2).AddDays(-1).ToString("yyyy-MM-dd");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)g.Rows[row].Cells["Status"], "O");
            Press(f, "btnSave");

            Assert.Equal(locked, Convert.ToDateTime(Rows("SELECT dtCloseDate FROM jalrabexPeriodControl").Rows[0][0]).Date);
            DataTable periods = Rows("SELECT dtStartDate, sStatus FROM jalrabexPeriodControlDtl ORDER BY dtStartDate");
            Assert.Equal(2, periods.Rows.Count);
            Assert.Equal(start.AddYears(1), Convert.ToDateTime(periods.Rows[1]["dtStartDate"]));
            Assert.False(Field<Button>(f, "btnSave").Enabled);
        }

        // frmACReg: a second period lying wholly inside this year's period is refused as a date
        // conflict and not stored.
        [Fact]
        public void APeriodInsideAnotherIsRefused()
        {
            Form f = Open("UAACR");
            Press(f, "btnEdit");
            DateTime start = JALRABEXDate.YearStart(JALRABEXDate.Now());
            DataGridView g = Field<DataGridView>(f, "grdPeriodDtl");
            int row = g.Rows.Add();
            g.Rows[row].Cells["StartDate"].Value = start.AddMonths(3).ToString("yyyy-MM-dd");
            g.Rows[row].Cells["EndDate"].Value = start.AddMonths(4).AddDays(-1).ToString("yyyy-MM-dd");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)g.Rows[row].Cells["Status"], "O");
            Press(f, "btnSave");

            Assert.Contains(shown, s => s.Contains("Date Conflict - Row 1 and Row 2"));
            Assert.Equal(1, Rows("SELECT * FROM jalrabexPeriodControlDtl").Rows.Count);
        }

        // frmCompanySettingReg: Edit, two settings ticked, Save: the company's default row keeps them.
        [Fact]
        public void CompanySettingsSaveTheTickedOptions()
        {
            Form f = Open("UACST");
            Press(f, "btnEdit");
            Field<CheckBox>(f, "chkPosting").Checked = true;
            Field<CheckBox>(f, "chkStock").Checked = true;
            Press(f, "btnSave");

            string xml = Rows("SELECT sOtherProperties FROM jalrabexDefault WHERE sCompanyCode = '" + AppSession.CompanyCode + "'").Rows[0][0] + "";
            Assert.Contains("<PromptPost>True</PromptPost>", xml);
            Assert.Contains("<CheckStock>True</CheckStock>", xml);
            Assert.False(Field<Button>(f, "btnSave").Enabled);
        }

        // frmLoginUsers lists the signed-in session; frmAuditLog shows the audit database's rows
        // (made as Program.cs makes it when auditing is on).
        [Fact]
        public void LoginUsersAndAuditLogListTheirRows()
        {
            DataGridView users = Field<DataGridView>(Open("UALGU"), "grdLoginUsers");
            Assert.Contains(users.Rows.Cast<DataGridViewRow>(), r => r.Cells["sUserId"].Value + "" == "Admin");

            if (!JALRABEXAudit.isAuditDataBaseExist()) Assert.True(JALRABEXAudit.CreateAuditDataBase());
            else Sql("DELETE FROM " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexAudit"); // left from an earlier run
            CurrentAccess.isAuditEnable = JALRABEXAudit.isAuditDataBaseVaild();
            JALRABEXAudit.InsertAuditInfo("Admin", JALRABEXDate.NowFormatted(), "Data Backup - one");
            JALRABEXAudit.InsertAuditInfo("Admin", JALRABEXDate.NowFormatted(), "Data Backup - two");
            DataGridView audit = Field<DataGridView>(Open("UAAUD"), "grdAudit");
            Assert.Equal(new[] { "Data Backup - two", "Data Backup - one" }, audit.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["AuditDescription"].Value + ""));
        }

        // frmBackup writes the database to a file on the server (the stand-in's pg_dump).
        [Fact]
        public void BackupWritesTheFile()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "adm_jobs_" + Guid.NewGuid().ToString("N") + ".bak");
            OnDialog = d =>
            {
                if (d.Name != "frmBackup") return;
                Type(d, "txtLocation", file);
                Press(d, "btnOK");
                if (d.Visible) d.Close();
            };
            Open("UABCK");
            Assert.True(System.IO.File.Exists(file), string.Join(" / ", shown));
            System.IO.File.Delete(file);
        }

        // frmRestore: the backup file typed; a declined warning restores nothing; both confirmed,
        // frmLoading "Restore" puts the database back as backed up (the deleted currency is back).
        [Fact]
        public void RestoreBringsTheBackedUpDataBack()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "adm_jobs_" + Guid.NewGuid().ToString("N") + ".bak");
            OnDialog = d =>
            {
                if (d.Name != "frmBackup" && d.Name != "frmRestore") return;
                Type(d, "txtLocation", file);
                Press(d, d.Name == "frmBackup" ? "btnOK" : "btnRestore");
                if (d.Visible) d.Close();
            };
            Open("UABCK");
            int before = Rows("SELECT * FROM jalrabexCurrency").Rows.Count;
            Sql("DELETE FROM jalrabexCurrency");
            answers.Enqueue(DialogResult.Yes); answers.Enqueue(DialogResult.No); // the second warning declined
            Open("UARST");
            Assert.Equal(0, Rows("SELECT * FROM jalrabexCurrency").Rows.Count);
            answers.Enqueue(DialogResult.Yes); answers.Enqueue(DialogResult.Yes);
            Open("UARST");
            Assert.True(shown.Any(s => s.Contains("Restore Complete")), string.Join(" / ", shown));
            Assert.Equal(before, Rows("SELECT * FROM jalrabexCurrency").Rows.Count);
            System.IO.File.Delete(file);
        }
    
        static void Tick(Form f, string sBox)
        {
            CheckBox c = Field<CheckBox>(f, sBox);
            c.Focus();
            AppSession.Call(c, "OnClick", EventArgs.Empty);
            Pump();
        }

        static void SeedGL(int id, string sCompany)
        {
            Sql("INSERT INTO jalrabexGLSummary (iGL_id, sCompanyCode, iGLGroup, dtGLPostDate, dtGLDate, sChartCode, isGLDebit, sCurrencyCode, nGLTAmt, nGLAAmt, sDocuType) VALUES (" + id + ", N'" + sCompany + "', 1, GETDATE(), GETDATE(), N'6100', 1, N'SGD', 10, 10, N'JE')");
        }

        // frmPurge: Purge with nothing ticked does nothing; transactions, running numbers and
        // exchange rates ticked and confirmed: this company's rows go, another company's stay.
        [Fact]
        public void PurgeRemovesThisCompanysTransactionsNumbersAndRates()
        {
            SeedGL(901, AppSession.CompanyCode); SeedGL(902, AppSession.CompanyCode); SeedGL(903, "OTHR");
            Sql("UPDATE jalrabexDocuNum SET iNumNext = 7");
            Sql("INSERT INTO jalrabexExchange (iExchange_id, sCompanyCode, sCurrencyCode, dtExchangeFrom, dtExchangeTo, nExchangeRate) VALUES (901, N'" + AppSession.CompanyCode + "', N'USD', GETDATE(), GETDATE(), 1.3)");
            Form f = Open("UAPRG");
            Press(f, "btnPurge");
            Assert.Empty(shown);
            Tick(f, "chkTransaction"); Tick(f, "chkRunReset"); Tick(f, "chkExchangeRate");
            answers.Enqueue(DialogResult.Yes);
            Press(f, "btnPurge");

            Assert.Contains(shown, s => s.Contains("Data Purged"));
            Assert.Equal("OTHR", Rows("SELECT sCompanyCode FROM jalrabexGLSummary").Rows.Cast<DataRow>().Single()[0]);
            Assert.Equal(0, Rows("SELECT * FROM jalrabexDocuNum WHERE iNumNext <> 1 AND sCompanyCode = '" + AppSession.CompanyCode + "'").Rows.Count);
            Assert.Equal(0, Rows("SELECT * FROM jalrabexExchange").Rows.Count);
        }

        // frmDataViewer: a query shows its rows; a change typed there is rolled back; a wrong
        // query shows the server's message.
        [Fact]
        public void DataViewerShowsRowsAndChangesNothing()
        {
            Form f = Open("UADBV");
            Type(f, "txtQuery", "SELECT sCurrencyCode FROM jalrabexCurrency");
            Press(f, "btnOK");
            Assert.Equal("SGD", Field<DataGridView>(f, "grdResult").Rows[0].Cells[0].Value);
            Type(f, "txtQuery", "DELETE FROM jalrabexCurrency");
            Press(f, "btnOK");
            Assert.Equal(1, Rows("SELECT * FROM jalrabexCurrency").Rows.Count);
            Type(f, "txtQuery", "SELECT * FROM jalrabexNoSuchTable");
            Press(f, "btnOK");
            Assert.Contains("jalrabexNoSuchTable", Field<Label>(f, "lblResult").Text, StringComparison.OrdinalIgnoreCase);
            f.Close();
        }

        // Behind the licence check (status OK, as the update server gives it): frmArchiveData from
        // frmMain keeps the closed period in <database>_<year> and marks it archived; an open
        // earliest period cannot be archived.
        [Fact]
        public void ArchiveCopiesTheClosedPeriodAndMarksIt()
        {
            CurrentAccess.sSystemStatus = "OK";
            string year = Convert.ToDateTime(Rows("SELECT dtEndDate FROM jalrabexPeriodControlDtl").Rows[0][0]).ToString("yyyy");
            OnDialog = d => { if (d is JALRABEX.WinApp.frmUI.frmArchiveData) { Assert.False(Field<Button>(d, "btnArchive").Enabled); d.Close(); } };
            AppSession.Call(CurrentApp.fMain, "mArchive_Click", null, EventArgs.Empty);
            Sql("UPDATE jalrabexPeriodControlDtl SET sStatus = 'C'");
            answers.Enqueue(DialogResult.Yes);
            OnDialog = d => { if (d is JALRABEX.WinApp.frmUI.frmArchiveData) { Press(d, "btnArchive"); d.Close(); } };
            AppSession.Call(CurrentApp.fMain, "mArchive_Click", null, EventArgs.Empty);

            Assert.Equal("A", Rows("SELECT sStatus FROM jalrabexPeriodControlDtl").Rows[0][0]);
            Assert.Equal("DEMO", Rows("SELECT sCompanyCode FROM adm_jobs_" + year + ".dbo.jalrabexCompany").Rows[0][0]);
        }

        // Behind the licence check: Optimise Database (frmMain) rebuilds and reports completion.
        [Fact]
        public void OptimiseDatabaseCompletes()
        {
            CurrentAccess.sSystemStatus = "OK";
            answers.Enqueue(DialogResult.Yes);
            AppSession.Call(CurrentApp.fMain, "mOptimise_Click", null, EventArgs.Empty);
            Pump();
            Assert.Contains(shown, s => s.Contains("Database Optimsation Completed."));
        }
            static void SeedQuotation(int id, string sNum, params string[] sUsers)
        {
            Sql("INSERT INTO jalrabexQO (iQO_id, sCompanyCode, sQONum, sQORevise, dtQODate, sBPCode, sCurrencyCode, nQOExchange, iConcurrency_id) VALUES (" + id + ", N'" + AppSession.CompanyCode + "', N'" + sNum + "', N'0', GETDATE(), N'C001', N'SGD', 1, " + sUsers.Length + ")");
            for (int v = 1; v <= sUsers.Length; v++)
                Sql("INSERT INTO jalrabexQO_Log (iQO_id, sCompanyCode, sQONum, sQORevise, dtQODate, sBPCode, sCurrencyCode, nQOExchange, iModify_id, sLastUpdate_id, dtLastUpdate_dt) VALUES (" + (id + v) + ", N'" + AppSession.CompanyCode + "', N'" + sNum + "', N'0', GETDATE(), N'C001', N'SGD', 1, " + v + ", N'" + sUsers[v - 1] + "', GETDATE())");
        }

        // Behind the licence check: frmCompactData, Quotation: Compact with no document picked does
        // nothing; QO-1, saved three times by one user today, keeps one version; QO-2 (two users) stays.
        [Fact]
        public void CompactKeepsOneVersionOfADocumentSavedThriceByOneUserToday()
        {
            CurrentAccess.sSystemStatus = "OK";
            SeedQuotation(900, "QO-1", "Admin", "Admin", "Admin");
            SeedQuotation(910, "QO-2", "Admin", "101");
            Form f = Open("CFCMP");
            ListBox type = Field<ListBox>(f, "lstType"), docs = Field<ListBox>(f, "lstDocu");
            type.SelectedIndex = 0;
            Pump();
            Assert.Equal(new[] { "QO-1", "QO-2" }, docs.Items.Cast<string>());
            Press(f, "btnCompact");
            Assert.Empty(shown);
            docs.SelectedIndex = 0;
            Press(f, "btnCompact");

            Assert.Contains(shown, s => s.Contains("Completed"));
            Assert.Equal("1", Rows("SELECT iModify_id FROM jalrabexQO_Log WHERE sQONum = 'QO-1'").Rows.Cast<DataRow>().Single()[0] + "");
            Assert.Equal("1", Rows("SELECT iConcurrency_id FROM jalrabexQO WHERE sQONum = 'QO-1'").Rows[0][0] + "");
            Assert.Equal(2, Rows("SELECT * FROM jalrabexQO_Log WHERE sQONum = 'QO-2'").Rows.Count);
        }

        // Behind the licence check: frmCompactData, Delivery Order: DO-1, saved thrice by one user
        // today with one inventory line a version, whose revision 2 holds three stock rows instead
        // of two, is left as it is, its versions and stock rows alike.
        [Fact]
        public void CompactLeavesADeliveryOrderWhoseStockRowsDoNotFitItsVersions()
        {
            CurrentAccess.sSystemStatus = "OK";
            string c = "N'" + AppSession.CompanyCode + "'";
            Sql("INSERT INTO jalrabexDO (iDO_id, sCompanyCode, sDONum, dtDODate, sBPCode, sCurrencyCode, nDOExchange, isDOVoid, isDOInclusive, dtPostDate, iConcurrency_id) VALUES (950, " + c + ", N'DO-1', GETDATE(), N'C001', N'SGD', 1, 0, 0, GETDATE(), 3)");
            for (int v = 1; v <= 3; v++)
            {
                Sql("INSERT INTO jalrabexDO_Log (iDO_id, sCompanyCode, sDONum, dtDODate, sBPCode, sCurrencyCode, nDOExchange, isDOVoid, isDOInclusive, dtPostDate, iModify_id, sLastUpdate_id, dtLastUpdate_dt) VALUES (" + (950 + v) + ", " + c + ", N'DO-1', GETDATE(), N'C001', N'SGD', 1, 0, 0, GETDATE(), " + v + ", N'Admin', GETDATE())");
                Sql("INSERT INTO jalrabexDODtl_Log (iDODtl_id, iDO_id, sCompanyCode, sDONum, iDODtlLine, isDOItemInventory) VALUES (" + (960 + v) + ", " + (950 + v) + ", " + c + ", N'DO-1', 1, 1)");
            }
            int id = 970;
            foreach (int rev in new[] { 1, 2, 2, 2, 3, 3 })
                Sql("INSERT INTO jalrabexStockTrans (iStockTrans_id, sCompanyCode, sItemCode, sStockTransType, sStockTransDocu, iStockRevision) VALUES (" + id++ + ", " + c + ", N'A100', N'DO', N'DO-1', " + rev + ")");
            Form f = Open("CFCMP");
            ListBox type = Field<ListBox>(f, "lstType"), docs = Field<ListBox>(f, "lstDocu");
            type.SelectedIndex = 1;
            Pump();
            Assert.Equal(new[] { "DO-1" }, docs.Items.Cast<string>());
            docs.SelectedIndex = 0;
            Press(f, "btnCompact");

            Assert.Contains(shown, s => s.Contains("Completed"));
            Assert.Equal(3, Rows("SELECT * FROM jalrabexDO_Log WHERE sDONum = 'DO-1'").Rows.Count);
            Assert.Equal("1,2,2,2,3,3", string.Join(",", Rows("SELECT iStockRevision FROM jalrabexStockTrans WHERE sStockTransDocu = 'DO-1' ORDER BY iStockTrans_id").Rows.Cast<DataRow>().Select(r => r[0] + "")));
        }
            static string JobXml(string sCode)
        {
            string x = "<sJobCode>" + sCode + "</sJobCode><sJobDescription>Job " + sCode + "</sJobDescription>";
            foreach (string t in new[] { "sJobRemark", "sJobType", "sJobLocation", "sJobPerson" }) x += "<" + t + "/>";
            x += "<dtJobStart>2026-01-01</dtJobStart><dtJobEnd>2026-12-31</dtJobEnd><nJobAmount>100</nJobAmount><nJobCost>40</nJobCost><nJobPercent>0</nJobPercent><isJobComplete>0</isJobComplete>";
            foreach (string t in new[] { "sInsert_id", "dtInsert_dt", "sLastUpdate_id", "dtLastUpdate_dt" }) x += "<" + t + " Recalculate=\"Yes\"/>";
            return "<Interface><jalrabexJob>" + x + "</jalrabexJob></Interface>";
        }

        // Behind the licence check (a corporate licence): frmImportData makes the interface
        // database, Load finds the waiting records, Import brings two jobs in and marks them
        // Pass; a record without its job code is marked Fail with the reason, mended in
        // frmImportDataReg and imported next time.
        [Fact]
        public void ImportBringsInInterfaceJobsAndAFailedOneOnceMended()
        {
            typeof(JALRABEXLicenseClient.LicenseData).GetField("mLicense", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new System.Xml.XmlDocument { InnerXml = "<L><CorporateVersion>Yes</CorporateVersion></L>" });
            string db = JALRABEXDataBaseConnection.getInterfaceDataBaseName(), feedback = "";
            bool seed = true;
            OnDialog = d =>
            {
                if (d.Name != "frmImportData") return;
                if (seed) Sql("DELETE FROM " + db + ".dbo.jalrabexInterface");
                int id = 1;
                foreach (string x in seed ? new[] { JobXml("J001"), JobXml("J002"), JobXml("") } : new string[0])
                    Sql("INSERT INTO " + db + ".dbo.jalrabexInterface (iInterface_id, sInterfaceSystem, sInterfaceType, sInterfaceData, dtInterfaceInsertDate) VALUES (" + id++ + ", N'POS', N'Job', N'" + x + "', GETDATE())");
                Press(d, "btnLoad");
                Press(d, "btnImport");
                feedback = Field<TextBox>(d, "txtFeedback").Text;
                d.Close();
            };
            Open("UAIPD");

            Assert.Contains("Success(2)   Fail (1)", feedback);
            Assert.Equal(new[] { "J001", "J002" }, Rows("SELECT sJobCode FROM jalrabexJob ORDER BY sJobCode").Rows.Cast<DataRow>().Select(r => r[0] + ""));
            DataTable st = Rows("SELECT sInterfaceStatus, sInterfaceMessage FROM " + db + ".dbo.jalrabexInterface ORDER BY iInterface_id");
            Assert.Equal(new[] { "Pass", "Pass", "Fail" }, st.Rows.Cast<DataRow>().Select(r => r[0] + ""));
            Assert.Contains("sJobCode", st.Rows[2][1] + "");

            // frmImportDataReg: the failed record picked, its code typed into the data, its status
            // cleared, saved: the next import takes it.
            Form r = Open("UAIPM");
            DataGridView g = Field<DataGridView>(r, "grdList");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(x => x.Cells["Id"].Value + "" == "3").Cells["System"];
            Pump();
            Press(r, "btnEdit");
            Type(r, "txtData", JobXml("J003"));
            Field<ComboBox>(r, "cboStatus").SetSelectedValue("");
            Press(r, "btnSave");
            r.Close();
            seed = false;
            Open("UAIPD");
            Assert.Contains("Success(1)   Fail (0)", feedback);
            Assert.Equal(1, Rows("SELECT * FROM jalrabexJob WHERE sJobCode = 'J003'").Rows.Count);
        }
            // A second copy of the program (another connection) holds the database token: this copy
        // shows frmDataBaseToken and, past _TimeOut, says the server is busy; once the other copy
        // lets go, the token is taken. The system lock likewise waits for the other copy's run.
        [Fact]
        public void LockTokensKeepASecondCopyWaiting()
        {
            using (var other = new System.Data.SqlClient.SqlConnection(CurrentAccess.ConnectString))
            {
                other.Open();
                var tr = other.BeginTransaction();
                new System.Data.SqlClient.SqlCommand("UPDATE jalrabexToken SET TokenDate = GETDATE() WHERE TokenId = 1", other, tr).ExecuteNonQuery();
                bool waited = false;
                OnDialog = d => waited |= d is frmDataBaseToken; // it closes itself
                JALRABEXDataBaseToken._TimeOut = 2;
                try { Assert.Equal("Server busy! Please try again!", Assert.Throws<Exception>(() => JALRABEXDataBaseToken.getDataBaseToken()).Message); }
                finally { JALRABEXDataBaseToken._TimeOut = 120; }
                Assert.True(waited);

                using (new System.Threading.Timer(_ => tr.Rollback(), null, 1500, System.Threading.Timeout.Infinite))
                    JALRABEXDataBaseToken.getDataBaseToken();
                JALRABEXDataBaseToken.releaseDataBaseToken();

                tr = other.BeginTransaction();
                new System.Data.SqlClient.SqlCommand("UPDATE jalrabexSystemLock SET dtLockDate = GETDATE() WHERE iLockId = 1", other, tr).ExecuteNonQuery();
                var watch = System.Diagnostics.Stopwatch.StartNew();
                using (new System.Threading.Timer(_ => tr.Rollback(), null, 1500, System.Threading.Timeout.Infinite))
                    JALRABEXSystemLock.getSystemLock();
                Assert.True(watch.ElapsedMilliseconds >= 1400);
                JALRABEXSystemLock.releaseSystemLock();
            }
        }

        // frmPCIDReg on this unregistered system: the PC shows as not registered and Register
        // stays off (no licence seats).
        [Fact]
        public void PCRegistrationShowsThisPCUnregisteredWithRegisterOff()
        {
            Form f = Open("UAPCR");
            Assert.Equal("This PC is NOT Registered!", Field<TextBox>(f, "txtPCStatus").Text);
            Assert.False(Field<Button>(f, "btnRegister").Enabled);
        }

        // Help, About: frmAbout, frmAboutSAM (SAM start) and frmAboutSuite (suite licence) each show
        // the PC id, the expired maintenance of an unregistered system and the database size.
        [Fact]
        public void AboutWindowsShowPCIdMaintenanceAndSize()
        {
            foreach (string sKind in new[] { "", "SAM", "Suite" })
            {
                CurrentAccess.isSAM = sKind == "SAM";
                if (sKind == "Suite") typeof(JALRABEXLicenseClient.LicenseData).GetField("mLicense", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new System.Xml.XmlDocument { InnerXml = "<L><SuiteVersion>Yes</SuiteVersion></L>" });
                try { AppSession.Call(CurrentApp.fMain, "mAbout_Click", null, EventArgs.Empty); }
                finally { CurrentAccess.isSAM = false; }
                Pump();
                Form a = CurrentApp.fMain.MdiChildren.Single(c => c.Name == "frmAbout" + sKind);
                Assert.StartsWith("P-", Field<TextBox>(a, "txtPCID").Text);
                Assert.EndsWith("Maintenance: Expire", Field<TextBox>(a, "txtProductKey").Text);
                Assert.NotEqual("", Field<Label>(a, "lblDBsize").Text);
                a.Close();
            }
        }
            // frmBackupAuto (audit on, as Program.cs has it): every 7 days into a folder, saved into the
        // audit database's setting; on Exit the backup, never made yet, is offered and made there.
        [Fact]
        public void AutoBackupSettingIsKeptAndExitOffersTheBackup()
        {
            if (!JALRABEXAudit.isAuditDataBaseExist()) Assert.True(JALRABEXAudit.CreateAuditDataBase());
            else Sql("DELETE FROM " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexDBSystem"); // left from an earlier run
            CurrentAccess.isAuditEnable = JALRABEXAudit.isAuditDataBaseVaild();
            JALRABEXAudit.SyncDBSystemTable();
            CurrentAccess.SystemColor = CurrentAccess.StandardColor; // live mode, as Program.cs starts
            string dir = System.IO.Path.GetTempPath().TrimEnd('/');

            Form f = Open("UAABS");
            Field<CheckBox>(f, "chkEnable").Checked = true;
            Type(f, "txtDay", "7");
            Field<ComboBox>(f, "cboType").SetSelectedValue("D");
            Type(f, "txtLocation", dir);
            Type(f, "txtName", "adm_auto_");
            Press(f, "btnSave");
            DataRow dr = JALRABEXAudit.getDBSystem();
            Assert.Equal(new object[] { true, 7, "D", dir, "adm_auto_" }, new[] { dr["isBackupEnable"], dr["iBackupNum"], dr["sBackupType"], dr["sBackupLocation"], dr["sBackupName"] });

            answers.Enqueue(DialogResult.Yes);
            AppSession.Call(CurrentApp.fMain, "mExit_Click", null, EventArgs.Empty);
            Assert.Contains(shown, s => s.Contains("Do you wish to do a backup?"));
            Assert.Contains(shown, s => s.Contains("Backup Finish!") && s.Contains(dir + "\\adm_auto_"));
            foreach (string bak in System.IO.Directory.GetFiles(dir, "adm_auto_*.bak")) System.IO.File.Delete(bak);
            Assert.True(CurrentApp.fMain.IsDisposed);
        }
            // frmSystemReg: Edit, password length 6 and an uppercase letter required, Save: stored as
        // the PL/PP settings; a change of password to "abc9" is then refused, "Abcdef9" taken.
        [Fact]
        public void SystemSettingPasswordPolicyIsKeptAndApplied()
        {
            Form f = Open("UASYS");
            Press(f, "btnEdit");
            Type(f, "txtPwdLength", "6");
            Field<CheckBox>(f, "chkPwdUpper").Checked = true;
            Press(f, "btnSave");
            Assert.Equal("6", Rows("SELECT sCategoryNature FROM jalrabexCategory WHERE sCategoryCode = 'PL'").Rows[0][0]);
            Assert.Equal("1000", Rows("SELECT sCategoryNature FROM jalrabexCategory WHERE sCategoryCode = 'PP'").Rows[0][0]);
            Assert.False(Field<Button>(f, "btnSave").Enabled);

            string sNew = "abc9";
            OnDialog = d =>
            {
                if (d.Name != "frmChangePassword") return;
                Type(d, "txtOld", "12345");
                Type(d, "txtNew", sNew);
                Type(d, "txtConfirm", sNew);
                Press(d, "btnOK");
                if (d.Visible) d.Close();
            };
            Open("UAPWD");
            Assert.Equal("12345", Password("Admin"));
            sNew = "Abcdef9";
            Open("UAPWD");
            Assert.Equal("Abcdef9", Password("Admin"));
        }
            // frmCompanyReg, Delete: the company in use is refused, one with transactions is refused
        // (purge first), one without is deleted once confirmed.
        [Fact]
        public void DeletingACompanyRefusesTheOneInUseAndOneWithTransactions()
        {
            Assert.True(AppSession.CreateCompany("SECO", "Second Co"));
            Assert.True(AppSession.CreateCompany("THRD", "Third Co"));
            SeedGL(901, "SECO");
            Form f = Open("UACMP");
            DataGridView g = Field<DataGridView>(f, "grdList");
            foreach (string sCode in new[] { AppSession.CompanyCode, "SECO", "THRD" })
            {
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => c.Visible && c.Value + "" == sCode);
                Pump();
                answers.Enqueue(DialogResult.Yes);
                Press(f, "btnDelete");
            }
            Assert.Contains(shown, s => s.Contains("Company is currently in use."));
            Assert.Contains(shown, s => s.Contains("There are related transactions with this company."));
            Assert.Equal(new[] { AppSession.CompanyCode, "SECO" }, Rows("SELECT sCompanyCode FROM jalrabexCompany ORDER BY sCompanyCode").Rows.Cast<DataRow>().Select(r => r[0] + ""));
        }
            // frmDefaultReg: Edit, the invoice's subject and remark (ucDefaultDocument) and the
        // receipt's remark (ucDefaultVoucher) typed, Save: the company's default row keeps them.
        [Fact]
        public void DefaultSettingsKeepDocumentAndVoucherDefaults()
        {
            Form f = Open("UADEF");
            Press(f, "btnEdit");
            object iv = Field<object>(f, "ucDefaultIV"), rv = Field<object>(f, "ucDefaultRV");
            AppSession.Ctl<Control>(iv, "txtSubject").Text = "Sales invoice";
            AppSession.Ctl<Control>(iv, "txtRemark").Text = "Thank you";
            AppSession.Ctl<Control>(rv, "txtRemark").Text = "Received with thanks";
            Press(f, "btnSave");
            DataRow dr = Rows("SELECT sIVSubject, sIVRemark, sRVRemark FROM jalrabexDefault WHERE sCompanyCode = '" + AppSession.CompanyCode + "'").Rows[0];
            Assert.Equal(new object[] { "Sales invoice", "Thank you", "Received with thanks" }, dr.ItemArray);
            Assert.False(Field<Button>(f, "btnSave").Enabled);
        }
            // frmUserDefaultReg: Edit, partners by code, charts and items by name, Save: the user's row
        // for this company keeps them and the lists take the chart order at once.
        [Fact]
        public void UserDefaultsKeepTheSortOrders()
        {
            Form f = Open("UAUDS");
            Press(f, "btnEdit");
            foreach (string r in new[] { "rBPCode", "rCOAName", "rItemName" }) Field<RadioButton>(f, r).Checked = true;
            Press(f, "btnSave");
            DataRow dr = Rows("SELECT sEmployeeSort, sChartSort, sItemSort FROM jalrabexUserDefault WHERE sUserId = 'Admin' AND sCompanyCode = '" + AppSession.CompanyCode + "'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Code", "Name", "Name" }, dr.ItemArray);
            Assert.Equal(JALRABEXCombobox.GetComboSortTypeEnum("Name"), CurrentAccess.eChartSort);
            Assert.False(Field<Button>(f, "btnSave").Enabled);
        }
    }
}
