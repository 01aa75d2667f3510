/*
 * JE_ImportDC maps rows of the jalrabexJE_Import table onto properties and builds SELECT, INSERT,
 * UPDATE and DELETE statements as plain text. A caller sets the filter enums and the key or
 * company code, then either calls LoadByPK or calls Open and loops on Read. FillProperties copies
 * the current row of the shared m_DataSet, chosen by iDataTableIndex, into the backing fields. The
 * property setters record whether each column should be written as null, and the base-class SQL
 * value helpers take the column names. Inserts take MAX(iJE_id)+1 as the key unless PKGenerate is
 * turned off, and SaveAsXML and LoadFromXML round-trip one record.
 */
using System;using System.Collections.Generic;using System.Data;using System.Data.SqlClient;using System.Xml;using System.Text;namespace JALRABEX.BusinessLayer {public class JE_ImportDC : ISCDDC{public enum SelectFilters{All = 0,VALNOLIASelectCustom = 255}
/// <summary>
/// WhereFilterGet turns each value into a clause. PK_jalrabexJE_Import and PrimaryKey give the same
/// iJE_id test, and any value outside the switch falls through to a clause that matches no rows.
/// </summary>
public enum WhereFilters{None = 0,PK_jalrabexJE_Import = 2,sCompanyCode = 1,VALNOLIAWhereCustom = 255,PrimaryKey = 256}
public enum OrderByFilters{None = 0,sCompanyCode = 1,VALNOLIAOrderByCustom = 255}
/// <summary>
/// Date columns are held as strings and go through DateTimeToSQLCMDValue when SQL is built. The
/// default constructor names iJE_id as the only key column in PKFields, and the connection
/// constructor runs it first through this().
/// </summary>
private JE_ImportDC.SelectFilters m_SelectFilter;private JE_ImportDC.WhereFilters m_WhereFilter;private JE_ImportDC.OrderByFilters m_OrderByFilter;private int m_iJE_id;private string m_sCompanyCode = "";private string m_sJENum = "";private string m_dtJEDate;private string m_sJESubject = "";private string m_sJERemark = "";private string m_sJEComment = "";private string m_sJEChartAdj = "";private bool m_isJEVoid;private bool m_isJEOpen;private bool m_isPrintLH;private string m_sJEDocuProperties = "";private string m_sLayoutCode = "";private string m_sLayoutSize = "";private string m_sDocuTitle = "";private string m_sDocuRef1 = "";private string m_sDocuRef2 = "";private string m_sDocuRef3 = "";private string m_sDocuRef4 = "";private string m_sDocuRef5 = "";private string m_dtPostDate;private string m_sImportStatus = "";private string m_sImportResult = "";private string m_sInsert_id;private string m_dtInsert_dt;private string m_sLastUpdate_id;private string m_dtLastUpdate_dt;private short m_iConcurrency_id;public JE_ImportDC(){PKFields = new string[]{"iJE_id"};}
public JE_ImportDC(SqlConnection cn) : this(){Connection = cn;}
public JE_ImportDC.SelectFilters SelectFilter{get{return m_SelectFilter;}
set{m_SelectFilter = value;}
}
public JE_ImportDC.WhereFilters WhereFilter{get{return m_WhereFilter;}
set{m_WhereFilter = value;}
}
public JE_ImportDC.OrderByFilters OrderByFilter{get{return m_OrderByFilter;}
set{m_OrderByFilter = value;}
}
/// <summary>
/// When false, InsertSQL keeps whatever iJE_id the caller assigned instead of the number it was
/// handed, so the caller must supply a key that is not already taken.
/// </summary>
private bool m_PKGenerate = true;public bool PKGenerate{get{return m_PKGenerate;}
set{m_PKGenerate = value;}
}
/// <summary>
/// Unlike the other setters this one does not touch the null tracking. The key is always written as
/// a bare number by InsertSQL and WhereFilterGet.
/// </summary>
public int iJE_id{get{return m_iJE_id;}
set{m_iJE_id = value;
}
}
public String TableName{get{return "jalrabexJE_Import";}
}
/// <summary>
/// sCompanyCode is also the value compared by WhereFilters.sCompanyCode. Like the other required
/// columns, it is marked not-null even when set to an empty string.
/// </summary>
public string sCompanyCode{get{return m_sCompanyCode;}
set{m_sCompanyCode = value;
FieldToNotNull("sCompanyCode");}
}
public string sJENum{get{return m_sJENum;}
set{m_sJENum = value;
FieldToNotNull("sJENum");}
}
public string dtJEDate{get{return m_dtJEDate;}
set{m_dtJEDate = value;
FieldToNotNull("dtJEDate");}
}
/// <summary>
/// Optional text setters mark the column null when the value is null or only whitespace, but they
/// still store the raw value. For example, "  " is kept in the field while the column is flagged
/// null.
/// </summary>
public string sJESubject{get{return m_sJESubject;}
set{m_sJESubject = value;
if (value == null || value.Trim() == "") FieldToNull("sJESubject"); else FieldToNotNull("sJESubject");}
}
public string sJERemark{get{return m_sJERemark;}
set{m_sJERemark = value;
if (value == null || value.Trim() == "") FieldToNull("sJERemark"); else FieldToNotNull("sJERemark");}
}
public string sJEComment{get{return m_sJEComment;}
set{m_sJEComment = value;
if (value == null || value.Trim() == "") FieldToNull("sJEComment"); else FieldToNotNull("sJEComment");}
}
public string sJEChartAdj{get{return m_sJEChartAdj;}
set{m_sJEChartAdj = value;
if (value == null || value.Trim() == "") FieldToNull("sJEChartAdj"); else FieldToNotNull("sJEChartAdj");}
}
public bool isJEVoid{get{return m_isJEVoid;}
set{m_isJEVoid = value;
FieldToNotNull("isJEVoid");}
}
public bool isJEOpen{get{return m_isJEOpen;}
set{m_isJEOpen = value;
FieldToNotNull("isJEOpen");}
}
public bool isPrintLH{get{return m_isPrintLH;}
set{m_isPrintLH = value;
FieldToNotNull("isPrintLH");}
}
public string sJEDocuProperties{get{return m_sJEDocuProperties;}
set{m_sJEDocuProperties = value;
if (value == null || value.Trim() == "") FieldToNull("sJEDocuProperties"); else FieldToNotNull("sJEDocuProperties");}
}
public string sLayoutCode{get{return m_sLayoutCode;}
set{m_sLayoutCode = value;
if (value == null || value.Trim() == "") FieldToNull("sLayoutCode"); else FieldToNotNull("sLayoutCode");}
}
public string sLayoutSize{get{return m_sLayoutSize;}
set{m_sLayoutSize = value;
if (value == null || value.Trim() == "") FieldToNull("sLayoutSize"); else FieldToNotNull("sLayoutSize");}
}
public string sDocuTitle{get{return m_sDocuTitle;}
set{m_sDocuTitle = value;
if (value == null || value.Trim() == "") FieldToNull("sDocuTitle"); else FieldToNotNull("sDocuTitle");}
}
public string sDocuRef1{get{return m_sDocuRef1;}
set{m_sDocuRef1 = value;
if (value == null || value.Trim() == "") FieldToNull("sDocuRef1"); else FieldToNotNull("sDocuRef1");}
}
public string sDocuRef2{get{return m_sDocuRef2;}
set{m_sDocuRef2 = value;
if (value == null || value.Trim() == "") FieldToNull("sDocuRef2"); else FieldToNotNull("sDocuRef2");}
}
public string sDocuRef3{get{return m_sDocuRef3;}
set{m_sDocuRef3 = value;
if (value == null || value.Trim() == "") FieldToNull("sDocuRef3"); else FieldToNotNull("sDocuRef3");}
}
public string sDocuRef4{get{return m_sDocuRef4;}
set{m_sDocuRef4 = value;
if (value == null || value.Trim() == "") FieldToNull("sDocuRef4"); else FieldToNotNull("sDocuRef4");}
}
public string sDocuRef5{get{return m_sDocuRef5;}
set{m_sDocuRef5 = value;
if (value == null || value.Trim() == "") FieldToNull("sDocuRef5"); else FieldToNotNull("sDocuRef5");}
}
/// <summary>
/// dtPostDate is always marked not-null, so an empty string here is still sent to
/// DateTimeToSQLCMDValue as a value.
/// </summary>
public string dtPostDate{get{return m_dtPostDate;}
set{m_dtPostDate = value;
FieldToNotNull("dtPostDate");}
}
public string sImportStatus{get{return m_sImportStatus;}
set{m_sImportStatus = value;
if (value == null || value.Trim() == "") FieldToNull("sImportStatus"); else FieldToNotNull("sImportStatus");}
}
public string sImportResult{get{return m_sImportResult;}
set{m_sImportResult = value;
if (value == null || value.Trim() == "") FieldToNull("sImportResult"); else FieldToNotNull("sImportResult");}
}
public string sInsert_id{get{return m_sInsert_id;}
set{m_sInsert_id = value;
FieldToNotNull("sInsert_id");}
}
public string dtInsert_dt{get{return m_dtInsert_dt;}
set{m_dtInsert_dt = value;
FieldToNotNull("dtInsert_dt");}
}
public string sLastUpdate_id{get{return m_sLastUpdate_id;}
set{m_sLastUpdate_id = value;
FieldToNotNull("sLastUpdate_id");}
}
public string dtLastUpdate_dt{get{return m_dtLastUpdate_dt;}
set{m_dtLastUpdate_dt = value;
FieldToNotNull("dtLastUpdate_dt");}
}
/// <summary>
/// InsertSQL resets this to 1 and UpdateSQL adds one before each update, so the stored value counts
/// how many times the row has been written.
/// </summary>
public short iConcurrency_id{get{return m_iConcurrency_id;}
set{m_iConcurrency_id = value;
FieldToNotNull("iConcurrency_id");}
}
/// <summary>
/// This leaves WhereFilter set to PrimaryKey for later calls. The index becomes 0 only when exactly
/// one row came back, otherwise -1, and FillProperties still runs in the -1 case after
/// AllFieldToNull has reset the fields.
/// </summary>
public virtual void LoadByPK(int iPK){WhereFilter = WhereFilters.PrimaryKey;
iJE_id = iPK;
m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
m_TotalRows = m_DataSet.Tables[0].Rows.Count;
if (m_TotalRows == 1) iDataTableIndex = 0;
else iDataTableIndex = -1;
FillProperties();}
/// <summary>
/// InsertSQL() first runs a separate MAX(iJE_id) query on Connection to pick the key, then this
/// executes the finished INSERT.
/// </summary>
public virtual void Insert(){VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);}
/// <summary>
/// UpdateSQL bumps iConcurrency_id in memory while building the text, so the counter on this object
/// has already risen before ExecuteNonQuery runs.
/// </summary>
public virtual void UpdateByPK(int iPK){WhereFilter = WhereFilters.PrimaryKey;
iJE_id = iPK;
VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);}
public virtual void DeleteByPK(int iPK){WhereFilter = WhereFilters.PrimaryKey;
iJE_id = iPK;
VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);}
/// <summary>
/// This deletes by whatever WhereFilter is current. With WhereFilters.None the statement has no
/// WHERE clause and applies to every row of the table.
/// </summary>
public virtual void Delete(Boolean isZeroRowsOK){VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);}
/// <summary>
/// Open must run before Read. It rewinds to the first row and replaces m_DataSet with the buffered
/// or plain result of SelectSQL.
/// </summary>
public void Open(Boolean isUseBuffer){iDataTableIndex = 0;
if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
m_TotalRows = m_DataSet.Tables[0].Rows.Count;}
/// <summary>
/// This reports false once the index passes the last row; otherwise it loads the current row and
/// then advances. With 2 rows, calls at index 0 and 1 return true and the call at index 2 returns
/// false. After a call, the index points one past the row just loaded.
/// </summary>
public Boolean Read(){if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
FillProperties();
iDataTableIndex++;
return true;}
/// <summary>
/// This replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so RowCount
/// still reflects the last Open or LoadByPK.
/// </summary>
public DataSet GetDataSet(){m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
return m_DataSet;}
/// <summary>
/// The custom select text is returned verbatim and ignores both the where and order filters. For
/// example, with the sCompanyCode where and order filters and company "AB", the result is "SELECT *
/// FROM jalrabexJE_Import  WHERE sCompanyCode = 'AB' ORDER BY sCompanyCode".
/// </summary>
public override String SelectSQL(){switch (m_SelectFilter){case SelectFilters.VALNOLIASelectCustom:
return VALNOLIASelectCustom;case SelectFilters.All:
break;}
return "SELECT * FROM " + TableName + " " + WhereFilterGet() + OrderByFilterGet();}
/// <summary>
/// The transaction overload reads MAX(iJE_id) through tr, so the key lookup runs inside the same
/// transaction as the insert.
/// </summary>
public override String InsertSQL(){return InsertSQL(GetNewPrimaryKey());}
public override String InsertSQL(SqlTransaction tr){return InsertSQL(GetNewPrimaryKey(tr));}
/// <summary>
/// The column list and the VALUES list must stay in the same order, one value per column. If
/// MAX(iJE_id) returned 41, iNextID is 42, which becomes m_iJE_id when PKGenerate is true and is
/// written as a bare number.
/// </summary>
public override String InsertSQL(int iNextID){iConcurrency_id = 1;
if (m_PKGenerate) m_iJE_id = iNextID;
String strSQL = "INSERT INTO " + TableName + " (";
strSQL += "iJE_id";
strSQL += ", sCompanyCode";
strSQL += ", sJENum";
strSQL += ", dtJEDate";
strSQL += ", sJESubject";
strSQL += ", sJERemark";
strSQL += ", sJEComment";
strSQL += ", sJEChartAdj";
strSQL += ", isJEVoid";
strSQL += ", isJEOpen";
strSQL += ", isPrintLH";
strSQL += ", sJEDocuProperties";
strSQL += ", sLayoutCode";
strSQL += ", sLayoutSize";
strSQL += ", sDocuTitle";
strSQL += ", sDocuRef1";
strSQL += ", sDocuRef2";
strSQL += ", sDocuRef3";
strSQL += ", sDocuRef4";
strSQL += ", sDocuRef5";
strSQL += ", dtPostDate";
strSQL += ", sImportStatus";
strSQL += ", sImportResult";
strSQL += ", sInsert_id";
strSQL += ", dtInsert_dt";
strSQL += ", sLastUpdate_id";
strSQL += ", dtLastUpdate_dt";
strSQL += ", iConcurrency_id";
strSQL += ") VALUES (";
strSQL += m_iJE_id;
strSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
strSQL += ", " + StringToSQLCMDValue("sJENum", sJENum);
strSQL += ", " + DateTimeToSQLCMDValue("dtJEDate", dtJEDate);
strSQL += ", " + StringToSQLCMDValue("sJESubject", sJESubject);
strSQL += ", " + StringToSQLCMDValue("sJERemark", sJERemark);
strSQL += ", " + StringToSQLCMDValue("sJEComment", sJEComment);
strSQL += ", " + StringToSQLCMDValue("sJEChartAdj", sJEChartAdj);
strSQL += ", " + BoolToSQLCMDValue("isJEVoid", isJEVoid);
strSQL += ", " + BoolToSQLCMDValue("isJEOpen", isJEOpen);
strSQL += ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
strSQL += ", " + StringToSQLCMDValue("sJEDocuProperties", sJEDocuProperties);
strSQL += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
strSQL += ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
strSQL += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
strSQL += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
strSQL += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
strSQL += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
strSQL += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
strSQL += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
strSQL += ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
strSQL += ", " + StringToSQLCMDValue("sImportStatus", sImportStatus);
strSQL += ", " + StringToSQLCMDValue("sImportResult", sImportResult);
strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
strSQL += ")";
return strSQL;}
/// <summary>
/// Every column except iJE_id is set. Because the counter is incremented first, a row loaded with
/// iConcurrency_id 3 is written back with 4. With WhereFilters.None the update reaches every row.
/// </summary>
public override String UpdateSQL(){iConcurrency_id++;
String strSQL = "UPDATE " + TableName + " SET "; 
strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
strSQL += "sJENum = " + StringToSQLCMDValue("sJENum", sJENum) + ", ";
strSQL += "dtJEDate = " + DateTimeToSQLCMDValue("dtJEDate", dtJEDate) + ", ";
strSQL += "sJESubject = " + StringToSQLCMDValue("sJESubject", sJESubject) + ", ";
strSQL += "sJERemark = " + StringToSQLCMDValue("sJERemark", sJERemark) + ", ";
strSQL += "sJEComment = " + StringToSQLCMDValue("sJEComment", sJEComment) + ", ";
strSQL += "sJEChartAdj = " + StringToSQLCMDValue("sJEChartAdj", sJEChartAdj) + ", ";
strSQL += "isJEVoid = " + BoolToSQLCMDValue("isJEVoid", isJEVoid) + ", ";
strSQL += "isJEOpen = " + BoolToSQLCMDValue("isJEOpen", isJEOpen) + ", ";
strSQL += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
strSQL += "sJEDocuProperties = " + StringToSQLCMDValue("sJEDocuProperties", sJEDocuProperties) + ", ";
strSQL += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
strSQL += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
strSQL += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
strSQL += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
strSQL += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
strSQL += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
strSQL += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
strSQL += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
strSQL += "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
strSQL += "sImportStatus = " + StringToSQLCMDValue("sImportStatus", sImportStatus) + ", ";
strSQL += "sImportResult = " + StringToSQLCMDValue("sImportResult", sImportResult) + ", ";
strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
// This drops the trailing ", " left by the last SET item before the WHERE clause is appended.
strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();
return strSQL;}
/// <summary>
/// The clause comes only from WhereFilterGet, so the result depends on WhereFilter and the key or
/// company code set beforehand.
/// </summary>
public override String DeleteSQL(){String strSQL = "DELETE FROM " + TableName + " ";
strSQL += WhereFilterGet();
return strSQL;}
/// <summary>
/// The company code passes through ConvertStringForSQL before it is quoted. Custom text gets only a
/// leading space, so VALNOLIAWhereCustom must contain its own WHERE keyword.
/// </summary>
public String WhereFilterGet(){switch (m_WhereFilter){case WhereFilters.sCompanyCode:
return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";case WhereFilters.PK_jalrabexJE_Import:
return " WHERE iJE_id = " + iJE_id;case WhereFilters.VALNOLIAWhereCustom:
return " " + VALNOLIAWhereCustom;case WhereFilters.PrimaryKey:
return " WHERE iJE_id = " + iJE_id;case WhereFilters.None:
return "";}
return " WHERE 0 = 1";}
/// <summary>
/// Unlike the where clause, custom ordering gets "ORDER BY" added here, so VALNOLIAOrderByCustom
/// should hold only the column list. Values outside the switch add nothing.
/// </summary>
public String OrderByFilterGet(){switch (m_OrderByFilter){case OrderByFilters.sCompanyCode:
return " ORDER BY sCompanyCode";case OrderByFilters.VALNOLIAOrderByCustom:
return " ORDER BY " + VALNOLIAOrderByCustom;case OrderByFilters.None:
break;}
return "";}
/// <summary>
/// This is the count stored by the last Open or LoadByPK, not by GetDataSet.
/// </summary>
public int RowCount(){return m_TotalRows;}
/// <summary>
/// AllFieldToNull resets the null tracking first. The backing fields are then assigned directly,
/// bypassing the setters, so loading a row does not re-mark fields through FieldToNull or
/// FieldToNotNull.
/// </summary>
private void FillProperties(){AllFieldToNull();
m_iJE_id = FieldToInt32("iJE_id");
m_sCompanyCode = FieldToString("sCompanyCode");
m_sJENum = FieldToString("sJENum");
m_dtJEDate = FieldToDateTime("dtJEDate");
m_sJESubject = FieldToString("sJESubject");
m_sJERemark = FieldToString("sJERemark");
m_sJEComment = FieldToString("sJEComment");
m_sJEChartAdj = FieldToString("sJEChartAdj");
m_isJEVoid = FieldToBool("isJEVoid");
m_isJEOpen = FieldToBool("isJEOpen");
m_isPrintLH = FieldToBool("isPrintLH");
m_sJEDocuProperties = FieldToString("sJEDocuProperties");
m_sLayoutCode = FieldToString("sLayoutCode");
m_sLayoutSize = FieldToString("sLayoutSize");
m_sDocuTitle = FieldToString("sDocuTitle");
m_sDocuRef1 = FieldToString("sDocuRef1");
m_sDocuRef2 = FieldToString("sDocuRef2");
m_sDocuRef3 = FieldToString("sDocuRef3");
m_sDocuRef4 = FieldToString("sDocuRef4");
m_sDocuRef5 = FieldToString("sDocuRef5");
m_dtPostDate = FieldToDateTime("dtPostDate");
m_sImportStatus = FieldToString("sImportStatus");
m_sImportResult = FieldToString("sImportResult");
m_sInsert_id = FieldToString("sInsert_id");
m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
m_sLastUpdate_id = FieldToString("sLastUpdate_id");
m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
m_iConcurrency_id = FieldToInt16("iConcurrency_id");}
/// <summary>
/// The key is written as an attribute and every other field as a child element. Booleans become
/// "True" or "False" through ToString, which Convert.ToBoolean in LoadFromXML reads back.
/// </summary>
public void SaveAsXML(XmlWriter xmlw){xmlw.WriteStartElement("JE_Import");
xmlw.WriteAttributeString("iJE_id", m_iJE_id.ToString());
xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
xmlw.WriteElementString("sJENum", m_sJENum);
xmlw.WriteElementString("dtJEDate", m_dtJEDate);
xmlw.WriteElementString("sJESubject", m_sJESubject);
xmlw.WriteElementString("sJERemark", m_sJERemark);
xmlw.WriteElementString("sJEComment", m_sJEComment);
xmlw.WriteElementString("sJEChartAdj", m_sJEChartAdj);
xmlw.WriteElementString("isJEVoid", m_isJEVoid.ToString());
xmlw.WriteElementString("isJEOpen", m_isJEOpen.ToString());
xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
xmlw.WriteElementString("sJEDocuProperties", m_sJEDocuProperties);
xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
xmlw.WriteElementString("dtPostDate", m_dtPostDate);
xmlw.WriteElementString("sImportStatus", m_sImportStatus);
xmlw.WriteElementString("sImportResult", m_sImportResult);
xmlw.WriteElementString("sInsert_id", m_sInsert_id);
xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
xmlw.WriteEndElement();}
/// <summary>
/// Values go through the setters, so null tracking is rebuilt from the XML text. Every named child
/// element must be present, since the XmlNode indexer gives null for a missing one and reading
/// InnerText from it throws. iConcurrency_id must also fit in a short.
/// </summary>
public void LoadFromXML(XmlNode xmlData){iJE_id = ConvertToInt32(xmlData.Attributes["iJE_id"].Value);
sCompanyCode = xmlData["sCompanyCode"].InnerText;
sJENum = xmlData["sJENum"].InnerText;
dtJEDate = xmlData["dtJEDate"].InnerText;
sJESubject = xmlData["sJESubject"].InnerText;
sJERemark = xmlData["sJERemark"].InnerText;
sJEComment = xmlData["sJEComment"].InnerText;
sJEChartAdj = xmlData["sJEChartAdj"].InnerText;
isJEVoid = Convert.ToBoolean(xmlData["isJEVoid"].InnerText);
isJEOpen = Convert.ToBoolean(xmlData["isJEOpen"].InnerText);
isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
sJEDocuProperties = xmlData["sJEDocuProperties"].InnerText;
sLayoutCode = xmlData["sLayoutCode"].InnerText;
sLayoutSize = xmlData["sLayoutSize"].InnerText;
sDocuTitle = xmlData["sDocuTitle"].InnerText;
sDocuRef1 = xmlData["sDocuRef1"].InnerText;
sDocuRef2 = xmlData["sDocuRef2"].InnerText;
sDocuRef3 = xmlData["sDocuRef3"].InnerText;
sDocuRef4 = xmlData["sDocuRef4"].InnerText;
sDocuRef5 = xmlData["sDocuRef5"].InnerText;
dtPostDate = xmlData["dtPostDate"].InnerText;
sImportStatus = xmlData["sImportStatus"].InnerText;
sImportResult = xmlData["sImportResult"].InnerText;
sInsert_id = xmlData["sInsert_id"].InnerText;
dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);}
/// <summary>
/// The next key is the table's highest iJE_id plus one; for example, a maximum of 41 yields 42.
/// </summary>
public int GetNewPrimaryKey(){String strSQL = "SELECT MAX(iJE_id) FROM " + TableName;
return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;}
/// <summary>
/// This is the same lookup run through tr, so it sees rows written earlier in that transaction.
/// </summary>
private int GetNewPrimaryKey(SqlTransaction tr){String strSQL = "SELECT MAX(iJE_id) FROM " + TableName;
return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;}
}
}
