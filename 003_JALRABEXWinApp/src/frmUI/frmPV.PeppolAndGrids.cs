/*
 * Handles the detail grids and related actions of the frmPV form: it builds a PEPPOL XML file from
 * the saved record and its second-level detail rows, checks tax codes, recalculates amounts as
 * cells in three detail grids are edited, and keeps running totals. Two form flags coordinate the
 * grid handlers: grdDetail_CellValueChanged sets FormValueChange to Yes, each end-edit handler
 * does work only when it is Yes, and FormDisplay is Yes while handlers write cells themselves so
 * that nested events return early. Each edit path ends in CalculateTotal, which also calls
 * CheckDetailContainImport to lock or unlock the partner and payment mode combos. The toolbar
 * buttons pass line insert, delete and move requests to whichever grid's tab is selected.
 */
#region Import Namespace
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Data;
using JALRABEX.BusinessLayer;
using System.Data.SqlClient;
#endregion

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPV : JALRABEX.WinApp.JALRABEXFormBase , IFucDocuImportNew
    {
        /// <summary>
        /// Reloads the record for CurrentId instead of reading the form, so only saved data reaches
        /// the file. It returns true only when every check passes and CreateXML does not throw.
        /// Each failure after the isRPMisc check shows a message box.
        /// </summary>
        private bool CreatePeppolXml(bool isC5,string uuid)
        {
            RP BLRP = new RP(CurrentAccess.cnPublic);
            BLRP.LoadByPK(CurrentId);

            // A record that is not flagged isRPMisc returns false without any message. Callers
            // cannot tell this case apart from the other failures.
            if (BLRP.isRPMisc == false)
            {
                return false;
            }

            List<RPDtl2> ListRPDtl2 = new List<RPDtl2>();

            // The detail reader is filtered by the foreign key to the header, using its record
            // number and company code. It is sorted by the iRPDtl_id column so that lines keep
            // their entry order in the file.
            RPDtl2 oRPDt2 = new RPDtl2(CurrentAccess.cnPublic);
            oRPDt2.sRPNum = BLRP.sRPNum;
            oRPDt2.sCompanyCode = BLRP.sCompanyCode;
            oRPDt2.WhereFilter = RPDtl2.WhereFilters.FK_jalrabexRPDtl2_jalrabexRP;
            oRPDt2.OrderByFilter = RPDtl2.OrderByFilters.None;
            oRPDt2.VALNOLIAOrderByCustom = "iRPDtl_id";
            oRPDt2.Open(false);

            // oRPDt2 is one reader object that each Read repositions onto the next row. Each row's
            // values must therefore be copied into a fresh RPDtl2. Adding oRPDt2 itself would put
            // the same reference in the list many times, and every entry would show the last row.
            while (oRPDt2.Read())
            {
                RPDtl2 obj = new RPDtl2();

                Type objType = typeof(RPDtl2);

                // Copies every public property that has a setter from the reader into the new
                // object. Properties without a setter are skipped, because SetValue would throw on
                // them.
                foreach (System.Reflection.PropertyInfo prop in objType.GetProperties())
                {
                    if (prop.CanWrite)
                    {
                        System.Reflection.PropertyInfo p = objType.GetProperty(prop.Name);
                        p.SetValue(obj, prop.GetValue(oRPDt2, null), null);
                    }
                }

                // Public fields are copied as well, so values held in fields rather than
                // properties are carried into the list too.
                foreach (System.Reflection.FieldInfo field in objType.GetFields())
                {
                    System.Reflection.FieldInfo f = objType.GetField(field.Name);
                    f.SetValue(obj, field.GetValue(oRPDt2));
                }

                ListRPDtl2.Add(obj);
            }

            // The company is looked up by the session's company code, not by BLRP.sCompanyCode.
            // Its GST number and other details feed the checks and the XML writer.
            Company BLCompany = new Company(CurrentAccess.cnPublic);
            BLCompany.sCompanyCode = CurrentAccess.sCompanyCode;
            BLCompany.WhereFilter = Company.WhereFilters.sCompanyCode;
            BLCompany.Open(false);
            BLCompany.Read();

            string sRefFile = "";

            string peppoluuid = "";

            // An empty PEPPOL id and any exception while loading the setting lead to the same
            // message. Either way the method returns false before any file work starts.
            try
            {
                JALRABEXPeppolSetting oXml = new JALRABEXPeppolSetting();
                oXml.Load();
                peppoluuid = oXml.PeppolId;
                if (peppoluuid == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch (Exception)
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }

            // The GST registration number is required only when the current company is flagged as
            // GST registered.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (BLCompany.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }
            }

            if (BLRP.sRPNum == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Invoice Reference cannot be blank.");
                return false;
            }
            else
            {
                // The writer is given the invoice setting from CurrentAccess, the header, the
                // copied detail list, sRefFile and the PEPPOL id. Any exception from CreateXML is
                // turned into a message and a false result.
                OCACC5_PaymenyVoucher oC5 = new OCACC5_PaymenyVoucher(BLCompany);

                try
                {
                    oC5.CreateXML(JALRABEX.Utility.CurrentAccess.sPeppolInvoice, BLRP, ListRPDtl2, sRefFile, peppoluuid);
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gathers the tax code of every row in BLdocu.DtlList2, keeping order and duplicates. It
        /// checks them together with the company registration number and the record date, and
        /// returns the result of ValidateGSTC5 unchanged.
        /// </summary>
        private bool CheckC5Valid()
        {
            List<string> listCode = new List<string>();

            foreach (RPDtl2 oDtl2 in BLdocu.DtlList2)
            {
                listCode.Add(oDtl2.sTaxCode);
            }

            if (JALRABEXUtility.ValidateGSTC5("", CurrentAccess.sCompanyRegNum, JALRABEXConvert.ToDateTime(BLdocu.dtRPDate), listCode.ToArray()) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cell writes made while FormDisplay is Yes do not mark the form as changed. Any other
        /// change sets FormValueChange to Yes, which the end-edit handlers need before they
        /// recalculate.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
            {
                //Display Mode
                return;
            }

            //Mark from 'No' to 'Yes'
            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Totals are recomputed after a removal so the subtotal and total drop the removed
        /// amounts. CheckDetailContainImport then runs and can re-enable cboBP and cboMode.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }

        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell without changing it does not recalculate, because FormValueChange is
            // still No.
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No )
            {
                //Display Mode or No Value Change, oi u think quit earlier
                return;
            }

            //Check Last Row
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
            {
                // On the grid's new-row placeholder, the current cell is flagged dirty so the grid
                // treats the edit as an uncommitted change to that row.
                grdDetail.NotifyCurrentCellDirty(true);
            }

            string sAccountCurrency = cboCurrency.GetSelectedValueString();
            decimal dExchangeRate   = JALRABEXConvert.ToDecimal(txtExchange.Text);
            
            string sColumn = grdDetail.Columns[e.ColumnIndex].Name;
            // FormDisplay is set to Yes before any calculation writes cells. The value-changed
            // events those writes raise then do not set FormValueChange again, and a re-entrant
            // end-edit returns at once.
            DataGridViewRow oRow = grdDetail.Rows[e.RowIndex];

            //Display Mode
            FormDisplay = FormDisplayEnum.Yes;

            //check using which cell, so can calculation
            switch (sColumn)
            {
                // The document account amount is recomputed from getDocumentAAmount using type
                // "PV", the voucher number, the selected partner and the date. It is formatted in
                // company currency before the T then A calculation runs.
                case "DetailDocuTAmt": //Account Amount
                    //Documentaion Back Amount
                    oRow.Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXUtility.getDocumentAAmount(oRow, "PV", txtNum.Text, cboBP.GetSelectedValueString(), dtpDate.Value));

                    //Need to Calculate TAmt First
                    JALRABEXUtility.calculateVoucher2T(oRow, sAccountCurrency);
                    JALRABEXUtility.calculateVoucherA(oRow, sAccountCurrency, dExchangeRate, dtpDate.Value);
                    break;
                // An exchange rate edit reruns the same T then A chain as a document amount edit,
                // but leaves DetailDocuAAmt alone.
                case "DetailBExch":
                    //Exchhange changed, need to calculate the Amt base on TAmt
                    JALRABEXUtility.calculateVoucher2T(oRow, sAccountCurrency);
                    JALRABEXUtility.calculateVoucherA(oRow, sAccountCurrency, dExchangeRate, dtpDate.Value);
                    break;
                // A pay amount edit only recomputes the account-side values. Columns not listed
                // here skip recalculation, but totals are still refreshed below.
                case "DetailPayTAmt"://Pay Amount
                    JALRABEXUtility.calculateVoucherA(oRow, sAccountCurrency, dExchangeRate, dtpDate.Value);
                    break;
            }

            CalculateTotal();

            //reset
            FormValueChange = FormValueChangeEnum.No;
            // Both flags go back to No, so the next user edit starts the changed-then-end-edit
            // cycle again.
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// DetailPayTAmt can be edited only when the entered row's currency differs from the header
        /// currency. An empty cell becomes "" through the string concatenation. ReadOnly is set on
        /// the whole column, so the setting follows whichever row was entered last.
        /// </summary>
        private void grdDetail_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            string[] sCurrency = new string[] 
            { 
                 grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"].Value + "",
                 cboCurrency.GetSelectedValueString()
            };

            if (sCurrency[0] == sCurrency[1])
                grdDetail.Columns["DetailPayTAmt"].ReadOnly = true;
            else
                grdDetail.Columns["DetailPayTAmt"].ReadOnly = false;
        }

        /// <summary>
        /// This is the same guarded pattern as grdDetail_CellEndEdit, applied to the account and
        /// tax lines of the second grid.
        /// </summary>
        private void grdDetail2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
            {
                //Display Mode or No Value Change, oi u think quit earlier
                return;
            }

            //Check Last Row
            if (grdDetail2.Rows[e.RowIndex].IsNewRow)
            {
                grdDetail2.NotifyCurrentCellDirty(true);
            }

            string sAccountCurrency = cboCurrency.GetSelectedValueString();
            decimal dExchangeRate   = JALRABEXConvert.ToDecimal(txtExchange.Text);

            string sColumn = grdDetail2.Columns[e.ColumnIndex].Name;
            DataGridViewRow oRow = grdDetail2.Rows[e.RowIndex];

            //Display Mode
            FormDisplay = FormDisplayEnum.Yes;

            //check using which cell, so can calculation
            switch (sColumn)
            {
                // Choosing an account tries to default the tax code from the tax chart. When a
                // code is found it is set, the T, A and L amounts are recalculated, and the tax
                // cell is locked. When none is found, the tax cell is unlocked and the amounts are
                // left as they were.
                case "DetailAccount":
                    string sAccount = ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)oRow.Cells["DetailAccount"]).GetSelectedValueString();
                    // The tax code comes from the first matching row of jalrabexTaxChart for this
                    // company and account. Single quotes in both values are doubled inside the
                    // literals.
                    string sSql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sChartCode = '" + (sAccount + "").Replace("'", "''") + "'";
                    DataTable _dt = JALRABEXUtility.getDataTable(sSql, false);

                    if (_dt.Rows.Count > 0)
                    {
                        ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)oRow.Cells["DetailTax"]).SetSelectedValue(_dt.Rows[0][0] + "");
                        JALRABEXUtility.calculateDetail2T(oRow, sAccountCurrency);
                        JALRABEXUtility.calculateDetail2A(oRow, sAccountCurrency, dExchangeRate, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(oRow, sAccountCurrency, dtpDate.Value);

                        JALRABEXUtility.setGrdCellReadOnly(oRow.Cells["DetailTax"], true);
                    }
                    else
                        JALRABEXUtility.setGrdCellReadOnly(oRow.Cells["DetailTax"], false);
                    break;
                // A transaction amount edit runs the full chain: T first, then A from the header
                // exchange rate, then L. The tax change case below uses the same order.
                case "DetailTAmt": //Account Amount
                    JALRABEXUtility.calculateDetail2T(oRow, sAccountCurrency);
                    JALRABEXUtility.calculateDetail2A(oRow, sAccountCurrency, dExchangeRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(oRow, sAccountCurrency, dtpDate.Value);
                    break;
                case "DetailTax":
                    JALRABEXUtility.calculateDetail2T(oRow, sAccountCurrency);
                    JALRABEXUtility.calculateDetail2A(oRow, sAccountCurrency, dExchangeRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(oRow, sAccountCurrency, dtpDate.Value);
                    break;
                // A GST edit starts the chain with calculateDetail2TGst instead of
                // calculateDetail2T, then continues with the same A and L steps.
                case "DetailTGst":
                    JALRABEXUtility.calculateDetail2TGst(oRow, sAccountCurrency);
                    JALRABEXUtility.calculateDetail2A(oRow, sAccountCurrency, dExchangeRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(oRow, sAccountCurrency, dtpDate.Value);
                    break;
                // A manual edit of the account amount skips the T step. calculateDetailAManual
                // handles the edited row, and then L is recalculated from it.
                case "DetailAAmt":
                    JALRABEXUtility.calculateDetailAManual(oRow);
                    JALRABEXUtility.calculateDetailL(oRow, sAccountCurrency, dtpDate.Value);
                    break;
                case "DetailAGst":
                    JALRABEXUtility.calculateDetailAManual(oRow);
                    JALRABEXUtility.calculateDetailL(oRow, sAccountCurrency, dtpDate.Value);
                    break;
                // Both L columns are formatted in the company GST currency. This is the only case
                // that works back toward A through calculateDetailABack, and the T values are not
                // touched.
                case "DetailLAmt":
                case "DetailLGst":
                    JALRABEXUtility.formatDetailCell(oRow.Cells[sColumn], CurrentAccess.sCompanyGstCurrency);
                    JALRABEXUtility.calculateDetailLManual(oRow);
                    JALRABEXUtility.calculateDetailABack(oRow);
                    break;
            }

            // After any column edit, including ones not in the switch, the read-only state of the
            // three GST cells is re-derived from the current tax cell.
            JALRABEXUtility.setGrdTaxCellReadOnly(oRow.Cells["DetailTax"], oRow.Cells["DetailTGst"]);
            JALRABEXUtility.setGrdTaxCellReadOnly(oRow.Cells["DetailTax"], oRow.Cells["DetailAGst"]);
            JALRABEXUtility.setGrdTaxCellReadOnly(oRow.Cells["DetailTax"], oRow.Cells["DetailLGst"]);

            CalculateTotal();

            //reset
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Rows added while FormDisplay is Yes, for example while a record is loading, are left as
        /// they are.
        /// </summary>
        private void grdDetail2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
            {
                //Display Mode
                return;
            }

            //Null Exception
            int index = 0;
            // The current row is used when there is one. Otherwise the index comes from the event,
            // so a grid with no current row does not cause a null reference.
            if (grdDetail2.CurrentRow == null)
                index = e.RowIndex;
            else
                index = grdDetail2.CurrentRow.Index;

            //put previous row value to current row
            if (index > 0) JALRABEXUtility.CopyGrdCell(grdDetail2.Rows[index], grdDetail2.Rows[index - 1], new string[] { "DetailTax" });
            // The line date defaults to the header date, stored as text in yyyy-MM-dd form.
            grdDetail2.Rows[index].Cells["DetailDate"].Value = dtpDate.Value.ToString("yyyy-MM-dd");

            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail2.Rows[index].Cells["DetailTax"], grdDetail2.Rows[e.RowIndex].Cells["DetailTGst"]);
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail2.Rows[index].Cells["DetailTax"], grdDetail2.Rows[e.RowIndex].Cells["DetailAGst"]);
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail2.Rows[index].Cells["DetailTax"], grdDetail2.Rows[e.RowIndex].Cells["DetailLGst"]);

        }

        /// <summary>
        /// This guarded pattern recalculates the third grid, where each row can carry its own
        /// currency and exchange rate as well as pay amounts in the header currency.
        /// </summary>
        private void grdDetail3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
            {
                //Display Mode or No Value Change, oi u think quit earlier
                return;
            }

            //Check Last Row
            if (grdDetail3.Rows[e.RowIndex].IsNewRow)
            {
                grdDetail3.NotifyCurrentCellDirty(true);
            }

            string sColumn = grdDetail3.Columns[e.ColumnIndex].Name;
            DataGridViewRow oRow = grdDetail3.Rows[e.RowIndex];

            //Display Mode
            FormDisplay = FormDisplayEnum.Yes;

            //check Account Changed fist
            if (sColumn == "Detail3Account")
            {
                // An account change first resolves the row currency from the chart. The switch
                // below then reads the new currency rather than the old one.
                oRow.Cells["Detail3Currency"].Value = JALRABEXUtility.getChartCurrency(((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)oRow.Cells["Detail3Account"]).GetSelectedValueString());
            }

            string sCurrency = cboCurrency.GetSelectedValueString();
            string sRowCurrency = oRow.Cells["Detail3Currency"].Value + "";
            decimal dExchangeRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            switch (sColumn)
            {
                #region Account
                // Row rate rules: a row in company currency gets rate 1, locked; a row in the
                // header currency gets the header rate, locked. Any other currency gets the rate
                // for the voucher date, formatted to at most six decimals and left editable. For
                // example, with an SGD company, a USD header and a EUR row, the EUR rate is looked
                // up and can be changed.
                case "Detail3Account":
                    if (sRowCurrency == CurrentAccess.sCompanyCurrency)
                    {
                        //set to read only
                        oRow.Cells["Detail3Exchange"].Value = 1;
                        JALRABEXUtility.setGrdCellReadOnly(oRow.Cells["Detail3Exchange"], true);
                    }
                    else if (sRowCurrency == sCurrency)
                    {
                        oRow.Cells["Detail3Exchange"].Value = dExchangeRate;
                        JALRABEXUtility.setGrdCellReadOnly(oRow.Cells["Detail3Exchange"], true);
                    }
                    else
                    { 
                        oRow.Cells["Detail3Exchange"].Value = JALRABEXUtility.getExchangeRate(sRowCurrency, dtpDate.Value).ToString("#,##0.######");
                        JALRABEXUtility.setGrdCellReadOnly(oRow.Cells["Detail3Exchange"], false);
                    }

                    // When the row currency matches the header, the row amounts mirror the pay
                    // amounts. A company-currency row takes A equal to T. Otherwise A is converted
                    // from T using the row's own rate.
                    if (sRowCurrency == sCurrency)
                    {
                        oRow.Cells["Detail3TAmt"].Value = oRow.Cells["Detail3PayTAmt"].Value;
                        oRow.Cells["Detail3AAmt"].Value = oRow.Cells["Detail3PayAAmt"].Value;
                    }
                    else if (sRowCurrency == CurrentAccess.sCompanyCurrency)
                    {
                        oRow.Cells["Detail3AAmt"].Value = oRow.Cells["Detail3TAmt"].Value;
                    }
                    else
                    {
                        oRow.Cells["Detail3AAmt"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sRowCurrency, dtpDate.Value, JALRABEXConvert.ToDecimal(oRow.Cells["Detail3Exchange"].Value), JALRABEXConvert.ToDecimal(oRow.Cells["Detail3TAmt"].Value));
                        JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3AAmt"], CurrentAccess.sCompanyCurrency);
                    }
                    break;
                #endregion
                #region Pay T Amount
                // The pay amount is in the header currency. Its account-side value is copied as-is
                // when the header is in company currency and is converted with the header rate
                // otherwise. Row T and A follow the pay amounts only when the row currency matches
                // the header.
                case "Detail3PayTAmt":
                    //format sCompanyCurrency
                    JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3PayTAmt"], sCurrency);

                    //check same currency        
                    if (sCurrency == CurrentAccess.sCompanyCurrency)
                    {
                        oRow.Cells["Detail3PayAAmt"].Value = oRow.Cells["Detail3PayTAmt"].Value;
                    }
                    else
                    {
                        oRow.Cells["Detail3PayAAmt"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, dtpDate.Value, dExchangeRate, JALRABEXConvert.ToDecimal(oRow.Cells["Detail3PayTAmt"].Value));
                        JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3PayAAmt"], CurrentAccess.sCompanyCurrency);
                    }

                    if (sRowCurrency == sCurrency)
                    {
                        oRow.Cells["Detail3TAmt"].Value = oRow.Cells["Detail3PayTAmt"].Value;
                        oRow.Cells["Detail3AAmt"].Value = oRow.Cells["Detail3PayAAmt"].Value;
                    }
                    break;
                #endregion
                #region Pay A Amount
                // A manual account-side pay amount is copied into Detail3AAmt only for rows in the
                // header currency. Other rows keep their own converted amount.
                case "Detail3PayAAmt":
                    JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3PayAAmt"], CurrentAccess.sCompanyCurrency);

                    if (sRowCurrency == sCurrency)
                        oRow.Cells["Detail3AAmt"].Value = oRow.Cells["Detail3PayAAmt"].Value;
                    break;
                #endregion
                #region Exchhange
                // After a rate edit, A is recomputed from T with the new row rate. A
                // company-currency row simply copies T.
                case "Detail3Exchange":
                    //if row currency is company currency, account amount equals transaction amount
                    if (sRowCurrency == CurrentAccess.sCompanyCurrency)
                    {
                        oRow.Cells["Detail3AAmt"].Value = oRow.Cells["Detail3TAmt"].Value;
                    }
                    else
                    {
                        oRow.Cells["Detail3AAmt"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sRowCurrency, dtpDate.Value, JALRABEXConvert.ToDecimal(oRow.Cells["Detail3Exchange"].Value), JALRABEXConvert.ToDecimal(oRow.Cells["Detail3TAmt"].Value));
                        JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3AAmt"], CurrentAccess.sCompanyCurrency);
                    }
                    break;
                #endregion
                #region T Amount
                // T is formatted in the row's currency. A is then copied for company-currency
                // rows, or converted with the row rate for other currencies.
                case "Detail3TAmt":
                    //format sCompanyCurrency
                    JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3TAmt"], sRowCurrency);

                    //check same currency        
                    if (sRowCurrency == CurrentAccess.sCompanyCurrency)
                    {
                        oRow.Cells["Detail3AAmt"].Value = oRow.Cells["Detail3TAmt"].Value;
                    }
                    else
                    {
                        oRow.Cells["Detail3AAmt"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sRowCurrency, dtpDate.Value, JALRABEXConvert.ToDecimal(oRow.Cells["Detail3Exchange"].Value), JALRABEXConvert.ToDecimal(oRow.Cells["Detail3TAmt"].Value));
                        JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3AAmt"], CurrentAccess.sCompanyCurrency);
                    }
                    break;
                #endregion
                #region A Amount
                // A manual account amount is only reformatted and not pushed back into T.
                case "Detail3AAmt":
                    JALRABEXUtility.formatDetailCell(oRow.Cells["Detail3AAmt"], CurrentAccess.sCompanyCurrency);
                    break;
                #endregion
            }

            // The third grid's cell locks are refreshed before totals, so the row's editable cells
            // match the values just written.
            setGrd3CellReadOnly(oRow);
            CalculateTotal();

            //reset
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        private void grdDetail3_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // In display mode the handler returns at once, so rows added while loading a record
            // are not touched.
            if (FormDisplay == FormDisplayEnum.Yes)
            {
                //Display Mode
                return;
            }

            //Null Exception
            int index = 0;
            if (grdDetail3.CurrentRow == null)
                index = e.RowIndex;
            else
                index = grdDetail3.CurrentRow.Index;
        }

        /// <summary>
        /// The selected tab's name decides which grid gets the new line. Any tab other than pg1,
        /// pg2 or pg3 does nothing, and the three buttons below follow the same rule.
        /// </summary>
        private void btnInsertLine_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.InsertLine();
                    break;
                case "pg2":
                    grdDetail2.InsertLine();
                    break;
                case "pg3":
                    grdDetail3.InsertLine();
                    break;
            }
        }

        /// <summary>
        /// Deletes the line in the grid on the selected tab. In the first grid, its RowsRemoved
        /// handler then refreshes the totals.
        /// </summary>
        private void btnDeleteLine_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.DeleteLine();
                    break;
                case "pg2":
                    grdDetail2.DeleteLine();
                    break;
                case "pg3":
                    grdDetail3.DeleteLine();
                    break;
            }
        }

        /// <summary>
        /// Moves the current line up within the grid on the selected tab.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.moveRowUp();
                    break;
                case "pg2":
                    grdDetail2.moveRowUp();
                    break;
                case "pg3":
                    grdDetail3.moveRowUp();
                    break;
            }
        }

        /// <summary>
        /// Moves the current line down within the grid on the selected tab.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.moveRowDown();
                    break;
                case "pg2":
                    grdDetail2.moveRowDown();
                    break;
                case "pg3":
                    grdDetail3.moveRowDown();
                    break;
            }
        }

        /// <summary>
        /// Adds an "AO" line to the first grid from the advance/overpayment dialog. A business
        /// partner must be selected, and a cancelled dialog or an empty document number adds
        /// nothing.
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            if (cboBP.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("Business Partner Not Selected");
                return;
            }

            string sCurrency = cboCurrency.GetSelectedValueString();

            frmAdvanceOverPaymentDialog frm = new frmAdvanceOverPaymentDialog(dtpDate.Value, sCurrency, txtExchange.Text);

            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            //No Data
            if (frm.sDocument == "")
                return;

            // Rows.Add returns the index of the new row. Its document amounts start at zero, and
            // its currency, exchange rate and job come from the dialog.
            int iRow = grdDetail.Rows.Add();
            grdDetail.Rows[iRow].Cells["DetailType"].Value = "AO";
            grdDetail.Rows[iRow].Cells["DetailAccountx"].Value = "";
            grdDetail.Rows[iRow].Cells["DetailDocu"].Value = frm.sDocument;
            grdDetail.Rows[iRow].Cells["DetailRef"].Value = frm.sReference;
            grdDetail.Rows[iRow].Cells["DetailDocuTAmt"].Value = "0";
            grdDetail.Rows[iRow].Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, 0);
            grdDetail.Rows[iRow].Cells["DetailCurrency"].Value = frm.sCurrency;
            grdDetail.Rows[iRow].Cells["DetailExchange"].Value = frm.sExchange;
            grdDetail.Rows[iRow].Cells["DetailJobCode"].Value = frm.sJob;


            decimal dExchangeRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // This uses calculateVoucherT, not the calculateVoucher2T used in the end-edit path,
            // followed by the account-side calculation with the header rate.
            JALRABEXUtility.calculateVoucherT(grdDetail.Rows[iRow], sCurrency);
            JALRABEXUtility.calculateVoucherA(grdDetail.Rows[iRow], sCurrency, dExchangeRate, dtpDate.Value);

            // The refresh also runs CheckDetailContainImport, which disables cboMode now that an
            // "AO" line exists.
            CalculateTotal();
        }

        /// <summary>
        /// Unrounded cell values are summed and only the three results are rounded, using the
        /// decimal places and format of the header currency. New-row placeholders are skipped. For
        /// example, first-grid pay amounts of 100 and 50, a second-grid line total of 20 and a
        /// third-grid pay amount of 30 give txtSub1 150, txtSub2 50 and txtTotal 200.
        /// </summary>
        private void CalculateTotal()
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            int iPlaces = JALRABEXUtility.getDecimalPlace(sCurrency);
            string sDecimal = JALRABEXUtility.getDecimalFormat(sCurrency);

            decimal dTotal = 0;
            decimal dSubTotal = 0;

            foreach (DataGridViewRow row in grdDetail.Rows)
            {
                if (row.IsNewRow == true) continue;

                dTotal += JALRABEXConvert.ToDecimal(row.Cells["DetailPayTAmt"].Value);
                dSubTotal += JALRABEXConvert.ToDecimal(row.Cells["DetailPayTAmt"].Value);
            }

            //to due with decimal places
            txtSub1.Text = JALRABEXMath.Round(dSubTotal, iPlaces).ToString(sDecimal);

            // The running subtotal is reset here so txtSub2 covers only the second and third
            // grids, while dTotal keeps accumulating across all three.
            dSubTotal = 0;

            foreach (DataGridViewRow row in grdDetail2.Rows)
            {
                if (row.IsNewRow == true) continue;

                dTotal += JALRABEXConvert.ToDecimal(row.Cells["DetailTTotal"].Value);
                dSubTotal += JALRABEXConvert.ToDecimal(row.Cells["DetailTTotal"].Value);
            }

            foreach (DataGridViewRow row in grdDetail3.Rows)
            {
                if (row.IsNewRow == true) continue;

                dTotal += JALRABEXConvert.ToDecimal(row.Cells["Detail3PayTAmt"].Value);
                dSubTotal += JALRABEXConvert.ToDecimal(row.Cells["Detail3PayTAmt"].Value);
            }

            //to due with decimal places
            txtSub2.Text = JALRABEXMath.Round(dSubTotal, iPlaces).ToString(sDecimal);


            //to due with decimal places
            txtTotal.Text = JALRABEXMath.Round(dTotal, iPlaces).ToString(sDecimal);

            CheckDetailContainImport();
        }

        /// <summary>
        /// Rows.Count counts every row of grdDetail, so unlike the totals this check does not skip
        /// a new-row placeholder. The partner combo unlocks only when the count is zero.
        /// </summary>
        private void CheckDetailContainImport()
        {
            //Enable or disable cboBP
            if (grdDetail.Rows.Count > 0)
                cboBP.Enabled = false;
            else
                cboBP.Enabled = true;

            //Enable or disable Payment Mode
            bool isClose = true;

            // A single "AO" line is enough to disable the payment mode combo. It is enabled again
            // only when no "AO" lines remain.
            foreach (DataGridViewRow row in grdDetail.Rows)
            {
                if ((row.Cells["DetailType"].Value + "") == "AO")
                {
                    isClose = false;
                    break;
                }
            }

            cboMode.Enabled = isClose;


            
        }

        /// <summary>
        /// Reloads the address list for the newly selected partner. The default location is applied
        /// only outside display mode, so a loaded record keeps its stored address. The cheque name
        /// is always overwritten with the partner's name.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, cboBP.GetSelectedValueString());

            if (FormDisplay != FormDisplayEnum.Yes)
                JALRABEXUtility.getBPDefaultLocation(cboAddress, cboBP.GetSelectedValueString(), false);

            txtChqName.Text = JALRABEXUtility.getBPName(cboBP.GetSelectedValueString());

        }
    }
}
