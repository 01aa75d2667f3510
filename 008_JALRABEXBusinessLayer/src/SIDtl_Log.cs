/*
 * Builds SQL Server DDL text for the jalrabexSIDtl_Log table and runs it on a caller-supplied
 * connection through VALNOLIAUtility.ExecuteNonQuery. Each Create method pairs with a SQL method
 * that only returns the text, so the script can be obtained without running it. CreateTable must
 * run before CreateForeignKey, because the ALTER targets jalrabexSIDtl_Log.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Log-table counterpart of an invoice detail line. Its static members build and run the DDL
	/// for the jalrabexSIDtl_Log table and its link to jalrabexSI_Log.
	/// </summary>
	public class SIDtl_Log : SIDtl_LogDC
	{
		public SIDtl_Log() { }
		public SIDtl_Log(SqlConnection cn) : base(cn){}
		public static void CreateTable(SqlConnection cn)
		{
			// Sends the whole CREATE statement as one command. Where jalrabexSIDtl_Log already
			// exists, SQL Server rejects it, so this is a one-time setup step.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL()
		{
// The key column iSIDtl_id has no IDENTITY, so each inserted row must supply its own id, and a
// repeated id fails against the primary key.
string sSql="CREATE TABLE jalrabexSIDtl_Log (";
				sSql+="[iSIDtl_id] int NOT NULL, ";
				sSql+="[iSI_id] int NOT NULL, ";
				sSql+="[sCompanyCode] nvarchar(4) NOT NULL, ";
				sSql+="[sSINum] nvarchar(20) NOT NULL, ";
				sSql+="[sSIDtlSN] nvarchar(5) NULL, ";
				sSql+="[sItemChart] nvarchar(20) NULL, ";
				sSql+="[sItemCode] nvarchar(50) NULL, ";
				sSql+="[sSIDtlDescription] nvarchar(1000) NULL, ";
				// numeric(18, 6) keeps 6 decimals and 12 integer digits, so 123456789012.123456
				// fits. The numeric(14, 2) columns below also allow 12 integer digits but only 2
				// decimals.
				sSql+="[nSIDtlQty] numeric(18, 6) NULL, ";
				sSql+="[nSIDtlPrice] numeric(18, 6) NULL, ";
				sSql+="[nSIDtlAmount] numeric(18, 6) NULL, ";
				sSql+="[sSIDtlUOM] nvarchar(20) NULL, ";
				sSql+="[sTaxCode] nvarchar(10) NULL, ";
				sSql+="[nSIDtlTAmt] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlTGst] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlTTotal] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlAAmt] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlAGst] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlATotal] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlLAmt] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlLGst] numeric(14, 2) NULL, ";
				sSql+="[nSIDtlLTotal] numeric(14, 2) NULL, ";
				sSql+="[sSIDtlRefNum] nvarchar(20) NULL, ";
				sSql+="[iSIDtlRefLine] int NULL, ";
				sSql+="[sDocuType] nvarchar(2) NULL, ";
				sSql+="[sSIDtlPermit] nvarchar(20) NULL, ";
				sSql+="[sWarehouseCode] nvarchar(10) NULL, ";
				sSql+="[sStockLocation] nvarchar(10) NULL, ";
				sSql+="[sStockLot] nvarchar(10) NULL, ";
				sSql+="[sJobCode] nvarchar(20) NULL, ";
				sSql+="[sCostCode] nvarchar(20) NULL, ";
				sSql+="[isSIItemInventory] bit NULL, ";
				sSql+="[isSIItemRemark] bit NULL, ";
				sSql+="[sSIChartDebit] nvarchar(20) NULL, ";
				sSql+="[sSIChartCredit] nvarchar(20) NULL, ";
				sSql+="[sSIChartTax] nvarchar(20) NULL, ";
				sSql+="[sSIDtlRemark] ntext NULL, ";
				sSql+="[sInsert_id] nvarchar(50) NULL, ";
				sSql+="[dtInsert_dt] datetime NULL, ";
				sSql+="[sLastUpdate_id] nvarchar(50) NULL, ";
				sSql+="[dtLastUpdate_dt] datetime NULL, ";
				// The last column has no trailing comma because the primary-key clause that
				// follows starts with its own comma.
				sSql+="[iConcurrency_id] smallint NULL ";
			sSql+=", CONSTRAINT PK_jalrabexSIDtl_Log PRIMARY KEY (";
				sSql+="iSIDtl_id ";
			sSql+=") ";
sSql+=")";
			return sSql;
		}
		
		/// <summary>
		/// Call only after both jalrabexSIDtl_Log and jalrabexSI_Log exist. Run before
		/// jalrabexSI_Log is created, the ALTER fails.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> listSql=CreateForeignKeySQL();
			// Statements run one at a time, in list order, on the same connection. Adding the
			// constraint checks rows already in the table, so any iSI_id missing from
			// jalrabexSI_Log makes it fail.
			foreach (string item in listSql) VALNOLIAUtility.ExecuteNonQuery(item, cn);
		}
		public static List<string> CreateForeignKeySQL()
		{
			List<string> listSql=new List<string>();
string sSql="ALTER TABLE jalrabexSIDtl_Log ADD CONSTRAINT FK_jalrabexSIDtl_Log_jalrabexSI_Log FOREIGN KEY(";
				sSql+="iSI_id ";
			// jalrabexSI_Log.iSI_id must be a primary key or unique for SQL Server to accept this
			// reference.
			sSql+=") REFERENCES jalrabexSI_Log (";
				sSql+="iSI_id ";
			sSql+=")";
			listSql.Add(sSql);
			return listSql;
		}
}
}
