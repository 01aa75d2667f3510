/*
 * Builds and runs the DDL for the jalrabexJE table on top of the JEDC row class. CreateTable
 * executes the CREATE TABLE text from CreateTableSQL. CreateForeignKey then executes each ALTER
 * TABLE statement from CreateForeignKeySQL, in list order. The table must exist before the foreign
 * keys are added, and the referenced jalrabexChart and jalrabexCompany tables must already exist
 * for those statements to succeed.
 */
namespace JALRABEX.BusinessLayer
{
	using System.Data.SqlClient;
	using System.Collections.Generic;
	
	public class JE : JEDC
	{
		public JE()
		{
		}
		/// <summary>
		/// Passes the connection on to the JEDC constructor; the static DDL methods below take
		/// their own connection instead.
		/// </summary>
		public JE(SqlConnection cn) : base(cn)
		{
		}
		public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL() 
		{
			string strSQLCreateTable = "CREATE TABLE jalrabexJE (";
			strSQLCreateTable += "[iJE_id] int NOT NULL, ";
			strSQLCreateTable += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQLCreateTable += "[sJENum] nvarchar(20) NOT NULL, ";
			strSQLCreateTable += "[dtJEDate] datetime NOT NULL, ";
			strSQLCreateTable += "[sJESubject] nvarchar(100) NULL, ";
			strSQLCreateTable += "[sJERemark] nvarchar(4000) NULL, ";
			strSQLCreateTable += "[sJEComment] nvarchar(4000) NULL, ";
			strSQLCreateTable += "[sJEChartAdj] nvarchar(20) NULL, ";
			strSQLCreateTable += "[isJEVoid] bit NOT NULL, ";
			strSQLCreateTable += "[isJEOpen] bit NOT NULL, ";
			strSQLCreateTable += "[isPrintLH] bit NULL, ";
			strSQLCreateTable += "[sJEDocuProperties] ntext NULL, ";
			strSQLCreateTable += "[sLayoutCode] nvarchar(10) NULL, ";
			strSQLCreateTable += "[sLayoutSize] nvarchar(10) NULL, ";
			strSQLCreateTable += "[sDocuTitle] nvarchar(50) NULL, ";
			strSQLCreateTable += "[sDocuRef1] nvarchar(50) NULL, ";
			strSQLCreateTable += "[sDocuRef2] nvarchar(50) NULL, ";
			strSQLCreateTable += "[sDocuRef3] nvarchar(50) NULL, ";
			strSQLCreateTable += "[sDocuRef4] nvarchar(50) NULL, ";
			strSQLCreateTable += "[sDocuRef5] nvarchar(50) NULL, ";
			strSQLCreateTable += "[dtPostDate] datetime NOT NULL, ";
			strSQLCreateTable += "[sInsert_id] nvarchar(50) NULL, ";
			strSQLCreateTable += "[dtInsert_dt] datetime NULL, ";
			strSQLCreateTable += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQLCreateTable += "[dtLastUpdate_dt] datetime NULL, ";
			strSQLCreateTable += "[iConcurrency_id] smallint NULL " ;
			// iJE_id alone is the primary key, while the unique constraint pairs sCompanyCode with
			// sJENum. The same sJENum may therefore appear once per company code: '0001' under two
			// different companies is accepted, but twice under one company is rejected.
			strSQLCreateTable += ", CONSTRAINT PK_jalrabexJE PRIMARY KEY (" ;
			strSQLCreateTable += "iJE_id " ;
			strSQLCreateTable += ") " ;
			strSQLCreateTable += ", CONSTRAINT IX_jalrabexJE UNIQUE (" ;
			strSQLCreateTable += "sCompanyCode, " ;
			strSQLCreateTable += "sJENum " ;
			strSQLCreateTable += ") " ;
			// The column list ends without a trailing comma after iConcurrency_id because each
			// constraint clause above opens with its own leading comma.
			strSQLCreateTable += ")";
			return strSQLCreateTable;
		}
		
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> arrSQLForeignKey = CreateForeignKeySQL();
			foreach (string strSQL in arrSQLForeignKey)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		
		public static List<string> CreateForeignKeySQL()
		{
			List<string> arrSQLForeignKey = new List<string>();
			// sJEChartAdj is nullable, so rows with no chart adjustment code are not checked
			// against jalrabexChart.sChartCode.
			string strSQLForeignKey = "ALTER TABLE jalrabexJE ADD CONSTRAINT FK_jalrabexJE_jalrabexChart FOREIGN KEY(";
			strSQLForeignKey += "sJEChartAdj " ;
			strSQLForeignKey += ") REFERENCES jalrabexChart (" ;
			strSQLForeignKey += "sChartCode " ;
			strSQLForeignKey += ")" ;
			arrSQLForeignKey.Add(strSQLForeignKey);
			strSQLForeignKey = "ALTER TABLE jalrabexJE ADD CONSTRAINT FK_jalrabexJE_jalrabexCompany FOREIGN KEY(";
			strSQLForeignKey += "sCompanyCode " ;
			strSQLForeignKey += ") REFERENCES jalrabexCompany (" ;
			strSQLForeignKey += "sCompanyCode " ;
			strSQLForeignKey += ")" ;
			arrSQLForeignKey.Add(strSQLForeignKey);
			return arrSQLForeignKey;
		}

	}
}
