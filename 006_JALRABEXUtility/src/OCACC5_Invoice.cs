/*
 * Builds an invoice XML file in UBL form for Peppol from an IV header and its detail lines, then
 * saves it to the given path. CreateXML first reads optional references from the invoice's
 * sPeppolData XML, then adds header elements, parties, delivery and payment terms through
 * NorsaVexPeppol helpers. It then sums the detail amounts, groups GST into one TaxSubtotal per
 * Peppol tax code, and writes the monetary totals. Last it adds one InvoiceLine per non-remark
 * detail through SetInvoiceLine. Each element is appended as it is built, so the order of calls
 * sets the element order in the file.
 */
using System.Collections.Generic;
using System.Xml;
using JALRABEX.BusinessLayer;
using System.Web.Script.Serialization;

namespace JALRABEX.Utility
{
    public class OCACC5_Invoice
    {
        /// <summary>
        /// Company passed to SetAccountingSupplierParty for the supplier party; the parameterless
        /// constructor leaves it null.
        /// </summary>
        Company c;
        /// <summary>
        /// Prefix and namespace pairs used by every element created in this class: cac for
        /// container elements, cbc for value elements.
        /// </summary>
        string sPrefix_cac = "cac";
        string sPrefix_cbc = "cbc";
        string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        public OCACC5_Invoice()
        {

        }

        public OCACC5_Invoice(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Reads the detail amounts as already computed per line; it does no price or tax
        /// arithmetic of its own beyond summing and grouping them.
        /// </summary>
        public void CreateXML(string filename, IV iv, List<IVDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            string sIVNum = NorsaVexPeppol.FormatDocumentNumber(iv.sIVNum);
            string sExtBuyerRef = "";
            string sInvoiceNote = "";
            string sOrderRef = "";
            string sBillingRef = "";
            string sPartyIdentification = "";
            // Any exception here is swallowed, so a null or malformed sPeppolData, or one with no
            // Peppol element (indexer gives null, foreach throws), leaves all five references as
            // empty strings. Only direct children of the first Peppol element are read, matched by
            // exact name; a repeated name keeps the last value and unknown names are ignored.
            try
            {
                XmlDocument xdoc2 = new XmlDocument();
                xdoc2.LoadXml(iv.sPeppolData);
                XmlNode xData = xdoc2.GetElementsByTagName("Peppol")[0];
                foreach (XmlNode n in xData.ChildNodes)
                {
                    if (n.Name == "BuyerRef")
                        sExtBuyerRef = n.InnerText;
                    else if (n.Name == "InvoiceNote")
                        sInvoiceNote = n.InnerText;
                    else if (n.Name == "OrderRef")
                        sOrderRef = n.InnerText;
                    else if (n.Name == "BillingRef")
                        sBillingRef = n.InnerText;
                    else if (n.Name == "PartyIdentification")
                        sPartyIdentification = n.InnerText;
                }
            }
            catch
            {

            }


            // Starts a new document, so nothing from the sPeppolData document above is carried
            // over except the extracted strings.
            XmlDocument xdoc = new XmlDocument();
            XmlElement xInvoice = NorsaVexPeppol.SetDocument(xdoc, "IV");
            xdoc.AppendChild(xInvoice);
            NorsaVexPeppol.SetDocument(xdoc, xInvoice, false, true);
            NorsaVexPeppol.AddElement(xdoc, xInvoice, "ID", iv.sIVNum, "", "");
            // Dates are written as four-digit year, month and day joined by hyphens.
            NorsaVexPeppol.AddElement(xdoc, xInvoice, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtIVDate).ToString("yyyy-MM-dd"), "", "");
            NorsaVexPeppol.AddElement(xdoc, xInvoice, "DueDate", JALRABEXConvert.ToDateTime(iv.dtIVDueDate).ToString("yyyy-MM-dd"), "", "");
            NorsaVexPeppol.AddElement(xdoc, xInvoice, "InvoiceTypeCode", "380", "", "");
            // Note and BuyerReference may be empty strings here when sPeppolData lacked them or
            // failed to parse.
            NorsaVexPeppol.AddElement(xdoc, xInvoice, "Note", sInvoiceNote, "", "");
            NorsaVexPeppol.AddElement(xdoc, xInvoice, "DocumentCurrencyCode", iv.sCurrencyCode, "", "");
            NorsaVexPeppol.AddElement(xdoc, xInvoice, "BuyerReference", sExtBuyerRef, "", "");
            NorsaVexPeppol.SetOrderReference(xdoc, xInvoice, sOrderRef);
            NorsaVexPeppol.SetBillingReference(xdoc, xInvoice, sBillingRef);
            XmlElement AccountingSupplierParty = NorsaVexPeppol.AddElement(xdoc, xInvoice, "AccountingSupplierParty");
            NorsaVexPeppol.SetAccountingSupplierParty(xdoc, AccountingSupplierParty, c);
            XmlElement AccountingCustomerParty = NorsaVexPeppol.AddElement(xdoc, xInvoice, "AccountingCustomerParty");
            NorsaVexPeppol.SetAccountingCustomerParty(xdoc, AccountingCustomerParty, iv.sBPCode, iv.sBPLocationCode);
            NorsaVexPeppol.SetDelivery(xdoc, xInvoice, iv.sBPCode, iv.sBPLocationCode2);
            NorsaVexPeppol.SetPaymentTerms(xdoc, xInvoice, iv.sIVPayTerm);

            // These sums include every detail line, remark lines too, unlike the tax grouping and
            // invoice lines below, which skip remarks.
            decimal dTAmt = 0;
            decimal dTGst = 0;
            decimal dTTotal = 0;

            foreach (IVDtl d in dtls)
            {
                dTAmt += d.nIVDtlTAmt;
                dTGst += d.nIVDtlTGst;
                dTTotal += d.nIVDtlTTotal;
            }
            // TaxTotal is created with the overall GST first, so the subtotals appended below land
            // inside it after its own content.
            XmlElement TaxTotal = NorsaVexPeppol.AddElement(xdoc, xInvoice, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xdoc, TaxTotal, dTGst, iv.sCurrencyCode);

            // Groups taxed lines by Peppol tax code, not by local code, so two local codes that
            // map to the same Peppol code merge into one subtotal. Lines with an empty tax code
            // are left out. Example: lines coded to the same Peppol code with 100.00/9.00 and
            // 50.00/4.50 give one entry of 150.00 taxable and 13.50 tax.
            List<TaxTotalObject> ttos = new List<TaxTotalObject>();
            foreach (IVDtl d in dtls)
            {
                if (JALRABEXUtility.isItemRemark(d.sItemCode))
                    continue;
                if (d.sTaxCode != "")
                {
                    bool alreadyExist = false;
                    string sPEPPOLCode = JALRABEXUtility.getTaxPEPPOLCode(d.sTaxCode);
                    // Codes in the list are unique, so at most one entry matches even though the
                    // loop does not break.
                    foreach (TaxTotalObject tto in ttos)
                    {
                        if (tto.PeppolTaxCode == sPEPPOLCode)
                        {
                            alreadyExist = true;
                            tto.TaxableAmount += JALRABEXConvert.ToDecimal(d.nIVDtlTAmt);
                            tto.TaxAmount += JALRABEXConvert.ToDecimal(d.nIVDtlTGst);
                        }
                    }
                    if (alreadyExist == false)
                    {
                        TaxTotalObject tto = new TaxTotalObject();
                        tto.PeppolTaxCode = sPEPPOLCode;
                        tto.TaxableAmount = JALRABEXConvert.ToDecimal(d.nIVDtlTAmt);
                        tto.TaxAmount = JALRABEXConvert.ToDecimal(d.nIVDtlTGst);
                        // The percent is fixed by the first line seen for this Peppol code; later
                        // lines only add amounts.
                        tto.TaxPercent = JALRABEXUtility.getTaxPercent(d.sTaxCode);
                        ttos.Add(tto);
                    }
                }
            }

            // Subtotals are written in the order each Peppol code first appeared among the lines.
            foreach (TaxTotalObject tto in ttos)
            {
                SetTaxSubTotal(xdoc, TaxTotal, tto, iv.sCurrencyCode);
            }

            XmlElement mt = NorsaVexPeppol.AddElement(xdoc, xInvoice, "LegalMonetaryTotal");
            // Gets the summed net amount and the summed total including tax from the loop above.
            NorsaVexPeppol.SetLegalMonetaryTotal(xdoc, mt, dTAmt, dTTotal, iv.sCurrencyCode);

            // Line IDs run from 1 and count only non-remark lines, so details [item, remark, item]
            // give IDs 1 and 2.
            int iLinenum = 1;
            foreach (IVDtl d in dtls)
            {
                if (JALRABEXUtility.isItemRemark(d.sItemCode))
                    continue;
                XmlElement InvoiceLine = NorsaVexPeppol.AddElement(xdoc, xInvoice, "InvoiceLine");
                SetInvoiceLine(xdoc, InvoiceLine, d, iv.sCurrencyCode, iLinenum);
                iLinenum++;
            }

            // Saving writes the whole document in one step at the end, so a failure earlier leaves
            // no file from this call.
            xdoc.Save(filename);
        }

        /// <summary>
        /// Writes one TaxSubtotal from a single detail line, taking amounts, Peppol code and
        /// percent straight from that line and its tax code.
        /// </summary>
        void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, IVDtl dtl, string currency)
        {
            XmlElement xSub = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xSub);

            XmlElement TaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            TaxableAmount.SetAttribute("currencyID", currency);
            TaxableAmount.InnerText = dtl.nIVDtlTAmt.ToString("0.00");
            xSub.AppendChild(TaxableAmount);

            XmlElement TaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            TaxAmount.SetAttribute("currencyID", currency);
            TaxAmount.InnerText = dtl.nIVDtlTGst.ToString("0.00");
            xSub.AppendChild(TaxAmount);

            XmlElement TaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xSub.AppendChild(TaxCategory);

            XmlElement xID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            TaxCategory.AppendChild(xID);

            XmlElement Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            Percent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
            TaxCategory.AppendChild(Percent);

            XmlElement TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            TaxCategory.AppendChild(TaxScheme);

            XmlElement xID2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xID2.InnerText = "GST";
            TaxScheme.AppendChild(xID2);
        }

        /// <summary>
        /// Writes one TaxSubtotal from a grouped entry: taxable and tax amounts to two decimals
        /// with the currency attribute, then the category ID, percent and a fixed GST scheme.
        /// </summary>
        void SetTaxSubTotal(XmlDocument xml, XmlElement xmlParent, TaxTotalObject tto, string currency)
        {
            XmlElement xSub = xml.CreateElement(sPrefix_cac, "TaxSubtotal", sNamespace_cac);
            xmlParent.AppendChild(xSub);

            XmlElement TaxableAmount = xml.CreateElement(sPrefix_cbc, "TaxableAmount", sNamespace_cbc);
            TaxableAmount.SetAttribute("currencyID", currency);
            // Format "0.00" rounds to two places, so 13.456 becomes 13.46.
            TaxableAmount.InnerText = tto.TaxableAmount.ToString("0.00");
            xSub.AppendChild(TaxableAmount);

            XmlElement TaxAmount = xml.CreateElement(sPrefix_cbc, "TaxAmount", sNamespace_cbc);
            TaxAmount.SetAttribute("currencyID", currency);
            TaxAmount.InnerText = tto.TaxAmount.ToString("0.00");
            xSub.AppendChild(TaxAmount);

            XmlElement TaxCategory = xml.CreateElement(sPrefix_cac, "TaxCategory", sNamespace_cac);
            xSub.AppendChild(TaxCategory);

            XmlElement xID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xID.InnerText = tto.PeppolTaxCode;
            TaxCategory.AppendChild(xID);

            XmlElement Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
            // Percent uses the default decimal text, not the two-decimal format used for amounts.
            Percent.InnerText = tto.TaxPercent.ToString();
            TaxCategory.AppendChild(Percent);

            XmlElement TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            TaxCategory.AppendChild(TaxScheme);

            XmlElement xID2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xID2.InnerText = "GST";
            TaxScheme.AppendChild(xID2);
        }

        /// <summary>
        /// Builds one InvoiceLine. LineExtensionAmount is the taxable line amount, and any gap from
        /// the gross line amount is shown as the allowance.
        /// </summary>
        void SetInvoiceLine(XmlDocument xml, XmlElement xmlParent, IVDtl dtl, string currency, int id)
        {
            // The line ID comes from the caller's running counter, not from the detail line.
            XmlElement ID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            ID.InnerText = id.ToString();
            xmlParent.AppendChild(ID);

            XmlElement Quantity = xml.CreateElement(sPrefix_cbc, "InvoicedQuantity", sNamespace_cbc);
            Quantity.SetAttribute("unitCode", "C62");
            Quantity.InnerText = dtl.nIVDtlQty.ToString();
            xmlParent.AppendChild(Quantity);

            // LineExtensionAmount is nIVDtlTAmt, the same amount summed into the taxable totals,
            // so line and tax figures agree.
            XmlElement LineExtensionAmount = xml.CreateElement(sPrefix_cbc, "LineExtensionAmount", sNamespace_cbc);
            LineExtensionAmount.SetAttribute("currencyID", currency);
            LineExtensionAmount.InnerText = dtl.nIVDtlTAmt.ToString("0.00");
            xmlParent.AppendChild(LineExtensionAmount);

            // Compares after rounding to two places, so a gap below half a cent adds no
            // AllowanceCharge.
            if (JALRABEXMath.Round(dtl.nIVDtlTAmt - dtl.nIVDtlAmount, 2) != 0)
            {
                XmlElement AllowanceCharge = xml.CreateElement(sPrefix_cac, "AllowanceCharge", sNamespace_cac);
                xmlParent.AppendChild(AllowanceCharge);

                XmlElement ChargeIndicator = xml.CreateElement(sPrefix_cbc, "ChargeIndicator", sNamespace_cbc);
                ChargeIndicator.InnerText = "false";
                AllowanceCharge.AppendChild(ChargeIndicator);

                XmlElement AllowanceChargeReason = xml.CreateElement(sPrefix_cbc, "AllowanceChargeReason", sNamespace_cbc);
                AllowanceChargeReason.InnerText = "Discount";
                AllowanceCharge.AppendChild(AllowanceChargeReason);

                XmlElement DiscountAmount = xml.CreateElement(sPrefix_cbc, "Amount", sNamespace_cbc);
                DiscountAmount.SetAttribute("currencyID", currency);
                // Amount is gross minus taxable: nIVDtlAmount 100.00 and nIVDtlTAmt 90.00 give
                // 10.00.
                DiscountAmount.InnerText = JALRABEXMath.Round(dtl.nIVDtlAmount - dtl.nIVDtlTAmt, 2).ToString("0.00");
                AllowanceCharge.AppendChild(DiscountAmount);
            }

            XmlElement Item = xml.CreateElement(sPrefix_cac, "Item", sNamespace_cac);
            xmlParent.AppendChild(Item);

            XmlElement ItemDesc = xml.CreateElement(sPrefix_cbc, "Name", sNamespace_cbc);
            // An empty description becomes "-" so Name is never written empty.
            if (dtl.sIVDtlDescription == "")
                ItemDesc.InnerText = "-";
            else
                ItemDesc.InnerText = dtl.sIVDtlDescription;
            Item.AppendChild(ItemDesc);

            XmlElement ClassifiedTaxCategory = xml.CreateElement(sPrefix_cac, "ClassifiedTaxCategory", sNamespace_cac);
            Item.AppendChild(ClassifiedTaxCategory);

            // The category ID is written even for an empty tax code, whatever getTaxPEPPOLCode
            // returns for it; only Percent depends on the code being non-empty.
            XmlElement xID = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xID.InnerText = JALRABEXUtility.getTaxPEPPOLCode(dtl.sTaxCode);
            ClassifiedTaxCategory.AppendChild(xID);

            if (dtl.sTaxCode != "")
            {
                XmlElement Percent = xml.CreateElement(sPrefix_cbc, "Percent", sNamespace_cbc);
                Percent.InnerText = JALRABEXUtility.getTaxPercent(dtl.sTaxCode).ToString();
                ClassifiedTaxCategory.AppendChild(Percent);
            }

            XmlElement TaxScheme = xml.CreateElement(sPrefix_cac, "TaxScheme", sNamespace_cac);
            ClassifiedTaxCategory.AppendChild(TaxScheme);

            XmlElement xID2 = xml.CreateElement(sPrefix_cbc, "ID", sNamespace_cbc);
            xID2.InnerText = "GST";
            TaxScheme.AppendChild(xID2);

            // PriceAmount is the unit price to two decimals, written after the Item element.
            XmlElement Price = xml.CreateElement(sPrefix_cac, "Price", sNamespace_cac);
            xmlParent.AppendChild(Price);

            XmlElement PriceAmount = xml.CreateElement(sPrefix_cbc, "PriceAmount", sNamespace_cbc);
            PriceAmount.SetAttribute("currencyID", currency);
            PriceAmount.InnerText = dtl.nIVDtlPrice.ToString("0.00");
            Price.AppendChild(PriceAmount);
        }
    }
}
