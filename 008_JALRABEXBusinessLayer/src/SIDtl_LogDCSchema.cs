/*
 * Exposes each jalrabexSIDtl_Log column name as a static string property, plus a MaxLength
 * property for each of the table's columns. The names equal those in the CREATE TABLE built by
 * SIDtl_Log, so renaming a column there means changing the property here too. Nothing holds state,
 * and every getter returns a constant.
 */
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and length limits for jalrabexSIDtl_Log, so callers can refer to columns
	/// without writing the literals themselves.
	/// </summary>
	public class SIDtl_LogDCSchema
	{
		/// <summary>
		/// Each getter returns a literal equal to its own property name. Code can build column
		/// references such as a SELECT list without spelling the string, so a typo becomes a
		/// compile error instead of a SQL error.
		/// </summary>
		public static string iSIDtl_id	{ get{return "iSIDtl_id";}}
							public static string iSI_id	{ get{return "iSI_id";}}
							public static string sCompanyCode	{ get{return "sCompanyCode";}}
							public static string sSINum	{ get{return "sSINum";}}
							public static string sSIDtlSN	{ get{return "sSIDtlSN";}}
							public static string sItemChart	{ get{return "sItemChart";}}
							public static string sItemCode	{ get{return "sItemCode";}}
							public static string sSIDtlDescription	{ get{return "sSIDtlDescription";}}
							public static string nSIDtlQty	{ get{return "nSIDtlQty";}}
							public static string nSIDtlPrice	{ get{return "nSIDtlPrice";}}
							public static string nSIDtlAmount	{ get{return "nSIDtlAmount";}}
							public static string sSIDtlUOM	{ get{return "sSIDtlUOM";}}
							public static string sUOMCode	{ get{return "sUOMCode";}}
							public static string sTaxCode	{ get{return "sTaxCode";}}
							public static string nSIDtlTAmt	{ get{return "nSIDtlTAmt";}}
							public static string nSIDtlTGst	{ get{return "nSIDtlTGst";}}
							public static string nSIDtlTTotal	{ get{return "nSIDtlTTotal";}}
							public static string nSIDtlAAmt	{ get{return "nSIDtlAAmt";}}
							public static string nSIDtlAGst	{ get{return "nSIDtlAGst";}}
							public static string nSIDtlATotal	{ get{return "nSIDtlATotal";}}
							public static string nSIDtlLAmt	{ get{return "nSIDtlLAmt";}}
							public static string nSIDtlLGst	{ get{return "nSIDtlLGst";}}
							public static string nSIDtlLTotal	{ get{return "nSIDtlLTotal";}}
							public static string sSIDtlRefNum	{ get{return "sSIDtlRefNum";}}
							public static string iSIDtlRefLine	{ get{return "iSIDtlRefLine";}}
							public static string sDocuType	{ get{return "sDocuType";}}
							public static string sSIDtlPermit	{ get{return "sSIDtlPermit";}}
							public static string sWarehouseCode	{ get{return "sWarehouseCode";}}
							public static string sStockLocation	{ get{return "sStockLocation";}}
							public static string sStockLot	{ get{return "sStockLot";}}
							public static string sJobCode	{ get{return "sJobCode";}}
							public static string sCostCode	{ get{return "sCostCode";}}
							public static string isSIItemInventory	{ get{return "isSIItemInventory";}}
							public static string isSIItemRemark	{ get{return "isSIItemRemark";}}
							public static string sSIChartDebit	{ get{return "sSIChartDebit";}}
							public static string sSIChartCredit	{ get{return "sSIChartCredit";}}
							public static string sSIChartTax	{ get{return "sSIChartTax";}}
							public static string sSIDtlRemark	{ get{return "sSIDtlRemark";}}
							public static string sInsert_id	{ get{return "sInsert_id";}}
							public static string dtInsert_dt	{ get{return "dtInsert_dt";}}
							public static string sLastUpdate_id	{ get{return "sLastUpdate_id";}}
							public static string dtLastUpdate_dt	{ get{return "dtLastUpdate_dt";}}
							public static string iConcurrency_id	{ get{return "iConcurrency_id";}}
				/// <summary>
				/// MaxLength values mirror the nvarchar lengths in the CREATE TABLE. The value is 0
				/// for every column whose type is not a character type, here int, numeric, bit,
				/// datetime and smallint.
				/// </summary>
				public static int iSIDtl_idMaxLength{ get{return 0;}}
							public static int iSI_idMaxLength{ get{return 0;}}
							/// <summary>
							/// sCompanyCode is nvarchar(4) in the table, hence 4. A five-character
							/// value exceeds it, and SQL Server rejects the insert or update with a
							/// truncation error.
							/// </summary>
							public static int sCompanyCodeMaxLength{ get{return 4;}}
							public static int sSINumMaxLength{ get{return 20;}}
							public static int sSIDtlSNMaxLength{ get{return 5;}}
							public static int sItemChartMaxLength{ get{return 20;}}
							public static int sItemCodeMaxLength{ get{return 50;}}
							/// <summary>
							/// 1000 matches nvarchar(1000), the longest fixed limit in the table.
							/// The length counts characters, not bytes, since the column is
							/// nvarchar.
							/// </summary>
							public static int sSIDtlDescriptionMaxLength{ get{return 1000;}}
							public static int nSIDtlQtyMaxLength{ get{return 0;}}
							public static int nSIDtlPriceMaxLength{ get{return 0;}}
							public static int nSIDtlAmountMaxLength{ get{return 0;}}
							public static int sSIDtlUOMMaxLength{ get{return 20;}}
							public static int sTaxCodeMaxLength{ get{return 10;}}
							/// <summary>
							/// Amount columns are numeric, so their limit is precision and scale
							/// rather than length, and the value here is 0.
							/// </summary>
							public static int nSIDtlTAmtMaxLength{ get{return 0;}}
							public static int nSIDtlTGstMaxLength{ get{return 0;}}
							public static int nSIDtlTTotalMaxLength{ get{return 0;}}
							public static int nSIDtlAAmtMaxLength{ get{return 0;}}
							public static int nSIDtlAGstMaxLength{ get{return 0;}}
							public static int nSIDtlATotalMaxLength{ get{return 0;}}
							public static int nSIDtlLAmtMaxLength{ get{return 0;}}
							public static int nSIDtlLGstMaxLength{ get{return 0;}}
							public static int nSIDtlLTotalMaxLength{ get{return 0;}}
							public static int sSIDtlRefNumMaxLength{ get{return 20;}}
							public static int iSIDtlRefLineMaxLength{ get{return 0;}}
							/// <summary>
							/// sDocuType holds at most 2 characters, the smallest limit in the
							/// table, below sCompanyCode's 4.
							/// </summary>
							public static int sDocuTypeMaxLength{ get{return 2;}}
							public static int sSIDtlPermitMaxLength{ get{return 20;}}
							public static int sWarehouseCodeMaxLength{ get{return 10;}}
							public static int sStockLocationMaxLength{ get{return 10;}}
							public static int sStockLotMaxLength{ get{return 10;}}
							public static int sJobCodeMaxLength{ get{return 20;}}
							public static int sCostCodeMaxLength{ get{return 20;}}
							public static int isSIItemInventoryMaxLength{ get{return 0;}}
							public static int isSIItemRemarkMaxLength{ get{return 0;}}
							public static int sSIChartDebitMaxLength{ get{return 20;}}
							public static int sSIChartCreditMaxLength{ get{return 20;}}
							public static int sSIChartTaxMaxLength{ get{return 20;}}
							/// <summary>
							/// -1 is the only negative value. sSIDtlRemark is ntext, which has no
							/// declared length, so -1 sets it apart from both the 0 of
							/// non-character columns and a real character count.
							/// </summary>
							public static int sSIDtlRemarkMaxLength{ get{return -1;}}
							public static int sInsert_idMaxLength{ get{return 50;}}
							public static int dtInsert_dtMaxLength{ get{return 0;}}
							public static int sLastUpdate_idMaxLength{ get{return 50;}}
							public static int dtLastUpdate_dtMaxLength{ get{return 0;}}
							/// <summary>
							/// iConcurrency_id is smallint, so its value is 0 like the other
							/// non-character columns. Its value range of -32768 to 32767 is not
							/// expressed here.
							/// </summary>
							public static int iConcurrency_idMaxLength{ get{return 0;}}
				
	}
}
