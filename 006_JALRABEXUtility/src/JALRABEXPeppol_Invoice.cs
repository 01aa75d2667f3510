/*
 * Converts invoices between the application's business objects and PEPPOL UBL XML, in both
 * directions. CreateXML turns an IV header and its detail lines into a UBL invoice file: it fills
 * the header, parties and delivery, sums the line amounts, groups tax per PEPPOL tax code into
 * subtotals, and appends one InvoiceLine per non-remark line. LoadXML does the reverse for a
 * received invoice: it checks the type code and the receiving company's endpoint, finds the
 * supplier business partner and rejects duplicates through SQL, then fills the SI header and
 * appends SIDtl lines to the caller's list. Both methods share a small <Peppol> XML fragment in
 * sPeppolData: LoadXML writes it and CreateXML reads it for the buyer, note, order and billing
 * references.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Data.SqlClient;
using System.Data;
using System.Security.Policy;

namespace JALRABEX.Utility
{
    public class JALRABEXPeppol_Invoice
    {
        /// <summary>
        /// Company whose details go into the supplier party; it is set only by the constructor that
        /// takes a company and stays null with the parameterless one.
        /// </summary>
        private JALRABEX.BusinessLayer.Company c;
        /// <summary>
        /// Prefixes and namespace URIs for the UBL aggregate (cac) and basic (cbc) components;
        /// elements are created with them, and LoadXML registers the same prefixes for its XPath
        /// queries.
        /// </summary>
        private string sPrefix_cac = "cac";
        private string sPrefix_cbc = "cbc";
        private string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public JALRABEXPeppol_Invoice() { }

        public JALRABEXPeppol_Invoice(JALRABEX.BusinessLayer.Company company)
        {
            c = company;
        }

        /// <summary>
        /// Writes the invoice to filename; dtls supplies both the totals and the lines, and uuid is
        /// written as given. Element order follows the call order below, so moving a call changes
        /// where its element appears in the output.
        /// </summary>
        public void CreateXML(string filename, JALRABEX.BusinessLayer.IV iv, List<JALRABEX.BusinessLayer.IVDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        { 
            // The formatted number is kept in IV_No, but the ID element below is written from
            // iv.sIVNum directly.
            string IV_No = NorsaVexPeppol.FormatDocumentNumber(iv.sIVNum);
            string customerReference = "";
            string note = "";
            string orderReference = "";
            string billingReference = "";
            string partyIdentification = "";
            // sPeppolData is an optional <Peppol> fragment whose child elements hold the extra
            // references; a missing or unparsable fragment is swallowed, leaving every reference
            // empty.
            try
            {
                XmlDocument xmlPeppol = new XmlDocument();
                xmlPeppol.LoadXml(iv.sPeppolData);
                XmlNode n = xmlPeppol.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode node in n.ChildNodes)
                {
                    if (node.Name == "BuyerRef") customerReference = node.InnerText;
                    else if (node.Name == "InvoiceNote") note = node.InnerText;
                    else if (node.Name == "OrderRef") orderReference = node.InnerText;
                    else if (node.Name == "BillingRef") billingReference = node.InnerText;
                    else if (node.Name == "PartyIdentification") partyIdentification = node.InnerText;
                }
            }
            catch
            {
            }
            // An empty buyer reference becomes "-" so the BuyerReference element always has text.
            if (customerReference == "") customerReference = "-";

            XmlDocument xml = new XmlDocument();
            // Creates the root for document type "IV"; the second SetDocument call below then adds
            // further header content to that root.
            XmlElement xRoot = NorsaVexPeppol.SetDocument(xml, "IV");
            xml.AppendChild(xRoot);

            NorsaVexPeppol.SetDocument(xml, xRoot, true, true);
            NorsaVexPeppol.AddElement(xml, xRoot, "ID", iv.sIVNum, "", "");
            NorsaVexPeppol.AddElement(xml, xRoot, "UUID", uuid, "", "");
            NorsaVexPeppol.AddElement(xml, xRoot, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtIVDate).ToString("yyyy-MM-dd"), "", "");
            NorsaVexPeppol.AddElement(xml, xRoot, "DueDate", JALRABEXConvert.ToDateTime(iv.dtIVDueDate).ToString("yyyy-MM-dd"), "", "");
            // 380 is the UBL code for a commercial invoice; LoadXML accepts only this value.
            NorsaVexPeppol.AddElement(xml, xRoot, "InvoiceTypeCode", "380", "", "");
            NorsaVexPeppol.AddElement(xml, xRoot, "Note", note, "", "");
            NorsaVexPeppol.AddElement(xml, xRoot, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            NorsaVexPeppol.AddElement(xml, xRoot, "BuyerReference", customerReference, "", "");
            
            NorsaVexPeppol.SetOrderReference(xml, xRoot, orderReference);
            NorsaVexPeppol.SetBillingReference(xml, xRoot, billingReference);

            XmlElement xSupplier = NorsaVexPeppol.AddElement(xml, xRoot, "AccountingSupplierParty");
            NorsaVexPeppol.SetAccountingSupplierParty(xml, xSupplier, c, sSupplierPEPPOL);

            XmlElement xCustomer = NorsaVexPeppol.AddElement(xml, xRoot, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xml, xCustomer, iv.sBPCode, iv.sBPLocationCode, sCustomerPEPPOL);

            NorsaVexPeppol.SetDelivery(xml, xRoot, iv.sBPCode, iv.sBPLocationCode2);
            NorsaVexPeppol.SetPaymentTerms(xml, xRoot, iv.sIVTerms);

            // Compute Amount Total
            decimal amt = 0;
            decimal gst = 0;
            decimal total = 0;
            foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
            {
                amt += dtl.nIVDtlTAmt;
                gst += dtl.nIVDtlTGst;
                total += dtl.nIVDtlTTotal;
            }

            XmlElement xTaxTotal = NorsaVexPeppol.AddElement(xml, xRoot, "TaxTotal");
            // The overall tax amount is the summed GST, while the subtotals appended to the same
            // TaxTotal element below come from the grouping that follows.
            NorsaVexPeppol.SetTaxTotal(xml, xTaxTotal, gst, iv.sCurrencyCode );

            // Compute Tax Total
            List<TaxTotalObject> ttoList = new List<TaxTotalObject>();
            foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
            {
                // Item Remarks is ignored
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                // Item with GST
                if (dtl.sTaxCode != "")
                {
                    bool found = false;
                    string PeppolTaxCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
                    foreach (TaxTotalObject tto in ttoList)
                    {
                        if (tto.PeppolTaxCode == PeppolTaxCode)
                        {
                            found = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nIVDtlTAmt );
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nIVDtlTGst);
                        }
                    }
                    if (!found)
                    {
                        TaxTotalObject tto = new TaxTotalObject();
                        tto.PeppolTaxCode = PeppolTaxCode;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nIVDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nIVDtlTGst);
                        // The percent is taken from the first line's tax code that creates the
                        // group; later lines in the group only add amounts.
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);
                        ttoList.Add(tto);
                    }
                }
            }
            foreach (TaxTotalObject tto in ttoList)
            {
                // Subtotals are written in the order their PEPPOL codes first appear among the
                // lines.
                SetTaxSubTotal(xml, xTaxTotal, tto, iv.sCurrencyCode);
            }

            XmlElement xTotal = NorsaVexPeppol.AddElement(xml, xRoot, "LegalMonetaryTotal");
            // Line extension total is the summed pre-tax amount and the payable side is the summed
            // line totals, both from the first loop.
            NorsaVexPeppol.SetLegalMonetaryTotal(xml, xTotal, amt, total, iv.sCurrencyCode);

            // Line IDs run from 1 and count only lines that are written, so a skipped remark line
            // leaves no gap in the numbering.
            int id = 1;
            foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
            {
                // Item Remarks is ignored
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                XmlElement xLine = NorsaVexPeppol.AddElement(xml, xRoot, "InvoiceLine");
                SetInvoiceLine(xml, xLine, dtl, iv.sCurrencyCode, id);
                id++;
            }

            xml.Save(filename);
        }

        /// <summary>
        /// Writes one TaxSubtotal straight from a single detail line, using its pre-tax and GST
        /// amounts and the percent and PEPPOL code looked up from its tax code.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.IVDtl dtl, string currency)
        {
            XmlElement xTaxSubtotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xTaxSubtotal);
            XmlElement xTaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xTaxableAmount.SetAttribute("currencyID", currency);
            xTaxableAmount.InnerText = dtl.nIVDtlTAmt.ToString("0.00", CultureInfo.InvariantCulture);
            xTaxSubtotal.AppendChild(xTaxableAmount);
            XmlElement xTaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xTaxAmount.SetAttribute("currencyID", currency);
            xTaxAmount.InnerText = dtl.nIVDtlTGst.ToString("0.00", CultureInfo.InvariantCulture);
            xTaxSubtotal.AppendChild(xTaxAmount);
            XmlElement xTaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xTaxSubtotal.AppendChild(xTaxCategory);
            XmlElement xTaxCategoryID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xTaxCategoryID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            xTaxCategory.AppendChild(xTaxCategoryID);
            XmlElement xTaxCategoryPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xTaxCategoryPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            xTaxCategory.AppendChild(xTaxCategoryPercent);
            XmlElement xTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xTaxCategory.AppendChild(xTaxScheme);
            XmlElement xTaxSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xTaxSchemeID.InnerText = "GST";
            xTaxScheme.AppendChild(xTaxSchemeID);
        }

        /// <summary>
        /// Writes one TaxSubtotal from a grouped entry: taxable and tax amounts are formatted with
        /// two decimals in the invariant culture, so the decimal separator is always a dot, and the
        /// tax scheme is fixed as GST.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, string currency)
        {
            XmlElement xTaxSubtotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xTaxSubtotal);
            XmlElement xTaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xTaxableAmount.SetAttribute("currencyID", currency);
            xTaxableAmount.InnerText = tto.TaxableAmount.ToString("0.00", CultureInfo.InvariantCulture);
            xTaxSubtotal.AppendChild(xTaxableAmount);
            XmlElement xTaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xTaxAmount.SetAttribute("currencyID", currency);
            xTaxAmount.InnerText = tto.TaxAmount.ToString("0.00", CultureInfo.InvariantCulture);
            xTaxSubtotal.AppendChild(xTaxAmount);
            XmlElement xTaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xTaxSubtotal.AppendChild(xTaxCategory);
            XmlElement xTaxCategoryID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xTaxCategoryID.InnerText = tto.PeppolTaxCode;
            xTaxCategory.AppendChild(xTaxCategoryID);
            XmlElement xTaxCategoryPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            // The percent uses the current culture's default decimal format, unlike the amounts
            // above.
            xTaxCategoryPercent.InnerText = tto.TaxPercent.ToString();
            xTaxCategory.AppendChild(xTaxCategoryPercent);
            XmlElement xTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xTaxCategory.AppendChild(xTaxScheme);
            XmlElement xTaxSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xTaxSchemeID.InnerText = "GST";
            xTaxScheme.AppendChild(xTaxSchemeID);
        }

        /// <summary>
        /// Fills one InvoiceLine element with its children in a fixed sequence: ID, quantity, line
        /// amount, optional order line reference, optional discount allowance, item with its tax
        /// category, then price.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.IVDtl dtl, string currency, int id)
        {
            XmlElement xID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xID.InnerText = id.ToString();
            xmlParent.AppendChild(xID);

            XmlElement xQty = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // Every quantity is sent with unit code C62, the UN/ECE code for "one" (unit).
            xQty.SetAttribute("unitCode", "C62");
            xQty.InnerText = dtl.nIVDtlQty.ToString();
            xmlParent.AppendChild(xQty);

            // The line amount is the amount after any discount. The discount shows as the allowance
            // below.
            XmlElement xAmt = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xAmt.SetAttribute("currencyID", currency);
            xAmt.InnerText = dtl.nIVDtlTAmt.ToString("0.00", CultureInfo.InvariantCulture);
            xmlParent.AppendChild(xAmt);

            // A reference line of 0 means the detail has no source order line, so no
            // OrderLineReference is written.
            string refLine = dtl.iIVDtlRefLine.ToString();
            if (refLine == "0") refLine = "";

            if (refLine != "")
            {
                XmlElement xRef = xml.CreateElement(sPrefix_cac, "OrderLineReference", sNamespace_cac);
                xmlParent.AppendChild(xRef);
                XmlElement xRefLine = xml.CreateElement(sPrefix_cbc, "LineID", sNamespace_cbc);
                xRefLine.InnerText = dtl.iIVDtlRefLine.ToString();
                xRef.AppendChild(xRefLine);
            }

            // An allowance is written only when the line amount and the gross amount differ by at
            // least a cent after rounding. For example, amount 100.00 and line amount 90.00 give
            // an allowance of 10.00; if the line amount is larger, the written value is negative,
            // such as -5.00.
            if (JALRABEXMath.Round(dtl.nIVDtlTAmt - dtl.nIVDtlAmount, 2) != 0)
            {
                XmlElement xAllowance = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xAllowance);
                XmlElement xAllowanceType = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                xAllowanceType.InnerText = "false";
                xAllowance.AppendChild(xAllowanceType);
                XmlElement xAllowanceReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xAllowanceReason.InnerText = "Discount";
                xAllowance.AppendChild(xAllowanceReason);
                XmlElement xAmtAllowance = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xAmtAllowance.SetAttribute("currencyID", currency);
                xAmtAllowance.InnerText = JALRABEXMath.Round(dtl.nIVDtlAmount - dtl.nIVDtlTAmt, 2).ToString("0.00", CultureInfo.InvariantCulture);
                xAllowance.AppendChild(xAmtAllowance);
            }

            XmlElement xItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xItem);
            XmlElement xName = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes "-" so the item name is never empty.
            if (dtl.sIVDtlDescription == "") xName.InnerText = "-";
            else xName.InnerText = dtl.sIVDtlDescription;
            xItem.AppendChild(xName);
            
            XmlElement xClassifiedCat = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xItem.AppendChild(xClassifiedCat);
            
            XmlElement xClassifiedCatID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is always written, even for an empty tax code, but a Percent element
            // is added only when a tax code exists.
            xClassifiedCatID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            xClassifiedCat.AppendChild(xClassifiedCatID);
            
            if (dtl.sTaxCode != "")
            {
                XmlElement xClassifiedCatPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xClassifiedCatPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                xClassifiedCat.AppendChild(xClassifiedCatPercent);
            }
            
            XmlElement xTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xClassifiedCat.AppendChild(xTaxScheme);

            XmlElement xTaxSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xTaxSchemeID.InnerText = "GST";
            xTaxScheme.AppendChild(xTaxSchemeID);

            XmlElement xPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xPrice);
            XmlElement xPriceAmt = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xPriceAmt.SetAttribute("currencyID", currency);
            // The price is the unit price from the detail, written with two decimals whatever its
            // stored precision.
            xPriceAmt.InnerText = dtl.nIVDtlPrice.ToString("0.00", CultureInfo.InvariantCulture);
            xPrice.AppendChild(xPriceAmt);
        }

        /// <summary>
        /// Returns the text of the first node that matches xPath under node. When nothing matches,
        /// the indexer yields null and reading InnerText throws, which callers catch and treat as a
        /// missing value.
        /// </summary>
        private string getInnerText(XmlNode node, string xPath, XmlNamespaceManager manager)
        {
            XmlNode n = node.SelectNodes(xPath, manager)[0];
            return n.InnerText;
        }

        /// <summary>
        /// Parses a received UBL invoice string into si and appends its lines to dtls. It returns
        /// false after showing a message on the first failed check, and true once every line has
        /// been added. sSupplierPEPPOL is this company's own endpoint in "scheme:id" form, matched
        /// against the invoice's customer party.
        /// </summary>
        public bool LoadXML(JALRABEX.BusinessLayer.SI si, List<JALRABEX.BusinessLayer.SIDtl> dtls, string sSupplierPEPPOL, string content)
        {

            XmlDocument xml = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            xml.XmlResolver = null;
            string contentClean = content;
            // A UTF-8 byte order mark decoded into the string shows up as a leading U+FEFF
            // character, which LoadXml rejects, so it is removed first.
            string _byteOrderMarkUtf8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (contentClean.StartsWith(_byteOrderMarkUtf8, StringComparison.Ordinal))
                contentClean = contentClean.Remove(0, _byteOrderMarkUtf8.Length);

            xml.LoadXml(contentClean);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("cac", sNamespace_cac);
            nsmgr.AddNamespace("cbc", sNamespace_cbc);

            // Matches an element named Invoice as written; if there is none, n is null and the
            // first check below fails with the missing type code message.
            XmlNode n = xml.GetElementsByTagName("Invoice")[0];

            // Check Invoice Type
            try
            {
                string invoiceTypeCode = getInnerText(n, "cbc:InvoiceTypeCode", nsmgr);
                if (invoiceTypeCode != "380")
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

            // Check Own PEPPOL Code
            try
            {
                // The own code is split at ':' into scheme and ID, and both are compared without
                // regard to case, so "0195:ABC" matches schemeID "0195" with text "abc". A code
                // without a colon throws on sVals[1] and is reported as a missing endpoint.
                string[] sVals = sSupplierPEPPOL.Split(':');
                XmlNode nCust = n.SelectNodes("cac:AccountingCustomerParty/cac:Party/cbc:EndpointID", nsmgr)[0];
                if (sVals[0].ToUpper() != nCust.Attributes["schemeID"].Value.ToUpper() || sVals[1].ToUpper() != nCust.InnerText.ToUpper())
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
            
            // Get BPCode By PEPPOL INFO
            string sql = "";
            try
            {
                XmlNode n1 = n.SelectNodes("cac:AccountingSupplierParty/cac:Party/cbc:EndpointID", nsmgr)[0];
                // The supplier endpoint is rebuilt as "scheme:id" and compared with sBPInfoOthers,
                // so a business partner's stored value must use that same form; the first matching
                // row supplies the BP code. Any failure here, including a database error, is
                // reported as a missing supplier endpoint.
                string sPEPPOLID = n1.Attributes["schemeID"].Value + ":" + n1.InnerText;

                sql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = @sCompanyCode AND sBPInfoOthers = @sPEPPOLID";
                DataTable tbl = new DataTable();
                using (SqlCommand cmd = new SqlCommand(sql, CurrentAccess.cnPublic))
                {
                    cmd.Parameters.AddWithValue("@sCompanyCode", CurrentAccess.sCompanyCode);
                    cmd.Parameters.AddWithValue("@sPEPPOLID", sPEPPOLID);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(tbl);
                    }
                }
                if (tbl.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("Import Failed. Invalid Business Partner");
                    return false;
                }
                si.sBPCode = tbl.Rows[0]["sBPCode"] + "";
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Supplier Endpoint ID");
                return false;
            }

            // Get Invoice No
            try
            {
                // The supplier's invoice number becomes the SI reference and is the key for the
                // duplicate check below.
                si.sSIRef = getInnerText(n, "cbc:ID", nsmgr);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Number");
                return false;
            }

            //Check Whether Invoice Exist (same No)
            sql = "SELECT * FROM jalrabexSI WHERE sBPCode = @sBPCode AND sSIRef = @sSIRef  AND isSIVoid = 0";
            DataTable tbl2 = new DataTable();
            using (SqlCommand cmd = new SqlCommand(sql, CurrentAccess.cnPublic))
            {
                cmd.Parameters.AddWithValue("@sBPCode", si.sBPCode);
                cmd.Parameters.AddWithValue("@sSIRef", si.sSIRef);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(tbl2);
                }
            }
            if (tbl2.Rows.Count != 0 )
            {
                JALRABEXMessageBox.Show("Import Failed. Invoice had already been imported");
                return false;
            }

            // Get Invoice Date, Due Date
            try
            {
                // The dates are copied as the XML text, in yyyy-MM-dd form as written by
                // CreateXML; the due date is optional and stays unchanged when absent.
                si.dtSIDate = getInnerText(n, "cbc:IssueDate", nsmgr);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Date");
                return false;
            }
            try
            {
                si.dtSIDueDate = getInnerText(n, "cbc:DueDate", nsmgr);
            }
            catch
            {
            }
            // Get Payment Terms
            try
            {
                // Payment terms are optional: the note is matched against either the term code or
                // the term name, and on no match or any error the SI term fields stay as they
                // were.
                string sTerm = getInnerText(n,  " cac:PaymentTerms/cbc:Note", nsmgr);
                sql = "SELECT * FROM jalrabexPayTerm WHERE sPayCode = @sTerm OR sPayName = @sTerm";
                DataTable tbl = new DataTable();
                using (SqlCommand cmd = new SqlCommand(sql, CurrentAccess.cnPublic))
                {
                    cmd.Parameters.AddWithValue("@sTerm", sTerm);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(tbl);
                    }
                }
                if (tbl.Rows.Count > 0)
                {
                    si.sSIPayTerm = tbl.Rows[0]["sSIPayTerm"] + "";
                    si.sSITerms = tbl.Rows[0]["sSITerms"] + "";
                }
                
            }
            catch
            {
            }

            // Get Currency
            try
            {
                si.sCurrencyCode = getInnerText(n,"cbc:DocumentCurrencyCode" , nsmgr);
                // The exchange rate is always set to 1 for imported invoices, whatever the
                // currency.
                si.nSIExchange = 1;        
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Currency");
                return false;
            }

            string BuyerRef="";
            string InvoiceNote="";
            string OrderReference="";
            string BillingReference="";
            // The four references are optional and each stays empty when its element is missing.
            try
            {
                BuyerRef = getInnerText(n,  "cbc:BuyerReference", nsmgr);
            }
            catch
            {
            }
            try
            {
                InvoiceNote = getInnerText(n,  "cbc:Note", nsmgr);
            }
            catch
            {
            }
            try
            {
                XmlNode n1 = n.SelectNodes("cac:BillingReference/cac:InvoiceDocumentReference/cbc:ID", nsmgr)[0];
                BillingReference = n1.InnerText;
            }
            catch
            {
            }
            try
            {
                XmlNode n1 = n.SelectNodes("cac:OrderReference/cbc:ID", nsmgr)[0];
                OrderReference = n1.InnerText;
            }
            catch
            { 
            }

            // Extra Data
            bool IsPeppol = true;
            string strXML = "<Peppol>";
            strXML += Environment.NewLine + "<BuyerRef>" + System.Security.SecurityElement.Escape(BuyerRef) + "</BuyerRef>";
            strXML += Environment.NewLine + "<InvoiceNote>" + System.Security.SecurityElement.Escape(InvoiceNote) + "</InvoiceNote>";
            strXML += Environment.NewLine + "<OrderRef>" + System.Security.SecurityElement.Escape(OrderReference) + "</OrderRef>";
            strXML += Environment.NewLine + "<BillingRef>" + System.Security.SecurityElement.Escape(BillingReference) + "</BillingRef>";
            strXML += Environment.NewLine + "<IsPeppol>" + IsPeppol.ToString() + "</IsPeppol>";
            strXML += Environment.NewLine + "</Peppol>";
            si.sPeppolData = strXML;

            // Matches by the qualified name as written, so lines are found only where the file
            // uses the cac prefix for InvoiceLine.
            XmlNodeList xn = xml.GetElementsByTagName("cac:InvoiceLine");

            foreach (XmlNode node in xn)
            {
                // Each line starts as a new detail on the shared connection; any field whose
                // element is missing keeps its default value.
                JALRABEX.BusinessLayer.SIDtl dtl = new JALRABEX.BusinessLayer.SIDtl(CurrentAccess.cnPublic);

                try
                {
                    dtl.sSIDtlSN = getInnerText(node, "cbc:ID", nsmgr);
                }
                catch
                {
                }

                try
                {
                    dtl.sSIDtlDescription = getInnerText(node, "cac:Item/cbc:Name", nsmgr);
                }
                catch
                {
                }
                // Every imported line gets the same item code from NorsaVexPeppol rather than one
                // derived from the XML.
                dtl.sItemCode = NorsaVexPeppol.getItemCode();

                try
                {
                    dtl.nSIDtlQty = JALRABEXConvert.ToDecimal(getInnerText(node, "cbc:InvoicedQuantity", nsmgr));
                }
                catch { }
                try
                {
                    dtl.nSIDtlPrice = JALRABEXConvert.ToDecimal(getInnerText(node, "cac:Price/cbc:PriceAmount", nsmgr));
                }
                catch { }

                // The gross amount is quantity times unit price rounded to cents, e.g. 3 × 33.335
                // = 100.005, rounded to two decimals by JALRABEXMath.Round; when it differs from
                // LineExtensionAmount, the gap is the discount that CreateXML writes as an
                // allowance.
                dtl.nSIDtlAmount = JALRABEXMath.Round(dtl.nSIDtlQty * dtl.nSIDtlPrice, 2);


                try
                {
                    dtl.nSIDtlTAmt = JALRABEXConvert.ToDecimal(getInnerText(node, "cbc:LineExtensionAmount", nsmgr));
                }
                catch
                {
                }

                try
                {
                    decimal percent = JALRABEXConvert.ToDecimal(getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:Percent", nsmgr));

                    // A GST-registered company maps the PEPPOL category to a local tax code and
                    // computes GST from the line amount, e.g. 200.00 at 9 percent gives 18.00. An
                    // unknown category stops the whole import with false, and lines added before
                    // it remain in dtls.
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        string sPeppolID = getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:ID", nsmgr);
                        string sTaxCode = JALRABEXUtility.getTaCodeFromPeppol(sPeppolID);
                        if (sTaxCode == "")
                        {
                            JALRABEXMessageBox.Show("Import Failed. Invalid Tax ID");
                            return false;
                        }
                        dtl.sTaxCode = sTaxCode;
                        dtl.nSIDtlTGst = JALRABEXMath.Round(dtl.nSIDtlTAmt * percent / 100, 2);
                    }
                    else
                    {
                        // A company that is not registered cannot claim the tax, so it is folded
                        // into the line amount: 200.00 at 9 percent becomes 218.00 with GST 0. If
                        // the Percent element is missing, this block is skipped and the line keeps
                        // its amount with no tax code and zero GST.
                        dtl.nSIDtlTAmt = dtl.nSIDtlTAmt + JALRABEXMath.Round(dtl.nSIDtlTAmt * percent / 100, 2);
                        dtl.nSIDtlTGst = 0;
                    }
                }
                catch
                {
                }
               
                // The T, A and L amount sets all start from the same figures; the L set is filled
                // only for a GST-registered company and otherwise keeps its defaults.
                dtl.nSIDtlTTotal = dtl.nSIDtlTAmt + dtl.nSIDtlTGst;
                
                dtl.nSIDtlAAmt = dtl.nSIDtlTAmt;
                dtl.nSIDtlAGst = dtl.nSIDtlTGst;
                dtl.nSIDtlATotal = dtl.nSIDtlAAmt + dtl.nSIDtlAGst;

                if (CurrentAccess.isCompanyGstRegistered)
                {
                    dtl.nSIDtlLAmt = dtl.nSIDtlTAmt;
                    dtl.nSIDtlLGst = dtl.nSIDtlTGst;
                    dtl.nSIDtlLTotal = dtl.nSIDtlLAmt + dtl.nSIDtlLGst;
                }

                dtls.Add(dtl);
            }


            return true;
        }
    }
}
