/*
 * Writes a UBL credit note XML file for a CD header and its CDDtl detail lines, then saves it to
 * the given path. CreateXML first reads optional reference values from the XML held in the
 * header's sPeppolData. It then builds the document through NorsaVexPeppol helpers in a fixed
 * order: header fields, references, parties, delivery, payment terms, tax totals, monetary totals,
 * and one CreditNoteLine per non-remark detail line. Document totals are summed over every detail
 * line. Tax subtotals group the taxed non-remark lines by their PEPPOL tax code.
 */
using System.Collections.Generic;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class OCACC5_CreditNote
    {
        /// <summary>
        /// Supplies the supplier party in CreateXML. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private Company c;

        /// <summary>
        /// Prefix and namespace pairs for UBL aggregate (cac) and basic (cbc) components, used by
        /// every element the private builders create.
        /// </summary>
        private string sPrefix_cac = "cac";
        private string sPrefix_cbc = "cbc";
        private string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public OCACC5_CreditNote()
        { }

        public OCACC5_CreditNote(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Builds the whole document in memory and writes it with XmlDocument.Save, which
        /// overwrites any existing file at filename.
        /// </summary>
        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string fn = NorsaVexPeppol.FormatDocumentNumber(iv.sCDNum);

            // Each value keeps this empty default when sPeppolData has no matching child or cannot
            // be read, so the later elements are written with empty text.
            string BuyerRef = "";
            string InvoiceNote = "";
            string OrderRef = "";
            string BillingRef = "";
            string sPartyIdentification = "";
            // Any failure is swallowed, such as null or malformed sPeppolData from LoadXml, or a
            // missing Peppol element (the indexer then yields null and ChildNodes throws). Values
            // read before the failure are kept.
            try
            {
                XmlDocument xmlp = new XmlDocument();
                xmlp.LoadXml(iv.sPeppolData);
                // Only the first Peppol element anywhere in the data is used. Its direct children
                // are matched by exact, case-sensitive name, other names are ignored, and a
                // repeated name overwrites the earlier value.
                XmlNode xnPeppol = xmlp.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode xnd in xnPeppol.ChildNodes)
                {
                    if (xnd.Name == "BuyerRef")
                        BuyerRef = xnd.InnerText;
                    else if (xnd.Name == "InvoiceNote")
                        InvoiceNote = xnd.InnerText;
                    else if (xnd.Name == "OrderRef")
                        OrderRef = xnd.InnerText;
                    else if (xnd.Name == "BillingRef")
                        BillingRef = xnd.InnerText;
                    else if (xnd.Name == "PartyIdentification")
                        sPartyIdentification = xnd.InnerText;
                }
            }
            catch
            { }

            XmlDocument xml = new XmlDocument();
            // The root element is created and attached before anything is added under it, and
            // every later AddElement call appends to this root.
            XmlElement xe = NorsaVexPeppol.SetDocument(xml, "CN");
            xml.AppendChild(xe);

            NorsaVexPeppol.SetDocument(xml, xe, false, true);
            // The ID is the raw sCDNum, not the formatted fn.
            NorsaVexPeppol.AddElement(xml, xe, "ID", iv.sCDNum);
            // Only the date part is written, so any time of day in dtCDDate is dropped.
            NorsaVexPeppol.AddElement(xml, xe, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));
            NorsaVexPeppol.AddElement(xml, xe, "CreditNoteTypeCode", "381");
            NorsaVexPeppol.AddElement(xml, xe, "Note", InvoiceNote);
            NorsaVexPeppol.AddElement(xml, xe, "DocumentCurrencyCode", iv.sCurrencyCode);
            NorsaVexPeppol.AddElement(xml, xe, "BuyerReference", BuyerRef);
            // Elements appear in the order these calls run, and UBL schemas fix the child
            // sequence, so reordering these calls reorders the output.
            NorsaVexPeppol.SetOrderReference(xml, xe, OrderRef);
            NorsaVexPeppol.SetBillingReference(xml, xe, BillingRef);

            var xmlAccountingSupplierParty = NorsaVexPeppol.AddElement(xml, xe, "AccountingSupplierParty");
            // The supplier comes from the company. The customer and delivery come from the
            // header's BP code, with the customer using sBPLocationCode and delivery using
            // sBPLocationCode2.
            NorsaVexPeppol.SetAccountingSupplierParty(xml, xmlAccountingSupplierParty, c);
            var xmlAccountingCustomerParty = NorsaVexPeppol.AddElement(xml, xe, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xml, xmlAccountingCustomerParty, iv.sBPCode, iv.sBPLocationCode);
            NorsaVexPeppol.SetDelivery(xml, xe, iv.sBPCode, iv.sBPLocationCode2);
            NorsaVexPeppol.SetPaymentTerms(xml, xe, iv.sCDTerms);

            // Summed over every line, remark lines included, although remark lines get no subtotal
            // or CreditNoteLine. For example, lines with TAmt 100 and 50 and GST 9 and 4.5 give
            // TotalAmount 150 and TotalTax 13.5.
            decimal TotalAmount = 0; decimal TotalTax = 0; decimal TotalPayable = 0;
            foreach (CDDtl l in dtls)
            {
                TotalAmount += l.nCDDtlTAmt;
                TotalTax += l.nCDDtlTGst;
                TotalPayable += l.nCDDtlTTotal;
            }

            // The overall tax amount is written into TaxTotal first, and the subtotals built below
            // are appended inside it afterwards.
            var xmlTaxTotal = NorsaVexPeppol.AddElement(xml, xe, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xml, xmlTaxTotal, TotalTax, iv.sCurrencyCode);
            // Groups taxed lines by PEPPOL code. Two lines whose tax codes map to the same code X,
            // say 100/9 and 200/18, become one group with taxable 300 and tax 27. Lines with an
            // empty tax code are left out of every group but still count in TotalTax.
            var listsTaxTotalsToPost = new List<TaxTotalObject>();
            foreach (CDDtl l in dtls)
            {
                if (JALRABEXUtility.isItemRemark(l.sItemCode))
                {
                    //dont do anything
                }
                else if (l.sTaxCode != "")
                {
                    bool found = false;
                    string peppolCode = JALRABEXUtility.getTaxPEPPOLCode(l.sTaxCode);
                    // At most one group can match, because a group is only added when no existing
                    // group has its code.
                    foreach (TaxTotalObject tto in listsTaxTotalsToPost)
                    {
                        if (tto.PeppolTaxCode == peppolCode)
                        {
                            found = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(l.nCDDtlTAmt);
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(l.nCDDtlTGst);
                        }
                    }
                    if (!found)
                    {
                        var tto = new TaxTotalObject();
                        tto.PeppolTaxCode = peppolCode;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(l.nCDDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(l.nCDDtlTGst);
                        // The percent comes from the first line of the group, and later lines with
                        // the same PEPPOL code do not change it.
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(l.sTaxCode);
                        listsTaxTotalsToPost.Add(tto);
                    }
                }
            }
            // Subtotals are emitted in the order their codes first appear among the lines.
            foreach (TaxTotalObject tto in listsTaxTotalsToPost)
            {
                SetTaxSubTotal(xml, xmlTaxTotal, tto, iv.sCurrencyCode);
            }
            var xmlLegalMonetaryTotal = NorsaVexPeppol.AddElement(xml, xe, "LegalMonetaryTotal");
            NorsaVexPeppol.SetLegalMonetaryTotal(xml, xmlLegalMonetaryTotal, TotalAmount, TotalPayable, iv.sCurrencyCode);

            // Only emitted lines advance the counter, so IDs run 1..n without gaps. For example,
            // [item, remark, item] gives IDs 1 and 2.
            int id = 1;
            foreach (CDDtl l in dtls)
            {
                if (JALRABEXUtility.isItemRemark(l.sItemCode))
                {
                    //dont do anything
                }
                else
                {
                    // Lines are appended to the root after LegalMonetaryTotal, so they come last
                    // in the document.
                    var xmlLine = NorsaVexPeppol.AddElement(xml, xe, "CreditNoteLine");
                    SetInvoiceLine(xml, xmlLine, l, iv.sCurrencyCode, id);
                    id += 1;
                }
            }

            xml.Save(filename);
        }

        /// <summary>
        /// Builds a TaxSubtotal from a single detail line instead of a group. Its category ID and
        /// percent are looked up from that line's tax code.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency)
        {
            //TaxSubtotal
            var xmlTaxSubtotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xmlTaxSubtotal);

            var xmlTaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xmlTaxableAmount.SetAttribute("currencyID", currency);
            // "0.00" always gives two decimals, so 12.3 becomes "12.30" and 5 becomes "5.00".
            xmlTaxableAmount.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlTaxSubtotal.AppendChild(xmlTaxableAmount);

            var xmlTaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xmlTaxAmount.SetAttribute("currencyID", currency);
            xmlTaxAmount.InnerText = dtl.nCDDtlTGst.ToString("0.00");
            xmlTaxSubtotal.AppendChild(xmlTaxAmount);

            var xmlTaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xmlTaxSubtotal.AppendChild(xmlTaxCategory);

            var xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            xmlTaxCategory.AppendChild(xmlID);

            var xmlPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xmlPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            xmlTaxCategory.AppendChild(xmlPercent);

            var xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlTaxCategory.AppendChild(xmlTaxScheme);

            var xmlIDTaxScheme = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The scheme ID is the fixed text "GST" whatever the tax code is.
            xmlIDTaxScheme.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlIDTaxScheme);
        }

        /// <summary>
        /// Writes one grouped subtotal with the children TaxableAmount, TaxAmount, then TaxCategory
        /// holding ID, Percent and TaxScheme, using the accumulated group values.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, string currency)
        {
            //TaxSubtotal
            var xmlTaxSubtotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xmlTaxSubtotal);

            var xmlTaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xmlTaxableAmount.SetAttribute("currencyID", currency);
            xmlTaxableAmount.InnerText = tto.TaxableAmount.ToString("0.00");
            xmlTaxSubtotal.AppendChild(xmlTaxableAmount);

            var xmlTaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xmlTaxAmount.SetAttribute("currencyID", currency);
            xmlTaxAmount.InnerText = tto.TaxAmount.ToString("0.00");
            xmlTaxSubtotal.AppendChild(xmlTaxAmount);

            var xmlTaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xmlTaxSubtotal.AppendChild(xmlTaxCategory);

            var xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = tto.PeppolTaxCode;
            xmlTaxCategory.AppendChild(xmlID);

            var xmlPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xmlPercent.InnerText = tto.TaxPercent.ToString();
            xmlTaxCategory.AppendChild(xmlPercent);

            var xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlTaxCategory.AppendChild(xmlTaxScheme);

            var xmlIDTaxScheme = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlIDTaxScheme.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlIDTaxScheme);
        }

        /// <summary>
        /// Fills one CreditNoteLine with ID, CreditedQuantity, LineExtensionAmount, an optional
        /// AllowanceCharge, Item and Price, in that order. The id is the running number from
        /// CreateXML.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency, int id)
        {
            //ID
            var xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = id.ToString();
            xmlParent.AppendChild(xmlID);

            //CreditedQuantity
            var xmlQuantity = xml.CreateElement(sPrefix_cbc, "CreditedQuantity", sNamespace_cbc);
            xmlQuantity.SetAttribute("unitCode","C62");
            // The quantity uses default formatting, with no fixed number of decimals.
            xmlQuantity.InnerText = dtl.nCDDtlQty.ToString();
            xmlParent.AppendChild(xmlQuantity);

            //LineExtensionAmount
            var xmlLineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xmlLineExtensionAmount.SetAttribute("currencyID", currency);
            xmlLineExtensionAmount.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(xmlLineExtensionAmount);

            // A Discount allowance is emitted only when TAmt and Amount still differ after
            // rounding to two places. For example, Amount 120 and TAmt 100 give an allowance of
            // 20.00, while TAmt 100.004 against Amount 100 rounds to 0 and emits nothing.
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != 0)
            {
                var xmlAllowanceCharge = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xmlAllowanceCharge);

                //ChargeIndicator
                var xmlChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // A ChargeIndicator of "false" marks this AllowanceCharge as an allowance rather
                // than a charge.
                xmlChargeIndicator.InnerText = "false";
                xmlAllowanceCharge.AppendChild(xmlChargeIndicator);

                var xmlAllowanceChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xmlAllowanceChargeReason.InnerText = "Discount";
                xmlAllowanceCharge.AppendChild(xmlAllowanceChargeReason);

                var xmlAmount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xmlAmount.SetAttribute("currencyID", currency);
                xmlAmount.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00");
                xmlAllowanceCharge.AppendChild(xmlAmount);
            }

            //Item
            var xmlItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xmlItem);

            //Name
            var xmlName = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description is written as "-" so that Name is never empty text.
            if (dtl.sCDDtlDescription == "")
                xmlName.InnerText = "-";
            else
                xmlName.InnerText = dtl.sCDDtlDescription;
            xmlItem.AppendChild(xmlName);

            //Detail - ClassifiedTaxCategory
            var xmlClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xmlItem.AppendChild(xmlClassifiedTaxCategory);

            var xmlClassifiedTaxCategoryID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is looked up even for an empty tax code, but Percent below is only
            // written when a tax code is present.
            xmlClassifiedTaxCategoryID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            xmlClassifiedTaxCategory.AppendChild(xmlClassifiedTaxCategoryID);

            if (dtl.sTaxCode != "")
            {
                var xmlClassifiedTaxCategoryPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xmlClassifiedTaxCategoryPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                xmlClassifiedTaxCategory.AppendChild(xmlClassifiedTaxCategoryPercent);
            }

            var xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlClassifiedTaxCategory.AppendChild(xmlTaxScheme);

            var xmlIDTaxScheme = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlIDTaxScheme.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlIDTaxScheme);

            //Price
            var xmlPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xmlPrice);

            var xmlPriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xmlPriceAmount.SetAttribute("currencyID", currency);
            // The unit price is written with two decimals from nCDDtlPrice, separately from the
            // line amount.
            xmlPriceAmount.InnerText = dtl.nCDDtlPrice.ToString("0.00");
            xmlPrice.AppendChild(xmlPriceAmount);
        }
    }
}
