/*
 * Maps one row of the jalrabexUser table to properties and builds the SQL text to read and write
 * it. Callers set WhereFilter, OrderByFilter or SelectFilter, then call LoadByPK, Open with Read,
 * GetDataSet, Insert, UpdateByPK or DeleteByPK. Each of these builds its statement from the
 * current property values and filters and runs it on Connection through VALNOLIAUtility. Open
 * loads a DataSet and Read copies one row per call into the backing fields, so Open must run
 * first. SaveAsXML and LoadFromXML use the same element names, so a saved User element can be
 * loaded back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	#region Schema
	#endregion
	/// <summary>
	/// Derives from ISCDDC and uses its helpers (FieldToNotNull, FieldToNull, the ...SQLCMDValue
	/// formatters, ConvertStringForSQL, the FieldTo... readers) to build SQL and fill fields.
	/// </summary>
	public class UserDC : ISCDDC
	{
		/// <summary>
		/// Both constructors record iUser_id as the single primary-key column. The SqlConnection
		/// overload chains here first and then stores the connection that every query on this
		/// instance uses.
		/// </summary>
		public UserDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iUser_id";
		}
		public UserDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		#region Select and Where Filters
		/// <summary>
		/// Only ISCDSelectCustom changes SelectSQL; All builds the standard SELECT.
		/// </summary>
		public enum SelectFilters
		{
			All,
			ISCDSelectCustom = 255
		}

		/// <summary>
		/// In WhereFilterGet, sUserId and IX_jalrabexUser both match on sUserId, and
		/// PK_jalrabexUser and PrimaryKey both match on iUser_id. None adds no clause, and
		/// ISCDWhereCustom inserts the VALNOLIAWhereCustom text as given.
		/// </summary>
		public enum WhereFilters
		{
			sUserId = 1,
			PK_jalrabexUser = 2,
			IX_jalrabexUser = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// ISCDOrderByCustom puts VALNOLIAOrderByCustom after ORDER BY; None adds nothing.
		/// </summary>
		public enum OrderByFilters
		{
			sUserId = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}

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
		#endregion

		#region Variables
		/// <summary>
		/// The default enum values are All, None and None, so a fresh instance selects every row
		/// unsorted.
		/// </summary>
		private UserDC.SelectFilters m_SelectFilter;
		private UserDC.WhereFilters m_WhereFilter;
		private UserDC.OrderByFilters m_OrderByFilter;    

		/// <summary>
		/// When true, InsertSQL overwrites iUser_id with the next key it is given. When false, the
		/// row is inserted with the iUser_id already set on the instance.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		private int m_iUser_id;
		private string m_sUserId = "";
		private string m_sUserName = "";
		private string m_sUserSymbol = "";
		private string m_sUserPassword = "";
		private bool m_isUserTemplate;
		private string m_sUserTemplate = "";
		private bool m_isLicensed;
		/// <summary>
		/// Timestamps are held as strings and go through DateTimeToSQLCMDValue when SQL is built.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;

		public int iUser_id
		{
			set { m_iUser_id = value; }
			get { return m_iUser_id; }
		}
		public string TableName
		{
			get
			{
				return "jalrabexUser";
			}
		}
		public string sUserId
		{
			// Storing a value passes the column name to FieldToNotNull, as every other setter does
			// except sUserSymbol and sUserTemplate.
			set { m_sUserId = value;
				FieldToNotNull("sUserId"); }
			get { return m_sUserId; }
		}
		public string sUserName
		{
			set { m_sUserName = value;
				FieldToNotNull("sUserName"); }
			get { return m_sUserName; }
		}
		public string sUserSymbol
		{
			set {
				m_sUserSymbol = value;
				// Null, empty or whitespace-only input goes to FieldToNull instead. The raw value
				// is still stored, so "  " is kept as it is.
				if (value == null || value.Trim() == "")
					FieldToNull("sUserSymbol");
				else
					FieldToNotNull("sUserSymbol"); }
			get { return m_sUserSymbol; }
		}
		public string sUserPassword
		{
			set { m_sUserPassword = value;
				FieldToNotNull("sUserPassword"); }
			get { return m_sUserPassword; }
		}
		public bool isUserTemplate
		{
			set { m_isUserTemplate = value;
				FieldToNotNull("isUserTemplate"); }
			get { return m_isUserTemplate; }
		}
		public string sUserTemplate
		{
			set {
				m_sUserTemplate = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sUserTemplate");
				else
					FieldToNotNull("sUserTemplate"); }
			get { return m_sUserTemplate; }
		}
		public bool isLicensed
		{
			set { m_isLicensed = value;
				FieldToNotNull("isLicensed"); }
			get { return m_isLicensed; }
		}
		public string sInsert_id
		{
			set { m_sInsert_id = value;
				FieldToNotNull("sInsert_id"); }
			get { return m_sInsert_id; }
		}
		public string dtInsert_dt
		{
			set { m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt"); }
			get { return m_dtInsert_dt; }
		}
		public string sLastUpdate_id
		{
			set { m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id"); }
			get { return m_sLastUpdate_id; }
		}
		public string dtLastUpdate_dt
		{
			set { m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt"); }
			get { return m_dtLastUpdate_dt; }
		}
		public Int16 iConcurrency_id
		{
			set { m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id"); }
			get { return m_iConcurrency_id; }
		}
		#endregion

		#region ISCDDC implementation
		/// <summary>
		/// Loads the row whose iUser_id equals iPK into this instance and records the row count.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			// The PrimaryKey filter makes SelectSQL emit WHERE iUser_id = iPK. The filter stays
			// set afterwards, so later SQL built on this instance keeps using it.
			WhereFilter = WhereFilters.PrimaryKey;
			iUser_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only an exact single match sets index 0. Zero or duplicate rows set -1 before
			// FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}

		/// <summary>
		/// InsertSQL() first runs its own MAX(iUser_id) query for the next key, so the key lookup
		/// and the INSERT are two separate calls on Connection.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL raises iConcurrency_id by one before building the statement, so a stored 3 is
		/// written as 4.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iUser_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iUser_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Uses whatever WhereFilter is currently set. With None the statement has no WHERE clause
		/// and removes every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// isUseBuffer chooses getDataSetBuffer over getDataSet, and both receive the same
		/// SelectSQL text. Resetting the index to 0 makes Read start again at the first row.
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

		public bool Read()
		{
			// Stops once the index passes the last row. With 2 rows, calls return true, true and
			// then false; each true call copies its row before advancing.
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
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so RowCount
		/// still reports the earlier load.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion

		#region SQL String Methods
		/// <summary>
		/// ISCDSelectCustom returns VALNOLIASelectCustom as the whole statement and ignores the
		/// where and order filters. Otherwise, with WhereFilter PrimaryKey, iUser_id 7 and no
		/// order, the result is "SELECT * FROM jalrabexUser  WHERE iUser_id = 7".
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return (VALNOLIASelectCustom);
				default:
					break;
			}

			string a = "SELECT * FROM jalrabexUser ";
			a += WhereFilterGet();
			a += OrderByFilterGet();
			return a;
		}

		/// <summary>
		/// Both overloads fetch the next key first; the transaction overload runs that MAX query on
		/// tr.
		/// </summary>
		public override string InsertSQL()
		{
			return (InsertSQL(GetNewPrimaryKey()));
		}
		public override string InsertSQL(SqlTransaction tr)
		{
			return (InsertSQL(GetNewPrimaryKey(tr)));
		}
		public override string InsertSQL(int iNextID)
		{
			// New rows start at concurrency 1. The value is assigned through the setter, so
			// FieldToNotNull is called for it.
			iConcurrency_id = 1;

			if (m_PKGenerate)
				m_iUser_id = iNextID;

			string a = "INSERT INTO jalrabexUser (iUser_id";
			a += ", sUserId";
			a += ", sUserName";
			a += ", sUserSymbol";
			a += ", sUserPassword";
			a += ", isUserTemplate";
			a += ", sUserTemplate";
			a += ", isLicensed";
			a += ", sInsert_id";
			a += ", dtInsert_dt";
			a += ", sLastUpdate_id";
			a += ", dtLastUpdate_dt";
			a += ", iConcurrency_id";
			// The key is written as a bare number. Every other value goes through a ...SQLCMDValue
			// helper, which also receives the column name.
			a += ") VALUES (" +  m_iUser_id;
			a += ", " + StringToSQLCMDValue("sUserId", sUserId);
			a += ", " + StringToSQLCMDValue("sUserName", sUserName);
			a += ", " + StringToSQLCMDValue("sUserSymbol", sUserSymbol);
			a += ", " + StringToSQLCMDValue("sUserPassword", sUserPassword);
			a += ", " + BoolToSQLCMDValue("isUserTemplate", isUserTemplate);
			a += ", " + StringToSQLCMDValue("sUserTemplate", sUserTemplate);
			a += ", " + BoolToSQLCMDValue("isLicensed", isLicensed);
			a += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			a += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			a += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			a += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			a += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			a += ")";
			return a;
		}

		public override string UpdateSQL()
		{
			// Raised on each call, so building the text twice without saving raises the value
			// twice.
			iConcurrency_id += 1;

			string a = "UPDATE jalrabexUser SET ";
			a += "sUserId = " + StringToSQLCMDValue("sUserId", sUserId) + ", ";
			a += "sUserName = " + StringToSQLCMDValue("sUserName", sUserName) + ", ";
			a += "sUserSymbol = " + StringToSQLCMDValue("sUserSymbol", sUserSymbol) + ", ";
			a += "sUserPassword = " + StringToSQLCMDValue("sUserPassword", sUserPassword) + ", ";
			a += "isUserTemplate = " + BoolToSQLCMDValue("isUserTemplate", isUserTemplate) + ", ";
			a += "sUserTemplate = " + StringToSQLCMDValue("sUserTemplate", sUserTemplate) + ", ";
			a += "isLicensed = " + BoolToSQLCMDValue("isLicensed", isLicensed) + ", ";
			a += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			a += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			a += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			a += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			a += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

			// Drops the trailing ", " left by the last SET item before the WHERE clause is
			// appended, e.g. "..., iConcurrency_id = 4" followed by " WHERE iUser_id = 7".
			a = a.Substring(0, a.Length - 2) + WhereFilterGet();
			
			return a;
		}

		public override string DeleteSQL()
		{
			string a = "DELETE FROM jalrabexUser ";
			a += WhereFilterGet();
			return a;
		}

		/// <summary>
		/// Turns the current WhereFilter into a clause with a leading space, or returns an empty
		/// string for None; string keys are quoted after ConvertStringForSQL.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sUserId:
					return  " WHERE sUserId = '" + ConvertStringForSQL(sUserId) + "'";
				case WhereFilters.PK_jalrabexUser:
					return  " WHERE iUser_id = " + iUser_id;
				case WhereFilters.IX_jalrabexUser:
					return  " WHERE sUserId = '" + ConvertStringForSQL(sUserId) + "'";
				case WhereFilters.ISCDWhereCustom:
					return  " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return  " WHERE iUser_id = " + iUser_id;
				case WhereFilters.None:
					return "";
			}
			// Reached only for values outside the listed cases, such as (WhereFilters)9. The false
			// condition makes select, update and delete match no row.
			return " WHERE 0 = 1";
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sUserId:
					return  " ORDER BY sUserId";
				case OrderByFilters.ISCDOrderByCustom:
					return (" ORDER BY " + VALNOLIAOrderByCustom);
				case OrderByFilters.None:
					break;
			}

			return "";
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns the count captured by the last LoadByPK or Open.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Calls AllFieldToNull once, then assigns the backing fields directly instead of through
		/// the setters. As a result, the FieldToNotNull and FieldToNull calls in the setters do not
		/// run while a row is copied.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();

			m_iUser_id = FieldToInt32("iUser_id");
			m_sUserId = FieldToString("sUserId");
			m_sUserName = FieldToString("sUserName");
			m_sUserSymbol = FieldToString("sUserSymbol");
			m_sUserPassword = FieldToString("sUserPassword");
			m_isUserTemplate = FieldToBool("isUserTemplate");
			m_sUserTemplate = FieldToString("sUserTemplate");
			m_isLicensed = FieldToBool("isLicensed");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes a User element with iUser_id as an attribute and every other field as a child
		/// element. The bool values come out as True or False, which Convert.ToBoolean in
		/// LoadFromXML accepts.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("User");
			xmlw.WriteAttributeString("iUser_id", m_iUser_id.ToString());
			xmlw.WriteElementString("sUserId", m_sUserId);
			xmlw.WriteElementString("sUserName", m_sUserName);
			xmlw.WriteElementString("sUserSymbol", m_sUserSymbol);
			xmlw.WriteElementString("sUserPassword", m_sUserPassword);
			xmlw.WriteElementString("isUserTemplate", m_isUserTemplate.ToString());
			xmlw.WriteElementString("sUserTemplate", m_sUserTemplate);
			xmlw.WriteElementString("isLicensed", m_isLicensed.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Assigns through the public setters, so each value triggers the same FieldToNotNull or
		/// FieldToNull call a caller's assignment would. If a child element is missing, the indexer
		/// returns null and reading InnerText throws NullReferenceException.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iUser_id = ConvertToInt32(xmlData.Attributes["iUser_id"].Value);
			sUserId = xmlData["sUserId"].InnerText;
			sUserName = xmlData["sUserName"].InnerText;
			sUserSymbol = xmlData["sUserSymbol"].InnerText;
			sUserPassword = xmlData["sUserPassword"].InnerText;
			isUserTemplate = Convert.ToBoolean(xmlData["isUserTemplate"].InnerText);
			sUserTemplate = xmlData["sUserTemplate"].InnerText;
			isLicensed = Convert.ToBoolean(xmlData["isLicensed"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// The next key is one above the current maximum, e.g. a maximum of 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string a = "SELECT MAX(iUser_id) FROM jalrabexUser";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(a, Connection)) + 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string a = "SELECT MAX(iUser_id) FROM jalrabexUser";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(a, tr)) + 1;
		}
		#endregion

	}
}
