/*
 * Pairs the column names with MaxLength values taken from the jalrabexCustomReport table
 * definition: the nvarchar size for text columns, -1 for ntext columns, and 0 for int, datetime
 * and smallint columns.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Gives the column names of jalrabexCustomReport as properties, so callers do not hard-code
	/// the strings.
	/// </summary>
	public class CustomReportDCSchema
	{		
		public static string iReport_id
		{
			get
			{
				return "iReport_id";
			}
		}
		public static string sReportCode
		{
			get
			{
				return "sReportCode";
			}
		}
		public static string sReportType
		{
			get
			{
				return "sReportType";
			}
		}
		public static string sReportName
		{
			get
			{
				return "sReportName";
			}
		}
		public static string sReportParameter
		{
			get
			{
				return "sReportParameter";
			}
		}
		public static string sReportQuery
		{
			get
			{
				return "sReportQuery";
			}
		}
		public static string sReportEnquiry
		{
			get
			{
				return "sReportEnquiry";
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
		/// 0 marks columns with no character length, here int, datetime and smallint columns.
		/// </summary>
		public static int iReport_idMaxLength
		{
			get
			{
				return (0);
			}
		}
		/// <summary>
		/// Matches nvarchar(100) in CreateTableSQL.
		/// </summary>
		public static int sReportCodeMaxLength
		{
			get
			{
				return (100);
			}
		}
		public static int sReportTypeMaxLength
		{
			get
			{
				return (20);
			}
		}
		public static int sReportNameMaxLength
		{
			get
			{
				return (100);
			}
		}
		/// <summary>
		/// -1 marks the ntext columns, which have no fixed length in the table definition.
		/// </summary>
		public static int sReportParameterMaxLength
		{
			get
			{
				return (-1);
			}
		}
		public static int sReportQueryMaxLength
		{
			get
			{
				return (-1);
			}
		}
		public static int sReportEnquiryMaxLength
		{
			get
			{
				return (-1);
			}
		}
		/// <summary>
		/// Matches nvarchar(50), as sLastUpdate_idMaxLength does.
		/// </summary>
		public static int sInsert_idMaxLength
		{
			get
			{
				return (50);
			}
		}
		public static int dtInsert_dtMaxLength
		{
			get
			{
				return (0);
			}
		}
		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return (50);
			}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return (0);
			}
		}
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return (0);
			}
		}
	}
}
