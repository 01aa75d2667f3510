/*
 * Builds a UBL debit note as XML from a header record and its detail rows, then saves it to a
 * file. CreateXML first reads optional reference values from the header's embedded Peppol XML. It
 * then writes the header, party, delivery and payment elements through NorsaVexPeppol helpers,
 * followed by the tax totals, the monetary totals and one line for each non-remark detail row. The
 * private helpers build tax subtotal and line elements directly from the prefix and namespace
 * fields, so the order of their AppendChild calls fixes the element order in the output. The
 * Company given to the constructor supplies the supplier party data.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using System.Xml;
using System.Xml.XPath;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class OCACC5_DebitNote
    {
        /// <summary>
        /// Company whose details fill the supplier party. Only the one-argument constructor sets
        /// it.
        /// </summary>
        private Company c;
        /// <summary>
        /// Prefix and namespace pairs passed to CreateElement by the private helpers. The cac pair
        /// is used for container elements and the cbc pair for elements that hold a single value.
        /// </summary>
        private string sPrefix_cac = "cac";
        private string sPrefix_cbc = "cbc";
        private string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public OCACC5_DebitNote()
        {
        }

        public OCACC5_DebitNote(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Builds the whole document in one pass and saves it to filename. dtls feeds both the
        /// totals and the lines, so it must hold every detail row of iv.
        /// </summary>
        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string sInvoiceNo = NorsaVexPeppol.FormatDocumentNumber(iv.sCDNum);

            // These stay empty unless the Peppol data supplies them, and empty strings are still
            // passed to the element helpers below.
            string sBuyerRef = "";
            string sNote = "";
            string sOrderRef = "";
            string sBillingRef = "";
            string sPartyIdentification = "";

            ////////////////////////////// Parse PEPPOL DATA ///////////////////////////
            try
            {
                // Any failure while loading or reading iv.sPeppolData is caught and ignored, which
                // leaves the values above empty; this covers unparsable XML and a missing Peppol
                // element. Only direct children of the first Peppol element are read, and if a
                // child name repeats, the last value wins.
                XmlDocument o = new XmlDocument();
                o.LoadXml(iv.sPeppolData);
                XmlNode peppolNode = o.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode node in peppolNode.ChildNodes)
                {
                    if (node.Name == "BuyerRef") sBuyerRef = node.InnerText;
                    else if (node.Name == "InvoiceNote") sNote = node.InnerText;
                    else if (node.Name == "OrderRef") sOrderRef = node.InnerText;
                    else if (node.Name == "BillingRef") sBillingRef = node.InnerText;
                    else if (node.Name == "PartyIdentification") sPartyIdentification = node.InnerText;
                }
            }
            catch
            { }

            XmlDocument xml;
            XmlElement doc, a, s;
            xml = new XmlDocument();
            doc = NorsaVexPeppol.SetDocument(xml, "IV");
            xml.AppendChild(doc);
            NorsaVexPeppol.SetDocument(xml, doc, false, true);

            NorsaVexPeppol.AddElement(xml, doc, "ID", iv.sCDNum, "", "");
            // Both dates go through JALRABEXConvert.ToDateTime and are written in yyyy-MM-dd form.
            NorsaVexPeppol.AddElement(xml, doc, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"), "", "");
            NorsaVexPeppol.AddElement(xml, doc, "DueDate", JALRABEXConvert.ToDateTime(iv.dtCDDueDate).ToString("yyyy-MM-dd"), "", "");
            NorsaVexPeppol.AddElement(xml, doc, "InvoiceTypeCode", "383", "", "");
            NorsaVexPeppol.AddElement(xml, doc, "Note", sNote, "", "");
            NorsaVexPeppol.AddElement(xml, doc, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            NorsaVexPeppol.AddElement(xml, doc, "BuyerReference", sBuyerRef, "", "");
            NorsaVexPeppol.SetOrderReference(xml, doc, sOrderRef);
            NorsaVexPeppol.SetBillingReference(xml, doc, sBillingRef);

            a = NorsaVexPeppol.AddElement(xml, doc, "AccountingSupplierParty");
            NorsaVexPeppol.SetAccountingSupplierParty(xml, a, c);
            a = NorsaVexPeppol.AddElement(xml, doc, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xml, a, iv.sBPCode, iv.sBPLocationCode);

            NorsaVexPeppol.SetDelivery(xml, doc, iv.sBPCode, iv.sBPLocationCode2);
            NorsaVexPeppol.SetPaymentTerms(xml, doc, iv.sCDTerms);

            // These header totals add up every row in dtls, including remark rows. The tax
            // subtotals and invoice lines below skip remark rows.
            decimal nBeforeTaxTotal = 0;
            decimal nTaxTotal = 0;
            decimal nAfterTaxTotal = 0;
            foreach (CDDtl dtl in dtls)
            {
                nBeforeTaxTotal += dtl.nCDDtlTAmt;
                nTaxTotal += dtl.nCDDtlTGst;
                nAfterTaxTotal += dtl.nCDDtlTTotal;
            }

            // s is kept because the tax subtotals built below are appended inside this TaxTotal
            // element.
            s = NorsaVexPeppol.AddElement(xml, doc, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xml, s, nTaxTotal, iv.sCurrencyCode);

            //Organise TaxSub Total line
            List<TaxTotalObject> taxTotalObjs = new List<TaxTotalObject>();

            // Groups the non-remark rows by their PEPPOL tax code, so that each code produces one
            // subtotal. For example, rows with amount 100 and tax 9 and with amount 50 and tax
            // 4.5, whose tax codes map to the same PEPPOL code, give one subtotal of 150.00 and
            // 13.50. Rows with an empty tax code are left out of the subtotals.
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode))
                {
                    continue;
                }
                if (dtl.sTaxCode!="")
                {
                    bool isExit = false;

                    string peppolCode = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);

                    // A linear search over the groups so far. A match adds this row's amounts to
                    // that group, and isExit stops a second group being made for the same code.
                    foreach (TaxTotalObject tto in taxTotalObjs)
                    {
                        if (tto.PeppolTaxCode == peppolCode)
                        {
                            isExit = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        }
                    }
                    if (!isExit)
                    {
                        TaxTotalObject o = new TaxTotalObject();
                        o.PeppolTaxCode = peppolCode;
                        o.TaxableAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTAmt);
                        o.TaxAmount = JALRABEXConvert.ToDecimal(dtl.nCDDtlTGst);
                        // The percent comes from the first row of each group. Later rows with the
                        // same PEPPOL code add their amounts but leave the percent as it is.
                        o.TaxPercent = JALRABEXUtility.getTaxPercent(dtl.sTaxCode);
                        taxTotalObjs.Add(o);
                    }
                }
            }

            // Subtotals are written in the order their codes first appeared in dtls.
            foreach(TaxTotalObject tto in taxTotalObjs)
            {
                SetTaxSubTotal(xml, s, tto, iv.sCurrencyCode);
            }

            a = NorsaVexPeppol.AddElement(xml, doc, "LegalMonetaryTotal");
            NorsaVexPeppol.SetLegalMonetaryTotal(xml, a, nBeforeTaxTotal, nAfterTaxTotal, iv.sCurrencyCode);

            // i counts only the lines actually written, so line ids run 1, 2, 3 with no gaps where
            // remark rows were skipped.
            int i = 1;
            foreach (CDDtl dtl in dtls)
            {
                if (JALRABEXUtility.isItemRemark(dtl.sItemCode))
                {
                    continue;
                }
                XmlElement xe = NorsaVexPeppol.AddElement(xml, doc, "InvoiceLine");
                SetInvoiceLine(xml, xe, dtl, iv.sCurrencyCode, i);
                i++;
            }

            // XmlDocument.Save writes the document to filename and replaces any existing file
            // there.
            xml.Save(filename);
        }

        /// <summary>
        /// Writes a TaxSubtotal with the same layout as the grouped version, but taken from a
        /// single detail row. The row's tax code is mapped through getTaxPEPPOLCode and
        /// getTaxPercent.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency)
        {
            XmlElement node, e;

            node = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(node);

            e = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            e.SetAttribute("currencyID", currency);
            e.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            node.AppendChild(e);

            e = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            e.SetAttribute("currencyID", currency);
            e.InnerText = dtl.nCDDtlTGst.ToString("0.00");
            node.AppendChild(e);

            e = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            node.AppendChild(e);

            XmlElement node1, node2;

            node1 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            node1.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            e.AppendChild(node1);

            node1 = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            node1.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            e.AppendChild(node1);

            node1 = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            e.AppendChild(node1);

            node2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            node2.InnerText = "GST";
            node1.AppendChild(node2);
        }
        /// <summary>
        /// Appends one TaxSubtotal under xmlParent from grouped totals. It holds the taxable amount
        /// and the tax amount, each with two decimals and a currencyID attribute, then a
        /// TaxCategory with the PEPPOL code, the percent and a GST tax scheme.
        /// </summary>
        private void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, string currency)
        {
            XmlElement node, e;

            node = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(node);

            e = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            e.SetAttribute("currencyID", currency);
            e.InnerText = tto.TaxableAmount.ToString("0.00");
            node.AppendChild(e);

            e = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            e.SetAttribute("currencyID", currency);
            e.InnerText = tto.TaxAmount.ToString("0.00");
            node.AppendChild(e);

            e = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            node.AppendChild(e);

            XmlElement node1, node2;

            node1 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            node1.InnerText = tto.PeppolTaxCode;
            e.AppendChild(node1);

            node1 = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            node1.InnerText = tto.TaxPercent.ToString();
            e.AppendChild(node1);

            node1 = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            e.AppendChild(node1);

            node2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            node2.InnerText = "GST";
            node1.AppendChild(node2);
        }

        /// <summary>
        /// Fills an InvoiceLine element with its children in this order: id, quantity, line amount,
        /// an optional discount, the item and the price.
        /// </summary>
        private void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, CDDtl dtl, string currency, int id)
        {
            XmlElement e;

            e = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            e.InnerText = id.ToString();
            xmlParent.AppendChild(e);

            e = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            e.SetAttribute("unitCode", "C62");
            // The quantity uses the default ToString, so unlike the amounts it has no fixed
            // two-decimal format.
            e.InnerText = dtl.nCDDtlQty.ToString();
            xmlParent.AppendChild(e);

            e = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            e.SetAttribute("currencyID", currency);
            // The line amount is nCDDtlTAmt, the same value that was added into the header total
            // and the tax subtotal for this row.
            e.InnerText = dtl.nCDDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(e);

            XmlElement node, node1, node2, node3;

            // A discount element is written only when nCDDtlTAmt and nCDDtlAmount still differ
            // after rounding to two decimals. For example, an amount of 120.00 with nCDDtlTAmt of
            // 100.00 gives a difference of -20, so an allowance with ChargeIndicator false and
            // Amount 20.00 is written.
            if (JALRABEXMath.Round(dtl.nCDDtlTAmt - dtl.nCDDtlAmount, 2) != decimal.Zero)
            {
                node = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(node);
                node1 = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                node1.InnerText = "false";
                node.AppendChild(node1);
                node2 = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                node2.InnerText = "Discount";
                node.AppendChild(node2);
                node3 = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                node3.SetAttribute("currencyID", currency);
                // The subtraction is in the opposite order from the test above, so the written
                // amount is nCDDtlAmount minus nCDDtlTAmt.
                node3.InnerText = JALRABEXMath.Round(dtl.nCDDtlAmount - dtl.nCDDtlTAmt, 2).ToString("0.00");
                node.AppendChild(node3);
            }

            node = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(node);

            node1 = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description is replaced with "-" so that the item Name is never written
            // empty.
            if (dtl.sCDDtlDescription == "") node1.InnerText = "-";
            else node1.InnerText = dtl.sCDDtlDescription;
            node.AppendChild(node1);

            node1 = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            node.AppendChild(node1);

            node2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            // The category ID is written even when the tax code is empty, whereas Percent below is
            // added only when a tax code is present.
            node2.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            node1.AppendChild(node2);

            if (dtl.sTaxCode != "")
            {
                node2 = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                node2.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                node1.AppendChild(node2);
            }

            node2 = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            node1.AppendChild(node2);

            node3 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            node3.InnerText = "GST";
            node2.AppendChild(node3);

            node = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(node);

            node1 = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            node1.SetAttribute("currencyID", currency);
            // The unit price is written with two decimals and the document currency.
            node1.InnerText = dtl.nCDDtlPrice.ToString("0.00");
            node.AppendChild(node1);
        }
    }
}
