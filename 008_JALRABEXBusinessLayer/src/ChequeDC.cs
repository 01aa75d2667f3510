/*
 * Maps rows of jalrabexCheque onto properties and back: it builds SELECT, INSERT, UPDATE and
 * DELETE text from the current property values and the three filter enums, and runs that text
 * through VALNOLIAUtility on the stored Connection. Callers set WhereFilter and OrderByFilter
 * before any call that builds a WHERE clause, because SelectSQL, UpdateSQL and DeleteSQL read them
 * when the text is built; the ByPK methods set WhereFilter to PrimaryKey themselves. Open,
 * LoadByPK and GetDataSet fill m_DataSet, and Read then moves iDataTableIndex over its first
 * table, copying each row into the backing fields. Property setters also record each column's null
 * state through FieldToNotNull or FieldToNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data-access object for one row of jalrabexCheque; the same instance builds the SQL, holds
	/// the loaded DataSet and walks it row by row through Read.
	/// </summary>
	public class ChequeDC : ISCDDC
	{
		/// <summary>
		/// Registers iCheque_id as the one primary-key column in PKFields.
		/// </summary>
		public ChequeDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iCheque_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor so PKFields is set before the connection is
		/// stored; every database call here except the transaction overload of GetNewPrimaryKey
		/// goes through Connection.
		/// </summary>
		public ChequeDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		public enum SelectFilters
		{
			/// <summary>
			/// All, the default value 0, makes SelectSQL build its text from the where and order
			/// filters; a value not named in the enum takes the same path.
			/// </summary>
			All = 0,
			/// <summary>
			/// 255 makes SelectSQL return the text in VALNOLIASelectCustom unchanged, ignoring the
			/// where and order filters.
			/// </summary>
			ISCDSelectCustom = 255,
		}

		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		/// <summary>
		/// Picks the clause WhereFilterGet returns; None, the default value 0, gives an empty
		/// clause, so SQL built before a filter is set applies to every row of the table.
		/// </summary>
		public enum WhereFilters
		{
			/// <summary>
			/// Matches on the current sCompanyCode value alone.
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// PrimaryKey and PK_jalrabexCheque produce the same WHERE clause on iCheque_id.
			/// </summary>
			PrimaryKey = 256,
			PK_jalrabexCheque = 2,
			/// <summary>
			/// Matches on sChartCode and sCompanyCode together.
			/// </summary>
			IX_jalrabexCheque = 3,
			None = 0,
			/// <summary>
			/// WhereFilterGet returns VALNOLIAWhereCustom after a single space, so that text must
			/// contain the WHERE keyword itself.
			/// </summary>
			ISCDWhereCustom = 255,
		}

		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		/// <summary>
		/// None, the default, adds no ordering; ISCDOrderByCustom puts ORDER BY in front of
		/// VALNOLIAOrderByCustom, so that text holds only the column list.
		/// </summary>
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			ISCDOrderByCustom = 255,
		}
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}

		/// <summary>
		/// When true, InsertSQL replaces iCheque_id with the key passed to it; when false, the
		/// insert uses the id already on the instance.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		private int m_iCheque_id;
		public int iCheque_id
		{
			get { return m_iCheque_id; }
			set { m_iCheque_id = value; }
		}

		public string TableName
		{
			get { return "jalrabexCheque"; }
		}

		/// <summary>
		/// The code, description and prefix strings start empty, while the audit fields further
		/// down start null.
		/// </summary>
		private string m_sCompanyCode = "";
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
		}
		private string m_sChartCode = "";
		public string sChartCode
		{
			get { return m_sChartCode; }
			set { m_sChartCode = value; FieldToNotNull("sChartCode"); }
		}
		private string m_sDescription = "";
		public string sDescription
		{
			get { return m_sDescription; }
			// Blank or whitespace-only text marks the column null, so "   " is recorded as null,
			// while sCompanyCode and sChartCode are marked not null whatever their value.
			set { m_sDescription = value; if (value == null || value.Trim() == "") FieldToNull("sDescription"); else FieldToNotNull("sDescription"); }
		}
		private bool m_isOpenItem;
		public bool isOpenItem
		{
			get { return m_isOpenItem; }
			set { m_isOpenItem = value; FieldToNotNull("isOpenItem"); }
		}
		private bool m_isInactive;
		public bool isInactive
		{
			get { return m_isInactive; }
			set { m_isInactive = value; FieldToNotNull("isInactive"); }
		}
		private string m_sChequePrefix = "";
		public string sChequePrefix
		{
			get { return m_sChequePrefix; }
			set { m_sChequePrefix = value; if (value == null || value.Trim() == "") FieldToNull("sChequePrefix"); else FieldToNotNull("sChequePrefix"); }
		}
		private int m_iChequeNum;
		public int iChequeNum
		{
			get { return m_iChequeNum; }
			set { m_iChequeNum = value; FieldToNotNull("iChequeNum"); }
		}
		private string m_sInsert_id;
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}
		/// <summary>
		/// Dates are held as strings: FillProperties stores what FieldToDateTime returns, and
		/// DateTimeToSQLCMDValue formats the string for SQL.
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
		/// <summary>
		/// InsertSQL sets this to 1, and each UpdateSQL call adds one to it.
		/// </summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}

		/// <summary>
		/// Fills the properties from the result only when exactly one row comes back; with zero
		/// rows iDataTableIndex is -1 when FillProperties runs. WhereFilter stays PrimaryKey
		/// afterwards, so a later UpdateSQL or DeleteSQL on this instance targets the same
		/// iCheque_id.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCheque_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() first queries for the next key; when PKGenerate is true the key chosen, for
		/// example 42 when the highest id is 41, stays in iCheque_id.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// The key and filter are set before UpdateSQL because it reads both when it appends the
		/// WHERE clause; the call also raises iConcurrency_id on the instance.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCheque_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iCheque_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes by whatever WhereFilter and property values are set now, unlike DeleteByPK,
		/// which sets them first.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the row cursor to 0 and stores the row count; call this before Read. isUseBuffer
		/// picks getDataSetBuffer over getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Returns false once iDataTableIndex passes the last row; otherwise it loads the row at
		/// the index and then advances. With 3 rows, calls at indexes 0, 1 and 2 return true, and
		/// the fourth sees 3 &gt; 2 and returns false.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so RowCount
		/// still reports the previous Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// With WhereFilter sCompanyCode and sCompanyCode "AB", the result is SELECT * FROM
		/// jalrabexCheque, then a second space, then WHERE sCompanyCode = 'AB', with nothing after
		/// it when OrderByFilter is None.
		/// </summary>
		public override string SelectSQL()
		{

			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}
			return "SELECT * FROM jalrabexCheque " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// Building the text runs the MAX query on Connection first.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
		/// Reads the next key inside tr instead of on Connection.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// The column list and the VALUES list follow the same order, so a new column must be added
		/// to both. iConcurrency_id is reset to 1 on the instance as a side effect.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iCheque_id = iNextID;
			string s = "INSERT INTO jalrabexCheque (iCheque_id";
			s += ", sCompanyCode";
			s += ", sChartCode";
			s += ", sDescription";
			s += ", isOpenItem";
			s += ", isInactive";
			s += ", sChequePrefix";
			s += ", iChequeNum";
			s += ", sInsert_id";
			s += ", dtInsert_dt";
			s += ", sLastUpdate_id";
			s += ", dtLastUpdate_dt";
			s += ", iConcurrency_id";
			// The key is written as a bare integer; each other value goes through a typed helper
			// that also receives the column name.
			s += ") VALUES (" + m_iCheque_id + "";
			s += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + "";
			s += ", " + StringToSQLCMDValue("sChartCode", sChartCode) + "";
			s += ", " + StringToSQLCMDValue("sDescription", sDescription) + "";
			s += ", " + BoolToSQLCMDValue("isOpenItem", isOpenItem) + "";
			s += ", " + BoolToSQLCMDValue("isInactive", isInactive) + "";
			s += ", " + StringToSQLCMDValue("sChequePrefix", sChequePrefix) + "";
			s += ", " + Int32ToSQLCMDValue("iChequeNum", iChequeNum) + "";
			s += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) + "";
			s += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + "";
			s += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + "";
			s += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + "";
			s += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + "";
			s += ")";
			return s;
		}

		/// <summary>
		/// iConcurrency_id goes up before the text is built, so each call raises it again; every
		/// non-key column is written, the insert audit fields included.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;
			string s = "UPDATE jalrabexCheque SET ";
			s += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			s += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			s += "sDescription = " + StringToSQLCMDValue("sDescription", sDescription) + ", ";
			s += "isOpenItem = " + BoolToSQLCMDValue("isOpenItem", isOpenItem) + ", ";
			s += "isInactive = " + BoolToSQLCMDValue("isInactive", isInactive) + ", ";
			s += "sChequePrefix = " + StringToSQLCMDValue("sChequePrefix", sChequePrefix) + ", ";
			s += "iChequeNum = " + Int32ToSQLCMDValue("iChequeNum", iChequeNum) + ", ";
			s += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			s += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			s += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			s += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			s += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Cuts the comma and space after the last assignment before the WHERE clause is
			// appended.
			s = s.Substring(0, s.Length - 2) + WhereFilterGet() + "";
			return s;
		}

		public override string DeleteSQL()
		{
			string s = "DELETE FROM jalrabexCheque ";
			s += WhereFilterGet();
			return s;
		}

		/// <summary>
		/// String values go through ConvertStringForSQL inside quotes, and iCheque_id is written as
		/// its number; a value outside the switch, such as WhereFilters cast from 7, yields WHERE 0
		/// = 1, which matches no row.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexCheque:
					return " WHERE iCheque_id = " + iCheque_id + "";
				case WhereFilters.IX_jalrabexCheque:
					return " WHERE sChartCode = '" + ConvertStringForSQL(sChartCode) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iCheque_id = " + iCheque_id + "";
				case WhereFilters.None:
					return "";
			}
			return " WHERE 0 = 1";
		}

		/// <summary>
		/// Values outside the switch yield an empty string, the same as None.
		/// </summary>
		public string OrderByFilterGet()
		{

			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}
			return "";
		}

		/// <summary>
		/// Count from the last Open or LoadByPK; 0 before either.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Writes the backing fields rather than the properties, so the setters' null-state calls
		/// do not run for loaded values; AllFieldToNull first clears the state left by the previous
		/// row.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iCheque_id = FieldToInt32("iCheque_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sChartCode = FieldToString("sChartCode");
			m_sDescription = FieldToString("sDescription");
			m_isOpenItem = FieldToBool("isOpenItem");
			m_isInactive = FieldToBool("isInactive");
			m_sChequePrefix = FieldToString("sChequePrefix");
			m_iChequeNum = FieldToInt32("iChequeNum");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes one Cheque element, with the key as an attribute and each other field as a child
		/// element in text form; bools come out as True or False, which Convert.ToBoolean in
		/// LoadFromXML reads back.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Cheque");
			xmlw.WriteAttributeString("iCheque_id", m_iCheque_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("sDescription", m_sDescription);
			xmlw.WriteElementString("isOpenItem", m_isOpenItem.ToString());
			xmlw.WriteElementString("isInactive", m_isInactive.ToString());
			xmlw.WriteElementString("sChequePrefix", m_sChequePrefix);
			xmlw.WriteElementString("iChequeNum", m_iChequeNum.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Assigns through the properties, so the null state is recorded again, and a blank
		/// sDescription or sChequePrefix is marked null. A missing child element makes
		/// xmlData[name] null, and reading its InnerText throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iCheque_id = ConvertToInt32(xmlData.Attributes["iCheque_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sChartCode = xmlData["sChartCode"].InnerText;
			sDescription = xmlData["sDescription"].InnerText;
			isOpenItem = Convert.ToBoolean(xmlData["isOpenItem"].InnerText);
			isInactive = Convert.ToBoolean(xmlData["isInactive"].InnerText);
			sChequePrefix = xmlData["sChequePrefix"].InnerText;
			iChequeNum = ConvertToInt32(xmlData["iChequeNum"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// Returns the highest iCheque_id plus one; for example, 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string s = "SELECT MAX(iCheque_id) FROM jalrabexCheque";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, Connection)) + 1;
		}

		/// <summary>
		/// Runs the same MAX query through tr.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string s = "SELECT MAX(iCheque_id) FROM jalrabexCheque";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, tr)) + 1;
		}


	}
}
