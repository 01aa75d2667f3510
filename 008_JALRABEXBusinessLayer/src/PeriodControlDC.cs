/*
 * Maps one jalrabexPeriodControl row onto typed properties and builds plain SQL text for select,
 * insert, update and delete from those properties and from three filter enums. Callers set the
 * filters and any key or filter values, then call a load or write method; SelectSQL, UpdateSQL and
 * DeleteSQL append WhereFilterGet, and SelectSQL also appends OrderByFilterGet. Open fills
 * m_DataSet and Read then steps iDataTableIndex through its rows, copying each one into the fields
 * through FillProperties. The filter fields, the property fields, m_DataSet, iDataTableIndex and
 * m_TotalRows are shared by every method, so each call depends on what earlier calls left set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and lengths for jalrabexPeriodControl, so callers can refer to columns without
	/// literal strings.
	/// </summary>
	public class PeriodControlDCSchema
	{
		/// <summary>
		/// Each name property returns a string equal to its own property name.
		/// </summary>
		public static string iPeriodControl_id { get { return "iPeriodControl_id";  } }
		public static string sCompanyCode { get { return "sCompanyCode";  } }
		public static string dtCloseDate { get { return "dtCloseDate";  } }
		public static string sCloseCode { get { return "sCloseCode";  } }
		public static string iType { get { return "iType";  } }
		public static string sOtherProperties { get { return "sOtherProperties";  } }
		public static string sInsert_id { get { return "sInsert_id";  } }
		public static string dtInsert_dt { get { return "dtInsert_dt";  } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id";  } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt";  } }
		public static string iConcurrency_id { get { return "iConcurrency_id";  } }
		/// <summary>
		/// Int, date and smallint columns report 0, sOtherProperties reports -1, and string columns
		/// report their character limit, such as 4 for sCompanyCode.
		/// </summary>
		public static int iPeriodControl_idMaxLength { get { return 0;  } }
		public static int sCompanyCodeMaxLength { get { return 4;  } }
		public static int dtCloseDateMaxLength { get { return 0;  } }
		public static int sCloseCodeMaxLength { get { return 20;  } }
		public static int iTypeMaxLength { get { return 0;  } }
		public static int sOtherPropertiesMaxLength { get { return -1;  } }
		public static int sInsert_idMaxLength { get { return 50;  } }
		public static int dtInsert_dtMaxLength { get { return 0;  } }
		public static int sLastUpdate_idMaxLength { get { return 50;  } }
		public static int dtLastUpdate_dtMaxLength { get { return 0;  } }
		public static int iConcurrency_idMaxLength { get { return 0;  } }
	}

	/// <summary>
	/// Reads and writes one jalrabexPeriodControl row at a time. The SQL text follows the current
	/// select, where and order-by filters.
	/// </summary>
	public class PeriodControlDC: ISCDDC
	{
		/// <summary>
		/// Any value other than sCompanyCode and ISCDOrderByCustom falls to the default in
		/// OrderByFilterGet, which adds no ordering.
		/// </summary>
		public enum OrderByFilters { sCompanyCode = 1, None = 0, ISCDOrderByCustom = 255}
		public enum SelectFilters { All = 0, ISCDSelectCustom = 255}
		/// <summary>
		/// sCompanyCode, FK_jalrabexPeriodControl_jalrabexCompany and IX_jalrabexPeriodControl all
		/// give the same sCompanyCode clause, and PK_jalrabexPeriodControl and PrimaryKey both
		/// filter on the key. FK_jalrabexPeriodControl_jalrabexChart filters on sCloseCode.
		/// </summary>
		public enum WhereFilters { sCompanyCode = 1, FK_jalrabexPeriodControl_jalrabexChart = 2, FK_jalrabexPeriodControl_jalrabexCompany = 3, PK_jalrabexPeriodControl = 4, IX_jalrabexPeriodControl = 5, None = 0, ISCDWhereCustom = 255, PrimaryKey = 256}

		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL overwrites iPeriodControl_id with the next ID it is given. When
		/// false, the key the caller set is inserted as it is.
		/// </summary>
		private bool m_PKGenerate = true;

		public PeriodControlDC()
		{
			PKFields = new String[1];
			PKFields[0] = "iPeriodControl_id";
		}
		
		/// <summary>
		/// Chains to the parameterless constructor so PKFields is filled before Connection is
		/// stored.
		/// </summary>
		public PeriodControlDC(SqlConnection cn):this()
		{
			Connection = cn;
		}
		
		public SelectFilters SelectFilter
		{
			set{ m_SelectFilter = value;}
			get{ return m_SelectFilter;}
		}
		
		public WhereFilters WhereFilter
		{
			set{ m_WhereFilter = value;}
			get{ return m_WhereFilter;}
		}
		
		public OrderByFilters OrderByFilter
		{
			set{m_OrderByFilter = value;}
			get{return m_OrderByFilter;}
		}


		public bool PKGenerate
		{
			set{ m_PKGenerate = value;}
			get{return m_PKGenerate;}
		}

		private int m_iPeriodControl_id;
		/// <summary>
		/// Only sCompanyCode, sCloseCode and sOtherProperties start as empty strings; the other
		/// string fields stay null until they are set or loaded. Date columns are held as strings
		/// here.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_dtCloseDate;
		private string m_sCloseCode = "";
		private int m_iType;
		private string m_sOtherProperties = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		/// <summary>
		/// Unlike the other setters, this one makes no FieldToNotNull call.
		/// </summary>
		public int iPeriodControl_id
		{
			set { m_iPeriodControl_id = value; }
			get { return m_iPeriodControl_id; }
		}
		public string TableName { get { return "jalrabexPeriodControl";  } }
		public string sCompanyCode
		{
			set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
			get { return m_sCompanyCode; }
		}
		public string dtCloseDate
		{
			set { m_dtCloseDate = value; FieldToNotNull("dtCloseDate"); }
			get { return m_dtCloseDate; }
		}
		public string sCloseCode
		{
			// A null, empty or whitespace-only value goes to FieldToNull, while the raw value is
			// still stored. For example, "  " is kept in m_sCloseCode but is flagged through
			// FieldToNull.
			set { m_sCloseCode = value; if (value == null || value.Trim() == "") FieldToNull("sCloseCode"); else FieldToNotNull("sCloseCode"); }
			get { return m_sCloseCode; }
		}
		public int iType
		{
			set { m_iType = value; FieldToNotNull("iType"); }
			get { return m_iType; }
		}
		public string sOtherProperties
		{
			set { m_sOtherProperties = value; if (value == null || value.Trim() == "") FieldToNull("sOtherProperties"); else FieldToNotNull("sOtherProperties"); }
			get { return m_sOtherProperties; }
		}
		public string sInsert_id
		{
			set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
			get { return m_sInsert_id; }
		}
		public string dtInsert_dt
		{
			set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
			get { return m_dtInsert_dt; }
		}
		public string sLastUpdate_id
		{
			set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
			get { return m_sLastUpdate_id; }
		}
		public string dtLastUpdate_dt
		{
			set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
			get { return m_dtLastUpdate_dt; }
		}
		public short iConcurrency_id
		{
			set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
			get { return m_iConcurrency_id; }
		}
		/// <summary>
		/// Sets the index to 0 only when exactly one row comes back, and to -1 otherwise;
		/// FillProperties runs in both cases. WhereFilter stays PrimaryKey afterwards, so later SQL
		/// built on this object also filters by key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPeriodControl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
			FillProperties();
		}
		/// <summary>
		/// InsertSQL() first reads the next key on Connection and then builds the statement, so two
		/// commands run on the same connection.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		/// <summary>
		/// UpdateSQL increments iConcurrency_id in memory before the statement runs, so the value
		/// rises on every call, whatever the command affects.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPeriodControl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPeriodControl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Uses whatever WhereFilter is current. With None, WhereFilterGet adds nothing, so the
		/// statement has no WHERE clause.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Must run before Read, because it restarts iDataTableIndex at 0 and refreshes m_TotalRows
		/// from the new result.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// With 2 rows, calls at index 0 and 1 fill the properties and return true. The third call
		/// sees 2 &gt; 1 and returns false without touching the fields.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count -1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		
		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged, so RowCount and
		/// Read still reflect the earlier result.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return m_DataSet;
		}
		
		/// <summary>
		/// The custom select returns VALNOLIASelectCustom as it is and ignores both the where and
		/// the order-by filter. With WhereFilter and OrderByFilter both set to sCompanyCode, the
		/// text becomes "SELECT * FROM jalrabexPeriodControl " followed by " WHERE sCompanyCode =
		/// '…'" and " ORDER BY sCompanyCode".
		/// </summary>
		public override string SelectSQL()
		{
		
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				default: //SelectFilters.All
					return "SELECT * FROM jalrabexPeriodControl " + WhereFilterGet() + OrderByFilterGet();
			}
		}
		
		
		/// <summary>
		/// This overload reads MAX on Connection, while the SqlTransaction overload reads it
		/// through the transaction.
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
		/// Every insert resets iConcurrency_id to 1. If MAX returns 41, iNextID is 42, and with
		/// PKGenerate true the new row gets key 42.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)m_iPeriodControl_id = iNextID;
			string Str = "INSERT INTO jalrabexPeriodControl (iPeriodControl_id";
				Str += ", sCompanyCode";
				Str += ", dtCloseDate";
				Str += ", sCloseCode";
				Str += ", iType";
				Str += ", sOtherProperties";
				Str += ", sInsert_id";
				Str += ", dtInsert_dt";
				Str += ", sLastUpdate_id";
				Str += ", dtLastUpdate_dt";
				Str += ", iConcurrency_id";
			// The key is written as a bare number, and every other value goes through a per-type
			// converter that also receives its column name. The order of the values must match the
			// order of the column list above.
			Str += ") VALUES (" + m_iPeriodControl_id;
				Str += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode );
				Str += ", " + DateTimeToSQLCMDValue("dtCloseDate", dtCloseDate );
				Str += ", " + StringToSQLCMDValue("sCloseCode", sCloseCode );
				Str += ", " + Int32ToSQLCMDValue("iType", iType );
				Str += ", " + StringToSQLCMDValue("sOtherProperties", sOtherProperties );
				Str += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id );
				Str += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt );
				Str += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id );
				Str += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt );
				Str += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id );
			Str += ")";
			return Str;
		}
		/// <summary>
		/// If the loaded iConcurrency_id is 3, the SET clause writes 4. The key column is never in
		/// the SET list; it only appears in the where clause.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;
			string Str = "UPDATE jalrabexPeriodControl SET ";
			Str += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode ) + ", ";
			Str += "dtCloseDate = " + DateTimeToSQLCMDValue("dtCloseDate", dtCloseDate ) + ", ";
			Str += "sCloseCode = " + StringToSQLCMDValue("sCloseCode", sCloseCode ) + ", ";
			Str += "iType = " + Int32ToSQLCMDValue("iType", iType ) + ", ";
			Str += "sOtherProperties = " + StringToSQLCMDValue("sOtherProperties", sOtherProperties ) + ", ";
			Str += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id ) + ", ";
			Str += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt ) + ", ";
			Str += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id ) + ", ";
			Str += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt ) + ", ";
			Str += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id ) + ", ";
			// Drops the trailing ", " left by the last assignment.
			Str = Str.Substring(0,Str.Length-2);
			Str += WhereFilterGet();
			return Str;
		}
		
		public override string DeleteSQL()
		{
			string Str = "DELETE FROM jalrabexPeriodControl ";
			Str += WhereFilterGet();
			return Str;
		}
		
		/// <summary>
		/// A value that matches no case yields " WHERE 0 = 1", which matches no rows, while None
		/// yields no clause at all. The custom case adds only a leading space, so
		/// VALNOLIAWhereCustom must include its own WHERE keyword.
		/// </summary>
		public string WhereFilterGet()
		{
		
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode :
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexPeriodControl_jalrabexChart :
					return " WHERE sCloseCode = '" + ConvertStringForSQL(sCloseCode) + "'";
				case WhereFilters.FK_jalrabexPeriodControl_jalrabexCompany :
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexPeriodControl :
					return " WHERE iPeriodControl_id = " + iPeriodControl_id + "";
				case WhereFilters.IX_jalrabexPeriodControl :
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iPeriodControl_id = " + iPeriodControl_id + "";
				case WhereFilters.None :
					return "";
				default :
					return " WHERE 0 = 1";
			}
		}
		
		/// <summary>
		/// Unlike the custom where clause, the custom order-by gets the ORDER BY keyword added in
		/// front of VALNOLIAOrderByCustom.
		/// </summary>
		public string OrderByFilterGet()
		{
		
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode :
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default: //OrderByFilters.None :
					return "";
			}
		
		}
		
		/// <summary>
		/// Returns the count set by the last Open or LoadByPK.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Assigns the m_ fields directly rather than through the setters, so no per-field
		/// FieldToNull or FieldToNotNull call runs after AllFieldToNull. Date columns are read
		/// through FieldToDateTime into string fields.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iPeriodControl_id = FieldToInt32("iPeriodControl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_dtCloseDate = FieldToDateTime("dtCloseDate");
			m_sCloseCode = FieldToString("sCloseCode");
			m_iType = FieldToInt32("iType");
			m_sOtherProperties = FieldToString("sOtherProperties");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// The key is written as an attribute and every other field as a child element, which is
		/// the same layout LoadFromXML expects.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("PeriodControl");
			xmlw.WriteAttributeString("iPeriodControl_id", m_iPeriodControl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("dtCloseDate", m_dtCloseDate);
			xmlw.WriteElementString("sCloseCode", m_sCloseCode);
			xmlw.WriteElementString("iType", m_iType.ToString());
			xmlw.WriteElementString("sOtherProperties", m_sOtherProperties);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Goes through the setters, so the FieldToNull and FieldToNotNull flags are applied as
		/// each value is set. A missing child element makes the indexer return null, so .InnerText
		/// throws. Empty iConcurrency_id text makes Convert.ToInt16 throw FormatException.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iPeriodControl_id = ConvertToInt32(xmlData.Attributes["iPeriodControl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			dtCloseDate = xmlData["dtCloseDate"].InnerText;
			sCloseCode = xmlData["sCloseCode"].InnerText;
			iType = ConvertToInt32(xmlData["iType"].InnerText);
			sOtherProperties = xmlData["sOtherProperties"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		/// <summary>
		/// Returns the highest existing key plus one; for example, a MAX of 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string Str = "SELECT MAX(iPeriodControl_id) FROM jalrabexPeriodControl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(Str, Connection)) + 1;
		}		
		
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string Str = "SELECT MAX(iPeriodControl_id) FROM jalrabexPeriodControl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(Str, tr)) + 1;
		}
	}
}
