/*
 * Reads and writes rows of the jalrabexJEDtl_Log table by building SQL text and passing it to
 * VALNOLIAUtility over the Connection held by the ISCDDC base. JEDtl_LogDCSchema gives each
 * column's name and a maximum length. JEDtl_LogDC holds one row's values in private fields. The
 * SelectFilter, WhereFilter and OrderByFilter set before a call decide which text SelectSQL,
 * UpdateSQL and DeleteSQL produce. Rows are loaded either with Open followed by repeated Read, or
 * with LoadByPK; both fill the fields through FillProperties from the inherited m_DataSet at
 * iDataTableIndex, and SaveAsXML and LoadFromXML carry the same values to and from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Gives each column name of the table as a string, so callers can refer to columns without
	/// writing the names as literals, plus one MaxLength property per column.
	/// </summary>
	public class JEDtl_LogDCSchema
	{
		public static string iJEDtl_id
		{
			get
			{
				return "iJEDtl_id";
			}
		}
		public static string iJE_id
		{
			get
			{
				return "iJE_id";
			}
		}
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}
		public static string sJENum
		{
			get
			{
				return "sJENum";
			}
		}
		public static string sChartCode
		{
			get
			{
				return "sChartCode";
			}
		}
		public static string sBPCode
		{
			get
			{
				return "sBPCode";
			}
		}
		public static string sDocuType
		{
			get
			{
				return "sDocuType";
			}
		}
		public static string sDocuNum
		{
			get
			{
				return "sDocuNum";
			}
		}
		public static string isDebit
		{
			get
			{
				return "isDebit";
			}
		}
		public static string sJERef
		{
			get
			{
				return "sJERef";
			}
		}
		public static string sJEDescription
		{
			get
			{
				return "sJEDescription";
			}
		}
		public static string nJEDtlTAmt
		{
			get
			{
				return "nJEDtlTAmt";
			}
		}
		public static string sCurrencyCode
		{
			get
			{
				return "sCurrencyCode";
			}
		}
		public static string nJEDtlExchange
		{
			get
			{
				return "nJEDtlExchange";
			}
		}
		public static string nJEDtlAAmt
		{
			get
			{
				return "nJEDtlAAmt";
			}
		}
		public static string sTaxCode
		{
			get
			{
				return "sTaxCode";
			}
		}
		public static string sJobCode
		{
			get
			{
				return "sJobCode";
			}
		}
		public static string sCostCode
		{
			get
			{
				return "sCostCode";
			}
		}
		public static string nJEDtlLAmt
		{
			get
			{
				return "nJEDtlLAmt";
			}
		}
		public static string nTaxTAmt
		{
			get
			{
				return "nTaxTAmt";
			}
		}
		public static string nTaxAAmt
		{
			get
			{
				return "nTaxAAmt";
			}
		}
		public static string nTaxLAmt
		{
			get
			{
				return "nTaxLAmt";
			}
		}
		public static string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}
		public static string dtInsert_dt
		{
			get
			{
				return "dtInsert_dt";
			}
		}
		public static string sLastUpdate_id
		{
			get
			{
				return "sLastUpdate_id";
			}
		}
		public static string dtLastUpdate_dt
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}
		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}

		/// <summary>
		/// MaxLength is 0 for the id, flag, amount, date and concurrency columns; only text columns
		/// carry a real limit, such as 4 for sCompanyCode and 4000 for sJEDescription.
		/// </summary>
		public static int iJEDtl_idMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int iJE_idMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}
		public static int sJENumMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sChartCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sBPCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sDocuTypeMaxLength
		{
			get
			{
				return 2;
			}
		}
		public static int sDocuNumMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int isDebitMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sJERefMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sJEDescriptionMaxLength
		{
			get
			{
				return 4000;
			}
		}
		public static int nJEDtlTAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sCurrencyCodeMaxLength
		{
			get
			{
				return 3;
			}
		}
		public static int nJEDtlExchangeMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nJEDtlAAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sTaxCodeMaxLength
		{
			get
			{
				return 10;
			}
		}
		public static int sJobCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sCostCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int nJEDtlLAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nTaxTAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nTaxAAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nTaxLAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sInsert_idMaxLength
		{
			get
			{
				return 50;
			}
		}
		public static int dtInsert_dtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return 50;
			}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Holds one row of jalrabexJEDtl_Log and builds the SQL that reads or changes it; filter
	/// state, the current DataSet and the row cursor all live on the instance, so one object should
	/// not serve two queries at once.
	/// </summary>
	public class JEDtl_LogDC : ISCDDC
	{
		/// <summary>
		/// VALNOLIASelectCustom makes SelectSQL return the inherited VALNOLIASelectCustom text as
		/// it stands; All builds SELECT * with the where and order clauses.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// VALNOLIAOrderByCustom appends the inherited VALNOLIAOrderByCustom text after " ORDER BY
		/// ", so that text must hold only the column list.
		/// </summary>
		public enum OrderByFilters
		{
			iJE_id = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		/// <summary>
		/// iJE_id and FK_jalrabexJEDtl_Log_jalrabexJE_Log both filter on iJE_id, and
		/// PK_jalrabexJEDtl_Log and PrimaryKey both filter on iJEDtl_id; the ...ByPK methods set
		/// PrimaryKey themselves.
		/// </summary>
		public enum WhereFilters
		{
			iJE_id = 1,
			FK_jalrabexJEDtl_Log_jalrabexJE_Log = 2,
			PK_jalrabexJEDtl_Log = 3,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}

		/// <summary>
		/// The filter fields start at enum value 0, which is All, None and None, so a new object
		/// selects every row with no ORDER BY, and DeleteSQL or UpdateSQL without a WHERE clause.
		/// </summary>
		private JEDtl_LogDC.SelectFilters m_SelectFilter;
		private JEDtl_LogDC.WhereFilters m_WhereFilter;
		private JEDtl_LogDC.OrderByFilters m_OrderByFilter;
		/// <summary>
		/// While this is true, InsertSQL replaces m_iJEDtl_id with the key it is given; set it to
		/// false to insert with an iJEDtl_id the caller has already assigned.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iJEDtl_id;
		private int m_iJE_id;
		/// <summary>
		/// Most text columns start as "", but the audit fields below start as null.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sJENum = "";
		private string m_sChartCode = "";
		private string m_sBPCode = "";
		private string m_sDocuType = "";
		private string m_sDocuNum = "";
		private bool m_isDebit;
		private string m_sJERef = "";
		private string m_sJEDescription = "";
		private decimal m_nJEDtlTAmt;
		private string m_sCurrencyCode = "";
		private decimal m_nJEDtlExchange;
		private decimal m_nJEDtlAAmt;
		private string m_sTaxCode = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private decimal m_nJEDtlLAmt;
		private decimal m_nTaxTAmt;
		private decimal m_nTaxAAmt;
		private decimal m_nTaxLAmt;
		private string m_sInsert_id;
		/// <summary>
		/// The two dt fields hold dates as strings; DateTimeToSQLCMDValue converts them when
		/// writing and FieldToDateTime when reading.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		/// <summary>
		/// Names iJEDtl_id as the only key column in the inherited PKFields.
		/// </summary>
		public JEDtl_LogDC()
		{
			PKFields = new string[] { "iJEDtl_id" };
		}

		/// <summary>
		/// Chains to the parameterless constructor so PKFields is set before the connection is
		/// stored.
		/// </summary>
		public JEDtl_LogDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		public JEDtl_LogDC.SelectFilters SelectFilter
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
		public JEDtl_LogDC.WhereFilters WhereFilter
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
		public JEDtl_LogDC.OrderByFilters OrderByFilter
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
		/// Unlike the other column setters, this one calls neither FieldToNull nor FieldToNotNull.
		/// </summary>
		public int iJEDtl_id
		{
			get
			{
				return m_iJEDtl_id;
			}
			set
			{
				m_iJEDtl_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return "jalrabexJEDtl_Log";
			}
		}

		/// <summary>
		/// Required columns call FieldToNotNull on every set, whatever value is given.
		/// </summary>
		public int iJE_id
		{
			get
			{
				return m_iJE_id;
			}
			set
			{
				m_iJE_id = value;
				FieldToNotNull("iJE_id");
			}
		}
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
		public string sJENum
		{
			get
			{
				return m_sJENum;
			}
			set
			{
				m_sJENum = value;
				FieldToNotNull("sJENum");
			}
		}
		public string sChartCode
		{
			get
			{
				return m_sChartCode;
			}
			set
			{
				m_sChartCode = value;
				FieldToNotNull("sChartCode");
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
				// Null, "" or whitespace only, such as "  ", goes to FieldToNull; anything else
				// goes to FieldToNotNull. Either way the field keeps the value exactly as given.
				if (value == null || value.Trim() == "")
					FieldToNull("sBPCode");
				else
					FieldToNotNull("sBPCode");
			}
		}
		public string sDocuType
		{
			get
			{
				return m_sDocuType;
			}
			set
			{
				m_sDocuType = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuType");
				else
					FieldToNotNull("sDocuType");
			}
		}
		public string sDocuNum
		{
			get
			{
				return m_sDocuNum;
			}
			set
			{
				m_sDocuNum = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuNum");
				else
					FieldToNotNull("sDocuNum");
			}
		}
		public bool isDebit
		{
			get
			{
				return m_isDebit;
			}
			set
			{
				m_isDebit = value;
				FieldToNotNull("isDebit");
			}
		}
		public string sJERef
		{
			get
			{
				return m_sJERef;
			}
			set
			{
				m_sJERef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJERef");
				else
					FieldToNotNull("sJERef");
			}
		}
		public string sJEDescription
		{
			get
			{
				return m_sJEDescription;
			}
			set
			{
				m_sJEDescription = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJEDescription");
				else
					FieldToNotNull("sJEDescription");
			}
		}
		public decimal nJEDtlTAmt
		{
			get
			{
				return m_nJEDtlTAmt;
			}
			set
			{
				m_nJEDtlTAmt = value;
				FieldToNotNull("nJEDtlTAmt");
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
		public decimal nJEDtlExchange
		{
			get
			{
				return m_nJEDtlExchange;
			}
			set
			{
				m_nJEDtlExchange = value;
				FieldToNotNull("nJEDtlExchange");
			}
		}
		public decimal nJEDtlAAmt
		{
			get
			{
				return m_nJEDtlAAmt;
			}
			set
			{
				m_nJEDtlAAmt = value;
				FieldToNotNull("nJEDtlAAmt");
			}
		}
		public string sTaxCode
		{
			get
			{
				return m_sTaxCode;
			}
			set
			{
				m_sTaxCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sTaxCode");
				else
					FieldToNotNull("sTaxCode");
			}
		}
		public string sJobCode
		{
			get
			{
				return m_sJobCode;
			}
			set
			{
				m_sJobCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sJobCode");
				else
					FieldToNotNull("sJobCode");
			}
		}
		public string sCostCode
		{
			get
			{
				return m_sCostCode;
			}
			set
			{
				m_sCostCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sCostCode");
				else
					FieldToNotNull("sCostCode");
			}
		}
		public decimal nJEDtlLAmt
		{
			get
			{
				return m_nJEDtlLAmt;
			}
			set
			{
				m_nJEDtlLAmt = value;
				FieldToNotNull("nJEDtlLAmt");
			}
		}
		public decimal nTaxTAmt
		{
			get
			{
				return m_nTaxTAmt;
			}
			set
			{
				m_nTaxTAmt = value;
				FieldToNotNull("nTaxTAmt");
			}
		}
		public decimal nTaxAAmt
		{
			get
			{
				return m_nTaxAAmt;
			}
			set
			{
				m_nTaxAAmt = value;
				FieldToNotNull("nTaxAAmt");
			}
		}
		public decimal nTaxLAmt
		{
			get
			{
				return m_nTaxLAmt;
			}
			set
			{
				m_nTaxLAmt = value;
				FieldToNotNull("nTaxLAmt");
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
				// Calls FieldToNotNull even when value is null.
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

		/// <summary>
		/// Leaves WhereFilter at PrimaryKey and iJEDtl_id at iPK, so later UpdateSQL, DeleteSQL or
		/// Read on this object still target that key. SelectSQL still follows SelectFilter, so a
		/// custom select overrides the key lookup.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			this.WhereFilter = JEDtl_LogDC.WhereFilters.PrimaryKey;
			this.iJEDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only exactly one row puts the cursor at 0. Zero rows, or more than one, leave it at
			// -1, and FillProperties still runs with that index.
			if (m_TotalRows == 1)
				this.iDataTableIndex = 0;
			else
				this.iDataTableIndex = -1;
			this.FillProperties();
		}
		/// <summary>
		/// InsertSQL() first runs a separate MAX query to get the next key, and only then is the
		/// INSERT executed.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), Connection);
		}
		/// <summary>
		/// UpdateSQL raises iConcurrency_id by one as it builds the text. For example, a row loaded
		/// with 3 is written with 4, and the object keeps 4.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			this.WhereFilter = JEDtl_LogDC.WhereFilters.PrimaryKey;
			this.iJEDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = JEDtl_LogDC.WhereFilters.PrimaryKey;
			this.iJEDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}
		/// <summary>
		/// Uses whatever WhereFilter is set at the time. With None, DeleteSQL has no WHERE clause
		/// and removes every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}
		/// <summary>
		/// Resets the cursor to 0 before loading, so the first Read returns the first row.
		/// isUseBuffer picks getDataSetBuffer over getDataSet, and the row count is saved for
		/// RowCount.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			this.iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		/// <summary>
		/// Needs m_DataSet loaded by Open, LoadByPK or GetDataSet first. With 2 rows, indexes 0 and
		/// 1 each fill the fields and return true, then index 2 is greater than 1 and Read returns
		/// false.
		/// </summary>
		public bool Read()
		{
			if (this.iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			this.FillProperties();
			this.iDataTableIndex++;
			return true;
		}
		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so RowCount
		/// still reports the earlier load.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// The custom case ignores both the where and the order filters. For example, with
		/// WhereFilter iJE_id, iJE_id 7 and OrderByFilter iJE_id, the result is "SELECT * FROM
		/// jalrabexJEDtl_Log  WHERE iJE_id = 7 ORDER BY iJE_id".
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case JEDtl_LogDC.SelectFilters.VALNOLIASelectCustom :
					return VALNOLIASelectCustom;
				case JEDtl_LogDC.SelectFilters.All :
					return "SELECT * FROM jalrabexJEDtl_Log " + this.WhereFilterGet() + this.OrderByFilterGet();
			}
			return "SELECT * FROM jalrabexJEDtl_Log " + this.WhereFilterGet() + this.OrderByFilterGet();
		}

		/// <summary>
		/// Both overloads ask for MAX(iJEDtl_id)+1: this one on Connection, the next one inside tr.
		/// The key is fetched even when m_PKGenerate is false and iNextID is then ignored.
		/// </summary>
		public override string InsertSQL()
		{
			return this.InsertSQL(this.GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr)
		{
			return this.InsertSQL(this.GetNewPrimaryKey(tr));
		}
		public override string InsertSQL(int iNextID)
		{
			// Every new row starts at concurrency 1, set through the property so FieldToNotNull is
			// called for it.
			this.iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iJEDtl_id = iNextID;
			
			// The column list and the VALUES list must stay in the same order and count, 27 each.
			// Adding a column means adding it to both lists.
			string strSQL = "INSERT INTO jalrabexJEDtl_Log (iJEDtl_id";
			strSQL += ", iJE_id";
			strSQL += ", sCompanyCode";
			strSQL += ", sJENum";
			strSQL += ", sChartCode";
			strSQL += ", sBPCode";
			strSQL += ", sDocuType";
			strSQL += ", sDocuNum";
			strSQL += ", isDebit";
			strSQL += ", sJERef";
			strSQL += ", sJEDescription";
			strSQL += ", nJEDtlTAmt";
			strSQL += ", sCurrencyCode";
			strSQL += ", nJEDtlExchange";
			strSQL += ", nJEDtlAAmt";
			strSQL += ", sTaxCode";
			strSQL += ", sJobCode";
			strSQL += ", sCostCode";
			strSQL += ", nJEDtlLAmt";
			strSQL += ", nTaxTAmt";
			strSQL += ", nTaxAAmt";
			strSQL += ", nTaxLAmt";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			// The key is appended as the plain integer text, not through a ...ToSQLCMDValue helper
			// like the other values.
			strSQL += ") VALUES (" + this.m_iJEDtl_id ;
			strSQL += ", " + this.Int32ToSQLCMDValue("iJE_id", this.iJE_id);
			strSQL += ", " + this.StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
			strSQL += ", " + this.StringToSQLCMDValue("sJENum", this.sJENum);
			strSQL += ", " + this.StringToSQLCMDValue("sChartCode", this.sChartCode);
			strSQL += ", " + this.StringToSQLCMDValue("sBPCode", this.sBPCode);
			strSQL += ", " + this.StringToSQLCMDValue("sDocuType", this.sDocuType);
			strSQL += ", " + this.StringToSQLCMDValue("sDocuNum", this.sDocuNum);
			strSQL += ", " + this.BoolToSQLCMDValue("isDebit", this.isDebit);
			strSQL += ", " + this.StringToSQLCMDValue("sJERef", this.sJERef);
			strSQL += ", " + this.StringToSQLCMDValue("sJEDescription", this.sJEDescription);
			strSQL += ", " + this.DoubleToSQLCMDValue("nJEDtlTAmt", this.nJEDtlTAmt);
			strSQL += ", " + this.StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode);
			strSQL += ", " + this.DoubleToSQLCMDValue("nJEDtlExchange", this.nJEDtlExchange);
			strSQL += ", " + this.DoubleToSQLCMDValue("nJEDtlAAmt", this.nJEDtlAAmt);
			strSQL += ", " + this.StringToSQLCMDValue("sTaxCode", this.sTaxCode);
			strSQL += ", " + this.StringToSQLCMDValue("sJobCode", this.sJobCode);
			strSQL += ", " + this.StringToSQLCMDValue("sCostCode", this.sCostCode);
			strSQL += ", " + this.DoubleToSQLCMDValue("nJEDtlLAmt", this.nJEDtlLAmt);
			strSQL += ", " + this.DoubleToSQLCMDValue("nTaxTAmt", this.nTaxTAmt);
			strSQL += ", " + this.DoubleToSQLCMDValue("nTaxAAmt", this.nTaxAAmt);
			strSQL += ", " + this.DoubleToSQLCMDValue("nTaxLAmt", this.nTaxLAmt);
			strSQL += ", " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id);
			strSQL += ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
			strSQL += ", " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
			strSQL += ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
			strSQL += ", " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
			strSQL += ")";
			return strSQL;
		}

		public override string UpdateSQL()
		{
			// The increment happens before the text is built, so the new number is both written to
			// the row and kept on the object, even if the statement later fails.
			++this.iConcurrency_id;
			string strSQL = "UPDATE jalrabexJEDtl_Log SET ";
			strSQL += "iJE_id = " + this.Int32ToSQLCMDValue("iJE_id", this.iJE_id) + ", ";
			strSQL += "sCompanyCode = " + this.StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
			strSQL += "sJENum = " + this.StringToSQLCMDValue("sJENum", this.sJENum) + ", ";
			strSQL += "sChartCode = " + this.StringToSQLCMDValue("sChartCode", this.sChartCode) + ", ";
			strSQL += "sBPCode = " + this.StringToSQLCMDValue("sBPCode", this.sBPCode) + ", ";
			strSQL += "sDocuType = " + this.StringToSQLCMDValue("sDocuType", this.sDocuType) + ", ";
			strSQL += "sDocuNum = " + this.StringToSQLCMDValue("sDocuNum", this.sDocuNum) + ", ";
			strSQL += "isDebit = " + this.BoolToSQLCMDValue("isDebit", this.isDebit) + ", ";
			strSQL += "sJERef = " + this.StringToSQLCMDValue("sJERef", this.sJERef) + ", ";
			strSQL += "sJEDescription = " + this.StringToSQLCMDValue("sJEDescription", this.sJEDescription) + ", ";
			strSQL += "nJEDtlTAmt = " + this.DoubleToSQLCMDValue("nJEDtlTAmt", this.nJEDtlTAmt) + ", ";
			strSQL += "sCurrencyCode = " + this.StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode) + ", ";
			strSQL += "nJEDtlExchange = " + this.DoubleToSQLCMDValue("nJEDtlExchange", this.nJEDtlExchange) + ", ";
			strSQL += "nJEDtlAAmt = " + this.DoubleToSQLCMDValue("nJEDtlAAmt", this.nJEDtlAAmt) + ", ";
			strSQL += "sTaxCode = " + this.StringToSQLCMDValue("sTaxCode", this.sTaxCode) + ", ";
			strSQL += "sJobCode = " + this.StringToSQLCMDValue("sJobCode", this.sJobCode) + ", ";
			strSQL += "sCostCode = " + this.StringToSQLCMDValue("sCostCode", this.sCostCode) + ", ";
			strSQL += "nJEDtlLAmt = " + this.DoubleToSQLCMDValue("nJEDtlLAmt", this.nJEDtlLAmt) + ", ";
			strSQL += "nTaxTAmt = " + this.DoubleToSQLCMDValue("nTaxTAmt", this.nTaxTAmt) + ", ";
			strSQL += "nTaxAAmt = " + this.DoubleToSQLCMDValue("nTaxAAmt", this.nTaxAAmt) + ", ";
			strSQL += "nTaxLAmt = " + this.DoubleToSQLCMDValue("nTaxLAmt", this.nTaxLAmt) + ", ";
			strSQL += "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
			strSQL += "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
			strSQL += "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
			strSQL += "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
			strSQL += "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
			// Each SET item ends in ", ", so cutting the last two characters removes the trailing
			// comma before the WHERE is added. For example, "... iConcurrency_id = 4, " becomes
			// "... iConcurrency_id = 4" and then " WHERE iJEDtl_id = 12" is appended.
			strSQL = strSQL.Substring(0, strSQL.Length - 2) + this.WhereFilterGet();
			
			return strSQL;
		}

		/// <summary>
		/// The rows removed depend only on the current WhereFilter; see WhereFilterGet for each
		/// case.
		/// </summary>
		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM jalrabexJEDtl_Log ";
			strSQL += this.WhereFilterGet();
			
			return strSQL;
		}

		/// <summary>
		/// Values are joined into the text, and each clause starts with a space so it can follow
		/// the table name directly. The custom text gets only a leading space, so it must include
		/// its own WHERE keyword. Any enum value not listed yields " WHERE 0 = 1", which matches no
		/// row.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case JEDtl_LogDC.WhereFilters.iJE_id :
					return " WHERE iJE_id = " + this.iJE_id;
				case JEDtl_LogDC.WhereFilters.FK_jalrabexJEDtl_Log_jalrabexJE_Log :
					return " WHERE iJE_id = " + this.iJE_id;
				case JEDtl_LogDC.WhereFilters.PK_jalrabexJEDtl_Log :
					return " WHERE iJEDtl_id = " + this.iJEDtl_id;
				case JEDtl_LogDC.WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case JEDtl_LogDC.WhereFilters.PrimaryKey:
					return " WHERE iJEDtl_id = " + this.iJEDtl_id;
				case JEDtl_LogDC.WhereFilters.None :
					return "";
			}
			return " WHERE 0 = 1";
		}

		/// <summary>
		/// Unlisted values add no ORDER BY, the same as None.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case JEDtl_LogDC.OrderByFilters.iJE_id :
					return " ORDER BY iJE_id";
				case JEDtl_LogDC.OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case JEDtl_LogDC.OrderByFilters.None :
					return "";
			}
			return "";
		}

		/// <summary>
		/// Holds the count from the last Open or LoadByPK, not from GetDataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		/// <summary>
		/// Calls AllFieldToNull before reading, then reads every column of the row at
		/// iDataTableIndex. It writes the private fields directly, so the setters' FieldToNull and
		/// FieldToNotNull calls are skipped here.
		/// </summary>
		private void FillProperties()
		{
			this.AllFieldToNull();
			this.m_iJEDtl_id = this.FieldToInt32("iJEDtl_id");
			this.m_iJE_id = this.FieldToInt32("iJE_id");
			this.m_sCompanyCode = this.FieldToString("sCompanyCode");
			this.m_sJENum = this.FieldToString("sJENum");
			this.m_sChartCode = this.FieldToString("sChartCode");
			this.m_sBPCode = this.FieldToString("sBPCode");
			this.m_sDocuType = this.FieldToString("sDocuType");
			this.m_sDocuNum = this.FieldToString("sDocuNum");
			this.m_isDebit = this.FieldToBool("isDebit");
			this.m_sJERef = this.FieldToString("sJERef");
			this.m_sJEDescription = this.FieldToString("sJEDescription");
			this.m_nJEDtlTAmt = this.FieldToDouble("nJEDtlTAmt");
			this.m_sCurrencyCode = this.FieldToString("sCurrencyCode");
			this.m_nJEDtlExchange = this.FieldToDouble("nJEDtlExchange");
			this.m_nJEDtlAAmt = this.FieldToDouble("nJEDtlAAmt");
			this.m_sTaxCode = this.FieldToString("sTaxCode");
			this.m_sJobCode = this.FieldToString("sJobCode");
			this.m_sCostCode = this.FieldToString("sCostCode");
			this.m_nJEDtlLAmt = this.FieldToDouble("nJEDtlLAmt");
			this.m_nTaxTAmt = this.FieldToDouble("nTaxTAmt");
			this.m_nTaxAAmt = this.FieldToDouble("nTaxAAmt");
			this.m_nTaxLAmt = this.FieldToDouble("nTaxLAmt");
			this.m_sInsert_id = this.FieldToString("sInsert_id");
			this.m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// iJEDtl_id is written as an attribute and every other column as a child element of
		/// JEDtl_Log. Numbers and the bool use ToString, so they follow the current culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("JEDtl_Log");
			xmlw.WriteAttributeString("iJEDtl_id", this.m_iJEDtl_id.ToString());
			xmlw.WriteElementString("iJE_id", this.m_iJE_id.ToString());
			xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
			xmlw.WriteElementString("sJENum", this.m_sJENum);
			xmlw.WriteElementString("sChartCode", this.m_sChartCode);
			xmlw.WriteElementString("sBPCode", this.m_sBPCode);
			xmlw.WriteElementString("sDocuType", this.m_sDocuType);
			xmlw.WriteElementString("sDocuNum", this.m_sDocuNum);
			xmlw.WriteElementString("isDebit", this.m_isDebit.ToString());
			xmlw.WriteElementString("sJERef", this.m_sJERef);
			xmlw.WriteElementString("sJEDescription", this.m_sJEDescription);
			xmlw.WriteElementString("nJEDtlTAmt", this.m_nJEDtlTAmt.ToString());
			xmlw.WriteElementString("sCurrencyCode", this.m_sCurrencyCode);
			xmlw.WriteElementString("nJEDtlExchange", this.m_nJEDtlExchange.ToString());
			xmlw.WriteElementString("nJEDtlAAmt", this.m_nJEDtlAAmt.ToString());
			xmlw.WriteElementString("sTaxCode", this.m_sTaxCode);
			xmlw.WriteElementString("sJobCode", this.m_sJobCode);
			xmlw.WriteElementString("sCostCode", this.m_sCostCode);
			xmlw.WriteElementString("nJEDtlLAmt", this.m_nJEDtlLAmt.ToString());
			xmlw.WriteElementString("nTaxTAmt", this.m_nTaxTAmt.ToString());
			xmlw.WriteElementString("nTaxAAmt", this.m_nTaxAAmt.ToString());
			xmlw.WriteElementString("nTaxLAmt", this.m_nTaxLAmt.ToString());
			xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Expects the layout SaveAsXML writes. A missing child element makes the indexer return
		/// null, and reading InnerText then throws NullReferenceException. Values go through the
		/// public setters, so blank optional strings are routed to FieldToNull. Convert.ToDecimal
		/// uses the current culture, so the file reads back as written only under the culture that
		/// wrote it. Convert.ToBoolean accepts the "True"/"False" text that bool.ToString writes.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iJEDtl_id = ConvertToInt32(xmlData.Attributes["iJEDtl_id"].Value);
			iJE_id = ConvertToInt32(xmlData["iJE_id"].InnerText);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sJENum = xmlData["sJENum"].InnerText;
			sChartCode = xmlData["sChartCode"].InnerText;
			sBPCode = xmlData["sBPCode"].InnerText;
			sDocuType = xmlData["sDocuType"].InnerText;
			sDocuNum = xmlData["sDocuNum"].InnerText;
			isDebit = Convert.ToBoolean(xmlData["isDebit"].InnerText);
			sJERef = xmlData["sJERef"].InnerText;
			sJEDescription = xmlData["sJEDescription"].InnerText;
			nJEDtlTAmt = Convert.ToDecimal(xmlData["nJEDtlTAmt"].InnerText);
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			nJEDtlExchange = Convert.ToDecimal(xmlData["nJEDtlExchange"].InnerText);
			nJEDtlAAmt = Convert.ToDecimal(xmlData["nJEDtlAAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			nJEDtlLAmt = Convert.ToDecimal(xmlData["nJEDtlLAmt"].InnerText);
			nTaxTAmt = Convert.ToDecimal(xmlData["nTaxTAmt"].InnerText);
			nTaxAAmt = Convert.ToDecimal(xmlData["nTaxAAmt"].InnerText);
			nTaxLAmt = Convert.ToDecimal(xmlData["nTaxLAmt"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// Next key is the largest stored iJEDtl_id plus one; if the largest is 41, the new row
		/// gets 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL;
			strSQL = "SELECT MAX(iJEDtl_id) FROM jalrabexJEDtl_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection))+1;
		}
	
		/// <summary>
		/// Same query as the public overload, but run through the transaction tr instead of
		/// Connection.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL;
			strSQL = "SELECT MAX(iJEDtl_id) FROM jalrabexJEDtl_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr))+1;
		}
	
	}
}
