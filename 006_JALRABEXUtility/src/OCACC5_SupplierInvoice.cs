/*
 * Writes a UBL invoice XML file for an SI header and its SIDtl detail lines, then saves it to the
 * given path. CreateXML builds the document through NorsaVexPeppol helpers in a fixed order:
 * header fields, parties, delivery, payment terms, tax totals, monetary totals, and one
 * InvoiceLine per non-remark detail line. The business partner on the header is the supplier party
 * and the company is the customer party. Document totals are summed over every detail line, while
 * tax subtotals group the taxed non-remark lines by the code getTaxC5Code returns.
 */
using System.Collections.Generic;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class OCACC5_SupplierInvoice
    {
        /// <summary>
        /// Supplies the customer party in CreateXML. It stays null when the parameterless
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

        public OCACC5_SupplierInvoice()
        { }

        public OCACC5_SupplierInvoice(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Builds the whole document in memory and writes it with XmlDocument.Save, which
        /// overwrites any existing file at filename.
        /// </summary>
        public void CreateXML(string filename, SI iv, List<SIDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string fn = NorsaVexPeppol.FormatDocumentNumber(iv.sSINum);

            XmlDocument xml = new XmlDocument();
            // The root element is created and attached before anything is added under it, and
            // every later AddElement call appends to this root.
            XmlElement xe = NorsaVexPeppol.SetDocument(xml, "IV");
            xml.AppendChild(xe);

            NorsaVexPeppol.SetDocument(xml, xe, false, false);
            // The ID is the header's sSIRef, not sSINum or the formatted fn.
            NorsaVexPeppol.AddElement(xml, xe, "ID", iv.sSIRef);
            // Only the date parts of the issue and due dates are written, so any time of day is
            // dropped.
            NorsaVexPeppol.AddElement(xml, xe, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtSIDate).ToString("yyyy-MM-dd"));
            NorsaVexPeppol.AddElement(xml, xe, "DueDate", JALRABEXConvert.ToDateTime(iv.dtSIDueDate).ToString("yyyy-MM-dd"));
            NorsaVexPeppol.AddElement(xml, xe, "InvoiceTypeCode", "380");
            NorsaVexPeppol.AddElement(xml, xe, "DocumentCurrencyCode", iv.sCurrencyCode);

            // Child order follows these calls, and UBL schemas fix the sequence, so reordering
            // them reorders the output.
            var xmlAccountingSupplierParty = NorsaVexPeppol.AddElement(xml, xe, "AccountingSupplierParty");
            // The supplier comes from the header's BP code and location and the customer from the
            // company. Delivery uses the BP code with sBPLocationCode2.
            NorsaVexPeppol.SetAccountingSupplierParty(xml, xmlAccountingSupplierParty, iv.sBPCode, iv.sBPLocationCode);
            var xmlAccountingCustomerParty = NorsaVexPeppol.AddElement(xml, xe, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xml, xmlAccountingCustomerParty, c);
            NorsaVexPeppol.SetDelivery(xml, xe, iv.sBPCode, iv.sBPLocationCode2);
            NorsaVexPeppol.SetPaymentTerms(xml, xe, iv.sSITerms);

            // Summed over every line, remark lines included, although remark lines get no subtotal
            // or InvoiceLine. For example, TAmt 80 and 20 with GST 7.2 and 1.8 give TotalAmount
            // 100 and TotalTax 9.
            decimal TotalAmount = 0; decimal TotalTax = 0; decimal TotalPayable = 0;
            foreach (SIDtl l in dtls)
            {
                TotalAmount += l.nSIDtlTAmt;
                TotalTax += l.nSIDtlTGst;
                TotalPayable += l.nSIDtlTTotal;
            }

            // The overall tax amount is written into TaxTotal first, and the grouped subtotals are
            // appended inside it afterwards.
            var xmlTaxTotal = NorsaVexPeppol.AddElement(xml, xe, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xml, xmlTaxTotal, TotalTax, iv.sCurrencyCode);
            // Groups taxed non-remark lines by getTaxC5Code. Lines mapping to the same code, say
            // 100/9 and 50/4.5, merge into taxable 150 and tax 13.5. Lines with an empty tax code
            // are left out of every group but still count in TotalTax.
            var listsTaxTotalsToPost = new List<TaxTotalObject>();
            foreach (SIDtl l in dtls)
            {
                if (JALRABEXUtility.isItemRemark(l.sItemCode))
                {
                    //dont do anything
                }
                else if (l.sTaxCode != "")
                {
                    bool found = false;
                    string peppolCode = JALRABEXUtility.getTaxC5Code(l.sTaxCode, false);
                    // At most one group can match, because a group is only added when no existing
                    // group has its code.
                    foreach (TaxTotalObject tto in listsTaxTotalsToPost)
                    {
                        if (tto.PeppolTaxCode == peppolCode)
                        {
                            found = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(l.nSIDtlTAmt);
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(l.nSIDtlTGst);
                        }
                    }
                    if (!found)
                    {
                        var tto = new TaxTotalObject();
                        tto.PeppolTaxCode = peppolCode;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(l.nSIDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(l.nSIDtlTGst);
                        // The percent comes from the first line of the group, and later lines with
                        // the same code do not change it.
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
            // LegalMonetaryTotal receives the summed line amounts and summed line totals.
            NorsaVexPeppol.SetLegalMonetaryTotal(xml, xmlLegalMonetaryTotal, TotalAmount, TotalPayable, iv.sCurrencyCode);

            // Only emitted lines advance the counter, so IDs run 1..n without gaps even when
            // remark lines sit between items.
            int id = 1;
            foreach (SIDtl l in dtls)
            {
                if (JALRABEXUtility.isItemRemark(l.sItemCode))
                {
                    //dont do anything
                }
                else
                {
                    // Lines are appended to the root after LegalMonetaryTotal, so they come last
                    // in the document.
                    var xmlLine = NorsaVexPeppol.AddElement(xml, xe, "InvoiceLine");
                    SetInvoiceLine(xml, xmlLine, l, iv.sCurrencyCode, id);
                    id += 1;
                }
            }

            xml.Save(filename);
        }

        /// <summary>
        /// Builds a TaxSubtotal from a single detail line instead of a group. Its category ID comes
        /// from getTaxC5Code and its percent from getTaxPercent on that line's tax code.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, SIDtl dtl, string currency)
        {
            //TaxSubtotal
            var xmlTaxSubtotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xmlTaxSubtotal);

            var xmlTaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xmlTaxableAmount.SetAttribute("currencyID", currency);
            // "0.00" always gives two decimals, so 7.5 becomes "7.50".
            xmlTaxableAmount.InnerText = dtl.nSIDtlTAmt.ToString("0.00");
            xmlTaxSubtotal.AppendChild(xmlTaxableAmount);

            var xmlTaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xmlTaxAmount.SetAttribute("currencyID", currency);
            xmlTaxAmount.InnerText = dtl.nSIDtlTGst.ToString("0.00");
            xmlTaxSubtotal.AppendChild(xmlTaxAmount);

            var xmlTaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xmlTaxSubtotal.AppendChild(xmlTaxCategory);

            var xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            xmlTaxCategory.AppendChild(xmlID);

            var xmlPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xmlPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            xmlTaxCategory.AppendChild(xmlPercent);

            var xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlTaxCategory.AppendChild(xmlTaxScheme);

            var xmlIDTaxScheme = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlIDTaxScheme.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlIDTaxScheme);
        }

        /// <summary>
        /// Writes one grouped subtotal with the children TaxableAmount, TaxAmount, then TaxCategory
        /// holding ID, Percent and a fixed "GST" TaxScheme, using the accumulated group values.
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
        /// Fills one InvoiceLine with ID, InvoicedQuantity, LineExtensionAmount, an optional
        /// AllowanceCharge, Item and Price, in that order. The id is the running number from
        /// CreateXML.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, SIDtl dtl, string currency, int id)
        {
            //ID
            var xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = id.ToString();
            xmlParent.AppendChild(xmlID);

            //InvoicedQuantity
            var xmlQuantity = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            xmlQuantity.SetAttribute("unitCode", "C62");
            // The quantity uses default formatting, with no fixed number of decimals.
            xmlQuantity.InnerText = dtl.nSIDtlQty.ToString();
            xmlParent.AppendChild(xmlQuantity);

            //LineExtensionAmount
            var xmlLineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xmlLineExtensionAmount.SetAttribute("currencyID", currency);
            xmlLineExtensionAmount.InnerText = dtl.nSIDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(xmlLineExtensionAmount);

            // A Discount allowance is emitted only when TAmt and Amount still differ after
            // rounding to two places. For example, Amount 50 and TAmt 45 give an allowance of
            // 5.00.
            if (JALRABEXMath.Round(dtl.nSIDtlTAmt - dtl.nSIDtlAmount, 2) != 0)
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
                xmlAmount.InnerText = JALRABEXMath.Round(dtl.nSIDtlAmount - dtl.nSIDtlTAmt, 2).ToString("0.00");
                xmlAllowanceCharge.AppendChild(xmlAmount);
            }

            //Item
            var xmlItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xmlItem);

            //Name
            var xmlName = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description is written as "-" so that Name is never empty text.
            if (dtl.sSIDtlDescription == "")
                xmlName.InnerText = "-";
            else
                xmlName.InnerText = dtl.sSIDtlDescription;
            xmlItem.AppendChild(xmlName);

            //Detail - ClassifiedTaxCategory
            var xmlClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xmlItem.AppendChild(xmlClassifiedTaxCategory);

            var xmlClassifiedTaxCategoryID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The line category comes from getTaxC5Code, as the subtotals' does.
            xmlClassifiedTaxCategoryID.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            xmlClassifiedTaxCategory.AppendChild(xmlClassifiedTaxCategoryID);

            // Percent is only written when the line has a tax code, while the category ID above is
            // always written.
            if (dtl.sTaxCode != "")
            {
                var xmlClassifiedTaxCategoryPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xmlClassifiedTaxCategoryPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                xmlClassifiedTaxCategory.AppendChild(xmlClassifiedTaxCategoryPercent);
            }

            var xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlClassifiedTaxCategory.AppendChild(xmlTaxScheme);

            var xmlIDTaxScheme = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The scheme ID is the fixed text "GST" whatever the tax code is.
            xmlIDTaxScheme.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlIDTaxScheme);

            //Price
            var xmlPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xmlPrice);

            var xmlPriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xmlPriceAmount.SetAttribute("currencyID", currency);
            // The unit price is written with two decimals from nSIDtlPrice, separately from the
            // line amount.
            xmlPriceAmount.InnerText = dtl.nSIDtlPrice.ToString("0.00");
            xmlPrice.AppendChild(xmlPriceAmount);
        }
    }
}
