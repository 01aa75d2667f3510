/*
 * Maps rows of the jalrabexQO table onto one object's properties and turns those properties back
 * into SQL text for select, insert, update and delete. The WhereFilter, SelectFilter and
 * OrderByFilter enums pick which rows a statement touches, and their clause builders read the
 * current property values, so key or code properties must be set before the SQL is built.
 * Statements run through VALNOLIAUtility on the inherited Connection. Selects land in m_DataSet,
 * and FillProperties copies one row from there, either once in LoadByPK or row by row through Open
 * and then Read. Setters report each column by name as null or not null, and SaveAsXML and
 * LoadFromXML move the same set of columns to and from XML.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// QODC works through the inherited members PKFields, Connection, m_DataSet, m_TotalRows and
    /// iDataTableIndex together with the conversion helpers it calls. It overrides SelectSQL, the
    /// InsertSQL overloads, UpdateSQL and DeleteSQL.
    /// </summary>
    public class QODC : ISCDDC
    {
        /// <summary>
        /// SelectSQL returns the text in VALNOLIASelectCustom verbatim when this is
        /// ISCDSelectCustom (255). All (0), and any other value, builds SELECT * followed by the
        /// where and order clauses.
        /// </summary>
        public enum SelectFilters { All = 0, ISCDSelectCustom=255 };
        /// <summary>
        /// Each value is one case of WhereFilterGet, and it only decides which properties go into
        /// the clause. sCompanyCode (1) and FK_jalrabexQO_jalrabexCompany (3) produce the same
        /// text, as do PK_jalrabexQO (7) and PrimaryKey (256). A value with no case, such as
        /// (WhereFilters)9, yields WHERE 0 = 1, which matches no row.
        /// </summary>
        public enum WhereFilters 
        { 
            sCompanyCode = 1, 
            FK_jalrabexQO_jalrabexBPLocation = 2, 
            FK_jalrabexQO_jalrabexCompany = 3, 
            FK_jalrabexQO_jalrabexCurrency = 4, 
            FK_jalrabexQO_jalrabexEmployee = 5, 
            FK_jalrabexQO_jalrabexPayTerm = 6, 
            PK_jalrabexQO = 7, 
            IX_jalrabexQO = 8, 
            None = 0, 
            ISCDWhereCustom=255, 
            PrimaryKey=256 
        };
        /// <summary>
        /// Only sCompanyCode sorts by a fixed column. ISCDOrderByCustom (255) puts ORDER BY in
        /// front of VALNOLIAOrderByCustom, and None or any other value adds nothing.
        /// </summary>
        public enum OrderByFilters { sCompanyCode = 1, None = 0, ISCDOrderByCustom=255 };

        /// <summary>
        /// Enum fields default to 0, so a new object starts with SelectFilters.All,
        /// WhereFilters.None and OrderByFilters.None. With None the where clause is empty, so a
        /// select, update or delete built before choosing a filter covers every row of the table.
        /// </summary>
        SelectFilters m_SelectFilter;
        WhereFilters m_WhereFilter;
        OrderByFilters m_OrderByFilter;

        /// <summary>
        /// Sets PKFields to the single column iQO_id, the same column that the PrimaryKey and
        /// PK_jalrabexQO where cases compare. Connection is not assigned here; the constructor that
        /// takes a connection chains to this one and then stores it.
        /// </summary>
        public QODC()
            : base()
        {
            base.PKFields = new string[1]; base.PKFields[0] = "iQO_id";
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so PKFields is filled before the
        /// connection is stored. Every query method below passes this connection to
        /// VALNOLIAUtility, except GetNewPrimaryKey(tr), which passes the transaction instead.
        /// </summary>
        public QODC(SqlConnection cn)
            : this()
        {
            base.Connection = cn;
        }
        /// <summary>
        /// The filters are read only while SQL text is being built, so changing one after
        /// SelectSQL, UpdateSQL or DeleteSQL has returned does not alter text already produced.
        /// </summary>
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
        /// When true (the default), InsertSQL(int) overwrites iQO_id with the number it is given.
        /// Set it to false to insert with the iQO_id already assigned. InsertSQL() and
        /// InsertSQL(SqlTransaction) still run the MAX query either way.
        /// </summary>
        bool m_PKGenerate = true;
        public bool PKGenerate
        {
            set
            {
                m_PKGenerate = value;
            }
            get
            {
                return m_PKGenerate;
            }
        }

        /// <summary>
        /// The key value that both primary-key where cases read. LoadByPK, UpdateByPK and
        /// DeleteByPK assign it, and InsertSQL(int) replaces it with the new key when PKGenerate is
        /// true. Unlike most column setters, this setter does not call FieldToNotNull.
        /// </summary>
        int m_iQO_id;
        public int iQO_id
        {
            set
            {
                m_iQO_id = value;
            }
            get
            {
                return m_iQO_id;
            }
        }
        /// <summary>
        /// Returns the table name as a constant, but every SQL statement in this class writes
        /// jalrabexQO as its own literal, so changing this value alone does not redirect any SQL.
        /// </summary>
        public string TableName
        {
            get
            {
                return "jalrabexQO";
            }
        }

        /// <summary>
        /// Required columns such as this one start as "" and their setters always call
        /// FieldToNotNull with the column name, even for an empty or null value. The same column
        /// name is passed again to StringToSQLCMDValue when the insert and update text is built.
        /// </summary>
        string m_sCompanyCode = "";
        public string sCompanyCode
        {
            get
            {
                return m_sCompanyCode;
            }
            set
            {
                m_sCompanyCode = value;
                base.FieldToNotNull("sCompanyCode");
            }
        }
        string m_sQONum = "";
        public string sQONum
        {
            get
            {
                return m_sQONum;
            }
            set
            {
                m_sQONum = value;
                base.FieldToNotNull("sQONum");
            }
        }
        string m_sQORevise = "";
        public string sQORevise
        {
            get
            {
                return m_sQORevise;
            }
            set
            {
                m_sQORevise = value;
                base.FieldToNotNull("sQORevise");
            }
        }
        /// <summary>
        /// dtQODate and the audit fields sInsert_id, dtInsert_dt, sLastUpdate_id and
        /// dtLastUpdate_dt have no initializer, so they start as null rather than "". Dates are
        /// held as strings throughout and go through DateTimeToSQLCMDValue and FieldToDateTime.
        /// </summary>
        string m_dtQODate;
        public string dtQODate
        {
            get
            {
                return m_dtQODate;
            }
            set
            {
                m_dtQODate = value;
                base.FieldToNotNull("dtQODate");
            }
        }
        string m_sBPCode = "";
        public string sBPCode
        {
            get
            {
                return m_sBPCode;
            }
            set
            {
                m_sBPCode = value;
                base.FieldToNotNull("sBPCode");
            }
        }
        /// <summary>
        /// Optional columns store the value exactly as given but report it by its trimmed content.
        /// Null, "" or "   " all go to FieldToNull, and anything else goes to FieldToNotNull. For
        /// example, "  A1 " is kept with its spaces and reported as not null. The null test comes
        /// first and || short-circuits, so Trim is never called on null.
        /// </summary>
        string m_sBPLocationCode = "";
        public string sBPLocationCode
        {
            get
            {
                return m_sBPLocationCode;
            }
            set
            {
                m_sBPLocationCode = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sBPLocationCode");
                else
                    base.FieldToNotNull("sBPLocationCode");
            }
        }
        string m_sBPLocationCode2 = "";
        public string sBPLocationCode2
        {
            get
            {
                return m_sBPLocationCode2;
            }
            set
            {
                m_sBPLocationCode2 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sBPLocationCode2");
                else
                    base.FieldToNotNull("sBPLocationCode2");
            }
        }
        string m_sBPLocationCode3 = "";
        public string sBPLocationCode3
        {
            get
            {
                return m_sBPLocationCode3;
            }
            set
            {
                m_sBPLocationCode3 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sBPLocationCode3");
                else
                    base.FieldToNotNull("sBPLocationCode3");
            }
        }
        string m_sBPLocationCode4 = "";
        public string sBPLocationCode4
        {
            get
            {
                return m_sBPLocationCode4;
            }
            set
            {
                m_sBPLocationCode4 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sBPLocationCode4");
                else
                    base.FieldToNotNull("sBPLocationCode4");
            }
        }
        string m_sQORef = "";
        public string sQORef
        {
            get
            {
                return m_sQORef;
            }
            set
            {
                m_sQORef = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sQORef");
                else
                    base.FieldToNotNull("sQORef");
            }
        }
        string m_sQOSubject = "";
        public string sQOSubject
        {
            get
            {
                return m_sQOSubject;
            }
            set
            {
                m_sQOSubject = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sQOSubject");
                else
                    base.FieldToNotNull("sQOSubject");
            }
        }
        string m_sEmployeeCode = "";
        public string sEmployeeCode
        {
            get
            {
                return m_sEmployeeCode;
            }
            set
            {
                m_sEmployeeCode = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sEmployeeCode");
                else
                    base.FieldToNotNull("sEmployeeCode");
            }
        }
        string m_sQORemark = "";
        public string sQORemark
        {
            get
            {
                return m_sQORemark;
            }
            set
            {
                m_sQORemark = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sQORemark");
                else
                    base.FieldToNotNull("sQORemark");
            }
        }
        string m_sQOComment = "";
        public string sQOComment
        {
            get
            {
                return m_sQOComment;
            }
            set
            {
                m_sQOComment = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sQOComment");
                else
                    base.FieldToNotNull("sQOComment");
            }
        }
        string m_sCurrencyCode = "";
        public string sCurrencyCode
        {
            get
            {
                return m_sCurrencyCode;
            }
            set
            {
                m_sCurrencyCode = value;
                base.FieldToNotNull("sCurrencyCode");
            }
        }
        /// <summary>
        /// The exchange rate is held as decimal. InsertSQL and UpdateSQL hand it to
        /// DoubleToSQLCMDValue, and FillProperties reads it back with FieldToDouble. In XML it is
        /// written and parsed with the current culture's number format.
        /// </summary>
        decimal m_nQOExchange;
        public decimal nQOExchange
        {
            get
            {
                return m_nQOExchange;
            }
            set
            {
                m_nQOExchange = value;
                base.FieldToNotNull("nQOExchange");
            }
        }
        string m_sQOPayTerm = "";
        public string sQOPayTerm
        {
            get
            {
                return m_sQOPayTerm;
            }
            set
            {
                m_sQOPayTerm = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sQOPayTerm");
                else
                    base.FieldToNotNull("sQOPayTerm");
            }
        }
        string m_sQOTerms = "";
        public string sQOTerms
        {
            get
            {
                return m_sQOTerms;
            }
            set
            {
                m_sQOTerms = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sQOTerms");
                else
                    base.FieldToNotNull("sQOTerms");
            }
        }
        /// <summary>
        /// Flags have no null state. The setter always calls FieldToNotNull, and a flag that is
        /// never set still reaches BoolToSQLCMDValue as false, because a bool field defaults to
        /// false.
        /// </summary>
        bool m_isQOApproved;
        public bool isQOApproved
        {
            get
            {
                return m_isQOApproved;
            }
            set
            {
                m_isQOApproved = value;
                base.FieldToNotNull("isQOApproved");
            }
        }
        bool m_isQOClose;
        public bool isQOClose
        {
            get
            {
                return m_isQOClose;
            }
            set
            {
                m_isQOClose = value;
                base.FieldToNotNull("isQOClose");
            }
        }
        bool m_isQOVoid;
        public bool isQOVoid
        {
            get
            {
                return m_isQOVoid;
            }
            set
            {
                m_isQOVoid = value;
                base.FieldToNotNull("isQOVoid");
            }
        }
        bool m_isQOInclusive;
        public bool isQOInclusive
        {
            get
            {
                return m_isQOInclusive;
            }
            set
            {
                m_isQOInclusive = value;
                base.FieldToNotNull("isQOInclusive");
            }
        }
        bool m_isQOContract;
        public bool isQOContract
        {
            get
            {
                return m_isQOContract;
            }
            set
            {
                m_isQOContract = value;
                base.FieldToNotNull("isQOContract");
            }
        }
        bool m_isQOInvoice;
        public bool isQOInvoice
        {
            get
            {
                return m_isQOInvoice;
            }
            set
            {
                m_isQOInvoice = value;
                base.FieldToNotNull("isQOInvoice");
            }
        }
        bool m_isPrintLH;
        public bool isPrintLH
        {
            get
            {
                return m_isPrintLH;
            }
            set
            {
                m_isPrintLH = value;
                base.FieldToNotNull("isPrintLH");
            }
        }
        string m_sQODocuProperties = "";
        public string sQODocuProperties
        {
            get
            {
                return m_sQODocuProperties;
            }
            set
            {
                m_sQODocuProperties = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sQODocuProperties");
                else
                    base.FieldToNotNull("sQODocuProperties");
            }
        }
        string m_sLayoutCode = "";
        public string sLayoutCode
        {
            get
            {
                return m_sLayoutCode;
            }
            set
            {
                m_sLayoutCode = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sLayoutCode");
                else
                    base.FieldToNotNull("sLayoutCode");
            }
        }
        string m_sLayoutSize = "";
        public string sLayoutSize
        {
            get
            {
                return m_sLayoutSize;
            }
            set
            {
                m_sLayoutSize = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sLayoutSize");
                else
                    base.FieldToNotNull("sLayoutSize");
            }
        }
        string m_sDocuTitle = "";
        public string sDocuTitle
        {
            get
            {
                return m_sDocuTitle;
            }
            set
            {
                m_sDocuTitle = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sDocuTitle");
                else
                    base.FieldToNotNull("sDocuTitle");
            }
        }
        string m_sDocuRef1 = "";
        public string sDocuRef1
        {
            get
            {
                return m_sDocuRef1;
            }
            set
            {
                m_sDocuRef1 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sDocuRef1");
                else
                    base.FieldToNotNull("sDocuRef1");
            }
        }
        string m_sDocuRef2 = "";
        public string sDocuRef2
        {
            get
            {
                return m_sDocuRef2;
            }
            set
            {
                m_sDocuRef2 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sDocuRef2");
                else
                    base.FieldToNotNull("sDocuRef2");
            }
        }
        string m_sDocuRef3 = "";
        public string sDocuRef3
        {
            get
            {
                return m_sDocuRef3;
            }
            set
            {
                m_sDocuRef3 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sDocuRef3");
                else
                    base.FieldToNotNull("sDocuRef3");
            }
        }
        string m_sDocuRef4 = "";
        public string sDocuRef4
        {
            get
            {
                return m_sDocuRef4;
            }
            set
            {
                m_sDocuRef4 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sDocuRef4");
                else
                    base.FieldToNotNull("sDocuRef4");
            }
        }
        string m_sDocuRef5 = "";
        public string sDocuRef5
        {
            get
            {
                return m_sDocuRef5;
            }
            set
            {
                m_sDocuRef5 = value;
                if (value == null || value.Trim() == "")
                    base.FieldToNull("sDocuRef5");
                else
                    base.FieldToNotNull("sDocuRef5");
            }
        }
        string m_sInsert_id;
        public string sInsert_id
        {
            get
            {
                return m_sInsert_id;
            }
            set
            {
                m_sInsert_id = value;
                base.FieldToNotNull("sInsert_id");
            }
        }
        string m_dtInsert_dt;
        public string dtInsert_dt
        {
            get
            {
                return m_dtInsert_dt;
            }
            set
            {
                m_dtInsert_dt = value;
                base.FieldToNotNull("dtInsert_dt");
            }
        }
        string m_sLastUpdate_id;
        public string sLastUpdate_id
        {
            get
            {
                return m_sLastUpdate_id;
            }
            set
            {
                m_sLastUpdate_id = value;
                base.FieldToNotNull("sLastUpdate_id");
            }
        }
        string m_dtLastUpdate_dt;
        public string dtLastUpdate_dt
        {
            get
            {
                return m_dtLastUpdate_dt;
            }
            set
            {
                m_dtLastUpdate_dt = value;
                base.FieldToNotNull("dtLastUpdate_dt");
            }
        }
        /// <summary>
        /// Row version counter. InsertSQL resets it to 1 and UpdateSQL adds 1 before writing, so a
        /// row loaded with 3 is written back with 4. It is a short, and in an unchecked context the
        /// (short) cast in UpdateSQL would turn 32767 + 1 into -32768.
        /// </summary>
        short m_iConcurrency_id;
        public short iConcurrency_id
        {
            get
            {
                return m_iConcurrency_id;
            }
            set
            {
                m_iConcurrency_id = value;
                base.FieldToNotNull("iConcurrency_id");
            }
        }

        /// <summary>
        /// Loads a single row by key. The filter is switched to PrimaryKey and left that way after
        /// return, so later Delete, Open or UpdateSQL calls on this object target whatever key
        /// iQO_id then holds. SelectSQL honours the filter only while SelectFilter is not
        /// ISCDSelectCustom; with the custom select, iPK does not narrow the query.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iQO_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), base.Connection);
            // m_TotalRows is what RowCount returns. Exactly one row puts the cursor at row 0,
            // while zero rows or several rows set it to -1 before FillProperties runs.
            m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            // FillProperties runs in both cases. After a match the cursor stays at 0, so a
            // following Read copies the same row again before advancing.
            this.FillProperties();
        }
        /// <summary>
        /// Builds the INSERT through InsertSQL(), which first fetches MAX(iQO_id) + 1 and, with
        /// PKGenerate on, stores it in iQO_id. After this call the object therefore holds the key
        /// that was written.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), base.Connection);
        }
        /// <summary>
        /// iPK must be assigned before UpdateSQL because the WHERE clause reads iQO_id at the
        /// moment the text is built. The SET list includes every column, so all properties should
        /// hold the row's values, for example from LoadByPK; otherwise unset ones overwrite the
        /// stored data. UpdateSQL also raises iConcurrency_id on the object before the statement
        /// runs.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iQO_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), base.Connection);
        }
        /// <summary>
        /// The DELETE text uses no column value other than the key, and the filter stays PrimaryKey
        /// afterwards.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iQO_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), base.Connection);
        }
        /// <summary>
        /// Deletes rows from a table using the current SQL Where Clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            // Unlike DeleteByPK, this keeps whatever WhereFilter is set, so the rows removed are
            // exactly those that the current WhereFilterGet text selects. With the default None,
            // that is the whole table.
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), base.Connection);
        }

        /// <summary>
        /// Starts a forward-only pass. The cursor moves to 0 and the row count is stored, but no
        /// properties are filled until Read. isUseBuffer only chooses between
        /// VALNOLIAUtility.getDataSetBuffer and getDataSet, and both receive the same SELECT text.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), base.Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), base.Connection);
            m_TotalRows = this.m_DataSet.Tables[0].Rows.Count; 
        }

        public bool Read()
        {
            // Row count minus one is the last valid index. With 2 rows, the first Read fills row 0
            // and moves to 1, the second fills row 1 and moves to 2, and the third sees 2 > 1 and
            // returns false. An empty result gives 0 > -1, so the first call returns false. Read
            // expects m_DataSet to be set already by Open, LoadByPK or GetDataSet.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                // Properties are filled before the index moves. After a true return they describe
                // the row just passed, and iDataTableIndex already points at the next one.
                FillProperties();
                iDataTableIndex = iDataTableIndex + 1;
                return true;
            }
        }
        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex alone. RowCount therefore
        /// still reports the previous Open or LoadByPK, and a following Read continues from the old
        /// index in the new data.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), base.Connection);
            return m_DataSet;
        }
        /// <summary>
        /// The switch has two cases, and the return after it repeats the All text, so an undefined
        /// SelectFilters value behaves like All.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    // The custom text is returned without WhereFilterGet or OrderByFilterGet.
                    // WhereFilter and OrderByFilter, including the key set by LoadByPK, therefore
                    // have no effect on a custom select.
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    return "SELECT * FROM jalrabexQO " + WhereFilterGet() + OrderByFilterGet();
            }
            return "SELECT * FROM jalrabexQO " + WhereFilterGet() + OrderByFilterGet();
        }

        /// <summary>
        /// Runs the MAX query on the connection to get the next key before the insert text is
        /// built, so generating the text already costs one query.
        /// </summary>
        public override string InsertSQL()
        {
            return this.InsertSQL(this.GetNewPrimaryKey());
        }
        /// <summary>
        /// Sql for insert, uses transaction
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            // Only the key lookup runs under the given transaction. The returned INSERT is plain
            // SQL text that carries no link to the transaction.
            return this.InsertSQL(this.GetNewPrimaryKey(tr));
        }
        /// <summary>
        /// Two changes happen before any text is built: the concurrency counter is reset to 1 for a
        /// new row, and with PKGenerate the key becomes iNextID, for example 42 when MAX was 41.
        /// Both changes remain on the object after return.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            iConcurrency_id = 1;
            if (m_PKGenerate)
                m_iQO_id = iNextID;
            // Column names and value expressions are two parallel lists matched only by position,
            // 40 entries each counting iQO_id. The n-th name here must line up with the n-th value
            // appended after VALUES, so adding or removing a column means changing both lists at
            // the same place.
            string sql = "INSERT INTO jalrabexQO (iQO_id";
            sql += ", sCompanyCode";
            sql += ", sQONum";
            sql += ", sQORevise";
            sql += ", dtQODate";
            sql += ", sBPCode";
            sql += ", sBPLocationCode";
            sql += ", sBPLocationCode2";
            sql += ", sBPLocationCode3";
            sql += ", sBPLocationCode4";
            sql += ", sQORef";
            sql += ", sQOSubject";
            sql += ", sEmployeeCode";
            sql += ", sQORemark";
            sql += ", sQOComment";
            sql += ", sCurrencyCode";
            sql += ", nQOExchange";
            sql += ", sQOPayTerm";
            sql += ", sQOTerms";
            sql += ", isQOApproved";
            sql += ", isQOClose";
            sql += ", isQOVoid";
            sql += ", isQOInclusive";
            sql += ", isQOContract";
            sql += ", isQOInvoice";
            sql += ", isPrintLH";
            sql += ", sQODocuProperties";
            sql += ", sLayoutCode";
            sql += ", sLayoutSize";
            sql += ", sDocuTitle";
            sql += ", sDocuRef1";
            sql += ", sDocuRef2";
            sql += ", sDocuRef3";
            sql += ", sDocuRef4";
            sql += ", sDocuRef5";
            sql += ", sInsert_id";
            sql += ", dtInsert_dt";
            sql += ", sLastUpdate_id";
            sql += ", dtLastUpdate_dt";
            sql += ", iConcurrency_id";
            // The key is appended as a plain integer with no conversion helper. Every other value
            // goes through a typed SQLCMDValue helper that also receives its column name.
            sql += ") VALUES (" + m_iQO_id;
            sql = sql + ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
            sql = sql + ", " + StringToSQLCMDValue("sQONum", this.sQONum);
            sql = sql + ", " + StringToSQLCMDValue("sQORevise", this.sQORevise);
            sql = sql + ", " + DateTimeToSQLCMDValue("dtQODate", this.dtQODate);
            sql = sql + ", " + StringToSQLCMDValue("sBPCode", this.sBPCode);
            sql = sql + ", " + StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode);
            sql = sql + ", " + StringToSQLCMDValue("sBPLocationCode2", this.sBPLocationCode2);
            sql = sql + ", " + StringToSQLCMDValue("sBPLocationCode3", this.sBPLocationCode3);
            sql = sql + ", " + StringToSQLCMDValue("sBPLocationCode4", this.sBPLocationCode4);
            sql = sql + ", " + StringToSQLCMDValue("sQORef", this.sQORef);
            sql = sql + ", " + StringToSQLCMDValue("sQOSubject", this.sQOSubject);
            sql = sql + ", " + StringToSQLCMDValue("sEmployeeCode", this.sEmployeeCode);
            sql = sql + ", " + StringToSQLCMDValue("sQORemark", this.sQORemark);
            sql = sql + ", " + StringToSQLCMDValue("sQOComment", this.sQOComment);
            sql = sql + ", " + StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode);
            sql = sql + ", " + DoubleToSQLCMDValue("nQOExchange", this.nQOExchange);
            sql = sql + ", " + StringToSQLCMDValue("sQOPayTerm", this.sQOPayTerm);
            sql = sql + ", " + StringToSQLCMDValue("sQOTerms", this.sQOTerms);
            sql = sql + ", " + BoolToSQLCMDValue("isQOApproved", this.isQOApproved);
            sql = sql + ", " + BoolToSQLCMDValue("isQOClose", this.isQOClose);
            sql = sql + ", " + BoolToSQLCMDValue("isQOVoid", this.isQOVoid);
            sql = sql + ", " + BoolToSQLCMDValue("isQOInclusive", this.isQOInclusive);
            sql = sql + ", " + BoolToSQLCMDValue("isQOContract", this.isQOContract);
            sql = sql + ", " + BoolToSQLCMDValue("isQOInvoice", this.isQOInvoice);
            sql = sql + ", " + BoolToSQLCMDValue("isPrintLH", this.isPrintLH);
            sql = sql + ", " + StringToSQLCMDValue("sQODocuProperties", this.sQODocuProperties);
            sql = sql + ", " + StringToSQLCMDValue("sLayoutCode", this.sLayoutCode);
            sql = sql + ", " + StringToSQLCMDValue("sLayoutSize", this.sLayoutSize);
            sql = sql + ", " + StringToSQLCMDValue("sDocuTitle", this.sDocuTitle);
            sql = sql + ", " + StringToSQLCMDValue("sDocuRef1", this.sDocuRef1);
            sql = sql + ", " + StringToSQLCMDValue("sDocuRef2", this.sDocuRef2);
            sql = sql + ", " + StringToSQLCMDValue("sDocuRef3", this.sDocuRef3);
            sql = sql + ", " + StringToSQLCMDValue("sDocuRef4", this.sDocuRef4);
            sql = sql + ", " + StringToSQLCMDValue("sDocuRef5", this.sDocuRef5);
            sql = sql + ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id);
            sql = sql + ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
            sql = sql + ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
            sql = sql + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
            sql = sql + ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
            sql += ")";
            return sql;
        }

        /// <summary>
        /// Every column except iQO_id is written, not only the ones that changed, and the choice of
        /// rows comes entirely from WhereFilterGet.
        /// </summary>
        public override string UpdateSQL()
        {
            // The counter rises each time the text is built, not each time it runs, so building
            // the text twice before running it raises the value by 2.
            iConcurrency_id = (short)(iConcurrency_id + 1);
            string sql = "UPDATE jalrabexQO SET ";
            sql = sql + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
            sql = sql + "sQONum = " + StringToSQLCMDValue("sQONum", this.sQONum) + ", ";
            sql = sql + "sQORevise = " + StringToSQLCMDValue("sQORevise", this.sQORevise) + ", ";
            sql = sql + "dtQODate = " + DateTimeToSQLCMDValue("dtQODate", this.dtQODate) + ", ";
            sql = sql + "sBPCode = " + StringToSQLCMDValue("sBPCode", this.sBPCode) + ", ";
            sql = sql + "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode) + ", ";
            sql = sql + "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", this.sBPLocationCode2) + ", ";
            sql = sql + "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", this.sBPLocationCode3) + ", ";
            sql = sql + "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", this.sBPLocationCode4) + ", ";
            sql = sql + "sQORef = " + StringToSQLCMDValue("sQORef", this.sQORef) + ", ";
            sql = sql + "sQOSubject = " + StringToSQLCMDValue("sQOSubject", this.sQOSubject) + ", ";
            sql = sql + "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", this.sEmployeeCode) + ", ";
            sql = sql + "sQORemark = " + StringToSQLCMDValue("sQORemark", this.sQORemark) + ", ";
            sql = sql + "sQOComment = " + StringToSQLCMDValue("sQOComment", this.sQOComment) + ", ";
            sql = sql + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode) + ", ";
            sql = sql + "nQOExchange = " + DoubleToSQLCMDValue("nQOExchange", this.nQOExchange) + ", ";
            sql = sql + "sQOPayTerm = " + StringToSQLCMDValue("sQOPayTerm", this.sQOPayTerm) + ", ";
            sql = sql + "sQOTerms = " + StringToSQLCMDValue("sQOTerms", this.sQOTerms) + ", ";
            sql = sql + "isQOApproved = " + BoolToSQLCMDValue("isQOApproved", this.isQOApproved) + ", ";
            sql = sql + "isQOClose = " + BoolToSQLCMDValue("isQOClose", this.isQOClose) + ", ";
            sql = sql + "isQOVoid = " + BoolToSQLCMDValue("isQOVoid", this.isQOVoid) + ", ";
            sql = sql + "isQOInclusive = " + BoolToSQLCMDValue("isQOInclusive", this.isQOInclusive) + ", ";
            sql = sql + "isQOContract = " + BoolToSQLCMDValue("isQOContract", this.isQOContract) + ", ";
            sql = sql + "isQOInvoice = " + BoolToSQLCMDValue("isQOInvoice", this.isQOInvoice) + ", ";
            sql = sql + "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", this.isPrintLH) + ", ";
            sql = sql + "sQODocuProperties = " + StringToSQLCMDValue("sQODocuProperties", this.sQODocuProperties) + ", ";
            sql = sql + "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", this.sLayoutCode) + ", ";
            sql = sql + "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", this.sLayoutSize) + ", ";
            sql = sql + "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", this.sDocuTitle) + ", ";
            sql = sql + "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", this.sDocuRef1) + ", ";
            sql = sql + "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", this.sDocuRef2) + ", ";
            sql = sql + "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", this.sDocuRef3) + ", ";
            sql = sql + "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", this.sDocuRef4) + ", ";
            sql = sql + "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", this.sDocuRef5) + ", ";
            sql = sql + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
            sql = sql + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
            sql = sql + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
            sql = sql + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
            sql = sql + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
            // Each SET item ends in ", ", so cutting the last two characters removes the trailing
            // comma and space before the where clause is appended. A SET item added without that
            // suffix would lose two characters of its own value here.
            sql = sql.Substring(0, sql.Length - 2) + WhereFilterGet();
            return sql;
        }

        /// <summary>
        /// With WhereFilter None, the text is just DELETE FROM jalrabexQO, which applies to every
        /// row.
        /// </summary>
        public override string DeleteSQL()
        {
            string sql = "DELETE FROM jalrabexQO ";
            sql += this.WhereFilterGet();
            return sql;
        }
        /// <summary>
        /// Builds the where text from the current property values. Each string goes through
        /// ConvertStringForSQL and is placed inside single quotes, and every non-empty result
        /// starts with a space so it can follow the table name directly.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexQO_jalrabexBPLocation:
                    // The business-partner location filter needs both sBPCode and sBPLocationCode.
                    // For example, "C01" and "HQ" give WHERE sBPCode = 'C01' AND sBPLocationCode =
                    // 'HQ', provided ConvertStringForSQL leaves those letters unchanged.
                    return " WHERE sBPCode = '" + ConvertStringForSQL(this.sBPCode) + "' AND sBPLocationCode = '" + ConvertStringForSQL(this.sBPLocationCode) + "'";
                case WhereFilters.FK_jalrabexQO_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexQO_jalrabexCurrency:
                    return " WHERE sCurrencyCode = '" + ConvertStringForSQL(this.sCurrencyCode) + "'";
                case WhereFilters.FK_jalrabexQO_jalrabexEmployee:
                    return " WHERE sEmployeeCode = '" + ConvertStringForSQL(this.sEmployeeCode) + "'";
                case WhereFilters.FK_jalrabexQO_jalrabexPayTerm:
                    return " WHERE sQOPayTerm = '" + ConvertStringForSQL(this.sQOPayTerm) + "'";
                case WhereFilters.PK_jalrabexQO:
                    // The key is written as a bare integer, so iQO_id 42 gives " WHERE iQO_id =
                    // 42". The PrimaryKey case below produces identical text.
                    return " WHERE iQO_id = " + this.iQO_id;
                case WhereFilters.IX_jalrabexQO:
                    // Selects by the pair of company code and quotation number, so both properties
                    // must be set before the statement is built.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "' AND sQONum = '" + ConvertStringForSQL(this.sQONum) + "'";
                case WhereFilters.ISCDWhereCustom:
                    // Unlike the ORDER BY custom case, no keyword is added here.
                    // VALNOLIAWhereCustom must supply WHERE itself, and only a leading space is
                    // put in front of it.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iQO_id = " + this.iQO_id;
                case WhereFilters.None:
                    // None gives an empty string, so a SELECT, UPDATE or DELETE built with it has
                    // no row restriction.
                    return "";
            }
            // Reached only for values without a case. The condition is always false, so the
            // statement matches no rows rather than all of them.
            return " WHERE 0 = 1";
        }
        /// <summary>
        /// Custom order text gets the ORDER BY keyword prefixed, so VALNOLIAOrderByCustom holds
        /// only the sort list. For example, "sQONum DESC" becomes " ORDER BY sQONum DESC".
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.ISCDOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    return "";
            }
            return "";
        }
        /// <summary>
        /// Returns total rows affected by SQL that is generated by SelectSQL property
        /// </summary>
        public int RowCount()
        {
            // Only LoadByPK and Open set this value; GetDataSet and Read leave it unchanged.
            return m_TotalRows;
        }
        /// <summary>
        /// Copies one row into the backing fields rather than through the property setters, so none
        /// of the setters' FieldToNull or FieldToNotNull calls happen here. AllFieldToNull runs
        /// once before the copy instead. Read calls this before it advances iDataTableIndex.
        /// </summary>
        private void FillProperties()
        {
            AllFieldToNull();
            // The key is overwritten from the row as well, so after a load iQO_id matches the row
            // just read rather than the value passed to LoadByPK.
            m_iQO_id = this.FieldToInt32("iQO_id");
            m_sCompanyCode = this.FieldToString("sCompanyCode");
            m_sQONum = this.FieldToString("sQONum");
            m_sQORevise = this.FieldToString("sQORevise");
            m_dtQODate = this.FieldToDateTime("dtQODate");
            m_sBPCode = this.FieldToString("sBPCode");
            m_sBPLocationCode = this.FieldToString("sBPLocationCode");
            m_sBPLocationCode2 = this.FieldToString("sBPLocationCode2");
            m_sBPLocationCode3 = this.FieldToString("sBPLocationCode3");
            m_sBPLocationCode4 = this.FieldToString("sBPLocationCode4");
            m_sQORef = this.FieldToString("sQORef");
            m_sQOSubject = this.FieldToString("sQOSubject");
            m_sEmployeeCode = this.FieldToString("sEmployeeCode");
            m_sQORemark = this.FieldToString("sQORemark");
            m_sQOComment = this.FieldToString("sQOComment");
            m_sCurrencyCode = this.FieldToString("sCurrencyCode");
            m_nQOExchange = this.FieldToDouble("nQOExchange");
            m_sQOPayTerm = this.FieldToString("sQOPayTerm");
            m_sQOTerms = this.FieldToString("sQOTerms");
            m_isQOApproved = this.FieldToBool("isQOApproved");
            m_isQOClose = this.FieldToBool("isQOClose");
            m_isQOVoid = this.FieldToBool("isQOVoid");
            m_isQOInclusive = this.FieldToBool("isQOInclusive");
            m_isQOContract = this.FieldToBool("isQOContract");
            m_isQOInvoice = this.FieldToBool("isQOInvoice");
            m_isPrintLH = this.FieldToBool("isPrintLH");
            m_sQODocuProperties = this.FieldToString("sQODocuProperties");
            m_sLayoutCode = this.FieldToString("sLayoutCode");
            m_sLayoutSize = this.FieldToString("sLayoutSize");
            m_sDocuTitle = this.FieldToString("sDocuTitle");
            m_sDocuRef1 = this.FieldToString("sDocuRef1");
            m_sDocuRef2 = this.FieldToString("sDocuRef2");
            m_sDocuRef3 = this.FieldToString("sDocuRef3");
            m_sDocuRef4 = this.FieldToString("sDocuRef4");
            m_sDocuRef5 = this.FieldToString("sDocuRef5");
            m_sInsert_id = this.FieldToString("sInsert_id");
            m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
        }
        /// <summary>
        /// Writes one QO element with the key as its iQO_id attribute and every other column as a
        /// child element named after the column, in the same order as the INSERT list. Values come
        /// straight from the backing fields, so flags appear as "True" or "False" from
        /// bool.ToString.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("QO");
            xmlw.WriteAttributeString("iQO_id", m_iQO_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sQONum", m_sQONum);
            xmlw.WriteElementString("sQORevise", m_sQORevise);
            xmlw.WriteElementString("dtQODate", m_dtQODate);
            xmlw.WriteElementString("sBPCode", m_sBPCode);
            xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
            xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
            xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
            xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
            xmlw.WriteElementString("sQORef", m_sQORef);
            xmlw.WriteElementString("sQOSubject", m_sQOSubject);
            xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
            xmlw.WriteElementString("sQORemark", m_sQORemark);
            xmlw.WriteElementString("sQOComment", m_sQOComment);
            xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
            // decimal.ToString uses the current culture, so 1.5 is written as "1,5" under a
            // culture with a comma separator.
            xmlw.WriteElementString("nQOExchange", m_nQOExchange.ToString());
            xmlw.WriteElementString("sQOPayTerm", m_sQOPayTerm);
            xmlw.WriteElementString("sQOTerms", m_sQOTerms);
            xmlw.WriteElementString("isQOApproved", m_isQOApproved.ToString());
            xmlw.WriteElementString("isQOClose", m_isQOClose.ToString());
            xmlw.WriteElementString("isQOVoid", m_isQOVoid.ToString());
            xmlw.WriteElementString("isQOInclusive", m_isQOInclusive.ToString());
            xmlw.WriteElementString("isQOContract", m_isQOContract.ToString());
            xmlw.WriteElementString("isQOInvoice", m_isQOInvoice.ToString());
            xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
            xmlw.WriteElementString("sQODocuProperties", m_sQODocuProperties);
            xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
            xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
            xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Fills business class using xmlData node.
        /// </summary>
        /// <param name="xmlData">XmlNode that contains business class.</param>
        public void LoadFromXML(XmlNode xmlData)
        {
            // Goes through the public setters, unlike FillProperties, so each column's null or
            // not-null state is reported again: an empty optional element calls FieldToNull, and a
            // required one calls FieldToNotNull. Every element and the iQO_id attribute must be
            // present. XmlNode's indexer returns null for a missing child, and reading InnerText
            // on null throws NullReferenceException.
            iQO_id = ConvertToInt32(xmlData.Attributes["iQO_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sQONum = xmlData["sQONum"].InnerText;
            sQORevise = xmlData["sQORevise"].InnerText;
            dtQODate = xmlData["dtQODate"].InnerText;
            sBPCode = xmlData["sBPCode"].InnerText;
            sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
            sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
            sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
            sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
            sQORef = xmlData["sQORef"].InnerText;
            sQOSubject = xmlData["sQOSubject"].InnerText;
            sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
            sQORemark = xmlData["sQORemark"].InnerText;
            sQOComment = xmlData["sQOComment"].InnerText;
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            // Convert.ToDecimal parses with the current culture, so it reads back what SaveAsXML
            // wrote only when both run under the same culture.
            nQOExchange = Convert.ToDecimal(xmlData["nQOExchange"].InnerText);
            sQOPayTerm = xmlData["sQOPayTerm"].InnerText;
            sQOTerms = xmlData["sQOTerms"].InnerText;
            // Convert.ToBoolean accepts "True" and "False" in any letter case, as bool.ToString
            // wrote them in SaveAsXML. Empty or other text throws FormatException.
            isQOApproved = Convert.ToBoolean(xmlData["isQOApproved"].InnerText);
            isQOClose = Convert.ToBoolean(xmlData["isQOClose"].InnerText);
            isQOVoid = Convert.ToBoolean(xmlData["isQOVoid"].InnerText);
            isQOInclusive = Convert.ToBoolean(xmlData["isQOInclusive"].InnerText);
            isQOContract = Convert.ToBoolean(xmlData["isQOContract"].InnerText);
            isQOInvoice = Convert.ToBoolean(xmlData["isQOInvoice"].InnerText);
            isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
            sQODocuProperties = xmlData["sQODocuProperties"].InnerText;
            sLayoutCode = xmlData["sLayoutCode"].InnerText;
            sLayoutSize = xmlData["sLayoutSize"].InnerText;
            sDocuTitle = xmlData["sDocuTitle"].InnerText;
            sDocuRef1 = xmlData["sDocuRef1"].InnerText;
            sDocuRef2 = xmlData["sDocuRef2"].InnerText;
            sDocuRef3 = xmlData["sDocuRef3"].InnerText;
            sDocuRef4 = xmlData["sDocuRef4"].InnerText;
            sDocuRef5 = xmlData["sDocuRef5"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // The counter is restored as stored, so UpdateSQL after this load writes that number
            // plus one.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        /// <summary>
        /// The next key is the table's current largest iQO_id plus one, so 41 gives 42.
        /// ConvertToInt32 turns the scalar result into an int before the addition.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string sql = "SELECT MAX(iQO_id) FROM jalrabexQO";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, this.Connection)) + 1;
        }
        /// <summary>
        /// Same lookup, run through the transaction overload of ExecuteScalar.
        /// InsertSQL(SqlTransaction) uses it so the MAX is read inside that transaction.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sql = "SELECT MAX(iQO_id) FROM jalrabexQO";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr)) + 1;
        }
    }
}
