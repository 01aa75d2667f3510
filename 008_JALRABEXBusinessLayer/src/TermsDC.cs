using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

//Table name : jalrabexTerms
namespace JALRABEX.BusinessLayer
{
/// <summary>
/// Table Schema.
/// </summary>
    public class TermsDCSchema
    {
        public static string iTerms_id { get { return "iTerms_id" ; } }
        public static string sTermsHeader { get { return "sTermsHeader" ; } }
        public static string sTermsText { get { return "sTermsText" ; } }
        public static string sInsert_id { get { return "sInsert_id" ; } }
        public static string dtInsert_dt { get { return "dtInsert_dt" ; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id" ; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt" ; } }
        public static string iConcurrency_id { get { return "iConcurrency_id" ; } }
        public static int iTerms_idMaxLength { get { return 0 ; } }
        public static int sTermsHeaderMaxLength { get { return 100 ; } }
        public static int sTermsTextMaxLength { get { return 4000 ; } }
        public static int sInsert_idMaxLength { get { return 50 ; } }
        public static int dtInsert_dtMaxLength { get { return 0 ; } }
        public static int sLastUpdate_idMaxLength { get { return 50 ; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0 ; } }
        public static int iConcurrency_idMaxLength { get { return 0 ; } }
    }


    // **************************************************************************************************
    // * TermsDC
    // **************************************************************************************************
    public class  TermsDC  : ISCDDC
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
            sTermsHeader = 1, 
            PK_jalrabexTerms = 2, 
            IX_jalrabexTerms = 3, 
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
          /// Order By sTermsHeader.
          /// </summary>
            sTermsHeader = 1, 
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

        private int m_iTerms_id;

        private bool m_PKGenerate = true;

        private string m_sTermsHeader = "";

        private string m_sTermsText = "";

        private string m_sInsert_id;

        private string m_dtInsert_dt;

        private string m_sLastUpdate_id;

        private string m_dtLastUpdate_dt;

        private short m_iConcurrency_id;

        /// <summary>
        /// Constructor Initialises.
        /// </summary>
        public TermsDC()
        {
            PKFields = new string[1] ;
            PKFields[0] = "iTerms_id" ;
        }

        public TermsDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }


        /// <summary>
        /// Select filter to be used for Open() calls.
        /// </summary>
        public TermsDC.SelectFilters SelectFilter
        { 
          get { return m_SelectFilter; } 
          set { m_SelectFilter = value; } 
        }

        /// <summary>
        /// Where filter to be used for the Open() calls.
        /// </summary>
        public TermsDC.WhereFilters WhereFilter
        { 
          get { return m_WhereFilter; } 
          set { m_WhereFilter = value; } 
        }

        /// <summary>
        /// Order By filter to be used for the Open() calls.
        /// </summary>
        public TermsDC.OrderByFilters OrderByFilter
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
        /// Target field : iTerms_id
        /// </summary>
        public int iTerms_id
        { 
          get { return m_iTerms_id; } 
          set { m_iTerms_id = value; } 
        }

        public string TableName
        { 
          get { return "jalrabexTerms" ; } 
        }

        /// <summary>
        /// Target field : sTermsHeader
        /// </summary>
        public string sTermsHeader 
        { 
          get { return m_sTermsHeader ; } 
          set { m_sTermsHeader = value ; FieldToNotNull("sTermsHeader"); } 
        } 

        /// <summary>
        /// Target field : sTermsText
        /// </summary>
        public string sTermsText 
        { 
          get { return m_sTermsText ; } 
          set { m_sTermsText = value ; FieldToNotNull("sTermsText"); } 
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
            WhereFilter = WhereFilters.PrimaryKey;
            iTerms_id = iPK;

            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection) ;
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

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
           InsertInOwnTransaction();
        }

        /// <summary>
        /// Update a single record.
        /// </summary>
        /// <param name="iPK">The value of the Primary Key.</param>
        public virtual void UpdateByPK(int  iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iTerms_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection) ;
        }

        /// <summary>
        /// Delete a single row by Primary Key.
        /// </summary>
        /// <param name="iPK">The value of the Primary Key.</param>
        public virtual void DeleteByPK(int  iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iTerms_id = iPK;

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
          switch (m_SelectFilter)
          {
            case SelectFilters.VALNOLIASelectCustom :
              return VALNOLIASelectCustom ;
          }
		  
          return "SELECT * FROM jalrabexTerms " + WhereFilterGet() + OrderByFilterGet();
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
            iConcurrency_id = 1 ;

            if (m_PKGenerate)
			    m_iTerms_id = iNextID;
            
						string str = "INSERT INTO jalrabexTerms (iTerms_id";
						str += ", sTermsHeader";
						str += ", sTermsText";
						str += ", sInsert_id";
						str += ", dtInsert_dt";
						str += ", sLastUpdate_id";
						str += ", dtLastUpdate_dt";
						str += ", iConcurrency_id";
            str += ") VALUES (" + m_iTerms_id ;
						str += ", " + StringToSQLCMDValue("sTermsHeader", sTermsHeader);
						str += ", " + StringToSQLCMDValue("sTermsText", sTermsText);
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
            iConcurrency_id = (System.Int16)(iConcurrency_id + 1) ;

            string str = "UPDATE jalrabexTerms SET ";
						str += "sTermsHeader = " + StringToSQLCMDValue("sTermsHeader", sTermsHeader) + ", ";
						str += "sTermsText = " + StringToSQLCMDValue("sTermsText", sTermsText) + ", ";
						str += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
						str += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
						str += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
						str += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
						str += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
	
            str = str.Substring(0,str.Length-2) + WhereFilterGet() ;
            
            return str;
        }

        /// <summary>
        /// Returns a Delete Statement.
        /// </summary>
        public override string DeleteSQL()
        { 
          string str = "DELETE FROM jalrabexTerms ";
          str += WhereFilterGet() ;
          return str ;
        }

        /// <summary>
        /// Returns where statement.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sTermsHeader :
                    return " WHERE sTermsHeader = '" + ConvertStringForSQL(sTermsHeader) + "'" ;

                case WhereFilters.PK_jalrabexTerms :
                    return " WHERE iTerms_id = " + iTerms_id ;

                case WhereFilters.IX_jalrabexTerms :
                    return " WHERE sTermsHeader = '" + ConvertStringForSQL(sTermsHeader) + "'" ;

                case WhereFilters.VALNOLIAWhereCustom :
                    return " "+ VALNOLIAWhereCustom ;

                case WhereFilters.PrimaryKey :
                    return " WHERE iTerms_id = " + iTerms_id ;

                case WhereFilters.None :
                    return "" ;

            }
            return " WHERE 0 = 1";
        }

        /// <summary>
        /// Returns order by statement.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sTermsHeader :
                    return " ORDER BY sTermsHeader";

                case OrderByFilters.VALNOLIAOrderByCustom :
                    return " ORDER BY "+ VALNOLIAOrderByCustom ;

                case OrderByFilters.None :
                    return "" ;

            }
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
			AllFieldToNull() ;
            m_iTerms_id = FieldToInt32("iTerms_id") ;
            m_sTermsHeader = FieldToString("sTermsHeader") ;
            m_sTermsText = FieldToString("sTermsText") ;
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
            xmlw.WriteStartElement("Terms");
            xmlw.WriteAttributeString("iTerms_id",m_iTerms_id.ToString()) ;
            xmlw.WriteElementString("sTermsHeader",m_sTermsHeader) ;
            xmlw.WriteElementString("sTermsText",m_sTermsText) ;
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
            iTerms_id = ConvertToInt32(xmlData.Attributes["iTerms_id"].Value);
            sTermsHeader = xmlData["sTermsHeader"].InnerText;
            sTermsText = xmlData["sTermsText"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
        /// <summary>
        /// Obtain the value of a new Primary Key.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSQL = "SELECT MAX(iTerms_id) FROM jalrabexTerms";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection))+1;
        }
        /// <summary>
        /// Obtain the value of a new Primary Key.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQL = "SELECT MAX(iTerms_id) FROM jalrabexTerms WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,tr))+1;
        }

    }
} 
