/*
 * Maps each jalrabexEO column to its name string and its maximum character length, so callers can
 * use these properties instead of typing the names and sizes. The names and lengths match the
 * columns and sizes in EO.CreateTableSQL.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/*
	Table: jalrabexEO
	Primary Keys: iEO_id
	*/

	/// <summary>
	/// EODCSchema holds the field names and maximum lengths of the fields of the EODC class.
	/// </summary>
	public class EODCSchema
	{
		public static string iEO_id { get { return "iEO_id"; } }
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		public static string sEONum { get { return "sEONum"; } }
		public static string dtEODate { get { return "dtEODate"; } }
		public static string sEORef { get { return "sEORef"; } }
		public static string sPeppolData { get { return "sPeppolData"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		/// <summary>
		/// A length of 0 marks a column with no character size (int, datetime, smallint). The
		/// values 4 and 50 are the nvarchar sizes.
		/// </summary>
		public static int iEO_idMaxLength { get { return 0;  } }
		public static int sCompanyCodeMaxLength { get { return 4;  } }
		public static int sEONumMaxLength { get { return 50;  } }
		public static int dtEODateMaxLength { get { return 0;  } }
		public static int sEORefMaxLength { get { return 50;  } }
		/// <summary>
		/// -1 stands for the nvarchar(MAX) column, which has no fixed upper bound.
		/// </summary>
		public static int sPeppolDataMaxLength { get { return -1;  } }
		public static int sInsert_idMaxLength { get { return 50;  } }
		public static int dtInsert_dtMaxLength { get { return 0;  } }
		public static int sLastUpdate_idMaxLength { get { return 50;  } }
		public static int dtLastUpdate_dtMaxLength { get { return 0;  } }
		public static int iConcurrency_idMaxLength { get { return 0;  } }
	}
}
