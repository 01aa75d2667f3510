/*
 * Lets the user pick an item, shows its default price, price with tax and cost from the item
 * detail table, and lists its price rules from the price table in a grid. The form opens in view
 * mode; Edit switches on editing, where rules can be inserted, removed, reordered and typed in,
 * and Save deletes every stored rule for the item and inserts the grid rows again. _IsEdit is the
 * state that decides what the two bottom buttons do, and it is changed only through setEditMode.
 * The Seq column is renumbered after every change to the grid.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmItemPrice : ccForm
    {
        private bool _IsEdit = false;
        /// <summary>
        /// Grouped number format with two to six decimals: 1234.5 shows as "1,234.50" and 0.1234567
        /// as "0.123457", using the current culture's separators.
        /// </summary>
        private string _Format = "#,##0.00####";
        public frmItemPrice()
        {
            InitializeComponent();
        }

        #region Form

        private void frmItemPrice_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");
            // After the three combo columns are filled, each gets an extra "Any" entry with an
            // empty value, and that empty code is what a rule stores when it does not restrict on
            // that field.
            JALRABEXLoadCombo.loadCboBP((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdPrice.Columns["cBP"]);
            JALRABEXLoadCombo.loadCboJob((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdPrice.Columns["cJob"], false);
            JALRABEXLoadCombo.loadCboCurrency((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdPrice.Columns["cCurrency"]);

            ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdPrice.Columns["cBP"]).Items.Add(new JALRABEXListItemString("", "Any"));
            ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdPrice.Columns["cJob"]).Items.Add(new JALRABEXListItemString("", "Any"));
            ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdPrice.Columns["cCurrency"]).Items.Add(new JALRABEXListItemString("", "Any"));
            // All three default amounts are shown in the company currency.
            lblCurrency1.Text = CurrentAccess.sCompanyCurrency;
            lblCurrency2.Text = CurrentAccess.sCompanyCurrency;
            lblCurrency3.Text = CurrentAccess.sCompanyCurrency;
            setEditMode(false);
        }

        /// <summary>
        /// Puts the form name back into the menu status text, which Load cleared.
        /// </summary>
        private void frmItemPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #endregion

        #region Display

        /// <summary>
        /// The item button is disabled while editing because Save and Undo both work on whatever
        /// item code is in txtCode, so the item must not change under unsaved rows.
        /// </summary>
        private void setEditMode(bool isedit)
        {
            _IsEdit = isedit;
            btnItem.Enabled = !_IsEdit;
            grdPrice.Enabled = _IsEdit;
            grdPrice.AllowUserToAddRows = _IsEdit;
            grdPrice.AllowUserToDeleteRows = _IsEdit;
            if (_IsEdit)
            {
                btnEdit.Text = "Save";
                btnCancel.Text = "Undo";
            }
            else
            {
                btnEdit.Text = "Edit";
                btnCancel.Text = "Close";
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, turning AB'C into
        /// AB''C; null becomes an empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            frmItemSimpleDialog f = new frmItemSimpleDialog();
            // Returns on cancel or an empty item before the wait cursor is set, so the cursor is
            // not left waiting.
            if (f.ShowDialog() == DialogResult.Cancel) return;
            if (f.sItem == "") return;
            Cursor = Cursors.WaitCursor;

            txtCode.Text = f.sItem;
            txtDescription.Text = f.sDescription;
            // Only the first matching detail row is used for the three default amounts.
            string sql = "SELECT * FROM jalrabexItemDtl WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sItemCode = '" + sqlText(txtCode.Text) + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            if(dt.Rows.Count > 0)
            {
                txtPrice.Text = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlPrice"]).ToString(_Format);
                txtTax.Text = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlPriceTax"]).ToString(_Format);
                txtCost.Text = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlCost"]).ToString(_Format);
            }
            else
            {
                // With no detail row all three defaults show as "0.00".
                decimal ibln;
                ibln = 0;
                txtPrice.Text = ibln.ToString(_Format);
                txtTax.Text = ibln.ToString(_Format);
                txtCost.Text = ibln.ToString(_Format);
            }
            // Runs after txtCode is set, since the rule query filters on txtCode.Text.
            LoadGrid();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clears the grid and rebuilds it from the stored rules in the order the query returns
        /// them. Rows.Add raises RowsAdded, which writes defaults that the lines below then
        /// overwrite.
        /// </summary>
        private void LoadGrid()
        {
            grdPrice.Rows.Clear();

            string sql = "SELECT * FROM [jalrabexPrice] WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sItemCode = '" + sqlText(txtCode.Text) + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            foreach (DataRow drow in dt.Rows)
            {
                int idx = grdPrice.Rows.Add();
                // Seq is shown only as the row position and is not stored; on save the grid order
                // decides the order of the new ids instead.
                this.grdPrice.Rows[idx].Cells["cPriority"].Value = idx + 1;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdPrice.Rows[idx].Cells["cBP"], drow["sBPCode"] + "");
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdPrice.Rows[idx].Cells["cJob"], drow["sJobCode"] + "");
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdPrice.Rows[idx].Cells["cCurrency"], drow["sCurrencyCode"] + "");
                // Min and Max use plain ToString here, not _Format, until an edit reformats the
                // cell.
                this.grdPrice.Rows[idx].Cells["cMin"].Value = JALRABEXConvert.ToDecimal(drow["nMinQty"]).ToString();
                this.grdPrice.Rows[idx].Cells["cMax"].Value = JALRABEXConvert.ToDecimal(drow["nMaxQty"]).ToString();
                this.grdPrice.Rows[idx].Cells["cUnitPrice"].Value = JALRABEXConvert.ToDecimal(drow["nItemDtlPrice"]).ToString(_Format);
                this.grdPrice.Rows[idx].Cells["cUnitTax"].Value = JALRABEXConvert.ToDecimal(drow["nItemDtlPriceTax"]).ToString(_Format);
                this.grdPrice.Rows[idx].Cells["cUnitCost"].Value = JALRABEXConvert.ToDecimal(drow["nItemDtlCost"]).ToString(_Format);
            }
        }

        #endregion

        #region Event

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Undo reloads the stored rules, dropping every unsaved change, and returns to view
            // mode.
            if (_IsEdit)
            {
                Cursor = Cursors.WaitCursor;
                LoadGrid();
                setEditMode(false);
                Cursor = Cursors.Default;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// In view mode the button only turns on editing; in edit mode it saves the grid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_IsEdit)
            {
                // New ids continue from the largest id in the whole table, one per saved row in
                // grid order; with a max of 40 and three rows they become 41, 42 and 43, so ids
                // follow Seq.
                string sql = "SELECT MAX(iPrice_id) FROM jalrabexPrice";
                int iprice_id = JALRABEXConvert.ToInt32(VALNOLIAUtility.ExecuteScalar(sql, CurrentAccess.cnPublic));
                List<string> lsql = new List<string>();
                lsql.Add("DELETE FROM [jalrabexPrice] WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sItemCode = '" + sqlText(txtCode.Text) + "'");
                foreach (DataGridViewRow drow in this.grdPrice.Rows)
                {
                    // Skips the grid's empty placeholder row for new entries.
                    if(drow.IsNewRow) continue;

                    string scBPCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)drow.Cells["cBP"]);
                    string scJobCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)drow.Cells["cJob"]);
                    string scCurrency = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)drow.Cells["cCurrency"]);
                    decimal icnMin = JALRABEXConvert.ToDecimal(drow.Cells["cMin"].Value);
                    decimal icnMax = JALRABEXConvert.ToDecimal(drow.Cells["cMax"].Value);
                    // A row matching Any business partner, Any job and Any currency with Min and
                    // Max both zero is not saved, even if it has prices.
                    if (scBPCode == "" && scJobCode == "" && scCurrency == "" && icnMin == 0 && icnMax == 0)
                        continue;
                    decimal icnPrice = JALRABEXConvert.ToDecimal(drow.Cells["cUnitPrice"].Value);
                    decimal icnTax = JALRABEXConvert.ToDecimal(drow.Cells["cUnitTax"].Value);
                    decimal icnCost = JALRABEXConvert.ToDecimal(drow.Cells["cUnitCost"].Value);
                    // Each row is stamped as both inserted and last updated by the current user at
                    // the current time.
                    string sdtNow = JALRABEXDate.NowFormatted();
                    iprice_id++;
                    sql = "INSERT INTO [jalrabexPrice] (iPrice_id, sCompanyCode, sItemCode, sBPCode, sJobCode, sCurrencyCode, nMinQty, nMaxQty, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id)";
                    // Decimals are written with the invariant culture so the SQL always gets '.'
                    // as the decimal point whatever the user's culture; the concurrency number
                    // starts at 1.
                    sql = sql + Environment.NewLine + "VALUES (" + iprice_id + ", '" + sqlText(CurrentAccess.sCompanyCode) + "', '" + sqlText(txtCode.Text) + "', '" + sqlText(scBPCode) + "', '" + sqlText(scJobCode) + "', '" + sqlText(scCurrency) + "', " + icnMin.ToString(CultureInfo.InvariantCulture) + ", " + icnMax.ToString(CultureInfo.InvariantCulture) + ", " + icnCost.ToString(CultureInfo.InvariantCulture) + ", " + icnPrice.ToString(CultureInfo.InvariantCulture) + ", " + icnTax.ToString(CultureInfo.InvariantCulture) + ", '" + sqlText(CurrentAccess.sUserId) + "', '" + sqlText(sdtNow) + "', '" + sqlText(CurrentAccess.sUserId) + "', '" + sqlText(sdtNow) + "', 1)";
                    lsql.Add(sql);
                }
                // Statements run one at a time in list order in one transaction, so the delete always
                // runs before the inserts and a failed insert gives the deleted rules back.
                VALNOLIATransaction tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                foreach (string ssql in lsql) tran.Add(ssql);
                tran.Execute();

                // Reloading shows what was actually stored, with skipped rows gone and Seq
                // renumbered.
                LoadGrid();
                setEditMode(false);
            }
            else
            {
                setEditMode(true);
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            grdPrice.InsertLine();
            // Each of the four row buttons renumbers Seq after it changes the rows.
            setPiroity();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            grdPrice.DeleteLine();
            setPiroity();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            grdPrice.moveRowUp();
            setPiroity();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            grdPrice.moveRowDown();
            setPiroity();
        }

        /// <summary>
        /// Numbers the rows 1, 2, 3 in display order, skipping the new-entry row; after the second
        /// of three rows is removed, the remaining two become 1 and 2.
        /// </summary>
        private void setPiroity()
        {
            int n = 1;
            foreach (DataGridViewRow drow in grdPrice.Rows)
            {
                if (drow.IsNewRow) continue;
                drow.Cells["cPriority"].Value = n;
                n++;
            }
        }

        /// <summary>
        /// Renumbers Seq, then normalizes the edited cell: combo cells are set again to their own
        /// selected value, and all other columns, Min and Max included, are parsed to decimal and
        /// reformatted, so typing 1234.5 leaves "1,234.50".
        /// </summary>
        private void grdPrice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            setPiroity();
            String sFieldName = grdPrice.Columns[e.ColumnIndex].Name;
            DataGridViewRow drow = grdPrice.Rows[e.RowIndex];
            switch (sFieldName)
            {
                case "cBP":
                case "cJob":
                case "cCurrency":
                    string scValue = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)drow.Cells[sFieldName]);
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)drow.Cells[sFieldName], scValue);
                    break;
                default:
                    decimal icnValue = JALRABEXConvert.ToDecimal(drow.Cells[sFieldName].Value);
                    drow.Cells[sFieldName].Value = icnValue.ToString(_Format);
                    break;
            }
        }

        /// <summary>
        /// Gives each new row Any in the three combo columns and zero prices; Min and Max are left
        /// empty.
        /// </summary>
        private void grdPrice_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdPrice.Rows[e.RowIndex].Cells["cBP"], "");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdPrice.Rows[e.RowIndex].Cells["cJob"], "");
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdPrice.Rows[e.RowIndex].Cells["cCurrency"], "");
            this.grdPrice.Rows[e.RowIndex].Cells["cUnitPrice"].Value = JALRABEXConvert.ToDecimal(0).ToString(_Format);
            this.grdPrice.Rows[e.RowIndex].Cells["cUnitTax"].Value = JALRABEXConvert.ToDecimal(0).ToString(_Format);
            this.grdPrice.Rows[e.RowIndex].Cells["cUnitCost"].Value = JALRABEXConvert.ToDecimal(0).ToString(_Format);
        }

        #endregion
    }
}
