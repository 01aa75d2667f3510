/*
 * Creates the jalrabexCurrency table and describes its columns, following the same pattern as the
 * country table. Currency sits on top of CurrencyDC and adds static helpers: one builds and runs
 * CREATE TABLE, and the foreign-key step runs each statement from a list that is currently empty.
 * CurrencyDCSchema returns each column's name as a string along with its declared size, so callers
 * can check lengths without reading the DDL.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Table-level helpers for jalrabexCurrency; the per-record class CurrencyDC is defined
    /// elsewhere.
    /// </summary>
    public class Currency : CurrencyDC
    {
        public Currency()
        {
        }

        /// <summary>
        /// Passes the connection on to the CurrencyDC constructor.
        /// </summary>
        public Currency(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// Builds the DDL through CreateTableSQL and hands it straight to
        /// VALNOLIAUtility.ExecuteNonQuery on the caller's connection.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);

        }

        /// <summary>
        /// The key is iCurrency_id, with a unique constraint on the three-character sCurrencyCode.
        /// sCurrencyISO, sCurrencyName and sCurrencyDecimals are also NOT NULL but not unique.
        /// Sizes here must stay in step with the MaxLength getters in CurrencyDCSchema.
        /// </summary>
        public static string CreateTableSQL()
        {
            var strSQL = "CREATE TABLE jalrabexCurrency (";
            strSQL = strSQL + "[iCurrency_id] int NOT NULL, ";
            strSQL = strSQL + "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            strSQL = strSQL + "[sCurrencySymbol] nvarchar(5) NULL, ";
            strSQL = strSQL + "[sCurrencyISO] nvarchar(5) NOT NULL, ";
            strSQL = strSQL + "[sCurrencyName] nvarchar(100) NOT NULL, ";
            strSQL = strSQL + "[sCurrencyCent] nvarchar(25) NULL, ";
            strSQL = strSQL + "[sCurrencyCents] nvarchar(25) NULL, ";
            // Despite its s prefix this column is an int, so its MaxLength getter returns 0 like
            // the other non-text columns.
            strSQL = strSQL + "[sCurrencyDecimals] int NOT NULL, ";
            // An ntext column has no declared length, which is why CurrencyDCSchema reports -1 for
            // it.
            strSQL = strSQL + "[sCurrencyProperties] ntext NULL, ";
            strSQL = strSQL + "[sInsert_id] nvarchar(50) NULL, ";
            strSQL = strSQL + "[dtInsert_dt] datetime NULL, ";
            strSQL = strSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
            strSQL = strSQL + "[dtLastUpdate_dt] datetime NULL, ";
            // The last column has no trailing comma because each constraint clause adds its own
            // leading comma.
            strSQL = strSQL + "[iConcurrency_id] smallint NULL ";
            strSQL = strSQL + ", CONSTRAINT PK_jalrabexCurrency PRIMARY KEY (";
            strSQL = strSQL + "iCurrency_id ";
            strSQL = strSQL + ") ";
            strSQL = strSQL + ", CONSTRAINT IX_jalrabexCurrency UNIQUE (";
            strSQL = strSQL + "sCurrencyCode ";
            strSQL = strSQL + ") ";
            strSQL = strSQL + ")";
            return strSQL;

        }

        /// <summary>
        /// Runs each statement from CreateForeignKeySQL in list order; with the current empty list
        /// nothing is executed.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> strSQLList = CreateForeignKeySQL();
            foreach (var strSQL in strSQLList)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }

        }

        /// <summary>
        /// Returns a new empty list, so jalrabexCurrency gets no foreign keys.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();

        }
    }
    /// <summary>
    /// Column names and sizes for jalrabexCurrency, kept in step with CreateTableSQL.
    /// </summary>
    public class CurrencyDCSchema
    {

        public static string iCurrency_id
        {
            get
            {
                return "iCurrency_id";
            }
        }
        public static string sCurrencyCode
        {
            get
            {
                return "sCurrencyCode";
            }
        }
        public static string sCurrencySymbol
        {
            get
            {
                return "sCurrencySymbol";
            }
        }
        public static string sCurrencyISO
        {
            get
            {
                return "sCurrencyISO";
            }
        }
        public static string sCurrencyName
        {
            get
            {
                return "sCurrencyName";
            }
        }
        public static string sCurrencyCent
        {
            get
            {
                return "sCurrencyCent";
            }
        }
        public static string sCurrencyCents
        {
            get
            {
                return "sCurrencyCents";
            }
        }
        public static string sCurrencyDecimals
        {
            get
            {
                return "sCurrencyDecimals";
            }
        }
        public static string sCurrencyProperties
        {
            get
            {
                return "sCurrencyProperties";
            }
        }
        public static string sInsert_id
        {
            get
            {
                return "sInsert_id";
            }
        }
        public static string dtInsert_dt
        {
            get
            {
                return "dtInsert_dt";
            }
        }
        public static string sLastUpdate_id
        {
            get
            {
                return "sLastUpdate_id";
            }
        }
        public static string dtLastUpdate_dt
        {
            get
            {
                return "dtLastUpdate_dt";
            }
        }
        public static string iConcurrency_id
        {
            get
            {
                return "iConcurrency_id";
            }
        }

        /// <summary>
        /// 0 marks a column without a length, which here means the int, datetime and smallint
        /// columns.
        /// </summary>
        public static int iCurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// Matches nvarchar(3) on the unique code column.
        /// </summary>
        public static int sCurrencyCodeMaxLength
        {
            get
            {
                return 3;
            }
        }


        public static int sCurrencySymbolMaxLength
        {
            get
            {
                return 5;
            }
        }


        public static int sCurrencyISOMaxLength
        {
            get
            {
                return 5;
            }
        }


        public static int sCurrencyNameMaxLength
        {
            get
            {
                return 100;
            }
        }


        public static int sCurrencyCentMaxLength
        {
            get
            {
                return 25;
            }
        }


        public static int sCurrencyCentsMaxLength
        {
            get
            {
                return 25;
            }
        }


        /// <summary>
        /// 0 because the column is an int, whatever its prefix suggests.
        /// </summary>
        public static int sCurrencyDecimalsMaxLength
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// -1 rather than a size, matching the ntext type of sCurrencyProperties in CreateTableSQL.
        /// </summary>
        public static int sCurrencyPropertiesMaxLength
        {
            get
            {
                return -1;
            }
        }


        /// <summary>
        /// Matches nvarchar(50) on the audit user columns; sLastUpdate_idMaxLength returns the same
        /// value.
        /// </summary>
        public static int sInsert_idMaxLength
        {
            get
            {
                return 50;
            }
        }


        public static int dtInsert_dtMaxLength
        {
            get
            {
                return 0;
            }
        }


        public static int sLastUpdate_idMaxLength
        {
            get
            {
                return 50;
            }
        }


        public static int dtLastUpdate_dtMaxLength
        {
            get
            {
                return 0;
            }
        }


        public static int iConcurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }


    }
}
