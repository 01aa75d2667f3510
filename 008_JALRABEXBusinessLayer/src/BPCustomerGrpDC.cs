/*
 * Maps rows of the jalrabexBPCustomerGrp table onto properties and builds the SQL text that reads
 * and writes them, running each statement through VALNOLIAUtility on the inherited Connection. The
 * three filter enums choose which WHERE and ORDER BY text WhereFilterGet and OrderByFilterGet add,
 * and that text is built from the property values at the moment of the call. Callers must
 * therefore set the filter and the matching property before calling a SQL builder or a method that
 * runs one. Open or LoadByPK fills m_DataSet and sets the row cursor iDataTableIndex, which Read
 * then walks through with FillProperties. Insert takes its key from MAX plus one unless PKGenerate
 * is false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
  public class BPCustomerGrpDC : ISCDDC
  {
    #region Structure

    /// <summary>
    /// With All, SelectSQL builds SELECT * plus the where and order text; with ISCDSelectCustom it
    /// returns VALNOLIASelectCustom as it stands and ignores both filters.
    /// </summary>
    public enum SelectFilters
    {
      All = 0,
      ISCDSelectCustom = 255
    }

    /// <summary>
    /// Each value picks one clause in WhereFilterGet, built from the current value of the matching
    /// property; None adds no WHERE, so an update or delete built with it reaches every row.
    /// </summary>
    public enum WhereFilters
    {
      None = 0,
      sBPCustomerGrpName = 1,
      FK_jalrabexBPCustomerGrpCNcredit_jalrabexChart = 2,
      FK_jalrabexBPCustomerGrpCNdebit_jalrabexChart = 3,
      FK_jalrabexBPCustomerGrpDNcredit_jalrabexChart = 4,
      FK_jalrabexBPCustomerGrpDNdebit_jalrabexChart = 5,
      FK_jalrabexBPCustomerGrpIVcredit_jalrabexChart = 6,
      FK_jalrabexBPCustomerGrpIVdebit_jalrabexChart = 7,
      PK_jalrabexBPCustomerGrp = 8,
      IX_jalrabexBPCustomerGrp = 9,
      ISCDWhereCustom = 255,
      PrimaryKey = 256
    }

    /// <summary>
    /// ISCDOrderByCustom gets " ORDER BY " put in front of VALNOLIAOrderByCustom, so the custom
    /// text holds only the column list.
    /// </summary>
    public enum OrderByFilters
    {
      None = 0,
      sBPCustomerGrpName = 1,
      ISCDOrderByCustom = 255
    }

    #endregion

    #region Properties
    
    private SelectFilters m_SelectFilter;

    public SelectFilters SelectFilter
    {
      get { return m_SelectFilter; }
      set { m_SelectFilter = value; }
    }

    private WhereFilters m_WhereFilter;

    public WhereFilters WhereFilter
    {
      get { return m_WhereFilter; }
      set { m_WhereFilter = value; }
    }

    private OrderByFilters m_OrderByFilter;

    public OrderByFilters OrderByFilter
    {
      get { return m_OrderByFilter; }
      set { m_OrderByFilter = value; }
    }

    /// <summary>
    /// While true, InsertSQL overwrites the id with the generated key; set it to false to insert
    /// with the id the caller assigned.
    /// </summary>
    private bool m_PKGenerate = true;

    public bool PKGenerate
    {
      get { return m_PKGenerate; }
      set { m_PKGenerate = value; }
    }

    /// <summary>
    /// Unlike the column setters below, this setter does not call FieldToNotNull.
    /// </summary>
    private int m_iBPCustomerGrp_id;

    public int iBPCustomerGrp_id
    {
      get { return m_iBPCustomerGrp_id; }
      set { m_iBPCustomerGrp_id = value; }
    }

    public string TableName
    {
      get { return "jalrabexBPCustomerGrp"; }
    }

    private string m_sBPCustomerGrpName = "";

    public string sBPCustomerGrpName
    {
      get { return m_sBPCustomerGrpName; }
      // Each column setter stores the value and then calls FieldToNotNull with the column name;
      // FillProperties writes the backing fields directly and so skips these calls.
      set { m_sBPCustomerGrpName = value; FieldToNotNull("sBPCustomerGrpName"); }
    }

    private string m_sIVdebit = "";

    public string sIVdebit
    {
      get { return m_sIVdebit; }
      set { m_sIVdebit = value; FieldToNotNull("sIVdebit"); }
    }

    private string m_sIVcredit = "";

    public string sIVcredit
    {
      get { return m_sIVcredit; }
      set { m_sIVcredit = value; FieldToNotNull("sIVcredit"); }
    }

    private string m_sDNdebit = "";

    public string sDNdebit
    {
      get { return m_sDNdebit; }
      set { m_sDNdebit = value; FieldToNotNull("sDNdebit"); }
    }

    private string m_sDNcredit = "";

    public string sDNcredit
    {
      get { return m_sDNcredit; }
      set { m_sDNcredit = value; FieldToNotNull("sDNcredit"); }
    }

    private string m_sCNdebit = "";

    public string sCNdebit
    {
      get { return m_sCNdebit; }
      set { m_sCNdebit = value; FieldToNotNull("sCNdebit"); }
    }

    private string m_sCNcredit = "";

    public string sCNcredit
    {
      get { return m_sCNcredit; }
      set { m_sCNcredit = value; FieldToNotNull("sCNcredit"); }
    }

    private bool m_isLastSellingPrice;

    public bool isLastSellingPrice
    {
      get { return m_isLastSellingPrice; }
      set { m_isLastSellingPrice = value; FieldToNotNull("isLastSellingPrice"); }
    }

    private string m_sInsert_id;

    public string sInsert_id
    {
      get { return m_sInsert_id; }
      set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
    }

    /// <summary>
    /// Date columns are held as strings, read through FieldToDateTime and written through
    /// DateTimeToSQLCMDValue.
    /// </summary>
    private string m_dtInsert_dt;

    public string dtInsert_dt
    {
      get { return m_dtInsert_dt; }
      set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
    }

    private string m_sLastUpdate_id;

    public string sLastUpdate_id
    {
      get { return m_sLastUpdate_id; }
      set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
    }

    private string m_dtLastUpdate_dt;

    public string dtLastUpdate_dt
    {
      get { return m_dtLastUpdate_dt; }
      set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
    }

    /// <summary>
    /// InsertSQL resets this to 1 and UpdateSQL adds one before writing it.
    /// </summary>
    private Int16 m_iConcurrency_id;

    public Int16 iConcurrency_id
    {
      get { return m_iConcurrency_id; }
      set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
    }

    #endregion

    #region Public Method

    /// <summary>
    /// PKFields tells the base class which column is the key.
    /// </summary>
    public BPCustomerGrpDC() : base()
    {
      PKFields = new String[] { "iBPCustomerGrp_id" };
    }
    
    /// <summary>
    /// Chains to this() so PKFields is set before the connection is stored.
    /// </summary>
    public BPCustomerGrpDC(SqlConnection cn) : this()
    {
      Connection = cn;
    }

    /// <summary>
    /// Leaves WhereFilter at PrimaryKey, so later SelectSQL, UpdateSQL or DeleteSQL calls target
    /// the same id until the filter changes.
    /// </summary>
    public virtual void LoadByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;
      iBPCustomerGrp_id = iPK;
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;
      // The cursor is set to 0 only when exactly one row came back; zero or duplicate rows give -1
      // before FillProperties runs.
      if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
      FillProperties();
    }
    
    /// <summary>
    /// InsertSQL() runs its own MAX query on the connection before this statement executes.
    /// </summary>
    public virtual void Insert()
    {
      VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
    }
    
    /// <summary>
    /// The id is set before UpdateSQL runs, so the WHERE clause uses iPK; UpdateSQL raises
    /// iConcurrency_id on this object before the statement executes.
    /// </summary>
    public virtual void UpdateByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;
      iBPCustomerGrp_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
    }

    public virtual void DeleteByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;
      iBPCustomerGrp_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }

    /// <summary>
    /// Uses whatever WhereFilter and property values are set at the moment of the call; with None
    /// the DELETE has no WHERE clause.
    /// </summary>
    public virtual void Delete(bool isZeroRowsOK)
    {
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }

    /// <summary>
    /// Only loads rows and resets the cursor; properties stay unchanged until Read calls
    /// FillProperties.
    /// </summary>
    public void Open(bool isUseBuffer)
    {
      iDataTableIndex = 0;
      if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
      else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;
    }

    /// <summary>
    /// Fills from the current row, then advances. With two rows, calls one and two read index 0 and
    /// 1, and the third sees 2 &gt; 1 and returns false. m_DataSet must already be loaded by Open,
    /// LoadByPK or GetDataSet.
    /// </summary>
    public bool Read()
    {
      if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
      else
      {
        FillProperties();
        iDataTableIndex++;
        return true;
      }
    }

    /// <summary>
    /// Replaces m_DataSet but does not reset iDataTableIndex or m_TotalRows, so RowCount and Read
    /// still reflect the earlier load.
    /// </summary>
    public DataSet GetDataSet()
    {
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      return m_DataSet;
    }

    #endregion

    #region SQL Text

    public override string SelectSQL()
    {
      switch (m_SelectFilter)
      {
        case SelectFilters.ISCDSelectCustom:
          return VALNOLIASelectCustom;
        case SelectFilters.All:
          break;
        default: // Optional
          break;
      }
      return "SELECT * FROM jalrabexBPCustomerGrp "
          + WhereFilterGet() + OrderByFilterGet();
    }

    /// <summary>
    /// Gets the key over the plain connection; the overload below runs the same query inside the
    /// given transaction.
    /// </summary>
    public override string InsertSQL()
    {
      return InsertSQL(GetNewPrimaryKey());
    }

    public override string InsertSQL(SqlTransaction tr)
    {
      return InsertSQL(GetNewPrimaryKey(tr));
    }

    /// <summary>
    /// Column names and values are appended in the same order, so any column added to one list has
    /// to be added to the other at the same position. Example: with MAX at 41 the caller passes 42,
    /// and while PKGenerate is true the row and this object both get id 42.
    /// </summary>
    public override string InsertSQL(int iNextID)
    {
      iConcurrency_id = 1;
      if (m_PKGenerate) m_iBPCustomerGrp_id = iNextID;

      String sSQL = "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id";
      sSQL += ", sBPCustomerGrpName";
      sSQL += ", sIVdebit";
      sSQL += ", sIVcredit";
      sSQL += ", sDNdebit";
      sSQL += ", sDNcredit";
      sSQL += ", sCNdebit";
      sSQL += ", sCNcredit";
      sSQL += ", isLastSellingPrice";
      sSQL += ", sInsert_id";
      sSQL += ", dtInsert_dt";
      sSQL += ", sLastUpdate_id";
      sSQL += ", dtLastUpdate_dt";
      sSQL += ", iConcurrency_id";
      // The key is written as a bare integer, without quotes.
      sSQL += ") VALUES (" + m_iBPCustomerGrp_id ;
      sSQL += ", " + StringToSQLCMDValue("sBPCustomerGrpName", sBPCustomerGrpName);
      sSQL += ", " + StringToSQLCMDValue("sIVdebit", sIVdebit);
      sSQL += ", " + StringToSQLCMDValue("sIVcredit", sIVcredit);
      sSQL += ", " + StringToSQLCMDValue("sDNdebit", sDNdebit);
      sSQL += ", " + StringToSQLCMDValue("sDNcredit", sDNcredit);
      sSQL += ", " + StringToSQLCMDValue("sCNdebit", sCNdebit);
      sSQL += ", " + StringToSQLCMDValue("sCNcredit", sCNcredit);
      sSQL += ", " + BoolToSQLCMDValue("isLastSellingPrice", isLastSellingPrice);
      sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
      sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
      sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
      sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
      sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
      sSQL += ")";
      return sSQL;
    }

    public override string UpdateSQL()
    {
      // The addition is done in int and cast back to short; in the default unchecked context 32767
      // becomes -32768.
      iConcurrency_id = (short)(iConcurrency_id + 1);

      String sSQL = "UPDATE jalrabexBPCustomerGrp SET ";
      sSQL += "sBPCustomerGrpName = " + StringToSQLCMDValue("sBPCustomerGrpName", sBPCustomerGrpName) + ", ";
      sSQL += "sIVdebit = " + StringToSQLCMDValue("sIVdebit", sIVdebit) + ", ";
      sSQL += "sIVcredit = " + StringToSQLCMDValue("sIVcredit", sIVcredit) + ", ";
      sSQL += "sDNdebit = " + StringToSQLCMDValue("sDNdebit", sDNdebit) + ", ";
      sSQL += "sDNcredit = " + StringToSQLCMDValue("sDNcredit", sDNcredit) + ", ";
      sSQL += "sCNdebit = " + StringToSQLCMDValue("sCNdebit", sCNdebit) + ", ";
      sSQL += "sCNcredit = " + StringToSQLCMDValue("sCNcredit", sCNcredit) + ", ";
      sSQL += "isLastSellingPrice = " + BoolToSQLCMDValue("isLastSellingPrice", isLastSellingPrice) + ", ";
      sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
      sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
      sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
      sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
      sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

      // Cuts the two-character ", " left by the last SET item before the WHERE text is appended.
      sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
      return sSQL;
    }

    public override string DeleteSQL()
    {
      String sSQL = "DELETE FROM jalrabexBPCustomerGrp ";

      sSQL += WhereFilterGet();
      return sSQL;
    }

    /// <summary>
    /// String columns are wrapped in quotes after ConvertStringForSQL and the id is written
    /// unquoted. sBPCustomerGrpName and IX_ give the same clause, as do PK_ and PrimaryKey. The
    /// custom text gets only a leading space, so it must carry its own WHERE keyword.
    /// </summary>
    public string WhereFilterGet()
    {
      switch (m_WhereFilter)
      {
        case WhereFilters.sBPCustomerGrpName:
          return " WHERE sBPCustomerGrpName = '" + ConvertStringForSQL(sBPCustomerGrpName) + "'";
        case WhereFilters.FK_jalrabexBPCustomerGrpCNcredit_jalrabexChart:
          return " WHERE sCNcredit = '" + ConvertStringForSQL(sCNcredit) + "'";
        case WhereFilters.FK_jalrabexBPCustomerGrpCNdebit_jalrabexChart:
          return " WHERE sCNdebit = '" + ConvertStringForSQL(sCNdebit) + "'";
        case WhereFilters.FK_jalrabexBPCustomerGrpDNcredit_jalrabexChart:
          return " WHERE sDNcredit = '" + ConvertStringForSQL(sDNcredit) + "'";
        case WhereFilters.FK_jalrabexBPCustomerGrpDNdebit_jalrabexChart:
          return " WHERE sDNdebit = '" + ConvertStringForSQL(sDNdebit) + "'";
        case WhereFilters.FK_jalrabexBPCustomerGrpIVcredit_jalrabexChart:
          return " WHERE sIVcredit = '" + ConvertStringForSQL(sIVcredit) + "'";
        case WhereFilters.FK_jalrabexBPCustomerGrpIVdebit_jalrabexChart:
          return " WHERE sIVdebit = '" + ConvertStringForSQL(sIVdebit) + "'";
        case WhereFilters.PK_jalrabexBPCustomerGrp:
          return " WHERE iBPCustomerGrp_id = " + iBPCustomerGrp_id + "";
        case WhereFilters.IX_jalrabexBPCustomerGrp:
          return " WHERE sBPCustomerGrpName = '" + ConvertStringForSQL(sBPCustomerGrpName) + "'";
        case WhereFilters.ISCDWhereCustom:
          return " " + VALNOLIAWhereCustom;
        case WhereFilters.PrimaryKey:
          return " WHERE iBPCustomerGrp_id = " + iBPCustomerGrp_id + "";
        case WhereFilters.None:
          return "";
        default:
          // Reached only by an enum value with no case here; the clause then matches no rows.
          return " WHERE 0 = 1";
      }
    }

    public string OrderByFilterGet()
    {
      switch (m_OrderByFilter)
      {
        case OrderByFilters.sBPCustomerGrpName:
          return " ORDER BY " + "sBPCustomerGrpName";
        case OrderByFilters.ISCDOrderByCustom:
          return " ORDER BY " + VALNOLIAOrderByCustom;
        case OrderByFilters.None:
          return "";
        default: // Optional
          return "";
      }
    }

    #endregion

    #region Misc Method

    /// <summary>
    /// Counts rows from the last Open or LoadByPK only.
    /// </summary>
    public int RowCount()
    {
      return m_TotalRows;
    }
    
    /// <summary>
    /// Calls AllFieldToNull before reading, then loads every column through the base Field helpers
    /// into the backing fields.
    /// </summary>
    private void FillProperties()
    {
      AllFieldToNull();
      m_iBPCustomerGrp_id = FieldToInt32("iBPCustomerGrp_id");
      m_sBPCustomerGrpName = FieldToString("sBPCustomerGrpName");
      m_sIVdebit = FieldToString("sIVdebit");
      m_sIVcredit = FieldToString("sIVcredit");
      m_sDNdebit = FieldToString("sDNdebit");
      m_sDNcredit = FieldToString("sDNcredit");
      m_sCNdebit = FieldToString("sCNdebit");
      m_sCNcredit = FieldToString("sCNcredit");
      m_isLastSellingPrice = FieldToBool("isLastSellingPrice");
      m_sInsert_id = FieldToString("sInsert_id");
      m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
      m_sLastUpdate_id = FieldToString("sLastUpdate_id");
      m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
      m_iConcurrency_id = FieldToInt16("iConcurrency_id");
    }

    /// <summary>
    /// Writes one BPCustomerGrp element with the id as an attribute and each other column as a
    /// child element; bool.ToString gives "True" or "False", which Convert.ToBoolean in LoadFromXML
    /// reads back.
    /// </summary>
    public void SaveAsXML(XmlWriter xmlw)
    {
      xmlw.WriteStartElement("BPCustomerGrp");
      xmlw.WriteAttributeString("iBPCustomerGrp_id", m_iBPCustomerGrp_id.ToString());
      xmlw.WriteElementString("sBPCustomerGrpName", m_sBPCustomerGrpName);
      xmlw.WriteElementString("sIVdebit", m_sIVdebit);
      xmlw.WriteElementString("sIVcredit", m_sIVcredit);
      xmlw.WriteElementString("sDNdebit", m_sDNdebit);
      xmlw.WriteElementString("sDNcredit", m_sDNcredit);
      xmlw.WriteElementString("sCNdebit", m_sCNdebit);
      xmlw.WriteElementString("sCNcredit", m_sCNcredit);
      xmlw.WriteElementString("isLastSellingPrice", m_isLastSellingPrice.ToString());
      xmlw.WriteElementString("sInsert_id", m_sInsert_id);
      xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
      xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
      xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
      xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
      xmlw.WriteEndElement();
    }

    /// <summary>
    /// Goes through the setters, so FieldToNotNull runs for every column except the id. A missing
    /// child element makes the XmlNode indexer return null and the InnerText access then throws. A
    /// non-numeric iConcurrency_id makes Convert.ToInt16 throw a FormatException.
    /// </summary>
    public void LoadFromXML(XmlNode xmlData)
    {
      iBPCustomerGrp_id = ConvertToInt32(xmlData.Attributes["iBPCustomerGrp_id"].Value);
      sBPCustomerGrpName = xmlData["sBPCustomerGrpName"].InnerText;
      sIVdebit = xmlData["sIVdebit"].InnerText;
      sIVcredit = xmlData["sIVcredit"].InnerText;
      sDNdebit = xmlData["sDNdebit"].InnerText;
      sDNcredit = xmlData["sDNcredit"].InnerText;
      sCNdebit = xmlData["sCNdebit"].InnerText;
      sCNcredit = xmlData["sCNcredit"].InnerText;
      isLastSellingPrice = Convert.ToBoolean(xmlData["isLastSellingPrice"].InnerText);
      sInsert_id = xmlData["sInsert_id"].InnerText;
      dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
      sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
      dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
      iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    }

    /// <summary>
    /// Reads the highest id in the table and adds one; a MAX of 7 gives 8.
    /// </summary>
    public int GetNewPrimaryKey()
    {
      String sSQL = "SELECT MAX(iBPCustomerGrp_id) FROM jalrabexBPCustomerGrp";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
    }
    
    /// <summary>
    /// Runs the same query inside the transaction; the cast selects the ExecuteScalar overload that
    /// takes an IDbTransaction.
    /// </summary>
    private int GetNewPrimaryKey(SqlTransaction tr)
    {
      String sSQL = "SELECT MAX(iBPCustomerGrp_id) FROM jalrabexBPCustomerGrp";
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
    }

    #endregion
  }
}
