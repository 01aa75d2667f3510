/*
 * Converts credit notes between CD/CDDtl records and UBL CreditNote XML. CreateXML reads header
 * references from the XML held in sPeppolData, turns the details into PeppolLine objects, writes
 * the header and parties through NorsaVexPeppol, then sums the lines for the totals before
 * PeppolLine appends subtotals and lines. LoadXML checks type code, receiving endpoint, sending
 * partner and duplicates in that order, stopping with a message and false at the first failure,
 * then fills the CD header and appends one CDDtl per line. Both read CurrentAccess; CreateXML also
 * needs the Company given to the constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Credit notes in the PEPPOL BIS format (NorsaVexPeppol), the counterpart of
    /// JALRABEXPeppol_DebitNote: CreateXML writes a customer credit note (CD) as a UBL CreditNote
    /// (type code 381) from the company to the business partner; LoadXML reads a supplier's
    /// credit note received for the company into a CD and its lines.
    /// </summary>
    public class JALRABEXPeppol_CreditNote
    {
        /// <summary>
        /// Company written as AccountingSupplierParty by CreateXML; only the Company constructor
        /// sets it, so the parameterless one leaves it null.
        /// </summary>
        private Company c;

        public JALRABEXPeppol_CreditNote()
        {
        }

        public JALRABEXPeppol_CreditNote(Company company)
        {
            c = company;
        }

        /// <summary>
        /// Returns the text of the first direct child named sName under the first Peppol element.
        /// Null or malformed data, no Peppol element or no such child all yield "", so callers
        /// treat missing and empty alike.
        /// </summary>
        private static string peppolValue(string sPeppolData, string sName)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(sPeppolData);
                foreach (XmlNode node in xml.GetElementsByTagName("Peppol")[0].ChildNodes)
                    if (node.Name == sName) return node.InnerText;
            }
            catch { }
            return "";
        }

        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            // BuyerReference is written unconditionally, so an empty value becomes "-" instead of
            // an empty element.
            string sBuyerRef = peppolValue(iv.sPeppolData, "BuyerRef");
            if (sBuyerRef == "") sBuyerRef = "-";
            List<PeppolLine> lines = PeppolLine.From(dtls);

            XmlDocument xml = new XmlDocument();
            XmlElement root = NorsaVexPeppol.SetDocument(xml, "CN");
            xml.AppendChild(root);
            NorsaVexPeppol.SetDocument(xml, root, true, false);
            NorsaVexPeppol.AddElement(xml, root, "ID", iv.sCDNum);
            if (uuid != "") NorsaVexPeppol.AddElement(xml, root, "UUID", uuid);
            NorsaVexPeppol.AddElement(xml, root, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));
            NorsaVexPeppol.AddElement(xml, root, "CreditNoteTypeCode", "381");
            NorsaVexPeppol.AddElement(xml, root, "Note", peppolValue(iv.sPeppolData, "InvoiceNote"));
            NorsaVexPeppol.AddElement(xml, root, "DocumentCurrencyCode", iv.sCurrencyCode);
            NorsaVexPeppol.AddElement(xml, root, "BuyerReference", sBuyerRef);
            NorsaVexPeppol.SetOrderReference(xml, root, peppolValue(iv.sPeppolData, "OrderRef"));
            NorsaVexPeppol.SetBillingReference(xml, root, peppolValue(iv.sPeppolData, "BillingRef"));
            NorsaVexPeppol.SetAccountingSupplierParty(xml, NorsaVexPeppol.AddElement(xml, root, "AccountingSupplierParty"), c, sSupplierPEPPOL);
            NorsaVexPeppol.SetAccountingCustomerParty(xml, NorsaVexPeppol.AddElement(xml, root, "AccountingCustomerParty"), iv.sBPCode, iv.sBPLocationCode, sCustomerPEPPOL);
            NorsaVexPeppol.SetDelivery(xml, root, iv.sBPCode, iv.sBPLocationCode2);
            NorsaVexPeppol.SetPaymentTerms(xml, root, iv.sCDTerms);

            // Header totals sum the document-currency columns over every converted line; From
            // keeps remark lines, so their amounts count here while AddTaxSubtotals and AddLines
            // skip them.
            decimal nTAmt = 0, nTGst = 0, nTTotal = 0;
            foreach (PeppolLine l in lines)
            {
                nTAmt += l.nTAmt; nTGst += l.nTGst; nTTotal += l.nTTotal;
            }
            XmlElement taxTotal = NorsaVexPeppol.AddElement(xml, root, "TaxTotal");
            NorsaVexPeppol.SetTaxTotal(xml, taxTotal, nTGst, iv.sCurrencyCode);
            PeppolLine.AddTaxSubtotals(xml, taxTotal, lines, JALRABEXUtility.getTaxPEPPOLCode, iv.sCurrencyCode);
            NorsaVexPeppol.SetLegalMonetaryTotal(xml, NorsaVexPeppol.AddElement(xml, root, "LegalMonetaryTotal"), nTAmt, nTTotal, iv.sCurrencyCode);
            PeppolLine.AddLines(xml, root, lines, "CreditNoteLine", "CreditedQuantity", JALRABEXUtility.getTaxPEPPOLCode, iv.sCurrencyCode);

            xml.Save(filename);
        }

        /// <summary>
        /// Returns the first match's text. XmlNodeList's indexer gives null when nothing matches,
        /// so a missing element throws NullReferenceException; LoadXML wraps each call in try/catch
        /// to turn absence into a message or a default.
        /// </summary>
        private static string getInnerText(XmlNode node, string xPath, XmlNamespaceManager nsm)
        {
            return node.SelectNodes(xPath, nsm)[0].InnerText;
        }

        /// <summary>
        /// Reads a received credit note: it must be a CreditNote (381) addressed to the company's
        /// PEPPOL ID (sCompanyPEPPOL, "scheme:id") from a partner whose PEPPOL ID is on record, and
        /// not already entered as a supplier credit note. Each check that fails shows why and
        /// returns false. Lines take the imported item code; tax follows the company's GST
        /// registration as in JALRABEXPeppol_DebitNote.LoadXML.
        /// </summary>
        public bool LoadXML(CD cd, List<CDDtl> dtls, string sCompanyPEPPOL, string content)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, DTDs or external entities named in the received file are not
            // fetched during loading.
            xml.XmlResolver = null;
            xml.LoadXml(content);
            XmlNamespaceManager nsm = new XmlNamespaceManager(new NameTable());
            nsm.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsm.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            // Found by unprefixed name; if nothing matches, root is null and the first
            // getInnerText throws, which is reported as a missing type code.
            XmlNode root = xml.GetElementsByTagName("CreditNote")[0];

            try
            {
                if (getInnerText(root, "cbc:CreditNoteTypeCode", nsm) != "381")
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Credit Note Type Code");
                    return false;
                }
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Credit Note Type Code"); return false; }

            try
            {
                // sCompanyPEPPOL splits as scheme:id, e.g. 0195:SGUEN201912345A gives 0195 and
                // SGUEN201912345A, each compared case-insensitively. A value without a colon, or
                // an endpoint without schemeID, throws into the catch.
                string[] x = sCompanyPEPPOL.Split(':');
                XmlNode compNode = root.SelectNodes("cac:AccountingCustomerParty/cac:Party/cbc:EndpointID", nsm)[0];
                if (x[0].ToUpper() != compNode.Attributes["schemeID"].Value.ToUpper() || x[1].ToUpper() != compNode.InnerText.ToUpper())
                {
                    JALRABEXMessageBox.Show("Import Failed. Incorrect Company PEPPOL ID");
                    return false;
                }
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Customer Endpoint ID"); return false; }

            try
            {
                XmlNode bpNode = root.SelectNodes("cac:AccountingSupplierParty/cac:Party/cbc:EndpointID", nsm)[0];
                // The partner must have sBPInfoOthers, as nvarchar, exactly equal to
                // schemeID:endpoint within the current company; with several matches the first row
                // is taken.
                SqlCommand cmd = new SqlCommand("SELECT sBPCode FROM jalrabexBPInfo WHERE sCompanyCode = @Company AND CONVERT(nvarchar(max), sBPInfoOthers) = @PeppolId", CurrentAccess.cnPublic);
                cmd.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
                cmd.Parameters.AddWithValue("@PeppolId", bpNode.Attributes["schemeID"].Value + ":" + bpNode.InnerText);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                if (dt.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("Import Failed. Invalid Business Partner");
                    return false;
                }
                cd.sBPCode = dt.Rows[0]["sBPCode"] + "";
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Supplier Endpoint ID"); return false; }

            try
            {
                cd.sCDRef = getInnerText(root, "cbc:ID", nsm);
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Credit Note Number"); return false; }

            // Any non-void CD of this company and partner with the same reference and isCDDebit
            // and isCDCustomer both 0 blocks the import. This query sits outside any try, so a
            // database error reaches the caller.
            SqlCommand cmdDup = new SqlCommand("SELECT COUNT(*) FROM jalrabexCD WHERE sCompanyCode = @Company AND sBPCode = @BP AND sCDRef = @Ref AND isCDVoid = 0 AND isCDDebit = 0 AND isCDCustomer = 0", CurrentAccess.cnPublic);
            cmdDup.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
            cmdDup.Parameters.AddWithValue("@BP", cd.sBPCode);
            cmdDup.Parameters.AddWithValue("@Ref", cd.sCDRef);
            if (JALRABEXConvert.ToInt32(cmdDup.ExecuteScalar()) != 0)
            {
                JALRABEXMessageBox.Show("Import Failed. Credit Note had already been imported");
                return false;
            }

            try
            {
                cd.dtCDDate = getInnerText(root, "cbc:IssueDate", nsm);
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Credit Note Date"); return false; }
            try
            {
                cd.sCurrencyCode = getInnerText(root, "cbc:DocumentCurrencyCode", nsm);
                // The rate is 1 for every currency, which is why the A columns below are plain
                // copies of the T columns.
                cd.nCDExchange = decimal.One;
            }
            catch { JALRABEXMessageBox.Show("Import Failed. Missing Currency"); return false; }
            try
            {
                cd.sDocuRef1 = getInnerText(root, "cbc:BuyerReference", nsm);
            }
            catch { }

            // Matched by qualified name, so only lines written with the literal cac prefix are
            // read.
            foreach (XmlNode node in xml.GetElementsByTagName("cac:CreditNoteLine"))
            {
                CDDtl dtl = new CDDtl(CurrentAccess.cnPublic);
                // Each field is optional: a missing element leaves the CDDtl's initial value and
                // the line is still added.
                try { dtl.sCDDtlSN = getInnerText(node, "cbc:ID", nsm); } catch { }
                try { dtl.sCDDtlDescription = getInnerText(node, "cac:Item/cbc:Name", nsm); } catch { }
                dtl.sItemCode = NorsaVexPeppol.getItemCode();
                try { dtl.nCDDtlQty = JALRABEXConvert.ToDecimal(getInnerText(node, "cbc:CreditedQuantity", nsm)); } catch { }
                try { dtl.nCDDtlPrice = JALRABEXConvert.ToDecimal(getInnerText(node, "cac:Price/cbc:PriceAmount", nsm)); } catch { }
                // Amount is recomputed from quantity and price to 2 places, e.g. 3 × 0.333 = 0.999
                // gives 1.00, while TAmt takes the sender's LineExtensionAmount, so the two can
                // differ.
                dtl.nCDDtlAmount = JALRABEXMath.Round(dtl.nCDDtlQty * dtl.nCDDtlPrice, 2);
                try { dtl.nCDDtlTAmt = JALRABEXConvert.ToDecimal(getInnerText(node, "cbc:LineExtensionAmount", nsm)); } catch { }
                try
                {
                    // Percent is read first; if it is missing the catch skips the whole tax step,
                    // leaving sTaxCode unset and GST at its initial value.
                    decimal taxPercent = JALRABEXConvert.ToDecimal(getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:Percent", nsm));
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        // The category ID maps to a local tax code and GST is recomputed, e.g.
                        // TAmt 100.00 at 9 gives 9.00. An unmapped ID stops the import, while
                        // lines already added stay in dtls.
                        string sTaxCode = JALRABEXUtility.getTaCodeFromPeppol(getInnerText(node, "cac:Item/cac:ClassifiedTaxCategory/cbc:ID", nsm));
                        if (sTaxCode == "")
                        {
                            JALRABEXMessageBox.Show("Import Failed. Invalid Tax ID");
                            return false;
                        }
                        dtl.sTaxCode = sTaxCode;
                        dtl.nCDDtlTGst = JALRABEXMath.Round(dtl.nCDDtlTAmt * taxPercent / 100, 2);
                    }
                    else
                    {
                        // Without GST registration the tax is folded into the amount: 100.00 at 9
                        // becomes 100.00 + 9.00 = 109.00, with GST 0.
                        dtl.nCDDtlTAmt = dtl.nCDDtlTAmt + JALRABEXMath.Round(dtl.nCDDtlTAmt * taxPercent / 100, 2);
                        dtl.nCDDtlTGst = 0;
                    }
                }
                catch { }
                // Total is amount plus GST; the L columns are filled only for a registered company
                // and otherwise keep their initial values.
                dtl.nCDDtlTTotal = dtl.nCDDtlTAmt + dtl.nCDDtlTGst;
                dtl.nCDDtlAAmt = dtl.nCDDtlTAmt;
                dtl.nCDDtlAGst = dtl.nCDDtlTGst;
                dtl.nCDDtlATotal = dtl.nCDDtlAAmt + dtl.nCDDtlAGst;
                if (CurrentAccess.isCompanyGstRegistered)
                {
                    dtl.nCDDtlLAmt = dtl.nCDDtlTAmt;
                    dtl.nCDDtlLGst = dtl.nCDDtlTGst;
                    dtl.nCDDtlLTotal = dtl.nCDDtlLAmt + dtl.nCDDtlLGst;
                }
                dtls.Add(dtl);
            }
            return true;
        }
    }
}
