/*
 * Builds and runs the SQL that creates the jalrabexPIDtl table and its foreign keys.
 * CreateTableSQL assembles one CREATE TABLE statement, and CreateForeignKeySQL assembles four
 * ALTER TABLE statements that link rows to jalrabexItemDtl, jalrabexJob, jalrabexPI and
 * jalrabexTax. CreateTable and CreateForeignKey pass these strings, with the caller's connection,
 * to VALNOLIAUtility.ExecuteNonQuery. The foreign keys can only be added after this table and all
 * four referenced tables exist with matching key columns, so CreateTable must run before
 * CreateForeignKey.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// PIDtl acts as a data object representing a record of the table 'jalrabexPIDtl'.
	/// </summary>
	public class PIDtl : PIDtlDC 
	{

		public PIDtl() : base() 
		{
		}

		public PIDtl(SqlConnection cn) : base(cn) 
		{
		}

		/// <summary>
		/// This method creates the table 'jalrabexPIDtl' in the underlying database.
		/// </summary>
		public static void CreateTable(SqlConnection cn) 
		{
			// CREATE TABLE has no existence check, so calling this a second time on the same
			// database makes the server reject the statement.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Generates the 'CREATE TABLE' for the underlying 'jalrabexPIDtl' table.
		/// </summary>
		public static string CreateTableSQL() 
		{
			string SQL;
			// The statement is built only from fixed literals, so no caller value reaches the SQL
			// text; the order of the lines here sets the table's column order.
			SQL =         "CREATE TABLE jalrabexPIDtl (";
			SQL = SQL + "[iPIDtl_id] int NOT NULL, ";
			// sCompanyCode and sPINum are NOT NULL, so every row has both columns of the key that
			// FK_jalrabexPIDtl_jalrabexPI checks against jalrabexPI.
			SQL = SQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
			SQL = SQL + "[sPINum] nvarchar(20) NOT NULL, ";
			SQL = SQL + "[sPIDtlSN] nvarchar(5) NULL, ";
			SQL = SQL + "[sItemCode] nvarchar(50) NULL, ";
			SQL = SQL + "[sPIDtlDescription] nvarchar(1000) NULL, ";
			// numeric(18, 6) allows 12 digits before the point and 6 after, for example
			// 123456789012.123456.
			SQL = SQL + "[nPIDtlQty] numeric(18, 6) NULL, ";
			SQL = SQL + "[nPIDtlPrice] numeric(18, 6) NULL, ";
			SQL = SQL + "[nPIDtlAmount] numeric(18, 6) NULL, ";
			SQL = SQL + "[sPIDtlUOM] nvarchar(20) NULL, ";
			SQL = SQL + "[sUOMCode] nvarchar(20) NULL, ";
			// numeric(5, 2) allows values up to 999.99, while the numeric(14, 2) columns below
			// allow 12 integer digits and 2 decimals.
			SQL = SQL + "[nPIDtlDiscPct] numeric(5, 2) NULL, ";
			SQL = SQL + "[nPIDtlDiscAmt] numeric(14, 2) NULL, ";
			SQL = SQL + "[sTaxCode] nvarchar(10) NULL, ";
			SQL = SQL + "[nPIDtlTAmt] numeric(14, 2) NULL, ";
			SQL = SQL + "[nPIDtlTGst] numeric(14, 2) NULL, ";
			SQL = SQL + "[nPIDtlTTotal] numeric(14, 2) NULL, ";
			SQL = SQL + "[nPIDtlLAmt] numeric(14, 2) NULL, ";
			SQL = SQL + "[nPIDtlLGst] numeric(14, 2) NULL, ";
			SQL = SQL + "[nPIDtlLTotal] numeric(14, 2) NULL, ";
			SQL = SQL + "[sJobCode] nvarchar(20) NULL, ";
			SQL = SQL + "[sCostCode] nvarchar(20) NULL, ";
			// ntext has no declared length, which is why the schema class reports -1 for this
			// column.
			SQL = SQL + "[sPIDtlRemark] ntext NULL, ";
			SQL = SQL + "[isPIItemRemark] bit NULL, ";
			SQL = SQL + "[sInsert_id] nvarchar(50) NULL, ";
			SQL = SQL + "[dtInsert_dt] datetime NULL, ";
			SQL = SQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
			SQL = SQL + "[dtLastUpdate_dt] datetime NULL, ";
			// The last column has no trailing comma because the constraint clause that follows
			// starts with its own comma.
			SQL = SQL + "[iConcurrency_id] smallint NULL ";
			// iPIDtl_id is the whole primary key and is not an identity column, so each insert
			// must supply a new, unique id.
			SQL = SQL + ", CONSTRAINT PK_jalrabexPIDtl PRIMARY KEY (";
			SQL = SQL + "iPIDtl_id ";
			SQL = SQL + ") ";
			SQL = SQL + ")";
			return SQL;
		}

		/// <summary>
		/// This method creates all foreign keys for the table 'jalrabexPIDtl' in the underlying database.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn) 
		{
			// The statements run in list order; if one throws, the later ones are not run and the
			// constraints already added stay in place.
			List<string> SQLList = CreateForeignKeySQL();
			foreach(string SQL in SQLList)
				VALNOLIAUtility.ExecuteNonQuery(SQL, cn);
		}

		/// <summary>
		/// Generates the 'ALTER TABLE ADD CONSTRAINT FOREIGN KEY' statements for the underlying 'jalrabexPIDtl' table.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<string> SQLList = new List<string>();

			string SQL = "";
			// sItemCode is nullable, and SQL Server does not check a composite foreign key when
			// any of its columns is NULL, so rows without an item code are accepted.
			SQL = SQL + "ALTER TABLE jalrabexPIDtl ADD CONSTRAINT FK_jalrabexPIDtl_jalrabexItemDtl FOREIGN KEY(";
			SQL = SQL + "sCompanyCode, ";
			SQL = SQL + "sItemCode ";
			SQL = SQL + ") REFERENCES jalrabexItemDtl (";
			SQL = SQL + "sCompanyCode, ";
			SQL = SQL + "sItemCode ";
			SQL = SQL + ")";
			SQLList.Add(SQL);

			// SQL is reset before each statement so that text from the previous constraint does
			// not carry over.
			SQL = "";
			// sJobCode is nullable, so rows with no job code are not checked against jalrabexJob.
			SQL = SQL + "ALTER TABLE jalrabexPIDtl ADD CONSTRAINT FK_jalrabexPIDtl_jalrabexJob FOREIGN KEY(";
			SQL = SQL + "sJobCode ";
			SQL = SQL + ") REFERENCES jalrabexJob (";
			SQL = SQL + "sJobCode ";
			SQL = SQL + ")";
			SQLList.Add(SQL);

			SQL = "";
			SQL = SQL + "ALTER TABLE jalrabexPIDtl ADD CONSTRAINT FK_jalrabexPIDtl_jalrabexPI FOREIGN KEY(";
			SQL = SQL + "sCompanyCode, ";
			SQL = SQL + "sPINum ";
			SQL = SQL + ") REFERENCES jalrabexPI (";
			SQL = SQL + "sCompanyCode, ";
			SQL = SQL + "sPINum ";
			SQL = SQL + ")";
			SQLList.Add(SQL);

			SQL = "";
			// sTaxCode is nullable as well, so only rows that have a tax code must match a row in
			// jalrabexTax.
			SQL = SQL + "ALTER TABLE jalrabexPIDtl ADD CONSTRAINT FK_jalrabexPIDtl_jalrabexTax FOREIGN KEY(";
			SQL = SQL + "sTaxCode ";
			SQL = SQL + ") REFERENCES jalrabexTax (";
			SQL = SQL + "sTaxCode ";
			SQL = SQL + ")";
			SQLList.Add(SQL);

			return SQLList;
		}
	}
}
