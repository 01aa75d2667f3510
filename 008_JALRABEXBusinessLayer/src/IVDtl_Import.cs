/*
 * Defines the business object for one imported invoice detail row, built on IVDtl_ImportDC,
 * together with static helpers that set up the jalrabexIVDtl_Import table. Both constructors pass
 * straight to the base class, one with no arguments and one with a SqlConnection. CreateTable
 * hands the text from CreateTableSQL to VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey runs, in
 * list order, each statement that CreateForeignKeySQL returns. CreateForeignKeySQL returns an
 * empty list, so CreateForeignKey currently executes nothing and the two setup calls can run in
 * either order.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using JALRABEX.BusinessLayer;
namespace JALRABEX.BusinessLayer {
	/// <summary>
	/// Business object for an imported invoice detail line.
	/// </summary>
	public class IVDtl_Import : IVDtl_ImportDC {
		#region Constructor
		/// <summary>
		/// A parameterless Constructor.
		/// </summary>
		public IVDtl_Import() : base() { }
		
		/// <summary>
		/// A constructor that works on the given connection.
		/// </summary>
		public IVDtl_Import(SqlConnection cn) : base(cn) {}
		#endregion Constructor
		
		#region CreateTable
		
		/// <summary>
		/// Runs the statement built by CreateTableSQL on the given connection. Running it when
		/// jalrabexIVDtl_Import already exists makes SQL Server reject the CREATE TABLE, so it is
		/// not repeatable.
		/// </summary>
		public static void CreateTable(SqlConnection cn) {
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		/// <summary>
		/// Builds the text by plain concatenation with no parameters, so every call returns the
		/// same statement. Column sizes here match the MaxLength values in IVDtl_ImportDCSchema;
		/// for example, sCompanyCode is nvarchar(4) and its length there is 4.
		/// </summary>
		public static string CreateTableSQL() {
			string tmpSql; 
			// Only iIVDtl_id, sCompanyCode and sIVNum are NOT NULL; every other column accepts
			// NULL.
			tmpSql = "CREATE TABLE jalrabexIVDtl_Import (";			
			tmpSql += "[iIVDtl_id] int NOT NULL, ";
			tmpSql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			tmpSql += "[sIVNum] nvarchar(20) NOT NULL, ";
			tmpSql += "[sIVDtlSN] nvarchar(5) NULL, ";
			tmpSql += "[sItemChart] nvarchar(20) NULL, ";
			tmpSql += "[sItemCode] nvarchar(50) NULL, ";
			tmpSql += "[sIVDtlDescription] nvarchar(1000) NULL, ";
			tmpSql += "[nIVDtlQty] numeric(18, 6) NULL, ";
			tmpSql += "[nIVDtlPrice] numeric(18, 6) NULL, ";
			tmpSql += "[sIVDtlUOM] nvarchar(20) NULL, ";
			tmpSql += "[sUOMCode] nvarchar(20) NULL, ";
			tmpSql += "[nIVDtlAmount] numeric(18, 6) NULL, ";
			// numeric(5, 2) holds at most 999.99, while the amounts below use numeric(14, 2) and
			// quantity and price use numeric(18, 6).
			tmpSql += "[nIVDtlDiscPct] numeric(5, 2) NULL, ";
			tmpSql += "[nIVDtlDiscAmt] numeric(14, 2) NULL, ";
			tmpSql += "[sTaxCode] nvarchar(10) NULL, ";
			tmpSql += "[nIVDtlTAmt] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlTGst] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlTTotal] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlAAmt] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlAGst] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlATotal] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlLAmt] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlLGst] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlLTotal] numeric(14, 2) NULL, ";
			tmpSql += "[nIVDtlCost] numeric(14, 2) NULL, ";
			tmpSql += "[sIVDtlRefNum] nvarchar(20) NULL, ";
			tmpSql += "[iIVDtlRefLine] int NULL, ";
			tmpSql += "[sDocuType] nvarchar(2) NULL, ";
			tmpSql += "[sWarehouseCode] nvarchar(10) NULL, ";
			tmpSql += "[sStockLocation] nvarchar(10) NULL, ";
			tmpSql += "[sStockLot] nvarchar(10) NULL, ";
			tmpSql += "[sJobCode] nvarchar(20) NULL, ";
			tmpSql += "[sCostCode] nvarchar(20) NULL, ";
			tmpSql += "[isIVItemInventory] bit NULL, ";
			tmpSql += "[isIVItemRemark] bit NULL, ";
			tmpSql += "[sIVChartDebit] nvarchar(20) NULL, ";
			tmpSql += "[sIVChartCredit] nvarchar(20) NULL, ";
			tmpSql += "[sIVChartTax] nvarchar(20) NULL, ";
			tmpSql += "[sIVChartCost] nvarchar(20) NULL, ";
			tmpSql += "[sIVChartStock] nvarchar(20) NULL, ";
			tmpSql += "[sIVDtlRemark] ntext NULL, ";
			tmpSql += "[sInsert_id] nvarchar(50) NULL, ";
			tmpSql += "[dtInsert_dt] datetime NULL, ";
			tmpSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			tmpSql += "[dtLastUpdate_dt] datetime NULL, ";
			tmpSql += "[iConcurrency_id] smallint NULL, ";
			// The last column has no trailing comma because the constraint text supplies its own
			// leading comma, so a column appended after iIV_id needs a comma added to this line.
			tmpSql += "[iIV_id] int NULL ";		
			// The key is iIVDtl_id alone and no IDENTITY is declared, so each row needs its own id
			// supplied. Rows may share sCompanyCode and sIVNum.
			tmpSql += ", CONSTRAINT PK_jalrabexIVDtl_Import PRIMARY KEY (";
			tmpSql += "iIVDtl_id ";
			tmpSql += ") ";
			tmpSql += ")";
			
			return tmpSql;
		} // CreateTableSql
		
		#endregion
		
		#region CreateForeignKey
		public static void CreateForeignKey(SqlConnection cn) {
			List<string> createSqlList;
			
			createSqlList = CreateForeignKeySQL();
			foreach (string createSql in createSqlList)
				VALNOLIAUtility.ExecuteNonQuery(createSql, cn);
		}
		
		public static List<string> CreateForeignKeySQL() {
			// Returns a new list on each call, so adding to one result does not change later
			// results.
			return new List<string>();
		} // CreateForeignKeySQL
		#endregion
	}//End of class
}//End of namespace
