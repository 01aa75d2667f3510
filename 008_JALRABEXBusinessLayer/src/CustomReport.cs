/*
 * Adds static schema helpers to CustomReportDC. CreateTableSQL builds the CREATE TABLE text for
 * jalrabexCustomReport and CreateTable runs it on the given connection, while CreateForeignKey
 * runs each statement from CreateForeignKeySQL in turn.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public class CustomReport : CustomReportDC
    {
        public CustomReport(){
        }

        public CustomReport(SqlConnection cn) : base(cn){
        }

        /// <summary>
        /// The statement runs on the caller's connection with no transaction, and SQL Server
        /// rejects it if the table already exists.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            string strSQL = "CREATE TABLE jalrabexCustomReport (";
            strSQL += "[iReport_id] int NOT NULL, ";
            strSQL += "[sReportCode] nvarchar(100) NOT NULL, ";
            strSQL += "[sReportType] nvarchar(20) NULL, ";
            strSQL += "[sReportName] nvarchar(100) NOT NULL, ";
            strSQL += "[sReportParameter] ntext NULL, ";
            strSQL += "[sReportQuery] ntext NULL, ";
            strSQL += "[sReportEnquiry] ntext NULL, ";
            strSQL += "[sReportFile] image NULL, ";
            strSQL += "[sInsert_id] nvarchar(50) NULL, ";
            strSQL += "[dtInsert_dt] datetime NULL, ";
            strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQL += "[dtLastUpdate_dt] datetime NULL, ";
            strSQL += "[iConcurrency_id] smallint NULL ";
            // iReport_id becomes the primary key and sReportCode must be unique; the nvarchar
            // sizes match the MaxLength values in CustomReportDCSchema.
            strSQL += ", CONSTRAINT PK_jalrabexCustomReport PRIMARY KEY (";
            strSQL += "iReport_id ";
            strSQL += ") ";
            strSQL += ", CONSTRAINT IX_jalrabexCustomReport UNIQUE (";
            strSQL += "sReportCode ";
            strSQL += ") ";
            strSQL += ")";
            return strSQL;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> LSQL = CreateForeignKeySQL();
            foreach (string strSQL in LSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }
        }

        /// <summary>
        /// The list is empty, so CreateForeignKey runs no statement for this table.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();
        }
    }
}
