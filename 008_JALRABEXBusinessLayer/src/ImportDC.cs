/*
 * Maps one row of jalrabexImport to fields and builds the SELECT, INSERT, UPDATE and DELETE text
 * for it as plain strings, which VALNOLIAUtility runs on the connection held by the ISCDDC base.
 * Callers set the filter properties and field values first. SelectSQL, UpdateSQL and DeleteSQL
 * then take their WHERE and ORDER BY text from WhereFilterGet and OrderByFilterGet, which read
 * those same fields. Reading works as a cursor: Open loads a DataSet and resets the row index, and
 * each Read copies the next row into the fields through FillProperties. SaveAsXML and LoadFromXML
 * move the same nine columns to and from one XML element.
 */
using System;
using System.Xml;
using System.Data; 
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Data class for one jalrabexImport row per company code and document type. The Select, Where
    /// and OrderBy filters pick the SQL that the load, update and delete methods build.
    /// </summary>
    public class ImportDC:ISCDDC
    {
        /// <summary>
        /// Only VALNOLIASelectCustom changes the query; All falls to the default SELECT * with the
        /// current where and order clauses.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            VALNOLIASelectCustom = 255
        }
        public enum WhereFilters
        {
            sCompanyCode = 1,
            FK_jalrabexImport_jalrabexCompany = 2,
            PK_jalrabexImport = 3,
            IX_jalrabexImport = 4,
            /// <summary>
            /// None gives an empty clause, so SELECT, UPDATE and DELETE built with it cover the
            /// whole table.
            /// </summary>
            None = 0,
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256
        }
        public enum OrderByFilters
        {
            sCompanyCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255
        }
        
        private SelectFilters m_SelectFilter;                                           //Select current filter
        private WhereFilters m_WhereFilter;                                             //Where current filter
        private OrderByFilters m_OrderByFilter;                                         //OrderBy current filter
        /// <summary>
        /// Key column, set by LoadByPK, UpdateByPK, DeleteByPK and FillProperties, and by InsertSQL
        /// when m_PKGenerate is true.
        /// </summary>
        private int m_iImport_id;                                                   
        private int m_iImportType;
        private string m_sInsert_id;                                                    
        /// <summary>
        /// Dates are held as strings: FillProperties fills them through FieldToDateTime, and the
        /// SQL builders write them back through DateTimeToSQLCMDValue.
        /// </summary>
        private string m_dtInsert_dt;                                                   
        private string m_sLastUpdate_id;                                                
        private string m_dtLastUpdate_dt;                                               
        /// <summary>
        /// Row version counter: InsertSQL sets it to 1, and UpdateSQL adds one each time it builds
        /// a statement.
        /// </summary>
        private short m_iConcurrency_id;
        private bool m_PKGenerate = true;                                               //Auto Generate primary key in insert method. 
        private string m_sCompanyCode = "";                                             //sCompanyCode field
        private string m_sDocuType = ""; 
        
        public ImportDC()
        {
            // PKFields is a base-class member; listing only iImport_id marks the key as a single
            // column.
            PKFields = new string[1];
            PKFields[0] = ("iImport_id");
        }

        /// <summary>
        /// Chains to the parameterless constructor so PKFields is set before the connection is
        /// stored.
        /// </summary>
        public ImportDC(SqlConnection cn):this()
        {
            Connection = cn; 
        }

		public SelectFilters SelectFilter
		{
			get{ return m_SelectFilter; }
            set{ m_SelectFilter = value; }
		}
		
		public WhereFilters WhereFilter
		{
			get{ return m_WhereFilter; }
            set{ m_WhereFilter = value; }
		}

		public OrderByFilters OrderByFilter
		{
			get{ return m_OrderByFilter; }
			set{ m_OrderByFilter = value; }
		}

        /// <summary>
        /// When false, InsertSQL keeps the iImport_id the caller set instead of the key from
        /// GetNewPrimaryKey.
        /// </summary>
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// Unlike the column setters below, this setter does not call FieldToNotNull.
        /// </summary>
        public int iImport_id
        {
            get { return m_iImport_id; }
            set { m_iImport_id = value; }
        }

        public string TableName
		{
			get{ return "jalrabexImport";}
		}
		
        /// <summary>
        /// Each column setter stores the value, then records its column name through
        /// FieldToNotNull; FillProperties writes the backing fields directly and skips this step.
        /// </summary>
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
        }

        public string sDocuType
        {
            get { return m_sDocuType; }
            set { m_sDocuType = value; FieldToNotNull("sDocuType"); }
        }
		
		public int iImportType
		{
            get { return m_iImportType; }
            set { m_iImportType = value; FieldToNotNull("iImportType"); }
		}
        
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
        }

        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
        }

        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
        }

        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
        }

        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
        }
		
		
		public virtual void LoadByPK(int iPK)
		{	
			// The filter and key must be set before SelectSQL runs, since it reads both; the
			// filter stays PrimaryKey for later calls.
			WhereFilter = WhereFilters.PrimaryKey;
			iImport_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one row selects index 0; any other count gives -1 before FillProperties
			// runs.
			if (m_TotalRows == 1) iDataTableIndex = 0;
            else iDataTableIndex = -1;
			FillProperties();			
		}
		
        public virtual void Insert()
        {
            // InsertSQL() queries MAX(iImport_id) on the same connection before building the
            // INSERT, even when PKGenerate is false.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iImport_id = iPK;
			// UpdateSQL also bumps iConcurrency_id, so the in-memory value rises by one per call.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		
		public virtual void DeleteByPK(int iPK)
		{
		   WhereFilter = WhereFilters.PrimaryKey;
		   iImport_id = iPK;
		   VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Uses whatever WhereFilter is current; unlike DeleteByPK, it sets no filter or key.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
		   VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
        public void Open(bool isUseBuffer)
        {
            // Resetting the index lets Read start from the first row; Read needs m_DataSet filled
            // here first.
            iDataTableIndex = 0;
            if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read()
        {
            bool BooleanReturn;

            // Stops once the index passes the last row. With two rows, the first Read fills row 0
            // and moves to 1, the second fills row 1 and moves to 2, and the third sees 2 > 1 and
            // returns false.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
                BooleanReturn = false;
            }
            else
            {
                // Properties are filled before the index advances, so they hold the row the index
                // pointed at on entry.
                FillProperties();
                iDataTableIndex += 1; 
                BooleanReturn = true;
            }

            return BooleanReturn;
        }
        
		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount still reports the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		
		public override String SelectSQL()
		{
			switch (m_SelectFilter)
			{
			    case SelectFilters.VALNOLIASelectCustom:
			        // The custom text is returned as it is, so the where and order filters are not
			        // applied to it.
			        return VALNOLIASelectCustom;
				default:
					return "SELECT * FROM jalrabexImport " + WhereFilterGet() + OrderByFilterGet();
			}
		}
		
		public override String InsertSQL()
		{
			// GetNewPrimaryKey gives MAX(iImport_id) + 1; with a current maximum of 41, the new
			// row gets 42.
			return InsertSQL(GetNewPrimaryKey());
		}

        public override String InsertSQL(SqlTransaction tr)
        {
            // Same key rule, but the MAX query runs through the given transaction instead of the
            // connection.
            return InsertSQL(GetNewPrimaryKey(tr));
        }
		
		public override String InsertSQL(int iNextID)
        {
            // Every insert starts the row version at 1, overwriting any value set before.
            iConcurrency_id = 1;
            if (m_PKGenerate) m_iImport_id = iNextID;
            
            String Sql = "INSERT INTO jalrabexImport (iImport_id";
            Sql += ", sCompanyCode";
            Sql += ", sDocuType";
            Sql += ", iImportType";
            Sql += ", sInsert_id";
            Sql += ", dtInsert_dt";
            Sql += ", sLastUpdate_id";
            Sql += ", dtLastUpdate_dt";
            Sql += ", iConcurrency_id";
            // The key is written as a bare number; the other values go through the typed
            // ...ToSQLCMDValue helpers, each given its column name.
            Sql += ") VALUES (" + m_iImport_id; 
            Sql += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
            Sql += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
            Sql += ", " + Int32ToSQLCMDValue("iImportType", iImportType);
            Sql += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            Sql += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            Sql += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            Sql += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            Sql += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            Sql += ")";
            
            return Sql;
        }

		public override String UpdateSQL()
		{
            // Incremented before the text is built, so the SET clause carries the new value;
            // building the statement twice adds two.
            iConcurrency_id += 1;
            
			String Sql = "UPDATE jalrabexImport SET ";
            Sql += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
            Sql += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
            Sql += "iImportType = " + Int32ToSQLCMDValue("iImportType", iImportType) + ", ";
            Sql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            Sql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            Sql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            Sql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            Sql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
            
            // Every SET item ends with ", ", so cutting two characters removes the last separator
            // before the WHERE text is appended.
            Sql = Sql.Substring(0, Sql.Length - 2) + WhereFilterGet();
            return Sql;

		}
		
		public override String DeleteSQL()
		{
            String Sql = "DELETE FROM jalrabexImport ";
			Sql += WhereFilterGet();
			return Sql;
		}
		
		/// <summary>
		/// sCompanyCode and FK_jalrabexImport_jalrabexCompany produce the same clause, as do
		/// PK_jalrabexImport and PrimaryKey. Any unlisted value yields " WHERE 0 = 1", which
		/// matches no rows.
		/// </summary>
		public String WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
            case WhereFilters.sCompanyCode:
                    // String keys are wrapped in quotes around the ConvertStringForSQL output; the
                    // integer key below is appended without quotes.
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                    
            case WhereFilters.FK_jalrabexImport_jalrabexCompany:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                    
                case WhereFilters.PK_jalrabexImport:
                    return " WHERE iImport_id = " + iImport_id;
                    
                case WhereFilters.IX_jalrabexImport:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sDocuType = '" + ConvertStringForSQL(sDocuType) + "'";

                case WhereFilters.VALNOLIAWhereCustom:
                    // Only a space is prefixed, so the custom text must supply its own WHERE
                    // keyword.
                    return " " + VALNOLIAWhereCustom;

                case WhereFilters.PrimaryKey:
                    return " WHERE iImport_id = " + iImport_id;
            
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
            case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                
            case OrderByFilters.VALNOLIAOrderByCustom:
                    // Here the ORDER BY keyword is added, so the custom text holds just the column
                    // list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;

                case OrderByFilters.None:
                    return "";
            	
				default:
					return "";
			}
		}
		
		public int RowCount()
		{
			// Set only by LoadByPK and Open.
			return m_TotalRows;
		}
	
		private void FillProperties()
		{
			// Clears the base-class field state first, then reads each column through the typed
			// FieldTo... helpers.
			AllFieldToNull();
            
            m_iImport_id = FieldToInt32("iImport_id");
            m_sCompanyCode = FieldToString("sCompanyCode");
            m_sDocuType = FieldToString("sDocuType");
            m_iImportType = FieldToInt32("iImportType");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("Import");
            // The key is written as an attribute and every other column as a child element;
            // LoadFromXML reads that same shape.
            xmlw.WriteAttributeString("iImport_id", m_iImport_id.ToString());
            xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
            xmlw.WriteElementString("sDocuType", m_sDocuType);
            xmlw.WriteElementString("iImportType", m_iImportType.ToString());
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        public void LoadFromXML(XmlNode xmlData)
        {
            // Values go through the public setters, so each column except iImport_id is recorded
            // by FieldToNotNull. A missing child element makes the indexer return null, and
            // reading InnerText on it throws NullReferenceException.
            iImport_id = ConvertToInt32(xmlData.Attributes["iImport_id"].Value);
            sCompanyCode = xmlData["sCompanyCode"].InnerText;
            sDocuType = xmlData["sDocuType"].InnerText;
            iImportType = ConvertToInt32(xmlData["iImportType"].InnerText);
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        
        public int GetNewPrimaryKey()
        {
			string Sql = "SELECT MAX(iImport_id) FROM jalrabexImport";
            // The private overload below computes the same value through a transaction.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(Sql, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
			string Sql = "SELECT MAX(iImport_id) FROM jalrabexImport";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(Sql, tr)) + 1;
        }
    }
}
