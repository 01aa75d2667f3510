/*
 * Static helpers that run SQL text on a SqlConnection. Every execution path first calls
 * checkConnection, which sends a SELECT 1 probe, reopens a closed connection and, when iUserId is
 * set, calls Login to record the new session's login_time in jalrabexCurrentLogin.
 * getDataSetBuffer reads through ISCDSQLBuffer, a process-wide list of recent results keyed by the
 * exact SQL string, whose entries expire after five seconds. The static fields iUserId, sPCID and
 * iTimeout are shared by all calls, so they should be set before the first query.
 */
using System.Resources;
using System.Threading;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Security.Policy;

namespace JALRABEX.BusinessLayer
{
    public class VALNOLIAUtility
    {
        /// <summary>
        /// Zero or less turns off the Login call on reconnect; any positive value is written into
        /// every Login statement.
        /// </summary>
        public static int iUserId = 0;
        public static string sPCID = "";
        /// <summary>
        /// Applied as CommandTimeout to each query command but not to the SELECT 1 probes; in
        /// SqlCommand, 0 means wait with no limit.
        /// </summary>
        public static int iTimeout = 0;

        /// <summary>
        /// Example: "Data Source=C:\db\x.sdf" has no DATABASE and contains ":\", so it returns
        /// true; "Server=.;Database=X" returns false. Only the DATABASE test ignores case.
        /// </summary>
        public static bool isCompactDatabase(string sConnectionString)
        {
            if (sConnectionString.ToUpper().Contains("DATABASE") == false && sConnectionString.Contains(@":\"))
                return true;
            return false;
        }

        public static Boolean CreateCompactDatabase(string sConnectionString)
        {
            return true;

        }

        #region Convert And Execution

        /// <summary>
        /// A second identical SQL string within five seconds gets back the same DataSet object, so
        /// changes one caller makes to it are seen by the next.
        /// </summary>
        public static DataSet getDataSetBuffer(string sSql, SqlConnection cn)
        {
            checkConnection(cn);
            DataSet ds = ISCDSQLBuffer.getFromSQLBuffer(sSql);
            if (ds != null) return ds;
            ds = getDataSet(sSql, cn);
            ISCDSQLBuffer.addToSQLBuffer(sSql, ds);
            return ds;

        }

        public static DataSet getDataSet(string sSql, SqlConnection cn)
        {
            checkConnection(cn);
            DataSet ds = new DataSet();
            using (SqlCommand com = new SqlCommand(sSql, cn))
            {
                com.CommandTimeout = iTimeout;
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    // Retries with no upper bound, pausing two seconds each time, for as long as
                    // Fill fails with the open-DataReader message.
                    bool isRetry = true;
                    while (isRetry)
                    {
                        try
                        {
                            da.Fill(ds);
                            isRetry = false;
                        }
                        catch (Exception e)
                        {
                            if (e.Message.Contains("There is already an open DataReader"))
                            {
                                isRetry = true;
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                            {
                                // The new exception keeps the message and the inner exception of
                                // the caught one, not the caught exception itself.
                                throw new Exception(e.Message, e.InnerException);
                            }
                        }
                    }
                }
            }
            return ds;
        }

        public static DataTable getDataTable(string sSql, SqlConnection cn)
        {
            checkConnection(cn);
            DataTable dt = new DataTable();
            using (SqlCommand com = new SqlCommand(sSql, cn))
            {
                com.CommandTimeout = iTimeout;
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    bool isRetry = true;
                    while (isRetry)
                    {
                        try
                        {
                            da.Fill(dt);
                            isRetry = false;
                        }
                        catch (Exception e)
                        {
                            if (e.Message.Contains("There is already an open DataReader"))
                            {
                                isRetry = true;
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                            {
                                throw new Exception(e.Message, e.InnerException);
                            }
                        }
                    }
                }
            }
            return dt;
        }

        public static void executeSqlQuery(string sSql, SqlConnection cn)
        {
            checkConnection(cn);
            using (SqlCommand cmd = new SqlCommand(sSql, cn))
            {
                cmd.CommandTimeout = iTimeout;
                cmd.ExecuteNonQuery();
            }
        }

        public static void executeSqlQuery(string sSql, SqlConnection cn, SqlParameter[] parameters)
        {
            checkConnection(cn);
            using (SqlCommand cmd = new SqlCommand(sSql, cn))
            {
                // Reading Length throws NullReferenceException for a null array; an empty array
                // runs the command with no parameters.
                if (parameters.Length != 0)
                     cmd.Parameters.AddRange(parameters);
                cmd.CommandTimeout = iTimeout;
                cmd.ExecuteNonQuery();
            }
        }

        public static int ExecuteNonQuery(string sSql, SqlConnection cn)
        {
            int iResult = 0;
            if (isCompactDatabase(cn.ConnectionString))
            {
            }
            else
            {
                checkConnection(cn);
                using (SqlCommand cmd = new SqlCommand(sSql, cn))
                {
                    cmd.CommandTimeout = iTimeout;
                    try
                    {
                        iResult = cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                    }
                }
            }
            return iResult;
        }

        public static object ExecuteScalar(string sSql, SqlConnection cn)
        {
            object result = null;
            if (isCompactDatabase(cn.ConnectionString))
            {
            }
            else
            {
                checkConnection(cn);

                SqlCommand cmd = new SqlCommand(sSql, cn);
                cmd.CommandTimeout = iTimeout;
                try
                {
                    result = cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                }
            }
            return result;
        }

        public static object ExecuteScalar(string sSql, IDbTransaction tr)
        {
            // Returns null without touching the database when there is no transaction or it has no
            // connection.
            if (tr == null || tr.Connection == null) return null;

            object result = null;
            // The casts throw InvalidCastException when the transaction or connection is not a
            // SqlClient one.
            checkConnection((SqlConnection)tr.Connection, (SqlTransaction)tr);
            SqlCommand cmd = new SqlCommand(sSql, (SqlConnection)tr.Connection, (SqlTransaction)tr);
            cmd.CommandTimeout = iTimeout;
            try
            {
                result = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// If the connection starts closed, the probe throws, the catch does nothing, and the
        /// connection is then opened. A Broken connection is closed in the catch and reopened by
        /// the same step.
        /// </summary>
        public static void checkConnection(SqlConnection cn)
        {
            string sSql = "SELECT 1";
            try
            {
                SqlCommand cmd = new SqlCommand(sSql, cn);
                object result = cmd.ExecuteScalar();
            }
            catch
            {
                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Close();
            }
            // A new or reopened physical session calls Login, so the stored login_time follows the
            // session now in use.
            if (cn.State == System.Data.ConnectionState.Closed)
            {
                cn.Open();
                if (iUserId > 0)
                {
                    Login(cn);
                }
            }
        }

        /// <summary>
        /// Unlike the public overload, any probe failure closes the connection, even one whose
        /// state is still Open.
        /// </summary>
        private static void checkConnection(SqlConnection cn, SqlTransaction tr)
        {
            string sSql = "SELECT 1";
            try
            {
                SqlCommand cmd = new SqlCommand(sSql, cn, tr);
                object result = cmd.ExecuteScalar();
            }
            catch
            {
                cn.Close();
            }
            if (cn.State == System.Data.ConnectionState.Closed)
            {
                cn.Open();
                if (iUserId > 0)
                {
                    Login(cn);
                }
            }
        }

        /// <summary>
        /// Login JALRABEX PMS with record login_time base on database server.
        /// </summary>
        /// <param name="cn"></param>
        public static void Login(SqlConnection cn)
        {
            // Counts stored logins for this user whose dtLastLogin still equals the login_time of
            // a session that exists on the server.
            string sSql = "SELECT COUNT(*) AS TotalLogin FROM jalrabexCurrentLogin a INNER JOIN sys.dm_exec_sessions b On a.dtLastLogin = b.login_time WHERE iUser_id = " + iUserId;
            SqlCommand cmd = new SqlCommand(sSql, cn);
            cmd.CommandTimeout = iTimeout;
            var iResult = Convert.ToInt32(cmd.ExecuteScalar());
            // A match means the recorded session is still live, so a second login for the same
            // user is refused.
            if (iResult > 0)
                throw new Exception("Connection Timeout from app.");
            else
            {
                // This goes through ExecuteScalar and so checkConnection again; the connection is
                // already open, so the probe succeeds and Login is not entered again. Formatting
                // to milliseconds keeps the stored value comparable with login_time in the query
                // above.
                string dt = Convert.ToDateTime(ExecuteScalar("SELECT login_time FROM sys.dm_exec_sessions WHERE session_id = @@SPID", cn)).ToString("yyyy-MM-dd HH:mm:ss.fff");
                sSql = "UPDATE jalrabexCurrentLogin SET dtLastLogin = '" + dt + "'";
                sSql += Environment.NewLine + ", sPCID = @sPCID";
                sSql += Environment.NewLine + ", dtLastLogout = NULL" ;
                // Only the row for iUserId is updated; dtLastLogout is cleared to mark the login
                // as current.
                sSql += Environment.NewLine + "WHERE iUser_id = " + iUserId;
                cmd = new SqlCommand(sSql, cn);
                cmd.CommandTimeout = iTimeout;
                cmd.Parameters.AddWithValue("@sPCID", (object)sPCID ?? DBNull.Value);
                var iResult2 = cmd.ExecuteNonQuery();
                // No row was updated, meaning this user has no login row yet, so one is inserted
                // with the same time and PC id.
                if (iResult2 == 0)
                {
                    sSql = "INSERT INTO jalrabexCurrentLogin (iUser_id, sPCID, dtLastLogin)";
                    sSql += Environment.NewLine + "VALUES (" + iUserId + ", @sPCID, '" + dt + "')";
                    cmd = new SqlCommand(sSql, cn);
                    cmd.CommandTimeout = iTimeout;
                    cmd.Parameters.AddWithValue("@sPCID", (object)sPCID ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }   
        }

        #endregion
    }

    /// <summary>
    /// Holds recent query results in a static list shared by every caller in the process, so
    /// entries live for the life of the application domain.
    /// </summary>
    public class ISCDSQLBuffer
    {
        /// <summary>
        /// Lifetime of a buffered result. Example: an entry added at t=0 is returned at t=4 s and
        /// removed at any lookup after t=5 s.
        /// </summary>
        private static int iTimeOut = 5; // seconds
        private class SQLBufferItem
        {
            public string sSQLCommand;
            public DataSet dsResult;
            public DateTime dtExecution;
        }
        
        private static List<SQLBufferItem> SQLBufferList = new List<SQLBufferItem>();

        /// <summary>
        /// Walks the list in insertion order, removing expired entries as it goes (the index does
        /// not advance after a removal). It returns the first live entry whose SQL text matches
        /// exactly and case-sensitively. Entries after a match are not checked for expiry on that
        /// call.
        /// </summary>
        public static DataSet getFromSQLBuffer(string sSQLCommand)
        {
            int i = 0;
            while (i < SQLBufferList.Count)
            {
                if (DateTime.Now.Subtract(SQLBufferList[i].dtExecution).TotalSeconds > iTimeOut)
                {
                    SQLBufferList.RemoveAt(i);
                }
                else
                {
                    if (SQLBufferList[i].sSQLCommand == sSQLCommand)
                    {
                        return SQLBufferList[i].dsResult;
                    }
                    i++;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends without looking for an existing entry with the same SQL. getDataSetBuffer only
        /// adds after a lookup miss, so a fresh duplicate is not added on that path.
        /// </summary>
        public static void addToSQLBuffer(string sSQLCommand, DataSet dsResult)
        {
            SQLBufferItem justAdded = new SQLBufferItem();
            justAdded.sSQLCommand = sSQLCommand;
            justAdded.dsResult = dsResult;
            justAdded.dtExecution = DateTime.Now;
            SQLBufferList.Add(justAdded);
        }

    }
}
