/*
 * Maps rows of the jalrabexGLTax table onto typed properties and builds the SQL text that reads,
 * inserts, updates and deletes them; it also writes a row to XML and reads it back. Each property
 * setter marks its column as null or not null through FieldToNull or FieldToNotNull. The insert
 * and update builders pass the same column names to their value helpers. SelectSQL, UpdateSQL and
 * DeleteSQL all take their WHERE clause from WhereFilterGet, so the WhereFilter in force decides
 * which rows a statement touches. Reading goes through Open followed by repeated Read calls, which
 * walk a row index over the loaded DataSet and copy each row into the backing fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// The parameterless constructor leaves Connection unassigned, so statements can run only once
	/// a connection has been given through the other constructor or the Connection member.
	/// </summary>
	public class GLTaxDC : ISCDDC
	{
		#region Definición de Filtros Opcionales
		/// <summary>
		/// SelectSQL changes its output only for ISCDSelectCustom; All, and any value its switch
		/// does not list, fall through to the generated SELECT.
		/// </summary>
		public enum SelectFilters
		{
			All,
			ISCDSelectCustom = 255

		}

		private SelectFilters m_SelectFilter;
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


		/// <summary>
		/// WhereFilterGet reads these values. PK_jalrabexGLTax and PrimaryKey produce the same key
		/// clause, and a value missing from its switch produces a clause that matches no rows.
		/// </summary>
		public enum WhereFilters
		{
			None,
			sCompanyCode,
			PK_jalrabexGLTax = 17,
			ISCDWhereCustom = 255,
PrimaryKey = 256

		}
		/// <summary>
		/// Defaults to None, which adds no WHERE clause. An UPDATE or DELETE built before a filter
		/// is set therefore covers every row of the table.
		/// </summary>
		private WhereFilters m_WhereFilter;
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


		public enum OrderByFilters
		{
			None,
			sCompanyCode,
			ISCDOrderByCustom = 255

		}
		/// <summary>
		/// Defaults to None, so SELECT results come back unsorted unless a filter is chosen.
		/// </summary>
		private OrderByFilters m_OrderByFilter;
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


		    #endregion


		#region Generación de campos de tipo PK


		/// <summary>
		/// When true, InsertSQL(int) replaces iGL_id with the key it is given. When false, the
		/// iGL_id already assigned is the one inserted.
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


		        #endregion


		#region Definición de tipo de Lógica de Negocio


		public GLTaxDC()
		{
			// Registers iGL_id as the only key column.
			PKFields = new string[1];
			PKFields[0] = "iGL_id";
		}

		/// <summary>
		/// Chaining to this() fills PKFields before the connection is stored.
		/// </summary>
		public GLTaxDC(SqlConnection cn):
			this()
		{
			Connection = cn;
		}


		        #endregion


		#region Lista de Campos del Objeto		
		private int m_iGL_id;
		public int iGL_id
		{
			get
			{
				return m_iGL_id;
			}

			set
			{
				m_iGL_id = value;
			}
		}


		/// <summary>
		/// The same table name is written out literally in every SQL string below, so a rename has
		/// to change all of them together.
		/// </summary>
		public string TableName
		{
			get
			{
				return "jalrabexGLTax";
			}
		}

		/// <summary>
		/// This is also the column compared when WhereFilter is sCompanyCode and sorted on when
		/// OrderByFilter is sCompanyCode.
		/// </summary>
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
				// Every assignment marks the column not null, even null or an empty string, unlike
				// the setters below that test for blank input.
				FieldToNotNull("sCompanyCode");
			}
		}


		/// <summary>
		/// This field has no initializer, so it stays null until it is set, loaded from a row or
		/// read from XML.
		/// </summary>
		private string m_dtGLPostDate;
		public string dtGLPostDate
		{
			get
			{
				return m_dtGLPostDate;
			}

			set
			{
				m_dtGLPostDate = value;
				FieldToNotNull("dtGLPostDate");
			}
		}


		private string m_dtGLDate;
		public string dtGLDate
		{
			get
			{
				return m_dtGLDate;
			}

			set
			{
				m_dtGLDate = value;
				FieldToNotNull("dtGLDate");
			}
		}


		private string m_dtGstDate;
		public string dtGstDate
		{
			get
			{
				return m_dtGstDate;
			}

			set
			{
				m_dtGstDate = value;
				FieldToNotNull("dtGstDate");
			}
		}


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
				FieldToNotNull("sChartCode");
			}
		}


		/// <summary>
		/// A bool has no empty state, so every assignment marks this column not null.
		/// </summary>
		private bool m_isGLDebit;
		public bool isGLDebit
		{
			get
			{
				return m_isGLDebit;
			}

			set
			{
				m_isGLDebit = value;
				FieldToNotNull("isGLDebit");
			}
		}


		private string m_sCurrencyCode = "";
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


		private decimal m_nExchange;
		public decimal nExchange
		{
			get
			{
				return m_nExchange;
			}

			set
			{
				m_nExchange = value;
				FieldToNotNull("nExchange");
			}
		}


		private decimal m_nGLTAmt;
		public decimal nGLTAmt
		{
			get
			{
				return m_nGLTAmt;
			}

			set
			{
				m_nGLTAmt = value;
				FieldToNotNull("nGLTAmt");
			}
		}


		private decimal m_nGLAAmt;
		public decimal nGLAAmt
		{
			get
			{
				return m_nGLAAmt;
			}

			set
			{
				m_nGLAAmt = value;
				FieldToNotNull("nGLAAmt");
			}
		}


		private decimal m_nGLLAmt;
		public decimal nGLLAmt
		{
			get
			{
				return m_nGLLAmt;
			}

			set
			{
				m_nGLLAmt = value;
				FieldToNotNull("nGLLAmt");
			}
		}


		private string m_sBPCode = "";
		public string sBPCode
		{
			get
			{
				return m_sBPCode;
			}

			set
			{
				m_sBPCode = value;
				// Null, empty or whitespace-only input, such as "  ", stores the raw value but
				// marks the column null. Any other input marks it not null.
				if(value == null || value.Trim() == "")
FieldToNull("sBPCode");
				else
FieldToNotNull("sBPCode");
			}
		}


		private string m_sGLName = "";
		public string sGLName
		{
			get
			{
				return m_sGLName;
			}

			set
			{
				m_sGLName = value;
				if(value == null || value.Trim() == "")
FieldToNull("sGLName");
				else
FieldToNotNull("sGLName");
			}
		}


		private string m_sGLDescription = "";
		public string sGLDescription
		{
			get
			{
				return m_sGLDescription;
			}

			set
			{
				m_sGLDescription = value;
				if(value == null || value.Trim() == "")
FieldToNull("sGLDescription");
				else
FieldToNotNull("sGLDescription");
			}
		}


		/// <summary>
		/// Unlike its neighbours sDocuNum and sDocuRef, this setter marks the column not null even
		/// for blank input.
		/// </summary>
		private string m_sDocuType = "";
		public string sDocuType
		{
			get
			{
				return m_sDocuType;
			}

			set
			{
				m_sDocuType = value;
				FieldToNotNull("sDocuType");
			}
		}


		private string m_sDocuNum = "";
		public string sDocuNum
		{
			get
			{
				return m_sDocuNum;
			}

			set
			{
				m_sDocuNum = value;
				if(value == null || value.Trim() == "")
FieldToNull("sDocuNum");
				else
FieldToNotNull("sDocuNum");
			}
		}


		private string m_sDocuRef = "";
		public string sDocuRef
		{
			get
			{
				return m_sDocuRef;
			}

			set
			{
				m_sDocuRef = value;
				if(value == null || value.Trim() == "")
FieldToNull("sDocuRef");
				else
FieldToNotNull("sDocuRef");
			}
		}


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
				if(value == null || value.Trim() == "")
FieldToNull("sTaxCode");
				else
FieldToNotNull("sTaxCode");
			}
		}


		private decimal m_nTaxTAmt;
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


		private decimal m_nTaxTTotal;
		public decimal nTaxTTotal
		{
			get
			{
				return m_nTaxTTotal;
			}

			set
			{
				m_nTaxTTotal = value;
				FieldToNotNull("nTaxTTotal");
			}
		}


		private decimal m_nTaxAAmt;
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


		private decimal m_nTaxATotal;
		public decimal nTaxATotal
		{
			get
			{
				return m_nTaxATotal;
			}

			set
			{
				m_nTaxATotal = value;
				FieldToNotNull("nTaxATotal");
			}
		}


		private decimal m_nTaxLAmt;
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


		private decimal m_nTaxLTotal;
		public decimal nTaxLTotal
		{
			get
			{
				return m_nTaxLTotal;
			}

			set
			{
				m_nTaxLTotal = value;
				FieldToNotNull("nTaxLTotal");
			}
		}


		private string m_sIAFName = "";
		public string sIAFName
		{
			get
			{
				return m_sIAFName;
			}

			set
			{
				m_sIAFName = value;
				if(value == null || value.Trim() == "")
FieldToNull("sIAFName");
				else
FieldToNotNull("sIAFName");
			}
		}


		private string m_sIAFUEN = "";
		public string sIAFUEN
		{
			get
			{
				return m_sIAFUEN;
			}

			set
			{
				m_sIAFUEN = value;
				if(value == null || value.Trim() == "")
FieldToNull("sIAFUEN");
				else
FieldToNotNull("sIAFUEN");
			}
		}


		/// <summary>
		/// As with the other dt fields, blank input still marks the column not null.
		/// </summary>
		private string m_dtIAFDate;
		public string dtIAFDate
		{
			get
			{
				return m_dtIAFDate;
			}

			set
			{
				m_dtIAFDate = value;
				FieldToNotNull("dtIAFDate");
			}
		}


		private string m_sIAFInvoice = "";
		public string sIAFInvoice
		{
			get
			{
				return m_sIAFInvoice;
			}

			set
			{
				m_sIAFInvoice = value;
				if(value == null || value.Trim() == "")
FieldToNull("sIAFInvoice");
				else
FieldToNotNull("sIAFInvoice");
			}
		}


		private string m_sIAFPermit = "";
		public string sIAFPermit
		{
			get
			{
				return m_sIAFPermit;
			}

			set
			{
				m_sIAFPermit = value;
				if(value == null || value.Trim() == "")
FieldToNull("sIAFPermit");
				else
FieldToNotNull("sIAFPermit");
			}
		}


		private string m_sIAFDescription = "";
		public string sIAFDescription
		{
			get
			{
				return m_sIAFDescription;
			}

			set
			{
				m_sIAFDescription = value;
				if(value == null || value.Trim() == "")
FieldToNull("sIAFDescription");
				else
FieldToNotNull("sIAFDescription");
			}
		}


		private string m_sIAFSourceDocID = "";
		public string sIAFSourceDocID
		{
			get
			{
				return m_sIAFSourceDocID;
			}

			set
			{
				m_sIAFSourceDocID = value;
				if(value == null || value.Trim() == "")
FieldToNull("sIAFSourceDocID");
				else
FieldToNotNull("sIAFSourceDocID");
			}
		}


		private string m_sGLRef_9 = "";
		public string sGLRef_9
		{
			get
			{
				return m_sGLRef_9;
			}

			set
			{
				m_sGLRef_9 = value;
				if(value == null || value.Trim() == "")
FieldToNull("sGLRef_9");
				else
FieldToNotNull("sGLRef_9");
			}
		}


		/// <summary>
		/// Unlike the dt fields, this value is read with FieldToString and written with
		/// StringToSQLCMDValue, and blank input marks it null.
		/// </summary>
		private string m_sF5Date = "";
		public string sF5Date
		{
			get
			{
				return m_sF5Date;
			}

			set
			{
				m_sF5Date = value;
				if(value == null || value.Trim() == "")
FieldToNull("sF5Date");
				else
FieldToNotNull("sF5Date");
			}
		}


		#endregion
		#region Métodos de Acceso a Datos


		/// <summary>
		/// Sets WhereFilter to PrimaryKey. The filter stays set afterwards, so later SelectSQL,
		/// UpdateSQL and DeleteSQL calls also target this key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iGL_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			// The row index is 0 only when exactly one row matches. Zero rows or several rows
			// leave it at -1 before FillProperties runs.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if(m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}


		/// <summary>
		/// Goes through InsertSQL(), so the key query MAX(iGL_id)+1 runs on Connection before the
		/// INSERT executes.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);

		}


		/// <summary>
		/// Writes every mapped column except the key from the current property values to the row
		/// whose key is iPK. WhereFilter stays PrimaryKey afterwards.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iGL_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);

		}


		/// <summary>
		/// Leaves WhereFilter set to PrimaryKey and iGL_id set to iPK after the DELETE runs.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iGL_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

		}


		/// <summary>
		/// Deletes using whatever WhereFilter is current. With None the statement has no WHERE
		/// clause and removes every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

		}


		/// <summary>
		/// The index is reset to 0 before loading so the next Read starts at the first row.
		/// isUseBuffer selects getDataSetBuffer instead of getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if(isUseBuffer)
                            m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			// This count is what RowCount reports until the next Open or LoadByPK.
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}


		/// <summary>
		/// Copies the row at the current index into the fields, then advances the index, and
		/// returns false once the index passes the last row. With 2 rows, index 0 gives true, 1
		/// gives true and 2 gives false. It reads m_DataSet, so Open or LoadByPK must run first.
		/// </summary>
		public bool Read()
		{
			if((iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1))) {
				return false;
			} else {
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}


		/// <summary>
		/// Replaces the loaded DataSet but leaves m_TotalRows and the row index unchanged. RowCount
		/// keeps the earlier count, while Read walks the new rows starting from the old index.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion


		/// <summary>
		/// A custom select returns VALNOLIASelectCustom as the whole statement, so neither
		/// WhereFilter nor OrderByFilter is applied to it.
		/// </summary>
		public override string SelectSQL()
		{
			switch(m_SelectFilter) {
			case SelectFilters.ISCDSelectCustom:
				return VALNOLIASelectCustom;
			case SelectFilters.All:
				break;
			}

			// With WhereFilter PrimaryKey, iGL_id 7 and no ordering, the result is "SELECT * FROM
			// jalrabexGLTax  WHERE iGL_id = 7".
			return "SELECT * FROM jalrabexGLTax " + WhereFilterGet() + OrderByFilterGet();
		}


		public override string InsertSQL()
		{
			// Computes the next key before building the statement. A current maximum of 41 yields
			// 42.
			return InsertSQL(GetNewPrimaryKey());
		}


		/// <summary>
		/// The column list and the VALUES list are built in matching order. Adding or moving a
		/// column means changing both lists together with UpdateSQL, FillProperties, SaveAsXML and
		/// LoadFromXML.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// With PKGenerate false, iNextID is ignored and the existing m_iGL_id goes into the
			// statement.
			if (m_PKGenerate) m_iGL_id = iNextID;

			string strSQL = "INSERT INTO jalrabexGLTax (" + "iGL_id";
	strSQL = strSQL + ", " + "sCompanyCode";
	strSQL = strSQL + ", " + "dtGLPostDate";
	strSQL = strSQL + ", " + "dtGLDate";
	strSQL = strSQL + ", " + "dtGstDate";
	strSQL = strSQL + ", " + "sChartCode";
	strSQL = strSQL + ", " + "isGLDebit";
	strSQL = strSQL + ", " + "sCurrencyCode";
	strSQL = strSQL + ", " + "nExchange";
	strSQL = strSQL + ", " + "nGLTAmt";
	strSQL = strSQL + ", " + "nGLAAmt";
	strSQL = strSQL + ", " + "nGLLAmt";
	strSQL = strSQL + ", " + "sBPCode";
	strSQL = strSQL + ", " + "sGLName";
	strSQL = strSQL + ", " + "sGLDescription";
	strSQL = strSQL + ", " + "sDocuType";
	strSQL = strSQL + ", " + "sDocuNum";
	strSQL = strSQL + ", " + "sDocuRef";
	strSQL = strSQL + ", " + "sTaxCode";
	strSQL = strSQL + ", " + "nTaxTAmt";
	strSQL = strSQL + ", " + "nTaxTTotal";
	
	strSQL = strSQL + ", " + "nTaxAAmt";
	strSQL = strSQL + ", " + "nTaxATotal";
	strSQL = strSQL + ", " + "nTaxLAmt";
	strSQL = strSQL + ", " + "nTaxLTotal";
	strSQL = strSQL + ", " + "sIAFName";
	strSQL = strSQL + ", " + "sIAFUEN";
	strSQL = strSQL + ", " + "dtIAFDate";
	strSQL = strSQL + ", " + "sIAFInvoice";
	strSQL = strSQL + ", " + "sIAFPermit";
	strSQL = strSQL + ", " + "sIAFDescription";
	strSQL = strSQL + ", " + "sIAFSourceDocID";
	strSQL = strSQL + ", " + "sGLRef_9";
	strSQL = strSQL + ", " + "sF5Date";
	
	// The key is an int and goes in unquoted. Every other value passes through a typed helper that
	// also receives its column name, the same name each setter marks null or not null.
	strSQL = strSQL + ") VALUES (" + m_iGL_id ;
	strSQL = strSQL + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
	strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate);
	strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate);
	strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtGstDate", dtGstDate);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sChartCode", sChartCode);
	strSQL = strSQL + ", " + BoolToSQLCMDValue("isGLDebit", isGLDebit);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nExchange", nExchange);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nGLTAmt", nGLTAmt);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nGLAAmt", nGLAAmt);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nGLLAmt", nGLLAmt);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sBPCode", sBPCode);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sGLName", sGLName);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sGLDescription", sGLDescription);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sDocuType", sDocuType);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sDocuNum", sDocuNum);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sDocuRef", sDocuRef);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nTaxTTotal", nTaxTTotal);
	
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nTaxATotal", nTaxATotal);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt);
	strSQL = strSQL + ", " + DoubleToSQLCMDValue("nTaxLTotal", nTaxLTotal);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sIAFName", sIAFName);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sIAFUEN", sIAFUEN);
	strSQL = strSQL + ", " + DateTimeToSQLCMDValue("dtIAFDate", dtIAFDate);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sIAFInvoice", sIAFInvoice);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sIAFPermit", sIAFPermit);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sIAFDescription", sIAFDescription);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sIAFSourceDocID", sIAFSourceDocID);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sGLRef_9", sGLRef_9);
	strSQL = strSQL + ", " + StringToSQLCMDValue("sF5Date", sF5Date);
	
			strSQL = strSQL + ")";

			return strSQL;
		}


                /// <summary>
                /// Gets the next key through the GetNewPrimaryKey overload that takes the
                /// transaction instead of Connection.
                /// </summary>
                public override string InsertSQL(SqlTransaction tr)
		{
                        return InsertSQL(GetNewPrimaryKey(tr));
		}


		public override string UpdateSQL()
		{

			// The key column is never in the SET list, so an update cannot change iGL_id.
			string strSQL  ="UPDATE jalrabexGLTax SET ";
			strSQL  = strSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
	strSQL  = strSQL + "dtGLPostDate = " + DateTimeToSQLCMDValue("dtGLPostDate", dtGLPostDate) + ", ";
	strSQL  = strSQL + "dtGLDate = " + DateTimeToSQLCMDValue("dtGLDate", dtGLDate) + ", ";
	strSQL  = strSQL + "dtGstDate = " + DateTimeToSQLCMDValue("dtGstDate", dtGstDate) + ", ";
	strSQL  = strSQL + "sChartCode = " + StringToSQLCMDValue("sChartCode", sChartCode) + ", ";
	strSQL  = strSQL + "isGLDebit = " + BoolToSQLCMDValue("isGLDebit", isGLDebit) + ", ";
	strSQL  = strSQL + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
	strSQL  = strSQL + "nExchange = " + DoubleToSQLCMDValue("nExchange", nExchange) + ", ";
	strSQL  = strSQL + "nGLTAmt = " + DoubleToSQLCMDValue("nGLTAmt", nGLTAmt) + ", ";
	strSQL  = strSQL + "nGLAAmt = " + DoubleToSQLCMDValue("nGLAAmt", nGLAAmt) + ", ";
	strSQL  = strSQL + "nGLLAmt = " + DoubleToSQLCMDValue("nGLLAmt", nGLLAmt) + ", ";
	strSQL  = strSQL + "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
	strSQL  = strSQL + "sGLName = " + StringToSQLCMDValue("sGLName", sGLName) + ", ";
	strSQL  = strSQL + "sGLDescription = " + StringToSQLCMDValue("sGLDescription", sGLDescription) + ", ";
	strSQL  = strSQL + "sDocuType = " + StringToSQLCMDValue("sDocuType", sDocuType) + ", ";
	strSQL  = strSQL + "sDocuNum = " + StringToSQLCMDValue("sDocuNum", sDocuNum) + ", ";
	strSQL  = strSQL + "sDocuRef = " + StringToSQLCMDValue("sDocuRef", sDocuRef) + ", ";
	strSQL  = strSQL + "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
	strSQL  = strSQL + "nTaxTAmt = " + DoubleToSQLCMDValue("nTaxTAmt", nTaxTAmt) + ", ";
	strSQL  = strSQL + "nTaxTTotal = " + DoubleToSQLCMDValue("nTaxTTotal", nTaxTTotal) + ", ";
	
	strSQL  = strSQL + "nTaxAAmt = " + DoubleToSQLCMDValue("nTaxAAmt", nTaxAAmt) + ", ";
	strSQL  = strSQL + "nTaxATotal = " + DoubleToSQLCMDValue("nTaxATotal", nTaxATotal) + ", ";
	strSQL  = strSQL + "nTaxLAmt = " + DoubleToSQLCMDValue("nTaxLAmt", nTaxLAmt) + ", ";
	strSQL  = strSQL + "nTaxLTotal = " + DoubleToSQLCMDValue("nTaxLTotal", nTaxLTotal) + ", ";
	strSQL  = strSQL + "sIAFName = " + StringToSQLCMDValue("sIAFName", sIAFName) + ", ";
	strSQL  = strSQL + "sIAFUEN = " + StringToSQLCMDValue("sIAFUEN", sIAFUEN) + ", ";
	strSQL  = strSQL + "dtIAFDate = " + DateTimeToSQLCMDValue("dtIAFDate", dtIAFDate) + ", ";
	strSQL  = strSQL + "sIAFInvoice = " + StringToSQLCMDValue("sIAFInvoice", sIAFInvoice) + ", ";
	strSQL  = strSQL + "sIAFPermit = " + StringToSQLCMDValue("sIAFPermit", sIAFPermit) + ", ";
	strSQL  = strSQL + "sIAFDescription = " + StringToSQLCMDValue("sIAFDescription", sIAFDescription) + ", ";
	strSQL  = strSQL + "sIAFSourceDocID = " + StringToSQLCMDValue("sIAFSourceDocID", sIAFSourceDocID) + ", ";
	strSQL  = strSQL + "sGLRef_9 = " + StringToSQLCMDValue("sGLRef_9", sGLRef_9) + ", ";
	strSQL  = strSQL + "sF5Date = " + StringToSQLCMDValue("sF5Date", sF5Date) + ", ";

			// Each clause ends in ", ", so cutting the last two characters drops the final
			// separator before the WHERE clause is appended. For example "...sF5Date = X, "
			// becomes "...sF5Date = X WHERE iGL_id = 7".
			strSQL = strSQL.Substring(0, strSQL.Length - 2) + WhereFilterGet();
			return strSQL;
		}


		public override string DeleteSQL()
		{
			// The WHERE clause comes only from WhereFilterGet. None yields an unrestricted DELETE,
			// and an unlisted filter value yields one that matches nothing.
			string strSQL  = "DELETE FROM jalrabexGLTax ";
			strSQL = strSQL + WhereFilterGet();
			return strSQL;
		}


		public string WhereFilterGet()
		{
			// sCompanyCode passes through ConvertStringForSQL and is wrapped in single quotes.
			// iGL_id is an int and is concatenated without quotes.
			switch(m_WhereFilter) {
			case WhereFilters.sCompanyCode:
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
			case WhereFilters.PK_jalrabexGLTax:
				return " WHERE iGL_id = " + iGL_id;
			// The custom text is appended after a single space without a WHERE keyword, so it has
			// to supply its own.
			case WhereFilters.ISCDWhereCustom:
				return " " + VALNOLIAWhereCustom;
			case WhereFilters.PrimaryKey:
				return " WHERE iGL_id = " + iGL_id;
			case WhereFilters.None:
				return "";
			}
			// Reached only for enum values the cases above do not list. The always-false condition
			// makes the statement match no rows.
			return " WHERE 0 = 1";
		}


		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter) {
			case OrderByFilters.sCompanyCode:
				return " ORDER BY sCompanyCode";
			case OrderByFilters.ISCDOrderByCustom:
				// The ORDER BY keyword is added here, so VALNOLIAOrderByCustom holds only the sort
				// columns.
				return " ORDER BY " + VALNOLIAOrderByCustom;
			case OrderByFilters.None:
				break;
			}
			return "";
		}


		/// <summary>
		/// Returns the count recorded by the last Open or LoadByPK, not by GetDataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}


		/// <summary>
		/// AllFieldToNull runs first, and then the backing fields are assigned directly. The
		/// setters' FieldToNotNull and FieldToNull calls therefore do not run during a load.
		/// </summary>
		private void FillProperties()
		{
				AllFieldToNull();
				 
    			// The key is loaded like the other columns, so iGL_id afterwards belongs to the
    			// loaded row and later key-based WHERE clauses use it.
    			m_iGL_id = FieldToInt32("iGL_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_dtGLPostDate = FieldToDateTime("dtGLPostDate");
			m_dtGLDate = FieldToDateTime("dtGLDate");
			m_dtGstDate = FieldToDateTime("dtGstDate");
			m_sChartCode = FieldToString("sChartCode");
			m_isGLDebit = FieldToBool("isGLDebit");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nExchange = FieldToDouble("nExchange");
			m_nGLTAmt = FieldToDouble("nGLTAmt");
			m_nGLAAmt = FieldToDouble("nGLAAmt");
			m_nGLLAmt = FieldToDouble("nGLLAmt");
			m_sBPCode = FieldToString("sBPCode");
			m_sGLName = FieldToString("sGLName");
			m_sGLDescription = FieldToString("sGLDescription");
			m_sDocuType = FieldToString("sDocuType");
			m_sDocuNum = FieldToString("sDocuNum");
			m_sDocuRef = FieldToString("sDocuRef");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nTaxTAmt = FieldToDouble("nTaxTAmt");
			m_nTaxTTotal = FieldToDouble("nTaxTTotal");
			m_nTaxAAmt = FieldToDouble("nTaxAAmt");
			m_nTaxATotal = FieldToDouble("nTaxATotal");
			m_nTaxLAmt = FieldToDouble("nTaxLAmt");
			m_nTaxLTotal = FieldToDouble("nTaxLTotal");
			m_sIAFName = FieldToString("sIAFName");
			m_sIAFUEN = FieldToString("sIAFUEN");
			m_dtIAFDate = FieldToDateTime("dtIAFDate");
			m_sIAFInvoice = FieldToString("sIAFInvoice");
			m_sIAFPermit = FieldToString("sIAFPermit");
			m_sIAFDescription = FieldToString("sIAFDescription");
			m_sIAFSourceDocID = FieldToString("sIAFSourceDocID");
			m_sGLRef_9 = FieldToString("sGLRef_9");
			m_sF5Date = FieldToString("sF5Date");
			
		}


		/// <summary>
		/// Writes one GL element that holds the key as an attribute and every other field as a
		/// child element. The child names are the ones LoadFromXML looks up, and numbers and bools
		/// are written with ToString in the current culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("GL");
			xmlw.WriteAttributeString("iGL_id", m_iGL_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("dtGLPostDate", m_dtGLPostDate);
			xmlw.WriteElementString("dtGLDate", m_dtGLDate);
			xmlw.WriteElementString("dtGstDate", m_dtGstDate);
			xmlw.WriteElementString("sChartCode", m_sChartCode);
			xmlw.WriteElementString("isGLDebit", m_isGLDebit.ToString());
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nExchange", m_nExchange.ToString());
			xmlw.WriteElementString("nGLTAmt", m_nGLTAmt.ToString());
			xmlw.WriteElementString("nGLAAmt", m_nGLAAmt.ToString());
			xmlw.WriteElementString("nGLLAmt", m_nGLLAmt.ToString());
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sGLName", m_sGLName);
			xmlw.WriteElementString("sGLDescription", m_sGLDescription);
			xmlw.WriteElementString("sDocuType", m_sDocuType);
			xmlw.WriteElementString("sDocuNum", m_sDocuNum);
			xmlw.WriteElementString("sDocuRef", m_sDocuRef);
			xmlw.WriteElementString("sTaxCode", m_sTaxCode);
			xmlw.WriteElementString("nTaxTAmt", m_nTaxTAmt.ToString());
			xmlw.WriteElementString("nTaxTTotal", m_nTaxTTotal.ToString());
			xmlw.WriteElementString("nTaxAAmt", m_nTaxAAmt.ToString());
			xmlw.WriteElementString("nTaxATotal", m_nTaxATotal.ToString());
			xmlw.WriteElementString("nTaxLAmt", m_nTaxLAmt.ToString());
			xmlw.WriteElementString("nTaxLTotal", m_nTaxLTotal.ToString());
			xmlw.WriteElementString("sIAFName", m_sIAFName);
			xmlw.WriteElementString("sIAFUEN", m_sIAFUEN);
			xmlw.WriteElementString("dtIAFDate", m_dtIAFDate);
			xmlw.WriteElementString("sIAFInvoice", m_sIAFInvoice);
			xmlw.WriteElementString("sIAFPermit", m_sIAFPermit);
			xmlw.WriteElementString("sIAFDescription", m_sIAFDescription);
			xmlw.WriteElementString("sIAFSourceDocID", m_sIAFSourceDocID);
			xmlw.WriteElementString("sGLRef_9", m_sGLRef_9);
			xmlw.WriteElementString("sF5Date", m_sF5Date);
			
			xmlw.WriteEndElement();
		}


		/// <summary>
		/// Assigns through the public setters, so the null marking runs here just as it does for
		/// caller input. A missing child element makes xmlData[name] return null, and reading
		/// InnerText from it throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iGL_id = ConvertToInt32(xmlData.Attributes["iGL_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			dtGLPostDate = xmlData["dtGLPostDate"].InnerText;
			dtGLDate = xmlData["dtGLDate"].InnerText;
			dtGstDate = xmlData["dtGstDate"].InnerText;
			sChartCode = xmlData["sChartCode"].InnerText;
			// Convert.ToBoolean accepts the "True" and "False" text that bool.ToString wrote in
			// SaveAsXML.
			isGLDebit = Convert.ToBoolean(xmlData["isGLDebit"].InnerText);
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			// Convert.ToDecimal parses with the current culture, which matches the
			// decimal.ToString output of SaveAsXML when both run under the same culture.
			nExchange = Convert.ToDecimal(xmlData["nExchange"].InnerText);
			nGLTAmt = Convert.ToDecimal(xmlData["nGLTAmt"].InnerText);
			nGLAAmt = Convert.ToDecimal(xmlData["nGLAAmt"].InnerText);
			nGLLAmt = Convert.ToDecimal(xmlData["nGLLAmt"].InnerText);
			sBPCode = xmlData["sBPCode"].InnerText;
			sGLName = xmlData["sGLName"].InnerText;
			sGLDescription = xmlData["sGLDescription"].InnerText;
			sDocuType = xmlData["sDocuType"].InnerText;
			sDocuNum = xmlData["sDocuNum"].InnerText;
			sDocuRef = xmlData["sDocuRef"].InnerText;
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nTaxTAmt = Convert.ToDecimal(xmlData["nTaxTAmt"].InnerText);
			nTaxTTotal = Convert.ToDecimal(xmlData["nTaxTTotal"].InnerText);
			nTaxAAmt = Convert.ToDecimal(xmlData["nTaxAAmt"].InnerText);
			nTaxATotal = Convert.ToDecimal(xmlData["nTaxATotal"].InnerText);
			nTaxLAmt = Convert.ToDecimal(xmlData["nTaxLAmt"].InnerText);
			nTaxLTotal = Convert.ToDecimal(xmlData["nTaxLTotal"].InnerText);
			sIAFName = xmlData["sIAFName"].InnerText;
			sIAFUEN = xmlData["sIAFUEN"].InnerText;
			dtIAFDate = xmlData["dtIAFDate"].InnerText;
			sIAFInvoice = xmlData["sIAFInvoice"].InnerText;
			sIAFPermit = xmlData["sIAFPermit"].InnerText;
			sIAFDescription = xmlData["sIAFDescription"].InnerText;
			sIAFSourceDocID = xmlData["sIAFSourceDocID"].InnerText;
			sGLRef_9 = xmlData["sGLRef_9"].InnerText;
			sF5Date = xmlData["sF5Date"].InnerText;
			}


		/// <summary>
		/// The next key is the table's highest iGL_id plus one, read on Connection outside any
		/// transaction.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL  = "SELECT MAX(iGL_id) FROM jalrabexGLTax";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, Connection)) + 1;
		}


		/// <summary>
		/// The cast to IDbTransaction selects the ExecuteScalar overload that takes the transaction
		/// instead of Connection.
		/// </summary>
		int GetNewPrimaryKey(SqlTransaction tr)
		{
			string strSQL  = "SELECT MAX(iGL_id) FROM jalrabexGLTax";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL, (IDbTransaction)tr)) + 1;
		}


	}
}
