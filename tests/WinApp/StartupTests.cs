/*
 * Drives the program's start-up jobs through each form's own handlers against a database loaded
 * anew from the schema script. The jobs covered are database setup writing the config file, audit
 * database creation, login, the first company with its numbers and periods, licence registration,
 * and logoff, switch and exit from the main window. State passes through the static CurrentAccess
 * and CurrentApp members, so each test first runs LoadDatabase, Connect or Start. Message boxes
 * are answered through AppSession.Answer, whose returned texts the tests check.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.SqlServer;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;

namespace JALRABEX.Tests.WinApp
{
    /// <summary>The start-up jobs of Program.cs and frmMain, each through its own form's code.</summary>
    public class StartupTests
    {
        /// <summary>
        /// Every test recreates this one database, so no test sees another's rows; this holds only
        /// while the tests run one after another, as xUnit runs the tests of one class.
        /// </summary>
        const string Db = "startup_jobs";

        /// <summary>
        /// Runs through the program's getDataTable on the session connection, so Connect must have
        /// run; the result is the number of rows returned, not a COUNT(*) value.
        /// </summary>
        static int Count(string sql)
        {
            return JALRABEXUtility.getDataTable(sql, false).Rows.Count;
        }

        [Fact]
        public void DataBaseSetupSavesOnlyAJalrabexDatabaseToAppConfig()
        {
            AppSession.LoadDatabase(Db);
            string file = Path.Combine(Path.GetTempPath(), "startup-App.config");
            // File.Delete does nothing when the file is absent; clearing it here means the check
            // after the refused attempt cannot pass on a file left by an earlier run.
            File.Delete(file);
            // The form's save goes to this temporary file rather than the program's own config.
            VALNOLIAAppConfig.XMLConfigFile = file;
            CurrentAccess.ConnectString = "";
            using (var f = new frmDataBaseSetup())
            {
                AppSession.Ctl<ComboBox>(f, "cboServer").Text = "127.0.0.1,14330";
                AppSession.Ctl<TextBox>(f, "txtUser").Text = "sa";
                AppSession.Ctl<TextBox>(f, "txtPassword").Text = "x";
                AppSession.Ctl<ComboBox>(f, "cboDatabase").Text = "master";
                // The first attempt names master: exactly one message is expected, it must begin
                // with the refusal text, and nothing may be written.
                var refused = AppSession.Answer(() => AppSession.Call(f, "btnOK_Click", null, EventArgs.Empty));
                Assert.StartsWith("Unable to connect to master", refused.Single());
                Assert.False(File.Exists(file));

                AppSession.Ctl<ComboBox>(f, "cboDatabase").Text = Db;
                // The second attempt names the schema-loaded database; its messages are answered
                // Yes and not checked.
                AppSession.Answer(() => AppSession.Call(f, "btnOK_Click", null, EventArgs.Empty));
            }
            // Reads the file back; the expected text shows the saved string in Server, Database,
            // User ID, Password order.
            VALNOLIAAppConfig.Init();
            Assert.True(VALNOLIAAppConfig.ConfigFound);
            Assert.Equal("Server=127.0.0.1,14330;Database=" + Db + ";User ID=sa;Password=x", VALNOLIAAppConfig.ConnectString);
        }

        [Fact]
        public void AuditOfferAnsweredYesCreatesAValidAuditDatabase()
        {
            AppSession.Connect(AppSession.LoadDatabase(Db));
            // Creating and then dropping the audit database leaves none, whatever an earlier run
            // left, so the existence check starts false.
            StandIn.NewDatabase(Db + "_AUDIT");
            using (var cn = new System.Data.SqlClient.SqlConnection(StandIn.ConnectString("master")))
            {
                cn.Open();
                new System.Data.SqlClient.SqlCommand("DROP DATABASE [" + Db + "_AUDIT]", cn).ExecuteNonQuery();
            }
            Assert.False(JALRABEXAudit.isAuditDataBaseExist());
            Assert.True(JALRABEXAudit.CreateAuditDataBase());
            Assert.True(JALRABEXAudit.isAuditDataBaseExist());
            Assert.True(JALRABEXAudit.isAuditDataBaseVaild());
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndLetsAdminIn()
        {
            AppSession.Connect(AppSession.LoadDatabase(Db));
            // Starting at true proves that Login really returned false, not that the assignment
            // never ran.
            bool ok = true;
            var said = AppSession.Answer(() => ok = AppSession.Login("Admin", "54321"));
            Assert.False(ok);
            Assert.Equal("Invalid User ID / Password. Please try again.", said.Single());
            Assert.Equal(0, CurrentAccess.iUserId);

            // Called outside Answer, so a correct login must finish without showing a modal
            // window.
            Assert.True(AppSession.Login("Admin", "12345"));
            Assert.Equal(1, CurrentAccess.iUserId);
            Assert.True(CurrentAccess.isSysAdmin);
            Assert.False(CurrentAccess.isAllowInput);   // unregistered
        }

        [Fact]
        public void FirstStartCreatesCompanyWithNumbersAndPeriods()
        {
            // The whole first start runs here: login, patch, company DEMO, its selection and this
            // year's financial period.
            AppSession.Start(Db);
            // frmLoading("Patch"): the built-in roles and the product version
            Assert.Equal(6, Count("SELECT * FROM jalrabexRole WHERE sRoleId IN ('SYSADMIN','DOCADMIN','MGTDASH','SALEDASH','F5SUBMIT','GSTADMIN')"));
            Assert.Equal(JALRABEXVersion.getProductVersion(), JALRABEXVersion.getProductVersionFromDataBase());
            // frmCompanyNew: company, running numbers, period control (from 31 Dec of last year)
            Assert.True(Count("SELECT * FROM jalrabexDocuNum WHERE sCompanyCode = 'DEMO'") > 0);
            DataTable pc = JALRABEXUtility.getDataTable("SELECT * FROM jalrabexPeriodControl WHERE sCompanyCode = 'DEMO'", false);
            // Run in 2025, the close date is 2024-12-31.
            Assert.Equal(new DateTime(DateTime.Now.Year - 1, 12, 31), Convert.ToDateTime(pc.Rows[0]["dtCloseDate"]));
            // frmCompany: the session's company; frmFinancialPeriod: this year, open, retained earnings on the control row
            Assert.Equal("Demo Company", CurrentAccess.sCompanyName);
            Assert.Equal("SGD", CurrentAccess.sCompanyCurrency);
            // 6100 is the chart that CreateFinancialPeriod picks for retained earnings.
            Assert.Equal("6100", JALRABEXUtility.getDataTable("SELECT sCloseCode FROM jalrabexPeriodControl WHERE sCompanyCode = 'DEMO'", false).Rows[0][0]);
            DataRow p = JALRABEXUtility.getDataTable("SELECT * FROM jalrabexPeriodControlDtl WHERE sCompanyCode = 'DEMO'", false).Rows[0];
            // Run in 2025, the one period row spans 2025-01-01 to 2025-12-31 with status "O".
            Assert.Equal(new DateTime(DateTime.Now.Year, 1, 1), Convert.ToDateTime(p["dtStartDate"]));
            Assert.Equal(new DateTime(DateTime.Now.Year, 12, 31), Convert.ToDateTime(p["dtEndDate"]));
            Assert.Equal("O", p["sStatus"]);
        }

        [Fact]
        public void UnregisteredSystemStaysUnregisteredWithOnlyTheLicenceEntry()
        {
            AppSession.Start(Db);
            // Forces the unregistered state whatever an earlier test left in the static flag.
            CurrentApp.isSystemRegistered = false;
            using (var f = new frmRegisterLicense())
            {
                AppSession.Ctl<TextBox>(f, "txtLicensedTo").Text = "Demo Pte Ltd";
                AppSession.Ctl<TextBox>(f, "txtProductKey").Text = "ABCD-1234";
                var said = AppSession.Answer(() => AppSession.Call(f, "btnRegister_Click", null, EventArgs.Empty));
                // Either a refusal or an unreachable licence server is accepted; both must leave
                // the licence table empty.
                Assert.Matches("^(Registration failed|Cannot access the licence server)", said.Single());
            }
            Assert.Equal(0, Count("SELECT * FROM jalrabexLicense"));

            AppSession.MainWindow();
            var entries = CurrentApp.dsMenu.Tables["Category"].Rows.Cast<DataRow>().SelectMany(c =>
            {
                // Each category is rendered in turn into the same tool strip, and its items are
                // read before the next one replaces them.
                AppSession.Call(CurrentApp.fMenu, "RenderMenu", c["ID"] + "");
                return AppSession.Ctl<ToolStrip>(CurrentApp.fMenu, "toolStripMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
            }).ToList();
            // Across every category, the one entry left is the licence entry.
            Assert.Equal(new[] { "Licence" }, entries);
        }

        [Fact]
        public void LogoffSwitchAndExitRunTheStartUpAgainAndEnd()
        {
            AppSession.Start(Db);
            // SECO is created without a financial period, so choosing it during logoff brings up
            // frmFinancialPeriod.
            AppSession.CreateCompany("SECO", "Second Company");
            frmMain main = AppSession.MainWindow();
            frmMenu menu = CurrentApp.fMenu;
            string target = "SECO";
            // Answers the forms the start-up shows again, as a user would; target is read when
            // frmCompany appears, so changing it later redirects the next choice, and false lets
            // Answer close any other modal.
            Func<Form, bool> user = f =>
            {
                if (f is frmLogin)
                {
                    AppSession.Ctl<TextBox>(f, "txtUser").Text = "Admin";
                    AppSession.Ctl<TextBox>(f, "txtPassword").Text = "12345";
                    AppSession.Ctl<Button>(f, "btnLogin").PerformClick();
                    return true;
                }
                else if (f is frmCompany)
                {
                    ListView lv = AppSession.Ctl<ListView>(f, "lvCompany");
                    lv.Items.Cast<ListViewItem>().Single(i => i.Text == target).Selected = true;
                    AppSession.Ctl<Button>(f, "btnOK").PerformClick();
                    return true;
                }
                else if (f is frmFinancialPeriod)
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(f, "cboChart"), "6100");
                    AppSession.Ctl<Button>(f, "btnSave").PerformClick();
                    return true;
                }
                return false;
            };
            // Logoff: both ids cleared, login again, SECO chosen (it has no period yet), a new side menu
            AppSession.Answer(() => AppSession.Call(main, "mLogoff_Click", null, EventArgs.Empty), user);
            Assert.Equal("SECO", CurrentAccess.sCompanyCode);
            // This single row is the one saved by the frmFinancialPeriod answer during logoff.
            Assert.Equal(1, Count("SELECT * FROM jalrabexPeriodControlDtl WHERE sCompanyCode = 'SECO'"));
            Assert.NotSame(menu, CurrentApp.fMenu);
            Assert.True(menu.IsDisposed);
            Assert.True(AppSession.Ctl<ToolStripMenuItem>(main, "mChange").Available);

            // Switch: the user stays, only the company is chosen again
            target = "DEMO";
            // Set by any frmLogin that appears while switching; a switch must keep the user and
            // not show one.
            bool relogin = false;
            AppSession.Answer(() => AppSession.Call(main, "mChange_Click", null, EventArgs.Empty), f =>
            {
                relogin |= f is frmLogin;
                return user(f);
            });
            Assert.False(relogin);
            Assert.Equal("DEMO", CurrentAccess.sCompanyCode);
            Assert.Equal(1, CurrentAccess.iUserId);

            // Exit: the main window closes and its licence login is released
            AppSession.Call(main, "mExit_Click", null, EventArgs.Empty);
            Assert.True(main.IsDisposed);
            // No login row may keep a last-login time once exit has run.
            Assert.Equal(0, Count("SELECT * FROM jalrabexCurrentLogin WHERE dtLastLogin IS NOT NULL"));
        }
    }
}
