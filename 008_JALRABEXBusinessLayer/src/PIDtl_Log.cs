using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Log table for purchase invoice detail lines; the SQL here and the lengths in
	/// PIDtl_LogDCSchema must be kept in step by hand.
	/// </summary>
	public class PIDtl_Log : PIDtl_LogDC
	{
		#region Factory Methods

		public PIDtl_Log()
			: base()
		{}

		public PIDtl_Log(SqlConnection cn)
			: base(cn)
		{}

		#endregion

		#region Table Schema

		/// <summary>
		/// Runs the CREATE TABLE on the given connection; fails if jalrabexPIDtl_Log already
		/// exists, since the statement has no existence check.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL()
		{
			// Column sizes here must match the MaxLength values in PIDtl_LogDCSchema, or callers
			// checking lengths will pass values the column truncates or rejects.
			string strSQL = "CREATE TABLE jalrabexPIDtl_Log (";
			
			strSQL += "[iPIDtl_id] int NOT NULL, ";
			strSQL += "[iPI_id] int NOT NULL, ";
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL += "[sPINum] nvarchar(20) NOT NULL, ";
			strSQL += "[sPIDtlSN] nvarchar(5) NULL, ";
			strSQL += "[sItemCode] nvarchar(50) NULL, ";
			strSQL += "[sPIDtlDescription] nvarchar(1000) NULL, ";
			strSQL += "[nPIDtlQty] numeric(18, 6) NULL, ";
			strSQL += "[nPIDtlPrice] numeric(18, 6) NULL, ";
			strSQL += "[nPIDtlAmount] numeric(18, 6) NULL, ";
			strSQL += "[sPIDtlUOM] nvarchar(20) NULL, ";
			strSQL += "[sUOMCode] nvarchar(20) NULL, ";
			strSQL += "[nPIDtlDiscPct] numeric(5, 2) NULL, ";
			strSQL += "[nPIDtlDiscAmt] numeric(14, 2) NULL, ";
			strSQL += "[sTaxCode] nvarchar(10) NULL, ";
			strSQL += "[nPIDtlTAmt] numeric(14, 2) NULL, ";
			strSQL += "[nPIDtlTGst] numeric(14, 2) NULL, ";
			strSQL += "[nPIDtlTTotal] numeric(14, 2) NULL, ";
			strSQL += "[nPIDtlLAmt] numeric(14, 2) NULL, ";
			strSQL += "[nPIDtlLGst] numeric(14, 2) NULL, ";
			strSQL += "[nPIDtlLTotal] numeric(14, 2) NULL, ";
			strSQL += "[sJobCode] nvarchar(20) NULL, ";
			strSQL += "[sCostCode] nvarchar(20) NULL, ";
			// ntext has no declared length, which is why the schema reports -1 for this column.
			strSQL += "[sPIDtlRemark] ntext NULL, ";
			strSQL += "[isPIItemRemark] bit NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL ";
			
			// The key is iPIDtl_id alone, so each detail id can appear only once in the log.
			strSQL += ", CONSTRAINT PK_jalrabexPIDtl_Log PRIMARY KEY (";
			strSQL += "iPIDtl_id ";
			strSQL += ") ";
			
			strSQL += ")";

			return strSQL;
		}

		/// <summary>
		/// Call only after both jalrabexPIDtl_Log and jalrabexPI_Log exist; each statement runs in
		/// list order on the same connection.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sqlList = CreateForeignKeySQL();
			foreach (string sqlItem in sqlList)
				VALNOLIAUtility.ExecuteNonQuery(sqlItem, cn);
		}
		
		public static List<string> CreateForeignKeySQL()
		{
			List<string> sqlList = new List<string>();
			string strSQL = "";
			
			// Every iPI_id written here must already exist in jalrabexPI_Log, so header log rows
			// have to be inserted before their detail rows.
			strSQL = "ALTER TABLE jalrabexPIDtl_Log ADD CONSTRAINT FK_jalrabexPIDtl_Log_jalrabexPI_Log FOREIGN KEY(";
			strSQL += "iPI_id ";
			strSQL += ") REFERENCES jalrabexPI_Log (";
			strSQL += "iPI_id ";
			strSQL += ")";
			sqlList.Add(strSQL);
			
			return sqlList;
		}
		
		#endregion
	}
}
