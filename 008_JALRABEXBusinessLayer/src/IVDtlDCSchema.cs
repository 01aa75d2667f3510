/*
 * Exposes each jalrabexIVDtl column name and its maximum length as static read-only properties, so
 * code that builds commands or checks input refers to one place. The names and lengths mirror the
 * CREATE TABLE text in IVDtl.CreateTableSQL, so changing a column there means changing both its
 * name property and its length property here. Every getter returns a constant and holds no state,
 * so the values can be read at any time without setup.
 */
using System;

namespace JALRABEX.BusinessLayer
{	
	/// <summary>
	/// Gives the column names of jalrabexIVDtl as strings, so callers build queries and read rows
	/// without typing literals.
	/// </summary>
	public class IVDtlDCSchema
	{
		/// <summary>
		/// All members are static, so no instance is needed; this constructor only allows one to be
		/// created.
		/// </summary>
		public IVDtlDCSchema()
		{
		}
		/// <summary>
		/// Each name property returns a string equal to its own identifier, so renaming one without
		/// the other makes the property name and the column name differ.
		/// </summary>
		public static String iIVDtl_id	{ get { return "iIVDtl_id"; } }
		public static String sCompanyCode	{ get { return "sCompanyCode"; } }
		public static String sIVNum	{ get { return "sIVNum"; } }
		public static String sIVDtlSN	{ get { return "sIVDtlSN"; } }
		public static String sItemChart	{ get { return "sItemChart"; } }
		public static String sItemCode	{ get { return "sItemCode"; } }
		public static String sIVDtlDescription	{ get { return "sIVDtlDescription"; } }
		public static String nIVDtlQty	{ get { return "nIVDtlQty"; } }
		public static String nIVDtlPrice	{ get { return "nIVDtlPrice"; } }
		public static String sIVDtlUOM	{ get { return "sIVDtlUOM"; } }
		public static String sUOMCode	{ get { return "sUOMCode"; } }
		public static String nIVDtlAmount	{ get { return "nIVDtlAmount"; } }
		public static String nIVDtlDiscPct	{ get { return "nIVDtlDiscPct"; } }
		public static String nIVDtlDiscAmt	{ get { return "nIVDtlDiscAmt"; } }
		public static String sTaxCode	{ get { return "sTaxCode"; } }
		public static String nIVDtlTAmt	{ get { return "nIVDtlTAmt"; } }
		public static String nIVDtlTGst	{ get { return "nIVDtlTGst"; } }
		public static String nIVDtlTTotal	{ get { return "nIVDtlTTotal"; } }
		public static String nIVDtlAAmt	{ get { return "nIVDtlAAmt"; } }
		public static String nIVDtlAGst	{ get { return "nIVDtlAGst"; } }
		public static String nIVDtlATotal	{ get { return "nIVDtlATotal"; } }
		public static String nIVDtlLAmt	{ get { return "nIVDtlLAmt"; } }
		public static String nIVDtlLGst	{ get { return "nIVDtlLGst"; } }
		public static String nIVDtlLTotal	{ get { return "nIVDtlLTotal"; } }
		public static String nIVDtlCost	{ get { return "nIVDtlCost"; } }
		public static String sIVDtlRefNum	{ get { return "sIVDtlRefNum"; } }
		public static String iIVDtlRefLine	{ get { return "iIVDtlRefLine"; } }
		public static String sDocuType	{ get { return "sDocuType"; } }
		public static String sWarehouseCode	{ get { return "sWarehouseCode"; } }
		public static String sStockLocation	{ get { return "sStockLocation"; } }
		public static String sStockLot	{ get { return "sStockLot"; } }
		public static String sJobCode	{ get { return "sJobCode"; } }
		public static String sCostCode	{ get { return "sCostCode"; } }
		public static String isIVItemInventory	{ get { return "isIVItemInventory"; } }
		public static String isIVItemRemark	{ get { return "isIVItemRemark"; } }
		public static String sIVChartDebit	{ get { return "sIVChartDebit"; } }
		public static String sIVChartCredit	{ get { return "sIVChartCredit"; } }
		public static String sIVChartTax	{ get { return "sIVChartTax"; } }
		public static String sIVChartCost	{ get { return "sIVChartCost"; } }
		public static String sIVChartStock	{ get { return "sIVChartStock"; } }
		public static String sIVDtlRemark	{ get { return "sIVDtlRemark"; } }
		public static String sInsert_id	{ get { return "sInsert_id"; } }
		public static String dtInsert_dt	{ get { return "dtInsert_dt"; } }
		public static String sLastUpdate_id	{ get { return "sLastUpdate_id"; } }
		public static String dtLastUpdate_dt	{ get { return "dtLastUpdate_dt"; } }
		public static String iConcurrency_id	{ get { return "iConcurrency_id"; } }
		
		/// <summary>
		/// Length properties give the nvarchar character limit from the table definition and 0 for
		/// the int, numeric, bit, datetime and smallint columns, where no length applies; for
		/// example, sIVNumMaxLength is 20 because that column is nvarchar(20).
		/// </summary>
		public static int iIVDtl_idMaxLength	{ get { return 0; } }
		public static int sCompanyCodeMaxLength	{ get { return 4; } }
		public static int sIVNumMaxLength	{ get { return 20; } }
		public static int sIVDtlSNMaxLength	{ get { return 5; } }
		public static int sItemChartMaxLength	{ get { return 20; } }
		public static int sItemCodeMaxLength	{ get { return 50; } }
		/// <summary>
		/// This is the largest fixed limit in the table; description text over 1000 characters
		/// would not fit the column.
		/// </summary>
		public static int sIVDtlDescriptionMaxLength	{ get { return 1000; } }
		public static int nIVDtlQtyMaxLength	{ get { return 0; } }
		public static int nIVDtlPriceMaxLength	{ get { return 0; } }
		public static int sIVDtlUOMMaxLength	{ get { return 20; } }
		public static int sUOMCodeMaxLength	{ get { return 20; } }
		public static int nIVDtlAmountMaxLength	{ get { return 0; } }
		/// <summary>
		/// Numeric columns such as nIVDtlDiscPct report 0 here even though numeric(5, 2) still
		/// bounds the value to at most 999.99; precision and scale are not captured by these
		/// properties.
		/// </summary>
		public static int nIVDtlDiscPctMaxLength	{ get { return 0; } }
		public static int nIVDtlDiscAmtMaxLength	{ get { return 0; } }
		public static int sTaxCodeMaxLength	{ get { return 10; } }
		public static int nIVDtlTAmtMaxLength	{ get { return 0; } }
		public static int nIVDtlTGstMaxLength	{ get { return 0; } }
		public static int nIVDtlTTotalMaxLength	{ get { return 0; } }
		public static int nIVDtlAAmtMaxLength	{ get { return 0; } }
		public static int nIVDtlAGstMaxLength	{ get { return 0; } }
		public static int nIVDtlATotalMaxLength	{ get { return 0; } }
		public static int nIVDtlLAmtMaxLength	{ get { return 0; } }
		public static int nIVDtlLGstMaxLength	{ get { return 0; } }
		public static int nIVDtlLTotalMaxLength	{ get { return 0; } }
		public static int nIVDtlCostMaxLength	{ get { return 0; } }
		public static int sIVDtlRefNumMaxLength	{ get { return 20; } }
		public static int iIVDtlRefLineMaxLength	{ get { return 0; } }
		/// <summary>
		/// At two characters, sDocuType is the narrowest text column in the table.
		/// </summary>
		public static int sDocuTypeMaxLength	{ get { return 2; } }
		public static int sWarehouseCodeMaxLength	{ get { return 10; } }
		public static int sStockLocationMaxLength	{ get { return 10; } }
		public static int sStockLotMaxLength	{ get { return 10; } }
		public static int sJobCodeMaxLength	{ get { return 20; } }
		public static int sCostCodeMaxLength	{ get { return 20; } }
		public static int isIVItemInventoryMaxLength	{ get { return 0; } }
		public static int isIVItemRemarkMaxLength	{ get { return 0; } }
		public static int sIVChartDebitMaxLength	{ get { return 20; } }
		public static int sIVChartCreditMaxLength	{ get { return 20; } }
		public static int sIVChartTaxMaxLength	{ get { return 20; } }
		public static int sIVChartCostMaxLength	{ get { return 20; } }
		public static int sIVChartStockMaxLength	{ get { return 20; } }
		/// <summary>
		/// The value -1 marks sIVDtlRemark, the ntext column, which has no fixed character limit; a
		/// check of the form length &gt; max would reject every non-empty remark unless it treats
		/// -1 specially, and the same holds for 0 on the non-text columns.
		/// </summary>
		public static int sIVDtlRemarkMaxLength	{ get { return -1; } }
		public static int sInsert_idMaxLength	{ get { return 50; } }
		public static int dtInsert_dtMaxLength	{ get { return 0; } }
		public static int sLastUpdate_idMaxLength	{ get { return 50; } }
		public static int dtLastUpdate_dtMaxLength	{ get { return 0; } }
		/// <summary>
		/// iConcurrency_id is a smallint, so it reports 0 like the other non-text columns.
		/// </summary>
		public static int iConcurrency_idMaxLength	{ get { return 0; } }
	}
}
