/*
 * Maps one row of the jalrabexReconDtl_Log table to properties, and builds the SELECT, INSERT,
 * UPDATE and DELETE text for it from the current filter settings and property values. The three
 * filter enums choose the WHERE and ORDER BY pieces that SelectSQL, UpdateSQL and DeleteSQL
 * append. The ByPK methods set the PrimaryKey filter and the key before building their SQL.
 * LoadByPK or Open read rows into the inherited data set, and FillProperties copies them into the
 * backing fields, one row per Read call. SaveAsXML and LoadFromXML carry the same twelve columns
 * to and from an XmlWriter or an XmlNode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class ReconDtl_LogDC : ISCDDC
	{
		/// <summary>
		/// ISCDSelectCustom makes SelectSQL return VALNOLIASelectCustom as it is, so the WHERE and
		/// ORDER BY filters are not added to it.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		}

		/// <summary>
		/// iRecon_id and the FK member build the same clause, and PrimaryKey and
		/// PK_jalrabexReconDtl_Log both filter on iReconDtl_id. Any value not named here makes
		/// WhereFilterGet return WHERE 0 = 1, which matches no row.
		/// </summary>
		public enum WhereFilters
		{
			iRecon_id = 1,
			FK_jalrabexReconDtl_Log_jalrabexRecon_Log = 2,
			PK_jalrabexReconDtl_Log = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		public enum OrderByFilters
		{
			iRecon_id = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}

		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		private int m_iReconDtl_id;
		private int m_iRecon_id;
		private decimal m_nAmt;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;

		/// <summary>
		/// When true, InsertSQL replaces iReconDtl_id with the next key. When false, the key
		/// already set on the object is written.
		/// </summary>
		private bool m_PKGenerate = true;

		/// <summary>
		/// These four start as empty strings, while the other string columns stay null until they
		/// are set or filled.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sReconNum = "";
		private string m_sDocuType = "";
		private string m_sDocuNum = "";

		public ReconDtl_LogDC()
		{
			// iReconDtl_id is the single primary key column for this table.
			PKFields = new string[1];
			PKFields[0] = "iReconDtl_id";
		}

		public ReconDtl_LogDC(SqlConnection cn)
			: this()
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

		public int iReconDtl_id
		{
			get
			{
				return m_iReconDtl_id;
			}
			set
			{
				m_iReconDtl_id = value;
			}
		}
		public string TableName {
			get {
				return "jalrabexReconDtl_Log";
			}
		}
		public int iRecon_id
		{
			get
			{
				return m_iRecon_id;
			}
			set
			{
				m_iRecon_id = value;
				// Each setter passes its column name to FieldToNotNull. FillProperties writes the
				// backing fields directly and does not go through these setters.
				FieldToNotNull("iRecon_id");
			}
		}
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}
		public string sReconNum
		{
			get { return m_sReconNum; }
			set
			{
				m_sReconNum = value;
				FieldToNotNull("sReconNum");
			}
		}
		public string sDocuType
		{
			get { return m_sDocuType; }
			set
			{
				m_sDocuType = value;
				FieldToNotNull("sDocuType");
			}
		}
		public string sDocuNum
		{
			get { return m_sDocuNum; }
			set
			{
				m_sDocuNum = value;
				FieldToNotNull("sDocuNum");
			}
		}
		public decimal nAmt
		{
			get
			{
				return m_nAmt;
			}
			set
			{
				m_nAmt = value;
				FieldToNotNull("nAmt");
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
		public Int16 iConcurrency_id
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


		public virtual void LoadByPK(
			Int32 iPK)
		{
			// The filter and key are set first because SelectSQL reads both to build WHERE
			// iReconDtl_id = iPK.
			WhereFilter = WhereFilters.PrimaryKey;
			this.iReconDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only an exact single match sets the index to 0. Zero rows gives -1, and
			// FillProperties is still called after that.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}

		public virtual void Insert()
		{
			// InsertSQL() first runs SELECT MAX on Connection to pick the new key, and the INSERT
			// then runs as a separate statement.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(
			Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iReconDtl_id = iPK;
			// UpdateSQL raises iConcurrency_id by one on this object before the statement is sent.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(
			Int32 iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iReconDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public virtual void Delete(bool isZeroRowsOK)
		{
			// Deletes whatever the current WhereFilter matches. With WhereFilters.None the
			// statement has no WHERE and removes every row.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public void Open(bool isUseBuffer)
		{
			// Resets the cursor so a following Read loop starts at row 0. Open must come before
			// Read, because Read uses m_DataSet.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			// Example: with 2 rows, the calls at index 0 and 1 fill the properties and return
			// true, and the third call sees 2 > 1 and returns false. With 0 rows, the first call
			// sees 0 > -1 and returns false.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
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
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		override public string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				default:
					// Example: WhereFilter iRecon_id with value 7 and OrderByFilter iRecon_id give
					// SELECT * FROM jalrabexReconDtl_Log  WHERE iRecon_id = 7 ORDER BY iRecon_id.
					return "SELECT * FROM jalrabexReconDtl_Log " + WhereFilterGet() + OrderByFilterGet();
			};
		}

		override public string InsertSQL()
		{
			// The new key is queried even when PKGenerate is false, and InsertSQL(Int32) then does
			// not use it.
			return InsertSQL(GetNewPrimaryKey());
		}

		override public string InsertSQL(SqlTransaction tr)
		{
			// Same as above, but the MAX query runs on the given transaction.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		override public string InsertSQL(Int32 iNextID)
		{
			// Force Concurrency to 1 as adding new row.
			iConcurrency_id = 1;

			// The concurrency value is set through the property before this point, so its column
			// is already passed to FieldToNotNull.
			if (m_PKGenerate)
				m_iReconDtl_id = iNextID;

			// The column list and the VALUES list must stay in the same order. The key is added as
			// a plain integer, and the other values go through the base class converters with
			// their column names.
			string sSQL = "INSERT INTO jalrabexReconDtl_Log (iReconDtl_id";
			sSQL += ", iRecon_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sReconNum";
			sSQL += ", sDocuType";
			sSQL += ", sDocuNum";
			sSQL += ", nAmt";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			sSQL += ") VALUES (" + m_iReconDtl_id;
			sSQL += ", " + Int32ToSQLCMDValue("iRecon_id", iRecon_id);
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sReconNum", sReconNum);
			sSQL += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
			sSQL += ", " + StringToSQLCMDValue("sDocuNum", sDocuNum);
			sSQL += ", " + DoubleToSQLCMDValue("nAmt", nAmt);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ")";
			return sSQL;
		}
		override public string UpdateSQL()
		{
			// Increment Concurrency before Update.
			iConcurrency_id++;

			string sSQL = "UPDATE jalrabexReconDtl_Log SET ";

			sSQL += "iRecon_id = " + Int32ToSQLCMDValue("iRecon_id", iRecon_id) + ", ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sReconNum = " + StringToSQLCMDValue("sReconNum", sReconNum) + ", ";
			sSQL += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
			sSQL += "sDocuNum = " + StringToSQLCMDValue("sDocuNum", sDocuNum) + ", ";
			sSQL += "nAmt = " + DoubleToSQLCMDValue("nAmt", nAmt) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

			// Example: the text ending in iConcurrency_id = 3, is cut to end in iConcurrency_id =
			// 3, and only then is the WHERE clause appended.
			sSQL = sSQL.Substring(0, sSQL.Length - 2);  // trim off last ", ";
			sSQL += WhereFilterGet();
			return sSQL;
		}
		override public string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexReconDtl_Log ";
			sSQL += WhereFilterGet();
			return sSQL;
		}

		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.iRecon_id:
					// Both the iRecon_id and FK filters select every detail row of one iRecon_id.
					return " WHERE iRecon_id = " + iRecon_id;
				case WhereFilters.FK_jalrabexReconDtl_Log_jalrabexRecon_Log:
					return " WHERE iRecon_id = " + iRecon_id;
				case WhereFilters.PK_jalrabexReconDtl_Log:
					return " WHERE iReconDtl_id = " + iReconDtl_id;
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iReconDtl_id = " + iReconDtl_id;
				// None gives no WHERE, so UpdateSQL and DeleteSQL then apply to every row of the
				// table.
				case WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1";
			}
		}
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.iRecon_id:
					return " ORDER BY iRecon_id";
				case OrderByFilters.ISCDOrderByCustom:
					// The custom text is placed straight after ORDER BY, so it must not contain
					// those words itself.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			}
		}

		public int RowCount()
		{
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// Clears the base class field state first, then loads each column through the base
			// class converters straight into the backing fields, skipping the setters.
			AllFieldToNull();
			this.m_iReconDtl_id = FieldToInt32("iReconDtl_id");
			this.m_iRecon_id = FieldToInt32("iRecon_id");
			this.m_sCompanyCode = FieldToString("sCompanyCode");
			this.m_sReconNum = FieldToString("sReconNum");
			this.m_sDocuType = FieldToString("sDocuType");
			this.m_sDocuNum = FieldToString("sDocuNum");
			this.m_nAmt = FieldToDouble("nAmt");
			this.m_sInsert_id = FieldToString("sInsert_id");
			this.m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("ReconDtl_Log");
			// The key is written as an attribute and every other column as a child element, which
			// is the shape LoadFromXML reads.
			xmlw.WriteAttributeString("iReconDtl_id", m_iReconDtl_id.ToString());
			xmlw.WriteElementString("iRecon_id", m_iRecon_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sReconNum", m_sReconNum);
			xmlw.WriteElementString("sDocuType", m_sDocuType);
			xmlw.WriteElementString("sDocuNum", m_sDocuNum);
			xmlw.WriteElementString("nAmt", m_nAmt.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Values go through the property setters, so each column is passed to FieldToNotNull.
			// If a child element is missing, the indexer returns null and the InnerText access
			// throws.
			iReconDtl_id = ConvertToInt32(xmlData.Attributes["iReconDtl_id"].Value);
			iRecon_id = ConvertToInt32(xmlData["iRecon_id"].InnerText);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sReconNum = xmlData["sReconNum"].InnerText;
			sDocuType = xmlData["sDocuType"].InnerText;
			sDocuNum = xmlData["sDocuNum"].InnerText;
			nAmt = Convert.ToDecimal(xmlData["nAmt"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iReconDtl_id) FROM jalrabexReconDtl_Log";
			// Example: if the largest iReconDtl_id is 41, the new key is 42.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iReconDtl_id) FROM jalrabexReconDtl_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
	}
}
