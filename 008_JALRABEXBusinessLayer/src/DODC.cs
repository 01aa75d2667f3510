/*
 * Maps one row of the jalrabexDO table onto an object and builds SELECT, INSERT, UPDATE and DELETE
 * text for it by joining column values into SQL strings. Three filter enums choose the WHERE and
 * ORDER BY fragments that SelectSQL, UpdateSQL and DeleteSQL append. The key-based methods set
 * WhereFilter and iDO_id before building text, and those settings stay on the object afterwards.
 * Reads go through VALNOLIAUtility into a shared DataSet: LoadByPK fetches one row, while Open
 * followed by repeated Read walks every row. Setters report each column to FieldToNull or
 * FieldToNotNull, and insert and update reset or bump iConcurrency_id before writing it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// This class represents the business layer object created off the SQL Server table jalrabexDO.
  /// </summary>
  public class DODC : ISCDDC
  {
    /// <summary>
    /// Initialize a new instance of the DODC class.
    /// </summary>
    public DODC()
    {
      // PKFields is not declared here, so it is inherited through ISCDDC. It lists one key column,
      // iDO_id, the same column WhereFilterGet uses for the PrimaryKey and PK_jalrabexDO filters.
      // The connection constructor chains to this one, so PKFields is set before Connection is.
      PKFields = new string[1];
      PKFields[0] = "iDO_id";
    }

    /// <summary>
    /// Initialize a new instance of the DODC class.
    /// </summary>
    public DODC(SqlConnection cn) : this() { Connection = cn; }

    #region Properties

    /// <summary>
    /// Hold the filter that controls what data is pulled from the database.
    /// </summary>
    private SelectFilters m_SelectFilter;
    /// <summary>
    /// Gets or sets the filter that controls what data is pulled from the database.
    /// </summary>
    public SelectFilters SelectFilter
    {
      // Left at its default this is SelectFilters.All (value 0), so SelectSQL builds SELECT * with
      // the WHERE and ORDER BY fragments appended.
      get { return m_SelectFilter; }
      set { m_SelectFilter = value; }
    }

    /// <summary>
    /// Hold the filter that controls what data needs to be retrived.
    /// </summary>
    private WhereFilters m_WhereFilter;
    /// <summary>
    /// Gets or sets the filter that controls what data needs to be retrived.
    /// </summary>
    public WhereFilters WhereFilter
    {
      // The default value 0 is WhereFilters.None, so an object with no filter set produces no
      // WHERE clause. SelectSQL then returns every row, and DeleteSQL and UpdateSQL target every
      // row. LoadByPK, UpdateByPK and DeleteByPK overwrite this field and leave it set afterwards.
      get { return m_WhereFilter; }
      set { m_WhereFilter = value; }
    }

    /// <summary>
    /// Hold the filter that controls the order that the data is retrived.
    /// </summary>
    private OrderByFilters m_OrderByFilter;
    /// <summary>
    /// Gets or sets the filter that controls the order that the data is retrived.
    /// </summary>
    public OrderByFilters OrderByFilter
    {
      // The default value 0 is OrderByFilters.None, which adds no ORDER BY.
      get { return m_OrderByFilter; }
      set { m_OrderByFilter = value; }
    }

    /// <summary>
    /// When true, InsertSQL(int) replaces iDO_id with the generated key. Set it to false to insert
    /// with an iDO_id the caller assigned.
    /// </summary>
    private bool m_PKGenerate = true;
    public bool PKGenerate
    {
      get { return m_PKGenerate; }
      set { m_PKGenerate = value; }
    }

    private int m_iDO_id;
    /// <summary>
    /// Unlike the column setters below, this setter makes no FieldToNotNull call. Its value is what
    /// WhereFilterGet puts into the key filters.
    /// </summary>
    public int iDO_id
    {
      get { return m_iDO_id; }
      set { m_iDO_id = value; }
    }

    /// <summary>
    /// The same table name is written out literally in every SQL string built below, so a rename
    /// must change both.
    /// </summary>
    public string TableName
    {
      get { return "jalrabexDO"; }
    }

    private string m_sCompanyCode = "";
    public string sCompanyCode
    {
      get { return m_sCompanyCode; }
      set 
      {
        m_sCompanyCode = value;
        // Required columns report FieldToNotNull on every set, even for an empty or blank string.
        // The column name passed here matches the name given to the SQL value helpers in InsertSQL
        // and UpdateSQL.
        FieldToNotNull("sCompanyCode");
      }
    }
    private string m_sDONum = "";
    public string sDONum
    {
      get { return m_sDONum; }
      set 
      {
        m_sDONum = value;
        FieldToNotNull("sDONum");
      }
    }
    /// <summary>
    /// Dates are kept as strings, passed to DateTimeToSQLCMDValue when SQL is built and filled from
    /// FieldToDateTime on load. Unlike the text columns, which start as an empty string, this one
    /// starts as null.
    /// </summary>
    private string m_dtDODate;
    public string dtDODate
    {
      get { return m_dtDODate; }
      set 
      {
        m_dtDODate = value;
        FieldToNotNull("dtDODate");
      }
    }
    private string m_sBPCode = "";
    public string sBPCode
    {
      get { return m_sBPCode; }
      set 
      {
        m_sBPCode = value;
        FieldToNotNull("sBPCode");
      }
    }
    private string m_sBPLocationCode = "";
    public string sBPLocationCode
    {
      get { return m_sBPLocationCode; }
      set 
      {
        m_sBPLocationCode = value;
        // Optional columns send a null, empty or whitespace-only value to FieldToNull and anything
        // else to FieldToNotNull. For example, "  " goes to FieldToNull while " A" goes to
        // FieldToNotNull. The stored value is kept as given, untrimmed.
        if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode"); else FieldToNotNull("sBPLocationCode");
      }
    }
    private string m_sBPLocationCode2 = "";
    public string sBPLocationCode2
    {
      get { return m_sBPLocationCode2; }
      set 
      {
        m_sBPLocationCode2 = value;
        if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode2"); else FieldToNotNull("sBPLocationCode2");
      }
    }
    private string m_sBPLocationCode3 = "";
    public string sBPLocationCode3
    {
      get { return m_sBPLocationCode3; }
      set 
      {
        m_sBPLocationCode3 = value;
        if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode3"); else FieldToNotNull("sBPLocationCode3");
      }
    }
    private string m_sBPLocationCode4 = "";
    public string sBPLocationCode4
    {
      get { return m_sBPLocationCode4; }
      set 
      {
        m_sBPLocationCode4 = value;
        if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode4"); else FieldToNotNull("sBPLocationCode4");
      }
    }
    private string m_sDORef = "";
    public string sDORef
    {
      get { return m_sDORef; }
      set 
      {
        m_sDORef = value;
        if (value == null || value.Trim() == "") FieldToNull("sDORef"); else FieldToNotNull("sDORef");
      }
    }
    private string m_sDOSubject = "";
    public string sDOSubject
    {
      get { return m_sDOSubject; }
      set 
      {
        m_sDOSubject = value;
        if (value == null || value.Trim() == "") FieldToNull("sDOSubject"); else FieldToNotNull("sDOSubject");
      }
    }
    private string m_sEmployeeCode = "";
    public string sEmployeeCode
    {
      get { return m_sEmployeeCode; }
      set 
      {
        m_sEmployeeCode = value;
        if (value == null || value.Trim() == "") FieldToNull("sEmployeeCode"); else FieldToNotNull("sEmployeeCode");
      }
    }
    private string m_sDORemark = "";
    public string sDORemark
    {
      get { return m_sDORemark; }
      set 
      {
        m_sDORemark = value;
        if (value == null || value.Trim() == "") FieldToNull("sDORemark"); else FieldToNotNull("sDORemark");
      }
    }
    private string m_sDOComment = "";
    public string sDOComment
    {
      get { return m_sDOComment; }
      set 
      {
        m_sDOComment = value;
        if (value == null || value.Trim() == "") FieldToNull("sDOComment"); else FieldToNotNull("sDOComment");
      }
    }
    private string m_sCurrencyCode = "";
    public string sCurrencyCode
    {
      get { return m_sCurrencyCode; }
      set 
      {
        m_sCurrencyCode = value;
        FieldToNotNull("sCurrencyCode");
      }
    }
    private decimal m_nDOExchange;
    public decimal nDOExchange
    {
      get { return m_nDOExchange; }
      set 
      {
        m_nDOExchange = value;
        FieldToNotNull("nDOExchange");
      }
    }
    private string m_sDOPayTerm = "";
    public string sDOPayTerm
    {
      get { return m_sDOPayTerm; }
      set 
      {
        m_sDOPayTerm = value;
        if (value == null || value.Trim() == "") FieldToNull("sDOPayTerm"); else FieldToNotNull("sDOPayTerm");
      }
    }
    private string m_sDOTerms = "";
    public string sDOTerms
    {
      get { return m_sDOTerms; }
      set 
      {
        m_sDOTerms = value;
        if (value == null || value.Trim() == "") FieldToNull("sDOTerms"); else FieldToNotNull("sDOTerms");
      }
    }
    /// <summary>
    /// The three flags start as false and, like the other required columns, report FieldToNotNull
    /// on any set, including a set to false.
    /// </summary>
    private Boolean m_isDOVoid;
    public Boolean isDOVoid
    {
      get { return m_isDOVoid; }
      set 
      {
        m_isDOVoid = value;
        FieldToNotNull("isDOVoid");
      }
    }
    private Boolean m_isDOInclusive;
    public Boolean isDOInclusive
    {
      get { return m_isDOInclusive; }
      set 
      {
        m_isDOInclusive = value;
        FieldToNotNull("isDOInclusive");
      }
    }
    private Boolean m_isPrintLH;
    public Boolean isPrintLH
    {
      get { return m_isPrintLH; }
      set 
      {
        m_isPrintLH = value;
        FieldToNotNull("isPrintLH");
      }
    }
    private string m_sDODocuProperties = "";
    public string sDODocuProperties
    {
      get { return m_sDODocuProperties; }
      set 
      {
        m_sDODocuProperties = value;
        if (value == null || value.Trim() == "") FieldToNull("sDODocuProperties"); else FieldToNotNull("sDODocuProperties");
      }
    }
    private string m_sLayoutCode = "";
    public string sLayoutCode
    {
      get { return m_sLayoutCode; }
      set 
      {
        m_sLayoutCode = value;
        if (value == null || value.Trim() == "") FieldToNull("sLayoutCode"); else FieldToNotNull("sLayoutCode");
      }
    }
    private string m_sLayoutSize = "";
    public string sLayoutSize
    {
      get { return m_sLayoutSize; }
      set 
      {
        m_sLayoutSize = value;
        if (value == null || value.Trim() == "") FieldToNull("sLayoutSize"); else FieldToNotNull("sLayoutSize");
      }
    }
    private string m_sDocuTitle = "";
    public string sDocuTitle
    {
      get { return m_sDocuTitle; }
      set 
      {
        m_sDocuTitle = value;
        if (value == null || value.Trim() == "") FieldToNull("sDocuTitle"); else FieldToNotNull("sDocuTitle");
      }
    }
    private string m_sDocuRef1 = "";
    public string sDocuRef1
    {
      get { return m_sDocuRef1; }
      set 
      {
        m_sDocuRef1 = value;
        if (value == null || value.Trim() == "") FieldToNull("sDocuRef1"); else FieldToNotNull("sDocuRef1");
      }
    }
    private string m_sDocuRef2 = "";
    public string sDocuRef2
    {
      get { return m_sDocuRef2; }
      set 
      {
        m_sDocuRef2 = value;
        if (value == null || value.Trim() == "") FieldToNull("sDocuRef2"); else FieldToNotNull("sDocuRef2");
      }
    }
    private string m_sDocuRef3 = "";
    public string sDocuRef3
    {
      get { return m_sDocuRef3; }
      set 
      {
        m_sDocuRef3 = value;
        if (value == null || value.Trim() == "") FieldToNull("sDocuRef3"); else FieldToNotNull("sDocuRef3");
      }
    }
    private string m_sDocuRef4 = "";
    public string sDocuRef4
    {
      get { return m_sDocuRef4; }
      set 
      {
        m_sDocuRef4 = value;
        if (value == null || value.Trim() == "") FieldToNull("sDocuRef4"); else FieldToNotNull("sDocuRef4");
      }
    }
    private string m_sDocuRef5 = "";
    public string sDocuRef5
    {
      get { return m_sDocuRef5; }
      set 
      {
        m_sDocuRef5 = value;
        if (value == null || value.Trim() == "") FieldToNull("sDocuRef5"); else FieldToNotNull("sDocuRef5");
      }
    }
    private string m_dtPostDate;
    public string dtPostDate
    {
      get { return m_dtPostDate; }
      set 
      {
        m_dtPostDate = value;
        FieldToNotNull("dtPostDate");
      }
    }
    /// <summary>
    /// InsertSQL and UpdateSQL write whatever the audit columns hold. Within this class only
    /// FillProperties and LoadFromXML assign them, so a caller must set them before an insert or
    /// update.
    /// </summary>
    private string m_sInsert_id;
    public string sInsert_id
    {
      get { return m_sInsert_id; }
      set 
      {
        m_sInsert_id = value;
        FieldToNotNull("sInsert_id");
      }
    }
    private string m_dtInsert_dt;
    public string dtInsert_dt
    {
      get { return m_dtInsert_dt; }
      set 
      {
        m_dtInsert_dt = value;
        FieldToNotNull("dtInsert_dt");
      }
    }
    private string m_sLastUpdate_id;
    public string sLastUpdate_id
    {
      get { return m_sLastUpdate_id; }
      set 
      {
        m_sLastUpdate_id = value;
        FieldToNotNull("sLastUpdate_id");
      }
    }
    private string m_dtLastUpdate_dt;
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
    /// InsertSQL resets this to 1, and UpdateSQL adds 1 before writing it. Because it is a short,
    /// 32767 + 1 wraps to -32768 in the default unchecked context.
    /// </summary>
    private short m_iConcurrency_id;
    public short iConcurrency_id
    {
      get { return m_iConcurrency_id; }
      set 
      {
        m_iConcurrency_id = value;
        FieldToNotNull("iConcurrency_id");
      }
    }

    #endregion

    #region Data Access Methods

    /// <summary>
    /// Loads the row with the given key into the backing fields. WhereFilter stays at PrimaryKey
    /// afterwards, so later SelectSQL, UpdateSQL or DeleteSQL calls on this object also target that
    /// iDO_id unless the filter is changed.
    /// </summary>
    public virtual void LoadByPK(int iPK)
    {
      // The filter and the key must be set before SelectSQL runs, because WhereFilterGet reads
      // both when it builds the WHERE clause.
      WhereFilter = WhereFilters.PrimaryKey;
      iDO_id = iPK;

      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;
      // Exactly one row gives index 0. Any other count, such as zero for a missing key, sets -1,
      // and FillProperties still runs with that index.
      if (m_TotalRows == 1)
        iDataTableIndex = 0;
      else
        iDataTableIndex = -1;
      FillProperties();
    }

    /// <summary>
    /// Inserts new jalrabexDO object in the database.
    /// </summary>
    public virtual void Insert()
    {
      // Passes the work to the inherited InsertInOwnTransaction; this method builds no SQL itself.
      InsertInOwnTransaction();
    }

    /// <summary>
    /// Writes every column from the current property values to the row with the given key. The
    /// object must therefore already hold the full row, for example from LoadByPK, or the default
    /// values are written over the stored ones. UpdateSQL also increments iConcurrency_id on this
    /// object.
    /// </summary>
    public virtual void UpdateByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;
      iDO_id = iPK;

      // UpdateSQL runs after the filter is set because it ends by appending WhereFilterGet.
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
    }

    /// <summary>
    /// Uses the same order as UpdateByPK: filter and key first. For example, DeleteByPK(17) runs
    /// "DELETE FROM jalrabexDO  WHERE iDO_id = 17".
    /// </summary>
    public virtual void DeleteByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;
      iDO_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }

    /// <summary>
    /// Deletes whatever rows the current WhereFilter matches, using no key of its own. With
    /// WhereFilter None the statement has no WHERE clause at all.
    /// </summary>
    public virtual void Delete(bool isZeroRowsOK)
	{
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
	}

    /// <summary>
    /// Runs the current SelectSQL and puts the cursor at the first row. It must be called before
    /// Read, which reads m_DataSet. The isUseBuffer flag only chooses getDataSetBuffer over
    /// getDataSet.
    /// </summary>
    public void Open(Boolean isUseBuffer)
    {
      iDataTableIndex = 0;

      if (isUseBuffer)
        m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
      else
        m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

      // RowCount returns this value until the next LoadByPK or Open.
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;
    }

    /// <summary>
    /// Works as a cursor over the DataSet loaded by Open: it fills the properties from the current
    /// index, then advances it. With 3 rows, the calls see index 0, 1 and 2 and return true, and
    /// the fourth call sees 3 &gt; 2 and returns false. With 0 rows the first call sees 0 &gt; -1
    /// and returns false.
    /// </summary>
    public bool Read()
    {
      if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
        return false;
      else
      {
        // FillProperties must run before the increment so that it sees the index of the row being
        // returned.
        FillProperties();
        iDataTableIndex++;
        return true;
      }
    }

    /// <summary>
    /// Public method to return a DataSet for generic reporting.
    /// </summary>
    /// <returns>Returns a DataSet.</returns>
    public DataSet GetDataSet()
    {
      // Replaces the shared m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so
      // RowCount still reports the previous load.
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      return m_DataSet;
    }

    #endregion

    #region SQL Stuction Section

    /// <summary>
    /// Builds the query text used by LoadByPK, Open and GetDataSet from the three filter fields.
    /// </summary>
    public override string SelectSQL()
    {
      switch (m_SelectFilter)
      {
        case SelectFilters.VALNOLIASelectCustom:
          // Custom text is returned as it is, with no WHERE or ORDER BY fragment appended, so it
          // must be a complete statement.
          return VALNOLIASelectCustom;
        case SelectFilters.All:
        default:
          // For example, with WhereFilter IX_jalrabexDO and OrderByFilter sCompanyCode the result
          // is SELECT * FROM jalrabexDO followed by a WHERE on sCompanyCode and sDONum and then
          // ORDER BY sCompanyCode.
          return "SELECT * FROM jalrabexDO " +
            WhereFilterGet() + OrderByFilterGet();
      }
    }

    /// <summary>
    /// Build an INSERT INTO SQL command using the member variables as 
    /// the source for the field values. This auto generates a new 
    /// primary key.
    /// </summary>
    /// <returns>Returns the INSERT INTO SQL command as a string.</returns>
    public override string InsertSQL()
    {
      // Reads MAX(iDO_id) + 1 on Connection with no transaction, then builds the statement with
      // that key.
      int iNextID = GetNewPrimaryKey();
      return InsertSQL(iNextID);
    }

    /// <summary>
    /// Build an INSERT INTO SQL command using the member variables as 
    /// the source for the field values. This auto generates a new 
    /// primary key.
    /// </summary>
    /// <returns>Returns the INSERT INTO SQL command as a string.</returns>
    public override string InsertSQL(SqlTransaction tr)
    {
      // Works like InsertSQL() but reads the next key inside tr with lock hints, so the key lookup
      // becomes part of the caller's transaction.
      int iNextID = GetNewPrimaryKey(tr);
      return InsertSQL(iNextID);
    }

    public override string InsertSQL(int iNextID)
    {
      // Each new row starts at concurrency 1. The value goes through the setter, so FieldToNotNull
      // is reported as well.
      iConcurrency_id = 1;

      // With PKGenerate false, iNextID is ignored and the key already held in m_iDO_id is written.
      if (m_PKGenerate)
        m_iDO_id = iNextID;

      // The column list and the value list must stay in the same order, and each value helper
      // receives the name of its own column. m_iDO_id is joined in as a bare integer.
      string sSQL = "INSERT INTO jalrabexDO (iDO_id" +
       ", sCompanyCode" +
       ", sDONum" +
       ", dtDODate" +
       ", sBPCode" +
       ", sBPLocationCode" +
       ", sBPLocationCode2" +
       ", sBPLocationCode3" +
       ", sBPLocationCode4" +
       ", sDORef" +
       ", sDOSubject" +
       ", sEmployeeCode" +
       ", sDORemark" +
       ", sDOComment" +
       ", sCurrencyCode" +
       ", nDOExchange" +
       ", sDOPayTerm" +
       ", sDOTerms" +
       ", isDOVoid" +
       ", isDOInclusive" +
       ", isPrintLH" +
       ", sDODocuProperties" +
       ", sLayoutCode" +
       ", sLayoutSize" +
       ", sDocuTitle" +
       ", sDocuRef1" +
       ", sDocuRef2" +
       ", sDocuRef3" +
       ", sDocuRef4" +
       ", sDocuRef5" +
       ", dtPostDate" +
       ", sInsert_id" +
       ", dtInsert_dt" +
       ", sLastUpdate_id" +
       ", dtLastUpdate_dt" +
       ", iConcurrency_id" +
       ") VALUES (" +
        m_iDO_id +
        ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
        ", " + StringToSQLCMDValue("sDONum", sDONum) +
        ", " + DateTimeToSQLCMDValue("dtDODate",dtDODate) +
        ", " + StringToSQLCMDValue("sBPCode", sBPCode) +
        ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) +
        ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) +
        ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) +
        ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) +
        ", " + StringToSQLCMDValue("sDORef", sDORef) +
        ", " + StringToSQLCMDValue("sDOSubject", sDOSubject) +
        ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) +
        ", " + StringToSQLCMDValue("sDORemark", sDORemark) +
        ", " + StringToSQLCMDValue("sDOComment", sDOComment) +
        ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) +
        ", " + DoubleToSQLCMDValue("nDOExchange", nDOExchange) +
        ", " + StringToSQLCMDValue("sDOPayTerm", sDOPayTerm) +
        ", " + StringToSQLCMDValue("sDOTerms", sDOTerms) +
        ", " + BoolToSQLCMDValue("isDOVoid", isDOVoid) +
        ", " + BoolToSQLCMDValue("isDOInclusive", isDOInclusive) +
        ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH) +
        ", " + StringToSQLCMDValue("sDODocuProperties", sDODocuProperties) +
        ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) +
        ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) +
        ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) +
        ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) +
        ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) +
        ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) +
        ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) +
        ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) +
        ", " + DateTimeToSQLCMDValue("dtPostDate",dtPostDate) +
        ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) +
        ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) +
        ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +
        ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) +
        ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +
      ")";

      return sSQL;
    }

    /// <summary>
    /// Rewrites every column except iDO_id. The key appears only in the WHERE clause that
    /// WhereFilterGet supplies.
    /// </summary>
    public override string UpdateSQL()
    {
      // Incremented before the text is built, so the new value is the one written. Calling
      // UpdateSQL twice without running the first statement still bumps it twice.
      iConcurrency_id += 1;

      string sSQL = "UPDATE jalrabexDO SET " +
        "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", " +
        "sDONum = " + StringToSQLCMDValue("sDONum", sDONum) + ", " +
        "dtDODate = " + DateTimeToSQLCMDValue("dtDODate",dtDODate) + ", " +
        "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", " +
        "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", " +
        "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", " +
        "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", " +
        "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", " +
        "sDORef = " + StringToSQLCMDValue("sDORef", sDORef) + ", " +
        "sDOSubject = " + StringToSQLCMDValue("sDOSubject", sDOSubject) + ", " +
        "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", " +
        "sDORemark = " + StringToSQLCMDValue("sDORemark", sDORemark) + ", " +
        "sDOComment = " + StringToSQLCMDValue("sDOComment", sDOComment) + ", " +
        "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", " +
        "nDOExchange = " + DoubleToSQLCMDValue("nDOExchange", nDOExchange) + ", " +
        "sDOPayTerm = " + StringToSQLCMDValue("sDOPayTerm", sDOPayTerm) + ", " +
        "sDOTerms = " + StringToSQLCMDValue("sDOTerms", sDOTerms) + ", " +
        "isDOVoid = " + BoolToSQLCMDValue("isDOVoid", isDOVoid) + ", " +
        "isDOInclusive = " + BoolToSQLCMDValue("isDOInclusive", isDOInclusive) + ", " +
        "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", " +
        "sDODocuProperties = " + StringToSQLCMDValue("sDODocuProperties", sDODocuProperties) + ", " +
        "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", " +
        "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", " +
        "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", " +
        "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", " +
        "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", " +
        "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", " +
        "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", " +
        "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", " +
        "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate",dtPostDate) + ", " +
        "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
        "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", " +
        "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
        "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", " +
        "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", " +
      "";

      // Each assignment ends with ", ", so the last two characters are cut to drop the final comma
      // and space. For example, "...iConcurrency_id = 3, " becomes "...iConcurrency_id = 3" before
      // the WHERE clause is appended.
      sSQL = sSQL.Substring(0, sSQL.Length - 2);
      // With WhereFilter None nothing is appended, and the UPDATE applies to every row.
      sSQL = sSQL + WhereFilterGet();

      return sSQL;
    }

    /// <summary>
    /// The trailing space separates the table name from the fragment; each WhereFilterGet fragment
    /// also starts with a space.
    /// </summary>
    public override string DeleteSQL()
    {
      string sSQL = "DELETE FROM jalrabexDO ";
      sSQL += WhereFilterGet();

      return sSQL;
    }

    /// <summary>
    /// Turns m_WhereFilter into a WHERE fragment built from the current property values. String
    /// values pass through ConvertStringForSQL and are wrapped in single quotes, while iDO_id is
    /// inserted as a number. Every fragment except None starts with a space so it can follow the
    /// table name directly.
    /// </summary>
    public string WhereFilterGet()
    {
      switch (m_WhereFilter)
      {
        case WhereFilters.sCompanyCode:
          // sCompanyCode and FK_jalrabexDO_jalrabexCompany produce the same clause.
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
        case WhereFilters.FK_jalrabexDO_jalrabexBPLocation:
          // Matches on the partner code together with the first location code only;
          // sBPLocationCode2 to sBPLocationCode4 take no part.
          return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "' AND sBPLocationCode = '" + ConvertStringForSQL(sBPLocationCode) + "'";
        case WhereFilters.FK_jalrabexDO_jalrabexCompany:
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
        case WhereFilters.FK_jalrabexDO_jalrabexCurrency:
          return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
        case WhereFilters.FK_jalrabexDO_jalrabexEmployee:
          return " WHERE sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";
        case WhereFilters.PK_jalrabexDO:
          // PK_jalrabexDO and PrimaryKey give identical text; the key-based methods use
          // PrimaryKey.
          return " WHERE iDO_id = " + iDO_id;
        case WhereFilters.IX_jalrabexDO:
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sDONum = '" + ConvertStringForSQL(sDONum) + "'";
        case WhereFilters.VALNOLIAWhereCustom:
          // Only a space is added, so the custom text must supply its own WHERE keyword, unlike
          // the custom case in OrderByFilterGet.
          return " " + VALNOLIAWhereCustom;
        case WhereFilters.PrimaryKey:
          return " WHERE iDO_id = " + iDO_id;
        case WhereFilters.None:
          return "";

        default:
          // Every named WhereFilters member has a case above, so this branch is reached only for a
          // cast integer outside the enum. WHERE 0 = 1 then matches no rows.
          return " WHERE 0 = 1";
      }
    }

    /// <summary>
    /// Returns an ORDER BY fragment. Any value without a case falls through to the empty string at
    /// the end.
    /// </summary>
    public string OrderByFilterGet()
    {
      switch (m_OrderByFilter)
      {
        case OrderByFilters.sCompanyCode:
          return " ORDER BY sCompanyCode";
        case OrderByFilters.VALNOLIAOrderByCustom:
          // The keyword is supplied here, so VALNOLIAOrderByCustom holds only the column list.
          return " ORDER BY " + VALNOLIAOrderByCustom;
        case OrderByFilters.None:
          return "";
      }
      return "";
    }

    #endregion

    /// <summary>
    /// The members after sCompanyCode = 1 count up implicitly, so FK_jalrabexDO_jalrabexBPLocation
    /// is 2 and IX_jalrabexDO is 7. None is 0, the default of m_WhereFilter. Inserting a member in
    /// the middle shifts the numbers of all members after it.
    /// </summary>
    public enum WhereFilters
    {
      sCompanyCode = 1,
      FK_jalrabexDO_jalrabexBPLocation,
      FK_jalrabexDO_jalrabexCompany,
      FK_jalrabexDO_jalrabexCurrency,
      FK_jalrabexDO_jalrabexEmployee,
      PK_jalrabexDO,
      IX_jalrabexDO,
      None = 0,
      VALNOLIAWhereCustom = 255,
      PrimaryKey = 256
    }

    public enum OrderByFilters
    {
      sCompanyCode = 1,
      /// <summary>
      /// None is 0, the default of m_OrderByFilter.
      /// </summary>
      None = 0,
      VALNOLIAOrderByCustom = 255
    }

    public enum SelectFilters
    {
      /// <summary>
      /// All has no explicit value and is therefore 0, the default of m_SelectFilter.
      /// </summary>
      All,
      VALNOLIASelectCustom = 255
    }

    /// <summary>
    /// Returns the row count from the last LoadByPK or Open; GetDataSet does not update it.
    /// </summary>
    public int RowCount()
    {
      return m_TotalRows;
    }

    /// <summary>
    /// Copies the current data row straight into the backing fields, bypassing the setters, so no
    /// per-column FieldToNull or FieldToNotNull calls are made. AllFieldToNull runs once first for
    /// the whole object.
    /// </summary>
    private void FillProperties()
    {
      AllFieldToNull();

      // Each call reads a column by name, so these names must match the columns returned by
      // SelectSQL, including any custom select.
      m_iDO_id = FieldToInt32("iDO_id");
    m_sCompanyCode = FieldToString("sCompanyCode");
    m_sDONum = FieldToString("sDONum");
    m_dtDODate = FieldToDateTime("dtDODate");
    m_sBPCode = FieldToString("sBPCode");
    m_sBPLocationCode = FieldToString("sBPLocationCode");
    m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
    m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
    m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
    m_sDORef = FieldToString("sDORef");
    m_sDOSubject = FieldToString("sDOSubject");
    m_sEmployeeCode = FieldToString("sEmployeeCode");
    m_sDORemark = FieldToString("sDORemark");
    m_sDOComment = FieldToString("sDOComment");
    m_sCurrencyCode = FieldToString("sCurrencyCode");
    m_nDOExchange = FieldToDouble("nDOExchange");
    m_sDOPayTerm = FieldToString("sDOPayTerm");
    m_sDOTerms = FieldToString("sDOTerms");
    m_isDOVoid = FieldToBool("isDOVoid");
    m_isDOInclusive = FieldToBool("isDOInclusive");
    m_isPrintLH = FieldToBool("isPrintLH");
    m_sDODocuProperties = FieldToString("sDODocuProperties");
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
    }

    #region XML Support Methods

    /// <summary>
    /// Writes one DO element with iDO_id as an attribute and every other column as a child element
    /// named after it; these are the names LoadFromXML looks up. Numbers and flags are written with
    /// ToString, and for the decimal that uses the current culture.
    /// </summary>
    public void SaveAsXML(System.Xml.XmlWriter xmlw)
    {
      xmlw.WriteStartElement("DO");
      xmlw.WriteAttributeString("iDO_id", m_iDO_id.ToString());
      xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
      xmlw.WriteElementString("sDONum", m_sDONum);
      xmlw.WriteElementString("dtDODate", m_dtDODate);
      xmlw.WriteElementString("sBPCode", m_sBPCode);
      xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
      xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
      xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
      xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
      xmlw.WriteElementString("sDORef", m_sDORef);
      xmlw.WriteElementString("sDOSubject", m_sDOSubject);
      xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
      xmlw.WriteElementString("sDORemark", m_sDORemark);
      xmlw.WriteElementString("sDOComment", m_sDOComment);
      xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
      xmlw.WriteElementString("nDOExchange", m_nDOExchange.ToString());
      xmlw.WriteElementString("sDOPayTerm", m_sDOPayTerm);
      xmlw.WriteElementString("sDOTerms", m_sDOTerms);
      xmlw.WriteElementString("isDOVoid", m_isDOVoid.ToString());
      xmlw.WriteElementString("isDOInclusive", m_isDOInclusive.ToString());
      xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
      xmlw.WriteElementString("sDODocuProperties", m_sDODocuProperties);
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
      xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
      xmlw.WriteEndElement();
    }

    /// <summary>
    /// Reads the layout that SaveAsXML writes, but assigns through the setters. Unlike
    /// FillProperties, each column is therefore reported to FieldToNull or FieldToNotNull, and a
    /// blank optional text element is marked null. If a child element is missing, the indexer
    /// returns null and the InnerText access throws.
    /// </summary>
    public void LoadFromXML(System.Xml.XmlNode xmlData)
    {
      // The key is read from an attribute, not an element, and assigned through iDO_id, which
      // reports nothing.
      iDO_id = ConvertToInt32(xmlData.Attributes["iDO_id"].Value);
      sCompanyCode = xmlData["sCompanyCode"].InnerText;
      sDONum = xmlData["sDONum"].InnerText;
      dtDODate = xmlData["dtDODate"].InnerText;
      sBPCode = xmlData["sBPCode"].InnerText;
      sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
      sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
      sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
      sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
      sDORef = xmlData["sDORef"].InnerText;
      sDOSubject = xmlData["sDOSubject"].InnerText;
      sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
      sDORemark = xmlData["sDORemark"].InnerText;
      sDOComment = xmlData["sDOComment"].InnerText;
      sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
      // Convert.ToDecimal parses with the current culture, so it matches the ToString output of
      // SaveAsXML only when both run under the same culture.
      nDOExchange = Convert.ToDecimal(xmlData["nDOExchange"].InnerText);
      sDOPayTerm = xmlData["sDOPayTerm"].InnerText;
      sDOTerms = xmlData["sDOTerms"].InnerText;
      // bool.ToString wrote "True" or "False", which Convert.ToBoolean accepts regardless of case.
      isDOVoid = Convert.ToBoolean(xmlData["isDOVoid"].InnerText);
      isDOInclusive = Convert.ToBoolean(xmlData["isDOInclusive"].InnerText);
      isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
      sDODocuProperties = xmlData["sDODocuProperties"].InnerText;
      sLayoutCode = xmlData["sLayoutCode"].InnerText;
      sLayoutSize = xmlData["sLayoutSize"].InnerText;
      sDocuTitle = xmlData["sDocuTitle"].InnerText;
      sDocuRef1 = xmlData["sDocuRef1"].InnerText;
      sDocuRef2 = xmlData["sDocuRef2"].InnerText;
      sDocuRef3 = xmlData["sDocuRef3"].InnerText;
      sDocuRef4 = xmlData["sDocuRef4"].InnerText;
      sDocuRef5 = xmlData["sDocuRef5"].InnerText;
      dtPostDate = xmlData["dtPostDate"].InnerText;
      sInsert_id = xmlData["sInsert_id"].InnerText;
      dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
      sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
      dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
      iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    }
    #endregion

    /// <summary>
    /// The next key is the current maximum plus one; for example, a MAX of 41 gives 42. This public
    /// overload runs on Connection outside any transaction.
    /// </summary>
    public int GetNewPrimaryKey()
    {
      string sSQL = "SELECT MAX(iDO_id) FROM jalrabexDO";
      return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1);
    }

    private int GetNewPrimaryKey(SqlTransaction tr)
    {
      // UPDLOCK with HOLDLOCK keeps a range update lock on this read until tr ends. A second
      // transaction running the same query waits until the first commits or rolls back, and then
      // sees the row it inserted.
      string sSQL = "SELECT MAX(iDO_id) FROM jalrabexDO WITH (UPDLOCK, HOLDLOCK)";
      return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1);
    }

  }
}
