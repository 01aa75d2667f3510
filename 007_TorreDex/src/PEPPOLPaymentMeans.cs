/*
 * Holds payment method and payee account details as plain string fields, each starting as null.
 */
namespace TorreDex
{
    public class PEPPOLPaymentMeans
    {
        public string PaymentMeansCode;
        public string PaymentMeansCode_Name;
        public string PaymentID;
        public string PayeeFinancialAccount_ID;
        public string PayeeFinancialAccount_Name;
        public string PayeeFinancialAccount_FinancialInstitutionBranch_ID;
    }
}
