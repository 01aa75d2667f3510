using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Builds a credit note XML file and uses the helper methods and the company field c inherited
    /// from JALRABEXPint.
    /// </summary>
    public class JALRABEXPintC5_CreditNote : JALRABEXPint
    {
        public JALRABEXPintC5_CreditNote()
        {
            
        }

        /// <summary>
        /// Stores the company that is later used for the supplier party.
        /// </summary>
        public JALRABEXPintC5_CreditNote(Company company)
        {
            c = company;
        }
        
        /// <summary>
        /// Builds the credit note and saves it to filename, taking the UUID from the caller. sCNNo
        /// and sCustomerPEPPOL are not used in the shown body.
        /// </summary>
        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string sCNNo = FormatDocumentNumber(iv.sCDNum);

            string sBuyerReference = ""; // Maps to BT-10: Supplier Reference Number
            string sNote = "";
            string sOrderReference = ""; // Maps to BT-13: Sales Order Number
            string sBillingReference = ""; // Maps to BT-16: Invoice Number 
            string sPreviousObstCertNo = "";

            GetPeppolData(iv.sPeppolData, out sBuyerReference, out sNote, out sOrderReference, out sBillingReference, out sPreviousObstCertNo);

            // An empty buyer reference is replaced with "-" so the BuyerReference element is never
            // empty.
            if (sBuyerReference == "") sBuyerReference = "-";

            XmlDocument xml = new XmlDocument();
            // The root node is created and attached to the document first, because every element
            // below is appended under it in the order the format expects.
            XmlElement xmlRoot = SetDocument(xml, "CN");
            xml.AppendChild(xmlRoot); // Attach the created node to the document.

            SetDocument(xml, xmlRoot, false, true);

            AddElement(xml, xmlRoot, "ID", iv.sCDNum);
            AddElement(xml, xmlRoot, "UUID", uuid);
            AddElement(xml, xmlRoot, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));
            AddElement(xml, xmlRoot, "CreditNoteTypeCode", "381"); 
            AddElement(xml, xmlRoot, "Note", sNote);
            AddElement(xml, xmlRoot, "DocumentCurrencyCode", iv.sCurrencyCode); // Required for foreign currency

            // The company currency is treated as the tax currency. When the two differ,
            // TaxCurrencyCode, an additional document reference and a second TaxTotal are all
            // emitted, and all three use the same check.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) // Tax currency (Required only when document currency differs from tax currency)
            {
                AddElement(xml, xmlRoot, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency);
            }

            AddElement(xml, xmlRoot, "BuyerReference", sBuyerReference);

            SetOrderReference(xml, xmlRoot, sOrderReference);
            SetBillingReference(xml, xmlRoot, sBillingReference);

            decimal nTTotal = 0, nATotal = 0, nTTax = 0, nATax = 0, nTTotalAmt = 0, nATotalAmt = 0;
            // These sums cover every line, remark lines included, while the tax subtotals and
            // credit note lines below skip remark lines. Any amounts on remark lines therefore
            // count in the header totals only.
            foreach (CDDtl dtl in dtls)
            {
                nTTotalAmt += dtl.nCDDtlTAmt; // Tax Amount is amount exclusive tax
                nTTax += dtl.nCDDtlTGst;
                nTTotal += dtl.nCDDtlTTotal; // The Total is amount inclusive tax, the final minus on what to pay the seller

                nATotalAmt += dtl.nCDDtlAAmt; // Tax Amount is amount exclusive tax
                nATax += dtl.nCDDtlAGst;
                nATotal += dtl.nCDDtlATotal; // The Total is amount inclusive tax, the final minus on what to pay the seller
            }

            // Passes the company-currency net and gross totals summed above. This must run after
            // the summing loop.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
                SetAdditionalDocumentReference(xml, xmlRoot, CurrentAccess.sCompanyCurrency, nATotalAmt, nATotal);

            XmlElement xmlOBSupplier = AddElement(xml, xmlRoot, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, xmlOBSupplier, c, sSupplierPEPPOL);

            XmlElement xmlAccountingCustomerParty = AddElement(xml, xmlRoot, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xmlAccountingCustomerParty, iv.sBPCode, iv.sBPLocationCode);

            SetDelivery(xml, xmlRoot, iv.sBPCode, iv.sBPLocationCode2);

            SetPaymentTerms(xml, xmlRoot, iv.sCDTerms);

            XmlElement xmlTaxTotal = AddElement(xml, xmlRoot, "TaxTotal");
            SetTaxTotal(xml, xmlTaxTotal, nTTax, iv.sCurrencyCode);

            List<TaxTotalObject> list = new List<TaxTotalObject>();
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                // Lines with an empty tax code get no tax subtotal, but they still add to nTTax
                // and nTTotalAmt above and still get a CreditNoteLine below, so the subtotals can
                // sum to less than the overall TaxTotal.
                if (dtl.sTaxCode != "") // Ignore if tax code is no data
                {
                    bool bFound = false;
                    string sTaxPEPPOLCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
                    // Groups by the PEPPOL tax code, not the internal code, so two internal codes
                    // that map to the same PEPPOL code share one subtotal. The percent is taken
                    // from the first line seen for that code.
                    foreach (TaxTotalObject t in list)
                    {
                        if (t.PeppolTaxCode == sTaxPEPPOLCode)
                        {
                            bFound = true;
                            t.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            t.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }

                    if (!bFound)
                    {
                        TaxTotalObject t = new TaxTotalObject();

                        t.PeppolTaxCode = sTaxPEPPOLCode;
                        t.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        t.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        t.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);

                        list.Add(t);
                    }
                }
            }
            foreach (TaxTotalObject t in list)
            {
                SetTaxSubTotal(xml, xmlTaxTotal, t, iv.sCurrencyCode);
            }

            // A second TaxTotal carries only the tax amount in the company currency. It must
            // follow the document-currency TaxTotal and come before LegalMonetaryTotal so the
            // element order stays as built here.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) // Tax currency (Required only when document currency differs from tax currency)
            {
                // This tax currency value captures the amount of the tax(es) expressed in the tax accounting currency. The value is captured without any rounding from the tax amounts expressed in the document currency.
                XmlElement xmlTaxTotal2 = AddElement(xml, xmlRoot, "TaxTotal");
                // Written with default decimal formatting and no rounding, unlike the fixed "0.00"
                // amounts on the lines.
                AddElement(xml, xmlTaxTotal2, "TaxAmount", nATax.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            XmlElement xmlLegalMonetaryTotal = AddElement(xml, xmlRoot, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, xmlLegalMonetaryTotal, nTTotalAmt, nTTotal, iv.sCurrencyCode);

            // Line IDs count only emitted lines, so they run 1, 2, 3 with no gaps even when remark
            // lines sit in between.
            int nInvoiceLineID = 1;
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                XmlElement xmlInvoiceLine = AddElement(xml, xmlRoot, "CreditNoteLine");
                SetInvoiceLine(xml, xmlInvoiceLine, dtl, iv.sCurrencyCode, nInvoiceLineID);
                nInvoiceLineID += 1;
            }
 
            xml.Save(filename);
        }

       
        /// <summary>
        /// Same output as the other overload, except the UUID is read from iv.sPeppolData through
        /// GetPeppolData instead of being passed in.
        /// </summary>
        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string sCNNo = FormatDocumentNumber(iv.sCDNum);

            string sBuyerReference = ""; // Maps to BT-10: Supplier Reference Number
            string sNote = "";
            string sOrderReference = ""; // Maps to BT-13: Sales Order Number
            string sBillingReference = ""; // Maps to BT-16: Invoice Number 
            string sPreviousObstCertNo = "";
            string sUUID = "";

            // This GetPeppolData overload also returns the UUID stored with the document.
            GetPeppolData(iv.sPeppolData, out sBuyerReference, out sNote, out sOrderReference, out sBillingReference, out sPreviousObstCertNo, out sUUID);

            // An empty buyer reference is replaced with "-" so the BuyerReference element is never
            // empty.
            if (sBuyerReference == "") sBuyerReference = "-";

            XmlDocument xml = new XmlDocument();
            XmlElement xmlRoot = SetDocument(xml, "CN");
            xml.AppendChild(xmlRoot); // Attach the created node to the document.

            SetDocument(xml, xmlRoot, false, true);

            AddElement(xml, xmlRoot, "ID", iv.sCDNum);
            AddElement(xml, xmlRoot, "UUID", sUUID);
            AddElement(xml, xmlRoot, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));
            AddElement(xml, xmlRoot, "CreditNoteTypeCode", "381");
            AddElement(xml, xmlRoot, "Note", sNote);
            AddElement(xml, xmlRoot, "DocumentCurrencyCode", iv.sCurrencyCode); // Required for foreign currency

            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) // Tax currency (Required only when document currency differs from tax currency)
            {
                AddElement(xml, xmlRoot, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency);
            }

            AddElement(xml, xmlRoot, "BuyerReference", sBuyerReference);

            SetOrderReference(xml, xmlRoot, sOrderReference);
            SetBillingReference(xml, xmlRoot, sBillingReference);

            decimal nTTotal = 0, nATotal = 0, nTTax = 0, nATax = 0, nTTotalAmt = 0, nATotalAmt = 0;
            foreach (CDDtl dtl in dtls)
            {
                nTTotalAmt += dtl.nCDDtlTAmt; // Tax Amount is amount exclusive tax
                nTTax += dtl.nCDDtlTGst;
                nTTotal += dtl.nCDDtlTTotal; // The Total is amount inclusive tax, the final minus on what to pay the seller

                nATotalAmt += dtl.nCDDtlAAmt; // Tax Amount is amount exclusive tax
                nATax += dtl.nCDDtlAGst;
                nATotal += dtl.nCDDtlATotal; // The Total is amount inclusive tax, the final minus on what to pay the seller
            }

            // Passes the company-currency net and gross totals summed above. This must run after
            // the summing loop.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
                SetAdditionalDocumentReference(xml, xmlRoot, CurrentAccess.sCompanyCurrency, nATotalAmt, nATotal);

            XmlElement xmlOBSupplier = AddElement(xml, xmlRoot, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, xmlOBSupplier, c, sSupplierPEPPOL);

            XmlElement xmlAccountingCustomerParty = AddElement(xml, xmlRoot, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xmlAccountingCustomerParty, iv.sBPCode, iv.sBPLocationCode);

            SetDelivery(xml, xmlRoot, iv.sBPCode, iv.sBPLocationCode2);

            SetPaymentTerms(xml, xmlRoot, iv.sCDTerms);

            XmlElement xmlTaxTotal = AddElement(xml, xmlRoot, "TaxTotal");
            SetTaxTotal(xml, xmlTaxTotal, nTTax, iv.sCurrencyCode);

            List<TaxTotalObject> list = new List<TaxTotalObject>();
            // Grouping follows the same rules as the other overload: lines with no tax code are
            // skipped here but are still counted in the header totals.
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                if (dtl.sTaxCode != "") // Ignore if tax code is no data
                {
                    bool bFound = false;
                    string sTaxPEPPOLCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
                    foreach (TaxTotalObject t in list)
                    {
                        if (t.PeppolTaxCode == sTaxPEPPOLCode)
                        {
                            bFound = true;
                            t.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            t.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }

                    if (!bFound)
                    {
                        TaxTotalObject t = new TaxTotalObject();

                        t.PeppolTaxCode = sTaxPEPPOLCode;
                        t.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        t.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        t.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);

                        list.Add(t);
                    }
                }
            }
            foreach (TaxTotalObject t in list)
            {
                SetTaxSubTotal(xml, xmlTaxTotal, t, iv.sCurrencyCode);
            }

            // The company-currency TaxTotal must follow the document-currency one and come before
            // LegalMonetaryTotal.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) // Tax currency (Required only when document currency differs from tax currency)
            {
                // This tax currency value captures the amount of the tax(es) expressed in the tax accounting currency. The value is captured without any rounding from the tax amounts expressed in the document currency.
                XmlElement xmlTaxTotal2 = AddElement(xml, xmlRoot, "TaxTotal");
                AddElement(xml, xmlTaxTotal2, "TaxAmount", nATax.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            XmlElement xmlLegalMonetaryTotal = AddElement(xml, xmlRoot, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, xmlLegalMonetaryTotal, nTTotalAmt, nTTotal, iv.sCurrencyCode);

            // Line IDs count only emitted lines, so remark lines leave no gaps in the numbering.
            int nInvoiceLineID = 1;
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                XmlElement xmlInvoiceLine = AddElement(xml, xmlRoot, "CreditNoteLine");
                SetInvoiceLine(xml, xmlInvoiceLine, dtl, iv.sCurrencyCode, nInvoiceLineID);
                nInvoiceLineID += 1;
            }

            xml.Save(filename);
        }
        
        /// <summary>
        /// Appends one credit note line's children in a fixed order: ID, quantity, line amount, an
        /// optional allowance, item with tax category, then price. Reordering these changes the
        /// element sequence in the output.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency, int id)
        {
            XmlElement ele1 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            ele1.InnerText = id.ToString(); 
            xmlParent.AppendChild(ele1); 

            XmlElement ele2 = xml.CreateElement(sPrefix_cbc, "CreditedQuantity", sNamespace_cbc);
            // Every quantity is given the fixed unit code "C62", whatever unit the source line
            // uses.
            ele2.SetAttribute("unitCode", "C62");
            // Written with default decimal formatting, so the number of decimal places follows the
            // stored value.
            ele2.InnerText = dtl.nCDDtlQty.ToString(); // Note: shows decimal place
            xmlParent.AppendChild(ele2);
            
            XmlElement ele4 = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            ele4.SetAttribute("currencyID", currency);
            ele4.InnerText = dtl.nCDDtlTAmt.ToString("0.00"); // Note: shows decimal place
            xmlParent.AppendChild(ele4);

            // Adds a discount allowance only when the tax-base amount differs from the line amount
            // by at least a cent after rounding to 2 places. The amount is line minus tax base, so
            // a line of 100.00 with a tax base of 90.00 gives an allowance of 10.00.
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != 0)
            {
                XmlElement ele10 = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(ele10);

                XmlElement ele11 = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                ele11.InnerText = "false";
                ele10.AppendChild(ele11);

                XmlElement ele12 = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                ele12.InnerText = "Discount";
                ele10.AppendChild(ele12);

                XmlElement ele13 = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                ele13.SetAttribute("currencyID", currency);
                ele13.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00"); // Note: shows decimal place
                ele10.AppendChild(ele13);
            }

            XmlElement ele5 = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(ele5);

            XmlElement ele5_1 = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes "-" so the Name element is never empty.
            if (dtl.sCDDtlDescription == "") ele5_1.InnerText = "-";
            else ele5_1.InnerText = dtl.sCDDtlDescription;
            ele5.AppendChild(ele5_1);

            XmlElement ele6 = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            ele5.AppendChild(ele6);

            XmlElement ele7 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // Written even when the tax code is empty. Only the Percent element below depends on
            // there being a tax code.
            ele7.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            ele6.AppendChild(ele7);

            if (dtl.sTaxCode != "")
            {
                XmlElement ele8 = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                ele8.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                ele6.AppendChild(ele8);
            }

            XmlElement ele9 = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            ele6.AppendChild(ele9);

            XmlElement ele9_1 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The tax scheme ID is always "GST" here.
            ele9_1.InnerText = "GST";
            ele9.AppendChild(ele9_1);

            XmlElement ele19 = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(ele19);

            XmlElement ele20 = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            ele20.SetAttribute("currencyID", currency);
            ele20.InnerText = dtl.nCDDtlPrice.ToString("0.00"); // Note: shows decimal place
            ele19.AppendChild(ele20);
        }
    }
}
