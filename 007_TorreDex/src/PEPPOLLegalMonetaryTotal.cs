/*
 * Holds document totals as strings, each amount paired with a _CurrencyID field of the same stem.
 * Nothing here checks that the totals agree.
 */
namespace TorreDex
{
    public class PEPPOLLegalMonetaryTotal
    {
        public string LineExtensionAmount;
        public string LineExtensionAmount_CurrencyID;
        public string TaxExclusiveAmount;
        public string TaxExclusiveAmount_CurrencyID;
        public string TaxInclusiveAmount;
        public string TaxInclusiveAmount_CurrencyID;
        public string ChargeTotalAmount;
        public string ChargeTotalAmount_CurrencyID;
        public string PayableAmount;
        public string PayableAmount_CurrencyID;
    }
}
