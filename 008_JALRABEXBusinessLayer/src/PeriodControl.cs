/*
 * Adds static helpers to PeriodControlDC for creating the jalrabexPeriodControl table and its
 * foreign keys on a given connection. CreateTableSQL builds the CREATE TABLE text with
 * iPeriodControl_id as primary key and a unique constraint on sCompanyCode. CreateForeignKeySQL
 * returns two ALTER TABLE statements linking sCloseCode to jalrabexChart and sCompanyCode to
 * jalrabexCompany, and CreateForeignKey runs them in that order, so this table and both referenced
 * tables must exist first.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	public class PeriodControl : PeriodControlDC
	{
		public PeriodControl() : base () 
		{}
		
		public PeriodControl(SqlConnection cn) : base(cn) 
		{}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL()
		{
			string SQLCmd;
			
			SQLCmd = "CREATE TABLE jalrabexPeriodControl (" ;
			SQLCmd += "[iPeriodControl_id] int NOT NULL, ";
			SQLCmd += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			SQLCmd += "[dtCloseDate] datetime NOT NULL, ";
			SQLCmd += "[sCloseCode] nvarchar(20) NULL, ";
			SQLCmd += "[iType] int NULL, ";
			SQLCmd += "[sOtherProperties] ntext NULL, ";
			SQLCmd += "[sInsert_id] nvarchar(50) NULL, ";
			SQLCmd += "[dtInsert_dt] datetime NULL, ";
			SQLCmd += "[sLastUpdate_id] nvarchar(50) NULL, ";
			SQLCmd += "[dtLastUpdate_dt] datetime NULL, ";
			SQLCmd += "[iConcurrency_id] smallint NULL ";

			SQLCmd += ", CONSTRAINT PK_jalrabexPeriodControl PRIMARY KEY (";
			SQLCmd += "iPeriodControl_id " ;
			SQLCmd += ") " ;

			// Unique on sCompanyCode alone, so a second row for the same company fails on insert.
			SQLCmd += ", CONSTRAINT IX_jalrabexPeriodControl UNIQUE (";
			SQLCmd += "sCompanyCode " ;
			SQLCmd += ") " ;

			SQLCmd += ")";
			
			return SQLCmd;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> SQLCmd;
			
			SQLCmd = CreateForeignKeySQL();

			// Each statement runs on its own; if one throws, the loop stops and any constraint
			// added earlier stays in place.
			foreach (string strSQL in SQLCmd)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}			
		}

		public static List<string> CreateForeignKeySQL()
		{
			List<string> SQLCmd = new List<string>();
			string SQLfk;
			
			SQLfk = "ALTER TABLE jalrabexPeriodControl ADD CONSTRAINT FK_jalrabexPeriodControl_jalrabexChart FOREIGN KEY(";
			SQLfk += "sCloseCode " ;
			SQLfk += ") REFERENCES jalrabexChart (" ;
			SQLfk += "sChartCode " ;
			SQLfk += ")" ;
			SQLCmd.Add(SQLfk); 

			SQLfk = "ALTER TABLE jalrabexPeriodControl ADD CONSTRAINT FK_jalrabexPeriodControl_jalrabexCompany FOREIGN KEY(";
			SQLfk += "sCompanyCode " ;
			SQLfk += ") REFERENCES jalrabexCompany (" ;
			SQLfk += "sCompanyCode " ;
			SQLfk += ")" ;
			SQLCmd.Add(SQLfk); 

			return SQLCmd;
		}			
	}
}
