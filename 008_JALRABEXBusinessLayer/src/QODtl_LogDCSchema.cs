/*
 * Holds a fixed set of text keys for quote detail log records, plus a fixed integer limit for each
 * key. Each key property returns a string spelled exactly like its own name. Each limit property
 * is named after a key with MaxLength appended. Nothing is stored or changed at run time, so the
 * members can be read in any order from any thread.
 */
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// All members are static getters with constant results. Because they are properties rather
	/// than const fields, the values are read at call time instead of being copied into calling
	/// assemblies.
	/// </summary>
	public class QODtl_LogDCSchema
	{
	
	
		/// <summary>
		/// Each key property returns a string literal equal to its own name, so renaming a property
		/// should also change its literal to keep the two matching.
		/// </summary>
		public static string iQODtl_id
		{
			get
			{
				return "iQODtl_id";
			}
		}
	
		public static string iQO_id
		{
			get
			{
				return "iQO_id";
			}
		}
	
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}
	
		public static string sQONum
		{
			get
			{
				return "sQONum";
			}
		}
	
		public static string iQODtlLine
		{
			get
			{
				return "iQODtlLine";
			}
		}
	
		public static string sQODtlSN
		{
			get
			{
				return "sQODtlSN";
			}
		}
	
		public static string sItemCode
		{
			get
			{
				return "sItemCode";
			}
		}
	
		public static string sQODtlDescription
		{
			get
			{
				return "sQODtlDescription";
			}
		}
	
		public static string nQODtlQty
		{
			get
			{
				return "nQODtlQty";
			}
		}
	
		public static string nQODtlPrice
		{
			get
			{
				return "nQODtlPrice";
			}
		}
	
		public static string nQODtlAmount
		{
			get
			{
				return "nQODtlAmount";
			}
		}
	
		public static string sQODtlUOM
		{
			get
			{
				return "sQODtlUOM";
			}
		}
	
		public static string sUOMCode
		{
			get
			{
				return "sUOMCode";
			}
		}
	
		public static string nQODtlDiscPct
		{
			get
			{
				return "nQODtlDiscPct";
			}
		}
	
		public static string nQODtlDiscAmt
		{
			get
			{
				return "nQODtlDiscAmt";
			}
		}
	
		public static string sTaxCode
		{
			get
			{
				return "sTaxCode";
			}
		}
	
		public static string nQODtlTAmt
		{
			get
			{
				return "nQODtlTAmt";
			}
		}
	
		public static string nQODtlTGst
		{
			get
			{
				return "nQODtlTGst";
			}
		}
	
		public static string nQODtlTTotal
		{
			get
			{
				return "nQODtlTTotal";
			}
		}
	
		public static string sQODtlRemark
		{
			get
			{
				return "sQODtlRemark";
			}
		}
	
		public static string sJobCode
		{
			get
			{
				return "sJobCode";
			}
		}
	
		public static string sCostCode
		{
			get
			{
				return "sCostCode";
			}
		}
	
		public static string isQOItemRemark
		{
			get
			{
				return "isQOItemRemark";
			}
		}
	
		public static string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}
	
		public static string dtInsert_dt
		{
			get
			{
				return "dtInsert_dt";
			}
		}
	
		public static string sLastUpdate_id
		{
			get
			{
				return "sLastUpdate_id";
			}
		}
	
		public static string dtLastUpdate_dt
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}
	
		/// <summary>
		/// This is the last of the 28 key properties. Each one has a MaxLength counterpart in the
		/// group below.
		/// </summary>
		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}
	
		/// <summary>
		/// The limit properties start here. Every key above has exactly one limit, found by
		/// appending MaxLength to the key's name. Keys whose names start with i, n or dt, such as
		/// this one, return 0.
		/// </summary>
		public static int iQODtl_idMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int iQO_idMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		/// <summary>
		/// The positive limits belong only to s-prefixed keys, for example 4 for sCompanyCode, 20
		/// for sQONum and 1000 for sQODtlDescription.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4; 
			}
		}
	
		public static int sQONumMaxLength
		{
			get
			{
				return 20; 
			}
		}
	
		public static int iQODtlLineMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int sQODtlSNMaxLength
		{
			get
			{
				return 5; 
			}
		}
	
		public static int sItemCodeMaxLength
		{
			get
			{
				return 50; 
			}
		}
	
		public static int sQODtlDescriptionMaxLength
		{
			get
			{
				return 1000; 
			}
		}
	
		public static int nQODtlQtyMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int nQODtlPriceMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int nQODtlAmountMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		/// <summary>
		/// These two s-prefixed keys return 0, as the numeric ones do, so a key's prefix alone does
		/// not tell whether it has a positive limit.
		/// </summary>
		public static int sQODtlUOMMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int sUOMCodeMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int nQODtlDiscPctMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int nQODtlDiscAmtMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int sTaxCodeMaxLength
		{
			get
			{
				return 10; 
			}
		}
	
		public static int nQODtlTAmtMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int nQODtlTGstMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int nQODtlTTotalMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		/// <summary>
		/// This is the only negative limit in the class, so callers cannot assume every limit is
		/// zero or greater.
		/// </summary>
		public static int sQODtlRemarkMaxLength
		{
			get
			{
				return -1; 
			}
		}
	
		public static int sJobCodeMaxLength
		{
			get
			{
				return 20; 
			}
		}
	
		public static int sCostCodeMaxLength
		{
			get
			{
				return 20; 
			}
		}
	
		public static int isQOItemRemarkMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int sInsert_idMaxLength
		{
			get
			{
				return 50; 
			}
		}
	
		public static int dtInsert_dtMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return 50; 
			}
		}
	
		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return 0; 
			}
		}
	
		/// <summary>
		/// This is the last limit. Changing any value here means rebuilding this assembly, but
		/// callers that read the property pick up the new value without being rebuilt.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return 0; 
			}
		}
	}
}
