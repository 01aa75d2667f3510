/*
 * Publishes each jalrabexUserDefault column name as a static string and each column's maximum
 * length as a static int. The lengths agree with the nvarchar sizes in UserDefault.CreateTableSQL:
 * 4 for the company code and sort columns, and 50 for sUserId and the two audit id columns.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	#region Schema
	/// <summary>
	/// All members are static, and the public constructor does nothing.
	/// </summary>
	public class UserDefaultDCSchema
	{
		public UserDefaultDCSchema()
		{
		}

		/// <summary>
		/// Each name getter returns the literal column name, matching the bracketed names in
		/// CreateTableSQL.
		/// </summary>
		public static string iUserDefault_id
		{
			get
			{
				return "iUserDefault_id";
			}
		}
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}
		public static string sUserId
		{
			get
			{
				return "sUserId";
			}
		}
		public static string sChartSort
		{
			get
			{
				return "sChartSort";
			}
		}
		public static string sJobSort
		{
			get
			{
				return "sJobSort";
			}
		}
		public static string sEmployeeSort
		{
			get
			{
				return "sEmployeeSort";
			}
		}
		public static string sItemSort
		{
			get
			{
				return "sItemSort";
			}
		}
		public static string iButtonSize
		{
			get
			{
				return "iButtonSize";
			}
		}
		public static string sUserDefaultXML
		{
			get
			{
				return "sUserDefaultXML";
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
		/// The int, datetime and smallint columns report 0.
		/// </summary>
		public static int iUserDefault_idMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}
		public static int sUserIdMaxLength
		{
			get
			{
				return 50;
			}
		}
		public static int sChartSortMaxLength
		{
			get
			{
				return 4;
			}
		}
		public static int sJobSortMaxLength
		{
			get
			{
				return 4;
			}
		}
		public static int sEmployeeSortMaxLength
		{
			get
			{
				return 4;
			}
		}
		public static int sItemSortMaxLength
		{
			get
			{
				return 4;
			}
		}
		public static int iButtonSizeMaxLength
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// The ntext column reports -1, distinct from the 0 given to the non-character columns.
		/// </summary>
		public static int sUserDefaultXMLMaxLength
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
				return 0;
			}
		}
	}
	#endregion
}
