/*
 * Maps rows of the jalrabexCD table onto one object: each column has a backing field and a
 * property, and three filter properties decide the SQL text that SelectSQL, UpdateSQL and
 * DeleteSQL build through WhereFilterGet and OrderByFilterGet. Reading goes through Open followed
 * by repeated Read calls, or through LoadByPK; both pull a DataSet over Connection and copy the
 * current row into the fields with FillProperties. Writing builds INSERT, UPDATE or DELETE text
 * from the current field values and runs it on Connection. Property setters report each column to
 * the inherited FieldToNull or FieldToNotNull helpers, and FillProperties first resets those marks
 * with AllFieldToNull. SaveAsXML and LoadFromXML copy the same fields to and from a single CD
 * element.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Data Object To Support Logic Actions On: jalrabexCD
    /// </summary>
    public class CDDC : ISCDDC
    {
        /// <summary>
        /// Chooses what SelectSQL returns. All builds a SELECT * with the current WHERE and ORDER
        /// BY parts. VALNOLIASelectCustom returns the VALNOLIASelectCustom text unchanged, so
        /// WhereFilter and OrderByFilter are not applied to it. Any other value takes the same path
        /// as All.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            VALNOLIASelectCustom = 255,
        }

        /// <summary>
        /// Chooses the clause WhereFilterGet builds from the current property values, so the
        /// matching properties must be set before any SQL is built. PK_jalrabexCD and PrimaryKey
        /// produce identical text, and so do sCompanyCode and FK_jalrabexCD_jalrabexCompany. A
        /// value not listed here, such as a cast of 9, yields " WHERE 0 = 1", which matches no row.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode = 1,
            FK_jalrabexCD_jalrabexBPLocation = 2,
            FK_jalrabexCD_jalrabexCompany = 3,
            FK_jalrabexCD_jalrabexCurrency = 4,
            FK_jalrabexCD_jalrabexEmployee = 5,
            FK_jalrabexCD_jalrabexPayTerm = 6,
            PK_jalrabexCD = 7,
            IX_jalrabexCD = 8,
            /// <summary>
            /// None is 0, so m_WhereFilter holds None on a new instance. DeleteSQL or UpdateSQL
            /// built before a filter is chosen therefore carries no WHERE clause at all.
            /// </summary>
            None = 0,
            VALNOLIAWhereCustom = 255,
            /// <summary>
            /// Set by LoadByPK, UpdateByPK and DeleteByPK before they build their SQL, and left in
            /// place afterward.
            /// </summary>
            PrimaryKey = 256,
        }

        /// <summary>
        /// Chooses the ORDER BY part that OrderByFilterGet appends after the WHERE part in
        /// SelectSQL. It has no effect on UpdateSQL or DeleteSQL.
        /// </summary>
        public enum OrderByFilters
        {
            sCompanyCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255,
        }

        /// <summary>
        /// All three start at their 0 value: All, None and None. A fresh instance's SelectSQL is
        /// therefore "SELECT * FROM jalrabexCD " with no clauses.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        #region Constructor Logic

        /// <summary>
        /// The Constructor.
        /// </summary>
        public CDDC()
        {
            // PKFields is inherited. Here it holds one entry, naming iCD_id as the key column.
            PKFields = new string[1];
            PKFields[0] = "iCD_id";
        }

        /// <summary>
        /// Another Constructor.
        /// </summary>
        public CDDC(SqlConnection cn) : this()
        {
            // Chaining to this() fills PKFields before the connection is stored. Every query and
            // statement method runs on this Connection.
            Connection = cn;
        }
        #endregion // End Of Constructor Logic

        #region Public Properties

        /// <summary>
        /// Select Filters For This Instance.
        /// </summary>
        public SelectFilters SelectFilter
        {
            get
            {
                return this.m_SelectFilter;
            }
            set
            {
                m_SelectFilter = value;
            }
        }

        /// <summary>
        /// Where Filters For This Instance.
        /// </summary>
        public WhereFilters WhereFilter
        {
            get
            {
                return this.m_WhereFilter;
            }
            set
            {
                m_WhereFilter = value;
            }
        }

        /// <summary>
        /// Order By Filters For This Instance.
        /// </summary>
        public OrderByFilters OrderByFilter
        {
            get
            {
                return this.m_OrderByFilter;
            }
            set
            {
                m_OrderByFilter = value;
            }
        }

        #region Public Field Properties

    /// <summary>
    /// When true, which is the default, InsertSQL(int) overwrites m_iCD_id with the key it is
    /// given. When false, the row is inserted with whatever iCD_id already holds.
    /// </summary>
    private bool m_PKGenerate=true;
        public bool PKGenerate
        {
            get
            {
                return this.m_PKGenerate;
            }
            set
            {
                m_PKGenerate=value;
            }
        }
        
    /// <summary>
    /// The iCD_id setter, unlike the column setters below, makes no FieldToNotNull call.
    /// WhereFilterGet reads this value for the key clauses, which is why the ByPK methods assign it
    /// before building SQL.
    /// </summary>
    private int m_iCD_id;
        public int iCD_id
        {
            get
            {
                return this.m_iCD_id;
            }
            set
            {
                m_iCD_id = value;
            }
        }
        
        public string TableName
        {
            // A fixed name. The SQL builders write the same table name as literal text rather than
            // reading this property.
            get { return "jalrabexCD"; }
        }
        
    /// <summary>
    /// String columns start as empty strings.
    /// </summary>
    private string m_sCompanyCode = "";
        public string sCompanyCode
        {
            get
            {
                return this.m_sCompanyCode;
            }
            set
            {
                m_sCompanyCode = value;
                // Required columns call FieldToNotNull on every set, even when the value is empty
                // or null.
                FieldToNotNull("sCompanyCode");
            }
        }
        
    private string m_sCDNum = "";
        public string sCDNum
        {
            get
            {
                return this.m_sCDNum;
            }
            set
            {
                m_sCDNum = value;
                FieldToNotNull("sCDNum");
            }
        }
        
    /// <summary>
    /// Date columns are held as strings and have no initializer, so they are null until set or
    /// loaded. FillProperties fills them with FieldToDateTime, and the SQL builders emit them with
    /// DateTimeToSQLCMDValue.
    /// </summary>
    private string m_dtCDDate;
        public string dtCDDate
        {
            get
            {
                return this.m_dtCDDate;
            }
            set
            {
                m_dtCDDate = value;
                FieldToNotNull("dtCDDate");
            }
        }
        
    private string m_dtCDDueDate;
        public string dtCDDueDate
        {
            get
            {
                return this.m_dtCDDueDate;
            }
            set
            {
                m_dtCDDueDate = value;
                FieldToNotNull("dtCDDueDate");
            }
        }
        
    private string m_sBPCode = "";
        public string sBPCode
        {
            get
            {
                return this.m_sBPCode;
            }
            set
            {
                m_sBPCode = value;
                FieldToNotNull("sBPCode");
            }
        }
        
    private string m_sBPLocationCode = "";
        public string sBPLocationCode
        {
            get
            {
                return this.m_sBPLocationCode;
            }
            set
            {
                m_sBPLocationCode = value;
                // Optional columns choose the marker by content. A null value, or one that is
                // empty after Trim, calls FieldToNull; for example "  " goes to FieldToNull even
                // though the field keeps "  ". Any other value calls FieldToNotNull.
                if (value == null || value.Trim() == "")
                    FieldToNull("sBPLocationCode");
                else
                    FieldToNotNull("sBPLocationCode");
            }
        }
        
    private string m_sBPLocationCode2 = "";
        public string sBPLocationCode2
        {
            get
            {
                return this.m_sBPLocationCode2;
            }
            set
            {
                m_sBPLocationCode2 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sBPLocationCode2");
                else
                    FieldToNotNull("sBPLocationCode2");
            }
        }
        
    private string m_sBPLocationCode3 = "";
        public string sBPLocationCode3
        {
            get
            {
                return this.m_sBPLocationCode3;
            }
            set
            {
                m_sBPLocationCode3 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sBPLocationCode3");
                else
                    FieldToNotNull("sBPLocationCode3");
            }
        }
        
    private string m_sBPLocationCode4 = "";
        public string sBPLocationCode4
        {
            get
            {
                return this.m_sBPLocationCode4;
            }
            set
            {
                m_sBPLocationCode4 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sBPLocationCode4");
                else
                    FieldToNotNull("sBPLocationCode4");
            }
        }
        
    private string m_sCDRef = "";
        public string sCDRef
        {
            get
            {
                return this.m_sCDRef;
            }
            set
            {
                m_sCDRef = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCDRef");
                else
                    FieldToNotNull("sCDRef");
            }
        }
        
    private string m_sCDSubject = "";
        public string sCDSubject
        {
            get
            {
                return this.m_sCDSubject;
            }
            set
            {
                m_sCDSubject = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCDSubject");
                else
                    FieldToNotNull("sCDSubject");
            }
        }
        
    private string m_sEmployeeCode = "";
        public string sEmployeeCode
        {
            get
            {
                return this.m_sEmployeeCode;
            }
            set
            {
                m_sEmployeeCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sEmployeeCode");
                else
                    FieldToNotNull("sEmployeeCode");
            }
        }
        
    private string m_sCDRemark = "";
        public string sCDRemark
        {
            get
            {
                return this.m_sCDRemark;
            }
            set
            {
                m_sCDRemark = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCDRemark");
                else
                    FieldToNotNull("sCDRemark");
            }
        }
        
    private string m_sCDComment = "";
        public string sCDComment
        {
            get
            {
                return this.m_sCDComment;
            }
            set
            {
                m_sCDComment = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCDComment");
                else
                    FieldToNotNull("sCDComment");
            }
        }
        
    private string m_sCurrencyCode = "";
        public string sCurrencyCode
        {
            get
            {
                return this.m_sCurrencyCode;
            }
            set
            {
                m_sCurrencyCode = value;
                FieldToNotNull("sCurrencyCode");
            }
        }
        
    /// <summary>
    /// Held as decimal. The SQL builders emit it through DoubleToSQLCMDValue, and FillProperties
    /// reads it back through FieldToDouble.
    /// </summary>
    private decimal m_nCDExchange;
        public decimal nCDExchange
        {
            get
            {
                return this.m_nCDExchange;
            }
            set
            {
                m_nCDExchange = value;
                FieldToNotNull("nCDExchange");
            }
        }
        
    private string m_sCDPayTerm = "";
        public string sCDPayTerm
        {
            get
            {
                return this.m_sCDPayTerm;
            }
            set
            {
                m_sCDPayTerm = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCDPayTerm");
                else
                    FieldToNotNull("sCDPayTerm");
            }
        }
        
    private string m_sCDTerms = "";
        public string sCDTerms
        {
            get
            {
                return this.m_sCDTerms;
            }
            set
            {
                m_sCDTerms = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCDTerms");
                else
                    FieldToNotNull("sCDTerms");
            }
        }
        
    /// <summary>
    /// Flag columns default to false. Their setters always call FieldToNotNull, so assigning false
    /// still marks the column as set.
    /// </summary>
    private bool m_isCDVoid;
        public bool isCDVoid
        {
            get
            {
                return this.m_isCDVoid;
            }
            set
            {
                m_isCDVoid = value;
                FieldToNotNull("isCDVoid");
            }
        }
        
    private bool m_isCDInclusive;
        public bool isCDInclusive
        {
            get
            {
                return this.m_isCDInclusive;
            }
            set
            {
                m_isCDInclusive = value;
                FieldToNotNull("isCDInclusive");
            }
        }
        
    private bool m_isCDDebit;
        public bool isCDDebit
        {
            get
            {
                return this.m_isCDDebit;
            }
            set
            {
                m_isCDDebit = value;
                FieldToNotNull("isCDDebit");
            }
        }
        
    private bool m_isCDCustomer;
        public bool isCDCustomer
        {
            get
            {
                return this.m_isCDCustomer;
            }
            set
            {
                m_isCDCustomer = value;
                FieldToNotNull("isCDCustomer");
            }
        }
        
    private bool m_isCDInventory;
        public bool isCDInventory
        {
            get
            {
                return this.m_isCDInventory;
            }
            set
            {
                m_isCDInventory = value;
                FieldToNotNull("isCDInventory");
            }
        }
        
    private bool m_isPrintLH;
        public bool isPrintLH
        {
            get
            {
                return this.m_isPrintLH;
            }
            set
            {
                m_isPrintLH = value;
                FieldToNotNull("isPrintLH");
            }
        }
        
    private string m_sCDDocuProperties = "";
        public string sCDDocuProperties
        {
            get
            {
                return this.m_sCDDocuProperties;
            }
            set
            {
                m_sCDDocuProperties = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sCDDocuProperties");
                else
                    FieldToNotNull("sCDDocuProperties");
            }
        }
        
    private string m_sLayoutCode = "";
        public string sLayoutCode
        {
            get
            {
                return this.m_sLayoutCode;
            }
            set
            {
                m_sLayoutCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sLayoutCode");
                else
                    FieldToNotNull("sLayoutCode");
            }
        }
        
    private string m_sLayoutSize = "";
        public string sLayoutSize
        {
            get
            {
                return this.m_sLayoutSize;
            }
            set
            {
                m_sLayoutSize = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sLayoutSize");
                else
                    FieldToNotNull("sLayoutSize");
            }
        }
        
    private string m_sDocuTitle = "";
        public string sDocuTitle
        {
            get
            {
                return this.m_sDocuTitle;
            }
            set
            {
                m_sDocuTitle = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuTitle");
                else
                    FieldToNotNull("sDocuTitle");
            }
        }
        
    private string m_sDocuRef1 = "";
        public string sDocuRef1
        {
            get
            {
                return this.m_sDocuRef1;
            }
            set
            {
                m_sDocuRef1 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef1");
                else
                    FieldToNotNull("sDocuRef1");
            }
        }
        
    private string m_sDocuRef2 = "";
        public string sDocuRef2
        {
            get
            {
                return this.m_sDocuRef2;
            }
            set
            {
                m_sDocuRef2 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef2");
                else
                    FieldToNotNull("sDocuRef2");
            }
        }
        
    private string m_sDocuRef3 = "";
        public string sDocuRef3
        {
            get
            {
                return this.m_sDocuRef3;
            }
            set
            {
                m_sDocuRef3 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef3");
                else
                    FieldToNotNull("sDocuRef3");
            }
        }
        
    private string m_sDocuRef4 = "";
        public string sDocuRef4
        {
            get
            {
                return this.m_sDocuRef4;
            }
            set
            {
                m_sDocuRef4 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef4");
                else
                    FieldToNotNull("sDocuRef4");
            }
        }
        
    private string m_sDocuRef5 = "";
        public string sDocuRef5
        {
            get
            {
                return this.m_sDocuRef5;
            }
            set
            {
                m_sDocuRef5 = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sDocuRef5");
                else
                    FieldToNotNull("sDocuRef5");
            }
        }
        
    private string m_sPeppolData = "";
        public string sPeppolData
        {
            get
            {
                return this.m_sPeppolData;
            }
            set
            {
                m_sPeppolData = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sPeppolData");
                else
                    FieldToNotNull("sPeppolData");
            }
        }
        
    private string m_dtPostDate;
        public string dtPostDate
        {
            get
            {
                return this.m_dtPostDate;
            }
            set
            {
                m_dtPostDate = value;
                FieldToNotNull("dtPostDate");
            }
        }
        
    /// <summary>
    /// The insert and last-update columns have no initializer and stay null until assigned, loaded
    /// from a row or read from XML.
    /// </summary>
    private string m_sInsert_id;
        public string sInsert_id
        {
            get
            {
                return this.m_sInsert_id;
            }
            set
            {
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }
        
    private string m_dtInsert_dt;
        public string dtInsert_dt
        {
            get
            {
                return this.m_dtInsert_dt;
            }
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }
        
    private string m_sLastUpdate_id;
        public string sLastUpdate_id
        {
            get
            {
                return this.m_sLastUpdate_id;
            }
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }
        
    private string m_dtLastUpdate_dt;
        public string dtLastUpdate_dt
        {
            get
            {
                return this.m_dtLastUpdate_dt;
            }
            set
            {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }
        
    /// <summary>
    /// Held as a short. InsertSQL(int) resets it to 1, and UpdateSQL raises it by 1 before emitting
    /// it.
    /// </summary>
    private short m_iConcurrency_id;
        public short iConcurrency_id
        {
            get
            {
                return this.m_iConcurrency_id;
            }
            set
            {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }
        #endregion // End Of Public Field Section

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// For iPK 17 the filter becomes PrimaryKey and iCD_id becomes 17, so WhereFilterGet yields
        /// " WHERE iCD_id = 17". SelectSQL still honors the current SelectFilter. The WhereFilter
        /// stays PrimaryKey afterward, so a later Open, UpdateSQL or DeleteSQL on this instance
        /// uses the same clause until it is changed.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iCD_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // The row index is set to 0 only when exactly one row came back, and to -1 otherwise.
            // FillProperties is called whatever the count, and RowCount reports how many rows were
            // found.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }

        public virtual void Insert()
        {
            // InsertSQL() first queries MAX(iCD_id) on Connection and then builds the statement.
            // That is one round trip for the key and a second one for the insert.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        /// <summary>
        /// UpdateSQL raises iConcurrency_id in memory while it builds the text. The object keeps
        /// the higher value even if executing the statement then fails.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iCD_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iCD_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter is currently set, without changing it. With None the DELETE
        /// has no WHERE and affects every row of the table. With an unlisted value it matches none.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Opens a DataSet With A SQL SELECT Command Using Filters Given.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            // Resetting the index before the query means the next Read starts at the first row.
            // m_TotalRows is refreshed so RowCount matches this result.
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Moves To The Next Record, If It Exists.
        /// </summary>
        public bool Read()
        {
            // With 3 rows, calls at index 0, 1 and 2 fill the properties and return true. The
            // fourth call sees 3 > 2 and returns false without touching the fields. FillProperties
            // runs before the index advances.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            FillProperties();
            iDataTableIndex += 1;
            return true;
        }

        /// <summary>
        /// Accesses The DataSet For External Purposes.
        /// </summary>
        public DataSet GetDataSet()
        {
            // Re-runs the current SELECT and replaces m_DataSet. m_TotalRows and iDataTableIndex
            // keep the values from the last Open or LoadByPK.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        /// <summary>
        /// Creates A SELECT SQL Command From Given Filters.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    break;
            }
            // WhereFilterGet starts with a space, so the text has a double space. For example,
            // PrimaryKey with iCD_id 5 and no order gives "SELECT * FROM jalrabexCD  WHERE iCD_id
            // = 5".
            return "SELECT * FROM jalrabexCD " + WhereFilterGet() + OrderByFilterGet();
        }

        /// <summary>
        /// Creates An INSERT SQL Command From Public Properties.
        /// </summary>
        public override string InsertSQL()
        {
            // The next key comes from GetNewPrimaryKey on Connection. The transaction overload
            // below runs the same MAX query through tr instead.
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Creates An INSERT SQL Command Using A Transaction From Public Properties.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Creates An INSERT SQL Command From Public Properties.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // Building the text changes state: iConcurrency_id becomes 1 through its setter, and
            // m_iCD_id takes iNextID when PKGenerate is true. Calling this method changes the
            // object even if the statement is never run.
            iConcurrency_id = 1;
            if (m_PKGenerate)
                m_iCD_id=iNextID;
            // The column list and the VALUES list must stay in the same order. Adding a column
            // means extending both lists, UpdateSQL, FillProperties, SaveAsXML and LoadFromXML.
            string s = "INSERT INTO jalrabexCD (iCD_id";
            s += ", sCompanyCode";
            s += ", sCDNum";
            s += ", dtCDDate";
            s += ", dtCDDueDate";
            s += ", sBPCode";
            s += ", sBPLocationCode";
            s += ", sBPLocationCode2";
            s += ", sBPLocationCode3";
            s += ", sBPLocationCode4";
            s += ", sCDRef";
            s += ", sCDSubject";
            s += ", sEmployeeCode";
            s += ", sCDRemark";
            s += ", sCDComment";
            s += ", sCurrencyCode";
            s += ", nCDExchange";
            s += ", sCDPayTerm";
            s += ", sCDTerms";
            s += ", isCDVoid";
            s += ", isCDInclusive";
            s += ", isCDDebit";
            s += ", isCDCustomer";
            s += ", isCDInventory";
            s += ", isPrintLH";
            s += ", sCDDocuProperties";
            s += ", sLayoutCode";
            s += ", sLayoutSize";
            s += ", sDocuTitle";
            s += ", sDocuRef1";
            s += ", sDocuRef2";
            s += ", sDocuRef3";
            s += ", sDocuRef4";
            s += ", sDocuRef5";
            s += ", sPeppolData";
            s += ", dtPostDate";
            s += ", sInsert_id";
            s += ", dtInsert_dt";
            s += ", sLastUpdate_id";
            s += ", dtLastUpdate_dt";
            s += ", iConcurrency_id";
            // The key is written as a bare number, with no converter helper and no quoting.
            s += ") VALUES (" + m_iCD_id;
            s += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            s += ", " + StringToSQLCMDValue("sCDNum", sCDNum);
            s += ", " + DateTimeToSQLCMDValue("dtCDDate", dtCDDate);
            s += ", " + DateTimeToSQLCMDValue("dtCDDueDate", dtCDDueDate);
            s += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
            s += ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
            s += ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
            s += ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
            s += ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
            s += ", " + StringToSQLCMDValue("sCDRef", sCDRef);
            s += ", " + StringToSQLCMDValue("sCDSubject", sCDSubject);
            s += ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
            s += ", " + StringToSQLCMDValue("sCDRemark", sCDRemark);
            s += ", " + StringToSQLCMDValue("sCDComment", sCDComment);
            s += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
            s += ", " + DoubleToSQLCMDValue("nCDExchange", nCDExchange);
            s += ", " + StringToSQLCMDValue("sCDPayTerm", sCDPayTerm);
            s += ", " + StringToSQLCMDValue("sCDTerms", sCDTerms);
            s += ", " + BoolToSQLCMDValue("isCDVoid", isCDVoid);
            s += ", " + BoolToSQLCMDValue("isCDInclusive", isCDInclusive);
            s += ", " + BoolToSQLCMDValue("isCDDebit", isCDDebit);
            s += ", " + BoolToSQLCMDValue("isCDCustomer", isCDCustomer);
            s += ", " + BoolToSQLCMDValue("isCDInventory", isCDInventory);
            s += ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
            s += ", " + StringToSQLCMDValue("sCDDocuProperties", sCDDocuProperties);
            s += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
            s += ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
            s += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
            s += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
            s += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
            s += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
            s += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
            s += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
            s += ", " + StringToSQLCMDValue("sPeppolData", sPeppolData);
            s += ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
            s += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            s += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            s += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            s += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            s += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            s += ")";
            return s;
        }

        /// <summary>
        /// Creates An UPDATE SQL Command From Public Properties.
        /// </summary>
        public override string UpdateSQL()
        {
            // The increment happens before the text is built. A row loaded with 3 is written with
            // 4, and the object then holds 4. Each call adds one more, so building the statement
            // twice writes 5.
            iConcurrency_id += 1;
            string s = "UPDATE jalrabexCD SET ";
            s += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            s += "sCDNum = " + StringToSQLCMDValue("sCDNum", sCDNum) + ", ";
            s += "dtCDDate = " + DateTimeToSQLCMDValue("dtCDDate", dtCDDate) + ", ";
            s += "dtCDDueDate = " + DateTimeToSQLCMDValue("dtCDDueDate", dtCDDueDate) + ", ";
            s += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
            s += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
            s += "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
            s += "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
            s += "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
            s += "sCDRef = " + StringToSQLCMDValue("sCDRef", sCDRef) + ", ";
            s += "sCDSubject = " + StringToSQLCMDValue("sCDSubject", sCDSubject) + ", ";
            s += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
            s += "sCDRemark = " + StringToSQLCMDValue("sCDRemark", sCDRemark) + ", ";
            s += "sCDComment = " + StringToSQLCMDValue("sCDComment", sCDComment) + ", ";
            s += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
            s += "nCDExchange = " + DoubleToSQLCMDValue("nCDExchange", nCDExchange) + ", ";
            s += "sCDPayTerm = " + StringToSQLCMDValue("sCDPayTerm", sCDPayTerm) + ", ";
            s += "sCDTerms = " + StringToSQLCMDValue("sCDTerms", sCDTerms) + ", ";
            s += "isCDVoid = " + BoolToSQLCMDValue("isCDVoid", isCDVoid) + ", ";
            s += "isCDInclusive = " + BoolToSQLCMDValue("isCDInclusive", isCDInclusive) + ", ";
            s += "isCDDebit = " + BoolToSQLCMDValue("isCDDebit", isCDDebit) + ", ";
            s += "isCDCustomer = " + BoolToSQLCMDValue("isCDCustomer", isCDCustomer) + ", ";
            s += "isCDInventory = " + BoolToSQLCMDValue("isCDInventory", isCDInventory) + ", ";
            s += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
            s += "sCDDocuProperties = " + StringToSQLCMDValue("sCDDocuProperties", sCDDocuProperties) + ", ";
            s += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
            s += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
            s += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
            s += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
            s += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
            s += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
            s += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
            s += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
            s += "sPeppolData = " + StringToSQLCMDValue("sPeppolData", sPeppolData) + ", ";
            s += "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
            s += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            s += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            s += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            s += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            s += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Every assignment ends with ", ", so the final two characters are cut before the
            // WHERE part is appended. With a None filter the UPDATE has no WHERE and sets every
            // row.
            s = s.Substring(0, s.Length - 2) + WhereFilterGet();
            return s;
        }

        /// <summary>
        /// Creates A DELETE SQL Command From Public Properties.
        /// </summary>
        public override string DeleteSQL()
        {
            // The rows affected depend only on the current WhereFilter and the property values it
            // reads.
            string s = "DELETE FROM jalrabexCD ";
            s += WhereFilterGet();
            return s;
        }

        /// <summary>
        /// Gets The WHERE Filter According To Given Parameters.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    // String filters pass each value through ConvertStringForSQL and wrap it in
                    // single quotes. The iCD_id filters below append the number directly.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexCD_jalrabexBPLocation:
                    // This filter needs both sBPCode and sBPLocationCode set, because it matches
                    // on the pair.
                    return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "' AND sBPLocationCode = '" + ConvertStringForSQL(sBPLocationCode) + "'";
                case WhereFilters.FK_jalrabexCD_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexCD_jalrabexCurrency:
                    return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
                case WhereFilters.FK_jalrabexCD_jalrabexEmployee:
                    return " WHERE sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";
                case WhereFilters.FK_jalrabexCD_jalrabexPayTerm:
                    return " WHERE sCDPayTerm = '" + ConvertStringForSQL(sCDPayTerm) + "'";
                case WhereFilters.PK_jalrabexCD:
                    return " WHERE iCD_id = " + iCD_id;
                case WhereFilters.IX_jalrabexCD:
                    // Matches on the pair of sCDNum and sCompanyCode, so both must be set before
                    // the SQL is built.
                    return " WHERE sCDNum = '" + ConvertStringForSQL(sCDNum) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
                    // Only a single space is added before the VALNOLIAWhereCustom text. That text
                    // must carry its own WHERE keyword.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iCD_id = " + iCD_id;
                case WhereFilters.None:
                    return "";
            }
            // Reached only for values the switch does not list. The condition is always false, so
            // SELECT returns no rows and DELETE and UPDATE change none.
            return " WHERE 0 = 1";
        }

        /// <summary>
        /// Gets The ORDER BY Filter According To Given Parameters.
        /// </summary>
        public string OrderByFilterGet()
        {
            // None, and any unlisted value, fall through to an empty string. The custom value
            // appends the VALNOLIAOrderByCustom text after " ORDER BY ".
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Return The Number of Rows from Last Query
        /// </summary>
        public int RowCount()
        {
            // Counts rows from the last Open or LoadByPK. It is not changed by GetDataSet or by
            // Read.
            return m_TotalRows;
        }
        
        /// <summary>
        /// INTERNAL USE ONLY. Extracts Data To Public Properties.
        /// </summary>
        private void FillProperties()
        {
            // AllFieldToNull runs first. Each backing field is then assigned directly, so the
            // per-column FieldToNull and FieldToNotNull logic in the setters does not run here.
            // Each reader must match the converter used for the same column in InsertSQL and
            // UpdateSQL.
            AllFieldToNull();
            m_iCD_id = FieldToInt32("iCD_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sCDNum = FieldToString("sCDNum");
            m_dtCDDate = FieldToDateTime("dtCDDate");
            m_dtCDDueDate = FieldToDateTime("dtCDDueDate");
            m_sBPCode = FieldToString("sBPCode");
            m_sBPLocationCode = FieldToString("sBPLocationCode");
            m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
            m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
            m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
            m_sCDRef = FieldToString("sCDRef");
            m_sCDSubject = FieldToString("sCDSubject");
            m_sEmployeeCode = FieldToString("sEmployeeCode");
            m_sCDRemark = FieldToString("sCDRemark");
            m_sCDComment = FieldToString("sCDComment");
            m_sCurrencyCode = FieldToString("sCurrencyCode");
            m_nCDExchange = FieldToDouble("nCDExchange");
            m_sCDPayTerm = FieldToString("sCDPayTerm");
            m_sCDTerms = FieldToString("sCDTerms");
            m_isCDVoid = FieldToBool("isCDVoid");
            m_isCDInclusive = FieldToBool("isCDInclusive");
            m_isCDDebit = FieldToBool("isCDDebit");
            m_isCDCustomer = FieldToBool("isCDCustomer");
            m_isCDInventory = FieldToBool("isCDInventory");
            m_isPrintLH = FieldToBool("isPrintLH");
            m_sCDDocuProperties = FieldToString("sCDDocuProperties");
            m_sLayoutCode = FieldToString("sLayoutCode");
            m_sLayoutSize = FieldToString("sLayoutSize");
            m_sDocuTitle = FieldToString("sDocuTitle");
            m_sDocuRef1 = FieldToString("sDocuRef1");
            m_sDocuRef2 = FieldToString("sDocuRef2");
            m_sDocuRef3 = FieldToString("sDocuRef3");
            m_sDocuRef4 = FieldToString("sDocuRef4");
            m_sDocuRef5 = FieldToString("sDocuRef5");
            m_sPeppolData = FieldToString("sPeppolData");
            m_dtPostDate = FieldToDateTime("dtPostDate");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Saves The Class As XML.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            // Writes one CD element, with iCD_id as an attribute and every other column as a child
            // element of the same name. Flags are written with bool.ToString, giving "True" or
            // "False", and the exchange value with decimal.ToString in the current culture.
            xmlw.WriteStartElement("CD");
            xmlw.WriteAttributeString("iCD_id", m_iCD_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sCDNum", m_sCDNum);
            xmlw.WriteElementString("dtCDDate", m_dtCDDate);
            xmlw.WriteElementString("dtCDDueDate", m_dtCDDueDate);
            xmlw.WriteElementString("sBPCode", m_sBPCode);
            xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
            xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
            xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
            xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
            xmlw.WriteElementString("sCDRef", m_sCDRef);
            xmlw.WriteElementString("sCDSubject", m_sCDSubject);
            xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
            xmlw.WriteElementString("sCDRemark", m_sCDRemark);
            xmlw.WriteElementString("sCDComment", m_sCDComment);
            xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
            xmlw.WriteElementString("nCDExchange", m_nCDExchange.ToString());
            xmlw.WriteElementString("sCDPayTerm", m_sCDPayTerm);
            xmlw.WriteElementString("sCDTerms", m_sCDTerms);
            xmlw.WriteElementString("isCDVoid", m_isCDVoid.ToString());
            xmlw.WriteElementString("isCDInclusive", m_isCDInclusive.ToString());
            xmlw.WriteElementString("isCDDebit", m_isCDDebit.ToString());
            xmlw.WriteElementString("isCDCustomer", m_isCDCustomer.ToString());
            xmlw.WriteElementString("isCDInventory", m_isCDInventory.ToString());
            xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
            xmlw.WriteElementString("sCDDocuProperties", m_sCDDocuProperties);
            xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
            xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
            xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
            xmlw.WriteElementString("sPeppolData", m_sPeppolData);
            xmlw.WriteElementString("dtPostDate", m_dtPostDate);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Loads The Class As XML.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // The element and attribute names must match SaveAsXML. If a child element is missing,
            // the XmlNode indexer returns null and reading InnerText throws
            // NullReferenceException. Values go through the public setters, so the FieldToNull and
            // FieldToNotNull marks are refreshed, unlike in FillProperties.
            iCD_id = ConvertToInt32(xmlData.Attributes["iCD_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sCDNum = xmlData["sCDNum"].InnerText;
            dtCDDate = xmlData["dtCDDate"].InnerText;
            dtCDDueDate = xmlData["dtCDDueDate"].InnerText;
            sBPCode = xmlData["sBPCode"].InnerText;
            sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
            sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
            sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
            sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
            sCDRef = xmlData["sCDRef"].InnerText;
            sCDSubject = xmlData["sCDSubject"].InnerText;
            sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
            sCDRemark = xmlData["sCDRemark"].InnerText;
            sCDComment = xmlData["sCDComment"].InnerText;
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            // Convert.ToDecimal parses with the current culture, as decimal.ToString wrote it in
            // SaveAsXML. Saving and loading under different cultures can therefore misread or
            // reject the value.
            nCDExchange = Convert.ToDecimal(xmlData["nCDExchange"].InnerText);
            sCDPayTerm = xmlData["sCDPayTerm"].InnerText;
            sCDTerms = xmlData["sCDTerms"].InnerText;
            // Convert.ToBoolean accepts "True" and "False" in any letter case, so text written by
            // SaveAsXML reads back. Other text throws FormatException.
            isCDVoid = Convert.ToBoolean(xmlData["isCDVoid"].InnerText);
            isCDInclusive = Convert.ToBoolean(xmlData["isCDInclusive"].InnerText);
            isCDDebit = Convert.ToBoolean(xmlData["isCDDebit"].InnerText);
            isCDCustomer = Convert.ToBoolean(xmlData["isCDCustomer"].InnerText);
            isCDInventory = Convert.ToBoolean(xmlData["isCDInventory"].InnerText);
            isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
            sCDDocuProperties = xmlData["sCDDocuProperties"].InnerText;
            sLayoutCode = xmlData["sLayoutCode"].InnerText;
            sLayoutSize = xmlData["sLayoutSize"].InnerText;
            sDocuTitle = xmlData["sDocuTitle"].InnerText;
            sDocuRef1 = xmlData["sDocuRef1"].InnerText;
            sDocuRef2 = xmlData["sDocuRef2"].InnerText;
            sDocuRef3 = xmlData["sDocuRef3"].InnerText;
            sDocuRef4 = xmlData["sDocuRef4"].InnerText;
            sDocuRef5 = xmlData["sDocuRef5"].InnerText;
            sPeppolData = xmlData["sPeppolData"].InnerText;
            dtPostDate = xmlData["dtPostDate"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws OverflowException outside -32768 to 32767, and
            // FormatException on non-numeric text.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// Returns one more than the largest key in the table; for example, if the highest iCD_id
        /// is 41 the result is 42. This is public, while the transaction overload below is private.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string s;
            s = "SELECT MAX(iCD_id) FROM jalrabexCD";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, Connection)) + 1;
        }

        /// <summary>
        /// The cast to IDbTransaction selects the ExecuteScalar overload that runs inside tr rather
        /// than on Connection.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string s;
            s = "SELECT MAX(iCD_id) FROM jalrabexCD";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, (IDbTransaction)tr)) + 1;
        }
        #endregion // End Of Public Methods
    }
}
