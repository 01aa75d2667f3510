/*
 * Lists the current company's documents that are not voided and have isPrintLH = 1. It merges
 * eight document tables into one result of type code, date and number, sorted by date and then
 * number. The grid binds these to its designer columns. Double-clicking a Document cell opens that
 * document through openFormBase using the row's type code, and hovering over that column shows a
 * hand cursor. The menu status text is cleared on load and restored to the form name on closing.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmUnpostStatus : JALRABEX.Utility.ccForm
    {
        public frmUnpostStatus()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");

            FormShow();
        }

        private void frmUnpostStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void FormShow()
        {
            // The same filter is appended to every branch, so each table must have sCompanyCode
            // and isPrintLH columns.
            string sFilter = "sCompanyCode = '" + (JALRABEX.Utility.CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND isPrintLH = 1";

            string sSQL = "SELECT * FROM (";

            sSQL += Environment.NewLine + "  SELECT 'DO' AS sType, dtDODate AS dtDate, sDONum AS sDocument FROM jalrabexDO WHERE isDOVoid = 0 AND " + sFilter;
            sSQL += Environment.NewLine + "  UNION ALL";
            sSQL += Environment.NewLine + "  SELECT 'IV' AS sType, dtIVDate AS dtDate, sIVNum AS sDocument FROM jalrabexIV WHERE isIVVoid = 0 AND " + sFilter;
            sSQL += Environment.NewLine + "  UNION ALL";
            sSQL += Environment.NewLine + "  SELECT 'RO' AS sType, dtRODate AS dtDate, sRONum AS sDocument FROM jalrabexRO WHERE isROVoid = 0 AND " + sFilter;
            sSQL += Environment.NewLine + "  UNION ALL";
            sSQL += Environment.NewLine + "  SELECT 'SI' AS sType, dtSIDate AS dtDate, sSINum AS sDocument FROM jalrabexSI WHERE isSIVoid = 0 AND " + sFilter;
            sSQL += Environment.NewLine + "  UNION ALL";
            // A customer debit gives 'DN' and a customer credit gives 'CN'. A non-customer debit
            // gives 'SD', and anything else gives 'SC'.
            sSQL += Environment.NewLine + "  SELECT (CASE WHEN isCDCustomer = 1 THEN (CASE WHEN isCDDebit = 1 THEN 'DN' ELSE 'CN' END) ELSE (CASE WHEN isCDDebit = 1 THEN 'SD' ELSE 'SC' END) END) AS sType, dtCDDate AS dtDate, sCDNum AS sDocument FROM jalrabexCD WHERE isCDVoid = 0 AND " + sFilter;
            sSQL += Environment.NewLine + "  UNION ALL";
            // Receipts are typed 'RV' and all other rows 'PV'. In the journal branch below,
            // opening entries are typed 'OJ' and the rest 'JE'.
            sSQL += Environment.NewLine + "  SELECT (CASE WHEN isRPReceipt = 1 THEN 'RV' ELSE 'PV' END) AS sType, dtRPDate AS dtDate, sRPNum AS sDocument FROM jalrabexRP WHERE isRPVoid = 0 AND " + sFilter;
            sSQL += Environment.NewLine + "  UNION ALL";
            sSQL += Environment.NewLine + "  SELECT 'PC' AS sType, dtPCDate AS dtDate, sPCNum AS sDocument FROM jalrabexPC WHERE isPCVoid = 0 AND " + sFilter;
            sSQL += Environment.NewLine + "  UNION ALL";
            sSQL += Environment.NewLine + "  SELECT (CASE WHEN isJEOpen = 1 THEN 'OJ' ELSE 'JE' END) AS sType, dtJEDate AS dtDate, sJENum AS sDocument FROM jalrabexJE WHERE isJEVoid = 0 AND " + sFilter;

            // The union is wrapped as derived table "a" so the ORDER BY sorts the combined rows by
            // the shared aliases.
            sSQL += Environment.NewLine + ") a ORDER BY dtDate, sDocument";

            DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);

            grdStatus.Columns["cDate"].DefaultCellStyle.Format = JALRABEX.Utility.CurrentAccess.sDateFormat;

            // Automatic columns are off, so only the three designer columns appear.
            // DataPropertyName maps each one to the union's aliases.
            grdStatus.AutoGenerateColumns = false;
            grdStatus.DataSource = dt;
            grdStatus.Columns["cType"].DataPropertyName = "sType";
            grdStatus.Columns["cDate"].DataPropertyName = "dtDate";
            grdStatus.Columns["cDocu"].DataPropertyName = "sDocument";
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FormShow();
        }

        private void grdStatus_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, which has no document to open.
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "cDocu")
            {
                // The type code is one of the union's codes, such as 'DO' or 'DN', and tells
                // openFormBase which form to open for the number.
                string sType = ((DataGridView)sender).Rows[e.RowIndex].Cells["cType"].Value.ToString();
                string sDocu = ((DataGridView)sender).Rows[e.RowIndex].Cells["cDocu"].Value.ToString();
                Library.cUtility.openFormBase(sType, sDocu, this);
            }
        }

        private void grdStatus_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "cDocu")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// The cursor is reset when leaving any cell, so the hand shows only while the pointer is
        /// over a Document cell.
        /// </summary>
        private void grdStatus_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }
    }
}
