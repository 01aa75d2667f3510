/*
 * Maps the jalrabexBPInfo table onto one object whose fields mirror its columns, and builds SQL
 * text for selecting, inserting, updating and deleting rows from those fields. The filters chosen
 * through SelectFilter, WhereFilter and OrderByFilter decide which clauses SelectSQL, UpdateSQL
 * and DeleteSQL append, so the filter and the key or code fields must be set before a statement is
 * built. Reads go through VALNOLIAUtility into m_DataSet, and Open followed by repeated Read walks
 * the rows, copying each into the fields through FillProperties. SaveAsXML and LoadFromXML write
 * and read the same XML layout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    public class BPInfoDC : ISCDDC
    {
        #region (C) Class Variables
        /// <summary>
        /// These three fields are never initialised, so they start at enum value 0:
        /// SelectFilters.All, WhereFilters.None and OrderByFilters.None, which means an unfiltered,
        /// unordered SELECT.
        /// </summary>
        private BPInfoDC.SelectFilters 	m_SelectFilter;
        private BPInfoDC.WhereFilters 	m_WhereFilter;
        private BPInfoDC.OrderByFilters 	m_OrderByFilter;
        
        /// <summary>
        /// When true, InsertSQL overwrites m_iBPInfo_id with the generated key; when false, the id
        /// already set by the caller is inserted as is.
        /// </summary>
        private bool		m_PKGenerate = true;
        
        private int 	m_iBPInfo_id;
        private string	m_sCompanyCode = "";
        private string	m_sBPCode = "";
        private string 	m_sBPInfoCXml = "";
        private string 	m_sBPInfoVXml = "";
        private string 	m_sBPInfoOthers = "";
        private string	m_sInsert_id;
        private string 	m_dtInsert_dt;
        private string	m_sLastUpdate_id;
        private string 	m_dtLastUpdate_dt;
        private System.Int16 	m_iConcurrency_id;
        #endregion
        
        #region (C) Enumerations
        public enum SelectFilters
        {
            /// <summary>
            /// Any value other than ISCDSelectCustom falls to the default branch of SelectSQL, so
            /// All is only the name for that default.
            /// </summary>
            All = 0000,
            ISCDSelectCustom = 255,
        }
        
        /// <summary>
        /// PK_jalrabexBPInfo and PrimaryKey produce the same clause on iBPInfo_id, and sCompanyCode
        /// and FK_jalrabexBPInfo_jalrabexCompany produce the same clause on sCompanyCode.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode = 0001,
            FK_jalrabexBPInfo_jalrabexBP = 0002,
            FK_jalrabexBPInfo_jalrabexCompany = 0003,
            PK_jalrabexBPInfo = 0004,
            IX_jalrabexBPDetail = 0005,
            None = 0000,
            ISCDWhereCustom = 255,
            PrimaryKey = 256
        }
        
        public enum OrderByFilters
        {
            sCompanyCode = 0001,
            None = 0000,
            ISCDOrderByCustom = 255
        }
        #endregion
        
        #region (C) Constructors
        public BPInfoDC() 
        {
            // The single key column name is registered in PKFields, which the base type holds.
            PKFields = new string[1];
            PKFields[0] = "iBPInfo_id";

        }
        
        public BPInfoDC(System.Data.SqlClient.SqlConnection cn)
            : this()
        {
            
            Connection = cn;
        }
        #endregion

        #region (C) Properties
        public BPInfoDC.SelectFilters SelectFilter {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }
        
        public BPInfoDC.WhereFilters WhereFilter {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }
        
        public BPInfoDC.OrderByFilters OrderByFilter {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        public bool PKGenerate {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }
        #endregion
        
        #region (C) Getter and Setter Properties
        // --- iBPInfo_id ---
        public int iBPInfo_id {
            get { return m_iBPInfo_id; }
            set { m_iBPInfo_id = value; }
        }
        // --- sCompanyCode ---
        public string sCompanyCode {
            get { return m_sCompanyCode; }
            // Unlike the three XML-text setters below, this setter always reports the column to
            // FieldToNotNull, even for null or empty input.
            set { 
                m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
            }
        }
        // --- sBPCode ---
        public string sBPCode {
            get { return m_sBPCode; }
            set { 
                m_sBPCode = value;
                FieldToNotNull("sBPCode");
            }
        }
        // --- sBPInfoCXml ---
        public string sBPInfoCXml {
            get { return m_sBPInfoCXml; }
            set { 
                m_sBPInfoCXml = value;
		// Null or whitespace-only input reports the column to FieldToNull, yet the field keeps the
		// value as given; for example "  " is stored as "  " while the column is reported to
		// FieldToNull.
		if(value == null || value.Trim() == "") 
                    FieldToNull("sBPInfoCXml"); 
		else 
                    FieldToNotNull("sBPInfoCXml");
            }
        }
        // --- sBPInfoVXml ---
        public string sBPInfoVXml {
            get { return m_sBPInfoVXml; }
            set { 
                m_sBPInfoVXml = value;
		if(value == null || value.Trim() == "") 
                    FieldToNull("sBPInfoVXml"); 
		else 
                    FieldToNotNull("sBPInfoVXml");
            }
        }
        // --- sBPInfoOthers ---
        public string sBPInfoOthers {
            get { return m_sBPInfoOthers; }
            set { 
                m_sBPInfoOthers = value;
		if(value == null || value.Trim() == "") 
                    FieldToNull("sBPInfoOthers"); 
		else 
                    FieldToNotNull("sBPInfoOthers");
            }
        }
        // --- sInsert_id ---
        public string sInsert_id {
            get { return m_sInsert_id; }
            set { 
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }
        // --- dtInsert_dt ---
        public string dtInsert_dt {
            get { return m_dtInsert_dt; }
            set { 
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }
        // --- sLastUpdate_id ---
        public string sLastUpdate_id {
            get { return m_sLastUpdate_id; }
            set { 
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }
        // --- dtLastUpdate_dt ---
        public string dtLastUpdate_dt {
            get { return m_dtLastUpdate_dt; }
            set { 
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }
        // --- iConcurrency_id ---
        public System.Int16 iConcurrency_id {
            get { return m_iConcurrency_id; }
            set { 
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }
        #endregion
    
        #region (C) Table Name
        public string TableName {
            get { return "jalrabexBPInfo"; }
        }
        #endregion
        #region (C) public Methods to manually call

        //* public: Methods to do a table-level Load, Select, Insert, Update and Delete
        public virtual void LoadByPK(int iPK)
        {
            // The filter and key are left in place after the call, so later SelectSQL, UpdateSQL
            // or DeleteSQL calls also target this key until they are changed.
            this.WhereFilter = WhereFilters.PrimaryKey;
            iBPInfo_id = iPK;
            this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
            m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
            // With zero or several matching rows the index becomes -1, and FillProperties still
            // runs against that index.
            if(m_TotalRows == 1)            
                this.iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            FillProperties();
        }
                
        
        public virtual void Insert()
        {
            // The new key is computed inside InsertSQL, and the statement is executed on the
            // object's Connection without a transaction.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), this.Connection);
        }
        
        public virtual void UpdateByPK(int iPK)
        {
            this.WhereFilter = WhereFilters.PrimaryKey;
            iBPInfo_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
        }
        
        public virtual void DeleteByPK(int iPK)
        {
            this.WhereFilter = WhereFilters.PrimaryKey;
            iBPInfo_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }
        
        /// <summary>
        /// Uses whatever WhereFilter is current; with WhereFilters.None the DELETE has no WHERE
        /// clause and affects every row.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }

        public void Open(bool isUseBuffer) 
        {
            // Resets the cursor so the next Read returns the first row.
            this.iDataTableIndex = 0;
            if(isUseBuffer)
                this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), this.Connection);
            else
                this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
            this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
        }

        
        public bool Read() 
        {
            // With 3 rows, calls at indexes 0, 1 and 2 fill the fields and return true, and the
            // fourth call sees 3 > 2 and returns false; an empty table returns false on the first
            // call because 0 > -1.
            if(this.iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1) return false;
            FillProperties();
            this.iDataTableIndex++;            
            return true;
        }

	    /// <summary>
	    /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so RowCount
	    /// still reports the previous load.
	    /// </summary>
	    public System.Data.DataSet GetDataSet()
	    {
		    this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
		    return this.m_DataSet;
	    }
        #endregion
        
        #region (R) SQL Statement and WhereClause
        public override string SelectSQL()
        {
            switch (m_SelectFilter) {
                case SelectFilters.ISCDSelectCustom:
                    // The custom text is returned alone; neither the where clause nor the order-by
                    // clause is appended to it.
                    return this.VALNOLIASelectCustom;
                default: //SelectFilters.All:
                    return "SELECT * FROM jalrabexBPInfo " + this.WhereFilterGet() + this.OrderByFilterGet();
            }
        }

        public override string InsertSQL()
        {
            // The MAX query behind GetNewPrimaryKey runs even when PKGenerate is false, and its
            // result is then ignored.
            return this.InsertSQL(this.GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            return this.InsertSQL(this.GetNewPrimaryKey(tr));
        }
        
        public override string InsertSQL(int iNextID)
        {
            // Every inserted row starts at concurrency 1, and that value stays in this object
            // after the call.
            iConcurrency_id = 1;
            if(m_PKGenerate)
                m_iBPInfo_id = iNextID;
            string sCMD = "INSERT INTO jalrabexBPInfo ("; 
            sCMD += "iBPInfo_id";
            sCMD += ", sCompanyCode";
            sCMD += ", sBPCode";
            sCMD += ", sBPInfoCXml";
            sCMD += ", sBPInfoVXml";
            sCMD += ", sBPInfoOthers";
            sCMD += ", sInsert_id";
            sCMD += ", dtInsert_dt";
            sCMD += ", sLastUpdate_id";
            sCMD += ", dtLastUpdate_dt";

            sCMD += ", iConcurrency_id";



            sCMD += ") VALUES (";
            // The numeric key is appended without quotes or conversion helpers, unlike every other
            // column.
            sCMD += m_iBPInfo_id;
            sCMD += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            sCMD += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
            sCMD += ", " + StringToSQLCMDValue("sBPInfoCXml", sBPInfoCXml);
            sCMD += ", " + StringToSQLCMDValue("sBPInfoVXml", sBPInfoVXml);
            sCMD += ", " + StringToSQLCMDValue("sBPInfoOthers", sBPInfoOthers);
            sCMD += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            sCMD += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sCMD += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sCMD += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);

            sCMD += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);

            sCMD += ")";
            return sCMD;            
        }
        
        public override string UpdateSQL()
        {
            // Increments the in-memory counter on every call, even if the statement is never
            // executed, so building it twice raises the value by 2.
            iConcurrency_id +=1;
            string sCMD = "UPDATE jalrabexBPInfo SET ";

            sCMD += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            sCMD += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
            sCMD += "sBPInfoCXml = " + StringToSQLCMDValue("sBPInfoCXml", sBPInfoCXml) + ", ";
            sCMD += "sBPInfoVXml = " + StringToSQLCMDValue("sBPInfoVXml", sBPInfoVXml) + ", ";
            sCMD += "sBPInfoOthers = " + StringToSQLCMDValue("sBPInfoOthers", sBPInfoOthers) + ", ";
            sCMD += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            sCMD += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            sCMD += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            sCMD += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            sCMD += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            // Each SET entry ends with ", ", so the last two characters are dropped before the
            // where clause is added; for example "... iConcurrency_id = 3, " becomes "...
            // iConcurrency_id = 3" followed by " WHERE iBPInfo_id = 7". With WhereFilters.None, no
            // WHERE clause is appended and every row is updated.
            sCMD = sCMD.Substring(0, sCMD.Length - 2) + this.WhereFilterGet();
            return sCMD;
        }
        
        public override string DeleteSQL()
        {
            string sCMD = "DELETE FROM jalrabexBPInfo ";
            sCMD += this.WhereFilterGet();
            return sCMD;
        }

        /// <summary>
        /// Each branch starts with a space so that the result can be appended directly after the
        /// table name or the SET list.
        /// </summary>
        public string WhereFilterGet() 
        {

            switch (m_WhereFilter) {
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'"; 
                case WhereFilters.FK_jalrabexBPInfo_jalrabexBP:
                    return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "'"; 
                case WhereFilters.FK_jalrabexBPInfo_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'"; 
                case WhereFilters.PK_jalrabexBPInfo:
                    return " WHERE iBPInfo_id = " + iBPInfo_id;
                case WhereFilters.IX_jalrabexBPDetail:
                    return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'"; 
                case WhereFilters.ISCDWhereCustom:
                    // Only a space is prepended, so the custom text has to supply its own WHERE
                    // keyword.
                    return " " + VALNOLIAWhereCustom;
                case  WhereFilters.PrimaryKey:
                    return " WHERE iBPInfo_id = " + iBPInfo_id;
                case WhereFilters.None:
                    return "";
                default:
                    // Any unlisted filter value yields a condition that no row satisfies.
                    return " WHERE 0 = 1";
            }
        }
        
        public string OrderByFilterGet()
        {

            switch (m_OrderByFilter) {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case   OrderByFilters.ISCDOrderByCustom:
                    // Unlike the custom where text, the ORDER BY keyword is added here, so the
                    // custom text holds only the column list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
            }
        }
        #endregion
        
        /// <summary>
        /// Reflects the row count from the last LoadByPK or Open call.
        /// </summary>
        public int RowCount() {
            return m_TotalRows;
        }

        #region (C) cursor data
        /// <summary>
        /// Writes the backing fields directly, so the setters' FieldToNull and FieldToNotNull calls
        /// are bypassed and AllFieldToNull alone sets that state before the values are read.
        /// </summary>
        private void FillProperties() {

            AllFieldToNull();
            m_iBPInfo_id = FieldToInt32("iBPInfo_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sBPCode = FieldToString("sBPCode");
            m_sBPInfoCXml = FieldToString("sBPInfoCXml");
            m_sBPInfoVXml = FieldToString("sBPInfoVXml");
            m_sBPInfoOthers = FieldToString("sBPInfoOthers");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
            
        }
        #endregion

        #region (R) SaveAsXML
        public void SaveAsXML(XmlWriter xmlw)
        {
            // The key is written as an attribute and every other column as a child element, which
            // is the layout LoadFromXML reads back.
            xmlw.WriteStartElement("BPInfo");
            xmlw.WriteAttributeString("iBPInfo_id", m_iBPInfo_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sBPCode", m_sBPCode);
            xmlw.WriteElementString("sBPInfoCXml", m_sBPInfoCXml);
            xmlw.WriteElementString("sBPInfoVXml", m_sBPInfoVXml);
            xmlw.WriteElementString("sBPInfoOthers", m_sBPInfoOthers);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }
        #endregion
     
        #region (R) LoadFromXML
        public void LoadFromXML(XmlNode xmlData)
        {
            // Each named child element must exist: the XmlNode indexer returns null for a missing
            // one, and reading InnerText from it throws. Values pass through the public setters,
            // so their FieldToNull and FieldToNotNull calls do run here.
            iBPInfo_id = ConvertToInt32(xmlData.Attributes["iBPInfo_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sBPCode = xmlData["sBPCode"].InnerText;
            sBPInfoCXml = xmlData["sBPInfoCXml"].InnerText;
            sBPInfoVXml = xmlData["sBPInfoVXml"].InnerText;
            sBPInfoOthers = xmlData["sBPInfoOthers"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws on text that is not a number or falls outside -32768 to
            // 32767.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        #endregion

        public int GetNewPrimaryKey()
        {
            string sCMD = "SELECT MAX(iBPInfo_id) FROM jalrabexBPInfo";
            // The next key is one above the current highest; for example MAX 41 gives 42.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sCMD, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sCMD = "SELECT MAX(iBPInfo_id) FROM jalrabexBPInfo";
            // Same query as above, but run through the given transaction so it sees that
            // transaction's uncommitted rows.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sCMD, (IDbTransaction)tr)) + 1;
        }
    }
}
