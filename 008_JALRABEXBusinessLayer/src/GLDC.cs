/*
 * Maps one row of the jalrabexGL table onto an object and builds the SQL text that selects,
 * inserts, updates and deletes such rows, running it through VALNOLIAUtility on the connection
 * held in inherited state. Three filter enums, set through SelectFilter, WhereFilter and
 * OrderByFilter, decide which clauses SelectSQL, UpdateSQL and DeleteSQL append; the ByPK methods
 * switch WhereFilter to PrimaryKey and leave it there. Query results stay in the inherited
 * m_DataSet, and LoadByPK, or Open followed by repeated Read calls, copy the current row into the
 * private fields through FillProperties. Property setters record per-column null state with
 * FieldToNull or FieldToNotNull, keyed by the same column names that the ...SQLCMDValue helpers
 * receive when statements are built. SaveAsXML and LoadFromXML carry the same fields through an
 * XML element named GL.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Relies on inherited members that are not declared in this class: Connection, PKFields,
    /// m_DataSet, m_TotalRows, iDataTableIndex, the VALNOLIA...Custom strings and the FieldTo...
    /// and ...SQLCMDValue conversion helpers. One instance is both a single-row buffer and the
    /// filter settings that shape its next statement, so reusing an instance for a second operation
    /// carries over whatever filter and field values the first one left behind.
    /// </summary>
    public class GLDC: ISCDDC
    {

        /// <summary>
        /// A new instance starts at All, because an enum field defaults to zero. ISCDSelectCustom
        /// makes SelectSQL return the inherited VALNOLIASelectCustom text unchanged, so the where
        /// and order filters play no part in that case.
        /// </summary>
        public enum SelectFilters
        {
             All = 0
            ,ISCDSelectCustom = 255
        }

        /// <summary>
        /// Picks the WHERE clause that WhereFilterGet builds from the current property values. The
        /// default None produces no WHERE clause at all, so an UpdateSQL or DeleteSQL built before
        /// any filter is set covers every row of the table. PK_jalrabexGL and PrimaryKey yield
        /// identical text, and each FK_ member filters on the columns of the foreign key that has
        /// the same name.
        /// </summary>
        public enum WhereFilters
        {
             None = 0
            ,sCompanyCode = 1
            ,FK_jalrabexGL_jalrabexCD = 2
            ,FK_jalrabexGL_jalrabexChart = 3
            ,FK_jalrabexGL_jalrabexCompany = 4
            ,FK_jalrabexGL_jalrabexCurrency = 5
            ,FK_jalrabexGL_jalrabexDO = 6
            ,FK_jalrabexGL_jalrabexItemDtl = 7
            ,FK_jalrabexGL_jalrabexIV = 8
            ,FK_jalrabexGL_jalrabexJE = 9
            ,FK_jalrabexGL_jalrabexJob = 10
            ,FK_jalrabexGL_jalrabexPC = 11
            ,FK_jalrabexGL_jalrabexRO = 12
            ,FK_jalrabexGL_jalrabexRP = 13
            ,FK_jalrabexGL_jalrabexSA = 14
            ,FK_jalrabexGL_jalrabexSI = 15
            ,FK_jalrabexGL_jalrabexTax = 16
            ,PK_jalrabexGL = 17
            ,ISCDWhereCustom = 255
            ,PrimaryKey = 256
        }

        /// <summary>
        /// Only two orderings exist: by company code, or by the custom text. None, which is the
        /// default, adds nothing, and so does any value not listed here.
        /// </summary>
        public enum OrderByFilters
        {
             None = 0
            ,sCompanyCode = 1
            ,ISCDOrderByCustom = 255
        }
        /// <summary>
        /// Nothing in the statement builders resets the three filter fields. A filter set by one
        /// call, for example the PrimaryKey filter that LoadByPK sets, stays in force for every
        /// later SelectSQL, UpdateSQL or DeleteSQL on the same instance.
        /// </summary>
        private GLDC.SelectFilters m_SelectFilter;
        private GLDC.WhereFilters m_WhereFilter;
        private GLDC.OrderByFilters m_OrderByFilter;
        /// <summary>
        /// While this is true, InsertSQL(int) overwrites m_iGL_id with the key it is given; the
        /// parameterless and transaction overloads pass MAX(iGL_id)+1. Set it to false to insert
        /// with an iGL_id the caller has already assigned.
        /// </summary>
        private bool m_PKGenerate = true;
        /// <summary>
        /// The string fields start as "" and not null. Field initializers bypass the setters, so
        /// constructing an object records no null state for any column.
        /// </summary>
        private string m_sCompanyCode = "";
        private int m_iGLGroup;
        private int m_iGLVersion;
        /// <summary>
        /// Date columns are kept as strings and start out null. DateTimeToSQLCMDValue turns them
        /// into SQL values and FieldToDateTime turns loaded values back into strings, so any date
        /// format rule lives in those inherited helpers.
        /// </summary>
        private string m_dtGLPostDate;
        private string m_dtGLDate;
        private string m_dtGLDueDate;
        private string m_sChartCode = "";
        private bool m_isGLDebit;
        private bool m_isCurrentDocu;
        private string m_sCurrencyCode = "";
        /// <summary>
        /// The decimal fields feed numeric(18, 6) columns (nExchange, nQty) and numeric(14, 2)
        /// columns (the amounts and tax figures). They are written with DoubleToSQLCMDValue and
        /// read back with FieldToDouble.
        /// </summary>
        private decimal m_nExchange;
        private decimal m_nGLTAmt;
        private decimal m_nGLAAmt;
        private decimal m_nGLLAmt;
        private string m_sBPCode = "";
        private string m_sItemCode = "";
        private string m_sGLName = "";
        private string m_sGLDescription = "";
        private string m_sDocuType = "";
        private string m_sDONum = "";
        private string m_sIVNum = "";
        private string m_sRONum = "";
        private string m_sSINum = "";
        private string m_sRPNum = "";
        private string m_sPCNum = "";
        private string m_sCDNum = "";
        private string m_sJENum = "";
        private string m_sSANum = "";
        private string m_sDocuNum = "";
        private string m_sDocuRef = "";
        private decimal m_nQty;
        private string m_sTaxCode = "";
        private decimal m_nTaxTAmt;
        private decimal m_nTaxTTotal;
        private decimal m_nTaxAAmt;
        private decimal m_nTaxATotal;
        private decimal m_nTaxLAmt;
        private decimal m_nTaxLTotal;
        private string m_sIAFName = "";
        private string m_sIAFUEN = "";
        private string m_dtIAFDate;
        private string m_sIAFInvoice = "";
        private string m_sIAFPermit = "";
        private string m_sIAFDescription = "";
        private string m_sIAFSourceDocID = "";
        private string m_sF5Date = "";
        private string m_sJobCode = "";
        private string m_sCostCode = "";
        private string m_sEmployeeCode = "";
        private string m_sGLRemark = "";
        private string m_sGLRef_1 = "";
        private string m_sGLRef_2 = "";
        private string m_sGLRef_3 = "";
        private string m_sGLRef_4 = "";
        private string m_sGLRef_5 = "";
        private string m_sGLRef_6 = "";
        private string m_sGLRef_7 = "";
        private string m_sGLRef_8 = "";
        private string m_sGLRef_9 = "";
        private string m_sGLRef_10 = "";
        private string m_sGLYERef = "";
        /// <summary>
        /// This is the only key column, the single entry in PKFields. It is set by LoadByPK,
        /// UpdateByPK, DeleteByPK, InsertSQL(int) when PKGenerate is true, FillProperties and
        /// LoadFromXML.
        /// </summary>
        private int m_iGL_id;
        /// <summary>
        /// The audit fields start null, unlike the "" defaults of the other string columns, and
        /// they are written into both INSERT and UPDATE exactly as they stand.
        /// </summary>
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// Starts at 0. InsertSQL(int) sets it to 1, each UpdateSQL call adds 1, and FillProperties
        /// replaces it with the stored value.
        /// </summary>
        private Int16 m_iConcurrency_id;
        #region PropertiesSelectWhereOrderFilter

        public GLDC.SelectFilters SelectFilter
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
        /// The setter only stores the choice. WhereFilterGet reads the property values only when a
        /// statement is built, so values assigned after setting the filter still end up in the
        /// clause.
        /// </summary>
        public GLDC.WhereFilters WhereFilter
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

        public GLDC.OrderByFilters OrderByFilter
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
        #endregion PropertiesSelectWhereOrderFilter

        #region PropertiesTableFields

        /// <summary>
        /// This flag is not part of the table and is not written by SaveAsXML, so it keeps its
        /// default of true on any newly built object.
        /// </summary>
        public bool PKGenerate
        {
            get
            {
                return m_PKGenerate;
            }
            set
            {
                m_PKGenerate = value;
            }
        }

        /// <summary>
        /// Unlike the column setters below, this setter does not call FieldToNotNull. The key is
        /// concatenated into INSERT and WHERE text as a plain integer, not passed through a
        /// ...SQLCMDValue helper.
        /// </summary>
        public int iGL_id
        {
            get
            {
                return m_iGL_id;
            }
            set
            {
                m_iGL_id = value;
            }
        }

        /// <summary>
        /// This literal repeats the table name that is hard-coded in every SQL string in this
        /// class, so renaming the table means changing each of those strings as well.
        /// </summary>
        public string TableName
        {
            get
            {
                return "jalrabexGL";
            }
        }

        /// <summary>
        /// The setter always calls FieldToNotNull, even for "" or null, because the column is NOT
        /// NULL and is part of every composite foreign-key filter. The optional string columns such
        /// as sBPCode instead switch to FieldToNull when given a blank value.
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
        public int iGLGroup
        {
            get { return m_iGLGroup; }
            set
            {
                    m_iGLGroup = value;
                    FieldToNotNull("iGLGroup");
            }
        }
        /// <summary>
        /// iGLVersion is nullable in the table, yet the setter always marks it not null. No setter
        /// path leads back to null, so even assigning 0 makes the column count as holding a value.
        /// </summary>
        public int iGLVersion
        {
            get { return m_iGLVersion; }
            set
            {
                    m_iGLVersion = value;
                    FieldToNotNull("iGLVersion");
            }
        }
        /// <summary>
        /// Assigning "" still calls FieldToNotNull here. That happens when LoadFromXML reads an
        /// empty element, so the blank string reaches DateTimeToSQLCMDValue as a non-null date.
        /// </summary>
        public string dtGLPostDate
        {
            get { return m_dtGLPostDate; }
            set
            {
                    m_dtGLPostDate = value;
                    FieldToNotNull("dtGLPostDate");
            }
        }
        public string dtGLDate
        {
            get { return m_dtGLDate; }
            set
            {
                    m_dtGLDate = value;
                    FieldToNotNull("dtGLDate");
            }
        }
        /// <summary>
        /// The due date is nullable in the table, but like every date setter this one never calls
        /// FieldToNull.
        /// </summary>
        public string dtGLDueDate
        {
            get { return m_dtGLDueDate; }
            set
            {
                    m_dtGLDueDate = value;
                    FieldToNotNull("dtGLDueDate");
            }
        }
        public string sChartCode
        {
            get { return m_sChartCode; }
            set
            {
                    m_sChartCode = value;
                    FieldToNotNull("sChartCode");
            }
        }
        public bool isGLDebit
        {
            get { return m_isGLDebit; }
            set
            {
                    m_isGLDebit = value;
                    FieldToNotNull("isGLDebit");
            }
        }
        public bool isCurrentDocu
        {
            get { return m_isCurrentDocu; }
            set
            {
                    m_isCurrentDocu = value;
                    FieldToNotNull("isCurrentDocu");
            }
        }
        public string sCurrencyCode
        {
            get { return m_sCurrencyCode; }
            set
            {
                    m_sCurrencyCode = value;
                    FieldToNotNull("sCurrencyCode");
            }
        }
        /// <summary>
        /// The nullable numeric columns (nExchange, nGLLAmt, nQty and the tax figures) follow the
        /// same pattern: the setter always marks them not null, so 0 is written as a value once it
        /// has been assigned.
        /// </summary>
        public decimal nExchange
        {
            get { return m_nExchange; }
            set
            {
                    m_nExchange = value;
                    FieldToNotNull("nExchange");
            }
        }
        public decimal nGLTAmt
        {
            get { return m_nGLTAmt; }
            set
            {
                    m_nGLTAmt = value;
                    FieldToNotNull("nGLTAmt");
            }
        }
        public decimal nGLAAmt
        {
            get { return m_nGLAAmt; }
            set
            {
                    m_nGLAAmt = value;
                    FieldToNotNull("nGLAAmt");
            }
        }
        public decimal nGLLAmt
        {
            get { return m_nGLLAmt; }
            set
            {
                    m_nGLLAmt = value;
                    FieldToNotNull("nGLLAmt");
            }
        }
        /// <summary>
        /// The blank check uses Trim, so "   " marks the column null, while the untrimmed value is
        /// still stored and returned by the getter. For example, "C01 " marks the column not null
        /// and keeps its trailing space.
        /// </summary>
        public string sBPCode
        {
            get { return m_sBPCode; }
            set
            {
                    m_sBPCode = value;
                    if (value == null || value.Trim() == "") FieldToNull("sBPCode");
                    else FieldToNotNull("sBPCode");
            }
        }
        public string sItemCode
        {
            get { return m_sItemCode; }
            set
            {
                    m_sItemCode = value;
                    if (value == null || value.Trim() == "") FieldToNull("sItemCode");
                    else FieldToNotNull("sItemCode");
            }
        }
        public string sGLName
        {
            get { return m_sGLName; }
            set
            {
                    m_sGLName = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLName");
                    else FieldToNotNull("sGLName");
            }
        }
        public string sGLDescription
        {
            get { return m_sGLDescription; }
            set
            {
                    m_sGLDescription = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLDescription");
                    else FieldToNotNull("sGLDescription");
            }
        }
        /// <summary>
        /// sDocuType is a NOT NULL column, so unlike its optional string neighbours a blank value
        /// still calls FieldToNotNull.
        /// </summary>
        public string sDocuType
        {
            get { return m_sDocuType; }
            set
            {
                    m_sDocuType = value;
                    FieldToNotNull("sDocuType");
            }
        }
        /// <summary>
        /// The document-number columns sDONum through sSANum each back a composite foreign key with
        /// sCompanyCode. A blank value marks the column null rather than passing an empty key to
        /// the statement builders.
        /// </summary>
        public string sDONum
        {
            get { return m_sDONum; }
            set
            {
                    m_sDONum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sDONum");
                    else FieldToNotNull("sDONum");
            }
        }
        public string sIVNum
        {
            get { return m_sIVNum; }
            set
            {
                    m_sIVNum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sIVNum");
                    else FieldToNotNull("sIVNum");
            }
        }
        public string sRONum
        {
            get { return m_sRONum; }
            set
            {
                    m_sRONum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sRONum");
                    else FieldToNotNull("sRONum");
            }
        }
        public string sSINum
        {
            get { return m_sSINum; }
            set
            {
                    m_sSINum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sSINum");
                    else FieldToNotNull("sSINum");
            }
        }
        public string sRPNum
        {
            get { return m_sRPNum; }
            set
            {
                    m_sRPNum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sRPNum");
                    else FieldToNotNull("sRPNum");
            }
        }
        public string sPCNum
        {
            get { return m_sPCNum; }
            set
            {
                    m_sPCNum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sPCNum");
                    else FieldToNotNull("sPCNum");
            }
        }
        public string sCDNum
        {
            get { return m_sCDNum; }
            set
            {
                    m_sCDNum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sCDNum");
                    else FieldToNotNull("sCDNum");
            }
        }
        public string sJENum
        {
            get { return m_sJENum; }
            set
            {
                    m_sJENum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sJENum");
                    else FieldToNotNull("sJENum");
            }
        }
        public string sSANum
        {
            get { return m_sSANum; }
            set
            {
                    m_sSANum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sSANum");
                    else FieldToNotNull("sSANum");
            }
        }
        public string sDocuNum
        {
            get { return m_sDocuNum; }
            set
            {
                    m_sDocuNum = value;
                    if (value == null || value.Trim() == "") FieldToNull("sDocuNum");
                    else FieldToNotNull("sDocuNum");
            }
        }
        public string sDocuRef
        {
            get { return m_sDocuRef; }
            set
            {
                    m_sDocuRef = value;
                    if (value == null || value.Trim() == "") FieldToNull("sDocuRef");
                    else FieldToNotNull("sDocuRef");
            }
        }
        public decimal nQty
        {
            get { return m_nQty; }
            set
            {
                    m_nQty = value;
                    FieldToNotNull("nQty");
            }
        }
        /// <summary>
        /// A blank tax code marks the column null, the same as the other single-column foreign keys
        /// sJobCode and sChartCode would need; sChartCode, though, always marks itself not null.
        /// </summary>
        public string sTaxCode
        {
            get { return m_sTaxCode; }
            set
            {
                    m_sTaxCode = value;
                    if (value == null || value.Trim() == "") FieldToNull("sTaxCode");
                    else FieldToNotNull("sTaxCode");
            }
        }
        public decimal nTaxTAmt
        {
            get { return m_nTaxTAmt; }
            set
            {
                    m_nTaxTAmt = value;
                    FieldToNotNull("nTaxTAmt");
            }
        }
        public decimal nTaxTTotal
        {
            get { return m_nTaxTTotal; }
            set
            {
                    m_nTaxTTotal = value;
                    FieldToNotNull("nTaxTTotal");
            }
        }
        public decimal nTaxAAmt
        {
            get { return m_nTaxAAmt; }
            set
            {
                    m_nTaxAAmt = value;
                    FieldToNotNull("nTaxAAmt");
            }
        }
        public decimal nTaxATotal
        {
            get { return m_nTaxATotal; }
            set
            {
                    m_nTaxATotal = value;
                    FieldToNotNull("nTaxATotal");
            }
        }
        public decimal nTaxLAmt
        {
            get { return m_nTaxLAmt; }
            set
            {
                    m_nTaxLAmt = value;
                    FieldToNotNull("nTaxLAmt");
            }
        }
        public decimal nTaxLTotal
        {
            get { return m_nTaxLTotal; }
            set
            {
                    m_nTaxLTotal = value;
                    FieldToNotNull("nTaxLTotal");
            }
        }
        public string sIAFName
        {
            get { return m_sIAFName; }
            set
            {
                    m_sIAFName = value;
                    if (value == null || value.Trim() == "") FieldToNull("sIAFName");
                    else FieldToNotNull("sIAFName");
            }
        }
        public string sIAFUEN
        {
            get { return m_sIAFUEN; }
            set
            {
                    m_sIAFUEN = value;
                    if (value == null || value.Trim() == "") FieldToNull("sIAFUEN");
                    else FieldToNotNull("sIAFUEN");
            }
        }
        /// <summary>
        /// The IAF strings around this property switch to null when blank, but this date setter
        /// does not, so a blank dtIAFDate is still marked not null.
        /// </summary>
        public string dtIAFDate
        {
            get { return m_dtIAFDate; }
            set
            {
                    m_dtIAFDate = value;
                    FieldToNotNull("dtIAFDate");
            }
        }
        public string sIAFInvoice
        {
            get { return m_sIAFInvoice; }
            set
            {
                    m_sIAFInvoice = value;
                    if (value == null || value.Trim() == "") FieldToNull("sIAFInvoice");
                    else FieldToNotNull("sIAFInvoice");
            }
        }
        public string sIAFPermit
        {
            get { return m_sIAFPermit; }
            set
            {
                    m_sIAFPermit = value;
                    if (value == null || value.Trim() == "") FieldToNull("sIAFPermit");
                    else FieldToNotNull("sIAFPermit");
            }
        }
        public string sIAFDescription
        {
            get { return m_sIAFDescription; }
            set
            {
                    m_sIAFDescription = value;
                    if (value == null || value.Trim() == "") FieldToNull("sIAFDescription");
                    else FieldToNotNull("sIAFDescription");
            }
        }
        public string sIAFSourceDocID
        {
            get { return m_sIAFSourceDocID; }
            set
            {
                    m_sIAFSourceDocID = value;
                    if (value == null || value.Trim() == "") FieldToNull("sIAFSourceDocID");
                    else FieldToNotNull("sIAFSourceDocID");
            }
        }
        /// <summary>
        /// Despite its date-like name this is an nvarchar(25) column, handled like any other
        /// optional string.
        /// </summary>
        public string sF5Date
        {
            get { return m_sF5Date; }
            set
            {
                    m_sF5Date = value;
                    if (value == null || value.Trim() == "") FieldToNull("sF5Date");
                    else FieldToNotNull("sF5Date");
            }
        }
        public string sJobCode
        {
            get { return m_sJobCode; }
            set
            {
                    m_sJobCode = value;
                    if (value == null || value.Trim() == "") FieldToNull("sJobCode");
                    else FieldToNotNull("sJobCode");
            }
        }
        public string sCostCode
        {
            get { return m_sCostCode; }
            set
            {
                    m_sCostCode = value;
                    if (value == null || value.Trim() == "") FieldToNull("sCostCode");
                    else FieldToNotNull("sCostCode");
            }
        }
        public string sEmployeeCode
        {
            get { return m_sEmployeeCode; }
            set
            {
                    m_sEmployeeCode = value;
                    if (value == null || value.Trim() == "") FieldToNull("sEmployeeCode");
                    else FieldToNotNull("sEmployeeCode");
            }
        }
        public string sGLRemark
        {
            get { return m_sGLRemark; }
            set
            {
                    m_sGLRemark = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRemark");
                    else FieldToNotNull("sGLRemark");
            }
        }
        public string sGLRef_1
        {
            get { return m_sGLRef_1; }
            set
            {
                    m_sGLRef_1 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_1");
                    else FieldToNotNull("sGLRef_1");
            }
        }
        public string sGLRef_2
        {
            get { return m_sGLRef_2; }
            set
            {
                    m_sGLRef_2 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_2");
                    else FieldToNotNull("sGLRef_2");
            }
        }
        public string sGLRef_3
        {
            get { return m_sGLRef_3; }
            set
            {
                    m_sGLRef_3 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_3");
                    else FieldToNotNull("sGLRef_3");
            }
        }
        public string sGLRef_4
        {
            get { return m_sGLRef_4; }
            set
            {
                    m_sGLRef_4 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_4");
                    else FieldToNotNull("sGLRef_4");
            }
        }
        public string sGLRef_5
        {
            get { return m_sGLRef_5; }
            set
            {
                    m_sGLRef_5 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_5");
                    else FieldToNotNull("sGLRef_5");
            }
        }
        public string sGLRef_6
        {
            get { return m_sGLRef_6; }
            set
            {
                    m_sGLRef_6 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_6");
                    else FieldToNotNull("sGLRef_6");
            }
        }
        public string sGLRef_7
        {
            get { return m_sGLRef_7; }
            set
            {
                    m_sGLRef_7 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_7");
                    else FieldToNotNull("sGLRef_7");
            }
        }
        public string sGLRef_8
        {
            get { return m_sGLRef_8; }
            set
            {
                    m_sGLRef_8 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_8");
                    else FieldToNotNull("sGLRef_8");
            }
        }
        public string sGLRef_9
        {
            get { return m_sGLRef_9; }
            set
            {
                    m_sGLRef_9 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_9");
                    else FieldToNotNull("sGLRef_9");
            }
        }
        public string sGLRef_10
        {
            get { return m_sGLRef_10; }
            set
            {
                    m_sGLRef_10 = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLRef_10");
                    else FieldToNotNull("sGLRef_10");
            }
        }
        public string sGLYERef
        {
            get { return m_sGLYERef; }
            set
            {
                    m_sGLYERef = value;
                    if (value == null || value.Trim() == "") FieldToNull("sGLYERef");
                    else FieldToNotNull("sGLYERef");
            }
        }
        /// <summary>
        /// The audit columns are always marked not null once assigned. No method here fills them
        /// with a user or a time; InsertSQL and UpdateSQL write whatever they currently hold.
        /// </summary>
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
        /// InsertSQL and UpdateSQL assign this property themselves, so building either statement
        /// also marks iConcurrency_id not null.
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
        #endregion PropertiesTableFields

        #region Constructors

        /// <summary>
        /// Both constructors pass through here, so PKFields always names iGL_id as the sole key
        /// column before any other member is used.
        /// </summary>
        public GLDC()
        {
            PKFields = new String[1];
            PKFields[0] = "iGL_id";
        }

        /// <summary>
        /// Chains to the default constructor first and only then stores the connection that every
        /// statement in this class runs on.
        /// </summary>
        public GLDC(SqlConnection cn):this()
        {
            Connection = cn;
        }
        #endregion Constructors

        #region GeneratedFunctions

        #region SELECT_FUNCTIONS
        /// <summary>
        /// Loads at most one row by key. As a side effect WhereFilter is left at PrimaryKey and
        /// iGL_id at iPK, so a later Delete(bool) or UpdateSQL on the same instance targets that
        /// same row.
        /// </summary>
        public virtual void LoadByPK(
             int iPK)
        {
            this.WhereFilter = GLDC.WhereFilters.PrimaryKey;
            this.iGL_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            // m_TotalRows is what RowCount reports. A key of 42 that matches no row gives 0 here,
            // and that is the way a caller can tell the lookup missed.
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Exactly one row selects index 0. Any other count sets index -1, yet FillProperties
            // still runs afterwards, so callers should check RowCount() before trusting the loaded
            // values.
            if (m_TotalRows == 1)
            {
                iDataTableIndex = 0;
            }
            else
            {
                iDataTableIndex = -1;
            }
            FillProperties();
        }

        /// <summary>
        /// Insertion is handed entirely to the inherited InsertInOwnTransaction; this class
        /// contributes only the InsertSQL overloads and key lookups.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// UpdateSQL writes every column from the current field values. Load the row or assign all
        /// fields first, or else the defaults ("" , 0 and null) replace what is stored;
        /// iConcurrency_id is also raised by one.
        /// </summary>
        public virtual void UpdateByPK(
             int iPK)
        {
            this.WhereFilter = GLDC.WhereFilters.PrimaryKey;
            this.iGL_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        /// <summary>
        /// This leaves WhereFilter set to PrimaryKey and iGL_id set to iPK after the delete.
        /// </summary>
        public virtual void DeleteByPK(
             int iPK)
        {
            this.WhereFilter = GLDC.WhereFilters.PrimaryKey;
            this.iGL_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// No filter is set here, so the delete uses whatever WhereFilter holds now. With the
        /// default None the statement is DELETE FROM jalrabexGL with no WHERE clause.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Resets the read cursor to 0 and records the row count, but fills no properties; the
        /// caller must call Read to reach the first row. isUseBuffer only chooses between the two
        /// VALNOLIAUtility fetch methods.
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
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// This is the cursor loop over m_DataSet filled by Open. With 3 rows, calls one to three
        /// fill rows 0, 1 and 2 and move the index to 1, 2 and 3, and call four sees 3 &gt; 2 and
        /// returns false. With 0 rows, index 0 &gt; -1 fails at once.
        /// </summary>
        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
                return false;
            }
            else 
            {
                FillProperties();
                this.iDataTableIndex += 1;
                return true;
            }
        }

        /// <summary>
        /// Replaces m_DataSet with fresh results but leaves iDataTableIndex and m_TotalRows as they
        /// were, so RowCount still reports the earlier load until Open or LoadByPK runs.
        /// </summary>
        public System.Data.DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        public override string SelectSQL()
        {
            switch(m_SelectFilter)
            {
                case GLDC.SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                case GLDC.SelectFilters.All:
                    break;
            }
            // The where and order parts are appended raw. With WhereFilter PrimaryKey, iGL_id 42
            // and no ordering, the result is "SELECT * FROM jalrabexGL  WHERE iGL_id = 42", with
            // two spaces, because both pieces bring their own leading space.
            return "SELECT * FROM jalrabexGL " 
                + WhereFilterGet()
                + OrderByFilterGet();
        }

        /// <summary>
        /// Takes the next key without a transaction, so the value is read and used in separate
        /// steps.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Uses the locking key lookup in the same transaction as the insert that will run with it.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// The statement lists every column in table order, with iGL_id first. If PKGenerate is
        /// true and iNextID is 42, m_iGL_id becomes 42 and the VALUES list starts with 42; if it is
        /// false, the current iGL_id is used and iNextID is ignored.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // Assigned through the property, so FieldToNotNull runs and a new row always starts at
            // concurrency value 1, whatever the object held before.
            iConcurrency_id = 1;
            if (m_PKGenerate == true)
        {
                m_iGL_id = iNextID;
            }
            string sqlInsert = "INSERT INTO jalrabexGL (iGL_id";
sqlInsert += ", sCompanyCode";
sqlInsert += ", iGLGroup";
sqlInsert += ", iGLVersion";
sqlInsert += ", dtGLPostDate";
sqlInsert += ", dtGLDate";
sqlInsert += ", dtGLDueDate";
sqlInsert += ", sChartCode";
sqlInsert += ", isGLDebit";
sqlInsert += ", isCurrentDocu";
sqlInsert += ", sCurrencyCode";
sqlInsert += ", nExchange";
sqlInsert += ", nGLTAmt";
sqlInsert += ", nGLAAmt";
sqlInsert += ", nGLLAmt";
sqlInsert += ", sBPCode";
sqlInsert += ", sItemCode";
sqlInsert += ", sGLName";
sqlInsert += ", sGLDescription";
sqlInsert += ", sDocuType";
sqlInsert += ", sDONum";
sqlInsert += ", sIVNum";
sqlInsert += ", sRONum";
sqlInsert += ", sSINum";
sqlInsert += ", sRPNum";
sqlInsert += ", sPCNum";
sqlInsert += ", sCDNum";
sqlInsert += ", sJENum";
sqlInsert += ", sSANum";
sqlInsert += ", sDocuNum";
sqlInsert += ", sDocuRef";
sqlInsert += ", nQty";
sqlInsert += ", sTaxCode";
sqlInsert += ", nTaxTAmt";
sqlInsert += ", nTaxTTotal";
sqlInsert += ", nTaxAAmt";
sqlInsert += ", nTaxATotal";
sqlInsert += ", nTaxLAmt";
sqlInsert += ", nTaxLTotal";
sqlInsert += ", sIAFName";
sqlInsert += ", sIAFUEN";
sqlInsert += ", dtIAFDate";
sqlInsert += ", sIAFInvoice";
sqlInsert += ", sIAFPermit";
sqlInsert += ", sIAFDescription";
sqlInsert += ", sIAFSourceDocID";
sqlInsert += ", sF5Date";
sqlInsert += ", sJobCode";
sqlInsert += ", sCostCode";
sqlInsert += ", sEmployeeCode";
sqlInsert += ", sGLRemark";
sqlInsert += ", sGLRef_1";
sqlInsert += ", sGLRef_2";
sqlInsert += ", sGLRef_3";
sqlInsert += ", sGLRef_4";
sqlInsert += ", sGLRef_5";
sqlInsert += ", sGLRef_6";
sqlInsert += ", sGLRef_7";
sqlInsert += ", sGLRef_8";
sqlInsert += ", sGLRef_9";
sqlInsert += ", sGLRef_10";
sqlInsert += ", sGLYERef";
sqlInsert += ", sInsert_id";
sqlInsert += ", dtInsert_dt";
sqlInsert += ", sLastUpdate_id";
sqlInsert += ", dtLastUpdate_dt";
sqlInsert += ", iConcurrency_id";
            // The key is concatenated as a bare integer. Every other value below goes through a
            // typed ...SQLCMDValue helper that also receives the column name, the same key the
            // setters pass to FieldToNull and FieldToNotNull.
            sqlInsert += ") VALUES (" + m_iGL_id;
sqlInsert += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
sqlInsert += ", " + Int32ToSQLCMDValue("iGLGroup", iGLGroup);
sqlInsert += ", " + Int32ToSQLCMDValue("iGLVersion", iGLVersion);
sqlInsert += ", " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate);
sqlInsert += ", " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate);
sqlInsert += ", " + DateTimeToSQLCMDValue("dtGLDueDate", dtGLDueDate);
sqlInsert += ", " + StringToSQLCMDValue("sChartCode", sChartCode);
sqlInsert += ", " + BoolToSQLCMDValue("isGLDebit", isGLDebit);
sqlInsert += ", " + BoolToSQLCMDValue("isCurrentDocu", isCurrentDocu);
sqlInsert += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
sqlInsert += ", " + DoubleToSQLCMDValue("nExchange", nExchange);
sqlInsert += ", " + DoubleToSQLCMDValue("nGLTAmt", nGLTAmt);
sqlInsert += ", " + DoubleToSQLCMDValue("nGLAAmt", nGLAAmt);
sqlInsert += ", " + DoubleToSQLCMDValue("nGLLAmt", nGLLAmt);
sqlInsert += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
sqlInsert += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
sqlInsert += ", " + StringToSQLCMDValue("sGLName", sGLName);
sqlInsert += ", " + StringToSQLCMDValue("sGLDescription", sGLDescription);
sqlInsert += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
sqlInsert += ", " + StringToSQLCMDValue("sDONum", sDONum);
sqlInsert += ", " + StringToSQLCMDValue("sIVNum", sIVNum);
sqlInsert += ", " + StringToSQLCMDValue("sRONum", sRONum);
sqlInsert += ", " + StringToSQLCMDValue("sSINum", sSINum);
sqlInsert += ", " + StringToSQLCMDValue("sRPNum", sRPNum);
sqlInsert += ", " + StringToSQLCMDValue("sPCNum", sPCNum);
sqlInsert += ", " + StringToSQLCMDValue("sCDNum", sCDNum);
sqlInsert += ", " + StringToSQLCMDValue("sJENum", sJENum);
sqlInsert += ", " + StringToSQLCMDValue("sSANum", sSANum);
sqlInsert += ", " + StringToSQLCMDValue("sDocuNum", sDocuNum);
sqlInsert += ", " + StringToSQLCMDValue("sDocuRef", sDocuRef);
sqlInsert += ", " + DoubleToSQLCMDValue("nQty", nQty);
sqlInsert += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
sqlInsert += ", " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt);
sqlInsert += ", " + DoubleToSQLCMDValue("nTaxTTotal", nTaxTTotal);
sqlInsert += ", " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt);
sqlInsert += ", " + DoubleToSQLCMDValue("nTaxATotal", nTaxATotal);
sqlInsert += ", " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt);
sqlInsert += ", " + DoubleToSQLCMDValue("nTaxLTotal", nTaxLTotal);
sqlInsert += ", " + StringToSQLCMDValue("sIAFName", sIAFName);
sqlInsert += ", " + StringToSQLCMDValue("sIAFUEN", sIAFUEN);
sqlInsert += ", " + DateTimeToSQLCMDValue("dtIAFDate", dtIAFDate);
sqlInsert += ", " + StringToSQLCMDValue("sIAFInvoice", sIAFInvoice);
sqlInsert += ", " + StringToSQLCMDValue("sIAFPermit", sIAFPermit);
sqlInsert += ", " + StringToSQLCMDValue("sIAFDescription", sIAFDescription);
sqlInsert += ", " + StringToSQLCMDValue("sIAFSourceDocID", sIAFSourceDocID);
sqlInsert += ", " + StringToSQLCMDValue("sF5Date", sF5Date);
sqlInsert += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
sqlInsert += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
sqlInsert += ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
sqlInsert += ", " + StringToSQLCMDValue("sGLRemark", sGLRemark);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_1", sGLRef_1);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_2", sGLRef_2);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_3", sGLRef_3);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_4", sGLRef_4);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_5", sGLRef_5);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_6", sGLRef_6);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_7", sGLRef_7);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_8", sGLRef_8);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_9", sGLRef_9);
sqlInsert += ", " + StringToSQLCMDValue("sGLRef_10", sGLRef_10);
sqlInsert += ", " + StringToSQLCMDValue("sGLYERef", sGLYERef);
sqlInsert += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
sqlInsert += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
sqlInsert += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
sqlInsert += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
sqlInsert += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            sqlInsert += ")";
            return sqlInsert;
        }

        /// <summary>
        /// Each call changes state: iConcurrency_id is raised before the SQL is built, so building
        /// the statement twice without executing it adds 2. The WHERE part comes only from
        /// WhereFilterGet.
        /// </summary>
        public override string UpdateSQL()
        {
            // The field is an Int16. In an unchecked context a stored 32767 becomes -32768 here.
            iConcurrency_id += 1;
            string sqlUpdate = "UPDATE jalrabexGL SET ";
sqlUpdate += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
sqlUpdate += "iGLGroup = " + Int32ToSQLCMDValue("iGLGroup", iGLGroup) + ", ";
sqlUpdate += "iGLVersion = " + Int32ToSQLCMDValue("iGLVersion", iGLVersion) + ", ";
sqlUpdate += "dtGLPostDate = " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate) + ", ";
sqlUpdate += "dtGLDate = " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate) + ", ";
sqlUpdate += "dtGLDueDate = " + DateTimeToSQLCMDValue("dtGLDueDate", dtGLDueDate) + ", ";
sqlUpdate += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
sqlUpdate += "isGLDebit = " + BoolToSQLCMDValue("isGLDebit", isGLDebit) + ", ";
sqlUpdate += "isCurrentDocu = " + BoolToSQLCMDValue("isCurrentDocu", isCurrentDocu) + ", ";
sqlUpdate += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
sqlUpdate += "nExchange = " + DoubleToSQLCMDValue("nExchange", nExchange) + ", ";
sqlUpdate += "nGLTAmt = " + DoubleToSQLCMDValue("nGLTAmt", nGLTAmt) + ", ";
sqlUpdate += "nGLAAmt = " + DoubleToSQLCMDValue("nGLAAmt", nGLAAmt) + ", ";
sqlUpdate += "nGLLAmt = " + DoubleToSQLCMDValue("nGLLAmt", nGLLAmt) + ", ";
sqlUpdate += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
sqlUpdate += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
sqlUpdate += "sGLName = " + StringToSQLCMDValue("sGLName", sGLName) + ", ";
sqlUpdate += "sGLDescription = " + StringToSQLCMDValue("sGLDescription", sGLDescription) + ", ";
sqlUpdate += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
sqlUpdate += "sDONum = " + StringToSQLCMDValue("sDONum", sDONum) + ", ";
sqlUpdate += "sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) + ", ";
sqlUpdate += "sRONum = " + StringToSQLCMDValue("sRONum", sRONum) + ", ";
sqlUpdate += "sSINum = " + StringToSQLCMDValue("sSINum", sSINum) + ", ";
sqlUpdate += "sRPNum = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
sqlUpdate += "sPCNum = " + StringToSQLCMDValue("sPCNum", sPCNum) + ", ";
sqlUpdate += "sCDNum = " + StringToSQLCMDValue("sCDNum", sCDNum) + ", ";
sqlUpdate += "sJENum = " + StringToSQLCMDValue("sJENum", sJENum) + ", ";
sqlUpdate += "sSANum = " + StringToSQLCMDValue("sSANum", sSANum) + ", ";
sqlUpdate += "sDocuNum = " + StringToSQLCMDValue("sDocuNum", sDocuNum) + ", ";
sqlUpdate += "sDocuRef = " + StringToSQLCMDValue("sDocuRef", sDocuRef) + ", ";
sqlUpdate += "nQty = " + DoubleToSQLCMDValue("nQty", nQty) + ", ";
sqlUpdate += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
sqlUpdate += "nTaxTAmt = " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt) + ", ";
sqlUpdate += "nTaxTTotal = " + DoubleToSQLCMDValue("nTaxTTotal", nTaxTTotal) + ", ";
sqlUpdate += "nTaxAAmt = " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt) + ", ";
sqlUpdate += "nTaxATotal = " + DoubleToSQLCMDValue("nTaxATotal", nTaxATotal) + ", ";
sqlUpdate += "nTaxLAmt = " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt) + ", ";
sqlUpdate += "nTaxLTotal = " + DoubleToSQLCMDValue("nTaxLTotal", nTaxLTotal) + ", ";
sqlUpdate += "sIAFName = " + StringToSQLCMDValue("sIAFName", sIAFName) + ", ";
sqlUpdate += "sIAFUEN = " + StringToSQLCMDValue("sIAFUEN", sIAFUEN) + ", ";
sqlUpdate += "dtIAFDate = " + DateTimeToSQLCMDValue("dtIAFDate", dtIAFDate) + ", ";
sqlUpdate += "sIAFInvoice = " + StringToSQLCMDValue("sIAFInvoice", sIAFInvoice) + ", ";
sqlUpdate += "sIAFPermit = " + StringToSQLCMDValue("sIAFPermit", sIAFPermit) + ", ";
sqlUpdate += "sIAFDescription = " + StringToSQLCMDValue("sIAFDescription", sIAFDescription) + ", ";
sqlUpdate += "sIAFSourceDocID = " + StringToSQLCMDValue("sIAFSourceDocID", sIAFSourceDocID) + ", ";
sqlUpdate += "sF5Date = " + StringToSQLCMDValue("sF5Date", sF5Date) + ", ";
sqlUpdate += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
sqlUpdate += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
sqlUpdate += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
sqlUpdate += "sGLRemark = " + StringToSQLCMDValue("sGLRemark", sGLRemark) + ", ";
sqlUpdate += "sGLRef_1 = " + StringToSQLCMDValue("sGLRef_1", sGLRef_1) + ", ";
sqlUpdate += "sGLRef_2 = " + StringToSQLCMDValue("sGLRef_2", sGLRef_2) + ", ";
sqlUpdate += "sGLRef_3 = " + StringToSQLCMDValue("sGLRef_3", sGLRef_3) + ", ";
sqlUpdate += "sGLRef_4 = " + StringToSQLCMDValue("sGLRef_4", sGLRef_4) + ", ";
sqlUpdate += "sGLRef_5 = " + StringToSQLCMDValue("sGLRef_5", sGLRef_5) + ", ";
sqlUpdate += "sGLRef_6 = " + StringToSQLCMDValue("sGLRef_6", sGLRef_6) + ", ";
sqlUpdate += "sGLRef_7 = " + StringToSQLCMDValue("sGLRef_7", sGLRef_7) + ", ";
sqlUpdate += "sGLRef_8 = " + StringToSQLCMDValue("sGLRef_8", sGLRef_8) + ", ";
sqlUpdate += "sGLRef_9 = " + StringToSQLCMDValue("sGLRef_9", sGLRef_9) + ", ";
sqlUpdate += "sGLRef_10 = " + StringToSQLCMDValue("sGLRef_10", sGLRef_10) + ", ";
sqlUpdate += "sGLYERef = " + StringToSQLCMDValue("sGLYERef", sGLYERef) + ", ";
sqlUpdate += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
sqlUpdate += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
sqlUpdate += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
sqlUpdate += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
sqlUpdate += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Every SET item ends with ", ", so the last two characters are cut off before the
            // filter is added. "... iConcurrency_id = 5, " becomes "... iConcurrency_id = 5"
            // followed by " WHERE iGL_id = 42" under the PrimaryKey filter.
            sqlUpdate = sqlUpdate.Substring(0, sqlUpdate.Length - 2) + WhereFilterGet();
            return sqlUpdate;
        }

        /// <summary>
        /// The delete is as wide as WhereFilterGet makes it: one row by key, every row matching a
        /// foreign-key filter, or the whole table under None.
        /// </summary>
        public override string DeleteSQL()
        {
            string sqlDelete = "DELETE FROM jalrabexGL ";
            sqlDelete += WhereFilterGet();
            return sqlDelete;
        }
        #endregion SELECT_FUNCTIONS

        #region WHERE_ORDERBY
        /// <summary>
        /// String values go through ConvertStringForSQL and are placed inside quotes. The integer
        /// key is concatenated directly. Each case reads the current property values, so they must
        /// be set before the SQL is built.
        /// </summary>
        public string WhereFilterGet()
        {
            switch(m_WhereFilter)
            {
                case GLDC.WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexCD:
                    // This case lists sCDNum before sCompanyCode, the reverse of the other
                    // composite filters; with AND the order makes no difference to the rows
                    // matched.
                    return " WHERE sCDNum = '" + ConvertStringForSQL(sCDNum) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexChart:
                    return " WHERE sChartCode = '" + ConvertStringForSQL(sChartCode) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexCurrency:
                    return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexDO:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sDONum = '" + ConvertStringForSQL(sDONum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexItemDtl:
                    // Only the sItemCode comparison uses the N'...' Unicode literal prefix; every
                    // other string comparison here uses a plain quoted literal.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexIV:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sIVNum = '" + ConvertStringForSQL(sIVNum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexJE:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sJENum = '" + ConvertStringForSQL(sJENum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexJob:
                    return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexPC:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPCNum = '" + ConvertStringForSQL(sPCNum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexRO:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sRONum = '" + ConvertStringForSQL(sRONum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexRP:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sRPNum = '" + ConvertStringForSQL(sRPNum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexSA:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sSANum = '" + ConvertStringForSQL(sSANum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexSI:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sSINum = '" + ConvertStringForSQL(sSINum) + "'";
                case GLDC.WhereFilters.FK_jalrabexGL_jalrabexTax:
                    return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
                case GLDC.WhereFilters.PK_jalrabexGL:
                    // PK_jalrabexGL and PrimaryKey build the same clause; with iGL_id 42 both give
                    // " WHERE iGL_id = 42".
                    return " WHERE iGL_id = " + iGL_id;
                case GLDC.WhereFilters.ISCDWhereCustom:
                    // Only a space is added, so the custom text must carry its own WHERE keyword.
                    // ISCDOrderByCustom, by contrast, gets ORDER BY added for it.
                    return " " + VALNOLIAWhereCustom;
                case GLDC.WhereFilters.PrimaryKey:
                    return " WHERE iGL_id = " + iGL_id;
                // None returns "", which removes the WHERE clause entirely, so UpdateSQL and
                // DeleteSQL then act on every row.
                case GLDC.WhereFilters.None:
                    return "";
            }

            // Any WhereFilters value that no case handles falls through to a condition that is
            // never true, so the SELECT, UPDATE or DELETE it ends up in matches no rows.
            return " WHERE 0 = 1";
        }

        public string OrderByFilterGet()
        {
            switch(m_OrderByFilter)
            {
                case GLDC.OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case GLDC.OrderByFilters.ISCDOrderByCustom:
                    // Here the keyword is added for the caller, so the inherited
                    // VALNOLIAOrderByCustom must hold only the column list, for example "dtGLDate
                    // DESC".
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case GLDC.OrderByFilters.None:
                    return "";
            }

            // An unlisted OrderByFilters value adds no ORDER BY, the same as None.
            return "";
        }
        #endregion WHERE_ORDERBY

        #region HELPER_FUNCTIONS

        /// <summary>
        /// Returns the count stored by LoadByPK or Open. GetDataSet does not update it.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }

        /// <summary>
        /// Reads the row at the inherited iDataTableIndex. It writes the backing fields directly,
        /// so no setter runs and no FieldToNotNull call is made for a loaded value.
        /// </summary>
        private void FillProperties()
        {
           // Runs first so every column starts out marked null before the row is copied in. Any
           // null state recorded by earlier setter calls on this instance is cleared.
           AllFieldToNull();
           m_iGL_id = FieldToInt32("iGL_id");
           m_sCompanyCode = FieldToString("sCompanyCode");
           m_iGLGroup = FieldToInt32("iGLGroup");
           m_iGLVersion = FieldToInt32("iGLVersion");
           m_dtGLPostDate = FieldToDateTime("dtGLPostDate");
           m_dtGLDate = FieldToDateTime("dtGLDate");
           m_dtGLDueDate = FieldToDateTime("dtGLDueDate");
           m_sChartCode = FieldToString("sChartCode");
           m_isGLDebit = FieldToBool("isGLDebit");
           m_isCurrentDocu = FieldToBool("isCurrentDocu");
           m_sCurrencyCode = FieldToString("sCurrencyCode");
           m_nExchange = FieldToDouble("nExchange");
           m_nGLTAmt = FieldToDouble("nGLTAmt");
           m_nGLAAmt = FieldToDouble("nGLAAmt");
           m_nGLLAmt = FieldToDouble("nGLLAmt");
           m_sBPCode = FieldToString("sBPCode");
           m_sItemCode = FieldToString("sItemCode");
           m_sGLName = FieldToString("sGLName");
           m_sGLDescription = FieldToString("sGLDescription");
           m_sDocuType = FieldToString("sDocuType");
           m_sDONum = FieldToString("sDONum");
           m_sIVNum = FieldToString("sIVNum");
           m_sRONum = FieldToString("sRONum");
           m_sSINum = FieldToString("sSINum");
           m_sRPNum = FieldToString("sRPNum");
           m_sPCNum = FieldToString("sPCNum");
           m_sCDNum = FieldToString("sCDNum");
           m_sJENum = FieldToString("sJENum");
           m_sSANum = FieldToString("sSANum");
           m_sDocuNum = FieldToString("sDocuNum");
           m_sDocuRef = FieldToString("sDocuRef");
           m_nQty = FieldToDouble("nQty");
           m_sTaxCode = FieldToString("sTaxCode");
           m_nTaxTAmt = FieldToDouble("nTaxTAmt");
           m_nTaxTTotal = FieldToDouble("nTaxTTotal");
           m_nTaxAAmt = FieldToDouble("nTaxAAmt");
           m_nTaxATotal = FieldToDouble("nTaxATotal");
           m_nTaxLAmt = FieldToDouble("nTaxLAmt");
           m_nTaxLTotal = FieldToDouble("nTaxLTotal");
           m_sIAFName = FieldToString("sIAFName");
           m_sIAFUEN = FieldToString("sIAFUEN");
           m_dtIAFDate = FieldToDateTime("dtIAFDate");
           m_sIAFInvoice = FieldToString("sIAFInvoice");
           m_sIAFPermit = FieldToString("sIAFPermit");
           m_sIAFDescription = FieldToString("sIAFDescription");
           m_sIAFSourceDocID = FieldToString("sIAFSourceDocID");
           m_sF5Date = FieldToString("sF5Date");
           m_sJobCode = FieldToString("sJobCode");
           m_sCostCode = FieldToString("sCostCode");
           m_sEmployeeCode = FieldToString("sEmployeeCode");
           m_sGLRemark = FieldToString("sGLRemark");
           m_sGLRef_1 = FieldToString("sGLRef_1");
           m_sGLRef_2 = FieldToString("sGLRef_2");
           m_sGLRef_3 = FieldToString("sGLRef_3");
           m_sGLRef_4 = FieldToString("sGLRef_4");
           m_sGLRef_5 = FieldToString("sGLRef_5");
           m_sGLRef_6 = FieldToString("sGLRef_6");
           m_sGLRef_7 = FieldToString("sGLRef_7");
           m_sGLRef_8 = FieldToString("sGLRef_8");
           m_sGLRef_9 = FieldToString("sGLRef_9");
           m_sGLRef_10 = FieldToString("sGLRef_10");
           m_sGLYERef = FieldToString("sGLYERef");
           m_sInsert_id = FieldToString("sInsert_id");
           m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
           m_sLastUpdate_id = FieldToString("sLastUpdate_id");
           m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
           // The stored concurrency value replaces the in-memory one, so the next UpdateSQL writes
           // that value plus one.
           m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes a single GL element, with iGL_id as an attribute and every other column as a
        /// child element in table order. LoadFromXML reads back exactly these names, so the two
        /// methods must change together.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("GL");
xmlw.WriteAttributeString("iGL_id", m_iGL_id.ToString());
xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
xmlw.WriteElementString("iGLGroup", m_iGLGroup.ToString());
xmlw.WriteElementString("iGLVersion", m_iGLVersion.ToString());
// A null string, such as a date or audit field that was never set, is written as an empty element,
// and LoadFromXML then reads it back as "".
xmlw.WriteElementString("dtGLPostDate", m_dtGLPostDate);
xmlw.WriteElementString("dtGLDate", m_dtGLDate);
xmlw.WriteElementString("dtGLDueDate", m_dtGLDueDate);
xmlw.WriteElementString("sChartCode", m_sChartCode);
// bool.ToString gives "True" or "False", which Convert.ToBoolean in LoadFromXML accepts.
xmlw.WriteElementString("isGLDebit", m_isGLDebit.ToString());
xmlw.WriteElementString("isCurrentDocu", m_isCurrentDocu.ToString());
xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
// decimal.ToString and Convert.ToDecimal both use the current culture, so the text round-trips
// only when writing and reading happen under the same culture; for example, "1234.5" written under
// one culture may not parse under a culture that uses a comma separator.
xmlw.WriteElementString("nExchange", m_nExchange.ToString());
xmlw.WriteElementString("nGLTAmt", m_nGLTAmt.ToString());
xmlw.WriteElementString("nGLAAmt", m_nGLAAmt.ToString());
xmlw.WriteElementString("nGLLAmt", m_nGLLAmt.ToString());
xmlw.WriteElementString("sBPCode", m_sBPCode);
xmlw.WriteElementString("sItemCode", m_sItemCode);
xmlw.WriteElementString("sGLName", m_sGLName);
xmlw.WriteElementString("sGLDescription", m_sGLDescription);
xmlw.WriteElementString("sDocuType", m_sDocuType);
xmlw.WriteElementString("sDONum", m_sDONum);
xmlw.WriteElementString("sIVNum", m_sIVNum);
xmlw.WriteElementString("sRONum", m_sRONum);
xmlw.WriteElementString("sSINum", m_sSINum);
xmlw.WriteElementString("sRPNum", m_sRPNum);
xmlw.WriteElementString("sPCNum", m_sPCNum);
xmlw.WriteElementString("sCDNum", m_sCDNum);
xmlw.WriteElementString("sJENum", m_sJENum);
xmlw.WriteElementString("sSANum", m_sSANum);
xmlw.WriteElementString("sDocuNum", m_sDocuNum);
xmlw.WriteElementString("sDocuRef", m_sDocuRef);
xmlw.WriteElementString("nQty", m_nQty.ToString());
xmlw.WriteElementString("sTaxCode", m_sTaxCode);
xmlw.WriteElementString("nTaxTAmt", m_nTaxTAmt.ToString());
xmlw.WriteElementString("nTaxTTotal", m_nTaxTTotal.ToString());
xmlw.WriteElementString("nTaxAAmt", m_nTaxAAmt.ToString());
xmlw.WriteElementString("nTaxATotal", m_nTaxATotal.ToString());
xmlw.WriteElementString("nTaxLAmt", m_nTaxLAmt.ToString());
xmlw.WriteElementString("nTaxLTotal", m_nTaxLTotal.ToString());
xmlw.WriteElementString("sIAFName", m_sIAFName);
xmlw.WriteElementString("sIAFUEN", m_sIAFUEN);
xmlw.WriteElementString("dtIAFDate", m_dtIAFDate);
xmlw.WriteElementString("sIAFInvoice", m_sIAFInvoice);
xmlw.WriteElementString("sIAFPermit", m_sIAFPermit);
xmlw.WriteElementString("sIAFDescription", m_sIAFDescription);
xmlw.WriteElementString("sIAFSourceDocID", m_sIAFSourceDocID);
xmlw.WriteElementString("sF5Date", m_sF5Date);
xmlw.WriteElementString("sJobCode", m_sJobCode);
xmlw.WriteElementString("sCostCode", m_sCostCode);
xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
xmlw.WriteElementString("sGLRemark", m_sGLRemark);
xmlw.WriteElementString("sGLRef_1", m_sGLRef_1);
xmlw.WriteElementString("sGLRef_2", m_sGLRef_2);
xmlw.WriteElementString("sGLRef_3", m_sGLRef_3);
xmlw.WriteElementString("sGLRef_4", m_sGLRef_4);
xmlw.WriteElementString("sGLRef_5", m_sGLRef_5);
xmlw.WriteElementString("sGLRef_6", m_sGLRef_6);
xmlw.WriteElementString("sGLRef_7", m_sGLRef_7);
xmlw.WriteElementString("sGLRef_8", m_sGLRef_8);
xmlw.WriteElementString("sGLRef_9", m_sGLRef_9);
xmlw.WriteElementString("sGLRef_10", m_sGLRef_10);
xmlw.WriteElementString("sGLYERef", m_sGLYERef);
xmlw.WriteElementString("sInsert_id", m_sInsert_id);
xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Expects the element shape written by SaveAsXML. A missing iGL_id attribute or child
        /// element makes the indexer return null and the next member access throws a
        /// NullReferenceException.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
             iGL_id = ConvertToInt32(xmlData.Attributes["iGL_id"].Value);
 // Unlike FillProperties, each value is assigned through its property, so the setters record null
 // state. Blank optional strings become null columns, while an empty date element is still marked
 // not null.
 sCompanyCode = xmlData["sCompanyCode"].InnerText;
 iGLGroup = ConvertToInt32(xmlData["iGLGroup"].InnerText);
 iGLVersion = ConvertToInt32(xmlData["iGLVersion"].InnerText);
 dtGLPostDate = xmlData["dtGLPostDate"].InnerText;
 dtGLDate = xmlData["dtGLDate"].InnerText;
 dtGLDueDate = xmlData["dtGLDueDate"].InnerText;
 sChartCode = xmlData["sChartCode"].InnerText;
 isGLDebit = Convert.ToBoolean(xmlData["isGLDebit"].InnerText);
 isCurrentDocu = Convert.ToBoolean(xmlData["isCurrentDocu"].InnerText);
 sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
 nExchange = Convert.ToDecimal(xmlData["nExchange"].InnerText);
 nGLTAmt = Convert.ToDecimal(xmlData["nGLTAmt"].InnerText);
 nGLAAmt = Convert.ToDecimal(xmlData["nGLAAmt"].InnerText);
 nGLLAmt = Convert.ToDecimal(xmlData["nGLLAmt"].InnerText);
 sBPCode = xmlData["sBPCode"].InnerText;
 sItemCode = xmlData["sItemCode"].InnerText;
 sGLName = xmlData["sGLName"].InnerText;
 sGLDescription = xmlData["sGLDescription"].InnerText;
 sDocuType = xmlData["sDocuType"].InnerText;
 sDONum = xmlData["sDONum"].InnerText;
 sIVNum = xmlData["sIVNum"].InnerText;
 sRONum = xmlData["sRONum"].InnerText;
 sSINum = xmlData["sSINum"].InnerText;
 sRPNum = xmlData["sRPNum"].InnerText;
 sPCNum = xmlData["sPCNum"].InnerText;
 sCDNum = xmlData["sCDNum"].InnerText;
 sJENum = xmlData["sJENum"].InnerText;
 sSANum = xmlData["sSANum"].InnerText;
 sDocuNum = xmlData["sDocuNum"].InnerText;
 sDocuRef = xmlData["sDocuRef"].InnerText;
 nQty = Convert.ToDecimal(xmlData["nQty"].InnerText);
 sTaxCode = xmlData["sTaxCode"].InnerText;
 nTaxTAmt = Convert.ToDecimal(xmlData["nTaxTAmt"].InnerText);
 nTaxTTotal = Convert.ToDecimal(xmlData["nTaxTTotal"].InnerText);
 nTaxAAmt = Convert.ToDecimal(xmlData["nTaxAAmt"].InnerText);
 nTaxATotal = Convert.ToDecimal(xmlData["nTaxATotal"].InnerText);
 nTaxLAmt = Convert.ToDecimal(xmlData["nTaxLAmt"].InnerText);
 nTaxLTotal = Convert.ToDecimal(xmlData["nTaxLTotal"].InnerText);
 sIAFName = xmlData["sIAFName"].InnerText;
 sIAFUEN = xmlData["sIAFUEN"].InnerText;
 dtIAFDate = xmlData["dtIAFDate"].InnerText;
 sIAFInvoice = xmlData["sIAFInvoice"].InnerText;
 sIAFPermit = xmlData["sIAFPermit"].InnerText;
 sIAFDescription = xmlData["sIAFDescription"].InnerText;
 sIAFSourceDocID = xmlData["sIAFSourceDocID"].InnerText;
 sF5Date = xmlData["sF5Date"].InnerText;
 sJobCode = xmlData["sJobCode"].InnerText;
 sCostCode = xmlData["sCostCode"].InnerText;
 sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
 sGLRemark = xmlData["sGLRemark"].InnerText;
 sGLRef_1 = xmlData["sGLRef_1"].InnerText;
 sGLRef_2 = xmlData["sGLRef_2"].InnerText;
 sGLRef_3 = xmlData["sGLRef_3"].InnerText;
 sGLRef_4 = xmlData["sGLRef_4"].InnerText;
 sGLRef_5 = xmlData["sGLRef_5"].InnerText;
 sGLRef_6 = xmlData["sGLRef_6"].InnerText;
 sGLRef_7 = xmlData["sGLRef_7"].InnerText;
 sGLRef_8 = xmlData["sGLRef_8"].InnerText;
 sGLRef_9 = xmlData["sGLRef_9"].InnerText;
 sGLRef_10 = xmlData["sGLRef_10"].InnerText;
 sGLYERef = xmlData["sGLYERef"].InnerText;
 sInsert_id = xmlData["sInsert_id"].InnerText;
 dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
 sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
 dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
 // Parsed with Convert.ToInt16, so a value outside the Int16 range throws an OverflowException.
 iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// The next key is the current maximum plus one: a table whose highest iGL_id is 41 gives
        /// 42. The read and the later insert are separate steps with no lock between them.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            String sqlSelect = "SELECT MAX(iGL_id) FROM jalrabexGL";
            // On an empty table MAX returns NULL, and the result then depends on what the
            // inherited ConvertToInt32 makes of that value before 1 is added.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlSelect, Connection)) + 1;
        }

        /// <summary>
        /// This is the transactional variant used by InsertSQL(SqlTransaction). It must run on the
        /// same transaction as the insert for its lock to cover that insert.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps an update range lock on the scanned key range until the
            // transaction ends. Another transaction running this same query therefore waits until
            // the first commits or rolls back, which keeps two inserters from reading the same
            // maximum.
            String sqlSelect = "SELECT MAX(iGL_id) FROM jalrabexGL WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlSelect, tr)) + 1;
        }

        #endregion HELPER_FUNCTIONS

        #endregion GeneratedFunctions
    }
}
