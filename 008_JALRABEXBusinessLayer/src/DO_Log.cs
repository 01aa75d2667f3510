/*
 * Defines the jalrabexDO_Log table for SQL Server. DO_Log has static helpers that build the CREATE
 * TABLE text and the foreign-key statements, then run them through VALNOLIAUtility.ExecuteNonQuery
 * on a connection the caller supplies. CreateTable has to run before CreateForeignKey, because a
 * foreign key can only be added to a table that already exists.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	public class DO_Log : DO_LogDC
	{

		#region Constructors
		public DO_Log():base()
		{
		}
		
		public DO_Log(SqlConnection cn):base(cn)
		{
		}
		#endregion

		#region CreateTable
		public static void CreateTable(SqlConnection cn)
		{
			// CREATE TABLE fails on SQL Server if jalrabexDO_Log already exists, so call this only
			// where the table is known to be absent.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		/// <summary>
		/// Builds the statement by appending one column definition per line, 37 columns in all.
		/// Eleven columns are NOT NULL: the key, company code, number, DO date, BP code, currency,
		/// exchange rate, the void and inclusive flags, post date and iModify_id. Every other
		/// column accepts NULL.
		/// </summary>
		public static string CreateTableSQL()
		{
			string sql = "CREATE TABLE jalrabexDO_Log (";
			sql += "[iDO_id] int NOT NULL, ";
			sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sql += "[sDONum] nvarchar(20) NOT NULL, ";
			sql += "[dtDODate] datetime NOT NULL, ";
			sql += "[sBPCode] nvarchar(20) NOT NULL, ";
			sql += "[sBPLocationCode] nvarchar(10) NULL, ";
			sql += "[sBPLocationCode2] nvarchar(10) NULL, ";
			sql += "[sBPLocationCode3] nvarchar(10) NULL, ";
			sql += "[sBPLocationCode4] nvarchar(10) NULL, ";
			sql += "[sDORef] nvarchar(50) NULL, ";
			sql += "[sDOSubject] nvarchar(100) NULL, ";
			sql += "[sEmployeeCode] nvarchar(20) NULL, ";
			sql += "[sDORemark] nvarchar(4000) NULL, ";
			sql += "[sDOComment] nvarchar(4000) NULL, ";
			sql += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			// numeric(18, 6) keeps six digits after the decimal point and twelve before it, so a
			// rate such as 1.234567 is stored exactly.
			sql += "[nDOExchange] numeric(18, 6) NOT NULL, ";
			sql += "[sDOPayTerm] nvarchar(4) NULL, ";
			sql += "[sDOTerms] nvarchar(50) NULL, ";
			sql += "[isDOVoid] bit NOT NULL, ";
			sql += "[isDOInclusive] bit NOT NULL, ";
			sql += "[isPrintLH] bit NULL, ";
   			sql += "[sDODocuProperties] ntext NULL, ";
			sql += "[sLayoutCode] nvarchar(10) NULL, ";
			sql += "[sLayoutSize] nvarchar(10) NULL, ";
			sql += "[sDocuTitle] nvarchar(50) NULL, ";
			sql += "[sDocuRef1] nvarchar(50) NULL, ";
			sql += "[sDocuRef2] nvarchar(50) NULL, ";
			sql += "[sDocuRef3] nvarchar(50) NULL, ";
			sql += "[sDocuRef4] nvarchar(50) NULL, ";
			sql += "[sDocuRef5] nvarchar(50) NULL, ";
			sql += "[dtPostDate] datetime NOT NULL, ";
			sql += "[sInsert_id] nvarchar(50) NULL, ";
			sql += "[dtInsert_dt] datetime NULL, ";
			sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sql += "[dtLastUpdate_dt] datetime NULL, ";
			sql += "[iConcurrency_id] smallint NULL, ";
			// This last column has no trailing comma because the constraint text below starts with
			// its own comma. A column added after this one needs that separator moved.
			sql += "[iModify_id] smallint NOT NULL ";
			// iDO_id alone is the primary key, so an insert that repeats an existing iDO_id is
			// rejected.
			sql += ", CONSTRAINT PK_jalrabexDO_Log PRIMARY KEY (";
			sql += "iDO_id ";
			sql += ") ";
			sql += ")";
			return sql;  
		}
		#endregion
		
		#region CreateForeignKey
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sqlList = CreateForeignKeySQL();
			foreach (string sql in sqlList)
			{
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}
		
		/// <summary>
		/// Returns a new, empty list on each call, so CreateForeignKey runs no statements. Any
		/// statement added here runs in list order.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
		#endregion
	}
}
