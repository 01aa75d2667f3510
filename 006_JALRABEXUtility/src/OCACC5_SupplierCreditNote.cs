/*
 * Writes a UBL credit-note XML file from a header record and its detail lines. CreateXML is the
 * only public entry point. It builds the root and the header parts through NorsaVexPeppol helpers
 * and sums the detail amounts for the document totals. It then groups taxed, non-remark lines by
 * their mapped tax code into TaxSubtotal blocks through SetTaxSubTotal, and emits one
 * CreditNoteLine per non-remark detail through SetInvoiceLine before saving. The Company given to
 * the constructor supplies the customer party, and the shared prefix and namespace fields put
 * every created element in the cac or cbc UBL namespace.
 */
using System.Collections.Generic;
using System.Xml;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class OCACC5_SupplierCreditNote
    {
        /// <summary>
        /// Company written as the AccountingCustomerParty in CreateXML; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        Company c = null;

        /// <summary>
        /// Prefix and namespace URI pairs for aggregate (cac) and basic (cbc) UBL components; each
        /// CreateElement call below pairs one prefix with its matching URI, so changing one without
        /// the other splits elements across namespaces.
        /// </summary>
        string sPrefix_cac = "cac";
        string sPrefix_cbc = "cbc";
        string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        /// <summary>
        /// Leaves c null, so CreateXML then hands null to SetAccountingCustomerParty as the
        /// customer company.
        /// </summary>
        public OCACC5_SupplierCreditNote()
        {
        }
        public OCACC5_SupplierCreditNote(Company company)
        {
            this.c = company;
        }
        /// <summary>
        /// Appends children to the root in a fixed order: header fields, parties, delivery, payment
        /// terms, tax total, monetary total, then lines. That sequence becomes the element order in
        /// the saved file, and UBL schemas fix child order, so a new element must be inserted at
        /// its matching point. XmlDocument.Save overwrites any existing file at filename.
        /// </summary>
        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string sDocNo = NorsaVexPeppol.FormatDocumentNumber(iv.sCDNum);

            XmlDocument xmlDoc = new XmlDocument();
            // The root is attached to xmlDoc before the second SetDocument call and the AddElement
            // calls, which all work on that root.
            XmlElement xmlDocRoot = NorsaVexPeppol.SetDocument(xmlDoc, "CN");
            xmlDoc.AppendChild(xmlDocRoot);
            NorsaVexPeppol.SetDocument(xmlDoc, xmlDocRoot, false, false);
            NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "ID", iv.sCDRef);
            // dtCDDate goes through JALRABEXConvert.ToDateTime and is written as four-digit year,
            // month and day joined by hyphens, with no time part.
            NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));
            NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "CreditNoteTypeCode", "381");
            NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "DocumentCurrencyCode", iv.sCurrencyCode);

            XmlElement toplevel_AccountingSupplierParty = NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "AccountingSupplierParty");
            NorsaVexPeppol.SetAccountingSupplierParty(xmlDoc, toplevel_AccountingSupplierParty, iv.sBPCode, iv.sBPLocationCode);

            XmlElement toplevel_AccountingCustomerParty = NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xmlDoc, toplevel_AccountingCustomerParty, this.c);

            NorsaVexPeppol.SetDelivery(xmlDoc, xmlDocRoot, iv.sBPCode, iv.sBPLocationCode2);

            NorsaVexPeppol.SetPaymentTerms(xmlDoc, xmlDocRoot, iv.sCDTerms);

            // These totals add up every detail, remark items included, while the later loops skip
            // remark items. For example, lines with nCDDtlTAmt 100 and 50 give total_dtlAmount
            // 150. total_dtlGst feeds TaxTotal, while total_dtlAmount and total_dtlTotal feed
            // LegalMonetaryTotal.
            decimal total_dtlAmount = 0;
            decimal total_dtlGst = 0;
            decimal total_dtlTotal = 0;
            foreach (CDDtl dtl in dtls)
            {
                total_dtlAmount += dtl.nCDDtlTAmt;
                total_dtlGst += dtl.nCDDtlTGst;
                total_dtlTotal += dtl.nCDDtlTTotal;
            }
            XmlElement toplevel_TaxTotal = NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xmlDoc, toplevel_TaxTotal, total_dtlGst, iv.sCurrencyCode);

            // Groups lines by mapped tax code; a remark item or an empty sTaxCode adds nothing
            // here. Example: two lines mapping to the same code with nCDDtlTAmt 100 and 50 and
            // nCDDtlTGst 9 and 4.50 give one entry with TaxableAmount 150 and TaxAmount 13.50.
            List<TaxTotalObject> ttos = new System.Collections.Generic.List<TaxTotalObject>();
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;
                if (dtl.sTaxCode != "")
                {
                    bool bFound = false;
                    string sPeppolTaxCode = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
                    // This is a linear search over the list. An entry is added only when none
                    // matches, so each code has at most one entry and bFound is set at most once
                    // per line.
                    foreach (TaxTotalObject tto in ttos)
                    {
                        if (tto.PeppolTaxCode == sPeppolTaxCode)
                        {
                            bFound = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }
                    if (!bFound)
                    {
                        TaxTotalObject tto_new = new TaxTotalObject();
                        tto_new.PeppolTaxCode = sPeppolTaxCode;
                        tto_new.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        tto_new.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        // The percent comes from the first line seen for this code; later lines
                        // whose different sTaxCode maps to the same code leave it unchanged.
                        tto_new.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);
                        ttos.Add(tto_new);
                    }
                }
            }

            // Subtotals are written in the order their codes first appear in dtls, all under the
            // single TaxTotal element created above.
            foreach (TaxTotalObject tto in ttos)
            {
                SetTaxSubTotal(xmlDoc, toplevel_TaxTotal, tto, iv.sCurrencyCode);
            }

            XmlElement toplevel_LegalMonetaryTotal = NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "LegalMonetaryTotal");
            NorsaVexPeppol.SetLegalMonetaryTotal(xmlDoc, toplevel_LegalMonetaryTotal, total_dtlAmount, total_dtlTotal, iv.sCurrencyCode);

            // id counts only emitted lines, so numbering has no gaps: details [item, remark, item]
            // give line IDs 1 and 2.
            int id = 1;
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode)) continue;
                XmlElement toplevel_InvoiceLine = NorsaVexPeppol.AddElement(xmlDoc, xmlDocRoot, "CreditNoteLine");
                SetInvoiceLine(xmlDoc, toplevel_InvoiceLine, dtl, iv.sCurrencyCode, id);
                id = id + 1;
            }

            xmlDoc.Save(filename);
        }
        /// <summary>
        /// Per-line form of the TaxSubtotal block, with the same layout as the TaxTotalObject
        /// overload below. Here the amounts, the code and the percent come straight from one detail
        /// line instead of a grouped total.
        /// </summary>
        void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency)
        {
            XmlElement xmlLevel2 = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xmlLevel2);

            XmlElement xmlLevel3_TaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xmlLevel3_TaxableAmount.SetAttribute("currencyID", currency);
            xmlLevel3_TaxableAmount.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlLevel2.AppendChild(xmlLevel3_TaxableAmount);

            XmlElement xmlLevel3_TaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xmlLevel3_TaxAmount.SetAttribute("currencyID", currency);
            xmlLevel3_TaxAmount.InnerText = dtl.nCDDtlTGst.ToString("0.00");
            xmlLevel2.AppendChild(xmlLevel3_TaxAmount);

            XmlElement xmlLevel3_TaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xmlLevel2.AppendChild(xmlLevel3_TaxCategory);

            XmlElement xmlLevel4_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlLevel4_ID.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            xmlLevel3_TaxCategory.AppendChild(xmlLevel4_ID);

            XmlElement xmlLevel4_Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xmlLevel4_Percent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            xmlLevel3_TaxCategory.AppendChild(xmlLevel4_Percent);

            XmlElement xmlLevel4_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlLevel3_TaxCategory.AppendChild(xmlLevel4_TaxScheme);

            XmlElement xmlLevel5_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlLevel5_ID.InnerText = "GST";
            xmlLevel4_TaxScheme.AppendChild(xmlLevel5_ID);
        }

        /// <summary>
        /// Writes one TaxSubtotal holding the grouped amounts with the currency attribute, then a
        /// TaxCategory with the mapped code, the percent and GST as the tax scheme ID.
        /// </summary>
        void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, string currency)
        {
            XmlElement xmlLevel2 = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xmlLevel2);

            XmlElement xmlLevel3_TaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xmlLevel3_TaxableAmount.SetAttribute("currencyID", currency);
            // The "0.00" format always shows two decimals, e.g. 150 becomes 150.00 and 13.5
            // becomes 13.50.
            xmlLevel3_TaxableAmount.InnerText = tto.TaxableAmount.ToString("0.00");
            xmlLevel2.AppendChild(xmlLevel3_TaxableAmount);

            XmlElement xmlLevel3_TaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xmlLevel3_TaxAmount.SetAttribute("currencyID", currency);
            xmlLevel3_TaxAmount.InnerText = tto.TaxAmount.ToString("0.00");
            xmlLevel2.AppendChild(xmlLevel3_TaxAmount);

            XmlElement xmlLevel3_TaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xmlLevel2.AppendChild(xmlLevel3_TaxCategory);

            XmlElement xmlLevel4_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlLevel4_ID.InnerText = tto.PeppolTaxCode; 
            xmlLevel3_TaxCategory.AppendChild(xmlLevel4_ID);

            XmlElement xmlLevel4_Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xmlLevel4_Percent.InnerText = tto.TaxPercent.ToString();
            xmlLevel3_TaxCategory.AppendChild(xmlLevel4_Percent);

            XmlElement xmlLevel4_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlLevel3_TaxCategory.AppendChild(xmlLevel4_TaxScheme);

            XmlElement xmlLevel5_ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlLevel5_ID.InnerText = "GST";
            xmlLevel4_TaxScheme.AppendChild(xmlLevel5_ID);
        }

        /// <summary>
        /// Fills one CreditNoteLine element with its ID, quantity, line amount, an optional
        /// discount, the item with its tax category, and the unit price, in that order.
        /// </summary>
        void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency, int id)
        {
            XmlElement xmlLevel2_Id = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlLevel2_Id.InnerText = id.ToString();
            xmlParent.AppendChild(xmlLevel2_Id);

            // The quantity uses the default ToString of nCDDtlQty, not the two-decimal format used
            // for the amounts, and it carries a fixed unitCode.
            XmlElement xmlLevel2_InvoicedQuantity = xml.CreateElement(sPrefix_cbc, "CreditedQuantity", sNamespace_cbc);
            xmlLevel2_InvoicedQuantity.SetAttribute("unitCode", "C62");
            xmlLevel2_InvoicedQuantity.InnerText = dtl.nCDDtlQty.ToString();
            xmlParent.AppendChild(xmlLevel2_InvoicedQuantity);

            XmlElement xmlLevel2_LineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xmlLevel2_LineExtensionAmount.SetAttribute("currencyID", currency);
            xmlLevel2_LineExtensionAmount.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(xmlLevel2_LineExtensionAmount);

            // A discount block is written only when nCDDtlTAmt and nCDDtlAmount still differ after
            // JALRABEXMath.Round to two places. Example: nCDDtlAmount 100 and nCDDtlTAmt 90 give
            // -10, which is non-zero, so the block is added with Amount 10.00.
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != 0)
            {
                XmlElement xmlLevel2_AllowanceCharge = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xmlLevel2_AllowanceCharge);

                XmlElement xmlLevel3_ChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // In UBL, a ChargeIndicator of false marks the block as an allowance rather than a
                // charge.
                xmlLevel3_ChargeIndicator.InnerText = "false";
                xmlLevel2_AllowanceCharge.AppendChild(xmlLevel3_ChargeIndicator);

                XmlElement xmlLevel3_AllowanceChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xmlLevel3_AllowanceChargeReason.InnerText = "Discount";
                xmlLevel2_AllowanceCharge.AppendChild(xmlLevel3_AllowanceChargeReason);

                XmlElement xmlLevel3_Amount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xmlLevel3_Amount.SetAttribute("currencyID", currency);
                // The subtraction runs the opposite way from the test above, so the amount is
                // positive when nCDDtlTAmt is the smaller value.
                xmlLevel3_Amount.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00");
                xmlLevel2_AllowanceCharge.AppendChild(xmlLevel3_Amount);
            }

            XmlElement xmlLevel2_Item = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xmlLevel2_Item);

            XmlElement xmlLevel3_Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes a hyphen, so the item still gets a non-empty Name.
            if (dtl.sCDDtlDescription == "") xmlLevel3_Name.InnerText = "-";
            else xmlLevel3_Name.InnerText = dtl.sCDDtlDescription;
            xmlLevel2_Item.AppendChild(xmlLevel3_Name);

            XmlElement xmlLevel3_ClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xmlLevel2_Item.AppendChild(xmlLevel3_ClassifiedTaxCategory);

            // The category ID is written even when sTaxCode is empty, using whatever getTaxC5Code
            // returns for it; only the Percent element below depends on a code being present.
            XmlElement xmlLevel4_ItemTaxId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlLevel4_ItemTaxId.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            xmlLevel3_ClassifiedTaxCategory.AppendChild(xmlLevel4_ItemTaxId);

            if (dtl.sTaxCode != "")
            {
                XmlElement xmlLevel4_ItemTaxPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xmlLevel4_ItemTaxPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                xmlLevel3_ClassifiedTaxCategory.AppendChild(xmlLevel4_ItemTaxPercent);
            }

            XmlElement xmlLevel4_TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlLevel3_ClassifiedTaxCategory.AppendChild(xmlLevel4_TaxScheme);

            XmlElement xmlLevel5_TaxId = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlLevel5_TaxId.InnerText = "GST";
            xmlLevel4_TaxScheme.AppendChild(xmlLevel5_TaxId);

            XmlElement xmlLevel2_Price = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xmlLevel2_Price);

            XmlElement xmlLevel3_PriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xmlLevel3_PriceAmount.SetAttribute("currencyID", currency);
            // The unit price comes from nCDDtlPrice with two decimals and does not reflect the
            // discount block.
            xmlLevel3_PriceAmount.InnerText = dtl.nCDDtlPrice.ToString("0.00");
            xmlLevel2_Price.AppendChild(xmlLevel3_PriceAmount);
        }
    }
}
