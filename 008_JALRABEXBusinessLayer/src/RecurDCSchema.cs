/*
 * Exposes the jalrabexRecur column names and their maximum lengths as static properties, so
 * callers can refer to columns without literal strings. Each name property returns its column name
 * exactly as written in Recur.CreateTableSQL. Each length matches the declared nvarchar size
 * there, with 0 for int, datetime, bit and smallint columns and -1 for ntext columns.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Schema information about the RecurDC Class and its respective DB table.
	/// </summary>
	public class RecurDCSchema
	{
		/// <summary>
		/// Returns the key column name with its exact casing, iRecur_Id, which differs from the
		/// iRecon_id spelling used by Recon_LogDC.
		/// </summary>
		public static string iRecur_Id
		{
			get
			{
				return "iRecur_Id";
			}
		}
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}
		public static string sDocuType
		{
			get
			{
				return "sDocuType";
			}
		}
		public static string sDocuNum
		{
			get
			{
				return "sDocuNum";
			}
		}
		public static string sRecurName
		{
			get
			{
				return "sRecurName";
			}
		}
		public static string sRecurFrequency
		{
			get
			{
				return "sRecurFrequency";
			}
		}
		public static string dtNextDate
		{
			get
			{
				return "dtNextDate";
			}
		}
		public static string isMonthEnd
		{
			get
			{
				return "isMonthEnd";
			}
		}
		public static string dtEndDate
		{
			get
			{
				return "dtEndDate";
			}
		}
		public static string iRecurCount
		{
			get
			{
				return "iRecurCount";
			}
		}
		public static string iRecurAdvance
		{
			get
			{
				return "iRecurAdvance";
			}
		}
		public static string sRecurType
		{
			get
			{
				return "sRecurType";
			}
		}
		public static string sRecurUser
		{
			get
			{
				return "sRecurUser";
			}
		}
		public static string sRecurNum
		{
			get
			{
				return "sRecurNum";
			}
		}
		public static string sRecurDocus
		{
			get
			{
				return "sRecurDocus";
			}
		}
		public static string sRecurXML
		{
			get
			{
				return "sRecurXML";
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
		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}
		/// <summary>
		/// Returns 0 because the column is an int, which has no character length.
		/// </summary>
		public static int iRecur_IdMaxLength
		{
			get
			{
				return 0; 
			}
		}
		public static int sCompanyCodeMaxLength
		{
			// Matches the nvarchar(4) declaration, so a company code longer than 4 characters
			// exceeds the column.
			get
			{
				return 4; 
			}
		}
		public static int sDocuTypeMaxLength
		{
			get
			{
				return 2; 
			}
		}
		public static int sDocuNumMaxLength
		{
			get
			{
				return 20; 
			}
		}
		public static int sRecurNameMaxLength
		{
			get
			{
				return 100; 
			}
		}
		public static int sRecurFrequencyMaxLength
		{
			get
			{
				return 4; 
			}
		}
		/// <summary>
		/// Returns 0 because the column is a datetime; the same holds for dtEndDate, dtInsert_dt
		/// and dtLastUpdate_dt.
		/// </summary>
		public static int dtNextDateMaxLength
		{
			get
			{
				return 0; 
			}
		}
		/// <summary>
		/// Returns 0 because the column is a bit.
		/// </summary>
		public static int isMonthEndMaxLength
		{
			get
			{
				return 0; 
			}
		}
		public static int dtEndDateMaxLength
		{
			get
			{
				return 0; 
			}
		}
		public static int iRecurCountMaxLength
		{
			get
			{
				return 0; 
			}
		}
		public static int iRecurAdvanceMaxLength
		{
			get
			{
				return 0; 
			}
		}
		public static int sRecurTypeMaxLength
		{
			get
			{
				return 4; 
			}
		}
		public static int sRecurUserMaxLength
		{
			get
			{
				return 50; 
			}
		}
		public static int sRecurNumMaxLength
		{
			get
			{
				return 50; 
			}
		}
		/// <summary>
		/// Returns -1 because the column is ntext, which has no declared length; sRecurXML uses the
		/// same value.
		/// </summary>
		public static int sRecurDocusMaxLength
		{
			get
			{
				return -1; 
			}
		}
		public static int sRecurXMLMaxLength
		{
			get
			{
				return -1; 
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
		public static int iConcurrency_idMaxLength
		{
			get
			{
				// Returns 0 because the column is a smallint.
				return 0; 
			}
		}
		/// <summary>
		/// Contructor
		/// </summary>
		public RecurDCSchema() 
		{
		}
	}
}
