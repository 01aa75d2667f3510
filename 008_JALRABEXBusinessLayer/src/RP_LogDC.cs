/*
 * Maps one row of the jalrabexRP_Log table onto typed properties and turns those properties into
 * SQL text, which it runs through VALNOLIAUtility on the Connection the caller supplies.
 * SelectFilter, WhereFilter and OrderByFilter are shared state: SelectSQL, UpdateSQL and DeleteSQL
 * read them through WhereFilterGet and OrderByFilterGet, so they must be set before the SQL is
 * built. The ByPK methods overwrite WhereFilter with PrimaryKey and leave it that way. Reading
 * goes Open first, then repeated Read calls, each copying a row of m_DataSet into the backing
 * fields through FillProperties and moving iDataTableIndex on. Inserts take their key from
 * GetNewPrimaryKey, which adds one to the largest stored iRP_id, and SaveAsXML and LoadFromXML use
 * the same element names so a row can be written out and read back.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data class for one row of the jalrabexRP_Log table. Each column maps to a property. The SQL
	/// text for select, insert, update and delete is built from the current filter settings, and
	/// the object can be saved to XML and loaded back from it.
	/// </summary>
	public class RP_LogDC : ISCDDC 
  {
    /// <summary>
    /// Defaults to All, the enum's zero value, so a new object selects with the generated statement
    /// until a caller asks for the custom one.
    /// </summary>
    private SelectFilters m_SelectFilter;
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

    /// <summary>
    /// Only VALNOLIASelectCustom changes what SelectSQL returns; All, and any value not named here,
    /// fall through to the generated SELECT.
    /// </summary>
    public enum SelectFilters 
    {
      All = 0,
      /// <summary>
      /// This custom option makes SelectSQL return VALNOLIASelectCustom in place of the generated
      /// statement.
      /// </summary>
      VALNOLIASelectCustom = 255
    }

    /// <summary>
    /// Defaults to None, the zero value, so until a filter is chosen WhereFilterGet returns an
    /// empty string and UpdateSQL or DeleteSQL built at that point carry no WHERE clause and apply
    /// to every row of the table.
    /// </summary>
    private WhereFilters m_WhereFilter;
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

    /// <summary>
    /// These values are matched one at a time by WhereFilterGet, not combined as flags: a value not
    /// named here, such as (WhereFilters)3, produces WHERE 0 = 1 and so matches no row.
    /// </summary>
    public enum WhereFilters 
    {
      sCompanyCode = 1,
      PK_jalrabexRP_Log = 2,
      None = 0,
      VALNOLIAWhereCustom = 255,
      /// <summary>
      /// PrimaryKey and PK_jalrabexRP_Log both filter on iRP_id. The ByPK methods set PrimaryKey.
      /// </summary>
      PrimaryKey = 256
    }

    /// <summary>
    /// Defaults to None, so SelectSQL adds no ORDER BY until a sort is chosen.
    /// </summary>
    private OrderByFilters m_OrderByFilter;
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

    /// <summary>
    /// Only sCompanyCode has a built-in sort; None, and any value not named here, give no ORDER BY
    /// at all.
    /// </summary>
    public enum OrderByFilters 
    {
      sCompanyCode = 1,
      None = 0,
      VALNOLIAOrderByCustom = 255
    }

    /// <summary>
    /// When true, the default, InsertSQL(int) overwrites m_iRP_id with the key passed in; when
    /// false the INSERT uses whatever iRP_id already holds, so the caller must set the key before
    /// inserting.
    /// </summary>
    private bool m_PKGenerate = true;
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

    /// <summary>
    /// Unlike the column properties below, this setter makes no FieldToNotNull call; the ByPK
    /// methods use it to store the key that WhereFilterGet then reads for its PrimaryKey and
    /// PK_jalrabexRP_Log cases.
    /// </summary>
    private int m_iRP_id;
    public int iRP_id			
    {
      get
      {
        return m_iRP_id;
      }
      set
      {
        m_iRP_id = value;
      } 
    }

		/// <summary>
		/// Records iRP_id as the one key column name in PKFields; the Connection constructor chains
		/// here so both constructors fill it.
		/// </summary>
		public  RP_LogDC() 
    {
      PKFields = new string[1];
      PKFields[0] = "iRP_id";
		}

    /// <summary>
    /// Every database method in this class runs on this Connection, so it must be set, here or
    /// through the property, before LoadByPK, Open, Insert or the update and delete calls.
    /// </summary>
    public RP_LogDC(SqlConnection cn) : this()
    {
      Connection = cn; 
    }

    // Properties with get and set

    public string TableName
		{
			// Constant table name; the SQL builders below spell the name out themselves and do not
			// read this property, so a rename has to change both.
			get 
      {
        return "jalrabexRP_Log";
      }
    }


		/// <summary>
		/// Required string columns such as this one start as an empty string and their setters call
		/// FieldToNotNull on every assignment, even for null or blank text, unlike the optional
		/// strings further down.
		/// </summary>
		private string m_sCompanyCode = "";
    public string sCompanyCode
		{
			get 
      {
        return m_sCompanyCode;
      }
			set 
      {
        m_sCompanyCode = value;
        FieldToNotNull("sCompanyCode");
      }
		}


		private string m_sRPNum = "";
    public string sRPNum
		{
			get 
      {
        return m_sRPNum;
      }
			set 
      {
        m_sRPNum = value;
        FieldToNotNull("sRPNum");
      }
		}


		/// <summary>
		/// Flags start false and their setters call FieldToNotNull for true and false alike, so
		/// assigning false is still recorded as a set value.
		/// </summary>
		private bool m_isRPReceipt;
    public bool isRPReceipt
		{
			get 
      {
        return m_isRPReceipt;
      }
			set 
      {
        m_isRPReceipt = value;
        FieldToNotNull("isRPReceipt");
      }
		}


		private bool m_isRPMisc;
    public bool isRPMisc
		{
			get 
      {
        return m_isRPMisc;
      }
			set 
      {
        m_isRPMisc = value;
        FieldToNotNull("isRPMisc");
      }
		}


		private bool m_isRPBank;
    public bool isRPBank
		{
			get 
      {
        return m_isRPBank;
      }
			set 
      {
        m_isRPBank = value;
        FieldToNotNull("isRPBank");
      }
		}


		/// <summary>
		/// Date columns are held as strings with no initial value, so they stay null until set or
		/// loaded; the text is handed unparsed to DateTimeToSQLCMDValue and written to XML as is.
		/// </summary>
		private string m_dtRPDate;
    public string dtRPDate
		{
			get 
      {
        return m_dtRPDate;
      }
			set 
      {
        m_dtRPDate = value;
        FieldToNotNull("dtRPDate");
      }
		}


		private string m_sBPCode = "";
    public string sBPCode
		{
			get 
      {
        return m_sBPCode;
      }
			set 
      {
         m_sBPCode = value;
         // Optional strings choose the null marking by content: null, empty or whitespace-only
         // text such as "   " goes to FieldToNull, anything else to FieldToNotNull, while the
         // backing field keeps the value exactly as given.
         if (value == null || value.Trim() == "") FieldToNull("sBPCode");
         else FieldToNotNull("sBPCode"); 
      }
		}

		private string m_sBPLocationCode = "";
    public string sBPLocationCode
		{
			get 
      {
        return m_sBPLocationCode;
      }
			set 
      {
         m_sBPLocationCode = value;
         if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode");
         else FieldToNotNull("sBPLocationCode"); 
      }
		}

		private string m_sRPName = "";
    public string sRPName
		{
			get 
      {
        return m_sRPName;
      }
			set 
      {
         m_sRPName = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPName");
         else FieldToNotNull("sRPName"); 
      }
		}

		private string m_sRPChequeName = "";
    public string sRPChequeName
		{
			get 
      {
        return m_sRPChequeName;
      }
			set 
      {
         m_sRPChequeName = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPChequeName");
         else FieldToNotNull("sRPChequeName"); 
      }
		}

		private string m_sRPUEN = "";
    public string sRPUEN
		{
			get 
      {
        return m_sRPUEN;
      }
			set 
      {
         m_sRPUEN = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPUEN");
         else FieldToNotNull("sRPUEN"); 
      }
		}

		private string m_sRPMode = "";
    public string sRPMode
		{
			get 
      {
        return m_sRPMode;
      }
			set 
      {
         m_sRPMode = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPMode");
         else FieldToNotNull("sRPMode"); 
      }
		}

		private string m_sRPRef = "";
    public string sRPRef
		{
			get 
      {
        return m_sRPRef;
      }
			set 
      {
         m_sRPRef = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPRef");
         else FieldToNotNull("sRPRef"); 
      }
		}

		private string m_sRPRemark = "";
    public string sRPRemark
		{
			get 
      {
        return m_sRPRemark;
      }
			set 
      {
         m_sRPRemark = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPRemark");
         else FieldToNotNull("sRPRemark"); 
      }
		}

		private string m_sRPComment = "";
    public string sRPComment
		{
			get 
      {
        return m_sRPComment;
      }
			set 
      {
         m_sRPComment = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPComment");
         else FieldToNotNull("sRPComment"); 
      }
		}

		private string m_sRPChartBank = "";
    public string sRPChartBank
		{
			get 
      {
        return m_sRPChartBank;
      }
			set 
      {
         m_sRPChartBank = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPChartBank");
         else FieldToNotNull("sRPChartBank"); 
      }
		}

		private string m_sRPChartCharges = "";
    public string sRPChartCharges
		{
			get 
      {
        return m_sRPChartCharges;
      }
			set 
      {
         m_sRPChartCharges = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPChartCharges");
         else FieldToNotNull("sRPChartCharges"); 
      }
		}

		private string m_sRPChartExchange = "";
    public string sRPChartExchange
		{
			get 
      {
        return m_sRPChartExchange;
      }
			set 
      {
         m_sRPChartExchange = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPChartExchange");
         else FieldToNotNull("sRPChartExchange"); 
      }
		}

		/// <summary>
		/// Like sCompanyCode and sRPNum, this column is marked not null on every set even when
		/// empty, whereas the chart and transaction-currency strings around it switch to
		/// FieldToNull when blank.
		/// </summary>
		private string m_sCurrencyCode = "";
    public string sCurrencyCode
		{
			get 
      {
        return m_sCurrencyCode;
      }
			set 
      {
        m_sCurrencyCode = value;
        FieldToNotNull("sCurrencyCode");
      }
		}


		/// <summary>
		/// Amounts start at zero and are always marked not null by their setters, so a zero amount
		/// is written as a value rather than as a null.
		/// </summary>
		private decimal m_nRPCharges;
    public decimal nRPCharges
		{
			get 
      {
        return m_nRPCharges;
      }
			set 
      {
        m_nRPCharges = value;
        FieldToNotNull("nRPCharges");
      }
		}


		private decimal m_nRPExchange;
    public decimal nRPExchange
		{
			get 
      {
        return m_nRPExchange;
      }
			set 
      {
        m_nRPExchange = value;
        FieldToNotNull("nRPExchange");
      }
		}


		private string m_sRPTransCurrency = "";
    public string sRPTransCurrency
		{
			get 
      {
        return m_sRPTransCurrency;
      }
			set 
      {
         m_sRPTransCurrency = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPTransCurrency");
         else FieldToNotNull("sRPTransCurrency"); 
      }
		}

		private decimal m_nRPTransAmount;
    public decimal nRPTransAmount
		{
			get 
      {
        return m_nRPTransAmount;
      }
			set 
      {
        m_nRPTransAmount = value;
        FieldToNotNull("nRPTransAmount");
      }
		}


		private decimal m_nRPTransExchange;
    public decimal nRPTransExchange
		{
			get 
      {
        return m_nRPTransExchange;
      }
			set 
      {
        m_nRPTransExchange = value;
        FieldToNotNull("nRPTransExchange");
      }
		}


		private decimal m_nRPBankAmount;
    public decimal nRPBankAmount
		{
			get 
      {
        return m_nRPBankAmount;
      }
			set 
      {
        m_nRPBankAmount = value;
        FieldToNotNull("nRPBankAmount");
      }
		}


		private bool m_isRPVoid;
    public bool isRPVoid
		{
			get 
      {
        return m_isRPVoid;
      }
			set 
      {
        m_isRPVoid = value;
        FieldToNotNull("isRPVoid");
      }
		}


		private bool m_isRPAC;
    public bool isRPAC
		{
			get 
      {
        return m_isRPAC;
      }
			set 
      {
        m_isRPAC = value;
        FieldToNotNull("isRPAC");
      }
		}


		private bool m_isRPBearer;
    public bool isRPBearer
		{
			get 
      {
        return m_isRPBearer;
      }
			set 
      {
        m_isRPBearer = value;
        FieldToNotNull("isRPBearer");
      }
		}


		private bool m_isRPRemark;
    public bool isRPRemark
		{
			get 
      {
        return m_isRPRemark;
      }
			set 
      {
        m_isRPRemark = value;
        FieldToNotNull("isRPRemark");
      }
		}


		private bool m_isPrintLH;
    public bool isPrintLH
		{
			get 
      {
        return m_isPrintLH;
      }
			set 
      {
        m_isPrintLH = value;
        FieldToNotNull("isPrintLH");
      }
		}


		private string m_sRPDocuProperties = "";
    public string sRPDocuProperties
		{
			get 
      {
        return m_sRPDocuProperties;
      }
			set 
      {
         m_sRPDocuProperties = value;
         if (value == null || value.Trim() == "") FieldToNull("sRPDocuProperties");
         else FieldToNotNull("sRPDocuProperties"); 
      }
		}

		private string m_sLayoutCode = "";
    public string sLayoutCode
		{
			get 
      {
        return m_sLayoutCode;
      }
			set 
      {
         m_sLayoutCode = value;
         if (value == null || value.Trim() == "") FieldToNull("sLayoutCode");
         else FieldToNotNull("sLayoutCode"); 
      }
		}

		private string m_sLayoutSize = "";
    public string sLayoutSize
		{
			get 
      {
        return m_sLayoutSize;
      }
			set 
      {
         m_sLayoutSize = value;
         if (value == null || value.Trim() == "") FieldToNull("sLayoutSize");
         else FieldToNotNull("sLayoutSize"); 
      }
		}

		private string m_sDocuTitle = "";
    public string sDocuTitle
		{
			get 
      {
        return m_sDocuTitle;
      }
			set 
      {
         m_sDocuTitle = value;
         if (value == null || value.Trim() == "") FieldToNull("sDocuTitle");
         else FieldToNotNull("sDocuTitle"); 
      }
		}

		private string m_sDocuRef1 = "";
    public string sDocuRef1
		{
			get 
      {
        return m_sDocuRef1;
      }
			set 
      {
         m_sDocuRef1 = value;
         if (value == null || value.Trim() == "") FieldToNull("sDocuRef1");
         else FieldToNotNull("sDocuRef1"); 
      }
		}

		private string m_sDocuRef2 = "";
    public string sDocuRef2
		{
			get 
      {
        return m_sDocuRef2;
      }
			set 
      {
         m_sDocuRef2 = value;
         if (value == null || value.Trim() == "") FieldToNull("sDocuRef2");
         else FieldToNotNull("sDocuRef2"); 
      }
		}

		private string m_sDocuRef3 = "";
    public string sDocuRef3
		{
			get 
      {
        return m_sDocuRef3;
      }
			set 
      {
         m_sDocuRef3 = value;
         if (value == null || value.Trim() == "") FieldToNull("sDocuRef3");
         else FieldToNotNull("sDocuRef3"); 
      }
		}

		private string m_sDocuRef4 = "";
    public string sDocuRef4
		{
			get 
      {
        return m_sDocuRef4;
      }
			set 
      {
         m_sDocuRef4 = value;
         if (value == null || value.Trim() == "") FieldToNull("sDocuRef4");
         else FieldToNotNull("sDocuRef4"); 
      }
		}

		private string m_sDocuRef5 = "";
    public string sDocuRef5
		{
			get 
      {
        return m_sDocuRef5;
      }
			set 
      {
         m_sDocuRef5 = value;
         if (value == null || value.Trim() == "") FieldToNull("sDocuRef5");
         else FieldToNotNull("sDocuRef5"); 
      }
		}

		private string m_dtPostDate;
    public string dtPostDate
		{
			get 
      {
        return m_dtPostDate;
      }
			set 
      {
        m_dtPostDate = value;
        FieldToNotNull("dtPostDate");
      }
		}


		/// <summary>
		/// The audit columns are filled only by the caller; nothing in this class stamps them, and
		/// UpdateSQL writes sInsert_id and dtInsert_dt back too, so they must still hold the loaded
		/// values when a row is updated.
		/// </summary>
		private string m_sInsert_id = "";
    public string sInsert_id
		{
			get 
      {
        return m_sInsert_id;
      }
			set 
      {
        m_sInsert_id = value;
        FieldToNotNull("sInsert_id");
      }
		}


		private string m_dtInsert_dt;
    public string dtInsert_dt
		{
			get 
      {
        return m_dtInsert_dt;
      }
			set 
      {
        m_dtInsert_dt = value;
        FieldToNotNull("dtInsert_dt");
      }
		}


		private string m_sLastUpdate_id = "";
    public string sLastUpdate_id
		{
			get 
      {
        return m_sLastUpdate_id;
      }
			set 
      {
        m_sLastUpdate_id = value;
        FieldToNotNull("sLastUpdate_id");
      }
		}


		private string m_dtLastUpdate_dt;
    public string dtLastUpdate_dt
		{
			get 
      {
        return m_dtLastUpdate_dt;
      }
			set 
      {
        m_dtLastUpdate_dt = value;
        FieldToNotNull("dtLastUpdate_dt");
      }
		}


		/// <summary>
		/// InsertSQL sets this to 1 and each UpdateSQL call adds 1 before writing it, so building
		/// the update text twice raises it twice; being a short, in the default unchecked context
		/// it wraps from 32767 to -32768.
		/// </summary>
		private short m_iConcurrency_id;
    public short iConcurrency_id
		{
			get 
      {
        return m_iConcurrency_id;
      }
			set 
      {
        m_iConcurrency_id = value;
        FieldToNotNull("iConcurrency_id");
      }
		}


		private short m_iModify_id;
    public short iModify_id
		{
			get 
      {
        return m_iModify_id;
      }
			set 
      {
        m_iModify_id = value;
        FieldToNotNull("iModify_id");
      }
		}

    // Methods 
    public virtual void LoadByPK(int iPK)
    {
      // Filter and key are set before SelectSQL runs because it reads both; if SelectFilter is
      // VALNOLIASelectCustom the custom text is used instead and the key is ignored.
      WhereFilter = WhereFilters.PrimaryKey;
      iRP_id = iPK;
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows = m_DataSet.Tables[0].Rows.Count;
      // Only exactly one matching row sets the row index to 0; zero rows leave it at -1 before
      // FillProperties runs, and so do several rows.
      if (m_TotalRows == 1) iDataTableIndex = 0;
      else iDataTableIndex = -1;
      FillProperties();
    } 

    /// <summary>
    /// The parameterless InsertSQL first queries MAX(iRP_id) on Connection to choose the key, then
    /// this runs the INSERT on the same Connection as a separate statement.
    /// </summary>
    public virtual void Insert()
    {
      VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
    }

    /// <summary>
    /// UpdateSQL writes every column from the current property values, so the object should already
    /// hold the whole row, for example from LoadByPK, or properties left at their defaults
    /// overwrite the stored data.
    /// </summary>
    public virtual void UpdateByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;
      iRP_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
    }

    /// <summary>
    /// Removes the row whose iRP_id equals iPK; WhereFilter stays PrimaryKey afterwards, so later
    /// SelectSQL, UpdateSQL or DeleteSQL calls on this object still target that key.
    /// </summary>
    public virtual void DeleteByPK(int iPK)
    {
      WhereFilter = WhereFilters.PrimaryKey;
      iRP_id = iPK;
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

    } 

    /// <summary>
    /// Deletes whatever rows the current WhereFilter selects; with None that is every row of the
    /// table.
    /// </summary>
    public virtual void Delete(bool isZeroRowsOK)
    {
      VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
    }

    /// <summary>
    /// Resets iDataTableIndex to 0 so Read starts at the first row and stores the row count for
    /// RowCount; isUseBuffer picks getDataSetBuffer over getDataSet. Open must run before Read,
    /// which reads m_DataSet.
    /// </summary>
    public void Open (bool isUseBuffer)
    {
      iDataTableIndex = 0;
      if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection); 
      else  m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      m_TotalRows  = m_DataSet.Tables[0].Rows.Count;
    }

    public bool Read()
    {
      // Returns false once the index passes the last row: with 3 rows, calls at index 0, 1 and 2
      // fill the properties and return true, and the fourth call, at index 3, returns false.
      if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
      FillProperties();
      // The index moves on only after FillProperties, so the next call copies the following row.
      iDataTableIndex += 1;
      return true;
    }

    public DataSet GetDataSet()
    {
      // Replaces m_DataSet but, unlike Open, leaves iDataTableIndex and m_TotalRows as they were,
      // so RowCount and Read still reflect the earlier load.
      m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
      return m_DataSet;
    }

    // Public Methods

    public override string SelectSQL()
    {
      // Example: with WhereFilter sCompanyCode, a company code of ABC that ConvertStringForSQL
      // leaves unchanged, and OrderByFilter sCompanyCode, the result is SELECT * FROM
      // jalrabexRP_Log  WHERE sCompanyCode = 'ABC' ORDER BY sCompanyCode, with two spaces before
      // WHERE.
      switch (m_SelectFilter)
      {
        case SelectFilters.VALNOLIASelectCustom:
          // The custom text is returned alone; neither WhereFilterGet nor OrderByFilterGet is
          // appended in this case.
          return VALNOLIASelectCustom;
        case SelectFilters.All:
          break;
      } 
      return "SELECT * FROM jalrabexRP_Log " + WhereFilterGet() +  OrderByFilterGet();
    }

    public override string InsertSQL()
    {
      // Even building the text without running it queries the database for the next key, so a
      // Connection is needed; when PKGenerate is false that queried key is simply not used.
      return InsertSQL(GetNewPrimaryKey());
    }
    public override string InsertSQL(SqlTransaction tr)
    {
      // Same as InsertSQL() but the MAX(iRP_id) query runs inside the transaction tr, so it sees
      // rows that transaction has already inserted.
      return InsertSQL(GetNewPrimaryKey(tr));
    }

    public override string InsertSQL(int iNextID)
    {
      // Set through the property, so the object itself keeps the value 1 after the text is built
      // and a later UpdateSQL continues from there.
      iConcurrency_id = 1;
      if (m_PKGenerate) m_iRP_id = iNextID;
      string sql = "INSERT INTO jalrabexRP_Log (iRP_id" ;
      sql +=        ", sCompanyCode" ;
      sql +=        ", sRPNum" ;
      sql +=        ", isRPReceipt" ;
      sql +=        ", isRPMisc" ;
      sql +=        ", isRPBank" ;
      sql +=        ", dtRPDate" ;
      sql +=        ", sBPCode" ;
      sql +=        ", sBPLocationCode" ;
      sql +=        ", sRPName" ;
      sql +=        ", sRPChequeName" ;
      sql +=        ", sRPUEN" ;
      sql +=        ", sRPMode" ;
      sql +=        ", sRPRef" ;
      sql +=        ", sRPRemark" ;
      sql +=        ", sRPComment" ;
      sql +=        ", sRPChartBank" ;
      sql +=        ", sRPChartCharges" ;
      sql +=        ", sRPChartExchange" ;
      sql +=        ", sCurrencyCode" ;
      sql +=        ", nRPCharges" ;
      sql +=        ", nRPExchange" ;
      sql +=        ", sRPTransCurrency" ;
      sql +=        ", nRPTransAmount" ;
      sql +=        ", nRPTransExchange" ;
      sql +=        ", nRPBankAmount" ;
      sql +=        ", isRPVoid" ;
      sql +=        ", isRPAC" ;
      sql +=        ", isRPBearer" ;
      sql +=        ", isRPRemark" ;
      sql +=        ", isPrintLH" ;
      sql +=        ", sRPDocuProperties" ;
      sql +=        ", sLayoutCode" ;
      sql +=        ", sLayoutSize" ;
      sql +=        ", sDocuTitle" ;
      sql +=        ", sDocuRef1" ;
      sql +=        ", sDocuRef2" ;
      sql +=        ", sDocuRef3" ;
      sql +=        ", sDocuRef4" ;
      sql +=        ", sDocuRef5" ;
      sql +=        ", dtPostDate" ;
      sql +=        ", sInsert_id" ;
      sql +=        ", dtInsert_dt" ;
      sql +=        ", sLastUpdate_id" ;
      sql +=        ", dtLastUpdate_dt" ;
      sql +=        ", iConcurrency_id" ;
      sql +=        ", iModify_id";
      // The key is concatenated as a plain int, while each other value goes through a typed
      // SQLCMDValue helper that also gets the column name; the VALUES list must keep the same
      // column order as the list above, one for one.
      sql +=        ") VALUES (" + m_iRP_id;
      sql += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
      sql += ", " + StringToSQLCMDValue("sRPNum", sRPNum);
      sql += ", " + BoolToSQLCMDValue("isRPReceipt", isRPReceipt);
      sql += ", " + BoolToSQLCMDValue("isRPMisc", isRPMisc);
      sql += ", " + BoolToSQLCMDValue("isRPBank", isRPBank);
      sql += ", " + DateTimeToSQLCMDValue("dtRPDate", dtRPDate);
      sql += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
      sql += ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
      sql += ", " + StringToSQLCMDValue("sRPName", sRPName);
      sql += ", " + StringToSQLCMDValue("sRPChequeName", sRPChequeName);
      sql += ", " + StringToSQLCMDValue("sRPUEN", sRPUEN);
      sql += ", " + StringToSQLCMDValue("sRPMode", sRPMode);
      sql += ", " + StringToSQLCMDValue("sRPRef", sRPRef);
      sql += ", " + StringToSQLCMDValue("sRPRemark", sRPRemark);
      sql += ", " + StringToSQLCMDValue("sRPComment", sRPComment);
      sql += ", " + StringToSQLCMDValue("sRPChartBank", sRPChartBank);
      sql += ", " + StringToSQLCMDValue("sRPChartCharges", sRPChartCharges);
      sql += ", " + StringToSQLCMDValue("sRPChartExchange", sRPChartExchange);
      sql += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
      sql += ", " + DoubleToSQLCMDValue("nRPCharges", nRPCharges);
      sql += ", " + DoubleToSQLCMDValue("nRPExchange", nRPExchange);
      sql += ", " + StringToSQLCMDValue("sRPTransCurrency", sRPTransCurrency);
      sql += ", " + DoubleToSQLCMDValue("nRPTransAmount", nRPTransAmount);
      sql += ", " + DoubleToSQLCMDValue("nRPTransExchange", nRPTransExchange);
      sql += ", " + DoubleToSQLCMDValue("nRPBankAmount", nRPBankAmount);
      sql += ", " + BoolToSQLCMDValue("isRPVoid", isRPVoid);
      sql += ", " + BoolToSQLCMDValue("isRPAC", isRPAC);
      sql += ", " + BoolToSQLCMDValue("isRPBearer", isRPBearer);
      sql += ", " + BoolToSQLCMDValue("isRPRemark", isRPRemark);
      sql += ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
      sql += ", " + StringToSQLCMDValue("sRPDocuProperties", sRPDocuProperties);
      sql += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
      sql += ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
      sql += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
      sql += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
      sql += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
      sql += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
      sql += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
      sql += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
      sql += ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
      sql += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
      sql += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
      sql += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
      sql += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
      sql += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
      sql += ", " + Int16ToSQLCMDValue("iModify_id", iModify_id);
      sql += ")";
      return sql;
    }

    public override string UpdateSQL()
    {
      // Incremented before it is written, so a row loaded with 4 is saved with 5.
      iConcurrency_id += 1;
      string sql = "UPDATE jalrabexRP_Log SET ";
      sql += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
      sql += "sRPNum = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
      sql += "isRPReceipt = " + BoolToSQLCMDValue("isRPReceipt", isRPReceipt) + ", ";
      sql += "isRPMisc = " + BoolToSQLCMDValue("isRPMisc", isRPMisc) + ", ";
      sql += "isRPBank = " + BoolToSQLCMDValue("isRPBank", isRPBank) + ", ";
      sql += "dtRPDate = " + DateTimeToSQLCMDValue("dtRPDate", dtRPDate) + ", ";
      sql += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
      sql += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
      sql += "sRPName = " + StringToSQLCMDValue("sRPName", sRPName) + ", ";
      sql += "sRPChequeName = " + StringToSQLCMDValue("sRPChequeName", sRPChequeName) + ", ";
      sql += "sRPUEN = " + StringToSQLCMDValue("sRPUEN", sRPUEN) + ", ";
      sql += "sRPMode = " + StringToSQLCMDValue("sRPMode", sRPMode) + ", ";
      sql += "sRPRef = " + StringToSQLCMDValue("sRPRef", sRPRef) + ", ";
      sql += "sRPRemark = " + StringToSQLCMDValue("sRPRemark", sRPRemark) + ", ";
      sql += "sRPComment = " + StringToSQLCMDValue("sRPComment", sRPComment) + ", ";
      sql += "sRPChartBank = " + StringToSQLCMDValue("sRPChartBank", sRPChartBank) + ", ";
      sql += "sRPChartCharges = " + StringToSQLCMDValue("sRPChartCharges", sRPChartCharges) + ", ";
      sql += "sRPChartExchange = " + StringToSQLCMDValue("sRPChartExchange", sRPChartExchange) + ", ";
      sql += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
      sql += "nRPCharges = " + DoubleToSQLCMDValue("nRPCharges", nRPCharges) + ", ";
      sql += "nRPExchange = " + DoubleToSQLCMDValue("nRPExchange", nRPExchange) + ", ";
      sql += "sRPTransCurrency = " + StringToSQLCMDValue("sRPTransCurrency", sRPTransCurrency) + ", ";
      sql += "nRPTransAmount = " + DoubleToSQLCMDValue("nRPTransAmount", nRPTransAmount) + ", ";
      sql += "nRPTransExchange = " + DoubleToSQLCMDValue("nRPTransExchange", nRPTransExchange) + ", ";
      sql += "nRPBankAmount = " + DoubleToSQLCMDValue("nRPBankAmount", nRPBankAmount) + ", ";
      sql += "isRPVoid = " + BoolToSQLCMDValue("isRPVoid", isRPVoid) + ", ";
      sql += "isRPAC = " + BoolToSQLCMDValue("isRPAC", isRPAC) + ", ";
      sql += "isRPBearer = " + BoolToSQLCMDValue("isRPBearer", isRPBearer) + ", ";
      sql += "isRPRemark = " + BoolToSQLCMDValue("isRPRemark", isRPRemark) + ", ";
      sql += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
      sql += "sRPDocuProperties = " + StringToSQLCMDValue("sRPDocuProperties", sRPDocuProperties) + ", ";
      sql += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
      sql += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
      sql += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
      sql += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
      sql += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
      sql += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
      sql += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
      sql += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
      sql += "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
      sql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
      sql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
      sql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
      sql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
      sql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
      sql += "iModify_id = " + Int16ToSQLCMDValue("iModify_id", iModify_id) + ", ";
      // Every SET item ends in ", ", so the last two characters are cut before the WHERE text is
      // appended; a new item added without that suffix would lose real text here.
      sql = sql.Substring(0, sql.Length - 2) + WhereFilterGet();
      return sql;
    }

    public override string DeleteSQL()
    {
      string sql = "DELETE FROM jalrabexRP_Log ";
      // With WhereFilter None this yields DELETE FROM jalrabexRP_Log with no condition.
      sql += WhereFilterGet();
      return sql;
    } 

    public string WhereFilterGet()
    {
      switch (m_WhereFilter)
      {
        case WhereFilters.sCompanyCode:
          // The company code passes through ConvertStringForSQL and is wrapped in single quotes,
          // while both key filters below append iRP_id as a bare number.
          return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'" ;
        case WhereFilters.PK_jalrabexRP_Log:
          return " WHERE iRP_id = " + iRP_id;
        case WhereFilters.VALNOLIAWhereCustom:
          // The custom text is only prefixed with a space, not with WHERE. VALNOLIAWhereCustom
          // must therefore hold the WHERE keyword itself.
          return " " + VALNOLIAWhereCustom;
        case WhereFilters.PrimaryKey:
          return " WHERE iRP_id = " + iRP_id;
        case WhereFilters.None:
          return "";
      }
      // Reached for any value not handled above, returning a condition that is always false so the
      // statement reads or changes no rows.
      return " WHERE 0 = 1";
    }

    public string OrderByFilterGet()
    {
      switch (m_OrderByFilter)
      {
        case OrderByFilters.sCompanyCode:
          return " ORDER BY sCompanyCode";
        case OrderByFilters.VALNOLIAOrderByCustom:
          // Unlike the custom WHERE, the keyword is added here, so VALNOLIAOrderByCustom holds
          // only the sort list, for example sRPNum DESC.
          return " ORDER BY " + VALNOLIAOrderByCustom;
        case OrderByFilters.None:
          break;
      }
      return "";
    }

    public   int RowCount()
    {
      // Returns the count stored by Open or LoadByPK; it does not query again, and GetDataSet does
      // not change it.
      return m_TotalRows;
    }

    // Private Methods

    private void FillProperties()
    {
      // Backing fields are assigned directly, not through the setters, so no per-column
      // FieldToNull or FieldToNotNull call happens here; AllFieldToNull runs once before the copy.
      AllFieldToNull();
      // Each reader is chosen by column type, Int32 for the key and Int16 for the two counters;
      // the names must match the columns that SELECT * returns.
      m_iRP_id = FieldToInt32("iRP_id");
      m_sCompanyCode = FieldToString("sCompanyCode");
      m_sRPNum = FieldToString("sRPNum");
      m_isRPReceipt = FieldToBool("isRPReceipt");
      m_isRPMisc = FieldToBool("isRPMisc");
      m_isRPBank = FieldToBool("isRPBank");
      m_dtRPDate = FieldToDateTime("dtRPDate");
      m_sBPCode = FieldToString("sBPCode");
      m_sBPLocationCode = FieldToString("sBPLocationCode");
      m_sRPName = FieldToString("sRPName");
      m_sRPChequeName = FieldToString("sRPChequeName");
      m_sRPUEN = FieldToString("sRPUEN");
      m_sRPMode = FieldToString("sRPMode");
      m_sRPRef = FieldToString("sRPRef");
      m_sRPRemark = FieldToString("sRPRemark");
      m_sRPComment = FieldToString("sRPComment");
      m_sRPChartBank = FieldToString("sRPChartBank");
      m_sRPChartCharges = FieldToString("sRPChartCharges");
      m_sRPChartExchange = FieldToString("sRPChartExchange");
      m_sCurrencyCode = FieldToString("sCurrencyCode");
      m_nRPCharges = FieldToDouble("nRPCharges");
      m_nRPExchange = FieldToDouble("nRPExchange");
      m_sRPTransCurrency = FieldToString("sRPTransCurrency");
      m_nRPTransAmount = FieldToDouble("nRPTransAmount");
      m_nRPTransExchange = FieldToDouble("nRPTransExchange");
      m_nRPBankAmount = FieldToDouble("nRPBankAmount");
      m_isRPVoid = FieldToBool("isRPVoid");
      m_isRPAC = FieldToBool("isRPAC");
      m_isRPBearer = FieldToBool("isRPBearer");
      m_isRPRemark = FieldToBool("isRPRemark");
      m_isPrintLH = FieldToBool("isPrintLH");
      m_sRPDocuProperties = FieldToString("sRPDocuProperties");
      m_sLayoutCode = FieldToString("sLayoutCode");
      m_sLayoutSize = FieldToString("sLayoutSize");
      m_sDocuTitle = FieldToString("sDocuTitle");
      m_sDocuRef1 = FieldToString("sDocuRef1");
      m_sDocuRef2 = FieldToString("sDocuRef2");
      m_sDocuRef3 = FieldToString("sDocuRef3");
      m_sDocuRef4 = FieldToString("sDocuRef4");
      m_sDocuRef5 = FieldToString("sDocuRef5");
      m_dtPostDate = FieldToDateTime("dtPostDate");
      m_sInsert_id = FieldToString("sInsert_id");
      m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
      m_sLastUpdate_id = FieldToString("sLastUpdate_id");
      m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
      m_iConcurrency_id = FieldToInt16("iConcurrency_id");
      m_iModify_id = FieldToInt16("iModify_id");
    }

    public void SaveAsXML(XmlWriter xmlw)
    {
      // The key becomes an attribute of RP_Log and every other column a child element; LoadFromXML
      // looks up exactly these names, so both lists must change together.
      xmlw.WriteStartElement("RP_Log");
      xmlw.WriteAttributeString("iRP_id", m_iRP_id.ToString());
      xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
      xmlw.WriteElementString("sRPNum", m_sRPNum);
      // Values go through ToString, so flags come out as True or False and amounts use the current
      // culture's decimal separator.
      xmlw.WriteElementString("isRPReceipt", m_isRPReceipt.ToString());
      xmlw.WriteElementString("isRPMisc", m_isRPMisc.ToString());
      xmlw.WriteElementString("isRPBank", m_isRPBank.ToString());
      // An unset date is null here and comes out as an empty element, which LoadFromXML reads back
      // as an empty string.
      xmlw.WriteElementString("dtRPDate", m_dtRPDate);
      xmlw.WriteElementString("sBPCode", m_sBPCode);
      xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
      xmlw.WriteElementString("sRPName", m_sRPName);
      xmlw.WriteElementString("sRPChequeName", m_sRPChequeName);
      xmlw.WriteElementString("sRPUEN", m_sRPUEN);
      xmlw.WriteElementString("sRPMode", m_sRPMode);
      xmlw.WriteElementString("sRPRef", m_sRPRef);
      xmlw.WriteElementString("sRPRemark", m_sRPRemark);
      xmlw.WriteElementString("sRPComment", m_sRPComment);
      xmlw.WriteElementString("sRPChartBank", m_sRPChartBank);
      xmlw.WriteElementString("sRPChartCharges", m_sRPChartCharges);
      xmlw.WriteElementString("sRPChartExchange", m_sRPChartExchange);
      xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
      xmlw.WriteElementString("nRPCharges", m_nRPCharges.ToString());
      xmlw.WriteElementString("nRPExchange", m_nRPExchange.ToString());
      xmlw.WriteElementString("sRPTransCurrency", m_sRPTransCurrency);
      xmlw.WriteElementString("nRPTransAmount", m_nRPTransAmount.ToString());
      xmlw.WriteElementString("nRPTransExchange", m_nRPTransExchange.ToString());
      xmlw.WriteElementString("nRPBankAmount", m_nRPBankAmount.ToString());
      xmlw.WriteElementString("isRPVoid", m_isRPVoid.ToString());
      xmlw.WriteElementString("isRPAC", m_isRPAC.ToString());
      xmlw.WriteElementString("isRPBearer", m_isRPBearer.ToString());
      xmlw.WriteElementString("isRPRemark", m_isRPRemark.ToString());
      xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
      xmlw.WriteElementString("sRPDocuProperties", m_sRPDocuProperties);
      xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
      xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
      xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
      xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
      xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
      xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
      xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
      xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
      xmlw.WriteElementString("dtPostDate", m_dtPostDate);
      xmlw.WriteElementString("sInsert_id", m_sInsert_id);
      xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
      xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
      xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
      xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
      xmlw.WriteElementString("iModify_id", m_iModify_id.ToString());
      xmlw.WriteEndElement();
    } 

    public void LoadFromXML(XmlNode xmlData)
    {
      // Values are assigned through the public setters, so, unlike FillProperties, each column
      // gets its FieldToNull or FieldToNotNull call. A missing child element makes the indexer
      // return null and the InnerText access throw a NullReferenceException.
      iRP_id = ConvertToInt32(xmlData.Attributes["iRP_id"].Value);
      sCompanyCode = xmlData["sCompanyCode"].InnerText;
      sRPNum = xmlData["sRPNum"].InnerText;
      // Convert.ToBoolean accepts True or False in any letter case, matching SaveAsXML's output;
      // any other text, including an empty element, throws a FormatException.
      isRPReceipt = Convert.ToBoolean(xmlData["isRPReceipt"].InnerText);
      isRPMisc = Convert.ToBoolean(xmlData["isRPMisc"].InnerText);
      isRPBank = Convert.ToBoolean(xmlData["isRPBank"].InnerText);
      dtRPDate = xmlData["dtRPDate"].InnerText;
      sBPCode = xmlData["sBPCode"].InnerText;
      sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
      sRPName = xmlData["sRPName"].InnerText;
      sRPChequeName = xmlData["sRPChequeName"].InnerText;
      sRPUEN = xmlData["sRPUEN"].InnerText;
      sRPMode = xmlData["sRPMode"].InnerText;
      sRPRef = xmlData["sRPRef"].InnerText;
      sRPRemark = xmlData["sRPRemark"].InnerText;
      sRPComment = xmlData["sRPComment"].InnerText;
      sRPChartBank = xmlData["sRPChartBank"].InnerText;
      sRPChartCharges = xmlData["sRPChartCharges"].InnerText;
      sRPChartExchange = xmlData["sRPChartExchange"].InnerText;
      sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
      // Parsed with the current culture, as SaveAsXML formatted it, so XML written under one
      // decimal separator may fail or misread under another.
      nRPCharges = Convert.ToDecimal(xmlData["nRPCharges"].InnerText);
      nRPExchange = Convert.ToDecimal(xmlData["nRPExchange"].InnerText);
      sRPTransCurrency = xmlData["sRPTransCurrency"].InnerText;
      nRPTransAmount = Convert.ToDecimal(xmlData["nRPTransAmount"].InnerText);
      nRPTransExchange = Convert.ToDecimal(xmlData["nRPTransExchange"].InnerText);
      nRPBankAmount = Convert.ToDecimal(xmlData["nRPBankAmount"].InnerText);
      isRPVoid = Convert.ToBoolean(xmlData["isRPVoid"].InnerText);
      isRPAC = Convert.ToBoolean(xmlData["isRPAC"].InnerText);
      isRPBearer = Convert.ToBoolean(xmlData["isRPBearer"].InnerText);
      isRPRemark = Convert.ToBoolean(xmlData["isRPRemark"].InnerText);
      isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
      sRPDocuProperties = xmlData["sRPDocuProperties"].InnerText;
      sLayoutCode = xmlData["sLayoutCode"].InnerText;
      sLayoutSize = xmlData["sLayoutSize"].InnerText;
      sDocuTitle = xmlData["sDocuTitle"].InnerText;
      sDocuRef1 = xmlData["sDocuRef1"].InnerText;
      sDocuRef2 = xmlData["sDocuRef2"].InnerText;
      sDocuRef3 = xmlData["sDocuRef3"].InnerText;
      sDocuRef4 = xmlData["sDocuRef4"].InnerText;
      sDocuRef5 = xmlData["sDocuRef5"].InnerText;
      dtPostDate = xmlData["dtPostDate"].InnerText;
      sInsert_id = xmlData["sInsert_id"].InnerText;
      dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
      sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
      dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
      // Convert.ToInt16 throws an OverflowException for text outside -32768 to 32767.
      iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
      iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);
    }								

    public int GetNewPrimaryKey()
    {
      // Example: with stored keys 3, 7 and 9, MAX gives 9 and the new key is 10. On an empty table
      // MAX returns SQL NULL, and the result then rests on how ConvertToInt32 treats that value.
      string sql = "SELECT MAX(iRP_id) FROM jalrabexRP_Log";			
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
    }

    private int GetNewPrimaryKey(SqlTransaction tr)
    {
      // Same query as the public overload but run through the transaction tr rather than
      // Connection; being private, it is reached only from InsertSQL(SqlTransaction).
      string sql = "SELECT MAX(iRP_id) FROM jalrabexRP_Log";			
      return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr)) + 1;
    }
	}
} 
