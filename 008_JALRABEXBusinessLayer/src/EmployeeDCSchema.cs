/*
 * Gives static column-name strings and size limits for jalrabexEmployee, matching the CREATE TABLE
 * text built in Employee. Text columns report their nvarchar size, and non-text columns report 0.
 */
namespace JALRABEX.BusinessLayer
{
	public class EmployeeDCSchema
	{
		public static string iEmployee_id
		{
			get { return "iEmployee_id"; }
		}

		public static string sEmployeeCode
		{
			get { return "sEmployeeCode"; }
		}

		public static string sEmployeeName
		{
			get { return "sEmployeeName"; }
		}

		public static string sInsert_id
		{
			get { return "sInsert_id"; }
		}

		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; }
		}

		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; }
		}

		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; }
		}

		public static string iConcurrency_id
		{
			get { return "iConcurrency_id"; }
		}

		public static int iEmployee_idMaxLength
		{
			get { return 0; }
		}

		/// <summary>
		/// 20 and 100 are the sizes of sEmployeeCode and sEmployeeName in the CREATE TABLE text.
		/// </summary>
		public static int sEmployeeCodeMaxLength
		{
			get { return 20; }
		}

		public static int sEmployeeNameMaxLength
		{
			get { return 100; }
		}

		public static int sInsert_idMaxLength
		{
			get { return 50; }
		}

		public static int dtInsert_dtMaxLength
		{
			get { return 0; }
		}

		public static int sLastUpdate_idMaxLength
		{
			get { return 50; }
		}

		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; }
		}

		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}

	}
}
