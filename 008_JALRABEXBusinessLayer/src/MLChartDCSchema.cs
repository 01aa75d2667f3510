/*
 * Holds the jalrabexMLChart column names as static string properties, each returning its own name,
 * and each column's maximum length as a matching static int, so callers can refer to columns and
 * length limits without repeating literals.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// This schema defines the column names, respective data types and max length for MLChartDC.
	/// </summary>
	public class MLChartDCSchema
	{

		// Declaration
		public static string iMLChart_id { get { return "iMLChart_id"; } }
		public static string sMLChartCode { get { return "sMLChartCode"; } }
		public static string sMLChartDescription { get { return "sMLChartDescription"; } }
		public static string sMLChartXml { get { return "sMLChartXml"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		// Max Length of the fields
		public static int iMLChart_idMaxLength { get { return 0; } }
		/// <summary>
		/// The 20, 100 and 50 limits match the nvarchar sizes MLChart.CreateTableSQL declares for
		/// these columns, while the int, datetime and smallint columns report 0.
		/// </summary>
		public static int sMLChartCodeMaxLength { get { return 20; } }
		public static int sMLChartDescriptionMaxLength { get { return 100; } }
		/// <summary>
		/// -1 marks sMLChartXml, which CreateTableSQL declares as ntext, as having no fixed length.
		/// </summary>
		public static int sMLChartXmlMaxLength { get { return -1; } }
		public static int sInsert_idMaxLength { get { return 50; } }
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		public static int iConcurrency_idMaxLength { get { return 0; } }

	}
}
