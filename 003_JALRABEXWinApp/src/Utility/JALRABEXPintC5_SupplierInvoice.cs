using System.Collections.Generic;
using System.Xml;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Common part of the supplier documents sent to IRAS through InvoiceNow (C5) in the PINT
    /// format, laid out as JALRABEXPintC5_SupplierCreditNote lays out a supplier credit note:
    /// the business partner is the supplier, the company (C5) the customer, and the document goes
    /// out as a UBL Invoice with the given type code.
    /// </summary>
    public class JALRABEXPintC5_SupplierDocument : JALRABEXPint
    {
        protected void write(string filename, string sTypeCode, string sRef, string uuid, string sDate, string sDueDate, string sCurrency,
                             string sBPCode, string sLocation, string sLocation2, string sTerms, string sPeppolData, List<PeppolLine> lines)
        {
            string sRemark, sHardcopyQR, sProjectName, sBuyerDocNum, sPaymentMethod;
            bool bSelfBilled;
            GetPeppolData(sPeppolData, out sRemark, out sHardcopyQR, out sProjectName, out sBuyerDocNum, out sPaymentMethod, out bSelfBilled);

            XmlDocument xml = new XmlDocument();
            XmlElement xmlRoot = SetDocument(xml, "IV");
            xml.AppendChild(xmlRoot);
            SetDocument(xml, xmlRoot, false, true);

            AddElement(xml, xmlRoot, "ID", sRef);
            AddElement(xml, xmlRoot, "UUID", uuid);
            AddElement(xml, xmlRoot, "IssueDate", JALRABEXConvert.ToDateTime(sDate).ToString("yyyy-MM-dd"));
            AddElement(xml, xmlRoot, "DueDate", JALRABEXConvert.ToDateTime(sDueDate).ToString("yyyy-MM-dd"));
            AddElement(xml, xmlRoot, "InvoiceTypeCode", sTypeCode);
            AddElement(xml, xmlRoot, "Note", sHardcopyQR);
            AddElement(xml, xmlRoot, "DocumentCurrencyCode", sCurrency);
            bool isForeign = sCurrency != CurrentAccess.sCompanyCurrency;
            if (isForeign) AddElement(xml, xmlRoot, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency);

            decimal nTAmt = 0, nTGst = 0, nTTotal = 0, nAAmt = 0, nAGst = 0, nATotal = 0;
            foreach (PeppolLine l in lines)
            {
                nTAmt += l.nTAmt; nTGst += l.nTGst; nTTotal += l.nTTotal;
                nAAmt += l.nAAmt; nAGst += l.nAGst; nATotal += l.nATotal;
            }
            if (isForeign) SetAdditionalDocumentReference(xml, xmlRoot, CurrentAccess.sCompanyCurrency, nAAmt, nATotal);

            SetAccountingSupplierParty(xml, AddElement(xml, xmlRoot, "AccountingSupplierParty"), sBPCode, sLocation, false);
            SetAccountingCustomerParty(xml, AddElement(xml, xmlRoot, "AccountingCustomerParty"), c);
            SetDelivery(xml, xmlRoot, sBPCode, sLocation2);
            SetPaymentTerms(xml, xmlRoot, sTerms);

            XmlElement xTaxTotal = AddElement(xml, xmlRoot, "TaxTotal");
            SetTaxTotal(xml, xTaxTotal, nTGst, sCurrency);
            PeppolLine.AddTaxSubtotals(xml, xTaxTotal, lines, JALRABEXUtility.getTaxNonPEPPOLCode, sCurrency);
            if (isForeign)
                AddElement(xml, AddElement(xml, xmlRoot, "TaxTotal"), "TaxAmount", nAGst.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);

            SetLegalMonetaryTotal(xml, AddElement(xml, xmlRoot, "LegalMonetaryTotal"), nTAmt, nTTotal, sCurrency);
            PeppolLine.AddLines(xml, xmlRoot, lines, "InvoiceLine", "InvoicedQuantity", s => JALRABEXUtility.getTaxC5Code(s, false), sCurrency);

            xml.Save(filename);
        }

        /// <summary>
        /// The UUID kept with the document's PEPPOL data, for the overloads that take none.
        /// </summary>
        protected string storedUUID(string sPeppolData)
        {
            string s1, s2, s3, s4, s5, sUUID;
            bool b;
            GetPeppolData(sPeppolData, out s1, out s2, out s3, out s4, out s5, out sUUID, out b);
            return sUUID;
        }
    }

    /// <summary>
    /// A received supplier invoice (SI) reported to IRAS through InvoiceNow (C5): type code 380,
    /// the supplier's reference as ID.
    /// </summary>
    public class JALRABEXPintC5_SupplierInvoice : JALRABEXPintC5_SupplierDocument
    {
        public JALRABEXPintC5_SupplierInvoice() : base()
        {
        }

        public JALRABEXPintC5_SupplierInvoice(Company company) : base()
        {
            c = company;
        }

        public void CreateXML(string filename, SI iv, List<SIDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            write(filename, "380", iv.sSIRef, uuid, iv.dtSIDate, iv.dtSIDueDate, iv.sCurrencyCode, iv.sBPCode, iv.sBPLocationCode, iv.sBPLocationCode2,
                  iv.sSITerms, iv.sPeppolData, PeppolLine.From(dtls));
        }

        /// <summary>
        /// Takes the UUID kept with the invoice's PEPPOL data.
        /// </summary>
        public void CreateXML(string filename, SI iv, List<SIDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL)
        {
            CreateXML(filename, iv, dtls, sSupplierPEPPOL, sCustomerPEPPOL, storedUUID(iv.sPeppolData));
        }
    }

    /// <summary>
    /// A received supplier debit note (CD) reported to IRAS through InvoiceNow (C5): an invoice
    /// with type code 383, as debit notes are sent (JALRABEXPint_DebitNote).
    /// </summary>
    public class JALRABEXPintC5_SupplierDebitNote : JALRABEXPintC5_SupplierDocument
    {
        public JALRABEXPintC5_SupplierDebitNote() : base()
        {
        }

        public JALRABEXPintC5_SupplierDebitNote(Company company) : base()
        {
            c = company;
        }

        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            write(filename, "383", iv.sCDRef, uuid, iv.dtCDDate, iv.dtCDDueDate, iv.sCurrencyCode, iv.sBPCode, iv.sBPLocationCode, iv.sBPLocationCode2,
                  iv.sCDTerms, iv.sPeppolData, PeppolLine.From(dtls));
        }
    }
}
