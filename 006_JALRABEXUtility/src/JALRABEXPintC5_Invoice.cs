/*
 * Turns an invoice header and its detail lines into a UBL-style XML file saved at the given path,
 * with invoice type code 380 and a UUID element. Two CreateXML overloads share the same steps. One
 * takes the UUID as a parameter and payment terms from sIVTerms; the other reads the UUID from
 * sPeppolData through the seven-output GetPeppolData and takes payment terms from sIVPayTerm. Each
 * writes header elements and parties, sums the detail lines into document- and company-currency
 * totals, groups taxed lines by PEPPOL tax code, and hands each non-remark line to SetInvoiceLine.
 * The company passed to the constructor, kept in the inherited field c, supplies the supplier
 * party.
 */
using System.Collections.Generic;

/** C5 **/
using System.Xml;
using System.Xml.Schema;

namespace JALRABEX.Utility
{
    public class JALRABEXPintC5_Invoice : JALRABEXPint
    {
        public JALRABEXPintC5_Invoice()
        {
        }
        public JALRABEXPintC5_Invoice(BusinessLayer.Company company)
        {
            c = company;
        }
        /// <summary>
        /// Overload for callers that already hold the UUID. Elements are appended in call order, so
        /// moving a call changes the output order. The file is written only by the Save at the end.
        /// </summary>
        public void CreateXML(string filename, BusinessLayer.IV iv, List<BusinessLayer.IVDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string replaceNum = FormatDocumentNumber(iv.sIVNum);
            string sBuyerPurchaseCode = "";
            string sNote = "";
            string sOrderNumber = "";
            string sBillingReferenceNo = "";
            string sBillingReferenceDate = "";
            GetPeppolData(iv.sPeppolData, out sBuyerPurchaseCode, out sNote, out sOrderNumber, out sBillingReferenceNo, out sBillingReferenceDate);
            // A blank buyer purchase code is replaced with "-", keeping BuyerReference non-empty.
            if (sBuyerPurchaseCode == "") sBuyerPurchaseCode = "-"; //SST111311
            XmlDocument xml = new System.Xml.XmlDocument();

            /*create root*/
            XmlElement root = SetDocument(xml, "IV");
            xml.AppendChild(root);
            SetDocument(xml, root, false, true);

            /*document*/
            AddElement(xml, root, "ID", iv.sIVNum, "", "");
            // The UUID is placed directly after ID in the output.
            AddElement(xml, root, "UUID", uuid, "", "");
            AddElement(xml, root, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtIVDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, root, "DueDate", JALRABEXConvert.ToDateTime(iv.dtIVDueDate).ToString("yyyy-MM-dd"), "", ""); //SST111311
            // 380 is the UN/CEFACT type code for a commercial invoice.
            AddElement(xml, root, "InvoiceTypeCode", "380", "", "");
            AddElement(xml, root, "Note", sNote, "", "");
            AddElement(xml, root, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            // This currency test, repeated twice further down, also decides the additional
            // document reference and the second TaxTotal.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, root, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }
            AddElement(xml, root, "BuyerReference", sBuyerPurchaseCode, "", "");
            SetOrderReference(xml, root, sOrderNumber);
            SetBillingReference(xml, root, sBillingReferenceNo);
            // Sums of the T-prefixed fields are in the invoice currency. The A-prefixed fields go
            // into the MYR variables, which are labelled with the company currency.
            decimal dAmount = 0;
            decimal dTax = 0;
            decimal dTotal = 0;
            decimal dAmountMYR = 0;
            decimal dTaxMYR = 0;
            decimal dTotalMYR = 0;
            // This loop counts every line, remark lines too, while the later loops skip them.
            foreach (BusinessLayer.IVDtl dtl in dtls)
            {
                dAmount += dtl.nIVDtlTAmt;
                dTax += dtl.nIVDtlTGst;
                dTotal += dtl.nIVDtlTTotal;
                dAmountMYR += dtl.nIVDtlAAmt;
                dTaxMYR += dtl.nIVDtlAGst;
                dTotalMYR += dtl.nIVDtlATotal;
            }
            // Receives the company-currency amount and total but not the tax; the tax in that
            // currency goes into the separate TaxTotal further down.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) SetAdditionalDocumentReference(xml, root, CurrentAccess.sCompanyCurrency, dAmountMYR, dTotalMYR);

            XmlElement xmlASP = AddElement(xml, root, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, xmlASP, c, sSupplierPEPPOL); //PEPPOL321SST050111
            XmlElement xmlACP = AddElement(xml, root, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xmlACP, iv.sBPCode, iv.sBPLocationCode); //PEPPOL321SST050111
            SetDelivery(xml, root, iv.sBPCode, iv.sBPLocationCode2); //changed sBPLocationCode to sBPLocationCode2 on 100711
            // This overload takes terms from sIVTerms; the overload that reads the UUID from
            // stored data uses sIVPayTerm.
            SetPaymentTerms(xml, root, iv.sIVTerms);
            XmlElement xmlTaxTotal = AddElement(xml, root, "TaxTotal");
            // The overall tax is written before the subtotals, which the loop further down appends
            // into this same element.
            SetTaxTotal(xml, xmlTaxTotal, dTax, iv.sCurrencyCode);

            // One entry per PEPPOL tax code: three lines whose codes map to X, X and Y, with
            // taxable amounts 10, 20 and 5, give two entries in first-seen order, X with 30 and Y
            // with 5. The tax percent comes from the first line in each group.
            var taxTotalList = new List<TaxTotalObject>();

            foreach (BusinessLayer.IVDtl dtl in dtls)
            {
                //Skip document line for remark
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) { }
                else
                {
                    // Lines without a tax code add no subtotal, though their tax still counts in
                    // dTax above.
                    if (dtl.sTaxCode != "")
                    {
                        var taxExists = false;
                        var peppolTaxCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);

                        foreach (var taxTotal in taxTotalList)
                        {
                            // Each code enters the list once, so the missing break never causes a
                            // double count.
                            if (taxTotal.PeppolTaxCode == peppolTaxCode)
                            {
                                taxExists = true;
                                taxTotal.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nIVDtlTAmt);
                                taxTotal.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nIVDtlTGst);
                            }
                        }
                        if (!taxExists)
                        {
                            var newTaxTotalObj = new TaxTotalObject();
                            newTaxTotalObj.PeppolTaxCode = peppolTaxCode;
                            newTaxTotalObj.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nIVDtlTAmt);
                            newTaxTotalObj.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nIVDtlTGst);
                            newTaxTotalObj.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);

                            taxTotalList.Add(newTaxTotalObj);
                        }
                    }
                }
            }

            foreach (var taxTotal in taxTotalList)
            {
                SetTaxSubTotal(xml, xmlTaxTotal, taxTotal, iv.sCurrencyCode);
            }

            // The company-currency tax is written with the default decimal ToString, so its digits
            // follow the summed value rather than a fixed two places.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement xmlTaxTotalMYR = AddElement(xml, root, "TaxTotal");
                AddElement(xml, xmlTaxTotalMYR, "TaxAmount", dTaxMYR.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }
            XmlElement xmlLMT = AddElement(xml, root, "LegalMonetaryTotal");
            // LegalMonetaryTotal gets the summed invoice-currency amount and total; the
            // company-currency totals appear only in the additional document reference.
            SetLegalMonetaryTotal(xml, xmlLMT, dAmount, dTotal, iv.sCurrencyCode);

            /*document lines*/
            int nCounter = 1;
            // Line IDs count only written lines, so a remark between two items leaves IDs 1 and 2
            // with no gap.
            foreach (BusinessLayer.IVDtl dtl in dtls)
            {
                //Skip document line for remark
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) { }
                else
                {
                    XmlElement xmlIL = AddElement(xml, root, "InvoiceLine");
                    SetInvoiceLine(xml, xmlIL, dtl, iv.sCurrencyCode, (nCounter));
                    nCounter++;
                }
            }

            // Save overwrites any file already at this path.
            xml.Save(filename);
        }
        /// <summary>
        /// Overload that takes the UUID from the stored PEPPOL data instead of a parameter;
        /// otherwise its element sequence matches the overload above.
        /// </summary>
        public void CreateXML(string filename, BusinessLayer.IV iv, List<BusinessLayer.IVDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string replaceNum = FormatDocumentNumber(iv.sIVNum);
            string sBuyerPurchaseCode = "";
            string sNote = "";
            string sOrderNumber = "";
            string sBillingReferenceNo = "";
            string sBillingReferenceDate = "";
            // All six strings are filled by GetPeppolData through out parameters, so these initial
            // values are overwritten.
            string sUUID = "";
            //Added sUUID in 180822, Return UUID in PEPPOLData while Creating PEPPOL Invoice
            GetPeppolData(iv.sPeppolData, out sBuyerPurchaseCode, out sNote, out sOrderNumber, out sBillingReferenceNo, out sBillingReferenceDate, out sUUID);
            if (sBuyerPurchaseCode == "") sBuyerPurchaseCode = "-"; //SST111311
            XmlDocument xml = new System.Xml.XmlDocument();

            /*create root*/
            XmlElement root = SetDocument(xml, "IV");
            xml.AppendChild(root);
            SetDocument(xml, root, false, true);

            /*document*/
            AddElement(xml, root, "ID", iv.sIVNum, "", "");
            // The UUID read from sPeppolData is written here in place of a caller-supplied one.
            AddElement(xml, root, "UUID", sUUID, "", "");
            AddElement(xml, root, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtIVDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, root, "DueDate", JALRABEXConvert.ToDateTime(iv.dtIVDueDate).ToString("yyyy-MM-dd"), "", ""); //SST111311
            AddElement(xml, root, "InvoiceTypeCode", "380", "", "");
            AddElement(xml, root, "Note", sNote, "", "");
            AddElement(xml, root, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, root, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }
            AddElement(xml, root, "BuyerReference", sBuyerPurchaseCode, "", "");
            SetOrderReference(xml, root, sOrderNumber);
            SetBillingReference(xml, root, sBillingReferenceNo);
            decimal dAmount = 0;
            decimal dTax = 0;
            decimal dTotal = 0;
            decimal dAmountMYR = 0;
            decimal dTaxMYR = 0;
            decimal dTotalMYR = 0;
            foreach (BusinessLayer.IVDtl dtl in dtls)
            {
                dAmount += dtl.nIVDtlTAmt;
                dTax += dtl.nIVDtlTGst;
                dTotal += dtl.nIVDtlTTotal;
                dAmountMYR += dtl.nIVDtlAAmt;
                dTaxMYR += dtl.nIVDtlAGst;
                dTotalMYR += dtl.nIVDtlATotal;
            }
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) SetAdditionalDocumentReference(xml, root, CurrentAccess.sCompanyCurrency, dAmountMYR, dTotalMYR);

            XmlElement xmlASP = AddElement(xml, root, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, xmlASP, c, sSupplierPEPPOL); //PEPPOL321SST050111
            XmlElement xmlACP = AddElement(xml, root, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xmlACP, iv.sBPCode, iv.sBPLocationCode); //PEPPOL321SST050111
            SetDelivery(xml, root, iv.sBPCode, iv.sBPLocationCode2); //changed sBPLocationCode to sBPLocationCode2 on 100711
            // Payment terms come from sIVPayTerm here, not from sIVTerms as in the other overload.
            SetPaymentTerms(xml, root, iv.sIVPayTerm);
            XmlElement xmlTaxTotal = AddElement(xml, root, "TaxTotal");
            // Subtotals are appended to this element after the overall tax, as in the other
            // overload.
            SetTaxTotal(xml, xmlTaxTotal, dTax, iv.sCurrencyCode);

            var taxTotalList = new List<TaxTotalObject>();

            // Same grouping as above: taxed, non-remark lines merge by PEPPOL code, and the first
            // line's percent is used.
            foreach (BusinessLayer.IVDtl dtl in dtls)
            {
                //Skip document line for remark
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) { }
                else
                {
                    if (dtl.sTaxCode != "")
                    {
                        var taxExists = false;
                        var peppolTaxCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);

                        foreach (var taxTotal in taxTotalList)
                        {
                            if (taxTotal.PeppolTaxCode == peppolTaxCode)
                            {
                                taxExists = true;
                                taxTotal.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nIVDtlTAmt);
                                taxTotal.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nIVDtlTGst);
                            }
                        }
                        if (!taxExists)
                        {
                            var newTaxTotalObj = new TaxTotalObject();
                            newTaxTotalObj.PeppolTaxCode = peppolTaxCode;
                            newTaxTotalObj.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nIVDtlTAmt);
                            newTaxTotalObj.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nIVDtlTGst);
                            newTaxTotalObj.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);

                            taxTotalList.Add(newTaxTotalObj);
                        }
                    }
                }
            }

            foreach (var taxTotal in taxTotalList)
            {
                SetTaxSubTotal(xml, xmlTaxTotal, taxTotal, iv.sCurrencyCode);
            }

            // Written only for a foreign-currency invoice, and it carries only the
            // company-currency tax sum.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement xmlTaxTotalMYR = AddElement(xml, root, "TaxTotal");
                AddElement(xml, xmlTaxTotalMYR, "TaxAmount", dTaxMYR.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            XmlElement xmlLMT = AddElement(xml, root, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, xmlLMT, dAmount, dTotal, iv.sCurrencyCode);

            /*document lines*/
            int nCounter = 1;
            // IDs start at 1 and skip remark lines without leaving gaps.
            foreach (BusinessLayer.IVDtl dtl in dtls)
            {
                //Skip document line for remark
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) { }
                else
                {
                    XmlElement xmlIL = AddElement(xml, root, "InvoiceLine");
                    SetInvoiceLine(xml, xmlIL, dtl, iv.sCurrencyCode, (nCounter));
                    nCounter++;
                }
            }

            // The file is written only here, after the whole tree is built.
            xml.Save(filename);
        }
        /// <summary>
        /// Builds one InvoiceLine's children in order: ID, quantity, line amount, an optional
        /// discount, Item with its tax category, then Price. All amounts carry the invoice currency
        /// passed in.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, BusinessLayer.IVDtl dtl, string currency, int id)
        {
            /*id*/
            XmlElement xmlId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlId.InnerText = id.ToString();
            xmlParent.AppendChild(xmlId);
 
            /*quantity*/
            XmlElement xmlQty = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // Every line uses the fixed unit code C62.
            xmlQty.SetAttribute("unitCode", "C62");
            xmlQty.InnerText = dtl.nIVDtlQty.ToString();
            xmlParent.AppendChild(xmlQty);

            /*line extension amount*/
            XmlElement xmlLEA = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xmlLEA.SetAttribute("currencyID", currency);
            // The line amount is nIVDtlTAmt with two decimals, so 12.5 is written as "12.50".
            xmlLEA.InnerText = dtl.nIVDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(xmlLEA);

            //<cac:AllowanceCharge>
            if (JALRABEXMath.Round(dtl.nIVDtlTAmt - dtl.nIVDtlAmount,2) != 0)
            {
                // Reached only if nIVDtlAmount and nIVDtlTAmt differ after rounding to two places.
                // The amount is nIVDtlAmount minus nIVDtlTAmt, so 250 and 225 give "25.00"; if
                // TAmt exceeds Amount, the written amount is negative.
                XmlElement xmlDiscount = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xmlDiscount);

                XmlElement xmlChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // In UBL, false marks an allowance, and the reason text is always Discount.
                xmlChargeIndicator.InnerText = "false";
                xmlDiscount.AppendChild(xmlChargeIndicator);

                XmlElement xmlAllowChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xmlAllowChargeReason.InnerText = "Discount";
                xmlDiscount.AppendChild(xmlAllowChargeReason);

                XmlElement xmlAmount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xmlAmount.SetAttribute("currencyID", currency);
                xmlAmount.InnerText = JALRABEXMath.Round(dtl.nIVDtlAmount - dtl.nIVDtlTAmt, 2).ToString("0.00");
                xmlDiscount.AppendChild(xmlAmount);
            }

            /*item*/
            XmlElement xmlItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xmlItem);

            XmlElement xmlItemDesc = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // A blank description is sent as "-".
            if (dtl.sIVDtlDescription == "") xmlItemDesc.InnerText = "-";
            else xmlItemDesc.InnerText = dtl.sIVDtlDescription;
            xmlItem.AppendChild(xmlItemDesc);

            XmlElement xmlItemTaxCat = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xmlItem.AppendChild(xmlItemTaxCat);

            XmlElement xmlItemTaxCode = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is derived from the tax code even when that code is empty; Percent
            // is added only for a non-empty tax code.
            xmlItemTaxCode.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            xmlItemTaxCat.AppendChild(xmlItemTaxCode);

            if (dtl.sTaxCode != "")
            {
                XmlElement xmlItemTaxPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xmlItemTaxPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                xmlItemTaxCat.AppendChild(xmlItemTaxPercent);
            }

            XmlElement xmlItemTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlItemTaxCat.AppendChild(xmlItemTaxScheme);

            XmlElement xmlItemTaxSchemeId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The tax scheme ID is always GST.
            xmlItemTaxSchemeId.InnerText = "GST";
            xmlItemTaxScheme.AppendChild(xmlItemTaxSchemeId);

            /*price*/
            XmlElement xmlPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xmlPrice);

            XmlElement xmlPriceAmt = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xmlPriceAmt.SetAttribute("currencyID", currency);
            // The unit price is nIVDtlPrice with two decimals.
            xmlPriceAmt.InnerText = dtl.nIVDtlPrice.ToString("0.00");
            xmlPrice.AppendChild(xmlPriceAmt);
        }
    }
}
