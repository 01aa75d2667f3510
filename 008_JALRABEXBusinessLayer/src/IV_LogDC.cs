/*
 * Maps rows of one table to an object and back: each column has a backing field and a property,
 * and the class builds INSERT, UPDATE, DELETE and SELECT text by string concatenation, then runs
 * it through VALNOLIAUtility on the connection held by the ISCDDC base. WhereFilter, SelectFilter
 * and OrderByFilter are shared state that decide which clauses the generated statements carry, so
 * they must be set before SelectSQL, UpdateSQL or DeleteSQL run; the ByPK methods set WhereFilter
 * themselves and leave it set. Reading goes through Open or LoadByPK, which fill the base's
 * dataset and row index, and then Read or FillProperties copy a row into the fields. Setters also
 * call the base's FieldToNull or FieldToNotNull with the column name, and SaveAsXML and
 * LoadFromXML carry the same set of fields to and from an IV_Log element.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System;
using System.Xml;
using JALRABEX.BusinessLayer;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Each column appears in several places here: its field and property, the INSERT column and
	/// value lists, UpdateSQL, FillProperties, SaveAsXML and LoadFromXML. Adding, renaming or
	/// removing a column means changing all of them in step.
	/// </summary>
	public class IV_LogDC  : ISCDDC
	{
		/// <summary>
		/// Registers iIV_id as the only key column in the base's PKFields. The other constructor
		/// chains here, so both construction paths set it.
		/// </summary>
		public IV_LogDC()
		{
			PKFields = new string[] {"iIV_id"};
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is set before Connection is
		/// stored. Every query method later runs on this connection.
		/// </summary>
		public IV_LogDC(System.Data.SqlClient.SqlConnection cn) : this()
		{
			Connection = cn;
		}
		/// <summary>
		/// SelectSQL checks only for VALNOLIASelectCustom. All, and any other value, fall through
		/// to the generated SELECT.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// Starts at All, the zero default of an enum field, so a new object builds the generated
		/// SELECT.
		/// </summary>
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			get {
				return m_SelectFilter;
			}
			set {
				m_SelectFilter = value;
			}
		}
		/// <summary>
		/// WhereFilterGet matches these values one at a time; they are not combined as bit flags.
		/// PK_jalrabexIV_Log and PrimaryKey both produce the same key clause.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			PK_jalrabexIV_Log = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		/// <summary>
		/// Starts at None, the zero default, so until a filter is chosen WhereFilterGet adds no
		/// WHERE clause. In that state UpdateSQL and DeleteSQL reach every row of the table.
		/// </summary>
		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter
		{
			get {
				return m_WhereFilter;
			}
			set {
				m_WhereFilter = value;
			}
		}
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		/// <summary>
		/// Starts at None, so the generated SELECT carries no ORDER BY clause until a filter is
		/// chosen.
		/// </summary>
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter
		{
			get {
				return m_OrderByFilter;
			}
			set {
				m_OrderByFilter = value;
			}
		}
		/// <summary>
		/// When true, InsertSQL overwrites iIV_id with the key it is given. Set it to false to
		/// insert with the id already assigned through the iIV_id property.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get {
				return m_PKGenerate;
			}
			set {
				m_PKGenerate = value;
			}
		}
		private int m_iIV_id = 0 ;
		/// <summary>
		/// Unlike the column setters, this setter calls no FieldToNotNull. InsertSQL also writes
		/// the key into the field directly rather than through this property.
		/// </summary>
		public int iIV_id
		{
			get {
				return m_iIV_id;
			}
			set {
				m_iIV_id = value;
			}
		}
		/// <summary>
		/// The SQL text in this class names the table literally, so changing this value alone does
		/// not redirect any statement.
		/// </summary>
		public string TableName
		{
			get {
				return "jalrabexIV_Log";
			}
		}
		private string m_sCompanyCode = "" ;
		/// <summary>
		/// Columns of this kind are marked not-null on every assignment, even an empty string.
		/// Compare the optional columns below, which test for blanks.
		/// </summary>
		public string sCompanyCode
		{
			get {
				return m_sCompanyCode;
			}
			set {
				m_sCompanyCode = value;
				FieldToNotNull("sCompanyCode");
			}
		}
		private string m_sIVNum = "" ;
		public string sIVNum
		{
			get {
				return m_sIVNum;
			}
			set {
				m_sIVNum = value;
				FieldToNotNull("sIVNum");
			}
		}
		/// <summary>
		/// Dates are held as strings and start as null, since this field has no initializer.
		/// FillProperties fills them from FieldToDateTime, and the SQL builders pass them to
		/// DateTimeToSQLCMDValue.
		/// </summary>
		private string m_dtIVDate;
		public string dtIVDate
		{
			get {
				return m_dtIVDate;
			}
			set {
				m_dtIVDate = value;
				FieldToNotNull("dtIVDate");
			}
		}
		private string m_dtIVDueDate;
		public string dtIVDueDate
		{
			get {
				return m_dtIVDueDate;
			}
			set {
				m_dtIVDueDate = value;
				FieldToNotNull("dtIVDueDate");
			}
		}
		private string m_sBPCode = "" ;
		public string sBPCode
		{
			get {
				return m_sBPCode;
			}
			set {
				m_sBPCode = value;
				FieldToNotNull("sBPCode");
			}
		}
		private string m_sBPLocationCode = "" ;
		public string sBPLocationCode
		{
			get {
				return m_sBPLocationCode;
			}
			set {
				m_sBPLocationCode = value;
				// Optional column: null or whitespace-only input, such as "  ", marks the column
				// null, and anything else marks it not-null. The value itself is stored unchanged
				// either way, and the null test comes first so Trim is never called on null.
				if ( value==null || value.Trim() == "")
					FieldToNull("sBPLocationCode");
				else
					FieldToNotNull("sBPLocationCode");
			}
		}
		private string m_sBPLocationCode2 = "" ;
		public string sBPLocationCode2
		{
			get {
				return m_sBPLocationCode2;
			}
			set {
				m_sBPLocationCode2 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sBPLocationCode2");
				else
					FieldToNotNull("sBPLocationCode2");
			}
		}
		private string m_sBPLocationCode3 = "" ;
		public string sBPLocationCode3
		{
			get {
				return m_sBPLocationCode3;
			}
			set {
				m_sBPLocationCode3 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sBPLocationCode3");
				else
					FieldToNotNull("sBPLocationCode3");
			}
		}
		private string m_sBPLocationCode4 = "" ;
		public string sBPLocationCode4
		{
			get {
				return m_sBPLocationCode4;
			}
			set {
				m_sBPLocationCode4 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sBPLocationCode4");
				else
					FieldToNotNull("sBPLocationCode4");
			}
		}
		private string m_sIVRef = "" ;
		public string sIVRef
		{
			get {
				return m_sIVRef;
			}
			set {
				m_sIVRef = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVRef");
				else
					FieldToNotNull("sIVRef");
			}
		}
		private string m_sIVSubject = "" ;
		public string sIVSubject
		{
			get {
				return m_sIVSubject;
			}
			set {
				m_sIVSubject = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVSubject");
				else
					FieldToNotNull("sIVSubject");
			}
		}
		private string m_sEmployeeCode = "" ;
		public string sEmployeeCode
		{
			get {
				return m_sEmployeeCode;
			}
			set {
				m_sEmployeeCode = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sEmployeeCode");
				else
					FieldToNotNull("sEmployeeCode");
			}
		}
		private string m_sIVRemark = "" ;
		public string sIVRemark
		{
			get {
				return m_sIVRemark;
			}
			set {
				m_sIVRemark = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVRemark");
				else
					FieldToNotNull("sIVRemark");
			}
		}
		private string m_sIVComment = "" ;
		public string sIVComment
		{
			get {
				return m_sIVComment;
			}
			set {
				m_sIVComment = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVComment");
				else
					FieldToNotNull("sIVComment");
			}
		}
		private string m_sCurrencyCode = "" ;
		public string sCurrencyCode
		{
			get {
				return m_sCurrencyCode;
			}
			set {
				m_sCurrencyCode = value;
				FieldToNotNull("sCurrencyCode");
			}
		}
		/// <summary>
		/// The decimal field is passed to DoubleToSQLCMDValue by InsertSQL and UpdateSQL, and
		/// FillProperties reads it back with FieldToDouble.
		/// </summary>
		private decimal m_nIVExchange = 0 ;
		public decimal nIVExchange
		{
			get {
				return m_nIVExchange;
			}
			set {
				m_nIVExchange = value;
				FieldToNotNull("nIVExchange");
			}
		}
		private string m_sIVPayTerm = "" ;
		public string sIVPayTerm
		{
			get {
				return m_sIVPayTerm;
			}
			set {
				m_sIVPayTerm = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVPayTerm");
				else
					FieldToNotNull("sIVPayTerm");
			}
		}
		private string m_sIVTerms = "" ;
		public string sIVTerms
		{
			get {
				return m_sIVTerms;
			}
			set {
				m_sIVTerms = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVTerms");
				else
					FieldToNotNull("sIVTerms");
			}
		}
		/// <summary>
		/// Flags start false and are marked not-null on every assignment, whatever the value.
		/// </summary>
		private bool m_isIVVoid = false ;
		public bool isIVVoid
		{
			get {
				return m_isIVVoid;
			}
			set {
				m_isIVVoid = value;
				FieldToNotNull("isIVVoid");
			}
		}
		private bool m_isIVInclusive = false ;
		public bool isIVInclusive
		{
			get {
				return m_isIVInclusive;
			}
			set {
				m_isIVInclusive = value;
				FieldToNotNull("isIVInclusive");
			}
		}
		private bool m_isIVOpen = false ;
		public bool isIVOpen
		{
			get {
				return m_isIVOpen;
			}
			set {
				m_isIVOpen = value;
				FieldToNotNull("isIVOpen");
			}
		}
		private string m_sIVChartDebit = "" ;
		public string sIVChartDebit
		{
			get {
				return m_sIVChartDebit;
			}
			set {
				m_sIVChartDebit = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVChartDebit");
				else
					FieldToNotNull("sIVChartDebit");
			}
		}
		private string m_sIVChartDebitBank = "" ;
		public string sIVChartDebitBank
		{
			get {
				return m_sIVChartDebitBank;
			}
			set {
				m_sIVChartDebitBank = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVChartDebitBank");
				else
					FieldToNotNull("sIVChartDebitBank");
			}
		}
		private string m_sIVChartCredit = "" ;
		public string sIVChartCredit
		{
			get {
				return m_sIVChartCredit;
			}
			set {
				m_sIVChartCredit = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVChartCredit");
				else
					FieldToNotNull("sIVChartCredit");
			}
		}
		private bool m_isIVCashSale = false ;
		public bool isIVCashSale
		{
			get {
				return m_isIVCashSale;
			}
			set {
				m_isIVCashSale = value;
				FieldToNotNull("isIVCashSale");
			}
		}
		private decimal m_nIVCashAmount = 0 ;
		public decimal nIVCashAmount
		{
			get {
				return m_nIVCashAmount;
			}
			set {
				m_nIVCashAmount = value;
				FieldToNotNull("nIVCashAmount");
			}
		}
		private string m_sIVCashMode = "" ;
		public string sIVCashMode
		{
			get {
				return m_sIVCashMode;
			}
			set {
				m_sIVCashMode = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVCashMode");
				else
					FieldToNotNull("sIVCashMode");
			}
		}
		private string m_sIVChartBank = "" ;
		public string sIVChartBank
		{
			get {
				return m_sIVChartBank;
			}
			set {
				m_sIVChartBank = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVChartBank");
				else
					FieldToNotNull("sIVChartBank");
			}
		}
		private bool m_isPrintLH = false ;
		public bool isPrintLH
		{
			get {
				return m_isPrintLH;
			}
			set {
				m_isPrintLH = value;
				FieldToNotNull("isPrintLH");
			}
		}
		private string m_sIVDocuProperties = "";
		public string sIVDocuProperties
		{
			get {
				return m_sIVDocuProperties;
			}
			set {
				m_sIVDocuProperties = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sIVDocuProperties");
				else
					FieldToNotNull("sIVDocuProperties");
			}
		}
		private string m_sLayoutCode = "" ;
		public string sLayoutCode
		{
			get {
				return m_sLayoutCode;
			}
			set {
				m_sLayoutCode = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sLayoutCode");
				else
					FieldToNotNull("sLayoutCode");
			}
		}
		private string m_sLayoutSize = "" ;
		public string sLayoutSize
		{
			get {
				return m_sLayoutSize;
			}
			set {
				m_sLayoutSize = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sLayoutSize");
				else
					FieldToNotNull("sLayoutSize");
			}
		}
		private string m_sDocuTitle = "" ;
		public string sDocuTitle
		{
			get {
				return m_sDocuTitle;
			}
			set {
				m_sDocuTitle = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sDocuTitle");
				else
					FieldToNotNull("sDocuTitle");
			}
		}
		private string m_sDocuRef1 = "" ;
		public string sDocuRef1
		{
			get {
				return m_sDocuRef1;
			}
			set {
				m_sDocuRef1 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sDocuRef1");
				else
					FieldToNotNull("sDocuRef1");
			}
		}
		private string m_sDocuRef2 = "" ;
		public string sDocuRef2
		{
			get {
				return m_sDocuRef2;
			}
			set {
				m_sDocuRef2 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sDocuRef2");
				else
					FieldToNotNull("sDocuRef2");
			}
		}
		private string m_sDocuRef3 = "" ;
		public string sDocuRef3
		{
			get {
				return m_sDocuRef3;
			}
			set {
				m_sDocuRef3 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sDocuRef3");
				else
					FieldToNotNull("sDocuRef3");
			}
		}
		private string m_sDocuRef4 = "" ;
		public string sDocuRef4
		{
			get {
				return m_sDocuRef4;
			}
			set {
				m_sDocuRef4 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sDocuRef4");
				else
					FieldToNotNull("sDocuRef4");
			}
		}
		private string m_sDocuRef5 = "" ;
		public string sDocuRef5
		{
			get {
				return m_sDocuRef5;
			}
			set {
				m_sDocuRef5 = value;
				if ( value==null || value.Trim() == "")
					FieldToNull("sDocuRef5");
				else
					FieldToNotNull("sDocuRef5");
			}
		}
		/// <summary>
		/// Marked not-null on any assignment, including null. Unlike the optional strings, there is
		/// no blank check here.
		/// </summary>
		private string m_dtPostDate;
		public string dtPostDate
		{
			get {
				return m_dtPostDate;
			}
			set {
				m_dtPostDate = value;
				FieldToNotNull("dtPostDate");
			}
		}
		/// <summary>
		/// The audit columns are written by both InsertSQL and UpdateSQL from whatever the
		/// properties hold. Nothing in this class sets them, so callers must fill them before
		/// saving.
		/// </summary>
		private string m_sInsert_id = "" ;
		public string sInsert_id
		{
			get {
				return m_sInsert_id;
			}
			set {
				m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get {
				return m_dtInsert_dt;
			}
			set {
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}
		private string m_sLastUpdate_id = "" ;
		public string sLastUpdate_id
		{
			get {
				return m_sLastUpdate_id;
			}
			set {
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			get {
				return m_dtLastUpdate_dt;
			}
			set {
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}
		/// <summary>
		/// InsertSQL resets this version number to 1, and UpdateSQL adds 1 before building its
		/// text. Nothing in this class compares it with the value stored in the row.
		/// </summary>
		private short m_iConcurrency_id = 0 ;
		public short iConcurrency_id
		{
			get {
				return m_iConcurrency_id;
			}
			set {
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}
		private short m_iModify_id = 0 ;
		public short iModify_id
		{
			get {
				return m_iModify_id;
			}
			set {
				m_iModify_id = value;
				FieldToNotNull("iModify_id");
			}
		}
		/// <summary>
		/// With the default SelectFilter and iPK 7, the query is SELECT * FROM jalrabexIV_Log
		/// WHERE iIV_id = 7. If SelectFilter is VALNOLIASelectCustom, the custom text runs as is
		/// and the key is ignored.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			// WhereFilter stays PrimaryKey after this call, so a later UpdateSQL or DeleteSQL that
			// does not reset it targets this same iIV_id.
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only an exact single match gets index 0. Zero rows or duplicate keys set the index
			// to -1 before FillProperties runs.
			if ( m_TotalRows == 1 )
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}
		/// <summary>
		/// Delegates to the base's InsertInOwnTransaction. The SqlTransaction overloads of
		/// InsertSQL and GetNewPrimaryKey below are the ones in this class that take a transaction.
		/// </summary>
		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}
		/// <summary>
		/// Writes every property's current value over the row with this id, through UpdateSQL. That
		/// call also bumps iConcurrency_id on this object, and WhereFilter stays PrimaryKey
		/// afterwards.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		/// <summary>
		/// Sets the key filter and id, then deletes the rows that match. WhereFilter stays
		/// PrimaryKey afterwards.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

		}
		/// <summary>
		/// Has no filter of its own: the statement uses whatever WhereFilter is currently set, and
		/// with None it deletes the whole table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Resets the row index to 0 before loading, so Read starts at the first row. isUseBuffer
		/// chooses getDataSetBuffer instead of getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			// RowCount returns this cached count. It is updated only here and in LoadByPK.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

		}
		/// <summary>
		/// Works as a cursor loop over the loaded rows. With two rows, the first call fills from
		/// index 0 and moves to 1, the second fills from 1 and moves to 2, and the third finds 2
		/// &gt; 1 and returns false. FillProperties runs before the increment, so it sees the row
		/// being read; m_DataSet must already be loaded by Open, LoadByPK or GetDataSet.
		/// </summary>
		public bool Read()
		{
			if ( iDataTableIndex > ( m_DataSet.Tables[0].Rows.Count ) - 1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		/// <summary>
		/// Re-queries and replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they
		/// were. Read and RowCount therefore keep their earlier position and count against the new
		/// rows.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// A custom select returns VALNOLIASelectCustom unchanged, with neither the WHERE nor the
		/// ORDER BY clause appended. Otherwise, for example, WhereFilter sCompanyCode,
		/// OrderByFilter sCompanyCode and code A01 give SELECT * FROM jalrabexIV_Log  WHERE
		/// sCompanyCode = 'A01' ORDER BY sCompanyCode.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;

				default:
					break;
			}
			return "SELECT * FROM jalrabexIV_Log " + WhereFilterGet() + OrderByFilterGet();
		}

		/// <summary>
		/// Reads the next key with MAX plus one outside any transaction, then builds the insert
		/// text with it.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		/// <summary>
		/// Reads the next key inside the given transaction, using the locking query further down.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		/// <summary>
		/// Sets iConcurrency_id to 1 through its setter, so a new row starts at version 1. With
		/// PKGenerate true and MAX(iIV_id) at 41, the key becomes 42; with PKGenerate false,
		/// iNextID is ignored and the existing iIV_id is used.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate == true)
				m_iIV_id = iNextID;
			// The column list and the value list are paired by position, so a column added or
			// moved must go into both in the same order. The key is concatenated as a bare
			// integer, and every other value goes through a typed helper that also receives the
			// column name.
			string sSQL = "INSERT INTO jalrabexIV_Log (" +
				"iIV_id" +
				", sCompanyCode" +
				", sIVNum" +
				", dtIVDate" +
				", dtIVDueDate" +
				", sBPCode" +
				", sBPLocationCode" +
				", sBPLocationCode2" +
				", sBPLocationCode3" +
				", sBPLocationCode4" +
				", sIVRef" +
				", sIVSubject" +
				", sEmployeeCode" +
				", sIVRemark" +
				", sIVComment" +
				", sCurrencyCode" +
				", nIVExchange" +
				", sIVPayTerm" +
				", sIVTerms" +
				", isIVVoid" +
				", isIVInclusive" +
				", isIVOpen" +
				", sIVChartDebit" +
				", sIVChartDebitBank" +
				", sIVChartCredit" +
				", isIVCashSale" +
				", nIVCashAmount" +
				", sIVCashMode" +
				", sIVChartBank" +
				", isPrintLH" +
				", sIVDocuProperties" +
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
				m_iIV_id +
				", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
				", " + StringToSQLCMDValue("sIVNum", sIVNum) +
				", " + DateTimeToSQLCMDValue("dtIVDate", dtIVDate) +
				", " + DateTimeToSQLCMDValue("dtIVDueDate", dtIVDueDate) +
				", " + StringToSQLCMDValue("sBPCode", sBPCode) +
				", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) +
				", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) +
				", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) +
				", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) +
				", " + StringToSQLCMDValue("sIVRef", sIVRef) +
				", " + StringToSQLCMDValue("sIVSubject", sIVSubject) +
				", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) +
				", " + StringToSQLCMDValue("sIVRemark", sIVRemark) +
				", " + StringToSQLCMDValue("sIVComment", sIVComment) +
				", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) +
				", " + DoubleToSQLCMDValue("nIVExchange", nIVExchange) +
				", " + StringToSQLCMDValue("sIVPayTerm", sIVPayTerm) +
				", " + StringToSQLCMDValue("sIVTerms", sIVTerms) +
				", " + BoolToSQLCMDValue("isIVVoid", isIVVoid) +
				", " + BoolToSQLCMDValue("isIVInclusive", isIVInclusive) +
				", " + BoolToSQLCMDValue("isIVOpen", isIVOpen) +
				", " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit) +
				", " + StringToSQLCMDValue("sIVChartDebitBank", sIVChartDebitBank) +
				", " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit) +
				", " + BoolToSQLCMDValue("isIVCashSale", isIVCashSale) +
				", " + DoubleToSQLCMDValue("nIVCashAmount", nIVCashAmount) +
				", " + StringToSQLCMDValue("sIVCashMode", sIVCashMode) +
				", " + StringToSQLCMDValue("sIVChartBank", sIVChartBank) +
				", " + BoolToSQLCMDValue("isPrintLH", isPrintLH) +
				", " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties) +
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

		public override string UpdateSQL()
		{
			// The version is incremented before the text is built, so the statement carries the
			// new value: a row loaded with 3 is written with 4. The short cast wraps in the
			// default unchecked context, turning 32767 into -32768. The object keeps the new value
			// even if the statement is never run.
			iConcurrency_id = (short)(iConcurrency_id + 1);
			// Sets every column except iIV_id. Which rows change depends entirely on
			// WhereFilterGet, so WhereFilter must be set first.
			string sSQL = "UPDATE jalrabexIV_Log SET " +
				"sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) +
				", sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) +
				", dtIVDate = " + DateTimeToSQLCMDValue("dtIVDate", dtIVDate) +
				", dtIVDueDate = " + DateTimeToSQLCMDValue("dtIVDueDate", dtIVDueDate) +
				", sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) +
				", sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) +
				", sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) +
				", sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) +
				", sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) +
				", sIVRef = " + StringToSQLCMDValue("sIVRef", sIVRef) +
				", sIVSubject = " + StringToSQLCMDValue("sIVSubject", sIVSubject) +
				", sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) +
				", sIVRemark = " + StringToSQLCMDValue("sIVRemark", sIVRemark) +
				", sIVComment = " + StringToSQLCMDValue("sIVComment", sIVComment) +
				", sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) +
				", nIVExchange = " + DoubleToSQLCMDValue("nIVExchange", nIVExchange) +
				", sIVPayTerm = " + StringToSQLCMDValue("sIVPayTerm", sIVPayTerm) +
				", sIVTerms = " + StringToSQLCMDValue("sIVTerms", sIVTerms) +
				", isIVVoid = " + BoolToSQLCMDValue("isIVVoid", isIVVoid) +
				", isIVInclusive = " + BoolToSQLCMDValue("isIVInclusive", isIVInclusive) +
				", isIVOpen = " + BoolToSQLCMDValue("isIVOpen", isIVOpen) +
				", sIVChartDebit = " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit) +
				", sIVChartDebitBank = " + StringToSQLCMDValue("sIVChartDebitBank", sIVChartDebitBank) +
				", sIVChartCredit = " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit) +
				", isIVCashSale = " + BoolToSQLCMDValue("isIVCashSale", isIVCashSale) +
				", nIVCashAmount = " + DoubleToSQLCMDValue("nIVCashAmount", nIVCashAmount) +
				", sIVCashMode = " + StringToSQLCMDValue("sIVCashMode", sIVCashMode) +
				", sIVChartBank = " + StringToSQLCMDValue("sIVChartBank", sIVChartBank) +
				", isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) +
				", sIVDocuProperties = " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties) +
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
				"" +
				WhereFilterGet();
			return sSQL;
		}
		public override string DeleteSQL()
		{
			// With WhereFilter None, the text is DELETE FROM jalrabexIV_Log  with no condition at
			// all.
			string sSQL = "DELETE FROM jalrabexIV_Log ";
			sSQL = sSQL + WhereFilterGet();
			return sSQL;
		}
		/// <summary>
		/// Each non-empty clause begins with a space, so it can be appended straight after the
		/// table name.
		/// </summary>
		public string WhereFilterGet()
		{ 
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode: 
					// The company code passes through ConvertStringForSQL and is wrapped in
					// quotes. The two key cases insert iIV_id as a bare integer.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexIV_Log: 
					return " WHERE iIV_id = " + iIV_id + "";
				case WhereFilters.VALNOLIAWhereCustom:
					// The custom text gets only a leading space, so it must contain the WHERE
					// keyword itself, unlike the custom ORDER BY below.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iIV_id = " + iIV_id + "";
				case WhereFilters.None:
					return "";
				default:
					// Any value not listed, such as an integer cast to the enum, yields a
					// condition that matches no row, so select, update and delete then touch
					// nothing.
					return " WHERE 0 = 1";
			}
		}
		/// <summary>
		/// For the custom case, ORDER BY is prefixed, so VALNOLIAOrderByCustom holds only the
		/// column list: "sIVNum DESC" gives " ORDER BY sIVNum DESC". Unlisted values fall through
		/// to an empty string.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode: 
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
			}
			return "";
		}

		/// <summary>
		/// Returns the count cached by the last Open or LoadByPK, not the result of a fresh query.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		/// <summary>
		/// Clears all null marks through AllFieldToNull first, then assigns the backing fields
		/// directly. This bypasses the setters, so no per-column FieldToNull or FieldToNotNull call
		/// is made while loading.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			// The key is read from the row too, replacing whatever iIV_id held before.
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
			m_dtPostDate = FieldToDateTime("dtPostDate");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			m_iModify_id = FieldToInt16("iModify_id");
		}
		/// <summary>
		/// Writes one IV_Log element with the key as an attribute and each column as a child
		/// element named after the column, taken from the backing fields. LoadFromXML reads the
		/// same names back, and flags are written by bool.ToString as "True" or "False".
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("IV_Log");
			xmlw.WriteAttributeString("iIV_id",m_iIV_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sIVNum",m_sIVNum);
			xmlw.WriteElementString("dtIVDate", m_dtIVDate);
			xmlw.WriteElementString("dtIVDueDate", m_dtIVDueDate);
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
			// decimal.ToString uses the current culture, and LoadFromXML parses with
			// Convert.ToDecimal under the current culture. The round trip therefore needs the same
			// culture at both ends: 1.5 is written as "1,5" under a comma-decimal culture.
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
			xmlw.WriteElementString("dtPostDate", m_dtPostDate);
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteElementString("iModify_id",m_iModify_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Assigns through the properties, not the fields, so each setter records its null mark: an
		/// empty sIVRemark element marks that column null, while an empty sCompanyCode still marks
		/// it not-null. If a child element or the iIV_id attribute is missing, the indexer returns
		/// null and the .InnerText or .Value access throws, leaving the earlier properties already
		/// assigned.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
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
			nIVExchange = Convert.ToDecimal(xmlData["nIVExchange"].InnerText);
			sIVPayTerm = xmlData["sIVPayTerm"].InnerText;
			sIVTerms = xmlData["sIVTerms"].InnerText;
			// Convert.ToBoolean accepts "True" and "False" regardless of case, matching what
			// SaveAsXML writes. Any other text throws a FormatException.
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
			dtPostDate = xmlData["dtPostDate"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);
		}
		/// <summary>
		/// The next key is one past the current maximum: with ids 5, 9 and 41 present it returns
		/// 42, and gaps such as 6 to 8 are never reused.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iIV_id) FROM jalrabexIV_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			// UPDLOCK with HOLDLOCK keeps an update range lock on this read until the transaction
			// ends. Another transaction running the same query waits instead of reading the same
			// maximum.
			sSQL = "SELECT MAX(iIV_id) FROM jalrabexIV_Log WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
	}

}
