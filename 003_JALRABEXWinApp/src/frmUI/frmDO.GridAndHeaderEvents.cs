/*
 * Keeps the document's detail grid, its totals grid and the header controls consistent while the
 * user edits them. A cell edit runs a per-column chain of JALRABEXUtility calls on the edited row,
 * then rebuilds the totals. Header changes (partner, currency, inclusive flag) reset defaults and
 * recalculate the rows. FormDisplay works as a shared guard: it is set to Yes while rows are
 * rewritten, and the handlers here that check it skip their work then. CalculateTotal also locks
 * the partner, currency and inclusive controls once any row carries a reference number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {

        /// <summary>
        /// The handler runs only when FormDisplay is not Yes and FormValueChange is not No. It
        /// resets FormValueChange to No at the end, so each later edit needs the flag raised again
        /// before any recalculation happens.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
                return;

            // On the new-row placeholder, marking the current cell dirty makes the grid commit the
            // typed value as a real row instead of discarding it.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string FieldName = grdDetail.Columns[e.ColumnIndex].Name;
            // While this is Yes, programmatic cell and combo changes made by the chain below are
            // ignored by the handlers here that check FormDisplay, such as RowsAdded. It goes back
            // to No at the end.
            FormDisplay = FormDisplayEnum.Yes;

            switch (grdDetail.Columns[e.ColumnIndex].Name)
            {
                // Each case starts the chain at the step the edited column affects. Price, then T,
                // then A runs in this same order here, in updateGridItem and in
                // RecalculateDetailRow.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], FieldName);
                    // A new item makes the old unit of measure meaningless. It is cleared before
                    // the product info fill, so the fill supplies the new item's unit of measure.
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, false, sCurrency, nExch, dtpDate.Value, sBP);
                    this.setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    // The outstanding-quantity check runs before getItemPrice, so the price lookup
                    // sees the quantity after any capping.
                    validateOutstandQty(grdDetail.Rows[e.RowIndex]);
                    // The price is fetched again because the quantity changed. Both the price and
                    // the stock steps are then rerun.
                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBP, sCurrency, false, chkInclusive.Checked, dtpDate.Value, nExch, true);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockCost(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;
                // Item and quantity are unchanged, so stock quantity and cost are not rechecked.
                // Only the margin is refreshed against the new price.
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[FieldName]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;
                // This chain starts at calculateDetailT, so calculateDetailPrice does not run for
                // this column.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[FieldName], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailDiscPct":
                    // The percentage is formatted with 2 as the decimal argument and the
                    // "#,##0.00" pattern, not with the currency's format like the amount columns.
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[FieldName], 2, "#,##0.00");
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailDiscAmt":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[FieldName], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;
                // A tax change affects the T and A values only, so no stock or margin step
                // follows.
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], FieldName);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    break;
                // The GST amount was typed directly, so calculateDetailTGst is used here in place
                // of calculateDetailT before the A step.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[FieldName], sCurrency);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                    break;
                // Warehouse and location share one branch. Either change alters the stock that is
                // checked, but not the price.
                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], FieldName);
                    JALRABEXUtility.checkStockQuantity(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], FieldName);
                    // The price chain reruns only when getItemPrice returns true. On false, the
                    // row's existing price values stay as they were.
                    if (JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBP, sCurrency, false, chkInclusive.Checked, dtpDate.Value, nExch, true))
                    {
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExch, dtpDate.Value);
                        JALRABEXUtility.calculateStockMargin(grdDetail.Rows[e.RowIndex]);
                    }
                    break;
                case "DetailLot":
                    // string.Concat turns a null cell value into "", so Trim never runs on null
                    // and an empty lot stays "".
                    grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value = string.Concat(grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value).Trim();
                    break;
            }

            // Every edited column passes through here, so the tax cells' read-only state always
            // matches the row after any change.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            this.CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Read-only cells are skipped. For the location column, the list is reloaded from the
        /// warehouse chosen in the same row on each entry, so different rows can show different
        /// locations. With no warehouse chosen, "" is passed.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                return;
            }
            string FieldName = grdDetail.Columns[e.ColumnIndex].Name;

            switch (FieldName)
            {
                case "DetailLocation":
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailLocation"], JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
                    break;
            }
        }

        /// <summary>
        /// Skipped while FormDisplay is Yes, which includes rows added during CellEndEdit.
        /// getRowsToCopy gives iCell, the added row, and cRow, the row to copy from. A negative
        /// cRow means there is nothing to copy.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            int iCell = 0, cRow = 0;
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out iCell, out cRow);

            // The new row inherits job, warehouse and location from the source row, so consecutive
            // lines default to the same place.
            if (cRow >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iCell], grdDetail.Rows[cRow], "DetailJob", "DetailWarehouse", "DetailLocation");

            // Tax defaults apply only to GST-registered companies. The system default comes first.
            // If that is empty, the source row's tax is used, or the partner's tax (looked up with
            // "C") when no source row exists.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                string sDefaultTax = string.Concat(CurrentAccess.drSystemDefault["DefaultTax"]);

                if (sDefaultTax == "")
                {
                    if (cRow >= 0)
                        sDefaultTax = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[cRow].Cells["DetailTax"]);
                    else
                        sDefaultTax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
                }

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[iCell].Cells["DetailTax"], sDefaultTax);
            }

            // Read-only state is set whether or not a tax was assigned, so unregistered companies
            // also get it.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iCell].Cells["DetailTax"], grdDetail.Rows[iCell].Cells["DetailTGst"]);

            // The remark is copied only when the system setting allows it and a source row exists.
            if (JALRABEXUtility.isCopyRemark(string.Concat(CurrentAccess.drSystemDefault["sDOOtherProperties"])) && cRow >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iCell], grdDetail.Rows[cRow], "DetailRemark");

        }

        /// <summary>
        /// Removing rows changes the totals and may remove the last referenced row, which can
        /// unlock the header through CalculateTotal.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.CalculateTotal();
        }

        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }
        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }
        /// <summary>
        /// Currency, exchange rate, inclusive flag and date are read once and passed to the modal
        /// update dialog along with this grid.
        /// </summary>
        public void updateGrid()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            frmUpdate frmU = new frmUpdate(this, "DO", grdDetail, "DetailItem", chkInclusive.Checked, sCurrency, nExch, dtpDate.Value);
            frmU.ShowDialog();
        }
        /// <summary>
        /// Acts on the current cell's row. A non-inventory item is passed to the dialog as "", so
        /// the dialog opens without a preselected item. Cancel or an empty selection leaves the row
        /// unchanged.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null)
                return;
            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;

            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            if (!JALRABEXUtility.isItemInventory(sItem))
                sItem = "";

            frmItemDialog frmI = new frmItemDialog(sItem);
            if (frmI.ShowDialog() == DialogResult.Cancel)
                return;

            if (frmI.sItem == "")
                return;

            string newItem = frmI.sItem;
            string newLot = frmI.sLot;
            string newWarehouse = frmI.sWarehouse;
            string newLocation = frmI.sLocation;

            // Same item: only lot, warehouse and location are replaced, and prices are kept. A
            // different item reruns the full chain used for a DetailItem edit in CellEndEdit,
            // including stock checks and totals.
            if (sItem == newItem)
            {
                dr.Cells["DetailLot"].Value = newLot;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailWarehouse"], newWarehouse);
                // The location's display text comes from getCboWHLocText for the pair and is
                // passed with the value.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailLocation"], newLocation, JALRABEXLoadCombo.getCboWHLocText(newWarehouse, newLocation));
            }
            else
            {
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"], newItem);
                dr.Cells["DetailLot"].Value = newLot;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailWarehouse"], newWarehouse);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailLocation"], newLocation, JALRABEXLoadCombo.getCboWHLocText(newWarehouse, newLocation));

                string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
                string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

                JALRABEXUtility.validateDetailRow(dr, "DetailItem");
                JALRABEXUtility.fillDetailWithProductInfo(dr, chkInclusive.Checked, false, sCurrency, nExch, dtpDate.Value, sBP);
                this.setGridRowRemark(dr);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, dtpDate.Value);
                JALRABEXUtility.checkStockQuantity(dr);
                JALRABEXUtility.calculateStockCost(dr);
                JALRABEXUtility.calculateStockMargin(dr);
                this.CalculateTotal();
            }
        }
        /// <summary>
        /// Nothing happens without a current cell, a selected partner and currency, or an item.
        /// Remark items are also skipped before the price dialog opens.
        /// </summary>
        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null)
                return;

            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1)
                return;

            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;

            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            if (sItem == "")
                return;

            if (JALRABEXUtility.isItemRemark(sItem))
                return;

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurrencyOld = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchOld = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmPriceDialog frmP = new frmPriceDialog(sItem, sBP, "DO", sCurrencyOld);
            if (frmP.ShowDialog() == DialogResult.Cancel)
                return;

            string sCurrency = frmP.sCurrency;
            if (sCurrency == "")
                return;

            decimal nPrice = frmP.nPrice;

            // The dialog can return a price in another currency. It is converted into the
            // document's currency using the dialog's rate and the header's rate before it is
            // stored.
            if (sCurrencyOld != sCurrency)
                nPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, sCurrency, frmP.nExch, sCurrencyOld, nExchOld, nPrice);

            // "#,##0.00####" keeps two to six decimals. For example, 1234.5 becomes "1,234.50" and
            // 0.1234567 becomes "0.123457".
            dr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(dr.Cells["DetailPrice"]);
            // The header is unchanged, so the row is recalculated with the document's original
            // currency and exchange rate.
            JALRABEXUtility.calculateDetailPrice(dr, sCurrencyOld);
            JALRABEXUtility.calculateDetailT(dr, sCurrencyOld, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrencyOld, nExchOld, dtpDate.Value);
            this.CalculateTotal();
        }
        public void moveUpGridRow()
        {
            grdDetail.moveRowUp();
        }
        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }
        /// <summary>
        /// Reruns only the price, T and A steps on the given row with the current header values,
        /// then refreshes totals. Stock values are not touched.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, dtpDate.Value);
            this.CalculateTotal();
        }

        /// <summary>
        /// The totals grid is cleared and rebuilt on every call. Its amount column header shows the
        /// currency code and uses that currency's decimal format.
        /// </summary>
        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();
            grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string sFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            decimal[] nTotal = JALRABEXUtility.caculateDetailTotal(grdDetail, false, false); //sAmo, sTax, sTot
            int iRow;

            // A GST-registered company gets Amount and GST rows before Total. Otherwise only the
            // Total row is shown.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                iRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iRow].Value = "Amount :";
                grdTotal["cTAmount", iRow].Value = nTotal[0];

                iRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iRow].Value = "GST :";
                grdTotal["cTAmount", iRow].Value = nTotal[1];
            }

            iRow = grdTotal.Rows.Add();
            grdTotal["cTitle", iRow].Value = "Total :";
            grdTotal["cTAmount", iRow].Value = nTotal[2];

            // Each totals refresh also re-evaluates whether the header controls may be changed.
            CheckDetailContainImport();
        }

        /// <summary>
        /// If any row has a nonempty DetailRefNum, the partner, currency and inclusive controls are
        /// disabled. An empty grid enables them. The placeholder row's null value reads as ""
        /// through string.Concat.
        /// </summary>
        private void CheckDetailContainImport()
        {
            bool boolEnable = true;

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (string.Concat(dr.Cells["DetailRefNum"].Value) != "")
                {
                    boolEnable = false;
                    break;
                }
            }

            cboBP.Enabled = boolEnable;
            cboCurrency.Enabled = boolEnable;
            chkInclusive.Enabled = boolEnable;
        }

        /// <summary>
        /// Applies only to rows with a reference number whose referenced QO record is a contract. A
        /// missing record leaves isContract false, so the quantity is not checked. Single quotes
        /// are doubled inside the filter literals.
        /// </summary>
        private void validateOutstandQty(DataGridViewRow dr)
        {
            if (string.Concat(dr.Cells["DetailRefNum"].Value) == "")
                return;

            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            string sRefNum = string.Concat(dr.Cells["DetailRefNum"].Value);
            int iRefLine = JALRABEXConvert.ToInt32(dr.Cells["DetailRefLine"].Value);
            bool isContract = false;

            QO dcQO = new QO(CurrentAccess.cnPublic);
            dcQO.WhereFilter = QODC.WhereFilters.ISCDWhereCustom;
            dcQO.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + string.Concat(CurrentAccess.sCompanyCode).Replace("'", "''") + "' AND sQONum = '" + sRefNum.Replace("'", "''") + "' ";
            dcQO.Open(false);
            if (dcQO.Read()) isContract = dcQO.isQOContract;

            if (!isContract)
                return;

            decimal nOutstandQty = BLdocu.getOutstandQty(CurrentAccess.sCompanyCode, sRefNum, sItem, iRefLine, BLdocu.sDONum);
            decimal nDetailQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);

            // A quantity above the outstanding amount is replaced by it. For example, outstanding
            // 5 with 8 typed sets the cell to "5". The "#,##0.######" format drops trailing zeros,
            // so 1234.5 becomes "1,234.5".
            if (nDetailQty > nOutstandQty)
            {
                JALRABEXMessageBox.Show("Quantity is higher that outstanding quantity");
                dr.Cells["DetailQty"].Value = nOutstandQty.ToString("#,##0.######");
            }
        }

        /// <summary>
        /// By the time Click fires, Checked has already toggled. A RowCount of 1 or less returns
        /// without asking. Answering No toggles the box back, so the rows keep matching the flag.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            if (grdDetail.RowCount > 1)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    chkInclusive.Checked = !chkInclusive.Checked;
                    return;
                }
            }
            else
                return;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // The placeholder row is skipped. Unit price is recomputed from the new flag first,
            // then price, discount, T and A, before totals are rebuilt once.
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow)
                    continue;

                JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailDiscount(dr, chkInclusive.Checked, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, dtpDate.Value);
            }
            this.CalculateTotal();
        }

        /// <summary>
        /// The address list is reloaded even while FormDisplay is Yes, so displayed documents show
        /// the partner's addresses. The partner defaults below are applied only outside display.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sBP = "";

            if (cboBP.SelectedIndex == -1)
            {
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            }
            else
            {
                sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sBP);
                ucDocuProperties.refreshAddress(sBP);
            }

            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sBP, true);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }

            // With no partner selected, sBP is "", and the inclusive flag, currency and terms are
            // looked up with "".
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sBP, "C");

            string sCurrency = JALRABEXUtility.getBPCurrency(sBP, "C");

            // An empty default currency clears the currency combo instead of keeping the previous
            // partner's currency.
            if (sCurrency != "")
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency);
            else
                JALRABEXCombobox.NullValue(cboCurrency);

            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(sBP, "C"));

            // The partner info panel is shown or closed to match the checkbox on every partner
            // change.
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "DO", BLdocu.sDONum);
            else
                closeBPInfo();
        }

        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            // The terms text follows the selected term only outside display, so a loaded document
            // keeps its saved text.
            txtTerms.Text = JALRABEXUtility.getPayTermName(JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// The exchange box is disabled for the company's own currency, even during display.
        /// Outside display, the rate for the document date is fetched and the detail rows are
        /// recalculated.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            if (sCurrency == CurrentAccess.sCompanyCurrency) txtExchange.Enabled = false;
            else txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;

            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");

            this.recalcualteDetail();
        }

        /// <summary>
        /// The remark text is replaced by the value of cboTerms, which is a separate combo from
        /// cboTerm.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        /// <summary>
        /// The text at focus time is kept in Tag, so the value from before editing stays available.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }
    }
}
