/*
 * Maps rows of the SI table onto one object. Each column has a backing field and a property. The
 * class builds SELECT, INSERT, UPDATE and DELETE text by joining those values into strings, then
 * runs it through VALNOLIAUtility on the held Connection. The three filter enums pick the WHERE
 * and ORDER BY fragments that SelectSQL, UpdateSQL and DeleteSQL append, so set the filter and the
 * properties it reads before building a statement. Rows come in either through LoadByPK or through
 * Open followed by repeated Read calls, and both copy a dataset row into the fields through
 * FillProperties; SaveAsXML and LoadFromXML move the same fields through an SI element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Holds one row at a time. The column fields, the three filter choices and the inherited
    /// dataset and read index are all instance state, so every statement reflects whatever was last
    /// set on this object.
    /// </summary>
    public class SIDC : ISCDDC
    {
        /// <summary>
        /// All is zero and so is the default; it yields the generated SELECT. ISCDSelectCustom
        /// makes SelectSQL return VALNOLIASelectCustom as it stands, so the WHERE and ORDER BY
        /// filters are not added in that case.
        /// </summary>
        public enum SelectFilters
        {
            All,
            ISCDSelectCustom = 255
        }

        /// <summary>
        /// Each value chooses a WHERE fragment in WhereFilterGet, built from the current property
        /// values. None is zero, so a new instance starts with no WHERE clause at all. Some pairs
        /// give identical text: sCompanyCode and the company key both filter on sCompanyCode, and
        /// PK_jalrabexSI and PrimaryKey both filter on iSI_id.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode = 1,
            /// <summary>
            /// Filters on the pair sBPCode and sBPLocationCode. The other three location codes play
            /// no part.
            /// </summary>
            FK_jalrabexSI_jalrabexBPLocation = 2,
            FK_jalrabexSI_jalrabexCompany = 3,
            FK_jalrabexSI_jalrabexCurrency = 4,
            FK_jalrabexSI_jalrabexEmployee = 5,
            FK_jalrabexSI_jalrabexPayTerm = 6,
            FK_jalrabexSICredit_jalrabexChart = 7,
            FK_jalrabexSIDebit_jalrabexChart = 8,
            PK_jalrabexSI = 9,
            /// <summary>
            /// Composite filter on sCompanyCode together with sSINum.
            /// </summary>
            IX_jalrabexSI = 10,
            None = 0,
            /// <summary>
            /// The caller supplies the whole fragment, WHERE keyword included, through
            /// VALNOLIAWhereCustom.
            /// </summary>
            ISCDWhereCustom = 255,
            /// <summary>
            /// LoadByPK, UpdateByPK and DeleteByPK set this value themselves and leave it in place
            /// after they return.
            /// </summary>
            PrimaryKey = 256,
        }

        /// <summary>
        /// None is zero, so no ORDER BY is added until a value is chosen. ISCDOrderByCustom adds
        /// the ORDER BY keyword in front of VALNOLIAOrderByCustom.
        /// </summary>
        public enum OrderByFilters
        {
            sCompanyCode = 1,
            None = 0,
            ISCDOrderByCustom = 255
        }

        /// <summary>
        /// The three filter fields start at zero, so a new object selects with All, with no WHERE
        /// clause and with no ORDER BY.
        /// </summary>
        private SelectFilters m_SelectFilter;

        private WhereFilters m_WhereFilter;

        private OrderByFilters m_OrderByFilter;

        /// <summary>
        /// Key column. InsertSQL writes it as a bare number rather than through a value helper.
        /// UpdateSQL leaves it out of the SET list, so an update never changes the key.
        /// </summary>
        private int m_iSI_id;
        /// <summary>
        /// String columns start as empty strings. The date, audit and key fields start at their
        /// type defaults, which is null for the strings among them.
        /// </summary>
        private string m_sCompanyCode = "";
        private string m_sSINum = "";
        /// <summary>
        /// Dates are kept as strings. DateTimeToSQLCMDValue turns them into SQL values on write,
        /// and FieldToDateTime fills them from the dataset on read.
        /// </summary>
        private string m_dtSIDate;
        private string m_dtSIDueDate;
        private string m_sBPCode = "";
        private string m_sBPLocationCode = "";
        private string m_sBPLocationCode2 = "";
        private string m_sBPLocationCode3 = "";
        private string m_sBPLocationCode4 = "";
        private string m_sSIRef = "";
        private string m_sSISubject = "";
        private string m_sEmployeeCode = "";
        private string m_sSIRemark = "";
        private string m_sSIComment = "";
        private string m_sCurrencyCode = "";
        /// <summary>
        /// Written to SQL through DoubleToSQLCMDValue, read back through FieldToDouble, and written
        /// to XML with the decimal's ToString.
        /// </summary>
        private decimal m_nSIExchange;
        private string m_sSIPayTerm = "";
        private string m_sSITerms = "";
        private bool m_isSIVoid;
        private bool m_isSIInclusive;
        private bool m_isSIOpen;
        private string m_sSIChartDebit = "";
        private string m_sSIChartCredit = "";
        private bool m_isPrintLH;
        private string m_sSIDocuProperties = "";
        private string m_sLayoutCode = "";
        private string m_sLayoutSize = "";
        private string m_sDocuTitle = "";
        private string m_sDocuRef1 = "";
        private string m_sDocuRef2 = "";
        private string m_sDocuRef3 = "";
        private string m_sDocuRef4 = "";
        private string m_sDocuRef5 = "";
        private string m_sPeppolData = "";
        private string m_dtPostDate;
        /// <summary>
        /// Audit columns. The setters for these call FieldToNotNull without checking the value, and
        /// UpdateSQL writes them back as they stand.
        /// </summary>
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// InsertSQL resets this to 1. Each call to UpdateSQL raises it by one before the statement
        /// text is built.
        /// </summary>
        private Int16 m_iConcurrency_id;

        /// <summary>
        /// When true, InsertSQL replaces m_iSI_id with the next key it is given. When false, the
        /// caller's iSI_id is inserted unchanged.
        /// </summary>
        private bool m_PKGenerate = true;

        /// <summary>
        /// Registers iSI_id as the only entry in PKFields.
        /// </summary>
        public SIDC()
        {
            PKFields = new string[1];
            PKFields[0] = "iSI_id";
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set, then stores the connection
        /// that every query and command method uses.
        /// </summary>
        public SIDC(SqlConnection cn) : this()
        {
            this.Connection = cn;
        }

        public SelectFilters SelectFilter
        {
            get
            {
                return m_SelectFilter;
            }
            set
            {
                m_SelectFilter = value;
            }
        }

        /// <summary>
        /// WhereFilterGet reads this on every SelectSQL, UpdateSQL and DeleteSQL call. It must
        /// therefore match the statement that is about to be built.
        /// </summary>
        public WhereFilters WhereFilter
        {
            get
            {
                return m_WhereFilter;
            }
            set
            {
                m_WhereFilter = value;
            }
        }

        public OrderByFilters OrderByFilter
        {
            get
            {
                return m_OrderByFilter;
            }
            set
            {
                m_OrderByFilter = value;
            }
        }

        /// <summary>
        /// Decides whether InsertSQL overwrites iSI_id with a generated key. InsertSQL() and
        /// InsertSQL(tr) still query for the next key either way.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// Unlike the other column setters, this one makes no FieldToNotNull or FieldToNull call.
        /// LoadByPK, UpdateByPK and DeleteByPK write the key through it before building their
        /// statements.
        /// </summary>
        public int iSI_id
        {
            get
            {
                return m_iSI_id;
            }
            set
            {
                m_iSI_id = value;
            }
        }

        /// <summary>
        /// Returns the table name as a constant. The SQL builders below spell the name out rather
        /// than reading this property.
        /// </summary>
        public string TableName
        {
            get
            {
                return "jalrabexSI";
            }
        }

        /// <summary>
        /// Required-column pattern. The setter stores the value and always passes the column name
        /// to FieldToNotNull, even when the value is null or empty.
        /// </summary>
        public string sCompanyCode
        {
            get
            {
                return m_sCompanyCode;
            }
            set
            {
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sSINum
        {
            get
            {
                return m_sSINum;
            }
            set
            {
                m_sSINum = value;
                FieldToNotNull("sSINum");
            }
        }

        /// <summary>
        /// Accepts any text without checking it. Whether the string is a valid date only matters
        /// when DateTimeToSQLCMDValue converts it.
        /// </summary>
        public string dtSIDate
        {
            get
            {
                return m_dtSIDate;
            }
            set
            {
                m_dtSIDate = value;
                FieldToNotNull("dtSIDate");
            }
        }

        public string dtSIDueDate
        {
            get
            {
                return m_dtSIDueDate;
            }
            set
            {
                m_dtSIDueDate = value;
                FieldToNotNull("dtSIDueDate");
            }
        }

        public string sBPCode
        {
            get
            {
                return m_sBPCode;
            }
            set
            {
                m_sBPCode = value;
                FieldToNotNull("sBPCode");
            }
        }

        /// <summary>
        /// Optional-column pattern. A null or blank value sends the column name to FieldToNull, and
        /// any other value sends it to FieldToNotNull. The backing field keeps whatever was
        /// assigned in both cases.
        /// </summary>
        public string sBPLocationCode
        {
            get
            {
                return m_sBPLocationCode;
            }
            set
            {
                m_sBPLocationCode = value;
                // Trim makes whitespace-only input count as blank. For example, "  " calls
                // FieldToNull("sBPLocationCode") while m_sBPLocationCode still holds the two
                // spaces.
                if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode");
                else FieldToNotNull("sBPLocationCode");
            }
        }

        public string sBPLocationCode2
        {
            get
            {
                return m_sBPLocationCode2;
            }
            set
            {
                m_sBPLocationCode2 = value;
                if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode2");
                else FieldToNotNull("sBPLocationCode2");
            }
        }

        public string sBPLocationCode3
        {
            get
            {
                return m_sBPLocationCode3;
            }
            set
            {
                m_sBPLocationCode3 = value;
                if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode3");
                else FieldToNotNull("sBPLocationCode3");
            }
        }

        public string sBPLocationCode4
        {
            get
            {
                return m_sBPLocationCode4;
            }
            set
            {
                m_sBPLocationCode4 = value;
                if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode4");
                else FieldToNotNull("sBPLocationCode4");
            }
        }

        public string sSIRef
        {
            get
            {
                return m_sSIRef;
            }
            set
            {
                m_sSIRef = value;
                if (value == null || value.Trim() == "") FieldToNull("sSIRef");
                else FieldToNotNull("sSIRef");
            }
        }

        public string sSISubject
        {
            get
            {
                return m_sSISubject;
            }
            set
            {
                m_sSISubject = value;
                if (value == null || value.Trim() == "") FieldToNull("sSISubject");
                else FieldToNotNull("sSISubject");
            }
        }

        public string sEmployeeCode
        {
            get
            {
                return m_sEmployeeCode;
            }
            set
            {
                m_sEmployeeCode = value;
                if (value == null || value.Trim() == "") FieldToNull("sEmployeeCode");
                else FieldToNotNull("sEmployeeCode");
            }
        }

        public string sSIRemark
        {
            get
            {
                return m_sSIRemark;
            }
            set
            {
                m_sSIRemark = value;
                if (value == null || value.Trim() == "") FieldToNull("sSIRemark");
                else FieldToNotNull("sSIRemark");
            }
        }

        public string sSIComment
        {
            get
            {
                return m_sSIComment;
            }
            set
            {
                m_sSIComment = value;
                if (value == null || value.Trim() == "") FieldToNull("sSIComment");
                else FieldToNotNull("sSIComment");
            }
        }

        /// <summary>
        /// Required, unlike the surrounding optional text columns, so even an empty code is passed
        /// to FieldToNotNull.
        /// </summary>
        public string sCurrencyCode
        {
            get
            {
                return m_sCurrencyCode;
            }
            set
            {
                m_sCurrencyCode = value;
                FieldToNotNull("sCurrencyCode");
            }
        }

        /// <summary>
        /// A value of zero is still reported through FieldToNotNull, because the setter does no
        /// check on the number.
        /// </summary>
        public decimal nSIExchange
        {
            get
            {
                return m_nSIExchange;
            }
            set
            {
                m_nSIExchange = value;
                FieldToNotNull("nSIExchange");
            }
        }

        public string sSIPayTerm
        {
            get
            {
                return m_sSIPayTerm;
            }
            set
            {
                m_sSIPayTerm = value;
                if (value == null || value.Trim() == "") FieldToNull("sSIPayTerm");
                else FieldToNotNull("sSIPayTerm");
            }
        }

        public string sSITerms
        {
            get
            {
                return m_sSITerms;
            }
            set
            {
                m_sSITerms = value;
                if (value == null || value.Trim() == "") FieldToNull("sSITerms");
                else FieldToNotNull("sSITerms");
            }
        }

        /// <summary>
        /// Boolean columns follow the required pattern: false is reported through FieldToNotNull
        /// just as true is.
        /// </summary>
        public bool isSIVoid
        {
            get
            {
                return m_isSIVoid;
            }
            set
            {
                m_isSIVoid = value;
                FieldToNotNull("isSIVoid");
            }
        }

        public bool isSIInclusive
        {
            get
            {
                return m_isSIInclusive;
            }
            set
            {
                m_isSIInclusive = value;
                FieldToNotNull("isSIInclusive");
            }
        }

        public bool isSIOpen
        {
            get
            {
                return m_isSIOpen;
            }
            set
            {
                m_isSIOpen = value;
                FieldToNotNull("isSIOpen");
            }
        }

        /// <summary>
        /// Optional, like sSIChartCredit. WhereFilterGet reads this value for the debit chart
        /// filter.
        /// </summary>
        public string sSIChartDebit
        {
            get
            {
                return m_sSIChartDebit;
            }
            set
            {
                m_sSIChartDebit = value;
                if (value == null || value.Trim() == "") FieldToNull("sSIChartDebit");
                else FieldToNotNull("sSIChartDebit");
            }
        }

        public string sSIChartCredit
        {
            get
            {
                return m_sSIChartCredit;
            }
            set
            {
                m_sSIChartCredit = value;
                if (value == null || value.Trim() == "") FieldToNull("sSIChartCredit");
                else FieldToNotNull("sSIChartCredit");
            }
        }

        public bool isPrintLH
        {
            get
            {
                return m_isPrintLH;
            }
            set
            {
                m_isPrintLH = value;
                FieldToNotNull("isPrintLH");
            }
        }

        public string sSIDocuProperties
        {
            get
            {
                return m_sSIDocuProperties;
            }
            set
            {
                m_sSIDocuProperties = value;
                if (value == null || value.Trim() == "") FieldToNull("sSIDocuProperties");
                else FieldToNotNull("sSIDocuProperties");
            }
        }

        public string sLayoutCode
        {
            get
            {
                return m_sLayoutCode;
            }
            set
            {
                m_sLayoutCode = value;
                if (value == null || value.Trim() == "") FieldToNull("sLayoutCode");
                else FieldToNotNull("sLayoutCode");
            }
        }

        public string sLayoutSize
        {
            get
            {
                return m_sLayoutSize;
            }
            set
            {
                m_sLayoutSize = value;
                if (value == null || value.Trim() == "") FieldToNull("sLayoutSize");
                else FieldToNotNull("sLayoutSize");
            }
        }

        public string sDocuTitle
        {
            get
            {
                return m_sDocuTitle;
            }
            set
            {
                m_sDocuTitle = value;
                if (value == null || value.Trim() == "") FieldToNull("sDocuTitle");
                else FieldToNotNull("sDocuTitle");
            }
        }

        public string sDocuRef1
        {
            get
            {
                return m_sDocuRef1;
            }
            set
            {
                m_sDocuRef1 = value;
                if (value == null || value.Trim() == "") FieldToNull("sDocuRef1");
                else FieldToNotNull("sDocuRef1");
            }
        }

        public string sDocuRef2
        {
            get
            {
                return m_sDocuRef2;
            }
            set
            {
                m_sDocuRef2 = value;
                if (value == null || value.Trim() == "") FieldToNull("sDocuRef2");
                else FieldToNotNull("sDocuRef2");
            }
        }

        public string sDocuRef3
        {
            get
            {
                return m_sDocuRef3;
            }
            set
            {
                m_sDocuRef3 = value;
                if (value == null || value.Trim() == "") FieldToNull("sDocuRef3");
                else FieldToNotNull("sDocuRef3");
            }
        }

        public string sDocuRef4
        {
            get
            {
                return m_sDocuRef4;
            }
            set
            {
                m_sDocuRef4 = value;
                if (value == null || value.Trim() == "") FieldToNull("sDocuRef4");
                else FieldToNotNull("sDocuRef4");
            }
        }

        public string sDocuRef5
        {
            get
            {
                return m_sDocuRef5;
            }
            set
            {
                m_sDocuRef5 = value;
                if (value == null || value.Trim() == "") FieldToNull("sDocuRef5");
                else FieldToNotNull("sDocuRef5");
            }
        }

        public string sPeppolData
        {
            get
            {
                return m_sPeppolData;
            }
            set
            {
                m_sPeppolData = value;
                if (value == null || value.Trim() == "") FieldToNull("sPeppolData");
                else FieldToNotNull("sPeppolData");
            }
        }

        /// <summary>
        /// Required, unlike most string columns after sSITerms. A blank post date is still passed
        /// to FieldToNotNull.
        /// </summary>
        public string dtPostDate
        {
            get
            {
                return m_dtPostDate;
            }
            set
            {
                m_dtPostDate = value;
                FieldToNotNull("dtPostDate");
            }
        }

        public string sInsert_id
        {
            get
            {
                return m_sInsert_id;
            }
            set
            {
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }

        public string dtInsert_dt
        {
            get
            {
                return m_dtInsert_dt;
            }
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }

        public string sLastUpdate_id
        {
            get
            {
                return m_sLastUpdate_id;
            }
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }

        public string dtLastUpdate_dt
        {
            get
            {
                return m_dtLastUpdate_dt;
            }
            set
            {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }

        /// <summary>
        /// Assigned by InsertSQL and UpdateSQL through this setter, so those methods also trigger
        /// the FieldToNotNull call.
        /// </summary>
        public Int16 iConcurrency_id
        {
            get
            {
                return m_iConcurrency_id;
            }
            set
            {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }

        #region ISCDDC Members

        /// <summary>
        /// Fetches the row whose iSI_id equals iPK and copies it into the fields. It also sets
        /// m_TotalRows, so RowCount reports 1 for a hit and 0 for a miss.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            // The filter stays at PrimaryKey after the call. Later UpdateSQL or DeleteSQL calls
            // therefore target the same row until the filter is changed.
            WhereFilter = WhereFilters.PrimaryKey;

            this.iSI_id = iPK;

            // The text still comes from SelectSQL, so SelectFilter must be All for the key filter
            // to apply. With ISCDSelectCustom the custom select runs instead.
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only an exact single match positions the index on row 0. No match, or more than one
            // row, leaves the index at -1.
            if (m_TotalRows == 1) iDataTableIndex = 0;
            else iDataTableIndex = -1;
            // FillProperties runs in both cases, including when the index was set to -1.
            this.FillProperties();
        }

        /// <summary>
        /// The key comes from GetNewPrimaryKey on Connection, as MAX(iSI_id) + 1, unless PKGenerate
        /// is false. After the call m_iSI_id holds the key that was written and iConcurrency_id is
        /// 1.
        /// </summary>
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), this.Connection);
        }

        /// <summary>
        /// Every non-key column is overwritten from the current property values. Loading the row
        /// first keeps the columns the caller did not touch. The concurrency counter is raised in
        /// memory before the command runs.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;

            this.iSI_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
        }

        /// <summary>
        /// Removes the row with key iPK. WhereFilter is left at PrimaryKey afterwards.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;

            this.iSI_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Runs DeleteSQL with whatever WhereFilter is current. With None the statement has no
        /// WHERE clause, so it covers every row in the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Loads the result of SelectSQL and resets the cursor. Read then walks the rows one at a
        /// time. isUseBuffer chooses getDataSetBuffer instead of getDataSet.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            // Resetting the index here makes Read start from the first row each time Open is
            // called.
            iDataTableIndex = 0;

            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);

            // RowCount returns this figure until the next Open or LoadByPK call.
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Fills the fields from the current row, then advances the index. Open must have been
        /// called first so that m_DataSet is set. With 2 rows, the calls at index 0 and 1 return
        /// true, and the call at index 2 tests 2 &gt; 1 and returns false. With 0 rows, the first
        /// call tests 0 &gt; -1 and returns false.
        /// </summary>
        public bool Read()
        {
            if ((iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)) return false;
            this.FillProperties();
            iDataTableIndex++;
            return true;
        }

        /// <summary>
        /// Replaces m_DataSet but leaves the read index and m_TotalRows as they were. RowCount
        /// therefore still reports the earlier Open or LoadByPK count.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
            return m_DataSet;
        }

        #endregion

        #region ISCDSQL Members

        /// <summary>
        /// Builds the SELECT text from the filter fields. Only the default branch uses
        /// WhereFilterGet and OrderByFilterGet.
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;

                default:
                    // Both fragments begin with a space or are empty. For example, with
                    // PrimaryKey, iSI_id 42 and no ordering, the result is "SELECT * FROM
                    // jalrabexSI  WHERE iSI_id = 42".
                    return "SELECT * FROM jalrabexSI "
                        + this.WhereFilterGet()
                        + this.OrderByFilterGet();
            }
        }

        /// <summary>
        /// Reads the next key on Connection before building the text. With a current MAX(iSI_id) of
        /// 41, the insert uses 42.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Same as InsertSQL(), but the MAX read runs on the given transaction, so it sees that
        /// transaction's uncommitted inserts.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Sets the row's key and concurrency counter, then returns the INSERT text carrying every
        /// column value. It does not run the statement.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // Goes through the property, so the FieldToNotNull call runs and the counter always
            // restarts at 1 for a new row.
            iConcurrency_id = 1;
            // iNextID is ignored when PKGenerate is false, and m_iSI_id keeps the value the caller
            // set.
            if (this.m_PKGenerate) m_iSI_id = iNextID;

            // The column list and the VALUES list pair up by position; each has 41 entries. A
            // column added, removed or moved in one list must change the same way in the other.
            string strSQL = "INSERT INTO jalrabexSI (" +
                "iSI_id" +
                ", sCompanyCode" +
                ", sSINum" +
                ", dtSIDate" +
                ", dtSIDueDate" +
                ", sBPCode" +
                ", sBPLocationCode" +
                ", sBPLocationCode2" +
                ", sBPLocationCode3" +
                ", sBPLocationCode4" +
                ", sSIRef" +
                ", sSISubject" +
                ", sEmployeeCode" +
                ", sSIRemark" +
                ", sSIComment" +
                ", sCurrencyCode" +
                ", nSIExchange" +
                ", sSIPayTerm" +
                ", sSITerms" +
                ", isSIVoid" +
                ", isSIInclusive" +
                ", isSIOpen" +
                ", sSIChartDebit" +
                ", sSIChartCredit" +
                ", isPrintLH" +
                ", sSIDocuProperties" +
                ", sLayoutCode" +
                ", sLayoutSize" +
                ", sDocuTitle" +
                ", sDocuRef1" +
                ", sDocuRef2" +
                ", sDocuRef3" +
                ", sDocuRef4" +
                ", sDocuRef5" +
                ", sPeppolData" +
                ", dtPostDate" +
                ", sInsert_id" +
                ", dtInsert_dt" +
                ", sLastUpdate_id" +
                ", dtLastUpdate_dt" +
                ", iConcurrency_id" +
                ") VALUES (" + m_iSI_id +
                ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
                ", " + StringToSQLCMDValue("sSINum", sSINum) +
                ", " + DateTimeToSQLCMDValue("dtSIDate", dtSIDate) +
                ", " + DateTimeToSQLCMDValue("dtSIDueDate", dtSIDueDate) +
                ", " + StringToSQLCMDValue("sBPCode", sBPCode) +
                ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) +
                ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) +
                ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) +
                ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) +
                ", " + StringToSQLCMDValue("sSIRef", sSIRef) +
                ", " + StringToSQLCMDValue("sSISubject", sSISubject) +
                ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) +
                ", " + StringToSQLCMDValue("sSIRemark", sSIRemark) +
                ", " + StringToSQLCMDValue("sSIComment", sSIComment) +
                ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) +
                ", " + DoubleToSQLCMDValue("nSIExchange", nSIExchange) +
                ", " + StringToSQLCMDValue("sSIPayTerm", sSIPayTerm) +
                ", " + StringToSQLCMDValue("sSITerms", sSITerms) +
                ", " + BoolToSQLCMDValue("isSIVoid", isSIVoid) +
                ", " + BoolToSQLCMDValue("isSIInclusive", isSIInclusive) +
                ", " + BoolToSQLCMDValue("isSIOpen", isSIOpen) +
                ", " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit) +
                ", " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit) +
                ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH) +
                ", " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties) +
                ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) +
                ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) +
                ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) +
                ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) +
                ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) +
                ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) +
                ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) +
                ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) +
                ", " + StringToSQLCMDValue("sPeppolData", sPeppolData) +
                ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) +
                ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) +
                ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +
                ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +
                ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +
                ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +
                ")";

            return strSQL;
        }

        /// <summary>
        /// Builds UPDATE text that sets every column except iSI_id. The row is chosen by
        /// WhereFilterGet. Each call raises the concurrency counter, so build the text once per
        /// save.
        /// </summary>
        public override string UpdateSQL()
        {
            // For example, a row loaded with 3 is written as 4. In the default unchecked context,
            // 32767 plus one wraps to -32768 in the cast.
            iConcurrency_id = (Int16)(iConcurrency_id + 1);
            //SET
            string strSQL = "UPDATE jalrabexSI SET ";

            // Each SET clause ends with ", ". The last one is trimmed after the loop.
            strSQL = strSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            strSQL = strSQL + "sSINum = " + StringToSQLCMDValue("sSINum", sSINum) + ", ";
            strSQL = strSQL + "dtSIDate = " + DateTimeToSQLCMDValue("dtSIDate", dtSIDate) + ", ";
            strSQL = strSQL + "dtSIDueDate = " + DateTimeToSQLCMDValue("dtSIDueDate", dtSIDueDate) + ", ";
            strSQL = strSQL + "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
            strSQL = strSQL + "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
            strSQL = strSQL + "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
            strSQL = strSQL + "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
            strSQL = strSQL + "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
            strSQL = strSQL + "sSIRef = " + StringToSQLCMDValue("sSIRef", sSIRef) + ", ";
            strSQL = strSQL + "sSISubject = " + StringToSQLCMDValue("sSISubject", sSISubject) + ", ";
            strSQL = strSQL + "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
            strSQL = strSQL + "sSIRemark = " + StringToSQLCMDValue("sSIRemark", sSIRemark) + ", ";
            strSQL = strSQL + "sSIComment = " + StringToSQLCMDValue("sSIComment", sSIComment) + ", ";
            strSQL = strSQL + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
            strSQL = strSQL + "nSIExchange = " + DoubleToSQLCMDValue("nSIExchange", nSIExchange) + ", ";
            strSQL = strSQL + "sSIPayTerm = " + StringToSQLCMDValue("sSIPayTerm", sSIPayTerm) + ", ";
            strSQL = strSQL + "sSITerms = " + StringToSQLCMDValue("sSITerms", sSITerms) + ", ";
            strSQL = strSQL + "isSIVoid = " + BoolToSQLCMDValue("isSIVoid", isSIVoid) + ", ";
            strSQL = strSQL + "isSIInclusive = " + BoolToSQLCMDValue("isSIInclusive", isSIInclusive) + ", ";
            strSQL = strSQL + "isSIOpen = " + BoolToSQLCMDValue("isSIOpen", isSIOpen) + ", ";
            strSQL = strSQL + "sSIChartDebit = " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit) + ", ";
            strSQL = strSQL + "sSIChartCredit = " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit) + ", ";
            strSQL = strSQL + "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
            strSQL = strSQL + "sSIDocuProperties = " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties) + ", ";
            strSQL = strSQL + "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
            strSQL = strSQL + "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
            strSQL = strSQL + "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
            strSQL = strSQL + "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
            strSQL = strSQL + "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
            strSQL = strSQL + "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
            strSQL = strSQL + "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
            strSQL = strSQL + "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
            strSQL = strSQL + "sPeppolData = " + StringToSQLCMDValue("sPeppolData", sPeppolData) + ", ";
            strSQL = strSQL + "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
            strSQL = strSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            strSQL = strSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            strSQL = strSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            strSQL = strSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            // The counter written here is the value already raised at the top of the method.
            strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

            // Drops the final two characters, the trailing ", ", then appends the WHERE fragment.
            // For example, "... iConcurrency_id = 4, " becomes "... iConcurrency_id = 4 WHERE
            // iSI_id = 42".
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + this.WhereFilterGet();

            return strSQL;
        }

        /// <summary>
        /// Builds the DELETE text from WhereFilterGet alone. WhereFilter None yields no WHERE
        /// clause, and an out-of-range filter yields one that matches nothing.
        /// </summary>
        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM jalrabexSI ";

            strSQL += this.WhereFilterGet();

            return strSQL;
        }

        #endregion

        #region ISCDHelper Members

        /// <summary>
        /// Turns m_WhereFilter into a fragment that starts with a space, or into an empty string.
        /// String values go through ConvertStringForSQL inside single quotes, and the integer key
        /// is appended unquoted.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    return " WHERE " +
                        "sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";

                // For example, with sBPCode "C1" and sBPLocationCode "L2" this returns " WHERE
                // sBPCode = 'C1' AND sBPLocationCode = 'L2'".
                case WhereFilters.FK_jalrabexSI_jalrabexBPLocation:
                    return " WHERE " + 
                        "sBPCode = '" + ConvertStringForSQL(sBPCode) + "' " +
                        "AND sBPLocationCode = '" + ConvertStringForSQL(sBPLocationCode) + "'";

                case WhereFilters.FK_jalrabexSI_jalrabexCompany:
                    return " WHERE " + 
                        "sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";

                case WhereFilters.FK_jalrabexSI_jalrabexCurrency:
                    return " WHERE " + 
                        "sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";

                case WhereFilters.FK_jalrabexSI_jalrabexEmployee:
                    return " WHERE " + 
                        "sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";

                case WhereFilters.FK_jalrabexSI_jalrabexPayTerm:
                    return " WHERE " + 
                        "sSIPayTerm = '" + ConvertStringForSQL(sSIPayTerm) + "'";

                case WhereFilters.FK_jalrabexSICredit_jalrabexChart:
                    return " WHERE " + 
                        "sSIChartCredit = '" + ConvertStringForSQL(sSIChartCredit) + "'";

                case WhereFilters.FK_jalrabexSIDebit_jalrabexChart:
                    return " WHERE " + 
                        "sSIChartDebit = '" + ConvertStringForSQL(sSIChartDebit) + "'";

                // Same text as the PrimaryKey case.
                case WhereFilters.PK_jalrabexSI:
                    return " WHERE " +
                        "iSI_id = " + iSI_id;

                // For example, with company "A" and number "100" this returns " WHERE sCompanyCode
                // = 'A' AND sSINum = '100'".
                case WhereFilters.IX_jalrabexSI:
                    return " WHERE " +
                        "sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' " +
                        "AND sSINum = '" + ConvertStringForSQL(sSINum) + "'";

                // Unlike the ORDER BY custom case, no keyword is added here, so
                // VALNOLIAWhereCustom must carry WHERE itself.
                case WhereFilters.ISCDWhereCustom:
                    return " " + VALNOLIAWhereCustom;

                case WhereFilters.PrimaryKey:
                    return " WHERE " +
                        "iSI_id = " + iSI_id;

                // An empty fragment means SELECT, UPDATE and DELETE apply to the whole table.
                case WhereFilters.None:
                    return "";

                // Reached only by an integer cast to WhereFilters that matches no named value. "0
                // = 1" is never true, so such a statement affects no rows.
                default:
                    return " WHERE 0 = 1";
            }
        }

        /// <summary>
        /// Returns an ORDER BY fragment with a leading space, or an empty string for None and any
        /// unnamed value.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";

                case OrderByFilters.ISCDOrderByCustom:
                    // The keyword is added here, so VALNOLIAOrderByCustom holds only the column
                    // list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Reports the count stored by the last Open or LoadByPK call, not a fresh count from the
        /// database.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }

        /// <summary>
        /// Copies the row at iDataTableIndex into the backing fields. It writes the fields
        /// directly, so the FieldToNull and FieldToNotNull calls in the setters do not run here.
        /// </summary>
        private void FillProperties()
        {
            // Clears the per-field state through AllFieldToNull before any column is read, so
            // nothing from the previously loaded row carries over.
            AllFieldToNull();

            // Each reader is passed the column name. Its result type matches the backing field,
            // for example Int32 for the key and Int16 for the concurrency counter.
            this.m_iSI_id = FieldToInt32("iSI_id");
            this.m_sCompanyCode = FieldToString("sCompanyCode");
            this.m_sSINum = FieldToString("sSINum");
            this.m_dtSIDate = FieldToDateTime("dtSIDate");
            this.m_dtSIDueDate = FieldToDateTime("dtSIDueDate");
            this.m_sBPCode = FieldToString("sBPCode");
            this.m_sBPLocationCode = FieldToString("sBPLocationCode");
            this.m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
            this.m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
            this.m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
            this.m_sSIRef = FieldToString("sSIRef");
            this.m_sSISubject = FieldToString("sSISubject");
            this.m_sEmployeeCode = FieldToString("sEmployeeCode");
            this.m_sSIRemark = FieldToString("sSIRemark");
            this.m_sSIComment = FieldToString("sSIComment");
            this.m_sCurrencyCode = FieldToString("sCurrencyCode");
            this.m_nSIExchange = FieldToDouble("nSIExchange");
            this.m_sSIPayTerm = FieldToString("sSIPayTerm");
            this.m_sSITerms = FieldToString("sSITerms");
            this.m_isSIVoid = FieldToBool("isSIVoid");
            this.m_isSIInclusive = FieldToBool("isSIInclusive");
            this.m_isSIOpen = FieldToBool("isSIOpen");
            this.m_sSIChartDebit = FieldToString("sSIChartDebit");
            this.m_sSIChartCredit = FieldToString("sSIChartCredit");
            this.m_isPrintLH = FieldToBool("isPrintLH");
            this.m_sSIDocuProperties = FieldToString("sSIDocuProperties");
            this.m_sLayoutCode = FieldToString("sLayoutCode");
            this.m_sLayoutSize = FieldToString("sLayoutSize");
            this.m_sDocuTitle = FieldToString("sDocuTitle");
            this.m_sDocuRef1 = FieldToString("sDocuRef1");
            this.m_sDocuRef2 = FieldToString("sDocuRef2");
            this.m_sDocuRef3 = FieldToString("sDocuRef3");
            this.m_sDocuRef4 = FieldToString("sDocuRef4");
            this.m_sDocuRef5 = FieldToString("sDocuRef5");
            this.m_sPeppolData = FieldToString("sPeppolData");
            this.m_dtPostDate = FieldToDateTime("dtPostDate");
            this.m_sInsert_id = FieldToString("sInsert_id");
            this.m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            this.m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            this.m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            this.m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes the current fields as one SI element in the given writer. The key is written as
        /// an attribute and every other column as a child element. The caller owns the writer and
        /// any enclosing elements.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("SI");

            // LoadFromXML reads the key from this attribute, so the key must stay an attribute for
            // the two methods to round-trip.
            xmlw.WriteAttributeString("iSI_id", m_iSI_id.ToString());
            xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
            xmlw.WriteElementString("sSINum", this.m_sSINum);
            xmlw.WriteElementString("dtSIDate", this.m_dtSIDate);
            xmlw.WriteElementString("dtSIDueDate", this.m_dtSIDueDate);
            xmlw.WriteElementString("sBPCode", this.m_sBPCode);
            xmlw.WriteElementString("sBPLocationCode", this.m_sBPLocationCode);
            xmlw.WriteElementString("sBPLocationCode2", this.m_sBPLocationCode2);
            xmlw.WriteElementString("sBPLocationCode3", this.m_sBPLocationCode3);
            xmlw.WriteElementString("sBPLocationCode4", this.m_sBPLocationCode4);
            xmlw.WriteElementString("sSIRef", this.m_sSIRef);
            xmlw.WriteElementString("sSISubject", this.m_sSISubject);
            xmlw.WriteElementString("sEmployeeCode", this.m_sEmployeeCode);
            xmlw.WriteElementString("sSIRemark", this.m_sSIRemark);
            xmlw.WriteElementString("sSIComment", this.m_sSIComment);
            xmlw.WriteElementString("sCurrencyCode", this.m_sCurrencyCode);
            // Uses the current culture's decimal format. LoadFromXML parses with
            // Convert.ToDecimal, which also uses the current culture, so both ends should run
            // under the same culture.
            xmlw.WriteElementString("nSIExchange", this.m_nSIExchange.ToString());
            xmlw.WriteElementString("sSIPayTerm", this.m_sSIPayTerm);
            xmlw.WriteElementString("sSITerms", this.m_sSITerms);
            // Booleans are written as "True" or "False", and Convert.ToBoolean in LoadFromXML
            // accepts those strings.
            xmlw.WriteElementString("isSIVoid", this.m_isSIVoid.ToString());
            xmlw.WriteElementString("isSIInclusive", this.m_isSIInclusive.ToString());
            xmlw.WriteElementString("isSIOpen", this.m_isSIOpen.ToString());
            xmlw.WriteElementString("sSIChartDebit", this.m_sSIChartDebit);
            xmlw.WriteElementString("sSIChartCredit", this.m_sSIChartCredit);
            xmlw.WriteElementString("isPrintLH", this.m_isPrintLH.ToString());
            xmlw.WriteElementString("sSIDocuProperties", this.m_sSIDocuProperties);
            xmlw.WriteElementString("sLayoutCode", this.m_sLayoutCode);
            xmlw.WriteElementString("sLayoutSize", this.m_sLayoutSize);
            xmlw.WriteElementString("sDocuTitle", this.m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1", this.m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2", this.m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3", this.m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4", this.m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5", this.m_sDocuRef5);
            xmlw.WriteElementString("sPeppolData", this.m_sPeppolData);
            xmlw.WriteElementString("dtPostDate", this.m_dtPostDate);
            xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());

            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Sets every column through its public setter, so the FieldToNull and FieldToNotNull calls
        /// run, unlike in FillProperties. Each element must be present: a missing child makes the
        /// indexer return null, and reading InnerText then throws.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            // The key is read from the iSI_id attribute that SaveAsXML writes.
            this.iSI_id = ConvertToInt32(xmlData.Attributes["iSI_id"].Value);
            this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
            this.sSINum = xmlData["sSINum"].InnerText;
            this.dtSIDate = xmlData["dtSIDate"].InnerText;
            this.dtSIDueDate = xmlData["dtSIDueDate"].InnerText;
            this.sBPCode = xmlData["sBPCode"].InnerText;
            // An empty element gives an empty InnerText. For optional columns such as this one,
            // that routes the column to FieldToNull.
            this.sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
            this.sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
            this.sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
            this.sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
            this.sSIRef = xmlData["sSIRef"].InnerText;
            this.sSISubject = xmlData["sSISubject"].InnerText;
            this.sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
            this.sSIRemark = xmlData["sSIRemark"].InnerText;
            this.sSIComment = xmlData["sSIComment"].InnerText;
            this.sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            // Text that does not parse as a decimal in the current culture makes Convert.ToDecimal
            // throw a FormatException.
            this.nSIExchange = Convert.ToDecimal(xmlData["nSIExchange"].InnerText);
            this.sSIPayTerm = xmlData["sSIPayTerm"].InnerText;
            this.sSITerms = xmlData["sSITerms"].InnerText;
            this.isSIVoid = Convert.ToBoolean(xmlData["isSIVoid"].InnerText);
            this.isSIInclusive = Convert.ToBoolean(xmlData["isSIInclusive"].InnerText);
            this.isSIOpen = Convert.ToBoolean(xmlData["isSIOpen"].InnerText);
            this.sSIChartDebit = xmlData["sSIChartDebit"].InnerText;
            this.sSIChartCredit = xmlData["sSIChartCredit"].InnerText;
            this.isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
            this.sSIDocuProperties = xmlData["sSIDocuProperties"].InnerText;
            this.sLayoutCode = xmlData["sLayoutCode"].InnerText;
            this.sLayoutSize = xmlData["sLayoutSize"].InnerText;
            this.sDocuTitle = xmlData["sDocuTitle"].InnerText;
            this.sDocuRef1 = xmlData["sDocuRef1"].InnerText;
            this.sDocuRef2 = xmlData["sDocuRef2"].InnerText;
            this.sDocuRef3 = xmlData["sDocuRef3"].InnerText;
            this.sDocuRef4 = xmlData["sDocuRef4"].InnerText;
            this.sDocuRef5 = xmlData["sDocuRef5"].InnerText;
            this.sPeppolData = xmlData["sPeppolData"].InnerText;
            this.dtPostDate = xmlData["dtPostDate"].InnerText;
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Values outside the Int16 range make Convert.ToInt16 throw an OverflowException.
            this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// Returns one more than the largest key in the table, read on Connection. For example, a
        /// MAX of 41 gives 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSQL = "SELECT MAX(iSI_id) FROM jalrabexSI";

            // The scalar result passes through ConvertToInt32 before the one is added.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, this.Connection)) + 1;
        }

        /// <summary>
        /// Runs the same MAX query on the given transaction. InsertSQL(SqlTransaction) uses it so
        /// the key read happens inside that transaction.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQL = "SELECT MAX(iSI_id) FROM jalrabexSI";

            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
        }

        #endregion
    }
}
