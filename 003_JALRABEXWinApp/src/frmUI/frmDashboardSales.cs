/*
 * Shows, for the current company and the financial year containing today, sales month by month and
 * the ten customers with the highest sales. Both come from ledger summary rows in categories '50'
 * and '51'. RefreshDashboard builds both SQL texts from one shared sales expression and FROM/WHERE
 * block. query runs them with the company and date parameters, and showTable binds and formats the
 * results.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Sales dashboard (role SALEDASH): sales (income accounts) month by month over the current
    /// financial year, and the customers with the highest sales in it, from the ledger summary in
    /// the company currency.
    /// </summary>
    public partial class frmDashboardSales : ccForm
    {
        public frmDashboardSales()
        {
            InitializeComponent();
        }

        private void frmDashboardSales_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");
            RefreshDashboard();
        }

        private static DataTable query(string sSQL, DateTime dtFrom, DateTime dtTo)
        {
            SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
            cmd.Parameters.AddWithValue("@From", dtFrom.Date);
            // Stretched to 23:59:59 of the To day so postings on the year's last day are counted.
            cmd.Parameters.AddWithValue("@To", dtTo.Date.AddDays(1).AddSeconds(-1));
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void RefreshDashboard()
        {
            DateTime dtStart = JALRABEXUtility.getCompanyStartAccPeriod(DateTime.Now);
            DateTime dtEnd = JALRABEXUtility.getCompanyEndAccPeriod(DateTime.Now);
            lblInfo.Text = "Financial year " + dtStart.ToString(CurrentAccess.sDateFormat) + " - " + dtEnd.ToString(CurrentAccess.sDateFormat);
            // Credits add and debits subtract, so a credit of 500 and a debit of 50 on income
            // accounts show as 450 sales.
            string sSales = "SUM(CASE WHEN gl.isGLDebit = 1 THEN -gl.nGLAAmt ELSE gl.nGLAAmt END)";
            // sFrom ends inside its WHERE clause with a newline, so each query can append more AND
            // conditions before its GROUP BY.
            string sFrom = "FROM jalrabexGLSummary gl INNER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode" + Environment.NewLine;
            sFrom += "WHERE gl.sCompanyCode = @Company AND gl.dtGLPostDate >= @From AND gl.dtGLPostDate <= @To AND gl.sDocuType <> 'YE' AND c.sCategoryCode IN ('50', '51')" + Environment.NewLine;

            showTable(grdMonth, query("SELECT CONVERT(char(7), gl.dtGLPostDate, 120) AS [Month], " + sSales + " AS [Sales]" + Environment.NewLine +
                sFrom + "GROUP BY CONVERT(char(7), gl.dtGLPostDate, 120) ORDER BY [Month]", dtStart, dtEnd));

            // Replace splices a left join to the partner table into the shared block. Its search
            // text must match sFrom's join exactly, or the join is not added and bp.sBPName no
            // longer resolves. Rows without a partner code are dropped, MAX gives one name per
            // code, and a code with no partner row gets a null name.
            showTable(grdCustomer, query("SELECT TOP 10 gl.sBPCode AS [Customer], MAX(bp.sBPName) AS [Name], " + sSales + " AS [Sales]" + Environment.NewLine +
                sFrom.Replace("INNER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode", "INNER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode") +
                "AND ISNULL(gl.sBPCode, '') <> '' GROUP BY gl.sBPCode ORDER BY [Sales] DESC", dtStart, dtEnd));
        }

        private static void showTable(DataGridView grd, DataTable dt)
        {
            grd.DataSource = dt;
            // Only decimal columns get the currency format and right alignment; Month, Customer
            // and Name keep the defaults.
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
