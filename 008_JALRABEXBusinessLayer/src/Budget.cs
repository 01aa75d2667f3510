/*
 * Builds and runs the DDL for jalrabexBudget. CreateTable runs the text from CreateTableSQL, and
 * CreateForeignKey runs each statement from CreateForeignKeySQL, so the table has to exist before
 * the keys are added.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds table-creation DDL for jalrabexBudget on top of the BudgetDC data class.
	/// </summary>
	public class Budget : BudgetDC
	{
		public Budget()
		{
		}
		
		/// <summary>
		/// Passes the connection to BudgetDC, which uses it for all data calls.
		/// </summary>
		public Budget(SqlConnection cn) : base(cn) {}
		
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL()
		{
			string sSQL;

			sSQL = "CREATE TABLE jalrabexBudget (";
			sSQL += "[iBudget_id] int NOT NULL, ";
			// Column sizes here (4, 20, 20, 20, 50) match the max lengths in BudgetDCSchema, so a
			// change to one needs the same change in the other.
			sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQL += "[sBudgetCode] nvarchar(20) NOT NULL, ";
			sSQL += "[sBudgetPeriod] nvarchar(20) NOT NULL, ";
			sSQL += "[iBudgetMonth] int NOT NULL, ";
			sSQL += "[sJobCode] nvarchar(20) NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL ";
		sSQL += ", CONSTRAINT PK_jalrabexBudget PRIMARY KEY (";
		sSQL += "iBudget_id ";
		sSQL += ") ";
		// The unique key includes the nullable sJobCode, and SQL Server treats NULLs as equal in a
		// UNIQUE constraint, so only one row per company, budget and period may lack a job code.
		sSQL += ", CONSTRAINT IX_jalrabexBudget UNIQUE (";
		sSQL += "sCompanyCode, ";
		sSQL += "sBudgetCode, ";
		sSQL += "sBudgetPeriod, ";
		sSQL += "sJobCode ";
		sSQL += ") ";
			sSQL += ")";
			return sSQL;
		}
		
		/// <summary>
		/// Runs each statement in list order on the connection. jalrabexBudgetGrp must already
		/// exist with a key on the referenced columns, or the ALTER fails.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sSQL = CreateForeignKeySQL();
			foreach (string strSQL in sSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		
		public static List<string> CreateForeignKeySQL()
		{
			// Returned as a list so CreateForeignKey can run several statements in order; right
			// now it holds one.
			List<string> sSQL = new List<string>();
			string strSQL;

			strSQL = "ALTER TABLE jalrabexBudget ADD CONSTRAINT FK_jalrabexBudget_jalrabexBudgetGrp FOREIGN KEY(";
			strSQL += "sCompanyCode, ";
			strSQL += "sBudgetCode ";
			strSQL += ") REFERENCES jalrabexBudgetGrp (";
			strSQL += "sCompanyCode, ";
			strSQL += "sBudgetCode ";
			strSQL += ")";
			sSQL.Add(strSQL);
			return sSQL;
		}
		
	}
}
