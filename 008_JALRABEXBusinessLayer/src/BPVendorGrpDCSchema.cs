/*
 * Exposes the jalrabexBPVendorGrp column names and their character limits as static properties, so
 * callers can name columns without repeating string literals. The limits match the nvarchar sizes
 * in BPVendorGrp.CreateTableSQL: 30 for the group name, 20 for the six account columns and 50 for
 * the audit user ids.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer {	
	public class BPVendorGrpDCSchema {

		public static string iBPVendorGrp_id {
			get {return "iBPVendorGrp_id";}
		}

		public static string sBPVendorGrpName {
			get {return "sBPVendorGrpName";}
		}

		public static string sSIdebit {
			get {return "sSIdebit";}
		}

		public static string sSIcredit {
			get {return "sSIcredit";}
		}

		public static string sSDdebit {
			get {return "sSDdebit";}
		}

		public static string sSDcredit {
			get {return "sSDcredit";}
		}

		public static string sSCdebit {
			get {return "sSCdebit";}
		}

		public static string sSCcredit {
			get {return "sSCcredit";}
		}

		public static string sInsert_id {
			get {return "sInsert_id";}
		}

		public static string dtInsert_dt {
			get {return "dtInsert_dt";}
		}

		public static string sLastUpdate_id {
			get {return "sLastUpdate_id";}
		}

		public static string dtLastUpdate_dt {
			get {return "dtLastUpdate_dt";}
		}

		public static string iConcurrency_id {
			get {return "iConcurrency_id";}
		}

		/// <summary>
		/// A limit of 0 marks a column that is not text: the int key, the two datetimes and the
		/// smallint concurrency column.
		/// </summary>
		public static int iBPVendorGrp_idMaxLength {
			get {return 0;}
		}

		public static int sBPVendorGrpNameMaxLength {
			get {return 30;}
		}

		public static int sSIdebitMaxLength {
			get {return 20;}
		}

		public static int sSIcreditMaxLength {
			get {return 20;}
		}

		public static int sSDdebitMaxLength {
			get {return 20;}
		}

		public static int sSDcreditMaxLength {
			get {return 20;}
		}

		public static int sSCdebitMaxLength {
			get {return 20;}
		}

		public static int sSCcreditMaxLength {
			get {return 20;}
		}

		public static int sInsert_idMaxLength {
			get {return 50;}
		}

		public static int dtInsert_dtMaxLength {
			get {return 0;}
		}

		public static int sLastUpdate_idMaxLength {
			get {return 50;}
		}

		public static int dtLastUpdate_dtMaxLength {
			get {return 0;}
		}

		public static int iConcurrency_idMaxLength {
			get {return 0;}
		}


		/// <summary>
		/// Every member is static, so an instance carries no state of its own.
		/// </summary>
		public BPVendorGrpDCSchema() {
		}	
	}
}
