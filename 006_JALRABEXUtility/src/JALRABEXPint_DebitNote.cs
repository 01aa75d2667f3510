/*
 * Builds an outgoing debit note in UBL element names from a header and its detail lines, and reads
 * an incoming UBL invoice back into a header and detail lines. CreateXML totals the detail
 * amounts, groups taxable and tax amounts by PEPPOL tax code, then writes the header, party, tax,
 * total and per-line nodes in that order through base-class helpers before saving to a file.
 * LoadXML checks the type code, checks the receiving endpoint against the company's PEPPOL ID, and
 * checks the sender against stored business-partner data and earlier imports. It then fills the
 * header and appends one detail per InvoiceLine. Both paths read company currency, company code or
 * GST registration from CurrentAccess.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;


namespace JALRABEX.Utility
{
    /// <summary>
    /// Adds debit-note writing and invoice reading to the base class, whose element helpers,
    /// prefixes and namespaces CreateXML and SetInvoiceLine use.
    /// </summary>
    public class JALRABEXPint_DebitNote : JALRABEXPint
    {
        /// <summary>
        /// This constructor does not set c, which CreateXML later passes to
        /// SetAccountingSupplierParty.
        /// </summary>
        public JALRABEXPint_DebitNote()
        { }

        /// <summary>
        /// Stores the company that CreateXML passes to SetAccountingSupplierParty.
        /// </summary>
        public JALRABEXPint_DebitNote(JALRABEX.BusinessLayer.Company company)
        {
            c = company;
        }

        #region CreateXML

        /// <summary>
        /// Everything is built in memory and written only by the final Save, so an exception in any
        /// helper stops the call before any file is written.
        /// </summary>
        public void CreateXML(string filename, JALRABEX.BusinessLayer.CD iv, List<JALRABEX.BusinessLayer.CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string sNumber = FormatDocumentNumber(iv.sCDNum);
            string sBuyRef = "", N1 = "", PONum = "", IV1 = "", IVDate1 = "";
            // Unpacks iv.sPeppolData into the values used below for BuyerReference, Note, the
            // order reference and the billing reference.
            GetPeppolData(iv.sPeppolData, out sBuyRef, out N1, out PONum, out IV1, out IVDate1);
            // BuyerReference is always written, so an empty value becomes "-" rather than an empty
            // element.
            if (sBuyRef == "") sBuyRef = "-";

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = SetDocument(xmlDoc, "IV");
            xmlDoc.AppendChild(root); //append root node to the document
            
            //Set Document
            SetDocument(xmlDoc, root, true, true);

            // Nodes appear in the output in call order, so moving any AddElement or Set* call
            // reorders the XML.
            AddElement(xmlDoc, root, "ID", iv.sCDNum, "", ""); //Mandatory
            AddElement(xmlDoc, root, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"), "", ""); //Mandatory
            AddElement(xmlDoc, root, "DueDate", JALRABEXConvert.ToDateTime(iv.dtCDDueDate).ToString("yyyy-MM-dd"), "", "");//Optional
            AddElement(xmlDoc, root, "InvoiceTypeCode", "383", "", ""); //Mandatory
            AddElement(xmlDoc, root, "Note", N1, "", ""); //Mandatory
            AddElement(xmlDoc, root, "DocumentCurrencyCode", iv.sCurrencyCode, "", ""); //Mandatory
            // TaxCurrencyCode is written only for foreign-currency documents. The company-currency
            // reference and the second TaxTotal below follow the same condition.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xmlDoc, root, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }
            AddElement(xmlDoc, root, "BuyerReference", sBuyRef, "", ""); //Mandatory

            SetOrderReference(xmlDoc, root, PONum);
            SetBillingReference(xmlDoc, root, IV1);

            SetAttachment(xmlDoc, root, "frmDN", iv.sCDNum, iv.sCompanyCode);

            // T-prefixed sums go out in the document currency (first TaxTotal, LegalMonetaryTotal)
            // and A-prefixed sums in the company currency (additional reference, second TaxTotal).
            // These sums include remark lines, which the tax grouping and the line loop skip.
            decimal nTAmt = 0.00M;
            decimal nTGst = 0.00M;
            decimal nTotal = 0.00M;
            decimal nAAmt = 0.00M;
            decimal nAGst = 0.00M;
            decimal nATotal = 0.00M;

            foreach (JALRABEX.BusinessLayer.CDDtl dtl in dtls)
            {
                nTAmt += dtl.nCDDtlTAmt;
                nTGst += dtl.nCDDtlTGst;
                nTotal += dtl.nCDDtlTTotal;
                nAAmt += dtl.nCDDtlAAmt;
                nAGst += dtl.nCDDtlAGst;
                nATotal += dtl.nCDDtlATotal;
            }

            // Uses the same currency test as TaxCurrencyCode, so the company-currency amount and
            // total appear only for foreign-currency documents.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) SetAdditionalDocumentReference(xmlDoc, root, CurrentAccess.sCompanyCurrency, nAAmt, nATotal);

            XmlElement supplierParty = AddElement(xmlDoc, root, "AccountingSupplierParty");
            SetAccountingSupplierParty(xmlDoc, supplierParty, c, sSupplierPEPPOL);

            XmlElement customerParty = AddElement(xmlDoc, root, "AccountingCustomerParty");
            SetAccountingCustomerParty(xmlDoc, customerParty, iv.sBPCode, iv.sBPLocationCode, sCustomerPEPPOL);

            SetDelivery(xmlDoc, root, iv.sBPCode, iv.sBPLocationCode2);
            SetPaymentTerms(xmlDoc, root, iv.sCDTerms);

            // This TaxTotal receives the document-currency tax sum, then one subtotal per PEPPOL
            // tax code from the loop below.
            XmlElement taxTotal = AddElement(xmlDoc, root, "TaxTotal");
            SetTaxTotal(xmlDoc, taxTotal, nTGst, iv.sCurrencyCode);

            List<TaxTotalObject> lstTax = new List<TaxTotalObject>();

            // Lines are grouped by PEPPOL code, not by internal tax code, so two internal codes
            // that map to one PEPPOL code merge. Example: lines of 100.00/6.00 and 50.00/3.00
            // under one code give a single subtotal of 150.00/9.00. The percent comes from the
            // first line in each group. Lines with an empty tax code join no subtotal.
            foreach (JALRABEX.BusinessLayer.CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;
                if (dtl.sTaxCode != "")
                {
                    bool isExist = false;
                    string peppolTaxCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
                    // lstTax never holds two entries with the same PEPPOL code, so this scan
                    // matches at most one item.
                    foreach (TaxTotalObject item in lstTax)
                    {
                        if (item.PeppolTaxCode == peppolTaxCode)
                        {
                            isExist = true;
                            item.TaxableAmount = item.TaxableAmount + JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            item.TaxAmount = item.TaxAmount + JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }
                    if (isExist == false)
                    {
                        TaxTotalObject newTax = new TaxTotalObject();
                        newTax.PeppolTaxCode = peppolTaxCode;
                        newTax.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        newTax.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        newTax.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);
                        lstTax.Add(newTax);
                    }
                }
            }

            // Subtotals are appended in the order in which their codes first appeared among the
            // lines.
            foreach (TaxTotalObject item in lstTax)
            {
                SetTaxSubTotal(xmlDoc, taxTotal, item, iv.sCurrencyCode);
            }

            // The company-currency TaxTotal carries only a TaxAmount, with no subtotals.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement taxTotalMYR = AddElement(xmlDoc, root, "TaxTotal");
                AddElement(xmlDoc, taxTotalMYR, "TaxAmount", nAGst.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            XmlElement legalMonetaryTotal = AddElement(xmlDoc, root, "LegalMonetaryTotal"); //Mandatory
            SetLegalMonetaryTotal(xmlDoc, legalMonetaryTotal, nTAmt, nTotal, iv.sCurrencyCode);

            // id counts only the lines that are written, so remarks leave no gap: for item,
            // remark, item the IDs are 1 and 2.
            int id = 1;
            foreach (JALRABEX.BusinessLayer.CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;
                XmlElement invoiceLine = AddElement(xmlDoc, root, "InvoiceLine"); //Mandatory
                SetInvoiceLine(xmlDoc, invoiceLine, dtl, iv.sCurrencyCode, id);
                id++;
            }

            // XmlDocument.Save creates the file or overwrites an existing one at filename.
            xmlDoc.Save(filename); //Save The Document
        }

        //Invoice Line Node
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.CDDtl dtl, string currency, int id)
        {
            // Appends one line's children to the given InvoiceLine element in a fixed order: ID,
            // quantity, line amount, an optional discount, the item with its tax category, then
            // the price.
            XmlElement cbcID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            cbcID.InnerText = id.ToString(); //Mandatory
            xmlParent.AppendChild(cbcID);
            //------------------------------
            XmlElement cbcInvoicedQuantity = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // Every quantity gets this same unit code, whatever the line's own unit.
            cbcInvoicedQuantity.SetAttribute("unitCode", "C62");
            cbcInvoicedQuantity.InnerText = dtl.nCDDtlQty.ToString(); //Mandatory
            xmlParent.AppendChild(cbcInvoicedQuantity);
            //------------------------------
            XmlElement cbcLineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            cbcLineExtensionAmount.SetAttribute("currencyID", currency);
            // LineExtensionAmount is nCDDtlTAmt with two decimals, not quantity times price.
            cbcLineExtensionAmount.InnerText = dtl.nCDDtlTAmt.ToString("0.00"); //Mandatory
            xmlParent.AppendChild(cbcLineExtensionAmount);
            //------------------------------
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != 0M)
            {
                XmlElement cacAllowanceCharge = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(cacAllowanceCharge);
                //-----
                XmlElement cbcChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                cbcChargeIndicator.InnerText = "false"; //Mandatory
                cacAllowanceCharge.AppendChild(cbcChargeIndicator);
                //-----
                XmlElement cbcAllowanceChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                cbcAllowanceChargeReason.InnerText = "Discount"; //Mandatory
                cacAllowanceCharge.AppendChild(cbcAllowanceChargeReason);
                //-----
                XmlElement cbcAmount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                cbcAmount.SetAttribute("currencyID", currency);
                cbcAmount.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00"); //Mandatory
                cacAllowanceCharge.AppendChild(cbcAmount);
            }
            //------------------------------
            XmlElement cacItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(cacItem);
            //-----
            XmlElement cbcName = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // Name is always written, so an empty description becomes "-".
            if (dtl.sCDDtlDescription == "") cbcName.InnerText = "-"; else cbcName.InnerText = dtl.sCDDtlDescription; //Mandatory
            cacItem.AppendChild(cbcName);
            //-----
            XmlElement cacClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            cacItem.AppendChild(cacClassifiedTaxCategory);
            //-----
            XmlElement cbcIDx = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is written even when the tax code is empty; Percent is added only
            // when a tax code exists.
            cbcIDx.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);  //Mandatory
            cacClassifiedTaxCategory.AppendChild(cbcIDx);
            if (dtl.sTaxCode != "")
            {
                XmlElement cbcPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                cbcPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();  //Mandatory
                cacClassifiedTaxCategory.AppendChild(cbcPercent);
            }
            //-----
            XmlElement cacTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            cacClassifiedTaxCategory.AppendChild(cacTaxScheme);
            //-----
            XmlElement cbcTaxSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            cbcTaxSchemeID.InnerText = "GST";  //Mandatory
            cacTaxScheme.AppendChild(cbcTaxSchemeID);
            //------------------------------
            XmlElement cacPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(cacPrice);
            //-----
            XmlElement cbcPriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            cbcPriceAmount.SetAttribute("currencyID", currency);
            // PriceAmount is the unit price with two decimals, written as stored and not
            // recomputed from the line amount.
            cbcPriceAmount.InnerText = dtl.nCDDtlPrice.ToString("0.00"); //Mandatory
            cacPrice.AppendChild(cbcPriceAmount);
        }

        #endregion

        #region LoadXML
        /// <summary>
        /// Returns false right after showing a message at the first failed check, and true once
        /// every InvoiceLine is read. Fields of si set before a failure keep their new values, and
        /// lines appended before an invalid tax ID stay in dtls.
        /// </summary>
        public bool LoadXML(JALRABEX.BusinessLayer.CD si, List<JALRABEX.BusinessLayer.CDDtl> dtls, string sSupplierPEPPOL, string content)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching any external DTD or entity that content
            // refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(content);
            // The XPath queries resolve cac and cbc through this manager, so the incoming file may
            // bind any prefix to these namespace URIs for those queries.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            // GetElementsByTagName matches the qualified name, so only an unprefixed Invoice
            // element is found; the first match becomes root.
            XmlNode root = xmlDoc.GetElementsByTagName("Invoice")[0];

            string sqlCmd = "";
            try
            {
                string invTypeCode = JALRABEXUtility.getInnerText(root, "cbc:InvoiceTypeCode", nsmgr);
                // Only the code "380" is accepted; any other value, or a missing code, ends the
                // import.
                if (invTypeCode != "380") { JALRABEXMessageBox.Show("Import Failed. Incorrect Invoice Type Code"); return false; }
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Type Code");
                return false;
            }
            try
            {
                // sSupplierPEPPOL is expected as scheme:identifier; for example "AB:123" splits
                // into "AB" and "123", and each part is compared case-insensitively with the
                // customer EndpointID's schemeID attribute and its text. A value with no colon
                // makes arrPEPPOL[1] throw, so the catch reports a missing endpoint.
                string[] arrPEPPOL = sSupplierPEPPOL.Split(new char[] { ':' });
                XmlNode customerEndpoint = root.SelectNodes("cac:AccountingCustomerParty/cac:Party/cbc:EndpointID", nsmgr)[0];
                if (arrPEPPOL[0].ToUpper() != customerEndpoint.Attributes["schemeID"].Value.ToUpper() || arrPEPPOL[1].ToUpper() != customerEndpoint.InnerText.ToUpper())
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Company PEPPOL ID"); return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Customer Endpoint ID"); return false;
            }
            try
            {
                XmlNode supplierEndpoint = root.SelectNodes("cac:AccountingSupplierParty/cac:Party/cbc:EndpointID", nsmgr)[0];
                // The sender key has the same scheme:identifier shape and must match sBPInfoOthers
                // exactly for the current company; the first matching row supplies the
                // business-partner code.
                string schemeID = supplierEndpoint.Attributes["schemeID"].Value + ":" + supplierEndpoint.InnerText;
                sqlCmd = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sBPInfoOthers = '" + SqlEscape(schemeID) + "'";
                DataTable dt = JALRABEXUtility.getDataTable(sqlCmd, false);
                if (dt.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("Import Failed. Invalid Business Partner");
                    return false;
                }
                // Appending "" turns a DBNull column into an empty string instead of throwing.
                si.sBPCode = dt.Rows[0]["sBPCode"] + "";
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Supplier Endpoint ID"); return false;
            }

            try
            {
                si.sCDRef = JALRABEXUtility.getInnerText(root, "cbc:ID", nsmgr);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Number"); return false;
            }

            // The duplicate check runs only after both sBPCode and sCDRef are set. Rows that are
            // void, not flagged debit, or flagged customer do not count as earlier imports.
            sqlCmd = "SELECT * FROM jalrabexCD WHERE sBPCode = '" + SqlEscape(si.sBPCode) + "' AND sCDRef = '" + SqlEscape(si.sCDRef) + "'  AND isCDVoid = 0 AND isCDDebit = 1 AND isCDCustomer = 0";
            DataTable dt2 = JALRABEXUtility.getDataTable(sqlCmd, false);
            if (dt2.Rows.Count > 0)
            {
                JALRABEXMessageBox.Show("Import Failed. Invoice had already been imported");
                return false;
            }

            try
            {
                // The dates are stored as the text read from the file, with no parsing here.
                si.dtCDDate = JALRABEXUtility.getInnerText(root, "cbc:IssueDate", nsmgr);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Date"); return false;
            }
            try
            {
                // DueDate is optional; if it is missing, si.dtCDDueDate keeps its previous value.
                si.dtCDDueDate = JALRABEXUtility.getInnerText(root, "cbc:DueDate", nsmgr);
            }
            catch
            {
            }
            try
            {
                si.sCurrencyCode = JALRABEXUtility.getInnerText(root, "cbc:DocumentCurrencyCode", nsmgr);
                // The exchange rate is fixed at 1 whatever currency was read.
                si.nCDExchange = 1.00M;
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Currency"); return false;
            }
            try
            {
                si.sDocuRef1 = JALRABEXUtility.getInnerText(root, "cbc:BuyerReference", nsmgr);
            }
            catch
            {
            }

            // Unlike the XPath reads, this matches the literal name "cac:InvoiceLine" at any
            // depth, so lines are found only when the file uses that exact prefix.
            XmlNodeList node_InvoiceLine = xmlDoc.GetElementsByTagName("cac:InvoiceLine");
            foreach (XmlNode node in node_InvoiceLine)
            {
                JALRABEX.BusinessLayer.CDDtl dtl = new JALRABEX.BusinessLayer.CDDtl(CurrentAccess.cnPublic);
                // Each field is read in its own try, so a missing value leaves that field at its
                // default and the line is still added.
                try
                {
                    dtl.sCDDtlSN = JALRABEXUtility.getInnerText(node, "cbc:ID", nsmgr);
                }
                catch { }
                try
                {
                    dtl.sCDDtlDescription = JALRABEXUtility.getInnerText(node, "cac:Item/cbc:Name", nsmgr);
                }
                catch { }
                dtl.sItemCode = getItemCode();
                try
                {
                    dtl.nCDDtlQty = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cbc:InvoicedQuantity", nsmgr));
                }
                catch { }
                try
                {
                    dtl.nCDDtlPrice = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cac:Price/cbc:PriceAmount", nsmgr));
                }
                catch { }
                // The before-discount amount is quantity times price, rounded: 2 × 12.50 gives
                // 25.00.
                dtl.nCDDtlAmount = JALRABEXMath.Round(dtl.nCDDtlQty * dtl.nCDDtlPrice, 2);
                try
                {
                    dtl.nCDDtlTAmt = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cbc:LineExtensionAmount", nsmgr));
                }
                catch { }
                try
                {
                    // A missing Percent throws here and skips the whole block, leaving the line
                    // with no tax code and no GST set.
                    decimal nPercent = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:Percent", nsmgr));
                    // With 6% on 25.00, a GST-registered company gets TGst 1.50 and keeps TAmt
                    // 25.00; otherwise the tax is folded in, giving TAmt 26.50 and TGst 0.00.
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        string sTaxCode = JALRABEXUtility.getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:ID", nsmgr);
                        sTaxCode = JALRABEXUtility.getTaCodeFromPeppol(sTaxCode);
                        if (sTaxCode == "")
                        {
                            JALRABEXMessageBox.Show("Import Failed. Invalid Tax ID"); return false;
                        }
                        dtl.sTaxCode = sTaxCode;
                        dtl.nCDDtlTGst = JALRABEXMath.Round(dtl.nCDDtlTAmt * nPercent / 100, 2);
                    }
                    else
                    {
                        dtl.nCDDtlTAmt = dtl.nCDDtlTAmt + JALRABEXMath.Round(dtl.nCDDtlTAmt * nPercent / 100, 2); //include GST
                        dtl.nCDDtlTGst = 0.00M;
                    }
                }
                catch { }
                dtl.nCDDtlTTotal = dtl.nCDDtlTAmt + dtl.nCDDtlTGst;

                // The A-prefixed amounts copy the T-prefixed ones, consistent with the exchange
                // rate of 1 set above.
                dtl.nCDDtlAAmt = dtl.nCDDtlTAmt;
                dtl.nCDDtlAGst = dtl.nCDDtlTGst;
                dtl.nCDDtlATotal = dtl.nCDDtlAAmt + dtl.nCDDtlAGst;

                // The L-prefixed amounts are filled only for GST-registered companies; otherwise
                // they keep their defaults.
                if (CurrentAccess.isCompanyGstRegistered)
                {
                    dtl.nCDDtlLAmt = dtl.nCDDtlTAmt;
                    dtl.nCDDtlLGst = dtl.nCDDtlTGst;
                    dtl.nCDDtlLTotal = dtl.nCDDtlLAmt + dtl.nCDDtlLGst;
                } 

                dtls.Add(dtl);
            }
            return true;
        }

        /// <summary>
        /// Doubles every single quote so the value fits inside a quoted SQL literal, e.g. "it's"
        /// becomes "it''s"; null becomes "".
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        #endregion
    }
}
