/*
 * Defines the jalrabexPODtl_Log table and its link to jalrabexPO_Log as SQL text, with static
 * methods that run that text on a given connection. The class derives from PODtl_LogDC and adds
 * only constructors and these schema helpers. CreateTable runs the single statement from
 * CreateTableSQL. CreateForeignKey runs each statement from CreateForeignKeySQL in list order.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public class PODtl_Log : PODtl_LogDC
    {
        public PODtl_Log() : base() { }
        public PODtl_Log(SqlConnection cn) : base(cn) { }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }
        /// <summary>
        /// Unlike the columns PODtlDC writes, the log table adds a NOT NULL iPO_id column and has
        /// no sUOMCode column. The primary key is iPODtl_id alone, so each detail id can appear
        /// only once in the log.
        /// </summary>
        public static string CreateTableSQL()
        {
            string sSQL;

            sSQL = "CREATE TABLE jalrabexPODtl_Log (";
            sSQL += "[iPODtl_id] int NOT NULL, ";
            sSQL += "[iPO_id] int NOT NULL, ";
            sSQL += "[iPODtlLine] int NOT NULL, ";
            sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sSQL += "[sPONum] nvarchar(20) NOT NULL, ";
            sSQL += "[sPODtlSN] nvarchar(5) NULL, ";
            sSQL += "[sItemCode] nvarchar(50) NULL, ";
            sSQL += "[sPODtlDescription] nvarchar(1000) NULL, ";
            sSQL += "[nPODtlQty] numeric(18, 6) NULL, ";
            sSQL += "[nPODtlPrice] numeric(18, 6) NULL, ";
            sSQL += "[nPODtlAmount] numeric(18, 6) NULL, ";
            sSQL += "[sPODtlUOM] nvarchar(20) NULL, ";
            sSQL += "[sTaxCode] nvarchar(10) NULL, ";
            sSQL += "[nPODtlTAmt] numeric(14, 2) NULL, ";
            sSQL += "[nPODtlTGst] numeric(14, 2) NULL, ";
            sSQL += "[nPODtlTTotal] numeric(14, 2) NULL, ";
            sSQL += "[sJobCode] nvarchar(20) NULL, ";
            sSQL += "[sCostCode] nvarchar(20) NULL, ";
            // The remark is ntext, while the description and code columns use bounded nvarchar
            // lengths.
            sSQL += "[sPODtlRemark] ntext NULL, ";
            sSQL += "[isPOItemRemark] bit NULL, ";
            sSQL += "[sInsert_id] nvarchar(50) NULL, ";
            sSQL += "[dtInsert_dt] datetime NULL, ";
            sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL += "[dtLastUpdate_dt] datetime NULL, ";
            sSQL += "[iConcurrency_id] smallint NULL ";

            sSQL += ", CONSTRAINT PK_jalrabexPODtl_Log PRIMARY KEY (";
            sSQL += "iPODtl_id ";
            sSQL += ") ";

            sSQL += ")";

            return sSQL;
        }

        /// <summary>
        /// Run this after both jalrabexPODtl_Log and jalrabexPO_Log exist. The constraint needs an
        /// iPO_id key on jalrabexPO_Log.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> sSQLFK = CreateForeignKeySQL();

            foreach (string sSQL in sSQLFK)
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
        }
        /// <summary>
        /// Returns a list holding one ALTER TABLE statement, which ties iPO_id to jalrabexPO_Log.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            List<string> sSQL = new List<string>();
            string sSQLTemp;

            sSQLTemp = "ALTER TABLE jalrabexPODtl_Log ADD CONSTRAINT FK_jalrabexPODtl_Log_jalrabexPO_Log FOREIGN KEY(";
            sSQLTemp += "iPO_id ";
            sSQLTemp += ") REFERENCES jalrabexPO_Log (";
            sSQLTemp += "iPO_id ";
            sSQLTemp += ")";
            sSQL.Add(sSQLTemp);

            return sSQL;
        }
    }
}
