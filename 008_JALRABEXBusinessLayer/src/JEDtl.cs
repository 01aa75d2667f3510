/*
 * Builds and runs the SQL Server DDL for the jalrabexJEDtl journal-detail table, and passes both
 * constructors straight to JEDtlDC. CreateTableSQL and CreateForeignKeySQL only build statement
 * text, and CreateTable and CreateForeignKey hand that text, with the given connection, to
 * VALNOLIAUtility.ExecuteNonQuery. CreateTable has to run before CreateForeignKey. jalrabexChart,
 * jalrabexCurrency and jalrabexJE must already exist with matching keys, because the ALTER TABLE
 * statements name them.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class JEDtl : JEDtlDC
    {
        public JEDtl() : base() { }
        public JEDtl(SqlConnection cn) : base(cn) { }
        /// <summary>
        /// Fails if jalrabexJEDtl already exists, because the statement is a plain CREATE TABLE
        /// with no existence check.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }
        public static string CreateTableSQL()
        {
            // The column names typed here are the same strings JEDtlDCSchema returns, so a rename
            // has to be made in both places.
            string sSQL = "CREATE TABLE jalrabexJEDtl (";
            // iJEDtl_id has no IDENTITY, so every insert must supply its own unique id.
            sSQL += "[iJEDtl_id] int NOT NULL, ";
            sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            sSQL += "[sJENum] nvarchar(20) NOT NULL, ";
            sSQL += "[sChartCode] nvarchar(20) NOT NULL, ";
            sSQL += "[sBPCode] nvarchar(20) NULL, ";
            sSQL += "[sDocuType] nvarchar(2) NULL, ";
            sSQL += "[sDocuNum] nvarchar(20) NULL, ";
            // isDebit is NOT NULL, so every line must say which side it posts to.
            sSQL += "[isDebit] bit NOT NULL, ";
            sSQL += "[sJERef] nvarchar(20) NULL, ";
            sSQL += "[sJEDescription] nvarchar(4000) NULL, ";
            // numeric(14, 2) keeps 12 digits before the point, so the largest amount is
            // 999999999999.99.
            sSQL += "[nJEDtlTAmt] numeric(14, 2) NOT NULL, ";
            sSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // The rate keeps six decimals, as in 1.234567, with up to 12 digits before the point.
            sSQL += "[nJEDtlExchange] numeric(18, 6) NOT NULL, ";
            sSQL += "[nJEDtlAAmt] numeric(14, 2) NULL, ";
            sSQL += "[sTaxCode] nvarchar(10) NULL, ";
            sSQL += "[sJobCode] nvarchar(20) NULL, ";
            sSQL += "[sCostCode] nvarchar(20) NULL, ";
            sSQL += "[nJEDtlLAmt] numeric(14, 2) NOT NULL, ";
            sSQL += "[nTaxTAmt] numeric(14, 2) NULL, ";
            sSQL += "[nTaxAAmt] numeric(14, 2) NULL, ";
            sSQL += "[nTaxLAmt] numeric(14, 2) NULL, ";
            sSQL += "[sInsert_id] nvarchar(50) NULL, ";
            sSQL += "[dtInsert_dt] datetime NULL, ";
            sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL += "[dtLastUpdate_dt] datetime NULL, ";
            sSQL += "[iConcurrency_id] smallint NULL ";
            // The last column has no trailing comma, so the constraint clause opens with one, and
            // a column added after iConcurrency_id needs a comma of its own.
            sSQL += ", CONSTRAINT PK_jalrabexJournalDetail PRIMARY KEY (";
            sSQL += "iJEDtl_id ";
            sSQL += ") ";
            sSQL += ")";
            return sSQL;
        }
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> aSQL = CreateForeignKeySQL();
            // Statements run in list order, and if a call throws, the ones after it are not run.
            foreach (string sSQL in aSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
            }
        }
        public static List<string> CreateForeignKeySQL()
        {
            List<string> aSQL = new List<string>();
            string sSQL;
            // sChartCode must be a primary or unique key of jalrabexChart for SQL Server to accept
            // this reference.
            sSQL = "ALTER TABLE jalrabexJEDtl ADD CONSTRAINT FK_jalrabexJEDtl_jalrabexChart FOREIGN KEY(";
            sSQL+= "sChartCode ";
            sSQL += ") REFERENCES jalrabexChart (";
            sSQL+= "sChartCode ";
            sSQL+= ")";
            aSQL.Add(sSQL);
            sSQL = "ALTER TABLE jalrabexJEDtl ADD CONSTRAINT FK_jalrabexJEDtl_jalrabexCurrency FOREIGN KEY(";
            sSQL+= "sCurrencyCode ";
            sSQL += ") REFERENCES jalrabexCurrency (";
            sSQL += "sCurrencyCode ";
            sSQL+= ")";
            aSQL.Add(sSQL);
            // This composite key needs jalrabexJE to have a primary or unique key on exactly
            // (sCompanyCode, sJENum), or SQL Server rejects the constraint.
            sSQL = "ALTER TABLE jalrabexJEDtl ADD CONSTRAINT FK_jalrabexJEDtl_jalrabexJE FOREIGN KEY(";
            sSQL+= "sCompanyCode, ";
            sSQL+= "sJENum ";
            sSQL +=  ") REFERENCES jalrabexJE (";
            sSQL +=  "sCompanyCode, ";
            sSQL+= "sJENum ";
            sSQL+= ")";
            aSQL.Add(sSQL);
            return aSQL;
        }
    }
}
