/*
 * Maps a row of the jalrabexGLSummary table to typed properties and builds the SQL that reads,
 * inserts, updates and deletes such rows, running it through VALNOLIAUtility on the held
 * Connection. Each property setter stores its value and marks the column null or not null through
 * base-class helpers, and the SQL builders read the same properties back through the typed
 * ToSQLCMDValue helpers. The WhereFilter, SelectFilter and OrderByFilter state decides which rows
 * a statement targets, and it persists between calls, so the ByPK methods leave WhereFilter at
 * PrimaryKey for later calls. Reads go through Open and then repeated Read calls, or through
 * LoadByPK for one row; each copies the current DataSet row into the backing fields through
 * FillProperties. SaveAsXML and LoadFromXML carry the same columns to and from an XML element
 * named GLSummary.
 */
using System;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer {

/// <summary>
/// One instance is both a cursor over query results (the base class's m_DataSet and
/// iDataTableIndex) and the record being written, and both uses share the same backing fields and
/// filter properties. A load overwrites values that were set for an update, and a filter set for a
/// query also decides which rows a later UpdateSQL or DeleteSQL touches.
/// </summary>
public class GLSummaryDC : ISCDDC {

    /// <summary>
    /// Controls how SelectSQL builds its text. All gives the generated SELECT, and
    /// VALNOLIASelectCustom returns the VALNOLIASelectCustom string unchanged as the whole
    /// statement. Any other numeric value cast to this enum falls through to the generated SELECT,
    /// the same as All.
    /// </summary>
    public enum SelectFilters    {
        All     = 0	,
        VALNOLIASelectCustom = 255
    }
    /// <summary>
    /// Controls the clause that WhereFilterGet produces; UPDATE and DELETE use this clause as well
    /// as SELECT. PK_jalrabexGLSummary and PrimaryKey produce the same iGL_id clause, None produces
    /// no clause at all, and a value not listed here, such as (WhereFilters)3, produces a clause
    /// that matches no row.
    /// </summary>
    public enum WhereFilters     {
        sCompanyCode    = 1	,
        PK_jalrabexGLSummary	= 2	,
        None	= 0	,
        VALNOLIAWhereCustom	= 255	,
        /// <summary>
        /// PrimaryKey is set by LoadByPK, UpdateByPK and DeleteByPK, and it stays in WhereFilter
        /// after they return.
        /// </summary>
        PrimaryKey = 256
    }
    /// <summary>
    /// Controls the ORDER BY text that SelectSQL appends. Only the generated SELECT uses it, so it
    /// has no effect when SelectFilter is VALNOLIASelectCustom, and UpdateSQL and DeleteSQL never
    /// add it.
    /// </summary>
    public enum OrderByFilters   {
        sCompanyCode    = 1	,
        None	= 0	,
        VALNOLIAOrderByCustom	= 255
    }
    /// <summary>
    /// Starts as true, so InsertSQL(int) replaces m_iGL_id with the key it receives. When it is
    /// false, the id already held in m_iGL_id goes into the INSERT as it is.
    /// </summary>
    private bool m_PKGenerate = true ;
    /// <summary>
    /// Holds the key. InsertSQL(int) may overwrite it, FillProperties replaces it on every load,
    /// and the ByPK methods set it before they build their statement.
    /// </summary>
    private int m_iGL_id ;
    private string m_sCompanyCode = "";
    private int m_iGLGroup ;
    private int m_iGLVersion ;
    /// <summary>
    /// The date columns are held as strings and start as null, because they have no "" initializer
    /// as the string columns do. They reach SQL through DateTimeToSQLCMDValue and come back through
    /// FieldToDateTime.
    /// </summary>
    private string m_dtGLPostDate ;
    private string m_dtGLDate ;
    private string m_dtGLDueDate ;
    private string m_sChartCode = "";
    private bool m_isGLDebit ;
    private bool m_isCurrentDocu ;
    private string m_sCurrencyCode = "";
    private decimal m_nExchange ;
    private decimal m_nGLTAmt ;
    private decimal m_nGLAAmt ;
    private decimal m_nGLLAmt ;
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
    private decimal m_nQty ;
    private string m_sTaxCode = "";
    private decimal m_nTaxTAmt ;
    private decimal m_nTaxTTotal ;
    private decimal m_nTaxAAmt ;
    private decimal m_nTaxATotal ;
    private decimal m_nTaxLAmt ;
    private decimal m_nTaxLTotal ;
    private string m_sIAFName = "";
    private string m_sIAFUEN = "";
    private string m_dtIAFDate ;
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
    private string m_sInsert_id = "";
    private string m_dtInsert_dt ;
    private string m_sLastUpdate_id = "";
    private string m_dtLastUpdate_dt ;
    /// <summary>
    /// Row version counter. InsertSQL(int) sets it to 1, and each UpdateSQL call adds 1 to whatever
    /// value is held at that moment; after a load, that is the value stored in the row.
    /// </summary>
    private short m_iConcurrency_id ;
    /// <summary>
    /// The filter fields start at their enum's zero member: All, None and None. A new instance
    /// therefore selects every row without ordering, and its UpdateSQL and DeleteSQL carry no WHERE
    /// clause until a filter is set.
    /// </summary>
    private SelectFilters m_SelectFilter;
    private WhereFilters m_WhereFilter;
    private OrderByFilters m_OrderByFilter;
    /// <summary>
    /// Registers iGL_id with the base class as the one entry in PKFields; nothing else is set up
    /// here.
    /// </summary>
    public GLSummaryDC() {

 PKFields = new string[] { "iGL_id" };
    }
    /// <summary>
    /// Chains to the parameterless constructor first, so PKFields is set before Connection is
    /// assigned and both constructors leave the same key set.
    /// </summary>
    public GLSummaryDC(SqlConnection cn) : this() {
        Connection = cn;
    }
    /// <summary>
    /// The three filter properties pass values through without any check. Any int cast to the enum
    /// is accepted, and the fall-through branches of SelectSQL, WhereFilterGet and OrderByFilterGet
    /// handle it.
    /// </summary>
    public SelectFilters     SelectFilter {
        get {
        return m_SelectFilter;
        }
        set {
            m_SelectFilter = value;
        }
    }
    public WhereFilters      WhereFilter {
        get {
        return m_WhereFilter;
        }
        set {
            m_WhereFilter = value;
        }
    }
    public OrderByFilters    OrderByFilter {
        get {
        return m_OrderByFilter;
        }
        set {
            m_OrderByFilter = value;
        }
    }
    /// <summary>
    /// This property is for internal use.
    /// When true (the default), inserting assigns a newly generated value to iGL_id.
    /// Set it to false to keep the current iGL_id value on insert.
    /// Normally this property should not be used.
    /// </summary>		
    public bool              PKGenerate {
        get {
        return m_PKGenerate;

        }
        set {
            m_PKGenerate = value;
         }
    }


    /// <summary>
    /// Unlike the column properties, this setter marks nothing as null or not null. The key never
    /// goes through a ToSQLCMDValue helper: InsertSQL and WhereFilterGet join it into the text
    /// directly.
    /// </summary>
    public int iGL_id {
        get {
 return m_iGL_id;
        }
        set {
            m_iGL_id = value;
         }
    }
    /// <summary>
    /// Only this property returns the table name. SelectSQL, InsertSQL, UpdateSQL, DeleteSQL and
    /// both GetNewPrimaryKey methods each spell the name out in their own text, so changing this
    /// value alone does not change which table they use.
    /// </summary>
    public string            TableName {
        get {
    return "jalrabexGLSummary";
        }
    }

    /// <summary>
    /// Required columns such as this one are marked not null on every set, even when the value is
    /// null or "". The stored value is then handed unchanged to StringToSQLCMDValue when SQL is
    /// built.
    /// </summary>
    public string          sCompanyCode {
        get {
            return  m_sCompanyCode;
        }
        set {
            m_sCompanyCode = value;
                    FieldToNotNull("sCompanyCode");
        }
    }

    /// <summary>
    /// An int cannot hold null, so this setter only ever marks the column not null. If the property
    /// is never assigned, the field keeps its default of 0.
    /// </summary>
    public int               iGLGroup {
        get {
            return  m_iGLGroup;
        }
        set {
            m_iGLGroup = value;
                    FieldToNotNull("iGLGroup");
        }
    }

    public int               iGLVersion {
        get {
            return  m_iGLVersion;
        }
        set {
            m_iGLVersion = value;
                    FieldToNotNull("iGLVersion");
        }
    }

    /// <summary>
    /// The date text is stored as given and marked not null; it is not parsed here. The text is
    /// first interpreted when DateTimeToSQLCMDValue builds SQL from it.
    /// </summary>
    public string            dtGLPostDate {
        get {
            return  m_dtGLPostDate;
        }
        set {
            m_dtGLPostDate = value;
                    FieldToNotNull("dtGLPostDate");
        }
    }

    public string            dtGLDate {
        get {
            return  m_dtGLDate;
        }
        set {
            m_dtGLDate = value;
                    FieldToNotNull("dtGLDate");
        }
    }

    public string            dtGLDueDate {
        get {
            return  m_dtGLDueDate;
        }
        set {
            m_dtGLDueDate = value;
                    FieldToNotNull("dtGLDueDate");
        }
    }

    public string          sChartCode {
        get {
            return  m_sChartCode;
        }
        set {
            m_sChartCode = value;
                    FieldToNotNull("sChartCode");
        }
    }

    /// <summary>
    /// Stored as a bool and written through BoolToSQLCMDValue. SaveAsXML writes it as True or
    /// False, and Convert.ToBoolean in LoadFromXML reads those words back.
    /// </summary>
    public bool              isGLDebit {
        get {
            return  m_isGLDebit;
        }
        set {
            m_isGLDebit = value;
                    FieldToNotNull("isGLDebit");
        }
    }

    public bool              isCurrentDocu {
        get {
            return  m_isCurrentDocu;
        }
        set {
            m_isCurrentDocu = value;
                    FieldToNotNull("isCurrentDocu");
        }
    }

    public string          sCurrencyCode {
        get {
            return  m_sCurrencyCode;
        }
        set {
            m_sCurrencyCode = value;
                    FieldToNotNull("sCurrencyCode");
        }
    }

    /// <summary>
    /// SaveAsXML writes decimals with ToString(), and LoadFromXML reads them with
    /// Convert.ToDecimal; both use the current culture. For example, 1.5 written under a culture
    /// whose decimal separator is a comma becomes "1,5", so the file must be read back under a
    /// culture that uses the same separator.
    /// </summary>
    public decimal           nExchange {
        get {
            return  m_nExchange;
        }
        set {
            m_nExchange = value;
                    FieldToNotNull("nExchange");
        }
    }

    public decimal           nGLTAmt {
        get {
            return  m_nGLTAmt;
        }
        set {
            m_nGLTAmt = value;
                    FieldToNotNull("nGLTAmt");
        }
    }

    public decimal           nGLAAmt {
        get {
            return  m_nGLAAmt;
        }
        set {
            m_nGLAAmt = value;
                    FieldToNotNull("nGLAAmt");
        }
    }

    public decimal           nGLLAmt {
        get {
            return  m_nGLLAmt;
        }
        set {
            m_nGLLAmt = value;
                    FieldToNotNull("nGLLAmt");
        }
    }

    /// <summary>
    /// Optional columns mark themselves null when the value is null, empty or only whitespace. For
    /// example, "  " trims to "" and counts as null, while " A " is marked not null and stored
    /// untrimmed. The null test comes first, so Trim is never called on null.
    /// </summary>
    public string           sBPCode {
        get {
            return  m_sBPCode;
        }
        set {
            m_sBPCode = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sBPCode");
            else        FieldToNotNull("sBPCode");
        }
    }

    public string           sItemCode {
        get {
            return  m_sItemCode;
        }
        set {
            m_sItemCode = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sItemCode");
            else        FieldToNotNull("sItemCode");
        }
    }

    public string           sGLName {
        get {
            return  m_sGLName;
        }
        set {
            m_sGLName = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLName");
            else        FieldToNotNull("sGLName");
        }
    }

    public string           sGLDescription {
        get {
            return  m_sGLDescription;
        }
        set {
            m_sGLDescription = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLDescription");
            else        FieldToNotNull("sGLDescription");
        }
    }

    /// <summary>
    /// Unlike the document-number columns around it, sDocuType is required: it is marked not null
    /// even when set to "".
    /// </summary>
    public string          sDocuType {
        get {
            return  m_sDocuType;
        }
        set {
            m_sDocuType = value;
                    FieldToNotNull("sDocuType");
        }
    }

    public string           sDONum {
        get {
            return  m_sDONum;
        }
        set {
            m_sDONum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sDONum");
            else        FieldToNotNull("sDONum");
        }
    }

    public string           sIVNum {
        get {
            return  m_sIVNum;
        }
        set {
            m_sIVNum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sIVNum");
            else        FieldToNotNull("sIVNum");
        }
    }

    public string           sRONum {
        get {
            return  m_sRONum;
        }
        set {
            m_sRONum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sRONum");
            else        FieldToNotNull("sRONum");
        }
    }

    public string           sSINum {
        get {
            return  m_sSINum;
        }
        set {
            m_sSINum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sSINum");
            else        FieldToNotNull("sSINum");
        }
    }

    public string           sRPNum {
        get {
            return  m_sRPNum;
        }
        set {
            m_sRPNum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sRPNum");
            else        FieldToNotNull("sRPNum");
        }
    }

    public string           sPCNum {
        get {
            return  m_sPCNum;
        }
        set {
            m_sPCNum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sPCNum");
            else        FieldToNotNull("sPCNum");
        }
    }

    public string           sCDNum {
        get {
            return  m_sCDNum;
        }
        set {
            m_sCDNum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sCDNum");
            else        FieldToNotNull("sCDNum");
        }
    }

    public string           sJENum {
        get {
            return  m_sJENum;
        }
        set {
            m_sJENum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sJENum");
            else        FieldToNotNull("sJENum");
        }
    }

    public string           sSANum {
        get {
            return  m_sSANum;
        }
        set {
            m_sSANum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sSANum");
            else        FieldToNotNull("sSANum");
        }
    }

    public string           sDocuNum {
        get {
            return  m_sDocuNum;
        }
        set {
            m_sDocuNum = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sDocuNum");
            else        FieldToNotNull("sDocuNum");
        }
    }

    public string           sDocuRef {
        get {
            return  m_sDocuRef;
        }
        set {
            m_sDocuRef = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sDocuRef");
            else        FieldToNotNull("sDocuRef");
        }
    }

    /// <summary>
    /// The decimal columns have no null path, so a quantity of 0 is marked not null like any other
    /// amount.
    /// </summary>
    public decimal           nQty {
        get {
            return  m_nQty;
        }
        set {
            m_nQty = value;
                    FieldToNotNull("nQty");
        }
    }

    public string           sTaxCode {
        get {
            return  m_sTaxCode;
        }
        set {
            m_sTaxCode = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sTaxCode");
            else        FieldToNotNull("sTaxCode");
        }
    }

    public decimal           nTaxTAmt {
        get {
            return  m_nTaxTAmt;
        }
        set {
            m_nTaxTAmt = value;
                    FieldToNotNull("nTaxTAmt");
        }
    }

    public decimal           nTaxTTotal {
        get {
            return  m_nTaxTTotal;
        }
        set {
            m_nTaxTTotal = value;
                    FieldToNotNull("nTaxTTotal");
        }
    }

    public decimal           nTaxAAmt {
        get {
            return  m_nTaxAAmt;
        }
        set {
            m_nTaxAAmt = value;
                    FieldToNotNull("nTaxAAmt");
        }
    }

    public decimal           nTaxATotal {
        get {
            return  m_nTaxATotal;
        }
        set {
            m_nTaxATotal = value;
                    FieldToNotNull("nTaxATotal");
        }
    }

    public decimal           nTaxLAmt {
        get {
            return  m_nTaxLAmt;
        }
        set {
            m_nTaxLAmt = value;
                    FieldToNotNull("nTaxLAmt");
        }
    }

    public decimal           nTaxLTotal {
        get {
            return  m_nTaxLTotal;
        }
        set {
            m_nTaxLTotal = value;
                    FieldToNotNull("nTaxLTotal");
        }
    }

    public string           sIAFName {
        get {
            return  m_sIAFName;
        }
        set {
            m_sIAFName = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sIAFName");
            else        FieldToNotNull("sIAFName");
        }
    }

    public string           sIAFUEN {
        get {
            return  m_sIAFUEN;
        }
        set {
            m_sIAFUEN = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sIAFUEN");
            else        FieldToNotNull("sIAFUEN");
        }
    }

    /// <summary>
    /// The only IAF column that is marked not null on every set; the IAF string columns around it
    /// follow the rule that blank means null.
    /// </summary>
    public string            dtIAFDate {
        get {
            return  m_dtIAFDate;
        }
        set {
            m_dtIAFDate = value;
                    FieldToNotNull("dtIAFDate");
        }
    }

    public string           sIAFInvoice {
        get {
            return  m_sIAFInvoice;
        }
        set {
            m_sIAFInvoice = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sIAFInvoice");
            else        FieldToNotNull("sIAFInvoice");
        }
    }

    public string           sIAFPermit {
        get {
            return  m_sIAFPermit;
        }
        set {
            m_sIAFPermit = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sIAFPermit");
            else        FieldToNotNull("sIAFPermit");
        }
    }

    public string           sIAFDescription {
        get {
            return  m_sIAFDescription;
        }
        set {
            m_sIAFDescription = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sIAFDescription");
            else        FieldToNotNull("sIAFDescription");
        }
    }

    public string           sIAFSourceDocID {
        get {
            return  m_sIAFSourceDocID;
        }
        set {
            m_sIAFSourceDocID = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sIAFSourceDocID");
            else        FieldToNotNull("sIAFSourceDocID");
        }
    }

    /// <summary>
    /// Unlike the columns with the dt prefix, this column is handled as an optional string. It goes
    /// through StringToSQLCMDValue and FieldToString and follows the rule that whitespace means
    /// null.
    /// </summary>
    public string           sF5Date {
        get {
            return  m_sF5Date;
        }
        set {
            m_sF5Date = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sF5Date");
            else        FieldToNotNull("sF5Date");
        }
    }

    public string           sJobCode {
        get {
            return  m_sJobCode;
        }
        set {
            m_sJobCode = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sJobCode");
            else        FieldToNotNull("sJobCode");
        }
    }

    public string           sCostCode {
        get {
            return  m_sCostCode;
        }
        set {
            m_sCostCode = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sCostCode");
            else        FieldToNotNull("sCostCode");
        }
    }

    public string           sEmployeeCode {
        get {
            return  m_sEmployeeCode;
        }
        set {
            m_sEmployeeCode = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sEmployeeCode");
            else        FieldToNotNull("sEmployeeCode");
        }
    }

    public string           sGLRemark {
        get {
            return  m_sGLRemark;
        }
        set {
            m_sGLRemark = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRemark");
            else        FieldToNotNull("sGLRemark");
        }
    }

    public string           sGLRef_1 {
        get {
            return  m_sGLRef_1;
        }
        set {
            m_sGLRef_1 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_1");
            else        FieldToNotNull("sGLRef_1");
        }
    }

    public string           sGLRef_2 {
        get {
            return  m_sGLRef_2;
        }
        set {
            m_sGLRef_2 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_2");
            else        FieldToNotNull("sGLRef_2");
        }
    }

    public string           sGLRef_3 {
        get {
            return  m_sGLRef_3;
        }
        set {
            m_sGLRef_3 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_3");
            else        FieldToNotNull("sGLRef_3");
        }
    }

    public string           sGLRef_4 {
        get {
            return  m_sGLRef_4;
        }
        set {
            m_sGLRef_4 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_4");
            else        FieldToNotNull("sGLRef_4");
        }
    }

    public string           sGLRef_5 {
        get {
            return  m_sGLRef_5;
        }
        set {
            m_sGLRef_5 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_5");
            else        FieldToNotNull("sGLRef_5");
        }
    }

    public string           sGLRef_6 {
        get {
            return  m_sGLRef_6;
        }
        set {
            m_sGLRef_6 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_6");
            else        FieldToNotNull("sGLRef_6");
        }
    }

    public string           sGLRef_7 {
        get {
            return  m_sGLRef_7;
        }
        set {
            m_sGLRef_7 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_7");
            else        FieldToNotNull("sGLRef_7");
        }
    }

    public string           sGLRef_8 {
        get {
            return  m_sGLRef_8;
        }
        set {
            m_sGLRef_8 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_8");
            else        FieldToNotNull("sGLRef_8");
        }
    }

    public string           sGLRef_9 {
        get {
            return  m_sGLRef_9;
        }
        set {
            m_sGLRef_9 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_9");
            else        FieldToNotNull("sGLRef_9");
        }
    }

    public string           sGLRef_10 {
        get {
            return  m_sGLRef_10;
        }
        set {
            m_sGLRef_10 = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLRef_10");
            else        FieldToNotNull("sGLRef_10");
        }
    }

    public string           sGLYERef {
        get {
            return  m_sGLYERef;
        }
        set {
            m_sGLYERef = value;
            if (value == null || value.Trim()=="")
                    FieldToNull("sGLYERef");
            else        FieldToNotNull("sGLYERef");
        }
    }

    /// <summary>
    /// The four audit columns are required, and only the caller sets them. Neither InsertSQL nor
    /// UpdateSQL fills them in, so they go to SQL exactly as last assigned or loaded.
    /// </summary>
    public string          sInsert_id {
        get {
            return  m_sInsert_id;
        }
        set {
            m_sInsert_id = value;
                    FieldToNotNull("sInsert_id");
        }
    }

    public string            dtInsert_dt {
        get {
            return  m_dtInsert_dt;
        }
        set {
            m_dtInsert_dt = value;
                    FieldToNotNull("dtInsert_dt");
        }
    }

    public string          sLastUpdate_id {
        get {
            return  m_sLastUpdate_id;
        }
        set {
            m_sLastUpdate_id = value;
                    FieldToNotNull("sLastUpdate_id");
        }
    }

    public string            dtLastUpdate_dt {
        get {
            return  m_dtLastUpdate_dt;
        }
        set {
            m_dtLastUpdate_dt = value;
                    FieldToNotNull("dtLastUpdate_dt");
        }
    }

    /// <summary>
    /// InsertSQL and UpdateSQL both set this property themselves, so building either statement
    /// marks this column not null as a side effect.
    /// </summary>
    public short             iConcurrency_id {
        get {
            return  m_iConcurrency_id;
        }
        set {
            m_iConcurrency_id = value;
                    FieldToNotNull("iConcurrency_id");
        }
    }

    /// <summary>
    /// Loads one row by key. It switches WhereFilter to PrimaryKey and stores iPK so that
    /// WhereFilterGet produces WHERE iGL_id = iPK. It then fills m_DataSet and m_TotalRows and
    /// copies the row into the fields. WhereFilter is still PrimaryKey after the call, so a later
    /// UpdateSQL or DeleteSQL targets this same row unless the filter is changed.
    /// </summary>
    public virtual void LoadByPK(int iPK) {
        WhereFilter = WhereFilters.PrimaryKey;
        iGL_id = iPK;
        // Because this goes through SelectSQL, a SelectFilter of VALNOLIASelectCustom runs the
        // custom text instead of the key query.
        m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
        m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        // Exactly one match points the cursor at row 0. No match, or more than one, sets the
        // cursor to -1, and FillProperties is still called with that index.
        if (m_TotalRows == 1)
            iDataTableIndex = 0;
        else
            iDataTableIndex = -1;
        FillProperties();
    }
    /// <summary>
    /// The whole insert is handed to InsertInOwnTransaction; no key or concurrency value is set in
    /// this method.
    /// </summary>
    public        virtual void Insert() {
        InsertInOwnTransaction();
    }
    /// <summary>
    /// Writes all of the current properties to the row whose key is iPK, and replaces the object's
    /// iGL_id with iPK. UpdateSQL adds 1 to iConcurrency_id while it builds the text, before
    /// ExecuteNonQuery runs. If the statement then throws, the counter held in memory has already
    /// moved on.
    /// </summary>
    public virtual void UpdateByPK(int iPK) {
        WhereFilter = WhereFilters.PrimaryKey;
        iGL_id = iPK;
        VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
    }
    /// <summary>
    /// Sets the key and the PrimaryKey filter so that DeleteSQL produces WHERE iGL_id = iPK; the
    /// other properties are not touched.
    /// </summary>
    public virtual void DeleteByPK(int iPK) {
        WhereFilter = WhereFilters.PrimaryKey;
        iGL_id = iPK;
        VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
    }
    /// <summary>
    /// Deletes whatever rows the current WhereFilter selects. If WhereFilter is still at its
    /// default of None, the statement has no WHERE clause and removes every row of the table.
    /// </summary>
    public        virtual void Delete(Boolean isZeroRowsOK) {
        VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
    }
    /// <summary>
    /// Runs the current SELECT and moves the cursor back to the first row, so Read starts from the
    /// top. isUseBuffer chooses getDataSetBuffer over getDataSet. Open has to come before the first
    /// Read, because Read uses m_DataSet.
    /// </summary>
    public void Open(bool isUseBuffer) {
        iDataTableIndex = 0;
        if (isUseBuffer)
            m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
        else
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
        // Stores the count for RowCount; Read checks the table's own row count each time instead.
        m_TotalRows = m_DataSet.Tables[0].Rows.Count;
    }
    /// <summary>
    /// Copies the row at the cursor into the fields and moves the cursor on, returning false once
    /// the cursor is past the last row. With 3 rows, the first three calls see indices 0, 1 and 2
    /// and return true, and the fourth sees 3 &gt; 2 and returns false. With 0 rows, the first call
    /// sees 0 &gt; -1 and returns false without touching the fields.
    /// </summary>
    public bool Read() {
        if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            return false;
        FillProperties();
        // The cursor moves only after the fields are filled, so the fields hold the row just
        // returned while iDataTableIndex already points at the next one.
        iDataTableIndex = iDataTableIndex + 1;
        return true;
    }
	/// <summary>
	/// Useful for creating your own dataviews based on any filter conditions.
	/// </summary>
    public System.Data.DataSet GetDataSet() {
        // Replaces m_DataSet with a new result but leaves iDataTableIndex and m_TotalRows as they
        // were. RowCount keeps reporting the earlier count, and Read continues from the old cursor
        // position over the new table.
        m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
        return m_DataSet;
    }

    /// <summary>
    /// With VALNOLIASelectCustom, the custom text becomes the whole statement and WhereFilter and
    /// OrderByFilter are ignored. Otherwise the statement is SELECT * followed by WhereFilterGet
    /// and OrderByFilterGet. For example, WhereFilter sCompanyCode with OrderByFilter None gives
    /// SELECT * FROM jalrabexGLSummary with a WHERE sCompanyCode clause and no ORDER BY.
    /// </summary>
    public override string SelectSQL() {
        switch (m_SelectFilter) {
            case SelectFilters.VALNOLIASelectCustom:
                return VALNOLIASelectCustom;
            case SelectFilters.All:
                break;
        }
        return "SELECT * FROM jalrabexGLSummary "	 + WhereFilterGet () + OrderByFilterGet(); 
    }
    /// <summary>
    /// Takes the key from MAX(iGL_id) + 1, read on Connection with no transaction.
    /// </summary>
    public override string InsertSQL() {
        return InsertSQL(this.GetNewPrimaryKey());
    }
    /// <summary>
    /// The transaction variant takes its key from the locked read in GetNewPrimaryKey(tr), on the
    /// same transaction tr.
    /// </summary>
    public override string InsertSQL(SqlTransaction tr) {
        return InsertSQL(this.GetNewPrimaryKey(tr));
    }	
    /// <summary>
    /// Builds the INSERT text and changes the object as it does so: it sets iConcurrency_id to 1
    /// and, when PKGenerate is true, stores iNextID as the key. Afterwards the properties match the
    /// row the statement would create. For example, with PKGenerate true and iNextID 42, the VALUES
    /// list starts with 42, and its last item comes from the value 1 now held in iConcurrency_id.
    /// </summary>
    public override string InsertSQL(int iNextID) {
        iConcurrency_id = 1;
        if (m_PKGenerate)
            m_iGL_id = iNextID;    
        // The column list and the value list below must stay in the same order. A column added to
        // one list and not the other moves every later value into the wrong column. Only the key
        // is joined in as a plain int; every other value goes through a helper.
        string sSQL = "INSERT INTO jalrabexGLSummary (iGL_id" 
            +  ", sCompanyCode"
            +  ", iGLGroup"
            +  ", iGLVersion"
            +  ", dtGLPostDate"
            +  ", dtGLDate"
            +  ", dtGLDueDate"
            +  ", sChartCode"
            +  ", isGLDebit"
            +  ", isCurrentDocu"
            +  ", sCurrencyCode"
            +  ", nExchange"
            +  ", nGLTAmt"
            +  ", nGLAAmt"
            +  ", nGLLAmt"
            +  ", sBPCode"
            +  ", sItemCode"
            +  ", sGLName"
            +  ", sGLDescription"
            +  ", sDocuType"
            +  ", sDONum"
            +  ", sIVNum"
            +  ", sRONum"
            +  ", sSINum"
            +  ", sRPNum"
            +  ", sPCNum"
            +  ", sCDNum"
            +  ", sJENum"
            +  ", sSANum"
            +  ", sDocuNum"
            +  ", sDocuRef"
            +  ", nQty"
            +  ", sTaxCode"
            +  ", nTaxTAmt"
            +  ", nTaxTTotal"
            +  ", nTaxAAmt"
            +  ", nTaxATotal"
            +  ", nTaxLAmt"
            +  ", nTaxLTotal"
            +  ", sIAFName"
            +  ", sIAFUEN"
            +  ", dtIAFDate"
            +  ", sIAFInvoice"
            +  ", sIAFPermit"
            +  ", sIAFDescription"
            +  ", sIAFSourceDocID"
            +  ", sF5Date"
            +  ", sJobCode"
            +  ", sCostCode"
            +  ", sEmployeeCode"
            +  ", sGLRemark"
            +  ", sGLRef_1"
            +  ", sGLRef_2"
            +  ", sGLRef_3"
            +  ", sGLRef_4"
            +  ", sGLRef_5"
            +  ", sGLRef_6"
            +  ", sGLRef_7"
            +  ", sGLRef_8"
            +  ", sGLRef_9"
            +  ", sGLRef_10"
            +  ", sGLYERef"
            +  ", sInsert_id"
            +  ", dtInsert_dt"
            +  ", sLastUpdate_id"
            +  ", dtLastUpdate_dt"
            +  ", iConcurrency_id"
            +  ") VALUES (" + this.m_iGL_id ;    
        // Each helper receives the column name along with the value; it is the same name the
        // matching setter passes to FieldToNull or FieldToNotNull.
        sSQL = sSQL + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
        sSQL = sSQL + ", " + Int32ToSQLCMDValue("iGLGroup", iGLGroup);
        sSQL = sSQL + ", " + Int32ToSQLCMDValue("iGLVersion", iGLVersion);
        sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate);
        sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate);
        sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtGLDueDate", dtGLDueDate);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sChartCode", sChartCode);
        sSQL = sSQL + ", " + BoolToSQLCMDValue("isGLDebit", isGLDebit);
        sSQL = sSQL + ", " + BoolToSQLCMDValue("isCurrentDocu", isCurrentDocu);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nExchange", nExchange);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nGLTAmt", nGLTAmt);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nGLAAmt", nGLAAmt);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nGLLAmt", nGLLAmt);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sBPCode", sBPCode);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sItemCode", sItemCode);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLName", sGLName);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLDescription", sGLDescription);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuType", sDocuType);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sDONum", sDONum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sIVNum", sIVNum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sRONum", sRONum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sSINum", sSINum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sRPNum", sRPNum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sPCNum", sPCNum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sCDNum", sCDNum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sJENum", sJENum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sSANum", sSANum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuNum", sDocuNum);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef", sDocuRef);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nQty", nQty);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nTaxTTotal", nTaxTTotal);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nTaxATotal", nTaxATotal);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt);
        sSQL = sSQL + ", " + DoubleToSQLCMDValue("nTaxLTotal", nTaxLTotal);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sIAFName", sIAFName);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sIAFUEN", sIAFUEN);
        sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtIAFDate", dtIAFDate);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sIAFInvoice", sIAFInvoice);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sIAFPermit", sIAFPermit);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sIAFDescription", sIAFDescription);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sIAFSourceDocID", sIAFSourceDocID);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sF5Date", sF5Date);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sJobCode", sJobCode);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sCostCode", sCostCode);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRemark", sGLRemark);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_1", sGLRef_1);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_2", sGLRef_2);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_3", sGLRef_3);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_4", sGLRef_4);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_5", sGLRef_5);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_6", sGLRef_6);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_7", sGLRef_7);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_8", sGLRef_8);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_9", sGLRef_9);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLRef_10", sGLRef_10);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sGLYERef", sGLYERef);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
        sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
        sSQL = sSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
        sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
        // This value is the 1 set at the top of this method, not whatever iConcurrency_id held
        // before.
        sSQL = sSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);    
        sSQL = sSQL + ")";
        return sSQL;
    }
    /// <summary>
    /// Builds an UPDATE that sets each non-key column from the current properties and targets the
    /// rows chosen by WhereFilterGet. iGL_id is not in the SET list, so changing it only changes
    /// which row a key filter selects. Each call adds 1 to iConcurrency_id, so building the text
    /// twice without running it raises the counter by 2.
    /// </summary>
    public override string UpdateSQL() {
        // The cast to short wraps in the default unchecked context, so a held value of 32767
        // becomes -32768.
        iConcurrency_id = (short) (iConcurrency_id + 1);
        string  sSQL = "UPDATE jalrabexGLSummary SET ";
        sSQL = sSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
        sSQL = sSQL + "iGLGroup = " + Int32ToSQLCMDValue("iGLGroup", iGLGroup) + ", ";
        sSQL = sSQL + "iGLVersion = " + Int32ToSQLCMDValue("iGLVersion", iGLVersion) + ", ";
        sSQL = sSQL + "dtGLPostDate = " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate) + ", ";
        sSQL = sSQL + "dtGLDate = " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate) + ", ";
        sSQL = sSQL + "dtGLDueDate = " + DateTimeToSQLCMDValue("dtGLDueDate", dtGLDueDate) + ", ";
        sSQL = sSQL + "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
        sSQL = sSQL + "isGLDebit = " + BoolToSQLCMDValue("isGLDebit", isGLDebit) + ", ";
        sSQL = sSQL + "isCurrentDocu = " + BoolToSQLCMDValue("isCurrentDocu", isCurrentDocu) + ", ";
        sSQL = sSQL + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
        sSQL = sSQL + "nExchange = " + DoubleToSQLCMDValue("nExchange", nExchange) + ", ";
        sSQL = sSQL + "nGLTAmt = " + DoubleToSQLCMDValue("nGLTAmt", nGLTAmt) + ", ";
        sSQL = sSQL + "nGLAAmt = " + DoubleToSQLCMDValue("nGLAAmt", nGLAAmt) + ", ";
        sSQL = sSQL + "nGLLAmt = " + DoubleToSQLCMDValue("nGLLAmt", nGLLAmt) + ", ";
        sSQL = sSQL + "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
        sSQL = sSQL + "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
        sSQL = sSQL + "sGLName = " + StringToSQLCMDValue("sGLName", sGLName) + ", ";
        sSQL = sSQL + "sGLDescription = " + StringToSQLCMDValue("sGLDescription", sGLDescription) + ", ";
        sSQL = sSQL + "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
        sSQL = sSQL + "sDONum = " + StringToSQLCMDValue("sDONum", sDONum) + ", ";
        sSQL = sSQL + "sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) + ", ";
        sSQL = sSQL + "sRONum = " + StringToSQLCMDValue("sRONum", sRONum) + ", ";
        sSQL = sSQL + "sSINum = " + StringToSQLCMDValue("sSINum", sSINum) + ", ";
        sSQL = sSQL + "sRPNum = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
        sSQL = sSQL + "sPCNum = " + StringToSQLCMDValue("sPCNum", sPCNum) + ", ";
        sSQL = sSQL + "sCDNum = " + StringToSQLCMDValue("sCDNum", sCDNum) + ", ";
        sSQL = sSQL + "sJENum = " + StringToSQLCMDValue("sJENum", sJENum) + ", ";
        sSQL = sSQL + "sSANum = " + StringToSQLCMDValue("sSANum", sSANum) + ", ";
        sSQL = sSQL + "sDocuNum = " + StringToSQLCMDValue("sDocuNum", sDocuNum) + ", ";
        sSQL = sSQL + "sDocuRef = " + StringToSQLCMDValue("sDocuRef", sDocuRef) + ", ";
        sSQL = sSQL + "nQty = " + DoubleToSQLCMDValue("nQty", nQty) + ", ";
        sSQL = sSQL + "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
        sSQL = sSQL + "nTaxTAmt = " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt) + ", ";
        sSQL = sSQL + "nTaxTTotal = " + DoubleToSQLCMDValue("nTaxTTotal", nTaxTTotal) + ", ";
        sSQL = sSQL + "nTaxAAmt = " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt) + ", ";
        sSQL = sSQL + "nTaxATotal = " + DoubleToSQLCMDValue("nTaxATotal", nTaxATotal) + ", ";
        sSQL = sSQL + "nTaxLAmt = " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt) + ", ";
        sSQL = sSQL + "nTaxLTotal = " + DoubleToSQLCMDValue("nTaxLTotal", nTaxLTotal) + ", ";
        sSQL = sSQL + "sIAFName = " + StringToSQLCMDValue("sIAFName", sIAFName) + ", ";
        sSQL = sSQL + "sIAFUEN = " + StringToSQLCMDValue("sIAFUEN", sIAFUEN) + ", ";
        sSQL = sSQL + "dtIAFDate = " + DateTimeToSQLCMDValue("dtIAFDate", dtIAFDate) + ", ";
        sSQL = sSQL + "sIAFInvoice = " + StringToSQLCMDValue("sIAFInvoice", sIAFInvoice) + ", ";
        sSQL = sSQL + "sIAFPermit = " + StringToSQLCMDValue("sIAFPermit", sIAFPermit) + ", ";
        sSQL = sSQL + "sIAFDescription = " + StringToSQLCMDValue("sIAFDescription", sIAFDescription) + ", ";
        sSQL = sSQL + "sIAFSourceDocID = " + StringToSQLCMDValue("sIAFSourceDocID", sIAFSourceDocID) + ", ";
        sSQL = sSQL + "sF5Date = " + StringToSQLCMDValue("sF5Date", sF5Date) + ", ";
        sSQL = sSQL + "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
        sSQL = sSQL + "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
        sSQL = sSQL + "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
        sSQL = sSQL + "sGLRemark = " + StringToSQLCMDValue("sGLRemark", sGLRemark) + ", ";
        sSQL = sSQL + "sGLRef_1 = " + StringToSQLCMDValue("sGLRef_1", sGLRef_1) + ", ";
        sSQL = sSQL + "sGLRef_2 = " + StringToSQLCMDValue("sGLRef_2", sGLRef_2) + ", ";
        sSQL = sSQL + "sGLRef_3 = " + StringToSQLCMDValue("sGLRef_3", sGLRef_3) + ", ";
        sSQL = sSQL + "sGLRef_4 = " + StringToSQLCMDValue("sGLRef_4", sGLRef_4) + ", ";
        sSQL = sSQL + "sGLRef_5 = " + StringToSQLCMDValue("sGLRef_5", sGLRef_5) + ", ";
        sSQL = sSQL + "sGLRef_6 = " + StringToSQLCMDValue("sGLRef_6", sGLRef_6) + ", ";
        sSQL = sSQL + "sGLRef_7 = " + StringToSQLCMDValue("sGLRef_7", sGLRef_7) + ", ";
        sSQL = sSQL + "sGLRef_8 = " + StringToSQLCMDValue("sGLRef_8", sGLRef_8) + ", ";
        sSQL = sSQL + "sGLRef_9 = " + StringToSQLCMDValue("sGLRef_9", sGLRef_9) + ", ";
        sSQL = sSQL + "sGLRef_10 = " + StringToSQLCMDValue("sGLRef_10", sGLRef_10) + ", ";
        sSQL = sSQL + "sGLYERef = " + StringToSQLCMDValue("sGLYERef", sGLYERef) + ", ";
        sSQL = sSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
        sSQL = sSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
        sSQL = sSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
        sSQL = sSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
        sSQL = sSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
        // Every SET line ends with ", ", and dropping the last two characters removes the
        // separator after iConcurrency_id before the WHERE text is appended. If WhereFilter is
        // None, nothing is appended and the UPDATE applies to every row of the table.
        sSQL = sSQL.Substring(0,sSQL.Length-2) +  WhereFilterGet();
        return sSQL;
    }
    /// <summary>
    /// Only the WHERE text changes from call to call. None gives an unconditional DELETE of every
    /// row, and a filter value that is not listed gives WHERE 0 = 1, which removes nothing.
    /// </summary>
    public override string DeleteSQL() {
        string  sSQL = "DELETE FROM jalrabexGLSummary ";
        sSQL = sSQL +  WhereFilterGet();
        return sSQL;
    }
    /// <summary>
    /// Reads iGL_id and sCompanyCode from the current properties at the moment of the call, so they
    /// must be set before a statement is built. Each clause starts with a space so it can follow
    /// the table name directly. The custom branch adds only that space in front of
    /// VALNOLIAWhereCustom, so that text must supply its own WHERE keyword.
    /// </summary>
    public String WhereFilterGet() {
        switch (m_WhereFilter) { 
            case   WhereFilters.sCompanyCode :
                        // The company code passes through ConvertStringForSQL and is wrapped in
                        // single quotes, while the two key branches put the int in directly with
                        // no quotes.
                        return " WHERE sCompanyCode = '" +  ConvertStringForSQL(sCompanyCode) + "'" ;
            case   WhereFilters.PK_jalrabexGLSummary :
                        return " WHERE iGL_id = " + iGL_id ;
            case   WhereFilters.VALNOLIAWhereCustom :
                        return " " + VALNOLIAWhereCustom ;
            case   WhereFilters.PrimaryKey:
                        return " WHERE iGL_id = " + iGL_id ;
            case   WhereFilters.None :
                        return "";
        }
        // Reached for any numeric value that is not a listed member. 0 = 1 is false for every row,
        // so a SELECT returns nothing and an UPDATE or DELETE changes nothing.
        return " WHERE 0 = 1";
    }
    /// <summary>
    /// Unlike the custom WHERE branch, this method supplies the ORDER BY keyword itself, so
    /// VALNOLIAOrderByCustom holds only the column list. For example, a value of sChartCode,
    /// iGLGroup gives ORDER BY sChartCode, iGLGroup. None, and any value that is not listed, give
    /// an empty string.
    /// </summary>
    public String OrderByFilterGet() {
        switch (m_OrderByFilter) { 
            case   OrderByFilters.sCompanyCode :
                        return " ORDER BY sCompanyCode";
            case   OrderByFilters.VALNOLIAOrderByCustom:
                        return " ORDER BY " + VALNOLIAOrderByCustom;
            case   OrderByFilters.None :
                        break;
        }
        return "";
    }
    /// <summary>
    /// Reports the count stored by the last Open or LoadByPK. It is not recomputed here, and
    /// GetDataSet does not update it.
    /// </summary>
    public int RowCount() {
        return m_TotalRows;
    }
    /// <summary>
    /// Copies the DataSet row at iDataTableIndex into the backing fields, key included.
    /// AllFieldToNull runs first to reset the null marks for each column. The fields are then
    /// written directly rather than through the properties, so none of the setters' FieldToNull or
    /// FieldToNotNull calls run during a load.
    /// </summary>
    private void FillProperties() {
            AllFieldToNull();
        // The key is loaded like any other column and replaces whatever iGL_id held before the
        // read.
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
        m_iConcurrency_id = FieldToInt16("iConcurrency_id");
    }
	/// <summary>
	/// Save as XML property from System.Xml name space.
	/// </summary>
    public void SaveAsXML(XmlWriter xmlw) {
        // Writes one GLSummary element with a child element for each column, named after the
        // column, in the same order that LoadFromXML reads them. Numbers and bools are written
        // with ToString() in the current culture, and the date fields are written as their stored
        // text without conversion.
        xmlw.WriteStartElement("GLSummary");
        // The key is written as an attribute rather than a child element, so LoadFromXML reads it
        // from Attributes.
        xmlw.WriteAttributeString("iGL_id", m_iGL_id.ToString());
        xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
        xmlw.WriteElementString("iGLGroup", m_iGLGroup.ToString());
        xmlw.WriteElementString("iGLVersion", m_iGLVersion.ToString());
        xmlw.WriteElementString("dtGLPostDate", m_dtGLPostDate);
        xmlw.WriteElementString("dtGLDate", m_dtGLDate);
        xmlw.WriteElementString("dtGLDueDate", m_dtGLDueDate);
        xmlw.WriteElementString("sChartCode", m_sChartCode);
        xmlw.WriteElementString("isGLDebit", m_isGLDebit.ToString());
        xmlw.WriteElementString("isCurrentDocu", m_isCurrentDocu.ToString());
        xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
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
    /// Reads an element in the shape SaveAsXML writes. Values are assigned through the properties,
    /// so each setter's null-marking logic runs, which FillProperties skips. Every child element
    /// must be present: the XmlNode indexer returns null for a missing name, the following
    /// .InnerText then throws NullReferenceException, and the properties before that point have
    /// already been set.
    /// </summary>
    public void LoadFromXML(XmlNode xmlData) {
        // Set first, through Attributes, because SaveAsXML writes the key as an attribute of the
        // element.
        iGL_id = ConvertToInt32(xmlData.Attributes["iGL_id"].Value);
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
        // Taken from the XML as it is; a later UpdateSQL adds 1 to this value.
        iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    }
    /// <summary>
    /// Internal use only. Get the next primary key value.
    /// </summary>
    public int GetNewPrimaryKey() {
        // The next key is one more than the current maximum, and keys below the maximum are never
        // used again. For example, with rows 1, 2 and 10 it returns 11, and with a highest key of
        // 41 it returns 42.
        string sSQL = "SELECT MAX(iGL_id) FROM jalrabexGLSummary";
        return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,Connection)) + 1;
    }
    /// <summary>
    /// Internal use only. Get the next primary key value with a transaction.
    /// </summary>
    private int GetNewPrimaryKey(SqlTransaction tr) {
        // The UPDLOCK and HOLDLOCK hints keep this read locked until tr commits or rolls back.
        // Another transaction taking a key the same way waits until then and does not read the
        // same maximum. For the lock to cover the insert, tr has to be the same transaction the
        // INSERT later runs in.
        string sSQL = "SELECT MAX(iGL_id) FROM jalrabexGLSummary WITH (UPDLOCK, HOLDLOCK)";
        return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,tr)) + 1;
    }
}}// namespace
