/*
 * Seeds one shared ledger and then drives report forms against it. Start seeds the data at most
 * once: six chart accounts, two 6% tax codes, two jobs and eleven journal entries, dated either
 * dtLast or today. Each test calls Start first, opens a report form and calls its private handlers
 * through AppSession, answering its message boxes. The checks compare totals with the seeded
 * amounts. Printed reads the parameters of the print window a call opens, Malaysia switches the
 * static GST country for one test and puts it back, and Footer reads and deletes an audit file
 * written to a TempFile path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.BusinessLogic;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmRpt;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace JALRABEX.Tests.Reports
{
    /// <summary>
    /// The remaining report jobs on database rptm_more. Malaysian GST: two sales with SR6 output tax
    /// (100 + 6, 200 + 12) and a purchase with TX6 input tax (50 + 3) journalled last month (a period can only be
    /// locked once it has passed). Jobs J1 (contract 2000, cost 1500) and J2: this month J1 earns 1000 on sales and
    /// spends 400 on cost of sales, J2 earns 700; J1's work in progress is 400 last month and 100 this month, its
    /// progress claims 600 last month and 300 this month.
    /// </summary>
    public class ReportMoreTests
    {
        /// <summary>
        /// gate and started keep the seeding to one run per process, even when tests on this class
        /// call Start together. started is set only after the last posting, so a caller that gets
        /// the lock after a completed seed returns at once.
        /// </summary>
        static readonly object gate = new object();
        static bool started;
        /// <summary>
        /// The 10th of the previous month: MonthStart gives the 1st of this month, AddMonths(-1)
        /// the 1st of last month, and AddDays(9) the 10th.
        /// </summary>
        static readonly DateTime dtLast = JALRABEXDate.MonthStart(DateTime.Today).AddMonths(-1).AddDays(9);

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                // Opens the rptm_more database before any SQL below runs against it.
                AppSession.Start("rptm_more");
                // Ids start at 10 and rise by one per account, so the six accounts get 10 to 15.
                int id = 10;
                // Each entry is code|category|description. Every account is in SGD, not open-item
                // and not inactive.
                foreach (string ch in new[] { "1000|90|Bank", "4000|50|Sales", "5000|30|Purchases", "5100|40|Cost of Sales", "1400|10|Work in Progress", "2200|20|Progress Billing" })
                {
                    string[] p = ch.Split('|');
                    JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (" + id++ + ", '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', 'SGD', 0, 0, 1)");
                }
                // Malaysian tax codes: the GST-03 boxes they count in (sOtherProperties) as getGST03Value reads them.
                foreach (string t in new[] { "101|SR6|O|SR|2500|<GST03><Box5a>true</Box5a><Box5b>true</Box5b></GST03>", "102|TX6|I|TX|1500|<GST03><Box6a>true</Box6a><Box6b>true</Box6b></GST03>" })
                {
                    string[] p = t.Split('|');
                    JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexTax (iTax_id, sTaxCode, sTaxType, sTaxIras, sTaxDescription, nTaxPercent, sChartCode, isTaxDisallow, sOtherProperties, isTaxHidden, isTaxLock, iConcurrency_id) VALUES (" + p[0] + ", '" + p[1] + "', '" + p[2] + "', '" + p[3] + "', '" + p[1] + "', 6, '" + p[4] + "', 0, '" + p[5] + "', 0, 0, 1)");
                }
                // J1 runs from 1 January this year to 31 December next year, so both dtLast and
                // today fall inside it unless today is in January. Its contract amount is 2000 and
                // its cost 1500.
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexJob (iJob_id, sJobCode, sJobDescription, dtJobStart, dtJobEnd, nJobAmount, nJobCost, isJobComplete, iConcurrency_id) VALUES (1, 'J1', 'Bridge', '" + DateTime.Today.Year + "-01-01', '" + (DateTime.Today.Year + 1) + "-12-31', 2000, 1500, 0, 1)");
                // J2 has the same span but a zero amount and cost.
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexJob (iJob_id, sJobCode, sJobDescription, dtJobStart, dtJobEnd, nJobAmount, nJobCost, isJobComplete, iConcurrency_id) VALUES (2, 'J2', 'Tunnel', '" + DateTime.Today.Year + "-01-01', '" + (DateTime.Today.Year + 1) + "-12-31', 0, 0, 0, 1)");
                // Called after the chart, tax and job rows exist and before the first Post.
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                // Each SR6 sale credits 4000 with the net and 2500 with 6% tax, carrying the net
                // as its taxable amount, and debits the bank with the gross: 100 + 6 = 106.
                // Together with the next sale, output comes to 300 taxable and 18 tax.
                Post(dtLast, "", L("4000", false, 100), L("2500", false, 6, "SR6", 100), L("1000", true, 106));
                Post(dtLast, "", L("4000", false, 200), L("2500", false, 12, "SR6", 200), L("1000", true, 212));
                // The TX6 purchase debits 5000 with 50 and 1500 with 3, and credits the bank with
                // 53. GST payable then works out to 18 - 3 = 15.
                Post(dtLast, "", L("5000", true, 50), L("1500", true, 3, "TX6", 50), L("1000", false, 53));
                // This month's job postings: J1 has sales of 1000 and cost of sales of 400 (net
                // 600), and J2 has sales of 700.
                Post(DateTime.Today, "J1", L("1000", true, 1000), L("4000", false, 1000));
                Post(DateTime.Today, "J1", L("5100", true, 400), L("1000", false, 400));
                Post(DateTime.Today, "J2", L("1000", true, 700), L("4000", false, 700));
                // J1 last month: work in progress of 400, and a claim of 600 credited to 2200.
                // With this month's 100 and 300 below, the totals to date are 500 and 900.
                Post(dtLast, "J1", L("1400", true, 400), L("1000", false, 400));
                Post(dtLast, "J1", L("1000", true, 600), L("2200", false, 600));
                Post(DateTime.Today, "J1", L("1400", true, 100), L("1000", false, 100));
                Post(DateTime.Today, "J1", L("1000", true, 300), L("2200", false, 300));
                Post(DateTime.Today, "J2", L("1400", true, 50), L("1000", false, 50));
                // Set only after every posting has succeeded.
                started = true;
            }
        }

        /// <summary>
        /// Builds one journal line in SGD at rate 1 with the same amount in its T, A and L amounts.
        /// The taxable base nTaxable goes into all three tax amounts and is 0 when there is no tax
        /// code. Post overwrites the job code.
        /// </summary>
        static JEBL.DtlBO L(string sChart, bool isDebit, decimal nAmt, string sTax = "", decimal nTaxable = 0)
        {
            return new JEBL.DtlBO
            {
                sChartCode = sChart, isDebit = isDebit, sCurrencyCode = "SGD", nJEDtlExchange = 1, nJEDtlTAmt = nAmt, nJEDtlAAmt = nAmt, nJEDtlLAmt = nAmt,
                nTaxTAmt = nTaxable, nTaxAAmt = nTaxable, nTaxLAmt = nTaxable, sTaxCode = sTax, sJobCode = "", sCostCode = "", sBPCode = "", sDocuType = "", sDocuNum = "", sJERef = "", sJEDescription = "Test"
            };
        }

        // A journal entry as frmJE saves it, each line on job sJob.
        static void Post(DateTime dt, string sJob, params JEBL.DtlBO[] lines)
        {
            // One header per call, dated as yyyy-MM-dd text, neither void nor open, stamped with
            // the current user.
            var je = new JEBL(CurrentAccess.cnPublic)
            {
                sCompanyCode = CurrentAccess.sCompanyCode, dtJEDate = dt.ToString("yyyy-MM-dd"), sJESubject = "Test", sJERemark = "", sJEComment = "",
                isJEVoid = false, isJEOpen = false, isPrintLH = false, dtLastUpdate_dt = JALRABEXDate.NowFormatted(), sLastUpdate_id = CurrentAccess.sUserId
            };
            // Every line gets the same job code, replacing the empty one from L, and lines keep
            // the order given.
            foreach (var l in lines) { l.sJobCode = sJob; je.DtlList.Add(l); }
            // Saves the header with all its lines.
            je.tranInsert("Default");
        }

        // The licence's GST country (Malaysia) for one test; the static is put back after it.
        static void Malaysia(Action act)
        {
            // The finally restores the earlier country even when an assertion inside act throws,
            // so later tests see the value they started with.
            string sCountry = CurrentAccess.sGstCountry;
            CurrentAccess.sGstCountry = "MY";
            try { act(); } finally { CurrentAccess.sGstCountry = sCountry; }
        }

        // The parameters of the print window that act opens (read while it is open, then it is closed).
        static Dictionary<string, string> Printed(Action act, Func<Form, bool> onModal = null)
        {
            // A System.Windows.Forms.Timer ticks through the message loop, so it fires every 200
            // ms while a modal window opened by act is pumping messages.
            var res = new Dictionary<string, string>();
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // Only modal forms other than frmLoading are handled. ToList copies the list
                // because Close changes OpenForms during the loop.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal && !(x is frmLoading)).ToList())
                {
                    // When onModal returns true it has dealt with the form itself, and this tick
                    // neither reads nor closes it.
                    if (onModal != null && onModal(m)) continue;
                    // Only a JALRABEXPrint window's reportViewer is read, and only once it has
                    // rendered a page. The values come from LocalReport's private parameters
                    // field, with multiple values joined by commas, and a later window overwrites
                    // the same keys.
                    var rv = m is JALRABEXPrint ? AppSession.Ctl<ReportViewer>(m, "reportViewer") : null;
                    if (rv != null && rv.GetTotalPages() > 0)
                        foreach (var p in (Dictionary<string, ReportParameter>)typeof(LocalReport).GetField("parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(rv.LocalReport))
                            res[p.Key] = string.Join(",", p.Value.Values);
                    // A form with a private msgbox_text field is a message window. Its text is
                    // stored under "message", the last one seen winning.
                    var text = m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    if (text != null) res["message"] = Convert.ToString(text.GetValue(m));
                    // Closing ends the form's modal loop, so act can carry on and return.
                    m.Close();
                }
            };
            t.Start();
            // The timer is stopped and disposed in finally, so it cannot outlive act.
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return res;
        }

        static System.Xml.Linq.XElement Footer(string sFile)
        {
            // The document is loaded into memory before the file is deleted, so the returned
            // Footer element stays usable and the temp folder is left clean.
            var x = System.Xml.Linq.XDocument.Load(sFile).Root.Element("Footer");
            System.IO.File.Delete(sFile);
            return x;
        }

        /// <summary>
        /// The GUID in N format makes each path unique, so parallel runs never share a file.
        /// </summary>
        static string TempFile() { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rptm_gaf_" + Guid.NewGuid().ToString("N") + ".xml"); }

        // GST-03 as the menu opens it while GST data is not optimised (frmRptGST_MY2): printing before a range is
        // shown is refused; last month's trial totals, committed, its GST-03 return printed; then the audit file of
        // that period (frmRptGAF2).
        [Fact]
        public void GstMyReturnCommittedAndItsAuditFileWritten()
        {
            Start();
            // The GST form is made an MDI child, so it needs a live main window.
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            Malaysia(() =>
            {
                string sPeriod;
                using (var f = new frmRptGST_MY2 { MdiParent = CurrentApp.fMain })
                {
                    f.Show();
                    // Printing before any range has been shown is answered with a message
                    // containing "No Record".
                    Assert.Contains("No Record", AppSession.Answer(() => AppSession.Call(f, "ReportPrint")));
                    // The range is the whole of last month, from its 1st to its last day.
                    AppSession.Ctl<DateTimePicker>(f, "dtpFrom").Value = JALRABEXDate.MonthStart(dtLast);
                    AppSession.Ctl<DateTimePicker>(f, "dtpTo").Value = JALRABEXDate.MonthEnd(dtLast);
                    AppSession.Answer(() => AppSession.Call(f, "FormShow"));
                    // Output 6 + 12 = 18, input 3, and total 18 - 3 = 15.
                    Assert.Equal(18m, decimal.Parse(AppSession.Ctl<TextBox>(f, "txtOutput").Text));
                    Assert.Equal(3m, decimal.Parse(AppSession.Ctl<TextBox>(f, "txtInput").Text));
                    Assert.Equal(15m, decimal.Parse(AppSession.Ctl<TextBox>(f, "txtTotal").Text));
                    AppSession.Answer(() => AppSession.Call(f, "btnCommit_Click", f, EventArgs.Empty));
                    // The period key has the form yyyy.MM.dd - yyyy.MM.dd. The same text is
                    // written to sF5Date and listed in cboRange.
                    sPeriod = JALRABEXDate.MonthStart(dtLast).ToString("yyyy.MM.dd") + " - " + JALRABEXDate.MonthEnd(dtLast).ToString("yyyy.MM.dd");
                    // The commit stamps every ledger line of the period (the jobs' postings of last month too).
                    Assert.Equal(13, Convert.ToInt32(JALRABEXUtility.getDataTable("SELECT COUNT(*) FROM jalrabexGL WHERE sF5Date = '" + sPeriod + "'").Rows[0][0]));

                    // The committed period's GST-03 return: the printout GST-03, its return picked in the print options.
                    ComboBox range = AppSession.Ctl<ComboBox>(f, "cboRange");
                    // Picks the committed period by its exact text; FormShow then reloads the form
                    // for it.
                    range.SelectedIndex = range.FindStringExact(sPeriod);
                    AppSession.Answer(() => AppSession.Call(f, "FormShow"));
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboPrint"), "S00");
                    // first holds the first print options window seen. On that sighting,
                    // sub-report "03" is picked and OK clicked; if it is seen again on a later
                    // tick it is left alone. Any other options window returns false, so Printed
                    // reads and closes it.
                    Form first = null;
                    var p = Printed(() => AppSession.Call(f, "ReportPrint"), m =>
                    {
                        if (!(m is frmRptPrintOption)) return false;
                        if (first != null) return m == first;
                        first = m;
                        JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(m, "cboSubReport"), "03");
                        AppSession.Ctl<Button>(m, "btnOK").PerformClick();
                        return true;
                    });
                    // 5a is taxable supplies of 300, 5b their tax of 18, 6a purchases of 50, 6b
                    // their tax of 3, and 7 the net 15. A missing key yields every printed value
                    // joined, so a failure shows what was printed.
                    Assert.Equal(new[] { "300.00", "18.00", "50.00", "3.00", "15.00" }, new[] { "Value5a", "Value5b", "Value6a", "Value6b", "Value7" }.Select(k => p.ContainsKey(k) ? p[k] : string.Join("; ", p.Values)));
                }

                using (var gaf = new frmRptGAF2())
                {
                    // The form is never shown, so Form_Load is called directly to fill its period
                    // lists.
                    AppSession.Call(gaf, "Form_Load", gaf, EventArgs.Empty);
                    // Without a range, the answer must contain "No Range Selected".
                    Assert.Contains("No Range Selected", AppSession.Answer(() => AppSession.Call(gaf, "btnOk_Click", gaf, EventArgs.Empty)));
                    // Index 0 is the first listed period, used for both ends of the range.
                    AppSession.Ctl<ComboBox>(gaf, "cboPeriodFrom").SelectedIndex = 0;
                    AppSession.Ctl<ComboBox>(gaf, "cboPeriodTo").SelectedIndex = 0;
                    string sFile = TempFile();
                    // ReportGstSave fills the save dialog with the temp path; every other modal is
                    // read and closed by AppSession.Answer.
                    Assert.Contains("IAF file generated", AppSession.Answer(() => AppSession.Call(gaf, "btnOk_Click", gaf, EventArgs.Empty), m => ReportGstSave(m, sFile)));
                    var x = Footer(sFile);
                    Assert.Equal("50.00", (string)x.Element("TotalPurchaseAmount"));
                    Assert.Equal("3.00", (string)x.Element("TotalPurchaseAmountGST"));
                    // The two SR6 sales.
                    Assert.Equal("2", (string)x.Element("TotalSupplyCount"));
                    Assert.Equal("300.00", (string)x.Element("TotalSupplyAmount"));
                    Assert.Equal("18.00", (string)x.Element("TotalSupplyAmountGST"));
                    // Last month's debits are 106 + 212 + 50 + 3 + 400 + 600 = 1371. The credits
                    // are 100 + 6 + 200 + 12 + 53 + 400 + 600, also 1371.
                    Assert.Equal("1371.00", (string)x.Element("TotalLedgerDebit"));
                    Assert.Equal("1371.00", (string)x.Element("TotalLedgerCredit"));
                }
            });
        }

        // The save dialog (Mono's file dialog form): the file name typed into its name box, then Save.
        static bool ReportGstSave(Form m, string sFile)
        {
            // Returns false for any form whose type name lacks CommonDialog, so other modals take
            // the default path.
            if (!m.GetType().FullName.Contains("CommonDialog")) return false;
            // all is declared before it is assigned so the lambda can call itself. It yields every
            // descendant control, each before its own children.
            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
            // The name box is the first control of exactly type ComboBox (not a subclass) with
            // DropDown style.
            all(m).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
            // The & access-key marker is stripped before matching the button text.
            all(m).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            return true;
        }

        // GST-03 on optimised GST data (jalrabexGLTax): last month's preview and GST-03 return from the catalogue
        // (frmRptGST_MY_New), the period locked in the menu's form (frmRptGST_MY); the audit file (frmRptGAF)
        // refuses a range past the lock and writes last month's.
        [Fact]
        public void GstMyCatalogueLocksThePeriodAndGafWritesIt()
        {
            Start();
            // The optimised GST data is built before the flag is switched on. The earlier flag
            // value is saved and restored in finally.
            using (var l = new frmLoading("OptimiseGST")) AppSession.Call(l, "optimiseGST");
            bool isOptimise = CurrentAccess.isGstOptimise;
            CurrentAccess.isGstOptimise = true;
            try
            {
                Malaysia(() =>
                {
                    // open(i) opens item i of the catalogue's GSTM entry and sets both the from
                    // and to month and year to last month's. Index 0 gives the preview and index 1
                    // the GST-03 return.
                    Func<int, Form> open = i =>
                    {
                        Form f = ReportJobsTests.Open("GSTM", i);
                        foreach (string c in new[] { "cboFromMonth", "cboToMonth" }) JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, c), dtLast.Month);
                        foreach (string c in new[] { "cboFromYear", "cboToYear" }) JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, c), dtLast.Year);
                        return f;
                    };
                    Form g = null;
                    // g is assigned inside Answer, so messages raised while opening and showing
                    // are answered.
                    AppSession.Answer(() => { g = open(0); AppSession.Call(g, "FormShow"); });
                    // The preview appears as an MDI child of the main window; First takes the
                    // first one.
                    DataTable cur = CurrentApp.fMain.MdiChildren.OfType<frmRptGST_Preview>().First().CurrentPreviewTable;
                    Assert.Equal(18m, ReportJobsTests.Sum(cur, "Gst", r => (string)r["TaxType"] == "O"));
                    Assert.Equal(300m, ReportJobsTests.Sum(cur, "Amt", r => (string)r["TaxType"] == "O"));
                    Assert.Equal(3m, ReportJobsTests.Sum(cur, "Gst", r => (string)r["TaxType"] == "I"));

                    AppSession.Answer(() => g = open(1));
                    // The optimised return must print the same five values as the unoptimised one.
                    var p = Printed(() => AppSession.Call(g, "ReportPrint"));
                    Assert.Equal(new[] { "300.00", "18.00", "50.00", "3.00", "15.00" }, new[] { "Value5a", "Value5b", "Value6a", "Value6b", "Value7" }.Select(k => p.ContainsKey(k) ? p[k] : string.Join("; ", p.Values)));

                    // The menu's GST-03 form on optimised data (frmRptGST_MY): last month's totals, then locked.
                    using (var m = new frmRptGST_MY { MdiParent = CurrentApp.fMain })
                    {
                        AppSession.Answer(() => m.Show());
                        foreach (string c in new[] { "cboFromMonth", "cboToMonth" }) JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(m, c), dtLast.Month);
                        foreach (string c in new[] { "cboFromYear", "cboToYear" }) JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(m, c), dtLast.Year);
                        AppSession.Answer(() => AppSession.Call(m, "FormShow"));
                        Assert.Equal(new[] { 18m, 3m, 15m }, new[] { "txtOutput", "txtInput", "txtTotal" }.Select(c => decimal.Parse(AppSession.Ctl<TextBox>(m, c).Text)));
                        // Before the commit, the period is not yet locked and the button is
                        // enabled.
                        Assert.True(AppSession.Ctl<Button>(m, "btnCommit").Enabled);
                        AppSession.Answer(() => AppSession.Call(m, "btnCommit_Click", m, EventArgs.Empty));
                    }
                    // After the commit, the company's GST lock date is the last day of last month;
                    // only the date parts are compared.
                    Assert.Equal(JALRABEXDate.MonthEnd(dtLast).Date, JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode).Date);

                    using (var gaf = new frmRptGAF())
                    {
                        gaf.Show();
                        // Moving the end to this month passes the lock date, so OK is refused with
                        // the lock message.
                        JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(gaf, "cboToMonth"), DateTime.Today.Month);
                        JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(gaf, "cboToYear"), DateTime.Today.Year);
                        Assert.Contains("Invalid Period. Date Cannot Be Later Than GST Lock Date", AppSession.Answer(() => AppSession.Call(gaf, "btnOk_Click", gaf, EventArgs.Empty)));
                        foreach (string c in new[] { "cboFromMonth", "cboToMonth" }) JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(gaf, c), dtLast.Month);
                        foreach (string c in new[] { "cboFromYear", "cboToYear" }) JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(gaf, c), dtLast.Year);
                        string sFile = TempFile();
                        Assert.Contains("IAF file generated", AppSession.Answer(() => AppSession.Call(gaf, "btnOk_Click", gaf, EventArgs.Empty), m => ReportGstSave(m, sFile)));
                        var x = Footer(sFile);
                        Assert.Equal("50.00", (string)x.Element("TotalPurchaseAmount"));
                        Assert.Equal("3.00", (string)x.Element("TotalPurchaseAmountGST"));
                        Assert.Equal("300.00", (string)x.Element("TotalSupplyAmount"));
                        Assert.Equal("18.00", (string)x.Element("TotalSupplyAmountGST"));
                        // Here the debit and credit totals are only checked against each other.
                        Assert.Equal((string)x.Element("TotalLedgerDebit"), (string)x.Element("TotalLedgerCredit"));
                    }
                });
            }
            finally
            {
                // The flag is restored before the windows are closed.
                CurrentAccess.isGstOptimise = isOptimise;
                // The GST-03 form's lock date (1900-01-01, no lock) fails its picker's own check when it loses focus
                // under Mono: its message is answered while the catalogue closes.
                AppSession.Answer(() => { foreach (Form c in CurrentApp.fMain.MdiChildren) if (c.GetType().Name != "frmMenu") c.Close(); });
            }
        }

        // Job costing from the catalogue: with no document type ticked nothing is shown; then job J1 picked in the
        // job list: its sales and cost of sales, J2's sales left out.
        [Fact]
        public void JobCostingShowsThePickedJobsIncomeAndCost()
        {
            Start();
            Form f = ReportJobsTests.Open("JOB");
            // Unselect_Click clears every document type tick. Single also asserts there is exactly
            // one P&L preview window.
            AppSession.Call(f, "Unselect_Click", null, EventArgs.Empty);
            AppSession.Call(f, "FormShow");
            Assert.Equal(0, CurrentApp.fMain.MdiChildren.OfType<FrmRptPL_Preview>().Single().PreviewDataTable.Rows.Count);
            AppSession.Call(f, "Select_Click", null, EventArgs.Empty);
            AppSession.Answer(() => AppSession.Call(f, "btnBJob_Click", null, EventArgs.Empty), m =>
            {
                if (!(m is frmCommonDialog)) return false;
                // In the job dialog's result table, only J1's row is ticked.
                foreach (DataRow r in AppSession.Ctl<DataTable>(m, "mResultTable").Rows) r["Check"] = (string)r["Code"] == "J1";
                AppSession.Ctl<Button>(m, "btnOK").PerformClick();
                return true;
            });
            DataTable dt = ReportJobsTests.Print(f);
            // J1's sales of 1000 on 4000; J2's 700 is absent.
            Assert.Equal(1000m, ReportJobsTests.Sum(dt, "Amount", r => (string)r["Account"] == "4000"));
            Assert.Equal(400m, ReportJobsTests.Sum(dt, "Amount", r => (string)r["Account"] == "5100"));
            // Net 600 = 1000 sales - 400 cost of sales.
            Assert.Equal(600m, ReportJobsTests.Sum(dt, "Net"));
        }

        // Multi-year project from the catalogue: refused without a job; J1 picked in the job list: its work in
        // progress and claims this month and this year, and the estimated profit taken on the claims to date.
        [Fact]
        public void MultiYearProjectShowsTheJobsProgress()
        {
            Start();
            Form f = ReportJobsTests.Open("MYP");
            // Showing before a job is picked is refused with "Missing Job Code".
            Assert.Contains("Missing Job Code", AppSession.Answer(() => AppSession.Call(f, "FormShow")));
            AppSession.Answer(() => AppSession.Call(f, "btnBJob_Click", null, EventArgs.Empty), m =>
            {
                if (!(m is frmCommonListDialog)) return false;
                var g = AppSession.Ctl<DataGridView>(m, "dgvView");
                // Selecting J1's Code cell makes its row current before OK.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Code"].Value == "J1").Cells["Code"];
                AppSession.Ctl<Button>(m, "btnOK").PerformClick();
                return true;
            });
            AppSession.Call(f, "FormShow");
            DataTable dt = CurrentApp.fMain.MdiChildren.OfType<frmRptWIP_Preview>().Single().PreviewDataTable;
            // Account 1400: Amount is this month's 100 and Amount2 is 400 + 100 = 500.
            Assert.Equal(new[] { 100m, 500m }, new[] { "Amount", "Amount2" }.Select(c => ReportJobsTests.Sum(dt, c, r => (string)r["Account"] == "1400")));
            // Account 2200: this month's claim of 300, and 600 + 300 = 900 to date.
            Assert.Equal(new[] { 300m, 900m }, new[] { "Amount", "Amount2" }.Select(c => ReportJobsTests.Sum(dt, c, r => (string)r["Account"] == "2200")));
            var p = Printed(() => AppSession.Call(f, "ReportPrint"));
            // 300 is this month's claim, 600 last month's and 900 their sum. 900 / 2000 contract =
            // 45%. The estimated profit 500 = 2000 - 1500 cost, and 45% of 500 = 225.
            Assert.Equal(new[] { "300.00", "600.00", "900.00", "45.00%", "500.00", "225.00" }, new[] { "Payment", "Balance", "Claim", "Percent", "Estimate", "Prorate" }.Select(k => p.ContainsKey(k) ? p[k] : string.Join("; ", p.Values)));
        }
    }
}
