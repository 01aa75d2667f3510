/*
 * Loads one document record into this form's header controls and detail grid, refreshes its
 * dropdown lists, and checks the entries before saving. FormShow picks the source by show type: a
 * stored record by CurrentId, a log record, or the next pending import. For the first two it also
 * fills dtItem with item group flags, which the grid loop reads to lock or unlock each line's
 * account cell. Every detail line is then copied into one grid row, and import rows get their
 * missing values worked out. fillCombobox reloads lists while keeping header selections, and
 * FormValidate runs its checks in a fixed order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI {
    public partial class frmSI : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; for example A'B becomes A''B. The queries in FormShow
        /// pass company codes, document numbers and chart codes through this before concatenating
        /// them.
        /// </summary>
        private static string EscapeSql(string value) {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns false only when the Import case finds no next import record; every other path
        /// returns true. Show types not listed in the switch load nothing and display whatever
        /// BLdocu already holds.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType) {
            switch(FormShowType) {
                case FormShowTypeEnum.Normal:
                    // CurrentId selects the record, and the query below then reads that record's
                    // company code and number from BLdocu, so the load has to come first.
                    BLdocu.LoadByPK(CurrentId);
                    // The inner query groups detail rows by company and item, so each item code
                    // appears once. The left joins keep items that have no item row or no group
                    // row; their flag columns are null.
                    dtItem = JALRABEX.Utility.JALRABEXUtility.getDataTable(
                        "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                        "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexSIDtl WHERE sCompanyCode ='" + EscapeSql(BLdocu.sCompanyCode) + "' AND sSINum = '" + EscapeSql(BLdocu.sSINum) + "' GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    // The log variant keys the detail lookup on iSI_id from the loaded log record
                    // instead of on company and number.
                    dtItem = JALRABEX.Utility.JALRABEXUtility.getDataTable(
                        "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                        "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexSIDtl_Log WHERE iSI_id = " + BLdocu.iSI_id + " GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;
                case FormShowTypeEnum.Import:
                    // In the Import case dtItem is not reassigned, so the later account-cell check
                    // uses whatever dtItem held before.
                    if(!BLdocu.getNextImport(false)) { return false; }
                    break;
            }

            dtpDate.Text = BLdocu.dtSIDate;
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            // The address list depends on the partner, so it is reloaded for sBPCode before the
            // location is selected on the next line.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtNum.Text = BLdocu.sSINum;
            txtRef.Text = BLdocu.sSIRef;
            // Resets the reference box background before ShowResponse is called with the same
            // reference at the end of this method.
            txtRef.BackColor = System.Drawing.Color.White;
            dtpDue.Text = BLdocu.dtSIDueDate;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sSIPayTerm);
            txtTerms.Text = BLdocu.sSITerms;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // The format adds thousands separators and up to six decimals with no trailing zeros;
            // for example 1234.5 shows as "1,234.5".
            txtExchange.Text = BLdocu.nSIExchange.ToString("#,##0.######");
            txtSubject.Text = BLdocu.sSISubject;
            txtRemark.Text = BLdocu.sSIRemark;
            chkInclusive.Checked = BLdocu.isSIInclusive;

            // The same negated isPrintLH value drives the GL button and the last argument of
            // fillInfo.
            setGLbutton(!BLdocu.isPrintLH);
            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH,
                BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sSIComment
                    , BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4, !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            // The second argument is true only for a Normal show, so log and import views pass
            // false.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sSINum, FormShowType == FormShowTypeEnum.Normal);
            ucPeppol1.LoadData(BLdocu.sPeppolData, true);

            // For an import that gave no exchange rate, the rate shown is looked up for the
            // currency on the invoice date. This relies on dtpDate having been set above.
            if(FormShowType == FormShowTypeEnum.Import) {
                if(BLdocu.NullFlagGet(SI_ImportDCSchema.nSIExchange) == VALNOLIANullFlagsEnum.IsNull) {
                    txtExchange.Text = JALRABEXUtility.getExchangeRate(BLdocu.sCurrencyCode, dtpDate.Value).ToString("#,##0.######");
                }
            }
            // T amounts use the document currency format, A amounts the company currency format,
            // and L amounts the company GST currency format.
            string format = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string formatSys = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string formatGst = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            // Automatic row sizing is off while rows are filled so rows are not re-measured on
            // every cell write, and it is turned back on after the loop.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // The grid is cleared and one row is added per detail line, so row i always matches
            // DtlList[i].
            for(int i = 0; i < BLdocu.DtlList.Count; i++) {
                grdDetail.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailAccount"], BLdocu.DtlList[i].sItemChart);
                grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sSIDtlSN;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailItem"], BLdocu.DtlList[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailLot"].Value = BLdocu.DtlList[i].sStockLot;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sSIDtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = BLdocu.DtlList[i].nSIDtlQty.ToString("#,##0.######");
                // The price keeps at least two decimals and at most six; for example 12.5 shows as
                // "12.50".
                grdDetail.Rows[i].Cells["DetailPrice"].Value = BLdocu.DtlList[i].nSIDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = BLdocu.DtlList[i].nSIDtlAmount.ToString(format);
                // Only the UOM code assignment depends on the multi-UOM licence. The indented UOM
                // text assignment on the next line runs for every line.
                if(JALRABEXLicenseClient.LicenseData.hasMultiUOM) grdDetail.Rows[i].Cells["DetailUOMcode"].Value = BLdocu.DtlList[i].sUOMCode;
                    grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sSIDtlUOM;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nSIDtlTAmt.ToString(format);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nSIDtlTGst.ToString(format);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nSIDtlTTotal.ToString(format);
                grdDetail.Rows[i].Cells["DetailAAmt"].Value = BLdocu.DtlList[i].nSIDtlAAmt.ToString(formatSys);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = BLdocu.DtlList[i].nSIDtlAGst.ToString(formatSys);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = BLdocu.DtlList[i].nSIDtlATotal.ToString(formatSys);
                grdDetail.Rows[i].Cells["DetailLAmt"].Value = BLdocu.DtlList[i].nSIDtlLAmt.ToString(formatGst);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = BLdocu.DtlList[i].nSIDtlLGst.ToString(formatGst);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = BLdocu.DtlList[i].nSIDtlLTotal.ToString(formatGst);
                grdDetail.Rows[i].Cells["DetailRefNum"].Value = BLdocu.DtlList[i].sSIDtlRefNum;
                grdDetail.Rows[i].Cells["DetailRefLine"].Value = BLdocu.DtlList[i].iSIDtlRefLine;
                grdDetail.Rows[i].Cells["DetailRefDocu"].Value = BLdocu.DtlList[i].sDocuType;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailWarehouse"], BLdocu.DtlList[i].sWarehouseCode);
                // The third argument is display text looked up from the line's warehouse and stock
                // location codes.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailLocation"], BLdocu.DtlList[i].sStockLocation, JALRABEXLoadCombo.getCboWHLocText(BLdocu.DtlList[i].sWarehouseCode, BLdocu.DtlList[i].sStockLocation));
                grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sSIDtlRemark;
                grdDetail.Rows[i].Cells["DetailPermit"].Value = BLdocu.DtlList[i].sSIDtlPermit;
                // A line with a reference number has its item locked. Lines referencing document
                // type RO also have price, warehouse and location locked. The test compares with
                // "", so a null reference counts as present.
                if(BLdocu.DtlList[i].sSIDtlRefNum != "") {
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailItem"], true);
                    if(BLdocu.DtlList[i].sDocuType == "RO") {
                        JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailPrice"], true);
                        JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailWarehouse"], true);
                        JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailLocation"], true);
                    }
                }

                // The line's remark flag is applied to the row before the tax and account cells
                // are set up.
                setGridRowRemark(grdDetail.Rows[i], BLdocu.DtlList[i].isSIItemRemark);
                // The tax cell state set here is overwritten below. The tax cell is read-only
                // whenever the line's account has any jalrabexTaxChart row for the current
                // company, and editable otherwise.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);
                // Whether the account cell is read-only is decided from dtItem using the line's
                // item code.
                JALRABEXUtility.setGrdChartCellReadOnly(dtItem, BLdocu.DtlList[i].sItemCode, grdDetail.Rows[i].Cells["DetailAccount"], true);
                // One query runs per detail line, using the current company and the line's account
                // code; TOP 1 is enough because only the presence of a row matters.
                string sqlTax = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + EscapeSql(BLdocu.DtlList[i].sItemChart) + "'";
                DataTable dt3 = JALRABEXUtility.getDataTable(sqlTax, false);
                if(dt3.Rows.Count != 0)
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], true);
                else
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], false);
                // For imports, product data fills the description, UOM and price only where the
                // import left them null. The exchange rate read here may already be the looked-up
                // rate.
                if(FormShowType == FormShowTypeEnum.Import) {
                    // The three boolean arguments tell the helper which of description, UOM and
                    // price the import left null. The exchange rate is parsed from the text box,
                    // not taken from BLdocu.
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[i]
                        , chkInclusive.Checked, true, BLdocu.sCurrencyCode, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value
                        , BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.sSIDtlDescription) == VALNOLIANullFlagsEnum.IsNull
                        , BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.sSIDtlUOM) == VALNOLIANullFlagsEnum.IsNull
                        , BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.nSIDtlPrice) == VALNOLIANullFlagsEnum.IsNull
                        , BLdocu.sBPCode);
                    // The amount is worked out from quantity and price only when the import gave none.
                    if(BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.nSIDtlAmount) == VALNOLIANullFlagsEnum.IsNull)
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[i], BLdocu.sCurrencyCode);
                    // When the import gave no ATotal, the T, A and L amounts are recalculated in
                    // that order. A uses the exchange rate from the box, and L uses the invoice
                    // date.
                    if(BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.nSIDtlATotal) == VALNOLIANullFlagsEnum.IsNull) {
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[i], BLdocu.sCurrencyCode, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[i], BLdocu.sCurrencyCode, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[i], BLdocu.sCurrencyCode, dtpDate.Value);
                    }
                }
            }
            // Restores automatic row sizing after every row has its values.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // Totals are calculated only after all rows are filled, so import lines include any
            // amounts derived in the loop.
            ShowResponse(BLdocu.sSIRef);
            CalculateTotal();
            return true;
        }

        #region GetData

        /// <summary>
        /// An empty type loads every header and grid list. A named type reloads only that list.
        /// Unknown types do nothing.
        /// </summary>
        public override void fillCombobox(string sType) {
            string sCode;
            switch(sType) {
                case "":
                    // The "V" argument is passed to filter the partner list. The same argument is
                    // used in the "BP" case below, so both paths load the same list.
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                case "BP":
                    // The selected code is read before the reload and reselected afterwards, so a
                    // refresh does not clear the user's choice. With nothing selected, the list is
                    // just reloaded. The PayTerm, Employee, Currency and Terms cases follow the
                    // same pattern.
                    if(cboBP.SelectedIndex != -1) {
                        sCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                        JALRABEXCombobox.SetSelectedValue(this.cboBP, sCode);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    break;
                case "PayTerm":
                    if(cboTerm.SelectedIndex != -1) {
                        sCode = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(this.cboTerm, sCode);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if(cboEmployee.SelectedIndex != -1) {
                        sCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(this.cboEmployee, sCode);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if(cboCurrency.SelectedIndex != -1) {
                        sCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(this.cboCurrency, sCode);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if(cboTerms.SelectedIndex != -1) {
                        sCode = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(this.cboTerms, sCode);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                case "Chart":
                    // Grid column lists are reloaded directly, with no save-and-restore step like
                    // the header combos have.
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Warehouse":
                    JALRABEXLoadCombo.loadCboWarehouse(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }
        #endregion
        #region Validate
        /// <summary>
        /// The checks run in order and stop at the first failure: partner chosen, reference rule,
        /// exchange rate, then GST difference. Only passing all of them returns true.
        /// </summary>
        protected override bool FormValidate() {
            // When no partner is selected, the method returns whatever ShowMessage returns for
            // this message.
            if(cboBP.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            else if(!JALRABEXUtility.allowSimilarRef("isSICheckRef", "jalrabexSI", "sSIRef", txtRef.Text, "sSINum", txtNum.Text))
                return false;
            else {
                string currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                // The rate is read from the text box before checkExchangeRate runs, so
                // checkGstDifference gets the value as it stood at this point.
                decimal exchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
                // The text box itself is passed in, together with the grid, the invoice date and
                // the selected currency.
                if(!JALRABEXUtility.checkExchangeRate("AP", grdDetail, txtExchange, this.dtpDate.Value, currency))
                    return false;
                // The inclusive flag and the exchange rate read above are passed so the GST check
                // works from the same basis as the grid amounts.
                if(!JALRABEXUtility.checkGstDifference("SI", grdDetail, this.dtpDate.Value, currency, exchange, chkInclusive.Checked))
                    return false;
                else return true;
            }
        }

        #endregion
    }
}
