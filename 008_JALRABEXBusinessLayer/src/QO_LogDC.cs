/*
 * Maps one row of the jalrabexQO_Log table onto typed properties, builds SQL text to select,
 * insert, update and delete rows, and runs that text through VALNOLIAUtility on the held
 * connection. Each property setter records, by column name, whether its column is null or not
 * null; optional text columns are marked null when the value is blank. The SelectFilter,
 * WhereFilter and OrderByFilter enums shape every statement, so set them and any key or filter
 * values before calling Open, LoadByPK, Delete or the SQL builders. Open fills a DataSet, and Read
 * then walks it row by row, copying each row into the backing fields through FillProperties.
 * SaveAsXML and LoadFromXML carry the same fields through XML, and new keys are taken as the
 * current maximum iQO_id plus one.
 */
using System;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// This class is used to access the database table jalrabexQO_Log.
  /// </summary>
  public class QO_LogDC : ISCDDC
  {
    /// <summary>
    /// Chooses the ORDER BY text that OrderByFilterGet appends to the select. None is 0, the
    /// field's default, so a new object adds no sort. ISCDOrderByCustom takes the column list from
    /// VALNOLIAOrderByCustom.
    /// </summary>
    public enum OrderByFilters {
      sCompanyCode = 1,
      None = 0,
      ISCDOrderByCustom = 255 };
    /// <summary>
    /// All builds the standard SELECT * with the where and order clauses. ISCDSelectCustom makes
    /// SelectSQL return VALNOLIASelectCustom unchanged, so WhereFilter and OrderByFilter are then
    /// ignored for selects, including the select inside LoadByPK.
    /// </summary>
    public enum SelectFilters {
      All = 0,
      ISCDSelectCustom = 255 };
    /// <summary>
    /// Chooses the clause that WhereFilterGet emits for select, update and delete.
    /// PK_jalrabexQO_Log and PrimaryKey produce the same "WHERE iQO_id = n". None (0, the default)
    /// emits nothing, so an update or delete built under None targets every row. A value outside
    /// the listed cases, such as the combination 3, falls through to a clause that matches no rows.
    /// </summary>
    public enum WhereFilters {
      sCompanyCode = 1,
      PK_jalrabexQO_Log = 2,
      None = 0,
      ISCDWhereCustom = 255,
      PrimaryKey = 256 };

    /// <summary>
    /// The three filter fields start at 0, which is All, None and None.
    /// </summary>
    private SelectFilters m_SelectFilter;
    public SelectFilters SelectFilter {
      get { return m_SelectFilter; }
      set { m_SelectFilter = value; } }
    private WhereFilters m_WhereFilter;
    public WhereFilters WhereFilter {
      get { return m_WhereFilter; }
      set { m_WhereFilter = value; } }
    private OrderByFilters m_OrderByFilter;
    public OrderByFilters OrderByFilter {
      get { return m_OrderByFilter; }
      set { m_OrderByFilter = value; } }
    // Fields
    private bool m_PKGenerate = true;
    /// <summary>
    /// When PKGenerate is true, InsertSQL(int) overwrites this with the key it is given. Set
    /// PKGenerate to false to insert with an iQO_id that was assigned beforehand.
    /// </summary>
    private int m_iQO_id;
    public bool PKGenerate {
      get {
        return m_PKGenerate; }
      set {
        m_PKGenerate = value; } }
    /// <summary>
    /// Unlike the column setters, this setter does not call FieldToNotNull. WhereFilterGet reads it
    /// for both key filters, and InsertSQL writes it as the first value.
    /// </summary>
    public int iQO_id {
      get {
        return m_iQO_id; }
      set {
        m_iQO_id = value; } }
    public string TableName
    {
      get { return "jalrabexQO_Log"; }
    }
    /// <summary>
    /// The string fields start as "", so their getters return an empty string before any load.
    /// m_dtQODate and the insert and last-update fields have no initializer and stay null until set
    /// or loaded.
    /// </summary>
    private string m_sCompanyCode = "";
    public string sCompanyCode {
      get {
        return m_sCompanyCode; }
      set {
        m_sCompanyCode = value;
        // Required columns are marked not null on every assignment, even when the value is "" or
        // null.
        FieldToNotNull("sCompanyCode"); } }
    private string m_sQONum = "";
    public string sQONum {
      get {
        return m_sQONum; }
      set {
        m_sQONum = value;
        FieldToNotNull("sQONum"); } }
    private string m_sQORevise = "";
    public string sQORevise {
      get {
        return m_sQORevise; }
      set {
        m_sQORevise = value;
        FieldToNotNull("sQORevise"); } }
    /// <summary>
    /// The date is held as a string. It is written through DateTimeToSQLCMDValue and read back
    /// through FieldToDateTime, so any text assigned here must be something those helpers accept.
    /// </summary>
    private string m_dtQODate;
    public string dtQODate {
      get {
        return m_dtQODate; }
      set {
        m_dtQODate = value;
        FieldToNotNull("dtQODate"); } }
    private string m_sBPCode = "";
    public string sBPCode {
      get {
        return m_sBPCode; }
      set {
        m_sBPCode = value;
        FieldToNotNull("sBPCode"); } }
    private string m_sBPLocationCode = "";
    public string sBPLocationCode {
      get {
        return m_sBPLocationCode; }
      set {
        m_sBPLocationCode = value;
        // For optional text columns, a value that is null, empty or only whitespace (for example "
        // ") marks the column null by name. The value itself is still stored exactly as given. The
        // same rule repeats for every optional text column below.
        if (value == null || value.Trim() == "")
          FieldToNull("sBPLocationCode");
        else
          FieldToNotNull("sBPLocationCode"); } }
    private string m_sBPLocationCode2 = "";
    public string sBPLocationCode2 {
      get {
        return m_sBPLocationCode2; }
      set {
        m_sBPLocationCode2 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sBPLocationCode2");
        else
          FieldToNotNull("sBPLocationCode2"); } }
    private string m_sBPLocationCode3 = "";
    public string sBPLocationCode3 {
      get {
        return m_sBPLocationCode3; }
      set {
        m_sBPLocationCode3 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sBPLocationCode3");
        else
          FieldToNotNull("sBPLocationCode3"); } }
    private string m_sBPLocationCode4 = "";
    public string sBPLocationCode4 {
      get {
        return m_sBPLocationCode4; }
      set {
        m_sBPLocationCode4 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sBPLocationCode4");
        else
          FieldToNotNull("sBPLocationCode4"); } }
    private string m_sQORef = "";
    public string sQORef {
      get {
        return m_sQORef; }
      set {
        m_sQORef = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sQORef");
        else
          FieldToNotNull("sQORef"); } }
    private string m_sQOSubject = "";
    public string sQOSubject {
      get {
        return m_sQOSubject; }
      set {
        m_sQOSubject = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sQOSubject");
        else
          FieldToNotNull("sQOSubject"); } }
    private string m_sEmployeeCode = "";
    public string sEmployeeCode {
      get {
        return m_sEmployeeCode; }
      set {
        m_sEmployeeCode = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sEmployeeCode");
        else
          FieldToNotNull("sEmployeeCode"); } }
    private string m_sQORemark = "";
    public string sQORemark {
      get {
        return m_sQORemark; }
      set {
        m_sQORemark = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sQORemark");
        else
          FieldToNotNull("sQORemark"); } }
    private string m_sQOComment = "";
    public string sQOComment {
      get {
        return m_sQOComment; }
      set {
        m_sQOComment = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sQOComment");
        else
          FieldToNotNull("sQOComment"); } }
    private string m_sCurrencyCode = "";
    public string sCurrencyCode {
      get {
        return m_sCurrencyCode; }
      set {
        m_sCurrencyCode = value;
        FieldToNotNull("sCurrencyCode"); } }
    /// <summary>
    /// The setter marks the column not null for every value, including 0. The column is written
    /// with DoubleToSQLCMDValue and read back with FieldToDouble.
    /// </summary>
    private decimal m_nQOExchange;
    public decimal nQOExchange {
      get {
        return m_nQOExchange; }
      set {
        m_nQOExchange = value;
        FieldToNotNull("nQOExchange"); } }
    private string m_sQOPayTerm = "";
    public string sQOPayTerm {
      get {
        return m_sQOPayTerm; }
      set {
        m_sQOPayTerm = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sQOPayTerm");
        else
          FieldToNotNull("sQOPayTerm"); } }
    private string m_sQOTerms = "";
    public string sQOTerms {
      get {
        return m_sQOTerms; }
      set {
        m_sQOTerms = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sQOTerms");
        else
          FieldToNotNull("sQOTerms"); } }
    /// <summary>
    /// The bool columns default to false and are marked not null whenever they are assigned. The
    /// other bool properties below follow this same rule.
    /// </summary>
    private bool m_isQOApproved;
    public bool isQOApproved {
      get {
        return m_isQOApproved; }
      set {
        m_isQOApproved = value;
        FieldToNotNull("isQOApproved"); } }
    private bool m_isQOClose;
    public bool isQOClose {
      get {
        return m_isQOClose; }
      set {
        m_isQOClose = value;
        FieldToNotNull("isQOClose"); } }
    private bool m_isQOVoid;
    public bool isQOVoid {
      get {
        return m_isQOVoid; }
      set {
        m_isQOVoid = value;
        FieldToNotNull("isQOVoid"); } }
    private bool m_isQOInclusive;
    public bool isQOInclusive {
      get {
        return m_isQOInclusive; }
      set {
        m_isQOInclusive = value;
        FieldToNotNull("isQOInclusive"); } }
    private bool m_isQOContract;
    public bool isQOContract {
      get {
        return m_isQOContract; }
      set {
        m_isQOContract = value;
        FieldToNotNull("isQOContract"); } }
    private bool m_isQOInvoice;
    public bool isQOInvoice {
      get {
        return m_isQOInvoice; }
      set {
        m_isQOInvoice = value;
        FieldToNotNull("isQOInvoice"); } }
    private bool m_isPrintLH;
    public bool isPrintLH {
      get {
        return m_isPrintLH; }
      set {
        m_isPrintLH = value;
        FieldToNotNull("isPrintLH"); } }
    private string m_sQODocuProperties = "";
    public string sQODocuProperties {
      get {
        return m_sQODocuProperties; }
      set {
        m_sQODocuProperties = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sQODocuProperties");
        else
          FieldToNotNull("sQODocuProperties"); } }
    private string m_sLayoutCode = "";
    public string sLayoutCode {
      get {
        return m_sLayoutCode; }
      set {
        m_sLayoutCode = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sLayoutCode");
        else
          FieldToNotNull("sLayoutCode"); } }
    private string m_sLayoutSize = "";
    public string sLayoutSize {
      get {
        return m_sLayoutSize; }
      set {
        m_sLayoutSize = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sLayoutSize");
        else
          FieldToNotNull("sLayoutSize"); } }
    private string m_sDocuTitle = "";
    public string sDocuTitle {
      get {
        return m_sDocuTitle; }
      set {
        m_sDocuTitle = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sDocuTitle");
        else
          FieldToNotNull("sDocuTitle"); } }
    private string m_sDocuRef1 = "";
    public string sDocuRef1 {
      get {
        return m_sDocuRef1; }
      set {
        m_sDocuRef1 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sDocuRef1");
        else
          FieldToNotNull("sDocuRef1"); } }
    private string m_sDocuRef2 = "";
    public string sDocuRef2 {
      get {
        return m_sDocuRef2; }
      set {
        m_sDocuRef2 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sDocuRef2");
        else
          FieldToNotNull("sDocuRef2"); } }
    private string m_sDocuRef3 = "";
    public string sDocuRef3 {
      get {
        return m_sDocuRef3; }
      set {
        m_sDocuRef3 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sDocuRef3");
        else
          FieldToNotNull("sDocuRef3"); } }
    private string m_sDocuRef4 = "";
    public string sDocuRef4 {
      get {
        return m_sDocuRef4; }
      set {
        m_sDocuRef4 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sDocuRef4");
        else
          FieldToNotNull("sDocuRef4"); } }
    private string m_sDocuRef5 = "";
    public string sDocuRef5 {
      get {
        return m_sDocuRef5; }
      set {
        m_sDocuRef5 = value;
        if (value == null || value.Trim() == "")
          FieldToNull("sDocuRef5");
        else
          FieldToNotNull("sDocuRef5"); } }
    /// <summary>
    /// The insert and last-update columns are required. Each setter marks its column not null, but
    /// the fields start as null, so a new object must have them assigned before InsertSQL or
    /// UpdateSQL.
    /// </summary>
    private string m_sInsert_id;
    public string sInsert_id {
      get {
        return m_sInsert_id; }
      set {
        m_sInsert_id = value;
        FieldToNotNull("sInsert_id"); } }
    private string m_dtInsert_dt;
    public string dtInsert_dt {
      get {
        return m_dtInsert_dt; }
      set {
        m_dtInsert_dt = value;
        FieldToNotNull("dtInsert_dt"); } }
    private string m_sLastUpdate_id;
    public string sLastUpdate_id {
      get {
        return m_sLastUpdate_id; }
      set {
        m_sLastUpdate_id = value;
        FieldToNotNull("sLastUpdate_id"); } }
    private string m_dtLastUpdate_dt;
    public string dtLastUpdate_dt {
      get {
        return m_dtLastUpdate_dt; }
      set {
        m_dtLastUpdate_dt = value;
        FieldToNotNull("dtLastUpdate_dt"); } }
    /// <summary>
    /// InsertSQL sets this to 1, and UpdateSQL adds 1 before building the statement. The addition
    /// is done as int and cast back to Int16, so in an unchecked context 32767 becomes -32768.
    /// </summary>
    private Int16 m_iConcurrency_id;
    public Int16 iConcurrency_id {
      get {
        return m_iConcurrency_id; }
      set {
        m_iConcurrency_id = value;
        FieldToNotNull("iConcurrency_id"); } }
    private Int16 m_iModify_id;
    public Int16 iModify_id {
      get {
        return m_iModify_id; }
      set {
        m_iModify_id = value;
        FieldToNotNull("iModify_id"); } }
    // Constructor


    public QO_LogDC()
    {
      // PKFields names the key column for the base class. The connection constructor chains to
      // this one, so PKFields is set first in both cases.
      PKFields = new string[] { "iQO_id" };
    }
    public QO_LogDC(SqlConnection cn): this()
    {
      // Only this constructor stores a connection. With the parameterless one, Connection must be
      // assigned before any method that queries or executes.
      Connection = cn;
    }
    // Methods
    public virtual void LoadByPK(int iPK)
    {
      // The filter is left set to PrimaryKey after the call, so a later UpdateSQL or DeleteSQL on
      // this object also targets iPK. If SelectFilter is ISCDSelectCustom, the custom select runs
      // here instead of the key lookup.
      WhereFilter = QO_LogDC.WhereFilters.PrimaryKey;
      this.iQO_id = iPK;
      this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
      this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
      // Exactly one returned row selects index 0. Zero rows or several rows give -1.
      // FillProperties runs in both cases.
      if (this.m_TotalRows == 1)
        this.iDataTableIndex = 0;
      else
        this.iDataTableIndex = -1;
      FillProperties();
    }
    public virtual void Insert()
    {
      // InsertSQL() first looks up MAX(iQO_id)+1 on the same connection and then builds the
      // statement. The key is computed whenever this runs, even when PKGenerate is false and the
      // value is not used.
      VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), this.Connection);
    }
    public virtual void UpdateByPK(int iPK)
    {
      // Building UpdateSQL raises iConcurrency_id on this object before the statement runs,
      // whether or not any row is changed.
      WhereFilter = QO_LogDC.WhereFilters.PrimaryKey;
      this.iQO_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
    }
    public virtual void DeleteByPK(int iPK)
    {
      // This sets both the filter and the key, so the delete is limited to rows with iQO_id equal
      // to iPK.
      WhereFilter = QO_LogDC.WhereFilters.PrimaryKey;
      this.iQO_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
    }
    public virtual void Delete(bool isZeroRowsOK)
    {
      // The delete uses whatever WhereFilter is current. Under None it removes every row in the
      // table, and under an unlisted filter value it removes none.
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
    }
    public void Open(bool isUseBuffer)
    {
      // The cursor is reset before loading so the first Read returns the first row. isUseBuffer
      // chooses between getDataSetBuffer and getDataSet for the same select text.
      this.iDataTableIndex = 0;
      if (isUseBuffer)
        this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
      else
        this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
      // The row count is stored for RowCount. It is refreshed only here and in LoadByPK.
      this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
    }
    public bool Read()
    {
      // Open or LoadByPK must run first because m_DataSet is read here. With 2 rows, the calls go:
      // index 0 fills row 0 and returns true, index 1 fills row 1 and returns true, then 2 > 1
      // returns false. After LoadByPK finds one row the index is still 0, so the first Read copies
      // that row again. After LoadByPK finds no rows the index is -1, and -1 > -1 is false, so
      // Read does not stop there.
      if (this.iDataTableIndex > (this.m_DataSet.Tables[0].Rows.Count - 1))
        return false;
      FillProperties();
      this.iDataTableIndex = this.iDataTableIndex + 1;
      return true;
    }
    public System.Data.DataSet GetDataSet()
    {
      // This replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were. RowCount
      // and the Read cursor still reflect the earlier Open or LoadByPK.
      this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
      return this.m_DataSet;
    }
    // SQL - SELECT - INSERT - UPDATE - DELETE

    public override string SelectSQL()
    {
      // With ISCDSelectCustom the method returns early. With All, or any other value, it breaks
      // out and builds the standard select.
      switch (this.m_SelectFilter)
      {
        case SelectFilters.ISCDSelectCustom:
          return VALNOLIASelectCustom;
        case SelectFilters.All:
          break;
      }
      String s = "";
      // With WhereFilter PrimaryKey, iQO_id 42 and OrderByFilter None, this gives "SELECT * FROM
      // jalrabexQO_Log  WHERE iQO_id = 42". The double space comes from the leading space in the
      // where text.
      s += "SELECT * FROM jalrabexQO_Log " + WhereFilterGet() + OrderByFilterGet();
      return s;
    }

    public override String InsertSQL()
    {
      // The new key comes from a lookup on the plain connection.
      return InsertSQL(GetNewPrimaryKey());
    }

    public override String InsertSQL(SqlTransaction tr)
    {
      // This overload runs the key lookup through the transaction, so it executes inside that
      // transaction's scope.
      return InsertSQL(GetNewPrimaryKey(tr));
    }

    public override String InsertSQL(int iNextID)
    {
      // Setting the counter through the property also marks it not null. Every inserted row
      // therefore starts at 1, whatever value the object held before.
      this.iConcurrency_id = 1;
      if (m_PKGenerate)
        this.m_iQO_id = iNextID;
      // The column list here and the value list below must stay in the same order, position by
      // position. A column added to one list must be added at the same place in the other.
      String s = "INSERT INTO jalrabexQO_Log (iQO_id";
      s += ", sCompanyCode";
      s += ", sQONum";
      s += ", sQORevise";
      s += ", dtQODate";
      s += ", sBPCode";
      s += ", sBPLocationCode";
      s += ", sBPLocationCode2";
      s += ", sBPLocationCode3";
      s += ", sBPLocationCode4";
      s += ", sQORef";
      s += ", sQOSubject";
      s += ", sEmployeeCode";
      s += ", sQORemark";
      s += ", sQOComment";
      s += ", sCurrencyCode";
      s += ", nQOExchange";
      s += ", sQOPayTerm";
      s += ", sQOTerms";
      s += ", isQOApproved";
      s += ", isQOClose";
      s += ", isQOVoid";
      s += ", isQOInclusive";
      s += ", isQOContract";
      s += ", isQOInvoice";
      s += ", isPrintLH";
      s += ", sQODocuProperties";
      s += ", sLayoutCode";
      s += ", sLayoutSize";
      s += ", sDocuTitle";
      s += ", sDocuRef1";
      s += ", sDocuRef2";
      s += ", sDocuRef3";
      s += ", sDocuRef4";
      s += ", sDocuRef5";
      s += ", sInsert_id";
      s += ", dtInsert_dt";
      s += ", sLastUpdate_id";
      s += ", dtLastUpdate_dt";
      s += ", iConcurrency_id";
      s += ", iModify_id";
      // The key is concatenated as a plain integer, so it needs no quoting.
      s += ") VALUES (" + this.m_iQO_id;
      s += ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
      s += ", " + StringToSQLCMDValue("sQONum", this.sQONum);
      s += ", " + StringToSQLCMDValue("sQORevise", this.sQORevise);
      s += ", " + DateTimeToSQLCMDValue("dtQODate", this.dtQODate);
      s += ", " + StringToSQLCMDValue("sBPCode", this.sBPCode);
      s += ", " + StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode);
      s += ", " + StringToSQLCMDValue("sBPLocationCode2", this.sBPLocationCode2);
      s += ", " + StringToSQLCMDValue("sBPLocationCode3", this.sBPLocationCode3);
      s += ", " + StringToSQLCMDValue("sBPLocationCode4", this.sBPLocationCode4);
      s += ", " + StringToSQLCMDValue("sQORef", this.sQORef);
      s += ", " + StringToSQLCMDValue("sQOSubject", this.sQOSubject);
      s += ", " + StringToSQLCMDValue("sEmployeeCode", this.sEmployeeCode);
      s += ", " + StringToSQLCMDValue("sQORemark", this.sQORemark);
      s += ", " + StringToSQLCMDValue("sQOComment", this.sQOComment);
      s += ", " + StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode);
      s += ", " + DoubleToSQLCMDValue("nQOExchange", this.nQOExchange);
      s += ", " + StringToSQLCMDValue("sQOPayTerm", this.sQOPayTerm);
      s += ", " + StringToSQLCMDValue("sQOTerms", this.sQOTerms);
      s += ", " + BoolToSQLCMDValue("isQOApproved", this.isQOApproved);
      s += ", " + BoolToSQLCMDValue("isQOClose", this.isQOClose);
      s += ", " + BoolToSQLCMDValue("isQOVoid", this.isQOVoid);
      s += ", " + BoolToSQLCMDValue("isQOInclusive", this.isQOInclusive);
      s += ", " + BoolToSQLCMDValue("isQOContract", this.isQOContract);
      s += ", " + BoolToSQLCMDValue("isQOInvoice", this.isQOInvoice);
      s += ", " + BoolToSQLCMDValue("isPrintLH", this.isPrintLH);
      s += ", " + StringToSQLCMDValue("sQODocuProperties", this.sQODocuProperties);
      s += ", " + StringToSQLCMDValue("sLayoutCode", this.sLayoutCode);
      s += ", " + StringToSQLCMDValue("sLayoutSize", this.sLayoutSize);
      s += ", " + StringToSQLCMDValue("sDocuTitle", this.sDocuTitle);
      s += ", " + StringToSQLCMDValue("sDocuRef1", this.sDocuRef1);
      s += ", " + StringToSQLCMDValue("sDocuRef2", this.sDocuRef2);
      s += ", " + StringToSQLCMDValue("sDocuRef3", this.sDocuRef3);
      s += ", " + StringToSQLCMDValue("sDocuRef4", this.sDocuRef4);
      s += ", " + StringToSQLCMDValue("sDocuRef5", this.sDocuRef5);
      s += ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id);
      s += ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
      s += ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
      s += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
      s += ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
      s += ", " + Int16ToSQLCMDValue("iModify_id", this.iModify_id);
      s += ")";
      return s;
    }

    public override String UpdateSQL()
    {
      // Update record, increm concurrancy
      this.iConcurrency_id = (Int16)(this.iConcurrency_id + 1);
      // A row loaded with iConcurrency_id 3 is written back with "iConcurrency_id = 4". Each call
      // raises the counter again, so calling UpdateSQL twice before executing writes 5. The WHERE
      // clause comes only from WhereFilterGet.
      String s = "UPDATE jalrabexQO_Log SET ";
      s += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
      s += "sQONum = " + StringToSQLCMDValue("sQONum", this.sQONum) + ", ";
      s += "sQORevise = " + StringToSQLCMDValue("sQORevise", this.sQORevise) + ", ";
      s += "dtQODate = " + DateTimeToSQLCMDValue("dtQODate", this.dtQODate) + ", ";
      s += "sBPCode = " + StringToSQLCMDValue("sBPCode", this.sBPCode) + ", ";
      s += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", this.sBPLocationCode) + ", ";
      s += "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", this.sBPLocationCode2) + ", ";
      s += "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", this.sBPLocationCode3) + ", ";
      s += "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", this.sBPLocationCode4) + ", ";
      s += "sQORef = " + StringToSQLCMDValue("sQORef", this.sQORef) + ", ";
      s += "sQOSubject = " + StringToSQLCMDValue("sQOSubject", this.sQOSubject) + ", ";
      s += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", this.sEmployeeCode) + ", ";
      s += "sQORemark = " + StringToSQLCMDValue("sQORemark", this.sQORemark) + ", ";
      s += "sQOComment = " + StringToSQLCMDValue("sQOComment", this.sQOComment) + ", ";
      s += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode) + ", ";
      s += "nQOExchange = " + DoubleToSQLCMDValue("nQOExchange", this.nQOExchange) + ", ";
      s += "sQOPayTerm = " + StringToSQLCMDValue("sQOPayTerm", this.sQOPayTerm) + ", ";
      s += "sQOTerms = " + StringToSQLCMDValue("sQOTerms", this.sQOTerms) + ", ";
      s += "isQOApproved = " + BoolToSQLCMDValue("isQOApproved", this.isQOApproved) + ", ";
      s += "isQOClose = " + BoolToSQLCMDValue("isQOClose", this.isQOClose) + ", ";
      s += "isQOVoid = " + BoolToSQLCMDValue("isQOVoid", this.isQOVoid) + ", ";
      s += "isQOInclusive = " + BoolToSQLCMDValue("isQOInclusive", this.isQOInclusive) + ", ";
      s += "isQOContract = " + BoolToSQLCMDValue("isQOContract", this.isQOContract) + ", ";
      s += "isQOInvoice = " + BoolToSQLCMDValue("isQOInvoice", this.isQOInvoice) + ", ";
      s += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", this.isPrintLH) + ", ";
      s += "sQODocuProperties = " + StringToSQLCMDValue("sQODocuProperties", this.sQODocuProperties) + ", ";
      s += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", this.sLayoutCode) + ", ";
      s += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", this.sLayoutSize) + ", ";
      s += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", this.sDocuTitle) + ", ";
      s += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", this.sDocuRef1) + ", ";
      s += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", this.sDocuRef2) + ", ";
      s += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", this.sDocuRef3) + ", ";
      s += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", this.sDocuRef4) + ", ";
      s += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", this.sDocuRef5) + ", ";
      s += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
      s += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
      s += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
      s += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
      s += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
      s += "iModify_id = " + Int16ToSQLCMDValue("iModify_id", this.iModify_id) + ", ";
      // Every assignment line ends with ", ", so the last two characters are removed to leave
      // valid SQL before the where clause is appended.
      s = s.Substring(0, s.Length - 2);
      // The where text starts with a space, and None adds nothing, which leaves the update without
      // a row limit.
      s += this.WhereFilterGet();
      return s;
    }
    public override String DeleteSQL()
    {
      // The trailing space here and the leading space in the where text produce a harmless double
      // space.
      String s = "DELETE FROM jalrabexQO_Log ";
      s += WhereFilterGet();
      return s;
    }

    public string WhereFilterGet()
    {
      // The sCompanyCode case passes the value through ConvertStringForSQL and wraps it in single
      // quotes. Both key cases concatenate the integer iQO_id directly.
      switch (this.m_WhereFilter)
      {
        case WhereFilters.sCompanyCode:
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
        case WhereFilters.PK_jalrabexQO_Log:
          return " WHERE iQO_id = " + this.iQO_id;
        case WhereFilters.ISCDWhereCustom:
          // Only a space is prefixed here, so VALNOLIAWhereCustom must supply its own WHERE
          // keyword.
          return " " + VALNOLIAWhereCustom;
        case WhereFilters.PrimaryKey:
          return " WHERE iQO_id = " + iQO_id;
        case WhereFilters.None:
          return "";
      }
      // This is reached only for enum values not listed above, and it returns a condition that
      // matches no rows.
      return " WHERE 0 = 1";
    }
    public string OrderByFilterGet()
    {
      switch (this.m_OrderByFilter)
      {
        case OrderByFilters.sCompanyCode:
          return " ORDER BY sCompanyCode";
        case OrderByFilters.ISCDOrderByCustom:
          // Here "ORDER BY " is added, so VALNOLIAOrderByCustom should hold only the column list.
          // This differs from the custom where text, which must include its own keyword.
          return " ORDER BY " + this.VALNOLIAOrderByCustom;
        case OrderByFilters.None:
          break;
      }
      return "";
    }
    public int RowCount()
    {
      // This returns the count from the last Open or LoadByPK, not from GetDataSet.
      return this.m_TotalRows;
    }
    private void FillProperties()
    {
      // The null tracking is reset first. The fields are then assigned directly, not through the
      // setters, so no setter calls FieldToNotNull or FieldToNull during a load. The Field*
      // helpers receive only the column name.
      AllFieldToNull();
      // The key is read as Int32 to match its int field. The counter columns further down use
      // FieldToInt16.
      this.m_iQO_id = FieldToInt32("iQO_id");
      this.m_sCompanyCode = FieldToString("sCompanyCode");
      this.m_sQONum = FieldToString("sQONum");
      this.m_sQORevise = FieldToString("sQORevise");
      // The date columns come back as strings through FieldToDateTime. The same string form is
      // later passed to DateTimeToSQLCMDValue and to the XML writer.
      this.m_dtQODate = FieldToDateTime("dtQODate");
      this.m_sBPCode = FieldToString("sBPCode");
      this.m_sBPLocationCode = FieldToString("sBPLocationCode");
      this.m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
      this.m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
      this.m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
      this.m_sQORef = FieldToString("sQORef");
      this.m_sQOSubject = FieldToString("sQOSubject");
      this.m_sEmployeeCode = FieldToString("sEmployeeCode");
      this.m_sQORemark = FieldToString("sQORemark");
      this.m_sQOComment = FieldToString("sQOComment");
      this.m_sCurrencyCode = FieldToString("sCurrencyCode");
      this.m_nQOExchange = FieldToDouble("nQOExchange");
      this.m_sQOPayTerm = FieldToString("sQOPayTerm");
      this.m_sQOTerms = FieldToString("sQOTerms");
      this.m_isQOApproved = FieldToBool("isQOApproved");
      this.m_isQOClose = FieldToBool("isQOClose");
      this.m_isQOVoid = FieldToBool("isQOVoid");
      this.m_isQOInclusive = FieldToBool("isQOInclusive");
      this.m_isQOContract = FieldToBool("isQOContract");
      this.m_isQOInvoice = FieldToBool("isQOInvoice");
      this.m_isPrintLH = FieldToBool("isPrintLH");
      this.m_sQODocuProperties = FieldToString("sQODocuProperties");
      this.m_sLayoutCode = FieldToString("sLayoutCode");
      this.m_sLayoutSize = FieldToString("sLayoutSize");
      this.m_sDocuTitle = FieldToString("sDocuTitle");
      this.m_sDocuRef1 = FieldToString("sDocuRef1");
      this.m_sDocuRef2 = FieldToString("sDocuRef2");
      this.m_sDocuRef3 = FieldToString("sDocuRef3");
      this.m_sDocuRef4 = FieldToString("sDocuRef4");
      this.m_sDocuRef5 = FieldToString("sDocuRef5");
      this.m_sInsert_id = FieldToString("sInsert_id");
      this.m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
      this.m_sLastUpdate_id = FieldToString("sLastUpdate_id");
      this.m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
      this.m_iConcurrency_id = FieldToInt16("iConcurrency_id");
      this.m_iModify_id = FieldToInt16("iModify_id");
    }
    // XML 

    public void SaveAsXML(System.Xml.XmlWriter xmlw)
    {
      // The method writes one QO_Log element into the caller's writer and does not start or end
      // the document. LoadFromXML expects the node passed to it to be this element.
      xmlw.WriteStartElement("QO_Log");


      // Only the key is written as an attribute. Every other column becomes a child element named
      // after the column.
      xmlw.WriteAttributeString("iQO_id", this.m_iQO_id.ToString());
      xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
      xmlw.WriteElementString("sQONum", this.m_sQONum);
      xmlw.WriteElementString("sQORevise", this.m_sQORevise);
      xmlw.WriteElementString("dtQODate", this.m_dtQODate);
      xmlw.WriteElementString("sBPCode", this.m_sBPCode);
      xmlw.WriteElementString("sBPLocationCode", this.m_sBPLocationCode);
      xmlw.WriteElementString("sBPLocationCode2", this.m_sBPLocationCode2);
      xmlw.WriteElementString("sBPLocationCode3", this.m_sBPLocationCode3);
      xmlw.WriteElementString("sBPLocationCode4", this.m_sBPLocationCode4);
      xmlw.WriteElementString("sQORef", this.m_sQORef);
      xmlw.WriteElementString("sQOSubject", this.m_sQOSubject);
      xmlw.WriteElementString("sEmployeeCode", this.m_sEmployeeCode);
      xmlw.WriteElementString("sQORemark", this.m_sQORemark);
      xmlw.WriteElementString("sQOComment", this.m_sQOComment);
      xmlw.WriteElementString("sCurrencyCode", this.m_sCurrencyCode);
      // decimal.ToString uses the current culture, and LoadFromXML parses with Convert.ToDecimal
      // under the current culture. Saving and loading must therefore use the same culture.
      xmlw.WriteElementString("nQOExchange", this.m_nQOExchange.ToString());
      xmlw.WriteElementString("sQOPayTerm", this.m_sQOPayTerm);
      xmlw.WriteElementString("sQOTerms", this.m_sQOTerms);
      // bool.ToString gives "True" or "False", which Convert.ToBoolean accepts when the element is
      // read back.
      xmlw.WriteElementString("isQOApproved", this.m_isQOApproved.ToString());
      xmlw.WriteElementString("isQOClose", this.m_isQOClose.ToString());
      xmlw.WriteElementString("isQOVoid", this.m_isQOVoid.ToString());
      xmlw.WriteElementString("isQOInclusive", this.m_isQOInclusive.ToString());
      xmlw.WriteElementString("isQOContract", this.m_isQOContract.ToString());
      xmlw.WriteElementString("isQOInvoice", this.m_isQOInvoice.ToString());
      xmlw.WriteElementString("isPrintLH", this.m_isPrintLH.ToString());
      xmlw.WriteElementString("sQODocuProperties", this.m_sQODocuProperties);
      xmlw.WriteElementString("sLayoutCode", this.m_sLayoutCode);
      xmlw.WriteElementString("sLayoutSize", this.m_sLayoutSize);
      xmlw.WriteElementString("sDocuTitle", this.m_sDocuTitle);
      xmlw.WriteElementString("sDocuRef1", this.m_sDocuRef1);
      xmlw.WriteElementString("sDocuRef2", this.m_sDocuRef2);
      xmlw.WriteElementString("sDocuRef3", this.m_sDocuRef3);
      xmlw.WriteElementString("sDocuRef4", this.m_sDocuRef4);
      xmlw.WriteElementString("sDocuRef5", this.m_sDocuRef5);
      xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
      xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
      xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
      xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
      xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
      xmlw.WriteElementString("iModify_id", this.m_iModify_id.ToString());
      xmlw.WriteEndElement();
    }

    public void LoadFromXML(System.Xml.XmlNode xmlData)
    {
      // This loads through the setters, unlike FillProperties, so the null or not-null marking is
      // reapplied and a blank optional text element marks its column null. Each element SaveAsXML
      // writes must be present, because a missing child returns null from the indexer and
      // .InnerText then throws.
      this.iQO_id = ConvertToInt32(xmlData.Attributes["iQO_id"].Value);
      this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
      this.sQONum = xmlData["sQONum"].InnerText;
      this.sQORevise = xmlData["sQORevise"].InnerText;
      this.dtQODate = xmlData["dtQODate"].InnerText;
      this.sBPCode = xmlData["sBPCode"].InnerText;
      this.sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
      this.sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
      this.sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
      this.sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
      this.sQORef = xmlData["sQORef"].InnerText;
      this.sQOSubject = xmlData["sQOSubject"].InnerText;
      this.sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
      this.sQORemark = xmlData["sQORemark"].InnerText;
      this.sQOComment = xmlData["sQOComment"].InnerText;
      this.sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
      // Convert.ToDecimal throws on empty or malformed text. The Convert.ToBoolean and
      // Convert.ToInt16 calls below throw in the same way.
      this.nQOExchange = Convert.ToDecimal(xmlData["nQOExchange"].InnerText);
      this.sQOPayTerm = xmlData["sQOPayTerm"].InnerText;
      this.sQOTerms = xmlData["sQOTerms"].InnerText;
      this.isQOApproved = Convert.ToBoolean(xmlData["isQOApproved"].InnerText);
      this.isQOClose = Convert.ToBoolean(xmlData["isQOClose"].InnerText);
      this.isQOVoid = Convert.ToBoolean(xmlData["isQOVoid"].InnerText);
      this.isQOInclusive = Convert.ToBoolean(xmlData["isQOInclusive"].InnerText);
      this.isQOContract = Convert.ToBoolean(xmlData["isQOContract"].InnerText);
      this.isQOInvoice = Convert.ToBoolean(xmlData["isQOInvoice"].InnerText);
      this.isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
      this.sQODocuProperties = xmlData["sQODocuProperties"].InnerText;
      this.sLayoutCode = xmlData["sLayoutCode"].InnerText;
      this.sLayoutSize = xmlData["sLayoutSize"].InnerText;
      this.sDocuTitle = xmlData["sDocuTitle"].InnerText;
      this.sDocuRef1 = xmlData["sDocuRef1"].InnerText;
      this.sDocuRef2 = xmlData["sDocuRef2"].InnerText;
      this.sDocuRef3 = xmlData["sDocuRef3"].InnerText;
      this.sDocuRef4 = xmlData["sDocuRef4"].InnerText;
      this.sDocuRef5 = xmlData["sDocuRef5"].InnerText;
      this.sInsert_id = xmlData["sInsert_id"].InnerText;
      this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
      this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
      this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
      // The counter is restored as saved, so an UpdateSQL that follows writes the saved value plus
      // one.
      this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
      this.iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);

    }
    public int GetNewPrimaryKey()
    {
      // The next key is the current maximum plus one: with a highest iQO_id of 41 the new key is
      // 42. Nothing here reserves that number before the insert runs.
      String sql = "SELECT MAX(iQO_id) FROM jalrabexQO_Log";
      return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, this.Connection)) + 1;
    }
    private int GetNewPrimaryKey(SqlTransaction tr)
    {
      String sql = "SELECT MAX(iQO_id) FROM jalrabexQO_Log";
      // The transaction is passed as IDbTransaction so the MAX lookup runs through the same
      // transaction that InsertSQL(SqlTransaction) serves.
      return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, (System.Data.IDbTransaction)tr)) + 1;
    }

  }
}
