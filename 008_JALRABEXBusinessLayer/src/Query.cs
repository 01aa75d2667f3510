using System.Data.OleDb; 
using System.Data.SqlClient; 
using System.Collections.Generic;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Represents a record in the jalrabexQuery Table.
	/// </summary>
	public class Query : QueryDC
	{

		#region  Constuctors and destructors

		/// <summary>
		/// Default class constructor.
		/// </summary>
		public Query()
		{
		}

		/// <summary>
		/// Constructor with the connection assigned.
		/// </summary>
		public Query(SqlConnection cn) : base(cn)
		{
		}
		#endregion

		#region  Table Creation 

		/// <summary>
		/// Creates the jalrabexQuery table in the database using the definition in this class.
		/// </summary>
		/// <param name="cn">SqlConnection object.</param>
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Gets the SQL to create the jalrabexQuery table in the database.
		/// </summary>
		public static string CreateTableSQL()
		{
			// The columns, primary key and unique constraint are built into one CREATE TABLE
			// statement, so they are created together.
			string strSQL = "CREATE TABLE jalrabexQuery (";

			strSQL = strSQL + "[iQuery_id] int NOT NULL, ";
			strSQL = strSQL + "[sQueryType] nvarchar(2) NOT NULL, ";
			strSQL = strSQL + "[sQueryCode] nvarchar(10) NOT NULL, ";
			strSQL = strSQL + "[sQueryName] nvarchar(50) NOT NULL, ";
			// ntext columns take no length here, which is why QueryDCSchema reports -1 for
			// sQuerySql and sQuerySqlLog.
			strSQL = strSQL + "[sQuerySql] ntext NULL, ";
			strSQL = strSQL + "[sQuerySqlLog] ntext NULL, ";
			strSQL = strSQL + "[sInsert_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtInsert_dt] datetime NULL, ";
			strSQL = strSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL = strSQL + "[dtLastUpdate_dt] datetime NULL, ";
			// The last column has no trailing comma because each constraint clause below starts
			// with its own ", ".
			strSQL = strSQL + "[iConcurrency_id] smallint NULL ";

			// The key column must match PKFields in the QueryDC constructor and the WHERE clause
			// built for WhereFilters.PrimaryKey.
			strSQL = strSQL + ", CONSTRAINT PK_jalrabexQuery PRIMARY KEY (";
			strSQL = strSQL + "iQuery_id ";
			strSQL = strSQL + ") ";

			// No two rows may share the same sQueryType and sQueryCode.
			// WhereFilters.IX_jalrabexQuery selects by the same pair.
			strSQL = strSQL + ", CONSTRAINT IX_jalrabexQuery UNIQUE (";
			strSQL = strSQL + "sQueryType, ";
			strSQL = strSQL + "sQueryCode ";
			strSQL = strSQL + ") ";

			strSQL = strSQL + ")";
			return strSQL;
		}

		/// <summary>
		/// Creates the foreign keys of the jalrabexQuery table in the database using the definition in this class.
		/// </summary>
		/// <param name="cn">SqlConnection object.</param>
		public static void CreateForeignKey(SqlConnection cn)
		{
			// Each statement runs separately on cn. For this table the list is empty, so nothing
			// is executed.
			List <string> SQLStrings = CreateForeignKeySQL();
			foreach (string SQLString in SQLStrings)
			{
				VALNOLIAUtility.ExecuteNonQuery(SQLString, cn);
			}
		}

		/// <summary>
		/// Gets the SQLs to create the foreign keys of the jalrabexQuery table in the database.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			// jalrabexQuery has no foreign keys, so the list is returned empty.
			return new List<string>();
		}
		#endregion
	}

	/// <summary>
	/// Contains static properties for each column in the jalrabexQuery 
	/// table.
	/// </summary>
	public class QueryDCSchema
	{

		#region  Properties

		/// <summary>
		/// Each property returns the column name exactly as spelled in CreateTableSQL. A renamed
		/// column must be changed in both places.
		/// </summary>
		public static string iQuery_id { get { return "iQuery_id";}}
		public static string sQueryType { get { return "sQueryType";}}
		public static string sQueryCode { get { return "sQueryCode";}}
		public static string sQueryName { get { return "sQueryName";}}
		public static string sQuerySql { get { return "sQuerySql";}}
		public static string sQuerySqlLog { get { return "sQuerySqlLog";}}
		public static string sInsert_id { get { return "sInsert_id";}}
		public static string dtInsert_dt { get { return "dtInsert_dt";}}
		public static string sLastUpdate_id { get { return "sLastUpdate_id";}}
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt";}}
		public static string iConcurrency_id { get { return "iConcurrency_id";}}

		#endregion

		#region  Property MaxLengths

		/// <summary>
		/// Gets the maximum length (in characters) of the iQuery_id column.
		/// </summary>
		/// <value>The maximum length (in characters) of the iQuery_id column.</value>
		public static int iQuery_idMaxLength { get { return 0; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sQueryType column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sQueryType column.</value>
		public static int sQueryTypeMaxLength { get { return 2; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sQueryCode column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sQueryCode column.</value>
		public static int sQueryCodeMaxLength { get { return 10; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sQueryName column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sQueryName column.</value>
		public static int sQueryNameMaxLength { get { return 50; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sQuerySql column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sQuerySql column.</value>
		public static int sQuerySqlMaxLength { get { return -1; } } 

		/// <summary>
		/// Gets the maximum length (in characters) of the sQuerySqlLog column.
		/// </summary>
		/// <value>The maximum length (in characters) of the sQuerySqlLog column.</value>
		public static int sQuerySqlLogMaxLength { get { return -1; } } 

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

	} // QueryDCSchema
}
