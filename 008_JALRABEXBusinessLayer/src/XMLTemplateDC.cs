using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

//Table name : jalrabexXMLTemplate
namespace JALRABEX.BusinessLayer
{ 
    // **************************************************************************************************
    // * XMLTemplateDC
    // **************************************************************************************************
    public class  XMLTemplateDC  : ISCDDC
    { 

        /// <summary>
        /// Describes all filters that can be used for Select statements.
        /// </summary>
        public enum SelectFilters
        {
          /// <summary>
          /// Select All - All records.
          /// </summary>
            All = 0, 
          /// <summary>
          /// Use this when you have written your own select in the VALNOLIASelectCustom property.
          /// </summary>
            VALNOLIASelectCustom = 255, 

        } 
        /// <summary>
        /// Describes all filters that can be used for where clauses.
        /// </summary>
        public enum WhereFilters
        {
            /// <summary>
            /// These names use jalrabexTemplate, not the table name jalrabexXMLTemplate.
            /// sTemplateCode and IX_jalrabexTemplate produce the same clause, as do
            /// PK_jalrabexTemplate and PrimaryKey.
            /// </summary>
            sTemplateCode = 1, 
            PK_jalrabexTemplate = 2, 
            IX_jalrabexTemplate = 3, 
          /// <summary>
          /// Use this when no where clause is desired.
          /// </summary>
            None = 0, 
          /// <summary>
          /// Use this when you have written your own where clause in the VALNOLIAWhereCustom property. The 
          /// where statement must be preceeded with a keyword : AND, OR, WHERE.
          /// </summary>
            VALNOLIAWhereCustom = 255, 
          /// <summary>
          /// Used for updatable keysets.
          /// </summary>
            PrimaryKey = 256, 

        } 

        /// <summary>
        /// Describes all filters that can be used for order by clauses.
        /// </summary>
        public enum OrderByFilters
        {
          /// <summary>
          /// Order By sTemplateCode.
          /// </summary>
            sTemplateCode = 1, 
          /// <summary>
          /// Use this when no order by clause is desired.
          /// </summary>
            None = 0, 
          /// <summary>
          /// Use this when you want an order by clause automatically created, however not based on 
          /// a column value.
          /// </summary>
            VALNOLIAOrderByCustom = 255, 

        } 

        private SelectFilters m_SelectFilter;

        private WhereFilters m_WhereFilter;

        private OrderByFilters m_OrderByFilter;

        private int m_iTemplate_id;

        /// <summary>
        /// True by default, so InsertSQL overwrites m_iTemplate_id with the generated key. Set it
        /// false to insert with an id the caller has assigned.
        /// </summary>
        private bool m_PKGenerate = true;

        private string m_sTemplateCode = "";

        private string m_sTemplateType = "";

        private string m_sTemplateName = "";

        private string m_sTemplateXML = "";

        private string m_sInsert_id;

        /// <summary>
        /// Date columns are held as strings. FieldToDateTime and DateTimeToSQLCMDValue convert them
        /// at the database boundary.
        /// </summary>
        private string m_dtInsert_dt;

        private string m_sLastUpdate_id;

        private string m_dtLastUpdate_dt;

        private short m_iConcurrency_id;

        /// <summary>
        /// Constructor Initialises.
        /// </summary>
        public XMLTemplateDC()
        {
            // Names the single key column used by this class.
            PKFields = new string[1] ;
            PKFields[0] = "iTemplate_id" ;
        }

        public XMLTemplateDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }

        /// <summary>
        /// Select filter to be used for Open() calls.
        /// </summary>
        public XMLTemplateDC.SelectFilters SelectFilter
        { 
          get { return m_SelectFilter; } 
          set { m_SelectFilter = value; } 
        }

        /// <summary>
        /// Where filter to be used for the Open() calls.
        /// </summary>
        public XMLTemplateDC.WhereFilters WhereFilter
        { 
          get { return m_WhereFilter; } 
          set { m_WhereFilter = value; } 
        }

        /// <summary>
        /// Order By filter to be used for the Open() calls.
        /// </summary>
        public XMLTemplateDC.OrderByFilters OrderByFilter
        { 
          get { return m_OrderByFilter; } 
          set { m_OrderByFilter = value; } 
        }

        /// <summary>
        /// Used for Primary keys.
        /// </summary>
        public bool PKGenerate
        { 
          get { return m_PKGenerate; } 
          set { m_PKGenerate = value; } 
        }

        /// <summary>
        /// Target field : iTemplate_id
        /// </summary>
        public int iTemplate_id
        { 
          get { return m_iTemplate_id; } 
          // Unlike the column setters below, this setter does not call FieldToNotNull.
          set { m_iTemplate_id = value; } 
        }

        public string TableName
        { 
          get { return "jalrabexXMLTemplate" ; } 
        }

        /// <summary>
        /// Target field : sTemplateCode
        /// </summary>
        public string sTemplateCode 
        { 
          get { return m_sTemplateCode ; } 
          set { m_sTemplateCode = value ; FieldToNotNull("sTemplateCode"); } 
        } 

        /// <summary>
        /// Target field : sTemplateType
        /// </summary>
        public string sTemplateType 
        { 
          get { return m_sTemplateType ; } 
          set { m_sTemplateType = value ; 
          // The null test must come first, or Trim throws on null. A blank value such as "  " is
          // kept in the field but flagged null, whereas every other setter always flags not null.
          if ( value == null || value.Trim() == "" ) FieldToNull("sTemplateType"); else FieldToNotNull("sTemplateType"); 
				}
        } 

        /// <summary>
        /// Target field : sTemplateName
        /// </summary>
        public string sTemplateName 
        { 
          get { return m_sTemplateName ; } 
          set { m_sTemplateName = value ; FieldToNotNull("sTemplateName"); } 
        } 

        /// <summary>
        /// Target field : sTemplateXML
        /// </summary>
        public string sTemplateXML 
        { 
          get { return m_sTemplateXML ; } 
          set { m_sTemplateXML = value ; FieldToNotNull("sTemplateXML"); } 
        } 

        /// <summary>
        /// Target field : sInsert_id
        /// </summary>
        public string sInsert_id 
        { 
          get { return m_sInsert_id ; } 
          set { m_sInsert_id = value ; FieldToNotNull("sInsert_id"); } 
        } 

        /// <summary>
        /// Target field : dtInsert_dt
        /// </summary>
        public string dtInsert_dt 
        { 
          get { return m_dtInsert_dt ; } 
          set { m_dtInsert_dt = value ; FieldToNotNull("dtInsert_dt"); } 
        } 

        /// <summary>
        /// Target field : sLastUpdate_id
        /// </summary>
        public string sLastUpdate_id 
        { 
          get { return m_sLastUpdate_id ; } 
          set { m_sLastUpdate_id = value ; FieldToNotNull("sLastUpdate_id"); } 
        } 

        /// <summary>
        /// Target field : dtLastUpdate_dt
        /// </summary>
        public string dtLastUpdate_dt 
        { 
          get { return m_dtLastUpdate_dt ; } 
          set { m_dtLastUpdate_dt = value ; FieldToNotNull("dtLastUpdate_dt"); } 
        } 

        /// <summary>
        /// Target field : iConcurrency_id
        /// </summary>
        public short iConcurrency_id 
        { 
          get { return m_iConcurrency_id ; } 
          set { m_iConcurrency_id = value ; FieldToNotNull("iConcurrency_id"); } 
        } 

        /// <summary>
        /// Load class by Primary Key.
        /// </summary>
        /// <param name="iPK">The value of the Primary Key.</param>
        public virtual void LoadByPK(int  iPK)
        {
            // The filter stays set on the object after this call, so later SelectSQL, UpdateSQL or
            // DeleteSQL calls are also scoped to iPK.
            WhereFilter = WhereFilters.PrimaryKey;
            iTemplate_id = iPK;

            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection) ;
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            // Only an exact single match positions on row 0. Zero rows give index -1, and
            // FillProperties is still called with that index.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
			else
				iDataTableIndex = -1 ;

			FillProperties() ;
        }

        /// <summary>
        /// Insert class.
        /// </summary>
        public virtual void Insert()
        {
           // InsertSQL() reads the new key through Connection. The SqlTransaction overload of
           // InsertSQL reads it through the transaction instead.
           VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection) ;
        }

        /// <summary>
        /// Update a single record.
        /// </summary>
        /// <param name="iPK">The value of the Primary Key.</param>
        public virtual void UpdateByPK(int  iPK)
        {
            // UpdateSQL also increments iConcurrency_id on this object before the statement is
            // built.
            WhereFilter = WhereFilters.PrimaryKey;
            iTemplate_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection) ;
        }

        /// <summary>
        /// Delete a single row by Primary Key.
        /// </summary>
        /// <param name="iPK">The value of the Primary Key.</param>
        public virtual void DeleteByPK(int  iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iTemplate_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection) ;
        }

        /// <summary>
        /// Delete based on the where statement.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
           VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection) ;
        }

        /// <summary>
        /// Call a Select and loads the iDataTableIndex.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            // Read fills the properties from iDataTableIndex and then advances it, so the index
            // must start at 0 here.
            iDataTableIndex = 0;
			if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
            
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Advance the pointer to the next row - reports whether more rows are available.
        /// </summary>
        public bool Read()
        {
            // With 2 rows, Read returns true for indexes 0 and 1, and returns false once the index
            // reaches 2.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
                return false;

            FillProperties() ;
            iDataTableIndex++ ;

            return true;
        }


        /// <summary>
        /// Return a Connected DataSet
        /// </summary>
        public System.Data.DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
            return m_DataSet;
        }

        /// <summary>
        /// Returns Select Statement.
        /// </summary>
        public override string SelectSQL()
        {
          // A custom select replaces the whole statement, so the where and order by filters are
          // not appended to it.
          switch (m_SelectFilter)
          {
            case SelectFilters.VALNOLIASelectCustom :
              return VALNOLIASelectCustom ;
          }
		  
          return "SELECT * FROM jalrabexXMLTemplate " + WhereFilterGet() + OrderByFilterGet();
		}

        /// <summary>
        /// Returns Insert Statement.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// Returns Insert Statement with transaction.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Returns Insert Statement for the given new key.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
            // A new row always starts at concurrency 1, whatever value was set on the object
            // before.
            iConcurrency_id = 1 ;

            // When PKGenerate is false, iNextID is ignored and the caller's iTemplate_id is
            // written. The key query in the other overloads still runs.
            if (m_PKGenerate)
			    m_iTemplate_id = iNextID;
            
						string str = "INSERT INTO jalrabexXMLTemplate (iTemplate_id";
						str += ", sTemplateCode";
						str += ", sTemplateType";
						str += ", sTemplateName";
						str += ", sTemplateXML";
						str += ", sInsert_id";
						str += ", dtInsert_dt";
						str += ", sLastUpdate_id";
						str += ", dtLastUpdate_dt";
						str += ", iConcurrency_id";
            str += ") VALUES (" + m_iTemplate_id ;
						str += ", " + StringToSQLCMDValue("sTemplateCode", sTemplateCode);
						str += ", " + StringToSQLCMDValue("sTemplateType", sTemplateType);
						str += ", " + StringToSQLCMDValue("sTemplateName", sTemplateName);
						str += ", " + StringToSQLCMDValue("sTemplateXML", sTemplateXML);
						str += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
						str += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
						str += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
						str += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
						str += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            str += ")";
	
            return str;
        }

        /// <summary>
        /// Returns Update Statement.
        /// </summary>
        public override string UpdateSQL()
        {
            // Each UpdateSQL call bumps the counter, even if the statement is never executed. In
            // the default unchecked context, 32767 wraps to -32768.
            iConcurrency_id = (System.Int16)(iConcurrency_id + 1) ;

            string str = "UPDATE jalrabexXMLTemplate SET ";
						str += "sTemplateCode = " + StringToSQLCMDValue("sTemplateCode", sTemplateCode) + ", ";
						str += "sTemplateType = " + StringToSQLCMDValue("sTemplateType", sTemplateType) + ", ";
						str += "sTemplateName = " + StringToSQLCMDValue("sTemplateName", sTemplateName) + ", ";
						str += "sTemplateXML = " + StringToSQLCMDValue("sTemplateXML", sTemplateXML) + ", ";
						str += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
						str += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
						str += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
						str += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
						str += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
	
            // Drops the trailing ", " left by the last SET item before the where clause is
            // appended.
            str = str.Substring(0,str.Length-2) + WhereFilterGet() ;
            
            return str;
        }

        /// <summary>
        /// Returns a Delete Statement.
        /// </summary>
        public override string DeleteSQL()
        { 
          string str = "DELETE FROM jalrabexXMLTemplate ";
          str += WhereFilterGet() ;
          return str ;
        }

        /// <summary>
        /// Returns where statement.
        /// </summary>
        public string WhereFilterGet()
        {
            // Shared by SelectSQL, UpdateSQL and DeleteSQL, so the current WhereFilter also scopes
            // updates and deletes.
            switch (m_WhereFilter)
            {
                case WhereFilters.sTemplateCode :
                    return " WHERE sTemplateCode = '" + ConvertStringForSQL(sTemplateCode) + "'" ;

                case WhereFilters.PK_jalrabexTemplate :
                    return " WHERE iTemplate_id = " + iTemplate_id ;

                case WhereFilters.IX_jalrabexTemplate :
                    return " WHERE sTemplateCode = '" + ConvertStringForSQL(sTemplateCode) + "'" ;

                case WhereFilters.VALNOLIAWhereCustom :
                    return " "+ VALNOLIAWhereCustom ;

                case WhereFilters.PrimaryKey :
                    return " WHERE iTemplate_id = " + iTemplate_id ;

                case WhereFilters.None :
                    return "" ;

            }
            // A filter value not listed above yields a clause that matches no rows, so a select
            // returns nothing and an update or delete changes nothing.
            return " WHERE 0 = 1";
        }

        /// <summary>
        /// Returns order by statement.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sTemplateCode :
                    return " ORDER BY sTemplateCode";

                case OrderByFilters.VALNOLIAOrderByCustom :
                    // The custom text follows ORDER BY directly, so it must hold only the sort
                    // list.
                    return " ORDER BY "+ VALNOLIAOrderByCustom ;

                case OrderByFilters.None :
                    return "" ;

            }
            // An unlisted value gives no ordering, unlike WhereFilterGet, which falls back to
            // matching nothing.
            return "";
        }

        /// <summary>
        /// Returns the count of rows after the Open() call .
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }


        /// <summary>
        /// Internal function to fire at the inside of methods to set Propertie values.
        /// </summary>
        private void FillProperties()
        {
			// Called before the reads so that no field state carries over from the previously read
			// row.
			AllFieldToNull() ;
            m_iTemplate_id = FieldToInt32("iTemplate_id") ;
            m_sTemplateCode = FieldToString("sTemplateCode") ;
            // The value is assigned to the field directly, so the blank-to-null rule in the
            // sTemplateType setter does not apply when loading.
            m_sTemplateType = FieldToString("sTemplateType") ;
            m_sTemplateName = FieldToString("sTemplateName") ;
            m_sTemplateXML = FieldToString("sTemplateXML") ;
            m_sInsert_id = FieldToString("sInsert_id") ;
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt") ;
            m_sLastUpdate_id = FieldToString("sLastUpdate_id") ;
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt") ;
						m_iConcurrency_id = FieldToInt16("iConcurrency_id") ;
		}
		
        /// <summary>
        /// Write as Xml node.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            // Element names mirror the column names. LoadFromXML reads the same names, so both
            // methods must change together.
            xmlw.WriteStartElement("XMLTemplate");
            xmlw.WriteAttributeString("iTemplate_id",m_iTemplate_id.ToString()) ;
            xmlw.WriteElementString("sTemplateCode",m_sTemplateCode) ;
            xmlw.WriteElementString("sTemplateType",m_sTemplateType) ;
            xmlw.WriteElementString("sTemplateName",m_sTemplateName) ;
            xmlw.WriteElementString("sTemplateXML",m_sTemplateXML) ;
            xmlw.WriteElementString("sInsert_id",m_sInsert_id) ;
            xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt) ;
            xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id) ;
            xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt) ;
            xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString()) ;
            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Read from an XmlNode
        /// </summary>
        public void LoadFromXML(System.Xml.XmlNode xmlData)
        {
            // The attribute and every child element must be present. A missing one makes the
            // indexer return null, and the dereference throws NullReferenceException.
            iTemplate_id = ConvertToInt32(xmlData.Attributes["iTemplate_id"].Value);
            sTemplateCode = xmlData["sTemplateCode"].InnerText;
            // This goes through the setter, so an empty element flags sTemplateType null.
            sTemplateType = xmlData["sTemplateType"].InnerText;
            sTemplateName = xmlData["sTemplateName"].InnerText;
            sTemplateXML = xmlData["sTemplateXML"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws FormatException on empty or non-numeric text, and
            // OverflowException outside -32768..32767.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        /// <summary>
        /// Obtain the value of a new Primary Key.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSQL = "SELECT MAX(iTemplate_id) FROM jalrabexXMLTemplate";
            // With existing ids 3 and 9, the new key is 10. Gaps below the maximum are never
            // reused.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection))+1;
        }
        /// <summary>
        /// Obtain the value of a new Primary Key.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // Reading through tr means rows inserted earlier in the same transaction count toward
            // MAX.
            string strSQL = "SELECT MAX(iTemplate_id) FROM jalrabexXMLTemplate";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,tr))+1;
        }

    }
} 
