/*
 * Writes one UBL invoice XML file from a header object and its PCDtl detail lines, following the
 * same sequence as the other voucher builder. CreateXML creates a new XmlDocument, adds the
 * header, supplier, customer, TaxTotal and LegalMonetaryTotal elements through NorsaVexPeppol
 * helpers, then one InvoiceLine per detail, and saves. Tax subtotals are built by grouping details
 * on the code getTaxC5Code returns. Amounts here are formatted with "0.00" and no culture
 * argument, so the decimal separator follows the current thread culture. The prefix and namespace
 * fields are shared by every local element builder, and c is passed through to the customer party.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography;

using JALRABEX.BusinessLayer;




namespace JALRABEX.Utility
{
    public class OCACC5_PettyCash
    {
        /// <summary>
        /// Set only by the one-argument constructor; the parameterless constructor leaves it null
        /// when CreateXML passes it on.
        /// </summary>
        private Company c;
        /// <summary>
        /// The cac/cbc prefix and URI pairs used by every CreateElement call in this class;
        /// containers take the cac pair and leaf values the cbc pair.
        /// </summary>
        private String sPrefix_cac = "cac";
        private String sPrefix_cbc = "cbc";
        private String sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private String sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public OCACC5_PettyCash()
        {
        }

        public OCACC5_PettyCash(Company company)
        {
            c = company;
        }

        /// <summary>
        /// The output is the file at filename, which XmlDocument.Save creates or overwrites. A null
        /// dtls throws at the first loop, and an empty list writes zero totals with no subtotals or
        /// lines.
        /// </summary>
        public void CreateXML(String filename, PC iv, List<PCDtl> dtls, string sSupplierPEPPOL, String sCustomerPEPPOL)
        {
           string fileID = NorsaVexPeppol.FormatDocumentNumber(iv.sPCNum);

            XmlDocument xml = new XmlDocument();
            XmlElement vRootNode;
            vRootNode = NorsaVexPeppol.SetDocument(xml, "IV");

            xml.AppendChild(vRootNode);
            NorsaVexPeppol.SetDocument(xml, vRootNode, false, false);

            // Appends follow the child order the UBL schema fixes for an invoice root; changing it
            // would break schema validation.
            NorsaVexPeppol.AddElement(xml, vRootNode, "ID", iv.sPCNum, "", "");
            NorsaVexPeppol.AddElement(xml, vRootNode, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtPCDate).ToString("yyyy-MM-dd"), "", "");
            // DueDate repeats the date from dtPCDate, so both dates are always equal.
            NorsaVexPeppol.AddElement(xml, vRootNode, "DueDate", JALRABEXConvert.ToDateTime(iv.dtPCDate).ToString("yyyy-MM-dd"), "", "");
            NorsaVexPeppol.AddElement(xml, vRootNode, "InvoiceTypeCode", "380", "", "");
            NorsaVexPeppol.AddElement(xml, vRootNode, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");

            XmlElement vAccountingSupplierParty;
            vAccountingSupplierParty = NorsaVexPeppol.AddElement(xml, vRootNode, "AccountingSupplierParty");
            NorsaVexPeppol.SetAccountingSupplierParty(xml, vAccountingSupplierParty);

            XmlElement vAccountingCustomerParty;
            vAccountingCustomerParty = NorsaVexPeppol.AddElement(xml, vRootNode, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xml, vAccountingCustomerParty,c);

            // Every detail is summed, including lines with an empty tax code that the subtotals
            // skip. Details of 40/0/40 and 60/6/66 give 100, 6 and 106.
            decimal sum_tamt = 0;
            decimal sum_tax = 0;
            decimal sum_total = 0;
            foreach (PCDtl temp in dtls)
            {
                sum_tamt += temp.nPCDtlTAmt;
                sum_tax += temp.nPCDtlTGst;
                sum_total += temp.nPCDtlTTotal;
            }

            

            XmlElement vTaxTotal;
            vTaxTotal = NorsaVexPeppol.AddElement(xml, vRootNode, "TaxTotal");
            // The overall tax sum goes to SetTaxTotal before the grouped subtotals are appended
            // under the same element.
            NorsaVexPeppol.SetTaxTotal(xml, vTaxTotal, sum_tax, (iv as PCDC).sCurrencyCode);

            // Grouping is keyed on the mapped code, so distinct raw codes with the same mapped
            // value merge, and their percent comes from the first such line. For example, mapped
            // lines of 10/1 and 30/3 give one subtotal of 40.00 and 4.00.
            List<TaxTotalObject> TaxTotals = new List<TaxTotalObject>();

            foreach (PCDtl dr in dtls)
            {
                if (dr.sTaxCode != "")
                {
                    bool set = false;
                    string tc = JALRABEXUtility.getTaxC5Code(dr.sTaxCode, false);

                    // Entries are added only when no match exists, so each code occurs once and
                    // each line updates at most one entry.
                    foreach (TaxTotalObject t in TaxTotals)
                    {
                        if (t.PeppolTaxCode == tc)
                        {
                            set = true;
                            t.TaxableAmount = t.TaxableAmount + JALRABEXConvert.ToDecimal(dr.nPCDtlTAmt);
                            t.TaxAmount = t.TaxAmount + JALRABEXConvert.ToDecimal(dr.nPCDtlTGst);
                        }
                    }
                    if (!set)
                    {
                        TaxTotalObject t = new TaxTotalObject();
                        t.PeppolTaxCode = tc;
                        t.TaxableAmount = JALRABEXConvert.ToDecimal(dr.nPCDtlTAmt);
                        t.TaxAmount = JALRABEXConvert.ToDecimal(dr.nPCDtlTGst);
                        t.TaxPercent = JALRABEXUtility.getTaxPercent(dr.sTaxCode);
                        TaxTotals.Add(t);
                    }
                }
            }

            // Subtotals appear in first-occurrence order of their codes.
            foreach (TaxTotalObject t in TaxTotals)
            {
                SetTaxSubTotal(xml, vTaxTotal, t, (iv as PCDC).sCurrencyCode);
            }
        
            XmlElement vLegalMonetaryTotal;
            vLegalMonetaryTotal = NorsaVexPeppol.AddElement(xml, vRootNode, "LegalMonetaryTotal");
            // The pre-tax and tax-inclusive sums are taken from the detail fields, not recomputed
            // from the subtotals.
            NorsaVexPeppol.SetLegalMonetaryTotal(xml, vLegalMonetaryTotal, sum_tamt, sum_total, (iv as PCDC).sCurrencyCode);

            // Line numbering starts at 1 and follows the order of dtls.
            int i = 1;
            foreach (PCDtl l in dtls)
            {
                XmlElement vInvoiceLine;
                vInvoiceLine = NorsaVexPeppol.AddElement(xml, vRootNode, "InvoiceLine");
                SetInvoiceLine(xml, vInvoiceLine, l, (iv as PCDC).sCurrencyCode, i);
                i++;
            }
            xml.Save(filename);


        }

        /// <summary>
        /// Writes a TaxSubtotal from a single detail, looking up the mapped code and percent at
        /// write time instead of using a grouped entry.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, PCDtl dtl, String currency)
        {
            XmlElement element;
            element = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(element);

            XmlElement subelement;
            subelement = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            subelement.SetAttribute("currencyID", currency);
            // Without a culture argument, "0.00" rounds to two decimals but uses the current
            // culture's decimal separator.
            subelement.InnerText = dtl.nPCDtlTAmt.ToString("0.00");
            element.AppendChild(subelement);

            subelement = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            subelement.SetAttribute("currencyID", currency);
            subelement.InnerText = dtl.nPCDtlTGst.ToString("0.00");

            element.AppendChild(subelement);

            XmlElement elementATC;
            elementATC = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            element.AppendChild(elementATC);

            subelement = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            subelement.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            elementATC.AppendChild(subelement);

            subelement = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            subelement.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            elementATC.AppendChild(subelement);

            XmlElement elementts;
            elementts = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);

            elementATC.AppendChild(elementts);

            subelement = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            subelement.InnerText = "GST";
            elementts.AppendChild(subelement);
        }

        /// <summary>
        /// Writes one grouped subtotal with two-decimal current-culture amounts, the mapped code as
        /// the TaxCategory ID and the stored percent.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, String currency)
        {
            XmlElement element;
            element = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(element);

            XmlElement subelement;
            subelement = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            subelement.SetAttribute("currencyID", currency);
            subelement.InnerText = tto.TaxableAmount.ToString("0.00");
            element.AppendChild(subelement);

            subelement = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            subelement.SetAttribute("currencyID", currency);
            subelement.InnerText = tto.TaxAmount.ToString("0.00");

            element.AppendChild(subelement);

            XmlElement elementATC;
            elementATC = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            element.AppendChild(elementATC);

            subelement = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            subelement.InnerText = tto.PeppolTaxCode;
            elementATC.AppendChild(subelement);

            subelement = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            // Percent uses the default ToString of TaxPercent, not the two-decimal amount pattern.
            subelement.InnerText = tto.TaxPercent.ToString();
            elementATC.AppendChild(subelement);

            XmlElement elementts;
            elementts = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);

            elementATC.AppendChild(elementts);

            subelement = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // TaxScheme ID is always the fixed string GST.
            subelement.InnerText = "GST";
            elementts.AppendChild(subelement);
        }

        /// <summary>
        /// Children are appended in the order ID, quantity, LineExtensionAmount, Item, Price, as
        /// the UBL InvoiceLine sequence requires.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, PCDtl dtl, String currency, int id)
        {
            XmlElement element;
            element = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            element.InnerText = id.ToString();
            xmlParent.AppendChild(element);

            element = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            element.SetAttribute("unitCode", "C62");
            // Quantity is fixed at 1 with unit code C62, and PriceAmount repeats the line amount,
            // so 1 × 75.00 matches a LineExtensionAmount of 75.00.
            element.InnerText = "1";
            xmlParent.AppendChild(element);

            element = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            element.SetAttribute("currencyID", currency);
            element.InnerText = dtl.nPCDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(element);

            XmlElement elementItem;
            elementItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(elementItem);

            element = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description falls back to the fixed name PCP.
            if (dtl.sPCDtlDescription == "") element.InnerText = "PCP"; 
            else
                element.InnerText = dtl.sPCDtlDescription;
            elementItem.AppendChild(element);

            XmlElement elementCTC;
            elementCTC = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            elementItem.AppendChild(elementCTC);

            element = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            element.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            elementCTC.AppendChild(element);

            // Percent is omitted for an empty tax code, though the category ID above is written
            // for every line.
            if (dtl.sTaxCode != "")
            {
                element = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                element.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                elementCTC.AppendChild(element);
            }

            XmlElement elementts;
            elementts = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);

            elementCTC.AppendChild(elementts);

            element = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            element.InnerText = "GST";
            elementts.AppendChild(element);

            XmlElement elementPR;
            elementPR = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(elementPR);

            element = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            element.SetAttribute("currencyID", currency);
            element.InnerText = dtl.nPCDtlTAmt.ToString("0.00");
            elementPR.AppendChild(element);

        }

       
    }
}
