/*
 * Maps one row of the jalrabexRP table onto typed properties and builds the SQL text to select,
 * insert, update and delete it. Callers choose a select, where and order-by filter through the
 * three enum properties. SelectSQL, UpdateSQL and DeleteSQL then add the matching clause from
 * WhereFilterGet and OrderByFilterGet, and the current property values serve as the filter values.
 * Rows are read either with Open followed by repeated Read calls, or with LoadByPK; each step
 * copies the current DataSet row into the backing fields through FillProperties. Property setters
 * also tell the base class whether each column holds a value, and a row can be written to XML and
 * read back from it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Business object for the jalrabexRP table. The connection, the DataSet, the row index, the
    /// null marking and the SQL value helpers used throughout come from the ISCDDC base class,
    /// since none of them are declared here.
    /// </summary>
    public class RPDC : BusinessLayer.ISCDDC
    {     
        #region Class Member Declarations
        /// <summary>
        /// Only ISCDSelectCustom changes SelectSQL. All, and any other value, fall through to the
        /// default SELECT * built from the where and order-by filters.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            ISCDSelectCustom = 255,
        }
        /// <summary>
        /// None (0) adds no ORDER BY, sCompanyCode sorts on that column, and ISCDOrderByCustom
        /// appends the base class's VALNOLIAOrderByCustom text after the ORDER BY keyword.
        /// </summary>
        public enum OrderByFilters
        {
            sCompanyCode = 1,
            None = 0,
            ISCDOrderByCustom = 255,
        }
        /// <summary>
        /// Each value picks one WHERE clause in WhereFilterGet, built from the current property
        /// values, so set both the filter and the property it reads before calling SelectSQL,
        /// UpdateSQL or DeleteSQL. PK_jalrabexRP and PrimaryKey produce the same iRP_id clause, and
        /// sCompanyCode and FK_jalrabexRP_jalrabexCompany produce the same sCompanyCode clause.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode = 1,
            FK_jalrabexRP_jalrabexCompany = 2,
            FK_jalrabexRP_jalrabexCurrency = 3,
            FK_jalrabexRP_jalrabexMode = 4,
            FK_jalrabexRPBank_jalrabexChart = 5,
            FK_jalrabexRPCharges_jalrabexChart = 6,
            FK_jalrabexRPExchange_jalrabexChart = 7,
            PK_jalrabexRP = 8,
            /// <summary>
            /// Matches on sCompanyCode and sRPNum together, so both properties must be set.
            /// </summary>
            IX_jalrabexRP = 9,
            /// <summary>
            /// Produces no WHERE clause at all, so an UPDATE or DELETE built with this filter
            /// covers every row of the table.
            /// </summary>
            None = 0,
            ISCDWhereCustom = 255,
            /// <summary>
            /// Set by LoadByPK, UpdateByPK and DeleteByPK before they build their statement.
            /// </summary>
            PrimaryKey = 256,
        }
        /// <summary>
        /// The three filter fields default to 0, so a new object uses SelectFilters.All,
        /// WhereFilters.None and OrderByFilters.None until the caller sets them.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;
        /// <summary>
        /// When true, InsertSQL(int) replaces m_iRP_id with the key it is given; when false, the id
        /// the caller already assigned is the one inserted.
        /// </summary>
        private bool m_PKGenerate = true;
        private int m_iRP_id;
        private string m_sCompanyCode = "";
        private string m_sRPNum = "";
        private bool m_isRPReceipt;
        private bool m_isRPMisc;
        private bool m_isRPBank;
        /// <summary>
        /// Date columns are held as text. They are passed as strings to DateTimeToSQLCMDValue and
        /// written to XML unchanged. This field and the audit fields below have no initializer, so
        /// they start null, while the other text fields start empty.
        /// </summary>
        private string m_dtRPDate;
        private string m_sBPCode = "";
        private string m_sBPLocationCode = "";
        private string m_sRPName = "";
        private string m_sRPChequeName = "";
        private string m_sRPUEN = "";
        private string m_sRPMode = "";
        private string m_sRPRef = "";
        private string m_sRPRemark = "";
        private string m_sRPComment = "";
        private string m_sRPChartBank = "";
        private string m_sRPChartCharges = "";
        private string m_sRPChartExchange = "";
        private string m_sCurrencyCode = "";
        private decimal m_nRPCharges;
        private decimal m_nRPExchange;
        private string m_sRPTransCurrency = "";
        private decimal m_nRPTransAmount;
        private decimal m_nRPTransExchange;
        private decimal m_nRPBankAmount;
        private bool m_isRPVoid;
        private bool m_isRPAC;
        private bool m_isRPBearer;
        private bool m_isRPRemark;
        private bool m_isPrintLH;
        private string m_sRPDocuProperties = "";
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
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Set to 1 by InsertSQL and raised by one in each UpdateSQL. It is written to the row but
        /// never used in any WHERE clause built here.
        /// </summary>
        private short m_iConcurrency_id;
        #endregion

        /// <summary>
        /// Registers iRP_id as the single primary key column in the base's PKFields array.
        /// </summary>
        public RPDC()
        {
            // Default constructor
            PKFields = new string[1];
            PKFields[0] = "iRP_id";
        }

        /// <summary>
        /// Chains to the default constructor first, so PKFields is filled before the connection is
        /// stored.
        /// </summary>
        public RPDC(SqlConnection cn)
            : this()
        {
            // Another constructor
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
        /// Set to false before Insert to keep an iRP_id chosen by the caller.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        //--------------------------------------

        public int iRP_id
        {
            get { return m_iRP_id; }
            set 
            { 
                // Unlike the other setters, this one calls neither FieldToNotNull nor FieldToNull,
                // so assigning the key changes no null marking.
                m_iRP_id = value; 
            }
        }

        public string TableName
        {
            // The fixed table name; the SQL builders below spell it out literally instead of
            // reading this property.
            get { return "jalrabexRP"; }
        }

        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set 
            { 
                m_sCompanyCode = value;
                // Required columns call FieldToNotNull on every assignment, even for null or empty
                // text, so their setters never mark the column null.
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sRPNum
        {
            get { return m_sRPNum; }
            set 
            { 
                m_sRPNum = value;
                FieldToNotNull("sRPNum");
            }
        }

        public bool isRPReceipt
        {
            get { return m_isRPReceipt; }
            set 
            { 
                m_isRPReceipt = value;
                FieldToNotNull("isRPReceipt");
            }
        }

        public bool isRPMisc
        {
            get { return m_isRPMisc; }
            set 
            { 
                m_isRPMisc = value;
                FieldToNotNull("isRPMisc");
            }
        }

        public bool isRPBank
        {
            get { return m_isRPBank; }
            set 
            { 
                m_isRPBank = value;
                FieldToNotNull("isRPBank");
            }
        }

        public string dtRPDate
        {
            get { return m_dtRPDate; }
            set 
            { 
                m_dtRPDate = value;
                // The date goes in as free text; its format is only checked when the generated SQL
                // runs.
                FieldToNotNull("dtRPDate");
            }
        }

        public string sBPCode
        {
            get { return m_sBPCode; }
            set 
            { 
                m_sBPCode = value;
                // Optional text columns: null, empty or whitespace-only input marks the column
                // null, and anything else marks it not null. The raw value is still stored as
                // given, so "  " stays in the field while the column is marked null.
                if (value == null || value.Trim() == "")
                    FieldToNull("sBPCode");
                else                 
                    FieldToNotNull("sBPCode");
            }
        }

        public string sBPLocationCode
        {
            get { return m_sBPLocationCode; }
            set 
            { 
                m_sBPLocationCode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sBPLocationCode");
                else
                    FieldToNotNull("sBPLocationCode");
            }
        }

        public string sRPName
        {
            get { return m_sRPName; }
            set 
            { 
                m_sRPName = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPName");
                else                 
                    FieldToNotNull("sRPName");
            }
        }

        /// <summary>
        /// Same optional-text rule as sBPCode.
        /// </summary>
        public string sRPChequeName {
            get { return m_sRPChequeName; }
            set
            {
                m_sRPChequeName = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPChequeName");
                else
                    FieldToNotNull("sRPChequeName");
            }
        }
    
        public string sRPUEN
        {
            get { return m_sRPUEN; }
            set 
            { 
                m_sRPUEN = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPUEN");
                else                 
                    FieldToNotNull("sRPUEN");
            }
        }

        public string sRPMode
        {
            get { return m_sRPMode; }
            set 
            { 
                m_sRPMode = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPMode");
                else                 
                    FieldToNotNull("sRPMode");
            }
        }

        public string sRPRef
        {
            get { return m_sRPRef; }
            set 
            { 
                m_sRPRef = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPRef");
                else                 
                    FieldToNotNull("sRPRef");
            }
        }

        public string sRPRemark
        {
            get { return m_sRPRemark; }
            set 
            { 
                m_sRPRemark = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPRemark");
                else                 
                    FieldToNotNull("sRPRemark");
            }
        }

        public string sRPComment
        {
            get { return m_sRPComment; }
            set 
            { 
                m_sRPComment = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPComment");
                else                 
                    FieldToNotNull("sRPComment");
            }
        }

        public string sRPChartBank
        {
            get { return m_sRPChartBank; }
            set 
            { 
                m_sRPChartBank = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPChartBank");
                else                 
                    FieldToNotNull("sRPChartBank");
            }
        }

        public string sRPChartCharges
        {
            get { return m_sRPChartCharges; }
            set 
            { 
                m_sRPChartCharges = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPChartCharges");
                else                 
                    FieldToNotNull("sRPChartCharges");
            }
        }

        public string sRPChartExchange
        {
            get { return m_sRPChartExchange; }
            set 
            { 
                m_sRPChartExchange = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPChartExchange");
                else                 
                    FieldToNotNull("sRPChartExchange");
            }
        }

        public string sCurrencyCode
        {
            get { return m_sCurrencyCode; }
            set 
            { 
                m_sCurrencyCode = value;
                // Required, unlike sRPTransCurrency, which is marked null when blank.
                FieldToNotNull("sCurrencyCode");
            }
        }

        public decimal nRPCharges
        {
            get { return m_nRPCharges; }
            set 
            { 
                m_nRPCharges = value;
                // Numeric columns are decimal here; the statements write them through
                // DoubleToSQLCMDValue and FillProperties reads them back through FieldToDouble.
                FieldToNotNull("nRPCharges");
            }
        }

        public decimal nRPExchange
        {
            get { return m_nRPExchange; }
            set 
            { 
                m_nRPExchange = value;
                FieldToNotNull("nRPExchange");
            }
        }

        public string sRPTransCurrency
        {
            get { return m_sRPTransCurrency; }
            set 
            { 
                m_sRPTransCurrency = value;
                // Optional, so a blank transaction currency is marked null, while sCurrencyCode
                // never is.
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPTransCurrency");
                else                 
                    FieldToNotNull("sRPTransCurrency");
            }
        }

        public decimal nRPTransAmount
        {
            get { return m_nRPTransAmount; }
            set 
            { 
                m_nRPTransAmount = value;
                FieldToNotNull("nRPTransAmount");
            }
        }

        public decimal nRPTransExchange
        {
            get { return m_nRPTransExchange; }
            set 
            { 
                m_nRPTransExchange = value;
                FieldToNotNull("nRPTransExchange");
            }
        }

        public decimal nRPBankAmount
        {
            get { return m_nRPBankAmount; }
            set 
            { 
                m_nRPBankAmount = value;
                FieldToNotNull("nRPBankAmount");
            }
        }

        public bool isRPVoid
        {
            get { return m_isRPVoid; }
            set 
            { 
                m_isRPVoid = value;
                // Boolean columns are always marked not null, because a bool always has a value.
                FieldToNotNull("isRPVoid");
            }
        }

        public bool isRPAC
        {
            get { return m_isRPAC; }
            set 
            { 
                m_isRPAC = value;
                FieldToNotNull("isRPAC");
            }
        }

        public bool isRPBearer
        {
            get { return m_isRPBearer; }
            set 
            { 
                m_isRPBearer = value;
                FieldToNotNull("isRPBearer");
            }
        }

        public bool isRPRemark
        {
            get { return m_isRPRemark; }
            set 
            { 
                m_isRPRemark = value;
                FieldToNotNull("isRPRemark");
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

        public string sRPDocuProperties
        {
            get { return m_sRPDocuProperties; }
            set 
            { 
                m_sRPDocuProperties = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sRPDocuProperties");
                else                 
                    FieldToNotNull("sRPDocuProperties");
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

        public string sPeppolData
        {
            get { return m_sPeppolData; }
            set 
            { 
                m_sPeppolData = value;
                // Optional like the other text columns. LoadFromXML only assigns it when its
                // element is present.
                if (value == null || value.Trim() == "")
                    FieldToNull("sPeppolData");
                else                 
                    FieldToNotNull("sPeppolData");
            }
        }

        public string dtPostDate
        {
            get { return m_dtPostDate; }
            set 
            { 
                m_dtPostDate = value;
                // Marked not null on every assignment, even when the text is null or empty.
                FieldToNotNull("dtPostDate");
            }
        }

        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set 
            { 
                m_sInsert_id = value;
                // The audit fields are required columns, but nothing in this class fills them; the
                // caller must set them before Insert or an update.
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

        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set 
            { 
                m_iConcurrency_id = value;
                // Also called from InsertSQL and UpdateSQL, so building either statement marks
                // this column not null.
                FieldToNotNull("iConcurrency_id");
            }
        }

        //---------------------------------------------------
        // Methods
        //---------------------------------------------------
        public virtual void LoadByPK(int iPK)
        {
            // After this method returns, WhereFilter is still PrimaryKey and iRP_id still holds
            // iPK, so a later SelectSQL, UpdateSQL or DeleteSQL on this object targets the same
            // key unless the filter is changed.
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iRP_id = iPK;
            // The SELECT still follows the current SelectFilter and OrderByFilter. With
            // ISCDSelectCustom, the custom text is used and the key clause is never added.
            this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Only an exact single match puts the row index at 0; zero rows, or more than one,
            // give -1. FillProperties runs in both cases, and it starts by calling AllFieldToNull.
            if (m_TotalRows == 1)
                this.iDataTableIndex = 0;
            else
                this.iDataTableIndex = -1;

            FillProperties();
        }

        public virtual void Insert()
        {
            // The transaction handling and key lookup live in the base's InsertInOwnTransaction,
            // which is not declared in this class.
            InsertInOwnTransaction();
        }

        public virtual void UpdateByPK(int iPK)
        {
            // Only the key comes from iPK. Every other column is written from the current property
            // values, so the object must already hold the full row. UpdateSQL also raises
            // iConcurrency_id on this object before the statement runs.
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iRP_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            // Setting the filter and key first is what limits the DELETE to one iRP_id. The
            // property values left on the object are otherwise unchanged.
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iRP_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        //=============================================================

        public virtual void Delete(bool isZeroRowsOK)
        {
            // Uses whatever WhereFilter is set right now. With WhereFilters.None the DELETE has no
            // WHERE clause.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public void Open(bool isUseBuffer)
        {
            // Resets the cursor to the first row, so Read can then walk the rows in order from
            // index 0.
            this.iDataTableIndex = 0;
            // Both branches run the same SELECT; only the utility call that fetches the DataSet
            // differs.
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            // Stored for RowCount. Read itself checks against the DataSet's own row count.
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read()
        {
            // Stops once the index passes the last row. Example with 2 rows after Open: the first
            // Read fills from row 0 and moves to 1; the second fills from row 1 and moves to 2;
            // the third finds 2 > 1 and returns false.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                // FillProperties runs while iDataTableIndex still points at the row being read;
                // the index is only advanced afterwards.
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        public System.Data.DataSet GetDataSet()
        {
            // Replaces the object's DataSet but leaves iDataTableIndex and m_TotalRows as they
            // were. RowCount and the Read cursor can therefore refer to the earlier result until
            // Open is called again.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        //-------------------- SQL -------------------------
        public override string SelectSQL()
        {
            // With ISCDSelectCustom, the whole statement is the base's VALNOLIASelectCustom text,
            // and neither the where nor the order-by clause is added.
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                default:
                    // Example: WhereFilter IX_jalrabexRP with OrderByFilter sCompanyCode yields
                    // SELECT * FROM jalrabexRP, then WHERE sCompanyCode = '…' AND sRPNum = '…',
                    // then ORDER BY sCompanyCode, using the values as converted by
                    // ConvertStringForSQL.
                    return @"SELECT * FROM jalrabexRP "
                        + WhereFilterGet()
                        + OrderByFilterGet();
            }
        }

        public override string InsertSQL()
        {
            // Looks up the next key with a plain MAX query outside any transaction. The lookup
            // runs even when PKGenerate is false, and its result is then not used.
            return InsertSQL(GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            // The transaction overload reads MAX with UPDLOCK and HOLDLOCK inside tr, so SQL
            // Server keeps those locks until that transaction ends.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // Goes through the setter, which also marks the column not null, so every inserted row
            // starts at version 1 whatever value the object held before.
            iConcurrency_id = 1;
            if (this.m_PKGenerate)
                this.m_iRP_id = iNextID;
            // The column list and the VALUES list are in the same order, with one helper call per
            // column. A new column must be added at the same position in both, and also in
            // UpdateSQL, FillProperties, SaveAsXML and LoadFromXML. The key is concatenated
            // directly as an int; each other value goes through a typed helper that receives its
            // column name along with the value.
            string strSQL = @"INSERT INTO jalrabexRP (iRP_id" +
        		@", sCompanyCode" +
		        @", sRPNum" +
		        @", isRPReceipt" +
		        @", isRPMisc" +
		        @", isRPBank" +
		        @", dtRPDate" +
		        @", sBPCode" +
		        @", sBPLocationCode" +
		        @", sRPName" +
		        @", sRPChequeName" +
		        @", sRPUEN" +
		        @", sRPMode" +
		        @", sRPRef" +
		        @", sRPRemark" +
		        @", sRPComment" +
		        @", sRPChartBank" +
		        @", sRPChartCharges" +
		        @", sRPChartExchange" +
		        @", sCurrencyCode" +
		        @", nRPCharges" +
		        @", nRPExchange" +
		        @", sRPTransCurrency" +
		        @", nRPTransAmount" +
		        @", nRPTransExchange" +
		        @", nRPBankAmount" +
		        @", isRPVoid" +
		        @", isRPAC" +
		        @", isRPBearer" +
		        @", isRPRemark" +
		        @", isPrintLH" +
		        @", sRPDocuProperties" +
		        @", sLayoutCode" +
		        @", sLayoutSize" +
		        @", sDocuTitle" +
		        @", sDocuRef1" +
		        @", sDocuRef2" +
		        @", sDocuRef3" +
		        @", sDocuRef4" +
		        @", sDocuRef5" +
		        @", sPeppolData" +
		        @", dtPostDate" +
		        @", sInsert_id" +
		        @", dtInsert_dt" +
		        @", sLastUpdate_id" +
		        @", dtLastUpdate_dt" +
		        @", iConcurrency_id" +
                @") VALUES (" + m_iRP_id +
		        @", " + this.StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) +
		        @", " + this.StringToSQLCMDValue("sRPNum", this.sRPNum) +
		        @", " + this.BoolToSQLCMDValue("isRPReceipt", this.isRPReceipt) +
		        @", " + this.BoolToSQLCMDValue("isRPMisc", this.isRPMisc) +
		        @", " + this.BoolToSQLCMDValue("isRPBank", this.isRPBank) +
		        @", " + this.DateTimeToSQLCMDValue("dtRPDate", this.dtRPDate) +
		        @", " + this.StringToSQLCMDValue("sBPCode", this.sBPCode) +
		        @", " + this.StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode) +
		        @", " + this.StringToSQLCMDValue("sRPName", this.sRPName) +
		        @", " + this.StringToSQLCMDValue("sRPChequeName", this.sRPChequeName) +
		        @", " + this.StringToSQLCMDValue("sRPUEN", this.sRPUEN) +
		        @", " + this.StringToSQLCMDValue("sRPMode", this.sRPMode) +
		        @", " + this.StringToSQLCMDValue("sRPRef", this.sRPRef) +
		        @", " + this.StringToSQLCMDValue("sRPRemark", this.sRPRemark) +
		        @", " + this.StringToSQLCMDValue("sRPComment", this.sRPComment) +
		        @", " + this.StringToSQLCMDValue("sRPChartBank", this.sRPChartBank) +
                @", " + this.StringToSQLCMDValue("sRPChartCharges", this.sRPChartCharges) +
		        @", " + this.StringToSQLCMDValue("sRPChartExchange", this.sRPChartExchange) +
		        @", " + this.StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode) +
		        @", " + this.DoubleToSQLCMDValue("nRPCharges", this.nRPCharges) +
		        @", " + this.DoubleToSQLCMDValue("nRPExchange", this.nRPExchange) +
		        @", " + this.StringToSQLCMDValue("sRPTransCurrency", this.sRPTransCurrency) +
		        @", " + this.DoubleToSQLCMDValue("nRPTransAmount", this.nRPTransAmount) +
		        @", " + this.DoubleToSQLCMDValue("nRPTransExchange", this.nRPTransExchange) +
		        @", " + this.DoubleToSQLCMDValue("nRPBankAmount", this.nRPBankAmount) +
		        @", " + this.BoolToSQLCMDValue("isRPVoid", this.isRPVoid) +
		        @", " + this.BoolToSQLCMDValue("isRPAC", this.isRPAC) +
		        @", " + this.BoolToSQLCMDValue("isRPBearer", this.isRPBearer) +
		        @", " + this.BoolToSQLCMDValue("isRPRemark", this.isRPRemark) +
		        @", " + this.BoolToSQLCMDValue("isPrintLH", this.isPrintLH) +
		        @", " + this.StringToSQLCMDValue("sRPDocuProperties", this.sRPDocuProperties) +
		        @", " + this.StringToSQLCMDValue("sLayoutCode", this.sLayoutCode) +
		        @", " + this.StringToSQLCMDValue("sLayoutSize", this.sLayoutSize) +
		        @", " + this.StringToSQLCMDValue("sDocuTitle", this.sDocuTitle) +
		        @", " + this.StringToSQLCMDValue("sDocuRef1", this.sDocuRef1) +
		        @", " + this.StringToSQLCMDValue("sDocuRef2", this.sDocuRef2) +
		        @", " + this.StringToSQLCMDValue("sDocuRef3", this.sDocuRef3) +
		        @", " + this.StringToSQLCMDValue("sDocuRef4", this.sDocuRef4) +
		        @", " + this.StringToSQLCMDValue("sDocuRef5", this.sDocuRef5) +
		        @", " + this.StringToSQLCMDValue("sPeppolData", this.sPeppolData) +
		        @", " + this.DateTimeToSQLCMDValue("dtPostDate", this.dtPostDate) + 
		        @", " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) +
		        @", " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + 
		        @", " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) +
		        @", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + 
		        @", " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) +
		        @")";
            // Returns the text only; nothing here runs it or changes the object beyond the key and
            // the version.
            return strSQL;
        }

        public override string UpdateSQL()
        {
            // The version is raised before the SET list is built, so the statement writes the new
            // value. For example, a row loaded with 3 is written as 4, and the object then holds
            // 4. Each call raises it again, even if the statement is never run. In C#'s default
            // unchecked context, 32767 plus one wraps to -32768.
            iConcurrency_id += 1;
            // iRP_id is not in the SET list; it only appears through the WHERE clause.
            string strSQL = @"UPDATE jalrabexRP SET ";
            strSQL += @"sCompanyCode = " + this.StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + @", ";
            strSQL += @"sRPNum = " + this.StringToSQLCMDValue("sRPNum", this.sRPNum) + @", ";
            strSQL += @"isRPReceipt = " + this.BoolToSQLCMDValue("isRPReceipt", this.isRPReceipt) + @", ";
            strSQL += @"isRPMisc = " + this.BoolToSQLCMDValue("isRPMisc", this.isRPMisc) + @", ";
            strSQL += @"isRPBank = " + this.BoolToSQLCMDValue("isRPBank", this.isRPBank) + @", ";
            strSQL += @"dtRPDate = " + this.DateTimeToSQLCMDValue("dtRPDate", this.dtRPDate) + @", ";
            strSQL += @"sBPCode = " + this.StringToSQLCMDValue("sBPCode", this.sBPCode) + @", ";
            strSQL += @"sBPLocationCode = " + this.StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode) + @", ";
            strSQL += @"sRPName = " + this.StringToSQLCMDValue("sRPName", this.sRPName) + @", ";
            strSQL += @"sRPChequeName = " + this.StringToSQLCMDValue("sRPChequeName", this.sRPChequeName) + @", ";
            strSQL += @"sRPUEN = " + this.StringToSQLCMDValue("sRPUEN", this.sRPUEN) + @", ";
            strSQL += @"sRPMode = " + this.StringToSQLCMDValue("sRPMode", this.sRPMode) + @", ";
            strSQL += @"sRPRef = " + this.StringToSQLCMDValue("sRPRef", this.sRPRef) + @", ";
            strSQL += @"sRPRemark = " + this.StringToSQLCMDValue("sRPRemark", this.sRPRemark) + @", ";
            strSQL += @"sRPComment = " + this.StringToSQLCMDValue("sRPComment", this.sRPComment) + @", ";
            strSQL += @"sRPChartBank = " + this.StringToSQLCMDValue("sRPChartBank", this.sRPChartBank) + @", ";
            strSQL += @"sRPChartCharges = " + this.StringToSQLCMDValue("sRPChartCharges", this.sRPChartCharges) + @", ";
            strSQL += @"sRPChartExchange = " + this.StringToSQLCMDValue("sRPChartExchange", this.sRPChartExchange) + @", ";
            strSQL += @"sCurrencyCode = " + this.StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode) + @", ";
            strSQL += @"nRPCharges = " + this.DoubleToSQLCMDValue("nRPCharges", this.nRPCharges) + @", ";
            strSQL += @"nRPExchange = " + this.DoubleToSQLCMDValue("nRPExchange", this.nRPExchange) + @", ";
            strSQL += @"sRPTransCurrency = " + this.StringToSQLCMDValue("sRPTransCurrency", this.sRPTransCurrency) + @", ";
            strSQL += @"nRPTransAmount = " + this.DoubleToSQLCMDValue("nRPTransAmount", this.nRPTransAmount) + @", ";
            strSQL += @"nRPTransExchange = " + this.DoubleToSQLCMDValue("nRPTransExchange", this.nRPTransExchange) + @", ";
            strSQL += @"nRPBankAmount = " + this.DoubleToSQLCMDValue("nRPBankAmount", this.nRPBankAmount) + @", ";
            strSQL += @"isRPVoid = " + this.BoolToSQLCMDValue("isRPVoid", this.isRPVoid) + @", ";
            strSQL += @"isRPAC = " + this.BoolToSQLCMDValue("isRPAC", this.isRPAC) + @", ";
            strSQL += @"isRPBearer = " + this.BoolToSQLCMDValue("isRPBearer", this.isRPBearer) + @", ";
            strSQL += @"isRPRemark = " + this.BoolToSQLCMDValue("isRPRemark", this.isRPRemark) + @", ";
            strSQL += @"isPrintLH = " + this.BoolToSQLCMDValue("isPrintLH", this.isPrintLH) + @", ";
            strSQL += @"sRPDocuProperties = " + this.StringToSQLCMDValue("sRPDocuProperties", this.sRPDocuProperties) + @", ";
            strSQL += @"sLayoutCode = " + this.StringToSQLCMDValue("sLayoutCode", this.sLayoutCode) + @", ";
            strSQL += @"sLayoutSize = " + this.StringToSQLCMDValue("sLayoutSize", this.sLayoutSize) + @", ";
            strSQL += @"sDocuTitle = " + this.StringToSQLCMDValue("sDocuTitle", this.sDocuTitle) + @", ";
            strSQL += @"sDocuRef1 = " + this.StringToSQLCMDValue("sDocuRef1", this.sDocuRef1) + @", ";
            strSQL += @"sDocuRef2 = " + this.StringToSQLCMDValue("sDocuRef2", this.sDocuRef2) + @", ";
            strSQL += @"sDocuRef3 = " + this.StringToSQLCMDValue("sDocuRef3", this.sDocuRef3) + @", ";
            strSQL += @"sDocuRef4 = " + this.StringToSQLCMDValue("sDocuRef4", this.sDocuRef4) + @", ";
            strSQL += @"sDocuRef5 = " + this.StringToSQLCMDValue("sDocuRef5", this.sDocuRef5) + @", ";
            strSQL += @"sPeppolData = " + this.StringToSQLCMDValue("sPeppolData", this.sPeppolData) + @", ";
            strSQL += @"dtPostDate = " + this.DateTimeToSQLCMDValue("dtPostDate", this.dtPostDate) + @", ";
            strSQL += @"sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) + @", ";
            strSQL += @"dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + @", ";
            strSQL += @"sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + @", ";
            strSQL += @"dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + @", ";
            strSQL += @"iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + @", ";
        
            // Drops the trailing ", " left by the last SET item before the WHERE clause is added.
            // For example, "iConcurrency_id = 4, " becomes "iConcurrency_id = 4", and with
            // PrimaryKey the statement ends with WHERE iRP_id = 7.
            strSQL = strSQL.Substring(0, strSQL.Length - 2) + this.WhereFilterGet();
            return strSQL;
        }

        public override string DeleteSQL()
        {
            // The filter clause alone decides which rows go. Any WhereFilters value, including
            // None, is accepted.
            string strSQL = @"DELETE FROM jalrabexRP ";
            strSQL += WhereFilterGet();
            return strSQL;
        }

        // Methods that deal with just the class itself
        public string WhereFilterGet()
        {
            // Text clauses wrap the ConvertStringForSQL result in single quotes; the key clauses
            // concatenate the int without quotes.
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexRP_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexRP_jalrabexCurrency:
                    return " WHERE sCurrencyCode = '" + ConvertStringForSQL(this.sCurrencyCode) + "'";
                case WhereFilters.FK_jalrabexRP_jalrabexMode:
                    return " WHERE sRPMode = '" + ConvertStringForSQL(this.sRPMode) + "'";
                case WhereFilters.FK_jalrabexRPBank_jalrabexChart:
                    return " WHERE sRPChartBank = '" + ConvertStringForSQL(this.sRPChartBank) + "'";
                case WhereFilters.FK_jalrabexRPCharges_jalrabexChart:
                    return " WHERE sRPChartCharges = '" + ConvertStringForSQL(this.sRPChartCharges) + "'";
                case WhereFilters.FK_jalrabexRPExchange_jalrabexChart:
                    return " WHERE sRPChartExchange = '" + ConvertStringForSQL(this.sRPChartExchange) + "'";
                case WhereFilters.PK_jalrabexRP:
                    return " WHERE iRP_id = " + this.iRP_id;
                case WhereFilters.IX_jalrabexRP:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) 
                        + "' AND sRPNum = '" + ConvertStringForSQL(this.sRPNum) +  "'";
                // Only a space is prefixed, so the base's VALNOLIAWhereCustom text must include
                // its own WHERE keyword.
                case WhereFilters.ISCDWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iRP_id = " + this.iRP_id;
                // An empty string, so the statement runs against the whole table.
                case WhereFilters.None:
                    return "";
                // WHERE 0 = 1 matches no rows. Every named WhereFilters member has its own case
                // above, so this branch is only reached by an int cast to the enum outside those
                // members.
                default:
                    return " WHERE 0 = 1";
            }
        }

        public string OrderByFilterGet()
        {
            // None and any unnamed value fall to the default and add nothing. The custom text is
            // placed after ORDER BY, so it must not include that keyword.
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.ISCDOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
                }
        }
        //---------------------------------------------------------------
        // Misc Functions
        public int RowCount()
        {
            // The count from the last Open or LoadByPK; GetDataSet does not update it.
            return m_TotalRows;
        }

        private void FillProperties()
        {
            // AllFieldToNull runs first, then each value is assigned straight to its backing
            // field. Because the setters are bypassed, none of their FieldToNull or FieldToNotNull
            // calls happen here.
            AllFieldToNull();
            // Each reader is given only the column name; every caller sets iDataTableIndex just
            // before calling here.
            m_iRP_id = FieldToInt32("iRP_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sRPNum = FieldToString("sRPNum");
            m_isRPReceipt = FieldToBool("isRPReceipt");
            m_isRPMisc = FieldToBool("isRPMisc");
            m_isRPBank = FieldToBool("isRPBank");
            m_dtRPDate = FieldToDateTime("dtRPDate");
            m_sBPCode = FieldToString("sBPCode");
            m_sBPLocationCode = FieldToString("sBPLocationCode");
            m_sRPName = FieldToString("sRPName");
            m_sRPChequeName = FieldToString("sRPChequeName");
            m_sRPUEN = FieldToString("sRPUEN");
            m_sRPMode = FieldToString("sRPMode");
            m_sRPRef = FieldToString("sRPRef");
            m_sRPRemark = FieldToString("sRPRemark");
            m_sRPComment = FieldToString("sRPComment");
            m_sRPChartBank = FieldToString("sRPChartBank");
            m_sRPChartCharges = FieldToString("sRPChartCharges");
            m_sRPChartExchange = FieldToString("sRPChartExchange");
            m_sCurrencyCode = FieldToString("sCurrencyCode");
            m_nRPCharges = FieldToDouble("nRPCharges");
            m_nRPExchange = FieldToDouble("nRPExchange");
            m_sRPTransCurrency = FieldToString("sRPTransCurrency");
            m_nRPTransAmount = FieldToDouble("nRPTransAmount");
            m_nRPTransExchange = FieldToDouble("nRPTransExchange");
            m_nRPBankAmount = FieldToDouble("nRPBankAmount");
            m_isRPVoid = FieldToBool("isRPVoid");
            m_isRPAC = FieldToBool("isRPAC");
            m_isRPBearer = FieldToBool("isRPBearer");
            m_isRPRemark = FieldToBool("isRPRemark");
            m_isPrintLH = FieldToBool("isPrintLH");
            m_sRPDocuProperties = FieldToString("sRPDocuProperties");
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
            // The version loaded here is the one UpdateSQL will raise by one.
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        public void SaveAsXML(XmlWriter xmlw)
        {
            // Writes one RP element, with the key as an attribute and every other column as a
            // child element of the same name; LoadFromXML reads the same names back. Bools and
            // decimals use ToString, so they appear as True/False and in the current culture's
            // number format.
            xmlw.WriteStartElement("RP");
            xmlw.WriteAttributeString("iRP_id", m_iRP_id.ToString());
            // The caller owns the writer and any enclosing elements; this method only adds and
            // closes its own RP element.
            xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
            xmlw.WriteElementString("sRPNum",m_sRPNum);
            xmlw.WriteElementString("isRPReceipt", m_isRPReceipt.ToString());
            xmlw.WriteElementString("isRPMisc", m_isRPMisc.ToString());
            xmlw.WriteElementString("isRPBank", m_isRPBank.ToString());
            xmlw.WriteElementString("dtRPDate",m_dtRPDate);
            xmlw.WriteElementString("sBPCode",m_sBPCode);
            xmlw.WriteElementString("sBPLocationCode",m_sBPLocationCode);
            xmlw.WriteElementString("sRPName",m_sRPName);
            xmlw.WriteElementString("sRPChequeName",m_sRPChequeName);
            xmlw.WriteElementString("sRPUEN",m_sRPUEN);
            xmlw.WriteElementString("sRPMode",m_sRPMode);
            xmlw.WriteElementString("sRPRef",m_sRPRef);
            xmlw.WriteElementString("sRPRemark",m_sRPRemark);
            xmlw.WriteElementString("sRPComment",m_sRPComment);
            xmlw.WriteElementString("sRPChartBank",m_sRPChartBank);
            xmlw.WriteElementString("sRPChartCharges",m_sRPChartCharges);
            xmlw.WriteElementString("sRPChartExchange",m_sRPChartExchange);
            xmlw.WriteElementString("sCurrencyCode",m_sCurrencyCode);
            xmlw.WriteElementString("nRPCharges", m_nRPCharges.ToString());
            xmlw.WriteElementString("nRPExchange", m_nRPExchange.ToString());
            xmlw.WriteElementString("sRPTransCurrency",m_sRPTransCurrency);
            xmlw.WriteElementString("nRPTransAmount", m_nRPTransAmount.ToString());
            xmlw.WriteElementString("nRPTransExchange", m_nRPTransExchange.ToString());
            xmlw.WriteElementString("nRPBankAmount", m_nRPBankAmount.ToString());
            xmlw.WriteElementString("isRPVoid", m_isRPVoid.ToString());
            xmlw.WriteElementString("isRPAC", m_isRPAC.ToString());
            xmlw.WriteElementString("isRPBearer", m_isRPBearer.ToString());
            xmlw.WriteElementString("isRPRemark", m_isRPRemark.ToString());
            xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
            xmlw.WriteElementString("sRPDocuProperties",m_sRPDocuProperties);
            xmlw.WriteElementString("sLayoutCode",m_sLayoutCode);
            xmlw.WriteElementString("sLayoutSize",m_sLayoutSize);
            xmlw.WriteElementString("sDocuTitle",m_sDocuTitle);
            xmlw.WriteElementString("sDocuRef1",m_sDocuRef1);
            xmlw.WriteElementString("sDocuRef2",m_sDocuRef2);
            xmlw.WriteElementString("sDocuRef3",m_sDocuRef3);
            xmlw.WriteElementString("sDocuRef4",m_sDocuRef4);
            xmlw.WriteElementString("sDocuRef5",m_sDocuRef5);
            xmlw.WriteElementString("sPeppolData",m_sPeppolData);
            xmlw.WriteElementString("dtPostDate",m_dtPostDate);
            xmlw.WriteElementString("sInsert_id",m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            // Closes the RP element opened above, so calls for several rows can be written one
            // after another into the same parent.
            xmlw.WriteEndElement();
        }

        public void LoadFromXML(XmlNode xmlData)
        {
            // Assigns through the public properties, so each setter applies its null marking,
            // unlike FillProperties. The iRP_id attribute and every child element except
            // sPeppolData must exist: a missing child makes the XmlNode indexer return null, and
            // reading InnerText then throws.
            iRP_id = ConvertToInt32(xmlData.Attributes["iRP_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sRPNum = xmlData["sRPNum"].InnerText;
            // Convert.ToBoolean accepts the True/False text written by SaveAsXML, ignoring case;
            // any other text throws a FormatException.
            isRPReceipt = Convert.ToBoolean(xmlData["isRPReceipt"].InnerText);
            isRPMisc = Convert.ToBoolean(xmlData["isRPMisc"].InnerText);
            isRPBank = Convert.ToBoolean(xmlData["isRPBank"].InnerText);
            // Date text is copied through unparsed, so whatever format SaveAsXML wrote is kept.
            dtRPDate = xmlData["dtRPDate"].InnerText;
            sBPCode = xmlData["sBPCode"].InnerText;
            sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
            sRPName = xmlData["sRPName"].InnerText;
            sRPChequeName = xmlData["sRPChequeName"].InnerText;
            sRPUEN = xmlData["sRPUEN"].InnerText;
            sRPMode = xmlData["sRPMode"].InnerText;
            sRPRef = xmlData["sRPRef"].InnerText;
            sRPRemark = xmlData["sRPRemark"].InnerText;
            sRPComment = xmlData["sRPComment"].InnerText;
            sRPChartBank = xmlData["sRPChartBank"].InnerText;
            sRPChartCharges = xmlData["sRPChartCharges"].InnerText;
            sRPChartExchange = xmlData["sRPChartExchange"].InnerText;
            sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
            // Convert.ToDecimal parses with the current culture, so it matches the ToString in
            // SaveAsXML only when both run under the same culture.
            nRPCharges = Convert.ToDecimal(xmlData["nRPCharges"].InnerText);
            nRPExchange = Convert.ToDecimal(xmlData["nRPExchange"].InnerText);
            sRPTransCurrency = xmlData["sRPTransCurrency"].InnerText;
            nRPTransAmount = Convert.ToDecimal(xmlData["nRPTransAmount"].InnerText);
            nRPTransExchange = Convert.ToDecimal(xmlData["nRPTransExchange"].InnerText);
            nRPBankAmount = Convert.ToDecimal(xmlData["nRPBankAmount"].InnerText);
            isRPVoid = Convert.ToBoolean(xmlData["isRPVoid"].InnerText);
            isRPAC = Convert.ToBoolean(xmlData["isRPAC"].InnerText);
            isRPBearer = Convert.ToBoolean(xmlData["isRPBearer"].InnerText);
            isRPRemark = Convert.ToBoolean(xmlData["isRPRemark"].InnerText);
            isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
            sRPDocuProperties = xmlData["sRPDocuProperties"].InnerText;
            sLayoutCode = xmlData["sLayoutCode"].InnerText;
            sLayoutSize = xmlData["sLayoutSize"].InnerText;
            sDocuTitle = xmlData["sDocuTitle"].InnerText;
            sDocuRef1 = xmlData["sDocuRef1"].InnerText;
            sDocuRef2 = xmlData["sDocuRef2"].InnerText;
            sDocuRef3 = xmlData["sDocuRef3"].InnerText;
            sDocuRef4 = xmlData["sDocuRef4"].InnerText;
            sDocuRef5 = xmlData["sDocuRef5"].InnerText;
            // This element is optional: when it is absent, sPeppolData keeps its previous value
            // and its null marking is not touched.
            if (xmlData["sPeppolData"] != null)
                sPeppolData = xmlData["sPeppolData"].InnerText;
            dtPostDate = xmlData["dtPostDate"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws an OverflowException for text outside -32768 to 32767.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        public int GetNewPrimaryKey()
        {
            // The next key is the table's largest iRP_id plus one; for example, MAX 41 gives 42.
            // On an empty table MAX returns NULL, and the key then depends on how ConvertToInt32
            // handles that result.
            string strSQL = @"SELECT MAX(iRP_id) FROM jalrabexRP";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
        }
        
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // The cast picks the ExecuteScalar overload that takes a transaction, so the locked
            // MAX read joins tr instead of using Connection directly.
            string strSQL = @"SELECT MAX(iRP_id) FROM jalrabexRP WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, (IDbTransaction)tr)) + 1;
        }

    }
}
