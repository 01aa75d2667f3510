/*
 * Adds static schema helpers to BPInfoDC, whose instance members come from that base class.
 * CreateTableSQL returns CREATE TABLE text for jalrabexBPInfo, and CreateForeignKeySQL returns the
 * ALTER TABLE statements that tie it to jalrabexBP and jalrabexCompany; each has a companion
 * method that runs the text on a given connection. The table must exist before CreateForeignKey
 * runs, and SQL Server also requires the referenced tables to exist by then.
 */
namespace JALRABEX.BusinessLayer
{
    using System.Collections.Generic;
    using System.Data.SqlClient;

    public class BPInfo : BPInfoDC
    {
        public BPInfo()
        {
        }

        /// <summary>
        /// Hands the connection to the BPInfoDC constructor.
        /// </summary>
        public BPInfo(SqlConnection cn) : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// Only the key and the two code columns are NOT NULL; the three ntext columns and the
        /// audit columns allow null. The unique constraint permits one row per pair of sCompanyCode
        /// and sBPCode.
        /// </summary>
        public static string CreateTableSQL()
        {
            string SQLCreateTable = "CREATE TABLE jalrabexBPInfo (";
            SQLCreateTable = SQLCreateTable + "[iBPInfo_id] int NOT NULL, ";
            SQLCreateTable = SQLCreateTable + "[sCompanyCode] nvarchar(4) NOT NULL, ";
            SQLCreateTable = SQLCreateTable + "[sBPCode] nvarchar(20) NOT NULL, ";
            SQLCreateTable = SQLCreateTable + "[sBPInfoCXml] ntext NULL, ";
            SQLCreateTable = SQLCreateTable + "[sBPInfoVXml] ntext NULL, ";
            SQLCreateTable = SQLCreateTable + "[sBPInfoOthers] ntext NULL, ";
            SQLCreateTable = SQLCreateTable + "[sInsert_id] nvarchar(50) NULL, ";
            SQLCreateTable = SQLCreateTable + "[dtInsert_dt] datetime NULL, ";
            SQLCreateTable = SQLCreateTable + "[sLastUpdate_id] nvarchar(50) NULL, ";
            SQLCreateTable = SQLCreateTable + "[dtLastUpdate_dt] datetime NULL, ";
            SQLCreateTable = SQLCreateTable + "[iConcurrency_id] smallint NULL ";
            SQLCreateTable = SQLCreateTable + ", CONSTRAINT PK_jalrabexBPInfo PRIMARY KEY (";
            SQLCreateTable = SQLCreateTable + "iBPInfo_id ";
            SQLCreateTable = SQLCreateTable + ") ";
            SQLCreateTable = SQLCreateTable + ", CONSTRAINT IX_jalrabexBPDetail UNIQUE (";
            SQLCreateTable = SQLCreateTable + "sCompanyCode, ";
            SQLCreateTable = SQLCreateTable + "sBPCode ";
            SQLCreateTable = SQLCreateTable + ") ";
            // The final ")" closes the column list that opens after the table name.
            return (SQLCreateTable + ")");
        }

        /// <summary>
        /// Runs the statements one at a time in list order, each through its own ExecuteNonQuery
        /// call.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> sSQLCreateForeignKey = CreateForeignKeySQL();
            foreach (string sSQL in sSQLCreateForeignKey)
            {
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
            }
        }

        /// <summary>
        /// Returns two separate statements: one foreign key on sBPCode alone and one on
        /// sCompanyCode alone.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            List<string> sSQLCreateForeignKey = new List<string>();
            string SQLCreateForeignKey = "ALTER TABLE jalrabexBPInfo ADD CONSTRAINT FK_jalrabexBPInfo_jalrabexBP FOREIGN KEY(";
            SQLCreateForeignKey = SQLCreateForeignKey + "sBPCode ";
            SQLCreateForeignKey = SQLCreateForeignKey + ") REFERENCES jalrabexBP (";
            SQLCreateForeignKey = SQLCreateForeignKey + "sBPCode ";
            sSQLCreateForeignKey.Add(SQLCreateForeignKey + ")");
            SQLCreateForeignKey = "ALTER TABLE jalrabexBPInfo ADD CONSTRAINT FK_jalrabexBPInfo_jalrabexCompany FOREIGN KEY(";
            SQLCreateForeignKey = SQLCreateForeignKey + "sCompanyCode ";
            SQLCreateForeignKey = SQLCreateForeignKey + ") REFERENCES jalrabexCompany (";
            SQLCreateForeignKey = SQLCreateForeignKey + "sCompanyCode ";
            sSQLCreateForeignKey.Add(SQLCreateForeignKey + ")");
            return sSQLCreateForeignKey;
        }
    }
}
