/*
 * Maps one row of the jalrabexBPLocation_Import table to fields and builds the SQL text to read,
 * insert, update and delete it, sending each statement through VALNOLIAUtility on the held
 * Connection. The three filter enums choose the WHERE and ORDER BY fragments that SelectSQL,
 * UpdateSQL and DeleteSQL append. A caller therefore sets the filters and the key or iBP_id values
 * first, then calls the operation. Query results go into the shared m_DataSet, which Open followed
 * by repeated Read walks row by row, while LoadByPK fills a single row. Property setters report
 * each value to FieldToNull or FieldToNotNull by column name, and the XML methods copy the same
 * columns to and from one element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer {
	public class BPLocation_ImportDC: ISCDDC {
		
		
		
		// Select Filter: TableName + All
		public enum SelectFilters {
			All = 0,
			ISCDSelectCustom = 255
		}

		// Where Filter: TableName + @Field
		public enum WhereFilters {
			iBP_id = 1,
			FK_jalrabexBPLocation_Import_jalrabexBP_Import = 2,
			PK_jalrabexBPLocation_Import = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		// OrderBy Filter: TableName + @Field
		public enum OrderByFilters {
			iBP_id = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}

		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		
		private Int32	m_iBPLocation_id;
		private Int32	m_iBP_id;
		private string	m_sInsert_id;
		private string	m_dtInsert_dt;
		private string	m_sLastUpdate_id;
		private string	m_dtLastUpdate_dt;
		private Int16	m_iConcurrency_id;
		
		// PK Related
		private bool m_PKGenerate = true;
		
		// Others
		private string	m_sBPCode = "";
		private string	m_sBPLocationCode = "";
		private string m_sBPLocationAddr1 = "";
		private string m_sBPLocationAddr2 = "";
		private string m_sBPLocationAddr3 = "";
		private string m_sBPLocationAttn = "";
		private string m_sBPLocationContact = "";
		private string m_sBPLocationFax = "";
		private string m_sBPLocationEmail = "";
		private string m_sBPLocationWebsite = "";
				
		public BPLocation_ImportDC() {
			// Registers iBPLocation_id as the key column; the connection constructor chains here,
			// so both constructors do this before anything else.
			PKFields = new string[]{"iBPLocation_id"};
		}	
		
		public BPLocation_ImportDC(SqlConnection cn):this() {
			Connection = cn;
		}

		public SelectFilters SelectFilter {
			get{return m_SelectFilter;}
			set{m_SelectFilter = value;}
		}
		
		public WhereFilters WhereFilter {
			get{return m_WhereFilter;}
			set{m_WhereFilter = value;}
		}
		
		public OrderByFilters OrderByFilter {
			get{return m_OrderByFilter;}
			set{m_OrderByFilter = value;}
		}

		public bool PKGenerate {
			get{return m_PKGenerate;}
			set{m_PKGenerate = value;}		
		}
		
		public Int32 iBPLocation_id {
			get{return m_iBPLocation_id;}
			set{m_iBPLocation_id = value;}
		}
		
		public string TableName {
			get {return (@"jalrabexBPLocation_Import");}
		}

		public Int32 iBP_id {
			get {return m_iBP_id;}
			set {
				m_iBP_id = value;
				// Integer setters mark the column not null for every value, so even 0 counts as
				// set.
				FieldToNotNull("iBP_id");
			}
		}
		
		public string sBPCode {
			get {return m_sBPCode;}
			set {
				m_sBPCode = value;
				// Null, empty or whitespace-only input, such as "   " which trims to "", marks the
				// column null, though the raw value is still stored in the field.
				if (value == null || value.Trim() == "") FieldToNull("sBPCode");
					else FieldToNotNull("sBPCode");
			}
		}

		public string sBPLocationCode {
			get {return m_sBPLocationCode;}
			set {
				m_sBPLocationCode = value;
				// Unlike the other text setters, this one marks the column not null even for blank
				// or null input.
				FieldToNotNull("sBPLocationCode");
			}
		}
		
		public string sBPLocationAddr1 {
			get {return m_sBPLocationAddr1;}
			set {
				m_sBPLocationAddr1 = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationAddr1");
					else FieldToNotNull("sBPLocationAddr1");
			}
		}
		
		public string sBPLocationAddr2 {
			get {return m_sBPLocationAddr2;}
			set {
				m_sBPLocationAddr2 = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationAddr2");
					else FieldToNotNull("sBPLocationAddr2");
			}
		}
		
		public string sBPLocationAddr3 {
			get {return m_sBPLocationAddr3;}
			set {
				m_sBPLocationAddr3 = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationAddr3");
					else FieldToNotNull("sBPLocationAddr3");
			}
		}


		public string sBPLocationAttn {
			get {return m_sBPLocationAttn;}
			set {
				m_sBPLocationAttn = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationAttn");
					else FieldToNotNull("sBPLocationAttn");
			}
		}


		public string sBPLocationContact {
			get {return m_sBPLocationContact;}
			set {
				m_sBPLocationContact = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationContact");
					else FieldToNotNull("sBPLocationContact");
			}
		}


		public string sBPLocationFax {
			get {return m_sBPLocationFax;}
			set {
				m_sBPLocationFax = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationFax");
					else FieldToNotNull("sBPLocationFax");
			}
		}

		public string sBPLocationEmail {
			get {return m_sBPLocationEmail;}
			set {
				m_sBPLocationEmail = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationEmail");
					else FieldToNotNull("sBPLocationEmail");
			}
		}

		public string sBPLocationWebsite {
			get {return m_sBPLocationWebsite;}
			set {
				m_sBPLocationWebsite = value;
				if (value == null || value.Trim() == "") FieldToNull("sBPLocationWebsite");
					else FieldToNotNull("sBPLocationWebsite");
			}
		}

		
		/// <summary>
		/// The audit and concurrency setters below mark their columns not null whatever the value,
		/// including null text.
		/// </summary>
		public string sInsert_id {
			get {return m_sInsert_id;}
			set {
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}
		
		public string dtInsert_dt {
			get {return m_dtInsert_dt;}
			set {
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		
		public string sLastUpdate_id {
			get {return m_sLastUpdate_id;}
			set {
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		
		public string dtLastUpdate_dt {
			get {return m_dtLastUpdate_dt;}
			set {
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
		
		public Int16 iConcurrency_id {
			get {return m_iConcurrency_id;}
			set {
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}
		
		public virtual void LoadByPK(Int32 iPK) {
			// LoadByPK, UpdateByPK and DeleteByPK leave WhereFilter at PrimaryKey afterwards, so
			// later SelectSQL, UpdateSQL or DeleteSQL calls keep filtering on this key until the
			// filter is changed.
			WhereFilter = WhereFilters.PrimaryKey;
			iBPLocation_id = iPK;
			// An exact single match selects row 0; when zero or several rows come back, the index
			// is -1 before FillProperties runs.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) iDataTableIndex = 0;
				else iDataTableIndex = -1;
			FillProperties();
		}
		
		public virtual void Insert() {
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(Int32 iPK) {
			WhereFilter = WhereFilters.PrimaryKey;
			iBPLocation_id = iPK;
			// UpdateSQL increments iConcurrency_id before building the statement, so afterwards
			// the object holds the value that was written.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(Int32 iPK) {
			WhereFilter = WhereFilters.PrimaryKey;
			iBPLocation_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		public virtual void Delete(bool isZeroRowsOK) {
			// Uses whatever WhereFilter is already set; with the default None the statement has no
			// WHERE clause and applies to every row of the table.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		// Query Related
		public void Open(bool isUseBuffer) {
			// Resets the cursor so Read starts at row 0; isUseBuffer only picks which
			// VALNOLIAUtility loader runs.
			iDataTableIndex = 0;			
			if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
				else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		public bool Read() {
			// With 3 rows, calls at index 0, 1 and 2 fill the properties and return true; the next
			// call sees 3 > 2 and returns false. Open must have run first so m_DataSet is set.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else {
				// FillProperties runs before the increment, so it sees the index of the row being
				// read.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		public DataSet GetDataSet() {
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount still reports the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		// SQL Statements Related
		public override string SelectSQL() {
			switch(m_SelectFilter) {
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
			}
		
			// The table name is written out here, in the other builders and in GetNewPrimaryKey
			// rather than taken from TableName, so renaming the table means changing each of them.
			return "SELECT * FROM " + "jalrabexBPLocation_Import "
				+ WhereFilterGet() + OrderByFilterGet();	
		}
		
		public override string InsertSQL() {		
			// The next key is queried even when PKGenerate is false; InsertSQL(int) then leaves
			// the current iBPLocation_id in place.
			return InsertSQL(GetNewPrimaryKey());
		}		
		
		public override string InsertSQL(SqlTransaction tr) {
			return InsertSQL(GetNewPrimaryKey(tr));
		}		

		public override string InsertSQL(int iNextID) {
			// Every new row starts at concurrency 1.
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iBPLocation_id = iNextID;
			string strSQL = "INSERT INTO " + "jalrabexBPLocation_Import" + " (iBPLocation_id";
			strSQL += ", iBP_id";
			strSQL += ", sBPCode";
			strSQL += ", sBPLocationCode";
			strSQL += ", sBPLocationAddr1";
			strSQL += ", sBPLocationAddr2";
			strSQL += ", sBPLocationAddr3";
			strSQL += ", sBPLocationAttn";
			strSQL += ", sBPLocationContact";
			strSQL += ", sBPLocationFax";
			strSQL += ", sBPLocationEmail";
			strSQL += ", sBPLocationWebsite";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			// The key is appended as a plain number, while every other value passes through a
			// SQLCMDValue helper along with its column name.
			strSQL += ") VALUES (" + m_iBPLocation_id;
			strSQL += ", " + Int32ToSQLCMDValue("iBP_id", iBP_id);
			strSQL += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationAddr1", sBPLocationAddr1);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationAddr2", sBPLocationAddr2);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationAddr3", sBPLocationAddr3);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationAttn", sBPLocationAttn);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationContact", sBPLocationContact);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationFax", sBPLocationFax);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationEmail", sBPLocationEmail);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationWebsite", sBPLocationWebsite);
			strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strSQL += ")";
			return strSQL;
		}

		public override string UpdateSQL() {
			// The increment comes first so the SET list writes the new value; for example, 3 is
			// written as 4.
			iConcurrency_id ++;
			string strSQL = "UPDATE " + "jalrabexBPLocation_Import" + " SET ";
			strSQL += "iBP_id = " + Int32ToSQLCMDValue("iBP_id", iBP_id) + ", ";
			strSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			strSQL += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
			strSQL += "sBPLocationAddr1 = " + StringToSQLCMDValue("sBPLocationAddr1", sBPLocationAddr1) + ", ";
			strSQL += "sBPLocationAddr2 = " + StringToSQLCMDValue("sBPLocationAddr2", sBPLocationAddr2) + ", ";
			strSQL += "sBPLocationAddr3 = " + StringToSQLCMDValue("sBPLocationAddr3", sBPLocationAddr3) + ", ";
			strSQL += "sBPLocationAttn = " + StringToSQLCMDValue("sBPLocationAttn", sBPLocationAttn) + ", ";
			strSQL += "sBPLocationContact = " + StringToSQLCMDValue("sBPLocationContact", sBPLocationContact) + ", ";
			strSQL += "sBPLocationFax = " + StringToSQLCMDValue("sBPLocationFax", sBPLocationFax) + ", ";
			strSQL += "sBPLocationEmail = " + StringToSQLCMDValue("sBPLocationEmail", sBPLocationEmail) + ", ";
			strSQL += "sBPLocationWebsite = " + StringToSQLCMDValue("sBPLocationWebsite", sBPLocationWebsite) + ", ";
			strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Each assignment ends in ", ", so cutting the last two characters removes the final
			// separator before the WHERE fragment is appended.
			strSQL = strSQL.Substring(0, strSQL.Length -2) + WhereFilterGet();
			return strSQL;
		}
				
		public override string DeleteSQL() {
			string strSQL = "DELETE FROM " + "jalrabexBPLocation_Import" + " ";
			strSQL += WhereFilterGet();
			return strSQL;
		}

		public string WhereFilterGet() {
			// Every declared member has a case; only a number cast to the enum without a matching
			// member reaches WHERE 0 = 1, which matches no row.
			switch(m_WhereFilter) {
				case WhereFilters.iBP_id:
					return " WHERE iBP_id = " + iBP_id;
				case WhereFilters.FK_jalrabexBPLocation_Import_jalrabexBP_Import:
					return " WHERE iBP_id = " + iBP_id;
				case WhereFilters.PK_jalrabexBPLocation_Import:
					return " WHERE iBPLocation_id = " + iBPLocation_id;
				case WhereFilters.ISCDWhereCustom:
					// Only a space is added, so VALNOLIAWhereCustom must carry its own WHERE
					// keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iBPLocation_id = " + iBPLocation_id;
				case WhereFilters.None:
					return "";
			}					
		
			return " WHERE 0 = 1";
		}


		public string OrderByFilterGet() {
			switch(m_OrderByFilter) {
				case OrderByFilters.iBP_id:
					return " ORDER BY iBP_id";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
			}
		
			return "";
		}


		public int RowCount() {
			// Set by the last Open or LoadByPK; GetDataSet does not change it.
			return m_TotalRows;
		}
		
		// DataReader Related
		void FillProperties() {
			
			// Resets the null marks before the column values are read back for the current row.
			AllFieldToNull();

			// Values are written to the backing fields directly, bypassing the setters and their
			// FieldToNull and FieldToNotNull calls.
			m_iBPLocation_id = FieldToInt32("iBPLocation_id");
			m_iBP_id = FieldToInt32("iBP_id");
			m_sBPCode = FieldToString("sBPCode");
			m_sBPLocationCode = FieldToString("sBPLocationCode");
			m_sBPLocationAddr1 = FieldToString("sBPLocationAddr1");
			m_sBPLocationAddr2 = FieldToString("sBPLocationAddr2");
			m_sBPLocationAddr3 = FieldToString("sBPLocationAddr3");
			m_sBPLocationAttn = FieldToString("sBPLocationAttn");
			m_sBPLocationContact = FieldToString("sBPLocationContact");
			m_sBPLocationFax = FieldToString("sBPLocationFax");
			m_sBPLocationEmail = FieldToString("sBPLocationEmail");
			m_sBPLocationWebsite = FieldToString("sBPLocationWebsite");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		// XML Related
		public void SaveAsXML(XmlWriter xmlw) {
			xmlw.WriteStartElement("BPLocation_Import");
			// The key goes out as an attribute and every other column as a child element, the
			// shape LoadFromXML reads back.
			xmlw.WriteAttributeString("iBPLocation_id", m_iBPLocation_id.ToString());
			xmlw.WriteElementString("iBP_id", m_iBP_id.ToString());
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationAddr1", m_sBPLocationAddr1);
			xmlw.WriteElementString("sBPLocationAddr2", m_sBPLocationAddr2);
			xmlw.WriteElementString("sBPLocationAddr3", m_sBPLocationAddr3);
			xmlw.WriteElementString("sBPLocationAttn", m_sBPLocationAttn);
			xmlw.WriteElementString("sBPLocationContact", m_sBPLocationContact);
			xmlw.WriteElementString("sBPLocationFax", m_sBPLocationFax);
			xmlw.WriteElementString("sBPLocationEmail", m_sBPLocationEmail);
			xmlw.WriteElementString("sBPLocationWebsite", m_sBPLocationWebsite);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();		
		}
				
		public void LoadFromXML(XmlNode xmlData) {
			// Assigns through the properties, so the setters' null marks apply. A missing child
			// element makes the XmlNode indexer return null, and reading InnerText then throws.
			iBPLocation_id = ConvertToInt32(xmlData.Attributes["iBPLocation_id"].Value);
			iBP_id = ConvertToInt32(xmlData["iBP_id"].InnerText);
			sBPCode = xmlData["sBPCode"].InnerText;
			sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
			sBPLocationAddr1 = xmlData["sBPLocationAddr1"].InnerText;
			sBPLocationAddr2 = xmlData["sBPLocationAddr2"].InnerText;
			sBPLocationAddr3 = xmlData["sBPLocationAddr3"].InnerText;
			sBPLocationAttn = xmlData["sBPLocationAttn"].InnerText;
			sBPLocationContact = xmlData["sBPLocationContact"].InnerText;
			sBPLocationFax = xmlData["sBPLocationFax"].InnerText;
			sBPLocationEmail = xmlData["sBPLocationEmail"].InnerText;
			sBPLocationWebsite = xmlData["sBPLocationWebsite"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws on non-numeric text or on a number outside -32768 to 32767,
			// such as "40000".
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		
		}

		// Utility Related
		public int GetNewPrimaryKey() {
			// The next key is the current maximum plus one; for example, a maximum of 41 gives 42.
			string strSQL = "SELECT MAX(iBPLocation_id) FROM jalrabexBPLocation_Import";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}
		
		private int GetNewPrimaryKey(SqlTransaction tr) {
			string strSQL = "SELECT MAX(iBPLocation_id) FROM jalrabexBPLocation_Import";
			// Passing the transaction lets the MAX query run inside it, alongside the insert that
			// will use the key.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, (IDbTransaction)tr)) + 1;
		}
		
 		
	} // End of Class
} // End of Namespace
