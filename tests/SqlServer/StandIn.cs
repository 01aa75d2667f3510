using System.Data.SqlClient;

namespace JALRABEX.Tests.SqlServer
{
    /// <summary>
    /// Test helper: databases on the SQL Server stand-in (stubs/SqlServer, PostgreSQL behind a TDS
    /// listener), which scripts/build-and-test.sh starts before the tests. The jobs' tests that reach
    /// SQL Server open their connections with these connect strings.
    /// </summary>
    public static class StandIn
    {
        /// <summary>A connect string with the keys the code reads: Server, Database, User ID, Password.</summary>
        public static string ConnectString(string db)
        {
            return "Server=127.0.0.1,14330;Database=" + db + ";User ID=sa;Password=stand-in";
        }

        /// <summary>Creates the database empty, dropping one left by an earlier run, and returns its connect string.</summary>
        public static string NewDatabase(string db)
        {
            SqlConnection.ClearAllPools();
            using (var cn = new SqlConnection(ConnectString("master")))
            {
                cn.Open();
                string name = "[" + db.Replace("]", "]]") + "]";
                var cmd = new SqlCommand("IF DB_ID(@db) IS NOT NULL DROP DATABASE " + name + " CREATE DATABASE " + name, cn);
                cmd.Parameters.AddWithValue("@db", db);
                cmd.ExecuteNonQuery();
            }
            return ConnectString(db);
        }
    }
}
