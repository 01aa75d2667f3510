using System.Data;

namespace JALRABEX.Utility
{
    /// <summary>
    /// A hosted (Azure SQL) company has no separate audit database: its audit tables sit in the
    /// company database under the user's table prefix, and are reached over the main connection.
    /// </summary>
    public static class JALRABEXAzure
    {
        /// <summary>
        /// Azure SQL Database reports engine edition 5.
        /// </summary>
        public static bool isAzureDB()
        {
            try
            {
                DataTable dt = JALRABEXUtility.getDataSet("SELECT SERVERPROPERTY('EngineEdition')", false).Tables[0];
                return JALRABEXConvert.ToInt32(dt.Rows[0][0]) == 5;
            }
            catch
            {
                return false;
            }
        }

        public static DataTable getAuditDataTable(string sSql)
        {
            return JALRABEXUtility.getDataSet(sSql, false).Tables[0];
        }

        public static void ExecuteAuditNonQuery(string sSql)
        {
            JALRABEXUtility.executeSqlQuery(sSql);
        }
    }
}
