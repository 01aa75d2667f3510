/*
 * Gives every jalrabexCDDtl_Log column two static read-only properties: one returns the column
 * name as text, and its MaxLength partner returns the size that CDDtl_Log.CreateTableSQL declares
 * for it. Callers use the name properties for column lookups and the MaxLength properties to check
 * text lengths before a write. The class holds no state and creates no objects, so any property
 * can be read at any time without an instance. Both groups list the same 45 columns in the table's
 * order.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and sizes for jalrabexCDDtl_Log, used so callers don't hard-code strings. Each
	/// name must stay identical to the column created in CDDtl_Log.CreateTableSQL. Renaming one
	/// side only breaks any lookup that uses these properties.
	/// </summary>
	public class CDDtl_LogDCSchema
	{
		/// <summary>
		/// Each property returns a string equal to its own name, so a typo in a caller becomes a
		/// compile error rather than a failed lookup at run time.
		/// </summary>
		static public string iCDDtl_id{get{ return "iCDDtl_id";}}
		static public string iCD_id{get{ return "iCD_id";}}
		static public string sCompanyCode{get{ return "sCompanyCode";}}
		static public string sCDNum{get{ return "sCDNum";}}
		static public string sCDDtlSN{get{ return "sCDDtlSN";}}
		static public string sItemChart{get{ return "sItemChart";}}
		static public string sItemCode{get{ return "sItemCode";}}
		static public string sCDDtlDescription{get{ return "sCDDtlDescription";}}
		static public string nCDDtlQty{get{ return "nCDDtlQty";}}
		static public string nCDDtlPrice{get{ return "nCDDtlPrice";}}
		static public string nCDDtlAmount{get{ return "nCDDtlAmount";}}
		static public string sCDDtlUOM{get{ return "sCDDtlUOM";}}
		static public string sUOMCode{get{ return "sUOMCode";}}
		static public string nCDDtlDiscAmt{get{ return "nCDDtlDiscAmt";}}
		static public string nCDDtlDiscPct{get{ return "nCDDtlDiscPct";}}
		static public string sTaxCode{get{ return "sTaxCode";}}
		static public string nCDDtlTAmt{get{ return "nCDDtlTAmt";}}
		static public string nCDDtlTGst{get{ return "nCDDtlTGst";}}
		static public string nCDDtlTTotal{get{ return "nCDDtlTTotal";}}
		static public string nCDDtlAAmt{get{ return "nCDDtlAAmt";}}
		static public string nCDDtlAGst{get{ return "nCDDtlAGst";}}
		static public string nCDDtlATotal{get{ return "nCDDtlATotal";}}
		static public string nCDDtlLAmt{get{ return "nCDDtlLAmt";}}
		static public string nCDDtlLGst{get{ return "nCDDtlLGst";}}
		static public string nCDDtlLTotal{get{ return "nCDDtlLTotal";}}
		static public string nCDDtlCost{get{ return "nCDDtlCost";}}
		static public string sWarehouseCode{get{ return "sWarehouseCode";}}
		static public string sStockLocation{get{ return "sStockLocation";}}
		static public string sStockLot{get{ return "sStockLot";}}
		static public string sJobCode{get{ return "sJobCode";}}
		static public string sCostCode{get{ return "sCostCode";}}
		static public string sCDChartDebit{get{ return "sCDChartDebit";}}
		static public string sCDChartCredit{get{ return "sCDChartCredit";}}
		static public string sCDChartTax{get{ return "sCDChartTax";}}
		static public string sCDChartCost{get{ return "sCDChartCost";}}
		static public string sCDChartStock{get{ return "sCDChartStock";}}
		static public string sCDDtlPermit{get{ return "sCDDtlPermit";}}
		static public string sCDDtlRemark{get{ return "sCDDtlRemark";}}
		static public string isCDItemInventory{get{ return "isCDItemInventory";}}
		static public string isCDItemRemark{get{ return "isCDItemRemark";}}
		static public string sInsert_id{get{ return "sInsert_id";}}
		static public string dtInsert_dt{get{ return "dtInsert_dt";}}
		static public string sLastUpdate_id{get{ return "sLastUpdate_id";}}
		static public string dtLastUpdate_dt{get{ return "dtLastUpdate_dt";}}
		static public string iConcurrency_id{get{ return "iConcurrency_id";}}

		/// <summary>
		/// For nvarchar columns the value is the declared character count; for int, numeric, bit,
		/// datetime and smallint columns it is 0, which means no text limit applies.
		/// </summary>
		static public int iCDDtl_idMaxLength{get{ return 0;}}
		static public int iCD_idMaxLength{get{ return 0;}}
		/// <summary>
		/// nvarchar(4) in the table, so a company code of five characters would exceed it.
		/// </summary>
		static public int sCompanyCodeMaxLength{get{ return 4;}}
		static public int sCDNumMaxLength{get{ return 20;}}
		static public int sCDDtlSNMaxLength{get{ return 5;}}
		static public int sItemChartMaxLength{get{ return 20;}}
		static public int sItemCodeMaxLength{get{ return 50;}}
		/// <summary>
		/// Matches nvarchar(1000), the largest fixed text size in the table.
		/// </summary>
		static public int sCDDtlDescriptionMaxLength{get{ return 1000;}}
		/// <summary>
		/// The numeric columns report 0 here, so their precision and scale, such as 18 and 6 for
		/// quantity, are not carried by this class and must be checked against CreateTableSQL.
		/// </summary>
		static public int nCDDtlQtyMaxLength{get{ return 0;}}
		static public int nCDDtlPriceMaxLength{get{ return 0;}}
		static public int nCDDtlAmountMaxLength{get{ return 0;}}
		static public int sCDDtlUOMMaxLength{get{ return 20;}}
		static public int sUOMCodeMaxLength{get{ return 20;}}
		static public int nCDDtlDiscAmtMaxLength{get{ return 0;}}
		static public int nCDDtlDiscPctMaxLength{get{ return 0;}}
		static public int sTaxCodeMaxLength{get{ return 10;}}
		static public int nCDDtlTAmtMaxLength{get{ return 0;}}
		static public int nCDDtlTGstMaxLength{get{ return 0;}}
		static public int nCDDtlTTotalMaxLength{get{ return 0;}}
		static public int nCDDtlAAmtMaxLength{get{ return 0;}}
		static public int nCDDtlAGstMaxLength{get{ return 0;}}
		static public int nCDDtlATotalMaxLength{get{ return 0;}}
		static public int nCDDtlLAmtMaxLength{get{ return 0;}}
		static public int nCDDtlLGstMaxLength{get{ return 0;}}
		static public int nCDDtlLTotalMaxLength{get{ return 0;}}
		static public int nCDDtlCostMaxLength{get{ return 0;}}
		/// <summary>
		/// The warehouse, location and lot columns are nvarchar(10), half the size of the
		/// nvarchar(20) job and cost code columns that follow.
		/// </summary>
		static public int sWarehouseCodeMaxLength{get{ return 10;}}
		static public int sStockLocationMaxLength{get{ return 10;}}
		static public int sStockLotMaxLength{get{ return 10;}}
		static public int sJobCodeMaxLength{get{ return 20;}}
		static public int sCostCodeMaxLength{get{ return 20;}}
		static public int sCDChartDebitMaxLength{get{ return 20;}}
		static public int sCDChartCreditMaxLength{get{ return 20;}}
		static public int sCDChartTaxMaxLength{get{ return 20;}}
		static public int sCDChartCostMaxLength{get{ return 20;}}
		static public int sCDChartStockMaxLength{get{ return 20;}}
		static public int sCDDtlPermitMaxLength{get{ return 20;}}
		/// <summary>
		/// -1 marks the ntext remark column, which has no declared length, so a check that treats 0
		/// as no limit must also handle -1.
		/// </summary>
		static public int sCDDtlRemarkMaxLength{get{ return -1;}}
		static public int isCDItemInventoryMaxLength{get{ return 0;}}
		static public int isCDItemRemarkMaxLength{get{ return 0;}}
		/// <summary>
		/// The insert and last-update user columns are nvarchar(50), matching the table.
		/// </summary>
		static public int sInsert_idMaxLength{get{ return 50;}}
		static public int dtInsert_dtMaxLength{get{ return 0;}}
		static public int sLastUpdate_idMaxLength{get{ return 50;}}
		static public int dtLastUpdate_dtMaxLength{get{ return 0;}}
		/// <summary>
		/// The smallint concurrency column is numeric, so 0 is returned here, as for the other
		/// non-text columns.
		/// </summary>
		static public int iConcurrency_idMaxLength{get{ return 0;}}
	}
}
