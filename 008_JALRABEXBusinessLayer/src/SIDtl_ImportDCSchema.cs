/*
 * Gives every column of jalrabexSIDtl_Import two static read-only properties, its name and its
 * maximum length, so callers need no instance. Both groups follow the column order of
 * CreateTableSQL in SIDtl_Import, and the lengths repeat the sizes written there. A change to a
 * column's name or size must therefore be made in both places, or checks made with these values
 * will disagree with what the server enforces. Text columns return their nvarchar size, columns
 * that are not text return 0, and the ntext remark returns -1.
 */
namespace JALRABEX.BusinessLayer {
    /// <summary>
    /// Column names and maximum lengths for jalrabexSIDtl_Import, letting other code build SQL and
    /// check input without literal strings.
    /// </summary>
    public class SIDtl_ImportDCSchema {
        /// <summary>
        /// Each name getter returns exactly its own property name, so the string can go straight
        /// into SQL as a column identifier. Renaming a column means changing both the property and
        /// the literal.
        /// </summary>
        public static string iSIDtl_id { get { return "iSIDtl_id"; } }
        public static string sCompanyCode { get { return "sCompanyCode"; } }
        public static string sSINum { get { return "sSINum"; } }
        public static string sSIDtlSN { get { return "sSIDtlSN"; } }
        public static string sItemChart { get { return "sItemChart"; } }
        public static string sItemCode { get { return "sItemCode"; } }
        public static string sSIDtlDescription { get { return "sSIDtlDescription"; } }
        public static string nSIDtlQty { get { return "nSIDtlQty"; } }
        public static string nSIDtlPrice { get { return "nSIDtlPrice"; } }
        public static string nSIDtlAmount { get { return "nSIDtlAmount"; } }
        public static string sSIDtlUOM { get { return "sSIDtlUOM"; } }
        public static string sUOMCode { get { return "sUOMCode"; } }
        public static string sTaxCode { get { return "sTaxCode"; } }
        public static string nSIDtlTAmt { get { return "nSIDtlTAmt"; } }
        public static string nSIDtlTGst { get { return "nSIDtlTGst"; } }
        public static string nSIDtlTTotal { get { return "nSIDtlTTotal"; } }
        public static string nSIDtlAAmt { get { return "nSIDtlAAmt"; } }
        public static string nSIDtlAGst { get { return "nSIDtlAGst"; } }
        public static string nSIDtlATotal { get { return "nSIDtlATotal"; } }
        public static string nSIDtlLAmt { get { return "nSIDtlLAmt"; } }
        public static string nSIDtlLGst { get { return "nSIDtlLGst"; } }
        public static string nSIDtlLTotal { get { return "nSIDtlLTotal"; } }
        public static string sSIDtlRefNum { get { return "sSIDtlRefNum"; } }
        public static string iSIDtlRefLine { get { return "iSIDtlRefLine"; } }
        public static string sDocuType { get { return "sDocuType"; } }
        public static string sSIDtlPermit { get { return "sSIDtlPermit"; } }
        public static string sWarehouseCode { get { return "sWarehouseCode"; } }
        public static string sStockLocation { get { return "sStockLocation"; } }
        public static string sStockLot { get { return "sStockLot"; } }
        public static string sJobCode { get { return "sJobCode"; } }
        public static string sCostCode { get { return "sCostCode"; } }
        public static string isSIItemInventory { get { return "isSIItemInventory"; } }
        public static string isSIItemRemark { get { return "isSIItemRemark"; } }
        public static string sSIChartDebit { get { return "sSIChartDebit"; } }
        public static string sSIChartCredit { get { return "sSIChartCredit"; } }
        public static string sSIChartTax { get { return "sSIChartTax"; } }
        public static string sSIDtlRemark { get { return "sSIDtlRemark"; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }
        public static string iSI_id { get { return "iSI_id"; } }
        /// <summary>
        /// A 0 here means the column has no character length at all (int, numeric, bit, datetime,
        /// smallint), not that it must be empty. A check such as value.Length &gt; max has to skip
        /// columns that return 0, or it would reject every non-empty value.
        /// </summary>
        public static int iSIDtl_idMaxLength { get { return 0; } }
        /// <summary>
        /// This matches nvarchar(4) in CreateTableSQL. A five-character company code passes no
        /// check at this layer and would be refused by the server on insert.
        /// </summary>
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int sSINumMaxLength { get { return 20; } }
        public static int sSIDtlSNMaxLength { get { return 5; } }
        public static int sItemChartMaxLength { get { return 20; } }
        public static int sItemCodeMaxLength { get { return 50; } }
        /// <summary>
        /// This matches nvarchar(1000), the widest bounded text column in the table.
        /// </summary>
        public static int sSIDtlDescriptionMaxLength { get { return 1000; } }
        /// <summary>
        /// The numeric(18, 6) columns report 0 because precision is not a length. Such a column
        /// holds at most 12 digits before the point and 6 after, and nothing in this class
        /// expresses that limit.
        /// </summary>
        public static int nSIDtlQtyMaxLength { get { return 0; } }
        public static int nSIDtlPriceMaxLength { get { return 0; } }
        public static int nSIDtlAmountMaxLength { get { return 0; } }
        public static int sSIDtlUOMMaxLength { get { return 20; } }
        public static int sUOMCodeMaxLength { get { return 20; } }
        public static int sTaxCodeMaxLength { get { return 10; } }
        /// <summary>
        /// The numeric(14, 2) amount, tax and total columns also report 0. With scale 2 they allow
        /// 12 integer digits, so 1234567890123.00 overflows at the server, and a value with more
        /// than two decimals is rounded to two by SQL Server.
        /// </summary>
        public static int nSIDtlTAmtMaxLength { get { return 0; } }
        public static int nSIDtlTGstMaxLength { get { return 0; } }
        public static int nSIDtlTTotalMaxLength { get { return 0; } }
        public static int nSIDtlAAmtMaxLength { get { return 0; } }
        public static int nSIDtlAGstMaxLength { get { return 0; } }
        public static int nSIDtlATotalMaxLength { get { return 0; } }
        public static int nSIDtlLAmtMaxLength { get { return 0; } }
        public static int nSIDtlLGstMaxLength { get { return 0; } }
        public static int nSIDtlLTotalMaxLength { get { return 0; } }
        public static int sSIDtlRefNumMaxLength { get { return 20; } }
        public static int iSIDtlRefLineMaxLength { get { return 0; } }
        /// <summary>
        /// This matches nvarchar(2), the shortest bounded column, so sDocuType holds at most two
        /// characters.
        /// </summary>
        public static int sDocuTypeMaxLength { get { return 2; } }
        public static int sSIDtlPermitMaxLength { get { return 20; } }
        public static int sWarehouseCodeMaxLength { get { return 10; } }
        public static int sStockLocationMaxLength { get { return 10; } }
        public static int sStockLotMaxLength { get { return 10; } }
        public static int sJobCodeMaxLength { get { return 20; } }
        public static int sCostCodeMaxLength { get { return 20; } }
        public static int isSIItemInventoryMaxLength { get { return 0; } }
        public static int isSIItemRemarkMaxLength { get { return 0; } }
        public static int sSIChartDebitMaxLength { get { return 20; } }
        public static int sSIChartCreditMaxLength { get { return 20; } }
        public static int sSIChartTaxMaxLength { get { return 20; } }
        /// <summary>
        /// sSIDtlRemark is ntext and is the only column returning -1, marking text with no fixed
        /// upper bound. Code that compares lengths must treat -1 as unlimited rather than as a
        /// bound below zero.
        /// </summary>
        public static int sSIDtlRemarkMaxLength { get { return -1; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
        /// <summary>
        /// iSI_id is an int, so it returns 0 like the other columns that are not text. It is
        /// nullable in the table, so a row can exist without a value here.
        /// </summary>
        public static int iSI_idMaxLength { get { return 0; } }
    }
}
