/*
 * Writes an outgoing invoice document from an IV header and its IVDtl lines, and reads an incoming
 * order document into an EO. CreateXML first pulls optional references from the XML held in
 * iv.sPeppolData. It then emits header fields, parties, delivery, payment terms, a tax total with
 * one subtotal per network tax code, the monetary totals, and one InvoiceLine per non-remark line
 * through SetInvoiceLine, in that order. LoadXML checks the order type, copies the order number,
 * date and sales order ID into the EO, and keeps the raw text in eo.sPeppolData, where
 * JALRABEXPint_OrderResponse later reads it back.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class JALRABEXPint_Order : JALRABEXPint
    {
        public JALRABEXPint_Order()
        { }

        public JALRABEXPint_Order(Company company)
        {
            c = company;
        }

        public void CreateXML(string filename, IV iv, List<IVDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string sInvoiceNo = FormatDocumentNumber(iv.sIVNum);
            string buyerref = "";
            string note = "";
            string ordernumber = "";
            string billnumber = "";
            string pid = "";
            // iv.sPeppolData is read as a Peppol element whose children carry the references. If
            // it is empty, malformed or lacks that element, the catch leaves every reference
            // empty.
            try
            {
                XmlDocument _xml = new XmlDocument();
                _xml.LoadXml(iv.sPeppolData);
                XmlNode _xml_Peppol = _xml.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode _node in _xml_Peppol.ChildNodes)
                {
                    if (_node.Name == "BuyerRef")
                        buyerref = _node.InnerText;
                    else if (_node.Name == "InvoiceNote")
                        note = _node.InnerText;
                    else if (_node.Name == "OrderRef")
                        ordernumber = _node.InnerText;
                    else if (_node.Name == "BillingRef")
                        billnumber = _node.InnerText;
                    else if (_node.Name == "PartyIdentification")
                        pid = _node.InnerText;
                }
            }
            catch { }
            // BuyerReference is always written, so an absent buyer reference becomes '-'.
            if (buyerref == "") buyerref = "-";

            XmlDocument xml = new XmlDocument();
            XmlElement xmlElement = SetDocument(xml, "IV");
            xml.AppendChild(xmlElement);
            SetDocument(xml, xmlElement, true, true);

            AddElement(xml, xmlElement, "ID", iv.sIVNum, "", "");
            AddElement(xml, xmlElement, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtIVDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, xmlElement, "DueDate", JALRABEXConvert.ToDateTime(iv.dtIVDueDate).ToString("yyyy-MM-dd"), "", "");
            AddElement(xml, xmlElement, "InvoiceTypeCode", "380", "", "");
            AddElement(xml, xmlElement, "Note", note, "", "");
            AddElement(xml, xmlElement, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            // Example: a USD invoice from a company whose currency is EUR carries
            // DocumentCurrencyCode USD and TaxCurrencyCode EUR; a EUR invoice carries only the
            // first.
            if (iv.sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                AddElement(xml, xmlElement, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency, "", "");
            }
            AddElement(xml, xmlElement, "BuyerReference", buyerref, "", "");

            SetOrderReference(xml, xmlElement, ordernumber);
            SetBillingReference(xml, xmlElement, billnumber);

            // CAC
            XmlElement elementSupplier = AddElement(xml, xmlElement, "AccountingSupplierParty");
            SetAccountingSupplierParty(xml, elementSupplier, c, sSupplierPEPPOL);

            XmlElement elementCustomer = AddElement(xml, xmlElement, "AccountingCustomerParty");
            SetAccountingCustomerParty(xml, elementCustomer, iv.sBPCode, iv.sBPLocationCode, sCustomerPEPPOL);

            // CAC - Optional
            SetDelivery(xml, xmlElement, iv.sBPCode, iv.sBPLocationCode2);

            // CAC - Optional
            SetPaymentTerms(xml, xmlElement, iv.sIVPayTerm);

            // These sums run over every line, remark items included, and feed TaxTotal and
            // LegalMonetaryTotal; the subtotal and InvoiceLine loops below skip remark items.
            decimal dIVDtlAmount = 0.0M;
            decimal dIVDtlTaxAmount = 0.0M;
            decimal dIVDtlTotalAmount = 0.0M;
            foreach (IVDtl one in dtls)
            {
                dIVDtlAmount += one.nIVDtlTAmt;
                dIVDtlTaxAmount += one.nIVDtlTGst;
                dIVDtlTotalAmount += one.nIVDtlTTotal;
            }

            // CAC
            XmlElement elementIVTaxTotal = AddElement(xml, xmlElement, "TaxTotal");
            SetTaxTotal(xml, elementIVTaxTotal, dIVDtlTaxAmount, iv.sCurrencyCode);

            // CAC
            List<TaxTotalObject> taxtotal = new List<TaxTotalObject>();
            // Groups taxable lines by network tax code, leaving out remark items and lines with no
            // tax code. Example: lines (100, 9, code A), (50, 4.5, code A) and (20, 0, code B)
            // give two subtotals, A with 150 and 13.5 and B with 20 and 0.
            foreach (IVDtl one in dtls)
            {
                if (JALRABEXUtility.isItemRemark(one.sItemCode))
                    continue;
                if (one.sTaxCode == "")
                    continue;
                bool found = false;
                string pepcode = JALRABEXUtility.getTaxPEPPOLCode(one.sTaxCode);
                foreach (TaxTotalObject total in taxtotal)
                {
                    if (total.PeppolTaxCode == pepcode)
                    {
                        found = true;
                        total.TaxableAmount += JALRABEXConvert.ToDecimal(one.nIVDtlTAmt);
                        total.TaxAmount += JALRABEXConvert.ToDecimal(one.nIVDtlTGst);
                    }
                }
                if (found == false)
                {
                    TaxTotalObject ttt = new TaxTotalObject();
                    ttt.PeppolTaxCode = pepcode;
                    ttt.TaxableAmount = JALRABEXConvert.ToDecimal(one.nIVDtlTAmt);
                    ttt.TaxAmount = JALRABEXConvert.ToDecimal(one.nIVDtlTGst);
                    // The percent comes from the first line seen for each network code. When two
                    // local tax codes map to one network code with different rates, the first
                    // one's rate is written.
                    ttt.TaxPercent = JALRABEXUtility.getTaxPercent(one.sTaxCode);
                    taxtotal.Add(ttt);
                }
            }
            foreach (TaxTotalObject ttt in taxtotal)
            {
                // Subtotals are written in the invoice currency, like the TaxTotal amount above.
                SetTaxSubTotal(xml, elementIVTaxTotal, ttt, iv.sCurrencyCode);
            }

            // CAC
            XmlElement elementIVMonetaryTotal = AddElement(xml, xmlElement, "LegalMonetaryTotal");
            SetLegalMonetaryTotal(xml, elementIVMonetaryTotal, dIVDtlAmount, dIVDtlTotalAmount, iv.sCurrencyCode);

            // Counts only lines that get an InvoiceLine, so line IDs run 1, 2, 3 without gaps even
            // when remark items sit between them.
            int iLineID = 1;
            // CAC
            foreach (IVDtl one in dtls)
            {
                if (JALRABEXUtility.isItemRemark(one.sItemCode))
                    continue;
                XmlElement elementIVDtl = AddElement(xml, xmlElement, "InvoiceLine");
                SetInvoiceLine(xml, elementIVDtl, one, iv.sCurrencyCode, iLineID);
                iLineID++;
            }

            xml.Save(filename);
        }

        /// <summary>
        /// Builds one InvoiceLine's children directly with the shared cbc and cac prefixes and
        /// namespaces, in this order: ID, quantity, line amount, optional discount, item with tax
        /// category, and price.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, IVDtl dtl, string currency, int id)
        {
            XmlElement element1 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "ID", JALRABEXPint.sNamespace_cbc);
            element1.InnerText = id.ToString();
            xmlParent.AppendChild(element1);
            XmlElement element2 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "InvoicedQuantity", JALRABEXPint.sNamespace_cbc);
            // Every line uses the fixed unit code C62.
            element2.SetAttribute("unitCode", "C62");
            element2.InnerText = dtl.nIVDtlQty.ToString();
            xmlParent.AppendChild(element2);
            XmlElement element3 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "LineExtensionAmount", JALRABEXPint.sNamespace_cbc);
            element3.SetAttribute("currencyID", currency);
            element3.InnerText = dtl.nIVDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(element3);
            // A discount allowance is written only when nIVDtlTAmt and nIVDtlAmount differ after
            // rounding to two decimals. Example: nIVDtlAmount 100 and nIVDtlTAmt 90 give an Amount
            // of 10.00, while nIVDtlTAmt above nIVDtlAmount gives a negative Amount.
            if (JALRABEXMath.Round(dtl.nIVDtlTAmt - dtl.nIVDtlAmount,2) != 0)
            {
                XmlElement element4 = xml.CreateElement(JALRABEXPint.sPrefix_cac, "AllowanceCharge", JALRABEXPint.sNamespace_cac);
                xmlParent.AppendChild(element4);
                XmlElement element5 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "ChargeIndicator", JALRABEXPint.sNamespace_cbc);
                element5.InnerText = "false";
                element4.AppendChild(element5);
                XmlElement element6 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "AllowanceChargeReason", JALRABEXPint.sNamespace_cbc);
                element6.InnerText = "Discount";
                element4.AppendChild(element6);
                XmlElement element7 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "Amount", JALRABEXPint.sNamespace_cbc);
                element7.SetAttribute("currencyID", currency);
                element7.InnerText = JALRABEXMath.Round(dtl.nIVDtlAmount - dtl.nIVDtlTAmt,2).ToString("0.00");
                element4.AppendChild(element7);
            }
            XmlElement element8 = xml.CreateElement(JALRABEXPint.sPrefix_cac, "Item", JALRABEXPint.sNamespace_cac);
            xmlParent.AppendChild(element8);
            XmlElement element9 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "Name", JALRABEXPint.sNamespace_cbc);
            // An empty description is written as '-', so Name never ends up empty.
            if (dtl.sIVDtlDescription == "")
                element9.InnerText = "-";
            else
                element9.InnerText = dtl.sIVDtlDescription;
            element8.AppendChild(element9);
            XmlElement elementC0 = xml.CreateElement(JALRABEXPint.sPrefix_cac, "ClassifiedTaxCategory", JALRABEXPint.sNamespace_cac);
            element8.AppendChild(elementC0);
            // The category ID is looked up even for an empty tax code, while Percent is added only
            // when a tax code is set.
            XmlElement elementC1 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "ID", JALRABEXPint.sNamespace_cbc);
            elementC1.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            elementC0.AppendChild(elementC1);
            if (dtl.sTaxCode != "")
            {
                XmlElement elementT2 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "Percent", JALRABEXPint.sNamespace_cbc);
                elementT2.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                elementC0.AppendChild(elementT2);
            }
            XmlElement elementC2 = xml.CreateElement(JALRABEXPint.sPrefix_cac, "TaxScheme", JALRABEXPint.sNamespace_cac);
            elementC0.AppendChild(elementC2);
            XmlElement elementC3 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "ID", JALRABEXPint.sNamespace_cbc);
            elementC3.InnerText = "GST";
            elementC2.AppendChild(elementC3);
            XmlElement element10 = xml.CreateElement(JALRABEXPint.sPrefix_cac, "Price", JALRABEXPint.sNamespace_cac);
            xmlParent.AppendChild(element10);
            XmlElement element11 = xml.CreateElement(JALRABEXPint.sPrefix_cbc, "PriceAmount", JALRABEXPint.sNamespace_cbc);
            element11.SetAttribute("currencyID", currency);
            element11.InnerText = dtl.nIVDtlPrice.ToString("0.00");
            element10.AppendChild(element11);
        }


        /// <summary>
        /// Shows a message and returns false when the type code is not 220, or when the ID or
        /// IssueDate cannot be read. Fields read before the failure stay set on eo, and sPeppolData
        /// is set only on success.
        /// </summary>
        public bool LoadXML(EO eo, string content)
        {
            XmlDocument _xml = new XmlDocument();
            string s = content;
            // The UTF-8 preamble decoded as a string is the single byte-order-mark character; a
            // leading one is removed before parsing.
            string _BOM = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (s.StartsWith(_BOM, StringComparison.Ordinal))
                s = s.Remove(0, _BOM.Length);
            _xml.LoadXml(s);
            XmlNamespaceManager _xmlns = new XmlNamespaceManager(new NameTable());
            _xmlns.AddNamespace("cac", @"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            _xmlns.AddNamespace("cbc", @"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            // GetElementsByTagName matches the qualified name, so only an unprefixed Order element
            // is found here.
            XmlNode node = _xml.GetElementsByTagName("Order")[0];
            string invtype = "";
            try
            {
                // OrderTypeCode
                string s1 = JALRABEXUtility.getInnerText(node, "cbc:OrderTypeCode", _xmlns);
                if (s1 != "220")
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Order Type Code");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Invoice Type Code");
                return false;
            }
            try
            {
                // ID
                eo.sEONum = JALRABEXUtility.getInnerText(node, "cbc:ID", _xmlns);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Order Number");
                return false;
            }
            try
            {
                // IssueDate
                eo.dtEODate = JALRABEXUtility.getInnerText(node, "cbc:IssueDate", _xmlns);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Order Date");
                return false;
            }
            // SalesOrderID is optional; a failure here leaves eo.sEORef unchanged and the import
            // continues.
            try
            {
                // SalesOrderID
                eo.sEORef = JALRABEXUtility.getInnerText(node, "cbc:SalesOrderID", _xmlns);
            }
            catch
            {
            }
            // Stores the unmodified content, byte-order mark included;
            // JALRABEXPint_OrderResponse.CreateXML strips the mark again before parsing.
            eo.sPeppolData = content;
            return true;
        }
    }
}
