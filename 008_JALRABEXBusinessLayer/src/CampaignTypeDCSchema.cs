/*
 * Gives the column names of the jalrabexCampaignType table as static read-only properties, each
 * returning its own name. It also gives each column's character limit as a matching MaxLength
 * property. These limits mirror the column sizes in CampaignType.CreateTableSQL.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace JALRABEX.BusinessLayer {
	public class CampaignTypeDCSchema {

		#region VALNOLIASchema Members


		public static String iCampaignType_id {
			get {
				return "iCampaignType_id";
			}
		}

		public static String sCompanyCode {
			get {
				return "sCompanyCode";
			}
		}

		public static String sCampaignType {
			get {
				return "sCampaignType";
			}
		}

		public static String sInsert_id {
			get {
				return "sInsert_id";
			}
		}

		public static String dtInsert_dt {
			get {
				return "dtInsert_dt";
			}
		}

		public static String sLastUpdate_id {
			get {
				return "sLastUpdate_id";
			}
		}

		public static String dtLastUpdate_dt {
			get {
				return "dtLastUpdate_dt";
			}
		}

		public static String iConcurrency_id {
			get {
				return "iConcurrency_id";
			}
		}



		#endregion

		#region VALNOLIAScheme MaxLenght


		/// <summary>
		/// A length of 0 marks a column with no character limit (int, datetime, smallint), and only
		/// the nvarchar columns return a positive size.
		/// </summary>
		public static int iCampaignType_idMaxLength {
			get {
				return 0;
			}
		}

		/// <summary>
		/// The values 4 and 50 match the nvarchar(4) and nvarchar(50) declarations, so changing one
		/// side alone lets values pass here that the table rejects.
		/// </summary>
		public static int sCompanyCodeMaxLength {
			get {
				return 4;
			}
		}

		public static int sCampaignTypeMaxLength {
			get {
				return 50;
			}
		}

		public static int sInsert_idMaxLength {
			get {
				return 50;
			}
		}

		public static int dtInsert_dtMaxLength {
			get {
				return 0;
			}
		}

		public static int sLastUpdate_idMaxLength {
			get {
				return 50;
			}
		}

		public static int dtLastUpdate_dtMaxLength {
			get {
				return 0;
			}
		}

		public static int iConcurrency_idMaxLength {
			get {
				return 0;
			}
		}

		#endregion
	}
}
