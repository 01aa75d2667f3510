/*
 * JEDtlDC maps rows of the jalrabexJEDtl table onto typed properties and builds the SELECT,
 * INSERT, UPDATE and DELETE text for them as plain SQL strings. Its three filter properties choose
 * the WHERE and ORDER BY clauses that SelectSQL, UpdateSQL and DeleteSQL append, so the filter
 * must be set before a statement is built. Rows are read by Open, or by LoadByPK, into a shared
 * DataSet and copied into the fields one at a time by FillProperties, with a row index that Read
 * advances. The same row can also be written to and read back from XML. Job_Import and
 * Job_ImportDCSchema hold the CREATE TABLE text for jalrabexJob_Import and that table's column
 * names and maximum lengths.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data class for one row of jalrabexJEDtl; the fields, DataSet, row index and filters are
	/// instance state shared by every method below, so one object should not build two statements
	/// with different filters at once.
	/// </summary>
	public class JEDtlDC : ISCDDC
	{
		/// <summary>
		/// Chooses how SelectSQL builds its text: All uses the generated SELECT with the current
		/// WHERE and ORDER BY, while VALNOLIASelectCustom returns the VALNOLIASelectCustom string
		/// unchanged.
		/// </summary>
		public enum SelectFilters
		{
			All  = 0,
			VALNOLIASelectCustom = 255
		}

			
		private SelectFilters	m_SelectFilter; 		
		public SelectFilters SelectFilter
		{
			get{return m_SelectFilter;}
			set{m_SelectFilter = value;}
		}	

		
		/// <summary>
		/// Each value maps to one WHERE clause in WhereFilterGet; the string filters read the
		/// current property values, so those properties must hold the key before the statement is
		/// built.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			FK_jalrabexJEDtl_jalrabexChart = 2,
			FK_jalrabexJEDtl_jalrabexCurrency = 3,
			FK_jalrabexJEDtl_jalrabexJE = 4,
			PK_jalrabexJournalDetail = 5,
			None = 0,
			/// <summary>
			/// Appends the VALNOLIAWhereCustom text after a single space, so that text must contain
			/// its own WHERE keyword.
			/// </summary>
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// Gives the same clause as PK_jalrabexJournalDetail; LoadByPK, UpdateByPK and
			/// DeleteByPK set this value and leave it in place afterwards.
			/// </summary>
			PrimaryKey = 256
		}
		
		
			
		private WhereFilters m_WhereFilter; 
		public WhereFilters WhereFilter
		{
			get{return m_WhereFilter;}
			set{m_WhereFilter = value;}
		}
		
		/// <summary>
		/// Chooses the ORDER BY clause that OrderByFilterGet adds to SelectSQL; it does not affect
		/// update or delete text.
		/// </summary>
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}	

		
			
		private OrderByFilters m_OrderByFilter; 
		public OrderByFilters OrderByFilter
		{
			get{return m_OrderByFilter;}
			set{m_OrderByFilter = value;}
		}
		

			
		/// <summary>
		/// Registers iJEDtl_id as the single primary key column in PKFields; this overload does not
		/// assign Connection.
		/// </summary>
		public JEDtlDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iJEDtl_id";
		}
		/// <summary>
		/// Same as the default constructor but also stores the connection that every data method
		/// below runs against.
		/// </summary>
		public JEDtlDC(SqlConnection cn)
		{
			Connection = cn;
			PKFields = new string[1];
			PKFields[0] = "iJEDtl_id";
		}

		/// <summary>
		/// When true, InsertSQL replaces iJEDtl_id with the newly computed key; when false, the
		/// value already in iJEDtl_id is inserted as is.
		/// </summary>
		private bool m_PKGenerate = true;				
		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}
		
		private int m_iJEDtl_id;
		public int iJEDtl_id
		{
			get { return m_iJEDtl_id; }
			set { m_iJEDtl_id = value; }
		}
		
		public string TableName
		{
			get {return "jalrabexJEDtl";}
		}

		/// <summary>
		/// Required columns such as this one call FieldToNotNull on every assignment, even with an
		/// empty string.
		/// </summary>
		private string m_sCompanyCode = "";
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set {
					m_sCompanyCode = value; 
					FieldToNotNull("sCompanyCode");
				}
		}
		
		private string m_sJENum = "";
		public string sJENum
		{
			get { return m_sJENum; }
			set {
					m_sJENum = value; 
					FieldToNotNull("sJENum");
				}
		}
		
		private string m_sChartCode = "";
		public string sChartCode
		{
			get { return m_sChartCode; }
			set {
					m_sChartCode = value; 
					FieldToNotNull("sChartCode");
				}
		}
		
		/// <summary>
		/// Optional columns call FieldToNull when the new value is null, empty or only spaces, and
		/// FieldToNotNull otherwise; for example "  " takes the null branch, while "A1" takes the
		/// not-null branch.
		/// </summary>
		private string m_sBPCode = "";
		public string sBPCode
		{
			get { return m_sBPCode; }
			set {
					m_sBPCode = value; 
					if (value == null || value.Trim() == "") FieldToNull("sBPCode");
					else FieldToNotNull("sBPCode");

				}
		}
		
		private string m_sDocuType = "";
		public string sDocuType
		{
			get { return m_sDocuType; }
			set {
					m_sDocuType = value; 
					if (value == null || value.Trim() == "") FieldToNull("sDocuType");
					else FieldToNotNull("sDocuType");

				}
		}
		
		private string m_sDocuNum = "";
		public string sDocuNum
		{
			get { return m_sDocuNum; }
			set {
					m_sDocuNum = value; 
					if (value == null || value.Trim() == "") FieldToNull("sDocuNum");
					else FieldToNotNull("sDocuNum");

				}
		}
		
		private bool m_isDebit;
		public bool isDebit
		{
			get { return m_isDebit; }
			set {
					m_isDebit = value; 
					FieldToNotNull("isDebit");
				}
		}
		
		private string m_sJERef = "";
		public string sJERef
		{
			get { return m_sJERef; }
			set {
					m_sJERef = value; 
					if (value == null || value.Trim() == "") FieldToNull("sJERef");
					else FieldToNotNull("sJERef");

				}
		}
		
		private string m_sJEDescription = "";
		public string sJEDescription
		{
			get { return m_sJEDescription; }
			set {
					m_sJEDescription = value; 
					if (value == null || value.Trim() == "") FieldToNull("sJEDescription");
					else FieldToNotNull("sJEDescription");

				}
		}
		
		private decimal m_nJEDtlTAmt;
		public decimal nJEDtlTAmt
		{
			get { return m_nJEDtlTAmt; }
			set {
					m_nJEDtlTAmt = value; 
					FieldToNotNull("nJEDtlTAmt");
				}
		}
		
		private string m_sCurrencyCode = "";
		public string sCurrencyCode
		{
			get { return m_sCurrencyCode; }
			set {
					m_sCurrencyCode = value; 
					FieldToNotNull("sCurrencyCode");
				}
		}
		
		private decimal m_nJEDtlExchange;
		public decimal nJEDtlExchange
		{
			get { return m_nJEDtlExchange; }
			set {
					m_nJEDtlExchange = value; 
					FieldToNotNull("nJEDtlExchange");
				}
		}
		
		private decimal m_nJEDtlAAmt;
		public decimal nJEDtlAAmt
		{
			get { return m_nJEDtlAAmt; }
			set {
					m_nJEDtlAAmt = value; 
					FieldToNotNull("nJEDtlAAmt");
				}
		}
		
		private string m_sTaxCode = "";
		public string sTaxCode
		{
			get { return m_sTaxCode; }
			set {
					m_sTaxCode = value; 
					if (value == null || value.Trim() == "") FieldToNull("sTaxCode");
					else FieldToNotNull("sTaxCode");

				}
		}
		
		private string m_sJobCode = "";
		public string sJobCode
		{
			get { return m_sJobCode; }
			set {
					m_sJobCode = value; 
					if (value == null || value.Trim() == "") FieldToNull("sJobCode");
					else FieldToNotNull("sJobCode");

				}
		}
		
		private string m_sCostCode = "";
		public string sCostCode
		{
			get { return m_sCostCode; }
			set {
					m_sCostCode = value; 
					if (value == null || value.Trim() == "") FieldToNull("sCostCode");
					else FieldToNotNull("sCostCode");

				}
		}
		
		private decimal m_nJEDtlLAmt;
		public decimal nJEDtlLAmt
		{
			get { return m_nJEDtlLAmt; }
			set {
					m_nJEDtlLAmt = value; 
					FieldToNotNull("nJEDtlLAmt");
				}
		}
		
		private decimal m_nTaxTAmt;
		public decimal nTaxTAmt
		{
			get { return m_nTaxTAmt; }
			set {
					m_nTaxTAmt = value; 
					FieldToNotNull("nTaxTAmt");
				}
		}
		
		private decimal m_nTaxAAmt;
		public decimal nTaxAAmt
		{
			get { return m_nTaxAAmt; }
			set {
					m_nTaxAAmt = value; 
					FieldToNotNull("nTaxAAmt");
				}
		}
		
		private decimal m_nTaxLAmt;
		public decimal nTaxLAmt
		{
			get { return m_nTaxLAmt; }
			set {
					m_nTaxLAmt = value; 
					FieldToNotNull("nTaxLAmt");
				}
		}
		
		private string m_sInsert_id = "";
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set {
					m_sInsert_id = value; 
					FieldToNotNull("sInsert_id");
				}
		}
		
		/// <summary>
		/// Dates are kept as strings here; FillProperties loads them through FieldToDateTime and
		/// the SQL builders pass them to DateTimeToSQLCMDValue.
		/// </summary>
		private string m_dtInsert_dt;
		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set {
					m_dtInsert_dt = value; 
					FieldToNotNull("dtInsert_dt");
				}
		}
		
		private string m_sLastUpdate_id = "";
		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set {
					m_sLastUpdate_id = value; 
					FieldToNotNull("sLastUpdate_id");
				}
		}
		
		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set {
					m_dtLastUpdate_dt = value; 
					FieldToNotNull("dtLastUpdate_dt");
				}
		}
		
		/// <summary>
		/// Row version counter: InsertSQL sets it to 1 and UpdateSQL adds one before building its
		/// text.
		/// </summary>
		private Int16 m_iConcurrency_id;
		public Int16 iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set {
					m_iConcurrency_id = value; 
					FieldToNotNull("iConcurrency_id");
				}
		}
		

		/// <summary>
		/// Loads one row by key: the where filter is switched to PrimaryKey and the key stored
		/// before SelectSQL is built, because the clause reads iJEDtl_id. When the query returns
		/// anything other than exactly one row, the index is set to -1 before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iJEDtl_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) iDataTableIndex = 0;
			else iDataTableIndex = -1;
			FillProperties();
		}
		
		/// <summary>
		/// Runs the text from InsertSQL(), which first queries the table for a new key on the same
		/// connection, so iJEDtl_id holds the key after this call when PKGenerate is true.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}
		
		/// <summary>
		/// Sets the key filter and key, then runs UpdateSQL, which also raises iConcurrency_id by
		/// one in this object.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iJEDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		
		/// <summary>
		/// Deletes by key only because the filter is set here; the filter stays PrimaryKey for
		/// later calls.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iJEDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Deletes with whatever where filter is currently set; with WhereFilters.None the
		/// statement has no WHERE clause and targets every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{			
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Runs the current SelectSQL and resets the row index to 0, so Read starts at the first
		/// row; isUseBuffer picks getDataSetBuffer instead of getDataSet.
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
		/// Copies the row at the current index into the fields, then advances the index. With two
		/// rows, calls at index 0 and 1 return true and the call at index 2 returns false. It needs
		/// a DataSet already loaded by Open.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1) return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}
		
		/// <summary>
		/// Replaces the stored DataSet with a fresh query but does not reset the row index or the
		/// row count used by Read and RowCount.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		
		/// <summary>
		/// A custom select returns only the VALNOLIASelectCustom text, with no where or order
		/// clause appended.
		/// </summary>
		public override string SelectSQL()
		{
			switch(m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
			}
		        // Example: with WhereFilter FK_jalrabexJEDtl_jalrabexChart and OrderByFilter
		        // sCompanyCode this yields SELECT * FROM jalrabexJEDtl  WHERE sChartCode = '...'
		        // ORDER BY sCompanyCode.
		        return "SELECT * FROM jalrabexJEDtl " + WhereFilterGet() + OrderByFilterGet(); 
		}

		public override string InsertSQL()
		{
			int iNextID = GetNewPrimaryKey();
			return InsertSQL(iNextID);
		}
		
		/// <summary>
		/// Gets the next key through the given transaction, so the key query runs within it.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			int iNextID = GetNewPrimaryKey(tr);
			return InsertSQL(iNextID);
		}

		/// <summary>
		/// Column names and values are appended in the same order; adding a column means adding it
		/// in both lists at the same position. Setting iConcurrency_id goes through its setter, so
		/// FieldToNotNull is called for it as well.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iJEDtl_id = iNextID;
			// The key comes first in both lists because it is written as a bare number, not
			// through a SQLCMDValue helper.
			string strSQL = "INSERT INTO jalrabexJEDtl (iJEDtl_id";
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
			strSQL += ") VALUES (" +  m_iJEDtl_id;
			strSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			strSQL += ", " + StringToSQLCMDValue("sJENum", sJENum);
			strSQL += ", " + StringToSQLCMDValue("sChartCode", sChartCode);
			strSQL += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			strSQL += ", " + StringToSQLCMDValue("sDocuType", sDocuType);
			strSQL += ", " + StringToSQLCMDValue("sDocuNum", sDocuNum);
			strSQL += ", " + BoolToSQLCMDValue("isDebit", isDebit);
			strSQL += ", " + StringToSQLCMDValue("sJERef", sJERef);
			strSQL += ", " + StringToSQLCMDValue("sJEDescription", sJEDescription);
			strSQL += ", " + DoubleToSQLCMDValue("nJEDtlTAmt", nJEDtlTAmt);
			strSQL += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			strSQL += ", " + DoubleToSQLCMDValue("nJEDtlExchange", nJEDtlExchange);
			strSQL += ", " + DoubleToSQLCMDValue("nJEDtlAAmt", nJEDtlAAmt);
			strSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			strSQL += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
			strSQL += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
			strSQL += ", " + DoubleToSQLCMDValue("nJEDtlLAmt", nJEDtlLAmt);
			strSQL += ", " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt);
			strSQL += ", " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt);
			strSQL += ", " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt);
			strSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strSQL += ")";
			return strSQL;
		}
		
		public override string UpdateSQL()
		{
			// The counter is raised before the text is built, so a stored value of 3 is written as
			// 4 and the object also holds 4 afterwards, whether or not the statement later
			// succeeds.
			iConcurrency_id = (Int16)(iConcurrency_id + 1);
			string strSQL = "UPDATE jalrabexJEDtl SET ";
			strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			strSQL += "sJENum = " + StringToSQLCMDValue("sJENum", sJENum) + ", ";
			strSQL += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			strSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			strSQL += "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
			strSQL += "sDocuNum = " + StringToSQLCMDValue("sDocuNum", sDocuNum) + ", ";
			strSQL += "isDebit = " + BoolToSQLCMDValue("isDebit", isDebit) + ", ";
			strSQL += "sJERef = " + StringToSQLCMDValue("sJERef", sJERef) + ", ";
			strSQL += "sJEDescription = " + StringToSQLCMDValue("sJEDescription", sJEDescription) + ", ";
			strSQL += "nJEDtlTAmt = " + DoubleToSQLCMDValue("nJEDtlTAmt", nJEDtlTAmt) + ", ";
			strSQL += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			strSQL += "nJEDtlExchange = " + DoubleToSQLCMDValue("nJEDtlExchange", nJEDtlExchange) + ", ";
			strSQL += "nJEDtlAAmt = " + DoubleToSQLCMDValue("nJEDtlAAmt", nJEDtlAAmt) + ", ";
			strSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			strSQL += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			strSQL += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			strSQL += "nJEDtlLAmt = " + DoubleToSQLCMDValue("nJEDtlLAmt", nJEDtlLAmt) + ", ";
			strSQL += "nTaxTAmt = " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt) + ", ";
			strSQL += "nTaxAAmt = " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt) + ", ";
			strSQL += "nTaxLAmt = " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt) + ", ";
			strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Each assignment ends with ", "; cutting the last two characters removes the final
			// separator before the where clause is added.
			strSQL = strSQL.Substring(0,strSQL.Length - 2) + WhereFilterGet();
			return strSQL;
		}
	
		/// <summary>
		/// The where clause comes from the current filter alone; None yields no WHERE clause at
		/// all.
		/// </summary>
		public override string DeleteSQL()
		{
			string strSQL = "DELETE FROM jalrabexJEDtl ";
			strSQL += WhereFilterGet();
			return strSQL;
		}

		/// <summary>
		/// String values go through ConvertStringForSQL and are wrapped in single quotes; the key
		/// is inserted as a plain number. Example: with sCompanyCode "C1", sJENum "J9" and
		/// FK_jalrabexJEDtl_jalrabexJE the result is WHERE sCompanyCode = 'C1' AND sJENum = 'J9'.
		/// </summary>
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexJEDtl_jalrabexChart:
					return " WHERE sChartCode = '" + ConvertStringForSQL(sChartCode) + "'";
				case WhereFilters.FK_jalrabexJEDtl_jalrabexCurrency:
					return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
				case WhereFilters.FK_jalrabexJEDtl_jalrabexJE:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sJENum = '" + ConvertStringForSQL(sJENum) + "'";
				case WhereFilters.PK_jalrabexJournalDetail:
					return " WHERE iJEDtl_id = " + iJEDtl_id + "";
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iJEDtl_id = " + iJEDtl_id + "";
				case WhereFilters.None:
					return "";
			}
			// Reached only for a value outside the listed members, for example a cast integer; the
			// clause then matches no rows, so selects return nothing and updates or deletes change
			// nothing.
			return " WHERE 0 = 1";
		}

		/// <summary>
		/// Any value other than sCompanyCode or the custom option adds no ordering.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// VALNOLIAOrderByCustom supplies only the column list; ORDER BY is added here.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
			}
			return "";
		}
		
		/// <summary>
		/// Returns the count stored by LoadByPK or Open; GetDataSet does not change it.
		/// </summary>
		public int  RowCount()
		{
			return m_TotalRows;
		}
		
		/// <summary>
		/// Writes the private fields directly, so the property setters and their FieldToNull or
		/// FieldToNotNull calls are skipped; AllFieldToNull runs first and the FieldTo helpers read
		/// the row at iDataTableIndex.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iJEDtl_id = FieldToInt32("iJEDtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sJENum = FieldToString("sJENum");
			m_sChartCode = FieldToString("sChartCode");
			m_sBPCode = FieldToString("sBPCode");
			m_sDocuType = FieldToString("sDocuType");
			m_sDocuNum = FieldToString("sDocuNum");
			m_isDebit = FieldToBool("isDebit");
			m_sJERef = FieldToString("sJERef");
			m_sJEDescription = FieldToString("sJEDescription");
			m_nJEDtlTAmt = FieldToDouble("nJEDtlTAmt");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nJEDtlExchange = FieldToDouble("nJEDtlExchange");
			m_nJEDtlAAmt = FieldToDouble("nJEDtlAAmt");
			m_sTaxCode = FieldToString("sTaxCode");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_nJEDtlLAmt = FieldToDouble("nJEDtlLAmt");
			m_nTaxTAmt = FieldToDouble("nTaxTAmt");
			m_nTaxAAmt = FieldToDouble("nTaxAAmt");
			m_nTaxLAmt = FieldToDouble("nTaxLAmt");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		/// <summary>
		/// Writes one JEDtl element with the key as an attribute and every other column as a child
		/// element; numbers and flags use ToString, so their text follows the current culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("JEDtl");
			xmlw.WriteAttributeString("iJEDtl_id", m_iJEDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sJENum", m_sJENum);
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sDocuType", m_sDocuType);
			xmlw.WriteElementString("sDocuNum", m_sDocuNum);
			xmlw.WriteElementString("isDebit", m_isDebit.ToString());
			xmlw.WriteElementString("sJERef", m_sJERef);
			xmlw.WriteElementString("sJEDescription", m_sJEDescription);
			xmlw.WriteElementString("nJEDtlTAmt", m_nJEDtlTAmt.ToString());
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nJEDtlExchange", m_nJEDtlExchange.ToString());
			xmlw.WriteElementString("nJEDtlAAmt", m_nJEDtlAAmt.ToString());
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("nJEDtlLAmt", m_nJEDtlLAmt.ToString());
			xmlw.WriteElementString("nTaxTAmt", m_nTaxTAmt.ToString());
			xmlw.WriteElementString("nTaxAAmt", m_nTaxAAmt.ToString());
			xmlw.WriteElementString("nTaxLAmt", m_nTaxLAmt.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Expects the shape SaveAsXML writes. A missing child element makes the indexer return
		/// null, so reading InnerText throws NullReferenceException. Values go through the property
		/// setters, so blank optional strings call FieldToNull. Decimal parsing uses the current
		/// culture, matching SaveAsXML only when both run under the same culture.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iJEDtl_id = ConvertToInt32(xmlData.Attributes["iJEDtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText.ToString();
			sJENum = xmlData["sJENum"].InnerText.ToString();
			sChartCode = xmlData["sChartCode"].InnerText.ToString();
			sBPCode = xmlData["sBPCode"].InnerText.ToString();
			sDocuType = xmlData["sDocuType"].InnerText.ToString();
			sDocuNum = xmlData["sDocuNum"].InnerText.ToString();
			isDebit = Convert.ToBoolean(xmlData["isDebit"].InnerText);
			sJERef = xmlData["sJERef"].InnerText.ToString();
			sJEDescription = xmlData["sJEDescription"].InnerText.ToString();
			nJEDtlTAmt = Convert.ToDecimal(xmlData["nJEDtlTAmt"].InnerText);
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText.ToString();
			nJEDtlExchange = Convert.ToDecimal(xmlData["nJEDtlExchange"].InnerText);
			nJEDtlAAmt = Convert.ToDecimal(xmlData["nJEDtlAAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText.ToString();
			sJobCode = xmlData["sJobCode"].InnerText.ToString();
			sCostCode = xmlData["sCostCode"].InnerText.ToString();
			nJEDtlLAmt = Convert.ToDecimal(xmlData["nJEDtlLAmt"].InnerText);
			nTaxTAmt = Convert.ToDecimal(xmlData["nTaxTAmt"].InnerText);
			nTaxAAmt = Convert.ToDecimal(xmlData["nTaxAAmt"].InnerText);
			nTaxLAmt = Convert.ToDecimal(xmlData["nTaxLAmt"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText.ToString();
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText.ToString();
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText.ToString();
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText.ToString();
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		/// <summary>
		/// Takes the current largest key plus one; for example a table whose highest iJEDtl_id is
		/// 41 yields 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iJEDtl_id) FROM jalrabexJEDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection))+1;
		}

		/// <summary>
		/// Same query run through the given transaction, used by InsertSQL(SqlTransaction).
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL = "SELECT MAX(iJEDtl_id) FROM jalrabexJEDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, tr))+1;
		}

	}
	
	
	/// <summary>
	/// Adds static table creation for jalrabexJob_Import on top of Job_ImportDC; both constructors
	/// only pass through to the base class.
	/// </summary>
	public class Job_Import : Job_ImportDC
	{

		
		public Job_Import()
		{ 
		}
		public Job_Import(SqlConnection cn) : base(cn)
		{ 
		}

		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Builds the CREATE TABLE text with iJob_id as the primary key; the nvarchar sizes here
		/// are the same numbers the MaxLength properties of Job_ImportDCSchema return.
		/// </summary>
		public static string CreateTableSQL()
		{
			string strSQL = "CREATE TABLE jalrabexJob_Import (";

			strSQL += "[iJob_id] int NOT NULL, ";
			strSQL += "[sJobCode] nvarchar(20) NOT NULL, ";
			strSQL += "[sJobDescription] nvarchar(200) NULL, ";
			strSQL += "[sJobRemark] nvarchar(200) NULL, ";
			strSQL += "[sJobType] nvarchar(50) NULL, ";
			strSQL += "[sJobLocation] nvarchar(250) NULL, ";
			strSQL += "[sJobPerson] nvarchar(100) NULL, ";
			strSQL += "[dtJobStart] datetime NULL, ";
			strSQL += "[dtJobEnd] datetime NULL, ";
			strSQL += "[nJobAmount] numeric(18, 6) NULL, ";
			strSQL += "[nJobCost] numeric(18, 6) NULL, ";
			strSQL += "[nJobPercent] numeric(5, 2) NULL, ";
			strSQL += "[isJobComplete] bit NOT NULL, ";
			strSQL += "[sImportStatus] nvarchar(1) NULL, ";
			strSQL += "[sImportResult] nvarchar(100) NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_jalrabexJob_Import PRIMARY KEY (";
			strSQL += "iJob_id ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}
		
		/// <summary>
		/// Runs each statement from CreateForeignKeySQL in order; with the current empty list it
		/// executes nothing.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string > listSQL = CreateForeignKeySQL();
			foreach (string strSQL in listSQL) 
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}	
		}

		/// <summary>
		/// Returns an empty list, so this table defines no foreign keys.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<string> List = new List<string>();
			return List;
		}

	}
	/// <summary>
	/// Exposes column names as static strings so callers can refer to columns without literal text,
	/// plus a maximum length for each column.
	/// </summary>
	public class Job_ImportDCSchema
	{
		/// <summary>
		/// Each name property returns exactly the column name used in CreateTableSQL.
		/// </summary>
		public static string iJob_id
		{
			get { return "iJob_id"; }
		}
		public static string sJobCode
		{
			get { return "sJobCode"; }
		}
		public static string sJobDescription
		{
			get { return "sJobDescription"; }
		}
		public static string sJobRemark
		{
			get { return "sJobRemark"; }
		}
		public static string sJobType
		{
			get { return "sJobType"; }
		}
		public static string sJobLocation
		{
			get { return "sJobLocation"; }
		}
		public static string sJobPerson
		{
			get { return "sJobPerson"; }
		}
		public static string dtJobStart
		{
			get { return "dtJobStart"; }
		}
		public static string dtJobEnd
		{
			get { return "dtJobEnd"; }
		}
		public static string nJobAmount
		{
			get { return "nJobAmount"; }
		}
		public static string nJobCost
		{
			get { return "nJobCost"; }
		}
		public static string nJobPercent
		{
			get { return "nJobPercent"; }
		}
		public static string isJobComplete
		{
			get { return "isJobComplete"; }
		}
		public static string sImportStatus
		{
			get { return "sImportStatus"; }
		}
		public static string sImportResult
		{
			get { return "sImportResult"; }
		}
		public static string sInsert_id
		{
			get { return "sInsert_id"; }
		}
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; }
		}
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; }
		}
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; }
		}
		public static string iConcurrency_id
		{
			get { return "iConcurrency_id"; }
		}

		/// <summary>
		/// Non-string columns report 0; string columns report their nvarchar size, for example
		/// sJobCode 20 and sImportStatus 1.
		/// </summary>
		public static int iJob_idMaxLength
		{
			get { return 0; }
		}
		public static int sJobCodeMaxLength
		{
			get { return 20; }
		}
		public static int sJobDescriptionMaxLength
		{
			get { return 200; }
		}
		public static int sJobRemarkMaxLength
		{
			get { return 200; }
		}
		public static int sJobTypeMaxLength
		{
			get { return 50; }
		}
		public static int sJobLocationMaxLength
		{
			get { return 250; }
		}
		public static int sJobPersonMaxLength
		{
			get { return 100; }
		}
		public static int dtJobStartMaxLength
		{
			get { return 0; }
		}
		public static int dtJobEndMaxLength
		{
			get { return 0; }
		}
		public static int nJobAmountMaxLength
		{
			get { return 0; }
		}
		public static int nJobCostMaxLength
		{
			get { return 0; }
		}
		public static int nJobPercentMaxLength
		{
			get { return 0; }
		}
		public static int isJobCompleteMaxLength
		{
			get { return 0; }
		}
		public static int sImportStatusMaxLength
		{
			get { return 1; }
		}
		public static int sImportResultMaxLength
		{
			get { return 100; }
		}
		public static int sInsert_idMaxLength
		{
			get { return 50; }
		}
		public static int dtInsert_dtMaxLength
		{
			get { return 0; }
		}
		public static int sLastUpdate_idMaxLength
		{
			get { return 50; }
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; }
		}
		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}

		public Job_ImportDCSchema()
		{
		}

	}
}
