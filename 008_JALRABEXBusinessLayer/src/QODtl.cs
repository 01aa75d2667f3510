/*
 * Builds the SQL Server schema for the jalrabexQODtl table. CreateTableSQL assembles one CREATE
 * TABLE statement and CreateForeignKeySQL assembles four ALTER TABLE statements. CreateTable and
 * CreateForeignKey run these statements on the caller's connection through
 * VALNOLIAUtility.ExecuteNonQuery. The referenced tables jalrabexItemDtl, jalrabexJob, jalrabexQO
 * and jalrabexTax must already exist before the keys are added.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// 	Represents a record of the 'jalrabexQODtl' table in the 'PODev' database.
	/// 	Inherits custom functions from the QODtlDC class.
	/// </summary>
	public class QODtl : QODtlDC
	{
		public QODtl()
		{
		}
		
		/// <summary>
		/// Hands the connection to the QODtlDC base constructor.
		/// </summary>
		public QODtl(SqlConnection cn) : base(cn)
		{
		}
		
		/// <summary>
		/// 	Creates the QODtl table.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// The table must exist before CreateForeignKey runs, since every ALTER TABLE statement
			// built for the keys targets jalrabexQODtl.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// 	Returns the SQL used to create the QODtl table.
		/// </summary>
		public static string CreateTableSQL()
		{
			string sSQL = "CREATE TABLE jalrabexQODtl (";
			sSQL = sSQL + "[iQODtl_id] int NOT NULL";
			sSQL = sSQL + ", [sCompanyCode] nvarchar(4) NOT NULL";
			sSQL = sSQL + ", [sQONum] nvarchar(20) NOT NULL";
			sSQL = sSQL + ", [iQODtlLine] int NOT NULL";
			sSQL = sSQL + ", [sQODtlSN] nvarchar(5) NULL";
			sSQL = sSQL + ", [sItemCode] nvarchar(50) NULL";
			sSQL = sSQL + ", [sQODtlDescription] nvarchar(1000) NULL";
			// numeric(18, 6) keeps 6 digits after the point, leaving 18 - 6 = 12 digits before it.
			sSQL = sSQL + ", [nQODtlQty] numeric(18, 6) NULL";
			sSQL = sSQL + ", [nQODtlPrice] numeric(18, 6) NULL";
			sSQL = sSQL + ", [nQODtlAmount] numeric(18, 6) NULL";
			sSQL = sSQL + ", [sQODtlUOM] nvarchar(20) NULL";
			sSQL = sSQL + ", [sUOMCode] nvarchar(20) NULL";
			// numeric(5, 2) allows at most 999.99.
			sSQL = sSQL + ", [nQODtlDiscPct] numeric(5, 2) NULL";
			sSQL = sSQL + ", [nQODtlDiscAmt] numeric(14, 2) NULL";
			sSQL = sSQL + ", [sTaxCode] nvarchar(10) NULL";
			sSQL = sSQL + ", [nQODtlTAmt] numeric(14, 2) NULL";
			sSQL = sSQL + ", [nQODtlTGst] numeric(14, 2) NULL";
			sSQL = sSQL + ", [nQODtlTTotal] numeric(14, 2) NULL";
			sSQL = sSQL + ", [sJobCode] nvarchar(20) NULL";
			sSQL = sSQL + ", [sCostCode] nvarchar(20) NULL";
			sSQL = sSQL + ", [sQODtlRemark] ntext NULL";
			sSQL = sSQL + ", [isQOItemRemark] bit NULL";
			sSQL = sSQL + ", [sInsert_id] nvarchar(50) NULL";
			sSQL = sSQL + ", [dtInsert_dt] datetime NULL";
			sSQL = sSQL + ", [sLastUpdate_id] nvarchar(50) NULL";
			sSQL = sSQL + ", [dtLastUpdate_dt] datetime NULL";
			// smallint caps this value at 32767.
			sSQL = sSQL + ", [iConcurrency_id] smallint NULL ";
			// The key column has no IDENTITY, so every insert must supply iQODtl_id itself.
			sSQL = sSQL + ", CONSTRAINT PK_jalrabexQODtl PRIMARY KEY (";
			sSQL = sSQL + "iQODtl_id ";
			sSQL = sSQL + ") ";
			sSQL = sSQL + ", CONSTRAINT IX_jalrabexQODtl UNIQUE (";
			sSQL = sSQL + "iQODtlLine";
			sSQL = sSQL + ", sCompanyCode";
			sSQL = sSQL + ", sQONum ";
			sSQL = sSQL + ") ";
			sSQL = sSQL + ")";
			return sSQL;
		}
		
		/// <summary>
		/// 	Creates the QODtl foreign keys.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> lst = CreateForeignKeySQL();
			
			// The statements run one at a time in list order on the same connection.
			foreach (string s in lst)
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
		}
		
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			System.Collections.Generic.List<string> lst = new System.Collections.Generic.List<string>();

			// sItemCode is nullable, and SQL Server skips a foreign-key check when any key column
			// is null. A row with no item code therefore passes.
			string sSQL = "ALTER TABLE jalrabexQODtl ADD CONSTRAINT FK_jalrabexQODtl_jalrabexItemDtl FOREIGN KEY(";
			sSQL = sSQL + "sCompanyCode";
			sSQL = sSQL + ", sItemCode ";
			sSQL = sSQL + ") REFERENCES jalrabexItemDtl (";
			sSQL = sSQL + "sCompanyCode";
			sSQL = sSQL + ", sItemCode ";
			sSQL = sSQL + ")";
			lst.Add(sSQL);

			sSQL = "ALTER TABLE jalrabexQODtl ADD CONSTRAINT FK_jalrabexQODtl_jalrabexJob FOREIGN KEY(";
			sSQL = sSQL + "sJobCode ";
			sSQL = sSQL + ") REFERENCES jalrabexJob (";
			sSQL = sSQL + "sJobCode ";
			sSQL = sSQL + ")";
			lst.Add(sSQL);

			// Both columns are NOT NULL, so every detail row must match an existing jalrabexQO
			// row.
			sSQL = "ALTER TABLE jalrabexQODtl ADD CONSTRAINT FK_jalrabexQODtl_jalrabexQO FOREIGN KEY(";
			sSQL = sSQL + "sCompanyCode";
			sSQL = sSQL + ", sQONum ";
			sSQL = sSQL + ") REFERENCES jalrabexQO (";
			sSQL = sSQL + "sCompanyCode";
			sSQL = sSQL + ", sQONum ";
			sSQL = sSQL + ")";
			lst.Add(sSQL);

			// sTaxCode is nullable as well, so rows without a tax code are not checked.
			sSQL = "ALTER TABLE jalrabexQODtl ADD CONSTRAINT FK_jalrabexQODtl_jalrabexTax FOREIGN KEY(";
			sSQL = sSQL + "sTaxCode ";
			sSQL = sSQL + ") REFERENCES jalrabexTax (";
			sSQL = sSQL + "sTaxCode ";
			sSQL = sSQL + ")";
			lst.Add(sSQL);

			return lst;
		}
	}
}
