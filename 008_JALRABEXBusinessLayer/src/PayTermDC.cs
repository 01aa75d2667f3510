/*
 * Maps one row of jalrabexPayTerm onto properties and builds its SELECT, INSERT, UPDATE and DELETE
 * statements by string concatenation. The statements run through VALNOLIAUtility on the inherited
 * Connection. The three filter properties steer the SQL: SelectSQL, UpdateSQL and DeleteSQL all
 * append WhereFilterGet, and SelectSQL also appends OrderByFilterGet. A filter set by LoadByPK,
 * UpdateByPK or DeleteByPK therefore stays in force for later calls. Loaded rows sit in the
 * inherited m_DataSet, where FillProperties copies the row at iDataTableIndex and Read walks that
 * index forward. SaveAsXML and LoadFromXML exchange the same fields as a PayTerm element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer {
    /// <summary>jalrabexPayTerm Data Control class.</summary>
    public class PayTermDC : ISCDDC {

		/// <summary>Predefined SELECT filters.</summary>
		public enum SelectFilters {
			/// <summary>All</summary>
			All = 0,
			/// <summary>Custom SELECT defined by the user in the VALNOLIASelectCustom property.</summary>
			ISCDSelectCustom = 0xFF,
		}

		/// <summary>Predefined WHERE filters.</summary>
		public enum WhereFilters {
			/// <summary>Filter by column sPayCode.</summary>
			sPayCode = 1,
			/// <summary>FK_jalrabexPayTerm_jalrabexPayTerm</summary>
			FK_jalrabexPayTerm_jalrabexPayTerm = 2,
			/// <summary>PK_jalrabexPayTerm</summary>
			PK_jalrabexPayTerm = 3,
			/// <summary>IX_jalrabexPayTerm</summary>
			IX_jalrabexPayTerm = 4,
			/// <summary>None.</summary>
			None = 0,
			/// <summary>Custom WHERE clause defined by the user in the VALNOLIAWhereCustom property.</summary>
			ISCDWhereCustom = 0xFF,
			/// <summary>Primary key.</summary>
			PrimaryKey = 0x0100,
		}

		/// <summary>Predefined ORDER BY filters.</summary>
		public enum OrderByFilters {
			/// <summary>Sort ascending by column sPayCode.</summary>
			sPayCode = 1,
			/// <summary>None.</summary>
			None = 0,
			/// <summary>Custom ORDER BY clause defined by the user in the VALNOLIAOrderByCustom property.</summary>
			ISCDOrderByCustom = 0xFF,
		}

		
		/// <summary>
		/// All three default to their zero members (All, None, None). A new object's SelectSQL is
		/// therefore "SELECT * FROM jalrabexPayTerm " with no WHERE or ORDER BY.
		/// </summary>
		SelectFilters m_SelectFilter;
		WhereFilters m_WhereFilter;
		OrderByFilters m_OrderByFilter;

		int m_iPay_id;
		/// <summary>
		/// True by default, so InsertSQL overwrites iPay_id with the generated key. Set it to false
		/// to insert the caller's own iPay_id.
		/// </summary>
		bool m_PKGenerate = true;
		string m_sPayCode = "";
		string m_sPayName = "";
		string m_sPayBase = "";
		int m_iPayMethod;
		int m_iPayMonth;
		int m_iPayDay;
		string m_sInsert_id;
		string m_dtInsert_dt;
		string m_sLastUpdate_id;
		string m_dtLastUpdate_dt;
		Int16 m_iConcurrency_id;

		public PayTermDC() {
			PKFields = new string[1];
			
				PKFields[0] = "iPay_id"; 
			
		}

		public PayTermDC(SqlConnection cn) : this() {
			Connection = cn;
		}

		public SelectFilters SelectFilter {
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		/// <summary>Selects the WHERE clause used by the SQL statements.</summary>
		public WhereFilters WhereFilter {
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		public OrderByFilters OrderByFilter {
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}

		/// <summary>If true, generate key on insert.</summary>
		public bool PKGenerate {
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		
		/// <summary>Primary key for this attribute set, 256 max. </summary>
		public int iPay_id {
			get { return m_iPay_id; }
			set { m_iPay_id = value; }
		}

		public string TableName {
			get { return "jalrabexPayTerm"; }
		}

		/// <summary>Pay Code, max length = 30 </summary>
		public string sPayCode {
			get { return m_sPayCode; }
			// Each setter from sPayCode onward passes its column name to the base's
			// FieldToNotNull. FillProperties writes the backing fields directly, so these calls
			// happen only on assignment through the properties, as in LoadFromXML.
			set { 
				m_sPayCode = value; 
				base.FieldToNotNull("sPayCode"); 
			}
		}

		/// <summary>Pay Name, max length = 50 </summary>
		public string sPayName {
			get { return m_sPayName; }
			set { 
				m_sPayName = value; 
				base.FieldToNotNull("sPayName"); 
			}
		}

		/// <summary>Pay Based, max length = 1 </summary>
		public string sPayBase {
			get { return m_sPayBase; }
			set { 
				m_sPayBase = value; 
				base.FieldToNotNull("sPayBase"); 
			}
		}

		/// <summary>Pay Method  </summary>
		public int iPayMethod {
			get { return m_iPayMethod; }
			set { 
				m_iPayMethod = value; 
				base.FieldToNotNull("iPayMethod"); 
			}
		}

		/// <summary>Pay Month  </summary>
		public int iPayMonth {
			get { return m_iPayMonth; }
			set { 
				m_iPayMonth = value; 
				base.FieldToNotNull("iPayMonth"); 
			}
		}

		/// <summary>Pay Day  </summary>
		public int iPayDay {
			get { return m_iPayDay; }
			set { 
				m_iPayDay = value; 
				base.FieldToNotNull("iPayDay"); 
			}
		}

		/// <summary>Insert id - user id, max length = 50 </summary>
		public string sInsert_id {
			get { return m_sInsert_id; }
			set { 
				m_sInsert_id = value; 
				base.FieldToNotNull("sInsert_id"); 
			}
		}

		/// <summary>Insert date time, max length = 22 </summary>
		public string dtInsert_dt {
			get { return m_dtInsert_dt; }
			set { 
				m_dtInsert_dt = value; 
				base.FieldToNotNull("dtInsert_dt"); 
			}
		}

		/// <summary>Last update id - user id, max length = 50 </summary>
		public string sLastUpdate_id {
			get { return m_sLastUpdate_id; }
			set { 
				m_sLastUpdate_id = value; 
				base.FieldToNotNull("sLastUpdate_id"); 
			}
		}

		/// <summary>Last update date time, max length = 22 </summary>
		public string dtLastUpdate_dt {
			get { return m_dtLastUpdate_dt; }
			set { 
				m_dtLastUpdate_dt = value; 
				base.FieldToNotNull("dtLastUpdate_dt"); 
			}
		}

		/// <summary>Concurrency ID  </summary>
		public Int16 iConcurrency_id {
			get { return m_iConcurrency_id; }
			set { 
				m_iConcurrency_id = value; 
				base.FieldToNotNull("iConcurrency_id"); 
			}
		}

		/// <summary>
		/// Leaves WhereFilter at PrimaryKey afterwards, so later select, update or delete calls
		/// also target iPK until the filter changes. A key match gives one row or none, and with
		/// none the index is set to -1 before FillProperties.
		/// </summary>
		public virtual void LoadByPK( int iPK) {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iPay_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// Uses the parameterless InsertSQL, so MAX(iPay_id) is read by one command and the insert
		/// is run by another on the same connection.
		/// </summary>
		public virtual void Insert() {
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Like LoadByPK, this keeps WhereFilter at PrimaryKey. UpdateSQL also raises
		/// iConcurrency_id by one.
		/// </summary>
		public virtual void UpdateByPK( int iPK) {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iPay_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK( int iPK) {
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iPay_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever the current WhereFilter matches. With None, the statement has no WHERE
		/// clause and removes every row of jalrabexPayTerm.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK) {
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the index so Read starts at row 0 and records the count returned by RowCount.
		/// isUseBuffer only picks which VALNOLIAUtility loader is used.
		/// </summary>
		public void Open(bool isUseBuffer) {
		
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

		}

		/// <summary>Returns true if the next record can be read from the data set.</summary>
		public bool Read() {

			// The index names the next row to copy. With 2 rows, the first call fills from row 0
			// and moves to 1, and the second fills from row 1 and moves to 2. The third call sees
			// 2 > 1 and returns false without changing the properties.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else {
				FillProperties();
				iDataTableIndex += 1;
				return true;
			}		
		}

		/// <summary>
		/// Unlike Open, this leaves iDataTableIndex and the RowCount value unchanged.
		/// </summary>
		public DataSet GetDataSet() {
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}



		///<summary>Return the SQL SELECT string.</summary>
		public override string SelectSQL() {

			// A custom select returns VALNOLIASelectCustom unchanged, so the WHERE and ORDER BY
			// filters are not added.
			switch ( m_SelectFilter ) {
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}
		
			// Both filter helpers return either an empty string or text starting with a space, so
			// they can follow the table name directly.
			return "SELECT *" + 
					" FROM jalrabexPayTerm " + 
					WhereFilterGet() + OrderByFilterGet();
		}

		///<summary>Return the SQL INSERT string.</summary>
		public override string InsertSQL() {
			
			// The MAX query runs even when PKGenerate is false, and InsertSQL(int) then ignores
			// its result.
			return InsertSQL(GetNewPrimaryKey());
		}

		///<summary>Return the SQL INSERT string.</summary>
		public override string InsertSQL(SqlTransaction tr) {
			
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		
		///<summary>Return the SQL INSERT string.</summary>
		public override string InsertSQL( int iNextID) {
			 
			// Each insert starts the row at concurrency 1. Example: with MAX(iPay_id) = 7 and
			// PKGenerate true, the statement inserts key 8, and m_iPay_id keeps 8 so the object
			// refers to the new row.
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iPay_id = iNextID;
		
			string cmd = "INSERT INTO jalrabexPayTerm (" + 
				 "iPay_id" +
				", sPayCode" +
				", sPayName" +
				", sPayBase" +
				", iPayMethod" +
				", iPayMonth" +
				", iPayDay" +
				", sInsert_id" +
				", dtInsert_dt" +
				", sLastUpdate_id" +
				", dtLastUpdate_dt" +
				", iConcurrency_id" +
				") VALUES (" + m_iPay_id + 
					", " + StringToSQLCMDValue("sPayCode", sPayCode) +
					", " + StringToSQLCMDValue("sPayName", sPayName) +
					", " + StringToSQLCMDValue("sPayBase", sPayBase) +
					", " + Int32ToSQLCMDValue("iPayMethod", iPayMethod) +
					", " + Int32ToSQLCMDValue("iPayMonth", iPayMonth) +
					", " + Int32ToSQLCMDValue("iPayDay", iPayDay) +
					", " + StringToSQLCMDValue("sInsert_id", sInsert_id) +
					", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +
					", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +
					", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +
					", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +
				")";

			return cmd;
		}

		///<summary>Return the SQL UPDATE string.</summary>
		public override string UpdateSQL() {

			// Raised before the SET list is built, so a loaded 3 is written as 4 and the object
			// holds 4. Each call raises it again, even if the statement is never run.
			iConcurrency_id += 1;
			
			string cmd = "UPDATE jalrabexPayTerm SET " +
					"sPayCode = " + StringToSQLCMDValue("sPayCode", sPayCode) + ", " +
					"sPayName = " + StringToSQLCMDValue("sPayName", sPayName) + ", " +
					"sPayBase = " + StringToSQLCMDValue("sPayBase", sPayBase) + ", " +
					"iPayMethod = " + Int32ToSQLCMDValue("iPayMethod", iPayMethod) + ", " +
					"iPayMonth = " + Int32ToSQLCMDValue("iPayMonth", iPayMonth) + ", " +
					"iPayDay = " + Int32ToSQLCMDValue("iPayDay", iPayDay) + ", " +
					"sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +
					"dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +
					"sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +
					"dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +
					"iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
				 
			// Every SET item ends with ", ", so the last two characters are cut before the WHERE
			// text is added. With WhereFilter None, no WHERE is added and every row is updated.
			cmd = cmd.Substring(0, cmd.Length - 2) + WhereFilterGet();

			return cmd;
		}

		///<summary>Return the SQL DELETE string.</summary>
		public override string DeleteSQL() {

			string cmd = "DELETE FROM jalrabexPayTerm " +
				WhereFilterGet();

			return cmd;
		}

		/// <summary>Return the WHERE string.</summary>
		public string WhereFilterGet() {
			switch (m_WhereFilter) {
				case WhereFilters.sPayCode:
					return " WHERE sPayCode = '" + ConvertStringForSQL(sPayCode) + "'";
				case WhereFilters.FK_jalrabexPayTerm_jalrabexPayTerm:
					// Both this filter and PK_jalrabexPayTerm give the same key match as
					// PrimaryKey.
					return " WHERE iPay_id = " + iPay_id;
				case WhereFilters.PK_jalrabexPayTerm:
					return " WHERE iPay_id = " + iPay_id;
				case WhereFilters.IX_jalrabexPayTerm:
					return " WHERE sPayCode = '" + ConvertStringForSQL(sPayCode) + "'";
				case WhereFilters.ISCDWhereCustom:
					// No keyword is added here, unlike the custom ORDER BY case, so
					// VALNOLIAWhereCustom must include its own WHERE.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iPay_id = " + iPay_id;
				case WhereFilters.None:
					return "";
			}

			// Reached only by a WhereFilters value with no case above, such as one cast from
			// another integer. The false condition makes SELECT return nothing and UPDATE or
			// DELETE change no rows.
			return " WHERE 0 = 1";
		}

		/// <summary>Return the ORDER BY string.</summary>
		public string OrderByFilterGet() {
			switch (m_OrderByFilter) {
				case OrderByFilters.sPayCode:
					return " ORDER BY sPayCode";
				case OrderByFilters.ISCDOrderByCustom:
					// " ORDER BY " is prepended here, so VALNOLIAOrderByCustom holds only the
					// column list, for example "sPayName DESC".
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}

			return "";
		}

		public int RowCount() {
			return m_TotalRows;
		}

		private void FillProperties() {
			// Calls AllFieldToNull first and then assigns the backing fields, not the properties,
			// so no setter's FieldToNotNull runs for the loaded values.
			AllFieldToNull();
			m_iPay_id = FieldToInt32("iPay_id");
			m_sPayCode = FieldToString("sPayCode");
			m_sPayName = FieldToString("sPayName");
			m_sPayBase = FieldToString("sPayBase");
			m_iPayMethod = FieldToInt32("iPayMethod");
			m_iPayMonth = FieldToInt32("iPayMonth");
			m_iPayDay = FieldToInt32("iPayDay");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw) {
			xmlw.WriteStartElement("PayTerm");
			
			xmlw.WriteAttributeString("iPay_id", m_iPay_id.ToString());

			xmlw.WriteElementString("sPayCode", m_sPayCode);
			xmlw.WriteElementString("sPayName", m_sPayName);
			xmlw.WriteElementString("sPayBase", m_sPayBase);
			xmlw.WriteElementString("iPayMethod", m_iPayMethod.ToString());
			xmlw.WriteElementString("iPayMonth", m_iPayMonth.ToString());
			xmlw.WriteElementString("iPayDay", m_iPayDay.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData) {
			
			// Every element that SaveAsXML writes must be present. The XmlNode indexer returns
			// null for a missing child, and reading InnerText on that null throws.
			iPay_id = ConvertToInt32(xmlData.Attributes["iPay_id"].Value);
			

			sPayCode = xmlData["sPayCode"].InnerText;
			sPayName = xmlData["sPayName"].InnerText;
			sPayBase = xmlData["sPayBase"].InnerText;
			iPayMethod = ConvertToInt32(xmlData["iPayMethod"].InnerText);
			iPayMonth = ConvertToInt32(xmlData["iPayMonth"].InnerText);
			iPayDay = ConvertToInt32(xmlData["iPayDay"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		
		}

		/// <summary>Return the next value for the primary key to connection.</summary>
		public int GetNewPrimaryKey() {
			
			// The next key is one above the current maximum. With keys 3, 5 and 9 present it
			// returns 10, so gaps are not reused.
			string cmd = "SELECT MAX(iPay_id) FROM jalrabexPayTerm";

			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmd, Connection)) + 1;
		}

		/// <summary>Return the next value for the primary key to connection.</summary>
		int GetNewPrimaryKey(SqlTransaction tr) {
			
			string cmd = "SELECT MAX(iPay_id) FROM jalrabexPayTerm";

			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmd, tr)) + 1;
		}

	}
}
