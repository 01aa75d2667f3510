/*
 * Holds a document's decimal amounts and writes them, formatted, into a caller-supplied list of
 * "Key=Value" strings. Callers set amounts through the properties and then call one
 * addAmountToParamater overload, which reads the amounts and also overwrites Discount. The
 * constructor captures two number formats from CurrentAccess: sAFormat for the company currency
 * and sLFormat for the company GST currency. The A-prefixed and L-prefixed amounts are formatted
 * with these. In the two currency overloads, the remaining amounts use a format derived from the
 * currency argument. Amount-in-words entries come from JALRABEXConvert.ConvertNumberToWords, using
 * fraction unit words looked up for that currency.
 */
using System.Collections.Generic;

namespace JALRABEX.Utility
{
    public class JALRABEXAmount
    {
        #region private variable

        //General
        private decimal nNet;
        /// <summary>
        /// Both currency overloads of addAmountToParamater overwrite this with nNet - nSubtotal, so
        /// a value set through the Discount property is not the one that gets written.
        /// </summary>
        private decimal nDiscount;
        private decimal nSubtotal;
        private decimal nGst;
        private decimal nTotal;
        private decimal nASubtotal;
        private decimal nAGst;
        private decimal nATotal;
        private decimal nLSubtotal;
        private decimal nLGst;
        private decimal nLTotal;
        private decimal nDebit;
        private decimal nCredit;
        private decimal nQty;
        private decimal nTradeTotal;
        private decimal nMiscSubtotal;
        private decimal nMiscGst;
        private decimal nMiscTotal;
        private decimal nBankTotal;

        //General
        private string sAFormat;
        /// <summary>
        /// Both formats are fixed when the instance is built, so a later change to the
        /// CurrentAccess currencies does not affect an existing instance.
        /// </summary>
        private string sLFormat;

        #endregion


        #region public constructor

        /// <summary>
        /// nNet, nASubtotal, nAGst, nATotal and nQty are not assigned here, but as decimal fields
        /// they also start at 0. The formats reflect whatever company currencies CurrentAccess
        /// holds at the moment of construction.
        /// </summary>
        public JALRABEXAmount()
        {
            nDebit = 0;
            nCredit = 0;
            nDiscount = 0;
            nSubtotal = 0;
            nGst = 0;
            nTotal = 0;
            nLSubtotal = 0;
            nLGst = 0;
            nLTotal = 0;
            nTradeTotal = 0;
            nMiscSubtotal = 0;
            nMiscGst = 0;
            nMiscTotal = 0;
            nBankTotal = 0;
            sAFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            sLFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);
        }

        #endregion


        #region public property


        public decimal Debit
        {
            get { return nDebit; }
            set { nDebit = value; }
        }
        public decimal Credit
        {
            get { return nCredit; }
            set { nCredit = value; }
        }
        public decimal Net
        {
            get { return nNet; }
            set { nNet = value; }
        }
        public decimal Discount
        {
            get { return nDiscount; }
            set { nDiscount = value; }
        }
        public decimal Subtotal
        {
            get { return nSubtotal; }
            set { nSubtotal = value; }
        }
        public decimal Gst
        {
            get { return nGst; }
            set { nGst = value; }
        }
        public decimal Total
        {
            get { return nTotal; }
            set { nTotal = value; }
        }
        public decimal ASubtotal
        {
            get { return nASubtotal; }
            set { nASubtotal = value; }
        }
        public decimal AGst
        {
            get { return nAGst; }
            set { nAGst = value; }
        }
        public decimal ATotal
        {
            get { return nATotal; }
            set { nATotal = value; }
        }
        public decimal LSubtotal
        {
            get { return nLSubtotal; }
            set { nLSubtotal = value; }
        }
        public decimal LGst
        {
            get { return nLGst; }
            set { nLGst = value; }
        }
        public decimal LTotal
        {
            get { return nLTotal; }
            set { nLTotal = value; }
        }
        public decimal Qty
        {
            get { return nQty; }
            set { nQty = value; }
        }
        public decimal TradeTotal
        {
            get { return nTradeTotal; }
            set { nTradeTotal = value; }
        }
        public decimal MiscSubtotal
        {
            get { return nMiscSubtotal; }
            set { nMiscSubtotal = value; }
        }

        public decimal MiscGst
        {
            get { return nMiscGst; }
            set { nMiscGst = value; }
        }
        public decimal MiscTotal
        {
            get { return nMiscTotal; }
            set { nMiscTotal = value; }
        }
        public decimal BankTotal
        {
            get { return nBankTotal; }
            set { nBankTotal = value; }
        }

        #endregion


        #region public method


        /// <summary>
        /// Emits only the debit and credit entries, both with the company-currency format. sList
        /// must be non-null, and entries are appended after whatever it already holds.
        /// </summary>
        public void addAmountToParamater(List<string> sList)
        {
            sList.Add("AmtDebit=" + nDebit.ToString(sAFormat));
            sList.Add("AmtCredit=" + nCredit.ToString(sAFormat));
        }

        public void addAmountToParamater(List<string> sList, string sCurrency)
        {
            // Example: Net 100.00 and Subtotal 92.50 give Discount 7.50. A Subtotal above Net
            // gives a negative discount.
            nDiscount = nNet - nSubtotal;

            // This format applies to net, discount, subtotal, GST, total and the trade, misc and
            // bank amounts. The A and L amounts keep the formats fixed in the constructor.
            string sFormat = JALRABEXUtility.getDecimalFormat(sCurrency, true);

            sList.Add("AmtNet=" + nNet.ToString(sFormat));
            sList.Add("AmtDiscount=" + nDiscount.ToString(sFormat));
            sList.Add("AmtSubtotal=" + nSubtotal.ToString(sFormat));
            sList.Add("AmtGst=" + nGst.ToString(sFormat));
            sList.Add("AmtTotal=" + nTotal.ToString(sFormat));
            sList.Add("AmtASubtotal=" + nASubtotal.ToString(sAFormat));
            sList.Add("AmtAGst=" + nAGst.ToString(sAFormat));
            sList.Add("AmtATotal=" + nATotal.ToString(sAFormat));
            sList.Add("AmtLSubtotal=" + nLSubtotal.ToString(sLFormat));
            sList.Add("AmtLGst=" + nLGst.ToString(sLFormat));
            sList.Add("AmtLTotal=" + nLTotal.ToString(sLFormat));

            // Quantity is concatenated with decimal's default ToString, so it has no digit
            // grouping and keeps the value's own scale; 3.50 stays "3.50".
            sList.Add("QtyTotal=" + nQty);
            sList.Add("AmtTradeTotal=" + nTradeTotal.ToString(sFormat));
            sList.Add("AmtMiscSubtotal=" + nMiscSubtotal.ToString(sFormat));
            sList.Add("AmtMiscGst=" + nMiscGst.ToString(sFormat));
            sList.Add("AmtMiscTotal=" + nMiscTotal.ToString(sFormat));
            sList.Add("AmtBankTotal=" + nBankTotal.ToString(sFormat));

            string sCent = "";
            string sCents = "";
            // Fills the singular and plural unit words for the fraction part. ConvertNumberToWords
            // uses sCent when the fraction is exactly one hundredth and sCents for any other
            // nonzero fraction.
            JALRABEXUtility.getCurrencyCent(sCurrency, out sCent, out sCents);
            sList.Add("AmtSubText=" + JALRABEXConvert.ConvertNumberToWords(nSubtotal, sCent, sCents));
            sList.Add("AmtText=" + JALRABEXConvert.ConvertNumberToWords(nTotal, sCent, sCents));
        }

        /// <summary>
        /// Emits the same entries as the currency overload, plus deposit and outstanding amounts
        /// and the outstanding amount in words. It leaves out the trade, misc and bank entries.
        /// </summary>
        public void addAmountToParamater(List<string> sList, string sCurrency, decimal nDeposit)
        {
            nDiscount = nNet - nSubtotal;

            string sFormat = JALRABEXUtility.getDecimalFormat(sCurrency, true);

            sList.Add("AmtNet=" + nNet.ToString(sFormat));
            sList.Add("AmtDiscount=" + nDiscount.ToString(sFormat));
            sList.Add("AmtSubtotal=" + nSubtotal.ToString(sFormat));
            sList.Add("AmtGst=" + nGst.ToString(sFormat));
            sList.Add("AmtTotal=" + nTotal.ToString(sFormat));
            sList.Add("AmtASubtotal=" + nASubtotal.ToString(sAFormat));
            sList.Add("AmtAGst=" + nAGst.ToString(sAFormat));
            sList.Add("AmtATotal=" + nATotal.ToString(sAFormat));
            sList.Add("AmtLSubtotal=" + nLSubtotal.ToString(sLFormat));
            sList.Add("AmtLGst=" + nLGst.ToString(sLFormat));
            sList.Add("AmtLTotal=" + nLTotal.ToString(sLFormat));
            sList.Add("AmtDeposit=" + nDeposit.ToString(sFormat));
            // Example: Total 500.00 with a deposit of 200.00 gives 300.00. A deposit above the
            // total gives a negative value, whose words start with "Negative".
            decimal nOutstand = nTotal - nDeposit;
            sList.Add("AmtOutstand=" + nOutstand.ToString(sFormat));

            // Here the quantity is grouped and shows up to six decimals with trailing zeros
            // dropped; 1234.5 becomes "1,234.5".
            sList.Add("QtyTotal=" + nQty.ToString("#,##0.######"));

            string sCent = "";
            string sCents = "";
            JALRABEXUtility.getCurrencyCent(sCurrency, out sCent, out sCents);
            sList.Add("AmtSubText=" + JALRABEXConvert.ConvertNumberToWords(nSubtotal, sCent, sCents));
            sList.Add("AmtText=" + JALRABEXConvert.ConvertNumberToWords(nTotal, sCent, sCents));
            sList.Add("AmtOutstandText=" + JALRABEXConvert.ConvertNumberToWords(nOutstand, sCent, sCents));
        }

        #endregion
    }
}
