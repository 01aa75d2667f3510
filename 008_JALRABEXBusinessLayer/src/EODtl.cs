/*
 * Builds and runs the SQL Server DDL for the jalrabexEODtl table, and lists that table's column
 * names and text lengths as static properties. CreateTable runs the CREATE TABLE text that
 * CreateTableSQL builds. CreateForeignKey runs the eleven ALTER TABLE statements from
 * CreateForeignKeySQL one after another on the same connection. Every table those statements
 * reference must already exist, with a key on the referenced columns. EODtlDCSchema repeats the
 * column names and sizes from CreateTableSQL, so the two must be changed together.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
	///<summary>
	///EODtl object for table 'jalrabexEODtl'.
	///</summary>
	public class EODtl: EODtlDC
	{		
		/// <summary>
		/// Both constructors only forward to EODtlDC, and this class adds no instance state.
		/// </summary>
		public EODtl(): base()
		{	
		}
		
		public EODtl(SqlConnection cn)
			:base(cn)
		{
		} 
		/// <summary>
		/// Builds the jalrabexEODtl table on the given connection. Run it before CreateForeignKey,
		/// because each ALTER TABLE there needs this table to exist.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// A second run against a database that already has the table makes SQL Server reject
			// the CREATE TABLE.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		/// <summary>
		/// Returns the statement text without running it. Only iEODtl_id, sCompanyCode and sEONum
		/// are NOT NULL. iEODtl_id has no IDENTITY clause, so each insert must supply its own
		/// unique id.
		/// </summary>
		public static string CreateTableSQL()
		{
			string sql;
			// Each fragment ends with ", " except the last column, so a column added after
			// iConcurrency_id needs a comma added to the line before it.
			sql = "CREATE TABLE jalrabexEODtl (";
			sql += "[iEODtl_id] int NOT NULL, ";
			sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sql += "[sEONum] nvarchar(50) NOT NULL, ";
			sql += "[sEODtlSN] nvarchar(5) NULL, ";
			sql += "[sItemChart] nvarchar(20) NULL, ";
			sql += "[sItemCode] nvarchar(50) NULL, ";
			sql += "[sEODtlDescription] nvarchar(1000) NULL, ";
			// numeric(18, 6) keeps 12 digits before the point and 6 after, so 123456789012.123456
			// fits, and a 13-digit whole part causes an overflow error.
			sql += "[nEODtlQty] numeric(18, 6) NULL, ";
			sql += "[nEODtlPrice] numeric(18, 6) NULL, ";
			sql += "[sEODtlUOM] nvarchar(20) NULL, ";
			sql += "[sUOMCode] nvarchar(20) NULL, ";
			sql += "[nEODtlAmount] numeric(18, 6) NULL, ";
			// numeric(5, 2) tops out at 999.99. The amount and total columns below use numeric(14,
			// 2), so SQL Server rounds a value such as 10.005 to 10.01 when it is stored.
			sql += "[nEODtlDiscPct] numeric(5, 2) NULL, ";
			sql += "[nEODtlDiscAmt] numeric(14, 2) NULL, ";
			sql += "[sTaxCode] nvarchar(10) NULL, ";
			sql += "[nEODtlTAmt] numeric(14, 2) NULL, ";
			sql += "[nEODtlTGst] numeric(14, 2) NULL, ";
			sql += "[nEODtlTTotal] numeric(14, 2) NULL, ";
			sql += "[nEODtlAAmt] numeric(14, 2) NULL, ";
			sql += "[nEODtlAGst] numeric(14, 2) NULL, ";
			sql += "[nEODtlATotal] numeric(14, 2) NULL, ";
			sql += "[nEODtlLAmt] numeric(14, 2) NULL, ";
			sql += "[nEODtlLGst] numeric(14, 2) NULL, ";
			sql += "[nEODtlLTotal] numeric(14, 2) NULL, ";
			sql += "[nEODtlCost] numeric(14, 2) NULL, ";
			sql += "[sEODtlRefNum] nvarchar(20) NULL, ";
			sql += "[iEODtlRefLine] int NULL, ";
			sql += "[sDocuType] nvarchar(2) NULL, ";
			sql += "[sWarehouseCode] nvarchar(10) NULL, ";
			sql += "[sStockLocation] nvarchar(10) NULL, ";
			sql += "[sStockLot] nvarchar(10) NULL, ";
			sql += "[sJobCode] nvarchar(20) NULL, ";
			sql += "[sCostCode] nvarchar(20) NULL, ";
            // These bit columns are nullable, so each one can hold 1, 0 or NULL.
            sql += "[isEOItemInventory] bit NULL, ";
            sql += "[isEOItemRemark] bit NULL, ";
			sql += "[sEOChartDebit] nvarchar(20) NULL, ";
			sql += "[sEOChartCredit] nvarchar(20) NULL, ";
			sql += "[sEOChartTax] nvarchar(20) NULL, ";
			sql += "[sEOChartCost] nvarchar(20) NULL, ";
			sql += "[sEOChartStock] nvarchar(20) NULL, ";
			// ntext has no length limit, which is why the schema class reports -1 for this column.
			sql += "[sEODtlRemark] ntext NULL, ";
			sql += "[sInsert_id] nvarchar(50) NULL, ";
			sql += "[dtInsert_dt] datetime NULL, ";
			sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sql += "[dtLastUpdate_dt] datetime NULL, ";
			// smallint allows -32768 to 32767.
			sql += "[iConcurrency_id] smallint NULL ";
			// The primary key is iEODtl_id alone, so sCompanyCode and sEONum do not make a row
			// unique. Constraint names must be unique within a schema, so this name can be used
			// only once.
			sql += ", CONSTRAINT PK_jalrabexEODtl PRIMARY KEY (";
			sql += "iEODtl_id ";
			sql += ") ";
			sql += ")";
			return sql;
		}
		
		/// <summary>
		/// Each referenced table needs a primary key or unique constraint on the referenced
		/// columns. New foreign keys check existing rows by default, so any row already in
		/// jalrabexEODtl must satisfy the links when this runs.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> sql = CreateForeignKeySQL();
			foreach (string strSQL in sql)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		}
		/// <summary>
		/// Builds eleven statements: six links to other tables, then five chart links.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<string> ret = new List<string>();
			string sql;
			// In a composite key, columns pair up by position. SQL Server skips the check when any
			// key column is NULL, so a line with sCompanyCode 'A1' and a NULL sItemCode is
			// accepted without a matching item.
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtl_jalrabexItemDtl FOREIGN KEY(";
			sql += "sCompanyCode, ";
			sql += "sItemCode ";
			sql += ") REFERENCES jalrabexItemDtl (";
			sql += "sCompanyCode, ";
			sql += "sItemCode ";
			sql += ")";
			ret.Add(sql);
			// sEONum is NOT NULL, so every detail row must match an existing jalrabexEO row for
			// its company.
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtl_jalrabexEO FOREIGN KEY(";
			sql += "sCompanyCode, ";
			sql += "sEONum ";
			sql += ") REFERENCES jalrabexEO (";
			sql += "sCompanyCode, ";
			sql += "sEONum ";
			sql += ")";
			ret.Add(sql);
			// This link uses sJobCode alone, with no company column, unlike the item and EO links
			// above.
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtl_jalrabexJob FOREIGN KEY(";
			sql += "sJobCode ";
			sql += ") REFERENCES jalrabexJob (";
			sql += "sJobCode ";
			sql += ")";
			ret.Add(sql);
			// Columns pair by position, so sStockLocation is matched to sLocationCode even though
			// the names differ.
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtl_jalrabexLocation FOREIGN KEY(";
			sql += "sWarehouseCode, ";
			sql += "sStockLocation ";
			sql += ") REFERENCES jalrabexLocation (";
			sql += "sWarehouseCode, ";
			sql += "sLocationCode ";
			sql += ")";
			ret.Add(sql);
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtl_jalrabexTax FOREIGN KEY(";
			sql += "sTaxCode ";
			sql += ") REFERENCES jalrabexTax (";
			sql += "sTaxCode ";
			sql += ")";
			ret.Add(sql);
			// sWarehouseCode also appears in the location link above, so a non-null value must
			// exist in both jalrabexWarehouse and jalrabexLocation.
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtl_jalrabexWarehouse FOREIGN KEY(";
			sql += "sWarehouseCode ";
			sql += ") REFERENCES jalrabexWarehouse (";
			sql += "sWarehouseCode ";
			sql += ")";
			ret.Add(sql);
			// The five chart links all point at jalrabexChart.sChartCode. Each one needs its own
			// constraint name, which is why the names end with Cost, Credit, Debit, Stock and Tax.
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtlCost_jalrabexChart FOREIGN KEY(";
			sql += "sEOChartCost ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			ret.Add(sql);
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtlCredit_jalrabexChart FOREIGN KEY(";
			sql += "sEOChartCredit ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			ret.Add(sql);
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtlDebit_jalrabexChart FOREIGN KEY(";
			sql += "sEOChartDebit ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			ret.Add(sql);
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtlStock_jalrabexChart FOREIGN KEY(";
			sql += "sEOChartStock ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			ret.Add(sql);
			sql = "ALTER TABLE jalrabexEODtl ADD CONSTRAINT FK_jalrabexEODtlTax_jalrabexChart FOREIGN KEY(";
			sql += "sEOChartTax ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			ret.Add(sql);
			return ret;
		}
	}

	/// <summary>
	/// Each static property returns the exact column name it is named after, such as sEONum
	/// returning "sEONum", so callers can refer to columns without repeating string literals.
	/// </summary>
	public class EODtlDCSchema
	{
		public static string iEODtl_id
		{
			get{ return "iEODtl_id"; }
		}
		public static string sCompanyCode
		{
			get{ return "sCompanyCode"; }
		}
		public static string sEONum
		{
			get{ return "sEONum"; }
		}
		public static string sEODtlSN
		{
			get{ return "sEODtlSN"; }
		}
		public static string sItemChart
		{
			get{ return "sItemChart"; }
		}
		public static string sItemCode
		{
			get{ return "sItemCode"; }
		}
		public static string sEODtlDescription
		{
			get{ return "sEODtlDescription"; }
		}
		public static string nEODtlQty
		{
			get{ return "nEODtlQty"; }
		}
		public static string nEODtlPrice
		{
			get{ return "nEODtlPrice"; }
		}
		public static string sEODtlUOM
		{
			get{ return "sEODtlUOM"; }
		}
		public static string sUOMCode
		{
			get{ return "sUOMCode"; }
		}
		public static string nEODtlAmount
		{
			get{ return "nEODtlAmount"; }
		}
		public static string nEODtlDiscPct
		{
			get{ return "nEODtlDiscPct"; }
		}
		public static string nEODtlDiscAmt
		{
			get{ return "nEODtlDiscAmt"; }
		}
		public static string sTaxCode
		{
			get{ return "sTaxCode"; }
		}
		public static string nEODtlTAmt
		{
			get{ return "nEODtlTAmt"; }
		}
		public static string nEODtlTGst
		{
			get{ return "nEODtlTGst"; }
		}
		public static string nEODtlTTotal
		{
			get{ return "nEODtlTTotal"; }
		}
		public static string nEODtlAAmt
		{
			get{ return "nEODtlAAmt"; }
		}
		public static string nEODtlAGst
		{
			get{ return "nEODtlAGst"; }
		}
		public static string nEODtlATotal
		{
			get{ return "nEODtlATotal"; }
		}
		public static string nEODtlLAmt
		{
			get{ return "nEODtlLAmt"; }
		}
		public static string nEODtlLGst
		{
			get{ return "nEODtlLGst"; }
		}
		public static string nEODtlLTotal
		{
			get{ return "nEODtlLTotal"; }
		}
		public static string nEODtlCost
		{
			get{ return "nEODtlCost"; }
		}
		public static string sEODtlRefNum
		{
			get{ return "sEODtlRefNum"; }
		}
		public static string iEODtlRefLine
		{
			get{ return "iEODtlRefLine"; }
		}
		public static string sDocuType
		{
			get{ return "sDocuType"; }
		}
		public static string sWarehouseCode
		{
			get{ return "sWarehouseCode"; }
		}
		public static string sStockLocation
		{
			get{ return "sStockLocation"; }
		}
		public static string sStockLot
		{
			get{ return "sStockLot"; }
		}
		public static string sJobCode
		{
			get{ return "sJobCode"; }
		}
		public static string sCostCode
		{
			get{ return "sCostCode"; }
		}
        public static string isEOItemInventory
        {
            get { return "isEOItemInventory"; }
        }
        public static string isEOItemRemark
        {
            get { return "isEOItemRemark"; }
        }
		public static string sEOChartDebit
		{
			get{ return "sEOChartDebit"; }
		}
		public static string sEOChartCredit
		{
			get{ return "sEOChartCredit"; }
		}
		public static string sEOChartTax
		{
			get{ return "sEOChartTax"; }
		}
		public static string sEOChartCost
		{
			get{ return "sEOChartCost"; }
		}
		public static string sEOChartStock
		{
			get{ return "sEOChartStock"; }
		}
		public static string sEODtlRemark
		{
			get{ return "sEODtlRemark"; }
		}
		public static string sInsert_id
		{
			get{ return "sInsert_id"; }
		}
		public static string dtInsert_dt
		{
			get{ return "dtInsert_dt"; }
		}
		public static string sLastUpdate_id
		{
			get{ return "sLastUpdate_id"; }
		}
		public static string dtLastUpdate_dt
		{
			get{ return "dtLastUpdate_dt"; }
		}
		public static string iConcurrency_id
		{
			get{ return "iConcurrency_id"; }
		}
		/// <summary>
		/// The MaxLength properties repeat the nvarchar sizes from CreateTableSQL. Columns that are
		/// not character types, such as this int key, report 0.
		/// </summary>
		public static int iEODtl_idMaxLength
		{
			get{ return 0;}
		}
		/// <summary>
		/// Matches nvarchar(4). A longer company code is rejected by SQL Server, so the table and
		/// this value must change together.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			get{ return 4;}
		}
		public static int sEONumMaxLength
		{
			get{ return 50;}
		}
		public static int sEODtlSNMaxLength
		{
			get{ return 5;}
		}
		public static int sItemChartMaxLength
		{
			get{ return 20;}
		}
		public static int sItemCodeMaxLength
		{
			get{ return 50;}
		}
		/// <summary>
		/// Matches nvarchar(1000), the widest sized text column in the table.
		/// </summary>
		public static int sEODtlDescriptionMaxLength
		{
			get{ return 1000;}
		}
		public static int nEODtlQtyMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlPriceMaxLength
		{
			get{ return 0;}
		}
		public static int sEODtlUOMMaxLength
		{
			get{ return 20;}
		}
		public static int sUOMCodeMaxLength
		{
			get{ return 20;}
		}
		public static int nEODtlAmountMaxLength
		{
			get{ return 0;}
		}
		/// <summary>
		/// This numeric(5, 2) column reports 0 even though its values are limited to 999.99,
		/// because these lengths only count characters.
		/// </summary>
		public static int nEODtlDiscPctMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlDiscAmtMaxLength
		{
			get{ return 0;}
		}
		public static int sTaxCodeMaxLength
		{
			get{ return 10;}
		}
		public static int nEODtlTAmtMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlTGstMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlTTotalMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlAAmtMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlAGstMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlATotalMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlLAmtMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlLGstMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlLTotalMaxLength
		{
			get{ return 0;}
		}
		public static int nEODtlCostMaxLength
		{
			get{ return 0;}
		}
		public static int sEODtlRefNumMaxLength
		{
			get{ return 20;}
		}
		public static int iEODtlRefLineMaxLength
		{
			get{ return 0;}
		}
		public static int sDocuTypeMaxLength
		{
			get{ return 2;}
		}
		public static int sWarehouseCodeMaxLength
		{
			get{ return 10;}
		}
		public static int sStockLocationMaxLength
		{
			get{ return 10;}
		}
		public static int sStockLotMaxLength
		{
			get{ return 10;}
		}
		public static int sJobCodeMaxLength
		{
			get{ return 20;}
		}
		public static int sCostCodeMaxLength
		{
			get{ return 20;}
		}
        /// <summary>
        /// The bit columns report 0 like the other non-character columns.
        /// </summary>
        public static int isEOItemInventoryMaxLength
        {
            get { return 0; }
        }
        public static int isEOItemRemarkMaxLength
        {
            get { return 0; }
        }
		public static int sEOChartDebitMaxLength
		{
			get{ return 20;}
		}
		public static int sEOChartCreditMaxLength
		{
			get{ return 20;}
		}
		public static int sEOChartTaxMaxLength
		{
			get{ return 20;}
		}
		public static int sEOChartCostMaxLength
		{
			get{ return 20;}
		}
		public static int sEOChartStockMaxLength
		{
			get{ return 20;}
		}
		/// <summary>
		/// -1 stands for the unlimited ntext column. It is the only negative length here, so code
		/// comparing string lengths against these values needs a separate case for it.
		/// </summary>
		public static int sEODtlRemarkMaxLength
		{
			get{ return -1;}
		}
		public static int sInsert_idMaxLength
		{
			get{ return 50;}
		}
		public static int dtInsert_dtMaxLength
		{
			get{ return 0;}
		}
		public static int sLastUpdate_idMaxLength
		{
			get{ return 50;}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get{ return 0;}
		}
		/// <summary>
		/// Returns 0 for the smallint concurrency column, in line with the other non-character
		/// columns.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get{ return 0;}
		}
	}
}
