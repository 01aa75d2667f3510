/*
 * Maps rows of the jalrabexIV_Import table onto one object: each column has a backing field and a
 * property, and the SelectSQL, InsertSQL, UpdateSQL and DeleteSQL methods build SQL text from
 * those values and from the three filter enums. To read, LoadByPK or Open sets the filters and
 * fetches a DataSet through VALNOLIAUtility; FillProperties then copies the row at iDataTableIndex
 * into the backing fields, and Read steps through the rows one at a time. To write, property
 * setters record a null flag for each column, and the INSERT and UPDATE builders pass every column
 * name with its value to the matching ToSQLCMDValue helper. UpdateByPK, DeleteByPK and LoadByPK
 * switch WhereFilter to PrimaryKey before building text, so WhereFilterGet emits a key clause.
 * SaveAsXML and LoadFromXML move the same columns to and from an IV_Import element.
 */
using System;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// This class maps one row of jalrabexIV_Import. It builds SELECT, INSERT, UPDATE and DELETE
	/// text from the current filters and property values, and keeps a per-field null flag through
	/// FieldToNull and FieldToNotNull.
	/// </summary>
	public class IV_ImportDC : ISCDDC
	{
		//================================================================
		// Contructors
		//================================================================

		public IV_ImportDC()
		{
			// PKFields names the key columns, and this table has exactly one, iIV_id.
			PKFields = new string[1];
			PKFields[0] = "iIV_id";
		}

		/// <summary>
		/// Chaining to this() runs the default constructor first, so PKFields is filled before the
		/// connection is stored.
		/// </summary>
		public IV_ImportDC(SqlConnection cn) : this()
		{
			// Every query method here, including the key lookup in GetNewPrimaryKey, runs over
			// this connection.
			Connection = cn;
		}

		//================================================================
		// Filters
		//================================================================

		public enum OrderByFilters
		{
			/// <summary>
			/// sCompanyCode adds ORDER BY sCompanyCode; None, and any value not listed in
			/// OrderByFilterGet, adds no ordering.
			/// </summary>
			sCompanyCode	= 1,
			None				= 0,
			/// <summary>
			/// 255 selects the caller-supplied VALNOLIAOrderByCustom text.
			/// </summary>
			ISCDOrderByCustom = 255
		}

		/// <summary>
		/// Only ISCDSelectCustom changes SelectSQL; All, and any other value, falls through to the
		/// SELECT * built from the where and order filters.
		/// </summary>
		public enum SelectFilters
		{
			All					= 0,
			ISCDSelectCustom	= 255
		}

		/// <summary>
		/// A new instance starts at None (0), so WhereFilterGet returns an empty string and the
		/// built SELECT, UPDATE and DELETE apply to the whole table until a filter is set.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode		= 1,
			PK_jalrabexIV_Import	= 2,
			None					= 0,
			ISCDWhereCustom	= 255,
			/// <summary>
			/// PrimaryKey and PK_jalrabexIV_Import both produce the same WHERE clause on iIV_id.
			/// </summary>
			PrimaryKey			= 256
		}

		/// <summary>
		/// These start at the enum default of 0, which is All, None and None.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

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

		//================================================================
		// Fields
		//================================================================

		private int m_iIV_id;
		/// <summary>
		/// Plain string columns start as an empty string, while the date strings and the insert and
		/// update id fields start as null. Dates are held as text and are only turned into SQL
		/// values by DateTimeToSQLCMDValue.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sIVNum = "";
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
		/// Both decimal amounts are written to XML with ToString and read back with
		/// Convert.ToDecimal, and both use the current culture, so the same culture must be in
		/// effect on both sides.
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
		private string m_dtPostDate;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// InsertSQL sets this to 1 for a new row and UpdateSQL adds one each time it builds text.
		/// </summary>
		private short m_iConcurrency_id;
		private string m_sImportStatus = "";
		private string m_sImportResult = "";

		/// <summary>
		/// When true, InsertSQL replaces m_iIV_id with the key it was given; when false, the value
		/// already set through iIV_id is inserted.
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
		/// Unlike the column setters, this setter records no null flag; the key is always written
		/// as a plain number.
		/// </summary>
		public int iIV_id
		{
			get
			{
				return m_iIV_id;
			}
			set
			{
				m_iIV_id = value;
			}
		}

		/// <summary>
		/// The SQL builders in this class write the table name as literal text and do not read this
		/// property.
		/// </summary>
		public string TableName
		{
			get
			{
				return "jalrabexIV_Import";
			}
		}

		/// <summary>
		/// Required columns such as this one call FieldToNotNull on every assignment, even for an
		/// empty string or null.
		/// </summary>
		public string sCompanyCode
		{
			get
			{
				return m_sCompanyCode;
			}
			set
			{
				m_sCompanyCode	= value;
				FieldToNotNull("sCompanyCode");
			}
		}

		public string sIVNum
		{
			get
			{
				return m_sIVNum;
			}
			set
			{
				m_sIVNum	= value;
				FieldToNotNull("sIVNum");
			}
		}

		public string dtIVDate
		{
			get
			{
				return m_dtIVDate;
			}
			set
			{
				m_dtIVDate	= value;
				FieldToNotNull("dtIVDate");
			}
		}

		public string dtIVDueDate
		{
			get
			{
				return m_dtIVDueDate;
			}
			set
			{
				m_dtIVDueDate	= value;
				FieldToNotNull("dtIVDueDate");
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
				m_sBPCode	= value;
				FieldToNotNull("sBPCode");
			}
		}

		/// <summary>
		/// Optional text columns use a blank test: null, an empty string or whitespace such as "  "
		/// marks the column null, otherwise not null. The value itself is stored unchanged, so the
		/// getter still returns "  ".
		/// </summary>
		public string sBPLocationCode
		{
			get
			{
				return m_sBPLocationCode;
			}
			set
			{
				m_sBPLocationCode	= value;
				// Trim is only reached when value is not null, so a null value takes the
				// FieldToNull branch without throwing.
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
				m_sBPLocationCode2	= value;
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
				m_sBPLocationCode3	= value;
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
				m_sBPLocationCode4	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode4");
				else
					FieldToNotNull("sBPLocationCode4");
			}
		}

		public string sIVRef
		{
			get
			{
				return m_sIVRef;
			}
			set
			{
				m_sIVRef	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVRef");
				else
					FieldToNotNull("sIVRef");
			}
		}

		public string sIVSubject
		{
			get
			{
				return m_sIVSubject;
			}
			set
			{
				m_sIVSubject	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVSubject");
				else
					FieldToNotNull("sIVSubject");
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
				m_sEmployeeCode	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sEmployeeCode");
				else
					FieldToNotNull("sEmployeeCode");
			}
		}

		public string sIVRemark
		{
			get
			{
				return m_sIVRemark;
			}
			set
			{
				m_sIVRemark	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVRemark");
				else
					FieldToNotNull("sIVRemark");
			}
		}

		public string sIVComment
		{
			get
			{
				return m_sIVComment;
			}
			set
			{
				m_sIVComment	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVComment");
				else
					FieldToNotNull("sIVComment");
			}
		}

		/// <summary>
		/// Currency code is set as a required column, so an empty value is still flagged not null.
		/// </summary>
		public string sCurrencyCode
		{
			get
			{
				return m_sCurrencyCode;
			}
			set
			{
				m_sCurrencyCode	= value;
				FieldToNotNull("sCurrencyCode");
			}
		}

		/// <summary>
		/// A value of zero still counts as set; numeric and bool setters never mark their column
		/// null.
		/// </summary>
		public decimal nIVExchange
		{
			get
			{
				return m_nIVExchange;
			}
			set
			{
				m_nIVExchange	= value;
				FieldToNotNull("nIVExchange");
			}
		}

		public string sIVPayTerm
		{
			get
			{
				return m_sIVPayTerm;
			}
			set
			{
				m_sIVPayTerm	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVPayTerm");
				else
					FieldToNotNull("sIVPayTerm");
			}
		}

		public string sIVTerms
		{
			get
			{
				return m_sIVTerms;
			}
			set
			{
				m_sIVTerms	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVTerms");
				else
					FieldToNotNull("sIVTerms");
			}
		}

		/// <summary>
		/// Bool columns, like numeric ones, are always flagged not null, so false is written as a
		/// real value rather than a database null.
		/// </summary>
		public bool isIVVoid
		{
			get
			{
				return m_isIVVoid;
			}
			set
			{
				m_isIVVoid	= value;
				FieldToNotNull("isIVVoid");
			}
		}

		public bool isIVInclusive
		{
			get
			{
				return m_isIVInclusive;
			}
			set
			{
				m_isIVInclusive	= value;
				FieldToNotNull("isIVInclusive");
			}
		}

		public bool isIVOpen
		{
			get
			{
				return m_isIVOpen;
			}
			set
			{
				m_isIVOpen	= value;
				FieldToNotNull("isIVOpen");
			}
		}

		public string sIVChartDebit
		{
			get
			{
				return m_sIVChartDebit;
			}
			set
			{
				m_sIVChartDebit	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartDebit");
				else
					FieldToNotNull("sIVChartDebit");
			}
		}

		public string sIVChartDebitBank
		{
			get
			{
				return m_sIVChartDebitBank;
			}
			set
			{
				m_sIVChartDebitBank	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartDebitBank");
				else
					FieldToNotNull("sIVChartDebitBank");
			}
		}

		public string sIVChartCredit
		{
			get
			{
				return m_sIVChartCredit;
			}
			set
			{
				m_sIVChartCredit	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartCredit");
				else
					FieldToNotNull("sIVChartCredit");
			}
		}

		public bool isIVCashSale
		{
			get
			{
				return m_isIVCashSale;
			}
			set
			{
				m_isIVCashSale	= value;
				FieldToNotNull("isIVCashSale");
			}
		}

		public decimal nIVCashAmount
		{
			get
			{
				return m_nIVCashAmount;
			}
			set
			{
				m_nIVCashAmount	= value;
				FieldToNotNull("nIVCashAmount");
			}
		}

		public string sIVCashMode
		{
			get
			{
				return m_sIVCashMode;
			}
			set
			{
				m_sIVCashMode	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVCashMode");
				else
					FieldToNotNull("sIVCashMode");
			}
		}

		public string sIVChartBank
		{
			get
			{
				return m_sIVChartBank;
			}
			set
			{
				m_sIVChartBank	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVChartBank");
				else
					FieldToNotNull("sIVChartBank");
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
				m_isPrintLH	= value;
				FieldToNotNull("isPrintLH");
			}
		}

		public string sIVDocuProperties
		{
			get
			{
				return m_sIVDocuProperties;
			}
			set
			{
				m_sIVDocuProperties	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sIVDocuProperties");
				else
					FieldToNotNull("sIVDocuProperties");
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
				m_sLayoutCode	= value;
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
				m_sLayoutSize	= value;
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
				m_sDocuTitle	= value;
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
				m_sDocuRef1	= value;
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
				m_sDocuRef2	= value;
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
				m_sDocuRef3	= value;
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
				m_sDocuRef4	= value;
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
				m_sDocuRef5	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef5");
				else
					FieldToNotNull("sDocuRef5");
			}
		}

		/// <summary>
		/// The date and audit columns from here to iConcurrency_id call FieldToNotNull with no
		/// blank test, even when the assigned string is null or empty.
		/// </summary>
		public string dtPostDate
		{
			get
			{
				return m_dtPostDate;
			}
			set
			{
				m_dtPostDate	= value;
				FieldToNotNull("dtPostDate");
			}
		}

		public string sInsert_id
		{
			get
			{
				return m_sInsert_id;
			}
			set
			{
				m_sInsert_id	= value;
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
				m_dtInsert_dt	= value;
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
				m_sLastUpdate_id	= value;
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
				m_dtLastUpdate_dt	= value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		public short iConcurrency_id
		{
			get
			{
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id	= value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		/// <summary>
		/// The import status and result columns use the same blank test as the other optional text
		/// columns.
		/// </summary>
		public string sImportStatus
		{
			get
			{
				return m_sImportStatus;
			}
			set
			{
				m_sImportStatus	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sImportStatus");
				else
					FieldToNotNull("sImportStatus");
			}
		}

		public string sImportResult
		{
			get
			{
				return m_sImportResult;
			}
			set
			{
				m_sImportResult	= value;
				if (value == null || value.Trim() == "")
					FieldToNull("sImportResult");
				else
					FieldToNotNull("sImportResult");
			}
		}

		//================================================================
		// Public methods
		//================================================================

		public virtual void LoadByPK(int iPK)
		{
			// The filter and the key must both be set before SelectSQL runs, since it reads both.
			// The filter stays PrimaryKey afterwards, so later SelectSQL, UpdateSQL or DeleteSQL
			// calls also target this key unless it is changed.
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			// m_TotalRows is the count returned by this query and is what RowCount reports
			// afterwards.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

			// Only exactly one row selects index 0; zero rows leave iDataTableIndex at -1 before
			// FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			// FillProperties writes the backing fields directly and bypasses the setters, so no
			// FieldToNotNull call happens during loading.
			FillProperties();
		}

		public virtual void Insert()
		{
			// InsertSQL() first queries MAX(iIV_id) over Connection, so with PKGenerate true
			// iIV_id holds the new key after this returns; for example a current maximum of 41
			// gives 42.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			// UpdateSQL raises iConcurrency_id while building the text, before ExecuteNonQuery
			// runs, so an exception from the execution still leaves the in-memory counter one
			// higher.
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			// The key is set through the same PrimaryKey filter as UpdateByPK, so the DELETE text
			// ends with WHERE iIV_id and the given key.
			WhereFilter = WhereFilters.PrimaryKey;
			iIV_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// This uses whatever WhereFilter is current; with None the built DELETE has no WHERE
		/// clause and covers every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Open resets the cursor to row 0 and reloads m_DataSet and m_TotalRows, so it must run
		/// before a Read loop.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;

			// The only difference between the branches is whether the DataSet is fetched through
			// getDataSetBuffer or getDataSet; the SQL text is the same.
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Read fills the properties from the current row and then advances. With three rows, calls
		/// at index 0, 1 and 2 return true, and the fourth finds 3 greater than 2 and returns false
		/// without touching the properties.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;

			FillProperties();
			iDataTableIndex++;
			return true;
		}

		public System.Data.DataSet GetDataSet()
		{
			// This replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount keeps reporting the count from the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		//================================================================
		// ISCDBase methods
		//================================================================

		public override string SelectSQL()
		{
			// The custom select returns VALNOLIASelectCustom exactly as stored, so neither the
			// where nor the order filter is applied to it.
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
			}

			// With WhereFilter PrimaryKey, iIV_id 7 and OrderByFilter None this yields "SELECT *
			// FROM jalrabexIV_Import  WHERE iIV_id = 7"; the double space comes from the table
			// name's trailing space and the clause's leading one.
			return "SELECT * FROM jalrabexIV_Import " + WhereFilterGet() + OrderByFilterGet();
		}
		
		public override string InsertSQL()
		{
			// The key query runs whenever insert text is built, even when PKGenerate is false and
			// the result is then ignored.
			return InsertSQL(GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			// This overload runs the key query on the given transaction instead of on Connection.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override string InsertSQL(int iNextID)
		{
			// Setting this through the property also flags the column not null, so every inserted
			// row starts with a concurrency value of 1.
			iConcurrency_id	= 1;

			if (m_PKGenerate)
				m_iIV_id = iNextID;

			string sSQL;

			// The column list and the VALUES list below are matched by position, so a new column
			// has to be added at the same place in both, and also in UpdateSQL, FillProperties,
			// SaveAsXML and LoadFromXML.
			sSQL  = "INSERT INTO jalrabexIV_Import (iIV_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sIVNum";
			sSQL += ", dtIVDate";
			sSQL += ", dtIVDueDate";
			sSQL += ", sBPCode";
			sSQL += ", sBPLocationCode";
			sSQL += ", sBPLocationCode2";
			sSQL += ", sBPLocationCode3";
			sSQL += ", sBPLocationCode4";
			sSQL += ", sIVRef";
			sSQL += ", sIVSubject";
			sSQL += ", sEmployeeCode";
			sSQL += ", sIVRemark";
			sSQL += ", sIVComment";
			sSQL += ", sCurrencyCode";
			sSQL += ", nIVExchange";
			sSQL += ", sIVPayTerm";
			sSQL += ", sIVTerms";
			sSQL += ", isIVVoid";
			sSQL += ", isIVInclusive";
			sSQL += ", isIVOpen";
			sSQL += ", sIVChartDebit";
			sSQL += ", sIVChartDebitBank";
			sSQL += ", sIVChartCredit";
			sSQL += ", isIVCashSale";
			sSQL += ", nIVCashAmount";
			sSQL += ", sIVCashMode";
			sSQL += ", sIVChartBank";
			sSQL += ", isPrintLH";
			sSQL += ", sIVDocuProperties";
			sSQL += ", sLayoutCode";
			sSQL += ", sLayoutSize";
			sSQL += ", sDocuTitle";
			sSQL += ", sDocuRef1";
			sSQL += ", sDocuRef2";
			sSQL += ", sDocuRef3";
			sSQL += ", sDocuRef4";
			sSQL += ", sDocuRef5";
			sSQL += ", dtPostDate";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			sSQL += ", sImportStatus";
			sSQL += ", sImportResult";

			// The key is appended as a bare integer and does not pass through a ToSQLCMDValue
			// helper.
			sSQL += ") VALUES (" + m_iIV_id;
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sIVNum", sIVNum);
			sSQL += ", " + DateTimeToSQLCMDValue("dtIVDate", dtIVDate);
			sSQL += ", " + DateTimeToSQLCMDValue("dtIVDueDate", dtIVDueDate);
			sSQL += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			sSQL += ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
			sSQL += ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
			sSQL += ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
			sSQL += ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
			sSQL += ", " + StringToSQLCMDValue("sIVRef", sIVRef);
			sSQL += ", " + StringToSQLCMDValue("sIVSubject", sIVSubject);
			sSQL += ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
			sSQL += ", " + StringToSQLCMDValue("sIVRemark", sIVRemark);
			sSQL += ", " + StringToSQLCMDValue("sIVComment", sIVComment);
			sSQL += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			sSQL += ", " + DoubleToSQLCMDValue("nIVExchange", nIVExchange);
			sSQL += ", " + StringToSQLCMDValue("sIVPayTerm", sIVPayTerm);
			sSQL += ", " + StringToSQLCMDValue("sIVTerms", sIVTerms);
			sSQL += ", " + BoolToSQLCMDValue("isIVVoid", isIVVoid);
			sSQL += ", " + BoolToSQLCMDValue("isIVInclusive", isIVInclusive);
			sSQL += ", " + BoolToSQLCMDValue("isIVOpen", isIVOpen);
			sSQL += ", " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit);
			sSQL += ", " + StringToSQLCMDValue("sIVChartDebitBank", sIVChartDebitBank);
			sSQL += ", " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit);
			sSQL += ", " + BoolToSQLCMDValue("isIVCashSale", isIVCashSale);
			sSQL += ", " + DoubleToSQLCMDValue("nIVCashAmount", nIVCashAmount);
			sSQL += ", " + StringToSQLCMDValue("sIVCashMode", sIVCashMode);
			sSQL += ", " + StringToSQLCMDValue("sIVChartBank", sIVChartBank);
			sSQL += ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
			sSQL += ", " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties);
			sSQL += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
			sSQL += ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
			sSQL += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
			sSQL += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
			sSQL += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
			sSQL += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
			sSQL += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
			sSQL += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
			sSQL += ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ", " + StringToSQLCMDValue("sImportStatus", sImportStatus);
			sSQL += ", " + StringToSQLCMDValue("sImportResult", sImportResult);

			sSQL += ")";

			return sSQL;
		}

		public override string UpdateSQL()
		{
			// The increment comes first so the SET list writes the new value; a row loaded with 3
			// is written back with 4. The WHERE clause comes only from WhereFilterGet and does not
			// compare the old concurrency value.
			iConcurrency_id	+= 1;

			string sSQL;

			// iIV_id is not in the SET list, so an update never changes the key of a row.
			sSQL  = "UPDATE jalrabexIV_Import SET ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sIVNum = " + StringToSQLCMDValue("sIVNum", sIVNum) + ", ";
			sSQL += "dtIVDate = " + DateTimeToSQLCMDValue("dtIVDate", dtIVDate) + ", ";
			sSQL += "dtIVDueDate = " + DateTimeToSQLCMDValue("dtIVDueDate", dtIVDueDate) + ", ";
			sSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			sSQL += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
			sSQL += "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
			sSQL += "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
			sSQL += "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
			sSQL += "sIVRef = " + StringToSQLCMDValue("sIVRef", sIVRef) + ", ";
			sSQL += "sIVSubject = " + StringToSQLCMDValue("sIVSubject", sIVSubject) + ", ";
			sSQL += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
			sSQL += "sIVRemark = " + StringToSQLCMDValue("sIVRemark", sIVRemark) + ", ";
			sSQL += "sIVComment = " + StringToSQLCMDValue("sIVComment", sIVComment) + ", ";
			sSQL += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			sSQL += "nIVExchange = " + DoubleToSQLCMDValue("nIVExchange", nIVExchange) + ", ";
			sSQL += "sIVPayTerm = " + StringToSQLCMDValue("sIVPayTerm", sIVPayTerm) + ", ";
			sSQL += "sIVTerms = " + StringToSQLCMDValue("sIVTerms", sIVTerms) + ", ";
			sSQL += "isIVVoid = " + BoolToSQLCMDValue("isIVVoid", isIVVoid) + ", ";
			sSQL += "isIVInclusive = " + BoolToSQLCMDValue("isIVInclusive", isIVInclusive) + ", ";
			sSQL += "isIVOpen = " + BoolToSQLCMDValue("isIVOpen", isIVOpen) + ", ";
			sSQL += "sIVChartDebit = " + StringToSQLCMDValue("sIVChartDebit", sIVChartDebit) + ", ";
			sSQL += "sIVChartDebitBank = " + StringToSQLCMDValue("sIVChartDebitBank", sIVChartDebitBank) + ", ";
			sSQL += "sIVChartCredit = " + StringToSQLCMDValue("sIVChartCredit", sIVChartCredit) + ", ";
			sSQL += "isIVCashSale = " + BoolToSQLCMDValue("isIVCashSale", isIVCashSale) + ", ";
			sSQL += "nIVCashAmount = " + DoubleToSQLCMDValue("nIVCashAmount", nIVCashAmount) + ", ";
			sSQL += "sIVCashMode = " + StringToSQLCMDValue("sIVCashMode", sIVCashMode) + ", ";
			sSQL += "sIVChartBank = " + StringToSQLCMDValue("sIVChartBank", sIVChartBank) + ", ";
			sSQL += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
			sSQL += "sIVDocuProperties = " + StringToSQLCMDValue("sIVDocuProperties", sIVDocuProperties) + ", ";
			sSQL += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
			sSQL += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
			sSQL += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
			sSQL += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
			sSQL += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
			sSQL += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
			sSQL += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
			sSQL += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
			sSQL += "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			sSQL += "sImportStatus = " + StringToSQLCMDValue("sImportStatus", sImportStatus) + ", ";
			sSQL += "sImportResult = " + StringToSQLCMDValue("sImportResult", sImportResult) + ", ";
			// Every assignment, including the last, ends with ", ", so these two characters are
			// trimmed before the WHERE text is appended.
			sSQL = sSQL.Substring(0, sSQL.Length-2);
			// WhereFilterGet begins with a space, giving for example "... sImportResult = x WHERE
			// iIV_id = 7".
			sSQL += WhereFilterGet();

			return sSQL;
		}

		public override string DeleteSQL()
		{
			string sSQL;

			// The trailing space here plus the clause's leading space leaves a double space, which
			// SQL ignores.
			sSQL = "DELETE FROM jalrabexIV_Import ";
			sSQL += WhereFilterGet();

			return sSQL;
		}

		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// Only this branch passes its value through ConvertStringForSQL. The custom
					// branch inserts VALNOLIAWhereCustom exactly as given, so that text must already
					// be a complete clause, including its own WHERE keyword.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";

				// This case and PrimaryKey build the same text from the current iIV_id property.
				case WhereFilters.PK_jalrabexIV_Import:
					return " WHERE iIV_id = " + iIV_id;

				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;

				case WhereFilters.PrimaryKey:
					return " WHERE iIV_id = " + iIV_id;

				// None adds no condition at all, so the statement applies to every row.
				case WhereFilters.None:
					return "";
			}

			// Reached only for values that are not handled above, such as a cast (WhereFilters)3.
			// WHERE 0 = 1 matches no rows, so a SELECT returns nothing and an UPDATE or DELETE
			// changes nothing.
			return " WHERE 0 = 1";

		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";

				// Unlike the custom where text, the ORDER BY keyword is added here, so
				// VALNOLIAOrderByCustom must hold only the sort list, such as "sIVNum DESC".
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
			
				case OrderByFilters.None:
					return "";
			}

			// Values not listed above get no ordering, the same as None.
			return "";
		}

		/// <summary>
		/// Returns the count stored by the last Open or LoadByPK; before either has run it is the
		/// field's starting value.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// AllFieldToNull runs before any column is read, so no flag set on an earlier row is
			// carried into this one.
			AllFieldToNull();

			// Each column name here must match a column in the SELECT * result. The values go
			// straight into the backing fields, not through the property setters.
			m_iIV_id	= FieldToInt32("iIV_id");
			m_sCompanyCode	= FieldToString("sCompanyCode");
			m_sIVNum	= FieldToString("sIVNum");
			m_dtIVDate	= FieldToDateTime("dtIVDate");
			m_dtIVDueDate	= FieldToDateTime("dtIVDueDate");
			m_sBPCode	= FieldToString("sBPCode");
			m_sBPLocationCode	= FieldToString("sBPLocationCode");
			m_sBPLocationCode2	= FieldToString("sBPLocationCode2");
			m_sBPLocationCode3	= FieldToString("sBPLocationCode3");
			m_sBPLocationCode4	= FieldToString("sBPLocationCode4");
			m_sIVRef	= FieldToString("sIVRef");
			m_sIVSubject	= FieldToString("sIVSubject");
			m_sEmployeeCode	= FieldToString("sEmployeeCode");
			m_sIVRemark	= FieldToString("sIVRemark");
			m_sIVComment	= FieldToString("sIVComment");
			m_sCurrencyCode	= FieldToString("sCurrencyCode");
			m_nIVExchange	= FieldToDouble("nIVExchange");
			m_sIVPayTerm	= FieldToString("sIVPayTerm");
			m_sIVTerms	= FieldToString("sIVTerms");
			m_isIVVoid	= FieldToBool("isIVVoid");
			m_isIVInclusive	= FieldToBool("isIVInclusive");
			m_isIVOpen	= FieldToBool("isIVOpen");
			m_sIVChartDebit	= FieldToString("sIVChartDebit");
			m_sIVChartDebitBank	= FieldToString("sIVChartDebitBank");
			m_sIVChartCredit	= FieldToString("sIVChartCredit");
			m_isIVCashSale	= FieldToBool("isIVCashSale");
			m_nIVCashAmount	= FieldToDouble("nIVCashAmount");
			m_sIVCashMode	= FieldToString("sIVCashMode");
			m_sIVChartBank	= FieldToString("sIVChartBank");
			m_isPrintLH	= FieldToBool("isPrintLH");
			m_sIVDocuProperties	= FieldToString("sIVDocuProperties");
			m_sLayoutCode	= FieldToString("sLayoutCode");
			m_sLayoutSize	= FieldToString("sLayoutSize");
			m_sDocuTitle	= FieldToString("sDocuTitle");
			m_sDocuRef1	= FieldToString("sDocuRef1");
			m_sDocuRef2	= FieldToString("sDocuRef2");
			m_sDocuRef3	= FieldToString("sDocuRef3");
			m_sDocuRef4	= FieldToString("sDocuRef4");
			m_sDocuRef5	= FieldToString("sDocuRef5");
			m_dtPostDate	= FieldToDateTime("dtPostDate");
			m_sInsert_id	= FieldToString("sInsert_id");
			m_dtInsert_dt	= FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id	= FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt	= FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id	= FieldToInt16("iConcurrency_id");
			m_sImportStatus	= FieldToString("sImportStatus");
			m_sImportResult	= FieldToString("sImportResult");
		}

		//================================================================
		// XML methods
		//================================================================

		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key is written as an attribute of IV_Import and every other column as a child
			// element; LoadFromXML expects exactly this shape.
			xmlw.WriteStartElement("IV_Import");

			xmlw.WriteAttributeString("iIV_id", m_iIV_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sIVNum", m_sIVNum);
			xmlw.WriteElementString("dtIVDate", m_dtIVDate);
			xmlw.WriteElementString("dtIVDueDate", m_dtIVDueDate);
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
			xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
			xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
			xmlw.WriteElementString("sIVRef", m_sIVRef);
			xmlw.WriteElementString("sIVSubject", m_sIVSubject);
			xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
			xmlw.WriteElementString("sIVRemark", m_sIVRemark);
			xmlw.WriteElementString("sIVComment", m_sIVComment);
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			// Numbers and bools use ToString, and bools come out as "True" or "False", which
			// Convert.ToBoolean accepts on the way back in.
			xmlw.WriteElementString("nIVExchange", m_nIVExchange.ToString());
			xmlw.WriteElementString("sIVPayTerm", m_sIVPayTerm);
			xmlw.WriteElementString("sIVTerms", m_sIVTerms);
			xmlw.WriteElementString("isIVVoid", m_isIVVoid.ToString());
			xmlw.WriteElementString("isIVInclusive", m_isIVInclusive.ToString());
			xmlw.WriteElementString("isIVOpen", m_isIVOpen.ToString());
			xmlw.WriteElementString("sIVChartDebit", m_sIVChartDebit);
			xmlw.WriteElementString("sIVChartDebitBank", m_sIVChartDebitBank);
			xmlw.WriteElementString("sIVChartCredit", m_sIVChartCredit);
			xmlw.WriteElementString("isIVCashSale", m_isIVCashSale.ToString());
			xmlw.WriteElementString("nIVCashAmount", m_nIVCashAmount.ToString());
			xmlw.WriteElementString("sIVCashMode", m_sIVCashMode);
			xmlw.WriteElementString("sIVChartBank", m_sIVChartBank);
			xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
			xmlw.WriteElementString("sIVDocuProperties", m_sIVDocuProperties);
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
			xmlw.WriteElementString("sImportStatus", m_sImportStatus);
			xmlw.WriteElementString("sImportResult", m_sImportResult);

			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Values go through the public setters, so the null flags are set again: an empty
			// element for an optional text column such as sIVRef marks it null, while an empty
			// required column is still marked not null. A missing element makes the indexer return
			// null, and reading InnerText then throws a NullReferenceException.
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
			nIVExchange = System.Convert.ToDecimal(xmlData["nIVExchange"].InnerText);
			sIVPayTerm = xmlData["sIVPayTerm"].InnerText;
			sIVTerms = xmlData["sIVTerms"].InnerText;
			isIVVoid = System.Convert.ToBoolean(xmlData["isIVVoid"].InnerText);
			isIVInclusive = System.Convert.ToBoolean(xmlData["isIVInclusive"].InnerText);
			isIVOpen = System.Convert.ToBoolean(xmlData["isIVOpen"].InnerText);
			sIVChartDebit = xmlData["sIVChartDebit"].InnerText;
			sIVChartDebitBank = xmlData["sIVChartDebitBank"].InnerText;
			sIVChartCredit = xmlData["sIVChartCredit"].InnerText;
			isIVCashSale = System.Convert.ToBoolean(xmlData["isIVCashSale"].InnerText);
			nIVCashAmount = System.Convert.ToDecimal(xmlData["nIVCashAmount"].InnerText);
			sIVCashMode = xmlData["sIVCashMode"].InnerText;
			sIVChartBank = xmlData["sIVChartBank"].InnerText;
			isPrintLH = System.Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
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
			// The text must fit a 16-bit integer, or Convert.ToInt16 throws an OverflowException.
			iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			sImportStatus = xmlData["sImportStatus"].InnerText;
			sImportResult = xmlData["sImportResult"].InnerText;
		}

		//================================================================
		// Support methods for InsertSQL()
		//================================================================

		public int GetNewPrimaryKey()
		{
			// The next key is one more than the current maximum; a maximum of 41 gives 42.
			string sSQL = "SELECT MAX(iIV_id) FROM jalrabexIV_Import";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}

		/// <summary>
		/// Running inside tr lets this query see rows already inserted earlier in the same
		/// transaction, so consecutive inserts there get increasing keys.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iIV_id) FROM jalrabexIV_Import";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
	}
}
