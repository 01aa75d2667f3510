/*
 * Maps rows of the jalrabexItemCat1 table onto properties and builds SELECT, INSERT, UPDATE and
 * DELETE text from the current property values and three filter enums. SelectSQL, UpdateSQL and
 * DeleteSQL all append WhereFilterGet, so the filter and the key or code it reads must be set
 * before the SQL is built. Open or LoadByPK fill the shared m_DataSet, m_TotalRows and
 * iDataTableIndex; Read then walks those rows and copies each one into the properties through
 * FillProperties. Inserts take the next key as the table's current maximum plus one and reset
 * iConcurrency_id to 1, while each update raises it by one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// DataClass ItemCat1DC for table 'jalrabexItemCat1'.
	/// </summary>
	public class ItemCat1DC : ISCDDC
	{
	/// <summary>
	/// Picks the ORDER BY clause in OrderByFilterGet; VALNOLIAOrderByCustom takes its column list
	/// from the VALNOLIAOrderByCustom text.
	/// </summary>
	public enum OrderByFilters
	{
		sItemCatCode = 1,
		None = 0,
		VALNOLIAOrderByCustom = 255
	}

	/// <summary>
	/// Only VALNOLIASelectCustom changes SelectSQL; All and any other value fall to the default
	/// SELECT.
	/// </summary>
	public enum SelectFilters
	{
		All = 0,
		VALNOLIASelectCustom = 255
	}

	/// <summary>
	/// sItemCatCode and IX_jalrabexItemCat1 build the same code clause, and PK_jalrabexItemCat1 and
	/// PrimaryKey the same key clause; a value not listed yields " WHERE 0 = 1", which matches no
	/// row.
	/// </summary>
	public enum WhereFilters
	{
		sItemCatCode = 1,
		PK_jalrabexItemCat1 = 2,
		IX_jalrabexItemCat1 = 3,
		None = 0,
		VALNOLIAWhereCustom = 255,
		PrimaryKey = 256
	}

		ItemCat1DC.SelectFilters m_SelectFilter;
		ItemCat1DC.WhereFilters m_WhereFilter;
		ItemCat1DC.OrderByFilters m_OrderByFilter;
		int m_iItemCat_id;
		/// <summary>
		/// True by default, so InsertSQL overwrites m_iItemCat_id with the computed key; set it
		/// false to insert with an id already assigned.
		/// </summary>
		bool m_PKGenerate = true;
		/// <summary>
		/// Code and description start as "" while the other string fields start null.
		/// </summary>
		string m_sItemCatCode = "";
		string m_sItemCatDescription = "";
		bool m_isItemCatControl;
		string m_sInsert_id;
		/// <summary>
		/// Date-time columns are held as strings: FillProperties fills them through FieldToDateTime
		/// and LoadFromXML copies the element text as is.
		/// </summary>
		string m_dtInsert_dt;
		string m_sLastUpdate_id;
		string m_dtLastUpdate_dt;
		Int16 m_iConcurrency_id;

		/// <summary>
		/// Constructor DataClass table ItemCat1.
		/// </summary>
		public ItemCat1DC() : base()
		{
			// The single key column, iItemCat_id.
			PKFields = new string[1];
			PKFields[0] = "iItemCat_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor so PKFields is set before the connection is
		/// stored.
		/// </summary>
		public ItemCat1DC (SqlConnection cn) : this ()
		{
			Connection = cn;
		}

		/// <summary>
		/// SelectFilter 
		/// </summary>
		public ItemCat1DC.SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		/// <summary>
		/// WhereFilter iItemCat_id
		/// </summary>
		public ItemCat1DC.WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		/// <summary>
		/// OrderBy Filters 
		/// </summary>
		public ItemCat1DC.OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		/// <summary>
		/// Unlike the column setters below, this one does not call FieldToNotNull.
		/// </summary>
		public int iItemCat_id
		{
			get { return m_iItemCat_id; }
			set { m_iItemCat_id = value; }
		}

		public string TableName { get { return "jalrabexItemCat1"; }}

		public string sItemCatCode
		{
			get { return m_sItemCatCode; }
			set
			{
				m_sItemCatCode = value;
				// FillProperties writes the backing fields directly, so rows loaded from the
				// database do not pass through these setters.
				FieldToNotNull("sItemCatCode");
			}
		}

		public string sItemCatDescription
		{
			get { return m_sItemCatDescription; }
			set
			{
				m_sItemCatDescription = value;
				FieldToNotNull("sItemCatDescription");
			}
		}

		public bool isItemCatControl
		{
			get { return m_isItemCatControl; }
			set
			{
				m_isItemCatControl = value;
				FieldToNotNull("isItemCatControl");
			}
		}

		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}

		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}

		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}

		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		public Int16 iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		/// <summary>
		/// LoadByPK 
		/// </summary>
		/// <param name="iPK">int iItemCat_id</param>
		public virtual void LoadByPK(int iPK)
		{
			// The filter and key are set first because SelectSQL reads both; the filter stays
			// PrimaryKey afterwards and applies to later SelectSQL, UpdateSQL and DeleteSQL calls.
			WhereFilter = WhereFilters.PrimaryKey;
			iItemCat_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only a single matching row gives index 0; zero rows leave the index at -1 before
			// FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// Insert Row table jalrabexItemCat1
		/// </summary>
		public virtual void Insert()
		{
			// The parameterless InsertSQL first queries the next key on Connection, then builds
			// the statement.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Update Row table jalrabexItemCat1
		/// </summary>
		/// <param name="iPK">int iItemCat_id</param>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iItemCat_id = iPK;
			// UpdateSQL raises iConcurrency_id in memory before building the text, so a row loaded
			// with 3 is written with 4.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Delete Row table jalrabexItemCat1
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iItemCat_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Delete DataClass.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Uses whatever WhereFilter is current; with WhereFilters.None the statement has no
			// WHERE clause and affects every row.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public void Open(bool isUseBuffer)
		{
			// Resets the cursor so Read starts from the first row of the new result.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		} // end Open ()

		/// <summary>
		/// Needs Open or LoadByPK first, since it reads m_DataSet. With two rows, calls at index 0
		/// and 1 fill the properties and return true, and the third call returns false.
		/// </summary>
		public Boolean Read()
		{
			// Reader position
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		} // end Read ()

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount still reports the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// SELECT row for table ItemCat1DC
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					// Returns the custom text as is, ignoring both the where and the order filter.
					return this.VALNOLIASelectCustom;
				default:
					// With WhereFilter PrimaryKey, iItemCat_id 7 and OrderByFilter sItemCatCode
					// this gives "SELECT * FROM jalrabexItemCat1  WHERE iItemCat_id = 7 ORDER BY
					// sItemCatCode".
					return "SELECT * FROM jalrabexItemCat1 "
					+ WhereFilterGet() + this.OrderByFilterGet();
			}
		}

		/// <summary>
		/// INSERT Row for table ItemCat1DC
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			// Reads the maximum key inside the given transaction.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>	
		/// INSERT SQL Row for table ItemCat1DC
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// Every insert starts the row version at 1, set through the property setter.
			iConcurrency_id = 1;
			// When m_PKGenerate is false, iNextID is ignored, though the parameterless overloads
			// still query it.
			if (m_PKGenerate)
				m_iItemCat_id = iNextID;
			
			string sqlIN = "INSERT INTO jalrabexItemCat1 (iItemCat_id"
			+ ", sItemCatCode"
			+ ", sItemCatDescription"
			+ ", isItemCatControl"
			+ ", sInsert_id"
			+ ", dtInsert_dt"
			+ ", sLastUpdate_id"
			+ ", dtLastUpdate_dt"
			+ ", iConcurrency_id";
			
			// The key is concatenated as a plain number; every other value goes through a
			// *ToSQLCMDValue helper together with its column name.
			sqlIN = sqlIN + ") VALUES (" + m_iItemCat_id
			+ ", " + StringToSQLCMDValue("sItemCatCode", sItemCatCode)
			+ ", " + StringToSQLCMDValue("sItemCatDescription", sItemCatDescription)
			+ ", " + BoolToSQLCMDValue("isItemCatControl", isItemCatControl)
			+ ", " + StringToSQLCMDValue("sInsert_id", sInsert_id)
			+ ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt)
			+ ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)
			+ ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)
			+ ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id)
			+ ")";
			
			return sqlIN;
		} // End of InsertSQL

		/// <summary>
		/// UPDATE SQL command user input
		/// </summary>
		public override string UpdateSQL()
		{
			// The sum is int, so it is cast back to Int16; in an unchecked context 32767 wraps to
			// -32768.
			iConcurrency_id = (Int16)(iConcurrency_id + 1);

			string sqlUP = "UPDATE jalrabexItemCat1 SET ";
			sqlUP = sqlUP + "sItemCatCode = " + StringToSQLCMDValue("sItemCatCode", sItemCatCode) + ", ";
			sqlUP = sqlUP + "sItemCatDescription = " + StringToSQLCMDValue("sItemCatDescription", sItemCatDescription) + ", ";
			sqlUP = sqlUP + "isItemCatControl = " + BoolToSQLCMDValue("isItemCatControl", isItemCatControl) + ", ";
			sqlUP = sqlUP + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sqlUP = sqlUP + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sqlUP = sqlUP + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sqlUP = sqlUP + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sqlUP = sqlUP + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			
			// Cuts the trailing ", " (two characters) left after the last SET item, then appends
			// the WHERE clause.
			sqlUP = sqlUP.Substring(0, sqlUP.Length - 2) + WhereFilterGet();

			return sqlUP;
		} // End of UpdateSQL ()

		/// <summary>
		/// DELETE SQL command user input
		/// </summary>
		public override string DeleteSQL()
		{
			string sqlDL = "DELETE FROM jalrabexItemCat1 ";
			
			sqlDL += WhereFilterGet();
			
			return sqlDL;
		} // End of DeleteSQL ()

		/// <summary>
		/// WHERE filter for table ItemCat1DC
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				// The code is passed through ConvertStringForSQL and placed inside single quotes.
				case WhereFilters.sItemCatCode:
					return " WHERE sItemCatCode = '"
					+ ConvertStringForSQL(sItemCatCode) + "'";
				case WhereFilters.PK_jalrabexItemCat1:
					return " WHERE iItemCat_id = " + iItemCat_id;
				case WhereFilters.IX_jalrabexItemCat1:
					return " WHERE sItemCatCode = '"
					+ ConvertStringForSQL(sItemCatCode) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is added, so the custom text must supply the WHERE keyword
					// itself.
					return " " + this.VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iItemCat_id = " + iItemCat_id;
				case WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1";
			}
		}

		/// <summary>
		/// OrderByFilter
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sItemCatCode:
					return " ORDER BY sItemCatCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Here the ORDER BY keyword is added, so the custom text holds just the column
					// list.
					return " ORDER BY " + this.VALNOLIAOrderByCustom;
				case OrderByFilters.None:
				default:
					return "";
			}
		}

		/// <summary>
		/// Get Row Count.
		/// </summary>
		public int RowCount()
		{
			// Set only by LoadByPK and Open.
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// Clears the field state, then reads each column by name through the FieldTo* helpers.
			AllFieldToNull();
			m_iItemCat_id = FieldToInt32("iItemCat_id");
			m_sItemCatCode = FieldToString("sItemCatCode");
			m_sItemCatDescription = FieldToString("sItemCatDescription");
			m_isItemCatControl = FieldToBool("isItemCatControl");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Save as XML element
		/// </summary>
		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			// The key is written as an attribute and each column as a child element; LoadFromXML
			// expects this same layout.
			xmlw.WriteStartElement("ItemCat1");
			
			xmlw.WriteAttributeString("iItemCat_id", m_iItemCat_id.ToString());

			xmlw.WriteElementString("sItemCatCode", m_sItemCatCode);
			xmlw.WriteElementString("sItemCatDescription", m_sItemCatDescription);
			// bool.ToString gives "True" or "False", which Convert.ToBoolean in LoadFromXML parses
			// back.
			xmlw.WriteElementString("isItemCatControl", m_isItemCatControl.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
	
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Load from XML element
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Values go through the property setters, so FieldToNotNull runs for each column; a
			// missing child element makes the XmlNode indexer return null and the InnerText read
			// throws.
			iItemCat_id = ConvertToInt32(xmlData.Attributes["iItemCat_id"].Value);

			sItemCatCode = xmlData["sItemCatCode"].InnerText;
			sItemCatDescription = xmlData["sItemCatDescription"].InnerText;
			isItemCatControl = Convert.ToBoolean(xmlData["isItemCatControl"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// Get New Primary Key
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sqlMax = "SELECT MAX(iItemCat_id) FROM jalrabexItemCat1";
			// The key is one above the current maximum: a table whose highest id is 41 gives 42.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlMax, Connection)) + 1;
		}

		/// <summary>
		/// Same query run inside the given transaction; it serves InsertSQL(SqlTransaction).
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sqlMax = "SELECT MAX(iItemCat_id) FROM jalrabexItemCat1";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlMax, tr)) + 1;
		}
	} // End of class ItemCat1DC
} // End of namespace
