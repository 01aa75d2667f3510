/*
 * Holds the column names of jalrabexUserRole as static string properties, followed by a maximum
 * length for each column. Each name property returns text equal to its own property name, so
 * callers can name columns in code rather than in string literals. The lengths match the column
 * types in UserRole.CreateTableSQL. Each nvarchar(50) column reports 50, and the int, datetime and
 * smallint columns report 0.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public class UserRoleDCSchema
    {
        /// <summary>
        /// Returns the column name for the primary key, the same text used in the CREATE TABLE and
        /// PRIMARY KEY clauses.
        /// </summary>
        public static string iUR_id
        {
            get
            {
                return "iUR_id";
            }
        }
        public static string sUserId
        {
            get
            {
                return "sUserId";
            }
        }
        public static string sRoleId
        {
            get
            {
                return "sRoleId";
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
        /// Returns 0 because iUR_id is an int column with no character length, not because its
        /// values are limited to 0.
        /// </summary>
        public static int iUR_idMaxLength
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns 50 to match the nvarchar(50) size given to sUserId in CreateTableSQL. Text
        /// longer than this will not fit the column.
        /// </summary>
        public static int sUserIdMaxLength
        {
            get
            {
                return 50;
            }
        }
        public static int sRoleIdMaxLength
        {
            get
            {
                return 50;
            }
        }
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
