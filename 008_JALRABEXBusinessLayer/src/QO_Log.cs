/*
 * Builds and runs the SQL Server statement that creates the jalrabexQO_Log table, which has
 * company, business partner, currency, flag and audit columns. CreateTable gets the statement text
 * from CreateTableSQL and executes it on the caller's connection through
 * VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey runs each statement from CreateForeignKeySQL,
 * in list order, on the same kind of connection. Construction is left to QO_LogDC, which can
 * optionally be given the connection.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer {
	public class QO_Log : QO_LogDC {
		public QO_Log(){
		}
		public QO_Log(SqlConnection cn):base(cn){
		}
		
		static public void CreateTable(SqlConnection cn) {
			// CREATE TABLE fails when jalrabexQO_Log already exists, so this should run once per
			// database.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		static public string CreateTableSQL(){
			string strSQL;
			strSQL =  "CREATE TABLE jalrabexQO_Log (";
			strSQL += "[iQO_id] int NOT NULL, ";
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL += "[sQONum] nvarchar(20) NOT NULL, ";
			strSQL += "[sQORevise] nvarchar(2) NOT NULL, ";
			strSQL += "[dtQODate] datetime NOT NULL, ";
			strSQL += "[sBPCode] nvarchar(20) NOT NULL, ";
			strSQL += "[sBPLocationCode] nvarchar(10) NULL, ";
			strSQL += "[sBPLocationCode2] nvarchar(10) NULL, ";
			strSQL += "[sBPLocationCode3] nvarchar(10) NULL, ";
			strSQL += "[sBPLocationCode4] nvarchar(10) NULL, ";
			strSQL += "[sQORef] nvarchar(50) NULL, ";
			strSQL += "[sQOSubject] nvarchar(100) NULL, ";
			strSQL += "[sEmployeeCode] nvarchar(20) NULL, ";
			strSQL += "[sQORemark] nvarchar(4000) NULL, ";
			strSQL += "[sQOComment] nvarchar(4000) NULL, ";
			strSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			strSQL += "[nQOExchange] numeric(18, 6) NOT NULL, ";
			strSQL += "[sQOPayTerm] nvarchar(4) NULL, ";
			strSQL += "[sQOTerms] nvarchar(50) NULL, ";
			strSQL += "[isQOApproved] bit NULL, ";
			strSQL += "[isQOClose] bit NULL, ";
			strSQL += "[isQOVoid] bit NULL, ";
			strSQL += "[isQOInclusive] bit NULL, ";
			strSQL += "[isQOContract] bit NULL, ";
			strSQL += "[isQOInvoice] bit NULL, ";
			strSQL += "[isPrintLH] bit NULL, ";
			strSQL += "[sQODocuProperties] ntext NULL, ";
			strSQL += "[sLayoutCode] nvarchar(10) NULL, ";
			strSQL += "[sLayoutSize] nvarchar(10) NULL, ";
			strSQL += "[sDocuTitle] nvarchar(50) NULL, ";
			strSQL += "[sDocuRef1] nvarchar(50) NULL, ";
			strSQL += "[sDocuRef2] nvarchar(50) NULL, ";
			strSQL += "[sDocuRef3] nvarchar(50) NULL, ";
			strSQL += "[sDocuRef4] nvarchar(50) NULL, ";
			strSQL += "[sDocuRef5] nvarchar(50) NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL, ";
			// iModify_id is the last column and has no trailing comma, because the constraint
			// clause that follows begins with its own comma.
			strSQL += "[iModify_id] smallint NOT NULL ";
			// The key covers iQO_id alone, so the table holds at most one row per iQO_id, and
			// inserting a second row with the same id is rejected.
			strSQL += ", CONSTRAINT PK_jalrabexQO_Log PRIMARY KEY (";
			strSQL += "iQO_id ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}
		
		static public void CreateForeignKey(SqlConnection cn) {
			List<string> strSQL = CreateForeignKeySQL();
			foreach (string sql in strSQL) {
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}
		
		static public List<string> CreateForeignKeySQL(){
			// The list is empty, so CreateForeignKey executes no statements and the table gets no
			// foreign keys.
			return new List<string>();
		}
	}
}
