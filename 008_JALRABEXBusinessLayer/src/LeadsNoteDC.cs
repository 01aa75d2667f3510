/*
 * Maps one row of the jalrabexLeadsNote table onto a data object and builds the SQL text to
 * select, insert, update and delete such rows. Callers set SelectFilter, WhereFilter and
 * OrderByFilter plus the field properties, and SelectSQL, UpdateSQL and DeleteSQL read those
 * filters through WhereFilterGet and OrderByFilterGet, so the filter and key must be set before
 * any statement is built. Reads go through a DataSet kept on the object: Open or LoadByPK fill it,
 * and Read or FillProperties copy a row into the backing fields. Property setters record through
 * FieldToNull and FieldToNotNull whether each column counts as null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names as static strings and their maximum lengths; every int, short and date column
    /// reports 0, and only the string columns carry a real limit.
    /// </summary>
    public class LeadsNoteDCSchema
	{
		public static string iNote_id { get { return "iNote_id"; } }
		public static string sLeadsId { get { return "sLeadsId"; } }
		public static string dtNoteDate { get { return "dtNoteDate"; } }
		public static string sNoteEmployee { get { return "sNoteEmployee"; } }
		public static string sNoteDescription { get { return "sNoteDescription"; } }
		public static string sNoteType { get { return "sNoteType"; } }
		public static string sNoteContact { get { return "sNoteContact"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }
		/// <summary>
		/// A length of 0 marks a non-string column; the nonzero values are character limits such as
		/// 4000 for the description.
		/// </summary>
		public static int iNote_idMaxLength { get { return 0; } } 
		public static int sLeadsIdMaxLength { get { return 15; } } 
		public static int dtNoteDateMaxLength { get { return 0; } } 
		public static int sNoteEmployeeMaxLength { get { return 20; } } 
		public static int sNoteDescriptionMaxLength { get { return 4000; } } 
		public static int sNoteTypeMaxLength { get { return 50; } } 
		public static int sNoteContactMaxLength { get { return 100; } } 
		public static int sInsert_idMaxLength { get { return 50; } } 
		public static int dtInsert_dtMaxLength { get { return 0; } } 
		public static int sLastUpdate_idMaxLength { get { return 50; } } 
		public static int dtLastUpdate_dtMaxLength { get { return 0; } } 
		public static int iConcurrency_idMaxLength { get { return 0; } } 
	}

	/// <summary>
	/// Summary description for LeadsNoteDC
	/// </summary>
	public class LeadsNoteDC : ISCDDC
	{
		#region Enums...
		/// <summary>
		/// The SelectFilters enum lists all avaible select filters
		/// for jalrabexLeadsNote.
		///</summary>	
		public enum SelectFilters
		{
            All = 0,
            /// <summary>
            /// This filter is especially used for the ISCD Module
            /// The SQL is not generated inside this class.
            /// </summary>
			ISCDSelectCustom = 255,
		}

		/// <summary>
		/// The WhereFilters enum lists all avaible where filters
		/// for jalrabexLeadsNote.
		///</summary>
		public enum WhereFilters
		{
			/// <summary>
			///  No where condition will be added to the the select statement.
			/// </summary>
			None = 0, 

			/// <summary>
			/// sLeadsId = 'sLeadsId'
			/// </summary>
			sLeadsId = 1,

			/// <summary>
			/// iNote_id = 'iNote_id'
			/// </summary>
			PK_jalrabexLeadsNote = 2,

            /// <summary>
            /// This filter is especially used for the ISCD Module
            /// The SQL is not generated inside this class.
            /// </summary>
            ISCDWhereCustom = 255,

			/// <summary>
			/// Selects a row by using the Primary Key.
			/// </summary>
            PrimaryKey = 256
		}

		/// <summary>
		/// The OrderByFilters enum lists all avaible order by filters
		/// for jalrabexLeadsNote.
		///</summary>	
		public enum OrderByFilters
		{
			/// <summary>
			///  No order by condition will be added to the the select statement.
			/// </summary>
			None = 0, 

			/// <summary>
			/// Order by sLeadsId
			/// </summary>
			sLeadsId = 1,

            /// <summary>
            /// This filter is especially used for the ISCD Module
            /// The SQL is not generated inside this class.
            /// </summary>
            ISCDOrderByCustom = 255
		}

		#endregion

		#region Variable Declaration...
		/// <summary>
		/// All three filters start at their 0 member (All, None, None), so a fresh object selects
		/// the whole table with no WHERE or ORDER BY.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL overwrites iNote_id with the generated key; when false, the
		/// iNote_id the caller set is inserted as is.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iNote_id = new int();
		private string m_sLeadsId = "";
		/// <summary>
		/// Date columns are held as strings: FillProperties fills them from FieldToDateTime, and
		/// insert and update pass them to DateTimeToSQLCMDValue. Unlike the string columns they
		/// start as null, not "".
		/// </summary>
		private string m_dtNoteDate ;
		private string m_sNoteEmployee = "";
		private string m_sNoteDescription = "";
		private string m_sNoteType = "";
		private string m_sNoteContact = "";
		private string m_sInsert_id ;
		private string m_dtInsert_dt ;
		private string m_sLastUpdate_id ;
		private string m_dtLastUpdate_dt ;
		/// <summary>
		/// Row version counter: InsertSQL sets it to 1 and UpdateSQL adds 1 before building its
		/// statement.
		/// </summary>
		private short m_iConcurrency_id = new short();
		
		#endregion

		#region Constructors...
		public LeadsNoteDC()
		{
			// The key is the single column iNote_id.
			PKFields = new string[1];
			PKFields[0] = "iNote_id";
		}

		/// <summary>
		/// Chains to the default constructor so PKFields is set, then keeps the connection that
		/// every query of this object uses.
		/// </summary>
		public LeadsNoteDC(SqlConnection cn) : this()
		{
			this.Connection = cn;
		}

		#endregion

		#region Properties...
		public SelectFilters SelectFilter
		{
			get {return m_SelectFilter;}
			set {m_SelectFilter = value;}
		}

		public WhereFilters WhereFilter
		{
			get {return m_WhereFilter;}
			set {m_WhereFilter = value;}
		}

		public OrderByFilters OrderByFilter
		{
			get {return m_OrderByFilter;}
			set {m_OrderByFilter = value;}
		}

        public bool PKGenerate
        {
            set { m_PKGenerate = value; }
            get { return m_PKGenerate; }
        }

		public int iNote_id
		{
			get {return m_iNote_id;}
			set {m_iNote_id = value;}
		}

		public string TableName
		{
			get 	{ return "jalrabexLeadsNote"; }
		}

		public string sLeadsId
		{
            get { return m_sLeadsId; }
            set 
            {
                m_sLeadsId = value;
                // sLeadsId and dtNoteDate are marked not null on every assignment, even when the
                // value is empty.
                FieldToNotNull("sLeadsId");
            }
		}

		public string dtNoteDate
		{
            get { return m_dtNoteDate; }
            set 
            {
                m_dtNoteDate = value;
                FieldToNotNull("dtNoteDate");
            }
		}

		public string sNoteEmployee
		{
			get {return m_sNoteEmployee;}
            set 
            {
                m_sNoteEmployee = value;
                // A null, empty or whitespace-only value marks the column null, while the raw
                // value is still stored; "  " therefore counts as null.
                if ((value == null) || (value.Trim() == "")) FieldToNull("sNoteEmployee");   else FieldToNotNull("sNoteEmployee");
            }
		}

		public string sNoteDescription
		{
			get {return m_sNoteDescription;}
              set 
              {
                  m_sNoteDescription = value;
                  if ((value == null) || (value.Trim() == "")) FieldToNull("sNoteDescription");   else FieldToNotNull("sNoteDescription");
              }
		}

		public string sNoteType
		{
			 get {return m_sNoteType;}
              set 
              {
                  // Unlike employee and contact, sNoteType is marked not null whatever the value.
                  m_sNoteType = value;
                  { FieldToNotNull("sNoteType"); }
              }
		}

		public string sNoteContact
		{
			get {return m_sNoteContact;}
              set 
              {
                  m_sNoteContact = value;
                  if ((value == null) || (value.Trim() == "")) FieldToNull("sNoteContact");   else FieldToNotNull("sNoteContact");
              }
		}

		public string sInsert_id
		{
            get { return m_sInsert_id; }
            set 
            {
                m_sInsert_id = value;
                { FieldToNotNull("sInsert_id"); }
            }
		}

		public string dtInsert_dt
		{
            get { return m_dtInsert_dt; }
            set 
            {
                m_dtInsert_dt = value;
                { FieldToNotNull("dtInsert_dt"); }
            }
		}

		public string sLastUpdate_id
		{
            get { return m_sLastUpdate_id; }
            set 
            {
                m_sLastUpdate_id = value;
                { FieldToNotNull("sLastUpdate_id"); }
            }
		}

		public string dtLastUpdate_dt
		{
            get { return m_dtLastUpdate_dt; }
            set 
            {
                m_dtLastUpdate_dt = value;
                { FieldToNotNull("dtLastUpdate_dt"); }
            }
		}

		public short iConcurrency_id
		{
			get {return m_iConcurrency_id;}
              set 
              {
                  // InsertSQL and UpdateSQL assign through this property, so building either
                  // statement also marks the column not null.
                  m_iConcurrency_id = value;
                  { FieldToNotNull("iConcurrency_id"); }
              }
		}

        #endregion

        #region LoadByPK
        /// <summary>
        /// Leaves WhereFilter at PrimaryKey, so later UpdateSQL or DeleteSQL calls on the same
        /// object target this key too.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iNote_id = iPK;

            // SelectSQL honours the current SelectFilter, so if ISCDSelectCustom is set the custom
            // text runs instead of the key lookup.
            this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // Exactly one row selects index 0; zero rows, or more than one, set the index to -1
            // before FillProperties runs.
            if (this.m_TotalRows == 1) iDataTableIndex = 0;
            else iDataTableIndex = -1;
            FillProperties();
        }

        #endregion
        #region Insert
		/// <summary>
		/// Delegates to InsertInOwnTransaction on the base class.
		/// </summary>
		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}

		#endregion

        #region UpdateByPK
        /// <summary>
        /// UpdateSQL writes every column from the current property values, so a caller that has not
        /// loaded or set a field writes whatever it holds.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iNote_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
        }

        #endregion
        #region DeleteByPK
        /// <summary>
        /// Sets the key and the PrimaryKey filter, then runs the DELETE for that single key.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            this.iNote_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }
        #endregion
        #region Delete
		/// <summary>
		/// Uses whatever WhereFilter is set; with None, WhereFilterGet returns "" and the DELETE
		/// carries no WHERE clause, so it removes every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}

		#endregion

        #region Open-Read-DataSet
        /// <summary>
        /// Must run before Read: it resets the row index to 0 and records the row count that
        /// RowCount returns.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
            else m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Copies the row at the index, then advances it. With 2 rows: index 0 fills row 0, index 1
        /// fills row 1, and at index 2 the check 2 &gt; 1 returns false.
        /// </summary>
        public Boolean Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
            FillProperties();
            iDataTableIndex++;
            return true;
        }

        /// <summary>
        /// Replaces the held DataSet but leaves the row index and the count from Open or LoadByPK
        /// unchanged.
        /// </summary>
        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
            return m_DataSet;
        }

        /// <summary>
        /// The custom select returns its text alone, ignoring the where and order filters. Example:
        /// WhereFilter sLeadsId, OrderByFilter sLeadsId and sLeadsId "L1" give "SELECT * FROM
        /// jalrabexLeadsNote  WHERE sLeadsId = 'L1' ORDER BY sLeadsId".
        /// </summary>
        public override string SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.ISCDSelectCustom: return VALNOLIASelectCustom;
            }
            return "SELECT * FROM jalrabexLeadsNote " + WhereFilterGet() + OrderByFilterGet();
        }
        #endregion

        #region InsertSQL
        /// <summary>
        /// Takes MAX+1 over the plain connection with no lock hint.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Reads MAX+1 inside the caller's transaction with UPDLOCK and HOLDLOCK, which hold the
        /// lock until that transaction ends.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Sets the version to 1 first. With PKGenerate true and iNextID 8, the row is inserted
        /// with iNote_id 8 and the object keeps that key.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            iConcurrency_id = 1;
            if (m_PKGenerate) m_iNote_id = iNextID;
            string strSQL = "INSERT INTO jalrabexLeadsNote (iNote_id";
            strSQL = strSQL + ", sLeadsId";
            strSQL = strSQL + ", dtNoteDate";
            strSQL = strSQL + ", sNoteEmployee";
            strSQL = strSQL + ", sNoteDescription";
            strSQL = strSQL + ", sNoteType";
            strSQL = strSQL + ", sNoteContact";
            strSQL = strSQL + ", sInsert_id";
            strSQL = strSQL + ", dtInsert_dt";
            strSQL = strSQL + ", sLastUpdate_id";
            strSQL = strSQL + ", dtLastUpdate_dt";
            strSQL = strSQL + ", iConcurrency_id";
            // The key is appended as a bare number; every other value goes through a helper that
            // also receives its column name.
            strSQL = strSQL + ") VALUES (" + m_iNote_id;
            strSQL = strSQL + ", " + StringToSQLCMDValue("sLeadsId", this.sLeadsId);
            strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtNoteDate", this.dtNoteDate);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sNoteEmployee", this.sNoteEmployee);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sNoteDescription", this.sNoteDescription);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sNoteType", this.sNoteType);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sNoteContact", this.sNoteContact);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id);
            strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
            strSQL = strSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
            strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
            strSQL = strSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
            strSQL += ")";
            return strSQL;
        }

        #endregion

        #region UpdateSQL
        /// <summary>
        /// The object keeps the incremented version whether or not the statement is run. Casting
        /// 32767 + 1 back to short yields -32768 in an unchecked context.
        /// </summary>
        public override string UpdateSQL()
        {
            iConcurrency_id = (short)(iConcurrency_id + 1); 
            string strSQL = "UPDATE jalrabexLeadsNote SET ";
            strSQL = strSQL + "sLeadsId = " + StringToSQLCMDValue("sLeadsId", this.sLeadsId) + ", ";
            strSQL = strSQL + "dtNoteDate = " + DateTimeToSQLCMDValue("dtNoteDate", this.dtNoteDate) + ", ";
            strSQL = strSQL + "sNoteEmployee = " + StringToSQLCMDValue("sNoteEmployee", this.sNoteEmployee) + ", ";
            strSQL = strSQL + "sNoteDescription = " + StringToSQLCMDValue("sNoteDescription", this.sNoteDescription) + ", ";
            strSQL = strSQL + "sNoteType = " + StringToSQLCMDValue("sNoteType", this.sNoteType) + ", ";
            strSQL = strSQL + "sNoteContact = " + StringToSQLCMDValue("sNoteContact", this.sNoteContact) + ", ";
            strSQL = strSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
            strSQL = strSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
            strSQL = strSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
            strSQL = strSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
            strSQL = strSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
            // Cuts the trailing ", " after the last column before the WHERE is appended. iNote_id
            // is not in the SET list, so an update never changes the key.
            strSQL = strSQL.Substring(0,strSQL.Length - 2) + WhereFilterGet();
            return strSQL;
        }

        #endregion

        #region DeleteSQL
        /// <summary>
        /// With WhereFilter None the statement is a bare DELETE of the whole table.
        /// </summary>
        public override string DeleteSQL()
        {
            string strSQL = "DELETE FROM jalrabexLeadsNote ";
            strSQL += WhereFilterGet();
            return strSQL;
        }

        #endregion

		/// <summary>
		/// PK_jalrabexLeadsNote and PrimaryKey give the same clause. The custom text is prefixed
		/// only with a space, so it must carry its own WHERE. Any value outside the listed cases
		/// falls through to WHERE 0 = 1, which matches no rows.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sLeadsId: return " WHERE sLeadsId = '" + ConvertStringForSQL(sLeadsId) + "'";
				case WhereFilters.PK_jalrabexLeadsNote: return " WHERE iNote_id = " + iNote_id;
				case WhereFilters.ISCDWhereCustom: return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey: return " WHERE iNote_id = " + this.iNote_id;
				case WhereFilters.None :return "";
			}
			return " WHERE 0 = 1" ;  // FOR SECURITY eliminateds all data.
		}

		/// <summary>
		/// Here, unlike the where filter, "ORDER BY" is prepended, so the custom text supplies only
		/// the column list. Unknown values add no ordering.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sLeadsId: return " ORDER BY sLeadsId";
				case OrderByFilters.ISCDOrderByCustom: return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None :return "";
			}
			return "";
		}

		/// <summary>
		/// Count from the last Open or LoadByPK; GetDataSet does not update it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		#region FillProperties
		/// <summary>
		/// Called by LoadByPK and Read after they set iDataTableIndex. AllFieldToNull resets the
		/// null flags first, and the backing fields are written directly, so the setters' null
		/// marking is bypassed.
		/// </summary>
		private void FillProperties()
		{
		 	AllFieldToNull();
			m_iNote_id = FieldToInt32("iNote_id");
			m_sLeadsId = FieldToString("sLeadsId");
			m_dtNoteDate = FieldToDateTime("dtNoteDate");
			m_sNoteEmployee = FieldToString("sNoteEmployee");
			m_sNoteDescription = FieldToString("sNoteDescription");
			m_sNoteType = FieldToString("sNoteType");
			m_sNoteContact = FieldToString("sNoteContact");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		#endregion

        #region XML...
        /// <summary>
        /// Writes a LeadsNote element with iNote_id as an attribute and every other column as a
        /// child element, in the order LoadFromXML reads them.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("LeadsNote");
            xmlw.WriteAttributeString("iNote_id", m_iNote_id.ToString());
            xmlw.WriteElementString("sLeadsId", m_sLeadsId);
            xmlw.WriteElementString("dtNoteDate", m_dtNoteDate);
            xmlw.WriteElementString("sNoteEmployee", m_sNoteEmployee);
            xmlw.WriteElementString("sNoteDescription", m_sNoteDescription);
            xmlw.WriteElementString("sNoteType", m_sNoteType);
            xmlw.WriteElementString("sNoteContact", m_sNoteContact);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Assigns through the setters, so null flags follow the same rules as a caller's
        /// assignment: an empty employee, description or contact is marked null. Each child element
        /// must exist, since the XmlNode indexer returns null for a missing one, and
        /// iConcurrency_id must parse as a short or Convert.ToInt16 throws.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            this.iNote_id = ConvertToInt32(xmlData.Attributes["iNote_id"].Value);
            this.sLeadsId = xmlData["sLeadsId"].InnerText;
            this.dtNoteDate = xmlData["dtNoteDate"].InnerText;
            this.sNoteEmployee = xmlData["sNoteEmployee"].InnerText;
            this.sNoteDescription = xmlData["sNoteDescription"].InnerText;
            this.sNoteType = xmlData["sNoteType"].InnerText;
            this.sNoteContact = xmlData["sNoteContact"].InnerText;
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        #endregion   

        #region GetNewPrimaryKey
        /// <summary>
        /// Next key is the current maximum plus one: a MAX of 41 gives 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSQL = "SELECT MAX(iNote_id) FROM jalrabexLeadsNote";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;  
        }
        /// <summary>
        /// Same as the public overload, but the MAX is read inside the transaction under range
        /// locks held until it ends.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQL = "SELECT MAX(iNote_id) FROM jalrabexLeadsNote WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr)) + 1;
        }
        #endregion

    }  // end of class
}  // end of namespace
