/*
 * Builds and runs the DDL for the jalrabexRecur table on a caller-supplied connection.
 * CreateTableSQL assembles a CREATE TABLE statement with 21 columns and a primary key on
 * iRecur_Id, and CreateTable executes it. CreateForeignKey executes each statement from
 * CreateForeignKeySQL in turn.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// It is derived from RecurDC which contains the database logic.
	/// </summary>
	public class Recur : RecurDC
	{
		/// <summary>
		/// This class is derived from RecurDC.
		/// </summary>
		public Recur() : base()
		{
		}
		/// <summary>
		/// This class is derived from RecurDC.
		/// </summary>
		public Recur(SqlConnection cn) : base(cn)
		{
		}

		/// <summary>
		/// Running this against a database that already holds jalrabexRecur fails in SQL Server.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			string sSQL;
			sSQL = "CREATE TABLE jalrabexRecur (";
			sSQL = sSQL + "[iRecur_Id] int NOT NULL, ";
			sSQL = sSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQL = sSQL + "[sDocuType] nvarchar(2) NOT NULL, ";
			sSQL = sSQL + "[sDocuNum] nvarchar(20) NOT NULL, ";
			sSQL = sSQL + "[sRecurName] nvarchar(100) NOT NULL, ";
			sSQL = sSQL + "[sRecurFrequency] nvarchar(4) NOT NULL, ";
			sSQL = sSQL + "[dtNextDate] datetime NOT NULL, ";
			sSQL = sSQL + "[isMonthEnd] bit NOT NULL, ";
			sSQL = sSQL + "[dtEndDate] datetime NOT NULL, ";
			sSQL = sSQL + "[iRecurCount] int NOT NULL, ";
			sSQL = sSQL + "[iRecurAdvance] int NOT NULL, ";
			sSQL = sSQL + "[sRecurType] nvarchar(4) NOT NULL, ";
			sSQL = sSQL + "[sRecurUser] nvarchar(50) NOT NULL, ";
			sSQL = sSQL + "[sRecurNum] nvarchar(50) NULL, ";
			sSQL = sSQL + "[sRecurDocus] ntext NULL, ";
			sSQL = sSQL + "[sRecurXML] ntext NOT NULL, ";
			sSQL = sSQL + "[sInsert_id] nvarchar(50) NULL, ";
			sSQL = sSQL + "[dtInsert_dt] datetime NULL, ";
			sSQL = sSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL = sSQL + "[dtLastUpdate_dt] datetime NULL, ";
			// No trailing comma here, because the constraint clause that follows starts with its
			// own ", ".
			sSQL = sSQL + "[iConcurrency_id] smallint NULL ";
			//Create Primary Key
			sSQL = sSQL + ", CONSTRAINT PK_jalrabexRecur PRIMARY KEY (";
			sSQL = sSQL + "iRecur_Id ";
			sSQL = sSQL + ") ";
			//End Primary Key
			sSQL = sSQL + ")";
			return sSQL;
		}

		/// <summary>
		/// Statements run in list order, each as its own ExecuteNonQuery call on cn.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> myParams = CreateForeignKeySQL();
			foreach (string mySQL in myParams)
			{
				VALNOLIAUtility.ExecuteNonQuery(mySQL, cn);
			}
		}

		public static List<string> CreateForeignKeySQL()
		{
			// Returns an empty list, so CreateForeignKey executes nothing for this table.
			return new List<string>();
		}
	}
}
