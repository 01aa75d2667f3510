/*
 * Maps rows of the jalrabexChequeLayout table to one object. The filter enums decide which WHERE
 * and ORDER BY text SelectSQL, UpdateSQL and DeleteSQL append. The current property values are
 * spliced into the INSERT and UPDATE text that Insert, UpdateByPK and DeleteByPK pass to
 * VALNOLIAUtility on Connection. Reading works as a cursor: Open or LoadByPK fills the shared
 * m_DataSet and row index, and each Read copies the current row into the backing fields through
 * FillProperties. Setters report null or not-null state to the base class under the same column
 * names later passed to the ...ToSQLCMDValue helpers.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class ChequeLayoutDC : ISCDDC
	{
		private ChequeLayoutDC.SelectFilters m_SelectFilter;
		private ChequeLayoutDC.WhereFilters m_WhereFilter;
		private ChequeLayoutDC.OrderByFilters m_OrderByFilter;
		private Int32 m_iCheque_id;
		private Boolean m_isChequeDefault;
		private String m_sInsert_id;
		private String m_dtInsert_dt;
		private String m_sLastUpdate_id;
		private String m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;
		/// <summary>
		/// Defaults to true, so InsertSQL replaces m_iCheque_id with the key it is given; when
		/// false, the id already set by the caller is inserted unchanged.
		/// </summary>
		private Boolean m_PKGenerate = true;
		/// <summary>
		/// The string columns start as empty strings, while the audit fields above start as null
		/// until they are set or loaded.
		/// </summary>
		private String m_sChequeCode = "";
		private String m_sChartCode = "";
		private String m_sChequeType = "";
		private String m_sChequeName = "";
		private String m_sChequeMetadata = "";
		private String m_sChequeLayout = "";

		/// <summary>
		/// sChequeCode adds ORDER BY sChequeCode, ISCDOrderByCustom puts the base-class custom text
		/// after ORDER BY, and None or any unhandled value gives no ORDER BY clause.
		/// </summary>
		public enum OrderByFilters
		{
			sChequeCode = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		}
		/// <summary>
		/// PK_jalrabexChequeLayout and PrimaryKey produce the same WHERE clause on iCheque_id; any
		/// value that WhereFilterGet does not handle yields WHERE 0 = 1.
		/// </summary>
		public enum WhereFilters
		{
			sChequeCode = 1,
			PK_jalrabexChequeLayout = 2,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		public ChequeLayoutDC()
		{
			// Tells the base class which column forms the primary key; this table has a single key
			// column.
			PKFields = new string[1];
			PKFields[0] = "iCheque_id";
		}
		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set before the connection
		/// is stored.
		/// </summary>
		public ChequeLayoutDC(SqlConnection cn) : this() { Connection =  cn; }

		public ChequeLayoutDC.SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}
		public ChequeLayoutDC.WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}
		public ChequeLayoutDC.OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		public Boolean PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		public Int32 iCheque_id
		{
			get { return m_iCheque_id; }
			set { m_iCheque_id = value;}
		}
		public string TableName
		{
			get { return "jalrabexChequeLayout"; }
		}
		public string sChequeCode
		{
			get { return m_sChequeCode; }
			// Any value, even an empty string, marks this column not null; only the sChartCode and
			// sChequeType setters can mark a column null.
			set { m_sChequeCode = value; FieldToNotNull("sChequeCode");}
		}
		public string sChartCode
		{
			get { return m_sChartCode; }
			// A null, empty or whitespace-only value such as "  " marks the column null, but the
			// raw value is still stored as given.
			set { m_sChartCode = value; if (value == null || value.Trim() == "") FieldToNull("sChartCode"); else FieldToNotNull("sChartCode");}
		}
		public string sChequeType
		{
			get { return m_sChequeType; }
			set { m_sChequeType = value; if (value == null || value.Trim() == "") FieldToNull("sChequeType"); else FieldToNotNull("sChequeType");}
		}
		public string sChequeName
		{
			get { return m_sChequeName; }
			set { m_sChequeName = value; FieldToNotNull("sChequeName");}
		}
		public string sChequeMetadata
		{
			get { return m_sChequeMetadata; }
			set { m_sChequeMetadata = value; FieldToNotNull("sChequeMetadata");}
		}
		public string sChequeLayout
		{
			get { return m_sChequeLayout; }
			set { m_sChequeLayout = value; FieldToNotNull("sChequeLayout");}
		}
		public Boolean isChequeDefault
		{
			get { return m_isChequeDefault; }
			set { m_isChequeDefault = value; FieldToNotNull("isChequeDefault");}
		}
		public String sInsert_id
		{
			get { return m_sInsert_id; }
			set { m_sInsert_id = value; FieldToNotNull("sInsert_id");}
		}
		public String dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");}
		}
		public String sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");}
		}
		public String dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");}
		}
		public Int16 iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");}
		}

		/// <summary>
		/// Sets the filter and id before SelectSQL runs, because WhereFilterGet reads both. The
		/// filter stays PrimaryKey afterwards, so later UpdateSQL or DeleteSQL calls on this object
		/// also target this id.
		/// </summary>
		public virtual void LoadByPK(Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCheque_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one matching row puts the cursor on row 0 for FillProperties; zero or
			// several rows set it to -1.
			if ( m_TotalRows == 1 )
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		public virtual void Insert()
		{
			// InsertSQL() first runs a separate MAX query on the same connection to get the next
			// key, and then the INSERT runs as its own statement.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		public virtual void UpdateByPK(Int32 iPK)
		{
			// WhereFilterGet reads the filter and the id, so both must be set before UpdateSQL
			// builds its WHERE clause.
			WhereFilter = WhereFilters.PrimaryKey;
			iCheque_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCheque_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Uses whatever WhereFilter is currently set; with None the DELETE has no WHERE clause and
		/// applies to every row.
		/// </summary>
		public virtual void Delete(Boolean isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the cursor to the first row before loading, so a later Read loop starts from the
		/// top; the flag only chooses which VALNOLIAUtility loader is called.
		/// </summary>
		public void Open(Boolean isUseBuffer)
		{
			iDataTableIndex = 0;

			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		/// <summary>
		/// Copies the row at the cursor into the fields, then advances. With 3 rows, indexes 0, 1
		/// and 2 return true, and the fourth call sees 3 &gt; 2 and returns false. With no rows,
		/// the first call sees 0 &gt; -1 and returns false. Open must run first so that m_DataSet
		/// exists.
		/// </summary>
		public Boolean Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;

			FillProperties();
			iDataTableIndex++;

			return true;
		}
		/// <summary>
		/// Replaces the shared m_DataSet but leaves m_TotalRows and the cursor as they were.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		 /// <summary>
		 /// Custom select text is returned as is, without the WHERE and ORDER BY parts; All falls
		 /// through to the generated statement.
		 /// </summary>
		 public override String SelectSQL()
		{
			switch (m_SelectFilter)
			{
				 
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}

			return "SELECT * FROM jalrabexChequeLayout " + WhereFilterGet() + OrderByFilterGet();
		}
		public override String InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		public override String InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		/// <summary>
		/// Sets iConcurrency_id to 1 through its setter, so the object matches the row being
		/// inserted. The column list and the values list below must stay in the same order, one
		/// value per column.
		/// </summary>
		public override String InsertSQL(Int32 iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iCheque_id = iNextID;

			String insSQL = "INSERT INTO jalrabexChequeLayout (iCheque_id";
				insSQL += ", sChequeCode";
				insSQL += ", sChartCode";
				insSQL += ", sChequeType";
				insSQL += ", sChequeName";
				insSQL += ", sChequeMetadata";
				insSQL += ", sChequeLayout";
				insSQL += ", isChequeDefault";
				insSQL += ", sInsert_id";
				insSQL += ", dtInsert_dt";
				insSQL += ", sLastUpdate_id";
				insSQL += ", dtLastUpdate_dt";
				insSQL += ", iConcurrency_id";

			// The key is written as a bare number; every other value goes through a typed helper
			// that also receives the column name.
			insSQL += ") VALUES (" + m_iCheque_id;
				insSQL += ", " + StringToSQLCMDValue("sChequeCode",sChequeCode);
				insSQL += ", " + StringToSQLCMDValue("sChartCode",sChartCode);
				insSQL += ", " + StringToSQLCMDValue("sChequeType",sChequeType);
				insSQL += ", " + StringToSQLCMDValue("sChequeName",sChequeName);
				insSQL += ", " + StringToSQLCMDValue("sChequeMetadata",sChequeMetadata);
				insSQL += ", " + StringToSQLCMDValue("sChequeLayout",sChequeLayout);
				insSQL += ", " + BoolToSQLCMDValue("isChequeDefault",isChequeDefault);
				insSQL += ", " + StringToSQLCMDValue("sInsert_id",sInsert_id);
				insSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
				insSQL += ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
				insSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
				insSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);

			insSQL += ")";

			return insSQL;
		}
		public override String UpdateSQL()
		{
			// Bumps the version before the statement is built: a row loaded with 3 is written back
			// as 4, and each further call adds one more.
			iConcurrency_id += 1;

			String updSQL = "UPDATE jalrabexChequeLayout SET ";

			updSQL += "sChequeCode = " + StringToSQLCMDValue("sChequeCode",sChequeCode) + ", ";
			updSQL += "sChartCode = " + StringToSQLCMDValue("sChartCode",sChartCode) + ", ";
			updSQL += "sChequeType = " + StringToSQLCMDValue("sChequeType",sChequeType) + ", ";
			updSQL += "sChequeName = " + StringToSQLCMDValue("sChequeName",sChequeName) + ", ";
			updSQL += "sChequeMetadata = " + StringToSQLCMDValue("sChequeMetadata",sChequeMetadata) + ", ";
			updSQL += "sChequeLayout = " + StringToSQLCMDValue("sChequeLayout",sChequeLayout) + ", ";
			updSQL += "isChequeDefault = " + BoolToSQLCMDValue("isChequeDefault",isChequeDefault) + ", ";
			updSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			updSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			updSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			updSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			updSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";

			// Cuts the trailing ", " left by the last SET item before the WHERE text is appended;
			// with WhereFilter None there is no WHERE and every row is updated.
			updSQL = updSQL.Substring(0,updSQL.Length-2) + WhereFilterGet();

			return updSQL;
		}
		public override String DeleteSQL()
		{
			String delSQL = "DELETE FROM jalrabexChequeLayout ";

			delSQL += WhereFilterGet();

			return delSQL;
		}

		/// <summary>
		/// Builds the condition from the current filter and the current property values, so the
		/// property the chosen filter uses must already hold the target value.
		/// </summary>
		public String WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sChequeCode:
					// The code value is passed through ConvertStringForSQL and then wrapped in
					// single quotes.
					return " WHERE sChequeCode = '" + ConvertStringForSQL(sChequeCode) + "'";
				case WhereFilters.PK_jalrabexChequeLayout:
					return " WHERE iCheque_id = " + iCheque_id ;
				 
				case WhereFilters.ISCDWhereCustom:
					// Only a space is added in front; unlike the ORDER BY case, no keyword is
					// supplied here.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iCheque_id = " + iCheque_id ;
				case WhereFilters.None:
					return "";
			}

			// Reached for any filter value without a case; the condition is always false, so
			// nothing is selected, updated or deleted.
			return " WHERE 0 = 1";
		}
		public String OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sChequeCode:
					return " ORDER BY sChequeCode";
				 
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}

			return "";
		}
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Clears the base-class null flags first, then assigns the backing fields directly, so the
		/// setters' FieldToNull and FieldToNotNull calls do not run here.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iCheque_id = FieldToInt32("iCheque_id");
			m_sChequeCode = FieldToString("sChequeCode");
			m_sChartCode = FieldToString("sChartCode");
			m_sChequeType = FieldToString("sChequeType");
			m_sChequeName = FieldToString("sChequeName");
			m_sChequeMetadata = FieldToString("sChequeMetadata");
			m_sChequeLayout = FieldToString("sChequeLayout");
			m_isChequeDefault = FieldToBool("isChequeDefault");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes the id as an attribute and every other field as a child element, under the names
		/// LoadFromXML reads. Boolean.ToString gives True or False, which Convert.ToBoolean parses
		/// back.
		/// </summary>
		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			xmlw.WriteStartElement("ChequeLayout");
			xmlw.WriteAttributeString("iCheque_id", m_iCheque_id.ToString());
			xmlw.WriteElementString("sChequeCode", m_sChequeCode);
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("sChequeType", m_sChequeType);
			xmlw.WriteElementString("sChequeName", m_sChequeName);
			xmlw.WriteElementString("sChequeMetadata", m_sChequeMetadata);
			xmlw.WriteElementString("sChequeLayout", m_sChequeLayout);
			xmlw.WriteElementString("isChequeDefault", m_isChequeDefault.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Assigns through the public setters, so each column's null state is set as in normal use.
		/// XmlNode's indexer returns null for a missing child, so a missing element makes the
		/// InnerText read throw.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			iCheque_id  = ConvertToInt32(xmlData.Attributes["iCheque_id"].Value);
			sChequeCode = xmlData["sChequeCode"].InnerText;
			sChartCode = xmlData["sChartCode"].InnerText;
			sChequeType = xmlData["sChequeType"].InnerText;
			sChequeName = xmlData["sChequeName"].InnerText;
			sChequeMetadata = xmlData["sChequeMetadata"].InnerText;
			sChequeLayout = xmlData["sChequeLayout"].InnerText;
			isChequeDefault  = Convert.ToBoolean(xmlData["isChequeDefault"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id  = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		 /// <summary>
		 /// Returns one more than the largest stored id; for example, a MAX of 41 gives 42.
		 /// </summary>
		 public int GetNewPrimaryKey()
		{
			String sql = "SELECT MAX(iCheque_id) FROM jalrabexChequeLayout";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
		}
		/// <summary>
		/// Same query as above, run on the transaction; InsertSQL(SqlTransaction) uses it so the
		/// key is read within that transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			String sql = "SELECT MAX(iCheque_id) FROM jalrabexChequeLayout";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr)) + 1;
		}
	}
}
