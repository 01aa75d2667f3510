/*
 * Builds a credit note XML file from a credit document header and its detail rows. The supplier
 * party comes from the header's business partner, and the customer party comes from the company
 * held in field c. Each CreateXML overload reads extra values from the header's Peppol data and
 * appends elements in this order: header elements, party, delivery and payment sections, a tax
 * total with one subtotal per mapped tax code, an optional second tax total in company currency,
 * the monetary totals, and one line per non-remark detail row. It then saves the file.
 * SetInvoiceLine fills each line. The two overloads differ only in where the UUID comes from.
 */
using JALRABEX.BusinessLayer;
using System.Collections.Generic;
using System.Xml;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Uses the base class's XML helpers, namespace prefixes and field c. The company constructor
    /// is the only code shown that sets c, which CreateXML writes as the customer party.
    /// </summary>
    public class JALRABEXPintC5_SupplierCreditNote : JALRABEXPint
    {
        /// <summary>
        /// Leaves c as the base constructor left it, and CreateXML still passes that value to
        /// SetAccountingCustomerParty.
        /// </summary>
        public JALRABEXPintC5_SupplierCreditNote() : base()
        {
        }

        public JALRABEXPintC5_SupplierCreditNote(Company company) : base()
        {
            // Stored so that CreateXML can write this company as the AccountingCustomerParty.
            c = company;
        }

        /// <summary>
        /// Writes the caller's uuid as the UUID element and otherwise matches the overload below
        /// step for step. XmlDocument.Save writes to filename and replaces any file already there.
        /// </summary>
        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            // Create the XmlDocument.
            string sDocNumber = FormatDocumentNumber(iv.sCDNum);
            string sRemark = "";
            string sHardcopyQR = "";
            string sProjectName = "";
            string sBuyerDocNum = "";
            string sPaymentMethod = "";
            bool bSelfBilled = false;
            // Fills these values from the header's stored Peppol data. sHardcopyQR becomes the
            // Note element further down.
            GetPeppolData(iv.sPeppolData, out sRemark, out sHardcopyQR, out sProjectName, out sBuyerDocNum, out sPaymentMethod, out bSelfBilled);
            if (sRemark == "")
                sRemark = "-";
            XmlDocument xml = new XmlDocument();

            // Create the root element.
            XmlElement xmlRoot = SetDocument(xml, "CN");
            xml.AppendChild(xmlRoot);

            SetDocument(xml, xmlRoot, false, false);

            XmlElement xValue;
            // Each AddElement appends to the end of its parent, so the order of these calls fixes
            // the element order in the saved file. Keep that order when adding fields.
            xValue = AddElement(xml, xmlRoot, "ID", iv.sCDRef);
            xValue = AddElement(xml, xmlRoot, "UUID", uuid);
            // Written as zero-padded year-month-day, with any time of day dropped.
            xValue = AddElement(xml, xmlRoot, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));

            XmlElement xItem;
            // Every document this method writes gets the fixed type code 381.
            xValue = AddElement(xml, xmlRoot, "CreditNoteTypeCode", "381");
            xValue = AddElement(xml, xmlRoot, "Note", sHardcopyQR);
            xValue = AddElement(xml, xmlRoot, "DocumentCurrencyCode", iv.sCurrencyCode);
            // A document whose currency differs from the company currency also names the company
            // currency as its tax currency. The same comparison controls the additional document
            // reference and the second TaxTotal below, so all three appear together or not at all.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                xValue = AddElement(xml, xmlRoot, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency);
            }

            // The T-suffixed row fields feed totals written in the document currency, and the
            // A-suffixed ones feed totals written in the company currency. Every row is summed
            // here, including the remark rows that the later loops skip.
            decimal xTotalAmt = 0, xTotalTax = 0, xTotalAmount = 0, xAccountingTotalAmt = 0, xAccountingTotalTax = 0, xAccountingTotalAmount = 0;
            foreach (var dtl in dtls)
            {
                xTotalAmt += dtl.nCDDtlTAmt;
                xTotalTax += dtl.nCDDtlTGst;
                xTotalAmount += dtl.nCDDtlTTotal;
                xAccountingTotalAmt += dtl.nCDDtlAAmt;
                xAccountingTotalTax += dtl.nCDDtlAGst;
                xAccountingTotalAmount += dtl.nCDDtlATotal;
            }

            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
                SetAdditionalDocumentReference(xml, xmlRoot, CurrentAccess.sCompanyCurrency, xAccountingTotalAmt, xAccountingTotalAmount);

            xItem = AddElement(xml, xmlRoot, "AccountingSupplierParty");
            bool bCheckTIN = false;
            // The supplier is looked up from the header's business partner and first location
            // code, with bCheckTIN passed as false.
            SetAccountingSupplierParty(xml, xItem, iv.sBPCode, iv.sBPLocationCode, bCheckTIN);

            /* 
             * Customer Party is C5
             */
            XmlElement xItemC5 = AddElement(xml, xmlRoot, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xItemC5, c);

            // Delivery uses the same partner but the second location code.
            SetDelivery(xml, xmlRoot, iv.sBPCode, iv.sBPLocationCode2);
            SetPaymentTerms(xml, xmlRoot, iv.sCDTerms);

            XmlElement xTaxTotal;
            xTaxTotal = AddElement(xml, xmlRoot, "TaxTotal");
            // Writes the overall document-currency tax into xTaxTotal. The subtotals built next
            // are appended into this same element after it.
            SetTaxTotal(xml, xTaxTotal, xTotalTax, iv.sCurrencyCode);

            /* 
             * Add SubTaxTotal at Invoice Level
             */
            List<TaxTotalObject> taxGrouped = new List<TaxTotalObject>();
            foreach (var dtl in dtls)
            {
                // Remark rows are kept out of the tax breakdown.
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                // A row with an empty tax code joins no group, so its tax counts toward the
                // overall TaxTotal but appears in no subtotal.
                if (dtl.sTaxCode != "")
                {
                    bool bFound = false;
                    // Rows are grouped by the mapped code, not by sTaxCode, so two tax codes that
                    // map to the same value share one subtotal.
                    string sPeppolTaxCode = JALRABEXUtility.getTaxNonPEPPOLCode(dtl.sTaxCode);
                    foreach (var taxDtl in taxGrouped)
                    {
                        if (taxDtl.PeppolTaxCode == sPeppolTaxCode)
                        {
                            bFound = true;
                            taxDtl.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            taxDtl.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }
                    // A new group takes its percent from the row that creates it, and later rows
                    // in the group only add amounts. Example: rows of 100/9 and 50/4.5 whose codes
                    // map alike give one group of 150 taxable and 13.5 tax.
                    if (!bFound)
                    {
                        TaxTotalObject taxDtl = new TaxTotalObject();
                        taxDtl.PeppolTaxCode = sPeppolTaxCode;
                        taxDtl.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        taxDtl.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        taxDtl.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);
                        taxGrouped.Add(taxDtl);
                    }
                }
            }

            // Subtotals are emitted in the order each mapped code first appears among the rows.
            foreach (var taxDtl in taxGrouped)
            {
                SetTaxSubTotal(xml, xTaxTotal, taxDtl, iv.sCurrencyCode);
            }

            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                // Tax Total
                XmlElement xTaxTotal2;
                xTaxTotal2 = AddElement(xml, xmlRoot, "TaxTotal");
                // This second TaxTotal carries only the company-currency tax sum, with no
                // subtotals.
                AddElement(xml, xTaxTotal2, "TaxAmount", xAccountingTotalTax.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            // Legal Monetary Total
            xValue = AddElement(xml, xmlRoot, "LegalMonetaryTotal");
            // The monetary totals use the document-currency net and gross sums taken over all
            // rows.
            SetLegalMonetaryTotal(xml, xValue, xTotalAmt, xTotalAmount, iv.sCurrencyCode);

            // Add Credit Note Lines
            int i = 1;
            // i counts only the lines actually written, so skipped remark rows leave no gaps.
            // Example: rows that are normal, remark, normal get line IDs 1 and 2.
            foreach (var dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                XmlElement xDtl;
                xDtl = AddElement(xml, xmlRoot, "CreditNoteLine");
                SetInvoiceLine(xml, xDtl, dtl, iv.sCurrencyCode, i);
                i++;
            }

            // Save the document to a file.
            xml.Save(filename);
        }

        /// <summary>
        /// Runs the same steps as the overload above. The difference is that the UUID is read from
        /// the header's Peppol data through the seven-out GetPeppolData overload instead of being
        /// passed in.
        /// </summary>
        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            // Create the XmlDocument.
            string sDocNumber = FormatDocumentNumber(iv.sCDNum);
            string sRemark = "";
            string sHardcopyQR = "";
            string sProjectName = "";
            string sBuyerDocNum = "";
            string sPaymentMethod = "";
            string sUUID = "";
            bool bSelfBilled = false;
            // The extra sUUID output is what this overload writes as the document's UUID.
            GetPeppolData(iv.sPeppolData, out sRemark, out sHardcopyQR, out sProjectName, out sBuyerDocNum, out sPaymentMethod, out sUUID, out bSelfBilled);
            if (sRemark == "")
                sRemark = "-";
            XmlDocument xml = new XmlDocument();

            // Create the root element.
            XmlElement xmlRoot = SetDocument(xml, "CN");
            xml.AppendChild(xmlRoot);

            SetDocument(xml, xmlRoot, false, false);

            XmlElement xValue;
            xValue = AddElement(xml, xmlRoot, "ID", iv.sCDRef);
            // The UUID here comes from the header's stored data, not from a caller value.
            xValue = AddElement(xml, xmlRoot, "UUID", sUUID);
            xValue = AddElement(xml, xmlRoot, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));

            XmlElement xItem;
            xValue = AddElement(xml, xmlRoot, "CreditNoteTypeCode", "381");
            xValue = AddElement(xml, xmlRoot, "Note", sHardcopyQR);
            xValue = AddElement(xml, xmlRoot, "DocumentCurrencyCode", iv.sCurrencyCode);
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                xValue = AddElement(xml, xmlRoot, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency);
            }

            decimal xTotalAmt = 0, xTotalTax = 0, xTotalAmount = 0, xAccountingTotalAmt = 0, xAccountingTotalTax = 0, xAccountingTotalAmount = 0;
            // Same summation as in the overload above, over all rows including remark rows.
            foreach (var dtl in dtls)
            {
                xTotalAmt += dtl.nCDDtlTAmt;
                xTotalTax += dtl.nCDDtlTGst;
                xTotalAmount += dtl.nCDDtlTTotal;
                xAccountingTotalAmt += dtl.nCDDtlAAmt;
                xAccountingTotalTax += dtl.nCDDtlAGst;
                xAccountingTotalAmount += dtl.nCDDtlATotal;
            }

            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
                SetAdditionalDocumentReference(xml, xmlRoot, CurrentAccess.sCompanyCurrency, xAccountingTotalAmt, xAccountingTotalAmount);

            xItem = AddElement(xml, xmlRoot, "AccountingSupplierParty");
            bool bCheckTIN = false;
            SetAccountingSupplierParty(xml, xItem, iv.sBPCode, iv.sBPLocationCode, bCheckTIN);

            /* 
             * Customer Party is C5
             */
            XmlElement xItemC5 = AddElement(xml, xmlRoot, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xItemC5, c);

            SetDelivery(xml, xmlRoot, iv.sBPCode, iv.sBPLocationCode2);
            SetPaymentTerms(xml, xmlRoot, iv.sCDTerms);

            XmlElement xTaxTotal;
            xTaxTotal = AddElement(xml, xmlRoot, "TaxTotal");
            SetTaxTotal(xml, xTaxTotal, xTotalTax, iv.sCurrencyCode);

            /* 
             * Add SubTaxTotal at Invoice Level
             */
            List<TaxTotalObject> taxGrouped = new List<TaxTotalObject>();
            foreach (var dtl in dtls)
            {
                // Remark rows are skipped here, as above, so they never form a subtotal.
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                // Rows without a tax code are again left out of every subtotal.
                if (dtl.sTaxCode != "")
                {
                    bool bFound = false;
                    string sPeppolTaxCode = JALRABEXUtility.getTaxNonPEPPOLCode(dtl.sTaxCode);
                    foreach (var taxDtl in taxGrouped)
                    {
                        if (taxDtl.PeppolTaxCode == sPeppolTaxCode)
                        {
                            bFound = true;
                            taxDtl.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            taxDtl.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }
                    if (!bFound)
                    {
                        TaxTotalObject taxDtl = new TaxTotalObject();
                        taxDtl.PeppolTaxCode = sPeppolTaxCode;
                        taxDtl.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        taxDtl.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        taxDtl.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);
                        taxGrouped.Add(taxDtl);
                    }
                }
            }

            foreach (var taxDtl in taxGrouped)
            {
                SetTaxSubTotal(xml, xTaxTotal, taxDtl, iv.sCurrencyCode);
            }

            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                // Tax Total
                XmlElement xTaxTotal2;
                xTaxTotal2 = AddElement(xml, xmlRoot, "TaxTotal");
                AddElement(xml, xTaxTotal2, "TaxAmount", xAccountingTotalTax.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            // Legal Monetary Total
            xValue = AddElement(xml, xmlRoot, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, xValue, xTotalAmt, xTotalAmount, iv.sCurrencyCode);

            // Add Credit Note Lines
            int i = 1;
            // Line numbering restarts at 1 for each document and advances only for rows that are
            // written.
            foreach (var dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;

                XmlElement xDtl;
                xDtl = AddElement(xml, xmlRoot, "CreditNoteLine");
                SetInvoiceLine(xml, xDtl, dtl, iv.sCurrencyCode, i);
                i++;
            }

            // Save the document to a file.
            xml.Save(filename);
        }

        /// <summary>
        /// Fills one CreditNoteLine in this order: ID, quantity, net amount, an optional discount
        /// allowance, item name and tax category, then unit price. id is the caller's running line
        /// number.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency, int id)
        {
            XmlElement xValue;
            xValue = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xValue.InnerText = id.ToString();
            xmlParent.AppendChild(xValue);

            xValue = xml.CreateElement(sPrefix_cbc, "CreditedQuantity", sNamespace_cbc);
            // Quantity always uses unit code C62 and is written as the raw decimal, without a
            // fixed format.
            xValue.SetAttribute("unitCode", "C62");
            xValue.InnerText = dtl.nCDDtlQty.ToString();
            xmlParent.AppendChild(xValue);

            xValue = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xValue.SetAttribute("currencyID", currency);
            // The net line amount is written with two decimals, so 90 becomes 90.00.
            xValue.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(xValue);

            // An allowance is added only when the net amount and nCDDtlAmount still differ after
            // rounding to two places. Example: nCDDtlAmount 100.00 and nCDDtlTAmt 90.00 differ by
            // -10, so an allowance of 10.00 is written. A difference of 0.004 rounds to 0 and
            // writes none.
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != 0)
            {

                XmlElement xALCharge = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xALCharge);

                XmlElement xValue2;
                xValue2 = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // false marks this entry as an allowance rather than a charge.
                xValue2.InnerText = "false";
                xALCharge.AppendChild(xValue2);

                xValue2 = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xValue2.InnerText = "Discount";
                xALCharge.AppendChild(xValue2);

                xValue2 = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xValue2.SetAttribute("currencyID", currency);
                xValue2.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00");
                xALCharge.AppendChild(xValue2);
            }

            XmlElement xItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xItem);

            XmlElement xValue3;
            xValue3 = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes "-" so that Name always has text.
            if (dtl.sCDDtlDescription == "")
                xValue3.InnerText = "-";
            else
                xValue3.InnerText = dtl.sCDDtlDescription;
            xItem.AppendChild(xValue3);

            xValue3 = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xItem.AppendChild(xValue3);

            XmlElement xValue4;
            xValue4 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID comes from getTaxC5Code with false as its second argument. This is a
            // different method from the one used to group the subtotals.
            xValue4.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            xValue3.AppendChild(xValue4);

            // Percent is omitted for a row without a tax code, but its category ID is still
            // written from the mapping of the empty code.
            if (dtl.sTaxCode != "")
            {
                xValue4 = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xValue4.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                xValue3.AppendChild(xValue4);
            }

            XmlElement xValue5;
            xValue5 = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xValue3.AppendChild(xValue5);

            XmlElement xValue6;
            xValue6 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // Every line names GST as its tax scheme.
            xValue6.InnerText = "GST";
            xValue5.AppendChild(xValue6);

            XmlElement xPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xPrice);

            XmlElement xPriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xPriceAmount.SetAttribute("currencyID", currency);
            // The unit price is written with two decimals, tagged with the document currency.
            xPriceAmount.InnerText = dtl.nCDDtlPrice.ToString("0.00");
            xPrice.AppendChild(xPriceAmount);
        }
    }
}
