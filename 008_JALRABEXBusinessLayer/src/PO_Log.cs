/*
 * Builds and runs the SQL Server DDL for the jalrabexPO_Log table over a connection the caller
 * supplies, and forwards both constructors to PO_LogDC. CreateTable passes the single CREATE TABLE
 * string from CreateTableSQL to VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey sends each
 * statement from CreateForeignKeySQL the same way. Column names and nvarchar lengths here match
 * the names and MaxLength values in PO_LogDCSchema, so changing one needs the same change in the
 * other.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Create PO_Log
	/// </summary>
	public class PO_Log : PO_LogDC
	{
		public PO_Log()
		{
		}

		public PO_Log(SqlConnection cn) : base(cn)
		{
		}

		#region CreateTable

		/// <summary>
		/// Create PO_Log table in server
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// The statement has no existence check, so running it against a database that already
			// holds jalrabexPO_Log fails on the CREATE TABLE.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(),cn);
		}

		/// <summary>
		/// Create SQL Create Table
		/// </summary>
		public static string CreateTableSQL()
		{
			// Every column fragment ends in ", " except the iModify_id line, so a column added
			// after it needs its own leading comma.
			string sb = "";
			sb = sb + "CREATE TABLE jalrabexPO_Log (";
			sb = sb + "[iPO_id] int NOT NULL, ";
			sb = sb + "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sb = sb + "[sPONum] nvarchar(20) NOT NULL, ";
			sb = sb + "[sPORevise] nvarchar(2) NOT NULL, ";
			sb = sb + "[dtPODate] datetime NOT NULL, ";
			sb = sb + "[sBPCode] nvarchar(20) NOT NULL, ";
			sb = sb + "[sBPLocationCode] nvarchar(10) NULL, ";
			sb = sb + "[sBPLocationCode2] nvarchar(10) NULL, ";
			sb = sb + "[sBPLocationCode3] nvarchar(10) NULL, ";
			sb = sb + "[sBPLocationCode4] nvarchar(10) NULL, ";
			sb = sb + "[sPORef] nvarchar(50) NULL, ";
			sb = sb + "[sPOSubject] nvarchar(100) NULL, ";
			sb = sb + "[sEmployeeCode] nvarchar(20) NULL, ";
			sb = sb + "[sPORemark] nvarchar(4000) NULL, ";
			sb = sb + "[sPOComment] nvarchar(4000) NULL, ";
			sb = sb + "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			// numeric(18, 6) keeps six decimal places and twelve integer digits, for example
			// 123456789012.123456.
			sb = sb + "[nPOExchange] numeric(18, 6) NOT NULL, ";
			sb = sb + "[sPOPayTerm] nvarchar(4) NULL, ";
			sb = sb + "[sPOTerms] nvarchar(50) NULL, ";
			sb = sb + "[isPOApproved] bit NULL, ";
			sb = sb + "[isPOClose] bit NULL, ";
			sb = sb + "[isPOVoid] bit NULL, ";
			sb = sb + "[isPOInclusive] bit NULL, ";
			sb = sb + "[isPOContract] bit NULL, ";
			sb = sb + "[isPOInvoice] bit NULL, ";
			sb = sb + "[isPrintLH] bit NULL, ";
			// ntext has no length limit, which PO_LogDCSchema reports as MaxLength -1.
			sb = sb + "[sPODocuProperties] ntext NULL, ";
			sb = sb + "[sLayoutCode] nvarchar(10) NULL, ";
			sb = sb + "[sLayoutSize] nvarchar(10) NULL, ";
			sb = sb + "[sDocuTitle] nvarchar(50) NULL, ";
			sb = sb + "[sDocuRef1] nvarchar(50) NULL, ";
			sb = sb + "[sDocuRef2] nvarchar(50) NULL, ";
			sb = sb + "[sDocuRef3] nvarchar(50) NULL, ";
			sb = sb + "[sDocuRef4] nvarchar(50) NULL, ";
			sb = sb + "[sDocuRef5] nvarchar(50) NULL, ";
			sb = sb + "[sInsert_id] nvarchar(50) NULL, ";
			sb = sb + "[dtInsert_dt] datetime NULL, ";
			sb = sb + "[sLastUpdate_id] nvarchar(50) NULL, ";
			sb = sb + "[dtLastUpdate_dt] datetime NULL, ";
			sb = sb + "[iConcurrency_id] smallint NULL, ";
			// iModify_id is NOT NULL with no default, so every insert must supply it.
			sb = sb + "[iModify_id] smallint NOT NULL ";
			// The key is iPO_id alone, so a second row with the same iPO_id is rejected.
			sb = sb + ", CONSTRAINT PK_jalrabexPO_Log PRIMARY KEY (";
			sb = sb + "iPO_id ";
			sb = sb + ") ";
			sb = sb + ")";
			return sb;
		}
		#endregion
		#region CreateForeignKey
		/// <summary>
		/// Create foreign key for PO_Log
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> _list = CreateForeignKeySQL();
			// Statements run in list order, one call each, so a foreign key that depends on an
			// earlier one must come after it in the list.
			foreach (string _sSQL in _list)
			{
				VALNOLIAUtility.ExecuteNonQuery(_sSQL,cn);
			}
		}
		/// <summary>
		/// Create foreign key SQL for PO_Log
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			// The list is empty, so CreateForeignKey runs no statements.
			return new List<string>();
		}
		#endregion
	}
}
