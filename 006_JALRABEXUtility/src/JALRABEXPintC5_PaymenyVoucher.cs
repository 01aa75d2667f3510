/*
 * Builds an XML invoice file for a payment voucher (an RP header plus its RPDtl2 details) and
 * saves it to the given path. CreateXML writes, in a fixed order, the header fields, the supplier
 * and customer parties, voucher-level totals, tax subtotals grouped by tax code, and one
 * InvoiceLine per detail. It relies on helpers inherited from JALRABEXPint. Each detail is summed
 * twice: its T amounts in the voucher currency, and its A amounts. The A sums are written only
 * when the voucher currency differs from CurrentAccess.sCompanyCurrency, and are then labelled
 * with the company currency.
 */
using System.Collections.Generic;
using System.Xml;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class JALRABEXPintC5_PaymenyVoucher : JALRABEXPint
    {
        public JALRABEXPintC5_PaymenyVoucher()
        {
        }

        /// <summary>
        /// Stores company in the inherited field c, which CreateXML later passes to
        /// SetAccountingCustomerParty; the parameterless constructor does not set it.
        /// </summary>
        public JALRABEXPintC5_PaymenyVoucher(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Builds the whole document in memory and saves it to filename only at the end, replacing
        /// any existing file, so an exception partway through leaves no file written by this call.
        /// </summary>
        public void CreateXML(string filename, RP iv, List<RPDtl2> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string invoicenum = FormatDocumentNumber(iv.sRPNum);

            XmlDocument xml = new XmlDocument();
            XmlElement node = SetDocument(xml, "IV");
            xml.AppendChild(node);
            SetDocument(xml, node, false, false);

            AddElement(xml, node, "ID", iv.sRPNum, "", "");
            AddElement(xml, node, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtRPDate).ToString("yyyy-MM-dd"), "", "");
            // DueDate repeats the voucher date, so issue and due dates are always equal.
            AddElement(xml, node, "DueDate", JALRABEXConvert.ToDateTime(iv.dtRPDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, node, "InvoiceTypeCode", "380", "", "");
            AddElement(xml, node, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            // The same currency test gates three outputs: this TaxCurrencyCode, the
            // AdditionalDocumentReference and the second TaxTotal. All three are left out when the
            // voucher is in the company currency.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, node, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }
            XmlElement AccountingSupplierParty = AddElement(xml, node, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, AccountingSupplierParty);
            XmlElement AccountingCustomerParty = AddElement(xml, node, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, AccountingCustomerParty,c);

            // Example: two details with T amounts 100 and 50, GST 9 and 4.5, and totals 109 and
            // 54.5 give 150, 13.5 and 163.5. The tax of 13.5 goes to TaxTotal, and 150 and 163.5
            // go to LegalMonetaryTotal.
            decimal lineextensionamount = 0, totaltaxamount = 0, taxedamount = 0;
            decimal lineextensionamount_2 = 0, totaltaxamount_2 = 0, taxedamount_2 = 0;
            foreach (RPDtl2 dt in dtls)
            {
                lineextensionamount += dt.nRPDtlTAmt;
                totaltaxamount += dt.nRPDtlTGst;
                taxedamount += dt.nRPDtlTTotal;

                lineextensionamount_2 += dt.nRPDtlAAmt;
                totaltaxamount_2 += dt.nRPDtlAGst;
                taxedamount_2 += dt.nRPDtlATotal;
            }
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
                SetAdditionalDocumentReference(xml, node, CurrentAccess.sCompanyCurrency, lineextensionamount_2, taxedamount_2);

            XmlElement TaxTotal = AddElement(xml, node, "TaxTotal");
            SetTaxTotal(xml, TaxTotal, totaltaxamount, iv.sCurrencyCode);
            // Groups details by the code from getTaxC5Code, as the lines are classified. The first
            // detail of each group fixes its rate. Details with no tax code are left out of the
            // subtotals.
            List<TaxTotalObject> lists = new List<TaxTotalObject>();
            foreach (RPDtl2 dt in dtls)
            {
                if (dt.sTaxCode != "")
                {
                    bool found = false;
                    // The group key is the code returned for the detail's tax code with false as
                    // the second argument. Two distinct tax codes that map to one key share a
                    // subtotal, so details at 100/9 and 50/4.5 yield one subtotal of 150 and 13.5.
                    string ptc = JALRABEXUtility.getTaxC5Code(dt.sTaxCode, false);
                    foreach (TaxTotalObject t in lists)
                    {
                        if (t.PeppolTaxCode == ptc)
                        {
                            found = true;
                            t.TaxableAmount += JALRABEXConvert.ToDecimal(dt.nRPDtlTAmt);
                            t.TaxAmount += JALRABEXConvert.ToDecimal(dt.nRPDtlTGst);
                        }
                    }
                    if (found == false)
                    {
                        TaxTotalObject tto = new TaxTotalObject();
                        tto.PeppolTaxCode = ptc;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(dt.nRPDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(dt.nRPDtlTGst);
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(dt.sTaxCode);
                        lists.Add(tto);
                    }
                }
            }
            foreach (TaxTotalObject tto in lists)
            {
                // Subtotal amounts are summed from the voucher-currency T fields, and they are
                // labelled with the voucher currency here.
                SetTaxSubTotal(xml, TaxTotal, tto, iv.sCurrencyCode);
            }

            // tax amount in company currency
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement TaxTotal2 = AddElement(xml, node, "TaxTotal");
                // totaltaxamount_2 is written with decimal's default ToString under the current
                // culture, not in the 0.00 format used for line amounts.
                AddElement(xml, TaxTotal2, "TaxAmount", totaltaxamount_2.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            XmlElement LegalMonetaryTotal = AddElement(xml, node, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, LegalMonetaryTotal, lineextensionamount, taxedamount, iv.sCurrencyCode);


            int id = 1;
            foreach (RPDtl2 dtl in dtls)
            {
                XmlElement invoiceline = AddElement(xml, node, "InvoiceLine");
                SetInvoiceLine(xml, invoiceline, dtl, iv.sCurrencyCode, id);
                id++;
            }

            xml.Save(filename);
        }



        /// <summary>
        /// Fills one InvoiceLine with its ID, quantity, amount, item name, tax category and price.
        /// Quantity is fixed at 1 and the price equals the detail's T amount, so price times
        /// quantity matches LineExtensionAmount.
        /// </summary>
        void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, RPDtl2 dtl, string currency,int id)
        {
            XmlElement IDxml = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            IDxml.InnerText = id.ToString();
            xmlParent.AppendChild(IDxml);

            XmlElement InvoicedQuantity = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            InvoicedQuantity.SetAttribute("unitCode", "C62");
            InvoicedQuantity.InnerText = "1";
            xmlParent.AppendChild(InvoicedQuantity);

            XmlElement LineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            LineExtensionAmount.SetAttribute("currencyID", currency);
            // Two decimals under the current thread culture, so the decimal separator follows that
            // culture.
            LineExtensionAmount.InnerText = dtl.nRPDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(LineExtensionAmount);

            XmlElement Item = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(Item);
            XmlElement Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description is written as the fixed name PCP.
            if (dtl.sRPDtlDescription == "")
                Name.InnerText = "PCP";
            else
                Name.InnerText = dtl.sRPDtlDescription;
            Item.AppendChild(Name);

            XmlElement ClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            Item.AppendChild(ClassifiedTaxCategory);
            XmlElement IDtax = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is looked up even for an empty tax code, but Percent is added only
            // when a tax code is present.
            IDtax.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            ClassifiedTaxCategory.AppendChild(IDtax);
            if (dtl.sTaxCode != "")
            {
                XmlElement Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                Percent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                ClassifiedTaxCategory.AppendChild(Percent);
            }
            XmlElement TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            ClassifiedTaxCategory.AppendChild(TaxScheme);
            XmlElement ID2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            ID2.InnerText = "GST";
            TaxScheme.AppendChild(ID2);

            XmlElement Price = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(Price);
            XmlElement PriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            PriceAmount.SetAttribute("currencyID", currency);
            PriceAmount.InnerText = dtl.nRPDtlTAmt.ToString("0.00");
            Price.AppendChild(PriceAmount);

        }
    }
}
