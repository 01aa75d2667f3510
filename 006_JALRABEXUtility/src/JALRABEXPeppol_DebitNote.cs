/*
 * Converts the program's CD records and their CDDtl lines to and from UBL XML in the PEPPOL
 * format. CreateXML reads extra references from the header's embedded sPeppolData XML and writes
 * the header, parties, delivery and terms through NorsaVexPeppol helpers. It then writes tax
 * subtotals grouped by PEPPOL tax code, the monetary totals and one InvoiceLine per non-remark
 * detail, and saves the result to a file. LoadXML goes the other way: it checks a received Invoice
 * against the company's PEPPOL ID, maps the supplier endpoint to a business partner, rejects
 * duplicates and fills the header and line list it is given. The cac and cbc prefix and namespace
 * fields are shared by every element builder here.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Windows.Forms;
using System.Data;

namespace JALRABEX.Utility
{
    public class JALRABEXPeppol_DebitNote
    {
        /// <summary>
        /// Company passed to SetAccountingSupplierParty in CreateXML; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        JALRABEX.BusinessLayer.Company c;

        /// <summary>
        /// Prefix and namespace pairs for UBL aggregate (cac) and basic (cbc) components; every
        /// element this class creates directly uses one of these pairs.
        /// </summary>
        string sPrefix_cac = "cac";
        string sPrefix_cbc = "cbc";
        string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public JALRABEXPeppol_DebitNote()
        {
        }
        public JALRABEXPeppol_DebitNote(JALRABEX.BusinessLayer.Company company)
        {
            c = company;
        }

        /// <summary>
        /// Writes iv and its details to filename as a UBL document with type code 383. The two
        /// PEPPOL IDs are passed on to the supplier and customer party builders. Exceptions from
        /// the NorsaVexPeppol helpers or from saving reach the caller.
        /// </summary>
        public void CreateXML(string filename, JALRABEX.BusinessLayer.CD iv, List<JALRABEX.BusinessLayer.CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string docuNumber = NorsaVexPeppol.FormatDocumentNumber(iv.sCDNum);
            string buyerRef = "";
            string invoiceNote = "";
            string orderRef = "";
            string billingRef = "";
            #region PEPPOL Data
            string partyIdentification = "";
            // A parse failure or a missing Peppol element is swallowed and leaves every reference
            // empty. A missing element makes the indexer return null, so ChildNodes throws inside
            // this try.
            try
            {
                XmlDocument peppolXml = new XmlDocument();
                peppolXml.LoadXml(iv.sPeppolData);
                XmlNode peppolValues = peppolXml.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode node in peppolValues.ChildNodes)
                {
                    // Only direct children of the first Peppol element are read, matched by exact
                    // name. Unknown children are ignored, and a repeated name keeps its last
                    // value.
                    if (node.Name == "BuyerRef") buyerRef = node.InnerText;
                    else if (node.Name == "InvoiceNote") invoiceNote = node.InnerText;
                    else if (node.Name == "OrderRef") orderRef = node.InnerText;
                    else if (node.Name == "BillingRef") billingRef = node.InnerText;
                    else if (node.Name == "PartyIdentification") partyIdentification = node.InnerText;
                }
            }
            catch { }
            #endregion
            // An empty buyer reference is replaced by a dash, so BuyerReference is never written
            // empty.
            if (buyerRef == "") buyerRef = "-";

            // The order of the AddElement and Set calls below is the order of children in the
            // output. UBL defines these children as ordered sequences, so moving a call changes
            // where its element lands.
            XmlDocument xml = new XmlDocument();
            XmlElement xmlRoot = NorsaVexPeppol.SetDocument(xml, "IV");
            xml.AppendChild(xmlRoot);
            NorsaVexPeppol.SetDocument(xml, xmlRoot, true, true);
            NorsaVexPeppol.AddElement(xml, xmlRoot, "ID", iv.sCDNum);
            NorsaVexPeppol.AddElement(xml, xmlRoot, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));
            NorsaVexPeppol.AddElement(xml, xmlRoot, "DueDate", JALRABEXConvert.ToDateTime(iv.dtCDDueDate).ToString("yyyy-MM-dd"));
            NorsaVexPeppol.AddElement(xml, xmlRoot, "InvoiceTypeCode", "383");
            NorsaVexPeppol.AddElement(xml, xmlRoot, "Note", invoiceNote); // Peppol: Remarks
            NorsaVexPeppol.AddElement(xml, xmlRoot, "DocumentCurrencyCode", iv.sCurrencyCode);
            NorsaVexPeppol.AddElement(xml, xmlRoot, "BuyerReference", buyerRef);
            NorsaVexPeppol.SetOrderReference(xml, xmlRoot, orderRef);
            NorsaVexPeppol.SetBillingReference(xml, xmlRoot, billingRef);
            XmlElement accountingSupplierParty = NorsaVexPeppol.AddElement(xml, xmlRoot, "AccountingSupplierParty");
            NorsaVexPeppol.SetAccountingSupplierParty(xml, accountingSupplierParty, c, sSupplierPEPPOL);
            XmlElement accountingCustomerParty = NorsaVexPeppol.AddElement(xml, xmlRoot, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xml, accountingCustomerParty, iv.sBPCode, iv.sBPLocationCode, sCustomerPEPPOL);
            NorsaVexPeppol.SetDelivery(xml, xmlRoot, iv.sBPCode, iv.sBPLocationCode2);
            NorsaVexPeppol.SetPaymentTerms(xml, xmlRoot, iv.sCDTerms);
            // These sums cover all of dtls; the remark filter is applied only further down, to the
            // tax grouping and the invoice lines.
            decimal TotalAmt = decimal.Zero;
            decimal TotalGst = decimal.Zero;
            decimal NetTotal = decimal.Zero;
            foreach (JALRABEX.BusinessLayer.CDDtl dtl in dtls)
            {
                TotalAmt += dtl.nCDDtlTAmt;
                TotalGst += dtl.nCDDtlTGst;
                NetTotal += dtl.nCDDtlTTotal;
            }
            // TaxTotal is added first with the overall GST; the grouped subtotals are appended
            // into the same element afterwards, so they follow whatever SetTaxTotal wrote.
            XmlElement taxTotal = NorsaVexPeppol.AddElement(xml, xmlRoot, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xml, taxTotal, TotalGst, iv.sCurrencyCode);
            // Segregate the Tax
            List<TaxTotalObject> o = new List<TaxTotalObject>();
            // Groups taxed, non-remark lines by PEPPOL tax code. Example: lines with taxable 100
            // and GST 9, and taxable 50 and GST 4.5, whose codes map to the same PEPPOL code, give
            // one entry of 150 and 13.50. Lines with an empty tax code add no subtotal.
            foreach (JALRABEX.BusinessLayer.CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;
                if (dtl.sTaxCode != "")
                {
                    bool foundMatch = false;
                    string peppolTaxCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
                    // Codes in o are unique, so at most one entry matches even though the loop
                    // doesn't stop early.
                    foreach (TaxTotalObject tto in o)
                    {
                        if (tto.PeppolTaxCode == peppolTaxCode)
                        {
                            foundMatch = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }
                    if (!foundMatch)
                    {
                        TaxTotalObject tto = new TaxTotalObject();
                        tto.PeppolTaxCode = peppolTaxCode;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        // The percent comes from the first line seen for a code. Later lines whose
                        // local code maps to the same PEPPOL code add their amounts but don't
                        // change the percent.
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);
                        o.Add(tto);
                    }
                }
            }
            // Set Tax Total SubTotals
            foreach (TaxTotalObject tto in o)
            {
                // Resolves to the TaxTotalObject overload and writes one TaxSubtotal per grouped
                // code, in first-seen order.
                SetTaxSubTotal(xml, taxTotal, tto, iv.sCurrencyCode);
            }
            XmlElement legalMonetaryTotal = NorsaVexPeppol.AddElement(xml, xmlRoot, "LegalMonetaryTotal");
            NorsaVexPeppol.SetLegalMonetaryTotal(xml, legalMonetaryTotal, TotalAmt, NetTotal, iv.sCurrencyCode);
            // Add Invoice Lines
            int count = 1;
            // count numbers only the lines actually written, so IDs run 1, 2, 3 with no gaps where
            // remark items are skipped.
            foreach (JALRABEX.BusinessLayer.CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode))continue;
                XmlElement InvoiceLine = NorsaVexPeppol.AddElement(xml, xmlRoot, "InvoiceLine");
                SetInvoiceLine(xml, InvoiceLine, dtl, iv.sCurrencyCode, count);
                count++;
            }
            // Saves once the whole tree is built; an existing file at filename is overwritten.
            xml.Save(filename);
        }

        /// <summary>
        /// Writes one TaxSubtotal from a single detail line rather than from a group. The layout is
        /// the same as the overload below, with the category ID and percent looked up from the
        /// line's own tax code.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.CDDtl dtl, string currency)
        {
            XmlElement taxSubTotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(taxSubTotal);

            XmlElement taxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            taxableAmount.SetAttribute("currencyID", currency);
            taxableAmount.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            taxSubTotal.AppendChild(taxableAmount);
            XmlElement taxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            taxAmount.SetAttribute("currencyID", currency);
            taxAmount.InnerText = dtl.nCDDtlTGst.ToString("0.00");
            taxSubTotal.AppendChild(taxAmount);

            XmlElement taxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            taxSubTotal.AppendChild(taxCategory);
            XmlElement taxCategoryId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            taxCategoryId.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            taxCategory.AppendChild(taxCategoryId);
            XmlElement taxCategoryPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            taxCategoryPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            taxCategory.AppendChild(taxCategoryPercent);
            XmlElement taxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            taxCategory.AppendChild(taxScheme);
            XmlElement taxSchemeId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            taxSchemeId.InnerText = "GST";
            taxScheme.AppendChild(taxSchemeId);
        }
        /// <summary>
        /// Writes one TaxSubtotal for a grouped code. Both amounts carry the currency attribute and
        /// two decimals, followed by a category with the PEPPOL code, the percent and a GST scheme.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, string currency)
        {
            XmlElement taxSubTotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(taxSubTotal);

            XmlElement taxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            taxableAmount.SetAttribute("currencyID", currency);
            taxableAmount.InnerText = tto.TaxableAmount.ToString("0.00");
            taxSubTotal.AppendChild(taxableAmount);
            XmlElement taxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            taxAmount.SetAttribute("currencyID", currency);
            taxAmount.InnerText = tto.TaxAmount.ToString("0.00");
            taxSubTotal.AppendChild(taxAmount);

            XmlElement taxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            taxSubTotal.AppendChild(taxCategory);
            XmlElement taxCategoryId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            taxCategoryId.InnerText = tto.PeppolTaxCode;
            taxCategory.AppendChild(taxCategoryId);
            XmlElement taxCategoryPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            taxCategoryPercent.InnerText = tto.TaxPercent.ToString();
            taxCategory.AppendChild(taxCategoryPercent);
            XmlElement taxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            taxCategory.AppendChild(taxScheme);
            XmlElement taxSchemeId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            taxSchemeId.InnerText = "GST";
            taxScheme.AppendChild(taxSchemeId);
        }
        /// <summary>
        /// Fills one InvoiceLine in this order: sequence ID, quantity, line amount, an optional
        /// discount allowance, the item with its tax category, and the unit price.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.CDDtl dtl, string currency, int id)
        {
            XmlElement an = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            an.InnerText = id.ToString();
            xmlParent.AppendChild(an);
            XmlElement quantity = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // The quantity uses a fixed unit code and the decimal's default formatting, with no
            // rounding to two places.
            quantity.SetAttribute("unitCode", "C62");
            quantity.InnerText = dtl.nCDDtlQty.ToString();
            xmlParent.AppendChild(quantity);
            XmlElement lineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            lineExtensionAmount.SetAttribute("currencyID", currency);
            // LineExtensionAmount carries nCDDtlTAmt, as the tax subtotals do. The gap to
            // nCDDtlAmount becomes the allowance below.
            lineExtensionAmount.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(lineExtensionAmount);

            // An allowance is written only when nCDDtlAmount and nCDDtlTAmt still differ after
            // rounding to two places. Example: amount 100.00 and taxable 90.00 give a difference
            // of -10, so an allowance of 10.00 is written. A gap that rounds to 0.00 writes
            // nothing.
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != decimal.Zero)
            {
                XmlElement AllowanceCharge = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(AllowanceCharge);
                XmlElement ChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // false marks this entry as an allowance rather than a charge.
                ChargeIndicator.InnerText = "false";
                AllowanceCharge.AppendChild(ChargeIndicator);
                XmlElement AllowanceChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                AllowanceChargeReason.InnerText = "Discount";
                AllowanceCharge.AppendChild(AllowanceChargeReason);
                XmlElement Amount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                Amount.SetAttribute("currencyID", currency);
                Amount.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00");
                AllowanceCharge.AppendChild(Amount);
            }

            XmlElement item = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(item);

            XmlElement description = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes a dash, so Name always has text.
            if (dtl.sCDDtlDescription == "") description.InnerText = "-";
            else description.InnerText = dtl.sCDDtlDescription;
            item.AppendChild(description);

            XmlElement classifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            item.AppendChild(classifiedTaxCategory);
            XmlElement classifiedTaxCategoryID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is looked up even for an empty tax code, while Percent below is
            // added only when a tax code is present.
            classifiedTaxCategoryID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            classifiedTaxCategory.AppendChild(classifiedTaxCategoryID);
            if (dtl.sTaxCode != "")
            {
                XmlElement classifiedTaxCategoryPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                classifiedTaxCategoryPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                classifiedTaxCategory.AppendChild(classifiedTaxCategoryPercent);
            }
            XmlElement classifiedTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            classifiedTaxCategory.AppendChild(classifiedTaxScheme);
            XmlElement classifiedTaxSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            classifiedTaxSchemeID.InnerText = "GST";
            classifiedTaxScheme.AppendChild(classifiedTaxSchemeID);

            XmlElement price = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(price);
            XmlElement priceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            priceAmount.SetAttribute("currencyID", currency);
            // The unit price is written as stored, independent of the allowance above.
            priceAmount.InnerText = dtl.nCDDtlPrice.ToString("0.00");
            price.AppendChild(priceAmount);
        }

        /// <summary>
        /// Returns the text of the first node matching xPath under node. With no match the list
        /// indexer yields null and reading InnerText throws NullReferenceException. LoadXML's catch
        /// blocks either turn that into a missing-field message or ignore it.
        /// </summary>
        private string getInnerText(XmlNode node, string xPath, XmlNamespaceManager manager)
        {
            XmlNode o = node.SelectNodes(xPath, manager)[0];
            return o.InnerText;
        }

        /// <summary>
        /// Fills si and dtls from the UBL invoice in content; sSupplierPEPPOL is this company's own
        /// PEPPOL ID in scheme:id form. On the first failed check it shows a message and returns
        /// false, and si and dtls may already hold values set before the failure. Malformed XML in
        /// content makes LoadXml throw out of this method.
        /// </summary>
        public bool LoadXML(JALRABEX.BusinessLayer.CD si, List<JALRABEX.BusinessLayer.CDDtl> dtls, string sSupplierPEPPOL, string content)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(content);
            XmlNamespaceManager nsm = new XmlNamespaceManager(new NameTable());
            nsm.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsm.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            // The root is found by qualified name, so the Invoice element must be unprefixed. If
            // none exists, rootNode is null and the first getInnerText call fails inside its try.
            XmlNode rootNode = xml.GetElementsByTagName("Invoice")[0];
            string sql = "";
            // Invoice Type
            try
            {
                string invoiceTypeCode = getInnerText(rootNode, "cbc:InvoiceTypeCode", nsm);
                // Only type code 380 is accepted; any other code stops the import.
                if (invoiceTypeCode != "380")
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Invoice Type Code");
                    return false;
                }
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Invoice Type Code"); return false; }
            // CompanyID
            try
            {
                // The company's own ID must match the buyer side of the document. Example:
                // "SCHEME:ABC" splits into SCHEME and ABC, which are compared case-insensitively
                // to the endpoint's schemeID and its text. An ID without a colon makes x[1] throw,
                // and that is reported as a missing endpoint.
                string[] x = sSupplierPEPPOL.Split(':');
                XmlNode compNode = rootNode.SelectNodes("cac:AccountingCustomerParty/cac:Party/cbc:EndpointID", nsm)[0];
                if (x[0].ToUpper() != compNode.Attributes["schemeID"].Value.ToUpper() || x[1].ToUpper() != compNode.InnerText.ToUpper())
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Company PEPPOL ID");
                    return false;
                }
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Customer Endpoint ID"); return false; }
            // CardCode
            try
            {
                XmlNode cardCodeNode = rootNode.SelectNodes("cac:AccountingSupplierParty/cac:Party/cbc:EndpointID", nsm)[0];
                // The supplier endpoint is rebuilt as schemeID:text and matched against
                // sBPInfoOthers for the current company. Only the first matching partner row is
                // used.
                string peppolID = cardCodeNode.Attributes["schemeID"].Value + ":" + cardCodeNode.InnerText;
                sql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPInfoOthers = '" + peppolID.Replace("'", "''") + "'";
                DataTable DS = JALRABEXUtility.getDataTable(sql, false);
                if (DS.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("Import Failed. Invalid Business Partner");
                    return false;
                }
                si.sBPCode = DS.Rows[0]["sBPCode"].ToString();
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Supplier Endpoint ID"); return false; }
            // Invoice Number
            try
            {
                si.sCDRef = getInnerText(rootNode, "cbc:ID", nsm);
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Invoice Number"); return false; }
            // Check if Invoice is already loaded
            sql = "SELECT * FROM jalrabexCD WHERE sBPCode = '" + (si.sBPCode ?? "").Replace("'", "''") + "' AND sCDRef = '" + (si.sCDRef ?? "").Replace("'", "''") + "'  AND isCDVoid = 0 AND isCDDebit = 1 AND isCDCustomer = 0";
            // Treats the document as already imported when a non-void record exists for the same
            // partner and reference with the debit flag set and the customer flag cleared. This
            // check can only run after both values have been read above.
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            if (dt.Rows.Count != 0)
            {
                JALRABEXMessageBox.Show("Import Failed. Invoice had already been imported");
                return false;
            }
            // Invoice Date
            try
            {
                si.dtCDDate = getInnerText(rootNode, "cbc:IssueDate", nsm);
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Invoice Date"); return false; }
            // Due Date
            try
            {
                // The due date is optional; when it is absent, si.dtCDDueDate keeps its prior
                // value.
                si.dtCDDueDate = getInnerText(rootNode, "cbc:DueDate", nsm);
            }
            catch { }
            // Currency Code
            try
            {
                si.sCurrencyCode = getInnerText(rootNode, "cbc:DocumentCurrencyCode", nsm);
                // The exchange rate is fixed at one; no rate is read from the document.
                si.nCDExchange = decimal.One;
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Currency"); return false; }
            // Buyer Reference
            try
            {
                si.sDocuRef1 = getInnerText(rootNode, "cbc:BuyerReference", nsm);
            }
            catch { }
            // Invoice Line
            XmlNodeList invoiceLineNodes = xml.GetElementsByTagName("cac:InvoiceLine");
            // Lines are found anywhere in the document by the qualified name cac:InvoiceLine.
            // Lines written with another prefix for that namespace are not found, and the import
            // still succeeds with no lines.
            foreach (XmlNode node in invoiceLineNodes)
            {
                // Each line field is read in its own try, so a missing field leaves that property
                // at whatever the CDDtl constructor set.
                JALRABEX.BusinessLayer.CDDtl dtl = new JALRABEX.BusinessLayer.CDDtl(CurrentAccess.cnPublic);
                try
                {
                    dtl.sCDDtlSN = getInnerText(node, "cbc:ID", nsm);
                }
                catch { }
                try
                {
                    dtl.sCDDtlDescription = getInnerText(node, "cac:Item/cbc:Name", nsm);
                }
                catch { }
                // The item code comes from NorsaVexPeppol.getItemCode() and not from the document.
                dtl.sItemCode = NorsaVexPeppol.getItemCode();
                try
                {
                    dtl.nCDDtlQty = JALRABEXConvert.ToDecimal(getInnerText(node, "cbc:InvoicedQuantity", nsm));
                }
                catch { }
                try
                {
                    dtl.nCDDtlPrice = JALRABEXConvert.ToDecimal(getInnerText(node, "cac:Price/cbc:PriceAmount", nsm));
                }
                catch { }
                // The gross amount is recomputed from quantity and unit price and rounded to two
                // places, e.g. 3 × 12.50 = 37.50. nCDDtlTAmt below takes the document's line
                // amount instead.
                dtl.nCDDtlAmount = JALRABEXMath.Round(dtl.nCDDtlQty * dtl.nCDDtlPrice, 2);
                try
                {
                    dtl.nCDDtlTAmt = JALRABEXConvert.ToDecimal(getInnerText(node, "cbc:LineExtensionAmount", nsm));
                }
                catch { }
                try
                {
                    // If Percent is missing, the catch skips this whole block, so the line keeps
                    // no tax code and its default GST.
                    decimal taxPercent = JALRABEXConvert.ToDecimal(getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:Percent", nsm));
                    // For a GST-registered company the tax is kept separate: a line amount of 200
                    // at 9 percent gives GST of 18.00. An unmapped category code aborts the
                    // import, and earlier lines are already in dtls.
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        string taxCategoryCode = getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:ID", nsm);
                        taxCategoryCode = JALRABEXUtility.getTaCodeFromPeppol(taxCategoryCode);
                        if (taxCategoryCode == "")
                        {
                            JALRABEXMessageBox.Show("Import Failed. Invalid Tax ID");
                            return false;
                        }
                        dtl.sTaxCode = taxCategoryCode;
                        dtl.nCDDtlTGst = JALRABEXMath.Round(dtl.nCDDtlTAmt * taxPercent / 100, 2);
                    }
                    else
                    {
                        // Otherwise the tax is folded into the amount: 200 at 9 percent becomes
                        // 218.00 with zero GST, and the category ID is never read.
                        dtl.nCDDtlTAmt = dtl.nCDDtlTAmt + JALRABEXMath.Round(dtl.nCDDtlTAmt * taxPercent / 100, 2);
                        dtl.nCDDtlTGst = 0;
                    }
                }
                catch { }
                // The totals and the A-set copies are derived from the T values after tax
                // handling; the L-set is filled only for GST-registered companies.
                dtl.nCDDtlTTotal = dtl.nCDDtlTAmt + dtl.nCDDtlTGst;
                dtl.nCDDtlAAmt = dtl.nCDDtlTAmt;
                dtl.nCDDtlAGst = dtl.nCDDtlTGst;
                dtl.nCDDtlATotal = dtl.nCDDtlAAmt + dtl.nCDDtlAGst;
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

    }
}
