/*
 * Builds and runs the DDL for the jalrabexSIDtl_Import table on a connection the caller supplies,
 * adding these static helpers to the SIDtl_ImportDC base. CreateTable takes the statement text
 * from CreateTableSQL and sends it through VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey does
 * the same for each statement CreateForeignKeySQL returns. Any foreign key would refer to the
 * table, so CreateTable has to run first.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer {
    public class SIDtl_Import: SIDtl_ImportDC {
	    public SIDtl_Import() { }

		public SIDtl_Import(SqlConnection cn) : base(cn) { }

		/// <summary>
		/// Runs the CREATE TABLE once; fails if jalrabexSIDtl_Import already exists, since the
		/// statement has no existence check.
		/// </summary>
		public static void CreateTable(SqlConnection cn) {
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Only iSIDtl_id, sCompanyCode and sSINum are NOT NULL, so an imported row must supply at
		/// least those three. iSIDtl_id is a plain int with no IDENTITY, so the caller has to
		/// assign every id. Two rows with the same id fail on the primary key.
		/// </summary>
		public static string CreateTableSQL() {
			string sSQL = "CREATE TABLE jalrabexSIDtl_Import (";
				sSQL += "[iSIDtl_id] int NOT NULL, ";
				sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
				sSQL += "[sSINum] nvarchar(20) NOT NULL, ";
				sSQL += "[sSIDtlSN] nvarchar(5) NULL, ";
				sSQL += "[sItemChart] nvarchar(20) NULL, ";
				sSQL += "[sItemCode] nvarchar(50) NULL, ";
				sSQL += "[sSIDtlDescription] nvarchar(1000) NULL, ";
				sSQL += "[nSIDtlQty] numeric(18, 6) NULL, ";
				sSQL += "[nSIDtlPrice] numeric(18, 6) NULL, ";
				sSQL += "[nSIDtlAmount] numeric(18, 6) NULL, ";
				sSQL += "[sSIDtlUOM] nvarchar(20) NULL, ";
				sSQL += "[sUOMCode] nvarchar(20) NULL, ";
				sSQL += "[sTaxCode] nvarchar(10) NULL, ";
				sSQL += "[nSIDtlTAmt] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlTGst] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlTTotal] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlAAmt] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlAGst] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlATotal] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlLAmt] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlLGst] numeric(14, 2) NULL, ";
				sSQL += "[nSIDtlLTotal] numeric(14, 2) NULL, ";
				sSQL += "[sSIDtlRefNum] nvarchar(20) NULL, ";
				sSQL += "[iSIDtlRefLine] int NULL, ";
				sSQL += "[sDocuType] nvarchar(2) NULL, ";
				sSQL += "[sSIDtlPermit] nvarchar(20) NULL, ";
				sSQL += "[sWarehouseCode] nvarchar(10) NULL, ";
				sSQL += "[sStockLocation] nvarchar(10) NULL, ";
				sSQL += "[sStockLot] nvarchar(10) NULL, ";
				sSQL += "[sJobCode] nvarchar(20) NULL, ";
				sSQL += "[sCostCode] nvarchar(20) NULL, ";
				sSQL += "[isSIItemInventory] bit NULL, ";
				sSQL += "[isSIItemRemark] bit NULL, ";
				sSQL += "[sSIChartDebit] nvarchar(20) NULL, ";
				sSQL += "[sSIChartCredit] nvarchar(20) NULL, ";
				sSQL += "[sSIChartTax] nvarchar(20) NULL, ";
				sSQL += "[sSIDtlRemark] ntext NULL, ";
				sSQL += "[sInsert_id] nvarchar(50) NULL, ";
				sSQL += "[dtInsert_dt] datetime NULL, ";
				sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
				sSQL += "[dtLastUpdate_dt] datetime NULL, ";
				sSQL += "[iConcurrency_id] smallint NULL, ";
				// This is the last column, so it has no trailing comma. The constraint clause
				// starts with its own comma, which means a column added after this one needs a
				// comma of its own.
				sSQL += "[iSI_id] int NULL ";
				sSQL += ", CONSTRAINT PK_jalrabexSIDtl_Import PRIMARY KEY (";
				sSQL += "iSIDtl_id ";
				sSQL += ") ";
			// Closes the column list opened in the first assignment; the primary key's parenthesis
			// is already closed above.
			sSQL += ")";
			return sSQL;
		}

		public static void CreateForeignKey(SqlConnection cn) {
			List<string> sSQLList = CreateForeignKeySQL();
			// Statements run in list order on the same connection, and an exception from one stops
			// the rest. With the empty list below, the loop runs zero times and the call does
			// nothing.
			foreach (string sSQL in sSQLList) VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
		}

		public static List<string> CreateForeignKeySQL() {
			// Returns a new empty list on every call, so callers can add to it without affecting
			// later calls.
			return new List<string>();
		}
    }
}
