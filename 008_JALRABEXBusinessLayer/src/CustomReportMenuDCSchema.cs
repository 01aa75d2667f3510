/*
 * Exposes each jalrabexCustomReportMenu column name as a static string, and each column's
 * character limit. The limits match the nvarchar sizes in CreateTableSQL and must change with
 * them.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class CustomReportMenuDCSchema
	{
		public static string iReportMenu_id
		{
			get { return "iReportMenu_id";}
		}

		public static string sReportCode
		{
			get { return "sReportCode";}
		}

		public static string sFormName
		{
			get { return "sFormName";}
		}

		public static string sInsert_id
		{
			get { return "sInsert_id";}
		}

		public static string dtInsert_dt
		{
			get { return "dtInsert_dt";}
		}

		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id";}
		}

		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt";}
		}

		public static string iConcurrency_id
		{
			get { return "iConcurrency_id";}
		}

		public static int iReportMenu_idMaxLength
		{
			// 0 marks the columns that are not text (int, datetime, smallint) and so have no
			// character limit.
			get { return 0;}
		}

		public static int sReportCodeMaxLength
		{
			get { return 100;}
		}

		public static int sFormNameMaxLength
		{
			get { return 100;}
		}

		public static int sInsert_idMaxLength
		{
			get { return 50;}
		}

		public static int dtInsert_dtMaxLength
		{
			get { return 0;}
		}

		public static int sLastUpdate_idMaxLength
		{
			get { return 50;}
		}

		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0;}
		}

		public static int iConcurrency_idMaxLength
		{
			get { return 0;}
		}
	}
}
