/*
 * Loads detail rows from an Excel workbook into the DO detail grid, keeps the totals grid from
 * being typed into, and lets the user change a row's unit of measure. On import, frmImportDetail
 * turns the chosen file into a DataTable. Each row is copied into grdDetail, then re-priced and
 * stock-checked through JALRABEXUtility using the header's business partner tax, currency,
 * exchange rate and date. A UOM is changed by double-click or the Insert key, which open
 * frmUOMSelector, or cleared with the Delete key. Every UOM change goes through setDetailUOM,
 * which re-runs the pricing steps and CalculateTotal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            string fileName = "";
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Select File To Import...";
            ofd.Multiselect = false;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Filter = "Excel File (*.xls, *.xlsx)|*.xls; *.xlsx";
            ofd.FilterIndex = 1;
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK) fileName = ofd.FileName;
            ofd.Dispose();

            fileName.Trim();
            // A cancelled dialog leaves fileName as "", so the handler stops here.
            if (fileName == "") return;
            if (!System.IO.File.Exists(fileName))
            {
                JALRABEXMessageBox.Show("File not found: " + fileName, "File Not Found");
                return;
            }
            // Header values are read once before the loop, so every imported row gets the same tax
            // code, currency and rate.
            string bpTax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
            string curr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal rate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // The import form gets the grid's columns. The names in its Data table are later used
            // directly as grdDetail cell names, so each one must exist in the grid or the cell
            // indexer throws.
            frmImportDetail f = new frmImportDetail("DO", fileName, grdDetail.Columns);
            dr = f.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Without this option, imported rows are added after the existing ones.
                if (f.DeleteExistingDetail) grdDetail.Rows.Clear();
                List<string> detailColName = new List<string>();
                foreach (DataColumn column in f.Data.Columns) detailColName.Add(column.ColumnName);
                foreach (DataRow im in f.Data.Rows)
                {
                    // When ExcludeZeroQty is set, a row whose DetailQty converts to 0 gets no grid
                    // row at all.
                    if (f.ExcludeZeroQty && JALRABEXConvert.ToDecimal(im["DetailQty"]) == 0) continue;

                    int newIdx = grdDetail.Rows.Add();
                    foreach (string cn in detailColName)
                    {
                        // Combo cells are set by value as a string; concatenating with "" turns
                        // DBNull or null into "". Other cells take the raw imported value.
                        if (grdDetail.Rows[newIdx].Cells[cn] is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)
                            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[newIdx].Cells[cn], im[cn] + "");
                        else
                            grdDetail.Rows[newIdx].Cells[cn].Value = im[cn];
                    }
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[newIdx]);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[newIdx].Cells["DetailPrice"]);
   
                    // The business partner tax is applied after the copy, so it replaces any
                    // DetailTax value in the file.
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[newIdx].Cells["DetailTax"], bpTax);
                    // The price steps run in this order: unit price, then calculateDetailT with
                    // the inclusive flag and the grid, then calculateDetailA with the rate and
                    // document date. setDetailUOM repeats the same sequence.
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[newIdx], curr);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[newIdx], curr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[newIdx], curr, rate, dtpDate.Value);

                    // Stock quantity, cost and margin are worked out per row. setDetailUOM re-runs
                    // only the margin.
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[newIdx]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[newIdx]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[newIdx]);
                    JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[newIdx].Cells["DetailTax"], grdDetail.Rows[newIdx].Cells["DetailTGst"]);
                    // Concatenating with "" turns a null lot into "" before trimming.
                    grdDetail.Rows[newIdx].Cells["DetailLot"].Value = (grdDetail.Rows[newIdx].Cells["DetailLot"].Value + "").Trim();
                    grdDetail.Rows[newIdx].Cells["DetailCost"].Tag = null;
                }
                // Totals are recalculated once, after all rows are added.
                CalculateTotal();
            }
            // The import form is disposed only after its Data table has been read.
            f.Dispose();
        }

        /// <summary>
        /// Any TextBox editor in grdTotal is made read-only, so a total cell can enter edit mode
        /// but cannot be changed.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                TextBox tb = e.Control as TextBox;
                tb.ReadOnly = true;
            }
        }

        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Prompt UOM Form
            //----------------
            //Add the Code Logic =>> Cilck to open /Prompt up UOM Form
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // The row must have an item selected; with no SKU, no UOM can be chosen. The
            // DetailItem cell is assumed to be a ccComboBoxCell.
            string skuCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string column = grdDetail.Columns[e.ColumnIndex].Name;
            if (skuCode == "") return;
            // Only the DetailUOMCode column opens the selector, which lists UOMs for this SKU.
            if (column == "DetailUOMCode")
            {
                frmUOMSelector f = new frmUOMSelector(skuCode);
                DialogResult dr = f.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = f.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }

            }
        }

        //添加键盘操作 Keys.Insert to open isnort new pop up screen , Keys.Delete to deletet the current cell data.
        //-----------------------------------------------------------------
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            //According to UOMCode Key both KeyEvent at UOM grid cell
            //----------------
            //Add the Code Logic =>> Insert Key to open /Prompt up UOM Form
            //Add the Code Logic =>> Delete Key to clear up UOM cell column value
            if (grdDetail.SelectedCells.Count == 0) return;
            // Only the first selected cell is used, even when several are selected.
            int col = grdDetail.SelectedCells[0].ColumnIndex;
            int row = grdDetail.SelectedCells[0].RowIndex;
            string skuCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[row].Cells["DetailItem"]);

            if (skuCode == "") return;

            if (grdDetail.Columns[col].Name == "DetailUOMCode")
            {
                
                // KeyData is compared exactly, so Insert or Delete pressed with a modifier key
                // does nothing.
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector f = new frmUOMSelector(skuCode);
                    DialogResult dr = f.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        grdDetail.Rows[row].Cells[col].Value = f.sUOMCode;
                        setDetailUOM(row);
                    }
                }
                else if(e.KeyData == Keys.Delete)
                {
                    // Clearing the code still goes through setDetailUOM so the utility can update
                    // the row.
                    grdDetail.Rows[row].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(row);
                }
            }
        }

        /// <summary>
        /// The row's UOM is applied by JALRABEXUtility.setDetailUOM. If that call returns false,
        /// nothing is recalculated and the totals stay as they were.
        /// </summary>
        private void setDetailUOM(int row)
        {
 
            string bp = JALRABEXCombobox.GetSelectedValueString(cboBP)??"";
            string curr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal rate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            bool result = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!result)return;


            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], curr);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], curr, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], curr, rate, dtpDate.Value);
            // Only the margin is recalculated here; stock quantity and cost are left as set at
            // entry or import.
            JALRABEXUtility.calculateStockMargin(grdDetail.Rows[row]);
            CalculateTotal();
        }
        /// <summary>
        /// Releases the designer components container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
