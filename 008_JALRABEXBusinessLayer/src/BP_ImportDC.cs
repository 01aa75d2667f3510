/*
 * Holds one row of jalrabexBP_Import in fields and turns them, with the chosen Select, Where and
 * OrderBy filters, into SELECT, INSERT, UPDATE and DELETE text that VALNOLIAUtility runs on
 * Connection. Reads keep the result in m_DataSet, with iDataTableIndex pointing at the current
 * row, and FillProperties copies that row into the fields. LoadByPK, UpdateByPK and DeleteByPK
 * switch WhereFilter to PrimaryKey themselves, while Open with Read, GetDataSet and Delete use
 * whatever filters are set. Inserts take MAX(iBP_id) + 1 as key unless PKGenerate is false and
 * start iConcurrency_id at 1, and each UpdateSQL raises it by one. SaveAsXML and LoadFromXML write
 * and read the same element layout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Maps one row of jalrabexBP_Import. Every SQL statement is built as text from the current
	/// property values and the selected Select, Where and OrderBy filters, so set the filters
	/// before calling any *SQL method.
	/// </summary>
	public class BP_ImportDC : ISCDDC
	{
	
		#region Private properties

		/// <summary>
		/// The three filters start at their zero values (All, None, None), so a new object selects
		/// every row, unfiltered and unsorted.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// True by default, so InsertSQL overwrites iBP_id with the next generated key.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iBP_id;
		private string m_sBPCode = "";
		private string m_sBPName = "";
		private string m_sBPUEN = "";
		private string m_sCompanyCode = "";
		private string m_sBPDtlCGroup = "";
		private string m_sBPDtlCTerm = "";
		private string m_sBPDtlCCurrency = "";
		private string m_sBPDtlCRemark = "";
		private bool m_isBPDtlCInclusive;
		private string m_sBPDtlVGroup = "";
		private string m_sBPDtlVTerm = "";
		private string m_sBPDtlVCurrency = "";
		private string m_sBPDtlVRemark = "";
		private bool m_isBPDtlVInclusive;
		private string m_sImportStatus = "";
		private string m_sImportResult = "";
		/// <summary>
		/// The audit fields start as null, unlike the other strings, which start as "".
		/// </summary>
		private string m_sInsert_id;
		/// <summary>
		/// Dates are held as strings: FillProperties reads them with FieldToDateTime, and the SQL
		/// builders format them with DateTimeToSQLCMDValue.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		
		#endregion
	
		#region Accessible properties

		/// <summary>
		/// Used to retrieve filtered data from the table corresponding to BP_ImportDC.SelectFilters enumeration the values possible options.
		/// </summary>
		public SelectFilters SelectFilter
		{
			get {return m_SelectFilter;}
			set {m_SelectFilter = value;}
		}
	
		/// <summary>
		/// Used to filter data from the table corresponding to BP_ImportDC.WhereFilters enumeration the values possible options.
		/// </summary>
		public WhereFilters WhereFilter
		{
			get {return m_WhereFilter;}
			set {m_WhereFilter = value;}
		}
	
		/// <summary>
		/// Used to sort data from the table corresponding to BP_ImportDC.OrderByFilters enumeration the values possible options.
		/// </summary>
		public OrderByFilters OrderByFilter
		{
			get {return m_OrderByFilter;}
			set {m_OrderByFilter = value;}
		}

		/// <summary> 
		/// False if iBP_id is generated outside the DAL.
		/// </summary>
		public bool PKGenerate
		{
			get {return m_PKGenerate;}
			set {m_PKGenerate = value;}
		}

		/// <summary>
		/// iBP_id
		/// </summary>
		public int iBP_id
		{
			get { return this.m_iBP_id; }
			set { this.m_iBP_id = value; }
		}

		/// <summary>
		/// Name of the SQL table corresponding to this DC.
		/// </summary>
		public string TableName
		{
			get { return "jalrabexBP_Import"; }
		}

		/// <summary>
		/// sBPCode
		/// </summary>
		public string sBPCode
		{
			get { return this.m_sBPCode; }
			// Marked not-null on every set, even for a blank value, unlike the optional string
			// columns below.
			set { this.m_sBPCode = value; FieldToNotNull("sBPCode");}
		}

		/// <summary>
		/// sBPName
		/// </summary>
		public string sBPName
		{
			get { return this.m_sBPName; }
			set { this.m_sBPName = value; FieldToNotNull("sBPName");}
		}

		/// <summary>
		/// sBPUEN
		/// </summary>
		public string sBPUEN
		{
			get { return this.m_sBPUEN; }
			// A null, empty or whitespace-only value is flagged null through FieldToNull, but the
			// field keeps the text as given, so "  " is stored as "  " and flagged null.
			set { this.m_sBPUEN = value; if (value == null || value.Trim() == "") FieldToNull("sBPUEN"); else FieldToNotNull("sBPUEN");}
		}

		/// <summary>
		/// sCompanyCode
		/// </summary>
		public string sCompanyCode
		{
			get { return this.m_sCompanyCode; }
			set { this.m_sCompanyCode = value; if (value == null || value.Trim() == "") FieldToNull("sCompanyCode"); else FieldToNotNull("sCompanyCode");}
		}

		/// <summary>
		/// sBPDtlCGroup
		/// </summary>
		public string sBPDtlCGroup
		{
			get { return this.m_sBPDtlCGroup; }
			set { this.m_sBPDtlCGroup = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlCGroup"); else FieldToNotNull("sBPDtlCGroup");}
		}

		/// <summary>
		/// sBPDtlCTerm
		/// </summary>
		public string sBPDtlCTerm
		{
			get { return this.m_sBPDtlCTerm; }
			set { this.m_sBPDtlCTerm = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlCTerm"); else FieldToNotNull("sBPDtlCTerm");}
		}

		/// <summary>
		/// sBPDtlCCurrency
		/// </summary>
		public string sBPDtlCCurrency
		{
			get { return this.m_sBPDtlCCurrency; }
			set { this.m_sBPDtlCCurrency = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlCCurrency"); else FieldToNotNull("sBPDtlCCurrency");}
		}

		/// <summary>
		/// sBPDtlCRemark
		/// </summary>
		public string sBPDtlCRemark
		{
			get { return this.m_sBPDtlCRemark; }
			set { this.m_sBPDtlCRemark = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlCRemark"); else FieldToNotNull("sBPDtlCRemark");}
		}

		/// <summary>
		/// isBPDtlCInclusive
		/// </summary>
		public bool isBPDtlCInclusive
		{
			get { return this.m_isBPDtlCInclusive; }
			// A bool cannot be blank, so it is always flagged not-null.
			set { this.m_isBPDtlCInclusive = value; FieldToNotNull("isBPDtlCInclusive");}
		}

		/// <summary>
		/// sBPDtlVGroup
		/// </summary>
		public string sBPDtlVGroup
		{
			get { return this.m_sBPDtlVGroup; }
			set { this.m_sBPDtlVGroup = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlVGroup"); else FieldToNotNull("sBPDtlVGroup");}
		}

		/// <summary>
		/// sBPDtlVTerm
		/// </summary>
		public string sBPDtlVTerm
		{
			get { return this.m_sBPDtlVTerm; }
			set { this.m_sBPDtlVTerm = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlVTerm"); else FieldToNotNull("sBPDtlVTerm");}
		}

		/// <summary>
		/// sBPDtlVCurrency
		/// </summary>
		public string sBPDtlVCurrency
		{
			get { return this.m_sBPDtlVCurrency; }
			set { this.m_sBPDtlVCurrency = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlVCurrency"); else FieldToNotNull("sBPDtlVCurrency");}
		}

		/// <summary>
		/// sBPDtlVRemark
		/// </summary>
		public string sBPDtlVRemark
		{
			get { return this.m_sBPDtlVRemark; }
			set { this.m_sBPDtlVRemark = value; if (value == null || value.Trim() == "") FieldToNull("sBPDtlVRemark"); else FieldToNotNull("sBPDtlVRemark");}
		}

		/// <summary>
		/// isBPDtlVInclusive
		/// </summary>
		public bool isBPDtlVInclusive
		{
			get { return this.m_isBPDtlVInclusive; }
			set { this.m_isBPDtlVInclusive = value; FieldToNotNull("isBPDtlVInclusive");}
		}

		/// <summary>
		/// sImportStatus
		/// </summary>
		public string sImportStatus
		{
			get { return this.m_sImportStatus; }
			set { this.m_sImportStatus = value; if (value == null || value.Trim() == "") FieldToNull("sImportStatus"); else FieldToNotNull("sImportStatus");}
		}

		/// <summary>
		/// sImportResult
		/// </summary>
		public string sImportResult
		{
			get { return this.m_sImportResult; }
			set { this.m_sImportResult = value; if (value == null || value.Trim() == "") FieldToNull("sImportResult"); else FieldToNotNull("sImportResult");}
		}

		/// <summary>
		/// sInsert_id
		/// </summary>
		public string sInsert_id
		{
			get { return this.m_sInsert_id; }
			// The audit setters flag not-null on every set, including a null value.
			set { this.m_sInsert_id = value; FieldToNotNull("sInsert_id");}
		}

		/// <summary>
		/// dtInsert_dt
		/// </summary>
		public string dtInsert_dt
		{
			get { return this.m_dtInsert_dt; }
			set { this.m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");}
		}

		/// <summary>
		/// sLastUpdate_id
		/// </summary>
		public string sLastUpdate_id
		{
			get { return this.m_sLastUpdate_id; }
			set { this.m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");}
		}

		/// <summary>
		/// dtLastUpdate_dt
		/// </summary>
		public string dtLastUpdate_dt
		{
			get { return this.m_dtLastUpdate_dt; }
			set { this.m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");}
		}

		/// <summary>
		/// iConcurrency_id
		/// </summary>
		public short iConcurrency_id
		{
			get { return this.m_iConcurrency_id; }
			// Goes through FieldToNotNull like the other setters; InsertSQL and UpdateSQL assign
			// it through this property.
			set { this.m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");}
		}
		#endregion
	
		/// <summary>
		/// PKFields names the key column for the base class; iBP_id is the only one.
		/// </summary>
		public BP_ImportDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iBP_id";
		}

		public BP_ImportDC(SqlConnection cn) : this()
		{
			// Every load and execute call below runs on this connection, so it must be set before
			// any of them.
			Connection = cn;
		}

		public virtual void LoadByPK(int iPK)
		{
			// The filter stays PrimaryKey after the call, so later SelectSQL or DeleteSQL calls on
			// this object also match only this key.
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iBP_id = iPK;
			this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
			// The index is 0 only when exactly one row came back; on zero rows it is -1 before
			// FillProperties, so the field values then depend on how the base Field* readers treat
			// that index.
			if (this.m_TotalRows == 1) this.iDataTableIndex = 0; else this.iDataTableIndex = -1;
			this.FillProperties();
		}

		public virtual void Insert()
		{
			// InsertSQL first runs SELECT MAX(iBP_id), so one insert makes two round trips on the
			// connection.
			VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), this.Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iBP_id = iPK;
			// UpdateSQL raises iConcurrency_id in memory before the statement runs, so the object
			// holds the new number even if execution fails; the WHERE matches on iBP_id alone.
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iBP_id = iPK;
			// Removes at most the one row with this key.
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}

		public virtual void Delete(bool isZeroRowsOK)
		{
			// Uses the current WhereFilter as is; with WhereFilters.None DeleteSQL has no WHERE
			// and removes every row of the table.
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}

		public void Open(bool isUseBuffer)
		{
			// Opening resets the cursor to the first row but fills no properties; call Read to
			// load each row.
			this.iDataTableIndex = 0;
			if (isUseBuffer) this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
			else this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			// Fills from the current index, then advances. With 2 rows: index 0 fills row 0 and
			// returns true, index 1 fills row 1 and returns true, index 2 is greater than 1 and
			// returns false. Open or LoadByPK must have set m_DataSet first.
			if (this.iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				this.FillProperties();
				this.iDataTableIndex = this.iDataTableIndex + 1;
				return true;
			}
		}

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but resets neither iDataTableIndex nor m_TotalRows, so RowCount
			// and Read still follow the earlier load.
			this.m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			return this.m_DataSet;
		}

		public override string SelectSQL()
		{
			switch(this.m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					// Custom text is returned whole, so WhereFilter and OrderByFilter are ignored
					// in this case.
					return VALNOLIASelectCustom;
				default:
					// With WhereFilter sBPCode and OrderByFilter sBPCode this gives SELECT * FROM
					// jalrabexBP_Import  WHERE sBPCode = '...' ORDER BY sBPCode.
					return "SELECT * FROM jalrabexBP_Import " + this.WhereFilterGet() + this.OrderByFilterGet();
			}
		}

		public override string InsertSQL()
		{
			// The next key is looked up even when PKGenerate is false, in which case
			// InsertSQL(int) ignores it.
			return (this.InsertSQL (this.GetNewPrimaryKey()));
		}
		
		public override string InsertSQL(SqlTransaction tr)
		{
			// Reads MAX(iBP_id) inside the given transaction.
			return (this.InsertSQL (this.GetNewPrimaryKey(tr)));
		}

		public override string InsertSQL(int iNextID)
		{
			// A new row always starts at version 1; UpdateSQL counts up from here.
			this.iConcurrency_id = 1;
			// Written to the field directly, bypassing the property setter.
			if (this.m_PKGenerate) this.m_iBP_id = iNextID;

			// Column names and values are listed in the same order; a new column needs an entry in
			// both lists at the same position.
			return "INSERT INTO jalrabexBP_Import (iBP_id" +  ", sBPCode" +  ", sBPName" +  ", sBPUEN" +  ", sCompanyCode" +  ", sBPDtlCGroup" +  ", sBPDtlCTerm" +  ", sBPDtlCCurrency" +  ", sBPDtlCRemark" +  ", isBPDtlCInclusive" +  ", sBPDtlVGroup" +  ", sBPDtlVTerm" +  ", sBPDtlVCurrency" +  ", sBPDtlVRemark" +  ", isBPDtlVInclusive" +  ", sImportStatus" +  ", sImportResult" +  ", sInsert_id" +  ", dtInsert_dt" +  ", sLastUpdate_id" +  ", dtLastUpdate_dt" +  ", iConcurrency_id" + ") VALUES (" +  this.m_iBP_id +  ", " + this.StringToSQLCMDValue("sBPCode", sBPCode) +  ", " + this.StringToSQLCMDValue("sBPName", sBPName) +  ", " + this.StringToSQLCMDValue("sBPUEN", sBPUEN) +  ", " + this.StringToSQLCMDValue("sCompanyCode", sCompanyCode) +  ", " + this.StringToSQLCMDValue("sBPDtlCGroup", sBPDtlCGroup) +  ", " + this.StringToSQLCMDValue("sBPDtlCTerm", sBPDtlCTerm) +  ", " + this.StringToSQLCMDValue("sBPDtlCCurrency", sBPDtlCCurrency) +  ", " + this.StringToSQLCMDValue("sBPDtlCRemark", sBPDtlCRemark) +  ", " + this.BoolToSQLCMDValue("isBPDtlCInclusive", isBPDtlCInclusive) +  ", " + this.StringToSQLCMDValue("sBPDtlVGroup", sBPDtlVGroup) +  ", " + this.StringToSQLCMDValue("sBPDtlVTerm", sBPDtlVTerm) +  ", " + this.StringToSQLCMDValue("sBPDtlVCurrency", sBPDtlVCurrency) +  ", " + this.StringToSQLCMDValue("sBPDtlVRemark", sBPDtlVRemark) +  ", " + this.BoolToSQLCMDValue("isBPDtlVInclusive", isBPDtlVInclusive) +  ", " + this.StringToSQLCMDValue("sImportStatus", sImportStatus) +  ", " + this.StringToSQLCMDValue("sImportResult", sImportResult) +  ", " + this.StringToSQLCMDValue("sInsert_id", sInsert_id) +  ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) +  ", " + this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) +  ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) +  ", " + this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ")";
		}

		public override string UpdateSQL()
		{
			// Raised before the text is built, so the statement writes the new number. The short
			// cast wraps 32767 to -32768.
			this.iConcurrency_id = (short)(this.iConcurrency_id + 1);
			// Every pair ends with ", ", and iBP_id is not in the SET list, so the key itself
			// never changes here.
			string sUpdateSQL = "UPDATE jalrabexBP_Import SET " +  "sBPCode = " +  this.StringToSQLCMDValue("sBPCode", sBPCode) + ", " +  "sBPName = " +  this.StringToSQLCMDValue("sBPName", sBPName) + ", " +  "sBPUEN = " +  this.StringToSQLCMDValue("sBPUEN", sBPUEN) + ", " +  "sCompanyCode = " +  this.StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", " +  "sBPDtlCGroup = " +  this.StringToSQLCMDValue("sBPDtlCGroup", sBPDtlCGroup) + ", " +  "sBPDtlCTerm = " +  this.StringToSQLCMDValue("sBPDtlCTerm", sBPDtlCTerm) + ", " +  "sBPDtlCCurrency = " +  this.StringToSQLCMDValue("sBPDtlCCurrency", sBPDtlCCurrency) + ", " +  "sBPDtlCRemark = " +  this.StringToSQLCMDValue("sBPDtlCRemark", sBPDtlCRemark) + ", " +  "isBPDtlCInclusive = " +  this.BoolToSQLCMDValue("isBPDtlCInclusive", isBPDtlCInclusive) + ", " +  "sBPDtlVGroup = " +  this.StringToSQLCMDValue("sBPDtlVGroup", sBPDtlVGroup) + ", " +  "sBPDtlVTerm = " +  this.StringToSQLCMDValue("sBPDtlVTerm", sBPDtlVTerm) + ", " +  "sBPDtlVCurrency = " +  this.StringToSQLCMDValue("sBPDtlVCurrency", sBPDtlVCurrency) + ", " +  "sBPDtlVRemark = " +  this.StringToSQLCMDValue("sBPDtlVRemark", sBPDtlVRemark) + ", " +  "isBPDtlVInclusive = " +  this.BoolToSQLCMDValue("isBPDtlVInclusive", isBPDtlVInclusive) + ", " +  "sImportStatus = " +  this.StringToSQLCMDValue("sImportStatus", sImportStatus) + ", " +  "sImportResult = " +  this.StringToSQLCMDValue("sImportResult", sImportResult) + ", " +  "sInsert_id = " +  this.StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " +  "dtInsert_dt = " +  this.DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " +  "sLastUpdate_id = " +  this.StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " +  "dtLastUpdate_dt = " +  this.DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " +  "iConcurrency_id = " +  this.Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Cuts the last two characters, the trailing ", ". For example "... iConcurrency_id =
			// 3, " becomes "... iConcurrency_id = 3", then " WHERE iBP_id = 7" is appended.
			sUpdateSQL = sUpdateSQL.Substring(0, sUpdateSQL.Length - 2) + this.WhereFilterGet();
			return sUpdateSQL;
		}

		public override string DeleteSQL()
		{
			string sDeleteSQL = "DELETE FROM jalrabexBP_Import ";
			// With WhereFilters.None the text ends after the table name and the statement removes
			// all rows.
			sDeleteSQL = sDeleteSQL + this.WhereFilterGet();
			return sDeleteSQL;
		}
		
		/// <summary>
		/// Used to construct the SQL WHERE filter.
		/// </summary>
		public string WhereFilterGet()
		{
			// PK_jalrabexBP_Import and PrimaryKey produce the same clause. Any unlisted filter
			// value gives WHERE 0 = 1, which matches no rows, so Select returns nothing and Update
			// or Delete change nothing.
			switch (this.m_WhereFilter)
			{
				case WhereFilters.sBPCode:
					// The code goes through ConvertStringForSQL before it is quoted.
					return " WHERE sBPCode = '" + this.ConvertStringForSQL(sBPCode) + "'";
				case WhereFilters.PK_jalrabexBP_Import:
					return " WHERE iBP_id = " + this.iBP_id;
				case WhereFilters.VALNOLIAWhereCustom:
					// Custom text follows a single space, so it must carry its own WHERE keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iBP_id = " + this.iBP_id;
				case WhereFilters.None:
					// None adds no clause at all, which is what makes Select, Update and Delete
					// cover the whole table.
					return "";
				default:
					return " WHERE 0 = 1";
				}
			}
			
		/// <summary>
		/// Used to construct the SQL ORDER BY filter.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch(this.m_OrderByFilter)
			{
				case OrderByFilters.sBPCode:
					return " ORDER BY sBPCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Here ORDER BY is added by the code, so custom sort text holds only the
					// column list, unlike custom WHERE text.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
				}
			}

		public int RowCount()
		{
			// Set only by LoadByPK and Open, not by GetDataSet.
			return this.m_TotalRows;
		}

		private void FillProperties()
		{
			// Clears every null flag first so flags from an earlier row do not carry over; the
			// values below go straight into the fields, so the setters' blank-to-null rule does
			// not run here.
			this.AllFieldToNull();
			this.m_iBP_id = this.FieldToInt32("iBP_id");
			this.m_sBPCode = this.FieldToString("sBPCode");
			this.m_sBPName = this.FieldToString("sBPName");
			this.m_sBPUEN = this.FieldToString("sBPUEN");
			this.m_sCompanyCode = this.FieldToString("sCompanyCode");
			this.m_sBPDtlCGroup = this.FieldToString("sBPDtlCGroup");
			this.m_sBPDtlCTerm = this.FieldToString("sBPDtlCTerm");
			this.m_sBPDtlCCurrency = this.FieldToString("sBPDtlCCurrency");
			this.m_sBPDtlCRemark = this.FieldToString("sBPDtlCRemark");
			this.m_isBPDtlCInclusive = this.FieldToBool("isBPDtlCInclusive");
			this.m_sBPDtlVGroup = this.FieldToString("sBPDtlVGroup");
			this.m_sBPDtlVTerm = this.FieldToString("sBPDtlVTerm");
			this.m_sBPDtlVCurrency = this.FieldToString("sBPDtlVCurrency");
			this.m_sBPDtlVRemark = this.FieldToString("sBPDtlVRemark");
			this.m_isBPDtlVInclusive = this.FieldToBool("isBPDtlVInclusive");
			this.m_sImportStatus = this.FieldToString("sImportStatus");
			this.m_sImportResult = this.FieldToString("sImportResult");
			this.m_sInsert_id = this.FieldToString("sInsert_id");
			// FieldToDateTime returns the date as a string, matching the string-typed fields.
			this.m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key goes in an attribute of the BP_Import element and every other value in a
			// child element, in the layout LoadFromXML reads back.
			xmlw.WriteStartElement("BP_Import");
			xmlw.WriteAttributeString("iBP_id", this.m_iBP_id.ToString());
			xmlw.WriteElementString("sBPCode", this.m_sBPCode);
			xmlw.WriteElementString("sBPName", this.m_sBPName);
			xmlw.WriteElementString("sBPUEN", this.m_sBPUEN);
			xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
			xmlw.WriteElementString("sBPDtlCGroup", this.m_sBPDtlCGroup);
			xmlw.WriteElementString("sBPDtlCTerm", this.m_sBPDtlCTerm);
			xmlw.WriteElementString("sBPDtlCCurrency", this.m_sBPDtlCCurrency);
			xmlw.WriteElementString("sBPDtlCRemark", this.m_sBPDtlCRemark);
			// bool.ToString gives "True" or "False", which Convert.ToBoolean reads back in
			// LoadFromXML.
			xmlw.WriteElementString("isBPDtlCInclusive", this.m_isBPDtlCInclusive.ToString());
			xmlw.WriteElementString("sBPDtlVGroup", this.m_sBPDtlVGroup);
			xmlw.WriteElementString("sBPDtlVTerm", this.m_sBPDtlVTerm);
			xmlw.WriteElementString("sBPDtlVCurrency", this.m_sBPDtlVCurrency);
			xmlw.WriteElementString("sBPDtlVRemark", this.m_sBPDtlVRemark);
			xmlw.WriteElementString("isBPDtlVInclusive", this.m_isBPDtlVInclusive.ToString());
			xmlw.WriteElementString("sImportStatus", this.m_sImportStatus);
			xmlw.WriteElementString("sImportResult", this.m_sImportResult);
			xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
			// Written as a number, read back with Convert.ToInt16.
			xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Values are assigned through the property setters, so blank strings get flagged null
			// the same way as with direct assignment. Every child element must be present, because
			// the XmlNode indexer returns null for a missing one.
			this.iBP_id = this.ConvertToInt32(xmlData.Attributes["iBP_id"].Value);
			this.sBPCode = xmlData["sBPCode"].InnerText;
			this.sBPName = xmlData["sBPName"].InnerText;
			this.sBPUEN = xmlData["sBPUEN"].InnerText;
			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sBPDtlCGroup = xmlData["sBPDtlCGroup"].InnerText;
			this.sBPDtlCTerm = xmlData["sBPDtlCTerm"].InnerText;
			this.sBPDtlCCurrency = xmlData["sBPDtlCCurrency"].InnerText;
			this.sBPDtlCRemark = xmlData["sBPDtlCRemark"].InnerText;
			this.isBPDtlCInclusive = System.Convert.ToBoolean(xmlData["isBPDtlCInclusive"].InnerText);
			this.sBPDtlVGroup = xmlData["sBPDtlVGroup"].InnerText;
			this.sBPDtlVTerm = xmlData["sBPDtlVTerm"].InnerText;
			this.sBPDtlVCurrency = xmlData["sBPDtlVCurrency"].InnerText;
			this.sBPDtlVRemark = xmlData["sBPDtlVRemark"].InnerText;
			this.isBPDtlVInclusive = System.Convert.ToBoolean(xmlData["isBPDtlVInclusive"].InnerText);
			this.sImportStatus = xmlData["sImportStatus"].InnerText;
			this.sImportResult = xmlData["sImportResult"].InnerText;
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			// Date text is taken as written; it is not parsed here.
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws on text outside the short range, so a bad value stops the
			// load at this point, with the earlier fields already set.
			this.iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			// Example: if the highest iBP_id is 41, the new key is 42.
			string sSQL = "SELECT MAX(iBP_id) FROM jalrabexBP_Import";
			return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, this.Connection)) + 1;
		}
			
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iBP_id) FROM jalrabexBP_Import";
			// Same lookup, run through the transaction instead of the connection.
			return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
		
        #region Data Select, Where, and Order By Enumerations

        /// <summary>
        /// All is 0 and is the default value of m_SelectFilter.
        /// </summary>
        public enum SelectFilters
		{
			All
		, VALNOLIASelectCustom = 255
		}
		
		/// <summary>
		/// PrimaryKey is the value the ByPK methods set; PK_jalrabexBP_Import builds the same
		/// clause.
		/// </summary>
		public enum WhereFilters
		{
			None
		, sBPCode
		, PK_jalrabexBP_Import
		, VALNOLIAWhereCustom = 255
		, PrimaryKey = 256
		}
				
		/// <summary>
		/// None adds no ORDER BY, so row order is left to the server.
		/// </summary>
		public enum OrderByFilters
		{
			None
		, sBPCode
		, VALNOLIAOrderByCustom = 255
		}

        #endregion
    }
}
