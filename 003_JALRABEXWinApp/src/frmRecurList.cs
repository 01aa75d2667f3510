/*
 * Lists recurring transaction settings in the top grid and, for the selected setting, the
 * documents linked to it in the bottom grid. loadRecur fetches the list through
 * JALRABEXRecur.getRecurTable using the trimmed search text and the Show Completed box, and
 * bindSource binds it. Selecting a row runs loadRecurDetail, which queries invoice totals when the
 * setting's document type is "IV". A right click records the row index in cmsRecur.Tag, and the
 * Edit, Delete and Generate handlers read it back; each of them reloads the list afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp
{
    public partial class frmRecurList : ccForm
    {
        /// <summary>
        /// Table returned by the last loadRecur call and bound to grdList; it is replaced on every
        /// reload.
        /// </summary>
        private DataTable mResultTable;

        public frmRecurList()
        {
            InitializeComponent();
        }
        
        private void loadRecur()
        {
            // Clears the detail grid first so it does not keep showing documents of a row that may
            // have left the refreshed list.
            grdTrans.DataSource = null;

            mResultTable = JALRABEXRecur.getRecurTable(txtSearch.Text.Trim(), chkShowComplete.Checked);
            bindSource();

        }

        private void bindSource()
        {
            // Sets the display format for the next-date column from the user's date format before
            // rows are bound.
            grdList.Columns["cNext"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;

            // With auto-generation off, only the designer columns are shown, each fed by the table
            // column named in its DataPropertyName.
            grdList.AutoGenerateColumns = false;

            grdList.Columns["cId"].DataPropertyName = "iRecur_Id";
            grdList.Columns["cComplete"].DataPropertyName = "isComplete";
            grdList.Columns["cGenerate"].DataPropertyName = "isGenerate";
            grdList.Columns["cName"].DataPropertyName = "sRecurName";
            grdList.Columns["cNext"].DataPropertyName = "dtNextDate";
            grdList.Columns["cAdvance"].DataPropertyName = "iRecurAdvance";
            grdList.Columns["cFrequency"].DataPropertyName = "sRecurFrequency";
            grdList.Columns["cType"].DataPropertyName = "sDocuType";
            grdList.Columns["cDocument"].DataPropertyName = "sDocuNum";
            grdList.Columns["cUntil"].DataPropertyName = "sRecurUntil";
            grdList.Columns["cUser"].DataPropertyName = "sRecurUser";
            grdList.Columns["cRType"].DataPropertyName = "sRecurType";
            grdList.DataSource = mResultTable;
        }

        private void loadRecurDetail()
        {
            // With no selected row the method returns and leaves the detail grid as it is.
            if (grdList.SelectedRows.Count == 0) return;

            int iRecurId = grdList.SelectedRows[0].Cells["cId"].Value.ToInt32();

            Recur obj = new Recur(CurrentAccess.cnPublic);
            obj.LoadByPK(iRecurId);

            // Only "IV" settings get a query; the IN list holds the setting's own document number
            // followed by the numbers from sRecurDocus. Both are quote-escaped, and quotedList
            // supplies each extra entry with its leading comma.
            string sSql = "SELECT";
            if (obj.sDocuType == "IV")
            {
                //sales invoice
                sSql = sSql + Environment.NewLine + "  a.sIVNum AS DocuNum, dtIVDate AS DocuDate, SUM(nIVDtlTTotal) AS DocuAmt";
                // The left outer join keeps an invoice that has no detail lines; its DocuAmt sum
                // then comes back null.
                sSql = sSql + Environment.NewLine + "FROM jalrabexIV a LEFT OUTER JOIN jalrabexIVDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sIVNum = b.sIVNum";
                sSql = sSql + Environment.NewLine + "WHERE a.sCompanyCode = '" + ("" + CurrentAccess.sCompanyCode).Replace("'", "''") + "'";
                sSql = sSql + Environment.NewLine + "  AND a.sIVNum IN ('" + obj.sDocuNum.Replace("'", "''") + "'" + quotedList(obj.sRecurDocus) + ")";
                // Grouping yields one row per invoice with the total of its detail lines.
                sSql = sSql + Environment.NewLine + "GROUP BY dtIVDate, a.sIVNum";
                sSql = sSql + Environment.NewLine + "ORDER BY dtIVDate, a.sIVNum";

                DataTable dtResult = JALRABEXUtility.getDataTable(sSql, false);

                // Keeps the document type so grdTrans_CellDoubleClick knows which kind of document
                // to open.
                grdTrans.Tag = obj.sDocuType;

                grdTrans.Columns["cDocuDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
                // Negative amounts show in parentheses, e.g. -1234.5 as (1,234.50) and 1234.5 as
                // 1,234.50.
                grdTrans.Columns["cDocuAmt"].DefaultCellStyle.Format = "#,##0.00;(#,##0.00)";

                grdTrans.AutoGenerateColumns = false;
                grdTrans.Columns["cDocuNum"].DataPropertyName = "DocuNum";
                grdTrans.Columns["cDocuDate"].DataPropertyName = "DocuDate";
                grdTrans.Columns["cDocuAmt"].DataPropertyName = "DocuAmt";
                grdTrans.DataSource = dtResult;
            }
            else
            {
                grdTrans.AutoGenerateColumns = false;
                grdTrans.DataSource = null;
            }
        }

        /// <summary>
        /// Parses text shaped like ", 'A', 'B''C'" and rebuilds each value as ",'value'", turning a
        /// doubled quote inside a value into one and escaping it again. It stops at the first token
        /// that lacks a leading comma or an opening quote, or that is never closed. A null or empty
        /// input gives "". So ",'A1','B''2'" returns ",'A1','B''2'", while "'A1'" returns ""
        /// because it does not start with a comma.
        /// </summary>
        private static string quotedList(string sList)
        {
            StringBuilder sb = new StringBuilder();
            string s = "" + sList;
            int i = 0;
            while (true)
            {
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                if (i >= s.Length || s[i] != ',') break;
                i++;
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                if (i >= s.Length || s[i] != '\'') break;
                i++;
                StringBuilder val = new StringBuilder();
                bool closed = false;
                while (i < s.Length)
                {
                    if (s[i] == '\'')
                    {
                        // A doubled quote is an escaped quote within the value; a single quote
                        // closes the value.
                        if (i + 1 < s.Length && s[i + 1] == '\'') { val.Append('\''); i += 2; continue; }
                        i++;
                        closed = true;
                        break;
                    }
                    val.Append(s[i]);
                    i++;
                }
                // An unterminated value is dropped along with all text after it.
                if (!closed) break;
                sb.Append(",'").Append(val.ToString().Replace("'", "''")).Append("'");
            }
            return sb.ToString();
        }

        private void frmRecurList_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // Selection colours match the normal colours, so a selected row in the detail grid
            // looks the same as any other.
            grdTrans.DefaultCellStyle.SelectionBackColor = grdTrans.DefaultCellStyle.BackColor;
            grdTrans.DefaultCellStyle.SelectionForeColor = grdTrans.DefaultCellStyle.ForeColor;

            loadRecur();

            Cursor = Cursors.Default;
        }

        private void grdList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                int iComplete = grdList.Rows[e.RowIndex].Cells["cComplete"].Value.ToInt32();
                string sUser = grdList.Rows[e.RowIndex].Cells["cUser"].Value.ToString();

                // The menu items show for a system administrator, for an incomplete setting, for a
                // setting with no user, or for the current user's own setting. A completed setting
                // owned by another user gets the menu with all three items hidden.
                if (CurrentAccess.isSysAdmin || iComplete == 0 || sUser == "" || (sUser == CurrentAccess.sUserId))
                {
                    editToolStripMenuItem.Visible = true;
                    deleteToolStripMenuItem.Visible = true;
                    generateToolStripMenuItem.Visible = true;
                }
                else
                {
                    editToolStripMenuItem.Visible = false;
                    deleteToolStripMenuItem.Visible = false;
                    generateToolStripMenuItem.Visible = false;
                }

                // The menu is opened by hand, so the clicked row index is stored here for the item
                // handlers to read.
                cmsRecur.Tag = e.RowIndex;
                cmsRecur.Show(MousePosition);
            }
        }

        private void grdList_SelectionChanged(object sender, EventArgs e)
        {
            loadRecurDetail();
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iRow = cmsRecur.Tag.ToInt32();
            int iRecurId = grdList.Rows[iRow].Cells["cId"].Value.ToInt32();

            if (iRecurId > 0)
            {
                frmRecur frm = new frmRecur(iRecurId);
                frm.ShowDialog();

                loadRecur();
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iRow = cmsRecur.Tag.ToInt32();
            int iRecurId = grdList.Rows[iRow].Cells["cId"].Value.ToInt32();
            string sRecurName = grdList.Rows[iRow].Cells["cName"].Value.ToString();

            if (iRecurId > 0)
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete recurring setting [" + sRecurName + "]?", "Recurring"))
                {
                    JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexRecur WHERE iRecur_id = " + iRecurId.ToString());
                    
                    loadRecur();
                }
            }
        }

        private void generateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iRow = cmsRecur.Tag.ToInt32();
            int iRecurId = grdList.Rows[iRow].Cells["cId"].Value.ToInt32();
            // The hidden generate column tells whether the setting is due; generating one that is
            // not due needs the user's confirmation.
            bool isRecurDue = grdList.Rows[iRow].Cells["cGenerate"].Value.ToBoolean();

            if (!isRecurDue)
            {
                if(!JALRABEXMessageBox.MsgboxYesNo("You are recurring a transaction that has not due. Do you which to continue?", "Recur Transaction")) return;
            }

            try
            {
                // The flag is set around recurTransaction and cleared on both the success path and
                // the failure path.
                CurrentAccess.isConnectionRunning = true;

                JALRABEXRecur.recurTransaction(iRecurId);

                CurrentAccess.isConnectionRunning = false;

                // The list is reloaded before the detail, so the detail reflects the selection
                // after the reload.
                loadRecur();
                loadRecurDetail();

                JALRABEXMessageBox.Show("Transaction Created", "Recurring");
            }
            catch (Exception ex)
            {
                CurrentAccess.isConnectionRunning = false;

                JALRABEXMessageBox.Show(ex.Message, "Recurring");
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown runs before KeyPress and records in Tag whether the key was Return.
            txtSearch.Tag = (e.KeyCode == Keys.Return);
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Reloads only when the matching KeyDown recorded Return; other keys only edit the
            // search text.
            if (txtSearch.Tag.ToBoolean()) loadRecur();
        }

        private void grdTrans_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                string sDocuType = grdTrans.Tag.ToString();
                string sDocuNum = grdTrans.Rows[e.RowIndex].Cells["cDocuNum"].Value.ToString();

                // Opens the document of the double-clicked row, using the type stored in
                // grdTrans.Tag, with this form as owner.
                cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }

        private void chkShowComplete_Click(object sender, EventArgs e)
        {
            loadRecur();
        }

        private void grdList_Paint(object sender, PaintEventArgs e)
        {
            // Restyles every row on each repaint. Completed rows ("1") turn light gray with system
            // highlight colours. Type "A" rows with the generate value "1" show red text, and all
            // other rows keep the normal text colour; every row that is not completed uses a light
            // cyan selection.
            foreach (DataGridViewRow row in grdList.Rows)
            {
                string sTemp = "" + row.Cells["cComplete"].Value;
                if (sTemp == "1")
                {
                    row.DefaultCellStyle.BackColor = Color.LightGray;
                    row.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                    row.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
                }
                else
                {
                    String temp = "" + row.Cells["cGenerate"].Value;
                    String tempType = "" + row.Cells["cRType"].Value;
                    if((tempType == "A" ) && (temp == "1"))
                    {
                        row.DefaultCellStyle.SelectionBackColor = Color.LightCyan;
                        row.DefaultCellStyle.SelectionForeColor = Color.Red;
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.DefaultCellStyle.SelectionBackColor = Color.LightCyan;
                        row.DefaultCellStyle.SelectionForeColor = SystemColors.WindowText;
                    }
                }
            }
        }
    }
}
