/*
 * Exposes the column names and declared lengths of the jalrabexSqlTime_Log table as static
 * read-only properties. SqlTime_Log.CreateTableSQL concatenates these names and lengths into its
 * CREATE TABLE text. Each name property returns a string equal to its own name. Each length
 * property is paired with a name property by its MaxLength suffix. Changing a returned name
 * renames the column in the generated column list and, for iSql_id, in the primary key clause as
 * well.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// This schema give access to the table's meta information.
    /// </summary>
    public class SqlTime_LogDCSchema
    {
        // Attributes
        public static string iSql_id
        {
            get
            {
                // This value is used both as a column definition and as the only primary key
                // column, so it must remain a valid unquoted identifier.
                return "iSql_id";
            }
        }
        public static string sSqlQuery
        {
            get
            {
                return "sSqlQuery";
            }
        }
        public static string dtSqlStart
        {
            get
            {
                return "dtSqlStart";
            }
        }
        public static string dtSqlEnd
        {
            get
            {
                return "dtSqlEnd";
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

        // Attributes Max Lengths

        public static int iSql_idMaxLength
        {
            get
            {
                // Zero for the int and datetime columns; CreateTableSQL writes those types without
                // reading any length from this class.
                return 0;
            }
        }
        public static int sSqlQueryMaxLength
        {
            get
            {
                // CreateTableSQL does not read this value, because the query column is declared as
                // ntext with no length.
                return -1;
            }
        }
        public static int dtSqlStartMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int dtSqlEndMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sInsert_idMaxLength
        {
            get
            {
                // CreateTableSQL reads this value to size the column as nvarchar(50);
                // sLastUpdate_idMaxLength is used the same way.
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
