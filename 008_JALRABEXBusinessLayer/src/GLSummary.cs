/*
 * Builds and runs SQL Server DDL for the jalrabexGLSummary table: CreateTableSQL assembles one
 * CREATE TABLE statement, CreateForeignKeySQL a list of further statements, and CreateTable and
 * CreateForeignKey hand those strings with the caller's connection to
 * VALNOLIAUtility.ExecuteNonQuery. The builders take no connection, so the SQL text can be
 * produced without a database. Foreign keys are a separate step, and SQL Server accepts them only
 * once the table exists, so CreateTable has to run first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Schema helpers for the jalrabexGLSummary table. Instance data and behaviour come from
    /// GLSummaryDC; this class only adds static DDL builders.
    /// </summary>
    public class GLSummary : GLSummaryDC
    {
        public GLSummary()
            : base()
        {
        }

        public GLSummary(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// Fails if jalrabexGLSummary already exists, since the SQL is a plain CREATE TABLE with no
        /// existence check.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// Column names and nvarchar lengths here must agree with GLSummaryDCSchema, whose name and
        /// MaxLength properties mirror each line below.
        /// </summary>
        public static String CreateTableSQL()
        {
            // This opening parenthesis is closed by the final append after the primary key
            // constraint, and every column line ends in ", " except the last.
            String sql = "CREATE TABLE jalrabexGLSummary (";

            sql += "[iGL_id] int NOT NULL, ";
            sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sql += "[iGLGroup] int NOT NULL, ";
            sql += "[iGLVersion] int NULL, ";
            sql += "[dtGLPostDate] datetime NOT NULL, ";
            sql += "[dtGLDate] datetime NOT NULL, ";
            sql += "[dtGLDueDate] datetime NULL, ";
            sql += "[sChartCode] nvarchar(20) NOT NULL, ";
            sql += "[isGLDebit] bit NOT NULL, ";
            sql += "[isCurrentDocu] bit NULL, ";
            sql += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) keeps six decimal places and leaves room for up to 12 integer digits.
            sql += "[nExchange] numeric(18, 6) NULL, ";
            // numeric(14, 2) holds at most 12 digits before the decimal point and 2 after, so
            // 123456789012.34 fits while a 13-digit whole part overflows.
            sql += "[nGLTAmt] numeric(14, 2) NOT NULL, ";
            sql += "[nGLAAmt] numeric(14, 2) NOT NULL, ";
            sql += "[nGLLAmt] numeric(14, 2) NULL, ";
            sql += "[sBPCode] nvarchar(20) NULL, ";
            sql += "[sItemCode] nvarchar(50) NULL, ";
            sql += "[sGLName] nvarchar(200) NULL, ";
            sql += "[sGLDescription] nvarchar(1000) NULL, ";
            sql += "[sDocuType] nvarchar(2) NOT NULL, ";
            sql += "[sDONum] nvarchar(20) NULL, ";
            sql += "[sIVNum] nvarchar(20) NULL, ";
            sql += "[sRONum] nvarchar(20) NULL, ";
            sql += "[sSINum] nvarchar(20) NULL, ";
            sql += "[sRPNum] nvarchar(20) NULL, ";
            sql += "[sPCNum] nvarchar(20) NULL, ";
            sql += "[sCDNum] nvarchar(20) NULL, ";
            sql += "[sJENum] nvarchar(20) NULL, ";
            sql += "[sSANum] nvarchar(20) NULL, ";
            sql += "[sDocuNum] nvarchar(20) NULL, ";
            sql += "[sDocuRef] nvarchar(50) NULL, ";
            sql += "[nQty] numeric(18, 6) NULL, ";
            sql += "[sTaxCode] nvarchar(10) NULL, ";
            sql += "[nTaxTAmt] numeric(14, 2) NULL, ";
            sql += "[nTaxTTotal] numeric(14, 2) NULL, ";
            sql += "[nTaxAAmt] numeric(14, 2) NULL, ";
            sql += "[nTaxATotal] numeric(14, 2) NULL, ";
            sql += "[nTaxLAmt] numeric(14, 2) NULL, ";
            sql += "[nTaxLTotal] numeric(14, 2) NULL, ";
            sql += "[sIAFName] nvarchar(50) NULL, ";
            sql += "[sIAFUEN] nvarchar(50) NULL, ";
            sql += "[dtIAFDate] datetime NULL, ";
            sql += "[sIAFInvoice] nvarchar(50) NULL, ";
            sql += "[sIAFPermit] nvarchar(50) NULL, ";
            sql += "[sIAFDescription] nvarchar(50) NULL, ";
            sql += "[sIAFSourceDocID] nvarchar(50) NULL, ";
            sql += "[sF5Date] nvarchar(25) NULL, ";
            sql += "[sJobCode] nvarchar(20) NULL, ";
            sql += "[sCostCode] nvarchar(20) NULL, ";
            sql += "[sEmployeeCode] nvarchar(20) NULL, ";
            // nvarchar(4000) is the largest fixed nvarchar size SQL Server allows; longer text
            // would need nvarchar(max).
            sql += "[sGLRemark] nvarchar(4000) NULL, ";
            sql += "[sGLRef_1] nvarchar(100) NULL, ";
            sql += "[sGLRef_2] nvarchar(100) NULL, ";
            sql += "[sGLRef_3] nvarchar(100) NULL, ";
            sql += "[sGLRef_4] nvarchar(100) NULL, ";
            sql += "[sGLRef_5] nvarchar(100) NULL, ";
            sql += "[sGLRef_6] nvarchar(100) NULL, ";
            sql += "[sGLRef_7] nvarchar(100) NULL, ";
            sql += "[sGLRef_8] nvarchar(100) NULL, ";
            sql += "[sGLRef_9] nvarchar(100) NULL, ";
            sql += "[sGLRef_10] nvarchar(100) NULL, ";
            sql += "[sGLYERef] nvarchar(20) NULL, ";
            sql += "[sInsert_id] nvarchar(50) NULL, ";
            sql += "[dtInsert_dt] datetime NULL, ";
            sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sql += "[dtLastUpdate_dt] datetime NULL, ";
            // The last column has no trailing comma, so a column added after it needs one here;
            // the constraint line below supplies its own leading comma.
            sql += "[iConcurrency_id] smallint NULL ";

            // A primary key on iGL_id alone makes the table reject a second row with the same id,
            // and it relies on that column being NOT NULL.
            sql += ", CONSTRAINT PK_jalrabexGLSummary PRIMARY KEY (";
            sql += "iGL_id ";
            sql += ") ";

            sql += ")";

            return sql;
        }

        /// <summary>
        /// Statements run one at a time in list order, each on cn; if one throws, the later ones
        /// are not run, and this method does not undo the earlier ones.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<String> createFKeys = CreateForeignKeySQL();

            foreach(String sql in createFKeys)
            {
                VALNOLIAUtility.ExecuteNonQuery(sql, cn);
            }
        }

        /// <summary>
        /// The list is empty, so CreateForeignKey executes nothing; any statement added here needs
        /// the table to exist already.
        /// </summary>
        public static List<String> CreateForeignKeySQL()
        {
            return new List<string>();
        }
    }
}
