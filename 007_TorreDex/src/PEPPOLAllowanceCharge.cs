/*
 * Holds one allowance or charge as strings. Amount and percent are text, so parsing falls to the
 * caller.
 */
namespace TorreDex
{
    public class PEPPOLAllowanceCharge
    {
        public string ChargeIndicator;
        public string AllowanceChargeReason;
        public string Amount;
        public string Amount_CurrencyID;
        public string TaxCategory_ID;
        public string TaxCategory_Percent;
        public string TaxCategory_TaxScheme_ID;
    }
}
