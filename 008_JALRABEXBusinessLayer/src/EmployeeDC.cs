/*
 * Maps rows of the jalrabexEmployee table onto properties and builds SELECT, INSERT, UPDATE and
 * DELETE text from them, which VALNOLIAUtility runs on Connection. The three filter enums steer
 * the generated WHERE and ORDER BY clauses, so callers set WhereFilter (and optionally
 * SelectFilter and OrderByFilter) plus the matching properties before asking for SQL. Reads load
 * m_DataSet, and FillProperties copies the row at iDataTableIndex into the backing fields; Open
 * followed by repeated Read walks the rows in order. New keys come from MAX(iEmployee_id) + 1, and
 * iConcurrency_id starts at 1 on insert and rises on every update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class EmployeeDC : ISCDDC
	{
		public enum OrderByFilters
		{
			sEmployeeCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		public enum WhereFilters
		{
			sEmployeeCode = 1,
			PK_jalrabexEmployee = 2,
			IX_jalrabexEmployee = 3,
			None = 0,
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// Builds the same clause as PK_jalrabexEmployee; any value not listed here makes
			/// WhereFilterGet return " WHERE 0 = 1", which matches no row.
			/// </summary>
			PrimaryKey = 256
		}
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL overwrites m_iEmployee_id with the generated key; set false to
		/// insert a caller-chosen id.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iEmployee_id;
		private String m_sEmployeeCode = "";
		private String m_sEmployeeName = "";
		private String m_sInsert_id;
		private String m_dtInsert_dt;
		private String m_sLastUpdate_id;
		private String m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;

		public EmployeeDC()
		{
			// The key is a single column, so the array has one entry naming it.
			PKFields = new String[1];
			PKFields[0] = "iEmployee_id";
		}

		public EmployeeDC(SqlConnection cn)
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

		public int iEmployee_id
		{
			set
			{
				m_iEmployee_id = value;
			}
			get
			{
				return m_iEmployee_id;
			}
		}

		public String TableName
		{
			get { return "jalrabexEmployee"; }
		}

		public String sEmployeeCode
		{
			set
			{
				m_sEmployeeCode = value;
				// Each setter registers its column through FieldToNotNull, except iEmployee_id;
				// FillProperties bypasses the setters and assigns the backing fields directly
				// after AllFieldToNull.
				FieldToNotNull("sEmployeeCode");
			}
			get
			{
				return m_sEmployeeCode;
			}
		}

		public String sEmployeeName
		{
			set
			{
				m_sEmployeeName = value;
				FieldToNotNull("sEmployeeName");
			}
			get
			{
				return m_sEmployeeName;
			}
		}

		public String sInsert_id
		{
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
			get
			{
				return m_sInsert_id;
			}
		}

		public String dtInsert_dt
		{
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
			get
			{
				return m_dtInsert_dt;
			}
		}

		public String sLastUpdate_id
		{
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
			get
			{
				return m_sLastUpdate_id;
			}
		}

		public String dtLastUpdate_dt
		{
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
			get
			{
				return m_dtLastUpdate_dt;
			}
		}

		public Int16 iConcurrency_id
		{
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
			get
			{
				return m_iConcurrency_id;
			}
		}

		public virtual void LoadByPK(int iPK)
		{
			// The filter is left as PrimaryKey afterwards, so later SelectSQL, UpdateSQL or
			// DeleteSQL calls on this object keep targeting this id until WhereFilter changes.
			WhereFilter = WhereFilters.PrimaryKey;
			this.iEmployee_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

			// The index is 0 only when exactly one row came back; zero rows give -1, which is
			// still passed to FillProperties.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}

		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iEmployee_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			this.iEmployee_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public virtual void Delete(Boolean isZeroRowsOK)
		{
			// Uses whatever WhereFilter is current; with None the statement is "DELETE FROM
			// jalrabexEmployee " with no WHERE clause.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public void Open(Boolean isUseBuffer)
		{
			// Resets the cursor so the first Read fills properties from row 0.
			iDataTableIndex = 0;
			if (isUseBuffer == true)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public Boolean Read()
		{
			// Fills from the current row and then advances, so with 3 rows Read returns true three
			// times (rows 0, 1, 2) and then false.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;

			FillProperties();

			iDataTableIndex += 1;

			return true;
		}

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount still reports the earlier load.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		public override String SelectSQL()
		{
			switch (m_SelectFilter)
			{
				// A custom select is returned verbatim, so the where and order-by filters are not
				// added.
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}

			// With WhereFilter sEmployeeCode and OrderByFilter sEmployeeCode this yields "SELECT *
			// FROM jalrabexEmployee  WHERE sEmployeeCode = '…' ORDER BY sEmployeeCode".
			return "SELECT * FROM jalrabexEmployee " + WhereFilterGet() + OrderByFilterGet();
		}

		public override String InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		public override String InsertSQL(SqlTransaction tr)
		{
			// Reads the next key inside tr, using the locking query below.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override String InsertSQL(int iNextID)
		{
			String ssql;

			// Every insert writes concurrency 1, whatever the property held before.
			this.iConcurrency_id = 1;

			if (m_PKGenerate == true)
				m_iEmployee_id = iNextID;

			ssql = "INSERT INTO jalrabexEmployee (iEmployee_id";
			ssql += ", sEmployeeCode";
			ssql += ", sEmployeeName";
			ssql += ", sInsert_id";
			ssql += ", dtInsert_dt";
			ssql += ", sLastUpdate_id";
			ssql += ", dtLastUpdate_dt";
			ssql += ", iConcurrency_id";

			ssql += ") VALUES (" + m_iEmployee_id ;
			ssql += ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
			ssql += ", " + StringToSQLCMDValue("sEmployeeName", sEmployeeName);
			ssql += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			ssql += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			ssql += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			ssql += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			ssql += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);

			ssql += ")";

			return ssql;
		}

		public override String UpdateSQL()
		{
			String ssql;

			// Raised on every call, so building the text twice raises it twice; a row read with 3
			// is written back with 4.
			iConcurrency_id += 1;

			ssql = "UPDATE jalrabexEmployee SET ";
			ssql += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
			ssql += "sEmployeeName = " + StringToSQLCMDValue("sEmployeeName", sEmployeeName) + ", ";
			ssql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			ssql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			ssql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			ssql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			ssql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

			// Drops the trailing ", " left by the last SET item before appending the WHERE clause.
			ssql = ssql.Substring(0, ssql.Length - 2) + WhereFilterGet();

			return ssql;
		}

		public override String DeleteSQL()
		{
			String ssql;

			ssql = "DELETE FROM jalrabexEmployee ";
			ssql += WhereFilterGet();

			return ssql;
		}

		public String WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sEmployeeCode:
					return " WHERE sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";

				case WhereFilters.PK_jalrabexEmployee:
					return " WHERE iEmployee_id = " + this.iEmployee_id;

				case WhereFilters.IX_jalrabexEmployee:
					// The index filter produces the same clause as the sEmployeeCode filter.
					return " WHERE sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";

				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is prepended, so VALNOLIAWhereCustom must carry its own WHERE
					// keyword.
					return " " + VALNOLIAWhereCustom;

				case WhereFilters.PrimaryKey:
					// Return the appropriate where statement for selecting on the primary key(s)
					return " WHERE iEmployee_id = " + this.iEmployee_id;

				case WhereFilters.None:
					return "";

				default:
					return " WHERE 0 = 1";
			}
		}

		public String OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sEmployeeCode:
					return " ORDER BY sEmployeeCode";

				case OrderByFilters.VALNOLIAOrderByCustom:
					// The custom value follows "ORDER BY", so it must hold only the column list.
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
			AllFieldToNull();

			// Dates come back as strings from FieldToDateTime, matching the String backing fields.
			m_iEmployee_id = FieldToInt32("iEmployee_id");
			m_sEmployeeCode = FieldToString("sEmployeeCode");
			m_sEmployeeName = FieldToString("sEmployeeName");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Employee");

			// The id goes in an attribute and the other fields in child elements, the same layout
			// LoadFromXML reads back.
			xmlw.WriteAttributeString("iEmployee_id", m_iEmployee_id.ToString());

			xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
			xmlw.WriteElementString("sEmployeeName", m_sEmployeeName);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// The XmlNode indexer returns null for a missing child, so each element read below
			// must be present or a NullReferenceException follows; values go through the setters,
			// so FieldToNotNull runs for each field except the id.
			this.iEmployee_id = ConvertToInt32(xmlData.Attributes["iEmployee_id"].Value);

			sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
			sEmployeeName = xmlData["sEmployeeName"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			String ssql;

			ssql = "SELECT MAX(iEmployee_id) FROM jalrabexEmployee";
			// The next key is one past the current maximum; with a highest existing id of 17 this
			// returns 18.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(ssql, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			String ssql;

			// UPDLOCK with HOLDLOCK keeps the read locked until tr ends, so a second transaction
			// running the same query waits instead of reading the same maximum.
			ssql = "SELECT MAX(iEmployee_id) FROM jalrabexEmployee WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(ssql, tr)) + 1;
		}
	}



}
