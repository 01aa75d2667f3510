using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// 	Represents the column names and maximum lengths of the 'jalrabexQODtl' table in the 'PODev' database.
	/// </summary>
	public class QODtlDCSchema
	{
		/// <summary>
		/// The class is used only through its static members; an instance carries nothing.
		/// </summary>
		public QODtlDCSchema()
		{
		}
		
		/// <summary>
		/// 	Represents a column in the 'iQODtl_id' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string iQODtl_id
		{
			// Each name below must match the column spelling in CreateTableSQL exactly, or lookups
			// by name will fail at run time.
			get { return "iQODtl_id"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sCompanyCode' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sQONum' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sQONum
		{
			get { return "sQONum"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'iQODtlLine' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string iQODtlLine
		{
			get { return "iQODtlLine"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sQODtlSN' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sQODtlSN
		{
			get { return "sQODtlSN"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sItemCode' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sItemCode
		{
			get { return "sItemCode"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sQODtlDescription' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sQODtlDescription
		{
			get { return "sQODtlDescription"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlQty' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlQty
		{
			get { return "nQODtlQty"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlPrice' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlPrice
		{
			get { return "nQODtlPrice"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlAmount' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlAmount
		{
			get { return "nQODtlAmount"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sQODtlUOM' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sQODtlUOM
		{
			get { return "sQODtlUOM"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sUOMCode' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sUOMCode
		{
			get { return "sUOMCode"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlDiscPct' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlDiscPct
		{
			get { return "nQODtlDiscPct"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlDiscAmt' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlDiscAmt
		{
			get { return "nQODtlDiscAmt"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sTaxCode' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sTaxCode
		{
			get { return "sTaxCode"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlTAmt' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlTAmt
		{
			get { return "nQODtlTAmt"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlTGst' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlTGst
		{
			get { return "nQODtlTGst"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'nQODtlTTotal' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string nQODtlTTotal
		{
			get { return "nQODtlTTotal"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sJobCode' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sJobCode
		{
			get { return "sJobCode"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sCostCode' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sCostCode
		{
			get { return "sCostCode"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sQODtlRemark' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sQODtlRemark
		{
			get { return "sQODtlRemark"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'isQOItemRemark' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string isQOItemRemark
		{
			get { return "isQOItemRemark"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sInsert_id' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sInsert_id
		{
			get { return "sInsert_id"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'dtInsert_dt' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'sLastUpdate_id' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'dtLastUpdate_dt' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; }
		}
		
		/// <summary>
		/// 	Represents a column in the 'iConcurrency_id' field of the 'jalrabexQODtl' table. You should
		/// 	use this value instead of the string name so that any code dependencies will be
		/// 	caught at compile time.
		/// </summary>
		public static string iConcurrency_id
		{
			// iConcurrency_id is a smallint, so values must fit between -32768 and 32767.
			get { return "iConcurrency_id"; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'iQODtl_id' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int iQODtl_idMaxLength
		{
			// A length of 0 marks a column that is not a sized character type: ints, numerics,
			// bits and datetimes all return 0, so a check against this value must skip those
			// columns rather than treat them as limited to zero characters.
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sCompanyCode' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			// Character lengths here mirror the nvarchar sizes in CreateTableSQL; for example
			// sCompanyCode is nvarchar(4), so this returns 4. Changing either side alone lets
			// validation pass values the database then truncates or rejects.
			get { return 4; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sQONum' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sQONumMaxLength
		{
			// sQONum is part of both the unique key and the link to jalrabexQO, so its
			// 20-character limit must also agree with the matching column there.
			get { return 20; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'iQODtlLine' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int iQODtlLineMaxLength
		{
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sQODtlSN' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sQODtlSNMaxLength
		{
			// sQODtlSN allows only 5 characters, so a value such as "123456" exceeds the limit.
			get { return 5; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sItemCode' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sItemCodeMaxLength
		{
			// sItemCode is limited to 50 characters and must agree with the sItemCode column in
			// jalrabexItemDtl that it references.
			get { return 50; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sQODtlDescription' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sQODtlDescriptionMaxLength
		{
			// sQODtlDescription is the widest sized column at 1000 characters.
			get { return 1000; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlQty' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlQtyMaxLength
		{
			// nQODtlQty is numeric(18, 6): up to 12 digits before the point and 6 after, for
			// example 123456789012.123456. Its range is set by precision and scale, not by a
			// character length, hence 0.
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlPrice' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlPriceMaxLength
		{
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlAmount' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlAmountMaxLength
		{
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sQODtlUOM' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sQODtlUOMMaxLength
		{
			get { return 20; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sUOMCode' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sUOMCodeMaxLength
		{
			get { return 20; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlDiscPct' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlDiscPctMaxLength
		{
			// nQODtlDiscPct is numeric(5, 2), so the largest value it holds is 999.99. A
			// percentage such as 12.345 is rounded to two places by the database.
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlDiscAmt' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlDiscAmtMaxLength
		{
			// The money columns from nQODtlDiscAmt to nQODtlTTotal are numeric(14, 2), which
			// allows up to 12 whole digits and 2 decimals.
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sTaxCode' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sTaxCodeMaxLength
		{
			// sTaxCode is limited to 10 characters and must agree with the sTaxCode column in
			// jalrabexTax.
			get { return 10; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlTAmt' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlTAmtMaxLength
		{
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlTGst' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlTGstMaxLength
		{
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'nQODtlTTotal' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int nQODtlTTotalMaxLength
		{
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sJobCode' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sJobCodeMaxLength
		{
			// sJobCode is limited to 20 characters and must agree with the sJobCode column in
			// jalrabexJob.
			get { return 20; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sCostCode' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sCostCodeMaxLength
		{
			get { return 20; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sQODtlRemark' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sQODtlRemarkMaxLength
		{
			// -1 marks the ntext column sQODtlRemark, which has no fixed character limit. A length
			// check must treat it as unbounded, unlike 0, which marks a column without a character
			// length.
			get { return -1; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'isQOItemRemark' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int isQOItemRemarkMaxLength
		{
			// isQOItemRemark is a bit, so it holds only 0, 1 or NULL.
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sInsert_id' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sInsert_idMaxLength
		{
			// sInsert_id and sLastUpdate_id share the 50-character nvarchar size.
			get { return 50; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'dtInsert_dt' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int dtInsert_dtMaxLength
		{
			// datetime columns carry no character length; values must fall within the SQL Server
			// datetime range.
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'sLastUpdate_id' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int sLastUpdate_idMaxLength
		{
			get { return 50; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'dtLastUpdate_dt' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; }
		}
		
		/// <summary>
		/// 	Represents the maximum number of characters for a 'iConcurrency_id' field in the 'jalrabexQODtl' table.
		/// 	It is used for parameter validation when saving to the database.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}
	}
}
