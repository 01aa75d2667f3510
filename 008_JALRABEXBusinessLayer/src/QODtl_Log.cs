/*
 * Extends QODtl_LogDC with static helpers that build and run the DDL for the jalrabexQODtl_Log
 * table and its foreign key. Creating the table and adding the key are separate steps, and the key
 * references jalrabexQO_Log, so that table and this one must exist before CreateForeignKey runs.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public class QODtl_Log : QODtl_LogDC
    {
        public QODtl_Log()
            : base()
        {
        }

        public QODtl_Log(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// Executes the CREATE TABLE text on the given connection; SQL Server rejects it if the
        /// table already exists.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// The columns match the detail columns of QODtlDC, plus an iQO_id column that is NOT NULL
        /// and carries the foreign key. The primary key is iQODtl_id alone.
        /// </summary>
        public static string CreateTableSQL()
        {
            string strSQL = "CREATE TABLE jalrabexQODtl_Log (";
            strSQL += "[iQODtl_id] int NOT NULL, ";
            strSQL += "[iQO_id] int NOT NULL, ";
            strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            strSQL += "[sQONum] nvarchar(20) NOT NULL, ";
            strSQL += "[iQODtlLine] int NOT NULL, ";
            strSQL += "[sQODtlSN] nvarchar(5) NULL, ";
            strSQL += "[sItemCode] nvarchar(50) NULL, ";
            strSQL += "[sQODtlDescription] nvarchar(1000) NULL, ";
            strSQL += "[nQODtlQty] numeric(18, 6) NULL, ";
            strSQL += "[nQODtlPrice] numeric(18, 6) NULL, ";
            strSQL += "[nQODtlAmount] numeric(18, 6) NULL, ";
            strSQL += "[sQODtlUOM] nvarchar(20) NULL, ";
            strSQL += "[sUOMCode] nvarchar(20) NULL, ";
            strSQL += "[nQODtlDiscPct] numeric(5, 2) NULL, ";
            strSQL += "[nQODtlDiscAmt] numeric(14, 2) NULL, ";
            strSQL += "[sTaxCode] nvarchar(10) NULL, ";
            strSQL += "[nQODtlTAmt] numeric(14, 2) NULL, ";
            strSQL += "[nQODtlTGst] numeric(14, 2) NULL, ";
            strSQL += "[nQODtlTTotal] numeric(14, 2) NULL, ";
            strSQL += "[sQODtlRemark] ntext NULL, ";
            strSQL += "[sJobCode] nvarchar(20) NULL, ";
            strSQL += "[sCostCode] nvarchar(20) NULL, ";
            strSQL += "[isQOItemRemark] bit NULL, ";
            strSQL += "[sInsert_id] nvarchar(50) NULL, ";
            strSQL += "[dtInsert_dt] datetime NULL, ";
            strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQL += "[dtLastUpdate_dt] datetime NULL, ";
            strSQL += "[iConcurrency_id] smallint NULL ";
            strSQL += ", CONSTRAINT PK_jalrabexQODtl_Log PRIMARY KEY (";
            strSQL += "iQODtl_id ";
            strSQL += ") ";
            strSQL += ")";
            return strSQL;
        }

        /// <summary>
        /// Runs each statement from CreateForeignKeySQL in list order on the same connection.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> rgSQL = CreateForeignKeySQL();
            foreach (string sSQL in rgSQL)
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
        }

        /// <summary>
        /// The list currently holds one statement, which links iQO_id to the iQO_id column of
        /// jalrabexQO_Log.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            List<string> rgSQL = new List<string>();
            string strSQL = "ALTER TABLE jalrabexQODtl_Log ADD CONSTRAINT FK_jalrabexQODtl_Log_jalrabexQO_Log " +
                "FOREIGN KEY(";
            strSQL += "iQO_id ";
            strSQL += ") REFERENCES jalrabexQO_Log (";
            strSQL += "iQO_id ";
            strSQL += ")";
            rgSQL.Add(strSQL);
            return rgSQL;
        }
    }
}
