/*
 * Loads a receipt/payment document into the form, rebuilds the form's pick lists, and checks the
 * entries before they are kept. FormShow loads BLdocu according to the show mode, copies its
 * header values into the controls, and then rebuilds the three detail grids from DtlList, DtlList2
 * and DtlList3. fillCombobox reloads one named list, or all of them, and keeps the user's current
 * choice where it can. FormValidate runs a fixed chain of checks and stops at the first one that
 * fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPV : JALRABEXFormBase, IFucDocuImportNew
    {
        #region Inherit JALRABEXFormBase Functions

        /// <summary>
        /// Only the loading step depends on the show mode; every mode then shares the same display
        /// code that follows. Normal mode goes through the RPDC cast, while log mode calls
        /// LoadByPK_Log on BLdocu directly. The method returns false only when import mode has no
        /// next document.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal:
                    ((RPDC)BLdocu).LoadByPK(CurrentId);
                    break;
                case JALRABEXFormBase.FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    break;
                case JALRABEXFormBase.FormShowTypeEnum.Import:
                    // When there is no further import for "PV", the method returns before any
                    // control is touched, so the form keeps whatever it was showing before.
                    if (!BLdocu.getNextImport("PV")) return false;
                    break;
            }

            // From here on the code reads only BLdocu, so it shows whatever the switch above
            // loaded, whichever mode was used.
            dtpDate.Text = ((RPDC)BLdocu).dtRPDate;

            // The bank flag is tested before the misc flag, so a document with both flags set
            // shows as bank. Trade is used when neither flag is set.
            if (((RPDC)BLdocu).isRPBank) radBank.Checked = true;
            else if (((RPDC)BLdocu).isRPMisc) radMisc.Checked = true;
            else radTrade.Checked = true;

            JALRABEXCombobox.SetSelectedValue(cboBP, ((RPDC)BLdocu).sBPCode);
            txtBP.Text = ((RPDC)BLdocu).sRPName;
            // The address list depends on the partner code, so it must be reloaded before the
            // stored location is selected. Selecting first would look for the location in the
            // previous partner's list.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, ((RPDC)BLdocu).sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, ((RPDC)BLdocu).sBPLocationCode);

            txtNum.Text = ((RPDC)BLdocu).sRPNum;
            txtRef.Text = ((RPDC)BLdocu).sRPRef;
            txtRef.BackColor = System.Drawing.Color.White;
            txtChqName.Text = ((RPDC)BLdocu).sRPChequeName;

            JALRABEXCombobox.SetSelectedValue(cboMode, ((RPDC)BLdocu).sRPMode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, ((RPDC)BLdocu).sCurrencyCode);
            // The format keeps up to six decimals and drops trailing zeros. For example, 1.35
            // shows as "1.35" and 1234.5 shows as "1,234.5".
            txtExchange.Text = ((RPDC)BLdocu).nRPExchange.ToString("#,##0.######");
            txtCharges.Text = JALRABEXUtility.convertAmountToCurrencyFormat(((RPDC)BLdocu).sCurrencyCode, ((RPDC)BLdocu).nRPCharges);
            // A company that is not GST registered gets a cleared tax box and an empty Tag,
            // whatever sLayoutCode holds. Otherwise the Tag stores the same code that is selected.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                JALRABEXCombobox.SetSelectedValue(cboTax, ((RPDC)BLdocu).sLayoutCode);
                cboTax.Tag = ((RPDC)BLdocu).sLayoutCode;
            }
            else
            {
                JALRABEXCombobox.NullValue(cboTax);
                cboTax.Tag = "";
            }
            
            txtRemark.Text = ((RPDC)BLdocu).sRPRemark;

            // The GL button and the last fillInfo argument both get the inverse of isPrintLH, so
            // the two stay in step.
            setGLbutton(!((RPDC)BLdocu).isPrintLH);
            ucDocuProperties.fillInfo(((RPDC)BLdocu).sLayoutCode, ((RPDC)BLdocu).isPrintLH, ((RPDC)BLdocu).sDocuTitle, ((RPDC)BLdocu).sDocuRef1, ((RPDC)BLdocu).sDocuRef2, ((RPDC)BLdocu).sDocuRef3, ((RPDC)BLdocu).sDocuRef4, ((RPDC)BLdocu).sDocuRef5, ((RPDC)BLdocu).sRPComment, !((RPDC)BLdocu).isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(((RPDC)BLdocu).dtInsert_dt, ((RPDC)BLdocu).sInsert_id, ((RPDC)BLdocu).dtLastUpdate_dt, ((RPDC)BLdocu).sLastUpdate_id);
            ucDocuProperties.setPostDate(((RPDC)BLdocu).dtPostDate);
            // Only Normal mode passes true here. Log and import displays pass false for the
            // attachment flag.
            ucDocuProperties.ucAttachment.ShowAttachment(((RPDC)BLdocu).sRPNum, FormShowType == JALRABEXFormBase.FormShowTypeEnum.Normal);
            ucPeppol1.LoadData(((RPDC)BLdocu).sPeppolData, false);

            // This runs after the transaction-type radio buttons and header fields have been set,
            // and before the grids are rebuilt.
            MiscellaneousTransaction();

            // The cheque layout list is built from the bank chart code of the mode that was just
            // selected at cboMode. Moving this above the mode selection would build the list from
            // the previous mode.
            string sBankCode = JALRABEXUtility.getBankChartCode(JALRABEXCombobox.GetSelectedValueString(cboMode));
            JALRABEXLoadCombo.loadCboChequeLayout(this, cboCheque, sBankCode);
            // The layout that gets selected is the bank's default from getChequeLayout; the
            // document itself stores no layout.
            JALRABEXCombobox.SetSelectedValue(cboCheque, JALRABEXUtility.getChequeLayout(sBankCode));

            chkAC.Checked = ((RPDC)BLdocu).isRPAC;
            chkBearer.Checked = ((RPDC)BLdocu).isRPBearer;
            chkRemark.Checked = ((RPDC)BLdocu).isRPRemark;

            // There are three number formats: document currency, company currency and company GST
            // currency. Each row of the first and third grids also formats its own amount in the
            // row's own currency.
            string docuformat = JALRABEXUtility.getDecimalFormat(((RPDC)BLdocu).sCurrencyCode);
            string amtformat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string gstformat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            // Row autosizing is switched off while rows are added and switched back on once they
            // are all in, so rows are not resized after every single Add.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // Rows is cleared first and Rows.Add appends one row on each pass, so grid row i
            // always matches list item i.
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                string currency = JALRABEXUtility.getDecimalFormat(((RPDtl1DC)BLdocu.DtlList[i]).sCurrencyCode);
                grdDetail.Rows.Add();
                grdDetail.Rows[i].Cells["DetailType"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlType;
                grdDetail.Rows[i].Cells["DetailAccountx"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sChartCode;
                grdDetail.Rows[i].Cells["DetailDocu"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlRef;
                grdDetail.Rows[i].Cells["DetailRef"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlRefNum;
                grdDetail.Rows[i].Cells["DetailJobCode"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sJobCode;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlDescription;
                grdDetail.Rows[i].Cells["DetailDocuTAmt"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlTAmt.ToString(currency);
                grdDetail.Rows[i].Cells["DetailDocuAAmt"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlAAmt.ToString(amtformat);
                grdDetail.Rows[i].Cells["DetailCurrency"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sCurrencyCode;
                // The exchange values go into the cell as raw decimals, unlike the amounts around
                // them, which are formatted strings.
                grdDetail.Rows[i].Cells["DetailExchange"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlExchange;
                grdDetail.Rows[i].Cells["DetailBExch"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlBExch;
                grdDetail.Rows[i].Cells["DetailPayTAmt"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlPayTAmt.ToString(docuformat);
                grdDetail.Rows[i].Cells["DetailPayAAmt"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlPayAAmt.ToString(amtformat);
            }
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            grdDetail2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail2.Rows.Clear();
            for (int i = 0; i < BLdocu.DtlList2.Count; i++)
            {
                grdDetail2.Rows.Add();
                // Combo cells are set through the helper by stored code rather than by writing
                // Value directly.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail2.Rows[i].Cells["DetailAccount"], ((RPDtl2DC)BLdocu.DtlList2[i]).sChartCode);
                grdDetail2.Rows[i].Cells["DetailDesc"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlDescription;
                // A date that formats to the same yyyy-MM-dd text as JALRABEXDate.NullDBDate is
                // shown as an empty cell. Any other date is shown in that same yyyy-MM-dd text.
                if (JALRABEXConvert.ToDateTime(((RPDtl2DC)BLdocu.DtlList2[i]).dtRPDtlDate).ToString("yyyy-MM-dd") == JALRABEXDate.NullDBDate) grdDetail2.Rows[i].Cells["DetailDate"].Value = "";
                else grdDetail2.Rows[i].Cells["DetailDate"].Value = JALRABEXConvert.ToDateTime(((RPDtl2DC)BLdocu.DtlList2[i]).dtRPDtlDate).ToString("yyyy-MM-dd");
                grdDetail2.Rows[i].Cells["DetailInvoice"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlInvoice;
                grdDetail2.Rows[i].Cells["DetailPermit"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlPermit;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail2.Rows[i].Cells["DetailJob"], ((RPDtl2DC)BLdocu.DtlList2[i]).sJobCode);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail2.Rows[i].Cells["DetailTax"], ((RPDtl2DC)BLdocu.DtlList2[i]).sTaxCode);
                grdDetail2.Rows[i].Cells["DetailTAmt"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlTAmt.ToString(docuformat);
                grdDetail2.Rows[i].Cells["DetailTGst"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlTGst.ToString(docuformat);
                grdDetail2.Rows[i].Cells["DetailTTotal"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlTTotal.ToString(docuformat);
                grdDetail2.Rows[i].Cells["DetailAAmt"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlAAmt.ToString(amtformat);
                grdDetail2.Rows[i].Cells["DetailAGst"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlAGst.ToString(amtformat);
                grdDetail2.Rows[i].Cells["DetailATotal"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlATotal.ToString(amtformat);
                grdDetail2.Rows[i].Cells["DetailLAmt"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlLAmt.ToString(gstformat);
                grdDetail2.Rows[i].Cells["DetailLGst"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlLGst.ToString(gstformat);
                grdDetail2.Rows[i].Cells["DetailLTotal"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlLTotal.ToString(gstformat);
                grdDetail2.Rows[i].Cells["DetailCompany"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlCompany;
                grdDetail2.Rows[i].Cells["DetailUEN"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlUEN;

                // This runs one lookup per row, checking whether the row's account has an entry in
                // the tax chart for the current company. Single quotes are doubled before the
                // values are placed in the SQL text, and string.Concat turns a null code into "".
                string strsql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + string.Concat(CurrentAccess.sCompanyCode).Replace("'", "''") + "' AND sChartCode = '" + string.Concat(((RPDtl2DC)BLdocu.DtlList2[i]).sChartCode).Replace("'", "''") + "'";
                DataTable dt = JALRABEXUtility.getDataTable(strsql, false);
                // If the account has a tax chart entry, the tax cell is locked; if it has none,
                // the cell is unlocked.
                if (dt.Rows.Count != 0) JALRABEXUtility.setGrdCellReadOnly(grdDetail2.Rows[i].Cells["DetailTax"], true);
                else JALRABEXUtility.setGrdCellReadOnly(grdDetail2.Rows[i].Cells["DetailTax"], false);
                // This runs after the lookup result has been applied, so it can change the
                // read-only state again based on the row's tax and GST cells.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail2.Rows[i].Cells["DetailTax"], grdDetail2.Rows[i].Cells["DetailTGst"]);
            }
            grdDetail2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            grdDetail3.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail3.Rows.Clear();
            for (int i = 0; i < BLdocu.DtlList3.Count; i++)
            {
                // The third grid follows the same pattern: the transaction amount uses the row's
                // own currency and the payment amount uses the document currency. Each row's
                // editable cells are then set through setGrd3CellReadOnly.
                string currency = JALRABEXUtility.getDecimalFormat(((RPDtl3DC)BLdocu.DtlList3[i]).sCurrencyCode);
                grdDetail3.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail3.Rows[i].Cells["Detail3Account"], ((RPDtl3DC)BLdocu.DtlList3[i]).sChartCode);
                grdDetail3.Rows[i].Cells["Detail3Desc"].Value = ((RPDtl3DC)BLdocu.DtlList3[i]).sRPDtlDescription;
                grdDetail3.Rows[i].Cells["Detail3Currency"].Value = ((RPDtl3DC)BLdocu.DtlList3[i]).sCurrencyCode;
                grdDetail3.Rows[i].Cells["Detail3Exchange"].Value = ((RPDtl3DC)BLdocu.DtlList3[i]).nRPDtlExchange;
                grdDetail3.Rows[i].Cells["Detail3TAmt"].Value = ((RPDtl3DC)BLdocu.DtlList3[i]).nRPDtlTAmt.ToString(currency);
                grdDetail3.Rows[i].Cells["Detail3AAmt"].Value = ((RPDtl3DC)BLdocu.DtlList3[i]).nRPDtlAAmt.ToString(amtformat);

                grdDetail3.Rows[i].Cells["Detail3PayTAmt"].Value = ((RPDtl3DC)BLdocu.DtlList3[i]).nRPDtlPayTAmt.ToString(docuformat);
                grdDetail3.Rows[i].Cells["Detail3PayAAmt"].Value = ((RPDtl3DC)BLdocu.DtlList3[i]).nRPDtlPayAAmt.ToString(amtformat);
                setGrd3CellReadOnly(grdDetail3.Rows[i]);
            }
            grdDetail3.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // These calls come after all three grids are filled. The mode-dependent parts are
            // refreshed from the stored mode, and CalculateTotal then sums the rows that were just
            // loaded.
            showBankCharges(((RPDC)BLdocu).sRPMode);
            enableChequeModule(((RPDC)BLdocu).sRPMode);
            CalculateTotal();

            return true;
        }

        /// <summary>
        /// sType chooses which list to reload, and "" reloads every list. For most of the named
        /// header boxes, the current value is read first, the list is reloaded, and the value is
        /// selected again. If nothing was selected, the list is just reloaded. The "Chart" and
        /// "Job" cases reload grid column sources and save no selection.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string s;

            switch (sType)
            {
                case "":
                    {
                        // These filter arguments must match the ones used in the single-list cases
                        // below, so that a refresh rebuilds the same list.
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                        JALRABEXLoadCombo.loadCboPayee(this, txtBP);
                        JALRABEXLoadCombo.loadCboMode(this, cboMode, "P");
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);

                        // The second grid's account column uses the "StdExcludeBank" chart list,
                        // while the third grid's account column uses the "Bank" list.
                        JALRABEXLoadCombo.loadCboChart(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail2.Columns["DetailAccount"]), "StdExcludeBank");
                        JALRABEXLoadCombo.loadCboTax(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail2.Columns["DetailTax"]), "Input");
                        JALRABEXLoadCombo.loadCboJob(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail2.Columns["DetailJob"]));

                        JALRABEXLoadCombo.loadCboChart(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail3.Columns["Detail3Account"]), "Bank");
                    }
                    break;

                // "Employee" and "Payee" both reload only the payee source of txtBP.
                case "Employee":
                case "Payee":
                    {
                        JALRABEXLoadCombo.loadCboPayee(this, txtBP);
                    }
                    break;

                // A partner refresh also reloads the payee source of txtBP, and then the partner
                // list itself, keeping the current choice.
                case "BP":
                    {
                        JALRABEXLoadCombo.loadCboPayee(this, txtBP);
                        if (cboBP.SelectedIndex != -1)
                        {
                            s = JALRABEXCombobox.GetSelectedValueString(cboBP);
                            JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                            JALRABEXCombobox.SetSelectedValue(cboBP, s);
                        }
                        else JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    }
                    break;

                case "Mode":
                    {
                        if (cboMode.SelectedIndex != -1)
                        {
                            s = JALRABEXCombobox.GetSelectedValueString(cboMode);
                            JALRABEXLoadCombo.loadCboMode(this, cboMode, "P");
                            JALRABEXCombobox.SetSelectedValue(cboMode, s);
                        }
                        else JALRABEXLoadCombo.loadCboMode(this, cboMode, "P");
                    }
                    break;

                case "Currency":
                    {
                        if (cboCurrency.SelectedIndex != -1)
                        {
                            s = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                            JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                            JALRABEXCombobox.SetSelectedValue(cboCurrency, s);
                        }
                        else JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    }
                    break;

                case "Terms":
                    {
                        if (cboTerms.SelectedIndex != -1)
                        {
                            s = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                            JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                            JALRABEXCombobox.SetSelectedValue(cboTerms, s);
                        }
                        else JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    }
                    break;

                case "ChequeLayout":
                    {
                        // The bank code comes from the mode that is currently selected. Changing
                        // the mode therefore changes which layouts the refreshed list offers.
                        string sBankCode = JALRABEXUtility.getBankChartCode(JALRABEXCombobox.GetSelectedValueString(cboMode));
                        if (cboCheque.SelectedIndex != -1)
                        {
                            s = JALRABEXCombobox.GetSelectedValueString(cboCheque);
                            JALRABEXLoadCombo.loadCboChequeLayout(this, cboCheque, sBankCode);
                            JALRABEXCombobox.SetSelectedValue(cboCheque, s);
                        }
                        else JALRABEXLoadCombo.loadCboChequeLayout(this, cboCheque, sBankCode);
                    }
                    break;

                case "Chart":
                    {
                        JALRABEXLoadCombo.loadCboChart(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail2.Columns["DetailAccount"]), "StdExcludeBank");
                        JALRABEXLoadCombo.loadCboChart(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail3.Columns["Detail3Account"]), "Bank");
                    }
                    break;

                // A tax refresh reloads both the header tax box ("Exempt" filter) and the second
                // grid's tax column ("Input" filter).
                case "Tax":
                    {
                        if (cboTax.SelectedIndex != -1)
                        {
                            s = JALRABEXCombobox.GetSelectedValueString(cboTax);
                            JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                            JALRABEXCombobox.SetSelectedValue(cboTax, s);
                        }
                        else JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");

                        JALRABEXLoadCombo.loadCboTax(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail2.Columns["DetailTax"]), "Input");
                    }
                    break;

                case "Job":
                    {
                        JALRABEXLoadCombo.loadCboJob(this, ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail2.Columns["DetailJob"]));
                    }
                    break;
            }
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure ends validation with false. The
        /// remaining checks do not run, so the user sees only one message at a time.
        /// </summary>
        protected override bool FormValidate()
        {
            // A partner is required only for trade documents. On failure, the method returns
            // whatever ShowMessage returns.
            if ((radTrade.Checked) && cboBP.SelectedIndex == -1) return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            else if (!JALRABEXUtility.allowSimilarRef("isPVCheckRef", "jalrabexRP", "sRPRef", txtRef.Text, "sRPNum", txtNum.Text)) return false;
            else
            {
                #region check same document currency must same exchange rate
                // The header currency and exchange rate are captured once here, and only the GST
                // difference check uses them.
                string reccurency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                decimal recexchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
                // The first two grids are checked against the header exchange box and currency on
                // the document date. The third grid is then checked on its own using only the
                // date.
                if (!JALRABEXUtility.checkExchangeRate(grdDetail, grdDetail2, txtExchange, JALRABEXCombobox.GetSelectedValueString(cboCurrency), dtpDate.Value)) return false;
                else if (!JALRABEXUtility.checkExchangeRate(grdDetail3, dtpDate.Value)) return false;
                else if (!JALRABEXUtility.checkGstDifference("PV", grdDetail2, dtpDate.Value, reccurency, recexchange, false)) return false;
                #endregion
                else
                {
                    #region check account
                    string sAccount;
                    // Every bank account row in the second grid must use the document currency;
                    // rows with non-bank accounts are not checked. For example, a document in USD
                    // with a bank account row whose chart currency is SGD stops here with
                    // "Different Bank Currency".
                    foreach (DataGridViewRow dr in grdDetail2.Rows)
                    {
                        // The new-row placeholder at the bottom of the grid holds no user data, so
                        // it is skipped.
                        if (dr.IsNewRow) continue;
                        sAccount = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailAccount"]);
                        if (JALRABEXUtility.isChartBank(sAccount))
                        {
                            if (JALRABEXUtility.getChartCurrency(sAccount) != JALRABEXCombobox.GetSelectedValueString(cboCurrency))
                            {
                                JALRABEXMessageBox.Show("Different Bank Currency");
                                return false;
                            }
                        }
                    }
                    #endregion

                    #region check missing document
                    // Every real row in the first grid needs a document value. string.Concat turns
                    // null into "", so a null cell and an empty cell both fail.
                    foreach (DataGridViewRow dr in grdDetail.Rows)
                    {
                        if (dr.IsNewRow) continue;
                        if (string.Concat(dr.Cells["DetailDocu"].Value) == "")
                        {
                            // The message uses 1-based numbering, so the row at Index 0 is
                            // reported as "Row 1".
                            JALRABEXMessageBox.Show("Missing Document at Row " + (dr.Index + 1).ToString());
                            return false;
                        }
                    }
                    #endregion
                    
                    // The method reaches true only after every earlier check has passed.
                    return true;
                }
            }
        }

        #endregion
    }
}
