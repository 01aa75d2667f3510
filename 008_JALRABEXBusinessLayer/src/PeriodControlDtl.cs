/*
 * Builds and runs the DDL for jalrabexPeriodControlDtl. CreateTableSQL returns one CREATE TABLE
 * statement with ten columns and a primary key, and CreateForeignKeySQL returns the constraint
 * statements as a list. The static CreateTable and CreateForeignKey methods execute that text on
 * the connection passed in. The constructors only pass through to PeriodControlDtlDC.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Use this CreateTable class to easily create this table in your SQL Server database.
	/// </summary>
	public class PeriodControlDtl: PeriodControlDtlDC
	{
		public PeriodControlDtl():base()
		{
		}
		
		public PeriodControlDtl(SqlConnection cn):base(cn)
		{
		}		
		
		/// <summary>
		/// Static, so it needs only an open connection and no instance.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}		

		public static string CreateTableSQL()
		{
			string tableSql;
			tableSql = "CREATE TABLE jalrabexPeriodControlDtl (";
			tableSql += "[iPeriodControlDtl_id] int NOT NULL, ";
			tableSql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			tableSql += "[dtStartDate] datetime NOT NULL, ";
			tableSql += "[dtEndDate] datetime NOT NULL, ";
			tableSql += "[sStatus] nvarchar(1) NOT NULL, ";
			tableSql += "[sInsert_id] nvarchar(50) NULL, ";
			tableSql += "[dtInsert_dt] datetime NULL, ";
			tableSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			tableSql += "[dtLastUpdate_dt] datetime NULL, ";
			// The last column has no trailing comma, because the constraint clause supplies its
			// own leading comma.
			tableSql += "[iConcurrency_id] smallint NULL ";
			tableSql += ", CONSTRAINT PK_jalrabexPeriodControlDtl PRIMARY KEY (";
				tableSql += "iPeriodControlDtl_id ";
			tableSql += ") ";
			tableSql += ")";
			return tableSql;
		}

		/// <summary>
		/// Run this after the table exists and after jalrabexCompany exists, because the constraint
		/// refers to both.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sql;
			sql = CreateForeignKeySQL();
			foreach (string str in sql)
			{
				VALNOLIAUtility.ExecuteNonQuery(str, cn);
			}
		}		

		/// <summary>
		/// Returns a list holding one ALTER statement, and CreateForeignKey runs each entry in list
		/// order.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<String> sql;
			sql = new List<String>();
			string tableSql;
			tableSql = "ALTER TABLE jalrabexPeriodControlDtl ADD CONSTRAINT FK_jalrabexPeriodControlDtl_jalrabexCompany FOREIGN KEY(";
			tableSql += "sCompanyCode ";
			tableSql += ") REFERENCES jalrabexCompany (";
			tableSql += "sCompanyCode ";
			tableSql += ")";
			sql.Add(tableSql);
			return sql;
		}
	}
}
