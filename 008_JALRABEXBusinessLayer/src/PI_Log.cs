/*
 * Adds static helpers to PI_LogDC that build and run DDL statements for the jalrabexPI_Log table
 * on a SqlConnection the caller supplies. CreateTable sends the text from CreateTableSQL to
 * VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey sends each statement from CreateForeignKeySQL
 * the same way, one at a time. That list is empty, so CreateForeignKey executes nothing. If
 * constraints are added later, CreateTable has to run first so they have a table to reference.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class PI_Log : PI_LogDC
	{
		public PI_Log() : base(){}
		public PI_Log(SqlConnection cn) : base(cn){}

		/// <summary>
		/// Runs the CREATE TABLE statement on the given connection; this fails if jalrabexPI_Log
		/// already exists, since the SQL has no existence check.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
	
		/// <summary>
		/// Builds a single CREATE TABLE statement by appending one clause per column. Every column
		/// clause except the last ends with ", ".
		/// </summary>
		public static string CreateTableSQL()
		{
			string strSQL;
			strSQL = "CREATE TABLE jalrabexPI_Log (";
			strSQL += "[iPI_id] int NOT NULL, ";
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL += "[sPINum] nvarchar(20) NOT NULL, ";
			strSQL += "[dtPIDate] datetime NOT NULL, ";
			strSQL += "[dtPIDueDate] datetime NULL, ";
			strSQL += "[sBPCode] nvarchar(20) NOT NULL, ";
			strSQL += "[sBPLocationCode] nvarchar(10) NULL, ";
			strSQL += "[sBPLocationCode2] nvarchar(10) NULL, ";
			strSQL += "[sBPLocationCode3] nvarchar(10) NULL, ";
			strSQL += "[sBPLocationCode4] nvarchar(10) NULL, ";
			strSQL += "[sPIRef] nvarchar(50) NULL, ";
			strSQL += "[sPISubject] nvarchar(100) NULL, ";
			strSQL += "[sEmployeeCode] nvarchar(20) NULL, ";
			strSQL += "[sPIRemark] nvarchar(4000) NULL, ";
			strSQL += "[sPIComment] nvarchar(4000) NULL, ";
			strSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			strSQL += "[nPIExchange] numeric(18, 6) NOT NULL, ";
			strSQL += "[sPIPayTerm] nvarchar(4) NULL, ";
			strSQL += "[sPITerms] nvarchar(50) NULL, ";
			strSQL += "[isPIVoid] bit NOT NULL, ";
			strSQL += "[isPIInclusive] bit NOT NULL, ";
			strSQL += "[isPrintLH] bit NULL, ";
			strSQL += "[sPIDocuProperties] ntext NULL, ";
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
			// This column has no trailing comma because the constraint clause below supplies its
			// own leading one. A column added after this line needs a comma here.
			strSQL += "[iModify_id] smallint NOT NULL ";
			// The primary key is iPI_id alone. A second row with an iPI_id that is already stored
			// is rejected.
			strSQL += ", CONSTRAINT PK_jalrabexPI_Log PRIMARY KEY (";
			strSQL += "iPI_id ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> list = CreateForeignKeySQL();
			foreach (string fk in list)
			{
				VALNOLIAUtility.ExecuteNonQuery(fk, cn);
			}
		}

		/// <summary>
		/// Returns a new empty list. With it, CreateForeignKey's loop runs zero times and sends
		/// nothing to the database.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
	}
}
