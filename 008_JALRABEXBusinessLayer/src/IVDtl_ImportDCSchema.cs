/*
 * Holds the column names and declared sizes of jalrabexIVDtl_Import as static read-only
 * properties, so other code can name a column without writing a literal. Each name property
 * returns a string equal to its own name, and each MaxLength property returns the character limit
 * declared for that column in IVDtl_Import.CreateTableSQL. Types with no character length (int,
 * numeric, bit, datetime, smallint) report 0, and the ntext column reports -1. Nothing is stored
 * or computed: every getter returns a constant.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;
namespace JALRABEX.BusinessLayer {
	/// <summary>
	/// Column names and maximum lengths of the IVDtl_Import table.
	/// </summary>
	public class IVDtl_ImportDCSchema {
		/// <summary>
		/// These strings must stay identical to the bracketed names in CreateTableSQL. If a column
		/// is renamed there without changing its string here, the string points at a column that no
		/// longer exists.
		/// </summary>
		public static string iIVDtl_id { get {return "iIVDtl_id";} }
		public static string sCompanyCode { get {return "sCompanyCode";} }
		public static string sIVNum { get {return "sIVNum";} }
		public static string sIVDtlSN { get {return "sIVDtlSN";} }
		public static string sItemChart { get {return "sItemChart";} }
		public static string sItemCode { get {return "sItemCode";} }
		public static string sIVDtlDescription { get {return "sIVDtlDescription";} }
		public static string nIVDtlQty { get {return "nIVDtlQty";} }
		public static string nIVDtlPrice { get {return "nIVDtlPrice";} }
		public static string sIVDtlUOM { get {return "sIVDtlUOM";} }
		public static string sUOMCode { get {return "sUOMCode";} }
		public static string nIVDtlAmount { get {return "nIVDtlAmount";} }
		public static string nIVDtlDiscPct { get {return "nIVDtlDiscPct";} }
		public static string nIVDtlDiscAmt { get {return "nIVDtlDiscAmt";} }
		public static string sTaxCode { get {return "sTaxCode";} }
		public static string nIVDtlTAmt { get {return "nIVDtlTAmt";} }
		public static string nIVDtlTGst { get {return "nIVDtlTGst";} }
		public static string nIVDtlTTotal { get {return "nIVDtlTTotal";} }
		public static string nIVDtlAAmt { get {return "nIVDtlAAmt";} }
		public static string nIVDtlAGst { get {return "nIVDtlAGst";} }
		public static string nIVDtlATotal { get {return "nIVDtlATotal";} }
		public static string nIVDtlLAmt { get {return "nIVDtlLAmt";} }
		public static string nIVDtlLGst { get {return "nIVDtlLGst";} }
		public static string nIVDtlLTotal { get {return "nIVDtlLTotal";} }
		public static string nIVDtlCost { get {return "nIVDtlCost";} }
		public static string sIVDtlRefNum { get {return "sIVDtlRefNum";} }
		public static string iIVDtlRefLine { get {return "iIVDtlRefLine";} }
		public static string sDocuType { get {return "sDocuType";} }
		public static string sWarehouseCode { get {return "sWarehouseCode";} }
		public static string sStockLocation { get {return "sStockLocation";} }
		public static string sStockLot { get {return "sStockLot";} }
		public static string sJobCode { get {return "sJobCode";} }
		public static string sCostCode { get {return "sCostCode";} }
		public static string isIVItemInventory { get {return "isIVItemInventory";} }
		public static string isIVItemRemark { get {return "isIVItemRemark";} }
		public static string sIVChartDebit { get {return "sIVChartDebit";} }
		public static string sIVChartCredit { get {return "sIVChartCredit";} }
		public static string sIVChartTax { get {return "sIVChartTax";} }
		public static string sIVChartCost { get {return "sIVChartCost";} }
		public static string sIVChartStock { get {return "sIVChartStock";} }
		public static string sIVDtlRemark { get {return "sIVDtlRemark";} }
		public static string sInsert_id { get {return "sInsert_id";} }
		public static string dtInsert_dt { get {return "dtInsert_dt";} }
		public static string sLastUpdate_id { get {return "sLastUpdate_id";} }
		public static string dtLastUpdate_dt { get {return "dtLastUpdate_dt";} }
		public static string iConcurrency_id { get {return "iConcurrency_id";} }
		public static string iIV_id { get {return "iIV_id";} }
		/// <summary>
		/// 0 does not mean an empty column; iIVDtl_id is an int, which has no character length, so
		/// code comparing lengths should treat 0 as having no limit.
		/// </summary>
		public static int iIVDtl_idMaxLength { get {return 0;} }
		/// <summary>
		/// Matches nvarchar(4); a five-character code such as "ABCDE" is over this limit of 4.
		/// </summary>
		public static int sCompanyCodeMaxLength { get {return 4;} }
		public static int sIVNumMaxLength { get {return 20;} }
		public static int sIVDtlSNMaxLength { get {return 5;} }
		public static int sItemChartMaxLength { get {return 20;} }
		public static int sItemCodeMaxLength { get {return 50;} }
		/// <summary>
		/// Matches nvarchar(1000). The ntext remark column has no such fixed limit.
		/// </summary>
		public static int sIVDtlDescriptionMaxLength { get {return 1000;} }
		/// <summary>
		/// numeric(18, 6) is sized by precision and scale rather than by characters, so this
		/// reports 0 even though the column holds up to 12 digits before the decimal point.
		/// </summary>
		public static int nIVDtlQtyMaxLength { get {return 0;} }
		public static int nIVDtlPriceMaxLength { get {return 0;} }
		public static int sIVDtlUOMMaxLength { get {return 20;} }
		public static int sUOMCodeMaxLength { get {return 20;} }
		public static int nIVDtlAmountMaxLength { get {return 0;} }
		/// <summary>
		/// The discount percent column also reports 0; its 999.99 ceiling is not given by any
		/// property here.
		/// </summary>
		public static int nIVDtlDiscPctMaxLength { get {return 0;} }
		public static int nIVDtlDiscAmtMaxLength { get {return 0;} }
		public static int sTaxCodeMaxLength { get {return 10;} }
		public static int nIVDtlTAmtMaxLength { get {return 0;} }
		public static int nIVDtlTGstMaxLength { get {return 0;} }
		public static int nIVDtlTTotalMaxLength { get {return 0;} }
		public static int nIVDtlAAmtMaxLength { get {return 0;} }
		public static int nIVDtlAGstMaxLength { get {return 0;} }
		public static int nIVDtlATotalMaxLength { get {return 0;} }
		public static int nIVDtlLAmtMaxLength { get {return 0;} }
		public static int nIVDtlLGstMaxLength { get {return 0;} }
		public static int nIVDtlLTotalMaxLength { get {return 0;} }
		public static int nIVDtlCostMaxLength { get {return 0;} }
		public static int sIVDtlRefNumMaxLength { get {return 20;} }
		public static int iIVDtlRefLineMaxLength { get {return 0;} }
		public static int sDocuTypeMaxLength { get {return 2;} }
		public static int sWarehouseCodeMaxLength { get {return 10;} }
		public static int sStockLocationMaxLength { get {return 10;} }
		public static int sStockLotMaxLength { get {return 10;} }
		public static int sJobCodeMaxLength { get {return 20;} }
		public static int sCostCodeMaxLength { get {return 20;} }
		/// <summary>
		/// The bit flags report 0, as do the datetime and smallint columns further down, because
		/// their size is fixed by type.
		/// </summary>
		public static int isIVItemInventoryMaxLength { get {return 0;} }
		public static int isIVItemRemarkMaxLength { get {return 0;} }
		public static int sIVChartDebitMaxLength { get {return 20;} }
		public static int sIVChartCreditMaxLength { get {return 20;} }
		public static int sIVChartTaxMaxLength { get {return 20;} }
		public static int sIVChartCostMaxLength { get {return 20;} }
		public static int sIVChartStockMaxLength { get {return 20;} }
		/// <summary>
		/// -1 marks the ntext remark, which has no declared length. It is the only negative value
		/// here, so a limit check must handle both 0 and -1.
		/// </summary>
		public static int sIVDtlRemarkMaxLength { get {return -1;} }
		public static int sInsert_idMaxLength { get {return 50;} }
		public static int dtInsert_dtMaxLength { get {return 0;} }
		public static int sLastUpdate_idMaxLength { get {return 50;} }
		public static int dtLastUpdate_dtMaxLength { get {return 0;} }
		public static int iConcurrency_idMaxLength { get {return 0;} }
		/// <summary>
		/// iIV_id is an int and reports 0 like iIVDtl_id.
		/// </summary>
		public static int iIV_idMaxLength { get {return 0;} }
	}//End of class
}//End of namespace
