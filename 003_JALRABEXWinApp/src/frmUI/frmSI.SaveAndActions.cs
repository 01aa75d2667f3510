/*
 * Copies the sales-invoice screen into the BLdocu business object and runs the save, cancel,
 * un-void, print and email actions for it. FormMoveToDataClass fills BLdocu's header and detail
 * list from the controls and grid. ItemInsert and ItemUpdate then check the date period and take a
 * database token. They run the transactional call, link attachments to sSINum, release the token
 * and set LastId before handing back to the base class. The insert, update, cancel and un-void
 * actions all release the token and reset BLdocu's connection when an exception occurs, while
 * print and email reload the record by CurrentId instead of using BLdocu.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.Utility.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSI : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        protected override void FormMoveToDataClass()
        {
            // Runs before any row is read, so any serial values it writes into the grid are picked
            // up by the row loop below; the + "" turns a null system-default value into an empty
            // string.
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sSIOtherProperties"] + "");

            // Insert stamps are set only for a new record; when editing, the values already loaded
            // into BLdocu are kept.
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            // Both dates are stored as yyyy-MM-dd strings rather than DateTime values.
            BLdocu.dtSIDate = dtpDate.Value.ToString("yyyy-MM-dd");
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sSINum = txtNum.Text;
            BLdocu.sSIRef = txtRef.Text;
            BLdocu.dtSIDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            BLdocu.sSIPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sSITerms = txtTerms.Text;
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // The exchange rate is parsed from the text box through JALRABEXConvert.ToDecimal.
            BLdocu.nSIExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.isSIInclusive = chkInclusive.Checked;
            BLdocu.sSISubject = txtSubject.Text;
            BLdocu.sSIRemark = txtRemark.Text;
            // Every save writes both flags as false, whatever the stored record held.
            BLdocu.isSIVoid = false;
            BLdocu.isSIOpen = false;

            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sSIComment = ucDocuProperties.sComment;
            // isPrintLH is the inverse of the posted tick: DocuPrint refuses to print while it is
            // true, and the C5 log is written only while it is false.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;
            BLdocu.sPeppolData = ucPeppol1.GetXml();

            // The detail list is rebuilt from the grid on each save, so rows deleted from the grid
            // are not kept.
            BLdocu.DtlList.Clear();

            foreach (DataGridViewRow drow in grdDetail.Rows)
            {
                // The grid's blank entry row is skipped. It is always the last row, so after each
                // Add the new DtlBO sits at position drow.Index.
                if (drow.IsNewRow) continue;
                BLdocu.DtlList.Add(new SIBL.DtlBO());

                BLdocu.DtlList[drow.Index].sItemChart = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)drow.Cells["DetailAccount"]);

                BLdocu.DtlList[drow.Index].sSIDtlSN = drow.Cells["DetailSN"].Value + "";
                BLdocu.DtlList[drow.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)drow.Cells["DetailItem"]);
                BLdocu.DtlList[drow.Index].sStockLot = drow.Cells["DetailLot"].Value + "";
                BLdocu.DtlList[drow.Index].sSIDtlDescription = drow.Cells["DetailDescription"].Value + "";
                BLdocu.DtlList[drow.Index].nSIDtlQty = JALRABEXConvert.ToDecimal(drow.Cells["DetailQty"].Value);
                BLdocu.DtlList[drow.Index].nSIDtlPrice = JALRABEXConvert.ToDecimal(drow.Cells["DetailPrice"].Value);
                BLdocu.DtlList[drow.Index].nSIDtlAmount = JALRABEXConvert.ToDecimal(drow.Cells["DetailTPrice"].Value);

                // The UOM code is copied only under a multi-UOM licence; otherwise sUOMCode keeps
                // whatever value a new DtlBO starts with.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) BLdocu.DtlList[drow.Index].sUOMCode = drow.Cells["DetailUOMcode"].Value + "";
                BLdocu.DtlList[drow.Index].sSIDtlUOM = drow.Cells["DetailUOM"].Value + "";

                BLdocu.DtlList[drow.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)drow.Cells["DetailTax"]);
                BLdocu.DtlList[drow.Index].nSIDtlTAmt = JALRABEXConvert.ToDecimal(drow.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[drow.Index].nSIDtlTGst = JALRABEXConvert.ToDecimal(drow.Cells["DetailTGst"].Value);
                BLdocu.DtlList[drow.Index].nSIDtlTTotal = JALRABEXConvert.ToDecimal(drow.Cells["DetailTTotal"].Value);

                // When the document currency is the company currency, the T columns are copied
                // into the A amounts and the A columns are not read. For example, an SGD invoice
                // in an SGD company copies DetailTAmt into nSIDtlAAmt.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                {
                    BLdocu.DtlList[drow.Index].nSIDtlAAmt = JALRABEXConvert.ToDecimal(drow.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlAGst = JALRABEXConvert.ToDecimal(drow.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlATotal = JALRABEXConvert.ToDecimal(drow.Cells["DetailTTotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[drow.Index].nSIDtlAAmt = JALRABEXConvert.ToDecimal(drow.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlAGst = JALRABEXConvert.ToDecimal(drow.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlATotal = JALRABEXConvert.ToDecimal(drow.Cells["DetailATotal"].Value);
                }

                // Local amounts have three sources: the T columns if the document is in the GST
                // currency, the A columns if company and GST currency match, and otherwise the
                // separate L columns. For example, a USD invoice in an SGD company that also files
                // GST in SGD takes DetailAAmt.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                {
                    BLdocu.DtlList[drow.Index].nSIDtlLAmt = JALRABEXConvert.ToDecimal(drow.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlLGst = JALRABEXConvert.ToDecimal(drow.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlLTotal = JALRABEXConvert.ToDecimal(drow.Cells["DetailTTotal"].Value);
                }
                else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                {
                    BLdocu.DtlList[drow.Index].nSIDtlLAmt = JALRABEXConvert.ToDecimal(drow.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlLGst = JALRABEXConvert.ToDecimal(drow.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlLTotal = JALRABEXConvert.ToDecimal(drow.Cells["DetailATotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[drow.Index].nSIDtlLAmt = JALRABEXConvert.ToDecimal(drow.Cells["DetailLAmt"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlLGst = JALRABEXConvert.ToDecimal(drow.Cells["DetailLGst"].Value);
                    BLdocu.DtlList[drow.Index].nSIDtlLTotal =JALRABEXConvert.ToDecimal(drow.Cells["DetailLTotal"].Value);
                }

                BLdocu.DtlList[drow.Index].sSIDtlRefNum = drow.Cells["DetailRefNum"].Value + "";

                // With no reference number, the reference line is set to null through FieldToNull;
                // a line number is stored only alongside a reference number.
                if ((drow.Cells["DetailRefNum"].Value + "") == "")
                    BLdocu.DtlList[drow.Index].FieldToNull(SIDtlDCSchema.iSIDtlRefLine);
                else
                    BLdocu.DtlList[drow.Index].iSIDtlRefLine = Convert.ToInt32(drow.Cells["DetailRefLine"].Value);

                BLdocu.DtlList[drow.Index].sDocuType = drow.Cells["DetailRefDocu"].Value + "";
                BLdocu.DtlList[drow.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)drow.Cells["DetailJob"]);
                BLdocu.DtlList[drow.Index].sWarehouseCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)drow.Cells["DetailWarehouse"]);
                // ?? "" keeps the stock location from being null when no location is selected.
                BLdocu.DtlList[drow.Index].sStockLocation = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)drow.Cells["DetailLocation"]) ?? "";
                BLdocu.DtlList[drow.Index].sSIDtlRemark = grdDetail.Rows[drow.Index].Cells["DetailRemark"].Value + "";
                BLdocu.DtlList[drow.Index].sSIDtlPermit = grdDetail.Rows[drow.Index].Cells["DetailPermit"].Value + "";
            }

            // The last-update stamps are written on every save, for adds and edits alike.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            // After the base class updates the run number, a new document shows RunName as its
            // number.
            if (FormState == FormStateEnum.Adding) txtNum.Text = RunName;
        }

        protected override void ItemImportSingle()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemImportSingle();

            // Clears the number left in BLdocu by the import, and the number box is not refilled
            // here.
            BLdocu.sSINum = "";
            dtpDate.Focus();
        }

        protected override void ItemImportStatusUpdate()
        {
            // Import status is handled entirely by the business object.
            BLdocu.setImportStatus();
        }

        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemNew();

            BLdocu.sSINum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
        }

        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemCopy();

            // A copy takes a fresh number and today's date, and its due date is worked out again
            // from the selected payment term.
            BLdocu.sSINum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            string type = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, type);
            // Audit info, attachments and the Peppol UUID are cleared so the copy shares none of
            // them with its source.
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.ClearUUID();
            dtpDate.Focus();
        }

        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            // Saves the record being edited into LastId before the base class switches to edit
            // mode.
            LastId = CurrentId;

            base.ItemEdit();
            dtpDate.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // The stored record is loaded first, so the period check uses its saved invoice
                // and post dates, not any values on screen.
                BLdocu.LoadByPK(CurrentId);
                if (!JALRABEXUtility.validateDatePeriod("SI", BLdocu.sSINum, BLdocu.dtSIDate, BLdocu.dtPostDate, false)) return;

                // Delete here cancels the invoice through tranCancel after a yes/no prompt;
                // answering no leaves everything unchanged.
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    // The token is held only around the cancel transaction; the catch block
                    // releases it again if tranCancel throws.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    // LastId comes from BLdocu after the cancel, before base.ItemDelete runs.
                    LastId = BLdocu.iSI_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override void ItemUnVoid()
        {
            try
            {
                // Unlike ItemDelete, the record is loaded inside the token and no date-period
                // check runs before tranUnVoid.
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iSI_id;
                    // Un-void also finishes through base.ItemDelete, the same as cancel.
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                // Only the new invoice date is checked, because no stored record exists yet; on
                // failure false is returned and nothing is written.
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtSIDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                // tranInsert receives RunName, and attachments are linked afterwards using the
                // sSINum that BLdocu holds at that point.
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sSINum);
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iSI_id;

                // The C5 log is written only when C5 is enabled and the invoice is posted, meaning
                // isPrintLH is false.
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("SI", BLdocu.sSIRef, "INSERT");

                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                // A separate SI object loads the saved copy, so the period check can compare the
                // edited date with the stored invoice and post dates.
                SI original = new SI(CurrentAccess.cnPublic);
                original.LoadByPK(BLdocu.iSI_id);
                if (!JALRABEXUtility.validateDatePeriod("SI", BLdocu.sSINum, BLdocu.dtSIDate, original.dtSIDate, original.dtPostDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sSINum);
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iSI_id;

                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("SI", BLdocu.sSIRef, "UPDATE");
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");

                // A message containing "[cx001]" also reloads the form in Normal mode after the
                // error is shown.
                if (ex.Message.Contains("[cx001]")) FormShow(FormShowTypeEnum.Normal);

                return false;
            }
        }

        protected override void DocuPrint()
        {
            // Printing reloads the saved record, so the stored isPrintLH decides, not any unsaved
            // edits on screen.
            SI retrieveSI = new SI(CurrentAccess.cnPublic);
            retrieveSI.LoadByPK(CurrentId);
            if (!retrieveSI.isPrintLH)
                base.DocuPrint();
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        protected override void SendDocumentEmail()
        {
            try
            {
                // One email credit is checked before any work starts; the credit is used up only
                // after a send succeeds.
                if (!JALRABEXUtility.CheckEmailCredit(1)) return;
                SI retrieveSI = new SI(CurrentAccess.cnPublic);
                retrieveSI.LoadByPK(CurrentId);

                string file = ExportPDF(retrieveSI.sSINum);
                string subject = "";
                string content = "";
                string filter = "";

                // Subject and body templates come from email setting row 1, and the same row gives
                // the sender address and name.
                DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false);
                if (dt.Rows.Count > 0)
                {
                    subject = dt.Rows[0]["sEmailSubject"] + "";
                    content = dt.Rows[0]["sEmailContent"] + "";
                }

                decimal amt = new decimal();
                // Single quotes are doubled so the values sit inside the SQL string literals.
                DataTable dtAmt = JALRABEXUtility.getDataTable(
                    "SELECT SUM(nSIDtlTTotal) AS nAmt FROM [jalrabexSIDtl] " +
                    "WHERE sCompanyCode = '" + (retrieveSI.sCompanyCode + "").Replace("'", "''") + "' " +
                    "AND sSINum = '" + (retrieveSI.sSINum + "").Replace("'", "''") + "'", false);
                // The line totals are added into amt. For example, lines of 1000 and 234.5 give
                // 1234.5, which the placeholder shows as "1,234.50".
                foreach (DataRow dr in dtAmt.Rows) amt += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                // The same eight placeholders are replaced in the subject and then in the body;
                // any placeholder missing from a template is simply left alone.
                subject = subject.Replace("[Company]", CurrentAccess.sCompanyName);
                subject = subject.Replace("[BPCode]", retrieveSI.sBPCode);
                subject = subject.Replace("[BPName]", JALRABEXUtility.getBPName(retrieveSI.sBPCode));
                subject = subject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(retrieveSI.sBPCode, false));
                subject = subject.Replace("[DocuNum]", retrieveSI.sSINum);
                subject = subject.Replace("[DocuDate]", retrieveSI.dtSIDate);
                subject = subject.Replace("[DocuCurrency]", retrieveSI.sCurrencyCode);
                subject = subject.Replace("[DocuAmt]", amt.ToString("#,##0.00"));

                content = content.Replace("[Company]", CurrentAccess.sCompanyName);
                content = content.Replace("[BPCode]", retrieveSI.sBPCode);
                content = content.Replace("[BPName]", JALRABEXUtility.getBPName(retrieveSI.sBPCode));
                content = content.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(retrieveSI.sBPCode, false));
                content = content.Replace("[DocuNum]", retrieveSI.sSINum);
                content = content.Replace("[DocuDate]", retrieveSI.dtSIDate);
                content = content.Replace("[DocuCurrency]", retrieveSI.sCurrencyCode);
                content = content.Replace("[DocuAmt]", amt.ToString("#,##0.00"));

                NorsaVexEmailAddress from = new NorsaVexEmailAddress();
                from.Company = CurrentAccess.sCompanyName;
                from.Email = dt.Rows[0]["sEmailAddress"]+"";
                from.Name = dt.Rows[0]["sEmailName"]+"";

                NorsaVexEmailAddress toEmail = new NorsaVexEmailAddress();
                // The recipient company name comes from the business-partner row, and the email
                // and contact name come from the location that matches the invoice's address code.
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + (retrieveSI.sBPCode + "").Replace("'", "''") + "'", false);
                toEmail.Company = dt.Rows[0]["sBPName"]+"";
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE "+
                    "sBPCode = '" + (retrieveSI.sBPCode + "").Replace("'", "''") + "' "+
                    "AND sBPLocationCode = '"+(retrieveSI.sBPLocationCode + "").Replace("'", "''")+"'", false);
                toEmail.Email = dt.Rows[0]["sBPLocationEmail"]+"";
                toEmail.Name = dt.Rows[0]["sBPLocationName"]+"";

                List<string> attach = new List<string>();
                attach.Add(file);

                // The filter passed to the mail call is always an empty string.
                if(NorsaVexEmail.SendEmailWithAttachment(attach.ToArray(), from, toEmail, subject,content,filter))
                {
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }

                else JALRABEXMessageBox.Show("Failed", "Email");
            }
            catch (Exception ex)
            {
                // Any failure, including a missing setting or partner row, is shown as a message;
                // this method uses no database token.
                JALRABEXMessageBox.Show(ex.Message, "Email Document");
            }
        }
    }
}
