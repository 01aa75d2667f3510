/*
 * Maps one row of the jalrabexTax table onto typed properties and builds the SQL text that
 * selects, inserts, updates and deletes it. Callers set SelectFilter, WhereFilter and
 * OrderByFilter, plus the property values those filters read, before calling a load, open or SQL
 * method, because each statement is built from those settings at call time. Loaded rows are kept
 * in m_DataSet. FillProperties copies the row at iDataTableIndex into the backing fields, and Read
 * moves that index forward one row at a time. SaveAsXML and LoadFromXML move the same fields to
 * and from a Tax element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class TaxDC : ISCDDC
	{ 
		// ## Filter preparation ##
		public enum SelectFilters	{All=0,
									VALNOLIASelectCustom=255}

		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			get { return m_SelectFilter;  }
			set { m_SelectFilter = value; }
		}

		/// <summary>
		/// sTaxCode and IX_jalrabexTax produce the same WHERE text, and so do PK_jalrabexTax and
		/// PrimaryKey. None (0) is the default and adds no WHERE clause, so DeleteSQL and UpdateSQL
		/// then have no row condition.
		/// </summary>
		public enum WhereFilters	{sTaxCode=1,
									FK_jalrabexTax_jalrabexChart=2,
									PK_jalrabexTax=3,
									IX_jalrabexTax=4,
									None=0,
									VALNOLIAWhereCustom=255,
									PrimaryKey=256}

		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter
		{
			get { return m_WhereFilter;  }
			set { m_WhereFilter = value; }
		}

		/// <summary>
		/// None, and any value not listed here, produce no ORDER BY clause.
		/// </summary>
		public enum OrderByFilters	{sTaxCode=1,
									None=0,
									VALNOLIAOrderByCustom=255}

		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter;  }
			set { m_OrderByFilter = value; }
		}

		/// <summary>
		/// Default constructor for TaxDC.
		/// </summary>
		public TaxDC()
		{
			// Records iTax_id as the single primary-key column in the inherited PKFields array.
			PKFields = new string[1] {"iTax_id"};
		}

		/// <summary>
		/// Constructor with SqlConnection for TaxDC.
		/// </summary>
		public TaxDC(SqlConnection cn) : this()
		{
			// Chains to the default constructor first, so PKFields is set before the connection is
			// stored.
			this.Connection = cn;
		}
		
		// ## Private Properties ##
		private bool m_PKGenerate = true;
		private int m_iTax_id;
		private string m_sTaxCode = "";
		private string m_sTaxType = "";
		private string m_sTaxIras = "";
		private string m_sTaxPeppol = "";
		private string m_sTaxDescription = "";
		private decimal m_nTaxPercent;
		private string m_sChartCode = "";
		private bool m_isTaxSR;
		private bool m_isTaxZR;
		private bool m_isTaxES;
		private bool m_isTaxTP;
		private bool m_isTaxOT;
		private bool m_isTaxIT;
		private bool m_isTaxSS;
		private bool m_isTaxDisallow;
		private bool m_isAbsoluteByChart;
		private string m_sOtherProperties = "";
		private string m_sTaxSetting = "";
		private bool m_isTaxHidden;
		private bool m_isTaxLock;
		private string m_sInsert_id;
		/// <summary>
		/// Date columns are held as strings. FillProperties reads them through FieldToDateTime, and
		/// the SQL builders pass them to DateTimeToSQLCMDValue.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Row version. InsertSQL(int) sets it to 1, and UpdateSQL raises it by one before building
		/// the statement text.
		/// </summary>
		private Int16 m_iConcurrency_id;
		
		public bool PKGenerate		
		{
			get { return m_PKGenerate;  }
			set {  m_PKGenerate = value; }
		}
		
		/// <summary>
		/// Unlike the column setters, this setter does not touch null tracking. Its value feeds
		/// both primary-key WHERE cases.
		/// </summary>
		public int iTax_id		
		{
			get { return m_iTax_id;  }
			set {  m_iTax_id = value; }
		}
		
		public string TableName		
		{
			get { return "jalrabexTax";  }
		}
		
		/// <summary>
		/// There is a unique index specified on the column sTaxCode.
		/// </summary>
		public string sTaxCode		
		{
			get { return m_sTaxCode;  }
			// The column is marked not-null even when the value is empty or null, unlike the
			// optional text columns below.
			set {  m_sTaxCode = value; 
				FieldToNotNull("sTaxCode");}
		}
		
		public string sTaxType		
		{
			get { return m_sTaxType;  }
			set {  m_sTaxType = value; 
				// Null, empty or whitespace-only text is flagged null, for example "   ". The
				// backing field still keeps the value exactly as given.
				if (value == null || value.Trim() == "") FieldToNull("sTaxType");
				else FieldToNotNull("sTaxType");}
		}
		
		public string sTaxIras		
		{
			get { return m_sTaxIras;  }
			set {  m_sTaxIras = value; 
				if (value == null || value.Trim() == "") FieldToNull("sTaxIras");
				else FieldToNotNull("sTaxIras");}
		}
		
		public string sTaxPeppol		
		{
			get { return m_sTaxPeppol;  }
			set {  m_sTaxPeppol = value; 
				if (value == null || value.Trim() == "") FieldToNull("sTaxPeppol");
				else FieldToNotNull("sTaxPeppol");}
		}
		
		public string sTaxDescription		
		{
			get { return m_sTaxDescription;  }
			set {  m_sTaxDescription = value; 
				if (value == null || value.Trim() == "") FieldToNull("sTaxDescription");
				else FieldToNotNull("sTaxDescription");}
		}
		
		public decimal nTaxPercent		
		{
			get { return m_nTaxPercent;  }
			set {  m_nTaxPercent = value; 
				FieldToNotNull("nTaxPercent");}
		}
		
		/// <summary>
		/// References jalrabexAccountChart(sChartCode)
		/// </summary>
		public string sChartCode		
		{
			get { return m_sChartCode;  }
			set {  m_sChartCode = value; 
				if (value == null || value.Trim() == "") FieldToNull("sChartCode");
				else FieldToNotNull("sChartCode");}
		}
		
		/// <summary>
		/// Standard rate (GST=6%, SST=10%)
		/// </summary>
		public bool isTaxSR		
		{
			get { return m_isTaxSR;  }
			set {  m_isTaxSR = value; 
				// Every flag setter marks its column not-null whatever the value, so assigning
				// false is recorded the same way as true.
				FieldToNotNull("isTaxSR");}
		}
		
		/// <summary>
		/// Zero rate (GST=0%, SST=0%)
		/// </summary>
		public bool isTaxZR		
		{
			get { return m_isTaxZR;  }
			set {  m_isTaxZR = value; 
				FieldToNotNull("isTaxZR");}
		}
		
		/// <summary>
		/// Exempt (GST=n/a,SST=not taxable)
		/// </summary>
		public bool isTaxES		
		{
			get { return m_isTaxES;  }
			set {  m_isTaxES = value; 
				FieldToNotNull("isTaxES");}
		}
		
		/// <summary>
		/// Tourism tax (TT=RM10/RM20) for room rental.
		/// </summary>
		public bool isTaxTP		
		{
			get { return m_isTaxTP;  }
			set {  m_isTaxTP = value; 
				FieldToNotNull("isTaxTP");}
		}
		
		/// <summary>
		/// Out of scope or not specified or calculated manually.
		/// </summary>
		public bool isTaxOT		
		{
			get { return m_isTaxOT;  }
			set {  m_isTaxOT = value; 
				FieldToNotNull("isTaxOT");}
		}
		
		/// <summary>
		/// Imported goods tax(according to respective tax schedule).
		/// </summary>
		public bool isTaxIT		
		{
			get { return m_isTaxIT;  }
			set {  m_isTaxIT = value; 
				FieldToNotNull("isTaxIT");}
		}
		
		/// <summary>
		/// Sales tax (as stated in the Sales Tax Schedule, wholesale 10% or retailer 5%).
		/// </summary>
		public bool isTaxSS		
		{
			get { return m_isTaxSS;  }
			set {  m_isTaxSS = value; 
				FieldToNotNull("isTaxSS");}
		}
		
		/// <summary>
		/// Not claimable
		/// </summary>
		public bool isTaxDisallow		
		{
			get { return m_isTaxDisallow;  }
			set {  m_isTaxDisallow = value; 
				FieldToNotNull("isTaxDisallow");}
		}
		
		public bool isAbsoluteByChart		
		{
			get { return m_isAbsoluteByChart;  }
			set {  m_isAbsoluteByChart = value; 
				FieldToNotNull("isAbsoluteByChart");}
		}
		
		/// <summary>
		/// Diiferent country has different properties with json (...)
		/// </summary>
		public string sOtherProperties		
		{
			get { return m_sOtherProperties;  }
			set {  m_sOtherProperties = value; 
				if (value == null || value.Trim() == "") FieldToNull("sOtherProperties");
				else FieldToNotNull("sOtherProperties");}
		}
		
		/// <summary>
		/// x0(zeroRated) c0(checked) e4(exempt) n0(TaxFree) x8(taxType) s8(taxSales) o5(taxOther) o6(taxLocalGoods)
		/// </summary>
		public string sTaxSetting		
		{
			get { return m_sTaxSetting;  }
			set {  m_sTaxSetting = value; 
				if (value == null || value.Trim() == "") FieldToNull("sTaxSetting");
				else FieldToNotNull("sTaxSetting");}
		}
		
		public bool isTaxHidden		
		{
			get { return m_isTaxHidden;  }
			set {  m_isTaxHidden = value; 
				FieldToNotNull("isTaxHidden");}
		}
		
		public bool isTaxLock		
		{
			get { return m_isTaxLock;  }
			set {  m_isTaxLock = value; 
				FieldToNotNull("isTaxLock");}
		}
		
		public string sInsert_id		
		{
			get { return m_sInsert_id;  }
			set {  m_sInsert_id = value; 
				// The audit and version setters mark their column not-null even when they are
				// assigned null.
				FieldToNotNull("sInsert_id");}
		}
		
		public string dtInsert_dt		
		{
			get { return m_dtInsert_dt;  }
			set {  m_dtInsert_dt = value; 
				FieldToNotNull("dtInsert_dt");}
		}
		
		public string sLastUpdate_id		
		{
			get { return m_sLastUpdate_id;  }
			set {  m_sLastUpdate_id = value; 
				FieldToNotNull("sLastUpdate_id");}
		}
		
		public string dtLastUpdate_dt		
		{
			get { return m_dtLastUpdate_dt;  }
			set {  m_dtLastUpdate_dt = value; 
				FieldToNotNull("dtLastUpdate_dt");}
		}
		
		public Int16 iConcurrency_id		
		{
			get { return m_iConcurrency_id;  }
			set {  m_iConcurrency_id = value; 
				FieldToNotNull("iConcurrency_id");}
		}
		
		// ## Load methods ##
		public virtual void LoadByPK(int iPK)
		{
			// The PrimaryKey filter stays in effect after this call, so later UpdateSQL or
			// DeleteSQL calls on this object target the same key.
			WhereFilter = TaxDC.WhereFilters.PrimaryKey;
			this.iTax_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

			// Only an exact single match selects row 0. With zero rows, the index is -1 when
			// FillProperties runs.
			if (m_TotalRows == 1) iDataTableIndex = 0;
			else iDataTableIndex = -1;
			FillProperties();
		}

		// ## Save and delete methods ##
		/// <summary>
		/// Saving the value to the class into the database
		/// </summary>
		public virtual void Insert()
		{
			// InsertSQL() first runs its own MAX query on this connection. When PKGenerate is
			// true, it also stores the new key in iTax_id as a side effect.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Updating the value to the class into the database
		/// </summary>
		/// <param name="iPK">The primary key value of the record to be updated</param>
		public virtual void UpdateByPK(int iPK)
		{
			// UpdateSQL raises iConcurrency_id while building the text, so the object's version is
			// already higher before the statement executes.
			WhereFilter = TaxDC.WhereFilters.PrimaryKey;
			this.iTax_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = TaxDC.WhereFilters.PrimaryKey;
			this.iTax_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Deleting the class from the database
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Runs DeleteSQL with whatever WhereFilter and key values are currently set on the
			// object.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);;
		}

		// ## Generate DataSet ##
		public void Open(bool isUseBuffer)
		{
			// Resets the index so the next Read starts at the first row. isUseBuffer chooses
			// getDataSetBuffer instead of getDataSet.
			iDataTableIndex = 0;
			if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		public bool Read()
		{
			// FillProperties runs before the increment, so the properties hold the row just read.
			// With 3 rows, Read returns true at indexes 0, 1 and 2, then false at 3.
			if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1)) return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
			// RowCount and Read still reflect the earlier Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		
		// ## SQL Queries ##
		public override string SelectSQL()
		{
			// The custom text is returned as it stands, and the where and order filters are
			// ignored.
			if (m_SelectFilter == SelectFilters.VALNOLIASelectCustom)
			{
				return VALNOLIASelectCustom;
			}
			else
			{
				string sSQL;
				// Example: with WhereFilter sTaxCode, sTaxCode "GST" and OrderByFilter sTaxCode,
				// the result is "SELECT * FROM jalrabexTax  WHERE sTaxCode = 'GST' ORDER BY
				// sTaxCode". The double space comes from the leading space in WhereFilterGet.
				sSQL = "SELECT * FROM jalrabexTax " + WhereFilterGet() + OrderByFilterGet();
				return sSQL;
			}
		}

		public override string InsertSQL()
		{
			int iNextID = GetNewPrimaryKey();
			return InsertSQL(iNextID);
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			// The MAX query runs through the transaction rather than the bare connection.
			int iNextID = GetNewPrimaryKey(tr);
			return InsertSQL(iNextID);
		}

		public override string InsertSQL(int iNextID)
		{
			// Setting the version through the property also marks it not-null. If PKGenerate is
			// false, iNextID is ignored and the existing key is used. Example: a current MAX of 41
			// gives iNextID 42.
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iTax_id = iNextID;

			string sSQL;
			// This column list and the VALUES list below must stay in the same order, one entry
			// for one. A new column also needs UpdateSQL, FillProperties and both XML methods
			// changed.
			sSQL = "INSERT INTO jalrabexTax (";
			sSQL += "iTax_id";
			sSQL += ", sTaxCode";
			sSQL += ", sTaxType";
			sSQL += ", sTaxIras";
			sSQL += ", sTaxPeppol";
			sSQL += ", sTaxDescription";
			sSQL += ", nTaxPercent";
			sSQL += ", sChartCode";
			sSQL += ", isTaxSR";
			sSQL += ", isTaxZR";
			sSQL += ", isTaxES";
			sSQL += ", isTaxTP";
			sSQL += ", isTaxOT";
			sSQL += ", isTaxIT";
			sSQL += ", isTaxSS";
			sSQL += ", isTaxDisallow";
			sSQL += ", isAbsoluteByChart";
			sSQL += ", sOtherProperties";
			sSQL += ", sTaxSetting";
			sSQL += ", isTaxHidden";
			sSQL += ", isTaxLock";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";

			sSQL += ") VALUES (";
			// The key is appended as a bare integer without quotes.
			sSQL += this.m_iTax_id;
			sSQL += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
			sSQL += ", " + StringToSQLCMDValue("sTaxType", sTaxType);
			sSQL += ", " + StringToSQLCMDValue("sTaxIras", sTaxIras);
			sSQL += ", " + StringToSQLCMDValue("sTaxPeppol", sTaxPeppol);
			sSQL += ", " + StringToSQLCMDValue("sTaxDescription", sTaxDescription);
			sSQL += ", " + DoubleToSQLCMDValue("nTaxPercent", nTaxPercent);
			sSQL += ", " + StringToSQLCMDValue("sChartCode", sChartCode);
			sSQL += ", " + BoolToSQLCMDValue("isTaxSR", isTaxSR);
			sSQL += ", " + BoolToSQLCMDValue("isTaxZR", isTaxZR);
			sSQL += ", " + BoolToSQLCMDValue("isTaxES", isTaxES);
			sSQL += ", " + BoolToSQLCMDValue("isTaxTP", isTaxTP);
			sSQL += ", " + BoolToSQLCMDValue("isTaxOT", isTaxOT);
			sSQL += ", " + BoolToSQLCMDValue("isTaxIT", isTaxIT);
			sSQL += ", " + BoolToSQLCMDValue("isTaxSS", isTaxSS);
			sSQL += ", " + BoolToSQLCMDValue("isTaxDisallow", isTaxDisallow);
			sSQL += ", " + BoolToSQLCMDValue("isAbsoluteByChart", isAbsoluteByChart);
			sSQL += ", " + StringToSQLCMDValue("sOtherProperties", sOtherProperties);
			sSQL += ", " + StringToSQLCMDValue("sTaxSetting", sTaxSetting);
			sSQL += ", " + BoolToSQLCMDValue("isTaxHidden", isTaxHidden);
			sSQL += ", " + BoolToSQLCMDValue("isTaxLock", isTaxLock);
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
			// Example: a version of 3 is written as 4. Because the cast is unchecked by default,
			// 32767 becomes -32768.
			iConcurrency_id = (short)(iConcurrency_id + 1);
			string sSQL;
			sSQL = "UPDATE jalrabexTax SET ";
			sSQL += "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
			sSQL += "sTaxType = " + StringToSQLCMDValue("sTaxType", sTaxType) + ", ";
			sSQL += "sTaxIras = " + StringToSQLCMDValue("sTaxIras", sTaxIras) + ", ";
			sSQL += "sTaxPeppol = " + StringToSQLCMDValue("sTaxPeppol", sTaxPeppol) + ", ";
			sSQL += "sTaxDescription = " + StringToSQLCMDValue("sTaxDescription", sTaxDescription) + ", ";
			sSQL += "nTaxPercent = " + DoubleToSQLCMDValue("nTaxPercent", nTaxPercent) + ", ";
			sSQL += "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
			sSQL += "isTaxSR = " + BoolToSQLCMDValue("isTaxSR", isTaxSR) + ", ";
			sSQL += "isTaxZR = " + BoolToSQLCMDValue("isTaxZR", isTaxZR) + ", ";
			sSQL += "isTaxES = " + BoolToSQLCMDValue("isTaxES", isTaxES) + ", ";
			sSQL += "isTaxTP = " + BoolToSQLCMDValue("isTaxTP", isTaxTP) + ", ";
			sSQL += "isTaxOT = " + BoolToSQLCMDValue("isTaxOT", isTaxOT) + ", ";
			sSQL += "isTaxIT = " + BoolToSQLCMDValue("isTaxIT", isTaxIT) + ", ";
			sSQL += "isTaxSS = " + BoolToSQLCMDValue("isTaxSS", isTaxSS) + ", ";
			sSQL += "isTaxDisallow = " + BoolToSQLCMDValue("isTaxDisallow", isTaxDisallow) + ", ";
			sSQL += "isAbsoluteByChart = " + BoolToSQLCMDValue("isAbsoluteByChart", isAbsoluteByChart) + ", ";
			sSQL += "sOtherProperties = " + StringToSQLCMDValue("sOtherProperties", sOtherProperties) + ", ";
			sSQL += "sTaxSetting = " + StringToSQLCMDValue("sTaxSetting", sTaxSetting) + ", ";
			sSQL += "isTaxHidden = " + BoolToSQLCMDValue("isTaxHidden", isTaxHidden) + ", ";
			sSQL += "isTaxLock = " + BoolToSQLCMDValue("isTaxLock", isTaxLock) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Removes the trailing ", " left after the last column, then appends the WHERE clause.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
			return sSQL;
		}

		public override string DeleteSQL()
		{
			string sSQL;
			sSQL = "DELETE FROM jalrabexTax ";
			sSQL += WhereFilterGet();
			return sSQL;
		}

		// ## Other Members ##
		public string WhereFilterGet()
		{
			// Text values go through ConvertStringForSQL and are wrapped in single quotes, while
			// iTax_id is inserted as a bare number.
			switch (m_WhereFilter) 
			{
				case WhereFilters.sTaxCode:
					return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
				case WhereFilters.FK_jalrabexTax_jalrabexChart:
					return " WHERE sChartCode = '" + ConvertStringForSQL(sChartCode) + "'";
				case WhereFilters.PK_jalrabexTax:
					return " WHERE iTax_id = " + this.iTax_id;
				case WhereFilters.IX_jalrabexTax:
					return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
				// Only a leading space is added, so VALNOLIAWhereCustom must include its own WHERE
				// keyword.
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iTax_id = " + this.iTax_id;
				case WhereFilters.None:
					return "";
				// A value outside the enum, such as (WhereFilters)5, yields a condition that
				// matches no rows.
				default:
					return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter) 
			{
				case OrderByFilters.sTaxCode:
					return " ORDER BY sTaxCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// The custom text follows "ORDER BY", so it holds only the column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			}
		}
		
		public int RowCount()
		{
			// Returns the count stored by the last LoadByPK or Open, not by GetDataSet.
			return m_TotalRows;
		}
		
		private void FillProperties()
		{
			// Null tracking is reset first. The fields are then assigned directly rather than
			// through the setters, so the setters' FieldToNull and FieldToNotNull calls do not run
			// here.
			AllFieldToNull();
			m_iTax_id = FieldToInt32("iTax_id");
			m_sTaxCode = FieldToString("sTaxCode");
			m_sTaxType = FieldToString("sTaxType");
			m_sTaxIras = FieldToString("sTaxIras");
			m_sTaxPeppol = FieldToString("sTaxPeppol");
			m_sTaxDescription = FieldToString("sTaxDescription");
			m_nTaxPercent = FieldToDouble("nTaxPercent");
			m_sChartCode = FieldToString("sChartCode");
			m_isTaxSR = FieldToBool("isTaxSR");
			m_isTaxZR = FieldToBool("isTaxZR");
			m_isTaxES = FieldToBool("isTaxES");
			m_isTaxTP = FieldToBool("isTaxTP");
			m_isTaxOT = FieldToBool("isTaxOT");
			m_isTaxIT = FieldToBool("isTaxIT");
			m_isTaxSS = FieldToBool("isTaxSS");
			m_isTaxDisallow = FieldToBool("isTaxDisallow");
			m_isAbsoluteByChart = FieldToBool("isAbsoluteByChart");
			m_sOtherProperties = FieldToString("sOtherProperties");
			m_sTaxSetting = FieldToString("sTaxSetting");
			m_isTaxHidden = FieldToBool("isTaxHidden");
			m_isTaxLock = FieldToBool("isTaxLock");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key is written as an attribute and every other field as a child element. Decimal
			// and bool values use ToString, which LoadFromXML parses back with the Convert
			// methods.
			xmlw.WriteStartElement("Tax");
			xmlw.WriteAttributeString("iTax_id", m_iTax_id.ToString());
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("sTaxType", m_sTaxType);
			xmlw.WriteElementString("sTaxIras", m_sTaxIras);
			xmlw.WriteElementString("sTaxPeppol", m_sTaxPeppol);
			xmlw.WriteElementString("sTaxDescription", m_sTaxDescription);
			xmlw.WriteElementString("nTaxPercent", m_nTaxPercent.ToString());
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("isTaxSR", m_isTaxSR.ToString());
			xmlw.WriteElementString("isTaxZR", m_isTaxZR.ToString());
			xmlw.WriteElementString("isTaxES", m_isTaxES.ToString());
			xmlw.WriteElementString("isTaxTP", m_isTaxTP.ToString());
			xmlw.WriteElementString("isTaxOT", m_isTaxOT.ToString());
			xmlw.WriteElementString("isTaxIT", m_isTaxIT.ToString());
			xmlw.WriteElementString("isTaxSS", m_isTaxSS.ToString());
			xmlw.WriteElementString("isTaxDisallow", m_isTaxDisallow.ToString());
			xmlw.WriteElementString("isAbsoluteByChart", m_isAbsoluteByChart.ToString());
			xmlw.WriteElementString("sOtherProperties", m_sOtherProperties);
			xmlw.WriteElementString("sTaxSetting", m_sTaxSetting);
			xmlw.WriteElementString("isTaxHidden", m_isTaxHidden.ToString());
			xmlw.WriteElementString("isTaxLock", m_isTaxLock.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		
		public void LoadFromXML(XmlNode xmlData)
		{
			// This method goes through the setters, so null tracking is refreshed; for example, an
			// empty sTaxType element flags that column null. A missing child element makes the
			// indexer return null, and the InnerText access then throws.
			iTax_id = ConvertToInt32(xmlData.Attributes["iTax_id"].Value);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			sTaxType = xmlData["sTaxType"].InnerText;
			sTaxIras = xmlData["sTaxIras"].InnerText;
			sTaxPeppol = xmlData["sTaxPeppol"].InnerText;
			sTaxDescription = xmlData["sTaxDescription"].InnerText;
			// Convert.ToDecimal parses with the current culture, matching the culture-formatted
			// text that SaveAsXML wrote with ToString.
			nTaxPercent = Convert.ToDecimal(xmlData["nTaxPercent"].InnerText);
			sChartCode = xmlData["sChartCode"].InnerText;
			isTaxSR = Convert.ToBoolean(xmlData["isTaxSR"].InnerText);
			isTaxZR = Convert.ToBoolean(xmlData["isTaxZR"].InnerText);
			isTaxES = Convert.ToBoolean(xmlData["isTaxES"].InnerText);
			isTaxTP = Convert.ToBoolean(xmlData["isTaxTP"].InnerText);
			isTaxOT = Convert.ToBoolean(xmlData["isTaxOT"].InnerText);
			isTaxIT = Convert.ToBoolean(xmlData["isTaxIT"].InnerText);
			isTaxSS = Convert.ToBoolean(xmlData["isTaxSS"].InnerText);
			isTaxDisallow = Convert.ToBoolean(xmlData["isTaxDisallow"].InnerText);
			isAbsoluteByChart = Convert.ToBoolean(xmlData["isAbsoluteByChart"].InnerText);
			sOtherProperties = xmlData["sOtherProperties"].InnerText;
			sTaxSetting = xmlData["sTaxSetting"].InnerText;
			isTaxHidden = Convert.ToBoolean(xmlData["isTaxHidden"].InnerText);
			isTaxLock = Convert.ToBoolean(xmlData["isTaxLock"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iTax_id) FROM jalrabexTax";
			// The next key is the highest stored iTax_id plus one, so 41 gives 42.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}

		private int GetNewPrimaryKey (SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iTax_id) FROM jalrabexTax";
			// This overload is used only by InsertSQL(SqlTransaction), which runs the same MAX
			// query inside the caller's transaction.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
	}
}
