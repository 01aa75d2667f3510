/*
 * Maps one row of the jalrabexRPDtl3 table to an object. The schema class gives column names and
 * text limits. RPDtl3DC holds the column values, builds SELECT, INSERT, UPDATE and DELETE text
 * from them, and runs that text through VALNOLIAUtility on its Connection. The filter enums choose
 * the WHERE and ORDER BY clauses that WhereFilterGet and OrderByFilterGet append, so a filter and
 * the fields it reads must be set before any SQL is built. Open fills m_DataSet and resets the row
 * index, and Read then copies one row at a time into the fields; the XML methods write and read
 * the same fields.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using System.Data;
using System.Xml.Xsl;
using System.Web;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names as static strings so callers can refer to columns without literals; each
	/// MaxLength is the column's character limit, with 0 for the numeric and date columns.
	/// </summary>
	public class RPDtl3DCSchema {
		public static string iRPDtl_id { get { return "iRPDtl_id"; } }
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		public static string sRPNum { get { return "sRPNum"; } }
		public static string sChartCode { get { return "sChartCode"; } }
		public static string sRPDtlDescription { get { return "sRPDtlDescription"; } }
		public static string nRPDtlExchange { get { return "nRPDtlExchange"; } }
		public static string sCurrencyCode { get { return "sCurrencyCode"; } }
		public static string nRPDtlTAmt { get { return "nRPDtlTAmt"; } }
		public static string nRPDtlAAmt { get { return "nRPDtlAAmt"; } }
		public static string nRPDtlPayTAmt { get { return "nRPDtlPayTAmt"; } }
		public static string nRPDtlPayAAmt { get { return "nRPDtlPayAAmt"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		public static int iRPDtl_idMaxLength { get { return 0; } }
		public static int sCompanyCodeMaxLength { get { return 4; } }
		public static int sRPNumMaxLength { get { return 20; } }
		public static int sChartCodeMaxLength { get { return 20; } }
		public static int sRPDtlDescriptionMaxLength { get { return 1000; } }
		public static int nRPDtlExchangeMaxLength { get { return 0; } }
		public static int sCurrencyCodeMaxLength { get { return 3; } }
		public static int nRPDtlTAmtMaxLength { get { return 0; } }
		public static int nRPDtlAAmtMaxLength { get { return 0; } }
		public static int nRPDtlPayTAmtMaxLength { get { return 0; } }
		public static int nRPDtlPayAAmtMaxLength { get { return 0; } }
		public static int sInsert_idMaxLength { get { return 50; } }
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		public static int iConcurrency_idMaxLength { get { return 0; } }
	}//end RPDtl3DCSchema

	/// <summary>
	/// Data object for one jalrabexRPDtl3 row whose single key column, iRPDtl_id, is named in
	/// PKFields by the default constructor.
	/// </summary>
	public class RPDtl3DC : ISCDDC
	{
		#region Enums
		/// <summary>
		/// Only sCompanyCode and ISCDOrderByCustom add an ORDER BY clause; None or any other value
		/// adds nothing.
		/// </summary>
		public enum OrderByFilters 
		{
			sCompanyCode = 1,
			None = 0,ISCDOrderByCustom = 255
		}

		public enum SelectFilters 
		{
			All,
			ISCDSelectCustom = 255
		}

		/// <summary>
		/// PK_jalrabexRPDtl3 and PrimaryKey build the same clause; a value outside those listed
		/// makes WhereFilterGet return WHERE 0 = 1, so no row matches.
		/// </summary>
		public enum WhereFilters 
		{
			sCompanyCode = 1,
			FK_jalrabexRPDtl3_jalrabexChart = 2,
			FK_jalrabexRPDtl3_jalrabexCurrency = 3,
			FK_jalrabexRPDtl3_jalrabexRP = 4,
			PK_jalrabexRPDtl3 = 5,
			None = 0,ISCDWhereCustom = 255,
			PrimaryKey = 256
		}

		#endregion  Enums

		#region Constructors
		public RPDtl3DC()
		{
			PKFields = new string[1] {"iRPDtl_id"};
		}

		/// <summary>
		/// Chains to the default constructor so PKFields is set before Connection is assigned.
		/// </summary>
		public RPDtl3DC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		#endregion  Constructors

		#region Private Properties
		/// <summary>
		/// Each filter starts at its enum's zero value (All, None, None), so a new object selects
		/// the whole table with no WHERE and no ORDER BY.
		/// </summary>
		private RPDtl3DC.SelectFilters m_SelectFilter;
		private RPDtl3DC.WhereFilters m_WhereFilter;
		private RPDtl3DC.OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL replaces m_iRPDtl_id with the generated key; set it false to insert
		/// with the id already assigned.
		/// </summary>
		private bool m_PKGenerate = true;

		private int m_iRPDtl_id;
		/// <summary>
		/// Text columns start as empty strings, while the four audit fields below start as null.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sRPNum = "";
		private string m_sChartCode = "";
		private string m_sRPDtlDescription = "";
		private decimal m_nRPDtlExchange;
		private string m_sCurrencyCode = "";
		private decimal m_nRPDtlTAmt;
		private decimal m_nRPDtlAAmt;
		private decimal m_nRPDtlPayTAmt;
		private decimal m_nRPDtlPayAAmt;
		private string m_sInsert_id;
		/// <summary>
		/// Insert and update dates are kept as strings, not DateTime, both here and in the XML.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		#endregion  Private Properties

		#region Public Properties
		public RPDtl3DC.SelectFilters SelectFilter 
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		public RPDtl3DC.WhereFilters WhereFilter 
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		public RPDtl3DC.OrderByFilters OrderByFilter 
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}

		public bool PKGenerate 
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		public int iRPDtl_id 
		{
			get { return m_iRPDtl_id; }
			set { m_iRPDtl_id = value; }
		}

		public string TableName
		{ 
			get { return "jalrabexRPDtl3";}
		}

		public string sCompanyCode 
		{
			get { return m_sCompanyCode; }
			// Assigning through a property marks the column not null; FillProperties writes the
			// fields directly and skips this marking.
			set { m_sCompanyCode = value; this.FieldToNotNull("sCompanyCode"); }
		}

		public string sRPNum 
		{
			get { return m_sRPNum; }
			set { m_sRPNum = value; this.FieldToNotNull("sRPNum"); }
		}

		public string sChartCode 
		{
			get { return m_sChartCode; }
			set 
			{ 
					m_sChartCode = value; 
					// A null, empty or whitespace-only value marks the column null, while the
					// field still keeps the value as given, spaces included.
					if (value == null || value.Trim() == "") this.FieldToNull("sChartCode");
					else this.FieldToNotNull("sChartCode");
			}
		}

		public string sRPDtlDescription 
		{
			get { return m_sRPDtlDescription; }
			set 
			{ 
					m_sRPDtlDescription = value; 
					if (value == null || value.Trim() == "") this.FieldToNull("sRPDtlDescription");
					else this.FieldToNotNull("sRPDtlDescription");
			}
		}

		public decimal nRPDtlExchange 
		{
			get { return m_nRPDtlExchange; }
			set { m_nRPDtlExchange = value; this.FieldToNotNull("nRPDtlExchange"); }
		}

		public string sCurrencyCode 
		{
			get { return m_sCurrencyCode; }
			set 
			{ 
					m_sCurrencyCode = value; 
					if (value == null || value.Trim() == "") this.FieldToNull("sCurrencyCode");
					else this.FieldToNotNull("sCurrencyCode");
			}
		}

		public decimal nRPDtlTAmt 
		{
			get { return m_nRPDtlTAmt; }
			set { m_nRPDtlTAmt = value; this.FieldToNotNull("nRPDtlTAmt"); }
		}

		public decimal nRPDtlAAmt 
		{
			get { return m_nRPDtlAAmt; }
			set { m_nRPDtlAAmt = value; this.FieldToNotNull("nRPDtlAAmt"); }
		}

		public decimal nRPDtlPayTAmt 
		{
			get { return m_nRPDtlPayTAmt; }
			set { m_nRPDtlPayTAmt = value; this.FieldToNotNull("nRPDtlPayTAmt"); }
		}

		public decimal nRPDtlPayAAmt 
		{
			get { return m_nRPDtlPayAAmt; }
			set { m_nRPDtlPayAAmt = value; this.FieldToNotNull("nRPDtlPayAAmt"); }
		}

		public string sInsert_id 
		{
			get { return m_sInsert_id; }
			set { m_sInsert_id = value; this.FieldToNotNull("sInsert_id"); }
		}

		public string dtInsert_dt 
		{
			get { return m_dtInsert_dt; }
			set { m_dtInsert_dt = value; this.FieldToNotNull("dtInsert_dt"); }
		}

		public string sLastUpdate_id 
		{
			get { return m_sLastUpdate_id; }
			set { m_sLastUpdate_id = value; this.FieldToNotNull("sLastUpdate_id"); }
		}

		public string dtLastUpdate_dt 
		{
			get { return m_dtLastUpdate_dt; }
			set { m_dtLastUpdate_dt = value; this.FieldToNotNull("dtLastUpdate_dt"); }
		}

		public short iConcurrency_id 
		{
			get { return m_iConcurrency_id; }
			set { m_iConcurrency_id = value; this.FieldToNotNull("iConcurrency_id"); }
		}

		#endregion  Public Properties

		#region Public Methods
		/// <summary>
		/// Leaves WhereFilter at PrimaryKey and iRPDtl_id at iPK, so a later UpdateSQL or DeleteSQL
		/// targets the same row; if the count is not exactly one, iDataTableIndex is set to -1
		/// before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRPDtl_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// Gets the next key from GetNewPrimaryKey on Connection, without a transaction, and runs
		/// the INSERT.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL raises iConcurrency_id before writing it, so a row stored with 1 after insert
		/// is stored with 2 after one update.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRPDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRPDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes the rows matched by the current WhereFilter, so the filter and the fields it
		/// reads must be set first.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Runs the current SELECT and moves the index to the first row; isUseBuffer chooses
		/// getDataSetBuffer over getDataSet.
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
		/// Open must have run first. With three rows, the calls return true at indexes 0, 1 and 2,
		/// each filling the fields, and return false at index 3.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1))
				return false;

			FillProperties();
			iDataTableIndex ++;
			return true;
		}

		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows unchanged.
		/// </summary>
		public System.Data.DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		/// <summary>
		/// ISCDSelectCustom returns VALNOLIASelectCustom as it stands, with no WHERE or ORDER BY
		/// appended; every other value selects all columns with the current clauses.
		/// </summary>
		public override string SelectSQL() {
			switch (m_SelectFilter) {
				case SelectFilters.ISCDSelectCustom:
				return VALNOLIASelectCustom;
			}
			return "SELECT * FROM jalrabexRPDtl3 "
			 + WhereFilterGet() + OrderByFilterGet();
		}

		public override string InsertSQL()
		{
			return InsertSQL(this.GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(this.GetNewPrimaryKey(tr));
		}

		
		/// <summary>
		/// Sets iConcurrency_id to 1 through its setter. When PKGenerate is true, it also replaces
		/// the key with iNextID; for example, a table whose MAX(iRPDtl_id) is 41 gets a row with
		/// 42. Every column is listed, so unset fields are written as they currently stand.
		/// </summary>
		public override string InsertSQL(int iNextID) {
			this.iConcurrency_id = 1;
			if (m_PKGenerate)
				this.m_iRPDtl_id = iNextID;
			string sSQL;
			sSQL  = "INSERT INTO jalrabexRPDtl3 (iRPDtl_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sRPNum";
			sSQL += ", sChartCode";
			sSQL += ", sRPDtlDescription";
			sSQL += ", nRPDtlExchange";
			sSQL += ", sCurrencyCode";
			sSQL += ", nRPDtlTAmt";
			sSQL += ", nRPDtlAAmt";
			sSQL += ", nRPDtlPayTAmt";
			sSQL += ", nRPDtlPayAAmt";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			// The key is written as a bare number; every other value goes through a typed
			// converter together with its column name.
			sSQL += ") VALUES (" + this.m_iRPDtl_id + "";

			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + "";
			sSQL += ", " + StringToSQLCMDValue("sRPNum", this.sRPNum) + "";
			sSQL += ", " + StringToSQLCMDValue("sChartCode", this.sChartCode) + "";
			sSQL += ", " + StringToSQLCMDValue("sRPDtlDescription", this.sRPDtlDescription) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlExchange", this.nRPDtlExchange) + "";
			sSQL += ", " + StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlTAmt", this.nRPDtlTAmt) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlAAmt", this.nRPDtlAAmt) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlPayTAmt", this.nRPDtlPayTAmt) + "";
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlPayAAmt", this.nRPDtlPayAAmt) + "";
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + "";
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + "";
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + "";
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + "";
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + "";
			sSQL += ")";

			return sSQL;
		}

		public override string UpdateSQL()
		{
			// Incrementing here is a side effect of building the text, so calling UpdateSQL twice
			// raises the counter by two.
			this.iConcurrency_id +=1;
			String sSQL;

			sSQL = "UPDATE jalrabexRPDtl3 SET ";
			sSQL += "sCompanyCode" + " = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sRPNum" + " = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
			sSQL += "sChartCode" + " = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			sSQL += "sRPDtlDescription" + " = " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription) + ", ";
			sSQL += "nRPDtlExchange" + " = " + DoubleToSQLCMDValue("nRPDtlExchange", nRPDtlExchange) + ", ";
			sSQL += "sCurrencyCode" + " = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			sSQL += "nRPDtlTAmt" + " = " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt) + ", ";
			sSQL += "nRPDtlAAmt" + " = " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt) + ", ";
			sSQL += "nRPDtlPayTAmt" + " = " + DoubleToSQLCMDValue("nRPDtlPayTAmt", nRPDtlPayTAmt) + ", ";
			sSQL += "nRPDtlPayAAmt" + " = " + DoubleToSQLCMDValue("nRPDtlPayAAmt", nRPDtlPayAAmt) + ", ";
			sSQL += "sInsert_id" + " = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt" + " = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id" + " = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt" + " = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id" + " = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Removes the trailing comma and space left after the last column.
			sSQL = sSQL.Substring(0, sSQL.Length - 2);
			// The WHERE clause comes from the current filter, which is why UpdateByPK sets
			// PrimaryKey first.
			sSQL += WhereFilterGet();

			return sSQL;
		}

		public override string DeleteSQL()
		{
			string sSQL;

			sSQL = "DELETE FROM jalrabexRPDtl3 ";
			sSQL += WhereFilterGet();

			return sSQL;
		}

		/// <summary>
		/// Each clause starts with a space so it can follow the table name directly; string values
		/// pass through ConvertStringForSQL and are quoted.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl3_jalrabexChart:
					return " WHERE sChartCode = '" + ConvertStringForSQL(this.sChartCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl3_jalrabexCurrency:
					return " WHERE sCurrencyCode = '" + ConvertStringForSQL(this.sCurrencyCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl3_jalrabexRP:
					// The parent row is matched on two columns, company code and RP number.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "' AND sRPNum = '" + ConvertStringForSQL(this.sRPNum) + "'";
				case WhereFilters.PK_jalrabexRPDtl3:
					return " WHERE iRPDtl_id = " + iRPDtl_id + "";
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iRPDtl_id = " + iRPDtl_id + "";
				case WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1";
			} //switch
		}

		/// <summary>
		/// The custom case places VALNOLIAOrderByCustom right after ORDER BY.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			} //switch
		}

		/// <summary>
		/// Returns the count set by the last Open or LoadByPK; GetDataSet does not change it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Calls AllFieldToNull, then reads each column of the row at iDataTableIndex into the
		/// backing fields, bypassing the setters and their null marking.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			this.m_iRPDtl_id = this.FieldToInt32("iRPDtl_id");
			this.m_sCompanyCode = this.FieldToString("sCompanyCode");
			this.m_sRPNum = this.FieldToString("sRPNum");
			this.m_sChartCode = this.FieldToString("sChartCode");
			this.m_sRPDtlDescription = this.FieldToString("sRPDtlDescription");
			this.m_nRPDtlExchange = this.FieldToDouble("nRPDtlExchange");
			this.m_sCurrencyCode = this.FieldToString("sCurrencyCode");
			this.m_nRPDtlTAmt = this.FieldToDouble("nRPDtlTAmt");
			this.m_nRPDtlAAmt = this.FieldToDouble("nRPDtlAAmt");
			this.m_nRPDtlPayTAmt = this.FieldToDouble("nRPDtlPayTAmt");
			this.m_nRPDtlPayAAmt = this.FieldToDouble("nRPDtlPayAAmt");
			this.m_sInsert_id = this.FieldToString("sInsert_id");
			this.m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
		}

		#endregion

		#region XML
		/// <summary>
		/// Writes one RPDtl3 element with the key as an attribute and every other column as a child
		/// element; LoadFromXML reads this same layout back.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("RPDtl3");

			xmlw.WriteAttributeString("iRPDtl_id", m_iRPDtl_id.ToString());

			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sRPNum", m_sRPNum);
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("sRPDtlDescription", m_sRPDtlDescription);
			xmlw.WriteElementString("nRPDtlExchange", m_nRPDtlExchange.ToString());
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nRPDtlTAmt", m_nRPDtlTAmt.ToString());
			xmlw.WriteElementString("nRPDtlAAmt", m_nRPDtlAAmt.ToString());
			xmlw.WriteElementString("nRPDtlPayTAmt", m_nRPDtlPayTAmt.ToString());
			xmlw.WriteElementString("nRPDtlPayAAmt", m_nRPDtlPayAAmt.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Unlike FillProperties, this assigns through the setters, so each column is marked not
		/// null, except that a blank chart code, description or currency is marked null. A missing
		/// child element makes the indexer return null, and reading InnerText on it throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			this.iRPDtl_id = ConvertToInt32(xmlData.Attributes["iRPDtl_id"].Value);

			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sRPNum = xmlData["sRPNum"].InnerText;
			this.sChartCode = xmlData["sChartCode"].InnerText;
			this.sRPDtlDescription = xmlData["sRPDtlDescription"].InnerText;
			this.nRPDtlExchange = Convert.ToDecimal(xmlData["nRPDtlExchange"].InnerText);
			this.sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			this.nRPDtlTAmt = Convert.ToDecimal(xmlData["nRPDtlTAmt"].InnerText);
			this.nRPDtlAAmt = Convert.ToDecimal(xmlData["nRPDtlAAmt"].InnerText);
			this.nRPDtlPayTAmt = Convert.ToDecimal(xmlData["nRPDtlPayTAmt"].InnerText);
			this.nRPDtlPayAAmt = Convert.ToDecimal(xmlData["nRPDtlPayAAmt"].InnerText);
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#endregion

		#region AutoNumber
		/// <summary>
		/// Reads MAX(iRPDtl_id) on Connection and adds one, so 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl3";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}

		/// <summary>
		/// Runs the same query on tr, so rows inserted earlier in that transaction count toward the
		/// maximum.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl3";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
		}
		#endregion
	}//end class RPDtl3DC
}//end namespace
