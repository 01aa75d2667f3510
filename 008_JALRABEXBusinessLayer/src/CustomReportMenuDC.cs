/*
 * Maps one row of jalrabexCustomReportMenu to properties and builds SELECT, INSERT, UPDATE and
 * DELETE text from the current field values and the chosen filters. WhereFilter and OrderByFilter
 * choose the clauses that WhereFilterGet and OrderByFilterGet append, so set them before any SQL
 * is built; the ByPK methods set the filter and key themselves. Open loads the result into
 * m_DataSet, and Read then copies one row at a time into the fields through FillProperties,
 * advancing iDataTableIndex. Inserts take MAX(iReportMenu_id)+1 as the key unless PKGenerate is
 * false, and they write iConcurrency_id 1, which each update raises by one.
 */
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
public class CustomReportMenuDC: ISCDDC
{
	public CustomReportMenuDC()
	{
		// The table has a single-column primary key, so PKFields holds one name.
		PKFields = new string[1];
		PKFields[0] = "iReportMenu_id";
	}

	public CustomReportMenuDC(SqlConnection cn): this()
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
	/// A new object has WhereFilter None (0), so UpdateSQL and DeleteSQL built without setting a
	/// filter have no WHERE clause and affect every row.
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
	/// When true, InsertSQL overwrites iReportMenu_id with the generated key. Set it to false to
	/// insert a key the caller has assigned.
	/// </summary>
	private bool m_PKGenerate = true;

	public bool PKGenerate
	{
		get { return m_PKGenerate; }
		set { m_PKGenerate = value; }
	}

	private int m_iReportMenu_id;

	public int iReportMenu_id
	{
		get { return m_iReportMenu_id; }
		set 
		{
			m_iReportMenu_id = value; 
		}
	}

	public string TableName
	{
		get { return "jalrabexCustomReportMenu"; }
	}

	private string m_sReportCode = "";

	public string sReportCode
	{
		get { return m_sReportCode; }
		set 
		{
			m_sReportCode = value; 
			// Each setter also calls FieldToNotNull with the column name. FillProperties writes
			// the backing fields directly and so skips that call.
			FieldToNotNull("sReportCode");
		}
	}

	private string m_sFormName = "";

	public string sFormName
	{
		get { return m_sFormName; }
		set 
		{
			m_sFormName = value; 
			FieldToNotNull("sFormName");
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
	/// Dates are held as strings. DateTimeToSQLCMDValue turns them into SQL values on write, and
	/// FieldToDateTime fills them on read.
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
		/// <summary>
		/// This value makes SelectSQL return the VALNOLIASelectCustom text as the whole statement,
		/// with no filters appended.
		/// </summary>
		VALNOLIASelectCustom = 255,
	}

	public enum WhereFilters
	{
		/// <summary>
		/// sReportCode and the FK entry produce the same clause, and PK_jalrabexCustomReportMenu
		/// and PrimaryKey both filter on iReportMenu_id.
		/// </summary>
		sReportCode = 1,
		 FK_jalrabexCustomReportMenu_jalrabexCustomReport = 2,
		 PK_jalrabexCustomReportMenu = 3,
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
		 this.iReportMenu_id = iPK;
		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		// Only a single-row result sets the index to 0. Zero rows, or more than one, leave -1
		// before FillProperties runs, so callers can check RowCount() for 1.
		if (m_TotalRows == 1)
			iDataTableIndex = 0;
		else
			iDataTableIndex = -1;
		FillProperties();

	}

	public virtual void Insert()
	{
		// InsertSQL() first queries MAX+1 on the connection and stores the key and iConcurrency_id
		// on this object.
		VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection);
	}

	public virtual void UpdateByPK(int iPK)
	{
		this.WhereFilter = WhereFilters.PrimaryKey;
		 this.iReportMenu_id = iPK;
		VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
	}

	public virtual void DeleteByPK(int iPK)
	{
		this.WhereFilter = WhereFilters.PrimaryKey;
		 this.iReportMenu_id = iPK;
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
	}
	public virtual void Delete(bool isZeroRowsOK)
	{
		// Unlike DeleteByPK, this deletes by whatever WhereFilter and field values are already
		// set.
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
	}

	public void Open(bool isUseBuffer)
	{
		// Resets the cursor so that Read starts at the first row. isUseBuffer chooses
		// getDataSetBuffer over getDataSet.
		iDataTableIndex = 0;
		if (isUseBuffer)
			m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
		else
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);

		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
	}

	public bool Read()
	{
		// Open or LoadByPK must run first so that m_DataSet is set. With 3 rows, the calls at
		// index 0, 1 and 2 fill the fields and advance; the fourth call, at 3 > 2, returns false.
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
		// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged.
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
		// For example, WhereFilter sReportCode and OrderByFilter sReportCode give SELECT * FROM
		// jalrabexCustomReportMenu  WHERE sReportCode = 'X' ORDER BY sReportCode.
		return "SELECT * FROM jalrabexCustomReportMenu " + WhereFilterGet() + OrderByFilterGet();
	}

	public override string InsertSQL()
	{
	return InsertSQL(GetNewPrimaryKey());
	}

	public override string InsertSQL(SqlTransaction tr)
	{
		// This overload reads MAX inside the given transaction instead of on Connection.
		return InsertSQL(GetNewPrimaryKey(tr));
	}

	public override string InsertSQL(int iNextID)
	{
	
		// Every new row starts at 1, overwriting any value already set.
		iConcurrency_id = 1;
		if (m_PKGenerate)
			 this.iReportMenu_id = iNextID;

		string strSQL = "INSERT INTO jalrabexCustomReportMenu (iReportMenu_id";
		strSQL+= ", sReportCode";
		strSQL+= ", sFormName";
		strSQL+= ", sInsert_id";
		strSQL+= ", dtInsert_dt";
		strSQL+= ", sLastUpdate_id";
		strSQL+= ", dtLastUpdate_dt";
		strSQL+= ", iConcurrency_id";
		strSQL+= ") VALUES (" + m_iReportMenu_id;
		strSQL+= ", " + StringToSQLCMDValue("sReportCode",sReportCode);
		strSQL+= ", " + StringToSQLCMDValue("sFormName",sFormName);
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
		
		// The counter is raised before the text is built, so a row loaded with 1 is written as 2
		// and the object keeps 2. Calling UpdateSQL twice raises it twice. In the default
		// unchecked context, 32767 becomes -32768.
		iConcurrency_id = (short) (iConcurrency_id + 1);
		string strSQL = "UPDATE jalrabexCustomReportMenu SET ";
				strSQL+= "sReportCode = " + StringToSQLCMDValue("sReportCode",sReportCode) + ", ";
				strSQL+= "sFormName = " + StringToSQLCMDValue("sFormName",sFormName) + ", ";
				strSQL+= "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
				strSQL+= "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
				strSQL+= "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
				strSQL+= "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
				strSQL+= "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
				// Removes the trailing ", " left by the last SET item.
				strSQL = strSQL.Substring(0, strSQL.Length-2);
			strSQL += WhereFilterGet();
			return strSQL;
	}

	public override string DeleteSQL()
	{
		 string strSQL = "DELETE FROM jalrabexCustomReportMenu ";
		 strSQL += WhereFilterGet();
		return strSQL;
}

	public string WhereFilterGet()
	{
		switch (m_WhereFilter)
		{
		case WhereFilters.sReportCode:
			return " WHERE sReportCode = '" + ConvertStringForSQL(sReportCode) + "'";
		case WhereFilters.FK_jalrabexCustomReportMenu_jalrabexCustomReport:
			return " WHERE sReportCode = '" + ConvertStringForSQL(sReportCode) + "'";
		case WhereFilters.PK_jalrabexCustomReportMenu:
			// The numeric key is appended without quotes.
			return " WHERE iReportMenu_id = " + iReportMenu_id;
		case WhereFilters.VALNOLIAWhereCustom:
			return " " + VALNOLIAWhereCustom;
		case CustomReportMenuDC.WhereFilters.PrimaryKey:
			return " WHERE iReportMenu_id = " + iReportMenu_id;
			case CustomReportMenuDC.WhereFilters.None:
				return "";
		}
		// Any value not handled above matches no row.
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
		case CustomReportMenuDC.OrderByFilters.None:
			break;
		}
		// None, and any value not handled above, add no ORDER BY.
		return "";
	}

	public int RowCount()
	{
		return m_TotalRows;
	}

	private void FillProperties()
	{
		// Clears the field state first, then reads every column through the base class Field-To
		// helpers.
		AllFieldToNull();
		 m_iReportMenu_id = FieldToInt32("iReportMenu_id") ;
		 m_sReportCode = FieldToString("sReportCode") ;
		 m_sFormName = FieldToString("sFormName") ;
		 m_sInsert_id = FieldToString("sInsert_id") ;
		 m_dtInsert_dt = FieldToDateTime("dtInsert_dt") ;
		 m_sLastUpdate_id = FieldToString("sLastUpdate_id") ;
		 m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt") ;
		 m_iConcurrency_id = FieldToInt16("iConcurrency_id") ;
	}

		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key is written as an attribute and the other columns as child elements, the same
			// shape LoadFromXML reads.
			xmlw.WriteStartElement("CustomReportMenu");
				xmlw.WriteAttributeString("iReportMenu_id",m_iReportMenu_id.ToString());
				xmlw.WriteElementString("sReportCode",m_sReportCode);
				xmlw.WriteElementString("sFormName",m_sFormName);
				xmlw.WriteElementString("sInsert_id",m_sInsert_id);
				xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
				xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
				xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
				xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			 // Assigns through the setters, so each field goes through FieldToNotNull, unlike in
			 // FillProperties. A missing element makes the indexer return null, and the .InnerText
			 // access then throws.
			 iReportMenu_id = ConvertToInt32(xmlData.Attributes["iReportMenu_id"].Value);
			 sReportCode = xmlData["sReportCode"].InnerText;
			 sFormName = xmlData["sFormName"].InnerText;
			 sInsert_id = xmlData["sInsert_id"].InnerText;
			 dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			 sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			 dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			 iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

	public int GetNewPrimaryKey()
	{
		string strSQL = "SELECT MAX(iReportMenu_id) FROM jalrabexCustomReportMenu";
		// On an empty table MAX returns NULL, which ConvertToInt32 receives before 1 is added. A
		// maximum of 7 gives 8.
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection)) +1;
	}
	private int GetNewPrimaryKey(SqlTransaction tr)
	{
		string strSQL = "SELECT MAX(iReportMenu_id) FROM jalrabexCustomReportMenu";
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,tr)) +1;
	}

}
}
