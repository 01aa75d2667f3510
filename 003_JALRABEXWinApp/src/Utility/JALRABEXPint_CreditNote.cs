/*
 * Builds a PINT CreditNote XML file from a CD header and its detail lines, then saves it to the
 * given path. CreateXML reads the buyer reference, note, order reference and billing reference
 * from the document's PEPPOL data and turns the details into PeppolLine items. It sums those lines
 * once and reuses the totals for the currency reference, the tax totals and the monetary total.
 * The supplier party is read from the field c, which the Company constructor sets.
 */
using System.Collections.Generic;
using System.Xml;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// A customer credit note (CD) sent over PEPPOL in the PINT format, laid out as
    /// JALRABEXPint_DebitNote lays out a debit note: the company is the supplier and the business
    /// partner the customer, each under its PEPPOL ID, but the document is a UBL CreditNote (type
    /// code 381) with CreditNoteLine elements. A UUID is written when one is given.
    /// </summary>
    public class JALRABEXPint_CreditNote : JALRABEXPint
    {
        public JALRABEXPint_CreditNote()
        {
        }

        public JALRABEXPint_CreditNote(Company company)
        {
            c = company;
        }

        public void CreateXML(string filename, CD iv, List<CDDtl> dtls, string sSupplierPEPPOL, string sCustomerPEPPOL, string uuid)
        {
            string sBuyRef, sNote, sOrderRef, sBillingRef, sParty;
            GetPeppolData(iv.sPeppolData, out sBuyRef, out sNote, out sOrderRef, out sBillingRef, out sParty);
            // An empty buyer reference becomes "-", so BuyerReference is never written empty.
            if (sBuyRef == "") sBuyRef = "-";
            List<PeppolLine> lines = PeppolLine.From(dtls);

            XmlDocument xml = new XmlDocument();
            XmlElement root = SetDocument(xml, "CN");
            xml.AppendChild(root);
            SetDocument(xml, root, true, false);

            AddElement(xml, root, "ID", iv.sCDNum);
            if (uuid != "") AddElement(xml, root, "UUID", uuid);
            AddElement(xml, root, "IssueDate", JALRABEXConvert.ToDateTime(iv.dtCDDate).ToString("yyyy-MM-dd"));
            AddElement(xml, root, "CreditNoteTypeCode", "381");
            AddElement(xml, root, "Note", sNote);
            AddElement(xml, root, "DocumentCurrencyCode", iv.sCurrencyCode);
            // For example, a USD credit note in a company whose currency is SGD gets a
            // TaxCurrencyCode of SGD, an additional reference carrying the company-currency
            // amounts, and a second TaxTotal.
            bool isForeign = iv.sCurrencyCode != CurrentAccess.sCompanyCurrency;
            if (isForeign) AddElement(xml, root, "TaxCurrencyCode", CurrentAccess.sCompanyCurrency);
            AddElement(xml, root, "BuyerReference", sBuyRef);
            SetOrderReference(xml, root, sOrderRef);
            SetBillingReference(xml, root, sBillingRef);

            SetAttachment(xml, root, "frmCN", iv.sCDNum, iv.sCompanyCode);

            decimal nTAmt = 0, nTGst = 0, nTTotal = 0, nAAmt = 0, nAGst = 0, nATotal = 0;
            // The nT totals are used for the document-currency elements, and the nA totals only
            // for the company-currency ones. For example, two lines with nTGst 7 and 9 give a
            // TaxAmount of 16.
            foreach (PeppolLine l in lines)
            {
                nTAmt += l.nTAmt; nTGst += l.nTGst; nTTotal += l.nTTotal;
                nAAmt += l.nAAmt; nAGst += l.nAGst; nATotal += l.nATotal;
            }
            if (isForeign) SetAdditionalDocumentReference(xml, root, CurrentAccess.sCompanyCurrency, nAAmt, nATotal);

            SetAccountingSupplierParty(xml, AddElement(xml, root, "AccountingSupplierParty"), c, sSupplierPEPPOL);
            SetAccountingCustomerParty(xml, AddElement(xml, root, "AccountingCustomerParty"), iv.sBPCode, iv.sBPLocationCode, sCustomerPEPPOL);
            SetDelivery(xml, root, iv.sBPCode, iv.sBPLocationCode2);
            SetPaymentTerms(xml, root, iv.sCDTerms);

            XmlElement taxTotal = AddElement(xml, root, "TaxTotal");
            SetTaxTotal(xml, taxTotal, nTGst, iv.sCurrencyCode);
            // The subtotals and the lines (312) both map tax codes through getTaxPEPPOLCode, so
            // their categories match.
            PeppolLine.AddTaxSubtotals(xml, taxTotal, lines, JALRABEXUtility.getTaxPEPPOLCode, iv.sCurrencyCode);
            if (isForeign)
                AddElement(xml, AddElement(xml, root, "TaxTotal"), "TaxAmount", nAGst.ToString(), "currencyID", CurrentAccess.sCompanyCurrency);

            SetLegalMonetaryTotal(xml, AddElement(xml, root, "LegalMonetaryTotal"), nTAmt, nTTotal, iv.sCurrencyCode);
            PeppolLine.AddLines(xml, root, lines, "CreditNoteLine", "CreditedQuantity", JALRABEXUtility.getTaxPEPPOLCode, iv.sCurrencyCode);

            xml.Save(filename);
        }
    }
}
