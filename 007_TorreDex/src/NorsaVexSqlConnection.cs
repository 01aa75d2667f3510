/*
 * Wraps one SqlConnection that is opened in the constructor and reused for every query until
 * Dispose is called. Each helper builds a new command on that connection with the stored timeout,
 * so changing CommandTimeout affects only later calls.
 */
using System.Data.SqlClient;
using System.Data;

namespace TorreDex
{
    public class NorsaVexSqlConnection
    {
        public int CommandTimeout { get { return iCommandTimeout; } set { iCommandTimeout = value; } }
        int iCommandTimeout = 30;

        SqlConnection cnt;

        public NorsaVexSqlConnection(string connectionstring)
        {
            cnt = new SqlConnection(connectionstring);
            // Opening here makes a bad connection string or an unreachable server throw from the
            // constructor.
            cnt.Open();
        }

        public NorsaVexSqlConnection(string connectionstring, int commandtimeout)
        {
            cnt = new SqlConnection(connectionstring);
            cnt.Open();
            iCommandTimeout = commandtimeout;
        }

        public DataTable getDataTable(string sql)
        {
            DataTable dt = new DataTable();

            // The adapter reuses the already open connection and leaves it open after Fill.
            using (var adp = new SqlDataAdapter(sql, cnt))
            {
                adp.SelectCommand.CommandTimeout = iCommandTimeout;
                adp.Fill(dt);
            }

            return dt;
        }

        public int ExecuteNonQuery(string sql)
        {
            using (var cmd = new SqlCommand(sql, cnt))
            {
                cmd.CommandTimeout = iCommandTimeout;
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string sql)
        {
            using (var cmd = new SqlCommand(sql, cnt))
            {
                cmd.CommandTimeout = iCommandTimeout;
                // Returns the first column of the first row, or null when no rows come back.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The class does not declare IDisposable, so callers must call this explicitly to close
        /// the connection.
        /// </summary>
        public void Dispose()
        {
            if (cnt.State == System.Data.ConnectionState.Open) cnt.Close();
            cnt.Dispose();
        }
    }
}
