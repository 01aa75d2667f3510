/*
 * Provides static schema setup for jalrabexLicensePC: CreateTable sends the CREATE TABLE text to
 * the given connection, and CreateForeignKey runs each statement in CreateForeignKeySQL's list.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds table and foreign-key creation for jalrabexLicensePC on top of the generated record.
	/// </summary>
	public class LicensePC : LicensePCDC
	{
		public LicensePC()
		{
		}

		public LicensePC(SqlConnection cn):base(cn)
		{
		}
		#region Methods

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			// The columns match LicensePCDCSchema; only iLicensePC_id is NOT NULL, and it alone
			// forms PK_jalrabexLicensePC.
			string strTable = "CREATE TABLE jalrabexLicensePC (";

			strTable += "[iLicensePC_id] int NOT NULL, ";
			strTable += "[sLicenseData] ntext NULL, ";
			strTable += "[sInsert_id] nvarchar(50) NULL, ";
			strTable += "[dtInsert_dt] datetime NULL, ";
			strTable += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strTable += "[dtLastUpdate_dt] datetime NULL, ";
			strTable += "[iConcurrency_id] smallint NULL ";
			strTable += ", CONSTRAINT PK_jalrabexLicensePC PRIMARY KEY (";
			strTable += "iLicensePC_id ";
			strTable += ") ";

			strTable += ")";
		
			return strTable;
		}
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> lstFKSql = CreateForeignKeySQL();
			foreach (string strForeignKeySql in lstFKSql)
			{
				VALNOLIAUtility.ExecuteNonQuery(strForeignKeySql, cn);
			}
		}

		public static List<string>  CreateForeignKeySQL()
		{
			// The list is returned empty, so CreateForeignKey's loop runs zero times.
			List<string> lstSql = new List<string>();

			return lstSql;
		}
		#endregion
	}
}
