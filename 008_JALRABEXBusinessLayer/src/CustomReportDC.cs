/*
 * Maps rows of the jalrabexCustomReport table onto properties and builds SELECT, INSERT, UPDATE
 * and DELETE statements as SQL text, which VALNOLIAUtility runs against Connection. The
 * WhereFilter, OrderByFilter and SelectFilter properties pick the clauses the SQL builders add, so
 * they must be set before SelectSQL, UpdateSQL or DeleteSQL is called. LoadByPK, UpdateByPK and
 * DeleteByPK set the filter and key themselves. Open fills a DataSet, then each Read call copies
 * the next row into the properties. SaveAsXML and LoadFromXML write and read the same element
 * shape, and new keys come from MAX(iReport_id) + 1.
 */
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
public class CustomReportDC: ISCDDC
{
	public CustomReportDC()
	{
		// The key is the single column iReport_id.
		PKFields = new string[1];
		PKFields[0] = "iReport_id";
	}

	/// <summary>
	/// Chaining to this() sets PKFields before the connection is stored.
	/// </summary>
	public CustomReportDC(SqlConnection cn): this()
	{
		Connection = cn;
	}
	private SelectFilters m_SelectFilter;

	public SelectFilters SelectFilter
	{
		get { return m_SelectFilter; }
		set { m_SelectFilter = value; }
	}

	/// <summary>
	/// Defaults to None (0), which WhereFilterGet turns into no WHERE clause, so SELECT, UPDATE and
	/// DELETE cover every row until this is set.
	/// </summary>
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
	/// When false, InsertSQL keeps the iReport_id already set on the object and ignores the
	/// generated key.
	/// </summary>
	private bool m_PKGenerate = true;

	public bool PKGenerate
	{
		get { return m_PKGenerate; }
		set { m_PKGenerate = value; }
	}

	private int m_iReport_id;

	public int iReport_id
	{
		get { return m_iReport_id; }
		set 
		{
			m_iReport_id = value; 
		}
	}

	public string TableName
	{
		get { return "jalrabexCustomReport"; }
	}

	private string m_sReportCode = "";

	public string sReportCode
	{
		get { return m_sReportCode; }
		set 
		{
			m_sReportCode = value; 
			FieldToNotNull("sReportCode");
		}
	}

	private string m_sReportType = "";

	/// <summary>
	/// Null or whitespace-only values pass the column name to FieldToNull, and any other value to
	/// FieldToNotNull. The setters for the report code and name always call FieldToNotNull.
	/// </summary>
	public string sReportType
	{
		get { return m_sReportType; }
		set 
		{
			m_sReportType = value; 
			if (value == null || value.Trim() == "")
				FieldToNull("sReportType");
			else
				FieldToNotNull("sReportType");
		}
	}

	private string m_sReportName = "";

	public string sReportName
	{
		get { return m_sReportName; }
		set 
		{
			m_sReportName = value; 
			FieldToNotNull("sReportName");
		}
	}

	private string m_sReportParameter = "";

	public string sReportParameter
	{
		get { return m_sReportParameter; }
		set 
		{
			m_sReportParameter = value; 
			if (value == null || value.Trim() == "")
				FieldToNull("sReportParameter");
			else
				FieldToNotNull("sReportParameter");
		}
	}

	private string m_sReportQuery = "";

	public string sReportQuery
	{
		get { return m_sReportQuery; }
		set 
		{
			m_sReportQuery = value; 
			if (value == null || value.Trim() == "")
				FieldToNull("sReportQuery");
			else
				FieldToNotNull("sReportQuery");
		}
	}

	private string m_sReportEnquiry = "";

	public string sReportEnquiry
	{
		get { return m_sReportEnquiry; }
		set 
		{
			m_sReportEnquiry = value; 
			if (value == null || value.Trim() == "")
				FieldToNull("sReportEnquiry");
			else
				FieldToNotNull("sReportEnquiry");
		}
	}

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

	/// <summary>
	/// Dates are held as strings and only turned into SQL text by DateTimeToSQLCMDValue.
	/// </summary>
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


	public enum SelectFilters
	{
		All = 0,
		VALNOLIASelectCustom = 255,
	}

	public enum WhereFilters
	{
		sReportCode = 1,
		 /// <summary>
		 /// sReportCode and IX_jalrabexCustomReport produce the same WHERE text, and so do
		 /// PK_jalrabexCustomReport and PrimaryKey.
		 /// </summary>
		 PK_jalrabexCustomReport = 2,
		 IX_jalrabexCustomReport = 3,
		 None = 0,
		VALNOLIAWhereCustom = 255,
		PrimaryKey = 256,
	}

	public enum OrderByFilters
	{
		sReportCode = 1,
		None = 0,
		VALNOLIAOrderByCustom = 255,
	}

	public virtual void LoadByPK(int iPK)
	{
		this.WhereFilter = WhereFilters.PrimaryKey;
		 this.iReport_id = iPK;
		// The key set just above is read by WhereFilterGet inside SelectSQL, so the order of these
		// steps matters.
		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		// When the key matches no row, the index is -1 rather than 0.
		if (m_TotalRows == 1)
			iDataTableIndex = 0;
		else
			iDataTableIndex = -1;
		FillProperties();

	}

	public virtual void Insert()
	{
		// The insert is delegated to InsertInOwnTransaction.
		InsertInOwnTransaction();
	}

	public virtual void UpdateByPK(int iPK)
	{
		this.WhereFilter = WhereFilters.PrimaryKey;
		 this.iReport_id = iPK;
		VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
	}

	public virtual void DeleteByPK(int iPK)
	{
		this.WhereFilter = WhereFilters.PrimaryKey;
		 this.iReport_id = iPK;
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
	}
	public virtual void Delete(bool isZeroRowsOK)
	{
		// The isZeroRowsOK argument is not read, and the rows removed are those picked by the
		// current WhereFilter.
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
	}

	public void Open(bool isUseBuffer)
	{
		// Resetting to 0 makes the next Read start at the first row.
		iDataTableIndex = 0;
		if (isUseBuffer)
			m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
		else
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);

		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
	}

	public bool Read()
	{
		// With 2 rows, the index goes 0, then 1, then 2. At 2, the test 2 > 1 returns false, and
		// the properties keep the last row read.
		if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
			return false;
		else
		{
			FillProperties();
			iDataTableIndex++;
			return true;
		}
	}

	public  DataSet GetDataSet()
	{
		// m_TotalRows and iDataTableIndex are left unchanged here, so RowCount still reports the
		// last Open or LoadByPK.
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
		// Any SelectFilter other than the custom one, including the default All, builds SELECT *
		// with the current WHERE and ORDER BY clauses.
		return "SELECT * FROM jalrabexCustomReport " + WhereFilterGet() + OrderByFilterGet();
	}

	public override string InsertSQL()
	{
	return InsertSQL(GetNewPrimaryKey());
	}

	public override string InsertSQL(SqlTransaction tr)
	{
		// This overload reads MAX under UPDLOCK and HOLDLOCK within tr, so a second transaction
		// that runs the same locked query waits until tr ends.
		return InsertSQL(GetNewPrimaryKey(tr));
	}

	public override string InsertSQL(int iNextID)
	{
	
		// A new row always starts at concurrency 1, and UpdateSQL raises it from there.
		iConcurrency_id = 1;
		if (m_PKGenerate)
			 this.iReport_id = iNextID;

		string strSQL = "INSERT INTO jalrabexCustomReport (iReport_id";
		strSQL+= ", sReportCode";
		strSQL+= ", sReportType";
		strSQL+= ", sReportName";
		strSQL+= ", sReportParameter";
		strSQL+= ", sReportQuery";
		strSQL+= ", sReportEnquiry";
		strSQL+= ", sInsert_id";
		strSQL+= ", dtInsert_dt";
		strSQL+= ", sLastUpdate_id";
		strSQL+= ", dtLastUpdate_dt";
		strSQL+= ", iConcurrency_id";
		strSQL+= ") VALUES (" + m_iReport_id;
		strSQL+= ", " + StringToSQLCMDValue("sReportCode",sReportCode);
		strSQL+= ", " + StringToSQLCMDValue("sReportType",sReportType);
		strSQL+= ", " + StringToSQLCMDValue("sReportName",sReportName);
		strSQL+= ", " + StringToSQLCMDValue("sReportParameter",sReportParameter);
		strSQL+= ", " + StringToSQLCMDValue("sReportQuery",sReportQuery);
		strSQL+= ", " + StringToSQLCMDValue("sReportEnquiry",sReportEnquiry);
		strSQL+= ", " + StringToSQLCMDValue("sInsert_id",sInsert_id);
		strSQL+= ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
		strSQL+= ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
		strSQL+= ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
		strSQL+= ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);
		strSQL+= ")";
		return strSQL;
	}

	public override string UpdateSQL()
	{
		
		// The counter goes up each time the text is built, for example 3 becomes 4, so calling
		// UpdateSQL twice adds 2. The short cast wraps 32767 to -32768.
		iConcurrency_id = (short) (iConcurrency_id + 1);
		string strSQL = "UPDATE jalrabexCustomReport SET ";
				strSQL+= "sReportCode = " + StringToSQLCMDValue("sReportCode",sReportCode) + ", ";
				strSQL+= "sReportType = " + StringToSQLCMDValue("sReportType",sReportType) + ", ";
				strSQL+= "sReportName = " + StringToSQLCMDValue("sReportName",sReportName) + ", ";
				strSQL+= "sReportParameter = " + StringToSQLCMDValue("sReportParameter",sReportParameter) + ", ";
				strSQL+= "sReportQuery = " + StringToSQLCMDValue("sReportQuery",sReportQuery) + ", ";
				strSQL+= "sReportEnquiry = " + StringToSQLCMDValue("sReportEnquiry",sReportEnquiry) + ", ";
				strSQL+= "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
				strSQL+= "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
				strSQL+= "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
				strSQL+= "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
				strSQL+= "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
				// Removes the ", " left after the last column, so the SET list ends cleanly before
				// the WHERE clause.
				strSQL = strSQL.Substring(0, strSQL.Length-2);
			strSQL += WhereFilterGet();
			return strSQL;
	}

	public override string DeleteSQL()
	{
		 string strSQL = "DELETE FROM jalrabexCustomReport ";
		 strSQL += WhereFilterGet();
		return strSQL;
}

	public string WhereFilterGet()
	{
		switch (m_WhereFilter)
		{
		case WhereFilters.sReportCode:
			return " WHERE sReportCode = '" + ConvertStringForSQL(sReportCode) + "'";
		case WhereFilters.PK_jalrabexCustomReport:
			return " WHERE iReport_id = " + iReport_id;
		case WhereFilters.IX_jalrabexCustomReport:
			return " WHERE sReportCode = '" + ConvertStringForSQL(sReportCode) + "'";
		case WhereFilters.VALNOLIAWhereCustom:
			// Only a space is prepended, so VALNOLIAWhereCustom must carry its own WHERE keyword,
			// unlike the custom ORDER BY, which gets one added.
			return " " + VALNOLIAWhereCustom;
		case CustomReportDC.WhereFilters.PrimaryKey:
			return " WHERE iReport_id = " + iReport_id;
			case CustomReportDC.WhereFilters.None:
				return "";
		}
		// A value not listed above, such as an int cast to WhereFilters, gives a condition that
		// matches nothing, so SELECT returns no rows and UPDATE or DELETE changes none.
		return " WHERE 0 = 1";
	}

	public string OrderByFilterGet()
	{
		switch (m_OrderByFilter)
		{
		case OrderByFilters.sReportCode:
			return " ORDER BY sReportCode";
		case OrderByFilters.VALNOLIAOrderByCustom:
			return " ORDER BY " + VALNOLIAOrderByCustom;
		case CustomReportDC.OrderByFilters.None:
			break;
		}
		return "";
	}

	public int RowCount()
	{
		// Holds the row count from the last Open or LoadByPK.
		return m_TotalRows;
	}

	private void FillProperties()
	{
		// Backing fields are written directly, so the setters' FieldToNull and FieldToNotNull
		// calls do not run here. AllFieldToNull is called first instead.
		AllFieldToNull();
		 m_iReport_id = FieldToInt32("iReport_id") ;
		 m_sReportCode = FieldToString("sReportCode") ;
		 m_sReportType = FieldToString("sReportType") ;
		 m_sReportName = FieldToString("sReportName") ;
		 m_sReportParameter = FieldToString("sReportParameter") ;
		 m_sReportQuery = FieldToString("sReportQuery") ;
		 m_sReportEnquiry = FieldToString("sReportEnquiry") ;
		 m_sInsert_id = FieldToString("sInsert_id") ;
		 m_dtInsert_dt = FieldToDateTime("dtInsert_dt") ;
		 m_sLastUpdate_id = FieldToString("sLastUpdate_id") ;
		 m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt") ;
		 m_iConcurrency_id = FieldToInt16("iConcurrency_id") ;
	}

		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("CustomReport");
				// The key is written as an attribute and every other field as a child element.
				// LoadFromXML expects exactly this shape.
				xmlw.WriteAttributeString("iReport_id",m_iReport_id.ToString());
				xmlw.WriteElementString("sReportCode",m_sReportCode);
				xmlw.WriteElementString("sReportType",m_sReportType);
				xmlw.WriteElementString("sReportName",m_sReportName);
				xmlw.WriteElementString("sReportParameter",m_sReportParameter);
				xmlw.WriteElementString("sReportQuery",m_sReportQuery);
				xmlw.WriteElementString("sReportEnquiry",m_sReportEnquiry);
				xmlw.WriteElementString("sInsert_id",m_sInsert_id);
				xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
				xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
				xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
				xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			 // The setters run here, unlike in FillProperties. Any missing child element makes the
			 // indexer return null, and InnerText then throws a NullReferenceException.
			 iReport_id = ConvertToInt32(xmlData.Attributes["iReport_id"].Value);
			 sReportCode = xmlData["sReportCode"].InnerText;
			 sReportType = xmlData["sReportType"].InnerText;
			 sReportName = xmlData["sReportName"].InnerText;
			 sReportParameter = xmlData["sReportParameter"].InnerText;
			 sReportQuery = xmlData["sReportQuery"].InnerText;
			 sReportEnquiry = xmlData["sReportEnquiry"].InnerText;
			 sInsert_id = xmlData["sInsert_id"].InnerText;
			 dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			 sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			 dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			 iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

	public int GetNewPrimaryKey()
	{
		string strSQL = "SELECT MAX(iReport_id) FROM jalrabexCustomReport";
		// The next key is the current maximum plus one. For example, a maximum of 41 gives 42.
		// This overload takes no lock.
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection)) +1;
	}
	private int GetNewPrimaryKey(SqlTransaction tr)
	{
		string strSQL = "SELECT MAX(iReport_id) FROM jalrabexCustomReport WITH (UPDLOCK, HOLDLOCK)";
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,tr)) +1;
	}

}
}
