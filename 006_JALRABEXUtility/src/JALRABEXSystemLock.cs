/*
 * Holds one row of the jalrabexSystemLock table locked through an open, uncommitted transaction,
 * so only one session at a time can hold the system lock. getSystemLock drops any earlier hold,
 * then updates row 1 inside a new ReadCommitted transaction. That update's exclusive row lock
 * lasts until RowUnlock rolls the transaction back. The connection and transaction live in
 * CurrentAccess.SystemLockToken, which all three methods share, and releaseSystemLock frees the
 * row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.Utility
{
    public class JALRABEXSystemLock
    {
        public static int _TimeOut = 120;
        private static bool isLocked = false;
        public static bool isRunning = false;
        
        public static void getSystemLock()
        {
            // Drops this process's own earlier hold first; otherwise the new update would wait on
            // the row lock still held by the previous connection.
            RowUnlock();
            isLocked = false;

            // Zero rows means either a timeout or no row with id 1, and both are refused.
            if (RowLock() != 0)
                isLocked = true;

            if (!isLocked)
            {
                Exception ex = new Exception("Unable to login because currently a user is running an isolated process. You must wait for the process to complete before you can login.");
                throw ex;
            }
        }

        public static void releaseSystemLock()
        {
            RowUnlock();
        }

        private static int RowLock()
        {
            string sqlcmd;
            SqlCommand sqlCommand;
            int cnt;

            try
            {
                // While another session's transaction holds this row, the update waits up to the
                // command timeout and then fails.
                sqlcmd = "UPDATE jalrabexSystemLock WITH (ROWLOCK) SET dtLockDate = GETDATE() FROM jalrabexSystemLock WHERE iLockId = 1";

                CurrentAccess.SystemLockToken.sqlConnection = new SqlConnection(CurrentAccess.ConnectString);
                CurrentAccess.SystemLockToken.sqlConnection.Open();
                CurrentAccess.SystemLockToken.sqlTransaction = CurrentAccess.SystemLockToken.sqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);

                sqlCommand = new SqlCommand(sqlcmd, CurrentAccess.SystemLockToken.sqlConnection, CurrentAccess.SystemLockToken.sqlTransaction);
                sqlCommand.CommandTimeout = CurrentAccess.iCommandTimeout;
                cnt = sqlCommand.ExecuteNonQuery();

                return cnt;
            }
            catch (Exception ex)
            {
                // A timeout means the lock is held elsewhere, so it is reported as zero rows; any
                // other error propagates.
                if (ex.Message.Substring(0, 16).ToUpper() == "TIMEOUT EXPIRED.")
                {
                    return 0;
                }
                else
                {
                    throw ex;
                }
            }
        }

        private static void RowUnlock()
        {
            // A transaction whose Connection is null has already ended and needs no rollback.
            if (CurrentAccess.SystemLockToken.sqlConnection != null && CurrentAccess.SystemLockToken.sqlConnection.State != ConnectionState.Closed &&
                CurrentAccess.SystemLockToken.sqlTransaction != null && CurrentAccess.SystemLockToken.sqlTransaction.Connection != null)
            {
                // Rolling back undoes the timestamp update and frees the row; errors are ignored
                // so that the connection is still closed below.
                try { CurrentAccess.SystemLockToken.sqlTransaction.Rollback(); }
                catch { }

                CurrentAccess.SystemLockToken.sqlTransaction.Dispose();
                CurrentAccess.SystemLockToken.sqlTransaction = null;
            }

            if (CurrentAccess.SystemLockToken.sqlConnection != null && CurrentAccess.SystemLockToken.sqlConnection.State != ConnectionState.Closed)
            {
                CurrentAccess.SystemLockToken.sqlConnection.Close();
                CurrentAccess.SystemLockToken.sqlConnection.Dispose();
                // Clearing the shared field makes a later call a no-op until RowLock opens a new
                // connection.
                CurrentAccess.SystemLockToken.sqlConnection = null;
            }
        }
    }
}
