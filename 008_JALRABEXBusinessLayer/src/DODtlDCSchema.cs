/*
 * Holds the column names and size limits of a DODtl record as static read-only properties, one
 * pair per column. The first group returns each column's name as a string. The second group
 * returns an int limit for each of the same columns, in the same order. Nothing is stored or
 * computed, so the values can be read in any order without setup, and every read returns the same
 * constant.
 */
using System;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Every member is static, so an instance carries no state and callers read the values straight
	/// from the type.
	/// </summary>
	public class DODtlDCSchema
	{
        /// <summary>
        /// Each name property returns a literal that is spelled exactly like its own identifier, so
        /// the C# member and the column name it hands out stay in step only while both are renamed
        /// together.
        /// </summary>
        public static String iDODtl_id { get { return "iDODtl_id"; } }
        public static String sCompanyCode { get { return "sCompanyCode"; } }
        public static String sDONum { get { return "sDONum"; } }
        public static String iDODtlLine { get { return "iDODtlLine"; } }
        public static String sDODtlSN { get { return "sDODtlSN"; } }
        public static String sItemCode { get { return "sItemCode"; } }
        public static String sDODtlDescription { get { return "sDODtlDescription"; } }
        public static String nDODtlQty { get { return "nDODtlQty"; } }
        public static String nDODtlPrice { get { return "nDODtlPrice"; } }
        public static String nDODtlAmount { get { return "nDODtlAmount"; } }
        public static String sDODtlUOM { get { return "sDODtlUOM"; } }
        public static String sUOMCode { get { return "sUOMCode"; } }
        public static String nDODtlDiscPct { get { return "nDODtlDiscPct"; } }
        public static String nDODtlDiscAmt { get { return "nDODtlDiscAmt"; } }
        public static String sTaxCode { get { return "sTaxCode"; } }
        public static String nDODtlTAmt { get { return "nDODtlTAmt"; } }
        public static String nDODtlTGst { get { return "nDODtlTGst"; } }
        public static String nDODtlTTotal { get { return "nDODtlTTotal"; } }
        public static String nDODtlAAmt { get { return "nDODtlAAmt"; } }
        public static String nDODtlAGst { get { return "nDODtlAGst"; } }
        public static String nDODtlATotal { get { return "nDODtlATotal"; } }
        public static String sDODtlRefNum { get { return "sDODtlRefNum"; } }
        public static String iDODtlRefLine { get { return "iDODtlRefLine"; } }
        public static String sWarehouseCode { get { return "sWarehouseCode"; } }
        public static String sStockLocation { get { return "sStockLocation"; } }
        public static String sStockLot { get { return "sStockLot"; } }
        public static String sJobCode { get { return "sJobCode"; } }
        public static String sCostCode { get { return "sCostCode"; } }
        /// <summary>
        /// The is-prefixed names follow the same pattern; only the name is given here, not the
        /// column's type or allowed values.
        /// </summary>
        public static String isDOItemInventory { get { return "isDOItemInventory"; } }
        public static String isDOItemRemark { get { return "isDOItemRemark"; } }
        public static String sDODtlRemark { get { return "sDODtlRemark"; } }
        /// <summary>
        /// These last five columns are listed the same way as the rest; nothing in this class sets
        /// or checks their values.
        /// </summary>
        public static String sInsert_id { get { return "sInsert_id"; } }
        public static String dtInsert_dt { get { return "dtInsert_dt"; } }
        public static String sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static String dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static String iConcurrency_id { get { return "iConcurrency_id"; } }

        /// <summary>
        /// Limits mirror the name list one-to-one and in order, so a column added above needs a
        /// matching MaxLength property here. Every column whose name starts with i, n, dt or is has
        /// a limit of 0, and none of the s-prefixed columns does. A check that treated 0 as a real
        /// length would therefore reject every value of those columns.
        /// </summary>
        public static int iDODtl_idMaxLength { get { return 0; } }
        /// <summary>
        /// Positive values are string limits: sCompanyCode is 4, so a 5-character code exceeds it.
        /// </summary>
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int sDONumMaxLength { get { return 20; } }
        public static int iDODtlLineMaxLength { get { return 0; } }
        public static int sDODtlSNMaxLength { get { return 5; } }
        public static int sItemCodeMaxLength { get { return 50; } }
        /// <summary>
        /// At 1000, sDODtlDescription has the largest positive limit; no other column here goes
        /// above 50.
        /// </summary>
        public static int sDODtlDescriptionMaxLength { get { return 1000; } }
        public static int nDODtlQtyMaxLength { get { return 0; } }
        public static int nDODtlPriceMaxLength { get { return 0; } }
        public static int nDODtlAmountMaxLength { get { return 0; } }
        public static int sDODtlUOMMaxLength { get { return 20; } }
        public static int sUOMCodeMaxLength { get { return 20; } }
        public static int nDODtlDiscPctMaxLength { get { return 0; } }
        public static int nDODtlDiscAmtMaxLength { get { return 0; } }
        public static int sTaxCodeMaxLength { get { return 10; } }
        public static int nDODtlTAmtMaxLength { get { return 0; } }
        public static int nDODtlTGstMaxLength { get { return 0; } }
        public static int nDODtlTTotalMaxLength { get { return 0; } }
        public static int nDODtlAAmtMaxLength { get { return 0; } }
        public static int nDODtlAGstMaxLength { get { return 0; } }
        public static int nDODtlATotalMaxLength { get { return 0; } }
        public static int sDODtlRefNumMaxLength { get { return 20; } }
        public static int iDODtlRefLineMaxLength { get { return 0; } }
        public static int sWarehouseCodeMaxLength { get { return 10; } }
        public static int sStockLocationMaxLength { get { return 10; } }
        public static int sStockLotMaxLength { get { return 10; } }
        public static int sJobCodeMaxLength { get { return 20; } }
        public static int sCostCodeMaxLength { get { return 20; } }
        public static int isDOItemInventoryMaxLength { get { return 0; } }
        public static int isDOItemRemarkMaxLength { get { return 0; } }
        /// <summary>
        /// The limit -1 appears only here. SqlClient accepts -1 as a parameter size for a
        /// max-length column. A plain "length &lt;= limit" check would fail for every string
        /// against -1, even an empty one.
        /// </summary>
        public static int sDODtlRemarkMaxLength { get { return -1; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        /// <summary>
        /// This is the last limit and closes the list of pairs that begins with iDODtl_id.
        /// </summary>
        public static int iConcurrency_idMaxLength { get { return 0; } }

	
	}
}
