using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Tests.SqlServer;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;

namespace JALRABEX.Tests.WinApp
{
    /// <summary>
    /// Shared fixture: a database loaded from 003_JALRABEXWinApp/Database/JALRABEX.sql through the
    /// stand-in, and the start-up run through the program's own code as Program.cs and frmMain do
    /// it: connection, Admin/12345 through frmLogin's check, JALRABEXPatch, the first company
    /// through frmCompanyNew, chosen as frmCompany does, the buffer as frmLoading("Buffer") loads
    /// it, and the financial period as frmFinancialPeriod makes it. Tests begin behind the licence
    /// check (the system stays unregistered; isAllowInput is set as a registered system has it).
    /// </summary>
    public static class AppSession
    {
        public const string CompanyCode = "DEMO";

        /// <summary>Repository root, from this file's path at compile time.</summary>
        public static string RepoRoot([CallerFilePath] string sFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(sFile), "..", ".."));
        }

        /// <summary>Creates database <paramref name="db"/> anew from the schema script.</summary>
        public static string LoadDatabase(string db)
        {
            if (CurrentAccess.cnPublic != null) CurrentAccess.cnPublic.Dispose();
            string cs = StandIn.NewDatabase(db);
            string sql = File.ReadAllText(Path.Combine(RepoRoot(), "003_JALRABEXWinApp", "Database", "JALRABEX.sql"));
            using (var cn = new SqlConnection(cs))
            {
                cn.Open();
                foreach (string batch in Regex.Split(sql, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (batch.Trim() != "") new SqlCommand(batch, cn).ExecuteNonQuery();
            }
            return cs;
        }

        /// <summary>Program.cs up to Application.Run: connection, chart categories, audit off ("No"), licence login.</summary>
        public static void Connect(string cs)
        {
            SqlConnection.ClearAllPools();
            CurrentAccess.sBinPath = Path.GetDirectoryName(typeof(AppSession).Assembly.Location);
            CurrentAccess.ConnectString = cs;
            CurrentAccess.ConnectStringTest = cs + ";pooling=false";
            if (CurrentAccess.cnPublic != null) CurrentAccess.cnPublic.Dispose();
            CurrentAccess.cnPublic = new SqlConnection(cs);
            CurrentAccess.cnPublic.Open();
            CurrentAccess.isConnectionRunning = false;
            CurrentAccess.CategoryList = JALRABEXPublicList.getCategoryList();
            JALRABEXUtility.createChartCategoryTable();
            CurrentAccess.isAuditEnable = false;
            CurrentAccess.jalrabexLicenseLogin = new JALRABEXLicenseLogin();
            CurrentAccess.iUserId = 0;
            CurrentAccess.iCompanyId = 0;
            CurrentAccess.sCompanyCode = "";
            CurrentAccess.buffer = new JALRABEXBuffer();   // as a fresh program start has it
            // frmMain.Form_Load: the company buffer (same statement).
            string sSQLCompany = "SELECT iCompany_id, sCompanyCode, sCompanyName, sCompanyRegNum,";
            sSQLCompany += Environment.NewLine + "sCompanyAddr1, sCompanyAddr2, sCompanyAddr3,";
            sSQLCompany += Environment.NewLine + "sCompanyContact, sCompanyFax, sCompanyEmail, sCompanyWebsite,";
            sSQLCompany += Environment.NewLine + "isCompanyGstRegistered, sCompanyGstNum,";
            sSQLCompany += Environment.NewLine + "sCurrencyAcc, sCurrencyGst, sOtherProperties,";
            sSQLCompany += Environment.NewLine + "sChartExchange, sChartExchangeTax, sChartAdjustment, sCompanyDateFormat";
            sSQLCompany += Environment.NewLine + "FROM jalrabexCompany ORDER BY sCompanyName";
            CurrentAccess.buffer.bfCompany = new JALRABEXBufferItem("jalrabexCompany", sSQLCompany, new string[] { "sCompanyCode" });
        }

        /// <summary>frmLogin's own check (btnLogin_Click); true when the user got in.</summary>
        public static bool Login(string sUser, string sPassword)
        {
            using (var f = new frmLogin(false))
            {
                Ctl<TextBox>(f, "txtUser").Text = sUser;
                Ctl<TextBox>(f, "txtPassword").Text = sPassword;
                Call(f, "btnLogin_Click", null, EventArgs.Empty);
                return f.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>frmCompanyNew: loads its combos, fills code and name, saves (ItemInsert).</summary>
        public static bool CreateCompany(string sCode, string sName)
        {
            using (var f = new frmCompanyNew())
            {
                Call(f, "Form_Load", null, EventArgs.Empty);
                Ctl<TextBox>(f, "txtCode").Text = sCode;
                Ctl<TextBox>(f, "txtName").Text = sName;
                return (bool)Call(f, "ItemInsert");
            }
        }

        /// <summary>frmCompany's selection of a company, then frmLoading("Buffer").</summary>
        public static void SelectCompany(string sCode)
        {
            Company company = new Company(CurrentAccess.cnPublic);
            company.sCompanyCode = sCode;
            company.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            company.Open(false);
            if (!company.Read()) throw new InvalidOperationException("No company " + sCode);
            typeof(frmCompany).GetMethod("selectCompany", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { company.iCompany_id });
            using (var l = new frmLoading("Buffer"))
                Call(l, "loadBuffer");
        }

        /// <summary>frmFinancialPeriod: this year, retained earnings on the seeded equity chart 6100.</summary>
        public static void CreateFinancialPeriod()
        {
            using (var f = new frmFinancialPeriod())
            {
                Call(f, "frmAuditLog_Load", null, EventArgs.Empty);
                JALRABEXCombobox.SetSelectedValue(Ctl<ccComboBox>(f, "cboChart"), "6100");
                Call(f, "btnSave_Click", null, EventArgs.Empty);
            }
        }

        /// <summary>The whole start-up on a fresh database <paramref name="db"/>; returns its connect string.</summary>
        public static string Start(string db)
        {
            string cs = LoadDatabase(db);
            Connect(cs);
            GuardModals();
            // A message box on the way is a failure, answered so that it fails instead of waiting.
            List<string> said = Answer(() =>
            {
                if (!Login("Admin", "12345")) throw new InvalidOperationException("Admin login refused");
                using (var l = new frmLoading("Patch"))
                    if (!(bool)Call(l, "runJob")) throw new InvalidOperationException("patch failed");
                JALRABEXVersion.setProductVersionToDataBase(JALRABEXVersion.getProductVersion());
                if (!CreateCompany(CompanyCode, "Demo Company")) throw new InvalidOperationException("company not created");
                SelectCompany(CompanyCode);
                CreateFinancialPeriod();
            });
            if (said.Count > 0) throw new InvalidOperationException("start-up said: " + string.Join(" / ", said));
            // Behind the licence check: data entry as a registered system allows it.
            CurrentAccess.isAllowInput = true;
            return cs;
        }

        /// <summary>
        /// The main window as the start-up leaves it (frmMain shown, its Form_Load, the start-up, detached) with
        /// the side menu frmMenu docked left as DisplayMenu makes it (its Load loads the user rights).
        /// </summary>
        public static frmMain MainWindow()
        {
            if (CurrentApp.fMain != null && !CurrentApp.fMain.IsDisposed) CurrentApp.fMain.Dispose();
            frmMain f = new frmMain();
            f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "Form_Load");
            CurrentApp.fMain = f;
            f.Show();
            frmMenu m = new frmMenu();
            m.MdiParent = f;
            m.Dock = DockStyle.Left;
            m.Show();
            CurrentApp.fMenu = m;
            return f;
        }

        static System.Threading.Timer guard;

        /// <summary>
        /// A modal window that no test answers would wait for ever (and the whole run with it): one left open for two
        /// minutes is closed (on its own thread) and named on the console, so that its test fails instead.
        /// </summary>
        static void GuardModals()
        {
            if (guard != null) return;
            var since = new Dictionary<Form, DateTime>();
            guard = new System.Threading.Timer(_ =>
            {
                try
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
                    {
                        if (!since.ContainsKey(f)) since[f] = DateTime.Now;
                        else if (DateTime.Now - since[f] > TimeSpan.FromMinutes(2))
                        {
                            Console.WriteLine("left open for two minutes, closed: " + f.GetType().Name);
                            since.Remove(f);
                            f.BeginInvoke((Action)f.Close);
                        }
                    }
                }
                catch (InvalidOperationException) { }   // the list changed meanwhile: looked at again next time
            }, null, 5000, 5000);
        }

        /// <summary>
        /// Runs <paramref name="act"/> while a timer answers what it shows modally, as a user would: a message box
        /// with <paramref name="reply"/>, Yes (OK) unless told (its text is returned), another modal form once through <paramref name="onModal"/> when that
        /// returns true, else it is closed (again each tick while it stays open, e.g. busy in its Load);
        /// frmLoading closes itself.
        /// </summary>
        public static List<string> Answer(Action act, Func<Form, bool> onModal = null, DialogResult reply = DialogResult.Yes)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && !done.Contains(x) && !(x is frmLoading)).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null) { done.Add(f); seen.Add(Convert.ToString(text.GetValue(f))); f.DialogResult = reply; f.Close(); }
                    else if (onModal != null && onModal(f)) done.Add(f);
                    else f.Close();
                }
            };
            t.Start();
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        public static T Ctl<T>(object form, string sName) where T : class
        {
            FieldInfo fi = null;
            for (Type t = form.GetType(); fi == null && t != null; t = t.BaseType)
                fi = t.GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            return (T)fi.GetValue(form);
        }

        /// <summary>Calls a form's (private, also inherited) method or handler; inner exceptions are rethrown as they are.</summary>
        public static object Call(object target, string sMethod, params object[] args)
        {
            MethodInfo m = null;
            for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod(sMethod, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }
    }
}
