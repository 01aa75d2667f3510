/*
 * Lists SQL Server instances and databases, and checks whether a database holds one particular
 * marker column. Server discovery goes through SMO. Each database query opens its own
 * SqlConnection from the given connection string and releases it through using blocks.
 */
using Microsoft.SqlServer.Management.Smo;
using System.Data.SqlClient;
using System.Data;

namespace TorreDex
{
    public class NorsaVexServer
    {
        public static string [] EnumAvailableSqlServers(bool localonly)
        {
            // Each row's Name column holds one instance name, and localonly limits the search to
            // this machine.
            DataTable dt = SmoApplication.EnumAvailableSqlServers(localonly);
            string [] servers = new string[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++) servers[i] = dt.Rows[i]["Name"].ToString();

            return servers;
        }

        public static string[] EnumAvailableSqlDatabases(string connectionstring)
        {
            // System databases are included, since sys.databases is not filtered here.
            string sql = "SELECT name FROM sys.databases";
            DataTable table = new DataTable();

            using (SqlConnection cnt = new SqlConnection(connectionstring))
            {
                using (SqlCommand cmd = new SqlCommand(sql, cnt))
                {
                    cmd.CommandTimeout = 120;
                    using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                    {
                        // Fill opens and closes the connection itself, so no explicit Open is
                        // needed.
                        adp.Fill(table);
                    }
                }
            }

            string[] server = new string[table.Rows.Count];

            for (int i = 0; i < table.Rows.Count; i++) server[i] = table.Rows[i]["name"].ToString();

            return server;
        }

        public static bool isACDatabase(string connectionstring)
        {
            try
            {
                // Returns true when INFORMATION_SCHEMA lists a column with exactly this table and
                // column name in the database the connection string points to. A connection or
                // query failure also returns false, so false does not prove the column is absent.
                string sql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'jalrabexDataBaseVersion' AND COLUMN_NAME = 'NorsaVex.AC.V10'";
                DataTable table = new DataTable();

                using (SqlConnection cnt = new SqlConnection(connectionstring))
                {
                    using (SqlCommand cmd = new SqlCommand(sql, cnt))
                    {
                        // 120 seconds, four times the SqlCommand default of 30.
                        cmd.CommandTimeout = 120;
                        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                        {
                            adp.Fill(table);
                        }
                    }
                }
                
                return (table.Rows.Count == 0) ? false : true;
            }
            catch
            {
                return false;
            }
        }
    }
}
