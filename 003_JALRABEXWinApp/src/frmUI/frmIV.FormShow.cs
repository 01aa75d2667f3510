/*
 * Loads an invoice into the form and shows it, from one of three sources: a saved document by key,
 * a logged copy, or the next pending import record. The header fields are copied into their
 * controls first, then the detail grid is rebuilt one row per detail line. The detail step reads
 * the exchange rate, date and inclusive flag back from those header controls. For imports, fields
 * flagged null in the import record are filled by lookups and recalculation. Normal and Log modes
 * also build dtItem, the item-group flags that decide whether each row's account cell can be
 * edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Returns false only when Import mode finds no further import record, and in that case no
        /// control is touched; every other path fills the form and returns true.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    // The inner query groups detail lines by company and item so each item appears
                    // once; the left joins still return a row with null flags when an item or its
                    // group is missing. Single quotes are doubled so codes containing a quote stay
                    // inside the literal.
                    BLdocu.LoadByPK(CurrentId);
                    dtItem = JALRABEXUtility.getDataTable(
                          "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                          "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexIVDtl WHERE sCompanyCode ='" + (BLdocu.sCompanyCode ?? "").Replace("'", "''") + "' AND sIVNum = '" + (BLdocu.sIVNum ?? "").Replace("'", "''") + "' GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                          "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                          "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;


                case FormShowTypeEnum.Log:
                    // LoadByPK_Log sets iIV_id, which the next query concatenates as a number to
                    // select the logged detail lines of that version.
                    BLdocu.LoadByPK_Log(CurrentId);
                    dtItem = JALRABEXUtility.getDataTable(
                          "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                          "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexIVDtl_Log WHERE iIV_id = " + BLdocu.iIV_id + " GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                          "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                          "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;

                case FormShowTypeEnum.Import:
                    // Passing false to getNextImport yields false when nothing is left to import,
                    // and the form then stays as it was.
                    if (!BLdocu.getNextImport(false))
                        return false;
                    break;
            }

            #region Master

            dtpDate.Text = BLdocu.dtIVDate;
            txtNum.Text = BLdocu.sIVNum;
            // Read after dtpDate.Text is assigned, so the recurrence date is the date the control
            // parsed from the document.
            dtRecurDate = dtpDate.Value;
            sRecurNum = BLdocu.sIVNum;
            sRecurType = "IV";
            sRecurName = JALRABEXUtility.getBPName(BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            // The location list is loaded for the business partner before a location is selected,
            // so the stored code can match an entry in that list.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtSubject.Text = BLdocu.sIVSubject;
            txtRef.Text = BLdocu.sIVRef;
            txtRef.BackColor = Color.White;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sIVPayTerm);
            txtTerms.Text = BLdocu.sIVTerms;
            dtpDue.Text = BLdocu.dtIVDueDate;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // Thousands separators with up to six decimals, so 1.35 shows as "1.35" and 1234.5 as
            // "1,234.5".
            txtExchange.Text = BLdocu.nIVExchange.ToString("#,##0.######");
            txtRemark.Text = BLdocu.sIVRemark;
            chkInclusive.Checked = BLdocu.isIVInclusive;
            chkCash.Checked = BLdocu.isIVCashSale;
            JALRABEXCombobox.SetSelectedValue(cboMode, BLdocu.sIVChartBank);
            // The same inverted isPrintLH value is passed as the last argument of fillInfo below.
            setGLbutton(!BLdocu.isPrintLH);
            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH,
                                    BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5,
                                    BLdocu.sIVComment, BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4, !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            // The second argument is true only in Normal mode and false for log and import views.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sIVNum, FormShowType == FormShowTypeEnum.Normal);

            ucPeppol1.LoadData(BLdocu.sPeppolData, false);

            if (FormShowType == FormShowTypeEnum.Import)
            {
                // An imported exchange rate is kept; only when the import left it null is the rate
                // looked up for the currency and document date.
                if (BLdocu.NullFlagGet(IV_ImportDCSchema.nIVExchange) == VALNOLIANullFlagsEnum.IsNull)
                {
                    txtExchange.Text = JALRABEXUtility.getExchangeRate(BLdocu.sCurrencyCode, dtpDate.Value).ToString("#,##0.######");
                }
            }
            #endregion

            #region 明细
            // Three formats are used for the amount columns: document currency for the T columns,
            // company currency for the A columns and cost, and GST currency for the L columns.
            string DecFormatFcy = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string DecFormatCo = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string DecFormatLocal = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            // Auto-sizing stays off while cells are filled and is restored after the loop, so rows
            // are not re-measured on every assignment.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // The grid was just cleared and one row is added per detail line, so grid row i always
            // matches DtlList[i].
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                grdDetail.Rows.Add();

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailAccount"], BLdocu.DtlList[i].sItemChart);
                grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sIVDtlSN;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailItem"], BLdocu.DtlList[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailLot"].Value = BLdocu.DtlList[i].sStockLot;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sIVDtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = BLdocu.DtlList[i].nIVDtlQty.ToString("#,##0.######");
                // At least two and up to six decimals, so 12.5 shows as "12.50".
                grdDetail.Rows[i].Cells["DetailPrice"].Value = BLdocu.DtlList[i].nIVDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = BLdocu.DtlList[i].nIVDtlAmount.ToString(DecFormatFcy);
                // The UOM code column is filled only when the license has multiple units of
                // measure.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    grdDetail.Rows[i].Cells["DetailUOMCode"].Value = BLdocu.DtlList[i].sUOMCode;
                grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sIVDtlUOM;
                grdDetail.Rows[i].Cells["DetailDiscPct"].Value = BLdocu.DtlList[i].nIVDtlDiscPct.ToString("#,##0.00");
                grdDetail.Rows[i].Cells["DetailDiscAmt"].Value = BLdocu.DtlList[i].nIVDtlDiscAmt.ToString(DecFormatFcy);
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nIVDtlTAmt.ToString(DecFormatFcy);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nIVDtlTGst.ToString(DecFormatFcy);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nIVDtlTTotal.ToString(DecFormatFcy);
                grdDetail.Rows[i].Cells["DetailAAmt"].Value = BLdocu.DtlList[i].nIVDtlAAmt.ToString(DecFormatCo);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = BLdocu.DtlList[i].nIVDtlAGst.ToString(DecFormatCo);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = BLdocu.DtlList[i].nIVDtlATotal.ToString(DecFormatCo);
                grdDetail.Rows[i].Cells["DetailLAmt"].Value = BLdocu.DtlList[i].nIVDtlLAmt.ToString(DecFormatLocal);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = BLdocu.DtlList[i].nIVDtlLGst.ToString(DecFormatLocal);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = BLdocu.DtlList[i].nIVDtlLTotal.ToString(DecFormatLocal);

                // A document being added starts with zero cost, zero unit cost and zero margin,
                // and no remembered cost in Tag.
                if (FormState == FormStateEnum.Adding)
                {
                    grdDetail.Rows[i].Cells["DetailCost"].Value = (0).ToString(DecFormatCo);
                    grdDetail.Rows[i].Cells["DetailCost"].Tag = null;
                    grdDetail.Rows[i].Cells["DetailUCost"].Value = (0).ToString(DecFormatCo);
                    grdDetail.Rows[i].Cells["DetailMargin"].Value = "0.00%";
                }
                else
                {
                    grdDetail.Rows[i].Cells["DetailCost"].Value = BLdocu.DtlList[i].nIVDtlCost.ToString(DecFormatCo);
                    grdDetail.Rows[i].Cells["DetailCost"].Tag = BLdocu.DtlList[i].nIVDtlCost.ToString(DecFormatCo);//记住上次的原值
                    // Unit cost is cost divided by quantity, rounded to six places; cost 100 and
                    // quantity 3 give "33.333333". With zero quantity the cell is left unset.
                    if (BLdocu.DtlList[i].nIVDtlQty != 0)
                        grdDetail.Rows[i].Cells["DetailUCost"].Value = Math.Round(BLdocu.DtlList[i].nIVDtlCost / BLdocu.DtlList[i].nIVDtlQty, 6).ToString("#,##0.00####");
                    // Margin is (company amount - cost) / company amount, rounded to four places;
                    // amount 200 and cost 150 give 0.25, shown as "25.00%". Non-inventory lines
                    // and zero amounts show "0.00%".
                    if (BLdocu.DtlList[i].isIVItemInventory && BLdocu.DtlList[i].nIVDtlAAmt != 0)
                        grdDetail.Rows[i].Cells["DetailMargin"].Value = JALRABEXMath.Round((BLdocu.DtlList[i].nIVDtlAAmt - BLdocu.DtlList[i].nIVDtlCost) / BLdocu.DtlList[i].nIVDtlAAmt, 4).ToString("0.00%");
                    else
                        grdDetail.Rows[i].Cells["DetailMargin"].Value = "0.00%";
                }

                grdDetail.Rows[i].Cells["DetailRefNum"].Value = BLdocu.DtlList[i].sIVDtlRefNum;
                grdDetail.Rows[i].Cells["DetailRefLine"].Value = BLdocu.DtlList[i].iIVDtlRefLine;
                grdDetail.Rows[i].Cells["DetailRefDocu"].Value = BLdocu.DtlList[i].sDocuType;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailWarehouse"], BLdocu.DtlList[i].sWarehouseCode);
                // The location cell receives both the stored code and its display text, which is
                // looked up from the warehouse and location pair.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailLocation"], BLdocu.DtlList[i].sStockLocation, JALRABEXLoadCombo.getCboWHLocText(BLdocu.DtlList[i].sWarehouseCode, BLdocu.DtlList[i].sStockLocation));
                grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sIVDtlRemark;

                //SO产生DO联动编辑
                if (BLdocu.DtlList[i].sIVDtlRefNum != "")
                {
                    // A line copied from another document keeps its item locked; a line from a DO
                    // also locks lot, warehouse and location.
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailItem"], true);
                    if (BLdocu.DtlList[i].sDocuType == "DO")
                    {
                        JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailLot"], true);
                        JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailWarehouse"], true);
                        JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailLocation"], true);
                    }
                }

                //详情描述是否可编辑 Remark
                setGridRowRemark(grdDetail.Rows[i], BLdocu.DtlList[i].isIVItemRemark);

                // The tax cell's read-only state is set together with the row's GST cell.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);

                // Whether the account cell can be edited is decided from this item's flags in
                // dtItem.
                JALRABEXUtility.setGrdChartCellReadOnly(dtItem, BLdocu.DtlList[i].sItemCode, grdDetail.Rows[i].Cells["DetailAccount"], false);
                
                if (FormShowType == FormShowTypeEnum.Import)
                {
                    // The three flags tell the product lookup which of description, UOM and price
                    // were absent from the import. The exchange rate is read back from
                    // txtExchange, which may have been filled by the lookup above.
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[i], chkInclusive.Checked, true, BLdocu.sCurrencyCode, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value,
                                                           BLdocu.DtlList[i].NullFlagGet(IVDtl_ImportDCSchema.sIVDtlDescription) == VALNOLIANullFlagsEnum.IsNull,
                                                           BLdocu.DtlList[i].NullFlagGet(IVDtl_ImportDCSchema.sIVDtlUOM) == VALNOLIANullFlagsEnum.IsNull,
                                                           BLdocu.DtlList[i].NullFlagGet(IVDtl_ImportDCSchema.nIVDtlPrice) == VALNOLIANullFlagsEnum.IsNull, BLdocu.sBPCode);                    //计算 价格，折扣，金额，税值
                    // The price is derived from the row only when the import gave no amount.
                    if (BLdocu.DtlList[i].NullFlagGet(IVDtl_ImportDCSchema.nIVDtlAmount) == VALNOLIANullFlagsEnum.IsNull)
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[i], BLdocu.sCurrencyCode);
                    // When the company total was not imported, the quantity is formatted first and
                    // the foreign, company and local amounts are then computed in that order.
                    if (BLdocu.DtlList[i].NullFlagGet(IVDtl_ImportDCSchema.nIVDtlATotal) == VALNOLIANullFlagsEnum.IsNull)
                    {
                        JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[i]); //计算Qty
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[i], BLdocu.sCurrencyCode, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[i], BLdocu.sCurrencyCode, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[i], BLdocu.sCurrencyCode, dtpDate.Value);
                    }
                }
            }
            // Auto-sizing is restored once all rows are filled.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            #endregion
            chkRecalculate.Checked = false;

            // The bank mode can be chosen only for a cash sale. Currency is disabled for a cash
            // sale but is never re-enabled here if it was already disabled.
            cboMode.Enabled = chkCash.Checked;
            if (cboCurrency.Enabled)
                cboCurrency.Enabled = !chkCash.Checked;
            // Totals are computed only after the grid is fully filled, so they include every row.
            CalculateTotal();

            CurrentApp.fMain.RefreshMainMenu();
            return true;
        }
    }
}
