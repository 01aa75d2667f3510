/*
 * Builds and runs the SQL that creates the jalrabexPayTerm table and its foreign-key constraint,
 * using static methods on PayTerm. Apart from these, PayTerm only forwards its constructors to
 * PayTermDC. CreateTable must run before CreateForeignKey, because the ALTER TABLE statement needs
 * the table to exist. PayTermDCSchema exposes each column name as a static string along with the
 * nvarchar length of each text column.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    // CreateTable() ///////////////////////////////////////
    public class PayTerm : PayTermDC
    {
        public PayTerm() : base()
        {

        }

        /// <summary>
        /// Passes the connection to PayTermDC. This class adds only the static schema methods
        /// below.
        /// </summary>
        public PayTerm(SqlConnection cn) : base(cn)
        {
        }

        public static void CreateTable(SqlConnection cn)
        {
            // Runs the statement on cn exactly as CreateTableSQL returns it.
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);

        }

        public static string CreateTableSQL()
        {
            // iPay_id is the primary key, and the separate UNIQUE constraint also stops two rows
            // from sharing an sPayCode.
            string sSQL = "CREATE TABLE jalrabexPayTerm (";
            sSQL += "[iPay_id] int NOT NULL, ";
            sSQL += "[sPayCode] nvarchar(4) NOT NULL, ";
            sSQL += "[sPayName] nvarchar(50) NOT NULL, ";
            sSQL += "[sPayBase] nvarchar(2) NOT NULL, ";
            sSQL += "[iPayMethod] int NOT NULL, ";
            sSQL += "[iPayMonth] int NOT NULL, ";
            sSQL += "[iPayDay] int NOT NULL, ";
            sSQL += "[sInsert_id] nvarchar(50) NULL, ";
            sSQL += "[dtInsert_dt] datetime NULL, ";
            sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSQL += "[dtLastUpdate_dt] datetime NULL, ";
            sSQL += "[iConcurrency_id] smallint NULL ";
            sSQL += ", CONSTRAINT PK_jalrabexPayTerm PRIMARY KEY (";
            sSQL += "iPay_id ";
            sSQL += ") ";
            sSQL += ", CONSTRAINT IX_jalrabexPayTerm UNIQUE (";
            sSQL += "sPayCode ";
            sSQL += ") ";
            sSQL += ")";

            return sSQL;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            // Each statement runs in list order on cn; the list currently holds one.
            List<string> sSQLs = CreateForeignKeySQL();

            foreach (string sSQL in sSQLs)
            {
                VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
            }

        }

        public static List<string> CreateForeignKeySQL()
        {
            List<string> sSQLs = new List<string>();
            string sSQL;
            // The constraint's column and the column it references are the same iPay_id on
            // jalrabexPayTerm itself.
            sSQL = "ALTER TABLE jalrabexPayTerm ADD CONSTRAINT FK_jalrabexPayTerm_jalrabexPayTerm FOREIGN KEY(";
            sSQL += "iPay_id ";
            sSQL += ") REFERENCES jalrabexPayTerm (";
            sSQL += "iPay_id ";
            sSQL += ")";
            sSQLs.Add(sSQL);

            return sSQLs;
        }
    }

    // DataClass Schema //////////////////////////////////
    public class PayTermDCSchema
    {
        // Accessors
        public static string iPay_id
        {
            get
            {
                // Returning each name from a property lets callers refer to columns without typing
                // string literals.
                return "iPay_id";
            }
        }

        public static string sPayCode
        {
            get
            {
                return "sPayCode";
            }
        }

        public static string sPayName
        {
            get
            {
                return "sPayName";
            }
        }

        public static string sPayBase
        {
            get
            {
                return "sPayBase";
            }
        }

        public static string iPayMethod
        {
            get
            {
                return "iPayMethod";
            }
        }

        public static string iPayMonth
        {
            get
            {
                return "iPayMonth";
            }
        }

        public static string iPayDay
        {
            get
            {
                return "iPayDay";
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

        // MAX Lengths
        public static int iPay_idMaxLength { get { return 0; } }

        /// <summary>
        /// Character columns return the nvarchar sizes used in CreateTableSQL: 4, 50, 2 and 50.
        /// Columns without a character length return 0.
        /// </summary>
        public static int sPayCodeMaxLength { get { return 4; } }

        public static int sPayNameMaxLength { get { return 50; } }

        public static int sPayBaseMaxLength { get { return 2; } }

        public static int iPayMethodMaxLength { get { return 0; } }

        public static int iPayMonthMaxLength { get { return 0; } }

        public static int iPayDayMaxLength { get { return 0; } }

        public static int sInsert_idMaxLength { get { return 50; } }

        public static int dtInsert_dtMaxLength { get { return 0; } }

        public static int sLastUpdate_idMaxLength { get { return 50; } }

        public static int dtLastUpdate_dtMaxLength { get { return 0; } }

        public static int iConcurrency_idMaxLength { get { return 0; } }

    }

}
