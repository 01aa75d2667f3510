/*
 * Gives each column of jalrabexRODtl_Log a static property that returns its own identifier as a
 * string, paired with a MaxLength property that returns an int. The lengths match the nvarchar(n)
 * sizes in CreateTableSQL. Every int, numeric, bit, datetime and smallint column reports 0, and
 * the ntext remark column reports -1. A change to a column in CreateTableSQL has to be repeated in
 * both its name entry and its length entry here.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer 
{
    /// <summary>
    /// Column names and maximum lengths for jalrabexRODtl_Log; each name must match the bracketed
    /// name in CreateTableSQL exactly.
    /// </summary>
    public class RODtl_LogDCSchema
    {
		/// <summary>
		/// This is the only primary-key column, so a value read under this name identifies a single
		/// log row.
		/// </summary>
		public static string iRODtl_id {get{return "iRODtl_id";}}
		/// <summary>
		/// This column is covered by the foreign key from CreateForeignKeySQL to
		/// jalrabexRO_Log.iRO_id. It is declared NOT NULL, so every row carries a value.
		/// </summary>
		public static string iRO_id {get{return "iRO_id";}}
		/// <summary>
		/// This column and the next two, together with the two ids above, are the only NOT NULL
		/// columns. Every later column accepts NULL.
		/// </summary>
		public static string sCompanyCode {get{return "sCompanyCode";}}
		public static string sRONum {get{return "sRONum";}}
		public static string iRODtlLine {get{return "iRODtlLine";}}
		public static string sRODtlSN {get{return "sRODtlSN";}}
		public static string sItemCode {get{return "sItemCode";}}
		public static string sRODtlDescription {get{return "sRODtlDescription";}}
		public static string nRODtlQty {get{return "nRODtlQty";}}
		public static string nRODtlPrice {get{return "nRODtlPrice";}}
		public static string nRODtlAmount {get{return "nRODtlAmount";}}
		public static string sRODtlUOM {get{return "sRODtlUOM";}}
		public static string sUOMCode {get{return "sUOMCode";}}
		public static string sTaxCode {get{return "sTaxCode";}}
		public static string nRODtlTAmt {get{return "nRODtlTAmt";}}
		public static string nRODtlTGst {get{return "nRODtlTGst";}}
		public static string nRODtlTTotal {get{return "nRODtlTTotal";}}
		public static string nRODtlAAmt {get{return "nRODtlAAmt";}}
		public static string nRODtlAGst {get{return "nRODtlAGst";}}
		public static string nRODtlATotal {get{return "nRODtlATotal";}}
		public static string sRODtlRefNum {get{return "sRODtlRefNum";}}
		public static string iRODtlRefLine {get{return "iRODtlRefLine";}}
		public static string sWarehouseCode {get{return "sWarehouseCode";}}
		public static string sStockLocation {get{return "sStockLocation";}}
		public static string sStockLot {get{return "sStockLot";}}
		public static string sJobCode {get{return "sJobCode";}}
		public static string sCostCode {get{return "sCostCode";}}
		public static string isROItemInventory {get{return "isROItemInventory";}}
		public static string isROItemRemark {get{return "isROItemRemark";}}
		public static string sROChartDebit {get{return "sROChartDebit";}}
		public static string sROChartCredit {get{return "sROChartCredit";}}
		public static string sRODtlRemark {get{return "sRODtlRemark";}}
		public static string sInsert_id {get{return "sInsert_id";}}
		public static string dtInsert_dt {get{return "dtInsert_dt";}}
		public static string sLastUpdate_id {get{return "sLastUpdate_id";}}
		public static string dtLastUpdate_dt {get{return "dtLastUpdate_dt";}}
		public static string iConcurrency_id {get{return "iConcurrency_id";}}
		/// <summary>
		/// A 0 here and in the other non-character entries marks a column that has no character
		/// size in the DDL, not a column limited to empty values.
		/// </summary>
		public static int iRODtl_idMaxLength{get{return 0; }}
		public static int iRO_idMaxLength{get{return 0; }}
		/// <summary>
		/// These sizes are nvarchar units of two bytes each. With a limit of 4, a typical
		/// five-character company code does not fit the column.
		/// </summary>
		public static int sCompanyCodeMaxLength{get{return 4; }}
		public static int sRONumMaxLength{get{return 20; }}
		public static int iRODtlLineMaxLength{get{return 0; }}
		public static int sRODtlSNMaxLength{get{return 5; }}
		public static int sItemCodeMaxLength{get{return 50; }}
		/// <summary>
		/// At 1000, the description has the largest sized limit in the table.
		/// </summary>
		public static int sRODtlDescriptionMaxLength{get{return 1000; }}
		public static int nRODtlQtyMaxLength{get{return 0; }}
		public static int nRODtlPriceMaxLength{get{return 0; }}
		public static int nRODtlAmountMaxLength{get{return 0; }}
		public static int sRODtlUOMMaxLength{get{return 20; }}
		public static int sUOMCodeMaxLength{get{return 20; }}
		public static int sTaxCodeMaxLength{get{return 10; }}
		public static int nRODtlTAmtMaxLength{get{return 0; }}
		public static int nRODtlTGstMaxLength{get{return 0; }}
		public static int nRODtlTTotalMaxLength{get{return 0; }}
		public static int nRODtlAAmtMaxLength{get{return 0; }}
		public static int nRODtlAGstMaxLength{get{return 0; }}
		public static int nRODtlATotalMaxLength{get{return 0; }}
		public static int sRODtlRefNumMaxLength{get{return 20; }}
		public static int iRODtlRefLineMaxLength{get{return 0; }}
		public static int sWarehouseCodeMaxLength{get{return 10; }}
		public static int sStockLocationMaxLength{get{return 10; }}
		public static int sStockLotMaxLength{get{return 10; }}
		public static int sJobCodeMaxLength{get{return 20; }}
		public static int sCostCodeMaxLength{get{return 20; }}
		public static int isROItemInventoryMaxLength{get{return 0; }}
		public static int isROItemRemarkMaxLength{get{return 0; }}
		public static int sROChartDebitMaxLength{get{return 20; }}
		public static int sROChartCreditMaxLength{get{return 20; }}
		/// <summary>
		/// -1 is the only negative value. It belongs to the ntext remark column, which has no size
		/// in CreateTableSQL, and it sets that column apart from both the sized nvarchar columns
		/// and the zero entries.
		/// </summary>
		public static int sRODtlRemarkMaxLength{get{return -1; }}
		/// <summary>
		/// The insert id and last-update id each allow 50 units, matching their nvarchar(50)
		/// declarations. Their datetime partners report 0.
		/// </summary>
		public static int sInsert_idMaxLength{get{return 50; }}
		public static int dtInsert_dtMaxLength{get{return 0; }}
		public static int sLastUpdate_idMaxLength{get{return 50; }}
		public static int dtLastUpdate_dtMaxLength{get{return 0; }}
		/// <summary>
		/// The smallint column reports 0, like the other numeric types.
		/// </summary>
		public static int iConcurrency_idMaxLength{get{return 0; }}
	}
}
