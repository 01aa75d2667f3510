/*
 * Builds and runs the SQL Server DDL for the jalrabexSqlTime_Log table. CreateTableSQL assembles
 * the CREATE TABLE text from the column names and lengths in SqlTime_LogDCSchema. CreateTable
 * sends that text over the given connection through VALNOLIAUtility.ExecuteNonQuery.
 * CreateForeignKey runs each CreateForeignKeySQL statement the same way, so CreateTable must run
 * before it.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for SqlTime_Log.
	/// </summary>
	public class SqlTime_Log : SqlTime_LogDC
	{
		public SqlTime_Log()
			: base()
		{
		}

		public SqlTime_Log(SqlConnection cn)
			: base(cn)
		{
		}

		#region Structure

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			// Column definitions bracket their names but the primary key clause below does not, so
			// the schema names must stay plain identifiers.
			string sSQL = "CREATE TABLE " + "jalrabexSqlTime_Log" + " (";

			sSQL += "[" + SqlTime_LogDCSchema.iSql_id + "] " + "int NOT NULL" + ", ";
			sSQL += "[" + SqlTime_LogDCSchema.sSqlQuery + "] " + "ntext NOT NULL" + ", ";
			sSQL += "[" + SqlTime_LogDCSchema.dtSqlStart + "] " + "datetime NOT NULL" + ", ";
			sSQL += "[" + SqlTime_LogDCSchema.dtSqlEnd + "] " + "datetime NOT NULL" + ", ";
			// The length comes from the schema: sInsert_idMaxLength 50 yields "[sInsert_id]
			// nvarchar(50) NULL, ".
			sSQL += "[" + SqlTime_LogDCSchema.sInsert_id + "] " + "nvarchar(" + SqlTime_LogDCSchema.sInsert_idMaxLength + ") NULL" + ", ";
			sSQL += "[" + SqlTime_LogDCSchema.dtInsert_dt + "] " + "datetime NULL" + ", ";
			sSQL += "[" + SqlTime_LogDCSchema.sLastUpdate_id + "] " + "nvarchar(" + SqlTime_LogDCSchema.sLastUpdate_idMaxLength + ") NULL" + ", ";
			sSQL += "[" + SqlTime_LogDCSchema.dtLastUpdate_dt + "] " + "datetime NULL" + ", ";
			// The last column ends with a space, not a comma, because the constraint clause below
			// supplies its own leading comma.
			sSQL += "[" + SqlTime_LogDCSchema.iConcurrency_id + "] " + "smallint NULL" + " ";

			sSQL += ", CONSTRAINT " + "PK_jalrabexSqlTime_Log" + " PRIMARY KEY (";
			sSQL += SqlTime_LogDCSchema.iSql_id + " ";
			sSQL += ") ";

			sSQL += ")";

			return sSQL;
		}
		#endregion

		#region References

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> lsSQL = CreateForeignKeySQL();

			foreach (string sSQL in lsSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}

		public static List<string> CreateForeignKeySQL()
		{
			// The table has no foreign keys, so CreateForeignKey loops zero times and sends
			// nothing.
			return new List<string>();
		}

		#endregion
	}
}
