/*
 * Builds an XML invoice file for a petty-cash record (a PC header plus its PCDtl details) and
 * saves it to the given path. Two CreateXML overloads produce the same structure and differ only
 * in where the UUID comes from: one takes it as an argument, the other reads it from
 * iv.sPeppolData through GetPeppolData. Each overload sums the T and A amounts of every detail and
 * groups tax subtotals by the getTaxNonPEPPOLCode key. It then hands each detail to SetInvoiceLine
 * with a running line number. Company-currency figures appear only when the record's currency
 * differs from CurrentAccess.sCompanyCurrency.
 */
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class JALRABEXPintC5_PettyCash : JALRABEXPint
    {
        public JALRABEXPintC5_PettyCash()
        {
        }

        /// <summary>
        /// Keeps company in the inherited field c for SetAccountingCustomerParty; the parameterless
        /// constructor does not set it.
        /// </summary>
        public JALRABEXPintC5_PettyCash(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Overload for callers that already hold the UUID, which is written right after ID. The
        /// file is saved only after every line is added, so an exception midway leaves no file
        /// written by this call.
        /// </summary>
        public void CreateXML(string filename, PC iv, List<PCDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string invoicenum = FormatDocumentNumber(iv.sPCNum);

            XmlDocument xml = new XmlDocument();
            XmlElement node = SetDocument(xml, "IV");
            xml.AppendChild(node);
            SetDocument(xml, node, false, false);

            AddElement(xml, node, "ID", iv.sPCNum, "", "");
            AddElement(xml, node, "UUID", uuid, "", "");
            AddElement(xml, node, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtPCDate).ToString("yyyy-MM-dd"), "", "");
            // DueDate uses the same PC date as IssueDate.
            AddElement(xml, node, "DueDate", JALRABEXConvert.ToDateTime(iv.dtPCDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, node, "InvoiceTypeCode", "380", "", "");
            AddElement(xml, node, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, node, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }
            XmlElement AccountingSupplierParty = AddElement(xml, node, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, AccountingSupplierParty);
            XmlElement AccountingCustomerParty = AddElement(xml, node, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, AccountingCustomerParty,c);

            decimal lineextensionamount = 0, totaltaxamount = 0, taxedamount = 0;
            decimal lineextensionamount_2 = 0, totaltaxamount_2 = 0, taxedamount_2 = 0;
            // Example: details with T amounts 80 and 20, GST 7.2 and 1.8, and T totals 87.2 and
            // 21.8 give 100, 9 and 109. The A fields are summed the same way into the _2 variables
            // for the company-currency output.
            foreach (PCDtl dt in dtls)
            {
                lineextensionamount += dt.nPCDtlTAmt;
                totaltaxamount += dt.nPCDtlTGst;
                taxedamount += dt.nPCDtlTTotal;

                lineextensionamount_2 += dt.nPCDtlAAmt;
                totaltaxamount_2 += dt.nPCDtlAGst;
                taxedamount_2 += dt.nPCDtlATotal;
            }
            // For a foreign-currency record, the A sums go into the AdditionalDocumentReference
            // labelled with the company currency. TaxTotal and LegalMonetaryTotal keep the T sums
            // in the record's currency.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
                SetAdditionalDocumentReference(xml, node, CurrentAccess.sCompanyCurrency, lineextensionamount_2, taxedamount_2);

            XmlElement TaxTotal = AddElement(xml, node, "TaxTotal");
            SetTaxTotal(xml, TaxTotal, totaltaxamount, iv.sCurrencyCode);
            // One subtotal is made per distinct key, in order of first appearance. The first
            // detail of a group sets TaxPercent, later ones only add amounts, and details with an
            // empty tax code join no subtotal. Example: keys K1, K2, K1 with T amounts 10, 20, 30
            // give two subtotals, 40 and 20.
            List<TaxTotalObject> lists = new List<TaxTotalObject>();
            foreach (PCDtl dt in dtls)
            {
                if (dt.sTaxCode != "")
                {
                    bool found = false;
                    // Subtotals are keyed on getTaxNonPEPPOLCode here, whereas each line's
                    // ClassifiedTaxCategory ID in SetInvoiceLine comes from getTaxC5Code.
                    string ptc = JALRABEXUtility.getTaxNonPEPPOLCode(dt.sTaxCode);
                    foreach (TaxTotalObject t in lists)
                    {
                        // A key is added only when absent, so at most one entry can match even
                        // though the loop does not stop at the first match.
                        if (t.PeppolTaxCode == ptc)
                        {
                            found = true;
                            t.TaxableAmount += JALRABEXConvert.ToDecimal(dt.nPCDtlTAmt);
                            t.TaxAmount += JALRABEXConvert.ToDecimal(dt.nPCDtlTGst);
                        }
                    }
                    if (found == false)
                    {
                        TaxTotalObject tto = new TaxTotalObject();
                        tto.PeppolTaxCode = ptc;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(dt.nPCDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(dt.nPCDtlTGst);
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(dt.sTaxCode);
                        lists.Add(tto);
                    }
                }
            }
            foreach (TaxTotalObject tto in lists)
            {
                SetTaxSubTotal(xml, TaxTotal, tto, iv.sCurrencyCode);
            }

            // tax amount in company currency
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement TaxTotal2 = AddElement(xml, node, "TaxTotal");
                // Company-currency tax goes into its own second TaxTotal holding only a TaxAmount,
                // formatted with decimal's default ToString under the current culture.
                AddElement(xml, TaxTotal2, "TaxAmount", totaltaxamount_2.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            XmlElement LegalMonetaryTotal = AddElement(xml, node, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, LegalMonetaryTotal, lineextensionamount, taxedamount, iv.sCurrencyCode);

            // Lines are numbered from 1 in the order of dtls.
            int id = 1;
            foreach (PCDtl dtl in dtls)
            {
                XmlElement invoiceline = AddElement(xml, node, "InvoiceLine");
                SetInvoiceLine(xml, invoiceline, dtl, iv.sCurrencyCode, id);
                id++;
            }

            xml.Save(filename);
        }

        /// <summary>
        /// Overload that takes the UUID from iv.sPeppolData instead of a parameter; after that it
        /// builds the document exactly as the other overload does.
        /// </summary>
        public void CreateXML(string filename, PC iv, List<PCDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string invoicenum = FormatDocumentNumber(iv.sPCNum);

            string sBuyerPEPPOL = "", sSellerPEPPOL = "", sBuyerPEPPOLScheme = "", sSellerPEPPOLScheme = "";
            string sBuyerName = "", sSellerName = "", sUUID = "";
            bool bIsSelfBilled = false;
            // GetPeppolData must assign every out argument, so the UUID written below depends
            // entirely on what it extracts from iv.sPeppolData.
            GetPeppolData(iv.sPeppolData, out sBuyerPEPPOL, out sSellerPEPPOL, out sBuyerPEPPOLScheme, out sSellerPEPPOLScheme, out sBuyerName, out sUUID, out bIsSelfBilled);

            XmlDocument xml = new XmlDocument();
            XmlElement node = SetDocument(xml, "IV");
            xml.AppendChild(node);
            SetDocument(xml, node, false, false);

            AddElement(xml, node, "ID", iv.sPCNum, "", "");
            AddElement(xml, node, "UUID", sUUID, "", "");
            AddElement(xml, node, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtPCDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, node, "DueDate", JALRABEXConvert.ToDateTime(iv.dtPCDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, node, "InvoiceTypeCode", "380", "", "");
            AddElement(xml, node, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, node, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }

            XmlElement AccountingSupplierParty = AddElement(xml, node, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, AccountingSupplierParty);
            XmlElement AccountingCustomerParty = AddElement(xml, node, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, AccountingCustomerParty,c);

            decimal lineextensionamount = 0, totaltaxamount = 0, taxedamount = 0;
            decimal lineextensionamount_2 = 0, totaltaxamount_2 = 0, taxedamount_2 = 0;
            foreach (PCDtl dt in dtls)
            {
                lineextensionamount += dt.nPCDtlTAmt;
                totaltaxamount += dt.nPCDtlTGst;
                taxedamount += dt.nPCDtlTTotal;

                lineextensionamount_2 += dt.nPCDtlAAmt;
                totaltaxamount_2 += dt.nPCDtlAGst;
                taxedamount_2 += dt.nPCDtlATotal;
            }
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
                SetAdditionalDocumentReference(xml, node, CurrentAccess.sCompanyCurrency, lineextensionamount_2, taxedamount_2);

            XmlElement TaxTotal = AddElement(xml, node, "TaxTotal");
            SetTaxTotal(xml, TaxTotal, totaltaxamount, iv.sCurrencyCode);
            List<TaxTotalObject> lists = new List<TaxTotalObject>();
            foreach (PCDtl dt in dtls)
            {
                if (dt.sTaxCode != "")
                {
                    bool found = false;
                    // Same grouping as the other overload, keyed on getTaxNonPEPPOLCode.
                    string ptc = JALRABEXUtility.getTaxNonPEPPOLCode(dt.sTaxCode);
                    foreach (TaxTotalObject t in lists)
                    {
                        if (t.PeppolTaxCode == ptc)
                        {
                            found = true;
                            t.TaxableAmount += JALRABEXConvert.ToDecimal(dt.nPCDtlTAmt);
                            t.TaxAmount += JALRABEXConvert.ToDecimal(dt.nPCDtlTGst);
                        }
                    }
                    if (found == false)
                    {
                        TaxTotalObject tto = new TaxTotalObject();
                        tto.PeppolTaxCode = ptc;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(dt.nPCDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(dt.nPCDtlTGst);
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(dt.sTaxCode);
                        lists.Add(tto);
                    }
                }
            }
            foreach (TaxTotalObject tto in lists)
            {
                SetTaxSubTotal(xml, TaxTotal, tto, iv.sCurrencyCode);
            }

            // tax amount in company currency
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                XmlElement TaxTotal2 = AddElement(xml, node, "TaxTotal");
                AddElement(xml, TaxTotal2, "TaxAmount", totaltaxamount_2.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);
            }

            XmlElement LegalMonetaryTotal = AddElement(xml, node, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, LegalMonetaryTotal, lineextensionamount, taxedamount, iv.sCurrencyCode);

            int id = 1;
            foreach (PCDtl dtl in dtls)
            {
                XmlElement invoiceline = AddElement(xml, node, "InvoiceLine");
                SetInvoiceLine(xml, invoiceline, dtl, iv.sCurrencyCode, id);
                id++;
            }

            xml.Save(filename);
        }

        /// <summary>
        /// Writes one InvoiceLine. Quantity is always 1 with unit code C62, and PriceAmount repeats
        /// the T amount, so price times quantity equals LineExtensionAmount.
        /// </summary>
        void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, PCDtl dtl, string currency,int id)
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
            // Two decimals under the invariant culture, so 12.5 becomes 12.50 with a dot separator
            // whatever the machine's culture.
            LineExtensionAmount.InnerText = dtl.nPCDtlTAmt.ToString("0.00", CultureInfo.InvariantCulture);
            xmlParent.AppendChild(LineExtensionAmount);

            XmlElement Item = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(Item);
            XmlElement Name = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description falls back to the fixed name PCP.
            if (dtl.sPCDtlDescription == "")
                Name.InnerText = "PCP";
            else
                Name.InnerText = dtl.sPCDtlDescription;
            Item.AppendChild(Name);

            XmlElement ClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            Item.AppendChild(ClassifiedTaxCategory);
            XmlElement IDtax = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID comes from getTaxC5Code with false even when the tax code is empty,
            // while Percent below is added only for a non-empty code.
            IDtax.InnerText = JALRABEXUtility.getTaxC5Code(dtl.sTaxCode, false);
            ClassifiedTaxCategory.AppendChild(IDtax);
            if (dtl.sTaxCode != "")
            {
                XmlElement Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                // The percent uses the default ToString of getTaxPercent's result, without the
                // invariant culture applied to the amounts.
                Percent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                ClassifiedTaxCategory.AppendChild(Percent);
            }
            XmlElement TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            ClassifiedTaxCategory.AppendChild(TaxScheme);
            XmlElement ID2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The tax scheme ID is fixed at GST for every line.
            ID2.InnerText = "GST";
            TaxScheme.AppendChild(ID2);

            XmlElement Price = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(Price);
            XmlElement PriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            PriceAmount.SetAttribute("currencyID", currency);
            PriceAmount.InnerText = dtl.nPCDtlTAmt.ToString("0.00", CultureInfo.InvariantCulture);
            Price.AppendChild(PriceAmount);

        }
    }
}
