/*
 * Maps rows of the jalrabexRunNum table onto one object at a time: an iRun_id key, a company code,
 * and for each of sixteen two-letter prefixes a Format string, a Num value, a Reset value and a
 * Last string, plus audit and concurrency columns. The three filter enums stored on the object
 * decide the WHERE and ORDER BY text that SelectSQL, UpdateSQL and DeleteSQL build by string
 * concatenation, and the ByPK methods switch the filter to PrimaryKey before running their
 * statement. Open or LoadByPK fill the inherited data set and row count, and Read or
 * FillProperties then copy one row into the backing fields. InsertSQL takes the next key as
 * MAX(iRun_id) + 1 and starts iConcurrency_id at 1, while UpdateSQL raises it by one on each call.
 * SaveAsXML and LoadFromXML write and read the same set of fields as one RunNum element.
 */
namespace JALRABEX.BusinessLayer
{
    using System;
	using System.Xml;
	using System.Data.SqlClient;
	using System.Data;

	/// <summary>
	/// The connection, data set, row index, row count, PKFields, custom SQL strings and field-flag
	/// helpers used below are not declared here, so they come from ISCDDC.
	/// </summary>
	public class RunNumDC : ISCDDC
	{
		/// <summary>
		/// All (0) lets SelectSQL build SELECT * with the current where and order clauses.
		/// ISCDSelectCustom (255) makes SelectSQL return VALNOLIASelectCustom as the whole
		/// statement, so WhereFilter and OrderByFilter then have no effect on selects.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255,
		}

		/// <summary>
		/// Chooses the clause WhereFilterGet appends. sCompanyCode, FK_jalrabexRun_jalrabexCompany
		/// and IX_jalrabexRun all yield the same company-code test, and PK_jalrabexRun and
		/// PrimaryKey both yield the iRun_id test. None yields no clause, so update and delete
		/// statements then reach every row; an int cast to a value not listed here yields WHERE 0 =
		/// 1, which matches nothing.
		/// </summary>
		public enum WhereFilters
		{
			None = 0,
			sCompanyCode = 1,
			FK_jalrabexRun_jalrabexCompany = 2,
			PK_jalrabexRun = 3,
			IX_jalrabexRun = 4,
			ISCDWhereCustom = 255,
			/// <summary>
			/// PrimaryKey sits at 256, above the custom value 255, and is the filter that LoadByPK,
			/// UpdateByPK and DeleteByPK set.
			/// </summary>
			PrimaryKey = 256,
		}

		/// <summary>
		/// Chooses the clause OrderByFilterGet appends to selects; it has no effect on update or
		/// delete text.
		/// </summary>
		public enum OrderByFilters
		{
			None = 0,
			sCompanyCode = 1,
			ISCDOrderByCustom = 255,
		}

		/// <summary>
		/// These default to 0, so a new object selects all columns with no WHERE and no ORDER BY
		/// until a filter is set.
		/// </summary>
		private RunNumDC.SelectFilters m_SelectFilter;
		private RunNumDC.WhereFilters m_WhereFilter;
		private RunNumDC.OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL overwrites iRun_id with the key it was handed. Set it to false to
		/// insert with the iRun_id already assigned to the object.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iRun_id;
		/// <summary>
		/// The string backing fields start as empty strings, so a new object returns "" rather than
		/// null from these getters until something else is assigned.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sQOFormat = "";
		private int m_iQONum;
		private int m_iQOReset;
		private string m_sQOLast = "";
		private string m_sDOFormat = "";
		private int m_iDONum;
		private int m_iDOReset;
		private string m_sDOLast = "";
		private string m_sPIFormat = "";
		private int m_iPINum;
		private int m_iPIReset;
		private string m_sPILast = "";
		private string m_sIVFormat = "";
		private int m_iIVNum;
		private int m_iIVReset;
		private string m_sIVLast = "";
		private string m_sDNFormat = "";
		private int m_iDNNum;
		private int m_iDNReset;
		private string m_sDNLast = "";
		private string m_sCNFormat = "";
		private int m_iCNNum;
		private int m_iCNReset;
		private string m_sCNLast = "";
		private string m_sRVFormat = "";
		private int m_iRVNum;
		private int m_iRVReset;
		private string m_sRVLast = "";
		private string m_sPOFormat = "";
		private int m_iPONum;
		private int m_iPOReset;
		private string m_sPOLast = "";
		private string m_sROFormat = "";
		private int m_iRONum;
		private int m_iROReset;
		private string m_sROLast = "";
		private string m_sSIFormat = "";
		private int m_iSINum;
		private int m_iSIReset;
		private string m_sSILast = "";
		private string m_sSDFormat = "";
		private int m_iSDNum;
		private int m_iSDReset;
		private string m_sSDLast = "";
		private string m_sSCFormat = "";
		private int m_iSCNum;
		private int m_iSCReset;
		private string m_sSCLast = "";
		private string m_sPVFormat = "";
		private int m_iPVNum;
		private int m_iPVReset;
		private string m_sPVLast = "";
		private string m_sPCFormat = "";
		private int m_iPCNum;
		private int m_iPCReset;
		private string m_sPCLast = "";
		private string m_sJEFormat = "";
		private int m_iJENum;
		private int m_iJEReset;
		private string m_sJELast = "";
		private string m_sSAFormat = "";
		private int m_iSANum;
		private int m_iSAReset;
		private string m_sSALast = "";
		/// <summary>
		/// The insert and update builders write these audit values as held and do not set the id
		/// and date values themselves. The two dt fields hold dates as strings; they are read
		/// through FieldToDateTime and written through DateTimeToSQLCMDValue.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		/// <summary>
		/// Registers iRun_id as the only key column in the inherited PKFields array.
		/// </summary>
		public RunNumDC()
		{
			PKFields = new string[1]{"iRun_id"};
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set before the connection
		/// is stored.
		/// </summary>
		public RunNumDC(SqlConnection cn) : this() 
		{
			Connection = cn;
		}

		/// <summary>
		/// The filter properties are plain state that the SQL builders read when they run. The ByPK
		/// methods overwrite WhereFilter and leave it at PrimaryKey, so reassign it after calling
		/// them if another filter is wanted.
		/// </summary>
		public RunNumDC.SelectFilters SelectFilter { get {return m_SelectFilter;} set {m_SelectFilter = value;}}
		public RunNumDC.WhereFilters WhereFilter { get {return m_WhereFilter;} set {m_WhereFilter = value;}}
		public RunNumDC.OrderByFilters OrderByFilter { get {return m_OrderByFilter;} set {m_OrderByFilter = value;}}
		public bool PKGenerate { get {return m_PKGenerate;} set {m_PKGenerate = value;}}

		/// <summary>
		/// Unlike the other setters, this one makes no null-flag call. The key is concatenated
		/// straight into the SQL text rather than passed through a ToSQLCMDValue helper.
		/// </summary>
		public int iRun_id { get {return m_iRun_id;} set {m_iRun_id = value;} }
		/// <summary>
		/// Only reports the name. Every SQL string in this class spells jalrabexRunNum out itself,
		/// so changing this property alone does not change the table used.
		/// </summary>
		public string TableName { get {return "jalrabexRunNum";} }

		/// <summary>
		/// Feeds the company-code WHERE clauses as well as the insert and update values, so set it
		/// before building SQL under one of those filters.
		/// </summary>
		public string sCompanyCode
		{ 
			get {return m_sCompanyCode;}
			set
			{
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			} 
		}

		/// <summary>
		/// Each Format, Num and Reset setter for the sixteen prefixes stores the value and calls
		/// FieldToNotNull with the column name. That name is the same one the SQL builders pass to
		/// the ToSQLCMDValue helpers, so the two spellings must stay in step.
		/// </summary>
		public string sQOFormat
		{ 
			get {return m_sQOFormat;}
			set
			{
				m_sQOFormat = value;
				FieldToNotNull("sQOFormat");
			} 
		}

		public int iQONum
		{ 
			get {return m_iQONum;}
			set
			{
				m_iQONum = value;
				FieldToNotNull("iQONum");
			} 
		}

		public int iQOReset
		{ 
			get {return m_iQOReset;}
			set
			{
				m_iQOReset = value;
				FieldToNotNull("iQOReset");
			} 
		}

		/// <summary>
		/// The Last setters differ from their Format, Num and Reset siblings. Text of only spaces,
		/// such as "  ", is stored unchanged but the column is flagged with FieldToNull, so the
		/// getter still returns the spaces.
		/// </summary>
		public string sQOLast
		{ 
			get {return m_sQOLast;}
			set
			{
				m_sQOLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sQOLast");
				else
					FieldToNotNull("sQOLast");
			} 
		}

		public string sDOFormat
		{ 
			get {return m_sDOFormat;}
			set
			{
				m_sDOFormat = value;
				FieldToNotNull("sDOFormat");
			} 
		}

		public int iDONum
		{ 
			get {return m_iDONum;}
			set
			{
				m_iDONum = value;
				FieldToNotNull("iDONum");
			} 
		}

		public int iDOReset
		{ 
			get {return m_iDOReset;}
			set
			{
				m_iDOReset = value;
				FieldToNotNull("iDOReset");
			} 
		}

		public string sDOLast
		{ 
			get {return m_sDOLast;}
			set
			{
				m_sDOLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sDOLast");
				else
					FieldToNotNull("sDOLast");
			} 
		}

		public string sPIFormat
		{ 
			get {return m_sPIFormat;}
			set
			{
				m_sPIFormat = value;
				FieldToNotNull("sPIFormat");
			} 
		}

		public int iPINum
		{ 
			get {return m_iPINum;}
			set
			{
				m_iPINum = value;
				FieldToNotNull("iPINum");
			} 
		}

		public int iPIReset
		{ 
			get {return m_iPIReset;}
			set
			{
				m_iPIReset = value;
				FieldToNotNull("iPIReset");
			} 
		}

		public string sPILast
		{ 
			get {return m_sPILast;}
			set
			{
				m_sPILast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sPILast");
				else
					FieldToNotNull("sPILast");
			} 
		}

		public string sIVFormat
		{ 
			get {return m_sIVFormat;}
			set
			{
				m_sIVFormat = value;
				FieldToNotNull("sIVFormat");
			} 
		}

		public int iIVNum
		{ 
			get {return m_iIVNum;}
			set
			{
				m_iIVNum = value;
				FieldToNotNull("iIVNum");
			} 
		}

		public int iIVReset
		{ 
			get {return m_iIVReset;}
			set
			{
				m_iIVReset = value;
				FieldToNotNull("iIVReset");
			} 
		}

		public string sIVLast
		{ 
			get {return m_sIVLast;}
			set
			{
				m_sIVLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sIVLast");
				else
					FieldToNotNull("sIVLast");
			} 
		}

		public string sDNFormat
		{ 
			get {return m_sDNFormat;}
			set
			{
				m_sDNFormat = value;
				FieldToNotNull("sDNFormat");
			} 
		}

		public int iDNNum
		{ 
			get {return m_iDNNum;}
			set
			{
				m_iDNNum = value;
				FieldToNotNull("iDNNum");
			} 
		}

		public int iDNReset
		{ 
			get {return m_iDNReset;}
			set
			{
				m_iDNReset = value;
				FieldToNotNull("iDNReset");
			} 
		}

		public string sDNLast
		{ 
			get {return m_sDNLast;}
			set
			{
				m_sDNLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sDNLast");
				else
					FieldToNotNull("sDNLast");
			} 
		}

		public string sCNFormat
		{ 
			get {return m_sCNFormat;}
			set
			{
				m_sCNFormat = value;
				FieldToNotNull("sCNFormat");
			} 
		}

		public int iCNNum
		{ 
			get {return m_iCNNum;}
			set
			{
				m_iCNNum = value;
				FieldToNotNull("iCNNum");
			} 
		}

		public int iCNReset
		{ 
			get {return m_iCNReset;}
			set
			{
				m_iCNReset = value;
				FieldToNotNull("iCNReset");
			} 
		}

		public string sCNLast
		{ 
			get {return m_sCNLast;}
			set
			{
				m_sCNLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sCNLast");
				else
					FieldToNotNull("sCNLast");
			} 
		}

		public string sRVFormat
		{ 
			get {return m_sRVFormat;}
			set
			{
				m_sRVFormat = value;
				FieldToNotNull("sRVFormat");
			} 
		}

		public int iRVNum
		{ 
			get {return m_iRVNum;}
			set
			{
				m_iRVNum = value;
				FieldToNotNull("iRVNum");
			} 
		}

		public int iRVReset
		{ 
			get {return m_iRVReset;}
			set
			{
				m_iRVReset = value;
				FieldToNotNull("iRVReset");
			} 
		}

		public string sRVLast
		{ 
			get {return m_sRVLast;}
			set
			{
				m_sRVLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sRVLast");
				else
					FieldToNotNull("sRVLast");
			} 
		}

		public string sPOFormat
		{ 
			get {return m_sPOFormat;}
			set
			{
				m_sPOFormat = value;
				FieldToNotNull("sPOFormat");
			} 
		}

		public int iPONum
		{ 
			get {return m_iPONum;}
			set
			{
				m_iPONum = value;
				FieldToNotNull("iPONum");
			} 
		}

		public int iPOReset
		{ 
			get {return m_iPOReset;}
			set
			{
				m_iPOReset = value;
				FieldToNotNull("iPOReset");
			} 
		}

		public string sPOLast
		{ 
			get {return m_sPOLast;}
			set
			{
				m_sPOLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sPOLast");
				else
					FieldToNotNull("sPOLast");
			} 
		}

		public string sROFormat
		{ 
			get {return m_sROFormat;}
			set
			{
				m_sROFormat = value;
				FieldToNotNull("sROFormat");
			} 
		}

		public int iRONum
		{ 
			get {return m_iRONum;}
			set
			{
				m_iRONum = value;
				FieldToNotNull("iRONum");
			} 
		}

		public int iROReset
		{ 
			get {return m_iROReset;}
			set
			{
				m_iROReset = value;
				FieldToNotNull("iROReset");
			} 
		}

		public string sROLast
		{ 
			get {return m_sROLast;}
			set
			{
				m_sROLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sROLast");
				else
					FieldToNotNull("sROLast");
			} 
		}

		public string sSIFormat
		{ 
			get {return m_sSIFormat;}
			set
			{
				m_sSIFormat = value;
				FieldToNotNull("sSIFormat");
			} 
		}

		public int iSINum
		{ 
			get {return m_iSINum;}
			set
			{
				m_iSINum = value;
				FieldToNotNull("iSINum");
			} 
		}

		public int iSIReset
		{ 
			get {return m_iSIReset;}
			set
			{
				m_iSIReset = value;
				FieldToNotNull("iSIReset");
			} 
		}

		public string sSILast
		{ 
			get {return m_sSILast;}
			set
			{
				m_sSILast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sSILast");
				else
					FieldToNotNull("sSILast");
			} 
		}

		public string sSDFormat
		{ 
			get {return m_sSDFormat;}
			set
			{
				m_sSDFormat = value;
				FieldToNotNull("sSDFormat");
			} 
		}

		public int iSDNum
		{ 
			get {return m_iSDNum;}
			set
			{
				m_iSDNum = value;
				FieldToNotNull("iSDNum");
			} 
		}

		public int iSDReset
		{ 
			get {return m_iSDReset;}
			set
			{
				m_iSDReset = value;
				FieldToNotNull("iSDReset");
			} 
		}

		public string sSDLast
		{ 
			get {return m_sSDLast;}
			set
			{
				m_sSDLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sSDLast");
				else
					FieldToNotNull("sSDLast");
			} 
		}

		public string sSCFormat
		{ 
			get {return m_sSCFormat;}
			set
			{
				m_sSCFormat = value;
				FieldToNotNull("sSCFormat");
			} 
		}

		public int iSCNum
		{ 
			get {return m_iSCNum;}
			set
			{
				m_iSCNum = value;
				FieldToNotNull("iSCNum");
			} 
		}

		public int iSCReset
		{ 
			get {return m_iSCReset;}
			set
			{
				m_iSCReset = value;
				FieldToNotNull("iSCReset");
			} 
		}

		public string sSCLast
		{ 
			get {return m_sSCLast;}
			set
			{
				m_sSCLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sSCLast");
				else
					FieldToNotNull("sSCLast");
			} 
		}

		public string sPVFormat
		{ 
			get {return m_sPVFormat;}
			set
			{
				m_sPVFormat = value;
				FieldToNotNull("sPVFormat");
			} 
		}

		public int iPVNum
		{ 
			get {return m_iPVNum;}
			set
			{
				m_iPVNum = value;
				FieldToNotNull("iPVNum");
			} 
		}

		public int iPVReset
		{ 
			get {return m_iPVReset;}
			set
			{
				m_iPVReset = value;
				FieldToNotNull("iPVReset");
			} 
		}

		public string sPVLast
		{ 
			get {return m_sPVLast;}
			set
			{
				m_sPVLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sPVLast");
				else
					FieldToNotNull("sPVLast");
			} 
		}

		public string sPCFormat
		{ 
			get {return m_sPCFormat;}
			set
			{
				m_sPCFormat = value;
				FieldToNotNull("sPCFormat");
			} 
		}

		public int iPCNum
		{ 
			get {return m_iPCNum;}
			set
			{
				m_iPCNum = value;
				FieldToNotNull("iPCNum");
			} 
		}

		public int iPCReset
		{ 
			get {return m_iPCReset;}
			set
			{
				m_iPCReset = value;
				FieldToNotNull("iPCReset");
			} 
		}

		public string sPCLast
		{ 
			get {return m_sPCLast;}
			set
			{
				m_sPCLast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sPCLast");
				else
					FieldToNotNull("sPCLast");
			} 
		}

		public string sJEFormat
		{ 
			get {return m_sJEFormat;}
			set
			{
				m_sJEFormat = value;
				FieldToNotNull("sJEFormat");
			} 
		}

		public int iJENum
		{ 
			get {return m_iJENum;}
			set
			{
				m_iJENum = value;
				FieldToNotNull("iJENum");
			} 
		}

		public int iJEReset
		{ 
			get {return m_iJEReset;}
			set
			{
				m_iJEReset = value;
				FieldToNotNull("iJEReset");
			} 
		}

		public string sJELast
		{ 
			get {return m_sJELast;}
			set
			{
				m_sJELast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sJELast");
				else
					FieldToNotNull("sJELast");
			} 
		}

		/// <summary>
		/// SA is the last prefix group. A new prefix needs matching fields, properties, insert
		/// columns and values, update assignments, FillProperties reads, and XML write and read
		/// lines, all in the same order.
		/// </summary>
		public string sSAFormat
		{ 
			get {return m_sSAFormat;}
			set
			{
				m_sSAFormat = value;
				FieldToNotNull("sSAFormat");
			} 
		}

		public int iSANum
		{ 
			get {return m_iSANum;}
			set
			{
				m_iSANum = value;
				FieldToNotNull("iSANum");
			} 
		}

		public int iSAReset
		{ 
			get {return m_iSAReset;}
			set
			{
				m_iSAReset = value;
				FieldToNotNull("iSAReset");
			} 
		}

		public string sSALast
		{ 
			get {return m_sSALast;}
			set
			{
				m_sSALast = value;
				//if no value provided, make field null before saving
				if (value == null || value.Trim() == "")
					FieldToNull("sSALast");
				else
					FieldToNotNull("sSALast");
			} 
		}

		/// <summary>
		/// The audit setters call FieldToNotNull even when given null or an empty string.
		/// </summary>
		public string sInsert_id
		{ 
			get {return m_sInsert_id;}
			set
			{
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			} 
		}

		public string dtInsert_dt
		{ 
			get {return m_dtInsert_dt;}
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			} 
		}

		public string sLastUpdate_id
		{ 
			get {return m_sLastUpdate_id;}
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			} 
		}

		public string dtLastUpdate_dt
		{ 
			get {return m_dtLastUpdate_dt;}
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			} 
		}

		/// <summary>
		/// InsertSQL sets this to 1 and UpdateSQL raises it by 1. As a short, an increment past
		/// 32767 wraps to -32768 in the default unchecked context.
		/// </summary>
		public short iConcurrency_id
		{ 
			get {return m_iConcurrency_id;}
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			} 
		}

		/// <summary>
		/// Leaves WhereFilter at PrimaryKey, so later UpdateSQL, DeleteSQL or SelectSQL calls on
		/// this object also target this key unless the filter is changed. Exactly one matching row
		/// sets the index to 0; zero or several rows set it to -1 before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = RunNumDC.WhereFilters.PrimaryKey;
			this.iRun_id = iPK;
			// Replaces any earlier data set and recounts rows. With key 7 and no order filter, the
			// text is SELECT * FROM jalrabexRunNum  WHERE iRun_id = 7.
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows==1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() runs the MAX(iRun_id) query on the same connection before this insert
		/// executes, so each insert makes two database calls.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), this.Connection);
		}

		/// <summary>
		/// Updates every column from the values the object holds now, so load or set all properties
		/// first; values never set are written as held, such as empty strings and zeros. UpdateSQL
		/// raises the concurrency value in memory before the statement executes, so it stays raised
		/// even if the execute call throws.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = RunNumDC.WhereFilters.PrimaryKey;
			this.iRun_id=iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection);
		}

		/// <summary>
		/// Sets the filter and key before DeleteSQL is built, because DeleteSQL reads both. The
		/// filter stays PrimaryKey afterwards.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = RunNumDC.WhereFilters.PrimaryKey;
			this.iRun_id=iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}

		/// <summary>
		/// Deletes by whatever WhereFilter is current. None removes every row of the table, and a
		/// filter value not listed in the enum removes none.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}

		/// <summary>
		/// Must run before Read, which indexes m_DataSet. The cursor resets to the first row, and
		/// the buffered and unbuffered loaders receive the same SQL.
		/// </summary>
		public void Open(bool isUseBuffer) 
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Typical use is Open, then while (Read()) reading the properties. With two rows, index 0
		/// fills row 0 and moves to 1, index 1 fills row 1 and moves to 2, and then 2 &gt; 1
		/// returns false. With zero rows, 0 &gt; -1 returns false at once.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
			{	
				return false;
			}
			else
			{	
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Replaces m_DataSet with fresh select results but leaves iDataTableIndex and m_TotalRows
		/// unchanged, so RowCount still reports the count from the last Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			return m_DataSet;
		}	

		/// <summary>
		/// With WhereFilter and OrderByFilter both set to sCompanyCode, the text is SELECT * FROM
		/// jalrabexRunNum  WHERE sCompanyCode = '&lt;converted code&gt;' ORDER BY sCompanyCode. The
		/// doubled space comes from the leading space of the where clause.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case RunNumDC.SelectFilters.ISCDSelectCustom:
					// Returned as the complete statement, with no table name, where text or order
					// text added.
					return VALNOLIASelectCustom;
				case RunNumDC.SelectFilters.All:
					break;
			}
			return "SELECT * FROM jalrabexRunNum " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// Asks the database for the next key even when PKGenerate is false; in that case the
		/// fetched number is not used.
		/// </summary>
		public override string InsertSQL()
		{
			return this.InsertSQL(this.GetNewPrimaryKey());
		}

		/// <summary>
		/// Same as the overload above, except that the key query is given the transaction instead
		/// of the connection. The returned text still has to be executed by the caller.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return this.InsertSQL(this.GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// The column list and the VALUES list are built in the same fixed order, so a column added
		/// to one must go in at the same position in the other or values land in the wrong columns.
		/// For example, with PKGenerate true and iNextID 42, the statement begins INSERT INTO
		/// jalrabexRunNum (iRun_id, sCompanyCode, ... and its values begin VALUES (42, ...
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// Goes through the property, so the column is flagged and a new row starts at
			// concurrency 1 whatever value the object held before.
			iConcurrency_id = 1;
			if (this.m_PKGenerate)
				this.m_iRun_id = iNextID;

			string InsertString = "INSERT INTO jalrabexRunNum (iRun_id";
			InsertString = InsertString + ", sCompanyCode";
			InsertString = InsertString + ", sQOFormat";
			InsertString = InsertString + ", iQONum";
			InsertString = InsertString + ", iQOReset";
			InsertString = InsertString + ", sQOLast";
			InsertString = InsertString + ", sDOFormat";
			InsertString = InsertString + ", iDONum";
			InsertString = InsertString + ", iDOReset";
			InsertString = InsertString + ", sDOLast";
			InsertString = InsertString + ", sPIFormat";
			InsertString = InsertString + ", iPINum";
			InsertString = InsertString + ", iPIReset";
			InsertString = InsertString + ", sPILast";
			InsertString = InsertString + ", sIVFormat";
			InsertString = InsertString + ", iIVNum";
			InsertString = InsertString + ", iIVReset";
			InsertString = InsertString + ", sIVLast";
			InsertString = InsertString + ", sDNFormat";
			InsertString = InsertString + ", iDNNum";
			InsertString = InsertString + ", iDNReset";
			InsertString = InsertString + ", sDNLast";
			InsertString = InsertString + ", sCNFormat";
			InsertString = InsertString + ", iCNNum";
			InsertString = InsertString + ", iCNReset";
			InsertString = InsertString + ", sCNLast";
			InsertString = InsertString + ", sRVFormat";
			InsertString = InsertString + ", iRVNum";
			InsertString = InsertString + ", iRVReset";
			InsertString = InsertString + ", sRVLast";
			InsertString = InsertString + ", sPOFormat";
			InsertString = InsertString + ", iPONum";
			InsertString = InsertString + ", iPOReset";
			InsertString = InsertString + ", sPOLast";
			InsertString = InsertString + ", sROFormat";
			InsertString = InsertString + ", iRONum";
			InsertString = InsertString + ", iROReset";
			InsertString = InsertString + ", sROLast";
			InsertString = InsertString + ", sSIFormat";
			InsertString = InsertString + ", iSINum";
			InsertString = InsertString + ", iSIReset";
			InsertString = InsertString + ", sSILast";
			InsertString = InsertString + ", sSDFormat";
			InsertString = InsertString + ", iSDNum";
			InsertString = InsertString + ", iSDReset";
			InsertString = InsertString + ", sSDLast";
			InsertString = InsertString + ", sSCFormat";
			InsertString = InsertString + ", iSCNum";
			InsertString = InsertString + ", iSCReset";
			InsertString = InsertString + ", sSCLast";
			InsertString = InsertString + ", sPVFormat";
			InsertString = InsertString + ", iPVNum";
			InsertString = InsertString + ", iPVReset";
			InsertString = InsertString + ", sPVLast";
			InsertString = InsertString + ", sPCFormat";
			InsertString = InsertString + ", iPCNum";
			InsertString = InsertString + ", iPCReset";
			InsertString = InsertString + ", sPCLast";
			InsertString = InsertString + ", sJEFormat";
			InsertString = InsertString + ", iJENum";
			InsertString = InsertString + ", iJEReset";
			InsertString = InsertString + ", sJELast";
			InsertString = InsertString + ", sSAFormat";
			InsertString = InsertString + ", iSANum";
			InsertString = InsertString + ", iSAReset";
			InsertString = InsertString + ", sSALast";
			InsertString = InsertString + ", sInsert_id";
			InsertString = InsertString + ", dtInsert_dt";
			InsertString = InsertString + ", sLastUpdate_id";
			InsertString = InsertString + ", dtLastUpdate_dt";
			InsertString = InsertString + ", iConcurrency_id";
			// The key is concatenated as a plain integer. Every other value goes through a typed
			// helper that also receives its column name.
			InsertString = InsertString + ") VALUES (" + this.m_iRun_id;
			InsertString = InsertString + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sQOFormat", sQOFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iQONum", iQONum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iQOReset", iQOReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sQOLast", sQOLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sDOFormat", sDOFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iDONum", iDONum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iDOReset", iDOReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sDOLast", sDOLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPIFormat", sPIFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPINum", iPINum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPIReset", iPIReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPILast", sPILast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sIVFormat", sIVFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iIVNum", iIVNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iIVReset", iIVReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sIVLast", sIVLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sDNFormat", sDNFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iDNNum", iDNNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iDNReset", iDNReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sDNLast", sDNLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sCNFormat", sCNFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iCNNum", iCNNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iCNReset", iCNReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sCNLast", sCNLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sRVFormat", sRVFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iRVNum", iRVNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iRVReset", iRVReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sRVLast", sRVLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPOFormat", sPOFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPONum", iPONum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPOReset", iPOReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPOLast", sPOLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sROFormat", sROFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iRONum", iRONum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iROReset", iROReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sROLast", sROLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSIFormat", sSIFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSINum", iSINum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSIReset", iSIReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSILast", sSILast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSDFormat", sSDFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSDNum", iSDNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSDReset", iSDReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSDLast", sSDLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSCFormat", sSCFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSCNum", iSCNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSCReset", iSCReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSCLast", sSCLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPVFormat", sPVFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPVNum", iPVNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPVReset", iPVReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPVLast", sPVLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPCFormat", sPCFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPCNum", iPCNum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iPCReset", iPCReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sPCLast", sPCLast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sJEFormat", sJEFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iJENum", iJENum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iJEReset", iJEReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sJELast", sJELast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSAFormat", sSAFormat);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSANum", iSANum);
			InsertString = InsertString + ", " + Int32ToSQLCMDValue("iSAReset", iSAReset);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sSALast", sSALast);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			InsertString = InsertString + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			InsertString = InsertString + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			InsertString = InsertString + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			InsertString = InsertString + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			InsertString = InsertString + ")";
		
			return InsertString;
		}

		/// <summary>
		/// Each call raises iConcurrency_id by one before the text is built. A row loaded with 3 is
		/// saved with 4 on the first call, and a second call on the same object gives 5.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;

			string UpdateString = "UPDATE jalrabexRunNum SET ";
			// sCompanyCode is assigned here and also read by the company-code where filters, so
			// under those filters the WHERE clause tests the new value, not the value the row had
			// before. iRun_id is never in the SET list, so an update does not change the key.
			UpdateString = UpdateString + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			UpdateString = UpdateString + "sQOFormat = " + StringToSQLCMDValue("sQOFormat", sQOFormat) + ", ";
			UpdateString = UpdateString + "iQONum = " + Int32ToSQLCMDValue("iQONum", iQONum) + ", ";
			UpdateString = UpdateString + "iQOReset = " + Int32ToSQLCMDValue("iQOReset", iQOReset) + ", ";
			UpdateString = UpdateString + "sQOLast = " + StringToSQLCMDValue("sQOLast", sQOLast) + ", ";
			UpdateString = UpdateString + "sDOFormat = " + StringToSQLCMDValue("sDOFormat", sDOFormat) + ", ";
			UpdateString = UpdateString + "iDONum = " + Int32ToSQLCMDValue("iDONum", iDONum) + ", ";
			UpdateString = UpdateString + "iDOReset = " + Int32ToSQLCMDValue("iDOReset", iDOReset) + ", ";
			UpdateString = UpdateString + "sDOLast = " + StringToSQLCMDValue("sDOLast", sDOLast) + ", ";
			UpdateString = UpdateString + "sPIFormat = " + StringToSQLCMDValue("sPIFormat", sPIFormat) + ", ";
			UpdateString = UpdateString + "iPINum = " + Int32ToSQLCMDValue("iPINum", iPINum) + ", ";
			UpdateString = UpdateString + "iPIReset = " + Int32ToSQLCMDValue("iPIReset", iPIReset) + ", ";
			UpdateString = UpdateString + "sPILast = " + StringToSQLCMDValue("sPILast", sPILast) + ", ";
			UpdateString = UpdateString + "sIVFormat = " + StringToSQLCMDValue("sIVFormat", sIVFormat) + ", ";
			UpdateString = UpdateString + "iIVNum = " + Int32ToSQLCMDValue("iIVNum", iIVNum) + ", ";
			UpdateString = UpdateString + "iIVReset = " + Int32ToSQLCMDValue("iIVReset", iIVReset) + ", ";
			UpdateString = UpdateString + "sIVLast = " + StringToSQLCMDValue("sIVLast", sIVLast) + ", ";
			UpdateString = UpdateString + "sDNFormat = " + StringToSQLCMDValue("sDNFormat", sDNFormat) + ", ";
			UpdateString = UpdateString + "iDNNum = " + Int32ToSQLCMDValue("iDNNum", iDNNum) + ", ";
			UpdateString = UpdateString + "iDNReset = " + Int32ToSQLCMDValue("iDNReset", iDNReset) + ", ";
			UpdateString = UpdateString + "sDNLast = " + StringToSQLCMDValue("sDNLast", sDNLast) + ", ";
			UpdateString = UpdateString + "sCNFormat = " + StringToSQLCMDValue("sCNFormat", sCNFormat) + ", ";
			UpdateString = UpdateString + "iCNNum = " + Int32ToSQLCMDValue("iCNNum", iCNNum) + ", ";
			UpdateString = UpdateString + "iCNReset = " + Int32ToSQLCMDValue("iCNReset", iCNReset) + ", ";
			UpdateString = UpdateString + "sCNLast = " + StringToSQLCMDValue("sCNLast", sCNLast) + ", ";
			UpdateString = UpdateString + "sRVFormat = " + StringToSQLCMDValue("sRVFormat", sRVFormat) + ", ";
			UpdateString = UpdateString + "iRVNum = " + Int32ToSQLCMDValue("iRVNum", iRVNum) + ", ";
			UpdateString = UpdateString + "iRVReset = " + Int32ToSQLCMDValue("iRVReset", iRVReset) + ", ";
			UpdateString = UpdateString + "sRVLast = " + StringToSQLCMDValue("sRVLast", sRVLast) + ", ";
			UpdateString = UpdateString + "sPOFormat = " + StringToSQLCMDValue("sPOFormat", sPOFormat) + ", ";
			UpdateString = UpdateString + "iPONum = " + Int32ToSQLCMDValue("iPONum", iPONum) + ", ";
			UpdateString = UpdateString + "iPOReset = " + Int32ToSQLCMDValue("iPOReset", iPOReset) + ", ";
			UpdateString = UpdateString + "sPOLast = " + StringToSQLCMDValue("sPOLast", sPOLast) + ", ";
			UpdateString = UpdateString + "sROFormat = " + StringToSQLCMDValue("sROFormat", sROFormat) + ", ";
			UpdateString = UpdateString + "iRONum = " + Int32ToSQLCMDValue("iRONum", iRONum) + ", ";
			UpdateString = UpdateString + "iROReset = " + Int32ToSQLCMDValue("iROReset", iROReset) + ", ";
			UpdateString = UpdateString + "sROLast = " + StringToSQLCMDValue("sROLast", sROLast) + ", ";
			UpdateString = UpdateString + "sSIFormat = " + StringToSQLCMDValue("sSIFormat", sSIFormat) + ", ";
			UpdateString = UpdateString + "iSINum = " + Int32ToSQLCMDValue("iSINum", iSINum) + ", ";
			UpdateString = UpdateString + "iSIReset = " + Int32ToSQLCMDValue("iSIReset", iSIReset) + ", ";
			UpdateString = UpdateString + "sSILast = " + StringToSQLCMDValue("sSILast", sSILast) + ", ";
			UpdateString = UpdateString + "sSDFormat = " + StringToSQLCMDValue("sSDFormat", sSDFormat) + ", ";
			UpdateString = UpdateString + "iSDNum = " + Int32ToSQLCMDValue("iSDNum", iSDNum) + ", ";
			UpdateString = UpdateString + "iSDReset = " + Int32ToSQLCMDValue("iSDReset", iSDReset) + ", ";
			UpdateString = UpdateString + "sSDLast = " + StringToSQLCMDValue("sSDLast", sSDLast) + ", ";
			UpdateString = UpdateString + "sSCFormat = " + StringToSQLCMDValue("sSCFormat", sSCFormat) + ", ";
			UpdateString = UpdateString + "iSCNum = " + Int32ToSQLCMDValue("iSCNum", iSCNum) + ", ";
			UpdateString = UpdateString + "iSCReset = " + Int32ToSQLCMDValue("iSCReset", iSCReset) + ", ";
			UpdateString = UpdateString + "sSCLast = " + StringToSQLCMDValue("sSCLast", sSCLast) + ", ";
			UpdateString = UpdateString + "sPVFormat = " + StringToSQLCMDValue("sPVFormat", sPVFormat) + ", ";
			UpdateString = UpdateString + "iPVNum = " + Int32ToSQLCMDValue("iPVNum", iPVNum) + ", ";
			UpdateString = UpdateString + "iPVReset = " + Int32ToSQLCMDValue("iPVReset", iPVReset) + ", ";
			UpdateString = UpdateString + "sPVLast = " + StringToSQLCMDValue("sPVLast", sPVLast) + ", ";
			UpdateString = UpdateString + "sPCFormat = " + StringToSQLCMDValue("sPCFormat", sPCFormat) + ", ";
			UpdateString = UpdateString + "iPCNum = " + Int32ToSQLCMDValue("iPCNum", iPCNum) + ", ";
			UpdateString = UpdateString + "iPCReset = " + Int32ToSQLCMDValue("iPCReset", iPCReset) + ", ";
			UpdateString = UpdateString + "sPCLast = " + StringToSQLCMDValue("sPCLast", sPCLast) + ", ";
			UpdateString = UpdateString + "sJEFormat = " + StringToSQLCMDValue("sJEFormat", sJEFormat) + ", ";
			UpdateString = UpdateString + "iJENum = " + Int32ToSQLCMDValue("iJENum", iJENum) + ", ";
			UpdateString = UpdateString + "iJEReset = " + Int32ToSQLCMDValue("iJEReset", iJEReset) + ", ";
			UpdateString = UpdateString + "sJELast = " + StringToSQLCMDValue("sJELast", sJELast) + ", ";
			UpdateString = UpdateString + "sSAFormat = " + StringToSQLCMDValue("sSAFormat", sSAFormat) + ", ";
			UpdateString = UpdateString + "iSANum = " + Int32ToSQLCMDValue("iSANum", iSANum) + ", ";
			UpdateString = UpdateString + "iSAReset = " + Int32ToSQLCMDValue("iSAReset", iSAReset) + ", ";
			UpdateString = UpdateString + "sSALast = " + StringToSQLCMDValue("sSALast", sSALast) + ", ";
			UpdateString = UpdateString + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			UpdateString = UpdateString + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			UpdateString = UpdateString + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			UpdateString = UpdateString + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			UpdateString = UpdateString + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Each assignment ends with ", ", so cutting the last two characters removes the
			// trailing separator before the WHERE clause is appended. The text then ends like ...,
			// iConcurrency_id = <value> WHERE iRun_id = 7.
			UpdateString = UpdateString.Substring(0, UpdateString.Length - 2) + this.WhereFilterGet();

			return UpdateString;
		}

		/// <summary>
		/// Only the where filter limits the delete. With None the statement is DELETE FROM
		/// jalrabexRunNum, which matches the whole table.
		/// </summary>
		public override string DeleteSQL()
		{
			string DeleteString = "DELETE FROM jalrabexRunNum ";
			DeleteString = DeleteString + this.WhereFilterGet();
			return DeleteString;
		}

		/// <summary>
		/// Each clause starts with a space so it can follow the table name or the SET list
		/// directly. The company code is passed through ConvertStringForSQL and wrapped in single
		/// quotes, and the key is concatenated as a number.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case RunNumDC.WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				// Same clause as the sCompanyCode case above.
				case RunNumDC.WhereFilters.FK_jalrabexRun_jalrabexCompany:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case RunNumDC.WhereFilters.PK_jalrabexRun:
					// Same clause as the PrimaryKey case below.
					return " WHERE iRun_id = " + this.iRun_id;
				case RunNumDC.WhereFilters.IX_jalrabexRun:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case RunNumDC.WhereFilters.ISCDWhereCustom:
					// Only a space is added here, so VALNOLIAWhereCustom has to supply the WHERE
					// keyword itself.
					return " " + VALNOLIAWhereCustom;
				case RunNumDC.WhereFilters.PrimaryKey:
					return " WHERE iRun_id = " + this.iRun_id;
				case RunNumDC.WhereFilters.None:
					return "";
				default:
					// Any filter value not listed above ends here and matches no rows.
					return " WHERE 0 = 1";
			}
		}

		/// <summary>
		/// The custom case adds ORDER BY itself, unlike the custom where case, so
		/// VALNOLIAOrderByCustom holds only the column list. None and any value not listed give no
		/// ordering.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case RunNumDC.OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case RunNumDC.OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case RunNumDC.OrderByFilters.None:
					break;
			}
			return "";
		}

		/// <summary>
		/// Returns the count cached by Open or LoadByPK rather than querying, and stays 0 until one
		/// of them runs.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Clears every field flag with AllFieldToNull first, then writes the backing fields
		/// directly instead of through the setters, so the setters' FieldToNotNull and FieldToNull
		/// calls do not run for loaded values. Read calls it before advancing iDataTableIndex, and
		/// LoadByPK calls it after setting that index, so the index must point at the wanted row
		/// first.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			// The key is loaded as well, so after a load the object carries its own iRun_id for
			// later PrimaryKey filters.
			m_iRun_id = FieldToInt32("iRun_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sQOFormat = FieldToString("sQOFormat");
			m_iQONum = FieldToInt32("iQONum");
			m_iQOReset = FieldToInt32("iQOReset");
			m_sQOLast = FieldToString("sQOLast");
			m_sDOFormat = FieldToString("sDOFormat");
			m_iDONum = FieldToInt32("iDONum");
			m_iDOReset = FieldToInt32("iDOReset");
			m_sDOLast = FieldToString("sDOLast");
			m_sPIFormat = FieldToString("sPIFormat");
			m_iPINum = FieldToInt32("iPINum");
			m_iPIReset = FieldToInt32("iPIReset");
			m_sPILast = FieldToString("sPILast");
			m_sIVFormat = FieldToString("sIVFormat");
			m_iIVNum = FieldToInt32("iIVNum");
			m_iIVReset = FieldToInt32("iIVReset");
			m_sIVLast = FieldToString("sIVLast");
			m_sDNFormat = FieldToString("sDNFormat");
			m_iDNNum = FieldToInt32("iDNNum");
			m_iDNReset = FieldToInt32("iDNReset");
			m_sDNLast = FieldToString("sDNLast");
			m_sCNFormat = FieldToString("sCNFormat");
			m_iCNNum = FieldToInt32("iCNNum");
			m_iCNReset = FieldToInt32("iCNReset");
			m_sCNLast = FieldToString("sCNLast");
			m_sRVFormat = FieldToString("sRVFormat");
			m_iRVNum = FieldToInt32("iRVNum");
			m_iRVReset = FieldToInt32("iRVReset");
			m_sRVLast = FieldToString("sRVLast");
			m_sPOFormat = FieldToString("sPOFormat");
			m_iPONum = FieldToInt32("iPONum");
			m_iPOReset = FieldToInt32("iPOReset");
			m_sPOLast = FieldToString("sPOLast");
			m_sROFormat = FieldToString("sROFormat");
			m_iRONum = FieldToInt32("iRONum");
			m_iROReset = FieldToInt32("iROReset");
			m_sROLast = FieldToString("sROLast");
			m_sSIFormat = FieldToString("sSIFormat");
			m_iSINum = FieldToInt32("iSINum");
			m_iSIReset = FieldToInt32("iSIReset");
			m_sSILast = FieldToString("sSILast");
			m_sSDFormat = FieldToString("sSDFormat");
			m_iSDNum = FieldToInt32("iSDNum");
			m_iSDReset = FieldToInt32("iSDReset");
			m_sSDLast = FieldToString("sSDLast");
			m_sSCFormat = FieldToString("sSCFormat");
			m_iSCNum = FieldToInt32("iSCNum");
			m_iSCReset = FieldToInt32("iSCReset");
			m_sSCLast = FieldToString("sSCLast");
			m_sPVFormat = FieldToString("sPVFormat");
			m_iPVNum = FieldToInt32("iPVNum");
			m_iPVReset = FieldToInt32("iPVReset");
			m_sPVLast = FieldToString("sPVLast");
			m_sPCFormat = FieldToString("sPCFormat");
			m_iPCNum = FieldToInt32("iPCNum");
			m_iPCReset = FieldToInt32("iPCReset");
			m_sPCLast = FieldToString("sPCLast");
			m_sJEFormat = FieldToString("sJEFormat");
			m_iJENum = FieldToInt32("iJENum");
			m_iJEReset = FieldToInt32("iJEReset");
			m_sJELast = FieldToString("sJELast");
			m_sSAFormat = FieldToString("sSAFormat");
			m_iSANum = FieldToInt32("iSANum");
			m_iSAReset = FieldToInt32("iSAReset");
			m_sSALast = FieldToString("sSALast");
			m_sInsert_id = FieldToString("sInsert_id");
			// Date columns come back as strings, matching the string type of the dt fields.
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			// Read as a 16-bit value to fit the short backing field.
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// Writes one RunNum element with iRun_id as an attribute and every other field as a child
		/// element named after its column. LoadFromXML reads the same names back, so renaming an
		/// element on one side means renaming it on the other. Values are taken from the backing
		/// fields, not through the getters.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("RunNum");
			xmlw.WriteAttributeString("iRun_id",m_iRun_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sQOFormat",m_sQOFormat);
			xmlw.WriteElementString("iQONum",m_iQONum.ToString());
			xmlw.WriteElementString("iQOReset",m_iQOReset.ToString());
			xmlw.WriteElementString("sQOLast",m_sQOLast);
			xmlw.WriteElementString("sDOFormat",m_sDOFormat);
			xmlw.WriteElementString("iDONum",m_iDONum.ToString());
			xmlw.WriteElementString("iDOReset",m_iDOReset.ToString());
			xmlw.WriteElementString("sDOLast",m_sDOLast);
			xmlw.WriteElementString("sPIFormat",m_sPIFormat);
			xmlw.WriteElementString("iPINum",m_iPINum.ToString());
			xmlw.WriteElementString("iPIReset",m_iPIReset.ToString());
			xmlw.WriteElementString("sPILast",m_sPILast);
			xmlw.WriteElementString("sIVFormat",m_sIVFormat);
			xmlw.WriteElementString("iIVNum",m_iIVNum.ToString());
			xmlw.WriteElementString("iIVReset",m_iIVReset.ToString());
			xmlw.WriteElementString("sIVLast",m_sIVLast);
			xmlw.WriteElementString("sDNFormat",m_sDNFormat);
			xmlw.WriteElementString("iDNNum",m_iDNNum.ToString());
			xmlw.WriteElementString("iDNReset",m_iDNReset.ToString());
			xmlw.WriteElementString("sDNLast",m_sDNLast);
			xmlw.WriteElementString("sCNFormat",m_sCNFormat);
			xmlw.WriteElementString("iCNNum",m_iCNNum.ToString());
			xmlw.WriteElementString("iCNReset",m_iCNReset.ToString());
			xmlw.WriteElementString("sCNLast",m_sCNLast);
			xmlw.WriteElementString("sRVFormat",m_sRVFormat);
			xmlw.WriteElementString("iRVNum",m_iRVNum.ToString());
			xmlw.WriteElementString("iRVReset",m_iRVReset.ToString());
			xmlw.WriteElementString("sRVLast",m_sRVLast);
			xmlw.WriteElementString("sPOFormat",m_sPOFormat);
			xmlw.WriteElementString("iPONum",m_iPONum.ToString());
			xmlw.WriteElementString("iPOReset",m_iPOReset.ToString());
			xmlw.WriteElementString("sPOLast",m_sPOLast);
			xmlw.WriteElementString("sROFormat",m_sROFormat);
			xmlw.WriteElementString("iRONum",m_iRONum.ToString());
			xmlw.WriteElementString("iROReset",m_iROReset.ToString());
			xmlw.WriteElementString("sROLast",m_sROLast);
			xmlw.WriteElementString("sSIFormat",m_sSIFormat);
			xmlw.WriteElementString("iSINum",m_iSINum.ToString());
			xmlw.WriteElementString("iSIReset",m_iSIReset.ToString());
			xmlw.WriteElementString("sSILast",m_sSILast);
			xmlw.WriteElementString("sSDFormat",m_sSDFormat);
			xmlw.WriteElementString("iSDNum",m_iSDNum.ToString());
			xmlw.WriteElementString("iSDReset",m_iSDReset.ToString());
			xmlw.WriteElementString("sSDLast",m_sSDLast);
			xmlw.WriteElementString("sSCFormat",m_sSCFormat);
			xmlw.WriteElementString("iSCNum",m_iSCNum.ToString());
			xmlw.WriteElementString("iSCReset",m_iSCReset.ToString());
			xmlw.WriteElementString("sSCLast",m_sSCLast);
			xmlw.WriteElementString("sPVFormat",m_sPVFormat);
			xmlw.WriteElementString("iPVNum",m_iPVNum.ToString());
			xmlw.WriteElementString("iPVReset",m_iPVReset.ToString());
			xmlw.WriteElementString("sPVLast",m_sPVLast);
			xmlw.WriteElementString("sPCFormat",m_sPCFormat);
			xmlw.WriteElementString("iPCNum",m_iPCNum.ToString());
			xmlw.WriteElementString("iPCReset",m_iPCReset.ToString());
			xmlw.WriteElementString("sPCLast",m_sPCLast);
			xmlw.WriteElementString("sJEFormat",m_sJEFormat);
			xmlw.WriteElementString("iJENum",m_iJENum.ToString());
			xmlw.WriteElementString("iJEReset",m_iJEReset.ToString());
			xmlw.WriteElementString("sJELast",m_sJELast);
			xmlw.WriteElementString("sSAFormat",m_sSAFormat);
			xmlw.WriteElementString("iSANum",m_iSANum.ToString());
			xmlw.WriteElementString("iSAReset",m_iSAReset.ToString());
			xmlw.WriteElementString("sSALast",m_sSALast);
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Expects the SaveAsXML layout. A missing child element makes the XmlNode indexer return
		/// null, so the .InnerText access throws NullReferenceException, and a missing iRun_id
		/// attribute fails the same way. Values are assigned through the setters, so each column is
		/// flagged and blank Last text is flagged null. Empty audit elements come back as empty
		/// strings, not null.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iRun_id=ConvertToInt32(xmlData.Attributes["iRun_id"].Value);
			sCompanyCode=xmlData["sCompanyCode"].InnerText;
			sQOFormat=xmlData["sQOFormat"].InnerText;
			iQONum=ConvertToInt32(xmlData["iQONum"].InnerText);
			iQOReset=ConvertToInt32(xmlData["iQOReset"].InnerText);
			sQOLast=xmlData["sQOLast"].InnerText;
			sDOFormat=xmlData["sDOFormat"].InnerText;
			iDONum=ConvertToInt32(xmlData["iDONum"].InnerText);
			iDOReset=ConvertToInt32(xmlData["iDOReset"].InnerText);
			sDOLast=xmlData["sDOLast"].InnerText;
			sPIFormat=xmlData["sPIFormat"].InnerText;
			iPINum=ConvertToInt32(xmlData["iPINum"].InnerText);
			iPIReset=ConvertToInt32(xmlData["iPIReset"].InnerText);
			sPILast=xmlData["sPILast"].InnerText;
			sIVFormat=xmlData["sIVFormat"].InnerText;
			iIVNum=ConvertToInt32(xmlData["iIVNum"].InnerText);
			iIVReset=ConvertToInt32(xmlData["iIVReset"].InnerText);
			sIVLast=xmlData["sIVLast"].InnerText;
			sDNFormat=xmlData["sDNFormat"].InnerText;
			iDNNum=ConvertToInt32(xmlData["iDNNum"].InnerText);
			iDNReset=ConvertToInt32(xmlData["iDNReset"].InnerText);
			sDNLast=xmlData["sDNLast"].InnerText;
			sCNFormat=xmlData["sCNFormat"].InnerText;
			iCNNum=ConvertToInt32(xmlData["iCNNum"].InnerText);
			iCNReset=ConvertToInt32(xmlData["iCNReset"].InnerText);
			sCNLast=xmlData["sCNLast"].InnerText;
			sRVFormat=xmlData["sRVFormat"].InnerText;
			iRVNum=ConvertToInt32(xmlData["iRVNum"].InnerText);
			iRVReset=ConvertToInt32(xmlData["iRVReset"].InnerText);
			sRVLast=xmlData["sRVLast"].InnerText;
			sPOFormat=xmlData["sPOFormat"].InnerText;
			iPONum=ConvertToInt32(xmlData["iPONum"].InnerText);
			iPOReset=ConvertToInt32(xmlData["iPOReset"].InnerText);
			sPOLast=xmlData["sPOLast"].InnerText;
			sROFormat=xmlData["sROFormat"].InnerText;
			iRONum=ConvertToInt32(xmlData["iRONum"].InnerText);
			iROReset=ConvertToInt32(xmlData["iROReset"].InnerText);
			sROLast=xmlData["sROLast"].InnerText;
			sSIFormat=xmlData["sSIFormat"].InnerText;
			iSINum=ConvertToInt32(xmlData["iSINum"].InnerText);
			iSIReset=ConvertToInt32(xmlData["iSIReset"].InnerText);
			sSILast=xmlData["sSILast"].InnerText;
			sSDFormat=xmlData["sSDFormat"].InnerText;
			iSDNum=ConvertToInt32(xmlData["iSDNum"].InnerText);
			iSDReset=ConvertToInt32(xmlData["iSDReset"].InnerText);
			sSDLast=xmlData["sSDLast"].InnerText;
			sSCFormat=xmlData["sSCFormat"].InnerText;
			iSCNum=ConvertToInt32(xmlData["iSCNum"].InnerText);
			iSCReset=ConvertToInt32(xmlData["iSCReset"].InnerText);
			sSCLast=xmlData["sSCLast"].InnerText;
			sPVFormat=xmlData["sPVFormat"].InnerText;
			iPVNum=ConvertToInt32(xmlData["iPVNum"].InnerText);
			iPVReset=ConvertToInt32(xmlData["iPVReset"].InnerText);
			sPVLast=xmlData["sPVLast"].InnerText;
			sPCFormat=xmlData["sPCFormat"].InnerText;
			iPCNum=ConvertToInt32(xmlData["iPCNum"].InnerText);
			iPCReset=ConvertToInt32(xmlData["iPCReset"].InnerText);
			sPCLast=xmlData["sPCLast"].InnerText;
			sJEFormat=xmlData["sJEFormat"].InnerText;
			iJENum=ConvertToInt32(xmlData["iJENum"].InnerText);
			iJEReset=ConvertToInt32(xmlData["iJEReset"].InnerText);
			sJELast=xmlData["sJELast"].InnerText;
			sSAFormat=xmlData["sSAFormat"].InnerText;
			iSANum=ConvertToInt32(xmlData["iSANum"].InnerText);
			iSAReset=ConvertToInt32(xmlData["iSAReset"].InnerText);
			sSALast=xmlData["sSALast"].InnerText;
			sInsert_id=xmlData["sInsert_id"].InnerText;
			dtInsert_dt=xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id=xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt=xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws FormatException on non-numeric or empty text and
			// OverflowException outside -32768 to 32767.
			iConcurrency_id=Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// Takes the highest stored key and adds one: with keys 3, 8 and 41 the next key is 42. The
		/// key query and the later insert run as separate statements.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string SQLNextID = "SELECT MAX(iRun_id) FROM jalrabexRunNum";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQLNextID, Connection)) + 1;
		}

		/// <summary>
		/// Follows the same rule as the public overload, but the scalar query is given the
		/// transaction. Being private, it is reached here only through InsertSQL(SqlTransaction).
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string SQLNextID = "SELECT MAX(iRun_id) FROM jalrabexRunNum";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQLNextID, tr)) + 1;
		}

	}
}
