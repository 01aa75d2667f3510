/*
 * Copies chosen values into many rows of a document's detail grid at once. The constructor stores
 * the grid, the document type code, the recalculation hook and the tax flag. Form_Load fills the
 * combos through FormInit and then enables controls by document type and checkbox state.
 * btnUpdate_Click goes through each row whose item matches the selection, or every row for "All",
 * and writes each checked field into cells that are not read-only. Rows whose price, discount or
 * tax changed are then passed to uDetail for recalculation. The checkbox handlers enable each
 * input only while its checkbox is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmUpdate : JALRABEX.Utility.ccForm 
    {
        #region Fields

        /// <summary>
        /// Recalculation hook; btnUpdate_Click calls RecalculateDetailRow on a row after it writes
        /// price, discount or tax to it.
        /// </summary>
        private JALRABEX.Utility.IFupdateDetail uDetail;
        /// <summary>
        /// Detail grid, read by FormInit to build the item list and written by btnUpdate_Click;
        /// both rely on cells named DetailItem, DetailPrice, DetailTax and so on.
        /// </summary>
        private JALRABEX.Utility.ccDataGridView dgv;
        /// <summary>
        /// Document type code; it decides which checkboxes are enabled, which tax list is loaded
        /// and which item registration price is used.
        /// </summary>
        private string sDocuType;
        /// <summary>
        /// For QO, DO, PI, IV, DN and CN documents, picks the tax-inclusive registered price over
        /// the plain one.
        /// </summary>
        private bool includeTax = false;

        #endregion

        #region Constructor

        public frmUpdate(JALRABEX.Utility.IFupdateDetail uDetail, string sDocu, JALRABEX.Utility.ccDataGridView dgv, string sColumn, bool includeTax, string sCurrency, decimal nExch, DateTime dt)
        {
            InitializeComponent();

            this.dgv = dgv;
            this.sDocuType = sDocu;
            this.uDetail = uDetail;
            this.includeTax = includeTax;
        }

        #endregion

        #region Form

        /// <summary>
        /// FormInit runs first so the combos are filled before the controls are enabled.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            FormInit();

            // The tax checkbox is available only when the company is GST registered.
            chkTax.Enabled = JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered;

            // Discount and discount percent can be used only for QO, DO, PI, IV, DN and CN.
            bool disct = false;
            if (sDocuType == "QO" || sDocuType == "DO" || sDocuType == "PI" || sDocuType == "IV" || sDocuType == "DN" || sDocuType == "CN")
                disct = true;
            chkDiscount.Enabled = disct;
            chkPercent.Enabled = disct;
            // Warehouse and location are turned off for QO, DN, CN, PO, SD and SC.
            bool storeLocation = true;
            if (sDocuType == "QO" || sDocuType == "DN" || sDocuType == "CN" || 
                sDocuType == "PO" || sDocuType == "SD" || sDocuType == "SC")
                    storeLocation = false;
            chkWarehouse.Enabled = storeLocation;
            chkLocation.Enabled = storeLocation;

            // No checkbox is checked in the designer, so every input starts disabled until its
            // checkbox is ticked.
            cboSN.Enabled = chkSN.Checked;

            txtPrice.Enabled = chkPrice.Checked;
            chkItemPrice.Enabled = chkPrice.Checked;
            txtDiscount.Enabled = chkDiscount.Checked;
            txtPercent.Enabled = chkPercent.Checked;
            cboTax.Enabled = chkTax.Checked;
            cboWarehouse.Enabled = chkWarehouse.Checked;
            cboLocation.Enabled = chkLocation.Checked;
            txtRemark.Enabled = chkRemark.Checked;
            cboJob.Enabled = chkJob.Checked;
        }

        /// <summary>
        /// Builds a distinct, sorted item list from the grid's DetailItem cells, with "All" first.
        /// For rows A, B, A the combo holds All, A, B. btnUpdate_Click treats index 0 as every row.
        /// </summary>
        private void FormInit()
        {
            List<string> aItem = new List<string>();
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                // The grid's blank new-entry row has no item and is skipped.
                if (dr.IsNewRow) continue;
                string sItem = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
                if (!aItem.Contains(sItem)) aItem.Add(sItem);
            }
            aItem.Sort();

            cboItem.Items.Add("All");
            foreach (string s in aItem)
                cboItem.Items.Add(s);
            cboItem.SelectedIndex = 0;

            // Serial patterns: each "1" is later replaced by a running counter, so "1." gives 1.,
            // 2., 3. down the matching rows.
            cboSN.Items.Add("1"); 
            cboSN.Items.Add("1."); 
            cboSN.Items.Add("1)");

            //tax
            if (sDocuType == "QO" || sDocuType == "DO" || sDocuType == "PI" || sDocuType == "IV" || sDocuType == "DN" || sDocuType == "CN")
                JALRABEXLoadCombo.loadCboTax(cboTax, "Output");
            else if (sDocuType == "PO" || sDocuType == "RO" || sDocuType == "SI" || sDocuType == "SD" || sDocuType == "SC")
                JALRABEXLoadCombo.loadCboTax(cboTax, "Input"); 
        
            // The location list depends on the selected warehouse, and
            // cboWarehouse_SelectedIndexChanged reloads it when the warehouse changes.
            JALRABEXLoadCombo.loadCboWarehouse(cboWarehouse);
            JALRABEXLoadCombo.loadCboWarehouseLocation(cboLocation, JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboWarehouse));
            JALRABEXLoadCombo.loadCboJob(cboJob);
        }

        #endregion

        #region Events

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string sItem;
            bool Recal;

            // The counter grows only for rows that actually received a serial, so the numbers stay
            // consecutive when read-only rows are skipped.
            int iSN = 1;
            string sSN = "";
            // With no pattern selected, SelectedItem is null and ToString throws. The catch leaves
            // sSN empty, so no serials are written.
            try { if (chkSN.Checked) sSN = cboSN.SelectedItem.ToString(); }
            catch { }

            foreach (DataGridViewRow dr in dgv.Rows)
            {
                Recal = false;

                //skip
                if (dr.IsNewRow) continue;

                sItem = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
                // Index 0 is "All" and matches every row; any other choice matches rows with the
                // same item text.
                if (cboItem.SelectedIndex == 0 || sItem == cboItem.Text)
                {
                    //sn
                    try { if (sSN != "" && !dr.Cells["DetailSN"].ReadOnly) { dr.Cells["DetailSN"].Value = sSN.Replace("1", iSN.ToString()); iSN++; } }
                    catch { }

                    //price
                    try
                    {
                        // Each field has its own try block, so a missing column or a bad value in
                        // one field does not stop the fields after it on the same row.
                        if (chkPrice.Checked && !dr.Cells["DetailPrice"].ReadOnly)
                        {
                            // The typed price is parsed first and is replaced by the registered
                            // price when that option is checked.
                            decimal nValue = JALRABEX.Utility.JALRABEXConvert.ToDecimal(txtPrice.Text);

                            if (chkItemPrice.Checked)
                            {
                                //get price from item registration
                                nValue = 0;
                                // If the item is not in the item buffer or its price field
                                // cannot be read, the exception goes on to the outer catch, so
                                // the row's price is left as it is and not written as 0.
                                try
                                {
                                    // Looks the row's item code up in the cached item table.
                                    DataRow drItem = JALRABEX.Utility.CurrentAccess.buffer.bfItem.getRowByPK(sItem);
                                    
                                    // Sales-type documents take the selling price; the others take
                                    // the item's cost.
                                    if (sDocuType == "QO" || sDocuType == "DO" || sDocuType == "PI" || sDocuType == "IV" || sDocuType == "DN" || sDocuType == "CN")
                                    {
                                        if (includeTax) nValue = JALRABEX.Utility.JALRABEXConvert.ToDecimal(drItem["nItemDtlPriceTax"]);
                                        else nValue = JALRABEX.Utility.JALRABEXConvert.ToDecimal(drItem["nItemDtlPrice"]);
                                    }
                                    else nValue = JALRABEX.Utility.JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
                                }
                                catch { throw; }
                            }

                            // Writes thousands separators with 2 to 6 decimals: 1234.5 becomes
                            // "1,234.50" and 0.123456 stays "0.123456".
                            dr.Cells["DetailPrice"].Value = nValue.ToString("#,##0.00####");
                            // Only price, discount and tax set this flag. Serial, warehouse,
                            // location, remark and job changes do not cause a recalculation.
                            Recal = true;
                        }
                    }
                    catch { }

                    //discamt
                    try
                    {
                        if (chkDiscount.Checked && !dr.Cells["DetailDiscAmt"].ReadOnly)
                        {
                            // Unlike the price, the discount is stored as a decimal, not a
                            // formatted string.
                            dr.Cells["DetailDiscAmt"].Value = JALRABEX.Utility.JALRABEXConvert.ToDecimal(txtDiscount.Text);
                            Recal = true;
                        }
                    }
                    catch { }

                    //discpct
                    try
                    {
                        if (chkPercent.Checked && !dr.Cells["DetailDiscPct"].ReadOnly)
                        {
                            dr.Cells["DetailDiscPct"].Value = JALRABEX.Utility.JALRABEXConvert.ToDecimal(txtPercent.Text);
                            Recal = true;
                        }
                    }
                    catch { }

                    //tax
                    try
                    {
                        if (chkTax.Checked && !dr.Cells["DetailTax"].ReadOnly)
                        {
                            // Copies the value selected in cboTax into the row's tax combo cell.
                            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailTax"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboTax));
                            Recal = true;
                        }
                    }
                    catch { }

                    //warehouse
                    try
                    {
                        // Warehouse and location are set independently; no check is made that the
                        // location belongs to the row's warehouse.
                        if (chkWarehouse.Checked && !dr.Cells["DetailWarehouse"].ReadOnly)
                            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailWarehouse"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboWarehouse));
                    }
                    catch { }

                    //location
                    try
                    {
                        if (chkLocation.Checked && !dr.Cells["DetailLocation"].ReadOnly)
                            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailLocation"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboLocation));
                    }
                    catch { }

                    //remark
                    try { if (chkRemark.Checked && !dr.Cells["DetailRemark"].ReadOnly) dr.Cells["DetailRemark"].Value = txtRemark.Text; }
                    catch { }

                    //job
                    try
                    {
                        if (chkJob.Checked && !dr.Cells["DetailJob"].ReadOnly)
                            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailJob"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboJob));
                    }
                    catch { }


                    // Recalculates once per row, after all its fields are written.
                    if (Recal) uDetail.RecalculateDetailRow(dr);
                
                }
            }
        }

        private void chkSN_Click(object sender, EventArgs e)
        {
            cboSN.Enabled = chkSN.Checked; 
        }

        #region checkbox enable textbox

        private void chkPrice_Click(object sender, EventArgs e)
        {
            txtPriceStatus();
        }

        private void chkDiscount_Click(object sender, EventArgs e)
        {
            txtDiscount.Enabled = chkDiscount.Checked;
        }

        private void chkPercent_Click(object sender, EventArgs e)
        {
            txtPercent.Enabled = chkPercent.Checked;
        }

        private void chkTax_Click(object sender, EventArgs e)
        {
            cboTax.Enabled = chkTax.Checked;
        }

        /// <summary>
        /// Unchecking warehouse also unchecks and disables location, and so disables the location
        /// combo.
        /// </summary>
        private void chkWarehouse_Click(object sender, EventArgs e)
        {
            cboWarehouse.Enabled = chkWarehouse.Checked;
            chkLocation.Enabled = chkWarehouse.Checked;
            if (!chkLocation.Enabled) chkLocation.Checked = false;
            cboLocation.Enabled = chkLocation.Checked;
        }

        private void chkLocation_Click(object sender, EventArgs e)
        {
            cboLocation.Enabled = chkLocation.Checked;
        }

        private void chkRemark_CheckedChanged(object sender, EventArgs e)
        {
            txtRemark.Enabled = chkRemark.Checked;
        }

        private void chkJob_Click(object sender, EventArgs e)
        {
            cboJob.Enabled = chkJob.Checked;
        }

        #endregion

        #region checkBox isChangingEvent

        /// <summary>
        /// Clears the current location before loading the list for the newly selected warehouse.
        /// </summary>
        private void cboWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            JALRABEX.Utility.JALRABEXCombobox.NullValue(cboLocation);
            JALRABEXLoadCombo.loadCboWarehouseLocation(cboLocation, JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboWarehouse));
        }

        #endregion

        #region button

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #endregion

        private void chkItemPrice_Click(object sender, EventArgs e)
        {
            txtPriceStatus();
        }

        #region private function

        /// <summary>
        /// The price box can be typed in only when price is checked and the registered-price option
        /// is not. With both checked, the registered price is used and the box stays disabled.
        /// </summary>
        private void txtPriceStatus()
        {
            chkItemPrice.Enabled = chkPrice.Checked;
            if (chkPrice.Checked) txtPrice.Enabled = !chkItemPrice.Checked;
            else txtPrice.Enabled = false;
        }

        #endregion
    }
}
