/*
 * Maps one row of the jalrabexRPDtl2_Import table to an object and builds the SQL text that reads,
 * inserts, updates and deletes such rows. Callers set SelectFilter, WhereFilter and OrderByFilter,
 * and the SQL builders read those filters together with the current property values, so the filter
 * and its column value must be set before any statement is built. Reads go through VALNOLIAUtility
 * into the shared m_DataSet, and Open followed by repeated Read calls walks those rows, copying
 * each one into the properties through FillProperties. Writes embed the property values as
 * literals in a single statement each. SaveAsXML and LoadFromXML carry the same fields to and from
 * one XML element.
 */
namespace JALRABEX.BusinessLayer
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Xml;

	/// <summary>
	/// DC class for the 'RPDtl2_Import' table. (Version 10.0.2135.30448)
	/// </summary>
	public class RPDtl2_ImportDC : ISCDDC
	{
		/// <summary>
		/// Only ISCDSelectCustom changes SelectSQL; any other value, All included, produces the
		/// generated SELECT.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255
		}

		/// <summary>
		/// Picks the clause that WhereFilterGet returns. iRP_id and the FK value give the same
		/// clause, and so do PrimaryKey and the PK value. None adds no clause at all, so a delete
		/// or update built with it covers every row in the table. A value outside this enum yields
		/// WHERE 0 = 1, which matches no row.
		/// </summary>
		public enum WhereFilters
		{
			iRP_id = 1,
			FK_jalrabexRPDtl2_Import_jalrabexRP_Import = 2,
			PK_jalrabexRPDtl2_Import = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// Any value other than iRP_id or ISCDOrderByCustom adds no ORDER BY clause.
		/// </summary>
		public enum OrderByFilters
		{
			iRP_id = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}

		private SelectFilters  m_SelectFilter;
		private WhereFilters   m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		// Constructor(s).
		public RPDtl2_ImportDC()
		{
			// Primary Key field(s).
			PKFields = new string[1];
			// This is the only place PKFields is filled, and the connection constructor chains
			// here so the key list exists before the connection is stored.
			PKFields[0] = "iRPDtl_id";
		}

		public RPDtl2_ImportDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		// Properties.
		public SelectFilters SelectFilter
		{
		get { return m_SelectFilter; }
		set { m_SelectFilter = value; }
		}

		public WhereFilters WhereFilter
		{
		get { return m_WhereFilter; }
		set { m_WhereFilter = value; }
		}

		public OrderByFilters OrderByFilter
		{
		get { return m_OrderByFilter; }
		set { m_OrderByFilter = value; }
		}

		/// <summary>
		/// When true, InsertSQL(int) overwrites iRPDtl_id with the key it is given; set it to false
		/// to insert with the key already held in iRPDtl_id.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
		get { return m_PKGenerate; }
		set { m_PKGenerate = value; }
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:iRPDtl_id Type:int</summary>
		private int m_iRPDtl_id;
		/// <summary>
		/// The key setter does not call FieldToNotNull, unlike the column setters below. LoadByPK,
		/// UpdateByPK and DeleteByPK assign the key before their WHERE clause is built.
		/// </summary>
		public int iRPDtl_id
		{
		get { return m_iRPDtl_id; }
		set { m_iRPDtl_id = value; }
		}

		///<summary>Table:jalrabexRPDtl2_Import Type:Table</summary>
		public string TableName
		{
			get { return "jalrabexRPDtl2_Import"; }
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:iRP_id Type:int</summary>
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
				// Each numeric setter calls FieldToNotNull with its column name whatever the
				// value, so assigning 0 still counts as set.
				FieldToNotNull("iRP_id");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sCompanyCode Type:nvarchar</summary>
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
				// Each text setter calls FieldToNull when the value is null, empty or only
				// whitespace (for example "  "), and FieldToNotNull otherwise. The value is stored
				// exactly as given, untrimmed.
				if (value == null || value.Trim() == "") FieldToNull("sCompanyCode"); else FieldToNotNull("sCompanyCode");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sRPNum Type:nvarchar</summary>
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
				if (value == null || value.Trim() == "") FieldToNull("sRPNum"); else FieldToNotNull("sRPNum");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sRPDtlDescription Type:nvarchar</summary>
		private string m_sRPDtlDescription = "";
		public string sRPDtlDescription
		{
			get
			{
				return m_sRPDtlDescription;
			}
			set
			{
				m_sRPDtlDescription = value;
				if (value == null || value.Trim() == "") FieldToNull("sRPDtlDescription"); else FieldToNotNull("sRPDtlDescription");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlTAmt Type:numeric</summary>
		private decimal m_nRPDtlTAmt;
		public decimal nRPDtlTAmt
		{
			get
			{
				return m_nRPDtlTAmt;
			}
			set
			{
				m_nRPDtlTAmt = value;
				FieldToNotNull("nRPDtlTAmt");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlTGst Type:numeric</summary>
		private decimal m_nRPDtlTGst;
		public decimal nRPDtlTGst
		{
			get
			{
				return m_nRPDtlTGst;
			}
			set
			{
				m_nRPDtlTGst = value;
				FieldToNotNull("nRPDtlTGst");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlTTotal Type:numeric</summary>
		private decimal m_nRPDtlTTotal;
		public decimal nRPDtlTTotal
		{
			get
			{
				return m_nRPDtlTTotal;
			}
			set
			{
				m_nRPDtlTTotal = value;
				FieldToNotNull("nRPDtlTTotal");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlAAmt Type:numeric</summary>
		private decimal m_nRPDtlAAmt;
		public decimal nRPDtlAAmt
		{
			get
			{
				return m_nRPDtlAAmt;
			}
			set
			{
				m_nRPDtlAAmt = value;
				FieldToNotNull("nRPDtlAAmt");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlAGst Type:numeric</summary>
		private decimal m_nRPDtlAGst;
		public decimal nRPDtlAGst
		{
			get
			{
				return m_nRPDtlAGst;
			}
			set
			{
				m_nRPDtlAGst = value;
				FieldToNotNull("nRPDtlAGst");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlATotal Type:numeric</summary>
		private decimal m_nRPDtlATotal;
		public decimal nRPDtlATotal
		{
			get
			{
				return m_nRPDtlATotal;
			}
			set
			{
				m_nRPDtlATotal = value;
				FieldToNotNull("nRPDtlATotal");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlLAmt Type:numeric</summary>
		private decimal m_nRPDtlLAmt;
		public decimal nRPDtlLAmt
		{
			get
			{
				return m_nRPDtlLAmt;
			}
			set
			{
				m_nRPDtlLAmt = value;
				FieldToNotNull("nRPDtlLAmt");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlLGst Type:numeric</summary>
		private decimal m_nRPDtlLGst;
		public decimal nRPDtlLGst
		{
			get
			{
				return m_nRPDtlLGst;
			}
			set
			{
				m_nRPDtlLGst = value;
				FieldToNotNull("nRPDtlLGst");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:nRPDtlLTotal Type:numeric</summary>
		private decimal m_nRPDtlLTotal;
		public decimal nRPDtlLTotal
		{
			get
			{
				return m_nRPDtlLTotal;
			}
			set
			{
				m_nRPDtlLTotal = value;
				FieldToNotNull("nRPDtlLTotal");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sChartCode Type:nvarchar</summary>
		private string m_sChartCode = "";
		public string sChartCode
		{
			get
			{
				return m_sChartCode;
			}
			set
			{
				m_sChartCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sChartCode"); else FieldToNotNull("sChartCode");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sJobCode Type:nvarchar</summary>
		private string m_sJobCode = "";
		public string sJobCode
		{
			get
			{
				return m_sJobCode;
			}
			set
			{
				m_sJobCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sJobCode"); else FieldToNotNull("sJobCode");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sTaxCode Type:nvarchar</summary>
		private string m_sTaxCode = "";
		public string sTaxCode
		{
			get
			{
				return m_sTaxCode;
			}
			set
			{
				m_sTaxCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sTaxCode"); else FieldToNotNull("sTaxCode");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sRPChartTax Type:nvarchar</summary>
		private string m_sRPChartTax = "";
		public string sRPChartTax
		{
			get
			{
				return m_sRPChartTax;
			}
			set
			{
				m_sRPChartTax = value;
				if (value == null || value.Trim() == "") FieldToNull("sRPChartTax"); else FieldToNotNull("sRPChartTax");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:sInsert_id Type:nvarchar</summary>
		private string m_sInsert_id;
		public string sInsert_id
		{
			get
			{
				return m_sInsert_id;
			}
			set
			{
				m_sInsert_id = value;
				// This field and the other three audit fields start as null. Their setters call
				// FieldToNotNull even when given null or an empty string.
				FieldToNotNull("sInsert_id");
			}
		}

		///<summary>Table:jalrabexRPDtl2_Import Column:dtInsert_dt Type:datetime</summary>
		private string m_dtInsert_dt;
		/// <summary>
		/// The datetime column is held as a string. That text passes unchanged to
		/// DateTimeToSQLCMDValue and to the XML methods.
		/// </summary>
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

		///<summary>Table:jalrabexRPDtl2_Import Column:sLastUpdate_id Type:nvarchar</summary>
		private string m_sLastUpdate_id;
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

		///<summary>Table:jalrabexRPDtl2_Import Column:dtLastUpdate_dt Type:datetime</summary>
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

		///<summary>Table:jalrabexRPDtl2_Import Column:iConcurrency_id Type:smallint</summary>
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

		// Methods.
		public virtual void LoadByPK(int iPK)
		{
			// The filter and key are set first because SelectSQL reads both. If exactly one row
			// matches, the bookmark is set to 0; if zero rows or more than one match, it is left
			// at -1 before FillProperties runs.
			WhereFilter = WhereFilters.PrimaryKey;
			this.iRPDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

			// Set the bookmark index.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}

		public virtual void Insert()
		{
			// InsertSQL() first queries MAX(iRPDtl_id) on the same connection, and the resulting
			// statement then runs. When PKGenerate is true, the new key stays in iRPDtl_id.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			// WhereFilter is left at PrimaryKey after this call returns. UpdateSQL also raises
			// iConcurrency_id by one before the statement runs.
			WhereFilter = WhereFilters.PrimaryKey;
			this.iRPDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			// Same order as UpdateByPK: the filter and key are set before DeleteSQL reads them.
			WhereFilter = WhereFilters.PrimaryKey;
			this.iRPDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public virtual void Delete(bool isZeroRowsOK)
		{
			// Deletes by whatever WhereFilter is current rather than by the key, so set the filter
			// and its column value first.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		public void Open(bool isUseBuffer)
		{
			// Resets the bookmark to the first row, so the next Read fills the properties from row
			// 0. isUseBuffer only chooses which VALNOLIAUtility loader fetches the rows.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			// Read fills the properties first and then advances. With 2 rows, the calls at index 0
			// and 1 return true and the call at index 2 returns false, so the properties keep the
			// last row read.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and the bookmark unchanged, so RowCount
			// still reports the earlier load.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				// The custom select text is returned as is, without the WHERE or ORDER BY filters.
				case SelectFilters.ISCDSelectCustom: return VALNOLIASelectCustom;
				// WhereFilterGet and OrderByFilterGet each supply their own leading space. For
				// example, this gives "SELECT * FROM jalrabexRPDtl2_Import  WHERE iRP_id = 7 ORDER
				// BY iRP_id".
				default: return "SELECT * FROM jalrabexRPDtl2_Import " + WhereFilterGet() + OrderByFilterGet();
			}
		}

		public override string InsertSQL()
		{
			// The next key is queried on the plain connection; the overload below runs the same
			// query inside the given transaction.
			return InsertSQL(GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override string InsertSQL(int iNextID)
		{
			// Building the insert text changes state. iConcurrency_id is reset to 1 and, when
			// PKGenerate is true, the key is replaced, so the object describes the row the
			// statement will create.
			this.iConcurrency_id = 1;

			if (m_PKGenerate) m_iRPDtl_id = iNextID;

			string sSQLCMD = "INSERT INTO jalrabexRPDtl2_Import (iRPDtl_id";
			sSQLCMD += ", iRP_id";
			sSQLCMD += ", sCompanyCode";
			sSQLCMD += ", sRPNum";
			sSQLCMD += ", sRPDtlDescription";
			sSQLCMD += ", nRPDtlTAmt";
			sSQLCMD += ", nRPDtlTGst";
			sSQLCMD += ", nRPDtlTTotal";
			sSQLCMD += ", nRPDtlAAmt";
			sSQLCMD += ", nRPDtlAGst";
			sSQLCMD += ", nRPDtlATotal";
			sSQLCMD += ", nRPDtlLAmt";
			sSQLCMD += ", nRPDtlLGst";
			sSQLCMD += ", nRPDtlLTotal";
			sSQLCMD += ", sChartCode";
			sSQLCMD += ", sJobCode";
			sSQLCMD += ", sTaxCode";
			sSQLCMD += ", sRPChartTax";
			sSQLCMD += ", sInsert_id";
			sSQLCMD += ", dtInsert_dt";
			sSQLCMD += ", sLastUpdate_id";
			sSQLCMD += ", dtLastUpdate_dt";
			sSQLCMD += ", iConcurrency_id";
			// The key is written as a bare number. Every other value goes through a SQLCMDValue
			// helper that also receives the column name.
			sSQLCMD += ") VALUES ("+ m_iRPDtl_id;
			sSQLCMD += ", " + Int32ToSQLCMDValue("iRP_id",  iRP_id);
			sSQLCMD += ", " + StringToSQLCMDValue("sCompanyCode",  sCompanyCode);
			sSQLCMD += ", " + StringToSQLCMDValue("sRPNum",  sRPNum);
			sSQLCMD += ", " + StringToSQLCMDValue("sRPDtlDescription",  sRPDtlDescription);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlTAmt",  nRPDtlTAmt);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlTGst",  nRPDtlTGst);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlTTotal",  nRPDtlTTotal);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlAAmt",  nRPDtlAAmt);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlAGst",  nRPDtlAGst);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlATotal",  nRPDtlATotal);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlLAmt",  nRPDtlLAmt);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlLGst",  nRPDtlLGst);
			sSQLCMD += ", " + DoubleToSQLCMDValue("nRPDtlLTotal",  nRPDtlLTotal);
			sSQLCMD += ", " + StringToSQLCMDValue("sChartCode",  sChartCode);
			sSQLCMD += ", " + StringToSQLCMDValue("sJobCode",  sJobCode);
			sSQLCMD += ", " + StringToSQLCMDValue("sTaxCode",  sTaxCode);
			sSQLCMD += ", " + StringToSQLCMDValue("sRPChartTax",  sRPChartTax);
			sSQLCMD += ", " + StringToSQLCMDValue("sInsert_id",  sInsert_id);
			sSQLCMD += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQLCMD += ", " + StringToSQLCMDValue("sLastUpdate_id",  sLastUpdate_id);
			sSQLCMD += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQLCMD += ", " + Int16ToSQLCMDValue("iConcurrency_id",  iConcurrency_id);
			sSQLCMD += ")";
			return sSQLCMD;
		}

		public override string UpdateSQL()
		{
			// Each call raises iConcurrency_id, so building the text twice raises it by two; for
			// example, 3 becomes 4 on the first call.
			this.iConcurrency_id += 1;

			string sSQLCMD = "UPDATE jalrabexRPDtl2_Import SET ";
			sSQLCMD += "iRP_id = " + Int32ToSQLCMDValue("iRP_id", iRP_id) + ", ";
			sSQLCMD += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQLCMD += "sRPNum = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
			sSQLCMD += "sRPDtlDescription = " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription) + ", ";
			sSQLCMD += "nRPDtlTAmt = " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt) + ", ";
			sSQLCMD += "nRPDtlTGst = " + DoubleToSQLCMDValue("nRPDtlTGst", nRPDtlTGst) + ", ";
			sSQLCMD += "nRPDtlTTotal = " + DoubleToSQLCMDValue("nRPDtlTTotal", nRPDtlTTotal) + ", ";
			sSQLCMD += "nRPDtlAAmt = " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt) + ", ";
			sSQLCMD += "nRPDtlAGst = " + DoubleToSQLCMDValue("nRPDtlAGst", nRPDtlAGst) + ", ";
			sSQLCMD += "nRPDtlATotal = " + DoubleToSQLCMDValue("nRPDtlATotal", nRPDtlATotal) + ", ";
			sSQLCMD += "nRPDtlLAmt = " + DoubleToSQLCMDValue("nRPDtlLAmt", nRPDtlLAmt) + ", ";
			sSQLCMD += "nRPDtlLGst = " + DoubleToSQLCMDValue("nRPDtlLGst", nRPDtlLGst) + ", ";
			sSQLCMD += "nRPDtlLTotal = " + DoubleToSQLCMDValue("nRPDtlLTotal", nRPDtlLTotal) + ", ";
			sSQLCMD += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			sSQLCMD += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sSQLCMD += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sSQLCMD += "sRPChartTax = " + StringToSQLCMDValue("sRPChartTax", sRPChartTax) + ", ";
			sSQLCMD += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQLCMD += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQLCMD += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQLCMD += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQLCMD += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Removes the trailing ", " left by the last SET item before the WHERE clause is
			// appended.
			sSQLCMD = sSQLCMD.Substring(0, sSQLCMD.Length - 2);
			sSQLCMD += this.WhereFilterGet();
			return sSQLCMD;
		}

		public override string DeleteSQL()
		{
			string sSQLCMD = "DELETE FROM jalrabexRPDtl2_Import ";
			sSQLCMD += WhereFilterGet();
			return sSQLCMD;
		}

		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.iRP_id: return " WHERE iRP_id = " + iRP_id;
				case WhereFilters.FK_jalrabexRPDtl2_Import_jalrabexRP_Import: return " WHERE iRP_id = " + iRP_id;
				case WhereFilters.PK_jalrabexRPDtl2_Import: return " WHERE iRPDtl_id = " + iRPDtl_id;
				// The custom where text is appended after a single space, so it must bring its own
				// WHERE keyword.
				case WhereFilters.ISCDWhereCustom: return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey: return " WHERE iRPDtl_id = " + iRPDtl_id;
				case WhereFilters.None: return "";
				default: return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.iRP_id: return " ORDER BY iRP_id";
				// Unlike the custom where case, this one gets ORDER BY added, so the custom text
				// holds only the column list.
				case OrderByFilters.ISCDOrderByCustom: return " ORDER BY " + VALNOLIAOrderByCustom;
				default: return "";
			}
		}

		public int RowCount()
		{
			// Returns the count from the last LoadByPK or Open call.
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// Calls AllFieldToNull, then writes the backing fields directly. Because the setters
			// are skipped, no per-column FieldToNull or FieldToNotNull call runs here.
			AllFieldToNull();
			m_iRPDtl_id = FieldToInt32("iRPDtl_id");
			m_iRP_id = FieldToInt32("iRP_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sRPNum = FieldToString("sRPNum");
			m_sRPDtlDescription = FieldToString("sRPDtlDescription");
			m_nRPDtlTAmt = FieldToDouble("nRPDtlTAmt");
			m_nRPDtlTGst = FieldToDouble("nRPDtlTGst");
			m_nRPDtlTTotal = FieldToDouble("nRPDtlTTotal");
			m_nRPDtlAAmt = FieldToDouble("nRPDtlAAmt");
			m_nRPDtlAGst = FieldToDouble("nRPDtlAGst");
			m_nRPDtlATotal = FieldToDouble("nRPDtlATotal");
			m_nRPDtlLAmt = FieldToDouble("nRPDtlLAmt");
			m_nRPDtlLGst = FieldToDouble("nRPDtlLGst");
			m_nRPDtlLTotal = FieldToDouble("nRPDtlLTotal");
			m_sChartCode = FieldToString("sChartCode");
			m_sJobCode = FieldToString("sJobCode");
			m_sTaxCode = FieldToString("sTaxCode");
			m_sRPChartTax = FieldToString("sRPChartTax");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			// Writes the key as an attribute and every other column as a child element, which is
			// the shape LoadFromXML reads back. Numbers are written with ToString under the
			// current culture.
			xmlw.WriteStartElement("RPDtl2_Import");
			xmlw.WriteAttributeString("iRPDtl_id", this.iRPDtl_id.ToString());
			xmlw.WriteElementString("iRP_id", this.iRP_id.ToString());
			xmlw.WriteElementString("sCompanyCode", this.sCompanyCode);
			xmlw.WriteElementString("sRPNum", this.sRPNum);
			xmlw.WriteElementString("sRPDtlDescription", this.sRPDtlDescription);
			xmlw.WriteElementString("nRPDtlTAmt", this.nRPDtlTAmt.ToString());
			xmlw.WriteElementString("nRPDtlTGst", this.nRPDtlTGst.ToString());
			xmlw.WriteElementString("nRPDtlTTotal", this.nRPDtlTTotal.ToString());
			xmlw.WriteElementString("nRPDtlAAmt", this.nRPDtlAAmt.ToString());
			xmlw.WriteElementString("nRPDtlAGst", this.nRPDtlAGst.ToString());
			xmlw.WriteElementString("nRPDtlATotal", this.nRPDtlATotal.ToString());
			xmlw.WriteElementString("nRPDtlLAmt", this.nRPDtlLAmt.ToString());
			xmlw.WriteElementString("nRPDtlLGst", this.nRPDtlLGst.ToString());
			xmlw.WriteElementString("nRPDtlLTotal", this.nRPDtlLTotal.ToString());
			xmlw.WriteElementString("sChartCode", this.sChartCode);
			xmlw.WriteElementString("sJobCode", this.sJobCode);
			xmlw.WriteElementString("sTaxCode", this.sTaxCode);
			xmlw.WriteElementString("sRPChartTax", this.sRPChartTax);
			xmlw.WriteElementString("sInsert_id", this.sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", this.dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", this.sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", this.dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", this.iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Assigns through the setters, so the null and not-null marks are set again. If a
			// child element is missing, the indexer returns null and reading InnerText throws.
			// Decimals are parsed with the current culture, so they match SaveAsXML output only
			// when both run under the same culture.
			this.iRPDtl_id = ConvertToInt32(xmlData.Attributes["iRPDtl_id"].Value);
			this.iRP_id = ConvertToInt32(xmlData["iRP_id"].InnerText);
			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sRPNum = xmlData["sRPNum"].InnerText;
			this.sRPDtlDescription = xmlData["sRPDtlDescription"].InnerText;
			this.nRPDtlTAmt = Convert.ToDecimal(xmlData["nRPDtlTAmt"].InnerText);
			this.nRPDtlTGst = Convert.ToDecimal(xmlData["nRPDtlTGst"].InnerText);
			this.nRPDtlTTotal = Convert.ToDecimal(xmlData["nRPDtlTTotal"].InnerText);
			this.nRPDtlAAmt = Convert.ToDecimal(xmlData["nRPDtlAAmt"].InnerText);
			this.nRPDtlAGst = Convert.ToDecimal(xmlData["nRPDtlAGst"].InnerText);
			this.nRPDtlATotal = Convert.ToDecimal(xmlData["nRPDtlATotal"].InnerText);
			this.nRPDtlLAmt = Convert.ToDecimal(xmlData["nRPDtlLAmt"].InnerText);
			this.nRPDtlLGst = Convert.ToDecimal(xmlData["nRPDtlLGst"].InnerText);
			this.nRPDtlLTotal = Convert.ToDecimal(xmlData["nRPDtlLTotal"].InnerText);
			this.sChartCode = xmlData["sChartCode"].InnerText;
			this.sJobCode = xmlData["sJobCode"].InnerText;
			this.sTaxCode = xmlData["sTaxCode"].InnerText;
			this.sRPChartTax = xmlData["sRPChartTax"].InnerText;
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			// The next key is MAX plus one; for example, a highest id of 41 gives 42.
			string sSQLCMD = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl2_Import";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQLCMD, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQLCMD = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl2_Import";
			// Runs the same MAX query through the caller's transaction, so the read takes part in
			// that transaction.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQLCMD, tr)) + 1;
		}
	}	
}
