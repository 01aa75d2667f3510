/*
 * Maps rows of the jalrabexSA_Import table to and from an object. Each column has a backing field
 * and a property whose setter also reports the column's null state to the inherited base through
 * FieldToNull or FieldToNotNull. SQL text is built by string concatenation: column values pass
 * through the base class's ...ToSQLCMDValue helpers, and the WHERE and ORDER BY clauses come from
 * whichever filter enum values are current, so callers set the filters and the matching properties
 * before asking for a statement. Rows are read from a DataSet held in m_DataSet, either one row
 * through LoadByPK or many through Open followed by repeated Read, and FillProperties copies each
 * row into the fields. Inserts take a key of MAX(iSA_id) + 1 unless PKGenerate is off, and the
 * concurrency counter starts at 1 on insert and rises by one on each update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer {

  //============================================================
  //	Description: The jalrabexSA_Import table Data Access class.
  //============================================================

public class SA_ImportDC : ISCDDC {

	//------------------	
  //Enumerators
  //------------------	
	public enum SelectFilters {
    /// <summary>
    /// All has no case of its own in SelectSQL and so takes the default SELECT; only
    /// VALNOLIASelectCustom swaps in the caller's own statement text.
    /// </summary>
    All = 0
		,VALNOLIASelectCustom			= 255		//reserved for VALNOLIA
  }

  /// <summary>
  /// PK_jalrabexSA_Import and PrimaryKey produce the same key clause in WhereFilterGet. A value
  /// cast from an integer outside these members falls to the default " WHERE 0 = 1", which matches
  /// no row.
  /// </summary>
  public enum WhereFilters {
    sCompanyCode = 1
    ,PK_jalrabexSA_Import = 2
    ,None = 0
		,VALNOLIAWhereCustom			= 255		//reserved for VALNOLIA
		,PrimaryKey						= 256
  }
  
  /// <summary>
  /// Only sCompanyCode and VALNOLIAOrderByCustom add an ORDER BY; None and any other value add
  /// nothing.
  /// </summary>
  public enum OrderByFilters {
    sCompanyCode = 1
    ,None = 0
		,VALNOLIAOrderByCustom		= 255		//reserved for VALNOLIA
   }

  //-------------------
  //Private mymbers
  //-------------------
  private SelectFilters m_SelectFilter;
  /// <summary>
  /// Starts as WhereFilters.None (enum value 0), which WhereFilterGet turns into an empty clause,
  /// so a statement built before a filter is set has no WHERE.
  /// </summary>
  private WhereFilters m_WhereFilter;	
  /// <summary>
  /// Starts as OrderByFilters.None, so a fresh instance selects with no ORDER BY.
  /// </summary>
  private OrderByFilters m_OrderByFilter;

	//additional table properties
  private bool m_PKGenerate = true;                                                 //Used to set if New PK will be create when insert [default = true]

  //table columns
  private int m_iSA_id;
  /// <summary>
  /// String columns start as "" so the getters never return null before a load, but these
  /// initialisers bypass the setters, so no null flags are reported for them.
  /// </summary>
  private string m_sCompanyCode = "";
  private string m_sSANum = "";
  /// <summary>
  /// Dates are held as strings and have no initialiser, so this field and the audit fields below
  /// stay null until they are set or loaded.
  /// </summary>
  private string m_dtSADate;
  private string m_sAdjCode = "";
  private string m_sJobCode = "";
  private string m_sItemCodeOld = "";
  /// <summary>
  /// Decimal columns are written through DoubleToSQLCMDValue and read back through FieldToDouble.
  /// </summary>
  private decimal m_nSAQtyOld;
  private decimal m_nSACostOld;
  private string m_sWarehouseCodeOld = "";
  private string m_sSALocationOld = "";
  private string m_sSALotOld = "";
  private string m_sItemCodeNew = "";
  private decimal m_nSAQtyNew;
  private decimal m_nSACostNew;
  private string m_sWarehouseCodeNew = "";
  private string m_sSALocationNew = "";
  private string m_sSALotNew = "";
  private string m_sSARemark = "";
  private string m_sSAComment = "";
  private string m_sSAChartIvyOld = "";
  private string m_sSAChartIvyNew = "";
  private string m_sSAChartAdj = "";
  private bool m_isSAOpen;
  private string m_sImportStatus = "";
  private string m_sImportResult = "";
  private string m_sInsert_id;
  private string m_dtInsert_dt;
  private string m_sLastUpdate_id;
  private string m_dtLastUpdate_dt;
  /// <summary>
  /// Row version counter: InsertSQL sets it to 1 and UpdateSQL adds 1 before writing.
  /// </summary>
  private short m_iConcurrency_id;

  //-------------------
  //Constructors
  //-------------------
	#region Constructors

  public SA_ImportDC() {
		// Tells the base class that iSA_id is the single primary key column.
		PKFields = new string[1];
		PKFields[0] = "iSA_id";
  }

  /// <summary>
  /// Chains to the default constructor so PKFields is set up before the connection is stored.
  /// </summary>
  public SA_ImportDC(SqlConnection cn) : this() {
    Connection = cn;
  }


	#endregion

  //-------------------
  //Public Properties
  //-------------------

  public SelectFilters SelectFilter {
    get {
      return m_SelectFilter;
    }
    set {
      m_SelectFilter = value;      
    }
  }

  public WhereFilters WhereFilter {
    get {
      return m_WhereFilter;
    }
    set {
      m_WhereFilter = value;      
	  }
  }
  
  public OrderByFilters OrderByFilter {
    get {
      return m_OrderByFilter;
    }
    set {
      m_OrderByFilter = value;
    }
  }

	public bool PKGenerate {
		get {
			return m_PKGenerate;
		}
		set {
			m_PKGenerate = value;
		}
	}

  #region Columns Properties

  /// <summary>
  /// Unlike the other column setters, this one reports no null state, and the key goes into INSERT
  /// and WHERE text as a bare integer, not through a helper.
  /// </summary>
  public int iSA_id {
    get {
      return m_iSA_id;
    }
    set {
      m_iSA_id = value;
    }
  }

  /// <summary>
  /// Read-only name of the table; the SQL builders repeat the same literal rather than reading this
  /// property.
  /// </summary>
  public string TableName {
    get {
      return "jalrabexSA_Import";
    }
  }

  public string sCompanyCode {
    get {
      return m_sCompanyCode;
    }
    set {
      m_sCompanyCode = value;
      // The trim is used only for the test, so a whitespace-only value such as "  " is flagged
      // null while "  " stays in the field; this pattern repeats in every string setter.
      if(value == null || value.Trim() == "") FieldToNull("sCompanyCode"); else FieldToNotNull("sCompanyCode");
    }
  }

  public string sSANum {
    get {
      return m_sSANum;
    }
    set {
      m_sSANum = value;
      if(value == null || value.Trim() == "") FieldToNull("sSANum"); else FieldToNotNull("sSANum");
    }
  }

  public string dtSADate {
    get {
      return m_dtSADate;
    }
    set {
      m_dtSADate = value;
      // Date, numeric, bool and audit setters always flag not-null, even when the value is null,
      // "" or zero.
      FieldToNotNull("dtSADate");
    }
  }

  public string sAdjCode {
    get {
      return m_sAdjCode;
    }
    set {
      m_sAdjCode = value;
      if(value == null || value.Trim() == "") FieldToNull("sAdjCode"); else FieldToNotNull("sAdjCode");
    }
  }

  public string sJobCode {
    get {
      return m_sJobCode;
    }
    set {
      m_sJobCode = value;
      if(value == null || value.Trim() == "") FieldToNull("sJobCode"); else FieldToNotNull("sJobCode");
    }
  }

  public string sItemCodeOld {
    get {
      return m_sItemCodeOld;
    }
    set {
      m_sItemCodeOld = value;
      if(value == null || value.Trim() == "") FieldToNull("sItemCodeOld"); else FieldToNotNull("sItemCodeOld");
    }
  }

  public decimal nSAQtyOld {
    get {
      return m_nSAQtyOld;
    }
    set {
      m_nSAQtyOld = value;
      FieldToNotNull("nSAQtyOld");
    }
  }

  public decimal nSACostOld {
    get {
      return m_nSACostOld;
    }
    set {
      m_nSACostOld = value;
      FieldToNotNull("nSACostOld");
    }
  }

  public string sWarehouseCodeOld {
    get {
      return m_sWarehouseCodeOld;
    }
    set {
      m_sWarehouseCodeOld = value;
      if(value == null || value.Trim() == "") FieldToNull("sWarehouseCodeOld"); else FieldToNotNull("sWarehouseCodeOld");
    }
  }

  public string sSALocationOld {
    get {
      return m_sSALocationOld;
    }
    set {
      m_sSALocationOld = value;
      if(value == null || value.Trim() == "") FieldToNull("sSALocationOld"); else FieldToNotNull("sSALocationOld");
    }
  }

  public string sSALotOld {
    get {
      return m_sSALotOld;
    }
    set {
      m_sSALotOld = value;
      if(value == null || value.Trim() == "") FieldToNull("sSALotOld"); else FieldToNotNull("sSALotOld");
    }
  }

  public string sItemCodeNew {
    get {
      return m_sItemCodeNew;
    }
    set {
      m_sItemCodeNew = value;
      if(value == null || value.Trim() == "") FieldToNull("sItemCodeNew"); else FieldToNotNull("sItemCodeNew");
    }
  }

  public decimal nSAQtyNew {
    get {
      return m_nSAQtyNew;
    }
    set {
      m_nSAQtyNew = value;
      FieldToNotNull("nSAQtyNew");
    }
  }

  public decimal nSACostNew {
    get {
      return m_nSACostNew;
    }
    set {
      m_nSACostNew = value;
      FieldToNotNull("nSACostNew");
    }
  }

  public string sWarehouseCodeNew {
    get {
      return m_sWarehouseCodeNew;
    }
    set {
      m_sWarehouseCodeNew = value;
      if(value == null || value.Trim() == "") FieldToNull("sWarehouseCodeNew"); else FieldToNotNull("sWarehouseCodeNew");
    }
  }

  public string sSALocationNew {
    get {
      return m_sSALocationNew;
    }
    set {
      m_sSALocationNew = value;
      if(value == null || value.Trim() == "") FieldToNull("sSALocationNew"); else FieldToNotNull("sSALocationNew");
    }
  }

  public string sSALotNew {
    get {
      return m_sSALotNew;
    }
    set {
      m_sSALotNew = value;
      if(value == null || value.Trim() == "") FieldToNull("sSALotNew"); else FieldToNotNull("sSALotNew");
    }
  }

  public string sSARemark {
    get {
      return m_sSARemark;
    }
    set {
      m_sSARemark = value;
      if(value == null || value.Trim() == "") FieldToNull("sSARemark"); else FieldToNotNull("sSARemark");
    }
  }

  public string sSAComment {
    get {
      return m_sSAComment;
    }
    set {
      m_sSAComment = value;
      if(value == null || value.Trim() == "") FieldToNull("sSAComment"); else FieldToNotNull("sSAComment");
    }
  }

  public string sSAChartIvyOld {
    get {
      return m_sSAChartIvyOld;
    }
    set {
      m_sSAChartIvyOld = value;
      if(value == null || value.Trim() == "") FieldToNull("sSAChartIvyOld"); else FieldToNotNull("sSAChartIvyOld");
    }
  }

  public string sSAChartIvyNew {
    get {
      return m_sSAChartIvyNew;
    }
    set {
      m_sSAChartIvyNew = value;
      if(value == null || value.Trim() == "") FieldToNull("sSAChartIvyNew"); else FieldToNotNull("sSAChartIvyNew");
    }
  }

  public string sSAChartAdj {
    get {
      return m_sSAChartAdj;
    }
    set {
      m_sSAChartAdj = value;
      if(value == null || value.Trim() == "") FieldToNull("sSAChartAdj"); else FieldToNotNull("sSAChartAdj");
    }
  }

  public bool isSAOpen {
    get {
      return m_isSAOpen;
    }
    set {
      m_isSAOpen = value;
      FieldToNotNull("isSAOpen");
    }
  }

  public string sImportStatus {
    get {
      return m_sImportStatus;
    }
    set {
      m_sImportStatus = value;
      if(value == null || value.Trim() == "") FieldToNull("sImportStatus"); else FieldToNotNull("sImportStatus");
    }
  }

  public string sImportResult {
    get {
      return m_sImportResult;
    }
    set {
      m_sImportResult = value;
      if(value == null || value.Trim() == "") FieldToNull("sImportResult"); else FieldToNotNull("sImportResult");
    }
  }

  public string sInsert_id {
    get {
      return m_sInsert_id;
    }
    set {
      m_sInsert_id = value;
      FieldToNotNull("sInsert_id");
    }
  }

  public string dtInsert_dt {
    get {
      return m_dtInsert_dt;
    }
    set {
      m_dtInsert_dt = value;
      FieldToNotNull("dtInsert_dt");
    }
  }

  public string sLastUpdate_id {
    get {
      return m_sLastUpdate_id;
    }
    set {
      m_sLastUpdate_id = value;
      FieldToNotNull("sLastUpdate_id");
    }
  }

  public string dtLastUpdate_dt {
    get {
      return m_dtLastUpdate_dt;
    }
    set {
      m_dtLastUpdate_dt = value;
      FieldToNotNull("dtLastUpdate_dt");
    }
  }

  public short iConcurrency_id {
    get {
      return m_iConcurrency_id;
    }
    set {
      m_iConcurrency_id = value;
      FieldToNotNull("iConcurrency_id");
    }
  }

  #endregion



  #region ISCDDC Members

  /// <summary>
  /// Overwrites WhereFilter and iSA_id, and both remain set after the call, so a later UpdateSQL or
  /// DeleteSQL targets the same key.
  /// </summary>
  public virtual void LoadByPK(int iPK) {
    WhereFilter = WhereFilters.PrimaryKey;
    iSA_id = iPK;
    m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
    m_TotalRows = m_DataSet.Tables[0].Rows.Count;
    // Exactly one row puts the index at 0. Zero rows, or more than one, set it to -1, and
    // FillProperties still runs afterwards.
    if(m_TotalRows == 1) {
      iDataTableIndex = 0;                //Position index to zero
    } else {
      iDataTableIndex = -1;               //No Rows, move index to -1
    }
    FillProperties();
  }

  /// <summary>
  /// InsertSQL() first runs its own MAX(iSA_id) query on the same connection. The INSERT is then
  /// executed as a second, separate statement.
  /// </summary>
  public virtual void Insert() {
    VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
  }

  /// <summary>
  /// Writes every column from the current property values, so those values should be loaded or set
  /// first. UpdateSQL also raises iConcurrency_id in memory even if the execution fails.
  /// </summary>
  public virtual void UpdateByPK(int iPK) {
    WhereFilter = WhereFilters.PrimaryKey;
    iSA_id = iPK;
    VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
  }

  public virtual void DeleteByPK(int iPK) {
    WhereFilter = WhereFilters.PrimaryKey;
    iSA_id = iPK;
    VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
  }

  /// <summary>
  /// Deletes whatever rows the current WhereFilter selects. With the default None the clause is
  /// empty and the DELETE has no condition.
  /// </summary>
  public virtual void Delete(bool isZeroRowsOK) {
    VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
  }


  //***********************
  public void Open(bool isUseBuffer) {
    // Resets the cursor to 0 before loading so that the first Read returns the first row.
    // isUseBuffer chooses getDataSetBuffer over getDataSet.
    iDataTableIndex = 0;
    if(isUseBuffer) {
      m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
    } else {
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
    }
    m_TotalRows = m_DataSet.Tables[0].Rows.Count;
  }


  //***********************
  public bool Read() {
    // Stops once the index passes the last row. With 3 rows, indexes 0, 1 and 2 fill the
    // properties, and at index 3, since 3 > 2, Read returns false.
    if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count -1) {
      return false;
    }
    // Filling comes before the increment, so after a true return the properties hold the row just
    // read.
    FillProperties();
    iDataTableIndex++;
    return true;
  }

  /// <summary>
  /// Replaces m_DataSet without updating m_TotalRows or iDataTableIndex, so RowCount and Read still
  /// reflect the previous Open or LoadByPK.
  /// </summary>
  public DataSet GetDataSet() {
    m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
    return m_DataSet;
  }

  public override string SelectSQL() {
    switch(m_SelectFilter) {
      case SelectFilters.VALNOLIASelectCustom:
        return VALNOLIASelectCustom;

      default:
        // Example: WhereFilter PrimaryKey, iSA_id 7 and OrderBy None give "SELECT * FROM
        // jalrabexSA_Import  WHERE iSA_id = 7". The double space arises because the clause carries
        // its own leading space.
        return "SELECT * FROM jalrabexSA_Import " + WhereFilterGet() + OrderByFilterGet();
    }
  }


  public override string InsertSQL() {
    // The key query runs even when PKGenerate is false; InsertSQL(int) then ignores the value.
    int iNextID = GetNewPrimaryKey();		//Generate new PK before calling InsertSQL(iNextID).
    return InsertSQL(iNextID);
  }

  public override string InsertSQL(SqlTransaction tr) {
    // Only the MAX query runs inside tr. The returned INSERT text still has to be executed by the
    // caller, on whichever transaction it chooses.
    int iNextID = GetNewPrimaryKey(tr);		//Generate new PK before calling InsertSQL(iNextID).
    return InsertSQL(iNextID);
  }

  public override string InsertSQL(int iNextID) {
    // Set through the property, so the column is also flagged not-null; every new row starts at
    // version 1.
    iConcurrency_id = 1;

    // With PKGenerate false the caller's existing key is kept. For example, iSA_id 42 set
    // beforehand is inserted as 42 whatever MAX returned.
    if(m_PKGenerate) m_iSA_id = iNextID;
    		
    string sSQL = "INSERT INTO jalrabexSA_Import (iSA_id";
    sSQL += ", sCompanyCode";
    sSQL += ", sSANum";
    sSQL += ", dtSADate";
    sSQL += ", sAdjCode";
    sSQL += ", sJobCode";
    sSQL += ", sItemCodeOld";
    sSQL += ", nSAQtyOld";
    sSQL += ", nSACostOld";
    sSQL += ", sWarehouseCodeOld";
    sSQL += ", sSALocationOld";
    sSQL += ", sSALotOld";
    sSQL += ", sItemCodeNew";
    sSQL += ", nSAQtyNew";
    sSQL += ", nSACostNew";
    sSQL += ", sWarehouseCodeNew";
    sSQL += ", sSALocationNew";
    sSQL += ", sSALotNew";
    sSQL += ", sSARemark";
    sSQL += ", sSAComment";
    sSQL += ", sSAChartIvyOld";
    sSQL += ", sSAChartIvyNew";
    sSQL += ", sSAChartAdj";
    sSQL += ", isSAOpen";
    sSQL += ", sImportStatus";
    sSQL += ", sImportResult";
    sSQL += ", sInsert_id";
    sSQL += ", dtInsert_dt";
    sSQL += ", sLastUpdate_id";
    sSQL += ", dtLastUpdate_dt";
    sSQL += ", iConcurrency_id";
    // The key is concatenated as a plain integer literal; every other value below goes through a
    // typed helper that also receives the column name.
    sSQL += ") VALUES (" + m_iSA_id;
    sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
    sSQL += ", " + StringToSQLCMDValue("sSANum", sSANum);
    sSQL += ", " + DateTimeToSQLCMDValue("dtSADate", dtSADate);
    sSQL += ", " + StringToSQLCMDValue("sAdjCode", sAdjCode);
    sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
    sSQL += ", " + StringToSQLCMDValue("sItemCodeOld", sItemCodeOld);
    sSQL += ", " + DoubleToSQLCMDValue("nSAQtyOld", nSAQtyOld);
    sSQL += ", " + DoubleToSQLCMDValue("nSACostOld", nSACostOld);
    sSQL += ", " + StringToSQLCMDValue("sWarehouseCodeOld", sWarehouseCodeOld);
    sSQL += ", " + StringToSQLCMDValue("sSALocationOld", sSALocationOld);
    sSQL += ", " + StringToSQLCMDValue("sSALotOld", sSALotOld);
    sSQL += ", " + StringToSQLCMDValue("sItemCodeNew", sItemCodeNew);
    sSQL += ", " + DoubleToSQLCMDValue("nSAQtyNew", nSAQtyNew);
    sSQL += ", " + DoubleToSQLCMDValue("nSACostNew", nSACostNew);
    sSQL += ", " + StringToSQLCMDValue("sWarehouseCodeNew", sWarehouseCodeNew);
    sSQL += ", " + StringToSQLCMDValue("sSALocationNew", sSALocationNew);
    sSQL += ", " + StringToSQLCMDValue("sSALotNew", sSALotNew);
    sSQL += ", " + StringToSQLCMDValue("sSARemark", sSARemark);
    sSQL += ", " + StringToSQLCMDValue("sSAComment", sSAComment);
    sSQL += ", " + StringToSQLCMDValue("sSAChartIvyOld", sSAChartIvyOld);
    sSQL += ", " + StringToSQLCMDValue("sSAChartIvyNew", sSAChartIvyNew);
    sSQL += ", " + StringToSQLCMDValue("sSAChartAdj", sSAChartAdj);
    sSQL += ", " + BoolToSQLCMDValue("isSAOpen", isSAOpen);
    sSQL += ", " + StringToSQLCMDValue("sImportStatus", sImportStatus);
    sSQL += ", " + StringToSQLCMDValue("sImportResult", sImportResult);
    sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
    sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
    sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
    sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
    // Writes the 1 assigned at the top of this method, not a value the caller set earlier.
    sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
    sSQL += ")";
		return sSQL;
  }

  public override string UpdateSQL() {
    // Raised before the text is built, so the SET writes the old value plus one. A row loaded with
    // version 3 is written back with 4.
    iConcurrency_id += 1;
    string sSQL = "UPDATE jalrabexSA_Import SET ";
    sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
    sSQL += "sSANum = " + StringToSQLCMDValue("sSANum", sSANum) + ", ";
    sSQL += "dtSADate = " + DateTimeToSQLCMDValue("dtSADate", dtSADate) + ", ";
    sSQL += "sAdjCode = " + StringToSQLCMDValue("sAdjCode", sAdjCode) + ", ";
    sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
    sSQL += "sItemCodeOld = " + StringToSQLCMDValue("sItemCodeOld", sItemCodeOld) + ", ";
    sSQL += "nSAQtyOld = " + DoubleToSQLCMDValue("nSAQtyOld", nSAQtyOld) + ", ";
    sSQL += "nSACostOld = " + DoubleToSQLCMDValue("nSACostOld", nSACostOld) + ", ";
    sSQL += "sWarehouseCodeOld = " + StringToSQLCMDValue("sWarehouseCodeOld", sWarehouseCodeOld) + ", ";
    sSQL += "sSALocationOld = " + StringToSQLCMDValue("sSALocationOld", sSALocationOld) + ", ";
    sSQL += "sSALotOld = " + StringToSQLCMDValue("sSALotOld", sSALotOld) + ", ";
    sSQL += "sItemCodeNew = " + StringToSQLCMDValue("sItemCodeNew", sItemCodeNew) + ", ";
    sSQL += "nSAQtyNew = " + DoubleToSQLCMDValue("nSAQtyNew", nSAQtyNew) + ", ";
    sSQL += "nSACostNew = " + DoubleToSQLCMDValue("nSACostNew", nSACostNew) + ", ";
    sSQL += "sWarehouseCodeNew = " + StringToSQLCMDValue("sWarehouseCodeNew", sWarehouseCodeNew) + ", ";
    sSQL += "sSALocationNew = " + StringToSQLCMDValue("sSALocationNew", sSALocationNew) + ", ";
    sSQL += "sSALotNew = " + StringToSQLCMDValue("sSALotNew", sSALotNew) + ", ";
    sSQL += "sSARemark = " + StringToSQLCMDValue("sSARemark", sSARemark) + ", ";
    sSQL += "sSAComment = " + StringToSQLCMDValue("sSAComment", sSAComment) + ", ";
    sSQL += "sSAChartIvyOld = " + StringToSQLCMDValue("sSAChartIvyOld", sSAChartIvyOld) + ", ";
    sSQL += "sSAChartIvyNew = " + StringToSQLCMDValue("sSAChartIvyNew", sSAChartIvyNew) + ", ";
    sSQL += "sSAChartAdj = " + StringToSQLCMDValue("sSAChartAdj", sSAChartAdj) + ", ";
    sSQL += "isSAOpen = " + BoolToSQLCMDValue("isSAOpen", isSAOpen) + ", ";
    sSQL += "sImportStatus = " + StringToSQLCMDValue("sImportStatus", sImportStatus) + ", ";
    sSQL += "sImportResult = " + StringToSQLCMDValue("sImportResult", sImportResult) + ", ";
    sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
    sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
    sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
    sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
    sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
    // Removes the trailing ", " left after the last assignment, two characters, so the WHERE
    // clause follows the final value directly.
    sSQL = sSQL.Substring(0, sSQL.Length - 2);
    // WhereFilterGet supplies its own leading space; with filter None the UPDATE has no WHERE and
    // applies to the whole table.
    sSQL += WhereFilterGet();
    return sSQL;
  }

  public override string DeleteSQL() {
    // The trailing space here plus the leading space from WhereFilterGet give a double space,
    // which SQL ignores.
    string sSQL = "DELETE FROM jalrabexSA_Import ";
    sSQL += WhereFilterGet();
    return sSQL;
  }

  public string WhereFilterGet() {
    switch(m_WhereFilter) {
      case WhereFilters.sCompanyCode:
        // Only this branch quotes a string value. It wraps the result of ConvertStringForSQL in
        // single quotes.
        return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
      case WhereFilters.PK_jalrabexSA_Import:
        return " WHERE iSA_id = " + iSA_id;
		
      // Only a space is added, so the custom text must begin with WHERE itself, unlike the ORDER
      // BY custom case, which adds its own keyword.
      case WhereFilters.VALNOLIAWhereCustom:
        return " " + VALNOLIAWhereCustom;

      case WhereFilters.PrimaryKey:
        return " WHERE iSA_id = " + iSA_id;
						
      case WhereFilters.None:
        return "";

      default:
        // Matches no rows, so an unexpected filter value selects, updates or deletes nothing.
        return " WHERE 0 = 1";
    }
  }

  public string OrderByFilterGet() {
    switch(m_OrderByFilter) {
      case OrderByFilters.sCompanyCode:
        return " ORDER BY sCompanyCode";							

      case OrderByFilters.VALNOLIAOrderByCustom:
        // The ORDER BY keyword is added here, so the custom text holds only the column list.
        return " ORDER BY " + VALNOLIAOrderByCustom;

      default:
        return "";
    }						
  }

  /// <summary>
  /// Count from the last Open or LoadByPK; GetDataSet does not refresh it.
  /// </summary>
  public int RowCount() {
    return m_TotalRows;
  }

  #endregion

  private void FillProperties() {
    // Null flags are reset first, and the fields are then assigned directly, not through the
    // setters, so the setters' null reporting does not run here.
    AllFieldToNull();
    
    m_iSA_id = FieldToInt32("iSA_id");
    m_sCompanyCode = FieldToString("sCompanyCode");
    m_sSANum = FieldToString("sSANum");
    m_dtSADate = FieldToDateTime("dtSADate");
    m_sAdjCode = FieldToString("sAdjCode");
    m_sJobCode = FieldToString("sJobCode");
    m_sItemCodeOld = FieldToString("sItemCodeOld");
    m_nSAQtyOld = FieldToDouble("nSAQtyOld");
    m_nSACostOld = FieldToDouble("nSACostOld");
    m_sWarehouseCodeOld = FieldToString("sWarehouseCodeOld");
    m_sSALocationOld = FieldToString("sSALocationOld");
    m_sSALotOld = FieldToString("sSALotOld");
    m_sItemCodeNew = FieldToString("sItemCodeNew");
    m_nSAQtyNew = FieldToDouble("nSAQtyNew");
    m_nSACostNew = FieldToDouble("nSACostNew");
    m_sWarehouseCodeNew = FieldToString("sWarehouseCodeNew");
    m_sSALocationNew = FieldToString("sSALocationNew");
    m_sSALotNew = FieldToString("sSALotNew");
    m_sSARemark = FieldToString("sSARemark");
    m_sSAComment = FieldToString("sSAComment");
    m_sSAChartIvyOld = FieldToString("sSAChartIvyOld");
    m_sSAChartIvyNew = FieldToString("sSAChartIvyNew");
    m_sSAChartAdj = FieldToString("sSAChartAdj");
    m_isSAOpen = FieldToBool("isSAOpen");
    m_sImportStatus = FieldToString("sImportStatus");
    m_sImportResult = FieldToString("sImportResult");
    m_sInsert_id = FieldToString("sInsert_id");
    m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
    m_sLastUpdate_id = FieldToString("sLastUpdate_id");
    m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
    m_iConcurrency_id = FieldToInt16("iConcurrency_id");
  }

  /// <summary>
  /// Writes the backing fields, not the properties. The key becomes an attribute of the SA_Import
  /// element and every other column a child element; numbers and the bool use ToString, which gives
  /// "True" or "False" for the bool.
  /// </summary>
  public void SaveAsXML(XmlWriter xmlw) {
    //Write xml starting tag
		xmlw.WriteStartElement("SA_Import");

		// The attribute name must match the one LoadFromXML reads back.
		xmlw.WriteAttributeString("iSA_id", m_iSA_id.ToString());
    xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
    xmlw.WriteElementString("sSANum", m_sSANum);
    xmlw.WriteElementString("dtSADate", m_dtSADate);
    xmlw.WriteElementString("sAdjCode", m_sAdjCode);
    xmlw.WriteElementString("sJobCode", m_sJobCode);
    xmlw.WriteElementString("sItemCodeOld", m_sItemCodeOld);
    // decimal.ToString uses the current culture, and Convert.ToDecimal in LoadFromXML parses with
    // it too, so a round trip expects the same culture on both sides.
    xmlw.WriteElementString("nSAQtyOld", m_nSAQtyOld.ToString());
    xmlw.WriteElementString("nSACostOld", m_nSACostOld.ToString());
    xmlw.WriteElementString("sWarehouseCodeOld", m_sWarehouseCodeOld);
    xmlw.WriteElementString("sSALocationOld", m_sSALocationOld);
    xmlw.WriteElementString("sSALotOld", m_sSALotOld);
    xmlw.WriteElementString("sItemCodeNew", m_sItemCodeNew);
    xmlw.WriteElementString("nSAQtyNew", m_nSAQtyNew.ToString());
    xmlw.WriteElementString("nSACostNew", m_nSACostNew.ToString());
    xmlw.WriteElementString("sWarehouseCodeNew", m_sWarehouseCodeNew);
    xmlw.WriteElementString("sSALocationNew", m_sSALocationNew);
    xmlw.WriteElementString("sSALotNew", m_sSALotNew);
    xmlw.WriteElementString("sSARemark", m_sSARemark);
    xmlw.WriteElementString("sSAComment", m_sSAComment);
    xmlw.WriteElementString("sSAChartIvyOld", m_sSAChartIvyOld);
    xmlw.WriteElementString("sSAChartIvyNew", m_sSAChartIvyNew);
    xmlw.WriteElementString("sSAChartAdj", m_sSAChartAdj);
    xmlw.WriteElementString("isSAOpen", m_isSAOpen.ToString());
    xmlw.WriteElementString("sImportStatus", m_sImportStatus);
    xmlw.WriteElementString("sImportResult", m_sImportResult);
    xmlw.WriteElementString("sInsert_id", m_sInsert_id);
    xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
    xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
    xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
    xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

		//Write XML end tag
		xmlw.WriteEndElement();
  }

	public void LoadFromXML(XmlNode xmlData) {
    // Assigns through the setters, so null flags are recomputed from each value, unlike
    // FillProperties. A missing element makes the indexer return null and the .InnerText access
    // throw.
    iSA_id = ConvertToInt32(xmlData.Attributes["iSA_id"].Value);

    // Element text is never null, so a column saved from a null field comes back as "" and, for
    // string setters, is flagged null.
    sCompanyCode = xmlData["sCompanyCode"].InnerText;
    sSANum = xmlData["sSANum"].InnerText;
    dtSADate = xmlData["dtSADate"].InnerText;
    sAdjCode = xmlData["sAdjCode"].InnerText;
    sJobCode = xmlData["sJobCode"].InnerText;
    sItemCodeOld = xmlData["sItemCodeOld"].InnerText;
    // Empty or non-numeric text makes Convert.ToDecimal throw a FormatException, which stops the
    // load part way, with earlier fields already changed.
    nSAQtyOld = Convert.ToDecimal(xmlData["nSAQtyOld"].InnerText);
    nSACostOld = Convert.ToDecimal(xmlData["nSACostOld"].InnerText);
    sWarehouseCodeOld = xmlData["sWarehouseCodeOld"].InnerText;
    sSALocationOld = xmlData["sSALocationOld"].InnerText;
    sSALotOld = xmlData["sSALotOld"].InnerText;
    sItemCodeNew = xmlData["sItemCodeNew"].InnerText;
    nSAQtyNew = Convert.ToDecimal(xmlData["nSAQtyNew"].InnerText);
    nSACostNew = Convert.ToDecimal(xmlData["nSACostNew"].InnerText);
    sWarehouseCodeNew = xmlData["sWarehouseCodeNew"].InnerText;
    sSALocationNew = xmlData["sSALocationNew"].InnerText;
    sSALotNew = xmlData["sSALotNew"].InnerText;
    sSARemark = xmlData["sSARemark"].InnerText;
    sSAComment = xmlData["sSAComment"].InnerText;
    sSAChartIvyOld = xmlData["sSAChartIvyOld"].InnerText;
    sSAChartIvyNew = xmlData["sSAChartIvyNew"].InnerText;
    sSAChartAdj = xmlData["sSAChartAdj"].InnerText;
    // Expects the "True" or "False" text that SaveAsXML writes; Convert.ToBoolean also accepts
    // other casing.
    isSAOpen = Convert.ToBoolean(xmlData["isSAOpen"].InnerText);
    sImportStatus = xmlData["sImportStatus"].InnerText;
    sImportResult = xmlData["sImportResult"].InnerText;
    sInsert_id = xmlData["sInsert_id"].InnerText;
    dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
    sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
    dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
    // The saved version is restored as is; UpdateSQL adds one to it when the row is next written.
    iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
	}

  /// <summary>
  /// Generate new primary key. [ SELECT MAX(Column) + 1]
  /// </summary>
  public int GetNewPrimaryKey() {
    // Example: if the highest stored key is 41, the new key is 42. The value is read on its own
    // connection, apart from any later INSERT.
    string sSQL = "SELECT MAX(iSA_id) FROM jalrabexSA_Import";
    return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
  }
  /// <summary>
  /// Generate new primary key. [ SELECT MAX(Column) + 1]
  /// In transaction.
  /// </summary>
  private int GetNewPrimaryKey(SqlTransaction tr) {
    string sSQL = "SELECT MAX(iSA_id) FROM jalrabexSA_Import";
    // Same query run inside the given transaction, cast to IDbTransaction for the utility
    // overload; it is used by InsertSQL(SqlTransaction).
    return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
  }
}
}
