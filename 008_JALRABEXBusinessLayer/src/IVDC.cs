/*
 * Maps one row of table jalrabexIV onto typed properties and builds the SELECT, INSERT, UPDATE and
 * DELETE text for that table from those properties. Which rows a statement touches is set by the
 * WhereFilter, SelectFilter and OrderByFilter enums, which are read when the SQL is built, so the
 * matching properties must be set first. Read paths load m_DataSet and copy the row at
 * iDataTableIndex into the backing fields through FillProperties. Inserts take a new key from
 * MAX(iIV_id) + 1, and updates filtered by key also check and bump iConcurrency_id. SaveAsXML and
 * LoadFromXML move the same columns to and from one XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data component of table jalrabexIV
	/// </summary>
	public class IVDC : ISCDDC
	{		
		/// <summary>
		/// Starts as SelectFilters.All, the enum's zero value, so SelectSQL builds the plain SELECT
		/// until a caller picks the custom text.
		/// </summary>
		private IVDC.SelectFilters m_SelectFilter;
		/// <summary>
		/// Starts as WhereFilters.None, so until a filter is chosen WhereFilterGet returns an empty
		/// string and DeleteSQL and UpdateSQL carry no WHERE clause at all.
		/// </summary>
		private IVDC.WhereFilters m_WhereFilter;
		private IVDC.OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL(int) overwrites m_iIV_id with the generated key; when false the
		/// caller's iIV_id is written, though InsertSQL() and InsertSQL(tr) still run the MAX
		/// query.
		/// </summary>
		private bool m_PKGenerate = true;
		
		private int m_iIV_id;
		private string m_sCompanyCode = "";
		private string m_sIVNum = "";
		/// <summary>
		/// Date columns are held as strings and default to null, unlike most string fields here,
		/// which start as "".
		/// </summary>
		private string m_dtIVDate;
		private string m_dtIVDueDate;
		private string m_sBPCode = "";
		private string m_sBPLocationCode = "";
		private string m_sBPLocationCode2 = "";
		private string m_sBPLocationCode3 = "";
		private string m_sBPLocationCode4 = "";
		private string m_sIVRef = "";
		private string m_sIVSubject = "";
		private string m_sEmployeeCode = "";
		private string m_sIVRemark = "";
		private string m_sIVComment = "";
		private string m_sCurrencyCode = "";
		/// <summary>
		/// Decimal amounts start at 0 until set or loaded.
		/// </summary>
		private decimal m_nIVExchange;
		private string m_sIVPayTerm = "";
		private string m_sIVTerms = "";
		private bool m_isIVVoid;
		private bool m_isIVInclusive;
		private bool m_isIVOpen;
		private string m_sIVChartDebit = "";
		private string m_sIVChartDebitBank = "";
		private string m_sIVChartCredit = "";
		private bool m_isIVCashSale;
		private decimal m_nIVCashAmount;
		private string m_sIVCashMode = "";
		private string m_sIVChartBank = "";
		private bool m_isPrintLH;
		private string m_sIVDocuProperties = "";
		private string m_sLayoutCode = "";
		private string m_sLayoutSize = "";
		private string m_sDocuTitle = "";
		private string m_sDocuRef1 = "";
		private string m_sDocuRef2 = "";
		private string m_sDocuRef3 = "";
		private string m_sDocuRef4 = "";
		private string m_sDocuRef5 = "";
		private string m_sPeppolData = "";
		private string m_dtPostDate;
		/// <summary>
		/// Audit fields start as null and are written as given on both insert and update.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Row version: InsertSQL sets it to 1 and each UpdateSQL call raises it by one.
		/// </summary>
		private short m_iConcurrency_id;

		public IVDC() : base()
		{
			// The key column name is handed to the base through PKFields; every key filter in this
			// class also compares iIV_id.
			PKFields = new string[]{"iIV_id"};
		}
		
		public IVDC(SqlConnection cn) : this()
		{
			// Every query in this class runs on this connection, except the MAX lookup of
			// InsertSQL(tr), which goes through the transaction.
			Connection = cn;
		}
		
		#region "Properties"
		/// <summary>
		/// Only VALNOLIASelectCustom changes SelectSQL; any other value gives the SELECT * with the
		/// where and order parts.
		/// </summary>
		public IVDC.SelectFilters SelectFilter 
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
		/// WhereFilterGet reads the chosen filter and the property values at the moment the SQL is
		/// built, so set both before calling Open, GetDataSet, Delete or any of the SQL builders.
		/// </summary>
		public IVDC.WhereFilters WhereFilter 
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
		/// Picks the ORDER BY suffix that SelectSQL appends; UpdateSQL and DeleteSQL ignore it.
		/// </summary>
		public IVDC.OrderByFilters OrderByFilter 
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
		/// Generate the Primary Key or Not
		/// </summary>
		public bool PKGenerate
		{
			// Read by InsertSQL(int) only.
			set
			{
				m_PKGenerate = value;
			}
			get
			{
				return m_PKGenerate;
			}
		}
		#endregion

		#region "Field Properties"
		/// <summary>
		/// Unlike the other setters this one does not call FieldToNotNull, because the key is
		/// always written as a bare number.
		/// </summary>
		public int iIV_id
		{
			set
			{
				m_iIV_id = value;
			}
			get
			{
				return m_iIV_id;
			}
		}
		
		/// <summary>
		/// Fixed table name; the SQL strings below spell it out themselves rather than reading this
		/// property.
		/// </summary>
		public string TableName
		{
			get
			{
				return "jalrabexIV";
			}
		}
		
		/// <summary>
		/// Required columns call FieldToNotNull on every set, even when the value is empty.
		/// </summary>
		public string sCompanyCode
		{
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
			get
			{
				return m_sCompanyCode;
			}
		}
		
		public string sIVNum
		{
			set
			{
				m_sIVNum = value;
				FieldToNotNull("sIVNum");
			}
			get
			{
				return m_sIVNum;
			}
		}
		
		public string dtIVDate
		{
			set
			{
				m_dtIVDate = value;
				FieldToNotNull("dtIVDate");
			}
			get
			{
				return m_dtIVDate;
			}
		}
		
		public string dtIVDueDate
		{
			set
			{
				m_dtIVDueDate = value;
				FieldToNotNull("dtIVDueDate");
			}
			get
			{
				return m_dtIVDueDate;
			}
		}
		
		public string sBPCode
		{
			set
			{
				m_sBPCode = value;
				FieldToNotNull("sBPCode");
			}
			get
			{
				return m_sBPCode;
			}
		}
		
		/// <summary>
		/// Optional columns call FieldToNull when the value is null or only whitespace, e.g. "  "
		/// trims to "" and takes the FieldToNull path, while the stored value stays "  ".
		/// </summary>
		public string sBPLocationCode
		{
			set
			{
				m_sBPLocationCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode");
				else
					FieldToNotNull("sBPLocationCode");
			}
			get
			{
				return m_sBPLocationCode;
			}
		}
		
		public string sBPLocationCode2
		{
			set
			{
				m_sBPLocationCode2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode2");
				else
					FieldToNotNull("sBPLocationCode2");
			}
			get
			{
				return m_sBPLocationCode2;
			}
		}
		
		public string sBPLocationCode3
		{
			set
			{
				m_sBPLocationCode3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode3");
				else
					FieldToNotNull("sBPLocationCode3");
			}
			get
			{
				return m_sBPLocationCode3;
			}
		}
		
		public string sBPLocationCode4
		{
			set
			{
				m_sBPLocationCode4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode4");
				else
					FieldToNotNull("sBPLocationCode4");
			}
			get
			{
				return m_sBPLocationCode4;
			}
		}
		
		public string sIVRef
		{
			set
			{
				m_sIVRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVRef");
				else
					FieldToNotNull("sIVRef");
			}
			get
			{
				return m_sIVRef;
			}
		}
		
		public string sIVSubject
		{
			set
			{
				m_sIVSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVSubject");
				else
					FieldToNotNull("sIVSubject");
			}
			get
			{
				return m_sIVSubject;
			}
		}
		
		public string sEmployeeCode
		{
			set
			{
				m_sEmployeeCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sEmployeeCode");
				else
					FieldToNotNull("sEmployeeCode");
			}
			get
			{
				return m_sEmployeeCode;
			}
		}
		
		public string sIVRemark
		{
			set
			{
				m_sIVRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVRemark");
				else
					FieldToNotNull("sIVRemark");
			}
			get
			{
				return m_sIVRemark;
			}
		}
		
		public string sIVComment
		{
			set
			{
				m_sIVComment = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVComment");
				else
					FieldToNotNull("sIVComment");
			}
			get
			{
				return m_sIVComment;
			}
		}
		
		/// <summary>
		/// Required like sCompanyCode: any value, empty ones included, takes the FieldToNotNull
		/// path.
		/// </summary>
		public string sCurrencyCode
		{
			set
			{
				m_sCurrencyCode = value;
				FieldToNotNull("sCurrencyCode");
			}
			get
			{
				return m_sCurrencyCode;
			}
		}
		
		/// <summary>
		/// Value types have no null form here, so every set calls FieldToNotNull.
		/// </summary>
		public decimal nIVExchange
		{
			set
			{
				m_nIVExchange = value;
				FieldToNotNull("nIVExchange");
			}
			get
			{
				return m_nIVExchange;
			}
		}
		
		public string sIVPayTerm
		{
			set
			{
				m_sIVPayTerm = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVPayTerm");
				else
					FieldToNotNull("sIVPayTerm");
			}
			get
			{
				return m_sIVPayTerm;
			}
		}
		
		public string sIVTerms
		{
			set
			{
				m_sIVTerms = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVTerms");
				else
					FieldToNotNull("sIVTerms");
			}
			get
			{
				return m_sIVTerms;
			}
		}
		
		/// <summary>
		/// Flags are always marked not null when set, whether true or false.
		/// </summary>
		public bool isIVVoid
		{
			set
			{
				m_isIVVoid = value;
				FieldToNotNull("isIVVoid");
			}
			get
			{
				return m_isIVVoid;
			}
		}
		
		public bool isIVInclusive
		{
			set
			{
				m_isIVInclusive = value;
				FieldToNotNull("isIVInclusive");
			}
			get
			{
				return m_isIVInclusive;
			}
		}
		
		public bool isIVOpen
		{
			set
			{
				m_isIVOpen = value;
				FieldToNotNull("isIVOpen");
			}
			get
			{
				return m_isIVOpen;
			}
		}
		
		public string sIVChartDebit
		{
			set
			{
				m_sIVChartDebit = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartDebit");
				else
					FieldToNotNull("sIVChartDebit");
			}
			get
			{
				return m_sIVChartDebit;
			}
		}
		
		public string sIVChartDebitBank
		{
			set
			{
				m_sIVChartDebitBank = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartDebitBank");
				else
					FieldToNotNull("sIVChartDebitBank");
			}
			get
			{
				return m_sIVChartDebitBank;
			}
		}
		
		public string sIVChartCredit
		{
			set
			{
				m_sIVChartCredit = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartCredit");
				else
					FieldToNotNull("sIVChartCredit");
			}
			get
			{
				return m_sIVChartCredit;
			}
		}
		
		public bool isIVCashSale
		{
			set
			{
				m_isIVCashSale = value;
				FieldToNotNull("isIVCashSale");
			}
			get
			{
				return m_isIVCashSale;
			}
		}
		
		public decimal nIVCashAmount
		{
			set
			{
				m_nIVCashAmount = value;
				FieldToNotNull("nIVCashAmount");
			}
			get
			{
				return m_nIVCashAmount;
			}
		}
		
		public string sIVCashMode
		{
			set
			{
				m_sIVCashMode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVCashMode");
				else
					FieldToNotNull("sIVCashMode");
			}
			get
			{
				return m_sIVCashMode;
			}
		}
		
		public string sIVChartBank
		{
			set
			{
				m_sIVChartBank = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartBank");
				else
					FieldToNotNull("sIVChartBank");
			}
			get
			{
				return m_sIVChartBank;
			}
		}
		
		public bool isPrintLH
		{
			set
			{
				m_isPrintLH = value;
				FieldToNotNull("isPrintLH");
			}
			get
			{
				return m_isPrintLH;
			}
		}
		
		public string sIVDocuProperties
		{
			set
			{
				m_sIVDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuProperties");
				else
					FieldToNotNull("sIVDocuProperties");
			}
			get
			{
				return m_sIVDocuProperties;
			}
		}
		
		public string sLayoutCode
		{
			set
			{
				m_sLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutCode");
				else
					FieldToNotNull("sLayoutCode");
			}
			get
			{
				return m_sLayoutCode;
			}
		}
		
		public string sLayoutSize
		{
			set
			{
				m_sLayoutSize = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutSize");
				else
					FieldToNotNull("sLayoutSize");
			}
			get
			{
				return m_sLayoutSize;
			}
		}
		
		public string sDocuTitle
		{
			set
			{
				m_sDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuTitle");
				else
					FieldToNotNull("sDocuTitle");
			}
			get
			{
				return m_sDocuTitle;
			}
		}
		
		public string sDocuRef1
		{
			set
			{
				m_sDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef1");
				else
					FieldToNotNull("sDocuRef1");
			}
			get
			{
				return m_sDocuRef1;
			}
		}
		
		public string sDocuRef2
		{
			set
			{
				m_sDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef2");
				else
					FieldToNotNull("sDocuRef2");
			}
			get
			{
				return m_sDocuRef2;
			}
		}
		
		public string sDocuRef3
		{
			set
			{
				m_sDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef3");
				else
					FieldToNotNull("sDocuRef3");
			}
			get
			{
				return m_sDocuRef3;
			}
		}
		
		public string sDocuRef4
		{
			set
			{
				m_sDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef4");
				else
					FieldToNotNull("sDocuRef4");
			}
			get
			{
				return m_sDocuRef4;
			}
		}
		
		public string sDocuRef5
		{
			set
			{
				m_sDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef5");
				else
					FieldToNotNull("sDocuRef5");
			}
			get
			{
				return m_sDocuRef5;
			}
		}
		
		public string sPeppolData
		{
			set
			{
				m_sPeppolData = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPeppolData");
				else
					FieldToNotNull("sPeppolData");
			}
			get
			{
				return m_sPeppolData;
			}
		}
		
		/// <summary>
		/// Dates call FieldToNotNull even for null or empty strings; what DateTimeToSQLCMDValue
		/// then writes is up to that helper.
		/// </summary>
		public string dtPostDate
		{
			set
			{
				m_dtPostDate = value;
				FieldToNotNull("dtPostDate");
			}
			get
			{
				return m_dtPostDate;
			}
		}
		
		/// <summary>
		/// Audit values are taken as given; nothing in this class fills them in.
		/// </summary>
		public string sInsert_id
		{
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
			get
			{
				return m_sInsert_id;
			}
		}
		
		public string dtInsert_dt
		{
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
			get
			{
				return m_dtInsert_dt;
			}
		}
		
		public string sLastUpdate_id
		{
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
			get
			{
				return m_sLastUpdate_id;
			}
		}
		
		public string dtLastUpdate_dt
		{
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
			get
			{
				return m_dtLastUpdate_dt;
			}
		}
		
		/// <summary>
		/// Setting this directly changes the version that UpdateSQL compares against the stored
		/// row.
		/// </summary>
		public short iConcurrency_id
		{
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
			get
			{
				return m_iConcurrency_id;
			}
		}

		#endregion
						
		#region "Custom Methods"
		
		/// <summary>
		/// Load data for a given primary key
		/// </summary>
		/// <param name="iPK"></param>
		public virtual void LoadByPK(int iPK)
		{
			// The filter stays PrimaryKey after this call, so a later UpdateSQL or DeleteSQL on
			// the same object targets this same key.
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;
			
			// SelectSQL still honours SelectFilter, so with VALNOLIASelectCustom the custom text
			// runs and the key filter is not used.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one row puts the cursor on row 0; zero rows give -1.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			// Runs in every case, with the index left at 0 or -1 by the branch above.
			FillProperties();
		}
		
		/// <summary>
		/// Insert row
		/// </summary>
		public virtual void Insert()
		{
			// InsertSQL() first runs the MAX query on Connection to pick the key, then the INSERT
			// runs on the same connection.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		
		/// <summary>
		/// Update for a given Primary Key
		/// </summary>
		/// <param name="iPK"></param>
		public virtual void UpdateByPK(int iPK)
		{
			// The property setter puts iPK into m_iIV_id, which WhereFilterGet then reads.
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;
			// UpdateSQL raises iConcurrency_id in memory before this runs, and the affected row
			// count is not checked here.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		
		/// <summary>
		/// Delete for a given Primary Key
		/// </summary>
		/// <param name="iPK"></param>
		public virtual void DeleteByPK(int iPK)
		{
			// Same key setup as UpdateByPK; no version check is added for deletes.
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
				
		/// <summary>
		/// Delete rows matching the current filter
		/// </summary>
		/// <param name="isZeroRowsOK"></param>
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Deletes whatever the current WhereFilter matches, so with None the statement has no
			// WHERE clause; isZeroRowsOK is not read.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		#endregion
		
		#region "Database related Methods"
		
		/// <summary>
		/// Open database select
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			// Resetting the index first lets the Read loop that follows start at row 0.
			iDataTableIndex = 0;
			// isUseBuffer only chooses between the two VALNOLIAUtility loaders; both get the same
			// SelectSQL text.
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
				
			// Cached for RowCount; only Open and LoadByPK update it.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Read database select results
		/// </summary>
		public bool Read()
		{
			// Stops once the index passes the last row: with 2 rows, Read fills row 0 (index
			// becomes 1), then row 1 (index 2), then 2 > 1 returns false. An empty table gives 0 >
			// -1 and returns false at once.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				// Properties are filled before the increment, so after a true result they hold the
				// row at the old index.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		
		/// <summary>
		/// Get DataSet from a database select
		/// </summary>
		///<returns>DataSet Object</returns>
		public DataSet GetDataSet()
		{		
			// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so
			// RowCount keeps the count from the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			
			return m_DataSet;
		}
		
		/// <summary>
		/// SQL Select command to table jalrabexIV
		/// </summary>
		public override string SelectSQL()
		{
			// The custom query is returned as is, with no where or order parts added.
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				default:
					// Both parts start with a space or are empty, e.g. WhereFilter sCompanyCode
					// with "C01" and OrderByFilter sCompanyCode give "SELECT * FROM jalrabexIV
					// WHERE sCompanyCode = 'C01' ORDER BY sCompanyCode".
					return "SELECT * FROM jalrabexIV " + WhereFilterGet() + OrderByFilterGet();
			}
		}
		
		/// <summary>
		/// SQL Insert command to table jalrabexIV
		/// </summary>
		public override string InsertSQL()
		{
			int iNextID;
			
			// The key is read on Connection outside any transaction.
			iNextID = GetNewPrimaryKey();
			
			return InsertSQL(iNextID);
		}
		
		/// <summary>
		/// SQL Insert command to table jalrabexIV
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			int iNextID;
			
			// The MAX lookup runs through tr, so it sees rows that transaction has already
			// inserted.
			iNextID = GetNewPrimaryKey(tr);
			
			return InsertSQL(iNextID);
		}
		
		/// <summary>
		/// SQL Insert command to table jalrabexIV
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			string sSQL;
			
			// Goes through the setter, so the column is marked not null; each new row starts at
			// version 1, which UpdateSQL later compares.
			iConcurrency_id = 1;
			
			// With m_PKGenerate false, iNextID is dropped and the current m_iIV_id is inserted.
			if (m_PKGenerate) m_iIV_id = iNextID;
			
			// The column list and the VALUES list below are matched by position, so a new column
			// must go into both at the same place, as well as into UpdateSQL, FillProperties,
			// SaveAsXML and LoadFromXML.
			sSQL = "INSERT INTO jalrabexIV (iIV_id";
			sSQL = sSQL + ", sCompanyCode";
			sSQL = sSQL + ", sIVNum";
			sSQL = sSQL + ", dtIVDate";
			sSQL = sSQL + ", dtIVDueDate";
			sSQL = sSQL + ", sBPCode";
			sSQL = sSQL + ", sBPLocationCode";
			sSQL = sSQL + ", sBPLocationCode2";
			sSQL = sSQL + ", sBPLocationCode3";
			sSQL = sSQL + ", sBPLocationCode4";
			sSQL = sSQL + ", sIVRef";
			sSQL = sSQL + ", sIVSubject";
			sSQL = sSQL + ", sEmployeeCode";
			sSQL = sSQL + ", sIVRemark";
			sSQL = sSQL + ", sIVComment";
			sSQL = sSQL + ", sCurrencyCode";
			sSQL = sSQL + ", nIVExchange";
			sSQL = sSQL + ", sIVPayTerm";
			sSQL = sSQL + ", sIVTerms";
			sSQL = sSQL + ", isIVVoid";
			sSQL = sSQL + ", isIVInclusive";
			sSQL = sSQL + ", isIVOpen";
			sSQL = sSQL + ", sIVChartDebit";
			sSQL = sSQL + ", sIVChartDebitBank";
			sSQL = sSQL + ", sIVChartCredit";
			sSQL = sSQL + ", isIVCashSale";
			sSQL = sSQL + ", nIVCashAmount";
			sSQL = sSQL + ", sIVCashMode";
			sSQL = sSQL + ", sIVChartBank";
			sSQL = sSQL + ", isPrintLH";
			sSQL = sSQL + ", sIVDocuProperties";
			sSQL = sSQL + ", sLayoutCode";
			sSQL = sSQL + ", sLayoutSize";
			sSQL = sSQL + ", sDocuTitle";
			sSQL = sSQL + ", sDocuRef1";
			sSQL = sSQL + ", sDocuRef2";
			sSQL = sSQL + ", sDocuRef3";
			sSQL = sSQL + ", sDocuRef4";
			sSQL = sSQL + ", sDocuRef5";
			sSQL = sSQL + ", sPeppolData";
			sSQL = sSQL + ", dtPostDate";
			sSQL = sSQL + ", sInsert_id";
			sSQL = sSQL + ", dtInsert_dt";
			sSQL = sSQL + ", sLastUpdate_id";
			sSQL = sSQL + ", dtLastUpdate_dt";
			sSQL = sSQL + ", iConcurrency_id";
			// The key is appended as a bare number, with no quotes and no helper.
			sSQL = sSQL + ") VALUES (" + m_iIV_id;
			
			// Each helper gets the column name along with the value, and the order follows the
			// column list above.
			sSQL = sSQL + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVNum", sIVNum);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtIVDate", dtIVDate);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtIVDueDate", dtIVDueDate);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVRef", sIVRef);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVSubject", sIVSubject);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVRemark", sIVRemark);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVComment", sIVComment);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			sSQL = sSQL + ", " + DoubleToSQLCMDValue("nIVExchange", nIVExchange);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVPayTerm", sIVPayTerm);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVTerms", sIVTerms);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isIVVoid", isIVVoid);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isIVInclusive", isIVInclusive);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isIVOpen", isIVOpen);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVChartDebitBank", sIVChartDebitBank);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isIVCashSale", isIVCashSale);
			sSQL = sSQL + ", " + DoubleToSQLCMDValue("nIVCashAmount", nIVCashAmount);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVCashMode", sIVCashMode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVChartBank", sIVChartBank);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sPeppolData", sPeppolData);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL = sSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			// Closes the VALUES list.
			sSQL = sSQL + ")";
			
			return sSQL;
		}
		
		/// <summary>
		/// SQL Update command to table jalrabexIV
		/// </summary>
		public override string UpdateSQL()
		{
			string sSQL;
			
			// The pre-update version is kept for the WHERE check, since the property is raised on
			// the next line.
			short iOldConcurrency_id = iConcurrency_id;
			// The increment sticks even if the UPDATE later matches no row; in the default
			// unchecked context 32767 wraps to -32768.
			iConcurrency_id += 1;
			
			sSQL = "UPDATE jalrabexIV SET ";
			
			// Every column except iIV_id is set, so the key itself is never changed by an update.
			sSQL = sSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL = sSQL + "sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) + ", ";
			sSQL = sSQL + "dtIVDate = " + DateTimeToSQLCMDValue("dtIVDate", dtIVDate) + ", ";
			sSQL = sSQL + "dtIVDueDate = " + DateTimeToSQLCMDValue("dtIVDueDate", dtIVDueDate) + ", ";
			sSQL = sSQL + "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			sSQL = sSQL + "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
			sSQL = sSQL + "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
			sSQL = sSQL + "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
			sSQL = sSQL + "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
			sSQL = sSQL + "sIVRef = " + StringToSQLCMDValue("sIVRef", sIVRef) + ", ";
			sSQL = sSQL + "sIVSubject = " + StringToSQLCMDValue("sIVSubject", sIVSubject) + ", ";
			sSQL = sSQL + "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
			sSQL = sSQL + "sIVRemark = " + StringToSQLCMDValue("sIVRemark", sIVRemark) + ", ";
			sSQL = sSQL + "sIVComment = " + StringToSQLCMDValue("sIVComment", sIVComment) + ", ";
			sSQL = sSQL + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			sSQL = sSQL + "nIVExchange = " + DoubleToSQLCMDValue("nIVExchange", nIVExchange) + ", ";
			sSQL = sSQL + "sIVPayTerm = " + StringToSQLCMDValue("sIVPayTerm", sIVPayTerm) + ", ";
			sSQL = sSQL + "sIVTerms = " + StringToSQLCMDValue("sIVTerms", sIVTerms) + ", ";
			sSQL = sSQL + "isIVVoid = " + BoolToSQLCMDValue("isIVVoid", isIVVoid) + ", ";
			sSQL = sSQL + "isIVInclusive = " + BoolToSQLCMDValue("isIVInclusive", isIVInclusive) + ", ";
			sSQL = sSQL + "isIVOpen = " + BoolToSQLCMDValue("isIVOpen", isIVOpen) + ", ";
			sSQL = sSQL + "sIVChartDebit = " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit) + ", ";
			sSQL = sSQL + "sIVChartDebitBank = " + StringToSQLCMDValue("sIVChartDebitBank", sIVChartDebitBank) + ", ";
			sSQL = sSQL + "sIVChartCredit = " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit) + ", ";
			sSQL = sSQL + "isIVCashSale = " + BoolToSQLCMDValue("isIVCashSale", isIVCashSale) + ", ";
			sSQL = sSQL + "nIVCashAmount = " + DoubleToSQLCMDValue("nIVCashAmount", nIVCashAmount) + ", ";
			sSQL = sSQL + "sIVCashMode = " + StringToSQLCMDValue("sIVCashMode", sIVCashMode) + ", ";
			sSQL = sSQL + "sIVChartBank = " + StringToSQLCMDValue("sIVChartBank", sIVChartBank) + ", ";
			sSQL = sSQL + "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
			sSQL = sSQL + "sIVDocuProperties = " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties) + ", ";
			sSQL = sSQL + "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
			sSQL = sSQL + "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
			sSQL = sSQL + "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
			sSQL = sSQL + "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
			sSQL = sSQL + "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
			sSQL = sSQL + "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
			sSQL = sSQL + "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
			sSQL = sSQL + "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
			sSQL = sSQL + "sPeppolData = " + StringToSQLCMDValue("sPeppolData", sPeppolData) + ", ";
			sSQL = sSQL + "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
			sSQL = sSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL = sSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL = sSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL = sSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL = sSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Drops the trailing ", " left by the last assignment.
			sSQL = sSQL.Substring(0, sSQL.Length - 2);
			
			// Uses the current WhereFilter; with None the statement updates every row.
			sSQL = sSQL + WhereFilterGet(); // add the filter
			// Only key filters get the version check, e.g. id 7 loaded with version 3 yields "...
			// iConcurrency_id = 4 WHERE iIV_id = 7 AND iConcurrency_id = 3", which matches no row
			// if another writer already saved version 4.
			if (WhereFilter == WhereFilters.PrimaryKey || WhereFilter == WhereFilters.PK_jalrabexIV)
				sSQL += " AND iConcurrency_id = " + iOldConcurrency_id;
			
			return sSQL;
		}
		
		/// <summary>
		/// SQL Delete command to table jalrabexIV
		/// </summary>
		public override string DeleteSQL()
		{
			string sSQL;
			
			// Trailing space so the filter text can follow directly; with None the table name ends
			// the statement.
			sSQL = "DELETE FROM jalrabexIV ";
			sSQL = sSQL + WhereFilterGet(); // add the filter
			
			return sSQL;
		}
		
		/// <summary>
		/// Return the Where Filter for table jalrabexIV
		/// </summary>
		public string WhereFilterGet()
		{
			// Each clause uses the property values at call time; string values pass through
			// ConvertStringForSQL and are wrapped in single quotes, while the integer key is
			// appended bare.
			switch (m_WhereFilter)
			{
				// Produces the same clause as FK_jalrabexIV_jalrabexCompany below.
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexIV_jalrabexBPLocation:
					// Matches on both the sBPCode and sBPLocationCode properties, so both must be
					// set.
					return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "' AND sBPLocationCode = '" + ConvertStringForSQL(sBPLocationCode) + "'";
				case WhereFilters.FK_jalrabexIV_jalrabexCompany:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexIV_jalrabexCurrency:
					return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
				case WhereFilters.FK_jalrabexIV_jalrabexEmployee:
					return " WHERE sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";
				case WhereFilters.FK_jalrabexIV_jalrabexPayTerm:
					return " WHERE sIVPayTerm = '" + ConvertStringForSQL(sIVPayTerm) + "'";
				case WhereFilters.FK_jalrabexIVCredit_jalrabexChart:
					return " WHERE sIVChartCredit = '" + ConvertStringForSQL(sIVChartCredit) + "'";
				case WhereFilters.FK_jalrabexIVDebit_jalrabexChart:
					return " WHERE sIVChartDebit = '" + ConvertStringForSQL(sIVChartDebit) + "'";
				// Same clause as PrimaryKey; UpdateSQL also adds the version check for both.
				case WhereFilters.PK_jalrabexIV:
					return " WHERE iIV_id = " + iIV_id;
				case WhereFilters.IX_jalrabexIV:
					// Matches a company and number pair through sCompanyCode and sIVNum.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sIVNum = '" + ConvertStringForSQL(sIVNum) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is put in front, so the custom text must carry its own WHERE
					// keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iIV_id = " + iIV_id;
					
				case WhereFilters.None:
					// No filter: SELECT returns all rows and UPDATE or DELETE affects all rows.
					return "";
				default:
					// Any value not listed above, such as an int cast to this enum, gives a clause
					// that matches no rows.
					return " WHERE 0 = 1"; // when the filter isn't on the code to return no rows
			}
		}
		
		/// <summary>
		/// Return the Order By Filter for table jalrabexIV
		/// </summary>
		public string OrderByFilterGet()
		{
			// The custom text gets "ORDER BY " in front, so it should hold only the column list.
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				// None and any unlisted value add no ordering.
				case OrderByFilters.None:
				default:
					return "";
			}
		}
		
		/// <summary>
		/// The count cached by Open or LoadByPK, not a new query.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		
		/// <summary>
		/// Load properties with current row
		/// </summary>
		private void FillProperties()
		{
			// Values are put straight into backing fields, bypassing the setters, so their
			// FieldToNotNull and FieldToNull calls do not run here; null marking rests on
			// AllFieldToNull and the FieldTo helpers.
			AllFieldToNull(); // turn all null table fields properties 
			
			m_iIV_id = FieldToInt32("iIV_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sIVNum = FieldToString("sIVNum");
			m_dtIVDate = FieldToDateTime("dtIVDate");
			m_dtIVDueDate = FieldToDateTime("dtIVDueDate");
			m_sBPCode = FieldToString("sBPCode");
			m_sBPLocationCode = FieldToString("sBPLocationCode");
			m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
			m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
			m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
			m_sIVRef = FieldToString("sIVRef");
			m_sIVSubject = FieldToString("sIVSubject");
			m_sEmployeeCode = FieldToString("sEmployeeCode");
			m_sIVRemark = FieldToString("sIVRemark");
			m_sIVComment = FieldToString("sIVComment");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nIVExchange = FieldToDouble("nIVExchange");
			m_sIVPayTerm = FieldToString("sIVPayTerm");
			m_sIVTerms = FieldToString("sIVTerms");
			m_isIVVoid = FieldToBool("isIVVoid");
			m_isIVInclusive = FieldToBool("isIVInclusive");
			m_isIVOpen = FieldToBool("isIVOpen");
			m_sIVChartDebit = FieldToString("sIVChartDebit");
			m_sIVChartDebitBank = FieldToString("sIVChartDebitBank");
			m_sIVChartCredit = FieldToString("sIVChartCredit");
			m_isIVCashSale = FieldToBool("isIVCashSale");
			m_nIVCashAmount = FieldToDouble("nIVCashAmount");
			m_sIVCashMode = FieldToString("sIVCashMode");
			m_sIVChartBank = FieldToString("sIVChartBank");
			m_isPrintLH = FieldToBool("isPrintLH");
			m_sIVDocuProperties = FieldToString("sIVDocuProperties");
			m_sLayoutCode = FieldToString("sLayoutCode");
			m_sLayoutSize = FieldToString("sLayoutSize");
			m_sDocuTitle = FieldToString("sDocuTitle");
			m_sDocuRef1 = FieldToString("sDocuRef1");
			m_sDocuRef2 = FieldToString("sDocuRef2");
			m_sDocuRef3 = FieldToString("sDocuRef3");
			m_sDocuRef4 = FieldToString("sDocuRef4");
			m_sDocuRef5 = FieldToString("sDocuRef5");
			m_sPeppolData = FieldToString("sPeppolData");
			m_dtPostDate = FieldToDateTime("dtPostDate");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			// Read as Int16 to match the short field that UpdateSQL compares.
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			
		}
		
		/// <summary>
		/// Save current data row as XML
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			// Writes one "IV" element with the key as an attribute and each other column as a
			// child element; decimals use the current culture through ToString and booleans become
			// "True" or "False", which the Convert calls in LoadFromXML read back under the same
			// culture.
			xmlw.WriteStartElement("IV");
			xmlw.WriteAttributeString("iIV_id", m_iIV_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sIVNum",m_sIVNum);
			xmlw.WriteElementString("dtIVDate",m_dtIVDate);
			xmlw.WriteElementString("dtIVDueDate",m_dtIVDueDate);
			xmlw.WriteElementString("sBPCode",m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode",m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationCode2",m_sBPLocationCode2);
			xmlw.WriteElementString("sBPLocationCode3",m_sBPLocationCode3);
			xmlw.WriteElementString("sBPLocationCode4",m_sBPLocationCode4);
			xmlw.WriteElementString("sIVRef",m_sIVRef);
			xmlw.WriteElementString("sIVSubject",m_sIVSubject);
			xmlw.WriteElementString("sEmployeeCode",m_sEmployeeCode);
			xmlw.WriteElementString("sIVRemark",m_sIVRemark);
			xmlw.WriteElementString("sIVComment",m_sIVComment);
			xmlw.WriteElementString("sCurrencyCode",m_sCurrencyCode);
			xmlw.WriteElementString("nIVExchange",m_nIVExchange.ToString());
			xmlw.WriteElementString("sIVPayTerm",m_sIVPayTerm);
			xmlw.WriteElementString("sIVTerms",m_sIVTerms);
			xmlw.WriteElementString("isIVVoid",m_isIVVoid.ToString());
			xmlw.WriteElementString("isIVInclusive",m_isIVInclusive.ToString());
			xmlw.WriteElementString("isIVOpen",m_isIVOpen.ToString());
			xmlw.WriteElementString("sIVChartDebit",m_sIVChartDebit);
			xmlw.WriteElementString("sIVChartDebitBank",m_sIVChartDebitBank);
			xmlw.WriteElementString("sIVChartCredit",m_sIVChartCredit);
			xmlw.WriteElementString("isIVCashSale",m_isIVCashSale.ToString());
			xmlw.WriteElementString("nIVCashAmount",m_nIVCashAmount.ToString());
			xmlw.WriteElementString("sIVCashMode",m_sIVCashMode);
			xmlw.WriteElementString("sIVChartBank",m_sIVChartBank);
			xmlw.WriteElementString("isPrintLH",m_isPrintLH.ToString());
			xmlw.WriteElementString("sIVDocuProperties",m_sIVDocuProperties);
			xmlw.WriteElementString("sLayoutCode",m_sLayoutCode);
			xmlw.WriteElementString("sLayoutSize",m_sLayoutSize);
			xmlw.WriteElementString("sDocuTitle",m_sDocuTitle);
			xmlw.WriteElementString("sDocuRef1",m_sDocuRef1);
			xmlw.WriteElementString("sDocuRef2",m_sDocuRef2);
			xmlw.WriteElementString("sDocuRef3",m_sDocuRef3);
			xmlw.WriteElementString("sDocuRef4",m_sDocuRef4);
			xmlw.WriteElementString("sDocuRef5",m_sDocuRef5);
			xmlw.WriteElementString("sPeppolData",m_sPeppolData);
			xmlw.WriteElementString("dtPostDate",m_dtPostDate);
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		
		/// <summary>
		/// Load data from XML
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Values go through the property setters, unlike FillProperties, so required columns
			// are marked not null and empty optional ones are marked null; every element and the
			// iIV_id attribute must exist, because the XmlNode indexers return null for missing
			// ones and InnerText then throws.
			iIV_id = ConvertToInt32(xmlData.Attributes["iIV_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sIVNum = xmlData["sIVNum"].InnerText;
			dtIVDate = xmlData["dtIVDate"].InnerText;
			dtIVDueDate = xmlData["dtIVDueDate"].InnerText;
			sBPCode = xmlData["sBPCode"].InnerText;
			sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
			sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
			sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
			sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
			sIVRef = xmlData["sIVRef"].InnerText;
			sIVSubject = xmlData["sIVSubject"].InnerText;
			sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
			sIVRemark = xmlData["sIVRemark"].InnerText;
			sIVComment = xmlData["sIVComment"].InnerText;
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			// Convert.ToDecimal parses with the current culture, matching how SaveAsXML wrote the
			// value.
			nIVExchange = Convert.ToDecimal(xmlData["nIVExchange"].InnerText);
			sIVPayTerm = xmlData["sIVPayTerm"].InnerText;
			sIVTerms = xmlData["sIVTerms"].InnerText;
			// Convert.ToBoolean accepts "True" and "False" in any case, as written by SaveAsXML.
			isIVVoid = Convert.ToBoolean(xmlData["isIVVoid"].InnerText);
			isIVInclusive = Convert.ToBoolean(xmlData["isIVInclusive"].InnerText);
			isIVOpen = Convert.ToBoolean(xmlData["isIVOpen"].InnerText);
			sIVChartDebit = xmlData["sIVChartDebit"].InnerText;
			sIVChartDebitBank = xmlData["sIVChartDebitBank"].InnerText;
			sIVChartCredit = xmlData["sIVChartCredit"].InnerText;
			isIVCashSale = Convert.ToBoolean(xmlData["isIVCashSale"].InnerText);
			nIVCashAmount = Convert.ToDecimal(xmlData["nIVCashAmount"].InnerText);
			sIVCashMode = xmlData["sIVCashMode"].InnerText;
			sIVChartBank = xmlData["sIVChartBank"].InnerText;
			isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
			sIVDocuProperties = xmlData["sIVDocuProperties"].InnerText;
			sLayoutCode = xmlData["sLayoutCode"].InnerText;
			sLayoutSize = xmlData["sLayoutSize"].InnerText;
			sDocuTitle = xmlData["sDocuTitle"].InnerText;
			sDocuRef1 = xmlData["sDocuRef1"].InnerText;
			sDocuRef2 = xmlData["sDocuRef2"].InnerText;
			sDocuRef3 = xmlData["sDocuRef3"].InnerText;
			sDocuRef4 = xmlData["sDocuRef4"].InnerText;
			sDocuRef5 = xmlData["sDocuRef5"].InnerText;
			sPeppolData = xmlData["sPeppolData"].InnerText;
			dtPostDate = xmlData["dtPostDate"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Text outside the short range throws OverflowException.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			
		}
		
		/// <summary>
		/// The next key is the current maximum plus one, e.g. MAX 41 gives 42; on an empty table
		/// MAX returns NULL, and the first key then depends on how ConvertToInt32 handles that
		/// value.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			
			sSQL = "SELECT MAX(iIV_id) FROM jalrabexIV";
			
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
		
		/// <summary>
		/// Same MAX + 1 rule, run through the transaction so it sees that transaction's own
		/// inserts.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			
			sSQL = "SELECT MAX(iIV_id) FROM jalrabexIV";
			
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
		}
		#endregion
	
		#region "Filters"
		/// <summary>
		/// The custom entries sit at 255, apart from the generated ones, which are numbered from
		/// zero.
		/// </summary>
		public enum OrderByFilters : int
		{
			None = 0,
			sCompanyCode = 1,
			VALNOLIAOrderByCustom = 255
		}
		
		/// <summary>
		/// All is the zero value, so a new object builds the plain SELECT.
		/// </summary>
		public enum SelectFilters : int
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		
		/// <summary>
		/// PrimaryKey (256) and PK_jalrabexIV (9) build the same WHERE clause; LoadByPK, UpdateByPK
		/// and DeleteByPK all set PrimaryKey.
		/// </summary>
		public enum WhereFilters : int
		{
			None = 0,
			sCompanyCode = 1,
			FK_jalrabexIV_jalrabexBPLocation = 2,
			FK_jalrabexIV_jalrabexCompany = 3,
			FK_jalrabexIV_jalrabexCurrency = 4,
			FK_jalrabexIV_jalrabexEmployee = 5,
			FK_jalrabexIV_jalrabexPayTerm = 6,
			FK_jalrabexIVCredit_jalrabexChart = 7,
			FK_jalrabexIVDebit_jalrabexChart = 8,
			PK_jalrabexIV = 9,
			IX_jalrabexIV = 10,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		#endregion
	}
}
