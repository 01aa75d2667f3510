/*
 * Runs year-end closing for finalised periods. Load fills the period combo with "start - end"
 * text, and Generate turns the selected period into per-account balances for the listed chart
 * categories, split into the period itself and everything before it. Post hands those rows to
 * AccountBL as closing entries against the closing account, then stamps the source summary rows
 * with the new YE reference. Remove Post deletes a period's YE rows and clears that stamp, and
 * Print reports the YE postings. Generate must run before Post, because dtClosing, sFmDate and
 * sToDate are filled only by generateYearEndClosing, and Post is enabled only when Generate found
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmClosing : ccForm
    {
        /// <summary>
        /// Result of the last Generate, with columns sChartCode, sChartDescription, Amount and
        /// Amount2. It is bound to grdClosing and later passed as-is to updateAccTransYE when
        /// posting.
        /// </summary>
        private DataTable dtClosing;
        /// <summary>
        /// Generate sets these from the combo text, and Post reads them.
        /// </summary>
        private string sFmDate, sToDate;

        /// <summary>
        /// Category filter used by the post UPDATE to choose which chart codes get stamped.
        /// generateYearEndClosing writes the same list inline, so the two must be kept in step or
        /// stamped rows will differ from generated ones.
        /// </summary>
        private string sCategory = "sCategoryCode IN ('30', '31', '40', '41', '50', '51')";

        public frmClosing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the closing account as "code - description" and fills the period list, with a wait
        /// cursor while both queries run.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.StartPosition = FormStartPosition.CenterScreen;

            // put StatusBar in Blank
            CurrentApp.fMenu.MenuTextStatus("");

            // The code alone is written first because the next line reads the text back to look up
            // its description before appending it.
            txtChart.Text = getClosingChart();
            txtChart.Text = txtChart.Text + " - " + JALRABEXUtility.getChartDescription(txtChart.Text);

            LoadcboPeriod();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Restores the menu status text to this form's name, undoing the blanking done in
        /// Form_Load.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list is cleared or nothing is chosen, so nothing is
            // enabled then.
            if (cboPeriod.SelectedIndex == -1) return;

            // Post is not enabled here; only a Generate that returns rows turns it on.
            btnGenerate.Enabled = true;
            btnPrint.Enabled = true;
        }

        /// <summary>
        /// Runs the one-off data patch before generating. An error from either step is shown as a
        /// message, and the cursor is reset afterwards.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {

                PatchClosing();

                generateYearEndClosing();
            }
            catch (Exception exp)
            {
                JALRABEXMessageBox.Show(exp.Message);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A one-time data patch guarded by a marker table. A query for the current schema finds
        /// out whether jalrabexDB_V1 exists; if not, it runs the update and then creates the
        /// marker.
        /// </summary>
        private void PatchClosing()
        {
            bool bDoneBefore = false;

            string sSchema = "";
            try
            {
                DataTable dt1 = JALRABEXUtility.getDataTable("SELECT SCHEMA_NAME()", false);
                sSchema = dt1.Rows[0][0].ToString();
            }
            catch { ; }
            
            // The jalrabexDB_V1 table is a marker. Its presence means the sGLYERef patch below has
            // already run for this schema.
            string sSQL = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '" + sSchema + "' AND TABLE_NAME = 'jalrabexDB_V1'";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // Exactly one matching row means the marker exists for this schema.
            if (dt.Rows.Count == 1) bDoneBefore = true;

            if (bDoneBefore) return;

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // This copies sGLYERef from jalrabexGL onto summary rows that have none. Rows are
                // matched on company, document type, number, version and chart.
                sSQL = "UPDATE jalrabexGLSummary SET jalrabexGLSummary.sGLYERef = b.sRef" + Environment.NewLine +
                        "FROM(" + Environment.NewLine +
                        "  SELECT a.iGL_id, a.scompanyCode, a.sGLYERef, b.sGLYERef AS sRef FROM jalrabexGLSummary a" + Environment.NewLine +
                        "  LEFT OUTER JOIN jalrabexGL b" + Environment.NewLine +
                        "  ON a.scompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum" + Environment.NewLine +
                        "  AND a.iGLVersion = b.iGLVersion AND a.sChartCode = b.sChartCode" + Environment.NewLine +
                        "  WHERE a.sGLYERef IS NULL AND b.sGLYERef IS NOT NULL" + Environment.NewLine +
                        "  GROUP BY a.iGL_id, a.scompanyCode, a.sGLYERef, b.sGLYERef" + Environment.NewLine +
                        ") b" + Environment.NewLine +
                        "WHERE jalrabexGLSummary.iGL_id = b.iGL_id";

                using (SqlCommand command = new SqlCommand(sSQL, CurrentAccess.cnPublic))
                {
                    // A timeout of 3600 seconds, one hour, allows for the update scanning the
                    // whole summary and GL tables.
                    command.CommandTimeout = 3600;
                    command.ExecuteNonQuery();
                }

                // The marker is created only after the update succeeds. If the update throws, this
                // line is skipped and the patch is tried again on the next Generate.
                sSQL = "CREATE TABLE [jalrabexDB_V1]([ID][bit] NULL) ON[PRIMARY]";
                using (SqlCommand command = new SqlCommand(sSQL, CurrentAccess.cnPublic))
                {
                    command.CommandTimeout = 3600;
                    command.ExecuteNonQuery();
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception exp)
            {
                // The error is shown and not rethrown, so btnGenerate_Click still goes on to
                // generateYearEndClosing after a failed patch.
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show(exp.Message, "Year End Closing");
            }
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            // This is the first of two confirmations; postYearEndClosing asks again before doing
            // anything.
            if (!JALRABEXMessageBox.MsgboxYesNo("Confirm POST Closing?\n\nThis data cannot be Reverted", "Closing POST")) return;

            this.Cursor = Cursors.WaitCursor;

            try
            {
                CurrentAccess.isConnectionRunning = true;
                postYearEndClosing();
                CurrentAccess.isConnectionRunning = false;
            }
            catch (Exception exp)
            {
                JALRABEXMessageBox.Show(exp.Message);
            }

            this.Cursor = Cursors.Default;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The combo text built by LoadcboPeriod is "yyyy-MM-dd - yyyy-MM-dd", which is 10 + 3
            // + 10 = 23 characters. Substring(0,10) is the start date and Substring(13,10) the end
            // date.
            if (JALRABEXCombobox.GetSelectedText(cboPeriod).Length != 23) return;

            //Year End Report

            string sFmDate = JALRABEXCombobox.GetSelectedText(cboPeriod).Substring(0, 10);
            string sToDate = JALRABEXCombobox.GetSelectedText(cboPeriod).Substring(13, 10);

            string sToDateE = JALRABEXCombobox.GetSelectedText(cboPeriod).Substring(13, 10);

            // Debit and Credit total each side, and Value is debit minus credit. Only YE postings
            // are read, and they must be dated exactly at midnight of the period end date.
            string sSQL = "SELECT gl.sChartCode AS Code, jalrabexChart.sChartDescription AS Description, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE 0 END) AS Debit " +
                        ", SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE 0 END) AS Credit, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Value ";
            sSQL = sSQL + "FROM jalrabexGLSummary gl ";
            sSQL = sSQL + "LEFT OUTER JOIN jalrabexChart ON gl.sChartCode = jalrabexChart.sChartCode ";
            sSQL = sSQL + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate = '" + sToDateE + " 00:00:00.000' AND sDocuType = 'YE' ";
            sSQL = sSQL + "GROUP BY gl.sChartCode, jalrabexChart.sChartDescription ";
            sSQL = sSQL + "ORDER BY gl.sChartCode ";

            DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);

            List<Microsoft.Reporting.WinForms.ReportParameter> parameter = new List<Microsoft.Reporting.WinForms.ReportParameter>();
            parameter.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
            parameter.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", "Year End Closing Posting For The Financial Period " + JALRABEXCombobox.GetSelectedText(cboPeriod), false));
            parameter.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            // "dtClosing" is the dataset name given with the data, so it has to match the dataset
            // name the report file expects.
            JALRABEXPrint formPrint = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptClosing.rdlc", "dtClosing", ds, parameter.ToArray());
            formPrint.StartPosition = FormStartPosition.CenterScreen ;
            formPrint.ShowDialog();
        }

        /// <summary>
        /// Fills the grid and totals for the selected period and saves sFmDate and sToDate for
        /// Post. It returns without doing anything unless the combo text has the 23-character form.
        /// </summary>
        private void generateYearEndClosing()
        {
            if (JALRABEXCombobox.GetSelectedText(cboPeriod).Length != 23) return;

            sFmDate = JALRABEXCombobox.GetSelectedText(cboPeriod).Substring(0, 10);
            sToDate = JALRABEXCombobox.GetSelectedText(cboPeriod).Substring(13, 10);

            string sSQL = "SELECT * FROM (";
            sSQL = sSQL + Environment.NewLine + "  SELECT a.sChartCode, sChartDescription,";
            // Amounts are signed, with debit as plus and credit as minus. Amount sums postings on
            // or after the start date, and Amount2 sums everything earlier, since no lower date
            // bound is applied.
            sSQL = sSQL + Environment.NewLine + "  SUM(CASE WHEN dtGLPostDate >= '" + sFmDate + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) AS Amount,";
            sSQL = sSQL + Environment.NewLine + "  SUM(CASE WHEN dtGLPostDate >= '" + sFmDate + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) END) AS Amount2";
            sSQL = sSQL + Environment.NewLine + "  FROM jalrabexGLSummary a";
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexChart b ON a.sChartCode = b.sChartCode ";
            sSQL = sSQL + Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51') ";
            // The time 23:59:59.998 keeps the whole end day in range. Under SQL Server datetime
            // rounding, .999 would round up to the next midnight.
            sSQL = sSQL + Environment.NewLine + "  AND dtGLPostDate <= '" + sToDate + " 23:59:59.998'";
            sSQL = sSQL + Environment.NewLine + "  GROUP BY a.sChartCode, sChartDescription";
            sSQL = sSQL + Environment.NewLine + ") c";
            // Drops accounts with nothing in either column. For example, a debit of 500 and a
            // credit of 500 inside the period, with no earlier postings, gives Amount 0 and
            // Amount2 0, so the account is excluded.
            sSQL = sSQL + Environment.NewLine + "WHERE NOT (Amount = 0 AND Amount2 = 0)";
            sSQL = sSQL + Environment.NewLine + "ORDER BY sChartCode";

            dtClosing = JALRABEXUtility.getDataTable(sSQL, false);
            // Turning off auto-generation keeps the four designer columns and binds them to the
            // query's column names instead of adding new ones.
            grdClosing.AutoGenerateColumns = false;
            grdClosing.Columns["ChartCode"].DataPropertyName = "sChartCode";
            grdClosing.Columns["ChartDescription"].DataPropertyName = "sChartDescription";
            grdClosing.Columns["Amount"].DataPropertyName = "Amount";
            grdClosing.Columns["Amount2"].DataPropertyName = "Amount2";
            grdClosing.DataSource = dtClosing;

            decimal amountTotal = 0M;
            decimal amountTotal2 = 0M;
            foreach (DataRow dr in dtClosing.Rows)
            {
                amountTotal += JALRABEXConvert.ToDecimal(dr["Amount"]);
                amountTotal2 += JALRABEXConvert.ToDecimal(dr["Amount2"]);
            }
            txtTotal.Text = amountTotal.ToString("#,##0.00");
            txtTotal2.Text = amountTotal2.ToString("#,##0.00");

            // Post and the previous-period option become available only when there is something to
            // post.
            if (dtClosing.Rows.Count == 0)
            {
                btnPost.Enabled = false;
                chkIncludeBefore.Enabled = false;
                JALRABEXMessageBox.Show("No Data!");
            }
            else
            {
                btnPost.Enabled = true;
                chkIncludeBefore.Enabled = true;
            }
        }

        private void postYearEndClosing()
        {
            // Confirm Post
            if (!JALRABEXMessageBox.MsgboxYesNo("Confirm Post Closing Data?", "Post Closing")) return;

            // This reference is written into sGLYERef on the source rows below.
            string sNoSeries = "YE." + JALRABEXDate.NowFormatted("yyyyMMddhhmmss");

            string sPostChartCode = getClosingChart();

            if (sPostChartCode == "")
            {
                JALRABEXMessageBox.Show("Unable to generate closing. No Account Code is Setted") ;
                return;
            }

            // The business object is created with document type "YE", the same type that Print and
            // Remove Post look for.
            AccountBL objAccount = new AccountBL(CurrentAccess.cnPublic, "YE", 1);

            //GL
            VALNOLIATransaction Txn = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

            // Builds the closing entries from the generated rows, the closing account and the
            // period end date. The checkbox flag is passed so earlier balances can be included.
            objAccount.updateAccTransYE(dtClosing, sNoSeries, sPostChartCode, sToDate, chkIncludeBefore.Checked);

            // updateAccount queues its statements on Txn, and they run only at Txn.Execute.
            int iSerialNo = objAccount.updateAccount(Txn, JALRABEXDate.NowFormatted(), CurrentAccess.sUserId, false);

            // Execute Post
            Txn.Execute();

            // The jalrabexGL_Group id is set to one past the serial just used. It is left alone
            // when updateAccount returns 0.
            if (iSerialNo != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iSerialNo + 1);

            // Only rows whose sGLYERef is still NULL are stamped, so rows closed before keep their
            // reference. With the checkbox, every row up to the end date is stamped; without it,
            // only rows inside the period are.
            string sSQL = "UPDATE jalrabexGLSummary SET sGLYERef = '" + sNoSeries + "' ";
            sSQL = sSQL + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sGLYERef IS NULL AND sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE " + sCategory + ") ";

            if (chkIncludeBefore.Checked)
                sSQL = sSQL + "AND dtGLPostDate <= '" + sToDate + " 23:59:59.998' ";
            else
                sSQL = sSQL + "AND dtGLPostDate >= '" + sFmDate + "' AND dtGLPostDate <= '" + sToDate + " 23:59:59.998' ";

            JALRABEXUtility.executeSqlQuery(sSQL);

            btnPost.Enabled = false;
            chkIncludeBefore.Enabled = false;

            JALRABEXMessageBox.Show("Post Done!");
        }

        private string getClosingChart()
        {
            // This reads sCloseCode from the first buffered period-control row. Any failure, such
            // as there being no row, falls through to the empty return, and string.Concat turns a
            // DBNull value into an empty string.
            try { DataRow dr = CurrentAccess.buffer.bfPeriodControl.Data.Rows[0]; return string.Concat(dr["sCloseCode"]); } catch { ; }

            return "";
        }

        private void LoadcboPeriod()
        {
            cboPeriod.Items.Clear();

            // Only periods with status 'F' are offered for closing.
            string sSQL = "SELECT dtStartDate, dtEndDate FROM jalrabexPeriodControlDtl WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStatus IN ('F')";
            DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);

            // This builds the 23-character "start - end" text that the other handlers check and
            // cut apart.
            foreach (DataRow dr in ds.Tables[0].Rows) 
                cboPeriod.Items.Add(JALRABEXConvert.ToDateTime(dr["dtStartDate"]).ToString("yyyy-MM-dd") + " - " + JALRABEXConvert.ToDateTime(dr["dtEndDate"]).ToString("yyyy-MM-dd"));

        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (JALRABEXCombobox.GetSelectedText(cboPeriod).Length != 23) return;

            if (!JALRABEXMessageBox.MsgboxYesNo("Confirm REMOVE Closing Record For The Financial Year " + JALRABEXCombobox.GetSelectedText(cboPeriod) + "? \n This process may take a few minutes.", "Remove Post")) return;

            string sFmDate = JALRABEXCombobox.GetSelectedText(cboPeriod).Substring(0, 10);
            string sToDate = JALRABEXCombobox.GetSelectedText(cboPeriod).Substring(13, 10);


            // Matching on the bare date string finds YE rows posted at midnight of the end date.
            string sSQL = "SELECT DISTINCT sDocuNum FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = 'YE' AND dtGLPostDate = '" + sToDate + "'";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            string sDocuNum = "";
            if (dt.Rows.Count == 0)
            {
                JALRABEXMessageBox.Show("No Closing Record to remove", "Remove Post");
                return;
            }

            // This builds a quoted, comma-separated list such as 'A','B' for the IN clause below.
            foreach (DataRow dr in dt.Rows)
            {
                if (sDocuNum == "")
                    sDocuNum = "'" + dr["sDocuNum"] + "'";
                else
                    sDocuNum = sDocuNum + ",'" + dr["sDocuNum"] + "'";
            }

            // The document numbers are gathered before this delete, because the delete removes the
            // rows they are read from.
            sSQL = "DELETE FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = 'YE' AND dtGLPostDate = '" + sToDate + "'";
            JALRABEXUtility.executeSqlQuery(sSQL); 

            // This clears the stamp on rows whose sGLYERef equals one of the deleted document
            // numbers, leaving them NULL so a later Post picks them up again.
            sSQL = "UPDATE jalrabexGLSummary SET sGLYERef = null WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sGLYERef IN (" + sDocuNum + ")";
            JALRABEXUtility.executeSqlQuery(sSQL);

            JALRABEXMessageBox.Show("Closing records removed.", "Remove Post");
        }
    }
}
