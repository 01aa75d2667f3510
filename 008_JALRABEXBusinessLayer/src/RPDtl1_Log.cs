/*
 * Creates the jalrabexRPDtl1_Log table and its foreign key, and passes the optional connection to
 * RPDtl1_LogDC. CreateTable runs the one CREATE TABLE statement built by CreateTableSQL.
 * CreateForeignKey runs each statement from CreateForeignKeySQL in list order. Its key points at
 * jalrabexRP_Log, so that table must exist before CreateForeignKey is called.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Log Data Class for jalrabexRPDtl1
	/// </summary>
	public class RPDtl1_Log:RPDtl1_LogDC
	{
		#region Constructor

		/// <summary>
		/// Load default values
		/// </summary>
		public RPDtl1_Log()
		{
		}
		/// <summary>
		/// Constructor for setting Connection
		/// </summary>
		/// <param name="cn">SqlConnection</param>
		public RPDtl1_Log(SqlConnection cn):base(cn)
		{
			
		}

		#endregion

		#region DDL

		/// <summary>
		/// Create Log table using Connection
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// Create table command
		/// </summary>
		/// <returns></returns>
		public static string CreateTableSQL()
		{

			string sqlcmd = "CREATE TABLE jalrabexRPDtl1_Log (";
			sqlcmd += "[iRPDtl_id] int NOT NULL, ";
			// Only iRPDtl_id, iRP_id, sCompanyCode and sRPNum are NOT NULL, so a log row needs
			// these four values.
			sqlcmd += "[iRP_id] int NOT NULL, ";
			sqlcmd += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sqlcmd += "[sRPNum] nvarchar(20) NOT NULL, ";
			sqlcmd += "[sRPDtlRef] nvarchar(20) NULL, ";
			sqlcmd += "[sRPDtlRefNum] nvarchar(50) NULL, ";
			sqlcmd += "[sRPDtlType] nvarchar(2) NULL, ";
			sqlcmd += "[sRPDtlDescription] nvarchar(1000) NULL, ";
			sqlcmd += "[nRPDtlExchange] numeric(18, 6) NULL, ";
			sqlcmd += "[sCurrencyCode] nvarchar(3) NULL, ";
			sqlcmd += "[nRPDtlTAmt] numeric(14, 2) NULL, ";
			sqlcmd += "[nRPDtlAAmt] numeric(14, 2) NULL, ";
			sqlcmd += "[nRPDtlBExch] numeric(18, 6) NULL, ";
			sqlcmd += "[nRPDtlPayTAmt] numeric(14, 2) NULL, ";
			sqlcmd += "[nRPDtlPayAAmt] numeric(14, 2) NULL, ";
			sqlcmd += "[sJobCode] nvarchar(20) NULL, ";
			sqlcmd += "[sCostCode] nvarchar(20) NULL, ";
			sqlcmd += "[isRPDtlDeposit] bit NULL, ";
			sqlcmd += "[sChartCode] nvarchar(20) NULL, ";
			sqlcmd += "[sInsert_id] nvarchar(50) NULL, ";
			sqlcmd += "[dtInsert_dt] datetime NULL, ";
			sqlcmd += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sqlcmd += "[dtLastUpdate_dt] datetime NULL, ";
			// This column has no trailing comma, because the constraint clause that follows starts
			// with its own comma.
			sqlcmd += "[iConcurrency_id] smallint NULL ";

			// The primary key is iRPDtl_id alone, so the log can hold one row per detail id, and a
			// second insert with the same id fails.
			sqlcmd += ", CONSTRAINT PK_jalrabexRPDtl1_Log_1 PRIMARY KEY (";
			sqlcmd += "iRPDtl_id ";
			sqlcmd += ") ";


			sqlcmd += ")";
			return sqlcmd;
		}

		/// <summary>
		/// Create Foreign Keys constraint using Connection
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			// Each command runs on its own with no transaction, so if one fails the commands
			// before it stay applied.
			System.Collections.Generic.List<string> sqlcmdlist = CreateForeignKeySQL();
			foreach (string sqlcmd in sqlcmdlist)
			{
				VALNOLIAUtility.ExecuteNonQuery(sqlcmd, cn);
			}
		}
		/// <summary>
		/// Create Foreign Key constraint commands
		/// </summary>
		/// <returns></returns>
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			System.Collections.Generic.List<string> sqlcmdlist = new System.Collections.Generic.List<string>();
			string sqlcmd = "";

			 // Once this is added, every non-null iRP_id must match a jalrabexRP_Log row, and
			 // existing log rows must already match or the ALTER fails.
			 sqlcmd = "ALTER TABLE jalrabexRPDtl1_Log ADD CONSTRAINT FK_jalrabexRPDtl1_Log_jalrabexRP_Log FOREIGN KEY(";
			sqlcmd += "iRP_id ";
			sqlcmd += ") REFERENCES jalrabexRP_Log (";
			sqlcmd += "iRP_id ";
			sqlcmd += ")";
			sqlcmdlist.Add(sqlcmd);


			return sqlcmdlist;
		}

		#endregion
	}

}
