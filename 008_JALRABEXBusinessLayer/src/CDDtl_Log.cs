/*
 * Builds SQL Server DDL text for the jalrabexCDDtl_Log table and its foreign key, and runs it on a
 * caller-supplied connection through VALNOLIAUtility.ExecuteNonQuery. The ...SQL methods only
 * build strings, so their text can be inspected or run elsewhere; CreateTable and CreateForeignKey
 * pass that text to the executor. CreateTable must run before CreateForeignKey, and jalrabexCD_Log
 * must also exist by then.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Log row for one line item of a cash disbursement voucher. It extends CDDtl_LogDC and adds
	/// the statements that create its table and link it to jalrabexCD_Log.
	/// </summary>
	public class CDDtl_Log : CDDtl_LogDC
    {
        public CDDtl_Log()
        {
        }

        /// <summary>
        /// Hands the connection to the CDDtl_LogDC constructor; this class adds no state of its
        /// own.
        /// </summary>
        public CDDtl_Log(SqlConnection cn) : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
            // CREATE TABLE has no existence check, so a second call on a database that already has
            // the table makes SQL Server reject the statement.
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            // The whole statement is fixed text joined piece by piece, with no caller input, and
            // it is returned as one batch.
            string sSQL = "CREATE TABLE jalrabexCDDtl_Log (";

            // This column has no IDENTITY, so the caller must supply the value; as the sole
            // primary key column it must be unique per row.
            sSQL = sSQL + "[iCDDtl_id] int NOT NULL, ";
            sSQL = sSQL + "[iCD_id] int NOT NULL, ";
            sSQL = sSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sSQL = sSQL + "[sCDNum] nvarchar(20) NOT NULL, ";
            sSQL = sSQL + "[sCDDtlSN] nvarchar(5) NULL, ";
            sSQL = sSQL + "[sItemChart] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sItemCode] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sCDDtlDescription] nvarchar(1000) NULL, ";
            // numeric(18, 6) keeps 12 digits before the point and 6 after, for example
            // 123456789012.123456, while the numeric(14, 2) money columns below keep 12 and 2.
            sSQL = sSQL + "[nCDDtlQty] numeric(18, 6) NULL, ";
            sSQL = sSQL + "[nCDDtlPrice] numeric(18, 6) NULL, ";
            sSQL = sSQL + "[nCDDtlAmount] numeric(18, 6) NULL, ";
            sSQL = sSQL + "[sCDDtlUOM] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sUOMCode] nvarchar(20) NULL, ";
            sSQL = sSQL + "[nCDDtlDiscAmt] numeric(14, 2) NULL, ";
            // numeric(5, 2) tops out at 999.99, so a percentage such as 12.5 fits but one of 1000
            // or more overflows.
            sSQL = sSQL + "[nCDDtlDiscPct] numeric(5, 2) NULL, ";
            sSQL = sSQL + "[sTaxCode] nvarchar(10) NULL, ";
            sSQL = sSQL + "[nCDDtlTAmt] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlTGst] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlTTotal] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlAAmt] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlAGst] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlATotal] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlLAmt] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlLGst] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlLTotal] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[nCDDtlCost] numeric(14, 2) NULL, ";
            sSQL = sSQL + "[sWarehouseCode] nvarchar(10) NULL, ";
            sSQL = sSQL + "[sStockLocation] nvarchar(10) NULL, ";
            sSQL = sSQL + "[sStockLot] nvarchar(10) NULL, ";
            sSQL = sSQL + "[sJobCode] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sCostCode] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sCDChartDebit] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sCDChartCredit] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sCDChartTax] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sCDChartCost] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sCDChartStock] nvarchar(20) NULL, ";
            sSQL = sSQL + "[sCDDtlPermit] nvarchar(20) NULL, ";
            // ntext takes no length, which CDDtl_LogDCSchema reports as -1.
            sSQL = sSQL + "[sCDDtlRemark] ntext NULL, ";
            sSQL = sSQL + "[isCDItemInventory] bit NULL, ";
            sSQL = sSQL + "[isCDItemRemark] bit NULL, ";
            sSQL = sSQL + "[sInsert_id] nvarchar(50) NULL, ";
            sSQL = sSQL + "[dtInsert_dt] datetime NULL, ";
            sSQL = sSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL = sSQL + "[dtLastUpdate_dt] datetime NULL, ";
            // The last column has no trailing comma because the constraint clause that follows
            // starts with its own comma.
            sSQL = sSQL + "[iConcurrency_id] smallint NULL ";


            sSQL = sSQL + ", CONSTRAINT PK_jalrabexCDDtl_Log PRIMARY KEY (";
            sSQL = sSQL + "iCDDtl_id ";
            sSQL = sSQL + ") ";
            // This parenthesis closes the column list opened in the first string.
            sSQL = sSQL + ")";

            return sSQL;
        }

        /// <summary>
        /// Both jalrabexCDDtl_Log and jalrabexCD_Log must already exist. The statements run in list
        /// order on the given connection.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            // CreateForeignKeySQL builds exactly one statement, so the loop runs once.
            List<string> sSQLs = CreateForeignKeySQL();
            foreach (string sSQL in sSQLs)
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);

        }

        public static List<string> CreateForeignKeySQL()
        {
            List<string> sSQLs = new List<string>();

            //parent = jalrabexCD_Log; foreign = jalrabexCDDtl_Log

            string sSQL = "ALTER TABLE jalrabexCDDtl_Log ADD CONSTRAINT FK_jalrabexCDDtl_Log_jalrabexCD_Log FOREIGN KEY(";

            // The referencing column is NOT NULL in CreateTableSQL, so every log line must point
            // at a parent row.
            sSQL = sSQL + "iCD_id ";
            // jalrabexCD_Log.iCD_id must be a primary or unique key for SQL Server to accept this
            // reference. After that, every iCD_id stored here must already exist in
            // jalrabexCD_Log.
            sSQL = sSQL + ") REFERENCES jalrabexCD_Log (";
            sSQL = sSQL + "iCD_id ";
            sSQL = sSQL + ")";

            sSQLs.Add(sSQL);

            return sSQLs;
        }
    }
}
