using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using JALRABEX.WinApp.frmRpt;
using Xunit;

namespace JALRABEX.Tests.Tax
{
    /// <summary>
    /// Tax submission and e-mail jobs through their forms, on the outside-server stand-ins
    /// (stubs/IrasGateway, SignInRelay, EmailFunction, ClaimsService, FormCSService; started by
    /// scripts/build-and-test.sh). Message boxes are answered Yes/OK and their texts kept.
    /// </summary>
    public class TaxJobsTests : IDisposable
    {
        readonly List<string> shown = new List<string>();
        readonly Timer timer = new Timer { Interval = 100 };
        Func<Form, bool> dialog;  // other modal forms, filled as the user would; true when dealt with
        static readonly string c = AppSession.CompanyCode;

        public TaxJobsTests()
        {
            if (CurrentAccess.cnPublic != null) CurrentAccess.cnPublic.Close(); // a fresh database for each test
            AppSession.Start("tax_jobs");
            CurrentApp.isSystemRegistered = CurrentApp.isPCRegistered = true; // behind the licence check
            CurrentAccess.isGstOptimise = true;  // frmMain.Form_Load: the schema has jalrabexGLTax
            string stamp = "N'Admin', GETDATE(), N'Admin', GETDATE(), 1";
            foreach (string sql in new[] {
                "UPDATE jalrabexCompany SET isCompanyGstRegistered = 1, sCompanyGstNum = N'M90312345X', sCompanyRegNum = N'201912345A', sCompanyEmail = N'accounts@demo.example' WHERE sCompanyCode = N'" + c + "'",
                "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (11, N'1100', N'12', N'Trade Debtors', N'SGD', 0, 0, " + stamp + "), (13, N'2200', N'22', N'Trade Creditors', N'SGD', 0, 0, " + stamp + "), (15, N'4000', N'50', N'Sales', N'SGD', 0, 0, " + stamp + "), (16, N'7100', N'30', N'Travel', N'SGD', 0, 0, " + stamp + "), (17, N'7200', N'30', N'Meals', N'SGD', 0, 0, " + stamp + "), (18, N'1000', N'90', N'Petty Cash', N'SGD', 0, 0, " + stamp + ")",
                "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id, sBPCustomerGrpName, sIVdebit, sIVcredit, sDNdebit, sDNcredit, sCNdebit, sCNcredit, isLastSellingPrice, iConcurrency_id) VALUES (1, 'LOCAL', '1100', '4000', '1100', '4000', '4000', '1100', 0, 1)",
                "INSERT INTO jalrabexBPVendorGrp (iBPVendorGrp_id, sBPVendorGrpName, sSIdebit, sSIcredit, sSDdebit, sSDcredit, sSCdebit, sSCcredit, iConcurrency_id) VALUES (1, N'LOCAL', N'7100', N'2200', N'7100', N'2200', N'2200', N'7100', 1)",
                "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, sBPUEN, iConcurrency_id) VALUES (1, 'C001', 'Alpha Trading Pte Ltd', '200801234K', 1), (2, 'V001', 'Vendor One Pte Ltd', '199901234C', 1)",
                "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, sBPInfoVXml, iConcurrency_id) VALUES (1, N'" + c + "', 'C001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><Tax>SR9</Tax><CreditLimit>0</CreditLimit></Info>', NULL, 1), (2, N'" + c + "', 'V001', NULL, '<Info><Group>LOCAL</Group><Currency>SGD</Currency><Tax>TX9</Tax><DefaultLocation>MAIN</DefaultLocation></Info>', 1)",
                "INSERT INTO jalrabexBPLocation (iBPLocation_id, sBPCode, sBPLocationCode, sBPLocationName, sBPLocationEmail, isBPLocationDefault, iConcurrency_id) VALUES (1, 'V001', 'MAIN', 'Vera Ong', 'vera@vendorone.example', 1, 1)",
                "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'SVC', 'Services', 0, 0, '7100', '7100', '4000', 'S', 0, 0, 1)",
                "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'SERVICE', 'Consulting', 1)",
                "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, isItemDtlInactive, iConcurrency_id) VALUES (1, N'" + c + "', 'SERVICE', 'SVC', 'HR', 0, 0, 100, 0, 1)",
                "INSERT INTO jalrabexMode (iMode_id, sModeCode, sCompanyCode, sModeType, sModeDescription, sChartBank, isModeCheque, iConcurrency_id) VALUES (1, 'CASH', N'" + c + "', 'C', 'Cash', '1000', 0, 1)" })
                JALRABEXUtility.executeSqlQuery(sql);
            AppSession.SelectCompany(c);
            AppSession.MainWindow();
            timer.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m.Visible).ToList())
                {
                    if (dialog != null && dialog(m)) continue;
                    Func<string, object> field = n => m.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(m);
                    shown.Add(Convert.ToString(field("msgbox_text") ?? (field("lblMessage") is Label l ? l.Text + ": " + ((TextBox)field("txtLog")).Text : m.Text)));
                    m.DialogResult = DialogResult.Yes;
                    m.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            foreach (Form f in CurrentApp.fMain.MdiChildren.Where(f => f != CurrentApp.fMenu)) f.Close();
            timer.Dispose();
            CurrentAccess.isGstOptimise = false;
        }

        static DataTable Rows(string s) { return JALRABEXUtility.getDataTable(s, false); }

        static void Click(object f, string sHandler, params object[] args)
        {
            AppSession.Call(f, sHandler, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>A document as the sales and purchase tests make it: New, the partner, one service line typed (on a job when given), Save.</summary>
        static Form Post<T>(string sBP, decimal nPrice, string sJob = null) where T : Form, new()
        {
            var f = new T { MdiParent = CurrentApp.fMain };
            f.Show();
            Click(f, "btnNew_Click");
            AppSession.Ctl<ComboBox>(f, "cboBP").SetSelectedValue(sBP);
            var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
            foreach (var v in new[] { Tuple.Create("DetailItem", (object)"SERVICE"), Tuple.Create("DetailQty", (object)1m), Tuple.Create("DetailPrice", (object)nPrice), Tuple.Create("DetailJob", (object)sJob) })
            {
                if (v.Item2 == null) continue;
                if (g.Rows[0].IsNewRow) g.Rows.Add();
                DataGridViewCell cell = g.Rows[0].Cells[v.Item1];
                if (cell is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(cell, (string)v.Item2); else cell.Value = v.Item2;
                AppSession.Call(f, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                AppSession.Call(f, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
            }
            Click(f, "btnSave_Click");
            return f;
        }

        /// <summary>The F5 of the quarter ending this month: two invoices (SR9) and a supplier invoice (TX9) posted, the
        /// GST date locked at the month end (as frmRptGST's Lock does), the return loaded, CorpPass sign-in, submitted.</summary>
        [Fact]
        public void GstF5SubmittedToIrasWithTheLedgersFigures()
        {
            Post<frmIV>("C001", 1000m).Close();
            Post<frmIV>("C001", 500m).Close();
            Post<frmSI>("V001", 200m).Close();
            DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstLock (sCompanyCode, dtGstDate) VALUES (N'" + c + "', '" + monthEnd.ToString("yyyy-MM-dd") + "')");
            Click(CurrentApp.fMain, "submitF5ToolStripMenuItem_Click");
            Form f = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmGstSubmit3");
            Click(f, "btnLoad_Click");
            var uc = AppSession.Ctl<ucFormF5>(f, "ucForm5");
            Assert.Equal(new[] { "1,500", "200", "135.00", "18.00", "117.00" }, new[] { "txtBox01", "txtBox05", "txtBox06", "txtBox07", "txtBox08" }.Select(b => AppSession.Ctl<TextBox>(uc, b).Text));
            // CorpPass sign-in: the gateway gives the sign-in page, which the program opens in the browser (Process.Start
            // of a URL fails under Mono: no browser here); the relay then hands the code of that sign-in.
            Assert.Throws<System.ComponentModel.Win32Exception>(() => Click(f, "btnLogin_Click"));
            foreach (var v in new[] { Tuple.Create("txtDesignation", "Director"), Tuple.Create("txtName", "Lim Mei Ling"), Tuple.Create("txtTel", "6123456"), Tuple.Create("txtEmail", "meiling@demo.example") })
                AppSession.Ctl<TextBox>(uc, v.Item1).Text = v.Item2;
            AppSession.Ctl<CheckBox>(uc, "chkDeclare").Checked = AppSession.Ctl<CheckBox>(uc, "chkUnderstand").Checked = true;
            Click(f, "btnSubmit_Click");   // a seven-digit phone number: refused before anything is sent
            Assert.Contains(shown, m => m.Contains("8-digit"));
            Assert.Empty(Rows("SELECT * FROM jalrabexGSTSubmission").Rows);
            AppSession.Ctl<TextBox>(uc, "txtTel").Text = "61234567";
            Click(f, "btnSubmit_Click");
            DataRow r = Rows("SELECT sSubmitPeriod, isSubmitSuccess, sSubmitResult FROM jalrabexGSTSubmission").Rows[0];
            Assert.True(Convert.ToBoolean(r["isSubmitSuccess"]));
            // The gateway's acknowledgement repeats the figures it received and the net GST it worked out.
            var ack = Newtonsoft.Json.Linq.JObject.Parse(r["sSubmitResult"] + "")["data"];
            Assert.Equal(new[] { 1500m, 200m, 135m, 18m }, new[] { "totalStandardRatedSupply", "totalTaxablePurchases", "outputTaxDue", "inputTaxRefund" }.Select(k => (decimal)ack["figures"][k]));
            Assert.Equal(117m, (decimal)ack["netGSTPayable"]);
            Assert.Equal("M90312345X", (string)ack["taxRefNo"]);
        }

        /// <summary>The CorpPass client's F5 of a quarter: sign-in (the page opens in the browser: none here, shown), the code
        /// exchanged, the return submitted; the log row and the quarter's period row carry that quarter.</summary>
        [Fact]
        public void CorpPassF5LogsAndMarksItsQuarter()
        {
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstPeriod (sCompanyCode, sF5Date, isF5Submitted, isListSubmitted) VALUES (N'" + c + "', '2026.01.01 - 2026.03.31', 0, 0)");
            var cp = new JALRABEXIras_Corppass(true, new DateTime(2026, 1, 1), new DateTime(2026, 3, 31));
            cp.Login(false);
            cp.JsonF5 = Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                returnPeriod = new { taxReferenceNumber = "M90312345X", returnType = "F5", periodStart = "2026-01-01", periodEnd = "2026-03-31" },
                tax = new { outputTaxDue = "90", inputTaxRefund = "18" },
                declaration = new { declareTrueCompleteChk = "TRUE", contactPerson = "Lim Mei Ling", contactNumber = "61234567", contactEmail = "meiling@demo.example" }
            });
            Assert.True(cp.SubmitF5(cp.CorpPassToken("sign-in-code").data.token), cp.ErrorMsg);
            Assert.Equal("2026.01.01 - 2026.03.31", Rows("SELECT sSubmitPeriod FROM jalrabexGSTSubmission").Rows[0][0]);
            Assert.True(Convert.ToBoolean(Rows("SELECT isF5Submitted FROM jalrabexGstPeriod").Rows[0][0]));
        }

        /// <summary>The final return (F8) of the same quarter: loaded, CorpPass sign-in, the declaration ticked, submitted;
        /// the gateway takes its declaration flags as the "TRUE"/"FALSE" strings the F5 sends.</summary>
        [Fact]
        public void GstF8SubmittedToIrasWithTheDeclarationTicked()
        {
            Post<frmIV>("C001", 1000m).Close();
            Post<frmSI>("V001", 200m).Close();
            DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstLock (sCompanyCode, dtGstDate) VALUES (N'" + c + "', '" + monthEnd.ToString("yyyy-MM-dd") + "')");
            Click(CurrentApp.fMain, "submitF5ToolStripMenuItem_Click");
            Form f = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmGstSubmit3");
            AppSession.Ctl<RadioButton>(f, "radF8").Checked = true;
            Click(f, "radF8_Click");
            Click(f, "btnLoad_Click");
            var uc = AppSession.Ctl<ucFormF8>(f, "ucForm8");
            Assert.Throws<System.ComponentModel.Win32Exception>(() => Click(f, "btnLogin_Click"));
            foreach (var v in new[] { Tuple.Create("txtBox13", "1000"), Tuple.Create("txtDesignation", "Director"), Tuple.Create("txtName", "Lim Mei Ling"), Tuple.Create("txtTel", "61234567"), Tuple.Create("txtEmail", "meiling@demo.example") })
                AppSession.Ctl<TextBox>(uc, v.Item1).Text = v.Item2;
            AppSession.Ctl<CheckBox>(uc, "chkDeclare").Checked = AppSession.Ctl<CheckBox>(uc, "chkUnderstand").Checked = true;
            Click(f, "btnSubmit_Click");
            DataRow r = Rows("SELECT isSubmitSuccess, sSubmitResult FROM jalrabexGSTSubmission").Rows[0];
            Assert.True(Convert.ToBoolean(r["isSubmitSuccess"]), r["sSubmitResult"] + "");
        }

        /// <summary>A nil F5 (nothing posted in the quarter): box 1 and box 6 both 0 need a group 1 reason; "Others" ticked
        /// with its reason, the return is submitted without a failure shown.</summary>
        [Fact]
        public void NilGstF5SubmittedWithAnOtherReason()
        {
            DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstLock (sCompanyCode, dtGstDate) VALUES (N'" + c + "', '" + monthEnd.ToString("yyyy-MM-dd") + "')");
            Click(CurrentApp.fMain, "submitF5ToolStripMenuItem_Click");
            Form f = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmGstSubmit3");
            Click(f, "btnLoad_Click");
            var uc = AppSession.Ctl<ucFormF5>(f, "ucForm5");
            Assert.Equal(new[] { "0", "0.00" }, new[] { "txtBox01", "txtBox06" }.Select(b => AppSession.Ctl<TextBox>(uc, b).Text));
            Assert.Throws<System.ComponentModel.Win32Exception>(() => Click(f, "btnLogin_Click"));
            foreach (var v in new[] { Tuple.Create("txtDesignation", "Director"), Tuple.Create("txtName", "Lim Mei Ling"), Tuple.Create("txtTel", "61234567"), Tuple.Create("txtEmail", "meiling@demo.example") })
                AppSession.Ctl<TextBox>(uc, v.Item1).Text = v.Item2;
            AppSession.Ctl<CheckBox>(uc, "chkDeclare").Checked = AppSession.Ctl<CheckBox>(uc, "chkUnderstand").Checked = true;
            AppSession.Ctl<CheckBox>(uc, "chkGrp1_3").Checked = true;
            Click(uc, "chkGrp1_3_Click");
            AppSession.Ctl<TextBox>(uc, "txtGrp1_Reason").Text = "No supplies made in the period";
            Click(f, "btnSubmit_Click");
            Assert.StartsWith("Your GST Submission has been transmitted to IRAS.", Assert.Single(shown));
            Assert.True(Convert.ToBoolean(Rows("SELECT isSubmitSuccess FROM jalrabexGSTSubmission").Rows[0][0]));
        }

        /// <summary>Tools > Maldives GST (an addon's menu, hidden without it: its handler called as the menu does): two
        /// invoices and a supplier invoice on two jobs whose remarks are their registration numbers, then the month's
        /// return and summary printed with the totals the form works out.</summary>
        [Fact]
        public void MaldivesGstReturnAndSummaryOfTwoJobs()
        {
            // the 7% codes carry the standard-rated (SR) and claimable input (TP) flags the form reads
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexBPInfo SET sBPInfoCXml = REPLACE(sBPInfoCXml, 'SR9', 'SR7'), sBPInfoVXml = REPLACE(sBPInfoVXml, 'TX9', 'TX7')");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexJob (iJob_id, sJobCode, sJobDescription, sJobRemark, isJobComplete, iConcurrency_id) VALUES (1, 'J1', 'Male shop', 'TIN-1001', 0, 1), (2, 'J2', 'Addu shop', 'TIN-1002', 0, 1)");
            AppSession.SelectCompany(c);
            Post<frmIV>("C001", 1000m, "J1").Close();
            Post<frmIV>("C001", 500m, "J2").Close();
            Post<frmSI>("V001", 200m, "J1").Close();
            var printed = new List<string[]>();
            dialog = m =>
            {
                if (!(m is JALRABEXPrint)) return false;
                var r = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(m, "reportViewer").LocalReport;
                printed.Add(System.Text.Encoding.UTF8.GetString(r.Render("Excel")).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                m.Close();
                return true;
            };
            Click(CurrentApp.fMain, "mMaldives_Click");
            Form f = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmGstMaldives");
            AppSession.Ctl<DateTimePicker>(f, "dtpFrom").Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Click(f, "btnReturn_Click");
            Click(f, "btnSummary_Click");
            Assert.Empty(shown);
            Assert.Equal(2, printed.Count);
            // the return: both jobs' registration numbers, 1,000 + 500 sales with 7% GST (1,605, output 105), input 14
            string[] ret = printed[0], sum = printed[1];
            Assert.Equal("rptMaldivesReturn", ret[0]);
            Assert.Equal(new[] { "TIN-1001", "TIN-1002" }, ret[2].Replace("RegNum = ", "").Split(new[] { ", " }, StringSplitOptions.None).OrderBy(x => x));
            Assert.Equal(new[] { "Value1 = 1,605", "Value2 = 0", "Value3 = 0", "Value4 = 0", "Value5 = 1,605", "Value6 = 105", "Value7 = 14", "Value8 = 0", "Value9 = 91" }, ret.Skip(5));
            // the summary: a row per job and tax code (standard-rated with GST, output GST, input GST)
            Assert.Equal(new[] { "rptMaldivesSummary", "Company = Demo Company", "RegNum = TIN-1001, TIN-1002" }, sum.Take(3));
            Assert.Equal(new[] { "TIN-1001 Male shop SR7 1070 70 0", "TIN-1001 Male shop TX7 0 0 14", "TIN-1002 Addu shop SR7 535 35 0" },
                sum.SkipWhile(l => l != "[dtSummary]").Skip(2).Select(l => l.Split('\t')).Select(v => string.Join(" ", v.Take(3).Concat(new[] { v[3], v[7], v[8] }.Select(n => decimal.Parse(n).ToString("0.##"))))));
        }

        /// <summary>The menu entry (Menu.xml) clicked in frmMenu.</summary>
        static Form Open(string sCode)
        {
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == sCode);
            string sForm = (row["Form"] + "").Split('|')[0];  // "A|B": A outside Malaysia, as frmMenu builds it
            var label = new ToolStripLabel { Name = sCode, Tag = new List<string> { sCode.Substring(0, 2), sForm } };
            Click(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            return CurrentApp.fMain.MdiChildren.First(m => m.Name.StartsWith(sForm));
        }

        /// <summary>The GST check of the business partner register (shown for online-platform accounts): two registered
        /// UENs, then one IRAS does not know.</summary>
        [Fact]
        public void GstRegisteredLookupAnswersFromTheRegister()
        {
            CurrentAccess.norsavexAccType = CurrentAccess.NorsaVexAccountType.OnlinePlatform;
            try
            {
                Form f = Open("SUBP");
                foreach (string uen in new[] { "200801234K", "T15LL0001B", "199900001Z" })
                {
                    AppSession.Ctl<TextBox>(f, "txtUEN").Text = uen;
                    Click(f, "btnGSTCheck_Click");
                }
            }
            finally { CurrentAccess.norsavexAccType = CurrentAccess.NorsaVexAccountType.Customer; }
            Assert.Equal(3, shown.Count);
            Assert.StartsWith("Company Name: ALPHA TRADING PTE. LTD.\r\nUEN: 200801234K\r\nGST No.: 200801234K\r\nState: Registered", shown[0].Replace(Environment.NewLine, "\r\n"));
            Assert.Contains("State: Deregistered", shown[1]);
            Assert.Equal("No GST registration found for 199900001Z", shown[2]);
        }

        /// <summary>E-mail settings for documents and statements (the first without an address: refused), then a posted
        /// supplier invoice e-mailed as PDF: one credit of the month's recorded 30 used, the mail in the mailbox with the PDF.</summary>
        [Fact]
        public void SupplierInvoiceEmailedAsPdfWithTheSettingsText()
        {
            Click(CurrentApp.fMain, "mEmailSetting_Click");
            Form s = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmEmailSetting");
            foreach (var v in new[] { new[] { "0", "", "", "" }, new[] { "0", "accounts@demo.example", "[Company] invoice [DocuNum]", "Dear [BPName], please find [DocuNum] of [DocuCurrency] [DocuAmt] attached." }, new[] { "1", "ar@demo.example", "Statement", "Your statement." } })
            {
                AppSession.Ctl<ComboBox>(s, "cboType").SelectedIndex = int.Parse(v[0]);
                AppSession.Ctl<TextBox>(s, "txtAddress").Text = v[1];
                AppSession.Ctl<TextBox>(s, "txtSubject").Text = v[2];
                AppSession.Ctl<TextBox>(s, "txtContent").Text = v[3];
                Click(s, "btnOK_Click");
            }
            Assert.Equal(new[] { "Mandatory", "Email Setting Saved", "Email Setting Saved" }, shown);
            Assert.Equal(2, Rows("SELECT * FROM jalrabexEmailSetting").Rows.Count);
            DateTime since = DateTime.Now;
            Form f = Post<frmSI>("V001", 200m);
            ((JALRABEXFormBase)f).SendEmail();
            Assert.Equal(new[] { "Credit Left: 30\nCredit Using: 1\n\nSend Email?", "Email Sent" }, shown.Skip(3));
            Assert.Equal(1, Convert.ToInt32(Rows("SELECT iUsageValue FROM jalrabexEmailUsage").Rows[0][0]));
            Click(CurrentApp.fMain, "mEmailCredit_Click");
            Form credit = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmEmailCredit");
            Assert.Equal("30", AppSession.Ctl<TextBox>(credit, "txtRecur").Text);
            Assert.Equal(DateTime.Today.ToString("yyyy/MM"), AppSession.Ctl<ComboBox>(credit, "cboPeriod").Items[0].ToString());
            string eml = Directory.GetFiles("/tmp/jalrabex-mailbox", "*-vera@vendorone.example.eml").Where(p => File.GetLastWriteTime(p) >= since.AddSeconds(-1)).Select(File.ReadAllText).Single();
            Assert.Contains("Subject: Demo Company invoice SI.00000001", eml);
            Assert.Contains("Dear Vendor One Pte Ltd, please find SI.00000001 of SGD 218.00 attached.", eml);
            Assert.Contains("Content-Disposition: attachment; filename=\"SI.00000001.pdf\"\nMIME-Version: 1.0\n\nJVBER", eml.Replace("\r", ""));
        }

        /// <summary>Form C-S: the year's ledger uploaded (first without a period: refused), two users added (first with
        /// passwords that differ: refused), one disabled.</summary>
        [Fact]
        public void FormCSUploadsTheLedgerAndKeepsTheCompanysUsers()
        {
            Post<frmIV>("C001", 1000m).Close();
            // A registration number of this run: the service keeps each company's users from run to run.
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexCompany SET sCompanyRegNum = N'T" + DateTime.Now.Ticks % 1000000000 + "K'");
            AppSession.SelectCompany(c);
            Click(CurrentApp.fMain, "mFormCS_Click");
            Form f = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmFormCS");
            Click(f, "btnUpload_Click");
            AppSession.Ctl<ComboBox>(f, "cboPeriod").SelectedIndex = 1;
            Click(f, "btnUpload_Click");
            string log = Rows("SELECT * FROM jalrabexFormCSLog").Rows[0][1] + "";
            Assert.Contains("\"Result\": true", log);
            Assert.Contains("3 records received", log);
            Assert.Contains("debit 1090.00, credit 1090.00", log);
            AppSession.Ctl<ComboBox>(f, "cboRole").SelectedIndex = 2;
            foreach (var u in new[] { new[] { "Lim Mei Ling", "meiling@demo.example", "Secret123", "Secret124" }, new[] { "Lim Mei Ling", "meiling@demo.example", "Secret123", "Secret123" }, new[] { "Raj Kumar", "raj@demo.example", "Ledger2026", "Ledger2026" } })
            {
                foreach (var t in new[] { "txtName", "txtEmail", "txtPassword", "txtPassword2" }.Zip(u, Tuple.Create))
                    AppSession.Ctl<TextBox>(f, t.Item1).Text = t.Item2;
                Click(f, "btnAdd_Click");
            }
            var users = AppSession.Ctl<ListBox>(f, "lstUser");
            Click(f, "btnLoad_Click");
            users.SelectedItem = "raj@demo.example";
            Click(f, "btnDisable_Click");
            Assert.Equal(new[] { "Select A Financial Year Period.", "Data Uploaded", "Please make sure passwords match.", "User Created", "User Created", "User Disabled" }, shown);
            Assert.Equal(new[] { "meiling@demo.example", "raj@demo.example [Inactive]" }, users.Items.Cast<string>());
        }

        /// <summary>Claims import: loaded before the service token is set (refused), the token saved through the settings
        /// dialog, December's three claims of two claimants loaded and imported as two petty cash vouchers; loaded again,
        /// the imported claims are locked.</summary>
        [Fact]
        public void ClaimsImportedAsPettyCashVouchersPerClaimant()
        {
            Form f = Open("AJCLM");
            Click(f, "btnLoad_Click");
            using (var setting = new frmClaimImportSetting())
            {
                AppSession.Ctl<TextBox>(setting, "txtToken").Text = "DEMO-CLAIMS-TOKEN";
                Click(setting, "btnOK_Click");
            }
            AppSession.Ctl<DateTimePicker>(f, "dtpFrom").Value = new DateTime(2026, 12, 1);
            AppSession.Ctl<DateTimePicker>(f, "dtpTo").Value = new DateTime(2026, 12, 31);
            Click(f, "btnLoad_Click");
            var g = AppSession.Ctl<DataGridView>(f, "grdImport");
            Assert.Equal(new[] { "CLM-1001", "CLM-1002", "CLM-1003" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cId"].Value + ""));
            foreach (DataGridViewRow r in g.Rows) JALRABEXCombobox.SetSelectedValue(r.Cells["cModeSelect"], "CASH");
            Click(f, "btnImport_Click");
            Assert.Equal(new[] { "Import Setting not setted.", "Do you wish to post current transaction", "Do you wish to post current transaction", "Import Completed" }, shown);
            DataTable pc = Rows("SELECT h.sPCName, d.sClaimId, d.sChartCode, d.sTaxCode, d.nPCDtlTAmt, d.nPCDtlTGst FROM jalrabexPC h JOIN jalrabexPCDtl d ON d.sPCNum = h.sPCNum ORDER BY d.sClaimId");
            Assert.Equal(new[] { "Tan Wei Ming|CLM-1001|7100|TX9|25.00|2.25", "Tan Wei Ming|CLM-1002|7200|TX9|60.00|5.40", "Siti Rahman|CLM-1003|7100|TX9|18.00|1.62" },
                pc.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.00") : v + ""))));
            Assert.Equal(2, Rows("SELECT * FROM jalrabexPC").Rows.Count);
            Click(f, "btnLoad_Click");
            Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.False((bool)r.Cells["cImport"].Value));
        }

        /// <summary>The ministry list of the Peppol buyer reference (ucPeppol's Ministry button): OK with nothing picked
        /// keeps the list open, then a unit picked.</summary>
        [Fact]
        public void MinistryListPicksTheBuyerReference()
        {
            var listed = new List<string>();
            int okCount = 0;
            dialog = m =>
            {
                var l = AppSession.Ctl<ListBox>(m, "lstMinistry");
                if (okCount++ == 1) { listed.AddRange(l.Items.Cast<string>()); l.SelectedItem = "Inland Revenue Authority of Singapore"; }
                m.DialogResult = DialogResult.OK;
                return true;
            };
            using (var uc = new JALRABEX.Utility.Resources.ucPeppol())
            {
                Click(uc, "btnMinistry_Click");
                Assert.Equal(2, okCount);
                Assert.Equal(new[] { "Ministry of Finance", "Accountant-General's Department", "Inland Revenue Authority of Singapore", "Ministry of Health", "Health Promotion Board" }, listed);
                Assert.Equal("Inland Revenue Authority of Singapore", AppSession.Ctl<TextBox>(uc, "txtBuyerRef").Text);
            }
        }

        /// <summary>The older GST path (no jalrabexGLTax): the quarter committed in the GST report (frmRptGST2), loaded in
        /// frmGstSubmit2, SingPass sign-in, an F5 with a phone number that is not a local one refused, then submitted.</summary>
        [Fact]
        public void GstF5SubmittedWithSingPassOnTheOlderPath()
        {
            CurrentAccess.isGstOptimise = false;
            // This path reads the older tax flags (isTaxSR, isTaxOT ...), which the base codes SR7/TX7 carry.
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexBPInfo SET sBPInfoCXml = REPLACE(sBPInfoCXml, 'SR9', 'SR7'), sBPInfoVXml = REPLACE(sBPInfoVXml, 'TX9', 'TX7')");
            AppSession.SelectCompany(c);
            Post<frmIV>("C001", 1000m).Close();
            Post<frmSI>("V001", 200m).Close();
            Form r = Open("RPGST");
            AppSession.Ctl<DateTimePicker>(r, "dtpFrom").Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            AppSession.Ctl<DateTimePicker>(r, "dtpTo").Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
            Click(r, "btnRefresh_Click");
            Click(r, "btnCommit_Click");
            Click(CurrentApp.fMain, "submitF5ToolStripMenuItem_Click");
            Form f = CurrentApp.fMain.MdiChildren.First(m => m.Name == "frmGstSubmit2");
            Click(f, "btnLoad_Click");
            Assert.Equal(new[] { "1,000", "200", "70.00", "14.00" }, new[] { "txtBox01", "txtBox05", "txtBox06", "txtBox07" }.Select(b => AppSession.Ctl<TextBox>(f, b).Text));
            Click(f, "btnLogin_Click");   // the SingPass page opens in the browser: none here (Mono: Win32Exception, shown)
            AppSession.Ctl<CheckBox>(f, "chkF5").Checked = true;
            foreach (var v in new[] { Tuple.Create("txtDesignation", "Director"), Tuple.Create("txtContactPerson", "Lim Mei Ling"), Tuple.Create("txtContactNum", "12345678"), Tuple.Create("txtContactEmail", "meiling@demo.example") })
                AppSession.Ctl<TextBox>(f, v.Item1).Text = v.Item2;
            Click(f, "btnSubmit_Click");
            AppSession.Ctl<TextBox>(f, "txtContactNum").Text = "61234567";
            Click(f, "btnSubmit_Click");
            Assert.Equal(new[] { "Cannot find the specified file", "Contact Tel No. must be a 8-digit local number", "Submission completed." }, shown.Skip(shown.Count - 3));
            DataRow sub = Rows("SELECT isSubmitSuccess, sSubmitResult FROM jalrabexGSTSubmission").Rows[0];
            Assert.True(Convert.ToBoolean(sub["isSubmitSuccess"]));
            Assert.Equal(56m, (decimal)Newtonsoft.Json.Linq.JObject.Parse(sub["sSubmitResult"] + "")["data"]["netGSTPayable"]);
            Assert.Equal("F5 and Transaction List Submitted", AppSession.Ctl<Label>(f, "lblStatusResult").Text);  // the listing went too
            // acknowledged with the supply and purchase totals the gateway summed from the listing's lines
            var tl = Newtonsoft.Json.Linq.JObject.Parse(Rows("SELECT sSubmitResult FROM jalrabexGSTSubmission WHERE sSubmitType = 'TL'").Rows[0][0] + "")["data"];
            Assert.Equal(new[] { 1000m, 70m, 200m, 14m }, new[] { tl["supplies"]["value"], tl["supplies"]["gst"], tl["purchases"]["value"], tl["purchases"]["gst"] }.Select(v => (decimal)v));
        }
    }
}
