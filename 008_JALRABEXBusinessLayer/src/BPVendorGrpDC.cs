/*
 * Maps rows of the jalrabexBP Vendor Grp table onto an object whose private fields hold one row's
 * columns, and builds SELECT, INSERT, UPDATE and DELETE text for it by string concatenation. The
 * three filter properties choose the WHERE and ORDER BY fragments that SelectSQL, UpdateSQL and
 * DeleteSQL append, so set them before calling those methods. LoadByPK, UpdateByPK and DeleteByPK
 * set the WHERE filter to PrimaryKey themselves. Fetched rows go into the inherited m_DataSet, and
 * FillProperties copies the row at iDataTableIndex into the fields. SaveAsXML and LoadFromXML
 * carry the same columns through one XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// PKFields, Connection, m_DataSet, m_TotalRows, iDataTableIndex and the conversion helpers are
	/// not declared here and come from ISCDDC; only their uses are shown.
	/// </summary>
	public class BPVendorGrpDC : ISCDDC 
	{
		/// <summary>
		/// Defaults to All (0), which falls through to the plain SELECT in SelectSQL.
		/// </summary>
		private BPVendorGrpDC.SelectFilters m_SelectFilter;

		public BPVendorGrpDC.SelectFilters SelectFilter
		{
			get {return m_SelectFilter;}
			set {m_SelectFilter = value;}
		}

		/// <summary>
		/// Defaults to None (0), so a fresh object builds its statements with no WHERE clause. With
		/// None, DeleteSQL targets the whole table.
		/// </summary>
		private BPVendorGrpDC.WhereFilters m_WhereFilter;

		public BPVendorGrpDC.WhereFilters WhereFilter
		{
			get {return m_WhereFilter;}
			set {m_WhereFilter = value;}
		}

		/// <summary>
		/// Defaults to None (0), so no ORDER BY is added.
		/// </summary>
		private BPVendorGrpDC.OrderByFilters m_OrderByFilter;

		public BPVendorGrpDC.OrderByFilters OrderByFilter
		{
			get {return m_OrderByFilter;}
			set {m_OrderByFilter = value;}
		}

		/// <summary>
		/// The key column. InsertSQL overwrites it with the generated key while PKGenerate is true.
		/// </summary>
		private int m_iBPVendorGrp_id;

		private string m_sInsert_id;

		/// <summary>
		/// Dates are held as strings. They are written through DateTimeToSQLCMDValue and read back
		/// through FieldToDateTime.
		/// </summary>
		private string m_dtInsert_dt;

		private string m_sLastUpdate_id;

		private string m_dtLastUpdate_dt;

		/// <summary>
		/// Row version counter. InsertSQL sets it to 1, and UpdateSQL adds one before building its
		/// text.
		/// </summary>
		private Int16 m_iConcurrency_id;

		public enum SelectFilters
		{
			All,
			//VALNOLIA_MOD_CODE_START
			VALNOLIASelectCustom=255
			//VALNOLIA_MOD_CODE_END
		}

		/// <summary>
		/// Each named value from 1 to 9 has its own case in WhereFilterGet. PK_jalrabexBPVendorGrp
		/// and PrimaryKey produce the same clause, as do sBPVendorGrpName and
		/// IX_jalrabexBPVendorGrp. Any value without a case produces " WHERE 0 = 1", which matches
		/// no row.
		/// </summary>
		public enum WhereFilters
		{
			sBPVendorGrpName=1,
			FK_jalrabexBPVendorGrpSCcredit_jalrabexChart=2,
			FK_jalrabexBPVendorGrpSCdebit_jalrabexChart=3,
			FK_jalrabexBPVendorGrpSDcredit_jalrabexChart=4,
			FK_jalrabexBPVendorGrpSDdebit_jalrabexChart=5,
			FK_jalrabexBPVendorGrpSIcredit_jalrabexChart=6,
			FK_jalrabexBPVendorGrpSIdebit_jalrabexChart=7,
			PK_jalrabexBPVendorGrp=8,
			IX_jalrabexBPVendorGrp=9,
			None=0,
			//VALNOLIA_MOD_CODE_START
			VALNOLIAWhereCustom=255,
			PrimaryKey=256
			//VALNOLIA_MOD_CODE_END
		}

		public enum OrderByFilters
		{
			sBPVendorGrpName=1,
			None=0,
			//VALNOLIA_MOD_CODE_START
			VALNOLIAOrderByCustom=255
			//VALNOLIA_MOD_CODE_END
		}

		/// <summary>
		/// While true, InsertSQL replaces the key with the next generated id. Set it to false to
		/// insert with the key the caller assigned.
		/// </summary>
		private bool m_PKGenerate = true;

		public bool PKGenerate
		{
		   get {return m_PKGenerate;}
		   set {m_PKGenerate = value;}
		}
		/// <summary>
		/// The text columns start as "" rather than null, so a new object can build INSERT text
		/// before any field is set.
		/// </summary>
		private string m_sBPVendorGrpName="";

		private string m_sSIdebit="";

		private string m_sSIcredit="";

		private string m_sSDdebit="";

		private string m_sSDcredit="";

		private string m_sSCdebit="";

		private string m_sSCcredit="";

		/// <summary>
		/// Unlike the other column setters, this one makes no FieldToNotNull call.
		/// </summary>
		public int iBPVendorGrp_id
		{
		   get {return m_iBPVendorGrp_id;}
		   set {m_iBPVendorGrp_id = value;}
		}

		public string TableName
		{
			get {return "jalrabexBPVendorGrp";}
		}

		public string sBPVendorGrpName
		{
			get {return m_sBPVendorGrpName;}
			// Each column setter also calls FieldToNotNull with its column name. FillProperties
			// writes the backing fields directly, so loading a row does not make this call.
			set 
			{
				m_sBPVendorGrpName = value;
				this.FieldToNotNull("sBPVendorGrpName");
			}
		}

		public string sSIdebit
		{
			get {return m_sSIdebit;}
			set 
			{
				m_sSIdebit = value;
				this.FieldToNotNull("sSIdebit");
			}
		}

		public string sSIcredit
		{
			get {return m_sSIcredit;}
			set 
			{
				m_sSIcredit = value;
				this.FieldToNotNull("sSIcredit");
			}
		}

		public string sSDdebit
		{
			get {return m_sSDdebit;}
			set 
			{
				m_sSDdebit = value;
				this.FieldToNotNull("sSDdebit");
			}
		}

		public string sSDcredit
		{
			get {return m_sSDcredit;}
			set 
			{
				m_sSDcredit = value;
				this.FieldToNotNull("sSDcredit");
			}
		}

		public string sSCdebit
		{
			get {return m_sSCdebit;}
			set 
			{
				m_sSCdebit = value;
				this.FieldToNotNull("sSCdebit");
			}
		}

		public string sSCcredit
		{
			get {return m_sSCcredit;}
			set 
			{
				m_sSCcredit = value;
				this.FieldToNotNull("sSCcredit");
			}
		}

		public string sInsert_id
		{
			get {return m_sInsert_id;}
			set 
			{
				m_sInsert_id = value;
				this.FieldToNotNull("sInsert_id");
			}
		}

		public string dtInsert_dt
		{
			get {return m_dtInsert_dt;}
			set 
			{
				m_dtInsert_dt = value;
				this.FieldToNotNull("dtInsert_dt");
			}
		}

		public string sLastUpdate_id
		{
			get {return m_sLastUpdate_id;}
			set 
			{
				m_sLastUpdate_id = value;
				this.FieldToNotNull("sLastUpdate_id");
			}
		}

		public string dtLastUpdate_dt
		{
			get {return m_dtLastUpdate_dt;}
			set 
			{
				m_dtLastUpdate_dt = value;
				this.FieldToNotNull("dtLastUpdate_dt");
			}
		}

		public Int16 iConcurrency_id
		{
			get {return m_iConcurrency_id;}
			set 
			{
				m_iConcurrency_id = value;
				this.FieldToNotNull("iConcurrency_id");
			}
		}

		public BPVendorGrpDC()
		{
			// Initialize primary key columns
			PKFields = new String[1];
			// The single key column is iBPVendorGrp_id.
			PKFields[0] = "iBPVendorGrp_id";
		}

		public BPVendorGrpDC(SqlConnection cn) : this()
		{
			// Every query method uses this connection. The parameterless constructor leaves it
			// unset.
			this.Connection = cn;
		}
		// Model code for convinient use

		public virtual void LoadByPK(int iPK)
		{
			// The filter and the id must be set before SelectSQL runs, because the WHERE text
			// reads both.
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iBPVendorGrp_id = iPK;
			// If SelectFilter is VALNOLIASelectCustom, the custom text is used and the key set
			// above has no effect.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// The row index is 0 only when exactly one row came back. Otherwise it is -1, and
			// FillProperties is still called with that index.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		public virtual void Insert()
		{
			// InsertSQL() runs its own MAX query on the same connection to get the next key before
			// the INSERT executes.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			// UpdateSQL also raises iConcurrency_id by one. The WHERE clause it adds contains only
			// the key.
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iBPVendorGrp_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iBPVendorGrp_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public virtual void Delete(bool isZeroRowsOK)
		{
			// The rows deleted are whatever the current WhereFilter selects.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public void Open(bool isUseBuffer)
		{
			// Resetting the index to 0 makes the next Read start at the first row.
			this.iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			// Read fills the fields from the current row and then advances the index. With 3 rows,
			// the calls at index 0, 1 and 2 return true; the fourth call sees 3 > 2 and returns
			// false.
			if (this.iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				FillProperties();
				this.iDataTableIndex++;
				return true;
			}
		}

		public DataSet GetDataSet()
		{
			// This replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so
			// RowCount still reports the count from the last Open or LoadByPK.
			this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			return this.m_DataSet;
		}

		// End of model context for convinient use

		/// <summary>
		/// Use this routine to generate SELECT SQL script
		/// </summary>
		public override String SelectSQL()
		{
			// The custom select returns VALNOLIASelectCustom as the complete statement, with no
			// WHERE or ORDER BY appended.
			switch (m_SelectFilter)
			{
				//VALNOLIA_MOD_CODE_START
				case SelectFilters.VALNOLIASelectCustom:
					return this.VALNOLIASelectCustom;
				//VALNOLIA_MOD_CODE_END
				default:
					break ;
			}

			// Example: with WhereFilter PrimaryKey, id 7 and OrderByFilter None, this gives
			// "SELECT * FROM jalrabexBPVendorGrp  WHERE iBPVendorGrp_id = 7", with two spaces
			// before WHERE.
			return "SELECT * FROM " + this.TableName + " " + WhereFilterGet() + OrderByFilterGet();
		}
		/// <summary>
		/// Use this routine to generate INSERT SQL script
		/// </summary>
		// This routine is for DC to use PK as GPK or UK1 by GPK GPK does not need to user input
		public override String InsertSQL()
		{
			// The next key is queried even when PKGenerate is false; in that case InsertSQL(int)
			// ignores it.
			return InsertSQL(this.GetNewPrimaryKey());
		}

		public override String InsertSQL(SqlTransaction tr)
		{
			// This reads MAX inside the caller's transaction tr rather than on Connection.
			return InsertSQL(this.GetNewPrimaryKey(tr));
		}

		public override String InsertSQL(int iNextID)
		{
			// The value is set through the property, so the FieldToNotNull call happens here too.
			this.iConcurrency_id = 1;
			if (this.m_PKGenerate)
				this.m_iBPVendorGrp_id = iNextID;
			String sSQL = "INSERT INTO " + this.TableName + " (iBPVendorGrp_id";
			sSQL = sSQL + ", sBPVendorGrpName";
			sSQL = sSQL + ", sSIdebit";
			sSQL = sSQL + ", sSIcredit";
			sSQL = sSQL + ", sSDdebit";
			sSQL = sSQL + ", sSDcredit";
			sSQL = sSQL + ", sSCdebit";
			sSQL = sSQL + ", sSCcredit";
			sSQL = sSQL + ", sInsert_id";
			sSQL = sSQL + ", dtInsert_dt";
			sSQL = sSQL + ", sLastUpdate_id";
			sSQL = sSQL + ", dtLastUpdate_dt";
			sSQL = sSQL + ", iConcurrency_id";
			// The key is written as a bare integer. Every other value goes through a typed
			// converter that also receives its column name.
			sSQL = sSQL + ") VALUES (" + this.m_iBPVendorGrp_id;
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sBPVendorGrpName", this.sBPVendorGrpName);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sSIdebit", this.sSIdebit);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sSIcredit", this.sSIcredit);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sSDdebit", this.sSDdebit);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sSDcredit", this.sSDcredit);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sSCdebit", this.sSCdebit);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sSCcredit", this.sSCcredit);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id);
			sSQL = sSQL + ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
			sSQL = sSQL + ", " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
			sSQL = sSQL + ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
			sSQL = sSQL + ", " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
			sSQL = sSQL + ")";
			return sSQL;
		}

		/// <summary>
		/// Use this routine to generate UPDATE SQL script
		/// </summary>
		public override String UpdateSQL()
		{
			// The counter is raised when the text is built, not when it is executed. Building the
			// text without executing it still advances the counter. In C#'s default unchecked
			// context, 32767 wraps to -32768.
			this.iConcurrency_id += 1;
			// The key column is not in the SET list; it appears only in the WHERE clause.
			String sSQL = "UPDATE " + this.TableName + " SET ";
			sSQL = sSQL + "sBPVendorGrpName = " + this.StringToSQLCMDValue("sBPVendorGrpName", this.sBPVendorGrpName) + ", ";
			sSQL = sSQL + "sSIdebit = " + this.StringToSQLCMDValue("sSIdebit", this.sSIdebit) + ", ";
			sSQL = sSQL + "sSIcredit = " + this.StringToSQLCMDValue("sSIcredit", this.sSIcredit) + ", ";
			sSQL = sSQL + "sSDdebit = " + this.StringToSQLCMDValue("sSDdebit", this.sSDdebit) + ", ";
			sSQL = sSQL + "sSDcredit = " + this.StringToSQLCMDValue("sSDcredit", this.sSDcredit) + ", ";
			sSQL = sSQL + "sSCdebit = " + this.StringToSQLCMDValue("sSCdebit", this.sSCdebit) + ", ";
			sSQL = sSQL + "sSCcredit = " + this.StringToSQLCMDValue("sSCcredit", this.sSCcredit) + ", ";
			sSQL = sSQL + "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
			sSQL = sSQL + "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
			sSQL = sSQL + "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
			sSQL = sSQL + "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
			sSQL = sSQL + "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
			// Removes the trailing ", " left by the last column before appending the WHERE text,
			// so "...iConcurrency_id = 3, " becomes "...iConcurrency_id = 3 WHERE iBPVendorGrp_id
			// = 7".
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
			return sSQL;
		}

		/// <summary>
		/// Use this routine to generate DELETE SQL script
		/// </summary>
		public override String DeleteSQL()
		{
			String sSQL = "DELETE FROM " + this.TableName + " ";
			sSQL = sSQL + WhereFilterGet();
			return sSQL;
		}
		/// <summary>
		/// Use this routine to generate WHERE statement
		/// </summary>
		public string WhereFilterGet()
		{
			// Text filters quote the value after passing it through ConvertStringForSQL. The key
			// filters insert the integer unquoted. The custom case prefixes only a space, so
			// VALNOLIAWhereCustom must contain its own WHERE keyword.
			switch (m_WhereFilter)
			{
				case WhereFilters.sBPVendorGrpName:
					return " WHERE sBPVendorGrpName = '" + this.ConvertStringForSQL(this.sBPVendorGrpName) + "'";
				case WhereFilters.FK_jalrabexBPVendorGrpSCcredit_jalrabexChart:
					return " WHERE sSCcredit = '" + this.ConvertStringForSQL(this.sSCcredit) + "'";
				case WhereFilters.FK_jalrabexBPVendorGrpSCdebit_jalrabexChart:
					return " WHERE sSCdebit = '" + this.ConvertStringForSQL(this.sSCdebit) + "'";
				case WhereFilters.FK_jalrabexBPVendorGrpSDcredit_jalrabexChart:
					return " WHERE sSDcredit = '" + this.ConvertStringForSQL(this.sSDcredit) + "'";
				case WhereFilters.FK_jalrabexBPVendorGrpSDdebit_jalrabexChart:
					return " WHERE sSDdebit = '" + this.ConvertStringForSQL(this.sSDdebit) + "'";
				case WhereFilters.FK_jalrabexBPVendorGrpSIcredit_jalrabexChart:
					return " WHERE sSIcredit = '" + this.ConvertStringForSQL(this.sSIcredit) + "'";
				case WhereFilters.FK_jalrabexBPVendorGrpSIdebit_jalrabexChart:
					return " WHERE sSIdebit = '" + this.ConvertStringForSQL(this.sSIdebit) + "'";
				case WhereFilters.PK_jalrabexBPVendorGrp:
					return " WHERE iBPVendorGrp_id = " + this.iBPVendorGrp_id;
				case WhereFilters.IX_jalrabexBPVendorGrp:
					return " WHERE sBPVendorGrpName = '" + this.ConvertStringForSQL(this.sBPVendorGrpName) + "'";
				//VALNOLIA_MOD_CODE_START
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + this.VALNOLIAWhereCustom;
				//VALNOLIA_MOD_CODE_END
				//VALNOLIA_MOD_CODE_START
				case WhereFilters.PrimaryKey:
					return " WHERE iBPVendorGrp_id = " + this.iBPVendorGrp_id ;
				//VALNOLIA_MOD_CODE_END
				case WhereFilters.None:
					return "";
				default:
					break ;
			}
			return " WHERE 0 = 1";
		}
		/// <summary>
		/// Use this routine to generate ORDER BY statement
		/// </summary>
		public string OrderByFilterGet()
		{
			// The custom case adds the ORDER BY keyword itself, so VALNOLIAOrderByCustom should
			// hold only the sort list. None and any value without a case return "".
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sBPVendorGrpName:
					return " ORDER BY sBPVendorGrpName";
				//VALNOLIA_MOD_CODE_START
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + this.VALNOLIAOrderByCustom;
				//VALNOLIA_MOD_CODE_END
				case OrderByFilters.None:
					break ;
			}
			return "";
		}

		/// <summary>
		/// Use this to retrieve number of row returned in the DataSet 
		/// </summary>
		public int RowCount()
		{
			// Only LoadByPK and Open set this count.
			return m_TotalRows;
		}

		//Load Data to properties from data set
		private void FillProperties()
		{
			// AllFieldToNull is called before any column is read. The values are then stored in
			// the backing fields, bypassing the setters.
			this.AllFieldToNull();
			this.m_iBPVendorGrp_id = this.FieldToInt32("iBPVendorGrp_id");
			this.m_sBPVendorGrpName = this.FieldToString("sBPVendorGrpName");
			this.m_sSIdebit = this.FieldToString("sSIdebit");
			this.m_sSIcredit = this.FieldToString("sSIcredit");
			this.m_sSDdebit = this.FieldToString("sSDdebit");
			this.m_sSDcredit = this.FieldToString("sSDcredit");
			this.m_sSCdebit = this.FieldToString("sSCdebit");
			this.m_sSCcredit = this.FieldToString("sSCcredit");
			this.m_sInsert_id = this.FieldToString("sInsert_id");
			this.m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
		}

		public  void SaveAsXML(XmlWriter xmlw)
		{
			// The key is written as an attribute and every other column as a child element of one
			// BPVendorGrp element. LoadFromXML expects this layout.
			xmlw.WriteStartElement("BPVendorGrp");
			xmlw.WriteAttributeString("iBPVendorGrp_id", this.m_iBPVendorGrp_id.ToString());
			xmlw.WriteElementString("sBPVendorGrpName", this.m_sBPVendorGrpName);
			xmlw.WriteElementString("sSIdebit", this.m_sSIdebit);
			xmlw.WriteElementString("sSIcredit", this.m_sSIcredit);
			xmlw.WriteElementString("sSDdebit", this.m_sSDdebit);
			xmlw.WriteElementString("sSDcredit", this.m_sSDcredit);
			xmlw.WriteElementString("sSCdebit", this.m_sSCdebit);
			xmlw.WriteElementString("sSCcredit", this.m_sSCcredit);
			xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		//Read from XML data node 
		public void LoadFromXML(XmlNode xmlData)
		{
			// The values go through the public setters, so FieldToNotNull runs for every column
			// except the key. A missing child element makes the XmlNode indexer return null, and
			// reading InnerText then throws NullReferenceException.
			this.iBPVendorGrp_id = ConvertToInt32(xmlData.Attributes["iBPVendorGrp_id"].Value.ToString());
			this.sBPVendorGrpName = xmlData["sBPVendorGrpName"].InnerText.ToString();
			this.sSIdebit = xmlData["sSIdebit"].InnerText.ToString();
			this.sSIcredit = xmlData["sSIcredit"].InnerText.ToString();
			this.sSDdebit = xmlData["sSDdebit"].InnerText.ToString();
			this.sSDcredit = xmlData["sSDcredit"].InnerText.ToString();
			this.sSCdebit = xmlData["sSCdebit"].InnerText.ToString();
			this.sSCcredit = xmlData["sSCcredit"].InnerText.ToString();
			this.sInsert_id = xmlData["sInsert_id"].InnerText.ToString();
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText.ToString();
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText.ToString();
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText.ToString();
			// Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
			// outside -32768..32767.
			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		public int GetNewPrimaryKey()
		{
			String sSQL = "SELECT MAX(iBPVendorGrp_id) FROM " + this.TableName;
			// The next key is the current maximum plus one. With ids 1, 2 and 5 in the table, it
			// returns 6.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, this.Connection)) + 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			String sSQL = "SELECT MAX(iBPVendorGrp_id) FROM " + this.TableName;
			// Same calculation, run through the transaction tr.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
	}
} //end of root namespace
