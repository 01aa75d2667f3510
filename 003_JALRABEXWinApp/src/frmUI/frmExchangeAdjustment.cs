/*
 * Lists documents whose linked general-ledger lines net to zero in transaction currency but not in
 * accounting currency, and lets the user tick and post an adjustment for them. FormShow loads
 * those documents into the shared dtDocu table and bindDatagrid shows it in grdDocument. Clicking
 * a row loads that document's ledger lines into grdGL, and double-clicking one of those lines
 * opens its source document. The Post button sends every ticked row of dtDocu to AccountBL, runs
 * the transaction, then reloads the list.
 */
using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmExchangeAdjustment : ccForm
    {
        public frmExchangeAdjustment()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The wait cursor covers FormInit, which runs the first query through FormShow.
            Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");
            FormInit();
            Cursor = Cursors.Default;
        }

        private void frmUnbill_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void FormInit()
        {
            dtpPostDate.Value = JALRABEXDate.Now();
            JALRABEXLoadCombo.loadCboChart(cboChart, "");
            // Preselects the exchange account so Post works without a manual choice; btnPost_Click
            // does nothing while cboChart has no selection.
            JALRABEXCombobox.SetSelectedValue(cboChart, JALRABEXUtility.getExchangeChartCode());

            // The tax combo is filled only for GST-registered companies; otherwise it stays empty
            // and its selected value is still passed when posting.
            if (CurrentAccess.isCompanyGstRegistered)
                JALRABEXLoadCombo.loadCboTax(cboTax, "Exempt");        

            FormShow();
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so a value fits inside a quoted SQL literal, e.g. A'B becomes
            // A''B; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FormShow()
        {
            // Subquery a takes one row per distinct document that has a reference. Subquery b nets
            // debits minus credits per account, reference and currency and keeps groups where the
            // transaction total is zero but the accounting total is not. Example: debit 100/410
            // and credit 100/400 give TAmt 0 and AAmt 10, so the group is kept.
            string strSql = "SELECT * FROM (";
            strSql += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, dtGLDate, sDocuType, sDocuNum, sDocuRef, sBPCode, nExchange, sIAFSourceDocID";
            strSql += Environment.NewLine + "  FROM jalrabexGLSummary WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sGLRef_1 IS NOT NULL";
            strSql += Environment.NewLine + ") a";
            strSql += Environment.NewLine + "INNER JOIN (";
            strSql += Environment.NewLine + "  SELECT sCompanyCode, sChartCode, sGLRef_1, sGLRef_2, sCurrencyCode,";
            strSql += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS TAmt,";
            // isPost starts at 0 for every row, so nothing is ticked after a load.
            strSql += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS AAmt, 0 AS isPost";
            strSql += Environment.NewLine + "  FROM jalrabexGLSummary WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";
            strSql += Environment.NewLine + "  GROUP BY sCompanyCode, sChartCode, sGLRef_1, sGLRef_2, sCurrencyCode";
            strSql += Environment.NewLine + "  HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) = 0";
            strSql += Environment.NewLine + "  AND SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0";
            // Links a document to its balances through sGLRef_1 (document type) and sGLRef_2
            // (document number).
            strSql += Environment.NewLine + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sGLRef_1 AND a.sDocuNum = b.sGLRef_2";
            strSql += Environment.NewLine + "ORDER BY dtGLDate, sDocuNum";
            // dtDocu is replaced on every load and is the table that Post and the check menu items
            // read and change.
            dtDocu = JALRABEXUtility.getDataTable(strSql, false);

            bindDatagrid();
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            if (cboChart.SelectedIndex == -1) return;

            try
            {
                Cursor = Cursors.WaitCursor;

                VALNOLIATransaction myISCDTransaction = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                AccountBL myBL = new AccountBL(CurrentAccess.cnPublic, "XA", 1);

                // Only rows whose isPost is true are queued. The grid is bound to dtDocu, so the
                // ticks the user sets show up here.
                foreach (DataRow dr in dtDocu.Rows)
                {
                    if (JALRABEXConvert.ToBoolean(dr["isPost"]))
                        myBL.updateAccTransExchangeAdjustment(dtpPostDate.Value, JALRABEXCombobox.GetSelectedValueString(cboChart),
                                                                JALRABEXCombobox.GetSelectedValueString(cboTax), dr);
                }

                // The queued adjustments are written into myISCDTransaction here but take effect
                // only when Execute runs below.
                int iCount = myBL.updateAccount(myISCDTransaction, JALRABEXDate.NowFormatted(), CurrentAccess.sUserId, false);

                // The flag stays true only while Execute runs, and the catch block resets it if
                // Execute throws.
                CurrentAccess.isConnectionRunning = true;
                myISCDTransaction.Execute();
                CurrentAccess.isConnectionRunning = false;

                // iCount + 1 is written back to the id table only when updateAccount returned a
                // nonzero count.
                if (iCount != 0)
                    JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iCount + 1);

                Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("Posting Completed");
                // Reloading rebuilds dtDocu from the database, so the list reflects the ledger
                // after posting and every tick is cleared.
                FormShow(); ;
            }
            catch
            {
                CurrentAccess.isConnectionRunning = false;
                Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("Posting Failed");
            }
        }

        private void grdDocument_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // Type and Document come from the bound row; Type sits in a hidden column.
            string pType = grdDocument.Rows[e.RowIndex].Cells[DtlDocuType.Name].Value.ToString();
            string pDocu = grdDocument.Rows[e.RowIndex].Cells[DtlDocuDocu.Name].Value.ToString();

            // Nets each document's lines that refer to the clicked document and drops documents
            // whose transaction and accounting totals are both zero. Ordering by the highest line
            // id lists the documents in the order their lines were entered.
            string strSql = "SELECT sCompanyCode, dtGLDate, sDocuType, sDocuNum, sDocuRef,";
            strSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS TAmt,";
            strSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS AAmt";
            strSql += Environment.NewLine + "FROM jalrabexGLSummary WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";
            strSql += Environment.NewLine + "AND sGLRef_1 = '" + SqlText(pType) + "' AND sGLRef_2 = '" + SqlText(pDocu) + "'";
            strSql += Environment.NewLine + "GROUP BY sCompanyCode, dtGLDate, sDocuType, sDocuNum, sDocuRef";
            strSql += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) <> 0";
            strSql += Environment.NewLine + "OR SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0";
            strSql += Environment.NewLine + "ORDER BY MAX(iGL_id)";
            DataTable dt = JALRABEXUtility.getDataTable(strSql, false);

            // Clearing first leaves only the clicked document's lines in grdGL.
            grdGL.Rows.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                int addRow = grdGL.Rows.Add();

                grdGL.Rows[addRow].Cells[DtlGLType.Name].Value = dr["sDocuType"];
                // The date is shown as yyyy-MM-dd here, while grdDocument uses the user's date
                // format.
                grdGL.Rows[addRow].Cells[DtlGLDate.Name].Value = JALRABEXConvert.ToDateTime(dr["dtGLDate"]).ToString("yyyy-MM-dd");
                grdGL.Rows[addRow].Cells[DtlGLDocu.Name].Value = dr["sDocuNum"];
                grdGL.Rows[addRow].Cells[DtlGLRef.Name].Value = dr["sDocuRef"];
                grdGL.Rows[addRow].Cells[DtlGLTAmt.Name].Value = dr["TAmt"];
                grdGL.Rows[addRow].Cells[DtlGLAamt.Name].Value = dr["AAmt"];
            }
        }

        private void grdGL_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridView dgv = (DataGridView)sender;
            string pColumn = dgv.Columns[e.ColumnIndex].Name;

            switch (pColumn)
            {
                case "DtlGLDocu":
                    // A hand cursor appears only on the Document column, which hints that a
                    // double-click opens the document.
                    dgv.Cursor = Cursors.Hand;
                    break;
            }
        }

        private void grdGL_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Resets the cursor on every cell leave, so the hand does not stay after moving to
            // another column.
            dgv.Cursor = Cursors.Default;
        }

        private void grdGL_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            string pType = grdGL.Rows[e.RowIndex].Cells[DtlGLType.Name].Value.ToString();
            string pDocu = grdGL.Rows[e.RowIndex].Cells[DtlGLDocu.Name].Value.ToString();

            // Opens the source document identified by the row's hidden type and its number.
            cUtility.openFormBase(pType, pDocu, this);
        }

        private void bindDatagrid()
        {
            // With AutoGenerateColumns off, only the designer's columns appear, each tied to a
            // query column by its DataPropertyName.
            grdDocument.AutoGenerateColumns = false;
            grdDocument.Columns[DtlDocuDate.Name].DefaultCellStyle.Format = CurrentAccess.sDateFormat;

            grdDocument.Columns[DtlDocuType.Name].DataPropertyName = "sDocuType";
            grdDocument.Columns[DtlDocuChart.Name].DataPropertyName = "sChartCode";
            grdDocument.Columns[DtlDocuDate.Name].DataPropertyName = "dtGLDate";
            grdDocument.Columns[DtlDocuDocu.Name].DataPropertyName = "sDocuNum";
            grdDocument.Columns[DtlDocuRef.Name].DataPropertyName = "sDocuRef";
            grdDocument.Columns[DtlDocuTamt.Name].DataPropertyName = "TAmt";
            grdDocument.Columns[DtlDocuAamt.Name].DataPropertyName = "AAmt";
            grdDocument.Columns[DtlDocuPost.Name].DataPropertyName = "isPost";
            grdDocument.DataSource = dtDocu;
        }

        private void tsCheck_Click(object sender, EventArgs e)
        {
            // The grid is unbound while every isPost value changes, then rebound through
            // bindDatagrid to show the new values.
            grdDocument.DataSource = null;
            foreach (DataRow dr in dtDocu.Rows)
                dr["isPost"] = true;

            bindDatagrid();
        }

        private void tsUncheck_Click(object sender, EventArgs e)
        {
            grdDocument.DataSource = null;
            foreach (DataRow dr in dtDocu.Rows)
                dr["isPost"] = false;

            bindDatagrid();
        }
    }
}
