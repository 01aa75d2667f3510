/*
 * Turns a debit-note header and its detail lines into a UBL-style XML file saved at the given
 * path. CreateXML reads PEPPOL extras from the header's sPeppolData, writes the header elements,
 * supplier and customer parties, delivery and payment terms, then builds totals from the detail
 * lines before emitting one InvoiceLine per non-remark line through SetInvoiceLine.
 * Document-currency amounts come from the T-prefixed detail fields and company-currency amounts
 * from the A-prefixed ones. The company-currency amounts are written only when the document
 * currency differs from CurrentAccess.sCompanyCurrency. The company given to the constructor is
 * kept in the inherited field c and supplies the supplier party; the parameterless constructor
 * does not set it.
 */
using System.Collections.Generic;

/** C5 **/
using System.Xml;
using System.Xml.Schema;

namespace JALRABEX.Utility
{
    public class JALRABEXPintC5_DebitNote : JALRABEXPint
    {
        public JALRABEXPintC5_DebitNote()
        {
        }
        public JALRABEXPintC5_DebitNote(BusinessLayer.Company company)
        {
            c = company;
        }
        /// <summary>
        /// Builds the whole document in memory and writes it with the single Save at the end, so no
        /// file is written if an earlier step throws. Child elements are appended in call order, so
        /// the order of the calls below fixes the element order in the output.
        /// </summary>
        public void CreateXML(string filename, BusinessLayer.CD iv, List<BusinessLayer.CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string replaceNum = FormatDocumentNumber(iv.sCDNum);
            string sBuyerPurchaseCode = "";
            string sNote = "";
            string sOrderNumber = "";
            string sBillingReferenceNo = "";
            string sBillingReferenceDate = "";
            GetPeppolData(iv.sPeppolData, out sBuyerPurchaseCode, out sNote, out sOrderNumber, out sBillingReferenceNo, out sBillingReferenceDate);
            // An empty buyer purchase code becomes "-" so the BuyerReference element always has
            // text.
            if (sBuyerPurchaseCode == "") sBuyerPurchaseCode = "-"; //SST111311
            XmlDocument xml = new System.Xml.XmlDocument();

            /*create root*/
            XmlElement root = SetDocument(xml, "IV");
            xml.AppendChild(root);
            SetDocument(xml, root, false, true);

            /*document*/
            AddElement(xml, root, "ID", iv.sCDNum, "", "");
            AddElement(xml, root, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, root, "DueDate", JALRABEXConvert.ToDateTime(iv.dtCDDueDate).ToString("yyyy-MM-dd"), "", ""); //SST111311
            // 383 is the UN/CEFACT document type code for a debit note.
            AddElement(xml, root, "InvoiceTypeCode", "383", "", "");
            AddElement(xml, root, "Note", sNote, "", "");
            AddElement(xml, root, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            // The same currency test gates TaxCurrencyCode, the additional document reference and
            // the second TaxTotal, so all three appear together or not at all.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, root, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }
            AddElement(xml, root, "BuyerReference", sBuyerPurchaseCode, "", "");
            SetOrderReference(xml, root, sOrderNumber);
            SetBillingReference(xml, root, sBillingReferenceNo);

            // Two sets of sums are kept. The T-prefixed fields are in the document currency. The
            // A-prefixed fields are summed into the MYR variables, which are written with the
            // company currency code.
            decimal dAmount = 0;
            decimal dTax = 0;
            decimal dTotal = 0;
            decimal dAmountMYR = 0;
            decimal dTaxMYR = 0;
            decimal dTotalMYR = 0;
            // Every detail line is summed here, remark lines included, while the tax grouping and
            // line loops below skip remark lines.
            foreach (BusinessLayer.CDDtl dtl in dtls)
            {
                dAmount += dtl.nCDDtlTAmt;
                dTax += dtl.nCDDtlTGst;
                dTotal += dtl.nCDDtlTTotal;
                dAmountMYR += dtl.nCDDtlAAmt;
                dTaxMYR += dtl.nCDDtlAGst;
                dTotalMYR += dtl.nCDDtlATotal;
            }
            // The company-currency reference goes before the parties, as the element order of the
            // document requires.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency) SetAdditionalDocumentReference(xml, root, CurrentAccess.sCompanyCurrency, dAmountMYR, dTotalMYR);

            XmlElement xmlASP = AddElement(xml, root, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, xmlASP, c, sSupplierPEPPOL); //PEPPOL321SST050111
            XmlElement xmlACP = AddElement(xml, root, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, xmlACP, iv.sBPCode, iv.sBPLocationCode); //PEPPOL321SST050111
            SetDelivery(xml, root, iv.sBPCode, iv.sBPLocationCode2); //changed sBPLocationCode to sBPLocationCode2 on 100711
            SetPaymentTerms(xml, root, iv.sCDTerms);

            // SetTaxTotal writes the overall tax dTax into this element first; the per-code
            // subtotals are appended to the same element afterwards.
            XmlElement xmlTaxTotal = AddElement(xml, root, "TaxTotal");
            SetTaxTotal(xml, xmlTaxTotal, dTax, iv.sCurrencyCode);

            // Groups taxed lines by PEPPOL tax code: two lines whose tax codes map to the same
            // PEPPOL code, with amounts 100 and 50 and tax 6 and 3, give one entry of 150 taxable
            // and 9 tax. The percent is taken from the first line of each group, and lines with an
            // empty tax code get no subtotal.
            var taxTotalList = new List<TaxTotalObject>();

            foreach (BusinessLayer.CDDtl dtl in dtls)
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
                            // Each code enters the list once, so at most one entry matches even
                            // though the loop does not stop at it.
                            if (taxTotal.PeppolTaxCode == peppolTaxCode)
                            {
                                taxExists = true;
                                taxTotal.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                                taxTotal.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                            }
                        }
                        if (!taxExists)
                        {
                            var newTaxTotalObj = new TaxTotalObject();
                            newTaxTotalObj.PeppolTaxCode = peppolTaxCode;
                            newTaxTotalObj.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            newTaxTotalObj.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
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

            // A second TaxTotal holds only the summed company-currency tax, written with the
            // default decimal ToString rather than a fixed two-place format.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement xmlTaxTotalMYR = AddElement(xml, root, "TaxTotal");
                AddElement(xml, xmlTaxTotalMYR, "TaxAmount", dTaxMYR.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }
            XmlElement xmlLMT = AddElement(xml, root, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, xmlLMT, dAmount, dTotal, iv.sCurrencyCode);

            /*document lines*/
            int nCounter = 1;
            // The counter advances only for lines that are written, so IDs stay consecutive: lines
            // item, remark, item get IDs 1 and 2.
            foreach (BusinessLayer.CDDtl dtl in dtls)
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

            // XmlDocument.Save replaces any existing file at this path.
            xml.Save(filename);
        }
        /// <summary>
        /// Appends the children of one InvoiceLine in this order: ID, InvoicedQuantity,
        /// LineExtensionAmount, an optional AllowanceCharge, Item with its tax category, and Price.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, BusinessLayer.CDDtl dtl, string currency, int id)
        {
            /*id*/
            XmlElement xmlId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlId.InnerText = id.ToString();
            xmlParent.AppendChild(xmlId);
            /*quantity*/
            XmlElement xmlQty = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // The unit code is fixed at C62 for every line, whatever the item.
            xmlQty.SetAttribute("unitCode", "C62");
            xmlQty.InnerText = dtl.nCDDtlQty.ToString();
            xmlParent.AppendChild(xmlQty);
            /*line extension amount*/
            XmlElement xmlLEA = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xmlLEA.SetAttribute("currencyID", currency);
            // The line amount is nCDDtlTAmt with two decimals, so 12.5 is written as "12.50".
            xmlLEA.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(xmlLEA);

            //<cac:AllowanceCharge>
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != 0)
            {
                // This block runs only when nCDDtlTAmt and nCDDtlAmount still differ after
                // rounding to two places. The amount is nCDDtlAmount minus nCDDtlTAmt, so Amount
                // 100 and TAmt 90 give "10.00", while a difference of 0.004 rounds to zero and
                // writes nothing.
                XmlElement xmlDiscount = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xmlDiscount);

                XmlElement xmlChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // In UBL, false marks an allowance rather than a charge.
                xmlChargeIndicator.InnerText = "false";
                xmlDiscount.AppendChild(xmlChargeIndicator);

                XmlElement xmlAllowChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xmlAllowChargeReason.InnerText = "Discount";
                xmlDiscount.AppendChild(xmlAllowChargeReason);

                XmlElement xmlAmount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xmlAmount.SetAttribute("currencyID", currency);
                xmlAmount.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00");
                xmlDiscount.AppendChild(xmlAmount);
            }

            /*item*/
            XmlElement xmlItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xmlItem);

            XmlElement xmlItemDesc = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes "-" so Name always has text.
            if (dtl.sCDDtlDescription == "") xmlItemDesc.InnerText = "-";
            else xmlItemDesc.InnerText = dtl.sCDDtlDescription;
            xmlItem.AppendChild(xmlItemDesc);

            XmlElement xmlItemTaxCat = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xmlItem.AppendChild(xmlItemTaxCat);

            XmlElement xmlItemTaxCode = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is written for every line, even with an empty tax code, while
            // Percent below is added only when a tax code is present.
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
            // The scheme ID is the fixed text GST for every line.
            xmlItemTaxSchemeId.InnerText = "GST";
            xmlItemTaxScheme.AppendChild(xmlItemTaxSchemeId);
            /*price*/
            XmlElement xmlPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xmlPrice);

            XmlElement xmlPriceAmt = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xmlPriceAmt.SetAttribute("currencyID", currency);
            // The unit price is nCDDtlPrice with two decimals.
            xmlPriceAmt.InnerText = dtl.nCDDtlPrice.ToString("0.00");
            xmlPrice.AppendChild(xmlPriceAmt);
        }
    }
}
