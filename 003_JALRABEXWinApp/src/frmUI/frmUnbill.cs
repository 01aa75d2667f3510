/*
 * Finds net general-ledger balances per account and document reference up to a chosen date, shows
 * them in two grids, and posts the balanced ones against a posting account picked by the user.
 * btnGenerate_Click runs two grouped queries, binds each result to its grid and totals the
 * amounts. btnPost_Click then reads the postable grid rows back and passes them to AccountBL, so
 * Generate must run before Post. The Post button is enabled only after a Generate that returned
 * postable rows, and it is disabled again after each post.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmUnbill : ccForm
    {
        public frmUnbill()
        {
            InitializeComponent();
        }

        #region "Form Event"

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Load clears the menu status text; FormClosing later passes this form's Name to the
            // same call.
            CurrentApp.fMenu.MenuTextStatus("");
            FormInit();
            this.Cursor = Cursors.Default;
        }

        private void frmUnbill_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #endregion

        #region "Method"

        private void FormInit()
        {
            dtpDate.Value = JALRABEXDate.Now();
            JALRABEXLoadCombo.loadCboChart(cboChart, "Expense", this);
        }

        #endregion

        #region "Button Event"

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            String ssql;
            DataSet ds;
            decimal totalOutstanding;
            decimal totalPosAvaliable;

            // Amt is a signed net in which debits add and credits subtract, grouped by account and
            // sGLRef_5 over RO, SI and UB rows dated on or before dtpDate. For example, a 100
            // debit on RO and a 60 credit on SI give an Amt of 40.
            ssql = "SELECT sChartCode, sGLRef_5, SUM(nQty) AS Qty, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amt ";
            ssql += "FROM jalrabexGLSummary ";
            ssql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtpDate.Value, false) + "' ";
            ssql += "AND sGLRef_5 IS NOT NULL AND sDocuType IN ('RO', 'SI', 'UB') ";
            ssql += "GROUP BY sChartCode, sGLRef_5 ";
            // Outstanding groups still have a nonzero quantity and amount. Because 'RO' sorts
            // before 'SI' and 'UB', MIN(sDocuType) = 'RO' keeps only groups that contain at least
            // one RO row.
            ssql += "HAVING SUM(nQty) <> 0 AND SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0 AND MIN(sDocuType) = 'RO'";

            ds = JALRABEXUtility.getDataSet(ssql, false);

            // With AutoGenerateColumns off, only the designer columns show, each bound to a query
            // column through DataPropertyName.
            grdOutstanding.AutoGenerateColumns = false;
            grdOutstanding.Columns["OutstandAcc"].DataPropertyName = "sChartCode";
            grdOutstanding.Columns["OutstandDocu"].DataPropertyName = "sGLRef_5";
            grdOutstanding.Columns["OutstandQty"].DataPropertyName = "Qty";
            grdOutstanding.Columns["OutstandAmt"].DataPropertyName = "Amt";
            grdOutstanding.DataSource = ds;
            grdOutstanding.DataMember = ds.Tables[0].TableName;

            totalOutstanding = 0;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                totalOutstanding += JALRABEXConvert.ToDecimal(dr["Amt"]);
            }

            txtTotalOutstanding.Text = totalOutstanding.ToString("#,##0.00");

            // Posting Avaliable
            ssql = "SELECT sChartCode, sGLRef_5, SUM(nQty) AS Qty, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amt ";
            ssql += "FROM jalrabexGLSummary ";
            ssql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtpDate.Value, false) + "' ";
            ssql += "AND sGLRef_5 IS NOT NULL AND sDocuType IN ('RO', 'SI', 'UB') ";
            ssql += "GROUP BY sChartCode, sGLRef_5 ";
            // Postable groups have a quantity that nets to zero but an amount that does not.
            // Unlike the outstanding query, there is no RO requirement here.
            ssql += "HAVING SUM(nQty) = 0 AND SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0";

            ds = JALRABEXUtility.getDataSet(ssql, false);

            grdPostable.AutoGenerateColumns = false;
            grdPostable.Columns["UnbillAcc"].DataPropertyName = "sChartCode";
            grdPostable.Columns["UnbillDocu"].DataPropertyName = "sGLRef_5";
            grdPostable.Columns["UnbillAmt"].DataPropertyName = "Amt";
            grdPostable.DataSource = ds;
            grdPostable.DataMember = ds.Tables[0].TableName;

            totalPosAvaliable = 0;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                totalPosAvaliable += JALRABEXConvert.ToDecimal(dr["Amt"]);
            }

            txtTotalPostable.Text = totalPosAvaliable.ToString("#,##0.00");

            if (ds.Tables[0].Rows.Count == 0)
                btnPost.Enabled = false;
            else
                btnPost.Enabled = true;

            // The cast reads back the DataSet bound to grdOutstanding earlier in this method, so
            // "No Data!" appears only when both queries return no rows.
            if (ds.Tables[0].Rows.Count == 0 && ((DataSet)grdOutstanding.DataSource).Tables[0].Rows.Count == 0)
                JALRABEXMessageBox.Show("No Data!");
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            const string sTitle = "Unbill POST";
            // An empty selected value is treated as no posting account chosen.
            if (JALRABEXCombobox.GetSelectedValueString(cboChart) == "")
            {
                JALRABEXMessageBox.Show("Posting A/C not selected", sTitle);
                return;
            }

            if (!JALRABEXMessageBox.MsgboxYesNo("Confirm POST Unbill?", sTitle))
                return;

            string sCtrlAcc = JALRABEXCombobox.GetSelectedValueString(cboChart);

            AccountBL accBL = new AccountBL(CurrentAccess.cnPublic, "UB", 1);
            VALNOLIATransaction cnScript = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

            decimal amt, ttlAmt = 0;
            int iVoid;

            // Negative row amounts are sent with true and all other amounts with false, always as
            // absolute values, while ttlAmt keeps the signed sum.
            foreach (DataGridViewRow gRow in grdPostable.Rows)
            {
                amt = JALRABEXConvert.ToDecimal(gRow.Cells["UnbillAmt"].Value);
                ttlAmt += amt;

                if (amt < 0)
                {
                    accBL.updateAccTransUB(dtpDate.Value, true, string.Concat(gRow.Cells["UnbillAcc"].Value), string.Concat(gRow.Cells["UnbillDocu"].Value), Math.Abs(amt));
                } else
                {
                    accBL.updateAccTransUB(dtpDate.Value, false, string.Concat(gRow.Cells["UnbillAcc"].Value), string.Concat(gRow.Cells["UnbillDocu"].Value), Math.Abs(amt));
                }
            }

            // The posting account receives the total with the opposite flag. For rows of 40 and
            // -15, the rows go out as 40 false and 15 true, and ttlAmt 25 goes out as true, so
            // each flag side totals 40.
            if (ttlAmt < 0)
            {
                accBL.updateAccTransUB(dtpDate.Value, false, sCtrlAcc, "", Math.Abs(ttlAmt));
            } else
            {
                accBL.updateAccTransUB(dtpDate.Value, true, sCtrlAcc, "", Math.Abs(ttlAmt));
            }

            // updateAccount writes into cnScript, and its statements run only at Execute.
            // isConnectionRunning is set to true before Execute and back to false after it.
            iVoid = accBL.updateAccount(cnScript, JALRABEXDate.NowFormatted(), CurrentAccess.sUserId, false);

            CurrentAccess.isConnectionRunning = true;
            cnScript.Execute();
            CurrentAccess.isConnectionRunning = false;

            // A nonzero result moves the stored jalrabexGL_Group id to one past it.
            if (iVoid != 0)
            {
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iVoid + 1);
            }

            // Disabling Post stops the same grid contents from being posted again until Generate
            // is run.
            btnPost.Enabled = false;
            JALRABEXMessageBox.Show("Post Done!");
        }

        #endregion
    }
}
