/*
 * Maps rows of the jalrabexPCDtl_Log table onto one object with a property per column, and builds
 * the SELECT, INSERT, UPDATE and DELETE text for that table by string concatenation. Callers pick
 * a row set by setting SelectFilter, WhereFilter and OrderByFilter, then either call Open and loop
 * on Read, or call LoadByPK for one row. Each Read copies the current dataset row into the backing
 * fields through FillProperties. The same WhereFilter drives SelectSQL, UpdateSQL and DeleteSQL,
 * and the by-key methods set it to PrimaryKey and leave it there. New keys come from
 * MAX(iPCDtl_id) + 1, and a record can also be written to XML and rebuilt from it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Business layer object
    /// Table Name: jalrabexPCDtl_Log
    /// </summary>
    public class PCDtl_LogDC : ISCDDC
    {
        /// <summary>
        /// All (0) is also the value of an unset field and produces SELECT * plus the where and
        /// order-by text; ISCDSelectCustom makes SelectSQL return VALNOLIASelectCustom as the whole
        /// statement.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            ISCDSelectCustom = 255
        }

        /// <summary>
        /// Chooses the clause built by WhereFilterGet: iPC_id and
        /// FK_jalrabexPCDtl_Log_jalrabexPC_Log both filter on iPC_id, while PK_jalrabexPCDtl_Log
        /// and PrimaryKey both filter on iPCDtl_id. None, the default, adds no clause at all, so
        /// SELECT, UPDATE and DELETE then reach every row.
        /// </summary>
        public enum WhereFilters
        {
            None = 0,
            iPC_id = 1,
            FK_jalrabexPCDtl_Log_jalrabexPC_Log = 2,
            PK_jalrabexPCDtl_Log = 3,
            ISCDWhereCustom = 255,
            /// <summary>
            /// Set by LoadByPK, UpdateByPK and DeleteByPK, and left in place after they return.
            /// </summary>
            PrimaryKey = 256
        }

        /// <summary>
        /// Only iPC_id has a fixed ORDER BY; ISCDOrderByCustom appends VALNOLIAOrderByCustom after
        /// the ORDER BY keyword.
        /// </summary>
        public enum OrderByFilters
        {
            None = 0,
            iPC_id = 1,
            ISCDOrderByCustom = 255
        }

        /// <summary>
        /// All three filters start at their 0 member (All, None, None) until set, so a fresh object
        /// selects every row with no ordering.
        /// </summary>
        private SelectFilters m_SelectFilter  ;
        private WhereFilters m_WhereFilter    ;
        private OrderByFilters m_OrderByFilter  ;

        /// <summary>
        /// Backing fields for the table's columns; FillProperties writes them straight from the
        /// dataset, bypassing the setters below.
        /// </summary>
        private int m_iPCDtl_id               ;
        private int m_iPC_id                  ;
        /// <summary>
        /// Date columns are held as strings; FieldToDateTime fills them and DateTimeToSQLCMDValue
        /// turns them back into SQL values.
        /// </summary>
        private string m_dtPCDtlDate              ;
        private decimal m_nPCDtlTAmt              ;
        private decimal m_nPCDtlTGst              ;
        private decimal m_nPCDtlTTotal            ;
        private decimal m_nPCDtlAAmt              ;
        private decimal m_nPCDtlAGst              ;
        private decimal m_nPCDtlATotal            ;
        private decimal m_nPCDtlLAmt              ;
        private decimal m_nPCDtlLGst              ;
        private decimal m_nPCDtlLTotal            ;
        /// <summary>
        /// The audit strings and date strings start as null, whereas the ten string fields below
        /// start as empty strings.
        /// </summary>
        private string m_sInsert_id               ;
        private string m_dtInsert_dt              ;
        private string m_sLastUpdate_id           ;
        private string m_dtLastUpdate_dt          ;
        /// <summary>
        /// Set to 1 by InsertSQL and raised by one on every UpdateSQL call.
        /// </summary>
        private Int16 m_iConcurrency_id          ;

        /// <summary>
        /// When true, InsertSQL overwrites m_iPCDtl_id with the computed next key; set it to false
        /// to insert with a key assigned beforehand through iPCDtl_id.
        /// </summary>
        private bool m_PKGenerate = true          ;

        private string m_sCompanyCode = ""        ;
        private string m_sPCNum = ""              ;
        private string m_sPCDtlInvoice = ""       ;
        private string m_sPCDtlPermit = ""        ;
        private string m_sPCDtlDescription = ""   ;
        private string m_sChartCode = ""          ;
        private string m_sJobCode = ""            ;
        private string m_sCostCode = ""           ;
        private string m_sTaxCode = ""            ;
        private string m_sPCChartTax = ""         ;

        /// <summary>
        /// Registers iPCDtl_id as the only entry of PKFields, the same column that the PrimaryKey
        /// where filter uses.
        /// </summary>
        public PCDtl_LogDC()
        {
            this.PKFields = new string[]             
            {                 
                "iPCDtl_id"             
            };
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set before Connection is
        /// assigned; every query in this class runs on this Connection or on a passed transaction.
        /// </summary>
        public PCDtl_LogDC(SqlConnection cn) : this()
        {
            this.Connection = cn        ;
        }

        public SelectFilters SelectFilter
        {
            set { m_SelectFilter = value; }
            get { return m_SelectFilter; }
        }

        public WhereFilters WhereFilter
        {
            set { m_WhereFilter = value; }
            get { return m_WhereFilter; }
        }

        public OrderByFilters OrderByFilter
        {
            set { m_OrderByFilter = value; }
            get { return m_OrderByFilter; }
        }

        public bool PKGenerate
        {
            set { m_PKGenerate = value; }
            get { return m_PKGenerate; }
        }

        /// <summary>
        /// Unlike the column setters, the key setter does not call FieldToNotNull; its value feeds
        /// the PrimaryKey and PK_jalrabexPCDtl_Log where clauses.
        /// </summary>
        public int iPCDtl_id
        {
            set { m_iPCDtl_id = value; }
            get { return m_iPCDtl_id; }
        }

        /// <summary>
        /// Table's name
        /// </summary>
        public string TableName 
        { 
            // The same table name is written literally in every SQL string of this class, so a
            // rename has to change all of them.
            get { return "jalrabexPCDtl_Log"; } 
        }

        public int iPC_id
        {
            set
            {
                m_iPC_id = value;
                // Every assignment, even 0, calls FieldToNotNull for the column; the other
                // required columns below follow the same pattern.
                FieldToNotNull("iPC_id");
            }

            get { return m_iPC_id; }
        }

        public string sCompanyCode
        {
            set
            {
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }

            get { return m_sCompanyCode; }
        }

        public string sPCNum
        {
            set
            {
                m_sPCNum = value;
                FieldToNotNull("sPCNum");
            }

            get { return m_sPCNum; }
        }

        public string dtPCDtlDate
        {
            set
            {
                m_dtPCDtlDate = value;
                FieldToNotNull("dtPCDtlDate");
            }

            get { return m_dtPCDtlDate; }
        }

        public string sPCDtlInvoice
        {
            set
            {
                m_sPCDtlInvoice = value;
                // Optional text columns call FieldToNull when the value is null, empty or
                // whitespace only, e.g. "  ", and FieldToNotNull otherwise; the raw value is
                // stored in the field either way.
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCDtlInvoice");
                else
                    FieldToNotNull("sPCDtlInvoice");
            }

            get { return m_sPCDtlInvoice; }
        }

        public string sPCDtlPermit
        {
            set
            {
                m_sPCDtlPermit = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCDtlPermit");
                else
                    FieldToNotNull("sPCDtlPermit");
            }

            get { return m_sPCDtlPermit; }
        }

        public string sPCDtlDescription
        {
            set
            {
                m_sPCDtlDescription = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCDtlDescription");
                else
                    FieldToNotNull("sPCDtlDescription");
            }

            get { return m_sPCDtlDescription; }
        }

        public decimal nPCDtlTAmt
        {
            set
            {
                m_nPCDtlTAmt = value;
                // Amount setters, like iPC_id, call FieldToNotNull unconditionally and never take
                // the FieldToNull path.
                FieldToNotNull("nPCDtlTAmt");
            }

            get { return m_nPCDtlTAmt; }
        }

        public decimal nPCDtlTGst
        {
            set
            {
                m_nPCDtlTGst = value;
                FieldToNotNull("nPCDtlTGst");
            }

            get { return m_nPCDtlTGst; }
        }

        public decimal nPCDtlTTotal
        {
            set
            {
                m_nPCDtlTTotal = value;
                FieldToNotNull("nPCDtlTTotal");
            }

            get { return m_nPCDtlTTotal; }
        }

        public decimal nPCDtlAAmt
        {
            set
            {
                m_nPCDtlAAmt = value;
                FieldToNotNull("nPCDtlAAmt");
            }

            get { return m_nPCDtlAAmt; }
        }

        public decimal nPCDtlAGst
        {
            set
            {
                m_nPCDtlAGst = value;
                FieldToNotNull("nPCDtlAGst");
            }

            get { return m_nPCDtlAGst; }
        }

        public decimal nPCDtlATotal
        {
            set
            {
                m_nPCDtlATotal = value;
                FieldToNotNull("nPCDtlATotal");
            }

            get { return m_nPCDtlATotal; }
        }

        public decimal nPCDtlLAmt
        {
            set
            {
                m_nPCDtlLAmt = value;
                FieldToNotNull("nPCDtlLAmt");
            }

            get { return m_nPCDtlLAmt; }
        }

        public decimal nPCDtlLGst
        {
            set
            {
                m_nPCDtlLGst = value;
                FieldToNotNull("nPCDtlLGst");
            }

            get { return m_nPCDtlLGst; }
        }

        public decimal nPCDtlLTotal
        {
            set
            {
                m_nPCDtlLTotal = value;
                FieldToNotNull("nPCDtlLTotal");
            }

            get { return m_nPCDtlLTotal; }
        }

        public string sChartCode
        {
            set
            {
                m_sChartCode = value;
                // sChartCode through sPCChartTax repeat the blank-to-FieldToNull rule used for the
                // invoice, permit and description columns.
                if (value == null || value.Trim() == "")
                    FieldToNull("sChartCode");
                else
                    FieldToNotNull("sChartCode");
            }

            get { return m_sChartCode; }
        }

        public string sJobCode
        {
            set
            {
                m_sJobCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sJobCode");
                else
                    FieldToNotNull("sJobCode");
            }

            get { return m_sJobCode; }
        }

        public string sCostCode
        {
            set
            {
                m_sCostCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCostCode");
                else
                    FieldToNotNull("sCostCode");
            }

            get { return m_sCostCode; }
        }

        public string sTaxCode
        {
            set
            {
                m_sTaxCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sTaxCode");
                else
                    FieldToNotNull("sTaxCode");
            }

            get { return m_sTaxCode; }
        }

        public string sPCChartTax
        {
            set
            {
                m_sPCChartTax = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPCChartTax");
                else
                    FieldToNotNull("sPCChartTax");
            }

            get { return m_sPCChartTax; }
        }

        public string sInsert_id
        {
            set
            {
                m_sInsert_id = value;
                // The audit columns are treated as required: they never take the FieldToNull path,
                // even for an empty string.
                FieldToNotNull("sInsert_id");
            }

            get { return m_sInsert_id; }
        }

        public string dtInsert_dt
        {
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }

            get { return m_dtInsert_dt; }
        }

        public string sLastUpdate_id
        {
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }

            get { return m_sLastUpdate_id; }
        }

        public string dtLastUpdate_dt
        {
            set
            {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }

            get { return m_dtLastUpdate_dt; }
        }

        public Int16 iConcurrency_id
        {
            set
            {
                m_iConcurrency_id = value;
                // InsertSQL and UpdateSQL assign through this setter, so they also call
                // FieldToNotNull for this column.
                FieldToNotNull("iConcurrency_id");
            }

            get { return m_iConcurrency_id; }
        }

        /// <summary>
        /// Load record by Primary Key
        /// </summary>
        /// <param name="iPK">Input Parameter</param>
        public virtual void LoadByPK(int iPK)
        {
            // Sets the PrimaryKey filter and the key before SelectSQL runs; both stay set
            // afterwards, so a later UpdateSQL or DeleteSQL on this object targets the same row.
            this.WhereFilter = WhereFilters.PrimaryKey      ;

            this.iPCDtl_id = iPK                            ;

            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);

            this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            // Only a result of exactly one row selects index 0; zero rows or several rows set the
            // index to -1.
            if (this.m_TotalRows == 1)
                this.iDataTableIndex = 0;
            else
                this.iDataTableIndex = -1;

            // FillProperties runs even when the index is -1. Unlike Read, this method does not
            // advance the index, so a Read right after a one-row load fills row 0 again.
            this.FillProperties()                           ;
        }

        /// <summary>
        /// Insert the table's row with an auto generate iPCDtl_id       ///
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// Update the table's row by Primary Key                        ///
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            // Every column is written from the current property values, so load or fully set the
            // record before calling this. iPK only chooses the row; the SET list skips iPCDtl_id,
            // so the key itself is never rewritten.
            this.WhereFilter = WhereFilters.PrimaryKey                  ;
            this.iPCDtl_id = iPK                                      ;
            // UpdateSQL raises iConcurrency_id by one while building the statement, e.g. a row
            // loaded with 3 is written back with 4.
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection);
        }

        /// <summary>
        /// Delete the table's row by Primary Key                        ///
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            // Leaves WhereFilter at PrimaryKey and iPCDtl_id at iPK afterwards, like UpdateByPK.
            this.WhereFilter = WhereFilters.PrimaryKey                  ;
            this.iPCDtl_id = iPK                                      ;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }
 
        /// <summary>
        /// Delete the rows that match the where filter
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            // Uses whatever WhereFilter is current: with None the statement has no WHERE and
            // removes every row, and with an unlisted filter value it matches nothing.
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Retrieve a record from the database. Results are loaded into the assoc. dataset.
        /// </summary>
        /// <param name="isUseBuffer">Input Parameter</param>
        public void Open(bool isUseBuffer)
        {
            // Resets the cursor so the Read calls that follow start at the first row; the select,
            // where and order-by filters must be set before this call because SelectSQL reads them
            // here.
            this.iDataTableIndex = 0                                    ;

            // The flag only picks getDataSetBuffer over getDataSet; both results are used the same
            // way afterwards.
            if (isUseBuffer)
                this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
            else
                this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);

            // Only the first table of the dataset is used, here and in LoadByPK and Read.
            this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Retrieve a record from the database. Results are loaded into the assoc. dataset.
        /// </summary>
        /// <returns>
        /// Return true when success to open the ISCDDataObject and get the record
        /// Return false when fail to retrieve the ISCDDataObject
        /// </returns>
        public bool Read()
        {
            // Needs a dataset from Open, LoadByPK or GetDataSet first. The test is index > Count -
            // 1: with 3 rows, indexes 0, 1 and 2 fill the properties and index 3 returns false;
            // with 0 rows the first call compares 0 > -1 and returns false.
            if (this.iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            
            // Fills from the current index and then advances, so after a true return the
            // properties hold the row just read.
            FillProperties();
            this.iDataTableIndex++  ;
            return true             ;
        }

        /// <summary>
        /// Return the Dataset with corresponding where and order by filter
        /// User can use the dataset to loop the data by itself
        /// </summary>
        /// <returns>
        /// Return a Dataset that containt the reccord from database
        /// </returns>
        public DataSet GetDataSet()
        {
            // Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so
            // RowCount still reports the last Open or LoadByPK result.
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            return this.m_DataSet;
        }

        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    // The custom text is returned unchanged, with no where or order-by filter
                    // added, so it has to be a complete statement.
                    return VALNOLIASelectCustom;                    

                case SelectFilters.All:
                default:
                    // Every other value falls back to this form. Each filter string begins with a
                    // space, e.g. WhereFilter iPC_id with iPC_id = 5 and OrderByFilter iPC_id give
                    // "SELECT * FROM jalrabexPCDtl_Log  WHERE iPC_id = 5 ORDER BY iPC_id".
                    return "SELECT * FROM jalrabexPCDtl_Log " + this.WhereFilterGet() + this.OrderByFilterGet();

            }
        }

        public override string InsertSQL()
        {
            // Queries the next key even when PKGenerate is false, in which case InsertSQL(int)
            // discards it.
            return this.InsertSQL(this.GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            // Reads the next key through the given transaction with lock hints, so the key lookup
            // and the insert that uses it can share one transaction.
            return this.InsertSQL(this.GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // Every new row starts at concurrency 1; setting it through the property also calls
            // FieldToNotNull for the column.
            iConcurrency_id = 1;

            // With PKGenerate false, the caller's iPCDtl_id is kept and iNextID is ignored.
            if (m_PKGenerate)
                this.m_iPCDtl_id = iNextID;

            // The 27 column names here and the 27 values below must stay in the same order. Adding
            // a column means adding it to both lists, to UpdateSQL, to FillProperties and to both
            // XML methods.
            string sSQL = "INSERT INTO jalrabexPCDtl_Log (iPCDtl_id" ;
            sSQL += ", iPC_id" ;
            sSQL += ", sCompanyCode" ;
            sSQL += ", sPCNum" ;
            sSQL += ", dtPCDtlDate" ;
            sSQL += ", sPCDtlInvoice" ;
            sSQL += ", sPCDtlPermit" ;
            sSQL += ", sPCDtlDescription" ;
            sSQL += ", nPCDtlTAmt" ;
            sSQL += ", nPCDtlTGst" ;
            sSQL += ", nPCDtlTTotal" ;
            sSQL += ", nPCDtlAAmt" ;
            sSQL += ", nPCDtlAGst" ;
            sSQL += ", nPCDtlATotal" ;
            sSQL += ", nPCDtlLAmt" ;
            sSQL += ", nPCDtlLGst" ;
            sSQL += ", nPCDtlLTotal" ;
            sSQL += ", sChartCode" ;
            sSQL += ", sJobCode" ;
            sSQL += ", sCostCode" ;
            sSQL += ", sTaxCode" ;
            sSQL += ", sPCChartTax" ;
            sSQL += ", sInsert_id" ;
            sSQL += ", dtInsert_dt" ;
            sSQL += ", sLastUpdate_id" ;
            sSQL += ", dtLastUpdate_dt" ;
            sSQL += ", iConcurrency_id";
          
            // The key is an int and is concatenated directly; every other value goes through a
            // *ToSQLCMDValue helper that receives the column name as well as the value.
            sSQL += ") VALUES (" + m_iPCDtl_id ;
            sSQL += ", " + Int32ToSQLCMDValue("iPC_id", iPC_id);
            sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sSQL += ", " + StringToSQLCMDValue("sPCNum", sPCNum);
            sSQL += ", " + DateTimeToSQLCMDValue("dtPCDtlDate", dtPCDtlDate);
            sSQL += ", " + StringToSQLCMDValue("sPCDtlInvoice", sPCDtlInvoice);
            sSQL += ", " + StringToSQLCMDValue("sPCDtlPermit", sPCDtlPermit);
            sSQL += ", " + StringToSQLCMDValue("sPCDtlDescription", sPCDtlDescription);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlTAmt", nPCDtlTAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlTGst", nPCDtlTGst);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlTTotal", nPCDtlTTotal);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlAAmt", nPCDtlAAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlAGst", nPCDtlAGst);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlATotal", nPCDtlATotal);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlLAmt", nPCDtlLAmt);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlLGst", nPCDtlLGst);
            sSQL += ", " + DoubleToSQLCMDValue("nPCDtlLTotal", nPCDtlLTotal);
            sSQL += ", " + StringToSQLCMDValue("sChartCode", sChartCode);
            sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
            sSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
            sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
            sSQL += ", " + StringToSQLCMDValue("sPCChartTax", sPCChartTax);
            sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sSQL += ")";

            return sSQL;
        }

        public override string UpdateSQL()
        {
            // Raised on every call, even when the statement is never executed, so building the SQL
            // twice raises the value by two.
            iConcurrency_id += 1;
            string sSQL = "UPDATE jalrabexPCDtl_Log SET " ;
            // iPCDtl_id is left out of the SET list, and the row to change comes only from
            // WhereFilterGet. The insert audit columns are rewritten too, from whatever the
            // properties hold.
            sSQL += "iPC_id = " + Int32ToSQLCMDValue("iPC_id",iPC_id) + ", ";
            sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
            sSQL += "sPCNum = " + StringToSQLCMDValue("sPCNum",sPCNum) + ", ";
            sSQL += "dtPCDtlDate = " + DateTimeToSQLCMDValue("dtPCDtlDate",dtPCDtlDate) + ", ";
            sSQL += "sPCDtlInvoice = " + StringToSQLCMDValue("sPCDtlInvoice",sPCDtlInvoice) + ", ";
            sSQL += "sPCDtlPermit = " + StringToSQLCMDValue("sPCDtlPermit",sPCDtlPermit) + ", ";
            sSQL += "sPCDtlDescription = " + StringToSQLCMDValue("sPCDtlDescription",sPCDtlDescription) + ", ";
            sSQL += "nPCDtlTAmt = " + DoubleToSQLCMDValue("nPCDtlTAmt",nPCDtlTAmt) + ", ";
            sSQL += "nPCDtlTGst = " + DoubleToSQLCMDValue("nPCDtlTGst",nPCDtlTGst) + ", ";
            sSQL += "nPCDtlTTotal = " + DoubleToSQLCMDValue("nPCDtlTTotal",nPCDtlTTotal) + ", ";
            sSQL += "nPCDtlAAmt = " + DoubleToSQLCMDValue("nPCDtlAAmt",nPCDtlAAmt) + ", ";
            sSQL += "nPCDtlAGst = " + DoubleToSQLCMDValue("nPCDtlAGst",nPCDtlAGst) + ", ";
            sSQL += "nPCDtlATotal = " + DoubleToSQLCMDValue("nPCDtlATotal",nPCDtlATotal) + ", ";
            sSQL += "nPCDtlLAmt = " + DoubleToSQLCMDValue("nPCDtlLAmt",nPCDtlLAmt) + ", ";
            sSQL += "nPCDtlLGst = " + DoubleToSQLCMDValue("nPCDtlLGst",nPCDtlLGst) + ", ";
            sSQL += "nPCDtlLTotal = " + DoubleToSQLCMDValue("nPCDtlLTotal",nPCDtlLTotal) + ", ";
            sSQL += "sChartCode = " + StringToSQLCMDValue("sChartCode",sChartCode) + ", ";
            sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode",sJobCode) + ", ";
            sSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode",sCostCode) + ", ";
            sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode",sTaxCode) + ", ";
            sSQL += "sPCChartTax = " + StringToSQLCMDValue("sPCChartTax",sPCChartTax) + ", ";
            sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
            sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
            sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
            sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
            sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", "; 

            // Cuts the trailing ", " left by the last assignment, e.g. "... iConcurrency_id = 4, "
            // becomes "... iConcurrency_id = 4". It then appends the where clause, which starts
            // with its own space.
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + this.WhereFilterGet();
    
            return sSQL;
        }

        public override string DeleteSQL()
        {
            string sSQL = "DELETE FROM jalrabexPCDtl_Log ";
            // All filtering comes from WhereFilterGet, so the same rules as for SELECT apply here,
            // including None and the custom text.
            sSQL += this.WhereFilterGet();
   
            return sSQL;
        }

        /// <summary>
        /// Get the where statement sql. It is the filter for update, query, or delete
        /// </summary>
        /// <returns>
        /// Return string where filter
        /// </returns>
        public string WhereFilterGet()
        {    
            // Key values are ints concatenated into the text, e.g. iPC_id = 12 gives " WHERE
            // iPC_id = 12".
            switch (m_WhereFilter)
            {

                case WhereFilters.iPC_id:
                    return " WHERE iPC_id = " + iPC_id;

                case WhereFilters.FK_jalrabexPCDtl_Log_jalrabexPC_Log:
                    return " WHERE iPC_id = " + iPC_id;

                case WhereFilters.PK_jalrabexPCDtl_Log:
                    return " WHERE iPCDtl_id = " + iPCDtl_id;

                case WhereFilters.ISCDWhereCustom:
                    // Unlike the order-by custom case, only a space is prepended here, so
                    // VALNOLIAWhereCustom must carry its own WHERE keyword.
                    return " " + VALNOLIAWhereCustom;

                case WhereFilters.PrimaryKey:
                    return " WHERE iPCDtl_id = " + iPCDtl_id;

                case WhereFilters.None:
                    // None returns an empty string: no WHERE clause, so every row is included.
                    return "";
        }

        // Any value outside the listed members reaches this line and yields a condition that is
        // never true, so such a SELECT returns no rows and an UPDATE or DELETE changes none.
        return " WHERE 0 = 1";

    }

    /// <summary>
    /// Get the Order by statement sql.
    /// </summary>
    /// <returns>
    /// Return string orderby filter
    /// </returns>
    public string OrderByFilterGet()
    {
        // Returns text that starts with a space so it can be appended straight after the where
        // clause.
        switch (m_OrderByFilter)
        {
            case OrderByFilters.iPC_id:
                return " ORDER BY iPC_id";

                case OrderByFilters.ISCDOrderByCustom:
                    // The ORDER BY keyword is supplied here, so VALNOLIAOrderByCustom holds only
                    // the sort list, e.g. "dtPCDtlDate DESC".
                    return " ORDER BY " + VALNOLIAOrderByCustom;

                case OrderByFilters.None:

                // None and any unlisted value give no ordering.
                default:

                    return "";
        }

    }

    /// <summary>
    /// Return the row count of the dataset
    /// </summary>
    /// <returns>
    /// Return integer that tell you how many rows that stored in the dataset
    /// </returns>
    public int RowCount()
    {
        // Counts the rows of the last Open or LoadByPK result, not the rows Read has consumed so
        // far.
        return this.m_TotalRows;
    }

    /// <summary>
    /// Fill the property according to the current row index for the database
    /// </summary>
    private void FillProperties()
    {
        // AllFieldToNull runs before any column is read. The fields below are then assigned
        // directly, so no setter and no FieldToNotNull or FieldToNull call runs for the loaded
        // values.
        this.AllFieldToNull();

        // Read and LoadByPK set iDataTableIndex before calling here; the FieldTo* helpers receive
        // only a column name.
        m_iPCDtl_id = FieldToInt32("iPCDtl_id");
        m_iPC_id = FieldToInt32("iPC_id");
        m_sCompanyCode = FieldToString("sCompanyCode");
        m_sPCNum = FieldToString("sPCNum");
        m_dtPCDtlDate = FieldToDateTime("dtPCDtlDate");
        m_sPCDtlInvoice = FieldToString("sPCDtlInvoice");
        m_sPCDtlPermit = FieldToString("sPCDtlPermit");
        m_sPCDtlDescription = FieldToString("sPCDtlDescription");
        m_nPCDtlTAmt = FieldToDouble("nPCDtlTAmt");
        m_nPCDtlTGst = FieldToDouble("nPCDtlTGst");
        m_nPCDtlTTotal = FieldToDouble("nPCDtlTTotal");
        m_nPCDtlAAmt = FieldToDouble("nPCDtlAAmt");
        m_nPCDtlAGst = FieldToDouble("nPCDtlAGst");
        m_nPCDtlATotal = FieldToDouble("nPCDtlATotal");
        m_nPCDtlLAmt = FieldToDouble("nPCDtlLAmt");
        m_nPCDtlLGst = FieldToDouble("nPCDtlLGst");
        m_nPCDtlLTotal = FieldToDouble("nPCDtlLTotal");
        m_sChartCode = FieldToString("sChartCode");
        m_sJobCode = FieldToString("sJobCode");
        m_sCostCode = FieldToString("sCostCode");
        m_sTaxCode = FieldToString("sTaxCode");
        m_sPCChartTax = FieldToString("sPCChartTax");
        m_sInsert_id = FieldToString("sInsert_id");
        m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
        m_sLastUpdate_id = FieldToString("sLastUpdate_id");
        m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
        m_iConcurrency_id = FieldToInt16("iConcurrency_id");
    }
    /// <summary>
    /// Save jalrabexPCDtl_Log record to Xml Writer
    /// </summary>
    /// <param name="xmlw">Input Parameter</param>
    public void SaveAsXML(XmlWriter xmlw)
    {
        // Writes one PCDtl_Log element, with the key as an attribute and every other column as a
        // child element in table order. This is the layout LoadFromXML reads back, taken from the
        // backing fields as last loaded or set.
        xmlw.WriteStartElement("PCDtl_Log");
        xmlw.WriteAttributeString("iPCDtl_id", m_iPCDtl_id.ToString());
        xmlw.WriteElementString("iPC_id", m_iPC_id.ToString());
        xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
        xmlw.WriteElementString("sPCNum", m_sPCNum);
        xmlw.WriteElementString("dtPCDtlDate", m_dtPCDtlDate);
        xmlw.WriteElementString("sPCDtlInvoice", m_sPCDtlInvoice);
        xmlw.WriteElementString("sPCDtlPermit", m_sPCDtlPermit);
        xmlw.WriteElementString("sPCDtlDescription", m_sPCDtlDescription);
        // Numbers use ToString() with the current culture, and LoadFromXML parses them with the
        // equally culture-sensitive Convert.ToDecimal. Write and read under the same culture:
        // 12.50 becomes "12,50" under a culture that uses a comma as the decimal separator.
        xmlw.WriteElementString("nPCDtlTAmt", m_nPCDtlTAmt.ToString());
        xmlw.WriteElementString("nPCDtlTGst", m_nPCDtlTGst.ToString());
        xmlw.WriteElementString("nPCDtlTTotal", m_nPCDtlTTotal.ToString());
        xmlw.WriteElementString("nPCDtlAAmt", m_nPCDtlAAmt.ToString());
        xmlw.WriteElementString("nPCDtlAGst", m_nPCDtlAGst.ToString());
        xmlw.WriteElementString("nPCDtlATotal", m_nPCDtlATotal.ToString());
        xmlw.WriteElementString("nPCDtlLAmt", m_nPCDtlLAmt.ToString());
        xmlw.WriteElementString("nPCDtlLGst", m_nPCDtlLGst.ToString());
        xmlw.WriteElementString("nPCDtlLTotal", m_nPCDtlLTotal.ToString());
        xmlw.WriteElementString("sChartCode", m_sChartCode);
        xmlw.WriteElementString("sJobCode", m_sJobCode);
        xmlw.WriteElementString("sCostCode", m_sCostCode);
        xmlw.WriteElementString("sTaxCode", m_sTaxCode);
        xmlw.WriteElementString("sPCChartTax", m_sPCChartTax);
        xmlw.WriteElementString("sInsert_id", m_sInsert_id);
        xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
        xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
        xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
        xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
        xmlw.WriteEndElement();
    }
    /// <summary>
    /// Load file from xmldata
    /// </summary>
    /// <param name="xmlData">Input Parameter</param>
    public void LoadFromXML(XmlNode xmlData)
    {
        // The iPCDtl_id attribute and every child element must be present. The XmlNode indexers
        // return null for a missing attribute or child, so reading Value or InnerText from it
        // throws NullReferenceException.
        this.iPCDtl_id = ConvertToInt32(xmlData.Attributes["iPCDtl_id"].Value);
        this.iPC_id = ConvertToInt32(xmlData["iPC_id"].InnerText);
        // Values go through the property setters, so blank optional strings take the FieldToNull
        // path here, unlike rows loaded by FillProperties.
        this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
        this.sPCNum = xmlData["sPCNum"].InnerText;
        this.dtPCDtlDate = xmlData["dtPCDtlDate"].InnerText;
        this.sPCDtlInvoice = xmlData["sPCDtlInvoice"].InnerText;
        this.sPCDtlPermit = xmlData["sPCDtlPermit"].InnerText;
        this.sPCDtlDescription = xmlData["sPCDtlDescription"].InnerText;
        // Convert.ToDecimal throws FormatException on empty or non-numeric text, so every amount
        // element needs a number.
        this.nPCDtlTAmt = Convert.ToDecimal(xmlData["nPCDtlTAmt"].InnerText);
        this.nPCDtlTGst = Convert.ToDecimal(xmlData["nPCDtlTGst"].InnerText);
        this.nPCDtlTTotal = Convert.ToDecimal(xmlData["nPCDtlTTotal"].InnerText);
        this.nPCDtlAAmt = Convert.ToDecimal(xmlData["nPCDtlAAmt"].InnerText);
        this.nPCDtlAGst = Convert.ToDecimal(xmlData["nPCDtlAGst"].InnerText);
        this.nPCDtlATotal = Convert.ToDecimal(xmlData["nPCDtlATotal"].InnerText);
        this.nPCDtlLAmt = Convert.ToDecimal(xmlData["nPCDtlLAmt"].InnerText);
        this.nPCDtlLGst = Convert.ToDecimal(xmlData["nPCDtlLGst"].InnerText);
        this.nPCDtlLTotal = Convert.ToDecimal(xmlData["nPCDtlLTotal"].InnerText);
        this.sChartCode = xmlData["sChartCode"].InnerText;
        this.sJobCode = xmlData["sJobCode"].InnerText;
        this.sCostCode = xmlData["sCostCode"].InnerText;
        this.sTaxCode = xmlData["sTaxCode"].InnerText;
        this.sPCChartTax = xmlData["sPCChartTax"].InnerText;
        this.sInsert_id = xmlData["sInsert_id"].InnerText;
        this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
        this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
        this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
        // Convert.ToInt16 throws OverflowException for values above 32767, the limit of the Int16
        // that holds iConcurrency_id.
        this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    }

        /// <summary>
        /// Supply the iPCDtl_id field with the next number after the highest one in the table.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            // The next key is the table's highest iPCDtl_id plus one, e.g. a maximum of 41 gives
            // 42; only keys above the current maximum are handed out, so gaps below it are not
            // filled.
            string sSQL = "SELECT MAX(iPCDtl_id) FROM jalrabexPCDtl_Log";

            // Runs on the plain Connection, with no lock hints on the read.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, this.Connection)) + 1;
        }

        /// <summary>
        /// Supply the iPCDtl_id field with the next number after the highest one in the table, within the transaction.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps the locks taken by this read until the transaction ends,
            // so another transaction running the same query waits instead of reading the same
            // maximum.
            string sSQL = "SELECT MAX(iPCDtl_id) FROM jalrabexPCDtl_Log WITH (UPDLOCK, HOLDLOCK)";

            // Called only by InsertSQL(SqlTransaction); the scalar is read through tr rather than
            // through Connection.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }
    }
}
