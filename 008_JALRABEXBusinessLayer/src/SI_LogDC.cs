/*
 * Maps the jalrabexSI_Log table onto one object. Each column is a property backed by a private
 * field, and the class builds SELECT, INSERT, UPDATE and DELETE text by joining those values with
 * the filter clauses. The three filter enums decide which fragments WhereFilterGet and
 * OrderByFilterGet return, so set them before asking for any SQL. Reading goes through Open and
 * then repeated Read calls, or through LoadByPK for one row; both end in FillProperties, which
 * refills the fields through the inherited FieldTo helpers. Writes build their statements from the
 * current property values and run them on Connection, and SaveAsXML and LoadFromXML move the same
 * values to and from an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer { 
/// <summary>
/// Derives from ISCDDC, which supplies Connection, PKFields, m_DataSet, m_TotalRows,
/// iDataTableIndex, the custom SQL strings and the FieldTo and ToSQLCMDValue helpers used below;
/// none of these are declared in this class.
/// </summary>
public class SI_LogDC : ISCDDC
{
	/*		This class handles the database calls for jalrabexSI_Log		*/

	public enum SelectFilters
	{
		/// <summary>
		/// All is the zero value, so a new instance uses the plain SELECT * path until
		/// ISCDSelectCustom is chosen.
		/// </summary>
		All = 0,
		ISCDSelectCustom = 255
	}

	public enum WhereFilters
	{
		/// <summary>
		/// None is zero and so is the starting value of m_WhereFilter; PK_jalrabexSI_Log and
		/// PrimaryKey both produce the same WHERE clause in WhereFilterGet.
		/// </summary>
		sCompanyCode = 1,
		PK_jalrabexSI_Log = 2,
		None = 0,
		ISCDWhereCustom = 255,
		PrimaryKey = 256
	}

	public enum OrderByFilters
	{
		/// <summary>
		/// None is zero and so is the starting value of m_OrderByFilter, which means no ORDER BY
		/// until another value is set.
		/// </summary>
		sCompanyCode = 1,
		None = 0,
		ISCDOrderByCustom = 255
	}

	/// <summary>
	/// Registers iSI_id as the only primary-key column in the inherited PKFields array.
	/// </summary>
	public SI_LogDC()
	{
		PKFields = new string[1];
		PKFields[0] = "iSI_id";
	}

	/// <summary>
	/// Chains to the parameterless constructor first, so PKFields is filled before the connection
	/// is stored.
	/// </summary>
	public SI_LogDC(SqlConnection cn) : this()
	{
		Connection = cn;
	}

	#region Public Properties
	public SelectFilters SelectFilter
	{
		set 
		{
			m_SelectFilter = value;
		}
		get
		{
			return m_SelectFilter;
		}
	}

	public WhereFilters WhereFilter
	{
		set 
		{
			m_WhereFilter = value;
		}
		get
		{
			return m_WhereFilter;
		}
	}

	public OrderByFilters OrderByFilter
	{
		set 
		{
			m_OrderByFilter = value;
		}
		get
		{
			return m_OrderByFilter;
		}
	}

	/// <summary>
	/// When true, which is the field's starting value, InsertSQL overwrites iSI_id with the key it
	/// is handed; when false, whatever iSI_id already holds is inserted.
	/// </summary>
	public bool PKGenerate
	{
		set 
		{
			m_PKGenerate = value;
		}
		get
		{
			return m_PKGenerate;
		}
	}

	/// <summary>
	/// Unlike the column properties below, this setter only stores the value and makes no
	/// FieldToNull or FieldToNotNull call.
	/// </summary>
	public Int32 iSI_id
	{
		get
		{
			return m_iSI_id;
		}
		set
		{
			m_iSI_id = value;
		}
	}

	public string TableName
	{
		get
		{
			return "jalrabexSI_Log";
		}
	}

	/// <summary>
	/// Required columns such as this one call FieldToNotNull on every set, whatever the value, even
	/// an empty string or null.
	/// </summary>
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

	public string sSINum
	{
		get
		{
			return m_sSINum;
		}
		set
		{
			m_sSINum = value;
			FieldToNotNull("sSINum");
		}
	}

	/// <summary>
	/// Dates are kept as strings and only turned into SQL text by DateTimeToSQLCMDValue when a
	/// statement is built.
	/// </summary>
	public string dtSIDate
	{
		get
		{
			return m_dtSIDate;
		}
		set
		{
			m_dtSIDate = value;
			FieldToNotNull("dtSIDate");
		}
	}

	public string dtSIDueDate
	{
		get
		{
			return m_dtSIDueDate;
		}
		set
		{
			m_dtSIDueDate = value;
			FieldToNotNull("dtSIDueDate");
		}
	}

	public string sBPCode
	{
		get
		{
			return m_sBPCode;
		}
		set
		{
			m_sBPCode = value;
			FieldToNotNull("sBPCode");
		}
	}

	/// <summary>
	/// Optional columns pick the call by content. A null value, "" or "   " (blank after Trim) goes
	/// to FieldToNull, while " A1 " goes to FieldToNotNull. In both cases the raw, untrimmed value
	/// is what gets stored.
	/// </summary>
	public string sBPLocationCode
	{
		get
		{
			return m_sBPLocationCode;
		}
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
		get
		{
			return m_sBPLocationCode2;
		}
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
		get
		{
			return m_sBPLocationCode3;
		}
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
		get
		{
			return m_sBPLocationCode4;
		}
		set
		{
			m_sBPLocationCode4 = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sBPLocationCode4");
			else
				FieldToNotNull("sBPLocationCode4");
		}
	}

	public string sSIRef
	{
		get
		{
			return m_sSIRef;
		}
		set
		{
			m_sSIRef = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSIRef");
			else
				FieldToNotNull("sSIRef");
		}
	}

	public string sSISubject
	{
		get
		{
			return m_sSISubject;
		}
		set
		{
			m_sSISubject = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSISubject");
			else
				FieldToNotNull("sSISubject");
		}
	}

	public string sEmployeeCode
	{
		get
		{
			return m_sEmployeeCode;
		}
		set
		{
			m_sEmployeeCode = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sEmployeeCode");
			else
				FieldToNotNull("sEmployeeCode");
		}
	}

	public string sSIRemark
	{
		get
		{
			return m_sSIRemark;
		}
		set
		{
			m_sSIRemark = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSIRemark");
			else
				FieldToNotNull("sSIRemark");
		}
	}

	public string sSIComment
	{
		get
		{
			return m_sSIComment;
		}
		set
		{
			m_sSIComment = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSIComment");
			else
				FieldToNotNull("sSIComment");
		}
	}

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
	/// Held as decimal here, but written with DoubleToSQLCMDValue and read back with FieldToDouble.
	/// </summary>
	public decimal nSIExchange
	{
		get
		{
			return m_nSIExchange;
		}
		set
		{
			m_nSIExchange = value;
			FieldToNotNull("nSIExchange");
		}
	}

	public string sSIPayTerm
	{
		get
		{
			return m_sSIPayTerm;
		}
		set
		{
			m_sSIPayTerm = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSIPayTerm");
			else
				FieldToNotNull("sSIPayTerm");
		}
	}

	public string sSITerms
	{
		get
		{
			return m_sSITerms;
		}
		set
		{
			m_sSITerms = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSITerms");
			else
				FieldToNotNull("sSITerms");
		}
	}

	/// <summary>
	/// Boolean columns make the same FieldToNotNull call for false as for true.
	/// </summary>
	public bool isSIVoid
	{
		get
		{
			return m_isSIVoid;
		}
		set
		{
			m_isSIVoid = value;
			FieldToNotNull("isSIVoid");
		}
	}

	public bool isSIInclusive
	{
		get
		{
			return m_isSIInclusive;
		}
		set
		{
			m_isSIInclusive = value;
			FieldToNotNull("isSIInclusive");
		}
	}

	public bool isSIOpen
	{
		get
		{
			return m_isSIOpen;
		}
		set
		{
			m_isSIOpen = value;
			FieldToNotNull("isSIOpen");
		}
	}

	public string sSIChartDebit
	{
		get
		{
			return m_sSIChartDebit;
		}
		set
		{
			m_sSIChartDebit = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSIChartDebit");
			else
				FieldToNotNull("sSIChartDebit");
		}
	}

	public string sSIChartCredit
	{
		get
		{
			return m_sSIChartCredit;
		}
		set
		{
			m_sSIChartCredit = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSIChartCredit");
			else
				FieldToNotNull("sSIChartCredit");
		}
	}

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

	public string sSIDocuProperties
	{
		get
		{
			return m_sSIDocuProperties;
		}
		set
		{
			m_sSIDocuProperties = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sSIDocuProperties");
			else
				FieldToNotNull("sSIDocuProperties");
		}
	}

	public string sLayoutCode
	{
		get
		{
			return m_sLayoutCode;
		}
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
		get
		{
			return m_sLayoutSize;
		}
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
		get
		{
			return m_sDocuTitle;
		}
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
		get
		{
			return m_sDocuRef1;
		}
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
		get
		{
			return m_sDocuRef2;
		}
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
		get
		{
			return m_sDocuRef3;
		}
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
		get
		{
			return m_sDocuRef4;
		}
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
		get
		{
			return m_sDocuRef5;
		}
		set
		{
			m_sDocuRef5 = value;
			if (value == null || value.Trim() == "")
				FieldToNull("sDocuRef5");
			else
				FieldToNotNull("sDocuRef5");
		}
	}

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
	/// The audit columns from here to dtLastUpdate_dt are required like the others, but their
	/// backing fields start as null rather than "".
	/// </summary>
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
	/// InsertSQL sets this to 1, and each UpdateSQL call adds 1 before the statement text is built.
	/// </summary>
	public Int16 iConcurrency_id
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

	public Int16 iModify_id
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


	#endregion
	
	#region Public Methods

	/// <summary>
	/// Forces the primary-key filter and stores iPK, so SelectSQL yields WHERE iSI_id = iPK. Only
	/// an exact count of one sets the row index to 0; zero rows set it to -1. FillProperties runs
	/// in either case.
	/// </summary>
	public virtual void LoadByPK(Int32 iPK)
	{
		WhereFilter = WhereFilters.PrimaryKey;
		iSI_id = iPK;

		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		if (m_TotalRows == 1)
			iDataTableIndex = 0;
		else
			iDataTableIndex = -1;
		FillProperties();
	}

	/// <summary>
	/// Builds the statement through InsertSQL(), which first asks GetNewPrimaryKey for the next key
	/// on Connection, and then executes it on that same connection.
	/// </summary>
	public virtual void Insert()
	{
		VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
	}

	/// <summary>
	/// Overwrites WhereFilter and iSI_id before building, so the UPDATE targets only that key
	/// whatever filter was set earlier. Calling it also raises iConcurrency_id through UpdateSQL.
	/// </summary>
	public virtual void UpdateByPK(Int32 iPK)
	{
		WhereFilter = WhereFilters.PrimaryKey;
		iSI_id = iPK;

		VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
	}

	/// <summary>
	/// Like UpdateByPK, this leaves WhereFilter set to PrimaryKey and iSI_id set to iPK after the
	/// call.
	/// </summary>
	public virtual void DeleteByPK(Int32 iPK)
	{
		WhereFilter = WhereFilters.PrimaryKey;
		iSI_id = iPK;

		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
	}

	/// <summary>
	/// Runs DeleteSQL with whatever WhereFilter is in place. Under the starting value None the
	/// statement has no WHERE clause and so covers every row of the table.
	/// </summary>
	public virtual void Delete(bool isZeroRowsOK)
	{
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
	}

	/// <summary>
	/// Resets the row index to 0 so the first Read starts at the first row, then loads the data set
	/// and records its row count for RowCount. The flag picks getDataSetBuffer over getDataSet.
	/// </summary>
	public void Open(bool isUseBuffer)
	{
		iDataTableIndex = 0;
		if (isUseBuffer)
			m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
		else
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
	}

	/// <summary>
	/// FillProperties runs before the index moves on, so each true result corresponds to the row
	/// just passed. With 3 rows, indexes 0, 1 and 2 return true, and at 3 the check 3 &gt; 2
	/// returns false. An empty table fails at once because 0 &gt; -1.
	/// </summary>
	public bool Read()
	{
		if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
			return false;
		else
		{
			FillProperties();
			iDataTableIndex++;
			return true;
		}
	}

	/// <summary>
	/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex alone, so RowCount still
	/// reports the last Open or LoadByPK.
	/// </summary>
	public DataSet GetDataSet()
	{
		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		return m_DataSet;
	}

	/// <summary>
	/// The custom select returns the inherited VALNOLIASelectCustom text whole, so the where and
	/// order-by filters are not added to it.
	/// </summary>
	public override string SelectSQL()
	{
		switch (m_SelectFilter)
		{
			case SelectFilters.ISCDSelectCustom:
				return VALNOLIASelectCustom;
		}
		return "SELECT * " +
			"FROM jalrabexSI_Log " +
			WhereFilterGet() +
			OrderByFilterGet();
	}

	/// <summary>
	/// Gets the next key from GetNewPrimaryKey on Connection and hands it to the overload that
	/// builds the statement.
	/// </summary>
	public override string InsertSQL()
	{
		return InsertSQL(GetNewPrimaryKey());
	}
	/// <summary>
	/// Same as the parameterless overload, but the MAX query is run with the given transaction.
	/// </summary>
	public override string InsertSQL(SqlTransaction tr)
	{
		return InsertSQL(GetNewPrimaryKey(tr));
	}

	/// <summary>
	/// Sets iConcurrency_id to 1 through its property, so every new row starts at version 1.
	/// </summary>
	public override string InsertSQL(Int32 iNextID)
	{
		iConcurrency_id = 1;

		// For example, with PKGenerate true and iNextID 42, m_iSI_id becomes 42 and stays 42 on
		// the object after the call.
		if (m_PKGenerate)
			m_iSI_id = iNextID;
		
		string sSQL;

		// The column list and the VALUES list must stay in the same order, because values are
		// matched to columns by position only.
		sSQL = "INSERT INTO jalrabexSI_Log (" +
		  "iSI_id" +
		", sCompanyCode" +
		", sSINum" +
		", dtSIDate" +
		", dtSIDueDate" +
		", sBPCode" +
		", sBPLocationCode" +
		", sBPLocationCode2" +
		", sBPLocationCode3" +
		", sBPLocationCode4" +
		", sSIRef" +
		", sSISubject" +
		", sEmployeeCode" +
		", sSIRemark" +
		", sSIComment" +
		", sCurrencyCode" +
		", nSIExchange" +
		", sSIPayTerm" +
		", sSITerms" +
		", isSIVoid" +
		", isSIInclusive" +
		", isSIOpen" +
		", sSIChartDebit" +
		", sSIChartCredit" +
		", isPrintLH" +
		", sSIDocuProperties" +
		", sLayoutCode" +
		", sLayoutSize" +
		", sDocuTitle" +
		", sDocuRef1" +
		", sDocuRef2" +
		", sDocuRef3" +
		", sDocuRef4" +
		", sDocuRef5" +
		", dtPostDate" +
		", sInsert_id" +
		", dtInsert_dt" +
		", sLastUpdate_id" +
		", dtLastUpdate_dt" +
		", iConcurrency_id" +
		", iModify_id" +
		") VALUES (" +
		  m_iSI_id+
		", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
		", " + StringToSQLCMDValue("sSINum", sSINum) +
		", " + DateTimeToSQLCMDValue("dtSIDate", dtSIDate) +
		", " + DateTimeToSQLCMDValue("dtSIDueDate", dtSIDueDate) +
		", " + StringToSQLCMDValue("sBPCode", sBPCode) +
		", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) +
		", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) +
		", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) +
		", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) +
		", " + StringToSQLCMDValue("sSIRef", sSIRef) +
		", " + StringToSQLCMDValue("sSISubject", sSISubject) +
		", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) +
		", " + StringToSQLCMDValue("sSIRemark", sSIRemark) +
		", " + StringToSQLCMDValue("sSIComment", sSIComment) +
		", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) +
		", " + DoubleToSQLCMDValue("nSIExchange", nSIExchange) +
		", " + StringToSQLCMDValue("sSIPayTerm", sSIPayTerm) +
		", " + StringToSQLCMDValue("sSITerms", sSITerms) +
		", " + BoolToSQLCMDValue("isSIVoid", isSIVoid) +
		", " + BoolToSQLCMDValue("isSIInclusive", isSIInclusive) +
		", " + BoolToSQLCMDValue("isSIOpen", isSIOpen) +
		", " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit) +
		", " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit) +
		", " + BoolToSQLCMDValue("isPrintLH", isPrintLH) +
		", " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties) +
		", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) +
		", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) +
		", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) +
		", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) +
		", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) +
		", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) +
		", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) +
		", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) +
		", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) +
		", " + StringToSQLCMDValue("sInsert_id", sInsert_id) +
		", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +
		", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +
		", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +
		", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +
		", " + Int16ToSQLCMDValue("iModify_id", iModify_id) +
		")";
		return sSQL;
	}

	/// <summary>
	/// Each call raises iConcurrency_id by one before it is written. A row loaded with 3 is written
	/// as 4, and calling UpdateSQL twice on one object would raise it twice.
	/// </summary>
	public override string UpdateSQL()
	{
		iConcurrency_id += 1;

		string sSQL;
		
		// Every column except iSI_id is written, so all properties must hold their intended
		// values, not only the changed ones.
		sSQL = "UPDATE jalrabexSI_Log SET " +
		"sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
		", sSINum = " + StringToSQLCMDValue("sSINum", sSINum) +
		", dtSIDate = " + DateTimeToSQLCMDValue("dtSIDate", dtSIDate) +
		", dtSIDueDate = " + DateTimeToSQLCMDValue("dtSIDueDate", dtSIDueDate) +
		", sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) +
		", sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) +
		", sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) +
		", sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) +
		", sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) +
		", sSIRef = " + StringToSQLCMDValue("sSIRef", sSIRef) +
		", sSISubject = " + StringToSQLCMDValue("sSISubject", sSISubject) +
		", sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) +
		", sSIRemark = " + StringToSQLCMDValue("sSIRemark", sSIRemark) +
		", sSIComment = " + StringToSQLCMDValue("sSIComment", sSIComment) +
		", sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) +
		", nSIExchange = " + DoubleToSQLCMDValue("nSIExchange", nSIExchange) +
		", sSIPayTerm = " + StringToSQLCMDValue("sSIPayTerm", sSIPayTerm) +
		", sSITerms = " + StringToSQLCMDValue("sSITerms", sSITerms) +
		", isSIVoid = " + BoolToSQLCMDValue("isSIVoid", isSIVoid) +
		", isSIInclusive = " + BoolToSQLCMDValue("isSIInclusive", isSIInclusive) +
		", isSIOpen = " + BoolToSQLCMDValue("isSIOpen", isSIOpen) +
		", sSIChartDebit = " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit) +
		", sSIChartCredit = " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit) +
		", isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) +
		", sSIDocuProperties = " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties) +
		", sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) +
		", sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) +
		", sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) +
		", sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) +
		", sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) +
		", sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) +
		", sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) +
		", sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) +
		", dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) +
		", sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) +
		", dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +
		", sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +
		", dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +
		", iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) +
		", iModify_id = " + Int16ToSQLCMDValue("iModify_id", iModify_id) +
			", ";
		// Removes the trailing ", " left after the last assignment, so "..., iModify_id = 5, "
		// becomes "..., iModify_id = 5".
		sSQL = sSQL.Substring(0, sSQL.Length - 2);
		 // The WHERE fragment is appended after trimming. Under the None filter it is empty and
		 // the UPDATE applies to every row.
		 sSQL = sSQL + WhereFilterGet();
		return sSQL;
	}

	public override string DeleteSQL()
	{
		string sSQL;
		// The trailing space keeps the table name apart from the fragment. Where fragments already
		// begin with a space, and under None the text ends with that space.
		sSQL = "DELETE FROM jalrabexSI_Log ";
		sSQL = sSQL + WhereFilterGet();
		return sSQL;
	}

	/// <summary>
	/// Returns a fragment that begins with a space, or an empty string for None, so callers can
	/// append it right after the table name.
	/// </summary>
	public string WhereFilterGet()
	{
		switch (m_WhereFilter)
		{
			case WhereFilters.sCompanyCode:	
				// Only this branch passes the value through ConvertStringForSQL and wraps it in
				// single quotes; the key branches insert the integer directly.
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
			case WhereFilters.PK_jalrabexSI_Log:	
				return " WHERE iSI_id = " + iSI_id + "";
			case WhereFilters.ISCDWhereCustom:
				// Only a space is added here, so the custom text must carry its own WHERE keyword.
				return " " + VALNOLIAWhereCustom;
			case WhereFilters.PrimaryKey:	
				return " WHERE iSI_id = " + iSI_id + "";
			case WhereFilters.None:
				return "";
		}
		// Any value not listed above yields WHERE 0 = 1, which matches no rows.
		return " WHERE 0 = 1";
	}

	public string OrderByFilterGet()
	{
		switch (m_OrderByFilter)
		{
			case OrderByFilters.sCompanyCode:
				return " ORDER BY sCompanyCode";
			case OrderByFilters.ISCDOrderByCustom:
				// Here the ORDER BY keyword is supplied, so the custom text must hold only the
				// column list.
				return " ORDER BY " + VALNOLIAOrderByCustom;
			case OrderByFilters.None:
				return "";
		}
		return "";

	}

	/// <summary>
	/// Reports the count stored by the last Open or LoadByPK, not the rows still left for Read.
	/// </summary>
	public int RowCount()
	{
		return m_TotalRows;
	}
	
	#endregion
	
	#region Private Methods

	/// <summary>
	/// AllFieldToNull runs first, then each column is read into its backing field directly. Because
	/// the property setters are bypassed, no per-column FieldToNull or FieldToNotNull calls happen
	/// here.
	/// </summary>
	private void FillProperties()
	{
		AllFieldToNull();
		m_iSI_id = FieldToInt32("iSI_id");
		m_sCompanyCode = FieldToString("sCompanyCode");
		m_sSINum = FieldToString("sSINum");
		m_dtSIDate = FieldToDateTime("dtSIDate");
		m_dtSIDueDate = FieldToDateTime("dtSIDueDate");
		m_sBPCode = FieldToString("sBPCode");
		m_sBPLocationCode = FieldToString("sBPLocationCode");
		m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
		m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
		m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
		m_sSIRef = FieldToString("sSIRef");
		m_sSISubject = FieldToString("sSISubject");
		m_sEmployeeCode = FieldToString("sEmployeeCode");
		m_sSIRemark = FieldToString("sSIRemark");
		m_sSIComment = FieldToString("sSIComment");
		m_sCurrencyCode = FieldToString("sCurrencyCode");
		m_nSIExchange = FieldToDouble("nSIExchange");
		m_sSIPayTerm = FieldToString("sSIPayTerm");
		m_sSITerms = FieldToString("sSITerms");
		m_isSIVoid = FieldToBool("isSIVoid");
		m_isSIInclusive = FieldToBool("isSIInclusive");
		m_isSIOpen = FieldToBool("isSIOpen");
		m_sSIChartDebit = FieldToString("sSIChartDebit");
		m_sSIChartCredit = FieldToString("sSIChartCredit");
		m_isPrintLH = FieldToBool("isPrintLH");
		m_sSIDocuProperties = FieldToString("sSIDocuProperties");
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

	/// <summary>
	/// Writes iSI_id as an attribute and every other column as a child element, in the same order
	/// as the table columns. Numbers and booleans use ToString, so booleans come out as "True" or
	/// "False".
	/// </summary>
	public void SaveAsXML(System.Xml.XmlWriter xmlw)
	{
		xmlw.WriteStartElement("SI_Log");
		xmlw.WriteAttributeString("iSI_id", m_iSI_id.ToString());		
		xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
		xmlw.WriteElementString("sSINum", m_sSINum);
		xmlw.WriteElementString("dtSIDate", m_dtSIDate);
		xmlw.WriteElementString("dtSIDueDate", m_dtSIDueDate);
		xmlw.WriteElementString("sBPCode", m_sBPCode);
		xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
		xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
		xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
		xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
		xmlw.WriteElementString("sSIRef", m_sSIRef);
		xmlw.WriteElementString("sSISubject", m_sSISubject);
		xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
		xmlw.WriteElementString("sSIRemark", m_sSIRemark);
		xmlw.WriteElementString("sSIComment", m_sSIComment);
		xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
		xmlw.WriteElementString("nSIExchange", m_nSIExchange.ToString());
		xmlw.WriteElementString("sSIPayTerm", m_sSIPayTerm);
		xmlw.WriteElementString("sSITerms", m_sSITerms);
		xmlw.WriteElementString("isSIVoid", m_isSIVoid.ToString());
		xmlw.WriteElementString("isSIInclusive", m_isSIInclusive.ToString());
		xmlw.WriteElementString("isSIOpen", m_isSIOpen.ToString());
		xmlw.WriteElementString("sSIChartDebit", m_sSIChartDebit);
		xmlw.WriteElementString("sSIChartCredit", m_sSIChartCredit);
		xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
		xmlw.WriteElementString("sSIDocuProperties", m_sSIDocuProperties);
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
	/// Goes through the property setters, unlike FillProperties, so each value also gets its
	/// FieldToNull or FieldToNotNull call. The XmlNode indexer returns null for a missing child, so
	/// every element written by SaveAsXML must be present here.
	/// </summary>
	public void LoadFromXML(System.Xml.XmlNode xmlData)
	{
		iSI_id = ConvertToInt32(xmlData.Attributes["iSI_id"].Value);
		sCompanyCode = xmlData["sCompanyCode"].InnerText;
		sSINum = xmlData["sSINum"].InnerText;
		dtSIDate = xmlData["dtSIDate"].InnerText;
		dtSIDueDate = xmlData["dtSIDueDate"].InnerText;
		sBPCode = xmlData["sBPCode"].InnerText;
		sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
		sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
		sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
		sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
		sSIRef = xmlData["sSIRef"].InnerText;
		sSISubject = xmlData["sSISubject"].InnerText;
		sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
		sSIRemark = xmlData["sSIRemark"].InnerText;
		sSIComment = xmlData["sSIComment"].InnerText;
		sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
		// Convert.ToDecimal and ToString both follow the current culture, so the round trip with
		// SaveAsXML depends on both sides using the same one.
		nSIExchange = Convert.ToDecimal(xmlData["nSIExchange"].InnerText);
		sSIPayTerm = xmlData["sSIPayTerm"].InnerText;
		sSITerms = xmlData["sSITerms"].InnerText;
		// Convert.ToBoolean accepts the "True" and "False" text that SaveAsXML produces.
		isSIVoid = Convert.ToBoolean(xmlData["isSIVoid"].InnerText);
		isSIInclusive = Convert.ToBoolean(xmlData["isSIInclusive"].InnerText);
		isSIOpen = Convert.ToBoolean(xmlData["isSIOpen"].InnerText);
		sSIChartDebit = xmlData["sSIChartDebit"].InnerText;
		sSIChartCredit = xmlData["sSIChartCredit"].InnerText;
		isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
		sSIDocuProperties = xmlData["sSIDocuProperties"].InnerText;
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

	/// <summary>
	/// Takes the largest existing key and adds one; with a maximum of 41 the next key is 42.
	/// </summary>
	public int GetNewPrimaryKey()
	{
		string sSQL;
		sSQL = "SELECT MAX(iSI_id) FROM jalrabexSI_Log";
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
	}

	/// <summary>
	/// Same MAX plus one rule, with the query run through the given transaction; only
	/// InsertSQL(SqlTransaction) calls it.
	/// </summary>
	private int GetNewPrimaryKey(SqlTransaction tr)
	{
		string sSQL;
		sSQL = "SELECT MAX(iSI_id) FROM jalrabexSI_Log";
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
	}
	#endregion
	
	#region Private Variables
	
	private SelectFilters m_SelectFilter;
	private WhereFilters m_WhereFilter;
	private OrderByFilters m_OrderByFilter;
	/// <summary>
	/// Starts true, so inserts take the generated key unless a caller turns it off.
	/// </summary>
	private bool m_PKGenerate = true;
	private int m_iSI_id;
	private string m_sCompanyCode = "";
	private string m_sSINum = "";
	/// <summary>
	/// The date fields have no initializer and stay null until set, loaded or read from XML.
	/// </summary>
	private string m_dtSIDate;
	private string m_dtSIDueDate;
	private string m_sBPCode = "";
	private string m_sBPLocationCode = "";
	private string m_sBPLocationCode2 = "";
	private string m_sBPLocationCode3 = "";
	private string m_sBPLocationCode4 = "";
	private string m_sSIRef = "";
	private string m_sSISubject = "";
	private string m_sEmployeeCode = "";
	private string m_sSIRemark = "";
	private string m_sSIComment = "";
	private string m_sCurrencyCode = "";
	private decimal m_nSIExchange = 0;
	private string m_sSIPayTerm = "";
	private string m_sSITerms = "";
	private bool m_isSIVoid = false;
	private bool m_isSIInclusive = false;
	private bool m_isSIOpen = false;
	private string m_sSIChartDebit = "";
	private string m_sSIChartCredit = "";
	private bool m_isPrintLH = false;
	private string m_sSIDocuProperties = "";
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
	/// Starts at 0 on a fresh object; InsertSQL sets it to 1 and FillProperties replaces it with
	/// the stored value.
	/// </summary>
	private Int16 m_iConcurrency_id = 0;
	private Int16 m_iModify_id;
	#endregion
}
}
