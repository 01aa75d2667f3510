/*
 * Defines the jalrabexImport table and its column metadata. Import builds the CREATE TABLE and
 * foreign-key statements and runs them on a given connection, and it inherits row handling from
 * ImportDC. ImportDCSchema exposes each column's name and text length. CreateTable has to run
 * before CreateForeignKey, and jalrabexCompany must already exist for the constraint.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	# region Import

	public class Import: ImportDC
	{
		public Import(): base()
		{
		}

		public Import(SqlConnection cn): base(cn)
		{
		}

		#region CreateTable
		/// <summary>
		/// SQL Server rejects the CREATE TABLE if jalrabexImport already exists, so this runs once
		/// per database.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// Apart from the key on iImport_id, the UNIQUE constraint allows one row per pair of
		/// sCompanyCode and sDocuType, so a second row for company A1 and type INV fails.
		/// </summary>
		public static string CreateTableSQL() 
		{
			string strSQL;
			strSQL = "CREATE TABLE jalrabexImport (";
			strSQL = strSQL + "[iImport_id] int NOT NULL, ";
			strSQL = strSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL = strSQL + "[sDocuType] nvarchar(5) NOT NULL, ";
			// iImportType is the only nullable column before the audit columns, which are all
			// nullable.
			strSQL = strSQL + "[iImportType] int NULL, ";
			strSQL = strSQL + "[sInsert_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtInsert_dt] datetime NULL, ";
			strSQL = strSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtLastUpdate_dt] datetime NULL, ";
			strSQL = strSQL + "[iConcurrency_id] smallint NULL ";
			strSQL = strSQL + ", CONSTRAINT PK_jalrabexImport PRIMARY KEY (";
			strSQL = strSQL + "iImport_id ";
			strSQL = strSQL + ") ";
			strSQL = strSQL + ", CONSTRAINT IX_jalrabexImport UNIQUE (";
			strSQL = strSQL + "sCompanyCode, ";
			strSQL = strSQL + "sDocuType ";
			strSQL = strSQL + ") ";
			strSQL = strSQL + ")";
			return strSQL;
		}
		#endregion

		#region CreateForeignKey
		/// <summary>
		/// Runs each statement from CreateForeignKeySQL in order; the list holds one statement.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> SQLList = CreateForeignKeySQL();	
			foreach(string strSQL in SQLList) 
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			System.Collections.Generic.List<string> SQLList = new System.Collections.Generic.List<string>();
			string strSQL;
			// jalrabexCompany must already exist with sCompanyCode as a key before this constraint
			// can be added.
			strSQL = "ALTER TABLE jalrabexImport ADD CONSTRAINT FK_jalrabexImport_jalrabexCompany FOREIGN KEY(";
			strSQL = strSQL + "sCompanyCode ";
			strSQL = strSQL + ") REFERENCES jalrabexCompany (";
			strSQL = strSQL + "sCompanyCode ";
			strSQL = strSQL + ")";
			SQLList.Add(strSQL);
			return SQLList;
		}
		#endregion
	}
	#endregion

	# region ImportDCSchema

	/// <summary>
	/// MaxLength values equal the nvarchar sizes in CreateTableSQL, 4 for sCompanyCode and 5 for
	/// sDocuType, and are 0 for non-text columns.
	/// </summary>
	public class ImportDCSchema 
	{
		# region Property

		public static string iImport_id
		{
			get { return "iImport_id"; } 
		}
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; } 
		}
		public static string sDocuType
		{
			get { return "sDocuType"; } 
		}
		public static string iImportType
		{
			get { return "iImportType"; } 
		}
		public static string sInsert_id
		{
			get { return "sInsert_id"; } 
		}
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; } 
		}
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; } 
		}
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; } 
		}
		public static string iConcurrency_id
		{
			get { return "iConcurrency_id"; } 
		}
		public static int iImport_idMaxLength
		{
			get { return 0; } 
		}
		public static int sCompanyCodeMaxLength
		{
			get { return 4; } 
		}
		public static int sDocuTypeMaxLength
		{
			get { return 5; } 
		}
		public static int iImportTypeMaxLength
		{
			get { return 0; } 
		}
		public static int sInsert_idMaxLength
		{
			get { return 50; } 
		}
		public static int dtInsert_dtMaxLength
		{
			get { return 0; } 
		}
		public static int sLastUpdate_idMaxLength
		{
			get { return 50; } 
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; } 
		}
		public static int iConcurrency_idMaxLength
		{
			get { return 0; } 
		}
		# endregion
	}
	# endregion
}
