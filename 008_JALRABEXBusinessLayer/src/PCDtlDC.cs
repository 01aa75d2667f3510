/*
 * Maps one row of the jalrabexPCDtl table to fields and properties, and builds SELECT, INSERT,
 * UPDATE and DELETE text for it by string concatenation, run through VALNOLIAUtility on the
 * inherited Connection. SelectFilter, WhereFilter and OrderByFilter are shared state that every
 * statement reads when it is built, so a caller sets the filter and the key or filter fields
 * before calling the action. Open fills m_DataSet, and Read walks it one row at a time, copying
 * each row into the fields through FillProperties. New keys come from MAX plus one, and UpdateSQL
 * raises iConcurrency_id. SaveAsXML and LoadFromXML move the same fields to and from one XML
 * element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Query building and row reading rely on ISCDDC members such as Connection, m_DataSet,
	/// iDataTableIndex, PKFields and the field conversion helpers.
	/// </summary>
	public class PCDtlDC : ISCDDC
	{
		/// <summary>
		/// ISCDSelectCustom makes SelectSQL return VALNOLIASelectCustom unchanged; any other value,
		/// All included, builds SELECT * with the where and order clauses.
		/// </summary>
		public enum SelectFilters : int {All=0
			, ISCDSelectCustom=255
		}

		/// <summary>
		/// Each value picks one WHERE clause in WhereFilterGet. FK_jalrabexPCDtl_jalrabexPC matches
		/// sCompanyCode and sPCNum together, and PK_jalrabexPCDtl and PrimaryKey produce the same
		/// clause.
		/// </summary>
		public enum WhereFilters : int {sCompanyCode=1
			, FK_jalrabexPCDtl_jalrabexChart=2, FK_jalrabexPCDtl_jalrabexJob=3, FK_jalrabexPCDtl_jalrabexPC=4, FK_jalrabexPCDtl_jalrabexTax=5, FK_jalrabexPCDtlTax_jalrabexChart=6
			, PK_jalrabexPCDtl=7, None=0, ISCDWhereCustom=255, PrimaryKey=256}

		/// <summary>
		/// Only sCompanyCode and the custom value add an ORDER BY; None and any other value leave
		/// the row order to the database.
		/// </summary>
		public enum OrderByFilters : int {sCompanyCode=1, None=0, ISCDOrderByCustom=255}


		/// <summary>
		/// With these defaults SelectSQL reads the whole table, with all columns and no sort order.
		/// </summary>
		private SelectFilters m_SelectFilter = SelectFilters.All;
		private WhereFilters m_WhereFilter = WhereFilters.None;
		private OrderByFilters m_OrderByFilter = OrderByFilters.None;

		/// <summary>
		/// When true, InsertSQL overwrites m_iPCDtl_id with the key it is given; when false, the
		/// iPCDtl_id the caller set is inserted as is.
		/// </summary>
		private bool m_PKGenerate = true;

		private int m_iPCDtl_id;
		private string m_sCompanyCode = "";
		private string m_sPCNum = "";
		/// <summary>
		/// Dates are held as strings and handed to DateTimeToSQLCMDValue and FieldToDateTime;
		/// nothing here parses them.
		/// </summary>
		private string m_dtPCDtlDate;
		private string m_sPCDtlInvoice = "";
		private string m_sPCDtlCompany = "";
		private string m_sPCDtlUEN = "";
		private string m_sClaimId = "";
		private string m_sPCDtlPermit = "";
		private string m_sPCDtlDescription = "";
		/// <summary>
		/// Amounts are decimals but pass through DoubleToSQLCMDValue and FieldToDouble. Each of the
		/// T, A and L groups has Amt, Gst and Total fields, and no code here computes one from the
		/// others.
		/// </summary>
		private decimal m_nPCDtlTAmt;
		private decimal m_nPCDtlTGst;
		private decimal m_nPCDtlTTotal;
		private decimal m_nPCDtlAAmt;
		private decimal m_nPCDtlAGst;
		private decimal m_nPCDtlATotal;
		private decimal m_nPCDtlLAmt;
		private decimal m_nPCDtlLGst;
		private decimal m_nPCDtlLTotal;
		private string m_sChartCode = "";
		private string m_sTaxCode = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private string m_sPCChartTax = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Row version: set to 1 by InsertSQL and raised by one on each UpdateSQL call.
		/// </summary>
		private short m_iConcurrency_id;

		public PCDtlDC()
		{
			// PKFields gives the base class the name of the single integer key column.
			PKFields = new string[1];
			PKFields[0] = "iPCDtl_id";
		}

		/// <summary>
		/// Runs the default constructor first so PKFields is set, then stores the connection that
		/// every query method uses.
		/// </summary>
		public PCDtlDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}


		public SelectFilters SelectFilter
		{
			get{return m_SelectFilter;}
			set{m_SelectFilter = value;}
		}

		public WhereFilters WhereFilter
		{
			get{return m_WhereFilter;}
			set{m_WhereFilter = value;}
		}

		public OrderByFilters OrderByFilter
		{
			get{return m_OrderByFilter;}
			set{m_OrderByFilter = value;}
		}

		public bool PKGenerate
		{
			get{return m_PKGenerate;}
			set{m_PKGenerate = value;}
		}

		/// <summary>
		/// Unlike the column properties below, this setter does not call FieldToNotNull. It only
		/// changes the value that the key where clause and InsertSQL read.
		/// </summary>
		public int iPCDtl_id
		{
			get{return m_iPCDtl_id;}
			set{m_iPCDtl_id = value;}
		}
		public string TableName
		{
			get{return "jalrabexPCDtl";}
		}
		/// <summary>
		/// Required columns call FieldToNotNull on every set, even when the value is null or empty.
		/// </summary>
		public string sCompanyCode
		{
			get{return m_sCompanyCode;}
			set{m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
		}
		public string sPCNum
		{
			get{return m_sPCNum;}
			set{m_sPCNum = value; FieldToNotNull("sPCNum"); }
		}
		public string dtPCDtlDate
		{
			get{return m_dtPCDtlDate;}
			set{m_dtPCDtlDate = value; FieldToNotNull("dtPCDtlDate"); }
		}
		public string sPCDtlInvoice
		{
			get{return m_sPCDtlInvoice;}
			// Optional text columns are marked null when the value is null, empty or whitespace.
			// For example, "  " trims to "" and calls FieldToNull, while the raw value is still
			// stored.
			set{m_sPCDtlInvoice = value; if(value == null || value.Trim() == "") FieldToNull("sPCDtlInvoice"); else FieldToNotNull("sPCDtlInvoice"); }
		}
		public string sPCDtlCompany
		{
			get{return m_sPCDtlCompany;}
			set{m_sPCDtlCompany = value; if(value == null || value.Trim() == "") FieldToNull("sPCDtlCompany"); else FieldToNotNull("sPCDtlCompany"); }
		}
		public string sPCDtlUEN
		{
			get{return m_sPCDtlUEN;}
			set{m_sPCDtlUEN = value; if(value == null || value.Trim() == "") FieldToNull("sPCDtlUEN"); else FieldToNotNull("sPCDtlUEN"); }
		}
		public string sClaimId
		{
			get{return m_sClaimId;}
			set{m_sClaimId = value; if(value == null || value.Trim() == "") FieldToNull("sClaimId"); else FieldToNotNull("sClaimId"); }
		}
		public string sPCDtlPermit
		{
			get{return m_sPCDtlPermit;}
			set{m_sPCDtlPermit = value; if(value == null || value.Trim() == "") FieldToNull("sPCDtlPermit"); else FieldToNotNull("sPCDtlPermit"); }
		}
		public string sPCDtlDescription
		{
			get{return m_sPCDtlDescription;}
			set{m_sPCDtlDescription = value; if(value == null || value.Trim() == "") FieldToNull("sPCDtlDescription"); else FieldToNotNull("sPCDtlDescription"); }
		}
		public decimal nPCDtlTAmt
		{
			get{return m_nPCDtlTAmt;}
			set{m_nPCDtlTAmt = value; FieldToNotNull("nPCDtlTAmt"); }
		}
		public decimal nPCDtlTGst
		{
			get{return m_nPCDtlTGst;}
			set{m_nPCDtlTGst = value; FieldToNotNull("nPCDtlTGst"); }
		}
		public decimal nPCDtlTTotal
		{
			get{return m_nPCDtlTTotal;}
			set{m_nPCDtlTTotal = value; FieldToNotNull("nPCDtlTTotal"); }
		}
		public decimal nPCDtlAAmt
		{
			get{return m_nPCDtlAAmt;}
			set{m_nPCDtlAAmt = value; FieldToNotNull("nPCDtlAAmt"); }
		}
		public decimal nPCDtlAGst
		{
			get{return m_nPCDtlAGst;}
			set{m_nPCDtlAGst = value; FieldToNotNull("nPCDtlAGst"); }
		}
		public decimal nPCDtlATotal
		{
			get{return m_nPCDtlATotal;}
			set{m_nPCDtlATotal = value; FieldToNotNull("nPCDtlATotal"); }
		}
		public decimal nPCDtlLAmt
		{
			get{return m_nPCDtlLAmt;}
			set{m_nPCDtlLAmt = value; FieldToNotNull("nPCDtlLAmt"); }
		}
		public decimal nPCDtlLGst
		{
			get{return m_nPCDtlLGst;}
			set{m_nPCDtlLGst = value; FieldToNotNull("nPCDtlLGst"); }
		}
		public decimal nPCDtlLTotal
		{
			get{return m_nPCDtlLTotal;}
			set{m_nPCDtlLTotal = value; FieldToNotNull("nPCDtlLTotal"); }
		}
		public string sChartCode
		{
			get{return m_sChartCode;}
			set{m_sChartCode = value; if(value == null || value.Trim() == "") FieldToNull("sChartCode"); else FieldToNotNull("sChartCode"); }
		}
		public string sTaxCode
		{
			get{return m_sTaxCode;}
			set{m_sTaxCode = value; if(value == null || value.Trim() == "") FieldToNull("sTaxCode"); else FieldToNotNull("sTaxCode"); }
		}
		public string sJobCode
		{
			get{return m_sJobCode;}
			set{m_sJobCode = value; if(value == null || value.Trim() == "") FieldToNull("sJobCode"); else FieldToNotNull("sJobCode"); }
		}
		public string sCostCode
		{
			get{return m_sCostCode;}
			set{m_sCostCode = value; if(value == null || value.Trim() == "") FieldToNull("sCostCode"); else FieldToNotNull("sCostCode"); }
		}
		public string sPCChartTax
		{
			get{return m_sPCChartTax;}
			set{m_sPCChartTax = value; if(value == null || value.Trim() == "") FieldToNull("sPCChartTax"); else FieldToNotNull("sPCChartTax"); }
		}
		public string sInsert_id
		{
			get{return m_sInsert_id;}
			set{m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
		}
		public string dtInsert_dt
		{
			get{return m_dtInsert_dt;}
			set{m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
		}
		public string sLastUpdate_id
		{
			get{return m_sLastUpdate_id;}
			set{m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
		}
		public string dtLastUpdate_dt
		{
			get{return m_dtLastUpdate_dt;}
			set{m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
		}
		public short iConcurrency_id
		{
			get{return m_iConcurrency_id;}
			set{m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
		}

		/// <summary>
		/// Leaves WhereFilter at PrimaryKey afterwards, so later UpdateSQL or DeleteSQL calls keep
		/// targeting this key until the filter changes.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPCDtl_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			// iDataTableIndex becomes 0 only when exactly one row matches. Zero rows give -1, and
			// that index is set before FillProperties runs.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if(m_TotalRows==1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// Calls the no-argument InsertSQL, which first runs a MAX(iPCDtl_id) query on the same
		/// connection, so two statements reach the database.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Every column is sent from the current field values, so the row should be loaded, or all
		/// fields set, first; unset fields overwrite the stored values.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPCDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPCDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Uses whatever WhereFilter is current. With None, DeleteSQL has no WHERE and removes
		/// every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Resets iDataTableIndex to 0 so that a following loop of Read calls starts at the first
		/// row; RowCount then reports how many rows were fetched.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		public bool Read()
		{
			// Trace: with 3 rows, calls at index 0, 1 and 2 fill the fields and return true, and
			// the call at index 3 finds 3 > 2 and returns false. With 0 rows, the first call
			// returns false because 0 > -1.
			if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
				return false;
			else
			{	
				// The fields are filled at the current index before it is incremented, so after a
				// true return they hold the row just read.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Refreshes m_DataSet with the current filters and returns it; m_TotalRows and
		/// iDataTableIndex keep their earlier values.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		//---------------------------------------
		//Get SQL Command
		//---------------------------------------

		public override string SelectSQL()
		{
			// Custom text replaces the whole statement, so WhereFilter and OrderByFilter are
			// ignored in that case.
			switch(m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
				return VALNOLIASelectCustom;
			default:
			return "SELECT * FROM jalrabexPCDtl " + WhereFilterGet() + OrderByFilterGet();
			}
		}


		public override string InsertSQL()
		{
			// Gets the next key outside any transaction and passes it to the int overload.
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr)
		{
			// Runs the MAX query through the given transaction instead of the plain connection,
			// then builds the same statement.
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		public override string InsertSQL(int iNextID)
		{
			// Setting the version through the property also marks the column not null before the
			// VALUES list reads it.
			iConcurrency_id = 1;
			if(m_PKGenerate)
				m_iPCDtl_id = iNextID;

			// The column list and the VALUES list must stay in the same order. A new column has to
			// be added to both, and also to UpdateSQL, FillProperties and both XML methods.
			string s = "INSERT INTO jalrabexPCDtl (iPCDtl_id";
			s = s + ", sCompanyCode";
			s = s + ", sPCNum";
			s = s + ", dtPCDtlDate";
			s = s + ", sPCDtlInvoice";
			s = s + ", sPCDtlCompany";
			s = s + ", sPCDtlUEN";
			s = s + ", sClaimId";
			s = s + ", sPCDtlPermit";
			s = s + ", sPCDtlDescription";
			s = s + ", nPCDtlTAmt";
			s = s + ", nPCDtlTGst";
			s = s + ", nPCDtlTTotal";
			s = s + ", nPCDtlAAmt";
			s = s + ", nPCDtlAGst";
			s = s + ", nPCDtlATotal";
			s = s + ", nPCDtlLAmt";
			s = s + ", nPCDtlLGst";
			s = s + ", nPCDtlLTotal";
			s = s + ", sChartCode";
			s = s + ", sTaxCode";
			s = s + ", sJobCode";
			s = s + ", sCostCode";
			s = s + ", sPCChartTax";
			s = s + ", sInsert_id";
			s = s + ", dtInsert_dt";
			s = s + ", sLastUpdate_id";
			s = s + ", dtLastUpdate_dt";
			s = s + ", iConcurrency_id";
			// The key is appended unquoted as an integer. The other values come from typed
			// helpers, which receive the column name along with the value.
			s = s + ") VALUES (" + m_iPCDtl_id;
			s = s + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			s = s + ", " + StringToSQLCMDValue("sPCNum", sPCNum);
			s = s + ", " + DateTimeToSQLCMDValue("dtPCDtlDate", dtPCDtlDate);
			s = s + ", " + StringToSQLCMDValue("sPCDtlInvoice", sPCDtlInvoice);
			s = s + ", " + StringToSQLCMDValue("sPCDtlCompany", sPCDtlCompany);
			s = s + ", " + StringToSQLCMDValue("sPCDtlUEN", sPCDtlUEN);
			s = s + ", " + StringToSQLCMDValue("sClaimId", sClaimId);
			s = s + ", " + StringToSQLCMDValue("sPCDtlPermit", sPCDtlPermit);
			s = s + ", " + StringToSQLCMDValue("sPCDtlDescription", sPCDtlDescription);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlTAmt", nPCDtlTAmt);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlTGst", nPCDtlTGst);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlTTotal", nPCDtlTTotal);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlAAmt", nPCDtlAAmt);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlAGst", nPCDtlAGst);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlATotal", nPCDtlATotal);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlLAmt", nPCDtlLAmt);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlLGst", nPCDtlLGst);
			s = s + ", " + DoubleToSQLCMDValue("nPCDtlLTotal", nPCDtlLTotal);
			s = s + ", " + StringToSQLCMDValue("sChartCode", sChartCode);
			s = s + ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			s = s + ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			s = s + ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			s = s + ", " + StringToSQLCMDValue("sPCChartTax", sPCChartTax);
			s = s + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			s = s + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			s = s + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			s = s + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			s = s + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			return s + ")";
		}

		public override string UpdateSQL()
		{
			// Raised before the SET list is built, so a row loaded with 3 is saved with 4. The
			// field keeps 4 even if the statement never runs, and the short arithmetic wraps 32767
			// to -32768 in the default unchecked context.
			iConcurrency_id = (short)(iConcurrency_id + (short)1);
			string s = "UPDATE jalrabexPCDtl SET ";
			s = s + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			s = s + "sPCNum = " + StringToSQLCMDValue("sPCNum", sPCNum) + ", ";
			s = s + "dtPCDtlDate = " + DateTimeToSQLCMDValue("dtPCDtlDate", dtPCDtlDate) + ", ";
			s = s + "sPCDtlInvoice = " + StringToSQLCMDValue("sPCDtlInvoice", sPCDtlInvoice) + ", ";
			s = s + "sPCDtlCompany = " + StringToSQLCMDValue("sPCDtlCompany", sPCDtlCompany) + ", ";
			s = s + "sPCDtlUEN = " + StringToSQLCMDValue("sPCDtlUEN", sPCDtlUEN) + ", ";
			s = s + "sClaimId = " + StringToSQLCMDValue("sClaimId", sClaimId) + ", ";
			s = s + "sPCDtlPermit = " + StringToSQLCMDValue("sPCDtlPermit", sPCDtlPermit) + ", ";
			s = s + "sPCDtlDescription = " + StringToSQLCMDValue("sPCDtlDescription", sPCDtlDescription) + ", ";
			s = s + "nPCDtlTAmt = " + DoubleToSQLCMDValue("nPCDtlTAmt", nPCDtlTAmt) + ", ";
			s = s + "nPCDtlTGst = " + DoubleToSQLCMDValue("nPCDtlTGst", nPCDtlTGst) + ", ";
			s = s + "nPCDtlTTotal = " + DoubleToSQLCMDValue("nPCDtlTTotal", nPCDtlTTotal) + ", ";
			s = s + "nPCDtlAAmt = " + DoubleToSQLCMDValue("nPCDtlAAmt", nPCDtlAAmt) + ", ";
			s = s + "nPCDtlAGst = " + DoubleToSQLCMDValue("nPCDtlAGst", nPCDtlAGst) + ", ";
			s = s + "nPCDtlATotal = " + DoubleToSQLCMDValue("nPCDtlATotal", nPCDtlATotal) + ", ";
			s = s + "nPCDtlLAmt = " + DoubleToSQLCMDValue("nPCDtlLAmt", nPCDtlLAmt) + ", ";
			s = s + "nPCDtlLGst = " + DoubleToSQLCMDValue("nPCDtlLGst", nPCDtlLGst) + ", ";
			s = s + "nPCDtlLTotal = " + DoubleToSQLCMDValue("nPCDtlLTotal", nPCDtlLTotal) + ", ";
			s = s + "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			s = s + "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			s = s + "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			s = s + "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			s = s + "sPCChartTax = " + StringToSQLCMDValue("sPCChartTax", sPCChartTax) + ", ";
			// The insert audit columns are rewritten too, so they keep their stored values only if
			// the fields still hold what was loaded.
			s = s + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			s = s + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			s = s + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			s = s + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			s = s + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Drops the trailing ", " left by the last assignment before the where clause is
			// appended. For example, "... iConcurrency_id = 4, " becomes "... iConcurrency_id =
			// 4", followed by " WHERE iPCDtl_id = 7".
			s = s.Substring(0, s.Length - 2) + WhereFilterGet();
			return s;
		}

		public override string DeleteSQL()
		{
			string s = "DELETE FROM jalrabexPCDtl ";
			s = s + WhereFilterGet();
			return s;
		}

		/// <summary>
		/// Each non-empty clause starts with a space so it can follow the table name directly.
		/// String values go through ConvertStringForSQL inside single quotes, while the key is
		/// appended as a number.
		/// </summary>
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
			case WhereFilters.sCompanyCode:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
			case WhereFilters.FK_jalrabexPCDtl_jalrabexChart:
				return " WHERE sChartCode = '" + ConvertStringForSQL(sChartCode) + "'";
			case WhereFilters.FK_jalrabexPCDtl_jalrabexJob:
				return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
			case WhereFilters.FK_jalrabexPCDtl_jalrabexPC:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPCNum = '" + ConvertStringForSQL(sPCNum) + "'";
			case WhereFilters.FK_jalrabexPCDtl_jalrabexTax:
				return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
			case WhereFilters.FK_jalrabexPCDtlTax_jalrabexChart:
				return " WHERE sPCChartTax = '" + ConvertStringForSQL(sPCChartTax) + "'";
			case WhereFilters.PK_jalrabexPCDtl:
				return " WHERE iPCDtl_id = " + iPCDtl_id;
			// Only a space is added here, so VALNOLIAWhereCustom must itself begin with WHERE.
			case WhereFilters.ISCDWhereCustom:
			return " " + VALNOLIAWhereCustom;
			case WhereFilters.PrimaryKey:
				return " WHERE iPCDtl_id = " + iPCDtl_id;
			// None adds nothing, so select, update and delete then cover the whole table.
			case WhereFilters.None:
			return "";
			// An undefined enum value, such as a cast integer 99, yields a condition that is never
			// true, so select, update and delete match no rows.
			default:
			return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
			case OrderByFilters.sCompanyCode:
				return " ORDER BY sCompanyCode";
			case OrderByFilters.ISCDOrderByCustom:
			// Unlike the custom where case, the keyword is added here, so VALNOLIAOrderByCustom
			// holds only the column list.
			return " ORDER BY " + VALNOLIAOrderByCustom;
			case OrderByFilters.None:
			return "";
			default:
			return "";
			}
		}

		/// <summary>
		/// Holds the count from the last LoadByPK or Open; GetDataSet does not change it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// Clears the null markers first. The lines below assign the backing fields directly
			// and bypass the setters, so FieldToNotNull is not called for loaded values.
			AllFieldToNull();
			m_iPCDtl_id = FieldToInt32("iPCDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sPCNum = FieldToString("sPCNum");
			m_dtPCDtlDate = FieldToDateTime("dtPCDtlDate");
			m_sPCDtlInvoice = FieldToString("sPCDtlInvoice");
			m_sPCDtlCompany = FieldToString("sPCDtlCompany");
			m_sPCDtlUEN = FieldToString("sPCDtlUEN");
			m_sClaimId = FieldToString("sClaimId");
			m_sPCDtlPermit = FieldToString("sPCDtlPermit");
			m_sPCDtlDescription = FieldToString("sPCDtlDescription");
			m_nPCDtlTAmt = FieldToDouble("nPCDtlTAmt");
			m_nPCDtlTGst = FieldToDouble("nPCDtlTGst");
			m_nPCDtlTTotal = FieldToDouble("nPCDtlTTotal");
			m_nPCDtlAAmt = FieldToDouble("nPCDtlAAmt");
			m_nPCDtlAGst = FieldToDouble("nPCDtlAGst");
			m_nPCDtlATotal = FieldToDouble("nPCDtlATotal");
			m_nPCDtlLAmt = FieldToDouble("nPCDtlLAmt");
			m_nPCDtlLGst = FieldToDouble("nPCDtlLGst");
			m_nPCDtlLTotal = FieldToDouble("nPCDtlLTotal");
			m_sChartCode = FieldToString("sChartCode");
			m_sTaxCode = FieldToString("sTaxCode");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_sPCChartTax = FieldToString("sPCChartTax");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		// XML Support
		public void SaveAsXML(XmlWriter xmlw)
		{
			// Writes one PCDtl element, with the key as an attribute and each column as a child
			// element, using the names LoadFromXML reads. Decimals use ToString with the current
			// culture, which matches Convert.ToDecimal on load when both run under the same
			// culture.
			xmlw.WriteStartElement("PCDtl");
			xmlw.WriteAttributeString("iPCDtl_id", m_iPCDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sPCNum", m_sPCNum);
			xmlw.WriteElementString("dtPCDtlDate", m_dtPCDtlDate);
			xmlw.WriteElementString("sPCDtlInvoice", m_sPCDtlInvoice);
			xmlw.WriteElementString("sPCDtlCompany", m_sPCDtlCompany);
			xmlw.WriteElementString("sPCDtlUEN", m_sPCDtlUEN);
			xmlw.WriteElementString("sClaimId", m_sClaimId);
			xmlw.WriteElementString("sPCDtlPermit", m_sPCDtlPermit);
			xmlw.WriteElementString("sPCDtlDescription", m_sPCDtlDescription);
			xmlw.WriteElementString("nPCDtlTAmt", m_nPCDtlTAmt.ToString());
			xmlw.WriteElementString("nPCDtlTGst", m_nPCDtlTGst.ToString());
			xmlw.WriteElementString("nPCDtlTTotal", m_nPCDtlTTotal.ToString());
			xmlw.WriteElementString("nPCDtlAAmt", m_nPCDtlAAmt.ToString());
			xmlw.WriteElementString("nPCDtlAGst", m_nPCDtlAGst.ToString());
			xmlw.WriteElementString("nPCDtlATotal", m_nPCDtlATotal.ToString());
			xmlw.WriteElementString("nPCDtlLAmt", m_nPCDtlLAmt.ToString());
			xmlw.WriteElementString("nPCDtlLGst", m_nPCDtlLGst.ToString());
			xmlw.WriteElementString("nPCDtlLTotal", m_nPCDtlLTotal.ToString());
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("sPCChartTax", m_sPCChartTax);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// The attribute and every element must exist. Indexing a missing one returns null, and
			// the following .Value or .InnerText access throws NullReferenceException.
			iPCDtl_id = ConvertToInt32(xmlData.Attributes["iPCDtl_id"].Value);
			// Values go through the property setters, so unlike FillProperties each column's null
			// marker is set, and blank optional strings are marked null.
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sPCNum = xmlData["sPCNum"].InnerText;
			dtPCDtlDate = xmlData["dtPCDtlDate"].InnerText;
			sPCDtlInvoice = xmlData["sPCDtlInvoice"].InnerText;
			sPCDtlCompany = xmlData["sPCDtlCompany"].InnerText;
			sPCDtlUEN = xmlData["sPCDtlUEN"].InnerText;
			sClaimId = xmlData["sClaimId"].InnerText;
			sPCDtlPermit = xmlData["sPCDtlPermit"].InnerText;
			sPCDtlDescription = xmlData["sPCDtlDescription"].InnerText;
			nPCDtlTAmt = Convert.ToDecimal(xmlData["nPCDtlTAmt"].InnerText);
			nPCDtlTGst = Convert.ToDecimal(xmlData["nPCDtlTGst"].InnerText);
			nPCDtlTTotal = Convert.ToDecimal(xmlData["nPCDtlTTotal"].InnerText);
			nPCDtlAAmt = Convert.ToDecimal(xmlData["nPCDtlAAmt"].InnerText);
			nPCDtlAGst = Convert.ToDecimal(xmlData["nPCDtlAGst"].InnerText);
			nPCDtlATotal = Convert.ToDecimal(xmlData["nPCDtlATotal"].InnerText);
			nPCDtlLAmt = Convert.ToDecimal(xmlData["nPCDtlLAmt"].InnerText);
			nPCDtlLGst = Convert.ToDecimal(xmlData["nPCDtlLGst"].InnerText);
			nPCDtlLTotal = Convert.ToDecimal(xmlData["nPCDtlLTotal"].InnerText);
			sChartCode = xmlData["sChartCode"].InnerText;
			sTaxCode = xmlData["sTaxCode"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			sPCChartTax = xmlData["sPCChartTax"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Convert.ToInt16 throws on text that is not a number or lies outside -32768 to 32767.
			// Convert.ToDecimal above also throws on non-numeric text.
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		//---------------------------------------
		//Functions
		//---------------------------------------

		public int GetNewPrimaryKey()
		{
			// The next key is the current maximum plus one, so a largest id of 41 gives 42. It is
			// read in a separate statement from the INSERT that uses it.
			string s = "SELECT MAX(iPCDtl_id) FROM jalrabexPCDtl";
			return(ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, Connection)) + 1);
		}
		/// <summary>
		/// Private twin used by InsertSQL(SqlTransaction); the scalar query runs through the
		/// transaction cast to IDbTransaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string s = "SELECT MAX(iPCDtl_id) FROM jalrabexPCDtl";
			return(ConvertToInt32(VALNOLIAUtility.ExecuteScalar(s, (IDbTransaction)tr)) + 1);
		}
	}
}
