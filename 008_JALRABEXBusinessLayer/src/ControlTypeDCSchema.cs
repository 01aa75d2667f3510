/*
 * Supplies the column names of jalrabexControlType as static strings together with each column's
 * maximum length.
 */
namespace JALRABEX.BusinessLayer
{
	public class ControlTypeDCSchema
	{
		/// <summary>
		/// Each name matches the column name in ControlType.CreateTableSQL, so it can be
		/// concatenated into SQL text for that table.
		/// </summary>
		public static string iCtrl_id		{ get { return "iCtrl_id";	} }
		public static string sCompanyCode		{ get { return "sCompanyCode";	} }
		public static string sUserId		{ get { return "sUserId";	} }
		public static string sDocuName		{ get { return "sDocuName";	} }
		public static string sCtrlName		{ get { return "sCtrlName";	} }
		public static string sCtrlType		{ get { return "sCtrlType";	} }
		public static string sInsert_id		{ get { return "sInsert_id";	} }
		public static string dtInsert_dt		{ get { return "dtInsert_dt";	} }
		public static string sLastUpdate_id		{ get { return "sLastUpdate_id";	} }
		public static string dtLastUpdate_dt		{ get { return "dtLastUpdate_dt";	} }
		public static string iConcurrency_id		{ get { return "iConcurrency_id";	} }
		/// <summary>
		/// Lengths match the nvarchar sizes in ControlType.CreateTableSQL, for example 10 for
		/// sCtrlType and 4 for sCompanyCode; 0 marks the int, datetime and smallint columns.
		/// </summary>
		public static int iCtrl_idMaxLength		{ get { return 0;	} }
		public static int sCompanyCodeMaxLength		{ get { return 4;	} }
		public static int sUserIdMaxLength		{ get { return 50;	} }
		public static int sDocuNameMaxLength		{ get { return 50;	} }
		public static int sCtrlNameMaxLength		{ get { return 50;	} }
		public static int sCtrlTypeMaxLength		{ get { return 10;	} }
		public static int sInsert_idMaxLength		{ get { return 50;	} }
		public static int dtInsert_dtMaxLength		{ get { return 0;	} }
		public static int sLastUpdate_idMaxLength		{ get { return 50;	} }
		public static int dtLastUpdate_dtMaxLength		{ get { return 0;	} }
		public static int iConcurrency_idMaxLength		{ get { return 0;	} }
	}
}
