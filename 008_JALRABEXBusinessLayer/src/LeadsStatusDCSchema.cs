/*
 * Exposes each jalrabexLeadsStatus column name as a static string property that returns that name,
 * alongside a maximum length for each column.
 */
using System.Data.SqlClient;
using System.Data.OleDb;

namespace JALRABEX.BusinessLayer
{
    public class LeadsStatusDCSchema
	{
		/// <summary>
		/// Using these properties in place of literals ties every reference to the one string
		/// returned here.
		/// </summary>
		public static string iLeadsStatus_id { get { return "iLeadsStatus_id"; } }
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		public static string sLeadsStatus { get { return "sLeadsStatus"; } }
		public static string iLeadsOrder { get { return "iLeadsOrder"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }
		/// <summary>
		/// These lengths match CreateTableSQL: 4 for the nvarchar(4) sCompanyCode and 50 for each
		/// nvarchar(50) column. The int, datetime and smallint columns report 0.
		/// </summary>
		public static int iLeadsStatus_idMaxLength { get { return 0; } } 
		public static int sCompanyCodeMaxLength { get { return 4; } } 
		public static int sLeadsStatusMaxLength { get { return 50; } } 
		public static int iLeadsOrderMaxLength { get { return 0; } } 
		public static int sInsert_idMaxLength { get { return 50; } } 
		public static int dtInsert_dtMaxLength { get { return 0; } } 
		public static int sLastUpdate_idMaxLength { get { return 50; } } 
		public static int dtLastUpdate_dtMaxLength { get { return 0; } } 
		public static int iConcurrency_idMaxLength { get { return 0; } } 
	}
}
