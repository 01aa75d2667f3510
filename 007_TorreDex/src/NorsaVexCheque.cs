/*
 * Collects cheque entries. NorsaVexCheque turns each call to Add into a DataTable row, with the
 * amount spelled out in words for its currency, and into a NorsaVexChequeDetail object. The detail
 * class is a plain property holder. Its field defaults (current time, a long repeated payee text,
 * 88888888.88, remark text and all flags true) apply only when it is built with the parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;


namespace TorreDex
{
    /// <summary>
    /// Keeps cheque entries twice: as rows in dt for binding and as NorsaVexChequeDetail objects in
    /// cheques.
    /// </summary>
    public class NorsaVexCheque
    {
        /// <summary>
        /// Columns use the "Name|Type" form read by NorsaVexDataTable.Create. Add fills only Date
        /// through Bearer, so Payee1–3 and AmountWord1–3 stay DBNull in rows it creates.
        /// </summary>
        DataTable dt = NorsaVexDataTable.Create("Date|DateTime", "Payee|String", "Amount|Decimal", "AmountWord|String", "Remark|String", "ACPayee|Boolean", "Bearer|Boolean", "Payee1|String", "Payee2|String", "Payee3|String", "AmountWord1|String", "AmountWord2|String", "AmountWord3|String");
        List<NorsaVexChequeDetail> cheques = new List<NorsaVexChequeDetail>();

        /// <summary>
        /// A default NorsaVexCurrency supplies the name, cent labels and decimal places used when
        /// Add spells the amount in words.
        /// </summary>
        NorsaVexCurrency currency = new NorsaVexCurrency();
        
        public NorsaVexCheque()
        {
        }

        public NorsaVexCheque(NorsaVexCurrency curr)
        {
            // curr replaces the default currency. A null here makes Add throw a
            // NullReferenceException when the amount is spelled out.
            this.currency = curr;
        }

        public void AddDefault()
        {

        }

        public void Add(DateTime date, string payee, decimal amount, string remark, bool acpayee, bool bearer, bool displaydate)
        {
            // Rows.Add() with no arguments creates the row, appends it to dt and returns it, so
            // the assignments below edit a row that is already in the table.
            DataRow dr = dt.Rows.Add();
            dr["Date"] = date;
            dr["Payee"] = payee;
            dr["Amount"] = amount;
            // For example, 1234.5 with the default currency becomes "Singapore Dollars One
            // Thousand Two Hundred Thirty Four And Cents Fifty Only".
            dr["AmountWord"] = NorsaVexConvert.ConvertAmountToWords(amount, currency);
            dr["Remark"] = remark;
            dr["ACPayee"] = acpayee;
            dr["Bearer"] = bearer;

            // displaydate reaches only the detail object, because dt has no column for it.
            cheques.Add(new NorsaVexChequeDetail(date, payee, amount, remark, acpayee, bearer, displaydate));
        }
    }

    public class NorsaVexChequeDetail
    {
        private DateTime dtChequeDate = DateTime.Now;
        private string sChequePayee = "Payee Name Payee Name Payee Name Payee Name Payee Name Payee Name Payee Name";
        private decimal nChequeAmount = 88888888.88M;
        private string sChequeRemark = "Remark";
        public bool isACPayee = true;
        private bool isBearer = true;
        private bool isDisplayDate = true;

        public DateTime ChequeDate
        {
            get { return dtChequeDate; }
            set { dtChequeDate = value; }
        }

        public string ChequePayee
        {
            get { return sChequePayee; }
            set { sChequePayee = value; }
        }

        public decimal ChequeAmount
        {
            get { return nChequeAmount; }
            set { nChequeAmount = value; }
        }

        public string ChequeRemark
        {
            get { return sChequeRemark; }
            set { sChequeRemark = value; }
        }

        public bool ACPayee
        {
            get { return isACPayee; }
            set { isACPayee = value; }
        }

        public bool Bearer
        {
            get { return isBearer; }
            set { isBearer = value; }
        }

        public bool DisplayDate
        {
            get { return isDisplayDate; }
            set { isDisplayDate = value; }
        }

        public NorsaVexChequeDetail()
        {

        }

        public NorsaVexChequeDetail(DateTime date, string payee, decimal amount, string remark, bool acpayee, bool bearer, bool displaydate)
        {
            dtChequeDate = date;
            sChequePayee = payee;
            nChequeAmount = amount;
            sChequeRemark = remark;
            isACPayee = acpayee;
            isBearer = bearer;
            isDisplayDate = displaydate;
        }
    }

}
