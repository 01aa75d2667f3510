/*
 * Loads the document held by BLdocu into the form's header controls and detail grid, refreshes the
 * lookup comboboxes, and validates the form before it is saved. FormShow loads the record for
 * CurrentId (live or log copy) and copies header fields into controls. It then rebuilds one grid
 * row per entry in BLdocu.DtlList and finishes by calling CalculateTotal. fillCombobox loads every
 * lookup when given an empty string, or reloads a single one by name. FormValidate runs its checks
 * in a fixed order and stops at the first failure; the credit-limit check is the only one the user
 * can choose to pass.
 */
using System.Windows.Forms;
using System.Drawing;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDO : JALRABEX.WinApp.JALRABEXFormBase, JALRABEX.Utility.IFucDocuImportNew, JALRABEX.Utility.IFupdateDetail, JALRABEX.Utility.IFGridControl
    {
        /// <summary>
        /// Returns true once the controls hold the loaded document, and false when nothing was
        /// shown.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                // Normal loads the current record by CurrentId, while Log loads the logged copy of
                // the same Id.
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(this.CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(this.CurrentId);
                    break;
                case FormShowTypeEnum.Import:
                    // Import stops here after the message, so no control is filled and the caller
                    // receives false.
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            dtpDate.Text = BLdocu.dtDODate;
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            // The address list depends on the partner code, so it is reloaded for sBPCode before
            // the saved location is selected; selecting it first could miss the entry.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtNum.Text = BLdocu.sDONum;
            txtRef.Text = BLdocu.sDORef;
            // Resets the reference box to white whenever a document is shown.
            txtRef.BackColor = Color.White;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sDOPayTerm);
            txtTerms.Text = BLdocu.sDOTerms;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            txtExchange.Text = BLdocu.nDOExchange.ToString("#,##0.######");
            txtSubject.Text = BLdocu.sDOSubject;
            txtRemark.Text = BLdocu.sDORemark;
            chkInclusive.Checked = BLdocu.isDOInclusive;

            // Receives the negation of isPrintLH, the same value passed as the last argument to
            // fillInfo below.
            setGLbutton(!BLdocu.isPrintLH);

            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle,
                BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sDOComment,
                BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4,
                !(BLdocu.isPrintLH));

            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);

            // The second argument is true only for a Normal display and false for a Log display.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sDONum, FormShowType == FormShowTypeEnum.Normal);

            // Row auto-sizing is turned off while rows are added one by one and turned back on
            // after the loop, so sizing runs once rather than for every added row.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // Clearing first makes each returned row index equal the entry's position in DtlList,
            // which the loop relies on when it reads BLdocu.DtlList[iNewLine].
            grdDetail.Rows.Clear();
            foreach (DOBL.DtlBO dtoDtl in BLdocu.DtlList)
            {
                int iNewLine = grdDetail.Rows.Add();

                grdDetail.Rows[iNewLine].Cells["DetailLine"].Value = dtoDtl.iDODtlLine;
                grdDetail.Rows[iNewLine].Cells["DetailSN"].Value = dtoDtl.sDODtlSN;

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[iNewLine].Cells["DetailItem"], dtoDtl.sItemCode);
                grdDetail.Rows[iNewLine].Cells["DetailLot"].Value = dtoDtl.sStockLot;
                grdDetail.Rows[iNewLine].Cells["DetailDescription"].Value = dtoDtl.sDODtlDescription;
                // Quantity shows up to six decimals with grouping, for example 1234.5 becomes
                // "1,234.5", while price always keeps two decimals, so 12.5 becomes "12.50".
                grdDetail.Rows[iNewLine].Cells["DetailQty"].Value = dtoDtl.nDODtlQty.ToString("#,##0.######");
                grdDetail.Rows[iNewLine].Cells["DetailPrice"].Value = dtoDtl.nDODtlPrice.ToString("#,##0.00####");
                // The T amounts are formatted in the document's currency, while the A amounts
                // further down use the company currency.
                grdDetail.Rows[iNewLine].Cells["DetailTPrice"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode,
                    BLdocu.DtlList[iNewLine].nDODtlAmount);
                // The UOM code column is filled only when the license allows multiple units of
                // measure; the UOM text column is filled every time.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    grdDetail.Rows[iNewLine].Cells["DetailUOMCode"].Value = BLdocu.DtlList[iNewLine].sUOMCode;
                grdDetail.Rows[iNewLine].Cells["DetailUOM"].Value = dtoDtl.sDODtlUOM;
                grdDetail.Rows[iNewLine].Cells["DetailDiscPct"].Value = dtoDtl.nDODtlDiscPct.ToString("#,##0.00");
                grdDetail.Rows[iNewLine].Cells["DetailDiscAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode,
                    dtoDtl.nDODtlDiscAmt);

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[iNewLine].Cells["DetailTax"], dtoDtl.sTaxCode);
                grdDetail.Rows[iNewLine].Cells["DetailTAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode,
                    dtoDtl.nDODtlTAmt);
                grdDetail.Rows[iNewLine].Cells["DetailTGst"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode,
                    dtoDtl.nDODtlTGst);
                grdDetail.Rows[iNewLine].Cells["DetailTTotal"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode,
                    dtoDtl.nDODtlTTotal);

                grdDetail.Rows[iNewLine].Cells["DetailAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency,
                    dtoDtl.nDODtlAAmt);
                grdDetail.Rows[iNewLine].Cells["DetailAGst"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency,
                    dtoDtl.nDODtlAGst);
                grdDetail.Rows[iNewLine].Cells["DetailATotal"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency,
                    dtoDtl.nDODtlATotal);

                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[iNewLine].Cells["DetailJob"], dtoDtl.sJobCode);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[iNewLine].Cells["DetailWarehouse"], dtoDtl.sWarehouseCode);
                // The location cell is given display text built from both the warehouse and the
                // location, because the location list depends on the warehouse.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[iNewLine].Cells["DetailLocation"], dtoDtl.sStockLocation, 
                    JALRABEXLoadCombo.getCboWHLocText(dtoDtl.sWarehouseCode, dtoDtl.sStockLocation));
                // The cost is stored as a string in sCostCode and is converted to a decimal here.
                // The same value feeds both the cost cell and the margin.
                decimal nCost = JALRABEXConvert.ToDecimal(BLdocu.DtlList[iNewLine].sCostCode);
                grdDetail.Rows[iNewLine].Cells["DetailCost"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency,
                    JALRABEXConvert.ToDecimal(BLdocu.DtlList[iNewLine].sCostCode));

                // Margin equals (AAmt minus cost) divided by AAmt, rounded to four places and
                // shown as a percent. For example, AAmt 200 with cost 150 gives 0.25, which
                // displays as "25.00%". A zero AAmt or a non-inventory item skips the division and
                // shows "0.00%".
                if (BLdocu.DtlList[iNewLine].isDOItemInventory && BLdocu.DtlList[iNewLine].nDODtlAAmt != 0)
                    grdDetail.Rows[iNewLine].Cells["DetailMargin"].Value = JALRABEXMath.Round((BLdocu.DtlList[iNewLine].nDODtlAAmt - nCost) / 
                        BLdocu.DtlList[iNewLine].nDODtlAAmt, 4).ToString("0.00%");
                else
                    grdDetail.Rows[iNewLine].Cells["DetailMargin"].Value = "0.00%";

                grdDetail.Rows[iNewLine].Cells["DetailRefNum"].Value = dtoDtl.sDODtlRefNum;
                grdDetail.Rows[iNewLine].Cells["DetailRefLine"].Value = dtoDtl.iDODtlRefLine;
                grdDetail.Rows[iNewLine].Cells["DetailRemark"].Value = dtoDtl.sDODtlRemark;

                // Rows that carry a reference number have their item, price and discount-percent
                // cells locked.
                if (dtoDtl.sDODtlRefNum != "")
                {
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[iNewLine].Cells["DetailItem"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[iNewLine].Cells["DetailPrice"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[iNewLine].Cells["DetailDiscPct"], true);
                }

                // The row's remark styling follows the detail's isDOItemRemark flag.
                setGridRowRemark(grdDetail.Rows[iNewLine], BLdocu.DtlList[iNewLine].isDOItemRemark);

                // The tax cell's read-only state is decided from the tax cell together with the
                // GST cell.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iNewLine].Cells["DetailTax"],
                                grdDetail.Rows[iNewLine].Cells["DetailTGst"]); 
            }
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // Totals are calculated once, after every row has been added.
            CalculateTotal();

            return true; 
        }

        /// <summary>
        /// An empty sType loads every lookup. Each other name reloads just one list, and unknown
        /// names do nothing. For the header comboboxes, the selected value is saved before the
        /// reload and selected again afterwards, so refreshing does not clear the user's choice.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sTmp;
            switch (sType)
            {
                case "":
                    // The partner list is loaded with the "C" argument here and in the "BP"
                    // branch, so both paths produce the same list.
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    // The tax column is loaded with the "Output" argument here and in the "Tax"
                    // branch.
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                case "BP":
                    // A SelectedIndex of -1 means nothing is chosen, so the list is reloaded
                    // without saving or restoring a value.
                    if (cboBP.SelectedIndex != -1)
                    {
                        sTmp = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sTmp);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sTmp = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, sTmp);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sTmp = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, sTmp);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sTmp = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sTmp);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sTmp = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sTmp);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                // The grid-column lists are reloaded without saving and restoring any cell
                // selection.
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
        /// Returns false at the first failed check and true only when every check passes or the
        /// user accepts the credit-limit warning.
        /// </summary>
        protected override bool FormValidate()
        {
            // Returns whatever ShowMessage returns when no partner is selected.
            if (this.cboBP.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");

            // Hands over the setting name, table and column used for the reference check, together
            // with the current document number and its column.
            if (!JALRABEXUtility.allowSimilarRef("isDOCheckRef", "jalrabexDO", "sDORef", txtRef.Text, "sDONum", txtNum.Text))
                return false;

            // Validate exchange rate
            string sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // This value is read before checkExchangeRate, which receives the exchange textbox
            // itself. The two amount checks below therefore use the text as it stood at this
            // point.
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            if (!JALRABEXUtility.checkExchangeRate("DO", grdDetail, txtExchange, dtpDate.Value, sCurrCode))
                return false;

            // Check item amount difference
            if (!JALRABEXUtility.checkItemAmountDifference("DO", grdDetail, dtpDate.Value, sCurrCode, nExchange,
                chkInclusive.Checked))
                return false;

            // Check GST difference
            if (!JALRABEXUtility.checkGstDifference("DO", grdDetail, dtpDate.Value, sCurrCode, nExchange,
                chkInclusive.Checked))
                return false;

            // Runs after the amount and GST checks; a false result ends validation.
            if (!JALRABEXUtility.checkDefaultTax(grdDetail)) return false;

            // The credit-limit result is a soft stop: Yes continues to a successful validation and
            // No returns false.
            string sCustCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (!JALRABEXUtility.validateWithinCreditLimit(sCustCode, grdDetail, "",""))
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("The customer's credit limit has already exceed. Do you want to continue?", "Credit Limit"))
                return false;
            }
            // Reached only when every check passed, or when the user chose to continue past the
            // credit-limit warning.
            return true;
        }

    }
}
