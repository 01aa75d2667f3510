/*
 * Builds and runs the SQL Server DDL for the jalrabexIVDtl table: one CREATE TABLE statement and
 * eleven ALTER TABLE statements that add foreign keys. CreateTable and CreateForeignKey each pass
 * their generated text to VALNOLIAUtility.ExecuteNonQuery on the caller's connection. The methods
 * ending in SQL only return strings, so scripts can be produced without a database. The table must
 * be created first, and every referenced table with its key must already exist, before
 * CreateForeignKey can succeed.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds only static schema helpers; row fields and any instance behaviour come from IVDtlDC.
	/// </summary>
	public class IVDtl : IVDtlDC
	{
		public IVDtl() : base() {}		
		public IVDtl(SqlConnection cn):base(cn) {}
		
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		public static string CreateTableSQL()
		{
			// Each column fragment ends with a comma except the last, and the constraint clause
			// supplies its own leading comma, so reordering or removing lines must keep that
			// pattern or the statement will not parse.
			string sql ="CREATE TABLE jalrabexIVDtl (";
			// The key column is a plain int without IDENTITY, so every insert must supply a unique
			// id itself.
			sql+="[iIVDtl_id] int NOT NULL, ";
			// Besides the key, only sCompanyCode and sIVNum are NOT NULL; together they form the
			// composite foreign key to jalrabexIV below.
			sql+="[sCompanyCode] nvarchar(4) NOT NULL, ";
			sql+="[sIVNum] nvarchar(20) NOT NULL, ";
			sql+="[sIVDtlSN] nvarchar(5) NULL, ";
			sql+="[sItemChart] nvarchar(20) NULL, ";
			sql+="[sItemCode] nvarchar(50) NULL, ";
			sql+="[sIVDtlDescription] nvarchar(1000) NULL, ";
			sql+="[nIVDtlQty] numeric(18, 6) NULL, ";
			sql+="[nIVDtlPrice] numeric(18, 6) NULL, ";
			sql+="[sIVDtlUOM] nvarchar(20) NULL, ";
			sql+="[sUOMCode] nvarchar(20) NULL, ";
			sql+="[nIVDtlAmount] numeric(18, 6) NULL, ";
			sql+="[nIVDtlDiscPct] numeric(5, 2) NULL, ";
			sql+="[nIVDtlDiscAmt] numeric(14, 2) NULL, ";
			sql+="[sTaxCode] nvarchar(10) NULL, ";
			sql+="[nIVDtlTAmt] numeric(14, 2) NULL, ";
			sql+="[nIVDtlTGst] numeric(14, 2) NULL, ";
			sql+="[nIVDtlTTotal] numeric(14, 2) NULL, ";
			sql+="[nIVDtlAAmt] numeric(14, 2) NULL, ";
			sql+="[nIVDtlAGst] numeric(14, 2) NULL, ";
			sql+="[nIVDtlATotal] numeric(14, 2) NULL, ";
			sql+="[nIVDtlLAmt] numeric(14, 2) NULL, ";
			sql+="[nIVDtlLGst] numeric(14, 2) NULL, ";
			sql+="[nIVDtlLTotal] numeric(14, 2) NULL, ";
			sql+="[nIVDtlCost] numeric(14, 2) NULL, ";
			sql+="[sIVDtlRefNum] nvarchar(20) NULL, ";
			sql+="[iIVDtlRefLine] int NULL, ";
			sql+="[sDocuType] nvarchar(2) NULL, ";
			sql+="[sWarehouseCode] nvarchar(10) NULL, ";
			sql+="[sStockLocation] nvarchar(10) NULL, ";
			sql+="[sStockLot] nvarchar(10) NULL, ";
			sql+="[sJobCode] nvarchar(20) NULL, ";
			sql+="[sCostCode] nvarchar(20) NULL, ";
			sql+="[isIVItemInventory] bit NULL, ";
			sql+="[isIVItemRemark] bit NULL, ";
			sql+="[sIVChartDebit] nvarchar(20) NULL, ";
			sql+="[sIVChartCredit] nvarchar(20) NULL, ";
			sql+="[sIVChartTax] nvarchar(20) NULL, ";
			sql+="[sIVChartCost] nvarchar(20) NULL, ";
			sql+="[sIVChartStock] nvarchar(20) NULL, ";
			sql+="[sIVDtlRemark] ntext NULL, ";
			sql+="[sInsert_id] nvarchar(50) NULL, ";
			sql+="[dtInsert_dt] datetime NULL, ";
			sql+="[sLastUpdate_id] nvarchar(50) NULL, ";
			sql+="[dtLastUpdate_dt] datetime NULL, ";
			sql+="[iConcurrency_id] smallint NULL ";
			sql+=", CONSTRAINT PK_jalrabexIVDtl PRIMARY KEY (";
			sql+="iIVDtl_id ";
			sql+=") ";
			sql+=")";
			return sql;
		}
		
		/// <summary>
		/// Runs the statements in list order and catches nothing, so an exception from one
		/// statement stops the remaining ones from running.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sqlList = CreateForeignKeySQL();
			foreach (string sql in sqlList)
			{
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}
		public static List<string> CreateForeignKeySQL()
		{
			List<string> sqlList= new List<string>();
			string sql;

			// Composite key: the columns are matched by position to the referenced pair, and SQL
			// Server skips the check when either local column is NULL, which sCompanyCode never is
			// but sItemCode can be.
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtl_jalrabexItemDtl FOREIGN KEY(";
			sql+="sCompanyCode, ";
			sql+="sItemCode ";
			sql+=") REFERENCES jalrabexItemDtl (";
			sql+="sCompanyCode, ";
			sql+="sItemCode ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtl_jalrabexIV FOREIGN KEY(";
			sql+="sCompanyCode, ";
			sql+="sIVNum ";
			sql+=") REFERENCES jalrabexIV (";
			sql+="sCompanyCode, ";
			sql+="sIVNum ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtl_jalrabexJob FOREIGN KEY(";
			sql+="sJobCode ";
			sql+=") REFERENCES jalrabexJob (";
			sql+="sJobCode ";
			sql+=")";
			sqlList.Add(sql);
			
			// Pairing is by position, so sStockLocation is checked against sLocationCode, not
			// against a column of the same name; swapping the order in only one of the two lists
			// would break the match.
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtl_jalrabexLocation FOREIGN KEY(";
			sql+="sStockLocation, ";
			sql+="sWarehouseCode ";
			sql+=") REFERENCES jalrabexLocation (";
			sql+="sLocationCode, ";
			sql+="sWarehouseCode ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtl_jalrabexTax FOREIGN KEY(";
			sql+="sTaxCode ";
			sql+=") REFERENCES jalrabexTax (";
			sql+="sTaxCode ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtl_jalrabexWarehouse FOREIGN KEY(";
			sql+="sWarehouseCode ";
			sql+=") REFERENCES jalrabexWarehouse (";
			sql+="sWarehouseCode ";
			sql+=")";
			sqlList.Add(sql);
			
			// Five constraints point different chart columns at jalrabexChart.sChartCode; each
			// name carries the column's role so that the constraint names stay distinct.
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtlCost_jalrabexChart FOREIGN KEY(";
			sql+="sIVChartCost ";
			sql+=") REFERENCES jalrabexChart (";
			sql+="sChartCode ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtlCredit_jalrabexChart FOREIGN KEY(";
			sql+="sIVChartCredit ";
			sql+=") REFERENCES jalrabexChart (";
			sql+="sChartCode ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtlDebit_jalrabexChart FOREIGN KEY(";
			sql+="sIVChartDebit ";
			sql+=") REFERENCES jalrabexChart (";
			sql+="sChartCode ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtlStock_jalrabexChart FOREIGN KEY(";
			sql+="sIVChartStock ";
			sql+=") REFERENCES jalrabexChart (";
			sql+="sChartCode ";
			sql+=")";
			sqlList.Add(sql);
			
			sql="ALTER TABLE jalrabexIVDtl ADD CONSTRAINT FK_jalrabexIVDtlTax_jalrabexChart FOREIGN KEY(";
			sql+="sIVChartTax ";
			sql+=") REFERENCES jalrabexChart (";
			sql+="sChartCode ";
			sql+=")";
			sqlList.Add(sql);
			
			return sqlList;
		}		
	}
}
