using System.Data.OleDb; 
using System.Data.SqlClient; 
using System.Collections.Generic;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Represents a record in the jalrabexRecon Table.
	/// </summary>
	public class Recon : ReconDC
	{

		#region  Constuctors and destructors

		/// <summary>
		/// Default class constructor.
		/// </summary>
		public Recon()
		{
		}

		/// <summary>
		/// Constructor with the connection assigned.
		/// </summary>
		public Recon(SqlConnection cn) : base(cn)
		{
		}
		#endregion

		#region  Table Creation 

		/// <summary>
		/// Creates the jalrabexRecon table in the database using the definition in this class.
		/// </summary>
		/// <param name="cn">SqlConnection object.</param>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Gets the SQL to create the jalrabexRecon table in the database.
		/// </summary>
		public static string CreateTableSQL()
		{
			// The columns and both constraints are built into one CREATE TABLE statement.
			string strSQL = "CREATE TABLE jalrabexRecon (";

			strSQL = strSQL + "[iRecon_id] int NOT NULL, ";
			// This column is the foreign key to jalrabexCompany, so its type should agree with
			// sCompanyCode there.
			strSQL = strSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL = strSQL + "[sReconNum] nvarchar(20) NOT NULL, ";
			strSQL = strSQL + "[sReconBank] nvarchar(10) NOT NULL, ";
			strSQL = strSQL + "[dtReconDate] datetime NOT NULL, ";
			// numeric(14, 2) allows 12 digits before the decimal point, e.g. 999999999999.99 at
			// most.
			strSQL = strSQL + "[nReconBalance] numeric(14, 2) NOT NULL, ";
			// The length 4000 matches sReconRemarkMaxLength in ReconDCSchema.
			strSQL = strSQL + "[sReconRemark] nvarchar(4000) NULL, ";
			// bit NOT NULL means every row must state whether the reconciliation is void.
			strSQL = strSQL + "[isReconVoid] bit NOT NULL, ";
			strSQL = strSQL + "[sInsert_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtInsert_dt] datetime NULL, ";
			strSQL = strSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtLastUpdate_dt] datetime NULL, ";
			// The last column has no trailing comma because each constraint clause below starts
			// with its own ", ".
			strSQL = strSQL + "[iConcurrency_id] smallint NULL ";

			strSQL = strSQL + ", CONSTRAINT PK_jalrabexRecon PRIMARY KEY (";
			strSQL = strSQL + "iRecon_id ";
			strSQL = strSQL + ") ";

			// A reconciliation number must be unique within a company. The same number may appear
			// under different company codes.
			strSQL = strSQL + ", CONSTRAINT IX_jalrabexRecon UNIQUE (";
			strSQL = strSQL + "sCompanyCode, ";
			strSQL = strSQL + "sReconNum ";
			strSQL = strSQL + ") ";

			strSQL = strSQL + ")";
			return strSQL;
		}

		/// <summary>
		/// Creates the foreign keys of the jalrabexRecon table in the database using the definition in this class.
		/// </summary>
		/// <param name="cn">SqlConnection object.</param>
		public static void CreateForeignKey(SqlConnection cn)
		{
			// Each statement runs separately on cn. Both tables must already exist, and any
			// existing rows must have company codes present in jalrabexCompany.
			List <string> SQLStrings = CreateForeignKeySQL();
			foreach (string SQLString in SQLStrings)
			{
				VALNOLIAUtility.ExecuteNonQuery(SQLString, cn);
			}
		}

		/// <summary>
		/// Gets the SQLs to create the foreign keys of the jalrabexRecon table in the database.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List <string> SQLStrings = new List<string>();

			// jalrabexCompany must have a primary key or unique constraint on sCompanyCode for
			// this reference to be accepted.
			string strSQL = "ALTER TABLE jalrabexRecon ADD CONSTRAINT FK_jalrabexRecon_jalrabexCompany FOREIGN KEY(";
			strSQL = strSQL + "sCompanyCode ";
			strSQL = strSQL + ") REFERENCES jalrabexCompany (";
			strSQL = strSQL + "sCompanyCode ";
			strSQL = strSQL + ")";
			// Each constraint is a separate statement, so further foreign keys would be added to
			// the list the same way.
			SQLStrings.Add(strSQL);

			return SQLStrings;
		}
		#endregion
	}

	/// <summary>
	/// Contains static properties for each column in the jalrabexRecon 
	/// table.
	/// </summary>
	public class ReconDCSchema
	{

		#region  Properties

		/// <summary>
		/// Each property returns the column name exactly as spelled in CreateTableSQL. A renamed
		/// column must be changed in both places.
		/// </summary>
		public static string iRecon_id { get { return "iRecon_id";}}
		public static string sCompanyCode { get { return "sCompanyCode";}}
		public static string sReconNum { get { return "sReconNum";}}
		public static string sReconBank { get { return "sReconBank";}}
		public static string dtReconDate { get { return "dtReconDate";}}
		public static string nReconBalance { get { return "nReconBalance";}}
		public static string sReconRemark { get { return "sReconRemark";}}
		public static string isReconVoid { get { return "isReconVoid";}}
		public static string sInsert_id { get { return "sInsert_id";}}
		public static string dtInsert_dt { get { return "dtInsert_dt";}}
		public static string sLastUpdate_id { get { return "sLastUpdate_id";}}
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt";}}
		public static string iConcurrency_id { get { return "iConcurrency_id";}}

		#endregion

		#region  Property MaxLengths

		/// <summary>
		/// Gets the maximum length (in characters) of the iRecon_id column.
		/// </summary>
		/// <value>The maximum length (in characters) of the iRecon_id column.</value>
		public static int iRecon_idMaxLength { get { return 0; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sCompanyCode column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sCompanyCode column.</value>
		public static int sCompanyCodeMaxLength { get { return 4; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sReconNum column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sReconNum column.</value>
		public static int sReconNumMaxLength { get { return 20; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sReconBank column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sReconBank column.</value>
		public static int sReconBankMaxLength { get { return 10; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the dtReconDate column.
		/// </summary>
		/// <value>The maximum length (in characters) of the dtReconDate column.</value>
		public static int dtReconDateMaxLength { get { return 0; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the nReconBalance column.
		/// </summary>
		/// <value>The maximum length (in characters) of the nReconBalance column.</value>
		public static int nReconBalanceMaxLength { get { return 0; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sReconRemark column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sReconRemark column.</value>
		public static int sReconRemarkMaxLength { get { return 4000; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the isReconVoid column.
		/// </summary>
		/// <value>The maximum length (in characters) of the isReconVoid column.</value>
		public static int isReconVoidMaxLength { get { return 0; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sInsert_id column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sInsert_id column.</value>
		public static int sInsert_idMaxLength { get { return 50; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the dtInsert_dt column.
		/// </summary>
		/// <value>The maximum length (in characters) of the dtInsert_dt column.</value>
		public static int dtInsert_dtMaxLength { get { return 0; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sLastUpdate_id column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sLastUpdate_id column.</value>
		public static int sLastUpdate_idMaxLength { get { return 50; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the dtLastUpdate_dt column.
		/// </summary>
		/// <value>The maximum length (in characters) of the dtLastUpdate_dt column.</value>
		public static int dtLastUpdate_dtMaxLength { get { return 0; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the iConcurrency_id column.
		/// </summary>
		/// <value>The maximum length (in characters) of the iConcurrency_id column.</value>
		public static int iConcurrency_idMaxLength { get { return 0; } } 

		#endregion

	} // ReconDCSchema
}
