/*
 * Gives static column-name and column-length lookups for jalrabexPeriodControlDtl, so callers
 * avoid literal strings. Each name property returns its own column name, and each length property
 * returns a fixed number.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and lengths for jalrabexPeriodControlDtl. The lengths here must stay equal to
	/// the sizes used in CreateTableSQL.
	/// </summary>
	public class PeriodControlDtlDCSchema
	{
		/// <summary>
		/// Each property returns a string equal to its own property name.
		/// </summary>
		public static string iPeriodControlDtl_id { get { return "iPeriodControlDtl_id";  } }
		public static string sCompanyCode { get { return "sCompanyCode";  } }
		public static string dtStartDate { get { return "dtStartDate";  } }
		public static string dtEndDate { get { return "dtEndDate";  } }
		public static string sStatus { get { return "sStatus";  } }
		public static string sInsert_id { get { return "sInsert_id";  } }
		public static string dtInsert_dt { get { return "dtInsert_dt";  } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id";  } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt";  } }
		public static string iConcurrency_id { get { return "iConcurrency_id";  } }
		/// <summary>
		/// Int, datetime and smallint columns report 0, while string columns report their nvarchar
		/// size. For example, sStatus reports 1 for nvarchar(1), and sInsert_id reports 50.
		/// </summary>
		public static int iPeriodControlDtl_idMaxLength { get { return 0;  } }
		public static int sCompanyCodeMaxLength { get { return 4;  } }
		public static int dtStartDateMaxLength { get { return 0;  } }
		public static int dtEndDateMaxLength { get { return 0;  } }
		public static int sStatusMaxLength { get { return 1;  } }
		public static int sInsert_idMaxLength { get { return 50;  } }
		public static int dtInsert_dtMaxLength { get { return 0;  } }
		public static int sLastUpdate_idMaxLength { get { return 50;  } }
		public static int dtLastUpdate_dtMaxLength { get { return 0;  } }
		public static int iConcurrency_idMaxLength { get { return 0;  } }
	}
}
