/*
 * Builds and runs the DDL for the report-menu table. CreateTableSQL returns one CREATE TABLE
 * statement keyed on iReportMenu_id, and CreateForeignKeySQL returns a list of ALTER TABLE
 * statements, here a single one linking sReportCode to jalrabexCustomReport. Each Create method
 * passes its statements to VALNOLIAUtility.ExecuteNonQuery on the given connection. The foreign
 * key needs both tables to exist, so CreateTable must run before CreateForeignKey.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class CustomReportMenu: CustomReportMenuDC
	{
		public CustomReportMenu():base()
		{
		}

		public CustomReportMenu(SqlConnection cn): base(cn)
		{
		}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(),cn);
		}

		public static string CreateTableSQL()
		{
			// The nvarchar sizes (100, 100, 50, 50) match the MaxLength values in
			// CustomReportMenuDCSchema, so change both together.
			string strSQL = "CREATE TABLE jalrabexCustomReportMenu (";
			strSQL += "[iReportMenu_id] int NOT NULL, ";
			strSQL += "[sReportCode] nvarchar(100) NOT NULL, ";
			strSQL += "[sFormName] nvarchar(100) NOT NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_jalrabexCustomReportMenu PRIMARY KEY (";
			strSQL += "iReportMenu_id ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sSQLCollection = CreateForeignKeySQL();
			foreach (string sSQL in sSQLCollection) 
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL,cn);
			}
		}	

		public static List<string> CreateForeignKeySQL()
		{	
			List<string> aSQL = new List<string>();
			// SQL Server accepts this only if sReportCode is a primary key or unique column of
			// jalrabexCustomReport.
			string strSQL = "ALTER TABLE jalrabexCustomReportMenu ADD CONSTRAINT FK_jalrabexCustomReportMenu_jalrabexCustomReport FOREIGN KEY(";
			strSQL += "sReportCode ";
			strSQL += ") REFERENCES jalrabexCustomReport (";
			strSQL += "sReportCode ";
			strSQL += ")";
			aSQL.Add(strSQL);
			return aSQL;
		}
	}
}
