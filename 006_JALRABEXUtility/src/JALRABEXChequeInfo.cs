/*
 * Carries the details of one cheque in a single object: its date, payee, amount, currency, remark,
 * and two flags for account-payee and bearer. The constructor fills every field at once, and each
 * property then reads or replaces one field with no checks.
 */
using System;

namespace JALRABEX.Utility
{
    public class JALRABEXChequeInfo
    {
        #region EventArg Variable
        //date, payee, amount, isACPayee, remark
        DateTime dtDate;
        string sPayee;
        decimal nAmount;
        bool isACPayee;
        bool isBearer;
        string sRemark;
        string sCurrency;
        #endregion

        #region EventArg Field
        public DateTime Date
        {
            get { return dtDate; }
            set { dtDate = value; }
        }
        public string Payee
        {
            get { return sPayee; }
            set { sPayee = value; }
        }
        public decimal Amount
        {
            get { return nAmount; }
            set { nAmount = value; }
        }
        /// <summary>
        /// ACPayee and Bearer are independent flags, so nothing stops both being true at the same
        /// time.
        /// </summary>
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
        public string Remark
        {
            get { return sRemark; }
            set { sRemark = value; }
        }
        public string Currency
        {
            get { return sCurrency; }
            set { sCurrency = value; }
        }
        #endregion

        /// <summary>
        /// Values are stored as given: a null payee, remark or currency stays null, and a zero or
        /// negative amount is kept unchanged.
        /// </summary>
        public JALRABEXChequeInfo(DateTime date, string payee, decimal amount, bool acpayee, bool bearer, string remark, string currency)
        {
            this.dtDate = date;
            this.sPayee = payee;
            this.nAmount = amount;
            this.isACPayee = acpayee;
            this.isBearer = bearer;
            this.sRemark = remark;
            this.sCurrency = currency;
        }
    }
}
