/*
 * Maps rows of the jalrabexUnrealiseChart table to one object and builds the SQL text for select,
 * insert, update and delete. The three filter enums choose which WHERE and ORDER BY fragments
 * WhereFilterGet and OrderByFilterGet add, so a caller sets the filters and key fields before
 * calling LoadByPK, Open, Insert, UpdateByPK or Delete. Reading runs through Open and then
 * repeated Read calls, which copy one row at a time into the backing fields through
 * FillProperties. SaveAsXML and LoadFromXML write and read the same layout: the key as an
 * attribute and every other column as a child element.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
public class UnrealiseChartDC : ISCDDC
{
	public enum SelectFilters
	{
		All = 0,
		/// <summary>
		/// The custom value makes SelectSQL return the caller's VALNOLIASelectCustom text
		/// unchanged, so the WHERE and ORDER BY filters are not added to it.
		/// </summary>
		ISCDSelectCustom = 255
	}

	public enum WhereFilters
	{
		None = 0,
		sCompanyCode = 1,
		FK_jalrabexUnrealiseChart_jalrabexUnrealise = 2,
		PK_jalrabexUnrealiseChart = 3,
		ISCDWhereCustom = 255,
		/// <summary>
		/// PrimaryKey and PK_jalrabexUnrealiseChart give the same clause on iUnrealiseChart_id; the
		/// ByPK methods set PrimaryKey themselves.
		/// </summary>
		PrimaryKey = 256
	}

	public enum OrderByFilters
	{
		None = 0,
		sCompanyCode = 1,
		ISCDOrderByCustom = 255
	}

	SelectFilters m_SelectFilter;
	public UnrealiseChartDC.SelectFilters SelectFilter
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

	WhereFilters m_WhereFilter;
	public UnrealiseChartDC.WhereFilters WhereFilter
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
	
	OrderByFilters m_OrderByFilter;
	public UnrealiseChartDC.OrderByFilters OrderByFilter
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
	
	/// <summary>
	/// When true, InsertSQL replaces iUnrealiseChart_id with the generated next key; when false,
	/// the id already set on the object is inserted.
	/// </summary>
	bool m_PKGenerate = true;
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

	int	m_iUnrealiseChart_id;
	public int iUnrealiseChart_id
	{
		get
		{
			return m_iUnrealiseChart_id;
		}
		set
		{
			m_iUnrealiseChart_id = value;
		}
	}

	public string TableName
	{
		get
		{
			return "jalrabexUnrealiseChart";
		}
	}
	
	private string m_sCompanyCode = "";
	public string sCompanyCode
	{
		get
		{
			return m_sCompanyCode;
		}
		set
		{
			m_sCompanyCode = value;
			// Each column setter also calls FieldToNotNull with its column name, so assigning
			// through the property marks that column as holding a value.
			FieldToNotNull("sCompanyCode");
		}
	}
	
	private string m_sUnrealiseNum = "";
	public string sUnrealiseNum
	{
		get
		{
			return m_sUnrealiseNum;
		}
		set
		{
			m_sUnrealiseNum = value;
			FieldToNotNull("sUnrealiseNum");
		}
	}
	
	private string m_sUnrealiseChart = "";
	public string sUnrealiseChart
	{
		get
		{
			return m_sUnrealiseChart;
		}
		set
		{
			m_sUnrealiseChart = value;
			FieldToNotNull("sUnrealiseChart");
		}
	}
	
	string m_sInsert_id;
	public string sInsert_id
	{
		get
		{
			return m_sInsert_id;
		}
		set
		{
			m_sInsert_id = value;
			FieldToNotNull("sInsert_id");
		}
	}
	
	string m_dtInsert_dt;
	public string dtInsert_dt
	{
		get
		{
			return m_dtInsert_dt;
		}
		set
		{
			m_dtInsert_dt = value;
			FieldToNotNull("dtInsert_dt");
		}
	}
	
	string m_sLastUpdate_id;
	public string sLastUpdate_id
	{
		get
		{
			return m_sLastUpdate_id;
		}
		set
		{
			m_sLastUpdate_id = value;
			FieldToNotNull("sLastUpdate_id");
		}
	}
	
	string m_dtLastUpdate_dt;
	public string dtLastUpdate_dt
	{
		get
		{
			return m_dtLastUpdate_dt;
		}
		set
		{
			m_dtLastUpdate_dt = value;
			FieldToNotNull("dtLastUpdate_dt");
		}
	}
	
	short m_iConcurrency_id;
	public short iConcurrency_id
	{
		get
		{
			return m_iConcurrency_id;
		}
		set
		{
			m_iConcurrency_id = value;
			FieldToNotNull("iConcurrency_id");
		}
	}

	public UnrealiseChartDC()
	{
		// Names the key column for the base class; both constructors run this, because the
		// connection overload chains to this one.
		PKFields = new string[] {"iUnrealiseChart_id"};
	}

	public UnrealiseChartDC(SqlConnection cn):this()
	{
		Connection = cn;
	}

	public virtual void LoadByPK(int iPK)
	{
		WhereFilter = WhereFilters.PrimaryKey;
		iUnrealiseChart_id = iPK;
		
		// Only a single matching row counts as loaded. Zero or several rows set the row index to
		// -1 before FillProperties runs.
		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		if (m_TotalRows == 1)
			iDataTableIndex = 0;
		else
			iDataTableIndex = -1;
		
		FillProperties();
	}

	public virtual void Insert()
	{
		VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
	}

	public virtual void UpdateByPK(int iPK)
	{
		WhereFilter = WhereFilters.PrimaryKey;
		iUnrealiseChart_id = iPK;
		VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
	}

	public virtual void DeleteByPK(int iPK)
	{
		WhereFilter = WhereFilters.PrimaryKey;
		iUnrealiseChart_id = iPK;
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
	}

	public virtual void Delete(bool isZeroRowsOK)
	{
		// The statement uses whatever WhereFilter is current. With None, DeleteSQL has no WHERE
		// clause, so every row in the table is affected.
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
	}

	public void Open(bool isUseBuffer)
	{
		// Resets the cursor so the next Read starts at the first returned row; Open must run
		// before Read because Read indexes m_DataSet.
		iDataTableIndex = 0;
		if (isUseBuffer)
			m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
		else
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
	}

	public bool Read()
	{
		// Fills the properties from the current index and then advances it. With 3 rows, calls
		// return true for indexes 0, 1 and 2, and the fourth call returns false.
		if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
			return false;
		else
		{
			FillProperties();
			iDataTableIndex++;
			return true;
		}
	}

	public DataSet GetDataSet()
	{
		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		return m_DataSet;
	}

	public override string SelectSQL()
	{
		switch(m_SelectFilter)
		{
			case SelectFilters.ISCDSelectCustom:
				return VALNOLIASelectCustom;
			default:
				break;
		}

		return "SELECT * FROM jalrabexUnrealiseChart " + WhereFilterGet() + OrderByFilterGet();
	}

	public override string InsertSQL()
	{
		return InsertSQL(GetNewPrimaryKey());
	}

	public override string InsertSQL(SqlTransaction tr)
	{
		return InsertSQL(GetNewPrimaryKey(tr));
	}

	public override string InsertSQL(int iNextID)
	{
		// Every new row starts at concurrency 1, whatever value was set before.
		iConcurrency_id = 1;
		if (m_PKGenerate)
			m_iUnrealiseChart_id = iNextID;

		string sReturn = "INSERT INTO jalrabexUnrealiseChart (iUnrealiseChart_id";
		sReturn += ", sCompanyCode";
		sReturn += ", sUnrealiseNum";
		sReturn += ", sUnrealiseChart";
		sReturn += ", sInsert_id";
		sReturn += ", dtInsert_dt";
		sReturn += ", sLastUpdate_id";
		sReturn += ", dtLastUpdate_dt";
		sReturn += ", iConcurrency_id";
		// The key is concatenated as a bare number; the other columns go through the typed
		// ToSQLCMDValue helpers with their column names.
		sReturn += ") VALUES (" + m_iUnrealiseChart_id;
		sReturn += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
		sReturn += ", " + StringToSQLCMDValue("sUnrealiseNum", sUnrealiseNum);
		sReturn += ", " + StringToSQLCMDValue("sUnrealiseChart", sUnrealiseChart);
		sReturn += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
		sReturn += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
		sReturn += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
		sReturn += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
		sReturn += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
		sReturn += ")";
		return sReturn;
	}

	public override string UpdateSQL()
	{
		// The increment happens before the text is built, so the new value is the one written: a
		// row loaded with 3 is stored as 4.
		iConcurrency_id += 1;
		string sReturn = "UPDATE jalrabexUnrealiseChart SET ";
		sReturn += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
		sReturn += "sUnrealiseNum = " + StringToSQLCMDValue("sUnrealiseNum", sUnrealiseNum) + ", ";
		sReturn += "sUnrealiseChart = " + StringToSQLCMDValue("sUnrealiseChart", sUnrealiseChart) + ", ";
		sReturn += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
		sReturn += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
		sReturn += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
		sReturn += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
		sReturn += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
		// Each SET item ends with ", ", and the Substring drops the last two characters so the
		// list ends cleanly before the WHERE fragment.
		sReturn = sReturn.Substring(0, sReturn.Length - 2) + WhereFilterGet();
		return sReturn;
	}

	public override string DeleteSQL()
	{
		string sReturn = "DELETE FROM jalrabexUnrealiseChart ";
		sReturn += WhereFilterGet();
		return sReturn;
	}

	public string WhereFilterGet()
	{
		switch(m_WhereFilter)
		{
			case WhereFilters.sCompanyCode:
				// String values are passed through ConvertStringForSQL and quoted here, while the
				// numeric key cases below are concatenated without quotes.
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) +  "'";
			case WhereFilters.FK_jalrabexUnrealiseChart_jalrabexUnrealise:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sUnrealiseNum = '" + ConvertStringForSQL(sUnrealiseNum) +  "'";
			case WhereFilters.PK_jalrabexUnrealiseChart:
				return " WHERE iUnrealiseChart_id = "+iUnrealiseChart_id;
			case WhereFilters.ISCDWhereCustom:
				// The custom text is appended after only a space, so it must contain its own WHERE
				// keyword. OrderByFilterGet adds ORDER BY for its custom text.
				return " " + VALNOLIAWhereCustom;
			case WhereFilters.PrimaryKey:
				return " WHERE iUnrealiseChart_id = "+iUnrealiseChart_id;
			case WhereFilters.None:
				return "";
			default:
				// Any value outside the listed cases yields a condition that matches no rows, so
				// SELECT returns nothing and UPDATE or DELETE change nothing.
				return " WHERE 0 = 1";
		}
	}

	public string OrderByFilterGet()
	{
		switch(m_OrderByFilter)
		{
			case OrderByFilters.sCompanyCode:
				return " ORDER BY sCompanyCode";
			case OrderByFilters.ISCDOrderByCustom:
				return " ORDER BY " + VALNOLIAOrderByCustom;
			default:
				break;
		}

		return "";
	}

	public int RowCount()
	{
		return m_TotalRows;
	}

	private void FillProperties()
	{
		// Clears the null markers first, then writes the backing fields directly, so the setters'
		// FieldToNotNull calls do not run during a load.
		AllFieldToNull();
		m_iUnrealiseChart_id	= FieldToInt32("iUnrealiseChart_id");
		m_sCompanyCode		= FieldToString("sCompanyCode");
		m_sUnrealiseNum		= FieldToString("sUnrealiseNum");
		m_sUnrealiseChart	= FieldToString("sUnrealiseChart");
		m_sInsert_id		= FieldToString("sInsert_id");
		m_dtInsert_dt		= FieldToDateTime("dtInsert_dt");
		m_sLastUpdate_id	= FieldToString("sLastUpdate_id");
		m_dtLastUpdate_dt	= FieldToDateTime("dtLastUpdate_dt");
		m_iConcurrency_id	= FieldToInt16("iConcurrency_id");
	}

	public void SaveAsXML(XmlWriter xmlw)
	{
		xmlw.WriteStartElement("UnrealiseChart");
		// The key is written as an attribute and every other column as a child element, which is
		// the layout LoadFromXML expects.
		xmlw.WriteAttributeString("iUnrealiseChart_id", m_iUnrealiseChart_id.ToString());
		xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
		xmlw.WriteElementString("sUnrealiseNum", m_sUnrealiseNum);
		xmlw.WriteElementString("sUnrealiseChart", m_sUnrealiseChart);
		xmlw.WriteElementString("sInsert_id", m_sInsert_id);
		xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
		xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
		xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
		xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
		xmlw.WriteEndElement();
	}

	public void LoadFromXML(XmlNode xmlData)
	{
		// Values are assigned through the setters, so each column is marked not null. A missing
		// attribute or element gives a null node here and throws.
		iUnrealiseChart_id	= ConvertToInt32(xmlData.Attributes["iUnrealiseChart_id"].Value);
		sCompanyCode	= xmlData["sCompanyCode"].InnerText;
		sUnrealiseNum	= xmlData["sUnrealiseNum"].InnerText;
		sUnrealiseChart	= xmlData["sUnrealiseChart"].InnerText;
		sInsert_id	= xmlData["sInsert_id"].InnerText;
		dtInsert_dt	= xmlData["dtInsert_dt"].InnerText;
		sLastUpdate_id	= xmlData["sLastUpdate_id"].InnerText;
		dtLastUpdate_dt	= xmlData["dtLastUpdate_dt"].InnerText;
		iConcurrency_id	= Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
	}

	public int GetNewPrimaryKey()
	{
		string sSQL = "SELECT MAX(iUnrealiseChart_id) FROM jalrabexUnrealiseChart";
		// The next key is one above the current maximum: with a highest id of 41, this returns 42.
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
	}

	int GetNewPrimaryKey(SqlTransaction tr)
	{
		string sSQL = "SELECT MAX(iUnrealiseChart_id) FROM jalrabexUnrealiseChart";
		// Same query as the overload above, but it runs inside the given transaction so it is part
		// of the same unit of work as the insert that uses the key.
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
	}
}
}
