/*
 * Fills two read-only grids for the current company from the ledger summary joined to the chart of
 * accounts. RefreshDashboard builds each SQL text, query runs it on the shared public connection
 * with the company and date range as parameters, and showTable binds the result and formats it.
 * Load and the Refresh button both rerun the whole sequence, replacing each grid's data source.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Management dashboard (role MGTDASH): income, cost of sales, expenses and net profit month
    /// by month over the current financial year, and the bank, receivable and payable balances
    /// today, all from the ledger summary in the company currency.
    /// </summary>
    public partial class frmDashboardDesigner : ccForm
    {
        public frmDashboardDesigner()
        {
            InitializeComponent();
        }

        private void frmDashboardDesigner_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");
            RefreshDashboard();
        }

        private static DataTable query(string sSQL, DateTime dtFrom, DateTime dtTo)
        {
            SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
            cmd.Parameters.AddWithValue("@From", dtFrom.Date);
            cmd.Parameters.AddWithValue("@To", dtTo.Date.AddDays(1).AddSeconds(-1));
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void RefreshDashboard()
        {
            // Both ends come from today's date, so the monthly grid shows the financial year that
            // contains today.
            DateTime dtStart = JALRABEXUtility.getCompanyStartAccPeriod(DateTime.Now);
            DateTime dtEnd = JALRABEXUtility.getCompanyEndAccPeriod(DateTime.Now);
            lblInfo.Text = "Financial year " + dtStart.ToString(CurrentAccess.sDateFormat) + " - " + dtEnd.ToString(CurrentAccess.sDateFormat);

            // CONVERT style 120 gives yyyy-mm-dd hh:mi:ss and char(7) keeps yyyy-mm, so rows group
            // by calendar month and sort in month order. Income and Net Profit count credits
            // positive, while Cost and Expenses count debits positive. With Income 1000, Cost 400
            // and Expenses 250, Net Profit is 350. YE rows are excluded.
            string sSQL = "SELECT CONVERT(char(7), gl.dtGLPostDate, 120) AS [Month]," + Environment.NewLine;
            sSQL += "  SUM(CASE WHEN c.sCategoryCode IN ('50', '51') THEN (CASE WHEN gl.isGLDebit = 1 THEN -gl.nGLAAmt ELSE gl.nGLAAmt END) ELSE 0 END) AS [Income]," + Environment.NewLine;
            sSQL += "  SUM(CASE WHEN c.sCategoryCode IN ('40', '41') THEN (CASE WHEN gl.isGLDebit = 1 THEN gl.nGLAAmt ELSE -gl.nGLAAmt END) ELSE 0 END) AS [Cost]," + Environment.NewLine;
            sSQL += "  SUM(CASE WHEN c.sCategoryCode IN ('30', '31') THEN (CASE WHEN gl.isGLDebit = 1 THEN gl.nGLAAmt ELSE -gl.nGLAAmt END) ELSE 0 END) AS [Expenses]," + Environment.NewLine;
            sSQL += "  SUM(CASE WHEN c.sCategoryCode IN ('30', '31', '40', '41', '50', '51') THEN (CASE WHEN gl.isGLDebit = 1 THEN -gl.nGLAAmt ELSE gl.nGLAAmt END) ELSE 0 END) AS [Net Profit]" + Environment.NewLine;
            sSQL += "FROM jalrabexGLSummary gl INNER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode" + Environment.NewLine;
            sSQL += "WHERE gl.sCompanyCode = @Company AND gl.dtGLPostDate >= @From AND gl.dtGLPostDate <= @To AND gl.sDocuType <> 'YE'" + Environment.NewLine;
            sSQL += "GROUP BY CONVERT(char(7), gl.dtGLPostDate, 120) ORDER BY [Month]";
            showTable(grdMonth, query(sSQL, dtStart, dtEnd));

            // The text uses only @To, so balances add up all postings to the end of today. The
            // WHERE keeps four codes, so ELSE 'Payable' only receives '22'. MAX is '22' only in
            // that group, and the -1 flips its sum so a credit balance shows positive.
            sSQL = "SELECT CASE WHEN c.sCategoryCode IN ('90', '91') THEN 'Bank' WHEN c.sCategoryCode = '12' THEN 'Receivable' ELSE 'Payable' END AS [Balance]," + Environment.NewLine;
            sSQL += "  SUM(CASE WHEN gl.isGLDebit = 1 THEN gl.nGLAAmt ELSE -gl.nGLAAmt END) * (CASE WHEN MAX(c.sCategoryCode) = '22' THEN -1 ELSE 1 END) AS [Amount]" + Environment.NewLine;
            sSQL += "FROM jalrabexGLSummary gl INNER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode" + Environment.NewLine;
            sSQL += "WHERE gl.sCompanyCode = @Company AND gl.dtGLPostDate <= @To AND c.sCategoryCode IN ('90', '91', '12', '22')" + Environment.NewLine;
            sSQL += "GROUP BY CASE WHEN c.sCategoryCode IN ('90', '91') THEN 'Bank' WHEN c.sCategoryCode = '12' THEN 'Receivable' ELSE 'Payable' END";
            showTable(grdBalance, query(sSQL, dtStart, DateTime.Now));
        }

        /// <summary>
        /// Grid columns are matched to table columns by DataPropertyName. Only decimal ones, such
        /// as the SUM results, get the currency format and right alignment.
        /// </summary>
        private static void showTable(DataGridView grd, DataTable dt)
        {
            grd.DataSource = dt;
            string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            foreach (DataGridViewColumn col in grd.Columns)
            {
                if (dt.Columns[col.DataPropertyName].DataType != typeof(decimal)) continue;
                col.DefaultCellStyle.Format = sFormat;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshDashboard();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
