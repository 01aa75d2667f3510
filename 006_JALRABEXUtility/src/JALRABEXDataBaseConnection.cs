/*
 * Reads parts of CurrentAccess.ConnectString, derives related database names and the collation,
 * builds connection strings from parts, and checks whether a given database carries a marker
 * column. The getters parse the string with DbConnectionStringBuilder on every call and return ""
 * when a key is absent. getAuditDataBaseName, getInterfaceDataBaseName and getDataBaseCollation
 * all build on getDataBaseName.
 */
using System;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using System.Data;

namespace JALRABEX.Utility
{
    public class JALRABEXDataBaseConnection
    {
        /// <summary>
        /// Key lookup is case-insensitive, but the general builder knows no synonyms, so only a key
        /// spelled as given is matched.
        /// </summary>
        public static string getConnectionAttributeValue(string sAttribute)
        {
            System.Data.Common.DbConnectionStringBuilder cs = new System.Data.Common.DbConnectionStringBuilder();
            cs.ConnectionString = CurrentAccess.ConnectString;
            object value;
            if (cs.TryGetValue(sAttribute, out value))
                return value.ToString();
            else
                return "";
        }

        /// <summary>
        /// Only the key SERVER is read, in any case; a string that uses Data Source instead gives
        /// "".
        /// </summary>
        public static string getServerName()
        {
            System.Data.Common.DbConnectionStringBuilder cs = new System.Data.Common.DbConnectionStringBuilder();
            cs.ConnectionString = CurrentAccess.ConnectString;
            object value;
            if (cs.TryGetValue("SERVER", out value))
                return value.ToString();
            else
                return "";
        }

        /// <summary>
        /// Only the key DATABASE is read; a string that uses Initial Catalog instead gives "".
        /// </summary>
        public static string getDataBaseName()
        {
            System.Data.Common.DbConnectionStringBuilder cs = new System.Data.Common.DbConnectionStringBuilder();
            cs.ConnectionString = CurrentAccess.ConnectString;
            object value;
            if (cs.TryGetValue("DATABASE", out value))
                return value.ToString();
            else
                return "";
        }

        /// <summary>
        /// Returns a bracket-quoted name with any ] doubled; database Acc gives [Acc_AUDIT].
        /// </summary>
        public static string getAuditDataBaseName()
        {
            return "[" + getDataBaseName().Replace("]", "]]") + "_" + "AUDIT]";
        }

        public static string getInterfaceDataBaseName()
        {
            return "[" + getDataBaseName().Replace("]", "]]") + "_" + "INTERFACE]";
        }

        public static string getDataBaseCollation()
        {
            try
            {
                // Single quotes in the name are doubled because the name sits inside a SQL string
                // literal.
                string sql = "SELECT DATABASEPROPERTYEX('" + getDataBaseName().Replace("'", "''") + "', 'Collation') SQLCollation";
                return JALRABEXUtility.getDataSet(sql, false).Tables[0].Rows[0]["SQLCollation"].ToString();
            }
            catch
            {
                // Any exception, including an empty result, falls back to this collation name.
                return ("Latin1_General_CI_AI");
            }
        }

        public static string getUserID()
        {
            System.Data.Common.DbConnectionStringBuilder cs = new System.Data.Common.DbConnectionStringBuilder();
            cs.ConnectionString = CurrentAccess.ConnectString;
            object value;
            if (cs.TryGetValue("USER ID", out value))
                return value.ToString();
            else
                return "";
        }

        public static string getPassword()
        {
            System.Data.Common.DbConnectionStringBuilder cs = new System.Data.Common.DbConnectionStringBuilder();
            cs.ConnectionString = CurrentAccess.ConnectString;
            object value;
            if (cs.TryGetValue("PASSWORD", out value))
                return value.ToString();
            else
                return "";
        }

        /// <summary>
        /// Null parts become empty values, and the builder quotes any value that contains
        /// separators such as ;.
        /// </summary>
        public static string getConnectionString(string sDataBaseServer, string sDataBase, string sUsername, string sPassword)
        {
            System.Data.Common.DbConnectionStringBuilder cs = new System.Data.Common.DbConnectionStringBuilder();
            cs["Server"] = sDataBaseServer ?? "";
            cs["Database"] = sDataBase ?? "";
            cs["User ID"] = sUsername ?? "";
            cs["Password"] = sPassword ?? "";
            return cs.ConnectionString;
        }
        
        /// <summary>
        /// Returns true only when the target database has a jalrabexDataBaseVersion table with a
        /// column of that exact name. Any failure, such as being unable to connect, returns false.
        /// </summary>
        public static bool isOCAccountDataBase(string sDataBaseServer, string sDataBase, string sUsername, string sPassword)
        {
            try
            {
                DataTable table = JALRABEXUtility.getDataSet("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'jalrabexDataBaseVersion' AND COLUMN_NAME = 'NorsaVex.AC.V10'", getConnectionString(sDataBaseServer, sDataBase, sUsername, sPassword), false).Tables[0];
                if (table.Rows.Count == 0)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
