/*
 * Drives the Tools menu's recurring-invoice list and its two dashboards through frmMain's own
 * click handlers. It then reads the grids of the MDI child that opens as displayed text and
 * compares them with expected rows. Each test class has a fixture that starts a named session and
 * seeds data through saved invoice forms and direct SQL, so tests in a class share that database
 * and login state. The dashboard fixture grants roles, sets static access flags and logs Admin in
 * again, and its Dispose resets only isSAM. Expected figures follow from the seeded quantities at
 * 10 a fee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Tests.Registers;
using JALRABEX.Tests.Sales;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;

namespace JALRABEX.Tests.WinApp
{
    /// <summary>The Tools menu's jobs through frmMain's own menu handlers.</summary>
    public static class ToolsJobs
    {
        // The rows of a grid as the screen shows them, cells joined by "|".
        internal static string[] Shown(Form f, string sGrid)
        {
            // Skips the new-row placeholder and hidden columns, and uses FormattedValue so dates
            // and amounts compare in the grid's display format; a null value becomes empty through
            // the + "" concatenation.
            return AppSession.Ctl<DataGridView>(f, sGrid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.FormattedValue + ""))).ToArray();
        }

        // frmMain's handler of a Tools menu item clicked.
        internal static void Click(string sHandler)
        {
            AppSession.Call(CurrentApp.fMain, sHandler, CurrentApp.fMain, EventArgs.Empty);
            // Pump runs after the handler, before the caller looks among MdiChildren for the form
            // it opened.
            RegisterJobsTests.Pump();
        }
    }

    public class ToolsRecurSession
    {
        public ToolsRecurSession()
        {
            // xUnit builds this once for the class: a session named for it, the main window, then
            // the invoice parties.
            AppSession.Start("tools_recur");
            AppSession.MainWindow();
            RegisterJobsTests.SeedInvoiceParties();
        }
    }

    public class ToolsRecurTests : IClassFixture<ToolsRecurSession>, IDisposable
    {
        // The stored licence read again (the test reads one with the recurring module in memory only).
        public void Dispose() { JALRABEXLicenseClient.LicenseData.LoadLicenseData(); }

        // Tools > Recur List: refused without the recurring module; with it, the two invoices set up through
        // Tools > Recur Transaction (weekly for ever, monthly twelve times) listed, a picked one's invoice beneath.
        [Fact]
        public void RecurListShowsTheInvoicesSetUpToRecur()
        {
            // The first pass runs with the stored licence, which the test expects to lack the
            // recurring module: exactly one message comes back and no list opens.
            Assert.Equal(new[] { "This moudle is not available" }, AppSession.Answer(() => ToolsJobs.Click("mRecurList_Click")));
            Assert.DoesNotContain(CurrentApp.fMain.MdiChildren, c => c is frmRecurList);

            var doc = new XmlDocument();
            doc.LoadXml("<License><RecurModule>Yes</RecurModule></License>");
            // Swaps the private static licence document for one that only grants RecurModule;
            // Dispose reloads the stored one afterwards.
            typeof(JALRABEXLicenseClient.LicenseData).GetField("mLicense", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, doc);
            var nums = new List<string>();
            // Monthly comes first, so nums[0] is the monthly invoice and nums[1] the weekly one;
            // an empty Count skips the next date, the radio button and the count.
            foreach (var s in new[] { new { Qty = 2m, Name = "Monthly fee", Freq = "M1", Count = "12" }, new { Qty = 3m, Name = "Weekly fee", Freq = "D7", Count = "" } })
                using (frmIV iv = SalesJobsTests.NewDocument<frmIV>("C001", "FEE", s.Qty))
                {
                    Assert.Empty(SalesJobsTests.Save(iv));
                    // Puts the saved invoice back into edit mode and answers its prompt, then
                    // activates it so the Tools handler acts on it as the active child.
                    AppSession.Answer(() => SalesJobsTests.Handler(iv, "btnEdit_Click"));
                    iv.Activate();
                    nums.Add(iv.sRecurNum);
                    // The dialog's fields are filled through BeginInvoke and its save handler
                    // called; no message may be raised along the way.
                    Assert.Empty(AppSession.Answer(() => ToolsJobs.Click("mRecur_Click"), d => d.BeginInvoke((Action)(() =>
                    {
                        AppSession.Ctl<TextBox>(d, "txtName").Text = s.Name;
                        JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(d, "cboFrequency"), s.Freq);
                        if (s.Count != "")
                        {
                            AppSession.Ctl<DateTimePicker>(d, "dtpNext").Value = DateTime.Today.AddMonths(1);
                            AppSession.Ctl<RadioButton>(d, "radRecur").Checked = true;
                            AppSession.Ctl<TextBox>(d, "txtRecur").Text = s.Count;
                        }
                        AppSession.Call(d, "btnSave_Click", d, EventArgs.Empty);
                    })) != null));
                    // Answering No to the close prompt drops the edit; the recurrence itself was
                    // saved by the dialog.
                    AppSession.Answer(iv.Close, reply: DialogResult.No);   // its edit left unsaved
                }

            ToolsJobs.Click("mRecurList_Click");
            Form l = CurrentApp.fMain.MdiChildren.OfType<frmRecurList>().Single();
            try
            {
                string[] list = ToolsJobs.Shown(l, "grdList");
                Console.WriteLine("Recur List: " + string.Join(" / ", list));
                Assert.Equal(2, list.Length);
                // The weekly row is listed first, with tomorrow as its next date, '-' for no
                // count, and its invoice's recur number; the surrounding bars let Contains ignore
                // the columns at either end.
                Assert.Contains("|Weekly fee|" + DateTime.Today.AddDays(1).ToString(CurrentAccess.sDateFormat) + "|0|Weekly|-|" + nums[1] + "|", list[0]);
                Assert.Contains("|Monthly fee|" + DateTime.Today.AddMonths(1).ToString(CurrentAccess.sDateFormat) + "|0|Monthly|12|" + nums[0] + "|", list[1]);

                DataGridView g = AppSession.Ctl<DataGridView>(l, "grdList");
                // Selecting the Monthly row (index 1) is what makes the form fill grdTrans with
                // that recurrence's invoices.
                g.CurrentCell = g.Rows[1].Cells["cName"];
                RegisterJobsTests.Pump();
                string[] trans = ToolsJobs.Shown(l, "grdTrans");
                Console.WriteLine("Recur List, Monthly fee's invoices: " + string.Join(" / ", trans));
                // One invoice, dated today: 2 fees at 10 gives 20.00.
                Assert.Equal(new[] { nums[0] + "|" + DateTime.Today.ToString(CurrentAccess.sDateFormat) + "|20.00" }, trans);
            }
            finally { l.Close(); }
        }
    }

    /// <summary>
    /// Invoices of two customers in the financial year (Alpha 2 fees on its first day and 4 today, Beta 3 today, 10 a fee),
    /// and the program started in SAM mode (-A) by Admin holding both dashboard roles (frmLogin sets the flags).
    /// </summary>
    public class ToolsDashboardSession : IDisposable
    {
        /// <summary>
        /// Static so that the static ByMonth can read it; the constructor sets it to the start of
        /// the company's accounting period for now.
        /// </summary>
        static DateTime Start;

        public ToolsDashboardSession()
        {
            AppSession.Start("tools_dash");
            AppSession.MainWindow();
            RegisterJobsTests.SeedInvoiceParties();
            Start = JALRABEXUtility.getCompanyStartAccPeriod(DateTime.Now);
            // A second customer and its info row are inserted, and frmLoading's buffer is reloaded
            // before any invoice for C002 is made.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (2, 'C002', 'Beta Customer', 1)");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (2, '" + AppSession.CompanyCode + "', 'C002', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', 1)");
            using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
            // Alpha gets 2 fees on the period's first day and 4 today, Beta 3 today: 20, 40 and
            // 30.
            foreach (var s in new[] { Tuple.Create("C001", 2m, Start), Tuple.Create("C001", 4m, DateTime.Today), Tuple.Create("C002", 3m, DateTime.Today) })
                using (frmIV iv = SalesJobsTests.NewDocument<frmIV>(s.Item1, "FEE", s.Item2))
                {
                    AppSession.Ctl<DateTimePicker>(iv, "dtpDate").Value = s.Item3;
                    Assert.Empty(SalesJobsTests.Save(iv));
                    iv.Close();
                }
            // The pre-increment gives the two role rows ids 901 and 902.
            int i = 900;
            foreach (string role in new[] { "MGTDASH", "SALEDASH" })
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexUserRole (iUR_id, sUserId, sRoleId, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (" + ++i + ", N'Admin', N'" + role + "', N'Admin', GETDATE(), N'Admin', GETDATE(), 1)");
            CurrentAccess.isSAM = true;
            // The fresh login is what sets the dashboard flags from the new roles; it must raise
            // no message and return true.
            CurrentAccess.jalrabexLicenseLogin.Logout();   // Log Off, and Admin signs in again
            bool ok = false;
            Assert.Empty(AppSession.Answer(() => ok = AppSession.Login("Admin", "12345")));
            Assert.True(ok);
            CurrentAccess.isAllowInput = true;
        }

        public void Dispose() { CurrentAccess.isSAM = false; }

        // The months of the year the invoices fall in (yyyy-MM) with their sales: 20 on the first day, 70 today.
        internal static string[] ByMonth(Func<decimal, string> sales)
        {
            // When the period started this month both dates share one key, giving a single row of
            // 90; otherwise there are two rows, 20 and 70.
            return new[] { Tuple.Create(Start, 20m), Tuple.Create(DateTime.Today, 70m) }.GroupBy(x => x.Item1.ToString("yyyy-MM"))
                .Select(g => g.Key + "|" + sales(g.Sum(x => x.Item2))).ToArray();
        }
    }

    public class ToolsDashboardTests : IClassFixture<ToolsDashboardSession>
    {
        // Tools > Sales Dashboard: the year's sales by month and by customer, highest first.
        [Fact]
        public void SalesDashboardShowsTheYearsSalesByMonthAndCustomer()
        {
            Assert.True(CurrentAccess.isSAM && CurrentAccess.isSaleDash);
            ToolsJobs.Click("mDashboardSales_Click");
            Form f = CurrentApp.fMain.MdiChildren.OfType<frmDashboardSales>().Single();
            try
            {
                string[] months = ToolsJobs.Shown(f, "grdMonth"), customers = ToolsJobs.Shown(f, "grdCustomer");
                Console.WriteLine("Sales Dashboard: " + AppSession.Ctl<Label>(f, "lblInfo").Text + "; months " + string.Join(" / ", months) + "; customers " + string.Join(" / ", customers));
                Assert.Equal(ToolsDashboardSession.ByMonth(n => n.ToString("#,##0.00")), months);
                // Customers come highest first: Alpha 20 + 40 = 60, then Beta 30.
                Assert.Equal(new[] { "C001|Alpha Customer|60.00", "C002|Beta Customer|30.00" }, customers);
            }
            finally { f.Close(); }
        }

        // Tools > Management Dashboard: income and net profit by month (no cost or expenses), the receivable today.
        [Fact]
        public void ManagementDashboardShowsTheYearsProfitByMonthAndTheBalances()
        {
            Assert.True(CurrentAccess.isSAM && CurrentAccess.isMgtDash);
            ToolsJobs.Click("mDashboard_Click");
            Form f = CurrentApp.fMain.MdiChildren.OfType<frmDashboardDesigner>().Single();
            try
            {
                string[] months = ToolsJobs.Shown(f, "grdMonth"), balances = ToolsJobs.Shown(f, "grdBalance");
                Console.WriteLine("Management Dashboard: " + AppSession.Ctl<Label>(f, "lblInfo").Text + "; months " + string.Join(" / ", months) + "; balances " + string.Join(" / ", balances));
                // Each month row holds income, two zeros, then net profit equal to the income.
                Assert.Equal(ToolsDashboardSession.ByMonth(n => n.ToString("#,##0.00") + "|0.00|0.00|" + n.ToString("#,##0.00")), months);
                // The receivable covers all three invoices: 20 + 40 + 30 = 90.
                Assert.Equal(new[] { "Receivable|90.00" }, balances);
            }
            finally { f.Close(); }
        }
    }
}
