/*
 * Builds and runs the DDL for jalrabexBPCustomerGrp, a table of named groups each holding six code
 * columns. It also creates six foreign keys that tie each of those columns to
 * jalrabexChart.sChartCode. The SQL methods only build text; CreateTable and CreateForeignKey hand
 * that text to VALNOLIAUtility.ExecuteNonQuery on the given connection. The table must be created
 * before its foreign keys.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Table-level helpers for jalrabexBPCustomerGrp; record access comes from BPCustomerGrpDC.
    /// </summary>
    public class BPCustomerGrp : BPCustomerGrpDC
    {
        public BPCustomerGrp() : base() { }
        public BPCustomerGrp(SqlConnection cn) : base(cn) { }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static String CreateTableSQL()
        {
            // String lengths match BPCustomerGrpDCSchema: 30 for sBPCustomerGrpName and 20 for
            // each of the six code columns, so a size change here must be mirrored there.
            String sSQL = "CREATE TABLE jalrabexBPCustomerGrp (";

            sSQL +=       "[iBPCustomerGrp_id] int NOT NULL, ";
            sSQL +=       "[sBPCustomerGrpName] nvarchar(30) NOT NULL, ";
            sSQL +=       "[sIVdebit] nvarchar(20) NOT NULL, ";
            sSQL +=       "[sIVcredit] nvarchar(20) NOT NULL, ";
            sSQL +=       "[sDNdebit] nvarchar(20) NOT NULL, ";
            sSQL +=       "[sDNcredit] nvarchar(20) NOT NULL, ";
            sSQL +=       "[sCNdebit] nvarchar(20) NOT NULL, ";
            sSQL +=       "[sCNcredit] nvarchar(20) NOT NULL, ";
            // Besides the audit and concurrency columns, isLastSellingPrice is the only nullable
            // column, so an insert must supply the name and all six codes.
            sSQL +=       "[isLastSellingPrice] bit NULL, ";
            sSQL +=       "[sInsert_id] nvarchar(50) NULL, ";
            sSQL +=       "[dtInsert_dt] datetime NULL, ";
            sSQL +=       "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL +=       "[dtLastUpdate_dt] datetime NULL, ";
            sSQL +=       "[iConcurrency_id] smallint NULL ";

            // The key iBPCustomerGrp_id has no IDENTITY, so the caller supplies it. The UNIQUE
            // constraint on sBPCustomerGrpName stops two groups from sharing a name.
            sSQL += ", CONSTRAINT PK_jalrabexBPCustomerGrp PRIMARY KEY (";
            sSQL += "iBPCustomerGrp_id ";
            sSQL += ") ";
            sSQL += ", CONSTRAINT IX_jalrabexBPCustomerGrp UNIQUE (";
            sSQL += "sBPCustomerGrpName ";
            sSQL += ") ";

            sSQL += ")";
            return sSQL;
        }

        /// <summary>
        /// Requires jalrabexChart to exist first. Statements run one by one, so a failure part way
        /// leaves the earlier constraints in place.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
           // The constraint names are fixed, so running this a second time against the same
           // database fails on the first statement, because that name already exists.
           List<String> listSQL = CreateForeignKeySQL();

            foreach (String sSQL in listSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
            }
        }

        public static List<String> CreateForeignKeySQL()
        {
            // Each ALTER statement stands on its own, so their order in the list (CN, then DN,
            // then IV, credit before debit) carries no meaning.
            List<String> listSQL = new List<String>();
            String sSQL;

            // Each account column gets its own constraint against jalrabexChart.sChartCode;
            // because the columns are NOT NULL, every group must point at six existing chart
            // codes.
            sSQL = "ALTER TABLE jalrabexBPCustomerGrp ADD CONSTRAINT FK_jalrabexBPCustomerGrpCNcredit_jalrabexChart FOREIGN KEY(";
            sSQL += "sCNcredit ";
            sSQL += ") REFERENCES jalrabexChart (";
            sSQL += "sChartCode ";
            sSQL += ")";
            listSQL.Add(sSQL);

            sSQL = "ALTER TABLE jalrabexBPCustomerGrp ADD CONSTRAINT FK_jalrabexBPCustomerGrpCNdebit_jalrabexChart FOREIGN KEY(";
            sSQL += "sCNdebit ";
            sSQL += ") REFERENCES jalrabexChart (";
            sSQL += "sChartCode ";
            sSQL += ")";
            listSQL.Add(sSQL);

            sSQL = "ALTER TABLE jalrabexBPCustomerGrp ADD CONSTRAINT FK_jalrabexBPCustomerGrpDNcredit_jalrabexChart FOREIGN KEY(";
            sSQL += "sDNcredit ";
            sSQL += ") REFERENCES jalrabexChart (";
            sSQL += "sChartCode ";
            sSQL += ")";
            listSQL.Add(sSQL);

            sSQL = "ALTER TABLE jalrabexBPCustomerGrp ADD CONSTRAINT FK_jalrabexBPCustomerGrpDNdebit_jalrabexChart FOREIGN KEY(";
            sSQL += "sDNdebit ";
            sSQL += ") REFERENCES jalrabexChart (";
            sSQL += "sChartCode ";
            sSQL += ")";
            listSQL.Add(sSQL);

            sSQL = "ALTER TABLE jalrabexBPCustomerGrp ADD CONSTRAINT FK_jalrabexBPCustomerGrpIVcredit_jalrabexChart FOREIGN KEY(";
            sSQL += "sIVcredit ";
            sSQL += ") REFERENCES jalrabexChart (";
            sSQL += "sChartCode ";
            sSQL += ")";
            listSQL.Add(sSQL);

            // Constraint names follow one pattern: the table name, the column name without its
            // leading s, then _jalrabexChart. For example, sIVdebit gives
            // FK_jalrabexBPCustomerGrpIVdebit_jalrabexChart.
            sSQL = "ALTER TABLE jalrabexBPCustomerGrp ADD CONSTRAINT FK_jalrabexBPCustomerGrpIVdebit_jalrabexChart FOREIGN KEY(";
            sSQL += "sIVdebit ";
            sSQL += ") REFERENCES jalrabexChart (";
            sSQL += "sChartCode ";
            sSQL += ")";
            listSQL.Add(sSQL);

            return listSQL;
        }
    }
}
