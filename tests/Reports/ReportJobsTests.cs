using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.BusinessLogic;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.frmRpt;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace JALRABEX.Tests.Reports
{
    /// <summary>
    /// Report jobs (issue 13): journal entries posted through JEBL (capital 1000 into the bank, cash
    /// sales 300, rent 120 paid, 200 billed to debtor C001), then each report opened from the catalogue (frmRptReports) and
    /// printed; its figures are read from the ReportViewer stand-in the print window binds.
    /// </summary>
    public class ReportJobsTests
    {
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("rpt_reports");
                int id = 10;
                foreach (string c in new[] { "1000|90|Bank", "4000|50|Sales", "5000|30|Rent", "6000|60|Capital", "1200|12|Trade Debtors" })
                {
                    string[] p = c.Split('|');
                    JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (" + id++ + ", '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', 'SGD', 0, 0, 1)");
                }
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (1, 'C001', 'Alpha Pte Ltd', 1)");
                CurrentAccess.buffer.bfChart.Refresh();
                CurrentAccess.buffer.bfBP.Refresh();
                Post("1000", "6000", 1000m);
                Post("1000", "4000", 300m);
                Post("5000", "1000", 120m);
                Post("1200", "4000", 200m, "C001");
                started = true;
            }
        }

        // A journal entry as frmJE saves it: one debit and one credit line.
        static void Post(string sDebit, string sCredit, decimal nAmt, string sBP = "")
        {
            var je = new JEBL(CurrentAccess.cnPublic)
            {
                sCompanyCode = CurrentAccess.sCompanyCode, dtJEDate = DateTime.Today.ToString("yyyy-MM-dd"), sJESubject = "Test", sJERemark = "", sJEComment = "",
                isJEVoid = false, isJEOpen = false, isPrintLH = false, dtLastUpdate_dt = JALRABEXDate.NowFormatted(), sLastUpdate_id = CurrentAccess.sUserId
            };
            foreach (bool isDebit in new[] { true, false })
                je.DtlList.Add(new JEBL.DtlBO
                {
                    sChartCode = isDebit ? sDebit : sCredit, isDebit = isDebit, sCurrencyCode = "SGD", nJEDtlExchange = 1, nJEDtlTAmt = nAmt, nJEDtlAAmt = nAmt, nJEDtlLAmt = nAmt,
                    nTaxTAmt = 0, nTaxAAmt = 0, nTaxLAmt = 0, sTaxCode = "", sJobCode = "", sCostCode = "", sBPCode = isDebit ? sBP : "", sDocuType = "", sDocuNum = "", sJERef = "", sJEDescription = "Test"
                });
            je.tranInsert("Default");
        }

        // The catalogue as frmMenu opens it (an MDI child of the main window), and a click on the report of that type.
        static Form Open(string sType)
        {
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            foreach (Form old in CurrentApp.fMain.MdiChildren) if (!(old is frmMenu)) old.Close();
            var rep = new frmRptReports { MdiParent = CurrentApp.fMain };
            rep.Show();
            Application.DoEvents();
            TreeNode leaf = AppSession.Ctl<TreeView>(rep, "trvReportsView").Nodes.Cast<TreeNode>().Where(n => n.Name == sType).Select(n => n.Nodes[0].Nodes[0]).First();
            AppSession.Call(rep, "trvReportsView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(leaf, MouseButtons.Left, 1, 0, 0));
            Form f = AppSession.Ctl<Panel>(rep, "pnlShow").Controls.OfType<Form>().Single();
            Application.DoEvents();
            return f;
        }

        // Preview (FormShow), then Print: the print window's bound table, read while it is open.
        static DataTable Print(Form f)
        {
            AppSession.Call(f, "FormShow");
            DataTable dt = null;
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    var rv = m is JALRABEXPrint ? AppSession.Ctl<ReportViewer>(m, "reportViewer") : null;
                    if (rv != null && rv.GetTotalPages() > 0)
                    {
                        dt = (DataTable)rv.LocalReport.DataSources[0].Value;
                    }
                    m.Close();
                }
            };
            t.Start();
            try { AppSession.Call(f, "ReportPrint"); } finally { t.Stop(); t.Dispose(); }
            return dt;
        }

        static decimal Sum(DataTable dt, string sCol, Func<DataRow, bool> where = null)
        {
            return dt.Rows.Cast<DataRow>().Where(where ?? (r => true)).Sum(r => r[sCol] == DBNull.Value ? 0m : Convert.ToDecimal(r[sCol]));
        }

        [Fact]
        public void TrialBalanceBalancesAndShowsEachAccount()
        {
            Start();
            DataTable dt = Print(Open("TB"));
            Assert.Equal(1500m, Sum(dt, "Debit"));
            Assert.Equal(1500m, Sum(dt, "Credit"));
            Assert.Equal(1180m, Sum(dt, "Debit", r => (string)r["Account"] == "1000"));
            Assert.Equal(500m, Sum(dt, "Credit", r => (string)r["Account"] == "4000"));
        }

        [Fact]
        public void BalanceSheetAssetsEqualCapitalPlusProfit()
        {
            Start();
            DataTable dt = Print(Open("BS"));
            Assert.Equal(1380m, Sum(dt, "Amount", r => r["Group"].ToString().StartsWith("A")));
            Assert.Equal(1000m, Sum(dt, "Amount", r => r["Group"].ToString() == "E1"));
            Assert.Equal(380m, Sum(dt, "Amount", r => r["Group"].ToString() == "E3"));
        }

        [Fact]
        public void ProfitAndLossShowsSalesAndExpenses()
        {
            Start();
            DataTable dt = Print(Open("PL"));
            Assert.Equal(500m, Sum(dt, "Amount", r => (string)r["Account"] == "4000"));
            Assert.Equal(120m, Sum(dt, "Amount", r => (string)r["Account"] == "5000"));
        }

        [Fact]
        public void GeneralLedgerListsEveryPostedLine()
        {
            Start();
            DataTable dt = Print(Open("GL"));
            Assert.Equal(8, dt.Rows.Count);
            Assert.Equal(1620m, Sum(dt, "Debit"));
            Assert.Equal(1620m, Sum(dt, "Credit"));
        }

        [Fact]
        public void DebtorLedgerShowsTheDebtorsPosting()
        {
            Start();
            DataTable dt = Print(Open("DCL"));
            Assert.Equal(200m, Sum(dt, "nDebit", r => (string)r["sBPCode"] == "C001"));
        }
    }
}
