/*
 * Runs the lock UPDATE on a thread-pool worker while the calling thread polls two shared static
 * flags, and shows a modal form if the worker is slow. The connection and transaction live in
 * CurrentAccess.DataBaseToken, so the worker, the caller and releaseDataBaseToken all act on the
 * same pair. getDataBaseToken either returns holding the lock or throws. releaseDataBaseToken ends
 * the hold.
 */
using System;
using System.Threading;
using System.Data.SqlClient;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Serialises critical operations across clients by holding an open transaction with a row lock
    /// on row 1 of jalrabexToken. Another client's update of that row blocks until the first
    /// commits or rolls back.
    /// </summary>
    public class JALRABEXDataBaseToken
    {
        /// <summary>
        /// Seconds the lock UPDATE may wait on another client's lock before SqlCommand throws and
        /// the catch releases the connection.
        /// </summary>
        public static int  _TimeOut = 120;

        /// <summary>
        /// Set only by the worker after the UPDATE touched a row. While it is true, RowUnlock skips
        /// the explicit rollback and only closes the connection.
        /// </summary>
        static bool isLocked = false;
        public static bool isRunning = false;

        public static void getDataBaseToken()
        {
            RowUnlock();
            isLocked = false;
            isRunning = true;

            ThreadPool.QueueUserWorkItem(LongRunningProcess);

            int iCount = 0;
            // Polls for at most 10 × 100 ms, about one second, before the form is shown.
            while (isRunning && iCount < 10)
            {
                Thread.Sleep(100);
                iCount++;
            }
            if (isRunning)
            {
                frmDataBaseToken f = new frmDataBaseToken();
                f.ShowDialog();
            }
            // Reached once the worker has finished, or after the form closes.
            if (isLocked) return;

            Exception e = new Exception("Server busy! Please try again!");
            throw e;
        }

        public static void releaseDataBaseToken()
        {
            RowUnlock();
        }
        
        static void LongRunningProcess(object input)
        {
            // ExecuteNonQuery returns the rows updated: 1 when row TokenId 1 exists, 0 when it is
            // missing or the catch ran.
            if (RowLock() != 0) isLocked = true;
            isRunning = false;
           
        }
        static int RowLock()
        {
            string sql = "UPDATE jalrabexToken WITH (ROWLOCK) " +
                "SET TokenDate = GETDATE() " +
                "FROM jalrabexToken " +
                "WHERE TokenId = 1";

            try
            {
                CurrentAccess.DataBaseToken.sqlConnection = new SqlConnection(CurrentAccess.ConnectString);
                CurrentAccess.DataBaseToken.sqlConnection.Open();
                CurrentAccess.DataBaseToken.sqlTransaction = CurrentAccess.DataBaseToken.sqlConnection.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                SqlCommand sqlComm = new SqlCommand(sql, CurrentAccess.DataBaseToken.sqlConnection, CurrentAccess.DataBaseToken.sqlTransaction);
                sqlComm.CommandTimeout = _TimeOut;
                return sqlComm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // isLocked is still false here, so RowUnlock rolls back and closes the connection.
                RowUnlock();
            }
            return 0;
        }

        static void RowUnlock()
        {
            if (CurrentAccess.DataBaseToken.sqlConnection != null && CurrentAccess.DataBaseToken.sqlConnection.State != System.Data.ConnectionState.Closed && CurrentAccess.DataBaseToken.sqlTransaction != null && CurrentAccess.DataBaseToken.sqlTransaction.Connection != null && !isLocked)
            {
                CurrentAccess.DataBaseToken.sqlTransaction.Rollback();
                CurrentAccess.DataBaseToken.sqlTransaction.Dispose();
                CurrentAccess.DataBaseToken.sqlTransaction = null;
            }
            if (CurrentAccess.DataBaseToken.sqlConnection != null && CurrentAccess.DataBaseToken.sqlConnection.State != System.Data.ConnectionState.Closed)
            {
                CurrentAccess.DataBaseToken.sqlConnection.Close();
                CurrentAccess.DataBaseToken.sqlConnection.Dispose();
                CurrentAccess.DataBaseToken.sqlConnection = null;

            }
            
        }


    }



    /// <summary>
    /// Holder for the connection and transaction that stay open while the token is held.
    /// </summary>
    public class DataBaseToken
    {
        public SqlConnection sqlConnection;
        public SqlTransaction sqlTransaction;
    }
}
