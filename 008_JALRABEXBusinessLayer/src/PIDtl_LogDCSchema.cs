/*
 * Each getter returns a fixed constant with no shared state, so calls can come in any order. The
 * name strings match the column names that PIDtl_Log.CreateTableSQL writes for jalrabexPIDtl_Log,
 * and each length equals that column's nvarchar size there. Columns with no character length
 * return 0, and the one ntext column returns -1. Changing a column in CreateTableSQL means
 * changing its entries here as well, or the two will no longer agree.
 */
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and maximum lengths for jalrabexPIDtl_Log, so callers can refer to columns
	/// without literal strings.
	/// </summary>
	public class PIDtl_LogDCSchema
	{
		#region Properties names

		/// <summary>
		/// The returned text is the bracketed column name in the CREATE TABLE statement, character
		/// for character; iPIDtl_id is also the primary key column.
		/// </summary>
		public static string iPIDtl_id
		{
			get{ return "iPIDtl_id"; }
		}
		
		/// <summary>
		/// Also the foreign key column that refers to iPI_id in jalrabexPI_Log.
		/// </summary>
		public static string iPI_id
		{
			get{ return "iPI_id"; }
		}
		
		public static string sCompanyCode
		{
			get{ return "sCompanyCode"; }
		}
		
		public static string sPINum
		{
			get{ return "sPINum"; }
		}
		
		public static string sPIDtlSN
		{
			get{ return "sPIDtlSN"; }
		}
		
		public static string sItemCode
		{
			get{ return "sItemCode"; }
		}
		
		public static string sPIDtlDescription
		{
			get{ return "sPIDtlDescription"; }
		}
		
		public static string nPIDtlQty
		{
			get{ return "nPIDtlQty"; }
		}
		
		public static string nPIDtlPrice
		{
			get{ return "nPIDtlPrice"; }
		}
		
		public static string nPIDtlAmount
		{
			get{ return "nPIDtlAmount"; }
		}
		
		public static string sPIDtlUOM
		{
			get{ return "sPIDtlUOM"; }
		}
		
		public static string sUOMCode
		{
			get{ return "sUOMCode"; }
		}
		
		public static string nPIDtlDiscPct
		{
			get{ return "nPIDtlDiscPct"; }
		}
		
		public static string nPIDtlDiscAmt
		{
			get{ return "nPIDtlDiscAmt"; }
		}
		
		public static string sTaxCode
		{
			get{ return "sTaxCode"; }
		}
		
		public static string nPIDtlTAmt
		{
			get{ return "nPIDtlTAmt"; }
		}
		
		public static string nPIDtlTGst
		{
			get{ return "nPIDtlTGst"; }
		}
		
		public static string nPIDtlTTotal
		{
			get{ return "nPIDtlTTotal"; }
		}
		
		public static string nPIDtlLAmt
		{
			get{ return "nPIDtlLAmt"; }
		}
		
		public static string nPIDtlLGst
		{
			get{ return "nPIDtlLGst"; }
		}
		
		public static string nPIDtlLTotal
		{
			get{ return "nPIDtlLTotal"; }
		}
		
		public static string sJobCode
		{
			get{ return "sJobCode"; }
		}
		
		public static string sCostCode
		{
			get{ return "sCostCode"; }
		}
		
		public static string sPIDtlRemark
		{
			get{ return "sPIDtlRemark"; }
		}
		
		public static string isPIItemRemark
		{
			get{ return "isPIItemRemark"; }
		}
		
		public static string sInsert_id
		{
			get{ return "sInsert_id"; }
		}
		
		public static string dtInsert_dt
		{
			get{ return "dtInsert_dt"; }
		}
		
		public static string sLastUpdate_id
		{
			get{ return "sLastUpdate_id"; }
		}
		
		public static string dtLastUpdate_dt
		{
			get{ return "dtLastUpdate_dt"; }
		}
		
		public static string iConcurrency_id
		{
			get{ return "iConcurrency_id"; }
		}
		
		#endregion
		
		#region Properties max length
		
		/// <summary>
		/// Integer, numeric, bit and datetime columns have no character length, so they return 0.
		/// For example, iPIDtl_id is int and gives 0.
		/// </summary>
		public static int iPIDtl_idMaxLength
		{
			get{ return 0; }
		}
		
		public static int iPI_idMaxLength
		{
			get{ return 0; }
		}
		
		/// <summary>
		/// Matches nvarchar(4), so a company code of five characters would not fit the column.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			get{ return 4; }
		}
		
		public static int sPINumMaxLength
		{
			get{ return 20; }
		}
		
		public static int sPIDtlSNMaxLength
		{
			get{ return 5; }
		}
		
		public static int sItemCodeMaxLength
		{
			get{ return 50; }
		}
		
		/// <summary>
		/// Equals the nvarchar(1000) size of sPIDtlDescription, the widest bounded text column in
		/// the table.
		/// </summary>
		public static int sPIDtlDescriptionMaxLength
		{
			get{ return 1000; }
		}
		
		/// <summary>
		/// nPIDtlQty is numeric(18, 6), and its precision and scale are not carried as a length, so
		/// it returns 0.
		/// </summary>
		public static int nPIDtlQtyMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlPriceMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlAmountMaxLength
		{
			get{ return 0; }
		}
		
		public static int sPIDtlUOMMaxLength
		{
			get{ return 20; }
		}
		
		public static int sUOMCodeMaxLength
		{
			get{ return 20; }
		}
		
		/// <summary>
		/// nPIDtlDiscPct is numeric(5, 2), which holds at most 999.99, but that limit is not shown
		/// here; the getter returns 0 like the other numeric columns.
		/// </summary>
		public static int nPIDtlDiscPctMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlDiscAmtMaxLength
		{
			get{ return 0; }
		}
		
		public static int sTaxCodeMaxLength
		{
			get{ return 10; }
		}
		
		public static int nPIDtlTAmtMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlTGstMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlTTotalMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlLAmtMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlLGstMaxLength
		{
			get{ return 0; }
		}
		
		public static int nPIDtlLTotalMaxLength
		{
			get{ return 0; }
		}
		
		public static int sJobCodeMaxLength
		{
			get{ return 20; }
		}
		
		public static int sCostCodeMaxLength
		{
			get{ return 20; }
		}
		
		/// <summary>
		/// sPIDtlRemark is ntext, which has no fixed size. It is the only column that returns -1,
		/// which separates it from the 0 returned for non-text columns.
		/// </summary>
		public static int sPIDtlRemarkMaxLength
		{
			get{ return -1; }
		}
		
		public static int isPIItemRemarkMaxLength
		{
			get{ return 0; }
		}
		
		/// <summary>
		/// Matches nvarchar(50); sLastUpdate_id uses the same size.
		/// </summary>
		public static int sInsert_idMaxLength
		{
			get{ return 50; }
		}
		
		public static int dtInsert_dtMaxLength
		{
			get{ return 0; }
		}
		
		public static int sLastUpdate_idMaxLength
		{
			get{ return 50; }
		}
		
		public static int dtLastUpdate_dtMaxLength
		{
			get{ return 0; }
		}
		
		/// <summary>
		/// iConcurrency_id is smallint, so it returns 0 like the other non-text columns.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get{ return 0; }
		}
		
		#endregion
	}
}
