/*
 * Backs the invoice entry form: it fills the header combo boxes and the detail-grid lookup
 * columns, checks the entered invoice before saving, copies header fields and grid rows into
 * BLdocu, and resets the form for a new or imported document. FormValidate returns false at the
 * first check that fails and shows its own message or leaves the message to a helper.
 * FormMoveToDataClass rebuilds the whole BLdocu header and detail list from the controls. The
 * members share BLdocu, grdDetail, FormState, RunName and the CurrentAccess settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {

        /// <summary>
        /// An empty sType loads every header combo and every grid lookup column. A named sType
        /// reloads only that list. Any other value does nothing.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            // Holds the selected code captured before a reload so SetSelectedValue can put the
            // selection back afterwards.
            string sSelectedValue;
            switch (sType)
            {
                case "":
                    // The "C" filter must match the one used in the "BP" case so a later reload
                    // shows the same partners.
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboMode(this, cboMode, "");

                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);

                    // Each grid column is cast to ccComboBoxColumn before loading, so the column
                    // must be of that type. The "StdExcludeBank" filter matches the "Chart" case
                    // below.
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    // The "Output" tax filter matches the "Tax" case below.
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                case "BP":
                    // A selected value is read before the reload and restored after it. When
                    // nothing is selected (index -1), the list is only reloaded.
                    if (cboBP.SelectedIndex != -1)
                    {
                        sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sSelectedValue);
                    }
                    else { JALRABEXLoadCombo.loadCboBP(this, cboBP, "C"); }
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, sSelectedValue);
                    }
                    else { JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm); }
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, sSelectedValue);
                    }
                    else { JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee); }
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sSelectedValue);
                    }
                    else { JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency); }
                    break;
                case "Mode":
                    if (cboMode.SelectedIndex != -1)
                    {
                        sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboMode);
                        JALRABEXLoadCombo.loadCboMode(this, cboMode, "");
                        JALRABEXCombobox.SetSelectedValue(cboMode, sSelectedValue);
                    }
                    else { JALRABEXLoadCombo.loadCboMode(this, cboMode, ""); }
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sSelectedValue);
                    }
                    else { JALRABEXLoadCombo.loadCboTerms(this, cboTerms); }
                    break;
                // The grid-column cases only reload the list. Unlike the header combos, no
                // selection is saved or restored here.
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Warehouse":
                    JALRABEXLoadCombo.loadCboWarehouse(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure. Where ShowMessage is
        /// used, its return value is what the method returns.
        /// </summary>
        protected override bool FormValidate()
        {
            if (cboBP.SelectedIndex == -1) return JALRABEXUtility.ShowMessage("Business Partner Not Selected");

            // CHECK CASH PAYMENT NOT EXIST
            if (chkCash.Checked)
            {
                // Finds receipts whose detail lines have type 'IV' and reference this invoice.
                // Single quotes are doubled before the values are put into the SQL, so IV'01
                // becomes 'IV''01'. A null code or number becomes an empty string. The number
                // comes from BLdocu, not txtNum, and ItemNew and ItemImportSingle set it to "".
                string sSql = "SELECT DISTINCT sRPNum FROM jalrabexRPDtl1 " +
                        "WHERE sCompanyCode = '" + (BLdocu.sCompanyCode ?? "").Replace("'", "''") + "' AND sRPDtlType = 'IV' AND sRPDtlRef = '" + (BLdocu.sIVNum ?? "").Replace("'", "''") + "' " +
                        "ORDER BY sRPNum";
                DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
                if (dt.Rows.Count != 0)
                {
                    string strMsg = "Receipt has already be issued for this invoice.";
                    // Lists each receipt number on its own line under the heading.
                    foreach (DataRow dr in dt.Rows) { strMsg = strMsg + Environment.NewLine + dr["sRPNum"]; }
                    return JALRABEXUtility.ShowMessage(strMsg);
                }
            }


            // A cash sale needs a pay mode. FormMoveToDataClass stores cboMode's value as
            // sIVChartBank.
            if (chkCash.Checked && cboMode.SelectedIndex == -1) return JALRABEXUtility.ShowMessage("Paymode Mode Not Selected For Cash Sales");
            // A false result from allowSimilarRef stops the save with no message from this method.
            if (!JALRABEXUtility.allowSimilarRef("isIVCheckRef", "jalrabexIV", "sIVRef", txtRef.Text, "sIVNum", txtNum.Text)) return false;

            string strCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // The rate is parsed before checkExchangeRate runs. That call receives the textbox
            // itself, so the two checks after it use the rate as it was before that call.
            decimal decExRate = JALRABEXConvert.ToDecimal(txtExchange.Text);
            if (!JALRABEXUtility.checkExchangeRate("AR", grdDetail, txtExchange, dtpDate.Value, strCurrCode)) return false;
            if (!JALRABEXUtility.checkItemAmountDifference("IV", grdDetail, dtpDate.Value, strCurrCode, decExRate, chkInclusive.Checked)) return false;
            if (!JALRABEXUtility.checkGstDifference("IV", grdDetail, dtpDate.Value, strCurrCode, decExRate, chkInclusive.Checked)) return false;
            if (!JALRABEXUtility.checkDefaultTax(grdDetail)) return false;

            // When adding, the credit-limit check gets empty document type and number. When
            // editing, it gets "IV" and the current number.
            string strBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            bool bCreditLimit = true;
            if (FormState == FormStateEnum.Adding) bCreditLimit = JALRABEXUtility.validateWithinCreditLimit(strBPCode, grdDetail, "", "");
            else bCreditLimit = JALRABEXUtility.validateWithinCreditLimit(strBPCode, grdDetail, "IV", txtNum.Text);
            if (!bCreditLimit)
            {
                JALRABEXMessageBox.Show("This transaction exceeds the customer's credit limit.", "Credit Limit");
                return false;
            }

            // A "Yes" setting blocks the save when an inventory line sells below cost. "Prompt"
            // asks the user whether to save. Any other value skips the price check.
            string sPriceControlVal = CurrentAccess.drSystemDefault["PriceControl"].ToString();
            if (sPriceControlVal == "Yes" || sPriceControlVal == "Prompt")
            {
                StockBL stockBL = new StockBL(CurrentAccess.cnPublic);
                var itemPrices = new List<ItemPrice>();
                foreach (DataGridViewRow row in grdDetail.Rows)
                {
                    // Skips the grid's placeholder row for new entries.
                    if (row.IsNewRow) continue;

                    string strItemCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailItem"]);
                    // Only inventory items are compared with cost. Other lines are skipped.
                    if (!JALRABEXUtility.isItemInventory(strItemCode))
                    {
                        continue;
                    }
                    string strLot = Convert.ToString(row.Cells["DetailLot"].Value);
                    string strWhs = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailWarehouse"]);
                    string strLoc = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailLocation"]);
                    decimal decSellPrice = JALRABEXConvert.ToDecimal(row.Cells["DetailPrice"].Value);

                    decimal decCostPrice = 0;
                    try
                    {
                        // Cost is worked out per base unit. With Recalculate checked or no stored
                        // cost tag, calculateStockCost is called with a quantity of 1. Otherwise
                        // the stored line cost is divided by the quantity, converted through the
                        // UOM when one is set. For example, a tag of 120 with getUOMQty returning
                        // 24 gives 5.
                        if (chkRecalculate.Checked || row.Cells["DetailCost"].Tag == null)
                            decCostPrice = JALRABEXUtility.calculateStockCost(strItemCode, strLot, strWhs, strLoc, 1);
                        else
                        {
                            decimal decQty = JALRABEXConvert.ToDecimal(row.Cells["DetailQty"].Value);
                            string strUOM = Convert.ToString(row.Cells["DetailUOMcode"].Value);
                            if (strUOM != "") decQty = JALRABEXUtility.getUOMQty(strItemCode, strUOM, decQty);
                            decCostPrice = JALRABEXConvert.ToDecimal(row.Cells["DetailCost"].Tag) / decQty;
                        }
                    }
                    catch { }

                    // Uses a strict comparison, so a selling price equal to cost passes. A price
                    // of 4.50 against a cost of 5 is flagged.
                    if (decSellPrice < decCostPrice)
                        itemPrices.Add(new ItemPrice(strItemCode, decSellPrice, decCostPrice));

                }
                if (itemPrices.Count != 0)
                {
                    // Builds a header, a 30-character '=' rule, and one tab-separated line per
                    // flagged item. The headline is added in front afterwards.
                    string strMsg = "Item | Selling Price | Cost Price";
                    strMsg += Environment.NewLine + new String('=', 30);
                    foreach (var itemPrice in itemPrices)
                        strMsg += Environment.NewLine + itemPrice.ItemCode + "\t" + itemPrice.SellPrice + "\t" + itemPrice.CostPrice;
                    strMsg = "Selling price is lower than Cost Price:" + Environment.NewLine + Environment.NewLine + strMsg;

                    // "Yes" shows the list and refuses the save. "Prompt" saves only if the user
                    // answers Yes.
                    if (sPriceControlVal == "Yes")
                    {
                        JALRABEXMessageBox.Show(strMsg);
                        return false;
                    }
                    else if (sPriceControlVal == "Prompt")
                    {
                        if (!JALRABEXMessageBox.MsgboxYesNo(strMsg + Environment.NewLine + Environment.NewLine + "Do you want to save?")) return false;
                    }
                }
            }

            // All checks passed.
            return true;
        }
        /// <summary>
        /// Runs updateAutoSerial first, with the sIVOtherProperties setting, so serial numbers it
        /// writes into the grid are the ones read into DtlList below.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sIVOtherProperties"].ToString());
            // Insert date and user are stamped only on a new document. Last-update stamps are set
            // on every call at the end.
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            // Dates are stored as yyyy-MM-dd strings, not DateTime values.
            BLdocu.dtIVDate = dtpDate.Value.ToString("yyyy-MM-dd");
            BLdocu.sIVNum = txtNum.Text;
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sIVSubject = txtSubject.Text;
            BLdocu.sIVRef = txtRef.Text;
            BLdocu.sIVPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sIVTerms = txtTerms.Text;
            BLdocu.dtIVDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nIVExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.sIVRemark = txtRemark.Text;
            BLdocu.isIVInclusive = chkInclusive.Checked;
            BLdocu.isIVCashSale = chkCash.Checked;
            BLdocu.sIVChartBank = JALRABEXCombobox.GetSelectedValueString(cboMode);
            // The void and open flags are set to false on every save, whatever values were loaded.
            BLdocu.isIVVoid = false;
            BLdocu.isIVOpen = false;
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sIVComment = ucDocuProperties.sComment;
            // Letterhead printing is the inverse of the posted flag from the properties control.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;
            BLdocu.sPeppolData = ucPeppol1.GetXml();

            // The detail list is cleared and rebuilt from the grid. Writing by row.Index works
            // because only the last row can be the skipped new row, so the index matches each
            // added item's position.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow row in grdDetail.Rows)
            {
                if (row.IsNewRow) continue;
                BLdocu.DtlList.Add(new IVBL.DtlBO());
                BLdocu.DtlList[row.Index].sItemChart = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailAccount"]);
                BLdocu.DtlList[row.Index].sIVDtlSN = Convert.ToString(row.Cells["DetailSN"].Value);
                BLdocu.DtlList[row.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailItem"]);
                BLdocu.DtlList[row.Index].sStockLot = Convert.ToString(row.Cells["DetailLot"].Value);
                BLdocu.DtlList[row.Index].sIVDtlDescription = Convert.ToString(row.Cells["DetailDescription"].Value);
                BLdocu.DtlList[row.Index].nIVDtlQty = JALRABEXConvert.ToDecimal(row.Cells["DetailQty"].Value);
                BLdocu.DtlList[row.Index].nIVDtlPrice = JALRABEXConvert.ToDecimal(row.Cells["DetailPrice"].Value);
                BLdocu.DtlList[row.Index].nIVDtlAmount = JALRABEXConvert.ToDecimal(row.Cells["DetailTPrice"].Value);
                // The UOM code is copied only when the license has multi-UOM. Otherwise sUOMCode
                // keeps its default.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) BLdocu.DtlList[row.Index].sUOMCode = Convert.ToString(row.Cells["DetailUOMCode"].Value);
                BLdocu.DtlList[row.Index].sIVDtlUOM = Convert.ToString(row.Cells["DetailUOM"].Value);

                BLdocu.DtlList[row.Index].nIVDtlDiscPct = JALRABEXConvert.ToDecimal(row.Cells["DetailDiscPct"].Value);
                BLdocu.DtlList[row.Index].nIVDtlDiscAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailDiscAmt"].Value);

                BLdocu.DtlList[row.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailTax"]); ;
                BLdocu.DtlList[row.Index].nIVDtlTAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[row.Index].nIVDtlTGst = JALRABEXConvert.ToDecimal(row.Cells["DetailTGst"].Value);
                BLdocu.DtlList[row.Index].nIVDtlTTotal = JALRABEXConvert.ToDecimal(row.Cells["DetailTTotal"].Value);

                // The A amounts take the transaction (T) columns when the document currency is the
                // company currency. Otherwise they take the grid's A columns.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                {
                    BLdocu.DtlList[row.Index].nIVDtlAAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlAGst = JALRABEXConvert.ToDecimal(row.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlATotal = JALRABEXConvert.ToDecimal(row.Cells["DetailTTotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[row.Index].nIVDtlAAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlAGst = JALRABEXConvert.ToDecimal(row.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlATotal = JALRABEXConvert.ToDecimal(row.Cells["DetailATotal"].Value);
                }

                // The L amounts come from the T columns when the document currency is the GST
                // currency. They come from the A columns when the company and GST currencies
                // match. Otherwise they come from the grid's L columns.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                {
                    BLdocu.DtlList[row.Index].nIVDtlLAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlLGst = JALRABEXConvert.ToDecimal(row.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlLTotal = JALRABEXConvert.ToDecimal(row.Cells["DetailTTotal"].Value);
                }
                else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                {
                    BLdocu.DtlList[row.Index].nIVDtlLAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlLGst = JALRABEXConvert.ToDecimal(row.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlLTotal = JALRABEXConvert.ToDecimal(row.Cells["DetailATotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[row.Index].nIVDtlLAmt = JALRABEXConvert.ToDecimal(row.Cells["DetailLAmt"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlLGst = JALRABEXConvert.ToDecimal(row.Cells["DetailLGst"].Value);
                    BLdocu.DtlList[row.Index].nIVDtlLTotal = JALRABEXConvert.ToDecimal(row.Cells["DetailLTotal"].Value);
                }

                BLdocu.DtlList[row.Index].sIVDtlRefNum = Convert.ToString(row.Cells["DetailRefNum"].Value);
                // With no reference number, the reference line is set to null through FieldToNull.
                // Otherwise it is converted to an int, so a null cell becomes 0.
                if (Convert.ToString(row.Cells["DetailRefNum"].Value) == "") ((IVBL.DtlBO)BLdocu.DtlList[row.Index]).FieldToNull(IVDtlDCSchema.iIVDtlRefLine);
                else ((IVBL.DtlBO)BLdocu.DtlList[row.Index]).iIVDtlRefLine = Convert.ToInt32(row.Cells["DetailRefLine"].Value);
                BLdocu.DtlList[row.Index].sDocuType = Convert.ToString(row.Cells["DetailRefDocu"].Value);


                BLdocu.DtlList[row.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailJob"]);
                // A missing warehouse or location is stored as "" rather than null.
                BLdocu.DtlList[row.Index].sWarehouseCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailWarehouse"]) ?? "";
                BLdocu.DtlList[row.Index].sStockLocation = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailLocation"]) ?? "";
                // Reads the same row again through grdDetail by index. The result is the same as
                // row.Cells.
                BLdocu.DtlList[row.Index].sIVDtlRemark = Convert.ToString(this.grdDetail.Rows[row.Index].Cells["DetailRemark"].Value);

                // Uses the same condition as the price check in FormValidate. Recalculate or no
                // stored cost saves nullDouble. Otherwise the stored cost tag is kept.
                if (chkRecalculate.Checked || row.Cells["DetailCost"].Tag == null)
                    BLdocu.DtlList[row.Index].nIVDtlCost = JALRABEXMath.nullDouble;
                else
                    BLdocu.DtlList[row.Index].nIVDtlCost = JALRABEXConvert.ToDecimal(row.Cells["DetailCost"].Tag);
            }
            // Last-update date and user are set on every call, for both new and edited documents.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }
        /// <summary>
        /// After the base refreshes the running number, a document being added shows RunName as its
        /// number. An edited document keeps its number.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding) txtNum.Text = RunName;
        }
        /// <summary>
        /// After the base import, the stored number is cleared, the document panel is shown, the
        /// import control is hidden, and focus moves to the date.
        /// </summary>
        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();
            BLdocu.sIVNum = "";
            pDocu.Visible = true;
            ucImport.Visible = false;
            dtpDate.Focus();
        }
        /// <summary>
        /// Leaves the import status update to BLdocu.
        /// </summary>
        protected override void ItemImportStatusUpdate()
        {
            BLdocu.setImportStatus();
        }
        /// <summary>
        /// Starts the import-screen animation before the base reset. It then clears the stored
        /// number, shows RunName as the new number, hides Recalculate and unchecks the partner-info
        /// box.
        /// </summary>
        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemNew();
            BLdocu.sIVNum = "";
            txtNum.Text = RunName;
            chkRecalculate.Visible = false;
            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }
    }
}
