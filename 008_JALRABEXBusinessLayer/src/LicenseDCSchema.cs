/*
 * Exposes the jalrabexLicense column names as static strings, plus a MaxLength value per column:
 * 50 matches the nvarchar(50) columns in License.CreateTableSQL, -1 is given for the ntext column
 * sLicenseData, and 0 for the int, datetime and smallint columns.
 */
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for LicenseDCSchema.
	/// </summary>
	public class LicenseDCSchema
	{
		#region Fields

		public static string iLicense_id
		{
			get {return "iLicense_id";}
		}
		public static string sLicenseData
		{
			get {return "sLicenseData";}
		}
		public static string sInsert_id
		{
			get {return "sInsert_id";}
		}
		public static string dtInsert_dt
		{
			get {return "dtInsert_dt";}
		}
		public static string sLastUpdate_id
		{
			get {return "sLastUpdate_id";}
		}
		public static string dtLastUpdate_dt
		{
			get {return "dtLastUpdate_dt";}
		}
		public static string iConcurrency_id
		{
			get {return "iConcurrency_id";}
		}
		public static int iLicense_idMaxLength
		{
			get {return 0;}
		}
		public static int sLicenseDataMaxLength
		{
			get {return -1;}
		}
		public static int sInsert_idMaxLength
		{
			get {return 50;}
		}
		public static int dtInsert_dtMaxLength
		{
			get {return 0;}
		}
		public static int sLastUpdate_idMaxLength
		{
			get {return 50;}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get {return 0;}
		}
		public static int iConcurrency_idMaxLength
		{
			get {return 0;}
		}
		#endregion
	}
}
