/// <summary>
/// Data Control for JE Table with all basic CRUD and Schema/Metadata.
/// </summary>

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{

	/// <summary>
	/// Holds the column names and length constants for the jalrabexJE table. Each name getter
	/// returns its own name as text, so the SQL builders and the XML methods in JEDC all spell a
	/// column the same way.
	/// </summary>
	public class JEDCSchema
	{

		/// <summary>
		/// This is the primary key column: JEDC puts it in PKFields and in its WHERE clauses.
		/// GetNewPrimaryKey writes "iJE_id" literally in its MAX queries, so renaming the column
		/// here also means editing those two strings.
		/// </summary>
		public static string iJE_id          { get { return "iJE_id"; } }
		public static string sCompanyCode          { get { return "sCompanyCode"; } }
		public static string sJENum          { get { return "sJENum"; } }
		public static string dtJEDate          { get { return "dtJEDate"; } }
		public static string sJESubject          { get { return "sJESubject"; } }
		public static string sJERemark          { get { return "sJERemark"; } }
		public static string sJEComment          { get { return "sJEComment"; } }
		public static string sJEChartAdj          { get { return "sJEChartAdj"; } }
		public static string isJEVoid          { get { return "isJEVoid"; } }
		public static string isJEOpen          { get { return "isJEOpen"; } }
		public static string isPrintLH          { get { return "isPrintLH"; } }
		public static string sJEDocuProperties          { get { return "sJEDocuProperties"; } }
		public static string sLayoutCode          { get { return "sLayoutCode"; } }
		public static string sLayoutSize          { get { return "sLayoutSize"; } }
		public static string sDocuTitle          { get { return "sDocuTitle"; } }
		public static string sDocuRef1          { get { return "sDocuRef1"; } }
		public static string sDocuRef2          { get { return "sDocuRef2"; } }
		public static string sDocuRef3          { get { return "sDocuRef3"; } }
		public static string sDocuRef4          { get { return "sDocuRef4"; } }
		public static string sDocuRef5          { get { return "sDocuRef5"; } }
		public static string dtPostDate          { get { return "dtPostDate"; } }
		public static string sInsert_id          { get { return "sInsert_id"; } }
		public static string dtInsert_dt          { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id          { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt          { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id          { get { return "iConcurrency_id"; } }
	

		/// <summary>
		/// These are fixed per-column constants. The date, bit and integer columns report 0 and
		/// sJEDocuProperties reports -1. The text columns report their own length: sCompanyCode is
		/// 4, sJENum is 20 and the remark and comment are 4000.
		/// </summary>
		public static int iJE_idMaxLength                { get { return 0; } }
		public static int sCompanyCodeMaxLength                { get { return 4; } }
		public static int sJENumMaxLength                { get { return 20; } }
		public static int dtJEDateMaxLength                { get { return 0; } }
		public static int sJESubjectMaxLength                { get { return 100; } }
		public static int sJERemarkMaxLength                { get { return 4000; } }
		public static int sJECommentMaxLength                { get { return 4000; } }
		public static int sJEChartAdjMaxLength                { get { return 20; } }
		public static int isJEVoidMaxLength                { get { return 0; } }
		public static int isJEOpenMaxLength                { get { return 0; } }
		public static int isPrintLHMaxLength                { get { return 0; } }
		public static int sJEDocuPropertiesMaxLength                { get { return -1; } }
		public static int sLayoutCodeMaxLength                { get { return 10; } }
		public static int sLayoutSizeMaxLength                { get { return 10; } }
		public static int sDocuTitleMaxLength                { get { return 50; } }
		public static int sDocuRef1MaxLength                { get { return 50; } }
		public static int sDocuRef2MaxLength                { get { return 50; } }
		public static int sDocuRef3MaxLength                { get { return 50; } }
		public static int sDocuRef4MaxLength                { get { return 50; } }
		public static int sDocuRef5MaxLength                { get { return 50; } }
		public static int dtPostDateMaxLength                { get { return 0; } }
		public static int sInsert_idMaxLength                { get { return 50; } }
		public static int dtInsert_dtMaxLength                { get { return 0; } }
		public static int sLastUpdate_idMaxLength                { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength                { get { return 0; } }
		public static int iConcurrency_idMaxLength                { get { return 0; } }
	}
	/// <summary>
	/// Maps one jalrabexJE row at a time. The properties hold column values, the three filter enums
	/// pick which SQL text SelectSQL, UpdateSQL and DeleteSQL produce, and m_DataSet with
	/// iDataTableIndex acts as a forward cursor for Open, Read and LoadByPK.
	/// </summary>
	public class JEDC : ISCDDC
	{

		/// <summary>
		/// OrderByFilterGet reads this. None, and any value without its own case, adds no ORDER BY
		/// clause.
		/// </summary>
		public enum OrderByFilters
		{
			None,
			sCompanyCode,
			/// <summary>
			/// OrderByFilterGet puts " ORDER BY " in front of VALNOLIAOrderByCustom, so that text
			/// must hold only the column list.
			/// </summary>
			VALNOLIAOrderByCustom = 255
		}

		/// <summary>
		/// All falls to the default branch of SelectSQL, which appends the where and order clauses.
		/// The custom value returns VALNOLIASelectCustom unchanged, and WhereFilter and
		/// OrderByFilter are then ignored.
		/// </summary>
		public enum SelectFilters
		{
			All,
			VALNOLIASelectCustom = 255
		}

		/// <summary>
		/// WhereFilterGet reads the current property values each time it is called. The properties
		/// a filter compares must therefore be set before SelectSQL, UpdateSQL or DeleteSQL is
		/// built.
		/// </summary>
		public enum WhereFilters
		{
			None,
			sCompanyCode,
			FK_jalrabexJE_jalrabexChart,
			FK_jalrabexJE_jalrabexCompany,
			PK_jalrabexJE,
			IX_jalrabexJE,
			/// <summary>
			/// WhereFilterGet returns VALNOLIAWhereCustom after a single space. The custom text
			/// must therefore bring its own WHERE keyword.
			/// </summary>
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// This gives the same clause as PK_jalrabexJE. LoadByPK, UpdateByPK and DeleteByPK
			/// switch to it.
			/// </summary>
			PrimaryKey = 256
		}

		/// <summary>
		/// Zero is All, None and None. A new instance therefore selects the whole table unordered,
		/// and its DeleteSQL has no WHERE clause and so covers every row until WhereFilter is set.
		/// </summary>
		private SelectFilters     m_SelectFilter = 0;
		private WhereFilters      m_WhereFilter = 0;
		private OrderByFilters    m_OrderByFilter = 0;

		/// <summary>
		/// When true, InsertSQL(int) overwrites m_iJE_id with the key it is given. Set it to false
		/// to insert with the iJE_id the caller assigned; the key query in InsertSQL() and
		/// InsertSQL(tr) still runs either way.
		/// </summary>
		private bool m_PKGenerate = true;
		
		// Class Properties		
		public SelectFilters SelectFilter     { get { return m_SelectFilter; } set { m_SelectFilter = value; } }
		public WhereFilters WhereFilter       { get { return m_WhereFilter; } set { m_WhereFilter = value; } }
		public OrderByFilters OrderByFilter   { get { return m_OrderByFilter; } set { m_OrderByFilter = value; } }

		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		/// <summary>
		/// Sets the inherited PKFields to a one-element array that names iJE_id.
		/// </summary>
		public JEDC()
		{
			PKFields = new string[1];
			PKFields[0] = JEDCSchema.iJE_id;
		}

		/// <summary>
		/// Chains to the parameterless constructor so PKFields is set, then stores cn. Connection
		/// is the connection every query method here runs on.
		/// </summary>
		public JEDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		// Fields Properties
		private int	m_iJE_id;
		/// <summary>
		/// Unlike the column setters below, this setter calls neither FieldToNotNull nor
		/// FieldToNull.
		/// </summary>
		public int iJE_id
		{ 
			get{ return m_iJE_id; }
			set{ m_iJE_id = value; }
		}
		/// <summary>
		/// A fixed name. Every generated statement and both MAX queries use it.
		/// </summary>
		public string TableName
		{ 
			get{ return "jalrabexJE"; }
		}
		// Fields Properties
		private string	m_sCompanyCode = "";
		/// <summary>
		/// This setter calls FieldToNotNull for any value, even an empty string, unlike the blank
		/// test used by the optional text columns.
		/// </summary>
		public string sCompanyCode
		{ 
			get{ return m_sCompanyCode; }
			set{ m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
		}
		// Fields Properties
		private string	m_sJENum = "";
		public string sJENum
		{ 
			get{ return m_sJENum; }
			set{ m_sJENum = value; FieldToNotNull("sJENum"); }
		}
		// Fields Properties
		private string	m_dtJEDate;
		/// <summary>
		/// The date is kept as text, with no default, so it stays null until it is set or loaded.
		/// The SQL builders pass it through DateTimeToSQLCMDValue.
		/// </summary>
		public string dtJEDate
		{ 
			get{ return m_dtJEDate; }
			set{ m_dtJEDate = value; FieldToNotNull("dtJEDate"); }
		}
		// Fields Properties
		private string	m_sJESubject = "";
		/// <summary>
		/// A null or whitespace-only value calls FieldToNull; anything else calls FieldToNotNull.
		/// For example, "  " calls FieldToNull and " x " calls FieldToNotNull. The value is stored
		/// untrimmed in both cases.
		/// </summary>
		public string sJESubject
		{ 
			get{ return m_sJESubject; }
			set
			{ 
				m_sJESubject = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sJESubject);
				else
					FieldToNotNull(JEDCSchema.sJESubject);
			}
		}
		// Fields Properties
		private string	m_sJERemark = "";
		/// <summary>
		/// Uses the same blank test as sJESubject.
		/// </summary>
		public string sJERemark
		{ 
			get{ return m_sJERemark; }
			set
			{ 
				m_sJERemark = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sJERemark);
				else
					FieldToNotNull(JEDCSchema.sJERemark);
			}
		}
		// Fields Properties
		private string	m_sJEComment = "";
		public string sJEComment
		{ 
			get{ return m_sJEComment; }
			set
			{ 
				m_sJEComment = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sJEComment);
				else
					FieldToNotNull(JEDCSchema.sJEComment);
			}
		}
		// Fields Properties
		private string	m_sJEChartAdj = "";
		public string sJEChartAdj
		{ 
			get{ return m_sJEChartAdj; }
			set
			{ 
				m_sJEChartAdj = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sJEChartAdj);
				else
					FieldToNotNull(JEDCSchema.sJEChartAdj);
			}
		}
		// Fields Properties
		private bool	m_isJEVoid;
		/// <summary>
		/// Defaults to false. The setter calls FieldToNotNull for both true and false.
		/// </summary>
		public bool isJEVoid
		{ 
			get{ return m_isJEVoid; }
			set{ m_isJEVoid = value; FieldToNotNull("isJEVoid"); }
		}
		// Fields Properties
		private bool	m_isJEOpen;
		public bool isJEOpen
		{ 
			get{ return m_isJEOpen; }
			set{ m_isJEOpen = value; FieldToNotNull("isJEOpen"); }
		}
		// Fields Properties
		private bool	m_isPrintLH;
		public bool isPrintLH
		{ 
			get{ return m_isPrintLH; }
			set{ m_isPrintLH = value; FieldToNotNull("isPrintLH"); }
		}
		// Fields Properties
		private string	m_sJEDocuProperties = "";
		/// <summary>
		/// Uses the same blank test as sJESubject. Its length constant in JEDCSchema is -1 rather
		/// than a positive length.
		/// </summary>
		public string sJEDocuProperties
		{ 
			get{ return m_sJEDocuProperties; }
			set
			{ 
				m_sJEDocuProperties = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sJEDocuProperties);
				else
					FieldToNotNull(JEDCSchema.sJEDocuProperties);
			}
		}
		// Fields Properties
		private string	m_sLayoutCode = "";
		public string sLayoutCode
		{ 
			get{ return m_sLayoutCode; }
			set
			{ 
				m_sLayoutCode = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sLayoutCode);
				else
					FieldToNotNull(JEDCSchema.sLayoutCode);
			}
		}
		// Fields Properties
		private string	m_sLayoutSize = "";
		public string sLayoutSize
		{ 
			get{ return m_sLayoutSize; }
			set
			{ 
				m_sLayoutSize = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sLayoutSize);
				else
					FieldToNotNull(JEDCSchema.sLayoutSize);
			}
		}
		// Fields Properties
		private string	m_sDocuTitle = "";
		public string sDocuTitle
		{ 
			get{ return m_sDocuTitle; }
			set
			{ 
				m_sDocuTitle = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sDocuTitle);
				else
					FieldToNotNull(JEDCSchema.sDocuTitle);
			}
		}
		// Fields Properties
		private string	m_sDocuRef1 = "";
		public string sDocuRef1
		{ 
			get{ return m_sDocuRef1; }
			set
			{ 
				m_sDocuRef1 = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sDocuRef1);
				else
					FieldToNotNull(JEDCSchema.sDocuRef1);
			}
		}
		// Fields Properties
		private string	m_sDocuRef2 = "";
		public string sDocuRef2
		{ 
			get{ return m_sDocuRef2; }
			set
			{ 
				m_sDocuRef2 = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sDocuRef2);
				else
					FieldToNotNull(JEDCSchema.sDocuRef2);
			}
		}
		// Fields Properties
		private string	m_sDocuRef3 = "";
		public string sDocuRef3
		{ 
			get{ return m_sDocuRef3; }
			set
			{ 
				m_sDocuRef3 = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sDocuRef3);
				else
					FieldToNotNull(JEDCSchema.sDocuRef3);
			}
		}
		// Fields Properties
		private string	m_sDocuRef4 = "";
		public string sDocuRef4
		{ 
			get{ return m_sDocuRef4; }
			set
			{ 
				m_sDocuRef4 = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sDocuRef4);
				else
					FieldToNotNull(JEDCSchema.sDocuRef4);
			}
		}
		// Fields Properties
		private string	m_sDocuRef5 = "";
		public string sDocuRef5
		{ 
			get{ return m_sDocuRef5; }
			set
			{ 
				m_sDocuRef5 = value;
				if(value==null || value.Trim()=="")
					FieldToNull(JEDCSchema.sDocuRef5);
				else
					FieldToNotNull(JEDCSchema.sDocuRef5);
			}
		}
		// Fields Properties
		private string	m_dtPostDate;
		/// <summary>
		/// Kept as text like dtJEDate and null until set. The setter calls FieldToNotNull even for
		/// null or empty input.
		/// </summary>
		public string dtPostDate
		{ 
			get{ return m_dtPostDate; }
			set{ m_dtPostDate = value; FieldToNotNull("dtPostDate"); }
		}
		// Fields Properties
		private string	m_sInsert_id;
		/// <summary>
		/// Unlike the optional text columns, this has no "" default and no blank test. It stays
		/// null until assigned, and every assignment calls FieldToNotNull.
		/// </summary>
		public string sInsert_id
		{ 
			get{ return m_sInsert_id; }
			set{ m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}
		// Fields Properties
		private string	m_dtInsert_dt;
		public string dtInsert_dt
		{ 
			get{ return m_dtInsert_dt; }
			set{ m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
		}
		// Fields Properties
		private string	m_sLastUpdate_id;
		public string sLastUpdate_id
		{ 
			get{ return m_sLastUpdate_id; }
			set{ m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
		}
		// Fields Properties
		private string	m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{ 
			get{ return m_dtLastUpdate_dt; }
			set{ m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
		}
		// Fields Properties
		private short	m_iConcurrency_id;
		/// <summary>
		/// InsertSQL(int) sets this to 1 and UpdateSQL adds 1, both through this setter, so both
		/// also call FieldToNotNull.
		/// </summary>
		public short iConcurrency_id
		{ 
			get{ return m_iConcurrency_id; }
			set{ m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}
		
		// Class Methods
		public virtual void LoadByPK(int iPK)
		{
			// WhereFilter and iJE_id must be set before SelectSQL runs, because WhereFilterGet
			// reads them. WhereFilter stays at PrimaryKey afterwards, so a later DeleteSQL or
			// UpdateSQL on this instance targets the same key.
			WhereFilter = JEDC.WhereFilters.PrimaryKey;
			this.iJE_id = iPK;
			
			// SelectSQL still honours SelectFilter and OrderByFilter. If SelectFilter is the
			// custom value, VALNOLIASelectCustom runs instead of the key lookup.
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Any row count other than one, including zero, sets the index to -1 before
			// FillProperties runs. m_TotalRows keeps the real count for RowCount.
			if(m_TotalRows==1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
						
			// Copies the selected row into the backing fields. The index is left at 0 for a single
			// match.
			FillProperties();
		}
		
		public virtual void Insert()
		{
			// Delegates to the inherited InsertInOwnTransaction.
			InsertInOwnTransaction();
		}
		
		public virtual void UpdateByPK(int iPK)
		{
			// UpdateSQL writes every non-key column from the current properties. Load or set all
			// fields first, or stored values are replaced by defaults. It also raises
			// iConcurrency_id by one on this object.
			WhereFilter = JEDC.WhereFilters.PrimaryKey;
			this.iJE_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
		}
		
		public virtual void DeleteByPK(int iPK)
		{
			// Sets the key and filter first because DeleteSQL builds its WHERE clause from them.
			WhereFilter = JEDC.WhereFilters.PrimaryKey;
			this.iJE_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}

		public virtual void Delete(bool isZeroRowsOK)
		{
			// Runs DeleteSQL with whatever WhereFilter is currently set, so with None the
			// statement has no WHERE clause.
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Call Open first, then call Read in a loop until it returns false. isUseBuffer chooses
		/// getDataSetBuffer over getDataSet. The index is reset to 0 before the query, so each Open
		/// restarts the cursor.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			// Read from the first table
			iDataTableIndex=0;
			
			// Get matching rows		
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
				
			// Only the first table of the DataSet is counted. RowCount returns this value.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			
		}

		/// <summary>
		/// Fills the properties from the row at iDataTableIndex, then advances the index. With 3
		/// rows, the calls at index 0, 1 and 2 return true and the call at index 3 returns false.
		/// It needs m_DataSet from Open or LoadByPK.
		/// </summary>
		public bool Read()
		{
			// If next record doesn't exist return false
			if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
				
			// Move values into Properties
			FillProperties();
			
			// Increase current index
			iDataTableIndex++;
			
			// Return that everything is good so far
			return true;
		}
		
		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged, so RowCount and
		/// Read still reflect the earlier Open or LoadByPK.
		/// </summary>
		public System.Data.DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			return m_DataSet;
		}
		
		/// <summary>
		/// Only the custom select bypasses the where and order builders.
		/// </summary>
		public override string SelectSQL()
		{
			switch (this.m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
				    return this.VALNOLIASelectCustom;
				default:
					// For example, with WhereFilter PrimaryKey, iJE_id 42 and OrderByFilter None
					// this gives "SELECT * FROM jalrabexJE  WHERE iJE_id = 42". There are two
					// spaces because both the separator and the clause start with one.
					return "SELECT * FROM " + TableName + " " + this.WhereFilterGet() + this.OrderByFilterGet();
			}
		}
		
		public override string InsertSQL()
		{
			// Gets the next key on Connection outside any transaction and passes it to
			// InsertSQL(int).
			return InsertSQL(this.GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			// The key query runs inside tr with UPDLOCK and HOLDLOCK. Another transaction issuing
			// the same locked query waits until tr ends instead of reading the same maximum.
			return InsertSQL(this.GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Building the text also changes this object: iConcurrency_id becomes 1, and iJE_id is
		/// replaced when PKGenerate is true.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			
			// Concurrency Control	
			iConcurrency_id = 1;
			
			if(m_PKGenerate)
				m_iJE_id = iNextID;
			
			// This list holds all 26 JEDCSchema columns. Its order must match the VALUES list
			// below item for item.
			string strSQL = "INSERT INTO " + this.TableName + " (" + JEDCSchema.iJE_id;
			strSQL = strSQL + ", " + JEDCSchema.sCompanyCode;
			strSQL = strSQL + ", " + JEDCSchema.sJENum;
			strSQL = strSQL + ", " + JEDCSchema.dtJEDate;
			strSQL = strSQL + ", " + JEDCSchema.sJESubject;
			strSQL = strSQL + ", " + JEDCSchema.sJERemark;
			strSQL = strSQL + ", " + JEDCSchema.sJEComment;
			strSQL = strSQL + ", " + JEDCSchema.sJEChartAdj;
			strSQL = strSQL + ", " + JEDCSchema.isJEVoid;
			strSQL = strSQL + ", " + JEDCSchema.isJEOpen;
			strSQL = strSQL + ", " + JEDCSchema.isPrintLH;
			strSQL = strSQL + ", " + JEDCSchema.sJEDocuProperties;
			strSQL = strSQL + ", " + JEDCSchema.sLayoutCode;
			strSQL = strSQL + ", " + JEDCSchema.sLayoutSize;
			strSQL = strSQL + ", " + JEDCSchema.sDocuTitle;
			strSQL = strSQL + ", " + JEDCSchema.sDocuRef1;
			strSQL = strSQL + ", " + JEDCSchema.sDocuRef2;
			strSQL = strSQL + ", " + JEDCSchema.sDocuRef3;
			strSQL = strSQL + ", " + JEDCSchema.sDocuRef4;
			strSQL = strSQL + ", " + JEDCSchema.sDocuRef5;
			strSQL = strSQL + ", " + JEDCSchema.dtPostDate;
			strSQL = strSQL + ", " + JEDCSchema.sInsert_id;
			strSQL = strSQL + ", " + JEDCSchema.dtInsert_dt;
			strSQL = strSQL + ", " + JEDCSchema.sLastUpdate_id;
			strSQL = strSQL + ", " + JEDCSchema.dtLastUpdate_dt;
			strSQL = strSQL + ", " + JEDCSchema.iConcurrency_id + ")";
			// The key is written as a bare integer, with no conversion helper.
			strSQL = strSQL + " VALUES (" + m_iJE_id;
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sCompanyCode, this.sCompanyCode);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sJENum, this.sJENum);
			strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue(JEDCSchema.dtJEDate , this.dtJEDate);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sJESubject, this.sJESubject);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sJERemark, this.sJERemark);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sJEComment, this.sJEComment);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sJEChartAdj, this.sJEChartAdj);
			strSQL = strSQL + ", " + this.BoolToSQLCMDValue(JEDCSchema.isJEVoid , this.isJEVoid);
			strSQL = strSQL + ", " + this.BoolToSQLCMDValue(JEDCSchema.isJEOpen , this.isJEOpen);
			strSQL = strSQL + ", " + this.BoolToSQLCMDValue(JEDCSchema.isPrintLH , this.isPrintLH);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sJEDocuProperties, this.sJEDocuProperties);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sLayoutCode, this.sLayoutCode);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sLayoutSize, this.sLayoutSize);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sDocuTitle, this.sDocuTitle);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef1, this.sDocuRef1);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef2, this.sDocuRef2);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef3, this.sDocuRef3);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef4, this.sDocuRef4);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef5, this.sDocuRef5);
			strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue(JEDCSchema.dtPostDate , this.dtPostDate);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sInsert_id, this.sInsert_id);
			strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue(JEDCSchema.dtInsert_dt , this.dtInsert_dt);
			strSQL = strSQL + ", " + this.StringToSQLCMDValue(JEDCSchema.sLastUpdate_id, this.sLastUpdate_id);
			strSQL = strSQL + ", " + this.DateTimeToSQLCMDValue(JEDCSchema.dtLastUpdate_dt , this.dtLastUpdate_dt);
			// This is the value of 1 set at the top of the method.
			strSQL = strSQL + ", " + this.Int16ToSQLCMDValue(JEDCSchema.iConcurrency_id , this.iConcurrency_id);
			strSQL = strSQL + ")";
				
			return strSQL;
		}
				
		/// <summary>
		/// Each call raises iConcurrency_id on the object itself, so calling UpdateSQL twice raises
		/// it by two. A loaded 3 writes 4 and leaves the property at 4. In the default unchecked
		/// context, 32767 wraps to -32768.
		/// </summary>
		public override string UpdateSQL()
		{
			
			// Concurrency Control
			iConcurrency_id += 1;
			
			// All 25 non-key columns are set. iJE_id appears only in the WHERE clause, and only
			// when the filter uses it.
			string strSQL = "UPDATE " + this.TableName + " SET ";
			strSQL = strSQL + JEDCSchema.sCompanyCode + " = " + this.StringToSQLCMDValue(JEDCSchema.sCompanyCode, this.sCompanyCode) + ", ";
			strSQL = strSQL + JEDCSchema.sJENum + " = " + this.StringToSQLCMDValue(JEDCSchema.sJENum, this.sJENum) + ", ";
			strSQL = strSQL + JEDCSchema.dtJEDate + " = " + this.DateTimeToSQLCMDValue(JEDCSchema.dtJEDate , this.dtJEDate) + ", ";
			strSQL = strSQL + JEDCSchema.sJESubject + " = " + this.StringToSQLCMDValue(JEDCSchema.sJESubject, this.sJESubject) + ", ";
			strSQL = strSQL + JEDCSchema.sJERemark + " = " + this.StringToSQLCMDValue(JEDCSchema.sJERemark, this.sJERemark) + ", ";
			strSQL = strSQL + JEDCSchema.sJEComment + " = " + this.StringToSQLCMDValue(JEDCSchema.sJEComment, this.sJEComment) + ", ";
			strSQL = strSQL + JEDCSchema.sJEChartAdj + " = " + this.StringToSQLCMDValue(JEDCSchema.sJEChartAdj, this.sJEChartAdj) + ", ";
			strSQL = strSQL + JEDCSchema.isJEVoid + " = " + this.BoolToSQLCMDValue(JEDCSchema.isJEVoid , this.isJEVoid) + ", ";
			strSQL = strSQL + JEDCSchema.isJEOpen + " = " + this.BoolToSQLCMDValue(JEDCSchema.isJEOpen , this.isJEOpen) + ", ";
			strSQL = strSQL + JEDCSchema.isPrintLH + " = " + this.BoolToSQLCMDValue(JEDCSchema.isPrintLH , this.isPrintLH) + ", ";
			strSQL = strSQL + JEDCSchema.sJEDocuProperties + " = " + this.StringToSQLCMDValue(JEDCSchema.sJEDocuProperties, this.sJEDocuProperties) + ", ";
			strSQL = strSQL + JEDCSchema.sLayoutCode + " = " + this.StringToSQLCMDValue(JEDCSchema.sLayoutCode, this.sLayoutCode) + ", ";
			strSQL = strSQL + JEDCSchema.sLayoutSize + " = " + this.StringToSQLCMDValue(JEDCSchema.sLayoutSize, this.sLayoutSize) + ", ";
			strSQL = strSQL + JEDCSchema.sDocuTitle + " = " + this.StringToSQLCMDValue(JEDCSchema.sDocuTitle, this.sDocuTitle) + ", ";
			strSQL = strSQL + JEDCSchema.sDocuRef1 + " = " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef1, this.sDocuRef1) + ", ";
			strSQL = strSQL + JEDCSchema.sDocuRef2 + " = " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef2, this.sDocuRef2) + ", ";
			strSQL = strSQL + JEDCSchema.sDocuRef3 + " = " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef3, this.sDocuRef3) + ", ";
			strSQL = strSQL + JEDCSchema.sDocuRef4 + " = " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef4, this.sDocuRef4) + ", ";
			strSQL = strSQL + JEDCSchema.sDocuRef5 + " = " + this.StringToSQLCMDValue(JEDCSchema.sDocuRef5, this.sDocuRef5) + ", ";
			strSQL = strSQL + JEDCSchema.dtPostDate + " = " + this.DateTimeToSQLCMDValue(JEDCSchema.dtPostDate , this.dtPostDate) + ", ";
			strSQL = strSQL + JEDCSchema.sInsert_id + " = " + this.StringToSQLCMDValue(JEDCSchema.sInsert_id, this.sInsert_id) + ", ";
			strSQL = strSQL + JEDCSchema.dtInsert_dt + " = " + this.DateTimeToSQLCMDValue(JEDCSchema.dtInsert_dt , this.dtInsert_dt) + ", ";
			strSQL = strSQL + JEDCSchema.sLastUpdate_id + " = " + this.StringToSQLCMDValue(JEDCSchema.sLastUpdate_id, this.sLastUpdate_id) + ", ";
			strSQL = strSQL + JEDCSchema.dtLastUpdate_dt + " = " + this.DateTimeToSQLCMDValue(JEDCSchema.dtLastUpdate_dt , this.dtLastUpdate_dt) + ", ";
			strSQL = strSQL + JEDCSchema.iConcurrency_id + " = " + this.Int16ToSQLCMDValue(JEDCSchema.iConcurrency_id , this.iConcurrency_id) + ", ";
			
			// Every assignment ends in ", ", so the last two characters are cut before the WHERE
			// clause is added. For example, "iConcurrency_id = 4, " becomes "iConcurrency_id = 4
			// WHERE iJE_id = 42".
			strSQL = strSQL.Substring(0, strSQL.Length-2) + this.WhereFilterGet();
			
			return strSQL;
			
		}
		 
		/// <summary>
		/// With WhereFilter None this is just "DELETE FROM jalrabexJE ".
		/// </summary>
		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM " + this.TableName + " ";
			strSQL = strSQL + this.WhereFilterGet();
			
			return strSQL;	
		}
		
		/// <summary>
		/// Every non-empty clause starts with a space, so callers can append it directly after the
		/// table name or SET list.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (this.m_WhereFilter) 
			{
/* UNC FIELDS */
				case WhereFilters.sCompanyCode:
					// The value goes through ConvertStringForSQL and is wrapped in single quotes.
					return " WHERE " + JEDCSchema.sCompanyCode + " = '" + this.ConvertStringForSQL(this.sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexJE_jalrabexChart:
					// This filter compares the sJEChartAdj column.
					return " WHERE " + JEDCSchema.sJEChartAdj + " = '" + this.ConvertStringForSQL(this.sJEChartAdj) + "'";
				case WhereFilters.FK_jalrabexJE_jalrabexCompany:
					// This builds the same clause as the sCompanyCode filter.
					return " WHERE " + JEDCSchema.sCompanyCode + " = '" + this.ConvertStringForSQL(this.sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexJE:
					// The key is an integer and is written unquoted.
					return " WHERE " + JEDCSchema.iJE_id + " = " + this.iJE_id;
				case WhereFilters.IX_jalrabexJE:
					// Matches on both company code and JE number, joined with AND.
					return " WHERE " + JEDCSchema.sCompanyCode + " = '" + this.ConvertStringForSQL(this.sCompanyCode) + "' AND " + JEDCSchema.sJENum + " = '" + this.ConvertStringForSQL(this.sJENum) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
				    // Only a space is added, unlike the ORDER BY custom branch.
				    return " " + this.VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE " + JEDCSchema.iJE_id + " = " + this.iJE_id;
				case WhereFilters.None:
				    // An empty clause: select, update and delete all cover the whole table.
				    return "";
				default:
					// Any value without a case, such as (WhereFilters)7, matches no rows. Selects
					// then return nothing, and updates and deletes change nothing.
					return " WHERE 0 = 1";
			}
		}

		/// <summary>
		/// Builds the optional ORDER BY tail that SelectSQL adds after the where clause.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (this.m_OrderByFilter) 
			{
/* UNC FIELDS */
				case OrderByFilters.sCompanyCode:
					return " ORDER BY " + JEDCSchema.sCompanyCode + "";
				case OrderByFilters.VALNOLIAOrderByCustom:
				    // VALNOLIAOrderByCustom is appended after " ORDER BY ".
				    return " ORDER BY " + this.VALNOLIAOrderByCustom;
				default:
					// Covers None and any value without a case.
					return "";
			}
		}
				
		/// <summary>
		/// Returns the count from the last Open or LoadByPK, not from GetDataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		// Fill Properties from current DataRow
		private void FillProperties()
		{
			// Runs before any column is read. The values below go straight into the backing
			// fields, so none of the setters' FieldToNull or FieldToNotNull calls happen here.
			AllFieldToNull();

			// Each column is read with the converter for its type. The dates arrive as strings and
			// iConcurrency_id as Int16.
			m_iJE_id = FieldToInt32(JEDCSchema.iJE_id);
			m_sCompanyCode = FieldToString(JEDCSchema.sCompanyCode);
			m_sJENum = FieldToString(JEDCSchema.sJENum);
			m_dtJEDate = FieldToDateTime(JEDCSchema.dtJEDate);
			m_sJESubject = FieldToString(JEDCSchema.sJESubject);
			m_sJERemark = FieldToString(JEDCSchema.sJERemark);
			m_sJEComment = FieldToString(JEDCSchema.sJEComment);
			m_sJEChartAdj = FieldToString(JEDCSchema.sJEChartAdj);
			m_isJEVoid = FieldToBool(JEDCSchema.isJEVoid);
			m_isJEOpen = FieldToBool(JEDCSchema.isJEOpen);
			m_isPrintLH = FieldToBool(JEDCSchema.isPrintLH);
			m_sJEDocuProperties = FieldToString(JEDCSchema.sJEDocuProperties);
			m_sLayoutCode = FieldToString(JEDCSchema.sLayoutCode);
			m_sLayoutSize = FieldToString(JEDCSchema.sLayoutSize);
			m_sDocuTitle = FieldToString(JEDCSchema.sDocuTitle);
			m_sDocuRef1 = FieldToString(JEDCSchema.sDocuRef1);
			m_sDocuRef2 = FieldToString(JEDCSchema.sDocuRef2);
			m_sDocuRef3 = FieldToString(JEDCSchema.sDocuRef3);
			m_sDocuRef4 = FieldToString(JEDCSchema.sDocuRef4);
			m_sDocuRef5 = FieldToString(JEDCSchema.sDocuRef5);
			m_dtPostDate = FieldToDateTime(JEDCSchema.dtPostDate);
			m_sInsert_id = FieldToString(JEDCSchema.sInsert_id);
			m_dtInsert_dt = FieldToDateTime(JEDCSchema.dtInsert_dt);
			m_sLastUpdate_id = FieldToString(JEDCSchema.sLastUpdate_id);
			m_dtLastUpdate_dt = FieldToDateTime(JEDCSchema.dtLastUpdate_dt);
			m_iConcurrency_id = FieldToInt16(JEDCSchema.iConcurrency_id);
		}
		
		/// <summary>
		/// Writes one JE element with iJE_id as an attribute and every other column as a child
		/// element, in schema order. Booleans come from bool.ToString, giving "True" or "False",
		/// and dates are written as their stored strings.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("JE");	
			xmlw.WriteAttributeString(JEDCSchema.iJE_id, m_iJE_id.ToString());
			xmlw.WriteElementString(JEDCSchema.sCompanyCode, this.sCompanyCode);
			xmlw.WriteElementString(JEDCSchema.sJENum, this.sJENum);
			xmlw.WriteElementString(JEDCSchema.dtJEDate, this.dtJEDate);
			xmlw.WriteElementString(JEDCSchema.sJESubject, this.sJESubject);
			xmlw.WriteElementString(JEDCSchema.sJERemark, this.sJERemark);
			xmlw.WriteElementString(JEDCSchema.sJEComment, this.sJEComment);
			xmlw.WriteElementString(JEDCSchema.sJEChartAdj, this.sJEChartAdj);
			xmlw.WriteElementString(JEDCSchema.isJEVoid, this.isJEVoid.ToString());
			xmlw.WriteElementString(JEDCSchema.isJEOpen, this.isJEOpen.ToString());
			xmlw.WriteElementString(JEDCSchema.isPrintLH, this.isPrintLH.ToString());
			xmlw.WriteElementString(JEDCSchema.sJEDocuProperties, this.sJEDocuProperties);
			xmlw.WriteElementString(JEDCSchema.sLayoutCode, this.sLayoutCode);
			xmlw.WriteElementString(JEDCSchema.sLayoutSize, this.sLayoutSize);
			xmlw.WriteElementString(JEDCSchema.sDocuTitle, this.sDocuTitle);
			xmlw.WriteElementString(JEDCSchema.sDocuRef1, this.sDocuRef1);
			xmlw.WriteElementString(JEDCSchema.sDocuRef2, this.sDocuRef2);
			xmlw.WriteElementString(JEDCSchema.sDocuRef3, this.sDocuRef3);
			xmlw.WriteElementString(JEDCSchema.sDocuRef4, this.sDocuRef4);
			xmlw.WriteElementString(JEDCSchema.sDocuRef5, this.sDocuRef5);
			xmlw.WriteElementString(JEDCSchema.dtPostDate, this.dtPostDate);
			xmlw.WriteElementString(JEDCSchema.sInsert_id, this.sInsert_id);
			xmlw.WriteElementString(JEDCSchema.dtInsert_dt, this.dtInsert_dt);
			xmlw.WriteElementString(JEDCSchema.sLastUpdate_id, this.sLastUpdate_id);
			xmlw.WriteElementString(JEDCSchema.dtLastUpdate_dt, this.dtLastUpdate_dt);
			xmlw.WriteElementString(JEDCSchema.iConcurrency_id, this.iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		
		/// <summary>
		/// The reverse of SaveAsXML, but it goes through the setters, so blank optional text calls
		/// FieldToNull. If an expected child element is missing, the indexer yields null and
		/// reading InnerText throws NullReferenceException.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			// The key comes from the attribute, as SaveAsXML writes it. A later Insert still
			// replaces it unless PKGenerate is false.
			this.iJE_id = ConvertToInt32(xmlData.Attributes[JEDCSchema.iJE_id].Value);
			this.sCompanyCode = xmlData[JEDCSchema.sCompanyCode].InnerText;
			this.sJENum = xmlData[JEDCSchema.sJENum].InnerText;
			this.dtJEDate = xmlData[JEDCSchema.dtJEDate].InnerText;
			this.sJESubject = xmlData[JEDCSchema.sJESubject].InnerText;
			this.sJERemark = xmlData[JEDCSchema.sJERemark].InnerText;
			this.sJEComment = xmlData[JEDCSchema.sJEComment].InnerText;
			this.sJEChartAdj = xmlData[JEDCSchema.sJEChartAdj].InnerText;
			// Convert.ToBoolean accepts "True" and "False" in any letter case, which covers what
			// SaveAsXML writes. Other text throws FormatException.
			this.isJEVoid = System.Convert.ToBoolean(xmlData[JEDCSchema.isJEVoid].InnerText);
			this.isJEOpen = System.Convert.ToBoolean(xmlData[JEDCSchema.isJEOpen].InnerText);
			this.isPrintLH = System.Convert.ToBoolean(xmlData[JEDCSchema.isPrintLH].InnerText);
			this.sJEDocuProperties = xmlData[JEDCSchema.sJEDocuProperties].InnerText;
			this.sLayoutCode = xmlData[JEDCSchema.sLayoutCode].InnerText;
			this.sLayoutSize = xmlData[JEDCSchema.sLayoutSize].InnerText;
			this.sDocuTitle = xmlData[JEDCSchema.sDocuTitle].InnerText;
			this.sDocuRef1 = xmlData[JEDCSchema.sDocuRef1].InnerText;
			this.sDocuRef2 = xmlData[JEDCSchema.sDocuRef2].InnerText;
			this.sDocuRef3 = xmlData[JEDCSchema.sDocuRef3].InnerText;
			this.sDocuRef4 = xmlData[JEDCSchema.sDocuRef4].InnerText;
			this.sDocuRef5 = xmlData[JEDCSchema.sDocuRef5].InnerText;
			this.dtPostDate = xmlData[JEDCSchema.dtPostDate].InnerText;
			this.sInsert_id = xmlData[JEDCSchema.sInsert_id].InnerText;
			this.dtInsert_dt = xmlData[JEDCSchema.dtInsert_dt].InnerText;
			this.sLastUpdate_id = xmlData[JEDCSchema.sLastUpdate_id].InnerText;
			this.dtLastUpdate_dt = xmlData[JEDCSchema.dtLastUpdate_dt].InnerText;
			// Text outside -32768 to 32767 throws OverflowException, and non-numeric text throws
			// FormatException.
			this.iConcurrency_id = System.Convert.ToInt16(xmlData[JEDCSchema.iConcurrency_id].InnerText);
		}
		
		/// <summary>
		/// Retrieves the next unused PK value
		/// </summary>
		/// <returns></returns>
		public int GetNewPrimaryKey()
		{
            // Returns the largest key plus one; a maximum of 41 gives 42. The query runs on
            // Connection without locks or a transaction.
            string strSQL = "SELECT MAX(iJE_id) FROM " + this.TableName;
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection))+ 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
            // Same calculation inside tr. The lock hints hold the range so the key stays reserved
            // until tr commits or rolls back.
            string strSQL = "SELECT MAX(iJE_id) FROM " + this.TableName + " WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr))+ 1;
		}

	}
}
