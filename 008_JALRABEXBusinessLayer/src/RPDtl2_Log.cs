/*
 * Adds schema creation to the RPDtl2_Log data class. It builds and runs the CREATE TABLE statement
 * for jalrabexRPDtl2_Log and the ALTER TABLE statement that ties its iRP_id to jalrabexRP_Log.
 * Each static SQL builder returns text, and the matching Create method runs that text on the given
 * connection.
 */
namespace JALRABEX.BusinessLayer
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Collections.Generic;

	/// <summary>
	/// BS class for the 'RPDtl2_Log' table. (Version 10.0.2135.30448)
	/// </summary>
	public class RPDtl2_Log : RPDtl2_LogDC
	{
		public RPDtl2_Log()
		{
		}
		
		public RPDtl2_Log(SqlConnection cn) : base(cn)
		{
		}
		
		//****************
		// Table Creation
		//****************
		#region Table Creation
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			// iRPDtl_id, the key, and the three columns after it are NOT NULL; every other column,
			// the audit fields included, may be null. SQL Server rejects this statement if the
			// table already exists.
			string sSQLCMD = "CREATE TABLE jalrabexRPDtl2_Log (";
			sSQLCMD += "[iRPDtl_id] int NOT NULL, ";
			sSQLCMD += "[iRP_id] int NOT NULL, ";
			sSQLCMD += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQLCMD += "[sRPNum] nvarchar(20) NOT NULL, ";
			sSQLCMD += "[dtRPDtlDate] datetime NULL, ";
			sSQLCMD += "[sRPDtlInvoice] nvarchar(50) NULL, ";
			sSQLCMD += "[sRPDtlPermit] nvarchar(20) NULL, ";
			sSQLCMD += "[sRPDtlDescription] nvarchar(1000) NULL, ";
			sSQLCMD += "[nRPDtlTAmt] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlTGst] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlTTotal] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlAAmt] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlAGst] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlATotal] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlLAmt] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlLGst] numeric(14, 2) NULL, ";
			sSQLCMD += "[nRPDtlLTotal] numeric(14, 2) NULL, ";
			sSQLCMD += "[sChartCode] nvarchar(20) NULL, ";
			sSQLCMD += "[sJobCode] nvarchar(20) NULL, ";
			sSQLCMD += "[sCostCode] nvarchar(20) NULL, ";
			sSQLCMD += "[sTaxCode] nvarchar(10) NULL, ";
			sSQLCMD += "[sRPChartTax] nvarchar(20) NULL, ";
			sSQLCMD += "[sInsert_id] nvarchar(50) NULL, ";
			sSQLCMD += "[dtInsert_dt] datetime NULL, ";
			sSQLCMD += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQLCMD += "[dtLastUpdate_dt] datetime NULL, ";
			sSQLCMD += "[iConcurrency_id] smallint NULL ";
			sSQLCMD += ", CONSTRAINT PK_jalrabexRPDtl2_Log PRIMARY KEY (";
			sSQLCMD += "iRPDtl_id ";
			sSQLCMD += ") ";
			sSQLCMD += ")";
			return sSQLCMD;
		}

		#endregion

		//***************
		// Foreign Keys
		//***************
		#region Foreign Keys
		public static void CreateForeignKey(SqlConnection cn)
		{
			// Runs each statement in list order on cn. Both jalrabexRP_Log and this table must
			// already exist, with iRP_id as a key in jalrabexRP_Log, or adding the constraint
			// fails.
			List<string> sFKSQL = CreateForeignKeySQL();
            foreach (string s in sFKSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(s, cn);
            }
		}

		public static List<string> CreateForeignKeySQL()
		{
			// Builds one statement per foreign key; the list currently holds a single entry.
			List<string> sFKSQL = new List<string>();
			string sSQLCMD = "";

			// FK_jalrabexRPDtl2_Log_jalrabexRP_Log
			sSQLCMD = "";
			sSQLCMD += "ALTER TABLE jalrabexRPDtl2_Log ADD CONSTRAINT FK_jalrabexRPDtl2_Log_jalrabexRP_Log FOREIGN KEY(";
			sSQLCMD += "iRP_id ";
			sSQLCMD += ") REFERENCES jalrabexRP_Log (";
			sSQLCMD += "iRP_id ";
			sSQLCMD += ")";
			sFKSQL.Add(sSQLCMD);

			return sFKSQL;
		}

		#endregion
	}	
}
