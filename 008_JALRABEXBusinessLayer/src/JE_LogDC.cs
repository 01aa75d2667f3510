/*
 * Maps one jalrabexJE_Log row onto typed properties and turns those values into SQL text that
 * VALNOLIAUtility runs on the inherited Connection. Callers choose a WHERE, ORDER BY and SELECT
 * form through the three filter properties. SelectSQL, UpdateSQL and DeleteSQL read those choices
 * through WhereFilterGet and OrderByFilterGet. The ByPK methods instead force WhereFilter to
 * PrimaryKey and copy the key into iJE_id before building their text. Loading fills m_DataSet and
 * iDataTableIndex, and then FillProperties pulls each column through inherited FieldTo helpers, so
 * Open followed by repeated Read walks the result rows in order. Property setters also flag each
 * column as null or not null, and the same values can be written to XML and read back.
 */
using System;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data container for one row of the jalrabexJE_Log table. It builds SELECT, INSERT, UPDATE and
	/// DELETE text from the current property values and the three filter selections, and can step
	/// through a loaded result set one row at a time.
	/// </summary>
	public class JE_LogDC : ISCDDC
	{
        #region OrderByFilters
		    
	    /// <summary>
	    /// Read only by OrderByFilterGet. sCompanyCode sorts on that column, and
	    /// VALNOLIAOrderByCustom places the inherited VALNOLIAOrderByCustom text after ORDER BY.
	    /// </summary>
	    public enum OrderByFilters
        {
            /// <summary>
            /// Produces no ORDER BY clause; any value not listed here falls into the same default
            /// branch.
            /// </summary>
            None = 0,
            sCompanyCode,            
            VALNOLIAOrderByCustom = 255  
        }
        
        #endregion
        #region SelectFilters

	    /// <summary>
	    /// All builds SELECT * with the current WHERE and ORDER BY clauses. VALNOLIASelectCustom
	    /// returns the inherited VALNOLIASelectCustom text as the whole statement, so both other
	    /// filters are ignored.
	    /// </summary>
	    public enum SelectFilters
        {
            All = 0, 
            VALNOLIASelectCustom = 255   
        }

        #endregion
        #region WhereFilters
		
	    /// <summary>
	    /// PrimaryKey and PK_jalrabexJE_Log produce the same clause on iJE_id. The ByPK methods
	    /// always set PrimaryKey themselves.
	    /// </summary>
	    public enum WhereFilters 
        {
            /// <summary>
            /// Produces an empty clause, so SelectSQL, UpdateSQL and DeleteSQL then cover every row
            /// of the table.
            /// </summary>
            None = 0,
            sCompanyCode,
            PK_jalrabexJE_Log,
            /// <summary>
            /// WhereFilterGet adds only a leading space before the inherited VALNOLIAWhereCustom
            /// text, so that text must carry its own WHERE keyword.
            /// </summary>
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256
        }
        
        #endregion

        /// <summary>
        /// All three filter fields start at their zero members (All, None, None), so a fresh
        /// object's SelectSQL returns every row with no ordering.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters  m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        public JE_LogDC()
        {
            // Lists iJE_id as the only key column for the inherited code that reads PKFields.
            PKFields = new String[] { "iJE_id" };
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set before Connection is
        /// assigned.
        /// </summary>
        public JE_LogDC(System.Data.SqlClient.SqlConnection cn) : this()
        {
            Connection = cn;
        }

        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }

        public WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }

        public OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        /// <summary>
        /// While true, InsertSQL(int) overwrites m_iJE_id with the generated key; set it to false
        /// to insert the iJE_id the caller assigned. The parameterless and transaction InsertSQL
        /// overloads still run the MAX query either way.
        /// </summary>
        private bool m_PKGenerate = true;

        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// Stays 0 until it is set, loaded by FillProperties, or replaced during InsertSQL.
        /// </summary>
        private int  m_iJE_id ;
        private String  m_sCompanyCode  = "";
        private String  m_sJENum        = "";
        /// <summary>
        /// Date columns are kept as strings and start as null rather than "". They are only
        /// converted when DateTimeToSQLCMDValue builds the SQL text.
        /// </summary>
        private String  m_dtJEDate      = null;
        private String  m_sJESubject    = "";
        private String  m_sJERemark     = "";
        private String  m_sJEComment    = "";
        private String  m_sJEChartAdj   = "";
        private bool  m_isJEVoid      ;
        private bool  m_isJEOpen      ;
        private bool  m_isPrintLH     ;
        private String  m_sJEDocuProperties    = "";
        private String  m_sLayoutCode    = "";
        private String  m_sLayoutSize    = "";
        private String  m_sDocuTitle    = "";
        private String  m_sDocuRef1    = "";
        private String  m_sDocuRef2    = "";
        private String  m_sDocuRef3    = "";
        private String  m_sDocuRef4    = "";
        private String  m_sDocuRef5    = "";
        private String  m_dtPostDate      = null;
        private String  m_sInsert_id    = "";
        private String  m_dtInsert_dt      = null;
        private String  m_sLastUpdate_id    = "";
        private String  m_dtLastUpdate_dt      = null;
        /// <summary>
        /// Row version counter: InsertSQL sets it to 1 and UpdateSQL adds 1 before writing.
        /// </summary>
        private Int16  m_iConcurrency_id ;
        private Int16  m_iModify_id ;

        /// <summary>
        /// Unlike the other setters, this one leaves the column null flags untouched.
        /// </summary>
        public int iJE_id
        {
            get { return m_iJE_id; }
            set { m_iJE_id = value; }
        }

        /// <summary>
        /// Must match the literal table name that is written into every SQL string below.
        /// </summary>
        public string TableName
        { 
            get { return "jalrabexJE_Log"; }
        }

        /// <summary>
        /// Required column: the setter flags it not null even when given "" or null, and the value
        /// is stored as given.
        /// </summary>
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set
            {
                m_sCompanyCode = value; 
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sJENum
        {
            get { return m_sJENum; }
            set
            {
                m_sJENum = value; 
                FieldToNotNull("sJENum");
            }
        }

        /// <summary>
        /// Always flagged not null, even when null is assigned; the string is passed unparsed to
        /// DateTimeToSQLCMDValue later.
        /// </summary>
        public string dtJEDate
        {
            get { return m_dtJEDate; }
            set
            {
                m_dtJEDate = value; 
                FieldToNotNull("dtJEDate");
            }
        }

        /// <summary>
        /// Optional column: null, "" or whitespace-only input flags it null, while the raw value is
        /// still stored. For example, "  " is kept in m_sJESubject but flagged null. The flag is
        /// keyed by the same column name that the SQL builders pass alongside the value.
        /// </summary>
        public string sJESubject
        {
            get { return m_sJESubject; }
            set
            {
                m_sJESubject = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sJESubject");
                else
                  FieldToNotNull("sJESubject");
            }
        }

        public string sJERemark
        {
            get { return m_sJERemark; }
            set
            {
                m_sJERemark = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sJERemark");
                else
                  FieldToNotNull("sJERemark");
            }
        }

        public string sJEComment
        {
            get { return m_sJEComment; }
            set
            {
                m_sJEComment = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sJEComment");
                else
                  FieldToNotNull("sJEComment");
            }
        }

        public string sJEChartAdj
        {
            get { return m_sJEChartAdj; }
            set
            {
                m_sJEChartAdj = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sJEChartAdj");
                else
                  FieldToNotNull("sJEChartAdj");
            }
        }

        /// <summary>
        /// A bool has no null state here, so every assignment just flags the column not null.
        /// </summary>
        public bool isJEVoid
        {
            get { return m_isJEVoid; }
            set
            {
                m_isJEVoid = value; 
                FieldToNotNull("isJEVoid");
            }
        }

        public bool isJEOpen
        {
            get { return m_isJEOpen; }
            set
            {
                m_isJEOpen = value; 
                FieldToNotNull("isJEOpen");
            }
        }

        public bool isPrintLH
        {
            get { return m_isPrintLH; }
            set
            {
                m_isPrintLH = value; 
                FieldToNotNull("isPrintLH");
            }
        }

        public string sJEDocuProperties
        {
            get { return m_sJEDocuProperties; }
            set
            {
                m_sJEDocuProperties = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sJEDocuProperties");
                else
                  FieldToNotNull("sJEDocuProperties");
            }
        }

        public string sLayoutCode
        {
            get { return m_sLayoutCode; }
            set
            {
                m_sLayoutCode = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sLayoutCode");
                else
                  FieldToNotNull("sLayoutCode");
            }
        }

        public string sLayoutSize
        {
            get { return m_sLayoutSize; }
            set
            {
                m_sLayoutSize = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sLayoutSize");
                else
                  FieldToNotNull("sLayoutSize");
            }
        }

        public string sDocuTitle
        {
            get { return m_sDocuTitle; }
            set
            {
                m_sDocuTitle = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sDocuTitle");
                else
                  FieldToNotNull("sDocuTitle");
            }
        }

        public string sDocuRef1
        {
            get { return m_sDocuRef1; }
            set
            {
                m_sDocuRef1 = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sDocuRef1");
                else
                  FieldToNotNull("sDocuRef1");
            }
        }

        public string sDocuRef2
        {
            get { return m_sDocuRef2; }
            set
            {
                m_sDocuRef2 = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sDocuRef2");
                else
                  FieldToNotNull("sDocuRef2");
            }
        }

        public string sDocuRef3
        {
            get { return m_sDocuRef3; }
            set
            {
                m_sDocuRef3 = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sDocuRef3");
                else
                  FieldToNotNull("sDocuRef3");
            }
        }

        public string sDocuRef4
        {
            get { return m_sDocuRef4; }
            set
            {
                m_sDocuRef4 = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sDocuRef4");
                else
                  FieldToNotNull("sDocuRef4");
            }
        }

        public string sDocuRef5
        {
            get { return m_sDocuRef5; }
            set
            {
                m_sDocuRef5 = value; 
                if (value == null || value.Trim() == "")
                  FieldToNull("sDocuRef5");
                else
                  FieldToNotNull("sDocuRef5");
            }
        }

        /// <summary>
        /// Same handling as dtJEDate: the column is flagged not null regardless of the string
        /// assigned.
        /// </summary>
        public string dtPostDate
        {
            get { return m_dtPostDate; }
            set
            {
                m_dtPostDate = value; 
                FieldToNotNull("dtPostDate");
            }
        }

        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set
            {
                m_sInsert_id = value; 
                FieldToNotNull("sInsert_id");
            }
        }

        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set
            {
                m_dtInsert_dt = value; 
                FieldToNotNull("dtInsert_dt");
            }
        }

        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set
            {
                m_sLastUpdate_id = value; 
                FieldToNotNull("sLastUpdate_id");
            }
        }

        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set
            {
                m_dtLastUpdate_dt = value; 
                FieldToNotNull("dtLastUpdate_dt");
            }
        }

        /// <summary>
        /// InsertSQL and UpdateSQL assign through this setter, so the column is always flagged not
        /// null before its value is written into SQL.
        /// </summary>
        public Int16 iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set
            {
                m_iConcurrency_id = value; 
                FieldToNotNull("iConcurrency_id");
            }
        }

        public Int16 iModify_id
        {
            get { return m_iModify_id; }
            set
            {
                m_iModify_id = value; 
                FieldToNotNull("iModify_id");
            }
        }

        /// <summary>
        /// The key must be in iJE_id before SelectSQL runs, because WhereFilterGet reads it.
        /// WhereFilter stays PrimaryKey after the call, but SelectFilter is not reset, so a
        /// VALNOLIASelectCustom choice runs its custom text instead of the key lookup.
        /// iDataTableIndex becomes 0 only when exactly one row comes back; zero rows or several
        /// rows give -1.
        /// </summary>
        public virtual void LoadByPK(int iPK )
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iJE_id   = iPK ;

            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;                    

            FillProperties();                    
        }

        /// <summary>
        /// InsertSQL() first runs a separate MAX(iJE_id) query on Connection, so two statements
        /// reach the server, and m_iJE_id holds the new key afterwards when PKGenerate is true.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }


        /// <summary>
        /// UpdateSQL raises iConcurrency_id in memory before the statement executes, and the raised
        /// value stays even if execution throws. Every column except iJE_id is written, not just
        /// the changed ones.
        /// </summary>
        public virtual void UpdateByPK(int iPK )
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iJE_id   = iPK ;

            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        /// <summary>
        /// Overwrites any earlier WhereFilter with PrimaryKey, which stays set after the call.
        /// </summary>
        public virtual void DeleteByPK(int iPK )
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iJE_id   = iPK ;
          
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter is current, so with WhereFilters.None the statement is DELETE
        /// FROM jalrabexJE_Log with no WHERE clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Resets iDataTableIndex to 0 before loading so the next Read starts at the first row.
        /// isUseBuffer only selects which VALNOLIAUtility loader fills m_DataSet.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
        
            if (isUseBuffer)
            {
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            }
            else
            {
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            }

            // Stored for RowCount; Read checks the live table count instead.
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;                
        }

        /// <summary>
        /// Needs m_DataSet filled first, normally by Open. With 3 rows, calls at index 0, 1 and 2
        /// fill the properties and return true, the index reaches 3, and the fourth call returns
        /// false without touching the properties.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                // FillProperties runs before the increment, so it sees the index of the row being
                // read.
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        /// <summary>
        /// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so RowCount
        /// still reports the previous load.
        /// </summary>
        public System.Data.DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

            return m_DataSet;    
        }

        /// <summary>
        /// With WhereFilter sCompanyCode and OrderByFilter sCompanyCode, the result is "SELECT *
        /// FROM jalrabexJE_Log  WHERE sCompanyCode = '...' ORDER BY sCompanyCode". The doubled
        /// space comes from the leading space on each clause.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                default:
                    return "SELECT * FROM jalrabexJE_Log " + WhereFilterGet() + OrderByFilterGet();
            }
        }

        /// <summary>
        /// The key comes from a MAX query on Connection.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Runs the MAX query on the caller's transaction, so it sees rows written earlier in that
        /// transaction.
        /// </summary>
        public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// The column list and the VALUES list are built in the same order, so a new column must be
        /// added to both at matching positions.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // A newly inserted row always starts at version 1, whatever iConcurrency_id held
            // before.
            iConcurrency_id = 1;
            if (m_PKGenerate)
                m_iJE_id = iNextID;

            string strSQL = "INSERT INTO jalrabexJE_Log (iJE_id" ;
            strSQL += ", sCompanyCode" ;
            strSQL += ", sJENum" ;
            strSQL += ", dtJEDate" ;
            strSQL += ", sJESubject" ;
            strSQL += ", sJERemark" ;
            strSQL += ", sJEComment" ;
            strSQL += ", sJEChartAdj" ;
            strSQL += ", isJEVoid" ;
            strSQL += ", isJEOpen" ;
            strSQL += ", isPrintLH" ;
            strSQL += ", sJEDocuProperties" ;
            strSQL += ", sLayoutCode" ;
            strSQL += ", sLayoutSize" ;
            strSQL += ", sDocuTitle" ;
            strSQL += ", sDocuRef1" ;
            strSQL += ", sDocuRef2" ;
            strSQL += ", sDocuRef3" ;
            strSQL += ", sDocuRef4" ;
            strSQL += ", sDocuRef5" ;
            strSQL += ", dtPostDate" ;
            strSQL += ", sInsert_id" ;
            strSQL += ", dtInsert_dt" ;
            strSQL += ", sLastUpdate_id" ;
            strSQL += ", dtLastUpdate_dt" ;
            strSQL += ", iConcurrency_id" ;
            strSQL += ", iModify_id" ;
            // The key is concatenated as a plain integer, not passed through a converter.
            strSQL += ") VALUES (" + m_iJE_id ;
                    strSQL += ", " +  StringToSQLCMDValue("sCompanyCode", sCompanyCode);
                    strSQL += ", " +  StringToSQLCMDValue("sJENum", sJENum);
                    strSQL += ", " +  DateTimeToSQLCMDValue("dtJEDate", dtJEDate);
                    strSQL += ", " +  StringToSQLCMDValue("sJESubject", sJESubject);
                    strSQL += ", " +  StringToSQLCMDValue("sJERemark", sJERemark);
                    strSQL += ", " +  StringToSQLCMDValue("sJEComment", sJEComment);
                    strSQL += ", " +  StringToSQLCMDValue("sJEChartAdj", sJEChartAdj);
                    strSQL += ", " +  BoolToSQLCMDValue("isJEVoid", isJEVoid);
                    strSQL += ", " +  BoolToSQLCMDValue("isJEOpen", isJEOpen);
                    strSQL += ", " +  BoolToSQLCMDValue("isPrintLH", isPrintLH);
                    strSQL += ", " +  StringToSQLCMDValue("sJEDocuProperties", sJEDocuProperties);
                    strSQL += ", " +  StringToSQLCMDValue("sLayoutCode", sLayoutCode);
                    strSQL += ", " +  StringToSQLCMDValue("sLayoutSize", sLayoutSize);
                    strSQL += ", " +  StringToSQLCMDValue("sDocuTitle", sDocuTitle);
                    strSQL += ", " +  StringToSQLCMDValue("sDocuRef1", sDocuRef1);
                    strSQL += ", " +  StringToSQLCMDValue("sDocuRef2", sDocuRef2);
                    strSQL += ", " +  StringToSQLCMDValue("sDocuRef3", sDocuRef3);
                    strSQL += ", " +  StringToSQLCMDValue("sDocuRef4", sDocuRef4);
                    strSQL += ", " +  StringToSQLCMDValue("sDocuRef5", sDocuRef5);
                    strSQL += ", " +  DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
                    strSQL += ", " +  StringToSQLCMDValue("sInsert_id", sInsert_id);
                    strSQL += ", " +  DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
                    strSQL += ", " +  StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
                    strSQL += ", " +  DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
                    strSQL += ", " +  Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
                    strSQL += ", " +  Int16ToSQLCMDValue("iModify_id", iModify_id);
            strSQL += ")";

            return strSQL;
        }

        /// <summary>
        /// Increments before building, so a row loaded at version 4 is written back as 5. Int16
        /// addition in the default unchecked context wraps 32767 to -32768.
        /// </summary>
        public override string UpdateSQL()
        {
            iConcurrency_id += 1;

            string strSQL = "UPDATE jalrabexJE_Log SET "; 

                    strSQL += "sCompanyCode = " +  StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
                    strSQL += "sJENum = " +  StringToSQLCMDValue("sJENum", sJENum) + ", ";
                    strSQL += "dtJEDate = " +  DateTimeToSQLCMDValue("dtJEDate", dtJEDate) + ", ";
                    strSQL += "sJESubject = " +  StringToSQLCMDValue("sJESubject", sJESubject) + ", ";
                    strSQL += "sJERemark = " +  StringToSQLCMDValue("sJERemark", sJERemark) + ", ";
                    strSQL += "sJEComment = " +  StringToSQLCMDValue("sJEComment", sJEComment) + ", ";
                    strSQL += "sJEChartAdj = " +  StringToSQLCMDValue("sJEChartAdj", sJEChartAdj) + ", ";
                    strSQL += "isJEVoid = " +  BoolToSQLCMDValue("isJEVoid", isJEVoid) + ", ";
                    strSQL += "isJEOpen = " +  BoolToSQLCMDValue("isJEOpen", isJEOpen) + ", ";
                    strSQL += "isPrintLH = " +  BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
                    strSQL += "sJEDocuProperties = " +  StringToSQLCMDValue("sJEDocuProperties", sJEDocuProperties) + ", ";
                    strSQL += "sLayoutCode = " +  StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
                    strSQL += "sLayoutSize = " +  StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
                    strSQL += "sDocuTitle = " +  StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
                    strSQL += "sDocuRef1 = " +  StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
                    strSQL += "sDocuRef2 = " +  StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
                    strSQL += "sDocuRef3 = " +  StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
                    strSQL += "sDocuRef4 = " +  StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
                    strSQL += "sDocuRef5 = " +  StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
                    strSQL += "dtPostDate = " +  DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
                    strSQL += "sInsert_id = " +  StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
                    strSQL += "dtInsert_dt = " +  DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
                    strSQL += "sLastUpdate_id = " +  StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
                    strSQL += "dtLastUpdate_dt = " +  DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
                    strSQL += "iConcurrency_id = " +  Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
                    strSQL += "iModify_id = " +  Int16ToSQLCMDValue("iModify_id", iModify_id) + ", ";

            // Drops the trailing ", " left by the last SET item before the WHERE clause is
            // appended, so any new SET line must also end with ", ".
            strSQL = strSQL.Substring(0, strSQL.Length-2) + WhereFilterGet();
            
            return strSQL;
        }

        /// <summary>
        /// The WHERE part comes entirely from WhereFilterGet, so the current WhereFilter decides
        /// which rows go.
        /// </summary>
        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM jalrabexJE_Log ";

            strSQL += WhereFilterGet();

            return strSQL;
        }

        /// <summary>
        /// Each non-empty clause starts with a space so callers can append it directly after the
        /// table name or SET list.
        /// </summary>
        public string WhereFilterGet()
        {
          switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    // The company code is passed through ConvertStringForSQL and wrapped in single
                    // quotes.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.PK_jalrabexJE_Log:
                    // Gives the same clause as the PrimaryKey branch, with the integer key
                    // inserted directly.
                    return " WHERE iJE_id = " + iJE_id;
                case WhereFilters.VALNOLIAWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iJE_id = " + iJE_id;
                case WhereFilters.None:
                    return "";
                default:
                    // A value outside the enum, such as (WhereFilters)7, yields a condition that
                    // matches no row.
                    return " WHERE 0 = 1";
            }
        }

        public string OrderByFilterGet()
        {
          switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    // The custom text is inserted right after ORDER BY, so it must hold only the
                    // column list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;                            
                case OrderByFilters.None:
                default:
                    return "";
            }               
        }

        /// <summary>
        /// Reports the count from the last LoadByPK or Open, and 0 before either has run.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }

        private void FillProperties()
        {
            // AllFieldToNull clears the null flags first. The assignments below write the backing
            // fields directly and skip the setters, so the setters' flag updates do not run here.
            AllFieldToNull();

            m_iJE_id = FieldToInt32("iJE_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sJENum = FieldToString("sJENum");
            m_dtJEDate = FieldToDateTime("dtJEDate");
            m_sJESubject = FieldToString("sJESubject");
            m_sJERemark = FieldToString("sJERemark");
            m_sJEComment = FieldToString("sJEComment");
            m_sJEChartAdj = FieldToString("sJEChartAdj");
            m_isJEVoid = FieldToBool("isJEVoid");
            m_isJEOpen = FieldToBool("isJEOpen");
            m_isPrintLH = FieldToBool("isPrintLH");
            m_sJEDocuProperties = FieldToString("sJEDocuProperties");
            m_sLayoutCode = FieldToString("sLayoutCode");
            m_sLayoutSize = FieldToString("sLayoutSize");
            m_sDocuTitle = FieldToString("sDocuTitle");
            m_sDocuRef1 = FieldToString("sDocuRef1");
            m_sDocuRef2 = FieldToString("sDocuRef2");
            m_sDocuRef3 = FieldToString("sDocuRef3");
            m_sDocuRef4 = FieldToString("sDocuRef4");
            m_sDocuRef5 = FieldToString("sDocuRef5");
            m_dtPostDate = FieldToDateTime("dtPostDate");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
            m_iModify_id = FieldToInt16("iModify_id");
        }
        
        /// <summary>
        /// The key goes out as an attribute and every other value as a child element. Bools and
        /// Int16s are turned into text with + "", which gives "True" or "False" for bools, the form
        /// Convert.ToBoolean parses in LoadFromXML. The caller owns the writer and places this
        /// element inside its own document.
        /// </summary>
        public void SaveAsXML(System.Xml.XmlWriter xmlw)
        {
            xmlw.WriteStartElement("JE_Log");
            xmlw.WriteAttributeString("iJE_id" , m_iJE_id + "");
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sJENum", m_sJENum);
            xmlw.WriteElementString("dtJEDate", m_dtJEDate);
            xmlw.WriteElementString("sJESubject", m_sJESubject);
            xmlw.WriteElementString("sJERemark", m_sJERemark);
            xmlw.WriteElementString("sJEComment", m_sJEComment);
            xmlw.WriteElementString("sJEChartAdj", m_sJEChartAdj);
            xmlw.WriteElementString("isJEVoid", m_isJEVoid + "");
            xmlw.WriteElementString("isJEOpen", m_isJEOpen + "");
            xmlw.WriteElementString("isPrintLH", m_isPrintLH + "");
            xmlw.WriteElementString("sJEDocuProperties", m_sJEDocuProperties);
            xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
            xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
            xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
            xmlw.WriteElementString("dtPostDate", m_dtPostDate);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id + "");
            xmlw.WriteElementString("iModify_id", m_iModify_id + "");
            xmlw.WriteEndElement();
        }
        
        /// <summary>
        /// Elements are looked up by name, so their order does not matter. The XmlNode indexer
        /// returns null for a missing child, so a missing element throws NullReferenceException.
        /// Values go through the setters, so null flags are updated; for example, an empty
        /// sJESubject element is flagged null.
        /// </summary>
        public void LoadFromXML(System.Xml.XmlNode xmlData)
        {
            // The attribute must hold an integer string for ConvertToInt32.
            iJE_id   = ConvertToInt32(xmlData.Attributes["iJE_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;;
            sJENum = xmlData["sJENum"].InnerText;;
            dtJEDate = xmlData["dtJEDate"].InnerText;;
            sJESubject = xmlData["sJESubject"].InnerText;;
            sJERemark = xmlData["sJERemark"].InnerText;;
            sJEComment = xmlData["sJEComment"].InnerText;;
            sJEChartAdj = xmlData["sJEChartAdj"].InnerText;;
            isJEVoid = Convert.ToBoolean(xmlData["isJEVoid"].InnerText);
            isJEOpen = Convert.ToBoolean(xmlData["isJEOpen"].InnerText);
            isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
            sJEDocuProperties = xmlData["sJEDocuProperties"].InnerText;;
            sLayoutCode = xmlData["sLayoutCode"].InnerText;;
            sLayoutSize = xmlData["sLayoutSize"].InnerText;;
            sDocuTitle = xmlData["sDocuTitle"].InnerText;;
            sDocuRef1 = xmlData["sDocuRef1"].InnerText;;
            sDocuRef2 = xmlData["sDocuRef2"].InnerText;;
            sDocuRef3 = xmlData["sDocuRef3"].InnerText;;
            sDocuRef4 = xmlData["sDocuRef4"].InnerText;;
            sDocuRef5 = xmlData["sDocuRef5"].InnerText;;
            dtPostDate = xmlData["dtPostDate"].InnerText;;
            sInsert_id = xmlData["sInsert_id"].InnerText;;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;;
            // Convert.ToInt16 throws on text that is not an integer in the Int16 range, which
            // stops the load partway with earlier properties already set.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
            iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);
        }

        // REF: PK_jalrabexJE_Log
        public int GetNewPrimaryKey()
        {
            // The next key is the current maximum plus one; a table whose highest iJE_id is 41
            // yields 42.
            string sql = "SELECT MAX(iJE_id) FROM jalrabexJE_Log";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection))+1;
        }

        private int GetNewPrimaryKey(System.Data.SqlClient.SqlTransaction tr)
        {
            string sql = "SELECT MAX(iJE_id) FROM jalrabexJE_Log";
            // Same calculation as the public overload, but the query runs on the given transaction
            // instead of on Connection.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, (System.Data.IDbTransaction)tr))+1;
        }
  }
}
