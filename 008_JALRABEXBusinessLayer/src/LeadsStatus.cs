/*
 * Builds and runs the DDL for the jalrabexLeadsStatus table. CreateTable hands the CREATE TABLE
 * text to VALNOLIAUtility.ExecuteNonQuery on the caller's connection. CreateForeignKey runs each
 * statement from CreateForeignKeySQL the same way, one after another.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace JALRABEX.BusinessLayer
{
    public class LeadsStatus : LeadsStatusDC
	{
		public LeadsStatus() {}
		public LeadsStatus(SqlConnection cn) : base(cn) {}
        #region CreateTable
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// The primary key is iLeadsStatus_id alone, so two rows with different sCompanyCode values
		/// still cannot share an id.
		/// </summary>
		public static string CreateTableSQL()
		{
			string strSQL = "CREATE TABLE jalrabexLeadsStatus (";
			strSQL += "[iLeadsStatus_id] int NOT NULL, ";
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL += "[sLeadsStatus] nvarchar(50) NOT NULL, ";
			strSQL += "[iLeadsOrder] int NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// The last column has no trailing comma because the constraint clause that follows
			// begins with its own comma.
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_LeadsStatus PRIMARY KEY (";
			strSQL += "iLeadsStatus_id ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}
		#endregion
        #region CreateForeignKey
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<String> list = CreateForeignKeySQL();
			foreach (string strSQL in list)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		/// <summary>
		/// Returns an empty list, so CreateForeignKey executes no statements.
		/// </summary>
		public static List<String> CreateForeignKeySQL()
		{
			return new List<String>();
		}
		#endregion
	}
}  // end of namespace
