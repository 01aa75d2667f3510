/*
 * Builds and runs the SQL Server DDL that creates the jalrabexPC_Log table, on top of the
 * inherited PC_LogDC class. CreateTable sends the single string from CreateTableSQL to
 * VALNOLIAUtility.ExecuteNonQuery on the caller's connection. CreateForeignKey runs each statement
 * from CreateForeignKeySQL the same way, so it belongs after CreateTable, since constraint
 * statements need the table to exist.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Business Layer Class that wrap PC_LogDC with CreateTable capability
    /// </summary>
    public class PC_Log : PC_LogDC
    {
        public PC_Log()
            : base()
        {
        }

        public PC_Log(SqlConnection cn)
            : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
            // No existence check is made here, so a second call tries to create the same table
            // again.
            VALNOLIAUtility.ExecuteNonQuery(PC_Log.CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            string sSQL;

            // Every column definition but the last ends with ", " so the statement stays valid
            // when the next column is appended.
            sSQL = "CREATE TABLE jalrabexPC_Log (";
            sSQL = sSQL + "[iPC_id] int NOT NULL, ";
            sSQL = sSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sSQL = sSQL + "[sPCNum] nvarchar(20) NOT NULL, ";
            sSQL = sSQL + "[dtPCDate] datetime NOT NULL, ";
            sSQL = sSQL + "[sPCName] nvarchar(100) NULL, ";
            sSQL = sSQL + "[sPCMode] nvarchar(10) NULL, ";
            sSQL = sSQL + "[sPCRef] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sPCUEN] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sPCRemark] nvarchar(4000) NULL, ";
            sSQL = sSQL + "[sPCComment] nvarchar(4000) NULL, ";
            sSQL = sSQL + "[sPCChartBank] nvarchar(10) NULL, ";
            sSQL = sSQL + "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) holds up to 12 digits before and 6 after the decimal point, for
            // example 1.234567.
            sSQL = sSQL + "[nPCExchange] numeric(18, 6) NOT NULL, ";
            sSQL = sSQL + "[isPCVoid] bit NOT NULL, ";
            sSQL = sSQL + "[isPrintLH] bit NULL, ";
            sSQL = sSQL + "[sPCDocuProperties] ntext NULL, ";
            sSQL = sSQL + "[sLayoutCode] nvarchar(10) NULL, ";
            sSQL = sSQL + "[sLayoutSize] nvarchar(10) NULL, ";
            sSQL = sSQL + "[sDocuTitle] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sDocuRef1] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sDocuRef2] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sDocuRef3] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sDocuRef4] nvarchar(50) NULL, ";
            sSQL = sSQL + "[sDocuRef5] nvarchar(50) NULL, ";
            sSQL = sSQL + "[dtPostDate] datetime NOT NULL, ";
            sSQL = sSQL + "[sInsert_id] nvarchar(50) NULL, ";
            sSQL = sSQL + "[dtInsert_dt] datetime NULL, ";
            sSQL = sSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL = sSQL + "[dtLastUpdate_dt] datetime NULL, ";
            sSQL = sSQL + "[iConcurrency_id] smallint NULL, ";
            // This column has no trailing comma because the CONSTRAINT clause below opens with its
            // own separator.
            sSQL = sSQL + "[iModify_id] smallint NOT NULL ";

            // The primary key is the single column iPC_id, and the closing parenthesis after it
            // ends the column list opened by CREATE TABLE.
            sSQL = sSQL + ", CONSTRAINT PK_jalrabexPC_Log PRIMARY KEY (";
            sSQL = sSQL + "iPC_id ";
            sSQL = sSQL + ") ";

            sSQL = sSQL + ")";

            return sSQL;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            System.Collections.Generic.List<string> sSQLArray;

            sSQLArray = PC_Log.CreateForeignKeySQL();

            foreach (string sSQL in sSQLArray)
            {
                // Statements run one at a time, in list order, on the same connection.
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
            }
        }

        public static System.Collections.Generic.List<string> CreateForeignKeySQL()
        {
            // The list is new and empty, so CreateForeignKey executes nothing for this table.
            return new System.Collections.Generic.List<string>();
        }
    }
}
