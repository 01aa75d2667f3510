/*
 * Runs the invoice form's record actions (copy, edit, void, un-void, insert, update), its print
 * action and its e-invoice export and send actions. Each save or void wraps the business-layer
 * transaction between JALRABEXDataBaseToken.getDataBaseToken and releaseDataBaseToken. On an
 * exception it releases the token, resets the BLdocu connection and shows the message. SendPEPPOL
 * and SendC5 both reload the invoice and require a document UUID, then call CreatePeppolXml to
 * write the XML to CurrentAccess.sPeppolInvoice. They post that file through the datapost client
 * and record the returned id with SaveStatus and insertC5Log. ExportPEPPOLXML repeats most of the
 * same checks but writes to a timestamped file name and sends nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using Microsoft.SqlServer.Management.Smo;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Resets the copied document's identity so it can be saved as a new invoice: blank number,
        /// RunName shown as the number, today's date, and a due date recomputed from the selected
        /// term. It also clears posting, audit, attachment and PEPPOL UUID data so none of the
        /// source's values carry over.
        /// </summary>
        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemCopy();

            BLdocu.sIVNum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            // The due date is derived from the new date, not copied, so it follows the term code
            // selected in cboTerm.
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            // Clears the UUID display so the copy does not show the source invoice's e-invoice
            // identifier.
            ucPeppol1.ClearUUID();
            // The recalculate option is hidden for a copy; ItemEdit is the action that shows it.
            chkRecalculate.Visible = false;
            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }

        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            // Remembers the record being edited before the base class switches the form into edit
            // mode.
            LastId = CurrentId;
            base.ItemEdit();
            chkRecalculate.Visible = true;
            dtpDate.Focus();
            chkBPInfo.Checked = false;
        }

        protected override void ItemDelete()
        {
            try
            {
                // Reloads the stored invoice so the period check uses saved dates and number, not
                // values currently on screen.
                BLdocu.LoadByPK(CurrentId);
                if (!JALRABEXUtility.validateDatePeriod("IV", BLdocu.sIVNum, BLdocu.dtIVDate, BLdocu.dtPostDate, false)) return;

                // The void runs only if the user answers Yes; a No leaves the record and the token
                // untouched.
                if (JALRABEXMessageBox.MsgboxYesNo2("Void this " + DisplayString + "?", "VOID"))
                {
                    // tranCancel runs while the database token is held, and the token is released
                    // straight after. If tranCancel throws, the catch below releases it instead.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iIV_id;
                    // The base delete step runs only after the void has committed, so the form
                    // refreshes against the voided record.
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // The catch releases the token and resets BLdocu's connection before reporting, so
                // a failed void holds neither. It runs for failures both before and after the
                // token is taken.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override void ItemUnVoid()
        {
            try
            {
                // Unlike ItemDelete, the record is loaded after confirmation and inside the token
                // region, and no period check is made.
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iIV_id;
                    // Un-void finishes through the same base.ItemDelete step as a void.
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
                // The period check on the invoice date runs before the token is taken, so a
                // rejected date returns false without touching the database.
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtIVDate, false)) return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                // Attachments and the C5 log below are keyed by BLdocu.sIVNum, so they use the
                // number BLdocu holds once tranInsert has run.
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sIVNum);
                // If the import panel is still showing, its screen animation is run again before
                // the token is released.
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iIV_id;

                // A C5 log entry is written only when C5 is enabled and the invoice is not flagged
                // isPrintLH; the send methods treat that flag as not yet posted.
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("IV", BLdocu.sIVNum, "INSERT");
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

        /// <summary>
        /// Saves edits after checking the accounting period against both the edited date and the
        /// stored date and post date.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                // A separate IV instance loads the stored row, so BLdocu keeps the user's unsaved
                // edits while the old dates are read.
                IV BLdocuTemp = new IV(CurrentAccess.cnPublic);
                BLdocuTemp.LoadByPK(BLdocu.iIV_id);
                if (!JALRABEXUtility.validateDatePeriod("IV", BLdocu.sIVNum, BLdocu.dtIVDate, BLdocuTemp.dtIVDate, BLdocuTemp.dtPostDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sIVNum);
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iIV_id;

                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("IV", BLdocu.sIVNum, "UPDATE");
                return base.ItemUpdate();

            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                // When the error text carries the "[cx001]" marker, the form is reshown in Normal
                // mode after the message.
                if (ex.Message.Contains("[cx001]"))
                    FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }

        /// <summary>
        /// Printing is allowed only when isPrintLH is false. PeppolNotification for the partner
        /// picks the action: 1 sends by PEPPOL instead of printing, 2 opens the partner's
        /// registration form, and any other value prints.
        /// </summary>
        protected override void DocuPrint()
        {
            // This local BLdocu hides the form's field; SendPEPPOL reloads the field itself from
            // CurrentId.
            IV BLdocu = new IV(CurrentAccess.cnPublic);
            BLdocu.LoadByPK(CurrentId);

            if (!BLdocu.isPrintLH)
            {
                int nPeppolNotification = JALRABEXUtility.PeppolNotification(BLdocu.sBPCode);
                if (nPeppolNotification == 1)
                    SendPEPPOL();
                else if (nPeppolNotification == 2)
                {
                    Form frm = null;
                    // Looks for an already open frmBPReg child by its Name and activates it if
                    // found rather than opening a second one.
                    foreach (Form mdiChild in MdiParent.MdiChildren)
                    {
                        if (mdiChild.Name == "frmBPReg")
                        {
                            frm = mdiChild; break;
                        }
                    }
                    if (frm == null)
                    {
                        String className = "JALRABEX.WinApp.frmUI.frmBPReg";
                        // Creates the registration form by type name through reflection, places it
                        // 30 pixels right and down from this form, and shows it only if gotoRecord
                        // finds the partner code.
                        Type activeChild = System.Reflection.Assembly.GetExecutingAssembly().GetType(className);
                        JALRABEXFormBase obj = (JALRABEXFormBase)Activator.CreateInstance(activeChild);
                        obj.MdiParent = MdiParent;
                        obj.Location = new Point((this.Left + 30), (this.Top + 30));
                        obj.StartPosition = FormStartPosition.Manual;
                        if (obj.gotoRecord(BLdocu.sBPCode))
                            obj.Show();
                    }
                    else
                    {
                        JALRABEXFormBase frmExists = (JALRABEXFormBase)frm;
                        frmExists.Activate();
                    }
                }
                else
                {
                    base.DocuPrint();
                }
            }
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        /// <summary>
        /// Writes the invoice as PEPPOL XML to a file named from the local time in yyyyMMddHHmmss
        /// format with an empty UUID. Each failed check shows a message and stops.
        /// </summary>
        protected override void ExportPEPPOLXML()
        {
            IV BLdocu = new IV(CurrentAccess.cnPublic);
            BLdocu.LoadByPK(CurrentId);

            List<IVDtl> data = new List<IVDtl>();
            IVDtl instance = new IVDtl(CurrentAccess.cnPublic);
            instance.sIVNum = BLdocu.sIVNum;
            instance.sCompanyCode = BLdocu.sCompanyCode;
            // The detail reader is filtered by the invoice number and company code and ordered by
            // iIVDtl_id, so lines keep their entry order.
            instance.WhereFilter = IVDtl.WhereFilters.FK_jalrabexIVDtl_jalrabexIV;
            instance.OrderByFilter = IVDtl.OrderByFilters.ISCDOrderByCustom;
            instance.VALNOLIAOrderByCustom = "iIVDtl_id";
            instance.Open(false);
            // Each Read loads the next row into the same instance. Every writable public property
            // and every public field is therefore copied into a new IVDtl, so each list entry
            // keeps its own row's values. The copy is shallow, so reference values are shared.
            while (instance.Read())
            {
                IVDtl x = new IVDtl();
                Type typeDest = typeof(IVDtl);
                foreach (System.Reflection.PropertyInfo propInfo in typeDest.GetProperties())
                {
                    if (propInfo.CanWrite)
                    {
                        System.Reflection.PropertyInfo propTemp = typeDest.GetProperty(propInfo.Name);
                        propTemp.SetValue(x, propInfo.GetValue(instance, null), null);
                    }
                }
                foreach (System.Reflection.FieldInfo fieldInfo in typeDest.GetFields())
                {
                    System.Reflection.FieldInfo fieldTemp = typeDest.GetField(fieldInfo.Name);
                    fieldTemp.SetValue(x, fieldInfo.GetValue(instance));
                }
                data.Add(x);
            }

            // The company row is read by the current company code; the result of Read is not
            // checked.
            Company company = new Company(CurrentAccess.cnPublic);
            company.sCompanyCode = CurrentAccess.sCompanyCode;
            company.WhereFilter = Company.WhereFilters.sCompanyCode;
            company.Open(false);
            company.Read();

            String sSupplierId = "", sBuyerId = "";
            try
            {
                // The supplier id comes from the PEPPOL settings. An empty id, or any exception
                // while loading the settings, ends the export with the same message.
                JALRABEXPeppolSetting PS = new JALRABEXPeppolSetting();
                PS.Load();
                sSupplierId = PS.PeppolId;
                if (sSupplierId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return;
            }

            // Single quotes in both values are doubled before being placed in the SQL text.
            String sql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sBPCode = '" + (BLdocu.sBPCode + "").Replace("'", "''") + "'";
            DataTable tbl = JALRABEXUtility.getDataTable(sql, false);
            bool bUsePeppol = true;
            try
            {
                // The buyer id is sBPInfoOthers from the first matching row. With no row, Rows[0]
                // throws and the catch shows the partner message. A "[BIS]" marker is removed and
                // selects JALRABEXPeppol_Invoice instead of JALRABEXPint_Invoice; for example,
                // "[BIS]X1" becomes "X1" with bUsePeppol false.
                sBuyerId = tbl.Rows[0]["sBPInfoOthers"] + "";
                if (sBuyerId.Contains("[BIS]"))
                {
                    sBuyerId = sBuyerId.Replace("[BIS]", "");
                    bUsePeppol = false;
                }
                if (sBuyerId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                    return;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                return;
            }

            // GST checks apply only to a GST-registered company: the company needs a GST number,
            // and every line that is not a remark needs a tax code.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (company.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return;
                }

                foreach (IVDtl objDtl in data)
                {
                    if (!objDtl.isIVItemRemark && objDtl.sTaxCode == "")
                    {
                        JALRABEXMessageBox.Show("Unable to create file. Invoice contain line that does not have Tax Code.");
                        return;
                    }
                }
            }

            // The invoice reference must be filled for export; CreatePeppolXml does not check it.
            if (BLdocu.sIVRef == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Invoice Reference cannot be blank.");
                return;
            }

            if (bUsePeppol)
            {
                JALRABEXPint_Invoice objPint = new JALRABEXPint_Invoice(company);
                try
                {
                    // Generation errors are only reported, since this method returns nothing.
                    objPint.CreateXML(DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml", BLdocu, data, sSupplierId, sBuyerId, "");
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                }
            }
            else
            {
                JALRABEXPeppol_Invoice objPeppol = new JALRABEXPeppol_Invoice(company);
                try
                {
                    objPeppol.CreateXML(DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml", BLdocu, data, sSupplierId, sBuyerId, "");
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                }
            }
        }

        /// <summary>
        /// Sends a posted invoice by PEPPOL in this order: load, post check, UUID check, credit
        /// check, file rebuild, upload, status save, log and credit update. Any failing check
        /// returns before the file is touched.
        /// </summary>
        protected override void SendPEPPOL()
        {
            BLdocu.LoadByPK(CurrentId);
            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "Peppol Send");
                return;
            }

            // The UUID is read from the stored sPeppolData; an empty UUID asks the user to re-save
            // the document.
            String sUUID = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            if (sUUID == "")
            {
                JALRABEXMessageBox.Show("Unable to send transaction. Document UUID not available. Please re-save your document", "Peppol Send");
                return;
            }

            if (!JALRABEXUtility.CheckPeppolCredit()) return;

            List<String> list = new List<String>();
            foreach (IVDtl dtl in BLdocu.DtlList)
            {
                if (!dtl.isIVItemRemark)
                    list.Add(dtl.sTaxCode);
            }

            // The old file at sPeppolInvoice is deleted before regeneration, so the path holds
            // only this run's output.
            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
            if (!CreatePeppolXml(false, sUUID))
                return;

            JALRABEXPeppolSetting PS = new JALRABEXPeppolSetting();
            PS.Load();
            NorsaVexDatapost datapost = new NorsaVexDatapost(PS.ApiKey, PS.ApiSecret);
            // SentDocument uploads the file under the UUID and returns the id that is then stored
            // and logged.
            String peppolId = datapost.SentDocument(NorsaVexDatapostDocumentType.Invoice, sUUID, CurrentAccess.sPeppolInvoice);

            String transactionType = "IV";
            String referTable = BLdocu.sIVNum;
            String documentType = "Invoice";
            String documentId = sUUID;
            // The status timestamp is UTC shifted by eight hours and formatted as yyyy-MM-dd
            // HH:mm:ss.
            String peppolIdApiCreatedDate = DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss");
            String peppolIdGenerated = peppolId;
            JALRABEXPeppolDocu.SaveStatus(transactionType, referTable, documentType, documentId, peppolIdApiCreatedDate, peppolIdGenerated);

            // This method has no try/catch, so an exception from SentDocument skips the status
            // save, the log and the credit update.
            JALRABEXUtility.insertC5Log("IV", BLdocu.sIVNum, peppolId);
            JALRABEXUtility.UpdatePeppolCredit();
            JALRABEXMessageBox.Show("Invoice Sent", "PEPPOL e-Invoice");
        }

        /// <summary>
        /// Follows the same path as SendPEPPOL but validates GST instead of checking PEPPOL credit,
        /// and builds the XML with isC5 true. No credit update follows the upload.
        /// </summary>
        protected override void SendC5()
        {
            BLdocu.LoadByPK(CurrentId);
            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "GST InvoiceNow Send");
                return;
            }

            String sUUID = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            if (sUUID == "")
            {
                JALRABEXMessageBox.Show("Unable to send transaction. Document UUID not available. Please re-save your document", "GST InvoiceNow Send");
                return;
            }

            List<String> list = new List<String>();
            foreach (IVDtl dtl in BLdocu.DtlList)
            {
                if (!dtl.isIVItemRemark)
                    list.Add(dtl.sTaxCode);
            }

            // ValidateGST receives the company registration number, the invoice date and the tax
            // codes of every line that is not a remark. A false result stops the send before the
            // old file is deleted.
            if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(BLdocu.dtIVDate), list.ToArray()))
                return;

            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
            if (!CreatePeppolXml(true, sUUID))
                return;

            JALRABEXPeppolSetting PS = new JALRABEXPeppolSetting();
            PS.Load();
            NorsaVexDatapost datapost = new NorsaVexDatapost(PS.ApiKey, PS.ApiSecret);
            String peppolId = datapost.SentDocument(NorsaVexDatapostDocumentType.Invoice, sUUID, CurrentAccess.sPeppolInvoice);

            String transactionType = "IV";
            String referTable = BLdocu.sIVNum;
            String documentType = "Invoice";
            String documentId = sUUID;
            String peppolIdApiCreatedDate = DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss");
            String peppolIdGenerated = peppolId;
            JALRABEXPeppolDocu.SaveStatus(transactionType, referTable, documentType, documentId, peppolIdApiCreatedDate, peppolIdGenerated);

            JALRABEXUtility.insertC5Log("IV", BLdocu.sIVNum, peppolId);
            JALRABEXMessageBox.Show("Invoice Sent", "GST InvoiceNow");
        }

        /// <summary>
        /// Builds the XML at CurrentAccess.sPeppolInvoice with the given UUID and returns true only
        /// if every check and the generator succeed. Compared with ExportPEPPOLXML, it adds a C5
        /// buyer-id fallback and requires a partner address and at least one detail line. It does
        /// not check the invoice reference.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, String uuid)
        {
            IV BLdocu = new IV(CurrentAccess.cnPublic);
            BLdocu.LoadByPK(CurrentId);

            List<IVDtl> data = new List<IVDtl>();
            IVDtl instance = new IVDtl(CurrentAccess.cnPublic);
            instance.sIVNum = BLdocu.sIVNum;
            instance.sCompanyCode = BLdocu.sCompanyCode;
            instance.WhereFilter = IVDtl.WhereFilters.FK_jalrabexIVDtl_jalrabexIV;
            instance.OrderByFilter = IVDtl.OrderByFilters.ISCDOrderByCustom;
            instance.VALNOLIAOrderByCustom = "iIVDtl_id";
            instance.Open(false);
            while (instance.Read())
            {
                IVDtl x = new IVDtl();
                Type typeDest = typeof(IVDtl);
                foreach (System.Reflection.PropertyInfo propInfo in typeDest.GetProperties())
                {
                    if (propInfo.CanWrite)
                    {
                        System.Reflection.PropertyInfo propTemp = typeDest.GetProperty(propInfo.Name);
                        propTemp.SetValue(x, propInfo.GetValue(instance, null), null);
                    }
                }
                foreach (System.Reflection.FieldInfo fieldInfo in typeDest.GetFields())
                {
                    System.Reflection.FieldInfo fieldTemp = typeDest.GetField(fieldInfo.Name);
                    fieldTemp.SetValue(x, fieldInfo.GetValue(instance));
                }
                data.Add(x);
            }

            Company company = new Company(CurrentAccess.cnPublic);
            company.sCompanyCode = CurrentAccess.sCompanyCode;
            company.WhereFilter = Company.WhereFilters.sCompanyCode;
            company.Open(false);
            company.Read();

            String sSupplierId = "", sBuyerId = "";
            try
            {
                JALRABEXPeppolSetting PS = new JALRABEXPeppolSetting();
                PS.Load();
                sSupplierId = PS.PeppolId;
                if (sSupplierId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }

            String sql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sBPCode = '" + (BLdocu.sBPCode + "").Replace("'", "''") + "'";
            DataTable tbl = JALRABEXUtility.getDataTable(sql, false);
            bool bUsePeppol = true;
            try
            {
                sBuyerId = tbl.Rows[0]["sBPInfoOthers"] + "";
                if (sBuyerId.Contains("[BIS]"))
                {
                    sBuyerId = sBuyerId.Replace("[BIS]", "");
                    bUsePeppol = false;
                }
                // The non-short-circuit & still gives the same result as &&. For C5 only, an empty
                // buyer id falls back to getPeppolId for the partner.
                if (sBuyerId == "" & isC5)
                {
                    sBuyerId = JALRABEXUtility.getPeppolId(BLdocu.sBPCode, false);
                }
                if (sBuyerId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                return false;
            }

            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (company.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }

                foreach (IVDtl objDtl in data)
                {
                    if (!objDtl.isIVItemRemark && objDtl.sTaxCode == "")
                    {
                        JALRABEXMessageBox.Show("Unable to create file. Invoice contain line that does not have Tax Code.");
                        return false;
                    }
                }
            }

            // A business partner location code is required.
            if (BLdocu.sBPLocationCode == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner Address cannot be blank.");
                return false;
            }

            // An invoice with no detail rows is rejected before any generator runs.
            if (data.Count == 0)
            {
                JALRABEXMessageBox.Show("Unable to create file. Details cannot be empty.");
                return false;
            }

            // For C5 the JALRABEXPintC5_Invoice generator is used whatever the "[BIS]" marker
            // says; otherwise the marker picks between the Pint and Peppol generators.
            if (isC5)
            {
                JALRABEXPintC5_Invoice objPint = new JALRABEXPintC5_Invoice(company);
                try
                {
                    objPint.CreateXML(CurrentAccess.sPeppolInvoice, BLdocu, data, sSupplierId, sBuyerId, uuid);
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                    return false;
                }
            }
            else
            {
                if (bUsePeppol)
                {
                    JALRABEXPint_Invoice objPint = new JALRABEXPint_Invoice(company);
                    try
                    {
                        objPint.CreateXML(CurrentAccess.sPeppolInvoice, BLdocu, data, sSupplierId, sBuyerId, uuid);
                    }
                    catch
                    {
                        JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                        return false;
                    }
                }
                else
                {
                    JALRABEXPeppol_Invoice objPeppol = new JALRABEXPeppol_Invoice(company);
                    try
                    {
                        objPeppol.CreateXML(CurrentAccess.sPeppolInvoice, BLdocu, data, sSupplierId, sBuyerId, uuid);
                    }
                    catch
                    {
                        JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Opens frmPeppolInvoice with "IS" as a modal dialog and returns false once it closes,
        /// whatever happened in the dialog.
        /// </summary>
        protected override bool ImportPEPPOL(string sSupplierPEPPOL)
        {
            frmPeppolInvoice frm = new frmPeppolInvoice("IS");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            return false;
        }
    }
}
