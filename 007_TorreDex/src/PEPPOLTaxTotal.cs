/*
 * Holds one tax total and a single subtotal as strings, so one instance carries one tax category.
 * Each amount has a matching _CurrencyID field.
 */
namespace TorreDex
{
    public class PEPPOLTaxTotal
    {
        public string TaxAmount;
        public string TaxAmount_CurrencyID;
        public string TaxSubtotal_TaxableAmount;
        public string TaxSubtotal_TaxableAmount_CurrencyID;
        public string TaxSubtotal_TaxAmount;
        public string TaxSubtotal_TaxAmount_CurrencyID;
        public string TaxSubtotal_TaxCategory_ID;
        public string TaxSubtotal_TaxCategory_Percent;
        public string TaxSubtotal_TaxCategory_TaxScheme_ID;
    }
}
