/*
 * Builds and runs the DDL for the jalrabexRP_Import table on a given connection, adding static
 * helpers to the RP_ImportDC row class it extends. CreateTable runs the CREATE TABLE text from
 * CreateTableSQL, and CreateForeignKey runs each statement from CreateForeignKeySQL in turn.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class RP_Import : RP_ImportDC
    {
        public RP_Import()
        {

        }
        /// <summary>
        /// Passes the connection to RP_ImportDC so that instances of this class run their SQL
        /// against it.
        /// </summary>
        public RP_Import(SqlConnection cn) : base(cn)
        {
        }
        //*********************************
        // CreateTable
        //*********************************
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }
        /// <summary>
        /// Only iRP_id is NOT NULL, and it is also the sole column of the PK_jalrabexRP_Import
        /// primary key; every other column allows NULL. The column sizes match the MaxLength values
        /// in RP_ImportDCSchema, for example nvarchar(4) for sCompanyCode.
        /// </summary>
        public static string CreateTableSQL()
        {
            string strReturnSql;
            strReturnSql = "CREATE TABLE jalrabexRP_Import (";
            strReturnSql += "[iRP_id] int NOT NULL, ";
            strReturnSql += "[sCompanyCode] nvarchar(4) NULL, ";
            strReturnSql += "[sRPNum] nvarchar(20) NULL, ";
            strReturnSql += "[isRPReceipt] bit NULL, ";
            strReturnSql += "[isRPMisc] bit NULL, ";
            strReturnSql += "[dtRPDate] datetime NULL, ";
            strReturnSql += "[sBPCode] nvarchar(20) NULL, ";
            strReturnSql += "[sRPName] nvarchar(100) NULL, ";
            strReturnSql += "[sRPMode] nvarchar(10) NULL, ";
            strReturnSql += "[sRPRef] nvarchar(50) NULL, ";
            strReturnSql += "[sRPRemark] nvarchar(4000) NULL, ";
            strReturnSql += "[sRPComment] nvarchar(4000) NULL, ";
            strReturnSql += "[sRPChartBank] nvarchar(20) NULL, ";
            strReturnSql += "[sRPChartCharges] nvarchar(20) NULL, ";
            strReturnSql += "[sRPChartAcc] nvarchar(20) NULL, ";
            strReturnSql += "[sRPChartExchange] nvarchar(20) NULL, ";
            strReturnSql += "[sCurrencyCode] nvarchar(3) NULL, ";
            strReturnSql += "[nRPCharges] numeric(18, 6) NULL, ";
            strReturnSql += "[nRPExchange] numeric(18, 6) NULL, ";
            strReturnSql += "[isRPVoid] bit NULL, ";
            strReturnSql += "[sImportStatus] nvarchar(1) NULL, ";
            strReturnSql += "[sImportResult] nvarchar(100) NULL, ";
            strReturnSql += "[sInsert_id] nvarchar(50) NULL, ";
            strReturnSql += "[dtInsert_dt] datetime NULL, ";
            strReturnSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strReturnSql += "[dtLastUpdate_dt] datetime NULL, ";
            strReturnSql += "[iConcurrency_id] smallint NULL ";

            // The constraint text starts with a comma because the last column line ends without
            // one.
            strReturnSql += ", CONSTRAINT PK_jalrabexRP_Import PRIMARY KEY (";
            strReturnSql += "iRP_id ";
            strReturnSql += ") ";

            strReturnSql += ")";
            return strReturnSql;
        }

        //*********************************
        // CreateForeignKey
        //*********************************
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> sqlList = CreateForeignKeySQL();
            foreach (string s in sqlList)
            {
                VALNOLIAUtility.ExecuteNonQuery(s, cn);
            }
        }
        /// <summary>
        /// Returns an empty list, so CreateForeignKey executes no statements for this table.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();
        }
    }
}
