/*
 * Holds one invoice line as public string fields. Quantities, amounts and percentages are text, so
 * the filling code chooses the number format and any arithmetic must parse them first. Fields
 * prefixed Item_ describe the item and Price_ the price, and a _CurrencyID, _UnitCode or _SchemeID
 * suffix pairs with the field of the same stem.
 */
namespace TorreDex
{
    public class PEPPOLItemLine
    {
        public string ID;
        public string InvoicedQuantity;
        public string InvoicedQuantity_UnitCode;
        public string InvoicedQuantity_UnitCodeListID;
        public string LineExtensionAmount;
        public string LineExtensionAmount_CurrencyID;
        public string AccountingCost;
        public string OrderLineReference_LineID;
        public string Item_Description;
        public string Item_Name;
        public string Item_StandardItemIdentification_ID;
        public string Item_StandardItemIdentification_ID_SchemeID;
        public string Item_OriginCountry_IdentificationCode;
        public string Item_CommodityClassification_ItemClassificationCode;
        public string Item_CommodityClassification_ItemClassificationCode_ListID;
        public string Item_ClassifiedTaxCategory_ID;
        public string Item_ClassifiedTaxCategory_Percent;
        public string Item_ClassifiedTaxCategory_TaxScheme_ID;
        public string Price_PriceAmount;
        public string Price_PriceAmount_CurrencyID;
    }
}
