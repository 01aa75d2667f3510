/*
 * Maps one row of jalrabexCategory to properties and builds the SELECT, INSERT, UPDATE and DELETE
 * text that VALNOLIAUtility runs on the stored Connection. The three filter properties choose the
 * WHERE and ORDER BY fragments that WhereFilterGet and OrderByFilterGet add to the generated
 * statements, so set them before calling SelectSQL, UpdateSQL or DeleteSQL. Reading relies on
 * shared state: Open or LoadByPK fills m_DataSet and m_TotalRows, and Read or LoadByPK copies the
 * row at iDataTableIndex into the fields through FillProperties. SaveAsXML and LoadFromXML move
 * the same fields to and from an XML element.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Holds each column name as a string, plus that column's nvarchar size from the table script;
	/// columns that are not nvarchar report 0.
	/// </summary>
	public class CategoryDCSchema
	{
		public static string iCategory_id { get { return "iCategory_id"; } }
		public static string sCategoryCode { get { return "sCategoryCode"; } }
		public static string sCategoryName { get { return "sCategoryName"; } }
		public static string sCategoryType { get { return "sCategoryType"; } }
		public static string sCategoryNature { get { return "sCategoryNature"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }
		public static int iCategory_idMaxLength { get { return 0; } }
		public static int sCategoryCodeMaxLength { get { return 2; } }
		public static int sCategoryNameMaxLength { get { return 50; } }
		public static int sCategoryTypeMaxLength { get { return 50; } }
		public static int sCategoryNatureMaxLength { get { return 50; } }
		public static int sInsert_idMaxLength { get { return 50; } }
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		public static int iConcurrency_idMaxLength { get { return 0; } }
	} // end CategoryDCSchema

	/// <summary>
	/// One instance holds one row's values, together with the filter settings, the loaded dataset
	/// and a row cursor for reading several rows in turn.
	/// </summary>
	public class CategoryDC : ISCDDC
	{
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// sCategoryCode and IX_jalrabexCategory produce the same clause, and so do
		/// PK_jalrabexCategory and PrimaryKey. None is the default value 0 and adds no WHERE
		/// clause.
		/// </summary>
		public enum WhereFilters
		{
			sCategoryCode = 1,
			PK_jalrabexCategory = 2,
			IX_jalrabexCategory = 3,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		public enum OrderByFilters
		{
			sCategoryCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		public SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}
		public WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}
		public OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		/// <summary>
		/// When true, InsertSQL replaces iCategory_id with the newly computed key; set it to false
		/// to insert the id already assigned.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		private int m_iCategory_id;
		public int iCategory_id
		{
			get { return m_iCategory_id; }
			set { m_iCategory_id = value; }
		}
		public string TableName { get { return "jalrabexCategory"; } }
		private string m_sCategoryCode = "";
		public string sCategoryCode
		{
			get { return m_sCategoryCode; }
			set { m_sCategoryCode = value; FieldToNotNull("sCategoryCode"); }
		}

		private string m_sCategoryName = "";
		public string sCategoryName
		{
			get { return m_sCategoryName; }
			set { m_sCategoryName = value; FieldToNotNull("sCategoryName"); }
		}

		private string m_sCategoryType = "";
		public string sCategoryType
		{
			get { return m_sCategoryType; }
			set { m_sCategoryType = value; FieldToNotNull("sCategoryType"); }
		}

		private string m_sCategoryNature = "";
		public string sCategoryNature
		{
			get { return m_sCategoryNature; }
			set { m_sCategoryNature = value; FieldToNotNull("sCategoryNature"); }
		}

		private string m_sInsert_id;
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}
		/// <summary>
		/// The date columns are kept as strings and become SQL values through DateTimeToSQLCMDValue
		/// only when a statement is built.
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
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}

		//Constructors
		public CategoryDC()
		{
			// Records the primary key column name in PKFields for the base class.
			PKFields = new string[1];
			PKFields[0] = "iCategory_id";
		} //end contructor
		public CategoryDC(SqlConnection cn): this()
		{
				this.Connection = cn;
		} //end contructor

		// virtual public methods
		public virtual void LoadByPK(int iPK)
		{
			// The filter stays at PrimaryKey after this call, so later SelectSQL, UpdateSQL or
			// DeleteSQL calls on this object also target this id until WhereFilter is changed.
			WhereFilter = WhereFilters.PrimaryKey;
				iCategory_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one matching row puts the cursor on row 0; no match gives -1, and
			// FillProperties still runs with that index.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		} // end LoadByPK

		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		} //end Insert

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
				iCategory_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		} //end UpdateByPK

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
				iCategory_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		} //end DeleteByPK

		public virtual void Delete(bool isZeroRowsOK)
		{
			// Uses whatever WhereFilter is currently set; with the default None, DeleteSQL builds
			// a DELETE with no WHERE clause.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		} //end Delete


		public void Open(bool isUseBuffer)
		{
			// Resets the cursor to row 0 so that a following Read loop starts at the first row.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		} //Open

		public bool Read()
		{
			// Fills the fields from the current row, then advances. With 3 rows, calls at index 0,
			// 1 and 2 return true and the call at index 3 returns false.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		} //end read

		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		} //GetDataSet

		public override String SelectSQL()
		{
			// A custom select returns VALNOLIASelectCustom unchanged, with no WHERE or ORDER BY
			// appended; any other value builds SELECT * with both fragments.
			switch (m_SelectFilter)
			{
				 
				case SelectFilters.VALNOLIASelectCustom:
						return VALNOLIASelectCustom;
			}
			return "SELECT * FROM jalrabexCategory " + WhereFilterGet() + OrderByFilterGet();
		} //end SelectSQL

	 

		public override String InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		} //end InsertSQL

		public override String InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		} //end InsertSQL

		public override String InsertSQL(int iNextID)
		{
			// A new row always starts at concurrency 1, and UpdateSQL raises it by one each time
			// it builds its text.
			iConcurrency_id = 1;
			// With PKGenerate false, the caller's iCategory_id is inserted and iNextID is ignored,
			// but InsertSQL() and InsertSQL(tr) still run the maximum-id query to compute it.
			if (m_PKGenerate)
				m_iCategory_id = iNextID;
			// The column list order must match the order in which the values are appended below.
			string sSQL = 
			"INSERT INTO jalrabexCategory (iCategory_id" +
			", sCategoryCode" +
			", sCategoryName" +
			", sCategoryType" +
			", sCategoryNature" +
			", sInsert_id" +
			", dtInsert_dt" +
			", sLastUpdate_id" +
			", dtLastUpdate_dt" +
			", iConcurrency_id" +
			") VALUES (" + m_iCategory_id;
 			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sCategoryCode", sCategoryCode)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sCategoryName", sCategoryName)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sCategoryType", sCategoryType)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sCategoryNature", sCategoryNature)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sInsert_id", sInsert_id)  ;
			sSQL = sSQL + ", " + 
			DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)  ;
			sSQL = sSQL + ", " + 
			StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)  ;
			sSQL = sSQL + ", " + 
			DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)  ;
			sSQL = sSQL + ", " + 
			Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ")";
			return sSQL;
		} //end InsertSQL

		public override String UpdateSQL()
		{
			// The increment happens on every call, so building the text twice raises the value by
			// two; starting from 3, one call writes 4.
			iConcurrency_id += 1;
			string sSQL = 
			"UPDATE jalrabexCategory SET " +
			"sCategoryCode = " + StringToSQLCMDValue("sCategoryCode", sCategoryCode) + ", " +
			"sCategoryName = " + StringToSQLCMDValue("sCategoryName", sCategoryName) + ", " +
			"sCategoryType = " + StringToSQLCMDValue("sCategoryType", sCategoryType) + ", " +
			"sCategoryNature = " + StringToSQLCMDValue("sCategoryNature", sCategoryNature) + ", " +
			"sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
			"dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +
			"sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
			"dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +
			"iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", " ;
			// Removes the trailing ", " left after the last SET item before the WHERE fragment is
			// appended.
			sSQL = sSQL.Substring(0, sSQL.Length -2) + WhereFilterGet();
			return sSQL;
		} //end UpdateSQL

		public override String DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexCategory ";
			sSQL += WhereFilterGet();
			return sSQL;
		} //end DeleteSQL
		 
	 
		public String WhereFilterGet()
		{
			switch (m_WhereFilter) {
				case WhereFilters.sCategoryCode:
						return " WHERE sCategoryCode = '" + ConvertStringForSQL(sCategoryCode) + "'";
				case WhereFilters.PK_jalrabexCategory:
						return " WHERE iCategory_id = " + iCategory_id;
				case WhereFilters.IX_jalrabexCategory:
						return " WHERE sCategoryCode = '" + ConvertStringForSQL(sCategoryCode) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
						return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
						return " WHERE iCategory_id = " + iCategory_id;
				case WhereFilters.None:
						return "";
			}
			// Any value outside the listed cases, such as an integer cast to the enum, gives a
			// condition that matches no rows.
			return " WHERE 0 = 1";
		} //end WhereFilterGet
	 
	 

		public String OrderByFilterGet()
		{
			switch (m_OrderByFilter) {
				case OrderByFilters.sCategoryCode:
						return " ORDER BY sCategoryCode";
						
				// VALNOLIAOrderByCustom is placed after ORDER BY unchanged; None and any other
				// value add no ordering.
				case OrderByFilters.VALNOLIAOrderByCustom:
						return " ORDER BY " + VALNOLIAOrderByCustom;
						
			}
			return "";
		} //end OrderBy
	 
	 

		public int RowCount()
		{
			return m_TotalRows;
		} //end rowCount

		private void FillProperties()
		{
			// Values are written straight to the backing fields, so the property setters and their
			// FieldToNotNull calls are skipped here.
			AllFieldToNull();
			m_iCategory_id = FieldToInt32("iCategory_id");
			m_sCategoryCode = FieldToString("sCategoryCode");
			m_sCategoryName = FieldToString("sCategoryName");
			m_sCategoryType = FieldToString("sCategoryType");
			m_sCategoryNature = FieldToString("sCategoryNature");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		} // end FillProperties

		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Category");
			// The id is written as an attribute and the other columns as child elements, which is
			// the shape LoadFromXML reads back.
			xmlw.WriteAttributeString("iCategory_id", m_iCategory_id.ToString());
			xmlw.WriteElementString("sCategoryCode", m_sCategoryCode);
			xmlw.WriteElementString("sCategoryName", m_sCategoryName);
			xmlw.WriteElementString("sCategoryType", m_sCategoryType);
			xmlw.WriteElementString("sCategoryNature", m_sCategoryNature);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		} // end SaveAsXML

		public void LoadFromXML(XmlNode xmlData)
		{
			// Values pass through the property setters. A missing child element makes the indexer
			// return null, so reading InnerText throws, and a non-numeric or out-of-range
			// iConcurrency_id makes Convert.ToInt16 throw.
			iCategory_id = ConvertToInt32(xmlData.Attributes["iCategory_id"].Value);
			sCategoryCode = xmlData["sCategoryCode"].InnerText;
			sCategoryName = xmlData["sCategoryName"].InnerText;
			sCategoryType = xmlData["sCategoryType"].InnerText;
			sCategoryNature = xmlData["sCategoryNature"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		} //end loadFromXML

		public int GetNewPrimaryKey()
		{
			// The next key is the current maximum plus one; for example, a table whose highest id
			// is 7 yields 8.
			string sSQL = "SELECT MAX(iCategory_id) FROM jalrabexCategory";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		} //end GetNewPrimaryKey

		/// <summary>
		/// Runs the same maximum-id query inside the given transaction; InsertSQL(SqlTransaction)
		/// uses it.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iCategory_id) FROM jalrabexCategory";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		} //end GetNewPrimaryKey

	} // end CategoryDC
} // end namespace JALRABEX.BusinessLayer
