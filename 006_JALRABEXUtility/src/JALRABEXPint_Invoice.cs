/*
 * Converts between the application's sales invoice records and UBL-style PEPPOL invoice XML, in
 * both directions. CreateXML writes a sales invoice header and its detail lines to a file, using
 * builder helpers from the base class such as SetDocument and AddElement and the base field c for
 * the supplier party. LoadXML parses received invoice XML into a supplier-invoice object and a
 * list of detail lines, checking type code, endpoint IDs, business partner and duplicates against
 * the database. Each failed check shows a message and returns false, leaving whatever was already
 * filled in on the passed objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Invoice-specific exporter and importer; relies on the base class for namespace prefixes,
    /// element builders and the company field c.
    /// </summary>
    public class JALRABEXPint_Invoice : JALRABEXPint
    {
        public JALRABEXPint_Invoice()
            : base()
        {

        }
        /// <summary>
        /// Stores the company in c, which CreateXML passes to SetAccountingSupplierParty as the
        /// supplier party; the parameterless constructor leaves c as the base sets it.
        /// </summary>
        public JALRABEXPint_Invoice(JALRABEX.BusinessLayer.Company company)
            : base()
        {
            c = company;
        }

        /// <summary>
        /// Builds the document in a fixed element order: header fields, references, attachment,
        /// currency extras, parties, delivery, payment terms, tax totals, monetary totals, then one
        /// InvoiceLine per non-remark detail, and saves it to filename. Header totals are summed
        /// over every detail, remark lines included, while tax subtotals and invoice lines skip
        /// remark items.
        /// </summary>
        public void CreateXML(string filename, JALRABEX.BusinessLayer.IV iv, List<JALRABEX.BusinessLayer.IVDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string sIVNum = FormatDocumentNumber(((JALRABEX.BusinessLayer.IVDC)iv).sIVNum);
            string sBuyerRef = "";
            string sInvoiceNote = "";
            string sOrderRef = "";
            string sBillingRef = "";
            string sServiceDate = "";
            // Splits the invoice's stored PEPPOL data into its separate reference and note values;
            // sServiceDate is read but not written below.
            GetPeppolData(((JALRABEX.BusinessLayer.IVDC)iv).sPeppolData, out sBuyerRef, out sInvoiceNote, out sOrderRef, out sBillingRef, out sServiceDate);

            // An empty buyer reference becomes "-" so the BuyerReference element always has text.
            if (sBuyerRef == "") sBuyerRef = "-";
            XmlDocument xml = new XmlDocument();
            XmlElement xmlBase = SetDocument(xml, "IV");

            // The root element is attached before any children are added, so every later
            // AddElement call hangs off a node already in the document.
            xml.AppendChild(xmlBase);

            //SetDocument-2
            SetDocument(xml, xmlBase, true, true);

            //DocumentGeneral-1
            AddElement(xml, xmlBase, "ID", ((JALRABEX.BusinessLayer.IVDC)iv).sIVNum);
            AddElement(xml, xmlBase, "UUID", uuid);
            AddElement(xml, xmlBase, "IssueDate", JALRABEXConvert.ToDateTime(((JALRABEX.BusinessLayer.IVDC)iv).dtIVDate).ToString("yyyy-MM-dd"));
            AddElement(xml, xmlBase, "DueDate", JALRABEXConvert.ToDateTime(((JALRABEX.BusinessLayer.IVDC)iv).dtIVDueDate).ToString("yyyy-MM-dd"));
            // Invoice type is fixed; LoadXML rejects any file whose InvoiceTypeCode differs from
            // this same value.
            AddElement(xml, xmlBase, "InvoiceTypeCode", "380");
            AddElement(xml, xmlBase, "Note", sInvoiceNote);
            AddElement(xml, xmlBase, "DocumentCurrencyCode", ((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode);

            // Only invoices in a currency other than the company currency get a TaxCurrencyCode;
            // the same test gates the extra document reference and the second TaxTotal below.
            if (((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, xmlBase, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency);
            }

            AddElement(xml, xmlBase, "BuyerReference", sBuyerRef);
            SetOrderReference(xml, xmlBase, sOrderRef);
            SetBillingReference(xml, xmlBase, sBillingRef);

            //DocumentGeneral-7
            SetAttachment(xml, xmlBase, "frmIV", ((JALRABEX.BusinessLayer.IVDC)iv).sIVNum, ((JALRABEX.BusinessLayer.IVDC)iv).sCompanyCode);


            // Two sets of running sums: the T-suffixed detail fields feed the document-currency
            // totals and the A-suffixed fields feed the company-currency figures.
            decimal totalAmt = 0;
            decimal totalTax = 0;
            decimal totalTotal = 0;
            decimal totalFCAmt = 0;
            decimal totalFCTax = 0;
            decimal totalFCTotal = 0;
            foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
            {
                totalAmt += ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTAmt;
                totalTax += ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTGst;
                totalTotal += ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTTotal;
                totalFCAmt += ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlAAmt;
                totalFCTax += ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlAGst;
                totalFCTotal += ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlATotal;
            }

            // For a foreign-currency invoice, the A-suffixed sums are passed with the company
            // currency code to the additional document reference.
            if (((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode != CurrentAccess.sCompanyCurrency) SetAdditionalDocumentReference(xml, xmlBase, CurrentAccess.sCompanyCurrency, totalFCAmt, totalFCTotal);

            XmlElement xmlPartySR = AddElement(xml, xmlBase, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, xmlPartySR, this.c, sSupplierPEPPOL);
            XmlElement xmlPartyCR = AddElement(xml, xmlBase, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xmlPartyCR, ((JALRABEX.BusinessLayer.IVDC)iv).sBPCode, ((JALRABEX.BusinessLayer.IVDC)iv).sBPLocationCode, sCustomerPEPPOL);
            SetDelivery(xml, xmlBase, ((JALRABEX.BusinessLayer.IVDC)iv).sBPCode, ((JALRABEX.BusinessLayer.IVDC)iv).sBPLocationCode2);
            SetPaymentTerms(xml, xmlBase, ((JALRABEX.BusinessLayer.IVDC)iv).sIVTerms);

			// The first TaxTotal holds the overall tax in the invoice currency; subtotals per tax
			// category are appended under this same element further down.
			XmlElement xmlTaxTotal = AddElement(xml, xmlBase, "TaxTotal");
            SetTaxTotal(xml, xmlTaxTotal, totalTax, ((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode);
			 
			// Groups detail lines by PEPPOL tax category. Example: two lines mapping to the same
			// category with 100/7 and 50/3.5 give one entry with taxable 150 and tax 10.5; the
			// percent is taken from the first line that created the entry.
			List<TaxTotalObject> taxTotals = new List<TaxTotalObject>();
			 foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
             {
                // Remark items contribute no tax subtotal; lines with an empty tax code are also
                // left out of grouping.
                if (JALRABEXUtility.isItemRemark(((JALRABEX.BusinessLayer.IVDtlDC)dtl).sItemCode)) {
                } else if (((JALRABEX.BusinessLayer.IVDtlDC)dtl).sTaxCode != "") {
                      bool found = false;
                      string GstTaxCategory = JALRABEXUtility.getTaxPEPPOLCode(((JALRABEX.BusinessLayer.IVDtlDC)dtl).sTaxCode);
                      // Linear search of the short list; at most one entry matches because each
                      // category is added only when not found.
                      foreach (TaxTotalObject OCTaxTotal in taxTotals) {
                            if (OCTaxTotal.PeppolTaxCode == GstTaxCategory) {
                                found = true;
                                OCTaxTotal.TaxableAmount += JALRABEXConvert.ToDecimal(((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTAmt);
                                OCTaxTotal.TaxAmount += JALRABEXConvert.ToDecimal(((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTGst);
                            }
                       }
                       if (!found) {
                            TaxTotalObject OCTaxTotal = new TaxTotalObject();

                            OCTaxTotal.PeppolTaxCode = GstTaxCategory;
                            OCTaxTotal.TaxableAmount = JALRABEXConvert.ToDecimal(((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTAmt);
                            OCTaxTotal.TaxAmount = JALRABEXConvert.ToDecimal(((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTGst);
                            OCTaxTotal.TaxPercent = JALRABEXUtility.getTaxPercent(((JALRABEX.BusinessLayer.IVDtlDC)dtl).sTaxCode);

                            taxTotals.Add(OCTaxTotal);
                        }
                    }
            }

            // Subtotals are written in the order their categories were first met in dtls.
            foreach (TaxTotalObject cb in taxTotals) {
                SetTaxSubTotal(xml, xmlTaxTotal, cb, ((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode);
            }

            //TaxTotal-4
            if (((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement xmlTaxTotalCR = AddElement(xml, xmlBase, "TaxTotal");
                AddElement(xml, xmlTaxTotalCR, "TaxAmount", totalFCTax.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            //LegalMonetaryTotal-5
            XmlElement xmlLegalMonetaryTotal = AddElement(xml, xmlBase, "LegalMonetaryTotal");
            // Totals passed here are the untaxed and taxed sums over all details in the invoice
            // currency.
            SetLegalMonetaryTotal(xml, xmlLegalMonetaryTotal, totalAmt, totalTotal, ((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode);

            //SalesLIne-1
            int itemNo = 1;
            foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(((JALRABEX.BusinessLayer.IVDtlDC)dtl).sItemCode))
                {
                } else {
                    XmlElement xmlIL = AddElement(xml, xmlBase, "InvoiceLine");
                    SetInvoiceLine(xml, xmlIL, dtl, ((JALRABEX.BusinessLayer.IVDC)iv).sCurrencyCode, itemNo);
                    itemNo++;
                }
            }

            // XmlDocument.Save writes the file at filename, replacing any existing file.
            xml.Save(filename);
        }

        
        /// <summary>
        /// Appends the children of one InvoiceLine in a fixed order: ID, quantity, line amount,
        /// optional order-line reference, optional discount, item with tax category, then price.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.IVDtl dtl, string currency, int id)
        {
            //ID-1
            XmlElement xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = id.ToString();
            xmlParent.AppendChild(xmlID);

            //InvoicedQuantity-2
            XmlElement xmlQty = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // Every line uses the same fixed unit code regardless of the detail's own unit.
            xmlQty.SetAttribute("unitCode", "C62");
            xmlQty.InnerText = ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlQty.ToString();
            xmlParent.AppendChild(xmlQty);

            //LineExtensionAmount-3
            XmlElement xmlAmt = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xmlAmt.SetAttribute("currencyID", currency);
            // The line amount is the after-discount T-suffixed amount rounded to two places,
            // formatted with exactly two decimals.
            xmlAmt.InnerText = JALRABEXMath.Round(((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTAmt, 2).ToString("0.00");
            xmlParent.AppendChild(xmlAmt);

            string sRefLine = ((JALRABEX.BusinessLayer.IVDtlDC)dtl).iIVDtlRefLine.ToString();
            // A reference line of 0 means no order line, so the OrderLineReference block is
            // skipped.
            if (sRefLine == "0") sRefLine = "";

            if (sRefLine != "")
            {
                XmlElement xmlORLine = xml.CreateElement(sPrefix_cac, "OrderLineReference", sNamespace_cac);
                xmlParent.AppendChild(xmlORLine);

                XmlElement xmlORLineID = xml.CreateElement(sPrefix_cbc, "LineID", sNamespace_cbc);
                xmlORLineID.InnerText = ((JALRABEX.BusinessLayer.IVDtlDC)dtl).iIVDtlRefLine.ToString();
                xmlORLine.AppendChild(xmlORLineID);
            }

            //AllowanceCharge-407
            if (JALRABEXMath.Round(((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTAmt - ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlAmount , 2) != 0)
            {
                XmlElement xmlAC = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xmlAC);

                XmlElement xmlChargeIndi = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // "false" marks the block as an allowance rather than a charge.
                xmlChargeIndi.InnerText = "false";
                xmlAC.AppendChild(xmlChargeIndi);

                XmlElement xmlReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xmlReason.InnerText = "Discount";
                xmlAC.AppendChild(xmlReason);

                XmlElement xmlDisc = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xmlDisc.SetAttribute("currencyID", currency);
                xmlDisc.InnerText = JALRABEXMath.Round(((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlAmount - ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlTAmt , 2).ToString("0.00");
                xmlAC.AppendChild(xmlDisc);
            }

            //SalesLine-1
            //Item-414
            XmlElement xmlItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xmlItem);

            XmlElement xmlName = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // Empty descriptions become "-" so Name is never blank.
            if (((JALRABEX.BusinessLayer.IVDtlDC)dtl).sIVDtlDescription == "") xmlName.InnerText = "-";
            else xmlName.InnerText = ((JALRABEX.BusinessLayer.IVDtlDC)dtl).sIVDtlDescription;
            xmlItem.AppendChild(xmlName);

            XmlElement xmlCTax = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xmlItem.AppendChild(xmlCTax);

            XmlElement xmlID2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is written even when the tax code is empty; the Percent element
            // below is only added when a tax code exists.
            xmlID2.InnerText = JALRABEXUtility.getTaxPEPPOLCode(((JALRABEX.BusinessLayer.IVDtlDC)dtl).sTaxCode);
            xmlCTax.AppendChild(xmlID2);

            if (((JALRABEX.BusinessLayer.IVDtlDC)dtl).sTaxCode != "") {
                XmlElement xmlPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xmlPercent.InnerText = JALRABEXUtility.getTaxPercent(((JALRABEX.BusinessLayer.IVDtlDC)dtl).sTaxCode).ToString();
                xmlCTax.AppendChild(xmlPercent);
            }

            XmlElement xmlScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlCTax.AppendChild(xmlScheme);

            XmlElement xmlID3 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The tax scheme is fixed to GST for every line.
            xmlID3.InnerText = "GST";
            xmlScheme.AppendChild(xmlID3);


            //Price-472
            XmlElement xmlPriceP = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xmlPriceP);

            XmlElement xmlPrice = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xmlPrice.SetAttribute("currencyID", currency);
            // Formatting to "0.00" gives two decimals without the explicit rounding call used for
            // the amounts above.
            xmlPrice.InnerText = ((JALRABEX.BusinessLayer.IVDtlDC)dtl).nIVDtlPrice.ToString("0.00");
            xmlPriceP.AppendChild(xmlPrice);
        }

        /// <summary>
        /// Reads invoice XML text into si and appends one detail per InvoiceLine to dtls.
        /// sSupplierPEPPOL is the receiving company's own "scheme:id", matched against the customer
        /// endpoint. Returns true only when every required check passes; optional fields that fail
        /// to read are silently left unset.
        /// </summary>
        public bool LoadXML(JALRABEX.BusinessLayer.SI si, List<JALRABEX.BusinessLayer.SIDtl> dtls, string sSupplierPEPPOL, string content)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources such as DTDs referenced
            // by the document.
            xml.XmlResolver = null;
            string text = content;
            // Decoding the UTF-8 preamble yields the byte order mark character; it is stripped
            // because LoadXml parses the string from its first character and must see the XML
            // declaration or root there.
            string byteOrderMarkUtf8 = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetPreamble());
            if (text.StartsWith(byteOrderMarkUtf8, StringComparison.Ordinal))
                text = text.Remove(0, byteOrderMarkUtf8.Length);
            xml.LoadXml(text);   

            // These prefixes are what the XPath expressions below use; they are bound to the UBL
            // namespaces whatever prefixes the file itself uses.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            // GetElementsByTagName matches the qualified name, so this finds a root written as
            // "Invoice" without a prefix; if none exists root is null and the first lookup fails
            // into its catch.
            XmlNode root = xml.GetElementsByTagName("Invoice")[0];

            string sSQL = "";
            
            try
            {
                String docType = JALRABEXUtility.getInnerText(root, "cbc:InvoiceTypeCode", nsmgr);
                if (docType != "380")
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Invoice Type Code");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Type Code");
                return false;
            }

            //Customer ID
            try
            {

                // The company ID is split at colons: part 0 is compared with the schemeID
                // attribute and part 1 with the endpoint text, both case-insensitively. A value
                // without a colon throws here and is reported as a missing endpoint.
                String[] split = sSupplierPEPPOL.Split(':');


                XmlNode node = root.SelectNodes("cac:AccountingCustomerParty/cac:Party/cbc:EndpointID", nsmgr)[0];
                if (split[0].ToUpper() != node.Attributes["schemeID"].Value.ToUpper() || split[1].ToUpper() != node.InnerText.ToUpper())
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Company PEPPOL ID");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Customer Endpoint ID");
                return false;
            }


            //Supplier ID
            try
            {
                XmlNode node = root.SelectNodes("cac:AccountingSupplierParty/cac:Party/cbc:EndpointID", nsmgr)[0];

                // The supplier key is rebuilt as "schemeID:ID" and must match a business partner
                // info row for the current company; the first matching row supplies sBPCode.
                String test = node.Attributes["schemeID"].Value + ":" + node.InnerText;

                sSQL = " SELECT * FROM jalrabexBPInfo " +
                        " WHERE sCompanyCode = @sCompanyCode AND sBPInfoOthers = @sBPInfoOthers";
                DataTable dt = new DataTable();

                using (SqlCommand command = new SqlCommand(sSQL, CurrentAccess.cnPublic))
                {
                    command.Parameters.AddWithValue("@sCompanyCode", CurrentAccess.sCompanyCode + "");
                    command.Parameters.AddWithValue("@sBPInfoOthers", test);
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(dt);
                    }
                }

                if (dt.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("Import Failed. Invalid Business Partner");
                    return false;
                }
                ((JALRABEX.BusinessLayer.SIDC)si).sBPCode = dt.Rows[0]["sBPCode"] + "";
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Supplier Endpoint ID");
                return false;
            }

            try
            {
                ((JALRABEX.BusinessLayer.SIDC)si).sSIRef = JALRABEXUtility.getInnerText(root, "cbc:ID", nsmgr);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Number");
                return false;
            }

            // Duplicate check: any non-void supplier invoice with the same partner code and
            // reference blocks the import.
            sSQL = " SELECT * FROM jalrabexSI " +
                        " WHERE sBPCode = @sBPCode AND sSIRef = @sSIRef " +
                        " AND isSIVoid = 0 ";
            DataTable dtSI = new DataTable();

            using (SqlCommand command = new SqlCommand(sSQL, CurrentAccess.cnPublic))
            {
                command.Parameters.AddWithValue("@sBPCode", ((JALRABEX.BusinessLayer.SIDC)si).sBPCode + "");
                command.Parameters.AddWithValue("@sSIRef", ((JALRABEX.BusinessLayer.SIDC)si).sSIRef + "");
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(dtSI);
                }
            }

            if (dtSI.Rows.Count != 0)
            {
                JALRABEXMessageBox.Show("Import Failed. Invoice had already been imported");
                return false;
            }

            try
            {
                ((JALRABEX.BusinessLayer.SIDC)si).dtSIDate = JALRABEXUtility.getInnerText(root, "cbc:IssueDate", nsmgr);
            }
            catch
            {

                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Date");
                return false;
            }

            // Due date is optional; a failed read leaves the existing value.
            try
            {
                ((JALRABEX.BusinessLayer.SIDC)si).dtSIDueDate = JALRABEXUtility.getInnerText(root, "cbc:DueDate", nsmgr);
            }
            catch
            {
            }

            try
            {
                string sTerm = JALRABEXUtility.getInnerText(root, " cac:PaymentTerms/cbc:Note", nsmgr);
                // The payment term text may match either the code or the name; the first matching
                // row is used and no match leaves the terms unchanged.
                sSQL = "SELECT * FROM jalrabexPayTerm WHERE sPayCode = @sTerm OR sPayName = @sTerm";
                DataTable dtTerm = new DataTable();

                using (SqlCommand command = new SqlCommand(sSQL, CurrentAccess.cnPublic))
                {
                    command.Parameters.AddWithValue("@sTerm", sTerm);
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(dtTerm);
                    }
                }

                if (dtTerm.Rows.Count > 0)
                {
                    ((JALRABEX.BusinessLayer.SIDC)si).sSIPayTerm = dtTerm.Rows[0]["sSIPayTerm"].ToString();
                    ((JALRABEX.BusinessLayer.SIDC)si).sSITerms   = dtTerm.Rows[0]["sSITerms"].ToString();
                }
            }
            catch
            {
            }

            try
            {
                ((JALRABEX.BusinessLayer.SIDC)si).sCurrencyCode = JALRABEXUtility.getInnerText(root, "cbc:DocumentCurrencyCode", nsmgr);
                ((JALRABEX.BusinessLayer.SIDC)si).nSIExchange = 1;
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Currency");
                return false;
            }

            string sBuyerRef = "";
            string sNote = "";
            string sOrderRef = "";
            string sBillingRef = "";
            // Buyer reference, note, billing and order references are optional; each failed read
            // keeps the empty string.
            try { sBuyerRef = JALRABEXUtility.getInnerText(root, "cbc:BuyerReference", nsmgr); }
            catch { }
            try { sNote = JALRABEXUtility.getInnerText(root, "cbc:Note", nsmgr); }
            catch { }
            try
            {
                XmlNode nodeBill = root.SelectNodes("cac:BillingReference/cac:InvoiceDocumentReference/cbc:ID", nsmgr)[0];
                sBillingRef = nodeBill.InnerText;
            }
            catch { }
            try
            {
                XmlNode node = root.SelectNodes("cac:OrderReference/cbc:ID", nsmgr)[0];
                sOrderRef = node.InnerText;
            }
            catch { }


            //Peppol Field
            bool isPeppol = true;
            // Values are inserted as read between fixed tags, one per line; IsPeppol is written as
            // "True" from bool.ToString.
            string peppolData = "<Peppol>";
            peppolData += Environment.NewLine + "<BuyerRef>" + sBuyerRef + "</BuyerRef>";
            peppolData += Environment.NewLine + "<InvoiceNote>" + sNote + "</InvoiceNote>";
            peppolData += Environment.NewLine + "<OrderRef>" + sOrderRef + "</OrderRef>";
            peppolData += Environment.NewLine + "<BillingRef>" + sBillingRef + "</BillingRef>";
            peppolData += Environment.NewLine + "<IsPeppol>" + isPeppol.ToString() + "</IsPeppol>";
            peppolData += Environment.NewLine + "</Peppol>";
            ((JALRABEX.BusinessLayer.SIDC)si).sPeppolData = peppolData;



            // Lines are matched by the qualified tag name "cac:InvoiceLine", so only lines written
            // with that exact prefix are imported.
            XmlNodeList InvoiceLines = xml.GetElementsByTagName("cac:InvoiceLine");
            foreach (XmlNode node in InvoiceLines)
            {
                JALRABEX.BusinessLayer.SIDtl old = new JALRABEX.BusinessLayer.SIDtl(CurrentAccess.cnPublic);

                try { ((JALRABEX.BusinessLayer.SIDtlDC)old).sSIDtlSN = JALRABEXUtility.getInnerText(node, "cbc:ID", nsmgr); }
                catch { }
                // Every imported line gets the same item code from NorsaVexPeppol.getItemCode.
                try { ((JALRABEX.BusinessLayer.SIDtlDC)old).sSIDtlDescription = JALRABEXUtility.getInnerText(node, "cac:Item/cbc:Name", nsmgr); }
                catch { }
                ((JALRABEX.BusinessLayer.SIDtlDC)old).sItemCode = NorsaVexPeppol.getItemCode();
                // Quantity and price default to whatever the new detail holds if their reads fail.
                try { ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlQty = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cbc:InvoicedQuantity", nsmgr)); }
                catch { }
                try { ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlPrice = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cac:Price/cbc:PriceAmount", nsmgr)); }
                catch { }

                ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlAmount = JALRABEXMath.Round(((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlQty * ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlPrice, 2);
                try { ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cbc:LineExtensionAmount", nsmgr)); }
                catch { }

                
                try
                {
                    // If the Percent element is missing or unreadable, the whole tax block is
                    // skipped: no tax code or GST is set and the line amount is kept as read.
                    decimal rate = JALRABEXConvert.ToDecimal(JALRABEXUtility.getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:Percent", nsmgr)) ;

                    //Get TAX means Company is GST registered...
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        string GstTaxCategory = JALRABEXUtility.getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:ID", nsmgr) ;

                        // The PEPPOL category is mapped back to a local tax code; an empty result
                        // aborts the import, leaving earlier lines already added to dtls.
                        GstTaxCategory = JALRABEXUtility.getTaCodeFromPeppol(GstTaxCategory);
                        if (GstTaxCategory == "")
                        {
                            JALRABEXMessageBox.Show("Import Failed. Invalid Tax ID");
                            return false;
                        }
                        ((JALRABEX.BusinessLayer.SIDtlDC)old).sTaxCode = GstTaxCategory;
                        ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTGst = JALRABEXMath.Round(((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt * rate / 100, 2);
                    }
                    else
                    { 
                        //If Company is not GST registered, include the GST in the unit price...
                        ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt + JALRABEXMath.Round(((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt * rate / 100, 2);
                        ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTGst = 0;
                    }
                }
                catch { }
                
                ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTTotal = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt + ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTGst;

                ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlAAmt = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt;
                ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlAGst = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTGst;
                ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlATotal = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlAAmt + ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlAGst;

                // L-suffixed amounts are filled only for GST-registered companies; otherwise they
                // keep their defaults.
                if (CurrentAccess.isCompanyGstRegistered)
                {
                    ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlLAmt = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTAmt;
                    ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlLGst = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlTGst;
                    ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlLTotal = ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlLAmt + ((JALRABEX.BusinessLayer.SIDtlDC)old).nSIDtlLGst;
                }

                // Details are appended in document order to the caller's list, which is not
                // cleared first.
                dtls.Add(old);
            }
            return true;
        }
    }
}
