/*
 * Supplies the column names of jalrabexCompanyPicture as static strings, plus each column's
 * maximum length, so callers can refer to columns without repeating literals.
 */
namespace JALRABEX.BusinessLayer
{
	public class CompanyPictureDCSchema
	{
		public static string iPicture_id		{ get { return "iPicture_id";	} }
		public static string sCompanyCode		{ get { return "sCompanyCode";	} }
		public static string sPictureCode		{ get { return "sPictureCode";	} }
		public static string sInsert_id		{ get { return "sInsert_id";	} }
		public static string dtInsert_dt		{ get { return "dtInsert_dt";	} }
		public static string sLastUpdate_id		{ get { return "sLastUpdate_id";	} }
		public static string dtLastUpdate_dt		{ get { return "dtLastUpdate_dt";	} }
		public static string iConcurrency_id		{ get { return "iConcurrency_id";	} }
		/// <summary>
		/// A length of 0 marks a numeric or date column; the string columns give their character
		/// limits, such as 4 for sCompanyCode.
		/// </summary>
		public static int iPicture_idMaxLength		{ get { return 0;	} }
		public static int sCompanyCodeMaxLength		{ get { return 4;	} }
		public static int sPictureCodeMaxLength		{ get { return 50;	} }
		public static int sInsert_idMaxLength		{ get { return 50;	} }
		public static int dtInsert_dtMaxLength		{ get { return 0;	} }
		public static int sLastUpdate_idMaxLength		{ get { return 50;	} }
		public static int dtLastUpdate_dtMaxLength		{ get { return 0;	} }
		public static int iConcurrency_idMaxLength		{ get { return 0;	} }
	}
}
