/*
 * Collects data objects and raw SQL strings and runs them all inside one SqlTransaction on a
 * shared connection. Add hands each data object the current Connection, so the connection must be
 * set, and open for BeginTransaction, before objects are added and executed. Execute runs the
 * objects' generated statements in add order, then the raw strings, and commits only after every
 * command succeeds; any failure rolls back and rethrows with the failing SQL appended.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer {
    public class VALNOLIATransaction {
        #region Members

        private  List<ISCDDC> DCs = new List<ISCDDC>();
        private List<string> SQLs = new List<string>();
        private SqlConnection m_Connection;
        private bool m_isCompactDatabase;
        /// <summary>
        /// Command timeout in seconds for each command in Execute; both constructors overwrite this
        /// default.
        /// </summary>
        private int iTimeout = 180;
        
        #endregion Members

        #region Constructor
        public VALNOLIATransaction(int timeout) {
            this.iTimeout = timeout;
        }
        public VALNOLIATransaction(SqlConnection cn, int timeout) {
            this.Connection = cn;
            this.iTimeout = timeout;
        }


        #endregion Constructor

        #region Properties

        public SqlConnection Connection {
            get { return m_Connection; }
            set { m_Connection = value; }
        }
        
        public int Count {
            get {
                return this.DCs.Count;
            }
        }

        public bool isCompactDatabase {
            get { return this.m_isCompactDatabase; }
        }

        #endregion Properties

        #region Methods

        public void Add(ISCDDC DC) {
            // The connection is copied at add time, so setting Connection later does not reach
            // objects already added.
            DC.Connection = this.Connection;
            DCs.Add((ISCDDC)DC);
         }
        public void Add(string SQL) {
            this.SQLs.Add(SQL);
        }

        public void Execute() {
            if (this.isCompactDatabase) {
            }
            else {
                SqlTransaction tr;
                // Tracks the statement being run so the catch block can report it; if getCmd
                // throws, it still holds the previous statement.
                string strCMDBuild = "";
                tr = this.Connection.BeginTransaction();

                try {
                    for(int iCount = 0; iCount < DCs.Count; iCount ++) {
                        strCMDBuild = getCmd((ISCDDC)DCs[iCount], tr);
                        SqlCommand cmdSql = new SqlCommand(strCMDBuild, this.Connection, tr);
                        cmdSql.CommandTimeout = this.iTimeout;
                        cmdSql.ExecuteNonQuery();
                    } //for each record

                    foreach (string sqlStatement in this.SQLs) {
                        strCMDBuild = sqlStatement;
                        SqlCommand cmdSql = new SqlCommand(strCMDBuild, this.Connection, tr);
                        cmdSql.CommandTimeout = this.iTimeout;
                        cmdSql.ExecuteNonQuery();
                    } // foreach sql stmts
                    tr.Commit();
                }
                catch(Exception e) {
                    tr.Rollback();
                    // The original exception stays as InnerException, and the message becomes the
                    // error text, two newlines, then the SQL.
                    throw new Exception(e.Message + "\n\n" + strCMDBuild, e);
                }
            }
        }

        /// <summary>
        /// Index follows add order; List throws ArgumentOutOfRangeException outside 0 to Count - 1.
        /// </summary>
        public ISCDDC get_Item(int iCount) {
            return (ISCDDC)DCs[iCount];
        }

        /// <summary>
        /// Each ZeroRecsOK variant builds the same SQL as its plain counterpart; only the insert
        /// builder receives the transaction, and any other type yields an empty string.
        /// </summary>
        private string getCmd(ISCDDC DC, SqlTransaction tr) {
            if(DC.TransType == VALNOLIATransTypeEnum.Insert)
                return DC.InsertSQL(tr);
            else if(DC.TransType == VALNOLIATransTypeEnum.InsertZeroRecsOK)
                return DC.InsertSQL(tr);
            else if(DC.TransType == VALNOLIATransTypeEnum.Update)
                return DC.UpdateSQL();
            else if(DC.TransType == VALNOLIATransTypeEnum.UpdateZeroRecsOK)
                return DC.UpdateSQL();
            else if(DC.TransType == VALNOLIATransTypeEnum.Delete)
                return DC.DeleteSQL();
            else if(DC.TransType == VALNOLIATransTypeEnum.DeleteZeroRecsOK)
                return DC.DeleteSQL();
            else return "";
        }

        #endregion Methods
    }
}
