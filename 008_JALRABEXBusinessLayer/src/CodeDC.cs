/*
 * Reads and writes rows of the jalrabexCode table through one object. The filter enums decide the
 * WHERE and ORDER BY text, which SelectSQL, UpdateSQL and DeleteSQL build from the current
 * property values. The execute methods pass the finished SQL to VALNOLIAUtility on Connection.
 * Open or LoadByPK load the shared m_DataSet and set the row cursor, and each Read copies one row
 * into the fields via FillProperties.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class CodeDC : ISCDDC
	{
		private CodeDC.SelectFilters m_SelectFilter;
		private CodeDC.WhereFilters m_WhereFilter;
		private CodeDC.OrderByFilters m_OrderByFilter;
		private Int32 m_iCode_id;
		private String m_sInsert_id;
		private String m_dtInsert_dt;
		private String m_sLastUpdate_id;
		private String m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;
		/// <summary>
		/// When true, InsertSQL overwrites m_iCode_id with the generated key; when false, the
		/// caller's id is inserted.
		/// </summary>
		private Boolean m_PKGenerate = true;
		private String m_sCodeName = "";
		private String m_sCodeText = "";

		public enum OrderByFilters
		{
			sCodeName = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		}
		/// <summary>
		/// sCodeName and IX_jalrabexCode both produce the same quoted sCodeName condition, and
		/// PK_jalrabexCode and PrimaryKey both match on iCode_id.
		/// </summary>
		public enum WhereFilters
		{
			sCodeName = 1,
			PK_jalrabexCode = 2,
			IX_jalrabexCode = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		public CodeDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iCode_id";
		}
		public CodeDC(SqlConnection cn) : this() { Connection =  cn; }

		public CodeDC.SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}
		public CodeDC.WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}
		public CodeDC.OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		public Boolean PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		public Int32 iCode_id
		{
			get { return m_iCode_id; }
			set { m_iCode_id = value;}
		}
		public string TableName
		{
			get { return "jalrabexCode"; }
		}
		public string sCodeName
		{
			get { return m_sCodeName; }
			// Both text setters always mark their column not null, even for an empty string.
			set { m_sCodeName = value; FieldToNotNull("sCodeName");}
		}
		public string sCodeText
		{
			get { return m_sCodeText; }
			set { m_sCodeText = value; FieldToNotNull("sCodeText");}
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
		/// The filter and id must be set before SelectSQL reads them; the PrimaryKey filter remains
		/// set for later calls on this object.
		/// </summary>
		public virtual void LoadByPK(Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCode_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only a single matching row puts the cursor on row 0; a count of zero or more than
			// one sets it to -1 before FillProperties runs.
			if ( m_TotalRows == 1 )
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		public virtual void UpdateByPK(Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCode_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCode_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Runs against the filter currently set; with None the DELETE has no WHERE clause and
		/// applies to every row.
		/// </summary>
		public virtual void Delete(Boolean isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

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
		/// Returns false once the cursor passes the last row; for 2 rows, the calls at 0 and 1
		/// succeed and the call at 2 stops, since 2 &gt; 1.
		/// </summary>
		public Boolean Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;

			FillProperties();
			iDataTableIndex++;

			return true;
		}
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		 /// <summary>
		 /// A custom select replaces the whole statement, so the where and order filters are not
		 /// applied to it.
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

			return "SELECT * FROM jalrabexCode " + WhereFilterGet() + OrderByFilterGet();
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
		/// Sets the version to 1 and, when PKGenerate is true, takes the passed key before building
		/// the text; the columns and values must stay in the same order.
		/// </summary>
		public override String InsertSQL(Int32 iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iCode_id = iNextID;

			String insSQL = "INSERT INTO jalrabexCode (iCode_id";
				insSQL += ", sCodeName";
				insSQL += ", sCodeText";
				insSQL += ", sInsert_id";
				insSQL += ", dtInsert_dt";
				insSQL += ", sLastUpdate_id";
				insSQL += ", dtLastUpdate_dt";
				insSQL += ", iConcurrency_id";

			insSQL += ") VALUES (" + m_iCode_id;
				insSQL += ", " + StringToSQLCMDValue("sCodeName",sCodeName);
				insSQL += ", " + StringToSQLCMDValue("sCodeText",sCodeText);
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
			// Increments the version first; for example, 5 loaded becomes 6 in the SET list and on
			// the object.
			iConcurrency_id += 1;

			String updSQL = "UPDATE jalrabexCode SET ";

			updSQL += "sCodeName = " + StringToSQLCMDValue("sCodeName",sCodeName) + ", ";
			updSQL += "sCodeText = " + StringToSQLCMDValue("sCodeText",sCodeText) + ", ";
			updSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			updSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			updSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			updSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			updSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";

			// Removes the final ", " so the SET list ends cleanly before the WHERE text.
			updSQL = updSQL.Substring(0,updSQL.Length-2) + WhereFilterGet();

			return updSQL;
		}
		public override String DeleteSQL()
		{
			String delSQL = "DELETE FROM jalrabexCode ";

			delSQL += WhereFilterGet();

			return delSQL;
		}

		/// <summary>
		/// Reads the current filter and property values; set sCodeName or iCode_id before choosing
		/// the filter that uses it.
		/// </summary>
		public String WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCodeName:
					return " WHERE sCodeName = '" + ConvertStringForSQL(sCodeName) + "'";
				case WhereFilters.PK_jalrabexCode:
					return " WHERE iCode_id = " + iCode_id ;
				// The name is passed through ConvertStringForSQL and then wrapped in single
				// quotes, as in the sCodeName case.
				case WhereFilters.IX_jalrabexCode:
					return " WHERE sCodeName = '" + ConvertStringForSQL(sCodeName) + "'";
				 
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iCode_id = " + iCode_id ;
				case WhereFilters.None:
					return "";
			}

			// Any unhandled filter value gets an always-false condition, so the statement affects
			// no rows.
			return " WHERE 0 = 1";
		}
		public String OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCodeName:
					return " ORDER BY sCodeName";
				 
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
		/// Resets the base-class null flags, then fills the backing fields directly, bypassing the
		/// setters' null marking.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iCode_id = FieldToInt32("iCode_id");
			m_sCodeName = FieldToString("sCodeName");
			m_sCodeText = FieldToString("sCodeText");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			// Element names match those LoadFromXML reads, so output from this method can be
			// loaded back.
			xmlw.WriteStartElement("Code");
			xmlw.WriteAttributeString("iCode_id", m_iCode_id.ToString());
			xmlw.WriteElementString("sCodeName", m_sCodeName);
			xmlw.WriteElementString("sCodeText", m_sCodeText);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Goes through the setters, so null state is marked; a missing child element makes the
		/// indexer return null and the InnerText read throw.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			iCode_id  = ConvertToInt32(xmlData.Attributes["iCode_id"].Value);
			sCodeName = xmlData["sCodeName"].InnerText;
			sCodeText = xmlData["sCodeText"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id  = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		 /// <summary>
		 /// Next key is the current maximum plus one; for example, 7 gives 8.
		 /// </summary>
		 public int GetNewPrimaryKey()
		{
			String sql = "SELECT MAX(iCode_id) FROM jalrabexCode";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
		}
		/// <summary>
		/// Runs the same MAX query on the given transaction, for InsertSQL(SqlTransaction).
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			String sql = "SELECT MAX(iCode_id) FROM jalrabexCode";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr)) + 1;
		}
	}
}
