/*
 * Creates the jalrabexChequeLayout table on demand and exposes its column names and sizes as
 * static members. ChequeLayout adds the table DDL and a foreign-key step to the ChequeLayoutDC
 * data object. ChequeLayoutDCSchema gives callers the column names, and string limits they can
 * compare lengths against, without writing them out by hand.
 */
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	public class ChequeLayout : ChequeLayoutDC
	{
		public ChequeLayout() : base()
		{
		}

		public ChequeLayout(SqlConnection cn) : base(cn)
		{
		}
		
		/// <summary>
		/// Runs the DDL from CreateTableSQL; it fails if jalrabexChequeLayout already exists.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// iCheque_id is the primary key, so the table holds at most one row per iCheque_id value;
		/// sChequeMetadata and sChequeLayout are ntext and NOT NULL, so an insert must supply both.
		/// </summary>
		public static string CreateTableSQL()
		{
			string s = "CREATE TABLE jalrabexChequeLayout (";
			s += "[iCheque_id] int NOT NULL, ";
			s += "[sChequeCode] nvarchar(10) NOT NULL, ";
			s += "[sChartCode] nvarchar(10) NULL, ";
			s += "[sChequeType] nvarchar(15) NULL, ";
			s += "[sChequeName] nvarchar(50) NOT NULL, ";
			s += "[sChequeMetadata] ntext NOT NULL, ";
			s += "[sChequeLayout] ntext NOT NULL, ";
			s += "[isChequeDefault] bit NULL, ";
			s += "[sInsert_id] nvarchar(50) NULL, ";
			s += "[dtInsert_dt] datetime NULL, ";
			s += "[sLastUpdate_id] nvarchar(50) NULL, ";
			s += "[dtLastUpdate_dt] datetime NULL, ";
			s += "[iConcurrency_id] smallint NULL ";
			s += ", CONSTRAINT PK_jalrabexChequeLayout PRIMARY KEY (";
			s += "iCheque_id ";
			s += ") ";
			s += ")";
			return s;
		}

		/// <summary>
		/// Runs each statement from CreateForeignKeySQL on cn in list order; with the empty list
		/// returned, no statement executes.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> al = CreateForeignKeySQL();
			foreach(string s in al)
			{
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
			}
		}

		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			return new System.Collections.Generic.List<string>();
		}
	}

	/// <summary>
	/// Each name returned here matches a column in CreateTableSQL.
	/// </summary>
	public class ChequeLayoutDCSchema {
		public static string iCheque_id { get { return "iCheque_id"; } }
		public static string sChequeCode { get { return "sChequeCode"; } }
		public static string sChartCode { get { return "sChartCode"; } }
		public static string sChequeType { get { return "sChequeType"; } }
		public static string sChequeName { get { return "sChequeName"; } }
		public static string sChequeMetadata { get { return "sChequeMetadata"; } }
		public static string sChequeLayout { get { return "sChequeLayout"; } }
		public static string isChequeDefault { get { return "isChequeDefault"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		/// <summary>
		/// 0 marks columns that are not character types, -1 marks the ntext columns, and other
		/// values match the nvarchar sizes in CreateTableSQL; for example, sChequeName gives 50.
		/// </summary>
		public static int iCheque_idMaxLength {
			get {
				return 0;
			}
		}
		public static int sChequeCodeMaxLength {
			get {
				return 10;
			}
		}
		public static int sChartCodeMaxLength {
			get {
				return 10;
			}
		}
		public static int sChequeTypeMaxLength {
			get {
				return 15;
			}
		}
		public static int sChequeNameMaxLength {
			get {
				return 50;
			}
		}
		public static int sChequeMetadataMaxLength {
			get {
				return -1;
			}
		}
		public static int sChequeLayoutMaxLength {
			get {
				return -1;
			}
		}
		public static int isChequeDefaultMaxLength {
			get {
				return 0;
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
	}
}
