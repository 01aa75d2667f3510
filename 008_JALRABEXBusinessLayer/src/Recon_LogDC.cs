/*
 * Maps rows of the jalrabexRecon_Log table onto one object. Property setters store each value and
 * flag its column with FieldToNotNull or FieldToNull. SelectSQL, InsertSQL, UpdateSQL and
 * DeleteSQL build SQL text from the current property values and the three filter enums. LoadByPK,
 * Open, Read, Insert, UpdateByPK and the delete methods pass that text to VALNOLIAUtility with
 * Connection. Because WhereFilterGet reads the filter and the key or company code at build time,
 * set them before generating any SQL. Rows are read by calling Open and then Read in a loop, and
 * SaveAsXML and LoadFromXML round-trip one record as XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class Recon_LogDC : ISCDDC
	{
		#region Local Variables

		/// <summary>
		/// Decides whether SelectSQL builds its own SELECT * query or returns VALNOLIASelectCustom;
		/// the default is All (0).
		/// </summary>
		private SelectFilters m_SelectFilter;

		/// <summary>
		/// Picks the WHERE clause that WhereFilterGet supplies to select, update and delete alike;
		/// at its default of None, UpdateSQL and DeleteSQL build statements with no WHERE clause.
		/// </summary>
		private WhereFilters m_WhereFilter;

		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL overwrites m_iRecon_id with the key it is given; when false,
		/// whatever iRecon_id the caller set is inserted as is.
		/// </summary>
		private bool m_PKGenerate = true;

		/// <summary>
		/// Backing fields for the table columns; FillProperties writes them directly, while the
		/// public setters also flag the column's null state.
		/// </summary>
		private int m_iRecon_id;
		private string m_sCompanyCode = "";
		private string m_sReconNum = "";
		private string m_sReconBank = "";
		/// <summary>
		/// Dates are held as strings and handed to DateTimeToSQLCMDValue or FieldToDateTime for
		/// conversion.
		/// </summary>
		private string m_dtReconDate;
		private decimal m_nReconBalance;
		private string m_sReconRemark = "";
		private bool m_isReconVoid;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Set to 1 by InsertSQL and raised by one on each UpdateSQL.
		/// </summary>
		private short m_iConcurrency_id;
		private short m_iModify_id;
		#endregion

		public enum SelectFilters
		{
			All = 0,
			/// <summary>
			/// Makes SelectSQL return VALNOLIASelectCustom verbatim, so the where and order filters
			/// are not appended.
			/// </summary>
			ISCDSelectCustom = 255,
		}

		public enum WhereFilters
		{
			sCompanyCode = 1,
			/// <summary>
			/// Produces the same iRecon_id clause as PrimaryKey.
			/// </summary>
			PK_jalrabexRecon_Log = 2,
			None = 0,
			/// <summary>
			/// The custom text is appended after a single space, so it must carry its own WHERE
			/// keyword.
			/// </summary>
			ISCDWhereCustom = 255,
			PrimaryKey = 256,
		}

		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			/// <summary>
			/// The custom text is appended after " ORDER BY ", so it holds only the column list.
			/// </summary>
			ISCDOrderByCustom = 255,
		}

		public Recon_LogDC()
		{
			// Single-column key, which is why the ByPK methods take one int.
			PKFields = new string[1];
			PKFields[0] = "iRecon_id";
		}

		/// <summary>
		/// Chaining to this() sets PKFields before Connection is assigned.
		/// </summary>
		public Recon_LogDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		public SelectFilters SelectFilter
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

		public WhereFilters WhereFilter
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

		public OrderByFilters OrderByFilter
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

		#region Properties

		public int iRecon_id
		{
			get
			{
				return m_iRecon_id;
			}

			set
			{
				m_iRecon_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return "jalrabexRecon_Log";
			}
		}

		public string sCompanyCode
		{
			get
			{
				return m_sCompanyCode;
			}
			set
			{
				m_sCompanyCode = value;
				// Every assignment flags the column non-null, whatever the value.
				FieldToNotNull("sCompanyCode");
			}
		}

		public string sReconNum
		{
			get
			{
				return m_sReconNum;
			}
			set
			{
				m_sReconNum = value;
				FieldToNotNull("sReconNum");
			}
		}

		public string sReconBank
		{
			get
			{
				return m_sReconBank;
			}
			set
			{
				m_sReconBank = value;
				FieldToNotNull("sReconBank");
			}
		}

		public string dtReconDate
		{
			get
			{
				return m_dtReconDate;
			}
			set
			{
				m_dtReconDate = value;
				FieldToNotNull("dtReconDate");
			}
		}

		public decimal nReconBalance
		{
			get
			{
				return m_nReconBalance;
			}
			set
			{
				m_nReconBalance = value;
				FieldToNotNull("nReconBalance");
			}
		}

		public string sReconRemark
		{
			get
			{
				return m_sReconRemark;
			}
			set
			{
				m_sReconRemark = value;
				// Only this setter can flag its column null: for example, "  " trims to "" and
				// calls FieldToNull, though m_sReconRemark still keeps "  ".
				if (value == null || value.Trim() == "")
				{
					FieldToNull("sReconRemark");
				}
				else
				{
					FieldToNotNull("sReconRemark");
				}
			}
		}

		public bool isReconVoid
		{
			get
			{
				return m_isReconVoid;
			}
			set
			{
				m_isReconVoid = value;
				FieldToNotNull("isReconVoid");
			}
		}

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

		public short iModify_id
		{
			get
			{
				return m_iModify_id;
			}
			set
			{
				m_iModify_id = value;
				FieldToNotNull("iModify_id");
			}
		}

		#endregion

		#region Open, Read, Insert, Update, Delete

		/// <summary>
		/// Loads one record by key. The row index becomes 0 only when exactly one row comes back;
		/// zero rows give -1 before FillProperties runs. WhereFilter stays at PrimaryKey for any
		/// later call.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			// Must be assigned before SelectSQL, because WhereFilterGet copies iRecon_id into the
			// string at build time.
			iRecon_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
			{
				iDataTableIndex = 0;
			}
			else
			{
				iDataTableIndex = -1;
			}
			FillProperties();
		}

		/// <summary>
		/// Runs InsertSQL without a transaction, so the new key comes from GetNewPrimaryKey() on
		/// Connection.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL raises iConcurrency_id on this object before the statement runs. The row is
		/// matched on iRecon_id alone.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRecon_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRecon_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever rows the current WhereFilter matches.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the row index to 0 and loads the result set, buffered or not. No properties are
		/// filled, so call Read to reach the first row.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
			{
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			}
			else
			{
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			}
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Fills properties from the row at iDataTableIndex, then advances. With 3 rows, calls at
		/// index 0, 1 and 2 return true, and the fourth call (index 3 &gt; 2) returns false. Open
		/// or LoadByPK must have set m_DataSet first.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
			{
				return false;
			}
			else
			{
				FillProperties();
				iDataTableIndex ++;
				return true;
			}
		}

		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		#endregion

		#region SQL Operations

		/// <summary>
		/// A SelectFilter other than ISCDSelectCustom falls through to the generated query with the
		/// where and order clauses.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case (SelectFilters.ISCDSelectCustom):
					return VALNOLIASelectCustom;
				default:
					break;

			}
			//Always defaults to All columns
			return "SELECT * FROM jalrabexRecon_Log " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// The next key is MAX(iRecon_id) + 1, read on Connection.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
		/// Same as the overload above, but the key query runs inside tr.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Builds the INSERT statement. The column list and the VALUES list must stay in the same
		/// order. For example, with iNextID 8 and PKGenerate true, the values start "(8, ".
		/// iConcurrency_id is set through its property, so its column is also flagged non-null.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
			{
				m_iRecon_id = iNextID;
			}
			string sSQL;
			sSQL = "INSERT INTO jalrabexRecon_Log (iRecon_id";
			sSQL = sSQL + ", sCompanyCode";
			sSQL = sSQL + ", sReconNum";
			sSQL = sSQL + ", sReconBank";
			sSQL = sSQL + ", dtReconDate";
			sSQL = sSQL + ", nReconBalance";
			sSQL = sSQL + ", sReconRemark";
			sSQL = sSQL + ", isReconVoid";
			sSQL = sSQL + ", sInsert_id";
			sSQL = sSQL + ", dtInsert_dt";
			sSQL = sSQL + ", sLastUpdate_id";
			sSQL = sSQL + ", dtLastUpdate_dt";
			sSQL = sSQL + ", iConcurrency_id";
			sSQL = sSQL + ", iModify_id";
			sSQL = sSQL + ") VALUES (" + m_iRecon_id;
			sSQL = sSQL + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sReconNum", sReconNum);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sReconBank", sReconBank);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtReconDate", dtReconDate);
			sSQL = sSQL + ", " + DoubleToSQLCMDValue("nReconBalance", nReconBalance);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sReconRemark", sReconRemark);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isReconVoid", isReconVoid);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL = sSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL = sSQL + ", " + Int16ToSQLCMDValue("iModify_id", iModify_id);
			sSQL = sSQL + ")";
			return sSQL;
		}

		public override string UpdateSQL()
		{
			// Incremented before the text is built, so the new value is both written to the row
			// and kept on the object. As a short, 32767 + 1 wraps to -32768 in the default
			// unchecked context.
			iConcurrency_id = (short) (iConcurrency_id + 1);
			string sSQL = "UPDATE jalrabexRecon_Log SET ";
			sSQL = sSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL = sSQL + "sReconNum = " + StringToSQLCMDValue("sReconNum", sReconNum) + ", ";
			sSQL = sSQL + "sReconBank = " + StringToSQLCMDValue("sReconBank", sReconBank) + ", ";
			sSQL = sSQL + "dtReconDate = " + DateTimeToSQLCMDValue("dtReconDate", dtReconDate) + ", ";
			sSQL = sSQL + "nReconBalance = " + DoubleToSQLCMDValue("nReconBalance", nReconBalance) + ", ";
			sSQL = sSQL + "sReconRemark = " + StringToSQLCMDValue("sReconRemark", sReconRemark) + ", ";
			sSQL = sSQL + "isReconVoid = " + BoolToSQLCMDValue("isReconVoid", isReconVoid) + ", ";
			sSQL = sSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL = sSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL = sSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL = sSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL = sSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			sSQL = sSQL + "iModify_id = " + Int16ToSQLCMDValue("iModify_id", iModify_id) + ", ";
			// Drops the trailing ", " (two characters) left by the last assignment, then appends
			// the WHERE clause.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
			return sSQL;

		}

		/// <summary>
		/// The rows affected depend entirely on WhereFilterGet.
		/// </summary>
		public override string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexRecon_Log ";
			sSQL = sSQL + WhereFilterGet();
			return sSQL;
		}

		/// <summary>
		/// Any value not listed, such as a combination of flags, falls to " WHERE 0 = 1", which
		/// matches no rows. The company code is passed through ConvertStringForSQL before being
		/// quoted.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case (WhereFilters.sCompanyCode):
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case (WhereFilters.PK_jalrabexRecon_Log):
					return " WHERE iRecon_id = " + iRecon_id;
				case (WhereFilters.ISCDWhereCustom):
					return " " + VALNOLIAWhereCustom;
				case (WhereFilters.PrimaryKey):
					return " WHERE iRecon_id = " + iRecon_id;
				case (WhereFilters.None):
					return "";
				default:
					return " WHERE 0 = 1";
			}
		}

		/// <summary>
		/// None and any unlisted value add no ORDER BY clause.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case (OrderByFilters.sCompanyCode):
					return " ORDER BY sCompanyCode";
				case (OrderByFilters.ISCDOrderByCustom):
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			}
		}
		#endregion

		/// <summary>
		/// Returns the count recorded by LoadByPK or Open; GetDataSet does not refresh it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Called by Read before it advances iDataTableIndex. AllFieldToNull runs first, and the
		/// fields are then assigned directly, bypassing the setters' null flags.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iRecon_id = FieldToInt32("iRecon_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sReconNum = FieldToString("sReconNum");
			m_sReconBank = FieldToString("sReconBank");
			m_dtReconDate = FieldToDateTime("dtReconDate");
			m_nReconBalance = FieldToDouble("nReconBalance");
			m_sReconRemark = FieldToString("sReconRemark");
			m_isReconVoid = FieldToBool("isReconVoid");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			m_iModify_id = FieldToInt16("iModify_id");
		}

		/// <summary>
		/// Writes one Recon_Log element with the key as an attribute and the other fields as child
		/// elements, using the names LoadFromXML expects.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Recon_Log");
			xmlw.WriteAttributeString("iRecon_id", m_iRecon_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sReconNum", m_sReconNum);
			xmlw.WriteElementString("sReconBank", m_sReconBank);
			xmlw.WriteElementString("dtReconDate", m_dtReconDate);
			xmlw.WriteElementString("nReconBalance", m_nReconBalance.ToString());
			xmlw.WriteElementString("sReconRemark", m_sReconRemark);
			xmlw.WriteElementString("isReconVoid", m_isReconVoid.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteElementString("iModify_id", m_iModify_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Each value goes through its setter, so every column is flagged again. A missing
			// child element makes the XmlNode indexer return null, and reading InnerText then
			// throws.
			iRecon_id = ConvertToInt32(xmlData.Attributes["iRecon_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sReconNum = xmlData["sReconNum"].InnerText;
			sReconBank = xmlData["sReconBank"].InnerText;
			dtReconDate = xmlData["dtReconDate"].InnerText;
			nReconBalance = System.Convert.ToDecimal(xmlData["nReconBalance"].InnerText);
			sReconRemark = xmlData["sReconRemark"].InnerText;
			isReconVoid = System.Convert.ToBoolean(xmlData["isReconVoid"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			iModify_id = System.Convert.ToInt16(xmlData["iModify_id"].InnerText);
		}

		/// <summary>
		/// For example, if MAX(iRecon_id) is 41, the new key is 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iRecon_id) FROM jalrabexRecon_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}

		/// <summary>
		/// Runs the key query within tr, so it sees that transaction's uncommitted inserts.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iRecon_id) FROM jalrabexRecon_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
	}
}
