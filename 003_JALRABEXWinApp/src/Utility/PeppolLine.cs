/*
 * Flattens CD or SI detail lines into PeppolLine objects and writes the UBL tax subtotal and line
 * elements for a list of them. From copies each detail field for field, remark lines included;
 * AddTaxSubtotals groups non-remark, tax-coded lines by the category a caller-supplied mapper
 * returns, and AddLines writes one line element per non-remark line. The mapper is a parameter,
 * and the shown callers pass PEPPOL, non-PEPPOL and C5 mappers. Amount elements carry the given
 * currency as currencyID.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    /// <summary>
    /// One line of a credit note, debit note or supplier invoice as the UBL builders written for
    /// WinApp (JALRABEXPint_CreditNote, JALRABEXPeppol_CreditNote, JALRABEXPintC5_SupplierInvoice,
    /// JALRABEXPintC5_SupplierDebitNote) need it, with the line and tax elements they share.
    /// T amounts are in the document currency, A amounts in the company currency.
    /// </summary>
    public class PeppolLine
    {
        public string sItemCode, sDescription, sTaxCode;
        /// <summary>
        /// nAmount is quantity × price before discount and nTAmt the taxable amount; AddLines
        /// compares the two to find a discount.
        /// </summary>
        public decimal nQty, nPrice, nAmount, nTAmt, nTGst, nTTotal, nAAmt, nAGst, nATotal;

        /// <summary>
        /// Same cac/cbc namespace URIs that LoadXML binds, so the written elements are read back by
        /// those XPaths.
        /// </summary>
        private const string sPrefix_cac = "cac";
        private const string sPrefix_cbc = "cbc";
        private const string sNamespace_cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private const string sNamespace_cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        /// <summary>
        /// Keeps every line in order with no filtering; an empty list gives an empty list.
        /// </summary>
        public static List<PeppolLine> From(List<CDDtl> dtls)
        {
            List<PeppolLine> lst = new List<PeppolLine>();
            foreach (CDDtl d in dtls)
                lst.Add(new PeppolLine
                {
                    sItemCode = d.sItemCode, sDescription = d.sCDDtlDescription, sTaxCode = d.sTaxCode, nQty = d.nCDDtlQty, nPrice = d.nCDDtlPrice,
                    nAmount = d.nCDDtlAmount, nTAmt = d.nCDDtlTAmt, nTGst = d.nCDDtlTGst, nTTotal = d.nCDDtlTTotal,
                    nAAmt = d.nCDDtlAAmt, nAGst = d.nCDDtlAGst, nATotal = d.nCDDtlATotal
                });
            return lst;
        }

        public static List<PeppolLine> From(List<SIDtl> dtls)
        {
            List<PeppolLine> lst = new List<PeppolLine>();
            foreach (SIDtl d in dtls)
                lst.Add(new PeppolLine
                {
                    sItemCode = d.sItemCode, sDescription = d.sSIDtlDescription, sTaxCode = d.sTaxCode, nQty = d.nSIDtlQty, nPrice = d.nSIDtlPrice,
                    nAmount = d.nSIDtlAmount, nTAmt = d.nSIDtlTAmt, nTGst = d.nSIDtlTGst, nTTotal = d.nSIDtlTTotal,
                    nAAmt = d.nSIDtlAAmt, nAGst = d.nSIDtlAGst, nATotal = d.nSIDtlATotal
                });
            return lst;
        }

        /// <summary>
        /// Creates a namespaced element with the given prefix and returns it so nested elements can
        /// be chained; currencyID and text are set only when their arguments are non-null.
        /// </summary>
        private static XmlElement add(XmlDocument xml, XmlElement parent, string prefix, string ns, string name, string value = null, string currency = null)
        {
            XmlElement xe = xml.CreateElement(prefix, name, ns);
            if (currency != null) xe.SetAttribute("currencyID", currency);
            if (value != null) xe.InnerText = value;
            parent.AppendChild(xe);
            return xe;
        }

        /// <summary>
        /// One TaxSubtotal per tax category (getCategory of the line's tax code) over the lines
        /// that are not remarks and have a tax code; the percent is the first line's.
        /// </summary>
        public static void AddTaxSubtotals(XmlDocument xml, XmlElement xeTaxTotal, List<PeppolLine> lines, Func<string, string> getCategory, string currency)
        {
            List<TaxTotalObject> lst = new List<TaxTotalObject>();
            foreach (PeppolLine l in lines)
            {
                // Lines with an empty tax code are left out of every subtotal, though AddLines
                // still writes them.
                if (JALRABEXUtility.isItemRemark(l.sItemCode) || l.sTaxCode == "") continue;
                string sCategory = getCategory(l.sTaxCode);
                // Grouping is by mapped category, and the percent comes from the first line in
                // each group. For example, lines of 100.00/9.00 and 50.00/4.50 in one category
                // give one subtotal of 150.00 and 13.50.
                TaxTotalObject tto = lst.Find(t => t.PeppolTaxCode == sCategory);
                if (tto == null)
                {
                    tto = new TaxTotalObject();
                    tto.PeppolTaxCode = sCategory;
                    tto.TaxPercent = JALRABEXUtility.getTaxPercent(l.sTaxCode);
                    lst.Add(tto);
                }
                tto.TaxableAmount += l.nTAmt;
                tto.TaxAmount += l.nTGst;
            }
            foreach (TaxTotalObject tto in lst)
            {
                XmlElement xeSub = add(xml, xeTaxTotal, sPrefix_cac, sNamespace_cac, "TaxSubtotal");
                add(xml, xeSub, sPrefix_cbc, sNamespace_cbc, "TaxableAmount", tto.TaxableAmount.ToString("0.00"), currency);
                add(xml, xeSub, sPrefix_cbc, sNamespace_cbc, "TaxAmount", tto.TaxAmount.ToString("0.00"), currency);
                XmlElement xeCategory = add(xml, xeSub, sPrefix_cac, sNamespace_cac, "TaxCategory");
                add(xml, xeCategory, sPrefix_cbc, sNamespace_cbc, "ID", tto.PeppolTaxCode);
                add(xml, xeCategory, sPrefix_cbc, sNamespace_cbc, "Percent", tto.TaxPercent.ToString());
                add(xml, add(xml, xeCategory, sPrefix_cac, sNamespace_cac, "TaxScheme"), sPrefix_cbc, sNamespace_cbc, "ID", "GST");
            }
        }

        /// <summary>
        /// The lines that are not remarks, numbered from 1, as sLine elements (InvoiceLine or
        /// CreditNoteLine) with their quantity element (InvoicedQuantity or CreditedQuantity); a
        /// taxable amount below the gross amount becomes a discount allowance.
        /// </summary>
        public static void AddLines(XmlDocument xml, XmlElement root, List<PeppolLine> lines, string sLine, string sQuantity, Func<string, string> getCategory, string currency)
        {
            // The counter advances only for written lines, so IDs stay consecutive: item, remark,
            // item gives IDs 1 and 2.
            int id = 1;
            foreach (PeppolLine l in lines)
            {
                if (JALRABEXUtility.isItemRemark(l.sItemCode)) continue;
                XmlElement xeLine = add(xml, root, sPrefix_cac, sNamespace_cac, sLine);
                add(xml, xeLine, sPrefix_cbc, sNamespace_cbc, "ID", (id++).ToString());
                add(xml, xeLine, sPrefix_cbc, sNamespace_cbc, sQuantity, l.nQty.ToString()).SetAttribute("unitCode", "C62");
                add(xml, xeLine, sPrefix_cbc, sNamespace_cbc, "LineExtensionAmount", l.nTAmt.ToString("0.00"), currency);
                // Any nonzero rounded difference adds an allowance of nAmount − nTAmt, e.g. 100.00
                // against 90.00 gives 10.00; a taxable amount above nAmount also takes this branch
                // and writes a negative amount.
                if (JALRABEXMath.Round(l.nTAmt - l.nAmount, 2) != 0)
                {
                    XmlElement xeCharge = add(xml, xeLine, sPrefix_cac, sNamespace_cac, "AllowanceCharge");
                    add(xml, xeCharge, sPrefix_cbc, sNamespace_cbc, "ChargeIndicator", "false");
                    add(xml, xeCharge, sPrefix_cbc, sNamespace_cbc, "AllowanceChargeReason", "Discount");
                    add(xml, xeCharge, sPrefix_cbc, sNamespace_cbc, "Amount", JALRABEXMath.Round(l.nAmount - l.nTAmt, 2).ToString("0.00"), currency);
                }
                XmlElement xeItem = add(xml, xeLine, sPrefix_cac, sNamespace_cac, "Item");
                // An empty description is written as "-" so Name is never empty.
                add(xml, xeItem, sPrefix_cbc, sNamespace_cbc, "Name", l.sDescription == "" ? "-" : l.sDescription);
                XmlElement xeCategory = add(xml, xeItem, sPrefix_cac, sNamespace_cac, "ClassifiedTaxCategory");
                add(xml, xeCategory, sPrefix_cbc, sNamespace_cbc, "ID", getCategory(l.sTaxCode));
                // The category ID is always written, even for an empty tax code, but Percent only
                // when there is a tax code.
                if (l.sTaxCode != "") add(xml, xeCategory, sPrefix_cbc, sNamespace_cbc, "Percent", JALRABEXUtility.getTaxPercent(l.sTaxCode).ToString());
                add(xml, add(xml, xeCategory, sPrefix_cac, sNamespace_cac, "TaxScheme"), sPrefix_cbc, sNamespace_cbc, "ID", "GST");
                add(xml, add(xml, xeLine, sPrefix_cac, sNamespace_cac, "Price"), sPrefix_cbc, sNamespace_cbc, "PriceAmount", l.nPrice.ToString("0.00"), currency);
            }
        }
    }
}
