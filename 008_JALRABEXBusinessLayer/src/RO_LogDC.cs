/*
 * Maps the table jalrabexRO_Log to an object whose properties mirror its columns, and builds the
 * SQL text to read, insert, update and delete its rows. The filter enums the caller picks decide
 * which WHERE and ORDER BY clauses SelectSQL, UpdateSQL and DeleteSQL append, so filters and key
 * must be set before any SQL is built. Open or LoadByPK fill a DataSet; Read then copies one row
 * at a time into the fields through FillProperties. A row can also be written to and rebuilt from
 * an XML element, and new keys are the current maximum plus one.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Derives from ISCDDC, from which it takes the connection, the DataSet and row cursor, the
	/// column-state calls and the value formatters used below. This class adds only the columns and
	/// SQL specific to this table.
	/// </summary>
	public class RO_LogDC : ISCDDC
	{
		#region "Variables"

		private SelectFilters		m_SelectFilter;
		private WhereFilters		m_WhereFilter;
		private OrderByFilters	    m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL overwrites m_iRO_id with the key it was given. Set it to false to
		/// insert with a key the caller has already placed in iRO_id.
		/// </summary>
		private bool m_PKGenerate = true;

		/// <summary>
		/// Primary key. It is the only entry in PKFields and the value every key-based WHERE clause
		/// compares against.
		/// </summary>
		private int m_iRO_id;
		private string m_sCompanyCode = "";
		private string m_sRONum = "";
		/// <summary>
		/// Dates are held as strings. FillProperties, the SQL formatters and the XML reader all
		/// exchange them in that form, and this class never parses them.
		/// </summary>
		private string m_dtRODate;
		private string m_sBPCode = "";
		private string m_sBPLocationCode = "";
		private string m_sBPLocationCode2 = "";
		private string m_sBPLocationCode3 = "";
		private string m_sBPLocationCode4 = "";
		private string m_sRORef = "";
		private string m_sROSubject = "";
		private string m_sEmployeeCode = "";
		private string m_sRORemark = "";
		private string m_sROComment = "";
		private string m_sCurrencyCode = "";
		private decimal m_nROExchange;
		private string m_sROPayTerm = "";
		private string m_sROTerms = "";
		private bool m_isROVoid;
		private bool m_isROInclusive;
		private bool m_isPrintLH;
		private string m_sRODocuProperties = "";
		private string m_sLayoutCode = "";
		private string m_sLayoutSize = "";
		private string m_sDocuTitle = "";
		private string m_sDocuRef1 = "";
		private string m_sDocuRef2 = "";
		private string m_sDocuRef3 = "";
		private string m_sDocuRef4 = "";
		private string m_sDocuRef5 = "";
		private string m_dtPostDate;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Set to 1 by InsertSQL and raised by one in UpdateSQL each time the UPDATE text is built.
		/// Building the text twice raises it twice.
		/// </summary>
		private short m_iConcurrency_id;
		private short m_iModify_id;

		#endregion "Variables"

		#region "Constructor"

		/// <summary>
		/// Registers iRO_id as the single primary-key column. The connection stays unset, so with
		/// this form Connection must be assigned before any query runs.
		/// </summary>
		public RO_LogDC()
		{
			this.PKFields = new string[1];
			this.PKFields[0] = "iRO_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set up before the
		/// connection is stored.
		/// </summary>
		public RO_LogDC(SqlConnection cn) : this()
		{
			this.Connection = cn;
		}

		#endregion "Constructor"
		
		public SelectFilters SelectFilter
		{
			get {return m_SelectFilter;}
			set {m_SelectFilter = value;}
		}
		
		/// <summary>
		/// WhereFilterGet reads this whenever SelectSQL, UpdateSQL or DeleteSQL builds text, so it
		/// must be set before those are called.
		/// </summary>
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
			get {return m_PKGenerate;}
			set {m_PKGenerate = value;}
		}

		/// <summary>
		/// Unlike the column setters, this one makes no FieldToNotNull call. InsertSQL writes the
		/// key as a bare number.
		/// </summary>
		public int iRO_id
		{
			get {return m_iRO_id;}
			set {m_iRO_id = value;}
		}
		
		/// <summary>
		/// The SQL builders below spell the table name out themselves rather than reading this
		/// property, so a rename has to change both.
		/// </summary>
		public string TableName
		{
			get {return "jalrabexRO_Log";}
		}

		/// <summary>
		/// Required columns like this one call FieldToNotNull on every assignment. An empty string
		/// takes the same path as any other value.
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
		
		public string sRONum
		{
			get {return m_sRONum;}
			set
			{
				m_sRONum = value;
				FieldToNotNull("sRONum");
			}
		}
		
		public string dtRODate
		{
			get {return m_dtRODate;}
			set
			{
				m_dtRODate = value;
				FieldToNotNull("dtRODate");
			}
		}
		
		public string sBPCode
		{
			get {return m_sBPCode;}
			set
			{
				m_sBPCode = value;
				FieldToNotNull("sBPCode");
			}
		}
		
		/// <summary>
		/// Optional columns branch on the value. Null, empty or whitespace-only text such as "  "
		/// goes to FieldToNull, and anything else to FieldToNotNull. The short-circuit test keeps
		/// Trim from running on null. The backing field keeps the raw value either way, so the
		/// getter still returns the spaces.
		/// </summary>
		public string sBPLocationCode
		{
			get {return m_sBPLocationCode;}
			set
			{
				m_sBPLocationCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode");
				else
					FieldToNotNull("sBPLocationCode");
			}
		}
		
		public string sBPLocationCode2
		{
			get {return m_sBPLocationCode2;}
			set
			{
				m_sBPLocationCode2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode2");
				else
					FieldToNotNull("sBPLocationCode2");
			}
		}
		
		public string sBPLocationCode3
		{
			get {return m_sBPLocationCode3;}
			set
			{
				m_sBPLocationCode3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode3");
				else
					FieldToNotNull("sBPLocationCode3");
			}
		}
		
		public string sBPLocationCode4
		{
			get {return m_sBPLocationCode4;}
			set
			{
				m_sBPLocationCode4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode4");
				else
					FieldToNotNull("sBPLocationCode4");
			}
		}
		
		public string sRORef
		{
			get {return m_sRORef;}
			set
			{
				m_sRORef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRORef");
				else
					FieldToNotNull("sRORef");
			}
		}
		
		public string sROSubject
		{
			get {return m_sROSubject;}
			set
			{
				m_sROSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sROSubject");
				else
					FieldToNotNull("sROSubject");
			}
		}
		
		public string sEmployeeCode
		{
			get {return m_sEmployeeCode;}
			set
			{
				m_sEmployeeCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sEmployeeCode");
				else
					FieldToNotNull("sEmployeeCode");
			}
		}
		
		public string sRORemark
		{
			get {return m_sRORemark;}
			set
			{
				m_sRORemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRORemark");
				else
					FieldToNotNull("sRORemark");
			}
		}
		
		public string sROComment
		{
			get {return m_sROComment;}
			set
			{
				m_sROComment = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sROComment");
				else
					FieldToNotNull("sROComment");
			}
		}
		
		public string sCurrencyCode
		{
			get {return m_sCurrencyCode;}
			set
			{
				m_sCurrencyCode = value;
				FieldToNotNull("sCurrencyCode");
			}
		}
		
		/// <summary>
		/// Required like the code columns. Zero is passed to FieldToNotNull like any other amount.
		/// </summary>
		public decimal nROExchange
		{
			get {return m_nROExchange;}
			set
			{
				m_nROExchange = value;
				FieldToNotNull("nROExchange");
			}
		}
		
		public string sROPayTerm
		{
			get {return m_sROPayTerm;}
			set
			{
				m_sROPayTerm = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sROPayTerm");
				else
					FieldToNotNull("sROPayTerm");
			}
		}
		
		public string sROTerms
		{
			get {return m_sROTerms;}
			set
			{
				m_sROTerms = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sROTerms");
				else
					FieldToNotNull("sROTerms");
			}
		}
		
		/// <summary>
		/// Boolean columns are always sent to FieldToNotNull. False is a real value here, not an
		/// absent one.
		/// </summary>
		public bool isROVoid
		{
			get {return m_isROVoid;}
			set
			{
				m_isROVoid = value;
				FieldToNotNull("isROVoid");
			}
		}
		
		public bool isROInclusive
		{
			get {return m_isROInclusive;}
			set
			{
				m_isROInclusive = value;
				FieldToNotNull("isROInclusive");
			}
		}
		
		public bool isPrintLH
		{
			get {return m_isPrintLH;}
			set
			{
				m_isPrintLH = value;
				FieldToNotNull("isPrintLH");
			}
		}
		
		public string sRODocuProperties
		{
			get {return m_sRODocuProperties;}
			set
			{
				m_sRODocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sRODocuProperties");
				else
					FieldToNotNull("sRODocuProperties");
			}
		}
		
		public string sLayoutCode
		{
			get {return m_sLayoutCode;}
			set
			{
				m_sLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutCode");
				else
					FieldToNotNull("sLayoutCode");
			}
		}
		
		public string sLayoutSize
		{
			get {return m_sLayoutSize;}
			set
			{
				m_sLayoutSize = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutSize");
				else
					FieldToNotNull("sLayoutSize");
			}
		}
		
		public string sDocuTitle
		{
			get {return m_sDocuTitle;}
			set
			{
				m_sDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuTitle");
				else
					FieldToNotNull("sDocuTitle");
			}
		}
		
		public string sDocuRef1
		{
			get {return m_sDocuRef1;}
			set
			{
				m_sDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef1");
				else
					FieldToNotNull("sDocuRef1");
			}
		}
		
		public string sDocuRef2
		{
			get {return m_sDocuRef2;}
			set
			{
				m_sDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef2");
				else
					FieldToNotNull("sDocuRef2");
			}
		}
		
		public string sDocuRef3
		{
			get {return m_sDocuRef3;}
			set
			{
				m_sDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef3");
				else
					FieldToNotNull("sDocuRef3");
			}
		}
		
		public string sDocuRef4
		{
			get {return m_sDocuRef4;}
			set
			{
				m_sDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef4");
				else
					FieldToNotNull("sDocuRef4");
			}
		}
		
		public string sDocuRef5
		{
			get {return m_sDocuRef5;}
			set
			{
				m_sDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef5");
				else
					FieldToNotNull("sDocuRef5");
			}
		}
		
		/// <summary>
		/// Unlike the optional text columns, the date setters never test for blank input. An empty
		/// string still goes to FieldToNotNull.
		/// </summary>
		public string dtPostDate
		{
			get {return m_dtPostDate;}
			set
			{
				m_dtPostDate = value;
				FieldToNotNull("dtPostDate");
			}
		}
		
		/// <summary>
		/// The audit user and time fields have no initializer, so they hold null until assigned.
		/// InsertSQL and UpdateSQL then pass that null to their formatters.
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
		/// InsertSQL and UpdateSQL change the version through this setter, so their changes also
		/// reach FieldToNotNull.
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
		
		public short iModify_id
		{
			get {return m_iModify_id;}
			set
			{
				m_iModify_id = value;
				FieldToNotNull("iModify_id");
			}
		}

		/// <summary>
		/// Sets the key filter and then the key, both before SelectSQL reads them. The select
		/// filter and ordering stay as last set. Exactly one returned row puts the cursor at 0;
		/// zero rows leave it at -1 before FillProperties runs. WhereFilter stays at PrimaryKey
		/// afterwards, so a later UpdateSQL or DeleteSQL on this object also targets this key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRO_id = iPK;
				
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
			FillProperties();
		}
	
		/// <summary>
		/// Overridable entry point. All of the insert work is handed to InsertInOwnTransaction.
		/// </summary>
		public virtual void Insert()
		{	
			InsertInOwnTransaction();
		}
		
		/// <summary>
		/// The key filter and key are set first because UpdateSQL appends WhereFilterGet at its
		/// end. Building the UPDATE also raises iConcurrency_id by one, and the object keeps that
		/// raised value after the call.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRO_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
		}
		
		/// <summary>
		/// Same setup as UpdateByPK. WhereFilter is left at PrimaryKey afterwards.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iRO_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Deletes whatever rows the current WhereFilter selects. With WhereFilters.None the
		/// statement has no WHERE clause and covers every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Resets the cursor to 0 before loading, so a Read loop after Open starts at the first
		/// row. isUseBuffer chooses getDataSetBuffer over getDataSet. Both receive the same SELECT
		/// text built from the current filters.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Fills the properties from the row at the cursor, then advances. With 3 rows, the first
		/// three calls see indexes 0, 1 and 2 and return true. The fourth finds 3 &gt; 2 and
		/// returns false without touching the properties, which keep the last row's values.
		/// </summary>
		public Boolean Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;

			FillProperties();
			iDataTableIndex++;
			return true;
		}
		
		/// <summary>
		/// Replaces the held DataSet but leaves m_TotalRows and iDataTableIndex alone. RowCount and
		/// Read may therefore still reflect an earlier Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			return m_DataSet;
		}
		
		#region SQL Query Commands

		/// <summary>
		/// The custom SELECT is returned whole, with no WHERE or ORDER BY appended. Any other
		/// SelectFilter, All included, gives SELECT * plus both filter clauses. For example,
		/// WhereFilter sCompanyCode and OrderByFilter sCompanyCode give SELECT * FROM
		/// jalrabexRO_Log  WHERE sCompanyCode = '&lt;converted code&gt;' ORDER BY sCompanyCode.
		/// </summary>
		public override string SelectSQL()
		{
			switch(m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
			}
			return "SELECT * FROM jalrabexRO_Log " + this.WhereFilterGet() + this.OrderByFilterGet();
		}
		
		/// <summary>
		/// Takes the next key from the MAX query run on the bare connection, with no transaction or
		/// lock.
		/// </summary>
		public override string InsertSQL()
		{
			return this.InsertSQL(this.GetNewPrimaryKey());
		}

		/// <summary>
		/// Takes the key from the locking MAX query inside tr, so the key read can share the
		/// caller's transaction.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return this.InsertSQL(this.GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Sets iConcurrency_id to 1 before building the text, so a new row starts at version 1.
		/// The key comes from iNextID only when PKGenerate is true; otherwise iRO_id keeps what the
		/// caller put there. The two overloads above still run the MAX query even when PKGenerate
		/// is false. The column list and the VALUES list each hold 37 entries in the same order,
		/// and they must stay aligned or values land in the wrong columns.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;

			if (m_PKGenerate)
				m_iRO_id = iNextID;
			

			string strCommandText = "INSERT INTO jalrabexRO_Log (";
			strCommandText = strCommandText + "iRO_id";
			strCommandText = strCommandText + ", sCompanyCode";
			strCommandText = strCommandText + ", sRONum";
			strCommandText = strCommandText + ", dtRODate";
			strCommandText = strCommandText + ", sBPCode";
			strCommandText = strCommandText + ", sBPLocationCode";
			strCommandText = strCommandText + ", sBPLocationCode2";
			strCommandText = strCommandText + ", sBPLocationCode3";
			strCommandText = strCommandText + ", sBPLocationCode4";
			strCommandText = strCommandText + ", sRORef";
			strCommandText = strCommandText + ", sROSubject";
			strCommandText = strCommandText + ", sEmployeeCode";
			strCommandText = strCommandText + ", sRORemark";
			strCommandText = strCommandText + ", sROComment";
			strCommandText = strCommandText + ", sCurrencyCode";
			strCommandText = strCommandText + ", nROExchange";
			strCommandText = strCommandText + ", sROPayTerm";
			strCommandText = strCommandText + ", sROTerms";
			strCommandText = strCommandText + ", isROVoid";
			strCommandText = strCommandText + ", isROInclusive";
			strCommandText = strCommandText + ", isPrintLH";
			strCommandText = strCommandText + ", sRODocuProperties";
			strCommandText = strCommandText + ", sLayoutCode";
			strCommandText = strCommandText + ", sLayoutSize";
			strCommandText = strCommandText + ", sDocuTitle";
			strCommandText = strCommandText + ", sDocuRef1";
			strCommandText = strCommandText + ", sDocuRef2";
			strCommandText = strCommandText + ", sDocuRef3";
			strCommandText = strCommandText + ", sDocuRef4";
			strCommandText = strCommandText + ", sDocuRef5";
			strCommandText = strCommandText + ", dtPostDate";
			strCommandText = strCommandText + ", sInsert_id";
			strCommandText = strCommandText + ", dtInsert_dt";
			strCommandText = strCommandText + ", sLastUpdate_id";
			strCommandText = strCommandText + ", dtLastUpdate_dt";
			strCommandText = strCommandText + ", iConcurrency_id";
			strCommandText = strCommandText + ", iModify_id";
			strCommandText = strCommandText + ") VALUES (";

			// The key is appended as a bare number. It is the only value not passed through a
			// formatter.
			strCommandText = strCommandText + m_iRO_id;
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sRONum", sRONum);
			// Each formatter receives the column name together with the value, the same name the
			// matching setter passed to FieldToNull or FieldToNotNull.
			strCommandText = strCommandText + ", " + this.DateTimeToSQLCMDValue("dtRODate", dtRODate);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sBPCode", sBPCode);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sRORef", sRORef);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sROSubject", sROSubject);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sRORemark", sRORemark);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sROComment", sROComment);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			strCommandText = strCommandText + ", " + this.DoubleToSQLCMDValue("nROExchange", nROExchange);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sROPayTerm", sROPayTerm);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sROTerms", sROTerms);
			strCommandText = strCommandText + ", " + this.BoolToSQLCMDValue("isROVoid", isROVoid);
			strCommandText = strCommandText + ", " + this.BoolToSQLCMDValue("isROInclusive", isROInclusive);
			strCommandText = strCommandText + ", " + this.BoolToSQLCMDValue("isPrintLH", isPrintLH);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sRODocuProperties", sRODocuProperties);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sLayoutCode", sLayoutCode);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sLayoutSize", sLayoutSize);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sDocuTitle", sDocuTitle);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sDocuRef1", sDocuRef1);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sDocuRef2", sDocuRef2);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sDocuRef3", sDocuRef3);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sDocuRef4", sDocuRef4);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sDocuRef5", sDocuRef5);
			strCommandText = strCommandText + ", " + this.DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sInsert_id", sInsert_id);
			strCommandText = strCommandText + ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strCommandText = strCommandText + ", " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strCommandText = strCommandText + ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strCommandText = strCommandText + ", " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strCommandText = strCommandText + ", " + this.Int16ToSQLCMDValue("iModify_id", iModify_id);
			
			strCommandText  = strCommandText + ")";
			return strCommandText;
		}

		/// <summary>
		/// Raises the version before building the SET list, so a row loaded with version 3 is
		/// written back as 4. Every column except iRO_id is assigned, so an update never changes
		/// the key itself.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;

			string strCommandText = "UPDATE jalrabexRO_Log SET ";
			strCommandText = strCommandText + "sCompanyCode = " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			strCommandText = strCommandText + "sRONum = " + this.StringToSQLCMDValue("sRONum", sRONum) + ", ";
			strCommandText = strCommandText + "dtRODate = " + this.DateTimeToSQLCMDValue("dtRODate", dtRODate) + ", ";
			strCommandText = strCommandText + "sBPCode = " + this.StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			strCommandText = strCommandText + "sBPLocationCode = " + this.StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
			strCommandText = strCommandText + "sBPLocationCode2 = " + this.StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
			strCommandText = strCommandText + "sBPLocationCode3 = " + this.StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
			strCommandText = strCommandText + "sBPLocationCode4 = " + this.StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
			strCommandText = strCommandText + "sRORef = " + this.StringToSQLCMDValue("sRORef", sRORef) + ", ";
			strCommandText = strCommandText + "sROSubject = " + this.StringToSQLCMDValue("sROSubject", sROSubject) + ", ";
			strCommandText = strCommandText + "sEmployeeCode = " + this.StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
			strCommandText = strCommandText + "sRORemark = " + this.StringToSQLCMDValue("sRORemark", sRORemark) + ", ";
			strCommandText = strCommandText + "sROComment = " + this.StringToSQLCMDValue("sROComment", sROComment) + ", ";
			strCommandText = strCommandText + "sCurrencyCode = " + this.StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			strCommandText = strCommandText + "nROExchange = " + this.DoubleToSQLCMDValue("nROExchange", nROExchange) + ", ";
			strCommandText = strCommandText + "sROPayTerm = " + this.StringToSQLCMDValue("sROPayTerm", sROPayTerm) + ", ";
			strCommandText = strCommandText + "sROTerms = " + this.StringToSQLCMDValue("sROTerms", sROTerms) + ", ";
			strCommandText = strCommandText + "isROVoid = " + this.BoolToSQLCMDValue("isROVoid", isROVoid) + ", ";
			strCommandText = strCommandText + "isROInclusive = " + this.BoolToSQLCMDValue("isROInclusive", isROInclusive) + ", ";
			strCommandText = strCommandText + "isPrintLH = " + this.BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
			strCommandText = strCommandText + "sRODocuProperties = " + this.StringToSQLCMDValue("sRODocuProperties", sRODocuProperties) + ", ";
			strCommandText = strCommandText + "sLayoutCode = " + this.StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
			strCommandText = strCommandText + "sLayoutSize = " + this.StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
			strCommandText = strCommandText + "sDocuTitle = " + this.StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
			strCommandText = strCommandText + "sDocuRef1 = " + this.StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
			strCommandText = strCommandText + "sDocuRef2 = " + this.StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
			strCommandText = strCommandText + "sDocuRef3 = " + this.StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
			strCommandText = strCommandText + "sDocuRef4 = " + this.StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
			strCommandText = strCommandText + "sDocuRef5 = " + this.StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
			strCommandText = strCommandText + "dtPostDate = " + this.DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
			strCommandText = strCommandText + "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strCommandText = strCommandText + "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strCommandText = strCommandText + "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strCommandText = strCommandText + "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strCommandText = strCommandText + "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			strCommandText = strCommandText + "iModify_id = " + this.Int16ToSQLCMDValue("iModify_id", iModify_id) + ", ";

			// Each assignment ends with ", ". Cutting the last two characters drops the trailing
			// comma and space before the WHERE clause is attached. With WhereFilter None there is
			// no WHERE, so the SET applies to every row.
			strCommandText = strCommandText.Substring(0, strCommandText.Length - 2) + this.WhereFilterGet();
			return strCommandText;
		}
		
		/// <summary>
		/// The delete's scope comes entirely from WhereFilterGet. A new object's WhereFilter is
		/// None (value 0), which adds no WHERE clause.
		/// </summary>
		public override string DeleteSQL()
		{
			string strCommandText = "DELETE FROM jalrabexRO_Log ";
			strCommandText = strCommandText + this.WhereFilterGet();
			return strCommandText;
		}
		
		#endregion
		
		#region SQL Where and Order By Filters

		/// <summary>
		/// Returns the clause with a leading space. PK_jalrabexRO_Log and PrimaryKey produce the
		/// same key test; for example, key 42 gives " WHERE iRO_id = 42". The custom text is used
		/// as is, so it must carry its own WHERE keyword. Any value outside the listed cases falls
		/// through to WHERE 0 = 1, which matches no rows.
		/// </summary>
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexRO_Log:
					return " WHERE iRO_id = " + iRO_id;
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iRO_id = " + iRO_id;
				case WhereFilters.None:
					return "";
			}
			return " WHERE 0 = 1";
		}
		
		/// <summary>
		/// Unlike the WHERE case, ORDER BY is prefixed to the custom text here, so that text must
		/// hold only the column list. Values outside the listed cases give an empty string, the
		/// same as None.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None :
					return "";
			}
			return "";
		}
		
		/// <summary>
		/// 0 is None, so a WhereFilters field that was never assigned adds no WHERE clause. 255 and
		/// 256 select the custom text and the key test.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			PK_jalrabexRO_Log = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// Only VALNOLIASelectCustom changes what SelectSQL returns. All and any other value take
		/// the SELECT * path.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255,
		}

		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255,
		}
		
		#endregion

		#region CustomerProperties

		/// <summary>
		/// Returns the count recorded by the last LoadByPK or Open, not by GetDataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Calls AllFieldToNull first, then copies each column through the FieldTo readers straight
		/// into the backing fields. Because it bypasses the setters, no per-column FieldToNull or
		/// FieldToNotNull calls happen here, unlike LoadFromXML.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iRO_id = FieldToInt32("iRO_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sRONum = FieldToString("sRONum");
			m_dtRODate = FieldToDateTime("dtRODate");
			m_sBPCode = FieldToString("sBPCode");
			m_sBPLocationCode = FieldToString("sBPLocationCode");
			m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
			m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
			m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
			m_sRORef = FieldToString("sRORef");
			m_sROSubject = FieldToString("sROSubject");
			m_sEmployeeCode = FieldToString("sEmployeeCode");
			m_sRORemark = FieldToString("sRORemark");
			m_sROComment = FieldToString("sROComment");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nROExchange = FieldToDouble("nROExchange");
			m_sROPayTerm = FieldToString("sROPayTerm");
			m_sROTerms = FieldToString("sROTerms");
			m_isROVoid = FieldToBool("isROVoid");
			m_isROInclusive = FieldToBool("isROInclusive");
			m_isPrintLH = FieldToBool("isPrintLH");
			m_sRODocuProperties = FieldToString("sRODocuProperties");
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

		#endregion "CustomerProperties"

		#region Xml Subs

		/// <summary>
		/// Writes one RO_Log element with the key as an attribute and every other column as a child
		/// element. LoadFromXML looks children up by name, so element order does not matter but the
		/// names must match. Decimals and booleans go through ToString in the current culture, so
		/// 1.5 may be written as 1,5 where the culture uses a comma.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("RO_Log");
		    xmlw.WriteAttributeString("iRO_id", m_iRO_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sRONum", m_sRONum);
			xmlw.WriteElementString("dtRODate", m_dtRODate);
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
			xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
			xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
			xmlw.WriteElementString("sRORef", m_sRORef);
			xmlw.WriteElementString("sROSubject", m_sROSubject);
			xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
			xmlw.WriteElementString("sRORemark", m_sRORemark);
			xmlw.WriteElementString("sROComment", m_sROComment);
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nROExchange", m_nROExchange.ToString());
			xmlw.WriteElementString("sROPayTerm", m_sROPayTerm);
			xmlw.WriteElementString("sROTerms", m_sROTerms);
			xmlw.WriteElementString("isROVoid", m_isROVoid.ToString());
			xmlw.WriteElementString("isROInclusive", m_isROInclusive.ToString());
			xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
			xmlw.WriteElementString("sRODocuProperties", m_sRODocuProperties);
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
		
		/// <summary>
		/// Goes through the public setters, unlike FillProperties, so each value also passes the
		/// null checks. An empty sRORef element leads to FieldToNull, while an empty dtRODate still
		/// goes to FieldToNotNull. A missing child element gives a null node from the indexer, and
		/// reading its InnerText throws; a missing iRO_id attribute fails the same way.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iRO_id = ConvertToInt32(xmlData.Attributes["iRO_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sRONum = xmlData["sRONum"].InnerText;
			dtRODate = xmlData["dtRODate"].InnerText;
			sBPCode = xmlData["sBPCode"].InnerText;
			sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
			sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
			sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
			sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
			sRORef = xmlData["sRORef"].InnerText;
			sROSubject = xmlData["sROSubject"].InnerText;
			sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
			sRORemark = xmlData["sRORemark"].InnerText;
			sROComment = xmlData["sROComment"].InnerText;
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			// Convert.ToDecimal parses in the current culture, matching how SaveAsXML wrote the
			// value. Convert.ToBoolean accepts True or False in any case.
			nROExchange = Convert.ToDecimal(xmlData["nROExchange"].InnerText);
			sROPayTerm = xmlData["sROPayTerm"].InnerText;
			sROTerms = xmlData["sROTerms"].InnerText;
			isROVoid = Convert.ToBoolean(xmlData["isROVoid"].InnerText);
			isROInclusive = Convert.ToBoolean(xmlData["isROInclusive"].InnerText);
			isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
			sRODocuProperties = xmlData["sRODocuProperties"].InnerText;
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
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);
		}

		#endregion "Xml Subs"

		#region "GetNewPrimaryKey"

		/// <summary>
		/// The next key is the current maximum plus one: a maximum of 41 gives 42. This form runs
		/// outside any transaction and takes no lock.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iRO_id) FROM jalrabexRO_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}

		/// <summary>
		/// On SQL Server, UPDLOCK with HOLDLOCK keeps the read locked until tr ends. Another
		/// transaction running the same query waits rather than reading the same maximum. This
		/// holds only while the insert runs in that same transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL = "SELECT MAX(iRO_id) FROM jalrabexRO_Log WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, (IDbTransaction)tr)) + 1;
		}

		#endregion "GetNewPrimaryKey"
	}
}
