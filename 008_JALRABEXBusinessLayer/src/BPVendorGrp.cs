/*
 * Adds static schema setup for the jalrabexBPVendorGrp table on top of BPVendorGrpDC, whose row
 * handling it inherits through the two constructors. CreateTableSQL defines the columns, a primary
 * key on iBPVendorGrp_id and a unique constraint on sBPVendorGrpName, and CreateTable runs that
 * statement. CreateForeignKeySQL builds six ALTER TABLE statements tying each debit and credit
 * column to jalrabexChart.sChartCode. CreateForeignKey runs them, so it must come after
 * CreateTable and after jalrabexChart exists.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer {
	/// <summary>
	/// Provides business operations and functionality for BPVendorGrp.
	/// </summary>	
	public class BPVendorGrp: BPVendorGrpDC {
		public BPVendorGrp() {}
		public BPVendorGrp(SqlConnection cn) : base(cn) {}
		
		public static void CreateTable(SqlConnection cn) {
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL() {
			string strSQL = "CREATE TABLE jalrabexBPVendorGrp (";
			strSQL += "[iBPVendorGrp_id] int NOT NULL, ";
			strSQL += "[sBPVendorGrpName] nvarchar(30) NOT NULL, ";
			strSQL += "[sSIdebit] nvarchar(20) NOT NULL, ";
			strSQL += "[sSIcredit] nvarchar(20) NOT NULL, ";
			strSQL += "[sSDdebit] nvarchar(20) NOT NULL, ";
			strSQL += "[sSDcredit] nvarchar(20) NOT NULL, ";
			strSQL += "[sSCdebit] nvarchar(20) NOT NULL, ";
			strSQL += "[sSCcredit] nvarchar(20) NOT NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// Only the audit and concurrency columns accept NULL; this last column has no trailing
			// comma because the constraint list starts with its own comma.
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_jalrabexBPVendorGrp PRIMARY KEY (";
			strSQL += "iBPVendorGrp_id ";
			strSQL += ") ";
			strSQL += ", CONSTRAINT IX_jalrabexBPVendorGrp UNIQUE (";
			strSQL += "sBPVendorGrpName ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}
		
		public static void CreateForeignKey(SqlConnection cn) {
			List<string> strSQLs = CreateForeignKeySQL();
			// Each statement is a separate ExecuteNonQuery call, made in list order on the same
			// connection.
			foreach(string strSQL in strSQLs) {
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		
		public static List<string> CreateForeignKeySQL() {
			List<string> strSQLs = new List<string>();
			// SQL Server accepts each constraint only if jalrabexChart.sChartCode is its primary
			// key or unique, and every value then stored in these columns must already exist
			// there.
			string strSQL = "ALTER TABLE jalrabexBPVendorGrp ADD CONSTRAINT FK_jalrabexBPVendorGrpSCcredit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSCcredit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strSQLs.Add(strSQL);
			
			strSQL = "ALTER TABLE jalrabexBPVendorGrp ADD CONSTRAINT FK_jalrabexBPVendorGrpSCdebit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSCdebit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strSQLs.Add(strSQL);
			
			strSQL = "ALTER TABLE jalrabexBPVendorGrp ADD CONSTRAINT FK_jalrabexBPVendorGrpSDcredit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSDcredit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strSQLs.Add(strSQL);
			
			strSQL = "ALTER TABLE jalrabexBPVendorGrp ADD CONSTRAINT FK_jalrabexBPVendorGrpSDdebit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSDdebit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strSQLs.Add(strSQL);
			
			strSQL = "ALTER TABLE jalrabexBPVendorGrp ADD CONSTRAINT FK_jalrabexBPVendorGrpSIcredit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSIcredit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strSQLs.Add(strSQL);
			
			strSQL = "ALTER TABLE jalrabexBPVendorGrp ADD CONSTRAINT FK_jalrabexBPVendorGrpSIdebit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSIdebit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			strSQLs.Add(strSQL);
			return strSQLs;
		}
	}
}
