/*
 * Adds table setup to LicenseDC: CreateTableSQL builds the CREATE TABLE text for jalrabexLicense,
 * with iLicense_id as its only NOT NULL column and its primary key, and CreateTable runs that text
 * on the given connection.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for License.
	/// </summary>
	public class License : LicenseDC
	{
		
		public License(){}

		public License(SqlConnection cn) : base (cn){}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			string sSQL;
			sSQL = "CREATE TABLE jalrabexLicense (";
			sSQL += "[iLicense_id] int NOT NULL, ";
			sSQL += "[sLicenseData] ntext NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL ";
			sSQL += ", CONSTRAINT PK_jalrabexLicense PRIMARY KEY (";
			sSQL += @"iLicense_id ";
			sSQL += @") ";
			sSQL += ")";
			return sSQL;
		}
		/// <summary>
		/// Runs each statement from CreateForeignKeySQL on cn, in list order.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> sSQL;
			sSQL = CreateForeignKeySQL();
			foreach (string sSQL2 in sSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL2, cn);
			}
		}
		/// <summary>
		/// The list comes back empty, so CreateForeignKey executes no statements.
		/// </summary>
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			System.Collections.Generic.List<string> listSQL = new System.Collections.Generic.List<string>();
			return listSQL;
		}
		
	}
}
