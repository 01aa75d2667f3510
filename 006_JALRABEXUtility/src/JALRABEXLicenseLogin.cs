/*
 * Tracks which user is logged in from which PC through the jalrabexCurrentLogin table, and lets a
 * user hold only one live session. A row counts as live when its dtLastLogin equals the login_time
 * of a session in sys.dm_exec_sessions. Login offers to KILL the user's live sessions from this PC
 * and refuses if any live session remains. It then stamps the row with this connection's own
 * login_time. Logout clears dtLastLogin so the row matches no session. The _Backup methods instead
 * keep an uncommitted transaction on sqlConnection and treat the held row lock as the login
 * marker.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.Utility
{
    public class JALRABEXLicenseLogin
    {
        /// <summary>
        /// Private connection used only by the row-lock helpers and getPCLoginCount_Backup. Login,
        /// Logout and the join-based counts use CurrentAccess.cnPublic instead.
        /// </summary>
        private SqlConnection  sqlConnection;
        /// <summary>
        /// Opened by RowLock and left pending so the row lock persists. RowUnlock or RowInsert
        /// commits it.
        /// </summary>
        private SqlTransaction sqlTransaction;
        /// <summary>
        /// Command timeout in seconds, applied to the write statements.
        /// </summary>
        private int _TimeOut = 10;
        /// <summary>
        /// A field initializer, so the connection string is read once, when the instance is
        /// created.
        /// </summary>
        private string ConnectString = CurrentAccess.ConnectString;


        public JALRABEXLicenseLogin()
        {
            // The connection is created but not opened here; RowLock opens it when needed.
            sqlConnection = new SqlConnection(ConnectString);
        }
        
        public bool Login()
        {
            string sSQL;
            SqlCommand sqlCmd;
            DataTable sqlDT;
            int iVal;
            string sLoginDate;

            try
            {
                //Delete Existing
                sSQL = "SELECT DISTINCT session_id FROM jalrabexCurrentLogin a INNER JOIN sys.dm_exec_sessions b On a.dtLastLogin = b.login_time WHERE iUser_id = @UserId AND sPCID = @PCID";
                // Finds live sessions for this user on this PC. A row left behind by a closed
                // session matches no login_time and so is not returned.
                sqlCmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
                sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
                sqlCmd.Parameters.AddWithValue("@PCID", JALRABEXLicenseClient.PCInfo.ComputerID());
                sqlDT = new DataTable();
                new SqlDataAdapter(sqlCmd).Fill(sqlDT);
                iVal = sqlDT.Rows.Count;

                // Any match means this PC already has a live session for the user. Declining the
                // prompt aborts the login.
                if (iVal != 0)
                {
                    if (JALRABEXMessageBox.MsgboxYesNo2("The current logon session is already existed. Do you wish to terminate the session?", "Existing Session"))
                    {
                        foreach (DataRow sqlDR in sqlDT.Rows)
                        {
                            // KILL takes no parameters, so the id is formatted as an integer and
                            // concatenated. Any failure, such as missing permission, goes to the
                            // catch below.
                            sqlCmd = new SqlCommand("KILL " + JALRABEXConvert.ToInt32(sqlDR["session_id"]).ToString(),CurrentAccess.cnPublic);
                            sqlCmd.ExecuteNonQuery();
                        }
                    }
                    else

                        return false;
                }

                //Check number of concurrent login
                sSQL = "SELECT COUNT(*) AS TotalLogin FROM jalrabexCurrentLogin a INNER JOIN sys.dm_exec_sessions b On a.dtLastLogin = b.login_time WHERE iUser_id = @UserId";
                sqlCmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
                sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
                iVal = JALRABEXConvert.ToInt32(sqlCmd.ExecuteScalar());
                // Any live session that still matches, for example one on another PC, blocks the
                // login: a count of 1 returns false.
                if (iVal > 0) return false;
                
                //Update the current record
                sLoginDate = JALRABEXConvert.ToDateTime(JALRABEX.BusinessLayer.VALNOLIAUtility.ExecuteScalar("SELECT login_time FROM sys.dm_exec_sessions WHERE session_id = @@SPID",CurrentAccess.cnPublic)).ToString("yyyy-MM-dd HH:mm:ss.fff");

                // sLoginDate holds this connection's own login_time (@@SPID) as text with
                // milliseconds. Storing it lets the join queries match this session exactly;
                // dropping the .fff part could stop the match.
                sSQL = "UPDATE jalrabexCurrentLogin SET dtLastLogin = @LoginDate";
                sSQL += Environment .NewLine + ", sPCID = @PCID";
                sSQL += Environment.NewLine + ", dtLastLogout = NULL";
                sSQL += Environment.NewLine + "WHERE iUser_id = @UserId";
                sqlCmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
                sqlCmd.Parameters.AddWithValue("@LoginDate", sLoginDate);
                sqlCmd.Parameters.AddWithValue("@PCID", JALRABEXLicenseClient.PCInfo.ComputerID());
                sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
                sqlCmd.CommandTimeout = _TimeOut;
                iVal = sqlCmd.ExecuteNonQuery();
                // A non-zero count means the user's row existed and was updated. Otherwise the row
                // is inserted below.
                if (iVal != 0) return true;
                sSQL = "INSERT INTO jalrabexCurrentLogin (iUser_id, sPCID, dtLastLogin)";
                sSQL += Environment.NewLine + "VALUES (@UserId, @PCID, @LoginDate)";
                sqlCmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
                sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
                sqlCmd.Parameters.AddWithValue("@PCID", JALRABEXLicenseClient.PCInfo.ComputerID());
                sqlCmd.Parameters.AddWithValue("@LoginDate", sLoginDate);
                sqlCmd.CommandTimeout = _TimeOut;
                sqlCmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Timeout errors fail silently; any other error is shown before the method returns
                // false.
                if (!ex.Message.ToUpper().StartsWith("TIMEOUT EXPIRED.")) JALRABEXMessageBox.Show(ex.Message);
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Lock-based login. A transaction left pending by an earlier call is first committed
        /// through RowUnlock. RowLock returning non-zero means the row exists and is now locked.
        /// Otherwise RowInsert adds the row and commits the first transaction, and a second RowLock
        /// locks the new row.
        /// </summary>
        public bool Login_Backup()
        {
            try
            {
                if (RowLocked()) RowUnlock();
                
                if (RowLock() != 0) return true;

                RowInsert();
                
                if (RowLock() != 0) return true;{

                return false;
                }
            }
            catch (Exception ex)
            {
                if (!ex.Message.ToUpper().StartsWith("TIMEOUT EXPIRED.")) JALRABEXMessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Clearing dtLastLogin makes the row match no live session, so the join-based counts stop
        /// including it. All errors are ignored.
        /// </summary>
        public void Logout()
        {
            try 
	        {	        
		        string sSQL = "UPDATE jalrabexCurrentLogin SET dtLastLogin = NULL"; 
                sSQL += Environment.NewLine + "WHERE iUser_id = @UserId"; 

                SqlCommand sqlCmd = new SqlCommand(sSQL,CurrentAccess.cnPublic);
                sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
                sqlCmd.CommandTimeout = _TimeOut; 
                sqlCmd.ExecuteNonQuery();
	        }
	        catch (Exception)
	        {
	        }
        }
        
        /// <summary>
        /// Releases the lock held by Login_Backup by stamping dtLastLogout and committing the
        /// pending transaction. Errors are ignored.
        /// </summary>
        public void Logout_Backup()
        {
            try
            {
                if (RowLocked()) RowUnlock();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Opens sqlConnection if needed and starts a new ReadCommitted transaction, replacing
        /// sqlTransaction. It updates the user's row without committing, so the row lock is held
        /// until a later commit. Returns the affected row count, which is 0 when the user has no
        /// row yet; the transaction stays open in that case too.
        /// </summary>
        private int  RowLock()
        {
            string sSQL = "UPDATE jalrabexCurrentLogin WITH (ROWLOCK)";
            sSQL += " SET dtLastLogin = GETDATE()";
            sSQL += " ,sPCID = @PCID";
            sSQL += " ,dtLastLogout = NULL";
            sSQL += " FROM jalrabexCurrentLogin";
            sSQL += " WHERE iUser_id = @UserId";
            if (sqlConnection.State == ConnectionState.Closed) sqlConnection.Open();
            sqlTransaction = sqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);
            SqlCommand sqlCmd = new SqlCommand(sSQL, sqlConnection, sqlTransaction);
            sqlCmd.Parameters.AddWithValue("@PCID", JALRABEXLicenseClient.PCInfo.ComputerID());
            sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
            sqlCmd.CommandTimeout = _TimeOut; 
            return sqlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs the pending transaction from RowLock. It stamps dtLastLogout, then commits, which
        /// releases the row lock.
        /// </summary>
        private void  RowUnlock()
        {
            string sSQL = "UPDATE jalrabexCurrentLogin WITH (ROWLOCK)";
            sSQL += " SET dtLastLogout = GETDATE()";
            sSQL += " FROM jalrabexCurrentLogin";
            sSQL += " WHERE iUser_id = @UserId";
            SqlCommand sqlCmd = new SqlCommand(sSQL, sqlConnection, sqlTransaction);
            sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
            sqlCmd.CommandTimeout = _TimeOut; 
            sqlCmd.ExecuteNonQuery();
            sqlTransaction.Commit();
        }

        /// <summary>
        /// Inserts inside the pending transaction and commits it, so the new row exists before
        /// Login_Backup locks it again.
        /// </summary>
        private void RowInsert()
        {
            string sSQL = "INSERT INTO jalrabexCurrentLogin (iUser_id, sPCID) VALUES (@UserId, @PCID)";
            SqlCommand sqlCmd = new SqlCommand(sSQL, sqlConnection, sqlTransaction);
            sqlCmd.Parameters.AddWithValue("@UserId", CurrentAccess.iUserId);
            sqlCmd.Parameters.AddWithValue("@PCID", JALRABEXLicenseClient.PCInfo.ComputerID());
            sqlCmd.CommandTimeout = _TimeOut; 
            sqlCmd.ExecuteNonQuery();
            sqlTransaction.Commit();
        }
        
        /// <summary>
        /// True while a RowLock transaction is still pending: after Commit,
        /// SqlTransaction.Connection becomes null, so a committed transaction gives false.
        /// </summary>
        private bool RowLocked()
        {
            if (sqlConnection.State != System.Data.ConnectionState.Closed & sqlTransaction != null && sqlTransaction.Connection != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counts live sessions whose SQL login name is the part of the user ID before '@'
        /// ("abc@srv" gives "abc") and whose login_time matches a jalrabexCurrentLogin row.
        /// </summary>
        public int getTotalLoginCount()
        {
            string sUserID = JALRABEXDataBaseConnection.getUserID().Split('@')[0];
            string sSQL = "SELECT COUNT(*) AS TotalLogin FROM jalrabexCurrentLogin a INNER JOIN (SELECT * FROM sys.dm_exec_sessions WHERE login_name = @LoginName ) b On a.dtLastLogin = b.login_time"; 
            SqlCommand sqlCmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            sqlCmd.Parameters.AddWithValue("@LoginName", sUserID);
            object iValue = sqlCmd.ExecuteScalar();
            return JALRABEXConvert.ToInt32(iValue);
        }

        /// <summary>
        /// Counts KEY locks in the current database on the table whose upper-cased name equals the
        /// literal in the filter.
        /// </summary>
        public int getTotalLoginCount_Backup()
        {
            string sSQL = "SELECT COUNT(*) AS TotalLogin FROM sys.dm_tran_locks L";
            sSQL += " JOIN sys.partitions P ON L.resource_associated_entity_id = p.hobt_id";
            sSQL += " WHERE resource_database_id = DB_ID()";
            sSQL += " AND UPPER(OBJECT_NAME(P.object_id)) = 'OCACCURRENTLOGIN'";
            sSQL += " AND resource_type = 'KEY'";
            SqlCommand sqlCmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            object iValue = sqlCmd.ExecuteScalar();
            return JALRABEXConvert.ToInt32(iValue);
        }
        /// <summary>
        /// Counts live sessions whose row carries this computer's ID, using the same login_time
        /// join as Login.
        /// </summary>
        public int getPCLoginCount()
        {
            string sSQL = "SELECT COUNT(*) AS TotalLogin FROM jalrabexCurrentLogin a INNER JOIN sys.dm_exec_sessions b On a.dtLastLogin = b.login_time WHERE sPCID = @PCID"; 
            SqlCommand sqlCmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            sqlCmd.Parameters.AddWithValue("@PCID", JALRABEXLicenseClient.PCInfo.ComputerID());
            return JALRABEXConvert.ToInt32(sqlCmd.ExecuteScalar());
        }
        
        /// <summary>
        /// Lock-based count for this PC. It gets this connection's session id, lists the KEY locks
        /// on the named table, and finds this session's host name through sp_who. It then counts
        /// the sessions from that host that hold at least one such lock. Each stage returns -1 on
        /// any error, including when sqlConnection has not been opened by RowLock.
        /// </summary>
        public int getPCLoginCount_Backup()
        {
            int iSessionID = 0;
            string sHostName = "";
            int iTotalLogin = 0;
            DataSet dtsLck = new DataSet();
            try
            {
                string sSQL = "SELECT @@SPID AS SessionId";
                SqlCommand sqlCmd = new SqlCommand(sSQL, sqlConnection, sqlTransaction);
                object iValue = sqlCmd.ExecuteScalar();
                iSessionID = JALRABEXConvert.ToInt32(iValue);
            }
            catch
            {
                return -1;
            }
            try
            {
                string sSQL = "SELECT request_session_id";
                sSQL += " FROM sys.dm_tran_locks L";
                sSQL += " JOIN sys.partitions P ON L.resource_associated_entity_id = p.hobt_id";
                sSQL += " WHERE resource_database_id = DB_ID()";
                sSQL += " AND UPPER(OBJECT_NAME(P.object_id)) = 'OCACCURRENTLOGIN'";
                sSQL += " AND resource_type = 'KEY'";
                SqlCommand sqlCmd = new SqlCommand(sSQL, sqlConnection, sqlTransaction);
                SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCmd);
                sqlDA.Fill(dtsLck);
            }
            catch 
            {
                return -1;
            }

            try
            {
                DataSet dtsWho = new DataSet();
                string sSQL = "sp_who";
                SqlCommand sqlCmd = new SqlCommand(sSQL, sqlConnection, sqlTransaction);
                SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCmd);
                sqlDA.Fill(dtsWho);
                foreach (DataRow dr in dtsWho.Tables[0].Rows)
                {
                    // This session's own sp_who row supplies the host name to compare against.
                    if (JALRABEXConvert.ToInt32(dr["spid"]) == iSessionID)
                    {
                        sHostName = dr["hostname"].ToString();
                        break;
                    }
                }
                foreach (DataRow dr in dtsWho.Tables[0].Rows)
                {
                    if (sHostName == dr["hostname"].ToString())
                    {
                        foreach (DataRow dr2 in dtsLck.Tables[0].Rows)
                        {
                            if (JALRABEXConvert.ToInt32(dr2["request_session_id"]) == JALRABEXConvert.ToInt32(dr["spid"]))
                            {
                                iTotalLogin += 1;
                                // Each session counts once, however many locks it holds.
                                break;
                            }
                        }
                    }
                }
            }
            catch 
            {
                return -1;
            }
            return iTotalLogin;
        }

        public DataSet getLoginUsers(bool isShowAllUsers)
        {
            string sSQL = "SELECT jalrabexUser.sUserId, sPCID, CONVERT(NVARCHAR, dtLastLogin, 21) AS dtLastLogin, CONVERT(NVARCHAR, dtLastLogout, 21) AS dtLastLogout FROM jalrabexUser INNER JOIN jalrabexCurrentLogin WITH (NOLOCK) ON jalrabexUser.iUser_id = jalrabexCurrentLogin.iUser_id";
            // Without isShowAllUsers, only rows with no dtLastLogout are listed. NOLOCK reads the
            // table without waiting for row locks held by the lock-based login.
            if (!isShowAllUsers)
                sSQL += " WHERE dtLastLogout IS NULL";
            return JALRABEXUtility.getDataSet(sSQL, false);
        }
     }
}
