/*
 * Builds and runs the DDL for the jalrabexExchange table. It makes one CREATE TABLE statement and
 * two ALTER TABLE statements: one links sCompanyCode to jalrabexCompany and the other links
 * sCurrencyCode to jalrabexCurrency. Each runner passes its SQL to VALNOLIAUtility.ExecuteNonQuery
 * on the connection it is given, so the caller owns that connection. CreateTable has to run before
 * CreateForeignKey, because the ALTER statements name the table. Row reads and writes come from
 * the inherited ExchangeDC members; this class adds only constructors and the schema methods.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    public class Exchange : ExchangeDC
    {
        #region =========================== Constructor ============================

        public Exchange () : base()
        {
        }

        public Exchange (System.Data.SqlClient.SqlConnection cn) : base (cn)
        {
        }
        #endregion

        #region ====================== Create Table ======================

        /// <summary>
        /// Run after jalrabexCompany and jalrabexCurrency exist only if the foreign keys are added
        /// later; the table itself has no dependencies.
        /// </summary>
        public static void CreateTable (System.Data.SqlClient.SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery (CreateTableSQL (), cn);
        }

        /// <summary>
        /// Column sizes match ExchangeDCSchema: 4 for the company code, 3 for the currency code and
        /// 50 for the audit ids. numeric(18, 6) allows up to 12 digits before the point and 6 after
        /// it.
        /// </summary>
        public static string CreateTableSQL ()
        {

            string str = "CREATE TABLE jalrabexExchange (";

            str += "[iExchange_id] int NOT NULL, ";
            str += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            str += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            str += "[dtExchangeFrom] datetime NOT NULL, ";
            str += "[dtExchangeTo] datetime NOT NULL, ";
            str += "[nExchangeRate] numeric(18, 6) NOT NULL, ";
            str += "[nExchangeMultiply] numeric(18, 6) NULL, ";
            str += "[isExchangeDivision] bit NULL, ";
            str += "[sInsert_id] nvarchar(50) NULL, ";
            str += "[dtInsert_dt] datetime NULL, ";
            str += "[sLastUpdate_id] nvarchar(50) NULL, ";
            str += "[dtLastUpdate_dt] datetime NULL, ";
            str += "[iConcurrency_id] smallint NULL ";
            // The key has no IDENTITY, so each insert must supply iExchange_id.
            // ExchangeDC.InsertSQL takes that value from GetNewPrimaryKey, which returns the
            // current maximum plus one.
            str += ", CONSTRAINT PK_jalrabexExchange PRIMARY KEY (";
            str += "iExchange_id ";
            str += ") ";
            str += ")";

            return str;

        }
        #endregion

        #region ================= Create Foreign Key =========================

        public static void CreateForeignKey (SqlConnection cn)
        {
            List<string> strSQLList = CreateForeignKeySQL ();

            // The statements run in list order, the company key first and then the currency key.
            foreach (string strSQL in strSQLList)
            {
                VALNOLIAUtility.ExecuteNonQuery (strSQL, cn);
            }
        }

        /// <summary>
        /// Both referenced tables must already hold every code present in jalrabexExchange, or the
        /// ALTER fails.
        /// </summary>
        public static List<string> CreateForeignKeySQL ()
        {

            List<string> strSQLList = new List<string> ();

            string str = "ALTER TABLE jalrabexExchange ADD CONSTRAINT FK_jalrabexExchange_jalrabexCompany FOREIGN KEY(";
            str += "sCompanyCode ";
            str += ") REFERENCES jalrabexCompany (";
            str += "sCompanyCode ";
            str += ")";
            strSQLList.Add (str);


            str = "ALTER TABLE jalrabexExchange ADD CONSTRAINT FK_jalrabexExchange_jalrabexCurrency FOREIGN KEY(";
            str += "sCurrencyCode ";
            str += ") REFERENCES jalrabexCurrency (";
            str += "sCurrencyCode ";
            str += ")";
            strSQLList.Add (str);


            return strSQLList;

        }
        #endregion

    }
}
