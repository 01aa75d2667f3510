/*
 * Drives the detail grid, the totals grid and the header controls of frmSI, and lists documents
 * the user can import. When the currency, exchange rate, inclusive flag, price or item changes,
 * each affected row is run through the JALRABEXUtility chain calculateDetailPrice, T, A, L.
 * CalculateTotal then rebuilds grdTotal and calls CheckDetailContainImport, which locks cboBP,
 * cboCurrency and chkInclusive once any line carries a reference number. Most handlers return
 * early while FormDisplay is Yes, so loading a saved document does not overwrite its stored
 * values. lstType1_Click builds SQL text for the chosen import type and returns ID and document
 * pairs for the import panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSI : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        #region GRIDDETAIL EVENTS

        /// <summary>
        /// Fills in a newly added row. getRowsToCopy supplies two indices: tax and read-only state
        /// are written to the nSource row, and cells are copied between the two rows only when
        /// nDestination is zero or more.
        /// </summary>
        private void grdDetail_RowsAdded(
            object sender,
            DataGridViewRowsAddedEventArgs e
        )
        {
            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes)
                return;

            int nSource, nDestination;
            JALRABEXUtility.getRowsToCopy(this.grdDetail, e.RowIndex, out nSource, out nDestination);
            if (nDestination >= 0)
                JALRABEXUtility.CopyGrdCell(this.grdDetail.Rows[nSource], this.grdDetail.Rows[nDestination], new string[] { "DetailJob" });

            if (CurrentAccess.isCompanyGstRegistered)
            {
                string sTax = "";
                if (sTax == "")
                {
                    // With another row to copy from, its DetailTax is reused; otherwise the tax
                    // comes from getBPTax for the selected cboBP with "V".
                    if (nDestination >= 0)
                        sTax = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdDetail.Rows[nDestination].Cells["DetailTax"]);
                    else
                        sTax = JALRABEXUtility.getBPTax(
                                   JALRABEXCombobox.GetSelectedValueString(this.cboBP),
                                   "V"
                               );
                }
                // Tax is assigned only for a GST-registered company, but the read-only state below
                // is applied in every case.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.grdDetail.Rows[nSource].Cells["DetailTax"], sTax);
            }
            // The DetailTax/DetailTGst and DetailItem/DetailAccount read-only states are reapplied
            // to the source row on every add.
            JALRABEXUtility.setGrdTaxCellReadOnly(this.grdDetail.Rows[nSource].Cells["DetailTax"], this.grdDetail.Rows[nSource].Cells["DetailTGst"]);
            JALRABEXUtility.setGrdChartCellReadOnly(this.grdDetail.Rows[nSource].Cells["DetailItem"], this.grdDetail.Rows[nSource].Cells["DetailAccount"], true);

            // The remark is copied only when isCopyRemark accepts the sSIOtherProperties system
            // default and there is a destination row.
            if (
                JALRABEXUtility.isCopyRemark(
                    CurrentAccess.drSystemDefault["sSIOtherProperties"] + ""
                ) &&
                nDestination >= 0
            )
                JALRABEXUtility.CopyGrdCell(this.grdDetail.Rows[nSource], this.grdDetail.Rows[nDestination], new string[] { "DetailRemark" });
        }
        /// <summary>
        /// Removing rows leaves the other rows' amounts as they are, so only the totals need
        /// rebuilding.
        /// </summary>
        private void grdDetail_RowsRemoved(
            object sender,
            DataGridViewRowsRemovedEventArgs e
        )
        {
            this.CalculateTotal();
        }

        public void GridInsertLine()
        {
            this.grdDetail.InsertLine();
        }
        public void GridDeleteLine()
        {
            this.grdDetail.DeleteLine();
        }

        #endregion

        #region IFupdateDetail

        /// <summary>
        /// Opens frmUpdate modally and passes this form as its IFupdateDetail callback. The current
        /// currency, exchange rate, inclusive flag and date are read once here, before the dialog
        /// opens.
        /// </summary>
        public void updateGrid()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(this.txtExchange.Text);

            frmUpdate frm = new frmUpdate(
                                (IFupdateDetail)this,
                                "SI",
                                this.grdDetail,
                                "DetailItem",
                                this.chkInclusive.Checked,
                                sCurrency, nExch,
                                this.dtpDate.Value
                            );
            frm.ShowDialog();
        }

        /// <summary>
        /// Replaces the item, lot, warehouse or location on the current row with the choice made in
        /// frmItemDialog.
        /// </summary>
        public void updateGridItem()
        {
            if (this.grdDetail.CurrentCell == null)
                return;
            DataGridViewRow dr = this.grdDetail.CurrentCell.OwningRow;

            // Lines imported with DetailRefDocu "RO" cannot be changed here; the user gets a
            // message and the row stays as it is.
            if (dr.Cells["DetailRefDocu"].Value + "" == "RO")
            {
                JALRABEXMessageBox.Show("Access Denied. No modification is allow for imported documents", base.DisplayString);
                return;
            }

            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            // A non-inventory item is passed to the dialog as an empty string, so no current item
            // is preselected.
            if (!JALRABEXUtility.isItemInventory(sItem))
                sItem = "";

            // Lines whose DetailRefDocu is "PO" open the dialog with isShowPOBalance false.
            bool isShowPOBalance = true;
            if (dr.Cells["DetailRefDocu"].Value + "" == "PO")
                isShowPOBalance = false;

            frmItemDialog frm = new frmItemDialog(sItem, isShowPOBalance);

            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            // Cancel or an empty item from the dialog leaves the row unchanged.
            if (frm.sItem == "")
                return;

            string sItemClosing = frm.sItem;
            string sLotClosing = frm.sLot;
            string sWarehouseClosing = frm.sWarehouse;
            string sLocationClosing = frm.sLocation;

            // Keeping the same item changes only lot, warehouse and location, so price and amounts
            // are left as they were.
            if (sItem == sItemClosing)
            {
                dr.Cells["DetailLot"].Value = sLotClosing;

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailWarehouse"], sWarehouseClosing);
                // The location combo also gets its display text, built by getCboWHLocText from the
                // warehouse and location codes.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailLocation"], sLocationClosing, JALRABEXLoadCombo.getCboWHLocText(sWarehouseClosing, sLocationClosing));
            }
            else
            {
                // A different item resets the row: it is validated, refilled with product info for
                // the current partner, currency, rate and date, then given a remark and run
                // through the Price, T, A, L chain.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"], sItemClosing);

                dr.Cells["DetailLot"].Value = sLotClosing;

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailWarehouse"], sWarehouseClosing);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailLocation"], sLocationClosing, JALRABEXLoadCombo.getCboWHLocText(sWarehouseClosing, sLocationClosing));

                string sBPCode = JALRABEXCombobox.GetSelectedValueString(this.cboBP) + "";
                string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
                decimal nExch = JALRABEXConvert.ToDecimal(this.txtExchange.Text);
                JALRABEXUtility.validateDetailRow(dr, "DetailItem");
                JALRABEXUtility.fillDetailWithProductInfo(
                    dr,
                    this.chkInclusive.Checked,
                    false,
                    sCurrency, nExch, this.dtpDate.Value,
                    sBPCode
                );
                this.setGridRowRemark(dr);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, this.chkInclusive.Checked, this.grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, this.dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
            }
        }
        /// <summary>
        /// Lets the user pick a price for the current row's item from frmPriceDialog. It returns
        /// early when there is no current cell, no cboBP or cboCurrency selection, an empty item,
        /// or an item that isItemRemark accepts.
        /// </summary>
        public void updateGridPrice()
        {
            if (this.grdDetail.CurrentCell == null)
                return;

            if (this.cboBP.SelectedIndex == -1 || this.cboCurrency.SelectedIndex == -1)
                return;

            DataGridViewRow dr = this.grdDetail.CurrentCell.OwningRow;
            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            if (sItem == "")
                return;
            if (JALRABEXUtility.isItemRemark(sItem))
                return;

            string sBP = JALRABEXCombobox.GetSelectedValueString(this.cboBP);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(this.txtExchange.Text);

            frmPriceDialog frm = new frmPriceDialog(sItem, sBP, "SI", sCurrency);

            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            // An empty currency from the dialog means no price was chosen.
            if (frm.sCurrency == "")
                return;

            decimal nPrice = frm.nPrice;
            // A price in another currency is converted into the document currency using the
            // dialog's rate, this form's rate and the document date before it is stored.
            if (sCurrency != frm.sCurrency)
                nPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(this.dtpDate.Value,
                                                                         frm.sCurrency, frm.nExch,
                                                                         sCurrency, nExch, nPrice);

            // The format keeps two to six decimals, for example 1234.5 becomes "1,234.50" and
            // 0.1234567 becomes "0.123457".
            dr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(dr.Cells["DetailPrice"]);

            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, this.chkInclusive.Checked, this.grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, this.dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
            this.CalculateTotal();
        }

        public void moveUpGridRow()
        {
            this.grdDetail.moveRowUp();
        }
        public void moveDownGridRow()
        {
            this.grdDetail.moveRowDown();
        }

        /// <summary>
        /// Reruns the Price, T, A, L chain on one row using the current header values, then
        /// rebuilds the totals.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(this.txtExchange.Text);
            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, this.chkInclusive.Checked, this.grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, nExch, this.dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
            this.CalculateTotal();
        }

        #endregion

        /// <summary>
        /// Rebuilds grdTotal from scratch. cAAmount is shown only when the document currency
        /// differs from the company currency. cLAmount is shown only for a GST-registered company
        /// when both the document and company currencies differ from the GST currency.
        /// </summary>
        private void CalculateTotal()
        {
            this.grdTotal.Rows.Clear();
            this.grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            this.grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(this.cboCurrency));

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            string sFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            string sCompanyCurrency = CurrentAccess.sCompanyCurrency;
            string sGstCurrency = CurrentAccess.sCompanyGstCurrency;
            this.grdTotal.Columns["cAAmount"].Visible = (sCurrency != sCompanyCurrency);
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (sCurrency != sGstCurrency && sCompanyCurrency != sGstCurrency)
                    this.grdTotal.Columns["cLAmount"].Visible = true;
                else
                    this.grdTotal.Columns["cLAmount"].Visible = false;
            }
            else
                this.grdTotal.Columns["cLAmount"].Visible = false;

            // The title column takes the width the visible amount columns leave: 70 with both
            // extra columns, 200 with one, 330 with neither. For example, a foreign document
            // currency with company currency equal to GST currency shows cAAmount only, giving
            // 200.
            if (this.grdTotal.Columns["cAAmount"].Visible && this.grdTotal.Columns["cLAmount"].Visible)
                this.grdTotal.Columns["cTitle"].Width = 70;
            else if (!this.grdTotal.Columns["cAAmount"].Visible && this.grdTotal.Columns["cLAmount"].Visible)
                this.grdTotal.Columns["cTitle"].Width = 200;
            else if (this.grdTotal.Columns["cAAmount"].Visible && !this.grdTotal.Columns["cLAmount"].Visible)
                this.grdTotal.Columns["cTitle"].Width = 200;
            else if (!this.grdTotal.Columns["cAAmount"].Visible && !this.grdTotal.Columns["cLAmount"].Visible)
                this.grdTotal.Columns["cTitle"].Width = 330;

            // The nine totals are read as column times three plus row: cTAmount uses 0, 1, 2,
            // cAAmount uses 3, 4, 5 and cLAmount uses 6, 7, 8, for the Amount, GST and Total rows.
            decimal[] nTotal = JALRABEXUtility.caculateDetailTotal(this.grdDetail, true, CurrentAccess.isCompanyGstRegistered);
            int iRow;
            // A company that is not GST-registered gets only the Total row, built from indexes 2,
            // 5 and 8.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                iRow = this.grdTotal.Rows.Add();
                this.grdTotal["cTitle", iRow].Value = "Amount :";
                this.grdTotal["cTAmount", iRow].Value = nTotal[0];
                this.grdTotal["cAAmount", iRow].Value = nTotal[3];
                this.grdTotal["cLAmount", iRow].Value = nTotal[6];

                iRow = this.grdTotal.Rows.Add();
                this.grdTotal["cTitle", iRow].Value = "GST :";
                this.grdTotal["cTAmount", iRow].Value = nTotal[1];
                this.grdTotal["cAAmount", iRow].Value = nTotal[4];
                this.grdTotal["cLAmount", iRow].Value = nTotal[7];
            }

            iRow = this.grdTotal.Rows.Add();
            this.grdTotal["cTitle", iRow].Value = "Total :";
            this.grdTotal["cTAmount", iRow].Value = nTotal[2];
            this.grdTotal["cAAmount", iRow].Value = nTotal[5];
            this.grdTotal["cLAmount", iRow].Value = nTotal[8];

            // The header lock is re-evaluated every time the totals change, since lines may have
            // been added or removed.
            this.CheckDetailContainImport();
        }
        /// <summary>
        /// isContainImport ends true only when no row has a DetailRefNum. That value enables the
        /// three header controls, so a single referenced line locks partner, currency and the
        /// inclusive flag.
        /// </summary>
        private void CheckDetailContainImport()
        {
            bool isContainImport = true;
            foreach (DataGridViewRow dr in this.grdDetail.Rows)
            {
                if (dr.Cells["DetailRefNum"].Value + "" != "")
                {
                    isContainImport = false;
                    break;
                }
            }

            this.cboBP.Enabled = isContainImport;
            this.cboCurrency.Enabled = isContainImport;
            this.chkInclusive.Enabled = isContainImport;
        }

        /// <summary>
        /// Caps a referenced row's quantity at the outstanding quantity of its source line. The
        /// lookup passes this document's own SINum to getOutstandQtyRO or getOutstandQtyPO.
        /// </summary>
        private void validateOutstandQty(DataGridViewRow dr)
        {
            if (dr.Cells["DetailRefNum"].Value + "" == "")
                return;

            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
            string sRefNum = dr.Cells["DetailRefNum"].Value + "";
            int nRefLine = JALRABEXConvert.ToInt32(dr.Cells["DetailRefLine"].Value);
            decimal nRefOutstandQty = 0;
            decimal nQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);

            // Only "RO" and "PO" are looked up; for any other DetailRefDocu the limit stays 0.
            if (dr.Cells["DetailRefDocu"].Value + "" == "RO")
                nRefOutstandQty = this.BLdocu.getOutstandQtyRO(CurrentAccess.sCompanyCode, sRefNum, sItem, nRefLine, this.BLdocu.sSINum);
            else if (dr.Cells["DetailRefDocu"].Value + "" == "PO")
                nRefOutstandQty = this.BLdocu.getOutstandQtyPO(CurrentAccess.sCompanyCode, sRefNum, sItem, nRefLine, this.BLdocu.sSINum);

            // For example, with 5 outstanding and 8 entered, the user is warned and DetailQty
            // becomes "5"; the format drops trailing zeros, so 2.50 shows as "2.5".
            if (nQty > nRefOutstandQty)
            {
                JALRABEXMessageBox.Show("Quantity is higher that outstanding quantity");
                dr.Cells["DetailQty"].Value = nRefOutstandQty.ToString("#,##0.######");
            }
        }

        /// <summary>
        /// Recalculates every row after the user toggles the inclusive flag.
        /// </summary>
        private void chkInclusive_Click(
            object sender,
            EventArgs e
        )
        {
            // A RowCount of 1 or less is treated as having no lines, so nothing is recalculated.
            if (this.grdDetail.RowCount > 1)
            {
                // The click has already flipped Checked, so answering No flips it back to undo the
                // toggle.
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    this.chkInclusive.Checked = !this.chkInclusive.Checked;
                    return;
                }
            }
            else
                return;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            foreach (DataGridViewRow dr in this.grdDetail.Rows)
            {
                if (dr.IsNewRow)
                    continue;

                // The unit price is recomputed for the new inclusive setting first, because the
                // rest of the chain is built on it.
                JALRABEXUtility.calculateDetailUnitPrice(dr, this.chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, this.chkInclusive.Checked, this.grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrency, JALRABEXConvert.ToDecimal(this.txtExchange.Text), this.dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
            }
            this.CalculateTotal();
        }
        /// <summary>
        /// Reloads cboAddress and the properties address for the selected partner even in display
        /// mode. In edit mode it also applies the partner's default location, inclusive flag,
        /// currency and terms.
        /// </summary>
        private void cboBP_SelectedIndexChanged(
            object sender,
            EventArgs e
        )
        {
            string sBP = "";
            // With no selection, sBP stays empty and the "V" lookups below are made with an empty
            // code.
            if (this.cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(this.cboAddress, "");
            else
            {
                sBP = JALRABEXCombobox.GetSelectedValueString(this.cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(this.cboAddress, sBP);
                this.ucDocuProperties.refreshAddress(sBP);
            }

            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes)
                return;

            if (this.cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(this.cboAddress, sBP, false);
                this.ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(this.cboAddress);
            }

            // This sets Checked in code, so the Click handler's recalculation prompt does not run
            // here.
            this.chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sBP, "V");
            string sCurrency = JALRABEXUtility.getBPCurrency(sBP, "V");
            // A partner without a default currency leaves cboCurrency cleared rather than keeping
            // the previous currency.
            if (sCurrency != "")
                JALRABEXCombobox.SetSelectedValue(this.cboCurrency, sCurrency);
            else
                JALRABEXCombobox.NullValue(this.cboCurrency);
            JALRABEXCombobox.SetSelectedValue(this.cboTerm, JALRABEXUtility.getBPTerms(sBP, "V"));
        }
        /// <summary>
        /// In edit mode, fills the term name and computes the due date from the document date and
        /// the selected term.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes)
                return;

            string sTerm = JALRABEXCombobox.GetSelectedValueString(this.cboTerm);
            this.txtTerms.Text = JALRABEXUtility.getPayTermName(sTerm);
            this.dtpDue.Value = JALRABEXUtility.getDueDate(this.dtpDate.Value, sTerm);
        }

        /// <summary>
        /// The exchange box is enabled only for a currency other than the company currency. This is
        /// updated even in display mode; the rate lookup and recalculation are not.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            if (sCurrency == CurrentAccess.sCompanyCurrency)
                this.txtExchange.Enabled = false;
            else
                this.txtExchange.Enabled = true;

            if (base.FormDisplay == JALRABEXFormBase.FormDisplayEnum.Yes)
                return;

            if (this.cboCurrency.SelectedIndex == -1)
                return;

            // The rate for the document date is written to the box, and the rows are then
            // recalculated with it.
            this.txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, this.dtpDate.Value).ToString("#,##0.######");
            this.recalcualteDetail();
        }
        /// <summary>
        /// cboTerms, unlike cboTerm, only copies its selected value into txtRemark.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(this.cboTerms);
        }

        /// <summary>
        /// Saves the text on entry so that Leave can tell whether the rate really changed.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            this.txtExchange.Tag = this.txtExchange.Text;
        }
        /// <summary>
        /// Compares the old and new rates as numbers, so changing "1.5" to "1.50" does not trigger
        /// a recalculation. Leave relies on Enter having stored the text in Tag.
        /// </summary>
        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal nExchangeOld = JALRABEXConvert.ToDecimal(this.txtExchange.Tag.ToString());
            decimal nExchangeNew = JALRABEXConvert.ToDecimal(this.txtExchange.Text.ToString());

            if (nExchangeOld == nExchangeNew)
                return;

            this.recalcualteDetail();
        }

        /// <summary>
        /// Reruns only calculateDetailA and calculateDetailL on each row; the earlier steps in the
        /// chain do not take the exchange rate.
        /// </summary>
        private void recalcualteDetail()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            foreach (DataGridViewRow dr in this.grdDetail.Rows)
            {
                // The last grid row is skipped, matching the IsNewRow check used in
                // chkInclusive_Click.
                if (dr.Index >= this.grdDetail.RowCount - 1)
                    continue;

                JALRABEXUtility.calculateDetailA(
                    dr,
                    sCurrency, JALRABEXConvert.ToDecimal(this.txtExchange.Text),
                    this.dtpDate.Value
                );
                JALRABEXUtility.calculateDetailL(dr, sCurrency, this.dtpDate.Value);
            }
            this.CalculateTotal();
        }

        #region DOCUMENT IMPORT

        /// <summary>
        /// Import needs a selected partner. The import control takes the document currency's
        /// decimal format and is cleared before the panel animation shows it.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (this.cboBP.SelectedIndex != -1)
            {
                this.ucImport.sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(this.cboCurrency));
                this.ucImport.Clear();
                JALRABEXUtility.ImportScreenAnimation(this.pDocu, this.ucImport, false);
            }
            else
                JALRABEXUtility.ShowMessage("IMPORT_NO_VENDOR");
        }

        /// <summary>
        /// Returns the documents offered for import as ID and number pairs. Every value put into
        /// the SQL text goes through SqlText first, and sSearch goes through ToSQLLikeString.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEXListItem> lstResult = new List<JALRABEXListItem>();
            string sBP = SqlText(JALRABEXCombobox.GetSelectedValueString(this.cboBP) ?? "");
            string sCurrency = SqlText(JALRABEXCombobox.GetSelectedValueString(this.cboCurrency));
            string sCompanyCode = SqlText(CurrentAccess.sCompanyCode);
            string sSINum = SqlText(this.BLdocu.sSINum);
            bool isInclusive = this.chkInclusive.Checked;
            string sSql = "";

            // "RO1" lists documents whose line quantity minus the quantity used on other SI
            // documents is not zero; "RO2" lists those where it is exactly zero. For example, 10
            // ordered and 4 used elsewhere gives 6, so the document appears under "RO1".
            if (sType == "RO1" || sType == "RO2")
            {
                sSql = "SELECT iRO_id AS ID, sRONum AS Document";
                sSql += Environment.NewLine + "FROM (";
                sSql += Environment.NewLine + "  SELECT iRO_id, p.sRONum, p.sCompanyCode, SUM(nRODtlQty) AS nROQty";
                sSql += Environment.NewLine + "  FROM jalrabexRO p LEFT OUTER JOIN jalrabexRODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRONum = dtl.sRONum";
                sSql += Environment.NewLine + "  WHERE p.sCompanyCode = '" + sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "'";
                // Convert.ToByte turns the flag into 1 or 0, so only documents with the same
                // inclusive setting as this form are offered.
                sSql += Environment.NewLine + "  AND isROVoid = 0 AND ISNULL(isPrintLH, 0) = 0 AND isROInclusive = " + Convert.ToByte(isInclusive);
                if (sSearch != "")
                    sSql += Environment.NewLine + "  AND p.sRONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "  GROUP BY iRO_id, p.sRONum, p.sCompanyCode";
                sSql += Environment.NewLine + ") a";
                sSql += Environment.NewLine + "LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "  SELECT sCompanyCode, sSIDtlRefNum, SUM(nSIDtlQty) AS nSIQty";
                sSql += Environment.NewLine + "  FROM jalrabexSIDtl";
                // Lines of the SI being edited are excluded, so its own lines do not reduce the
                // balance it sees.
                sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompanyCode + "' AND sSINum <> '" + sSINum + "'";
                sSql += Environment.NewLine + "  GROUP BY sCompanyCode, sSIDtlRefNum";
                sSql += Environment.NewLine + ") b ON a.sCompanyCode = a.sCompanyCode AND a.sRONum = b.sSIDtlRefNum";
                // ISNULL makes a missing sum count as 0, so a document with no detail lines or no
                // matching SI lines still gets a balance.
                if (sType == "RO1")
                    sSql += Environment.NewLine + "WHERE ISNULL(nROQty, 0) - ISNULL(nSIQty, 0) <> 0";
                else
                    sSql += Environment.NewLine + "WHERE ISNULL(nROQty, 0) - ISNULL(nSIQty, 0) = 0";
                sSql += Environment.NewLine + "ORDER BY sRONum DESC";
            }
            else if (sType == "PO1" || sType == "PO2")
            {
                sSql = "SELECT iPO_id AS ID, sPONum AS Document";
                sSql += Environment.NewLine + "FROM (";
                sSql += Environment.NewLine + "  SELECT iPO_id, p.sPONum, p.sCompanyCode, SUM(nPODtlQty) AS nPOQty";
                sSql += Environment.NewLine + "  FROM jalrabexPO p";
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexPODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sPONum = dtl.sPONum";
                sSql += Environment.NewLine + "  WHERE p.sCompanyCode = '" + sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "'";
                sSql += Environment.NewLine + "  AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 1 AND isPOContract = 1";
                sSql += Environment.NewLine + "  AND isPOInclusive = " + Convert.ToByte(isInclusive);
                if (sSearch != "")
                    sSql += Environment.NewLine + "  AND p.sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "  GROUP BY iPO_id, p.sPONum, p.sCompanyCode";
                sSql += Environment.NewLine + ") a";
                sSql += Environment.NewLine + "LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "  SELECT sCompanyCode, sSIDtlRefNum, SUM(nSIDtlQty) AS nSIQty";
                sSql += Environment.NewLine + "  FROM jalrabexSIDtl";
                sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompanyCode + "' AND sSINum <> '" + sSINum + "'";
                sSql += Environment.NewLine + "  GROUP BY sCompanyCode, sSIDtlRefNum";
                sSql += Environment.NewLine + ") b ON a.sCompanyCode = a.sCompanyCode AND a.sPONum = b.sSIDtlRefNum";
                if (sType == "PO1")
                    sSql += Environment.NewLine + "WHERE ISNULL(nPOQty, 0) - ISNULL(nSIQty, 0) <> 0";
                else
                    sSql += Environment.NewLine + "WHERE ISNULL(nPOQty, 0) - ISNULL(nSIQty, 0) = 0";
                sSql += Environment.NewLine + "ORDER BY sPONum DESC";
            }
            else if (sType == "PO")
            {
                sSql = "SELECT iPO_id AS ID, sPONum AS Document";
                sSql += Environment.NewLine + "FROM jalrabexPO";
                sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "' AND sBPCode = '" + sBP + "' AND sCurrencyCode = '" + sCurrency + "'";
                sSql += Environment.NewLine + "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 1 AND isPOContract = 0";
                sSql += Environment.NewLine + "AND isPOInclusive = " + Convert.ToByte(isInclusive);
                if (sSearch != "")
                    sSql += Environment.NewLine + "AND sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "ORDER BY sPONum DESC";
            }
            else if (sType == "PI")
            {
                sSql = "SELECT iPI_id AS ID, sPINum AS Document";
                sSql += Environment.NewLine + "FROM jalrabexPI";
                sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "' AND isPIVoid = 0";
                if (sSearch != "")
                    sSql += Environment.NewLine + "AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "ORDER BY sPINum DESC";
            }

            // The wait cursor is shown only while the query runs and the rows are copied into the
            // list.
            this.Cursor = Cursors.WaitCursor;
            DataTable dtTmp = JALRABEXUtility.getDataTable(sSql, false);

            foreach (DataRow dr in dtTmp.Rows)
                lstResult.Add(new JALRABEXListItem(JALRABEXConvert.ToInt32(dr["ID"]), dr["Document"] + ""));

            this.Cursor = Cursors.Default;
            return lstResult.ToArray();
        }
        /// <summary>
        /// Returns null for every type and search text.
        /// </summary>
        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }

        #endregion
    }
}
