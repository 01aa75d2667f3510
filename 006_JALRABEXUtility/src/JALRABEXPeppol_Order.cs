/*
 * Builds a UBL-style XML document from an IV record and its detail lines, and reads a UBL Order
 * document into an EO object. CreateXML first pulls optional header fields out of the XML held in
 * iv.sPeppolData, then adds header elements and the parties through NorsaVexPeppol helpers. It
 * then adds tax totals grouped by PEPPOL tax code, the monetary totals and one numbered
 * InvoiceLine per non-remark detail, and saves the result to a file. The private SetTaxSubTotal
 * and SetInvoiceLine builders use the shared prefix and namespace fields to create cac and cbc
 * elements. LoadXML strips a leading byte order mark, accepts only order type code 220, copies
 * selected values into the EO object, shows a message and returns false on the first required
 * value that is missing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.Xml;
using JALRABEX.Utility;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Holds the field c, which CreateXML passes on for the supplier party, and the namespace
    /// settings used by every element builder below.
    /// </summary>
    public class JALRABEXPeppol_Order
    {

        /// <summary>
        /// Set only by the constructor that takes a Company; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private JALRABEX.BusinessLayer.Company c;

        /// <summary>
        /// The prefix and URI pairs below go together in each CreateElement call, so cac elements
        /// and cbc elements each land in their own namespace.
        /// </summary>
        string sPrefix_cac = "cac";                  // used in schema
        string sPrefix_cbc = "cbc";                  // used in schema
        string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"; // used in schema
        string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"; // used in schema

        public JALRABEXPeppol_Order()
		{
           
        }

        public JALRABEXPeppol_Order(JALRABEX.BusinessLayer.Company company)
        {
            c = company;
        }


        /// <summary>
        /// The two PEPPOL identifier arguments go straight to the supplier and customer party
        /// helpers; the file at filename is written only at the end, after the whole tree is built.
        /// </summary>
        public void CreateXML(string filename, JALRABEX.BusinessLayer.IV iv, List<JALRABEX.BusinessLayer.IVDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string sIVNum;

            sIVNum = NorsaVexPeppol.FormatDocumentNumber(iv.sIVNum);
            string sBuyerRef = "";
            string sInvoiceNote = "";
            string sSalesOrdRef = "";
            string sBillingRef = "";
            string sPartyIdentification = "";
            // Any failure here, such as empty or malformed sPeppolData or no Peppol element, is
            // swallowed; fields read before the failure keep their values and the rest stay empty.
            try
            {
                XmlDocument PeppolData = new XmlDocument();
                PeppolData.LoadXml(iv.sPeppolData);
                XmlNode root = PeppolData.GetElementsByTagName("Peppol")[0];
                // Only direct children of the first Peppol element are read, matched by exact
                // name; an unknown child is ignored and a repeated one keeps the last value.
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name == "BuyerRef") sBuyerRef = node.InnerText;
                    else if (node.Name == "InvoiceNote") sInvoiceNote = node.InnerText;
                    else if (node.Name == "OrderRef") sSalesOrdRef = node.InnerText;
                    else if (node.Name == "BillingRef") sBillingRef = node.InnerText;
           
                    else if (node.Name == "PartyIdentification") sPartyIdentification = node.InnerText;
                }
            }
            catch (Exception ex)
            {
                 
            }

            // A blank buyer reference becomes "-", so BuyerReference is never written empty.
            if (sBuyerRef == "")
                sBuyerRef = "-";


            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlOrder;
            XmlElement xmlAccountingSupplierParty;
            XmlElement xmlAccountingCustomerParty;


            xmlOrder = NorsaVexPeppol.SetDocument(xmlDoc, "IV");

            xmlDoc.AppendChild(xmlOrder);

            NorsaVexPeppol.SetDocument(xmlDoc, xmlOrder, true, true);


            // Elements appear in the output in the order they are appended, so moving any of these
            // calls changes the sequence of the saved document.
            NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "ID", iv.sIVNum, "", "");
            NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtIVDate).ToString("yyyy-MM-dd"), "", "");
            NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "DueDate", JALRABEXConvert.ToDateTime(iv.dtIVDueDate).ToString("yyyy-MM-dd"), "", "");
            // The type code is the fixed value 380 for every document built here.
            NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "InvoiceTypeCode", "380", "", "");


            NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "Note", sInvoiceNote, "", "");
            NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "BuyerReference", sBuyerRef, "", "");

            NorsaVexPeppol.SetOrderReference(xmlDoc, xmlOrder, sSalesOrdRef);

            NorsaVexPeppol.SetBillingReference(xmlDoc, xmlOrder, sBillingRef);

            xmlAccountingSupplierParty = NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "AccountingSupplierParty");
            NorsaVexPeppol.SetAccountingSupplierParty(xmlDoc, xmlAccountingSupplierParty, c, sSupplierPEPPOL);

            xmlAccountingCustomerParty = NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xmlDoc, xmlAccountingCustomerParty, iv.sBPCode, iv.sBPLocationCode, sCustomerPEPPOL);

            NorsaVexPeppol.SetDelivery(xmlDoc, xmlOrder, iv.sBPCode, iv.sBPLocationCode2);

            NorsaVexPeppol.SetPaymentTerms(xmlDoc, xmlOrder, iv.sIVPayTerm);

            // These sums cover every detail line, remark items and untaxed lines included; nTGst
            // feeds TaxTotal, while nTAmt and nTotal feed LegalMonetaryTotal.
            decimal nTAmt = 0;
            decimal nTGst = 0;
            decimal nTotal = 0;

            foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
            {
                nTAmt += dtl.nIVDtlTAmt;
                nTGst += dtl.nIVDtlTGst;
                nTotal += dtl.nIVDtlTTotal;
            }
            XmlElement xmlTaxTotal;
            // TaxTotal is created here so that the grouped TaxSubtotal elements built below can be
            // appended inside it.
            xmlTaxTotal = NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xmlDoc, xmlTaxTotal, nTGst, iv.sCurrencyCode);


            // Groups taxed, non-remark lines by PEPPOL tax code: lines of 100.00 with 7.00 tax and
            // 50.00 with 3.50 tax whose codes map to the same PEPPOL code give one entry of 150.00
            // and 10.50.
            List<TaxTotalObject> vTaxSubTotal = new List<TaxTotalObject>();
            foreach (JALRABEX.BusinessLayer.IVDtl d in dtls)
            {
                if (JALRABEXUtility.isItemRemark(d.sItemCode))
                    continue;
                // A line with an empty tax code adds to the header totals but to no subtotal.
                if (d.sTaxCode != "")
                {
                    bool found = false;
                    string peppolCode = JALRABEXUtility.getTaxPEPPOLCode(d.sTaxCode);
                    // Each PEPPOL code is added at most once, so at most one entry can match here.
                    foreach (TaxTotalObject tto in vTaxSubTotal)
                    {
                        if (tto.PeppolTaxCode == peppolCode)
                        {
                            found = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(d.nIVDtlTAmt);
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(d.nIVDtlTGst);
                        }
                    }
                    if (!found)
                    {
                        TaxTotalObject tto = new TaxTotalObject();
                        tto.PeppolTaxCode = peppolCode;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(d.nIVDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(d.nIVDtlTGst);
                        // The percent of a group comes from the tax code of the first line that
                        // created it; later lines only add amounts.
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(d.sTaxCode);
                        vTaxSubTotal.Add(tto);
                    }
                }
            }

            // Emits one TaxSubtotal per distinct PEPPOL code, in the order each code first
            // appeared.
            foreach (TaxTotalObject tto in vTaxSubTotal)
            {
                SetTaxSubTotal(xmlDoc, xmlTaxTotal, tto, iv.sCurrencyCode);
            }
          


            XmlElement xmlLegalMonetaryTotal;

            xmlLegalMonetaryTotal = NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "LegalMonetaryTotal");
            NorsaVexPeppol.SetLegalMonetaryTotal(xmlDoc, xmlLegalMonetaryTotal, nTAmt, nTotal, iv.sCurrencyCode);

            // nID counts only the lines actually written, so with the details A, a remark and B
            // the lines get IDs 1 and 2.
            int nID = 1;
            foreach (JALRABEX.BusinessLayer.IVDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode))
                    continue;

                XmlElement xmlInvoiceLine;

                xmlInvoiceLine = NorsaVexPeppol.AddElement(xmlDoc, xmlOrder, "InvoiceLine");
                SetInvoiceLine(xmlDoc, xmlInvoiceLine, dtl, iv.sCurrencyCode, nID);
                nID++;
            }


            // Save writes the finished tree to filename in one step.
            xmlDoc.Save(filename);

        }

        /// <summary>
        /// Writes one TaxSubtotal from a single detail line's amounts, looking up the PEPPOL code
        /// and percent from the line's tax code.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.IVDtl dtl, string currency)
        {
            
            XmlElement xmlTaxSubTotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xmlTaxSubTotal);


            XmlElement xmlTaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xmlTaxableAmount.SetAttribute("currencyID", currency);
            xmlTaxableAmount.InnerText = dtl.nIVDtlTAmt.ToString("0.00");
            xmlTaxSubTotal.AppendChild(xmlTaxableAmount);


            XmlElement xmlTaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xmlTaxAmount.SetAttribute("currencyID", currency);
            xmlTaxAmount.InnerText = dtl.nIVDtlTGst.ToString("0.00");
            xmlTaxSubTotal.AppendChild(xmlTaxAmount);


            XmlElement xmlTaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);            
            xmlTaxSubTotal.AppendChild(xmlTaxCategory);

            XmlElement xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            xmlTaxCategory.AppendChild(xmlID);

            XmlElement xmlTaxPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xmlTaxPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            xmlTaxCategory.AppendChild(xmlTaxPercent);

            XmlElement xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlTaxCategory.AppendChild(xmlTaxScheme);

            XmlElement xmlSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlSchemeID.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlSchemeID);
           

        }

        /// <summary>
        /// Writes one TaxSubtotal from an aggregated group: its taxable amount and tax amount to
        /// two decimals, and its code, percent and the fixed scheme ID "GST".
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, string currency)
        {

            XmlElement xmlTaxSubTotal = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xmlTaxSubTotal);


            XmlElement xmlTaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            xmlTaxableAmount.SetAttribute("currencyID", currency);
            xmlTaxableAmount.InnerText = tto.TaxableAmount.ToString("0.00");
            xmlTaxSubTotal.AppendChild(xmlTaxableAmount);


            XmlElement xmlTaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            xmlTaxAmount.SetAttribute("currencyID", currency);
            xmlTaxAmount.InnerText = tto.TaxAmount.ToString("0.00");
            xmlTaxSubTotal.AppendChild(xmlTaxAmount);


            XmlElement xmlTaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xmlTaxSubTotal.AppendChild(xmlTaxCategory);

            XmlElement xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = tto.PeppolTaxCode;
            xmlTaxCategory.AppendChild(xmlID);

            XmlElement xmlTaxPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            xmlTaxPercent.InnerText = tto.TaxPercent.ToString();
            xmlTaxCategory.AppendChild(xmlTaxPercent);

            XmlElement xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlTaxCategory.AppendChild(xmlTaxScheme);

            XmlElement xmlSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlSchemeID.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlSchemeID);


        }
        /// <summary>
        /// Appends the children of one InvoiceLine in this order: ID, quantity, line amount, an
        /// optional discount, then Item and Price.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, JALRABEX.BusinessLayer.IVDtl dtl, string currency, int id)
        {

            XmlElement xmlID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID.InnerText = id.ToString();
            xmlParent.AppendChild(xmlID);

            XmlElement xmlInvoiceQty = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            // Every line uses the fixed unit code C62, whatever the item.
            xmlInvoiceQty.SetAttribute("unitCode","C62");
            xmlInvoiceQty.InnerText = dtl.nIVDtlQty.ToString();
            xmlParent.AppendChild(xmlInvoiceQty);

            XmlElement xmlLineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            xmlLineExtensionAmount.SetAttribute("currencyID", currency);
            xmlLineExtensionAmount.InnerText = dtl.nIVDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(xmlLineExtensionAmount);


            // A discount block is written only when the line's amount and its TAmt differ after
            // rounding to two places: with an amount of 120.00 and a TAmt of 100.00, an allowance
            // of 20.00 is written.
            if (JALRABEXMath.Round(dtl.nIVDtlTAmt - dtl.nIVDtlAmount,2 ) != 0)
            {
                XmlElement xmlAllowanceCharge = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(xmlAllowanceCharge);

                XmlElement xmlChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                // In UBL, a ChargeIndicator of false marks this AllowanceCharge as an allowance
                // rather than a charge.
                xmlChargeIndicator.InnerText = "false";
                xmlAllowanceCharge.AppendChild(xmlChargeIndicator);

                XmlElement xmlAllowanceReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                xmlAllowanceReason.InnerText = "Discount";
                xmlAllowanceCharge.AppendChild(xmlAllowanceReason);

                XmlElement xmlLineExtensionAmount2 = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                xmlLineExtensionAmount2.SetAttribute("currencyID", currency);
                xmlLineExtensionAmount2.InnerText = JALRABEXMath.Round(dtl.nIVDtlAmount - dtl.nIVDtlTAmt, 2).ToString("0.00");
                xmlAllowanceCharge.AppendChild(xmlLineExtensionAmount2);
            }


			XmlElement xmlItem = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(xmlItem);

            XmlElement xmlName = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes "-", so the item Name is never empty.
            if (dtl.sIVDtlDescription == "")
                xmlName.InnerText = "-";
            else
                xmlName.InnerText = dtl.sIVDtlDescription;
            xmlItem.AppendChild(xmlName);

            XmlElement xmlClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            xmlItem.AppendChild(xmlClassifiedTaxCategory);

            // The category ID is always written, even for an empty tax code; only Percent below
            // depends on a tax code being present.
            XmlElement xmlID2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlID2.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            xmlClassifiedTaxCategory.AppendChild(xmlID2);

            if (dtl.sTaxCode != "")
            {
                XmlElement xmlTaxPercent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                xmlTaxPercent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                xmlClassifiedTaxCategory.AppendChild(xmlTaxPercent);
            }


            XmlElement xmlTaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            xmlClassifiedTaxCategory.AppendChild(xmlTaxScheme);


            XmlElement xmlSchemeID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xmlSchemeID.InnerText = "GST";
            xmlTaxScheme.AppendChild(xmlSchemeID);

            XmlElement xmlPrice = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(xmlPrice);

            XmlElement xmlPriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            xmlPriceAmount.SetAttribute("currencyID", currency);
            xmlPriceAmount.InnerText = dtl.nIVDtlPrice.ToString("0.00");
            xmlPrice.AppendChild(xmlPriceAmount);

        }


        /// <summary>
        /// Returns the text of the first node matching xPath under node; when nothing matches, the
        /// indexer yields null and reading InnerText throws, which LoadXML's callers treat as a
        /// missing value.
        /// </summary>
        string getInnerText(XmlNode node, string xPath, XmlNamespaceManager manager)
        {
            XmlNode xml = node.SelectNodes(xPath, manager)[0];
            return xml.InnerText;

        }
       
        /// <summary>
        /// Returns true only when the type code, ID and IssueDate are all found; any failure shows
        /// a message box and returns false.
        /// </summary>
        public bool LoadXML(JALRABEX.BusinessLayer.EO eo, string content)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, the document loads without any external resources being fetched.
            xml.XmlResolver = null;
            string xmlstr = content;
            // Decoding the UTF-8 preamble gives the single byte-order-mark character; removing it
            // leaves the text starting with the XML itself, ready for LoadXml.
            string byteOrderMark = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetPreamble());
            if (xmlstr.StartsWith(byteOrderMark, StringComparison.Ordinal))
                xmlstr = xmlstr.Remove(0, byteOrderMark.Length);
            xml.LoadXml(xmlstr);

            // The XPath prefixes are bound here to the UBL URIs, so they match whatever prefixes
            // the incoming document uses for those namespaces.
            XmlNamespaceManager manager = new XmlNamespaceManager(new NameTable());
            manager.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            manager.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            // Matches by qualified name, so only an unprefixed Order element is found; if none is
            // found, order is null and the first lookup below fails and returns false.
            XmlNode order = xml.GetElementsByTagName("Order")[0];



            string value = "";

            try
            {
                string sInvoiceTypeCode = getInnerText(order, "cbc:OrderTypeCode", manager);
                // Only the order type code 220 is accepted.
                if (sInvoiceTypeCode != "220")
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
                // Values are written into eo as soon as they are read, so a later failure still
                // leaves the earlier ones set on eo.
                eo.sEONum = getInnerText(order, "cbc:ID", manager);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Order Number");
                return false;
            }


            try
            {
                // The issue date is stored as the raw text from the document, with no parsing.
                eo.dtEODate = getInnerText(order, "cbc:IssueDate", manager);
            }
            catch
            {
                JALRABEXMessageBox.Show("Import Failed. Missing Order Date");
                return false;
            }


            // SalesOrderID is optional; when it is absent, eo.sEORef keeps its previous value.
            try
            {
                eo.sEORef = getInnerText(order, "cbc:SalesOrderID", manager);
            }
            catch { }


            // The full original content is kept, including any byte order mark removed above.
            eo.sPeppolData = content;


            return true;



        }
    }

}
