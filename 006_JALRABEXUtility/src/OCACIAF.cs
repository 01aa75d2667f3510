/*
 * Builds pipe-delimited text lines for a purchase or supply listing: a start marker, a header row,
 * data lines and an end line carrying totals and a count. isPurchase selects the "Purc" or "Supp"
 * wording and the column layout, and every line ends with a trailing pipe. The data line column
 * names match the aliases returned by getAP and getAR.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class OCACIAF
    {
        #region Get text string
        public static string getDataStart(bool isPurchase)
        {
            if (isPurchase)
                return "PurcDataStart|";
            else
                return "SuppDataStart|";
        }
            
        public static string getDataHeader(bool isPurchase)
        {
            if (isPurchase)
                return "SupplierName|SupplierUEN|InvoiceDate|InvoiceNo|PermitNo|LineNo|ProductDescription|PurchaseValueSGD|GSTValueSGD|TaxCode|FCYCode|PurchaseFCY|GSTFCY|";
            else
                return "CustomerName|CustomerUEN|InvoiceDate|InvoiceNo|LineNo|ProductDescription|SupplyValueSGD|GSTValueSGD|TaxCode|Country|FCYCode|SupplyFCY|GSTFCY|";
        }

        /// <summary>
        /// The invoice number comes from sInvoice rather than the row, and iLine supplies the line
        /// number. Pipes in the invoice and description become spaces so they cannot split fields;
        /// other fields are not pipe-escaped.
        /// </summary>
        public static string getDataLine(bool isPurchase, DataRow dr, string sInvoice, int iLine)
        {
            string sData;

            if (isPurchase)
            {
                sData = dr["SupplierName"] + "|";
                sData += dr["SupplierUEN"] + "|";
                sData += JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") + "|";
                sData += sInvoice.Replace("|", " ") + "|";
                sData += dr["PermitNo"] + "|";
                sData += iLine.ToString() + "|";
                sData += dr["ProductDescription"].ToString().Replace("|", " ") + "|";
                sData += dr["PurchaseValueSGD"] + "|";
                sData += dr["GSTValueSGD"] + "|";
                sData += dr["TaxCode"] + "|";
                sData += dr["FCYCode"] + "|";
                sData += dr["PurchaseFCY"] + "|";
                sData += dr["GSTFCY"] + "|";
            }
            else
            {
                sData = dr["CustomerName"] + "|";
                sData += dr["CustomerUEN"] + "|";
                sData += JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") + "|";
                sData += sInvoice.Replace("|", " ") + "|";
                sData += iLine.ToString() + "|";
                sData += dr["ProductDescription"].ToString().Replace("|", " ") + "|";
                sData += dr["SupplyValueSGD"] + "|";
                sData += dr["GSTValueSGD"] + "|";
                sData += dr["TaxCode"] + "|";
                sData += dr["Country"] + "|";
                sData += dr["FCYCode"] + "|";
                sData += dr["SupplyFCY"] + "|";
                sData += dr["GSTFCY"] + "|";
            }

            // Replaces any character outside the allowed set with "_", so "Café" becomes "Caf_".
            // Pipes, "-" in dates and "." in amounts survive.
            sData = System.Text.RegularExpressions.Regex.Replace(sData, "[^a-zA-Z0-9‘@#()\\-,./&+_| ]", "_");

            return sData;
        }

        /// <summary>
        /// Formats both totals with two decimals in the current culture; for example, 1234.5, 86.42
        /// and 3 give "PurcDataEnd|1234.50|86.42|3|".
        /// </summary>
        public static string getDataEnd(bool isPurchase, decimal nValueSGD, decimal nGSTValueSGD, int iCount)
        {
            if (isPurchase)
                return "PurcDataEnd|" + nValueSGD.ToString("0.00") + "|" + nGSTValueSGD.ToString("0.00") + "|" + iCount.ToString() + "|";
            else
                return "SuppDataEnd|" + nValueSGD.ToString("0.00") + "|" + nGSTValueSGD.ToString("0.00") + "|" + iCount.ToString() + "|";
        }
        #endregion
    }
}
