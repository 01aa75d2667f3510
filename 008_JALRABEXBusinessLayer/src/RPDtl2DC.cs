/*
 * Maps one row of the jalrabexRPDtl2 table onto properties and builds the SELECT, INSERT, UPDATE
 * and DELETE statements for it as plain SQL text. The SelectFilter, WhereFilter and OrderByFilter
 * settings decide which clauses WhereFilterGet and OrderByFilterGet append. Those clauses read the
 * current property values, so the key or codes must be set before any SQL is built. Reading goes
 * through Open or LoadByPK, which fill m_DataSet; Read then copies the row at iDataTableIndex into
 * the fields through FillProperties and moves to the next row. Rows can also be written to XML
 * with SaveAsXML and read back with LoadFromXML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Helpers called here without qualification, such as FieldToString, StringToSQLCMDValue,
	/// Connection, m_DataSet and iDataTableIndex, are inherited from ISCDDC.
	/// </summary>
	public class RPDtl2DC: ISCDDC
	{
		#region Private Fields
		/// <summary>
		/// The three filter fields are never initialised here, so they start at enum value 0: All,
		/// None and None. A fresh instance therefore selects every row with no WHERE and no ORDER
		/// BY.
		/// </summary>
		private RPDtl2DC.SelectFilters m_SelectFilter;
		private RPDtl2DC.WhereFilters m_WhereFilter;
		private RPDtl2DC.OrderByFilters m_OrderByFilter;
		/// <summary>
		/// Primary key of the row and the only name registered in PKFields; it is always emitted
		/// unquoted in SQL.
		/// </summary>
		private int m_iRPDtl_id;
		/// <summary>
		/// Dates are kept as strings. They go through DateTimeToSQLCMDValue for SQL, are read back
		/// by FieldToDateTime, and are written to XML as they stand.
		/// </summary>
		private string m_dtRPDtlDate;
		/// <summary>
		/// The nine amount columns fall into three Amt/Gst/Total groups. They are rendered with
		/// DoubleToSQLCMDValue and loaded with FieldToDouble.
		/// </summary>
		private decimal m_nRPDtlTAmt;
		private decimal m_nRPDtlTGst;
		private decimal m_nRPDtlTTotal;
		private decimal m_nRPDtlAAmt;
		private decimal m_nRPDtlAGst;
		private decimal m_nRPDtlATotal;
		private decimal m_nRPDtlLAmt;
		private decimal m_nRPDtlLGst;
		private decimal m_nRPDtlLTotal;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Set to 1 by InsertSQL and raised by one on each UpdateSQL call.
		/// </summary>
		private short m_iConcurrency_id;
		/// <summary>
		/// While true, InsertSQL replaces m_iRPDtl_id with the next key it computes. While false,
		/// the key the caller assigned is inserted as it is.
		/// </summary>
		private bool m_PKGenerate = true;
		/// <summary>
		/// String fields start as empty strings rather than null. These initialisers do not run the
		/// setters, so they make no FieldToNull or FieldToNotNull call.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sRPNum = "";
		private string m_sRPDtlDescription = "";
		private string m_sRPDtlInvoice = "";
		private string m_sRPDtlCompany = "";
		private string m_sRPDtlUEN = "";
		private string m_sRPDtlPermit = "";
		private string m_sChartCode = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private string m_sTaxCode = "";
		private string m_sRPChartTax = "";
		#endregion

		#region Public Enums
		/// <summary>
		/// Any value other than ISCDSelectCustom makes SelectSQL build the SELECT * text;
		/// ISCDSelectCustom returns VALNOLIASelectCustom unchanged.
		/// </summary>
		public enum SelectFilters
		{
			All
			, ISCDSelectCustom = 0xFF
		}

		/// <summary>
		/// Each value maps to one clause in WhereFilterGet. PK_jalrabexRPDtl2_1 and PrimaryKey
		/// yield the same clause. Any value not listed falls to the default branch, which matches
		/// no rows.
		/// </summary>
		public enum WhereFilters
		{
			None
			, sCompanyCode
			, FK_jalrabexRPDtl2_jalrabexChart
			, FK_jalrabexRPDtl2_jalrabexJob
			, FK_jalrabexRPDtl2_jalrabexRP
			, FK_jalrabexRPDtl2_jalrabexTax
			, FK_jalrabexRPDtl2Tax_jalrabexChart
			, PK_jalrabexRPDtl2_1
			, ISCDWhereCustom = 0xFF
			, PrimaryKey = 0x100
		}

		/// <summary>
		/// Only sCompanyCode and ISCDOrderByCustom add an ORDER BY; everything else adds nothing.
		/// </summary>
		public enum OrderByFilters
		{
			None
			, sCompanyCode
			, ISCDOrderByCustom = 0xFF
		}
		#endregion

		#region Public Properties
		public RPDtl2DC.SelectFilters SelectFilter
		{
			get
			{
				return this.m_SelectFilter;
			}
			set
			{
				this.m_SelectFilter = value;
			}
		}

		public RPDtl2DC.WhereFilters WhereFilter
		{
			get
			{
				return this.m_WhereFilter;
			}
			set
			{
				this.m_WhereFilter = value;
			}
		}

		public RPDtl2DC.OrderByFilters OrderByFilter
		{
			get
			{
				return this.m_OrderByFilter;
			}
			set
			{
				this.m_OrderByFilter = value;
			}
		}

		/// <summary>
		///     Default True. Set False to allow user to assign Primary Key value himself/ herself.
		/// </summary>
		public bool PKGenerate
		{
			get
			{
				return this.m_PKGenerate;
			}
			set
			{
				this.m_PKGenerate = value;
			}
		}

		public int iRPDtl_id
		{
			get
			{
				return this.m_iRPDtl_id;
			}
			set
			{
				this.m_iRPDtl_id = value;
			}
		}

		/// <summary>
		/// SelectSQL, InsertSQL, UpdateSQL, DeleteSQL and GetNewPrimaryKey all write the table name
		/// out themselves instead of reading this property, so renaming must touch each of them.
		/// </summary>
		public string TableName
		{
			get
			{
				return "jalrabexRPDtl2";
			}
		}

		public string sCompanyCode
		{
			get
			{
				return this.m_sCompanyCode;
			}
			set
			{
                this.m_sCompanyCode = value;
				// This is a required column, so the setter calls FieldToNotNull even when given
				// null or an empty string.
				FieldToNotNull("sCompanyCode");
			}
		}

		public string sRPNum
		{
			get
			{
				return this.m_sRPNum;
			}
			set
			{
                this.m_sRPNum = value;
				FieldToNotNull("sRPNum");
			}
		}

		public string sRPDtlDescription
		{
			get
			{
				return this.m_sRPDtlDescription;
			}
			set
			{
                this.m_sRPDtlDescription = value;
				// For an optional column, a value that is null or only whitespace, such as "  ",
				// goes to FieldToNull and every other value to FieldToNotNull. The raw value,
				// spaces included, is still stored in the field.
				if (value == null || value.Trim() == "") FieldToNull("sRPDtlDescription");
				else FieldToNotNull("sRPDtlDescription");

			}
		}

		public string dtRPDtlDate
		{
			get
			{
				return this.m_dtRPDtlDate;
			}
			set
			{
                this.m_dtRPDtlDate = value;
				FieldToNotNull("dtRPDtlDate");
			}
		}

		public string sRPDtlInvoice
		{
			get
			{
				return this.m_sRPDtlInvoice;
			}
			set
			{
                this.m_sRPDtlInvoice = value;
				if (value == null || value.Trim() == "") FieldToNull("sRPDtlInvoice");
				else FieldToNotNull("sRPDtlInvoice");

			}
		}

		public string sRPDtlCompany
		{
			get
			{
				return this.m_sRPDtlCompany;
			}
			set
			{
                this.m_sRPDtlCompany = value;
				if (value == null || value.Trim() == "") FieldToNull("sRPDtlCompany");
				else FieldToNotNull("sRPDtlCompany");

			}
		}

		public string sRPDtlUEN
		{
			get
			{
				return this.m_sRPDtlUEN;
			}
			set
			{
                this.m_sRPDtlUEN = value;
				if (value == null || value.Trim() == "") FieldToNull("sRPDtlUEN");
				else FieldToNotNull("sRPDtlUEN");

			}
		}

		public string sRPDtlPermit
		{
			get
			{
				return this.m_sRPDtlPermit;
			}
			set
			{
                this.m_sRPDtlPermit = value;
				if (value == null || value.Trim() == "") FieldToNull("sRPDtlPermit");
				else FieldToNotNull("sRPDtlPermit");

			}
		}

		public decimal nRPDtlTAmt
		{
			get
			{
				return this.m_nRPDtlTAmt;
			}
			set
			{
                // Numeric setters always call FieldToNotNull, so 0 counts as a value and is not
                // reported as null.
                this.m_nRPDtlTAmt = value;
				FieldToNotNull("nRPDtlTAmt");
			}
		}

		public decimal nRPDtlTGst
		{
			get
			{
				return this.m_nRPDtlTGst;
			}
			set
			{
                this.m_nRPDtlTGst = value;
				FieldToNotNull("nRPDtlTGst");
			}
		}

		public decimal nRPDtlTTotal
		{
			get
			{
				return this.m_nRPDtlTTotal;
			}
			set
			{
                this.m_nRPDtlTTotal = value;
				FieldToNotNull("nRPDtlTTotal");
			}
		}

		public decimal nRPDtlAAmt
		{
			get
			{
				return this.m_nRPDtlAAmt;
			}
			set
			{
                this.m_nRPDtlAAmt = value;
				FieldToNotNull("nRPDtlAAmt");
			}
		}

		public decimal nRPDtlAGst
		{
			get
			{
				return this.m_nRPDtlAGst;
			}
			set
			{
                this.m_nRPDtlAGst = value;
				FieldToNotNull("nRPDtlAGst");
			}
		}

		public decimal nRPDtlATotal
		{
			get
			{
				return this.m_nRPDtlATotal;
			}
			set
			{
                this.m_nRPDtlATotal = value;
				FieldToNotNull("nRPDtlATotal");
			}
		}

		public decimal nRPDtlLAmt
		{
			get
			{
				return this.m_nRPDtlLAmt;
			}
			set
			{
                this.m_nRPDtlLAmt = value;
				FieldToNotNull("nRPDtlLAmt");
			}
		}

		public decimal nRPDtlLGst
		{
			get
			{
				return this.m_nRPDtlLGst;
			}
			set
			{
                this.m_nRPDtlLGst = value;
				FieldToNotNull("nRPDtlLGst");
			}
		}

		public decimal nRPDtlLTotal
		{
			get
			{
				return this.m_nRPDtlLTotal;
			}
			set
			{
                this.m_nRPDtlLTotal = value;
				FieldToNotNull("nRPDtlLTotal");
			}
		}

		public string sChartCode
		{
			get
			{
				return this.m_sChartCode;
			}
			set
			{
                this.m_sChartCode = value;
				// WhereFilterGet's chart filter compares against this value as stored, even when
				// it is blank.
				if (value == null || value.Trim() == "") FieldToNull("sChartCode");
				else FieldToNotNull("sChartCode");

			}
		}

		public string sJobCode
		{
			get
			{
				return this.m_sJobCode;
			}
			set
			{
                this.m_sJobCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sJobCode");
				else FieldToNotNull("sJobCode");

			}
		}

		public string sCostCode
		{
			get
			{
				return this.m_sCostCode;
			}
			set
			{
                this.m_sCostCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sCostCode");
				else FieldToNotNull("sCostCode");

			}
		}

		public string sTaxCode
		{
			get
			{
				return this.m_sTaxCode;
			}
			set
			{
                this.m_sTaxCode = value;
				if (value == null || value.Trim() == "") FieldToNull("sTaxCode");
				else FieldToNotNull("sTaxCode");

			}
		}

		public string sRPChartTax
		{
			get
			{
				return this.m_sRPChartTax;
			}
			set
			{
                this.m_sRPChartTax = value;
				if (value == null || value.Trim() == "") FieldToNull("sRPChartTax");
				else FieldToNotNull("sRPChartTax");

			}
		}

		public string sInsert_id
		{
			get
			{
				return this.m_sInsert_id;
			}
			set
			{
                this.m_sInsert_id = value;
				FieldToNotNull("sInsert_id");
			}
		}

		public string dtInsert_dt
		{
			get
			{
				return this.m_dtInsert_dt;
			}
			set
			{
                this.m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}

		public string sLastUpdate_id
		{
			get
			{
				return this.m_sLastUpdate_id;
			}
			set
			{
                this.m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
		}

		public string dtLastUpdate_dt
		{
			get
			{
				return this.m_dtLastUpdate_dt;
			}
			set
			{
                this.m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		public short iConcurrency_id
		{
			get
			{
				return this.m_iConcurrency_id;
			}
			set
			{
                // InsertSQL and UpdateSQL assign through this setter, so building either statement
                // also calls FieldToNotNull for the concurrency column.
                this.m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		#endregion

		#region Public Methods
		public RPDtl2DC()
		{
            // The key column name is registered before anything else can run; the connection
            // constructor chains here to get it.
            this.PKFields = new string[1];

            this.PKFields[0] = "iRPDtl_id";
		}

		public RPDtl2DC(SqlConnection cn) : this()
		{
			// Connection is assigned after this() has run, so PKFields already exists.
			Connection = cn;
		}

		public virtual void LoadByPK(int iPK)
		{
			// Sets the filter and the key before SelectSQL reads them. WhereFilter stays
			// PrimaryKey afterwards, so a later UpdateSQL or DeleteSQL targets the same key.
			WhereFilter = WhereFilters.PrimaryKey;
            iRPDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// With exactly one match the index points at row 0; with zero or several it is -1.
			// FillProperties runs in either case.
			if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
			FillProperties();
		}

		public virtual void Insert()
		{
			// InsertSQL() queries the next key over Connection before this statement runs. When
			// PKGenerate is true, m_iRPDtl_id then holds the inserted key.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
            iRPDtl_id = iPK;
			// UpdateSQL raises iConcurrency_id while building the text, before the statement
			// executes. If execution throws, the in-memory counter is still one higher.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
            iRPDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

        /// <summary>
        /// The statement uses whatever WhereFilter is current. With None the clause is empty and
        /// the DELETE covers the whole table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets the cursor to row 0 and reloads m_DataSet, either through the buffer helper or
		/// directly. Fields are not filled until Read is called.
		/// </summary>
		public void Open(bool isUseBuffer) 
		{
			iDataTableIndex = 0;
			if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			// Rows.Count - 1 is the last valid index. With two rows, Read fills at index 0 and 1
			// and returns true twice, then sees index 2 > 1 and returns false.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
			else
			{
				// FillProperties runs before the index advances, so it works with the index Open
				// or the previous Read left behind.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		public DataSet GetDataSet() 
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex untouched. RowCount
			// still reports the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				default:
                    // With WhereFilter PrimaryKey and key 42 this yields "SELECT * FROM
                    // jalrabexRPDtl2  WHERE iRPDtl_id = 42". The double space comes from the
                    // trailing space here plus the clause's leading space.
                    return "SELECT * FROM jalrabexRPDtl2 " + WhereFilterGet() + OrderByFilterGet();
			}
		}

		public override string InsertSQL()
		{
			// Computes the next key over Connection alone; the overload below computes it inside a
			// transaction.
			return InsertSQL(this.GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			// The MAX query runs on tr, so it sees rows inserted earlier in the same transaction.
			return InsertSQL(this.GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// If GetNewPrimaryKey finds MAX = 41, iNextID is 42. With PKGenerate the row is inserted
		/// as 42; without it iNextID is ignored and the current iRPDtl_id is used.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// Every new row starts at concurrency 1, whatever value the object held before.
			iConcurrency_id = 1;

			if (m_PKGenerate) m_iRPDtl_id = iNextID;

			string sSQL;
			sSQL = "INSERT INTO jalrabexRPDtl2 (iRPDtl_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sRPNum";
			sSQL += ", sRPDtlDescription";
			sSQL += ", dtRPDtlDate";
			sSQL += ", sRPDtlInvoice";
			sSQL += ", sRPDtlCompany";
			sSQL += ", sRPDtlUEN";
			sSQL += ", sRPDtlPermit";
			sSQL += ", nRPDtlTAmt";
			sSQL += ", nRPDtlTGst";
			sSQL += ", nRPDtlTTotal";
			sSQL += ", nRPDtlAAmt";
			sSQL += ", nRPDtlAGst";
			sSQL += ", nRPDtlATotal";
			sSQL += ", nRPDtlLAmt";
			sSQL += ", nRPDtlLGst";
			sSQL += ", nRPDtlLTotal";
			sSQL += ", sChartCode";
			sSQL += ", sJobCode";
			sSQL += ", sCostCode";
			sSQL += ", sTaxCode";
			sSQL += ", sRPChartTax";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			// The column list above and the value list below both hold 28 entries in the same
			// order. Adding or moving a column means changing both at the same position.
			sSQL += ") VALUES (" + m_iRPDtl_id ;
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sRPNum", sRPNum);
			sSQL += ", " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription);
			sSQL += ", " + DateTimeToSQLCMDValue("dtRPDtlDate", dtRPDtlDate);
			sSQL += ", " + StringToSQLCMDValue("sRPDtlInvoice", sRPDtlInvoice);
			sSQL += ", " + StringToSQLCMDValue("sRPDtlCompany", sRPDtlCompany);
			sSQL += ", " + StringToSQLCMDValue("sRPDtlUEN", sRPDtlUEN);
			sSQL += ", " + StringToSQLCMDValue("sRPDtlPermit", sRPDtlPermit);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlTGst", nRPDtlTGst);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlTTotal", nRPDtlTTotal);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlAGst", nRPDtlAGst);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlATotal", nRPDtlATotal);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlLAmt", nRPDtlLAmt);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlLGst", nRPDtlLGst);
			sSQL += ", " + DoubleToSQLCMDValue("nRPDtlLTotal", nRPDtlLTotal);
			sSQL += ", " + StringToSQLCMDValue("sChartCode", sChartCode);
			sSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			sSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sSQL += ", " + StringToSQLCMDValue("sRPChartTax", sRPChartTax);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL += ")";
			return sSQL;
		}

		public override string UpdateSQL()
		{
			// The increment comes before the SET list is built, so the stored value is the new
			// one; 3 becomes 4. A short at 32767 wraps to -32768 in the default unchecked context.
			iConcurrency_id++;

			string sSQL = "UPDATE jalrabexRPDtl2 SET ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL += "sRPNum = " + StringToSQLCMDValue("sRPNum", sRPNum) + ", ";
			sSQL += "sRPDtlDescription = " + StringToSQLCMDValue("sRPDtlDescription", sRPDtlDescription) + ", ";
			sSQL += "dtRPDtlDate = " + DateTimeToSQLCMDValue("dtRPDtlDate", dtRPDtlDate) + ", ";
			sSQL += "sRPDtlInvoice = " + StringToSQLCMDValue("sRPDtlInvoice", sRPDtlInvoice) + ", ";
			sSQL += "sRPDtlCompany = " + StringToSQLCMDValue("sRPDtlCompany", sRPDtlCompany) + ", ";
			sSQL += "sRPDtlUEN = " + StringToSQLCMDValue("sRPDtlUEN", sRPDtlUEN) + ", ";
			sSQL += "sRPDtlPermit = " + StringToSQLCMDValue("sRPDtlPermit", sRPDtlPermit) + ", ";
			sSQL += "nRPDtlTAmt = " + DoubleToSQLCMDValue("nRPDtlTAmt", nRPDtlTAmt) + ", ";
			sSQL += "nRPDtlTGst = " + DoubleToSQLCMDValue("nRPDtlTGst", nRPDtlTGst) + ", ";
			sSQL += "nRPDtlTTotal = " + DoubleToSQLCMDValue("nRPDtlTTotal", nRPDtlTTotal) + ", ";
			sSQL += "nRPDtlAAmt = " + DoubleToSQLCMDValue("nRPDtlAAmt", nRPDtlAAmt) + ", ";
			sSQL += "nRPDtlAGst = " + DoubleToSQLCMDValue("nRPDtlAGst", nRPDtlAGst) + ", ";
			sSQL += "nRPDtlATotal = " + DoubleToSQLCMDValue("nRPDtlATotal", nRPDtlATotal) + ", ";
			sSQL += "nRPDtlLAmt = " + DoubleToSQLCMDValue("nRPDtlLAmt", nRPDtlLAmt) + ", ";
			sSQL += "nRPDtlLGst = " + DoubleToSQLCMDValue("nRPDtlLGst", nRPDtlLGst) + ", ";
			sSQL += "nRPDtlLTotal = " + DoubleToSQLCMDValue("nRPDtlLTotal", nRPDtlLTotal) + ", ";
			sSQL += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			sSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sSQL += "sRPChartTax = " + StringToSQLCMDValue("sRPChartTax", sRPChartTax) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Drops the final ", " (two characters) after the last assignment, then appends the
			// WHERE clause for the current WhereFilter. The key column itself is never in the SET
			// list.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
			return sSQL;
		}

		public override string DeleteSQL()
		{
			string sSQL;
			sSQL = "DELETE FROM jalrabexRPDtl2 ";
			// As with UpdateSQL, which rows are removed depends only on WhereFilter and the
			// property values it reads.
			sSQL += WhereFilterGet();
			return sSQL;
		}

		/// <summary>
		/// String filters are wrapped in single quotes around ConvertStringForSQL's result. The key
		/// is concatenated as a bare integer. The jalrabexRP filter combines sCompanyCode and
		/// sRPNum with AND.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (this.m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl2_jalrabexChart:
					return " WHERE sChartCode = '" + ConvertStringForSQL(sChartCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl2_jalrabexJob:
					return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl2_jalrabexRP:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sRPNum = '" + ConvertStringForSQL(sRPNum) + "'";
				case WhereFilters.FK_jalrabexRPDtl2_jalrabexTax:
					return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
				case WhereFilters.FK_jalrabexRPDtl2Tax_jalrabexChart:
					return " WHERE sRPChartTax = '" + ConvertStringForSQL(sRPChartTax) + "'";
				case WhereFilters.PK_jalrabexRPDtl2_1:
                    return " WHERE iRPDtl_id = " + iRPDtl_id;
				case WhereFilters.ISCDWhereCustom:
					// Only a space is prepended, so VALNOLIAWhereCustom must contain the WHERE
					// keyword itself. The ORDER BY custom case, by contrast, adds its own keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
                    return " WHERE iRPDtl_id = " + iRPDtl_id;
				case WhereFilters.None:
					return "";
				default:
					// An out-of-range value, such as a cast integer like 5000, produces a
					// condition that is never true, so SELECT, UPDATE and DELETE affect no rows.
					return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch (this.m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					// None and any unlisted value give no ORDER BY, leaving row order to the
					// database.
					return "";
			}
		}

		public int RowCount()
		{
			// Set by Open and LoadByPK only; Read and GetDataSet leave it as it was.
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// AllFieldToNull runs first, then the backing fields are assigned directly. The
			// property setters' FieldToNull and FieldToNotNull calls are bypassed here.
			AllFieldToNull();

			m_iRPDtl_id = FieldToInt32("iRPDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sRPNum = FieldToString("sRPNum");
			m_sRPDtlDescription = FieldToString("sRPDtlDescription");
			m_dtRPDtlDate = FieldToDateTime("dtRPDtlDate");
			m_sRPDtlInvoice = FieldToString("sRPDtlInvoice");
			m_sRPDtlCompany = FieldToString("sRPDtlCompany");
			m_sRPDtlUEN = FieldToString("sRPDtlUEN");
			m_sRPDtlPermit = FieldToString("sRPDtlPermit");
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
			m_sCostCode = FieldToString("sCostCode");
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
			// The key is written as an attribute of the RPDtl2 element and every other column as a
			// child element with the column's name. LoadFromXML expects exactly that shape.
			xmlw.WriteStartElement("RPDtl2");
			xmlw.WriteAttributeString("iRPDtl_id", (m_iRPDtl_id.ToString()));
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sRPNum", m_sRPNum);
			xmlw.WriteElementString("sRPDtlDescription", m_sRPDtlDescription);
			xmlw.WriteElementString("dtRPDtlDate", m_dtRPDtlDate);
			xmlw.WriteElementString("sRPDtlInvoice", m_sRPDtlInvoice);
			xmlw.WriteElementString("sRPDtlCompany", m_sRPDtlCompany);
			xmlw.WriteElementString("sRPDtlUEN", m_sRPDtlUEN);
			xmlw.WriteElementString("sRPDtlPermit", m_sRPDtlPermit);
			// decimal.ToString uses the current culture. LoadFromXML's Convert.ToDecimal parses
			// with the current culture too, so a round trip expects the same culture on both
			// sides.
			xmlw.WriteElementString("nRPDtlTAmt", (m_nRPDtlTAmt.ToString()));
			xmlw.WriteElementString("nRPDtlTGst", (m_nRPDtlTGst.ToString()));
			xmlw.WriteElementString("nRPDtlTTotal", (m_nRPDtlTTotal.ToString()));
			xmlw.WriteElementString("nRPDtlAAmt", (m_nRPDtlAAmt.ToString()));
			xmlw.WriteElementString("nRPDtlAGst", (m_nRPDtlAGst.ToString()));
			xmlw.WriteElementString("nRPDtlATotal", (m_nRPDtlATotal.ToString()));
			xmlw.WriteElementString("nRPDtlLAmt", (m_nRPDtlLAmt.ToString()));
			xmlw.WriteElementString("nRPDtlLGst", (m_nRPDtlLGst.ToString()));
			xmlw.WriteElementString("nRPDtlLTotal", (m_nRPDtlLTotal.ToString()));
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("sRPChartTax", m_sRPChartTax);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", (m_iConcurrency_id.ToString()));
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Values go through the property setters, so the null and not-null markings are
			// recomputed from the XML text. If an element is missing, the XmlNode indexer returns
			// null and reading InnerText throws. Filters and PKGenerate are left unchanged.
			iRPDtl_id = ConvertToInt32(xmlData.Attributes["iRPDtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sRPNum = xmlData["sRPNum"].InnerText;
			sRPDtlDescription = xmlData["sRPDtlDescription"].InnerText;
			dtRPDtlDate = xmlData["dtRPDtlDate"].InnerText;
			sRPDtlInvoice = xmlData["sRPDtlInvoice"].InnerText;
			sRPDtlCompany = xmlData["sRPDtlCompany"].InnerText;
			sRPDtlUEN = xmlData["sRPDtlUEN"].InnerText;
			sRPDtlPermit = xmlData["sRPDtlPermit"].InnerText;
			nRPDtlTAmt = Convert.ToDecimal(xmlData["nRPDtlTAmt"].InnerText);
			nRPDtlTGst = Convert.ToDecimal(xmlData["nRPDtlTGst"].InnerText);
			nRPDtlTTotal = Convert.ToDecimal(xmlData["nRPDtlTTotal"].InnerText);
			nRPDtlAAmt = Convert.ToDecimal(xmlData["nRPDtlAAmt"].InnerText);
			nRPDtlAGst = Convert.ToDecimal(xmlData["nRPDtlAGst"].InnerText);
			nRPDtlATotal = Convert.ToDecimal(xmlData["nRPDtlATotal"].InnerText);
			nRPDtlLAmt = Convert.ToDecimal(xmlData["nRPDtlLAmt"].InnerText);
			nRPDtlLGst = Convert.ToDecimal(xmlData["nRPDtlLGst"].InnerText);
			nRPDtlLTotal = Convert.ToDecimal(xmlData["nRPDtlLTotal"].InnerText);
			sChartCode = xmlData["sChartCode"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			sTaxCode = xmlData["sTaxCode"].InnerText;
			sRPChartTax = xmlData["sRPChartTax"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#endregion

		#region Private Methods
		public int GetNewPrimaryKey()
		{
            string sSQLMax = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl2";

			// Next key is the current maximum plus one; MAX = 41 gives 42.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQLMax, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
            string sSQLMax = "SELECT MAX(iRPDtl_id) FROM jalrabexRPDtl2";

			// Same calculation as above, executed on the transaction instead of Connection.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQLMax, tr)) + 1;
		}
		#endregion
	}
}
