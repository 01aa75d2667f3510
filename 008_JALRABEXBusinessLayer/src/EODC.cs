/*
 * Maps rows of the jalrabexEO table to one object whose private fields mirror the columns, and
 * builds SELECT, INSERT, UPDATE and DELETE text by joining those field values into strings. The
 * SelectFilter, WhereFilter and OrderByFilter properties decide which clauses get appended, so a
 * caller sets a filter plus the key or column values before running a load, update or delete. Open
 * fills the shared m_DataSet, and Read then copies one row per call into the fields through
 * FillProperties. Insert runs key allocation and the insert inside one transaction.
 */
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System;

// NCLGetTableName : jalrabexEO
namespace JALRABEX.BusinessLayer {
// NCLGetClassBegin : jalrabexEO


public class EODC:ISCDDC{


/// <summary>
/// PKFields names a single key column, iEO_id.
/// </summary>
public EODC(){

PKFields = new string[1];
PKFields[0] = "iEO_id";
}

public EODC(System.Data.SqlClient.SqlConnection cn) : this(){
Connection = cn;
}

/// <summary>
/// Only VALNOLIASelectCustom changes SelectSQL; All, the value m_SelectFilter starts with, keeps
/// the generated statement.
/// </summary>
public enum SelectFilters
{  

    All = 0,
// custom
    VALNOLIASelectCustom = 255
}
    
    


/// <summary>
/// The first ten values run from sCompanyCode = 1 to IX_jalrabexEO = 10. WhereFilterGet has cases
/// for only some of them, and the rest fall to its default and produce WHERE 0 = 1, which matches
/// no row; FK_jalrabexEO_jalrabexCurrency is one such value.
/// </summary>
public enum WhereFilters
{  

    sCompanyCode=1,
    FK_jalrabexEO_jalrabexBPLocation,
    FK_jalrabexEO_jalrabexCompany,
    FK_jalrabexEO_jalrabexCurrency,
    FK_jalrabexEO_jalrabexEmployee,
    FK_jalrabexEO_jalrabexPayTerm,
    FK_jalrabexEOCredit_jalrabexChart,
    FK_jalrabexEODebit_jalrabexChart,
    PK_jalrabexEO,
    IX_jalrabexEO,
// custom
    VALNOLIAWhereCustom = 255,
    PrimaryKey = 256,
    None = 0
}



public enum OrderByFilters
{  

    sCompanyCode=1,
// custom
    VALNOLIAOrderByCustom = 255,
    None = 0
}
    

private    SelectFilters      m_SelectFilter;
private    WhereFilters       m_WhereFilter = WhereFilters.None;
private    OrderByFilters     m_OrderByFilter = OrderByFilters.None;

// NCLVariableDecl




private       int m_iEO_id;
private    string m_sCompanyCode = "";
private    string m_sEONum = "";
/// <summary>
/// Date columns are kept as text and, having no initializer, start as null, while the plain string
/// columns above start empty.
/// </summary>
private    string m_dtEODate ;
private    string m_sEORef = "";
private    string m_sPeppolData = "";
private    string m_sInsert_id ;
private    string m_dtInsert_dt ;
private    string m_sLastUpdate_id ;
private    string m_dtLastUpdate_dt ;
private     short m_iConcurrency_id = 0;

private bool m_PKGenerate = true;

// NCLPropertyBegin
    
    public SelectFilters SelectFilter
    {     
        get{return m_SelectFilter;}     
        set{m_SelectFilter = value;}     
    }
    
    public WhereFilters WhereFilter
    {     
        get{return m_WhereFilter;}     
        set{m_WhereFilter = value;}     
    }

    public OrderByFilters OrderByFilter
    {     
        get{return m_OrderByFilter;}     
        set{m_OrderByFilter = value;}     
    }
    
    public bool PKGenerate
    {     
        get{return m_PKGenerate;}     
        set{m_PKGenerate = value;}     
    }
    
    public   int iEO_id
    {     
        get{return m_iEO_id;}     
        set {m_iEO_id = value;}     
    }
    
    
    
    public   string TableName{
      get{ return "jalrabexEO" ;}
    }
    
    public   string sCompanyCode
    {     
        get{return m_sCompanyCode;}     
        set 
          {m_sCompanyCode = value;
           // The column is marked with FieldToNotNull on every set, whatever the value, including
           // an empty string or null.
           FieldToNotNull("sCompanyCode");
          }     
    }
    
    public   string sEONum
    {     
        get{return m_sEONum;}     
        set 
          {m_sEONum = value;
           FieldToNotNull("sEONum");
          }     
    }
    
    public   string dtEODate
    {     
        get{return m_dtEODate;}     
        set 
          {m_dtEODate = value;
           FieldToNotNull("dtEODate");
          }     
    }
    
    public   string sEORef
    {     
        get{return m_sEORef;}     
        set 
          {m_sEORef = value;
              // Null, empty or whitespace-only text, e.g. "  ", calls FieldToNull instead; the
              // field still keeps the raw value, so the getter returns "  ".
              if (value == null || value.Trim() == "") FieldToNull("sEORef");
              else FieldToNotNull("sEORef");
          }     
    }
    
    public   string sPeppolData
    {     
        get{return m_sPeppolData;}     
        set 
          {m_sPeppolData = value;
              if (value == null || value.Trim() == "") FieldToNull("sPeppolData");
              else FieldToNotNull("sPeppolData");
          }     
    }
    
    public   string sInsert_id
    {     
        get{return m_sInsert_id;}     
        set 
          {m_sInsert_id = value;
           FieldToNotNull("sInsert_id");
          }     
    }
    
    public   string dtInsert_dt
    {     
        get{return m_dtInsert_dt;}     
        set 
          {m_dtInsert_dt = value;
           FieldToNotNull("dtInsert_dt");
          }     
    }
    
    public   string sLastUpdate_id
    {     
        get{return m_sLastUpdate_id;}     
        set 
          {m_sLastUpdate_id = value;
           FieldToNotNull("sLastUpdate_id");
          }     
    }
    
    public   string dtLastUpdate_dt
    {     
        get{return m_dtLastUpdate_dt;}     
        set 
          {m_dtLastUpdate_dt = value;
           FieldToNotNull("dtLastUpdate_dt");
          }     
    }
    
    public    short iConcurrency_id
    {     
        get{return m_iConcurrency_id;}     
        set {m_iConcurrency_id = value;
           FieldToNotNull("iConcurrency_id");
        }     
    }
    

// NCLPropertyEnd

//service

public virtual void LoadByPK(int iPK){
  // Sets the key filter and id, then loads the matching rows. It points iDataTableIndex at row 0
  // only when exactly one row came back; with zero or several rows the index is -1.
  WhereFilter = WhereFilters.PrimaryKey;
  iEO_id=  iPK;  
  m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
  m_TotalRows = m_DataSet.Tables[0].Rows.Count;
  if (m_TotalRows == 1) iDataTableIndex = 0;
  else iDataTableIndex = -1;
  FillProperties();
}



public virtual void Insert(){
  // Only a connection that arrived closed is opened here, and it is closed again in finally.
  bool wasClosed = Connection.State == ConnectionState.Closed;
  if (wasClosed) Connection.Open();
  // Key lookup and insert share this transaction. InsertSQL(tr) reads MAX(iEO_id) with UPDLOCK,
  // HOLDLOCK, so a second inserter running that query waits until commit or rollback instead of
  // reading the same maximum.
  SqlTransaction tr = Connection.BeginTransaction();
  try {
    new SqlCommand(InsertSQL(tr), Connection, tr).ExecuteNonQuery();
    tr.Commit();
  } catch {
    tr.Rollback();
    throw;
  } finally {
    if (wasClosed) Connection.Close();
  }
}

public virtual void UpdateByPK(int iPK){
  WhereFilter = WhereFilters.PrimaryKey;
  iEO_id=  iPK;  
  // UpdateSQL increments iConcurrency_id and writes every column except iEO_id from the current
  // field values.
  VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
}

public virtual void DeleteByPK(int iPK){
  WhereFilter = WhereFilters.PrimaryKey;
  iEO_id=  iPK;  
  VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
}

public virtual void Delete(bool isZeroRowsOK){
  // Deletes whatever the current WhereFilter selects; with None, WhereFilterGet returns an empty
  // string and every row of jalrabexEO is removed.
  VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
}

public void Open(bool isUseBuffer){
  // Resetting the index to 0 makes the following Read calls start at the first row.
  iDataTableIndex = 0;  
  if (isUseBuffer)
      m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
  else
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
  m_TotalRows = m_DataSet.Tables[0].Rows.Count;
}

public bool Read(){
  // With 3 rows, calls at index 0, 1 and 2 fill the fields and return true, and the call at index
  // 3 returns false. FillProperties runs before the increment, so it reads the current row.
  if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)return false;
  FillProperties();
  iDataTableIndex++;
  return true;
}

public DataSet GetDataSet(){
  m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
  return m_DataSet;
}

public override string SelectSQL()
{



   switch (m_SelectFilter)
   {
     case SelectFilters.VALNOLIASelectCustom:
       return VALNOLIASelectCustom;    
   }
  
   // With WhereFilter PrimaryKey, iEO_id 7 and no ordering, this yields SELECT * FROM jalrabexEO
   // WHERE iEO_id = 7.
   return "SELECT * FROM jalrabexEO "+
      WhereFilterGet()+
      OrderByFilterGet() ;
}


public override string InsertSQL()
{
  return InsertSQL(GetNewPrimaryKey());
}

public override string InsertSQL(System.Data.SqlClient.SqlTransaction tr)
{
  return InsertSQL(GetNewPrimaryKey(tr));
}

public override string InsertSQL(int iNextID)
{
   // New rows start at concurrency 1; with PKGenerate false, iNextID is ignored and the current
   // m_iEO_id is inserted.
   iConcurrency_id = 1;
   if (m_PKGenerate) m_iEO_id = iNextID;
    
  string s =  "INSERT INTO jalrabexEO (iEO_id";
  s +=    ", sCompanyCode";
  s +=    ", sEONum";
  s +=    ", dtEODate";
  s +=    ", sEORef";
  s +=    ", sPeppolData";
  s +=    ", sInsert_id";
  s +=    ", dtInsert_dt";
  s +=    ", sLastUpdate_id";
  s +=    ", dtLastUpdate_dt";
  s +=    ", iConcurrency_id";
  // The key is concatenated as a plain number, while each other value goes through a helper that
  // also receives the column name.
  s +=    ") VALUES (" + m_iEO_id;  
  s +=         ", " + StringToSQLCMDValue ("sCompanyCode",sCompanyCode); 
  s +=         ", " + StringToSQLCMDValue ("sEONum",sEONum); 
  s +=         ", " + DateTimeToSQLCMDValue ("dtEODate",dtEODate); 
  s +=         ", " + StringToSQLCMDValue ("sEORef",sEORef); 
  s +=         ", " + StringToSQLCMDValue ("sPeppolData",sPeppolData); 
  s +=         ", " + StringToSQLCMDValue ("sInsert_id",sInsert_id); 
  s +=         ", " + DateTimeToSQLCMDValue ("dtInsert_dt",dtInsert_dt); 
  s +=         ", " + StringToSQLCMDValue ("sLastUpdate_id",sLastUpdate_id); 
  s +=         ", " + DateTimeToSQLCMDValue ("dtLastUpdate_dt",dtLastUpdate_dt); 
  s +=         ", " + Int16ToSQLCMDValue ("iConcurrency_id",iConcurrency_id);   
  s += ")";

  return s;
}

public override string UpdateSQL()
{

  // Incremented before the text is built, so the row gets the new value, e.g. 3 becomes 4; in an
  // unchecked context the short cast wraps 32767 to -32768.
  iConcurrency_id = (short) (iConcurrency_id + 1);
  string s = "UPDATE jalrabexEO SET " ;
  s +=    "sCompanyCode = " + StringToSQLCMDValue ("sCompanyCode",sCompanyCode) + ", ";
  s +=    "sEONum = " + StringToSQLCMDValue ("sEONum",sEONum) + ", ";
  s +=    "dtEODate = " + DateTimeToSQLCMDValue ("dtEODate",dtEODate) + ", ";
  s +=    "sEORef = " + StringToSQLCMDValue ("sEORef",sEORef) + ", ";
  s +=    "sPeppolData = " + StringToSQLCMDValue ("sPeppolData",sPeppolData) + ", ";
  s +=    "sInsert_id = " + StringToSQLCMDValue ("sInsert_id",sInsert_id) + ", ";
  s +=    "dtInsert_dt = " + DateTimeToSQLCMDValue ("dtInsert_dt",dtInsert_dt) + ", ";
  s +=    "sLastUpdate_id = " + StringToSQLCMDValue ("sLastUpdate_id",sLastUpdate_id) + ", ";
  s +=    "dtLastUpdate_dt = " + DateTimeToSQLCMDValue ("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
  s +=    "iConcurrency_id = " + Int16ToSQLCMDValue ("iConcurrency_id",iConcurrency_id) + ", ";


  // Cuts the trailing ", " left by the last SET item before the where clause is appended.
  s = s.Substring (0,s.Length - 2)+ WhereFilterGet();
  
  return s;
}

public override string DeleteSQL()
{
  string s = "DELETE FROM jalrabexEO ";
  s += WhereFilterGet();
  return s;
}

public string WhereFilterGet()
{

  // sCompanyCode and FK_jalrabexEO_jalrabexCompany build the same clause, as do PK_jalrabexEO and
  // PrimaryKey. Text values pass through ConvertStringForSQL inside quotes, while iEO_id goes in
  // as a number.
  switch (m_WhereFilter)
  {
    case WhereFilters.sCompanyCode:
      return " WHERE " + 
        "sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'"; 
        
    case WhereFilters.FK_jalrabexEO_jalrabexCompany:
      return " WHERE " + 
        "sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'"; 
        
    case WhereFilters.PK_jalrabexEO:
      return " WHERE " + 
        "iEO_id = " + iEO_id ; 
    case WhereFilters.IX_jalrabexEO:
      return " WHERE " + 
        "sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'" +
		" AND " +
        "sEONum = '" + ConvertStringForSQL(sEONum) + "'"; 
        
        
    case WhereFilters.VALNOLIAWhereCustom:
      // Only a leading space is added, so the custom text must supply the WHERE keyword itself.
      return " " + VALNOLIAWhereCustom;

    case WhereFilters.PrimaryKey:
      return " WHERE " + 
        "iEO_id = " + iEO_id ; 
        
    case WhereFilters.None:
      return "";
      
    default:
      return " WHERE 0 = 1";
  }
}

public string OrderByFilterGet()
{

  switch (m_OrderByFilter)
  {
    case OrderByFilters.sCompanyCode:
      return " ORDER BY "+ "sCompanyCode";    
    case OrderByFilters.VALNOLIAOrderByCustom:
      return " ORDER BY "+ VALNOLIAOrderByCustom;
      
    case OrderByFilters.None:
      return "";
    default:
      return "";
  }
}


public int RowCount(){
  return  m_TotalRows;
}


private void FillProperties(){  
  // Writes straight to the fields and bypasses the setters, so no per-column FieldToNotNull or
  // FieldToNull calls are made; date columns come back as strings from FieldToDateTime.
  AllFieldToNull();
  m_iEO_id =  FieldToInt32("iEO_id");  
  m_sCompanyCode =  FieldToString("sCompanyCode");  
  m_sEONum =  FieldToString("sEONum");  
  m_dtEODate =  FieldToDateTime("dtEODate");  
  m_sEORef =  FieldToString("sEORef");  
  m_sPeppolData =  FieldToString("sPeppolData");  
  m_sInsert_id =  FieldToString("sInsert_id");  
  m_dtInsert_dt =  FieldToDateTime("dtInsert_dt");  
  m_sLastUpdate_id =  FieldToString("sLastUpdate_id");  
  m_dtLastUpdate_dt =  FieldToDateTime("dtLastUpdate_dt");  
  m_iConcurrency_id =  FieldToInt16("iConcurrency_id");  
}


public void SaveAsXML(XmlWriter xmlw)
{
  // iEO_id is written as an attribute of the EO element and each other column as a child element;
  // LoadFromXML reads exactly these names back.
  xmlw.WriteStartElement("EO");
  xmlw.WriteAttributeString("iEO_id",m_iEO_id.ToString());
  xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);	    
  xmlw.WriteElementString("sEONum",m_sEONum);	    
  xmlw.WriteElementString("dtEODate",m_dtEODate);	    
  xmlw.WriteElementString("sEORef",m_sEORef);	    
  xmlw.WriteElementString("sPeppolData",m_sPeppolData);	    
  xmlw.WriteElementString("sInsert_id",m_sInsert_id);	    
  xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);	    
  xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);	    
  xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);	    
   xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
  xmlw.WriteEndElement();
}

public void LoadFromXML(XmlNode xmlData)
{
  // Goes through the property setters, unlike FillProperties, so null marking is applied. A child
  // element missing from the node makes the indexer return null, and the InnerText access then
  // throws.
  iEO_id = ConvertToInt32(xmlData.Attributes["iEO_id"].Value);
   sCompanyCode = xmlData["sCompanyCode"].InnerText; 
   sEONum = xmlData["sEONum"].InnerText; 
   dtEODate = xmlData["dtEODate"].InnerText; 
   sEORef = xmlData["sEORef"].InnerText; 
   sPeppolData = xmlData["sPeppolData"].InnerText; 
   sInsert_id = xmlData["sInsert_id"].InnerText; 
   dtInsert_dt = xmlData["dtInsert_dt"].InnerText; 
   sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText; 
   dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText; 
   iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
}

public int GetNewPrimaryKey()
{
  // The next key is the current maximum plus one, e.g. 41 gives 42.
  string s = "SELECT MAX(iEO_id) FROM jalrabexEO";
  return  ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s,Connection)) + 1;
}

private int GetNewPrimaryKey(SqlTransaction tr)
{
  string s = "SELECT MAX(iEO_id) FROM jalrabexEO WITH (UPDLOCK, HOLDLOCK)";
  return  ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s,tr)) + 1;
}




}

}
