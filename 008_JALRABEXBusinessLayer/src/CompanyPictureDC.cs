/*
 * Maps rows of the jalrabexCompanyPicture table to a single object. The filter enums pick which
 * SELECT, UPDATE and DELETE text is built, and the attribute fields hold one row's column values.
 * Reads go through Open or LoadByPK, which fill m_DataSet; Read then copies one row at a time into
 * the fields through FillProperties. Writes build SQL text from the current field values and the
 * current WhereFilter, then hand it to VALNOLIAUtility to run on Connection. SaveAsXML and
 * LoadFromXML move the same fields to and from an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class CompanyPictureDC : ISCDDC
	{
    #region Enums

    /// <summary>
    /// Only All and the custom value exist; any value other than ISCDSelectCustom makes SelectSQL
    /// build its default statement.
    /// </summary>
    public enum SelectFilters
    {
      // normal ones below
      All,
      // Custom ones below
      ISCDSelectCustom=255,
    }
    
    /// <summary>
    /// Chooses the clause WhereFilterGet returns. sCompanyCode and the FK value give the same
    /// clause, and so do PK_jalrabexCompanyPicture and PrimaryKey.
    /// </summary>
    public enum WhereFilters
    {
      sCompanyCode=1,
      FK_jalrabexCompanyPicture_jalrabexCompany=2,
      PK_jalrabexCompanyPicture=3,
      IX_jalrabexCompanyPicture=4,
      None=0,
      ISCDWhereCustom=255,
      PrimaryKey=256,
    }

    public enum OrderByFilters
    {
      sCompanyCode=1,
      None=0,
      ISCDOrderByCustom=255,
    }

    #endregion

    /// <summary>
    /// Left unset, these fields are 0, which is All, None and None. A new object's SelectSQL
    /// therefore reads the whole table with no WHERE or ORDER BY.
    /// </summary>
    private CompanyPictureDC.SelectFilters    m_SelectFilter;
    private CompanyPictureDC.WhereFilters     m_WhereFilter;
    private CompanyPictureDC.OrderByFilters   m_OrderByFilter;

    /// <summary>
    /// Registers iPicture_id as the single primary-key column in PKFields.
    /// </summary>
    public CompanyPictureDC()
		{ 
      PKFields    = new string[1];
			PKFields[0] = "iPicture_id";
		}

    /// <summary>
    /// Chains to the default constructor, so PKFields is set before Connection is stored.
    /// </summary>
    public CompanyPictureDC(SqlConnection cn) : this()
    {
      Connection = cn;
    }
    
    #region enum properties

    public CompanyPictureDC.SelectFilters SelectFilter
    {
      get{return m_SelectFilter;}
      set{m_SelectFilter=value;}
    }

    public CompanyPictureDC.WhereFilters WhereFilter
    {
      get{return m_WhereFilter;}
      set{m_WhereFilter=value;}
    }

    public CompanyPictureDC.OrderByFilters OrderByFilter
    {
      get{return m_OrderByFilter;}
      set{m_OrderByFilter=value;}
    }

    #endregion

    #region attributes

    /// <summary>
    /// When true, InsertSQL overwrites iPicture_id with the generated key; set it to false to
    /// insert with a caller-chosen iPicture_id.
    /// </summary>
    private bool    m_PKGenerate=true;
    private int			m_iPicture_id;
    private string			m_sCompanyCode="";
    private string			m_sPictureCode="";
    private string			m_sInsert_id;
    private string			m_dtInsert_dt;
    private string			m_sLastUpdate_id;
    private string			m_dtLastUpdate_dt;
    private short			m_iConcurrency_id;

		#endregion
		
		#region properties

		public bool PKGenerate
		{
      get{return m_PKGenerate;}
			set{m_PKGenerate=value;}
		}
		public int iPicture_id
		{
			get{return m_iPicture_id;}
			set{m_iPicture_id=value;}
		}
        public string TableName
        {
            get
            {
                return "jalrabexCompanyPicture";
            }
        }
		/// <summary>
		/// Like the other column setters below, it stores the value and then calls FieldToNotNull
		/// with the column name; the iPicture_id setter makes no such call.
		/// </summary>
		public string sCompanyCode
		{
			get{return m_sCompanyCode;}
			set
			{
				m_sCompanyCode=value;
				FieldToNotNull("sCompanyCode");
			}
		}
		public string sPictureCode
		{
			get{return m_sPictureCode;}
			set
			{
				m_sPictureCode=value;
				FieldToNotNull("sPictureCode");
			}
		}
		public string sInsert_id
		{
			get{return m_sInsert_id;}
			set
			{
				m_sInsert_id=value;
				FieldToNotNull("sInsert_id");
			}
		}
		public string dtInsert_dt
		{
			get{return m_dtInsert_dt;}
			set
			{
				m_dtInsert_dt=value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		public string sLastUpdate_id
		{
			get{return m_sLastUpdate_id;}
			set
			{
				m_sLastUpdate_id=value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		public string dtLastUpdate_dt
		{
			get{return m_dtLastUpdate_dt;}
			set
			{
				m_dtLastUpdate_dt=value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
		public short iConcurrency_id
		{
			get{return m_iConcurrency_id;}
			set
			{
				m_iConcurrency_id=value;
				FieldToNotNull("iConcurrency_id");
			}
		}
		#endregion

    #region Public methods

    public virtual void LoadByPK(int iPK)
    {
      // WhereFilter stays PrimaryKey after this call, so it also shapes any later Select, Update
      // or Delete text.
      WhereFilter = WhereFilters.PrimaryKey;

      iPicture_id=iPK;
      m_DataSet=VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
      m_TotalRows=m_DataSet.Tables[0].Rows.Count;
      // The index is 0 only when exactly one row comes back; on zero or several rows it is -1, and
      // FillProperties still runs.
      if (m_TotalRows==1)
        iDataTableIndex=0;
      else
        iDataTableIndex=-1;
      FillProperties();
    }

    public virtual void Insert()
    {
      // InsertSQL() queries MAX(iPicture_id) before the INSERT runs, so Insert makes two round
      // trips and, when PKGenerate is true, leaves the new key in iPicture_id.
      VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection);
    }

    public virtual void UpdateByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;

      iPicture_id=iPK;
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
    }

    public virtual void DeleteByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;

      iPicture_id=iPK;
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
    }

    public virtual void Delete(bool isZeroRowsOK)
    {
      // Uses whatever WhereFilter is current; with None, DeleteSQL has no WHERE clause and the
      // statement covers every row.
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
    }

    public void Open(bool isUseBuffer)
    {
      // Resets the cursor before loading, so a following Read loop starts at row 0. isUseBuffer
      // picks getDataSetBuffer over getDataSet.
      iDataTableIndex=0;
      if (isUseBuffer)
        m_DataSet=VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
      else
        m_DataSet=VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
      m_TotalRows=m_DataSet.Tables[0].Rows.Count;
    }

    /// <summary>
    /// Copies the row at iDataTableIndex into the fields and then advances. With 2 rows, index 0
    /// fills row 0, index 1 fills row 1, and then 2 &gt; 1 returns false. Call Open or LoadByPK
    /// first so that m_DataSet exists.
    /// </summary>
    public bool Read()
    {
      if (iDataTableIndex>(m_DataSet.Tables[0].Rows.Count-1))
        return false;
      else
      {
        FillProperties();
        iDataTableIndex++;
        return true;
      }
    }
    
    #endregion

    #region ISCDDC implementation methods
    
		/// <summary>returns a DataSet with fill filter</summary>
    public DataSet GetDataSet()
    {
      // Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so RowCount
      // keeps the count from the last Open or LoadByPK.
      m_DataSet=VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
	    return m_DataSet;
    }

    #region SQL methods

    public override string SelectSQL()
    {
      switch (m_SelectFilter)
      {
        case SelectFilters.ISCDSelectCustom: // User custom Select
          // The custom text is returned as is, so WhereFilter and OrderByFilter play no part.
          return VALNOLIASelectCustom;
          
        default:
			    // For example, WhereFilter PrimaryKey with iPicture_id 7 and OrderByFilter
			    // sCompanyCode give SELECT * FROM jalrabexCompanyPicture  WHERE iPicture_id = 7
			    // ORDER BY sCompanyCode.
			    return "SELECT * FROM jalrabexCompanyPicture " + WhereFilterGet() + OrderByFilterGet();
      }
    }

    public override string InsertSQL()
    {
      // The key is MAX(iPicture_id) + 1, read outside any transaction; the next overload reads it
      // inside tr.
      int iNextID=GetNewPrimaryKey();
      return InsertSQL(iNextID);
    }

    public override string InsertSQL(SqlTransaction tr)
    {
      int iNextID=GetNewPrimaryKey(tr);
      return InsertSQL(iNextID);
    }

    public override string InsertSQL(int iNextID)
    {
      // Every inserted row starts with concurrency 1. It is set through the property before the
      // VALUES list reads it.
      iConcurrency_id=1;
      if (PKGenerate)
        m_iPicture_id=iNextID;

      string   strTemp =  "INSERT INTO jalrabexCompanyPicture (iPicture_id";
      strTemp = strTemp + ", sCompanyCode";
      strTemp = strTemp + ", sPictureCode";
      strTemp = strTemp + ", sInsert_id";
      strTemp = strTemp + ", dtInsert_dt";
      strTemp = strTemp + ", sLastUpdate_id";
      strTemp = strTemp + ", dtLastUpdate_dt";
      strTemp = strTemp + ", iConcurrency_id";
      // iPicture_id is written as a bare number; the other values go through the base-class
      // converters, which also receive the column name.
      strTemp = strTemp + ") VALUES (" + m_iPicture_id;
      strTemp = strTemp + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
      strTemp = strTemp + ", " + StringToSQLCMDValue("sPictureCode", sPictureCode);
      strTemp = strTemp + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
      strTemp = strTemp + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
      strTemp = strTemp + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
      strTemp = strTemp + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
      strTemp = strTemp + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
      strTemp = strTemp + ")";
      return strTemp;
    }
    
    public override string UpdateSQL()
    {
      // The increment happens on each call, even if the text is never executed, so building it
      // twice raises the value by 2.
      iConcurrency_id++;

      string   strTemp="UPDATE jalrabexCompanyPicture SET ";
      strTemp = strTemp + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
      strTemp = strTemp + "sPictureCode = " + StringToSQLCMDValue("sPictureCode", sPictureCode) + ", ";
      strTemp = strTemp + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
      strTemp = strTemp + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
      strTemp = strTemp + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
      strTemp = strTemp + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
      strTemp = strTemp + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
    
      // Each SET item ends in a comma and a space. Cutting the last two characters drops the final
      // pair before the WHERE text is appended, so ...iConcurrency_id = 3,  becomes
      // ...iConcurrency_id = 3.
      strTemp = strTemp.Substring(0,strTemp.Length-2) + WhereFilterGet();
      return strTemp;
    }

    public override string DeleteSQL()
    {
      string       strTemp="DELETE FROM jalrabexCompanyPicture ";

      strTemp=strTemp + WhereFilterGet();
      return strTemp;
    }

    public string WhereFilterGet()
    {
      switch (m_WhereFilter)
      {
        case WhereFilters.sCompanyCode:
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
        case WhereFilters.FK_jalrabexCompanyPicture_jalrabexCompany:
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
        case WhereFilters.PK_jalrabexCompanyPicture:
          return " WHERE iPicture_id = " + iPicture_id;
        case WhereFilters.IX_jalrabexCompanyPicture:
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPictureCode = '" + ConvertStringForSQL(sPictureCode) + "'";
        case WhereFilters.ISCDWhereCustom: // User custom where
          // The custom text must carry its own WHERE keyword; only a leading space is added.
          return " " + VALNOLIAWhereCustom;

        case WhereFilters.None:
          return "";
        case WhereFilters.PrimaryKey:
          return " WHERE iPicture_id = " + iPicture_id;
        default:
          // Any value without a case yields a condition that no row meets, so the statement
          // matches nothing.
          return " WHERE 0 = 1"; // invalid WhereFilter param
       }
    }
    
    public string OrderByFilterGet()
    {
      switch (m_OrderByFilter)
      {
        case OrderByFilters.sCompanyCode:
          return " ORDER BY sCompanyCode";
        case OrderByFilters.ISCDOrderByCustom: // User custom order by
          // Unlike the custom WHERE, the ORDER BY keyword is supplied here, so
          // VALNOLIAOrderByCustom holds only the column list.
          return " ORDER BY " + VALNOLIAOrderByCustom;

        // No order by fields
        case OrderByFilters.None:
          return "";
       }
      // Values without a case, such as an integer cast to the enum, fall through to no ordering.
      return "";
    }
    #endregion
    
    public int RowCount()
    {
      // Holds the count stored by the last Open or LoadByPK.
      return m_TotalRows;
    }

    #endregion

    private void FillProperties()
    {
      // Assigns the backing fields directly, which bypasses the property setters and their
      // FieldToNotNull calls.
      AllFieldToNull();
			m_iPicture_id=FieldToInt32("iPicture_id");
			m_sCompanyCode=FieldToString("sCompanyCode");
			m_sPictureCode=FieldToString("sPictureCode");
			m_sInsert_id=FieldToString("sInsert_id");
			m_dtInsert_dt=FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id=FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt=FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id=FieldToInt16("iConcurrency_id");
    }
    
    #region XML methods
    
    public void SaveAsXML(XmlWriter xmlw)
    {
        // Writes iPicture_id as an attribute and each other column as a child element, which is
        // the shape LoadFromXML reads back.
        xmlw.WriteStartElement("CompanyPicture");
        xmlw.WriteAttributeString("iPicture_id", m_iPicture_id.ToString());
        xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
        xmlw.WriteElementString("sPictureCode", m_sPictureCode);
        xmlw.WriteElementString("sInsert_id", m_sInsert_id);
        xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
        xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
        xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
        xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
        xmlw.WriteEndElement();
    }

    public void LoadFromXML(XmlNode  xmlData)
    {
      // Goes through the public setters, so every column except iPicture_id also reaches
      // FieldToNotNull. If a child element is missing, the XmlNode indexer returns null and the
      // read throws NullReferenceException. An iConcurrency_id text outside the Int16 range makes
      // Convert.ToInt16 throw.
      iPicture_id=ConvertToInt32(xmlData.Attributes["iPicture_id"].Value);
			sCompanyCode=xmlData["sCompanyCode"].InnerText;
			sPictureCode=xmlData["sPictureCode"].InnerText;
			sInsert_id=xmlData["sInsert_id"].InnerText;
			dtInsert_dt=xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id=xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt=xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id=System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    }
    
    #endregion

    #region Get new PK methods
    
    public int GetNewPrimaryKey()
    {
      string   sqlText="SELECT MAX(iPicture_id) FROM jalrabexCompanyPicture";
      // Adds one to the highest stored key; for example, a highest key of 41 gives 42.
      return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlText,Connection))+1);
    }
    
    private int GetNewPrimaryKey(SqlTransaction tr)
    {
      string   sqlText="SELECT MAX(iPicture_id) FROM jalrabexCompanyPicture";
      // The same query runs on tr, so it sees rows already inserted within that transaction.
      return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlText,tr))+1);
    }
    
    #endregion
  }
}
