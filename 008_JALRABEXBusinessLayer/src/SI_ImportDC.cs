/*
 * Maps one row of the jalrabexSI_Import table to an object with one property per column, and
 * builds SELECT, INSERT, UPDATE and DELETE text for it by string concatenation. That text runs
 * through VALNOLIAUtility on the Connection. The three filter fields pick the WHERE and ORDER BY
 * fragments that WhereFilterGet and OrderByFilterGet add, so callers set them before building SQL;
 * the ByPK methods set WhereFilter to PrimaryKey themselves and leave it set. Open or LoadByPK
 * fills m_DataSet, and Read or FillProperties copies the row at iDataTableIndex into the backing
 * fields. SaveAsXML and LoadFromXML copy the same columns to and from one XML element.
 */
using System;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Because SelectSQL and the other builders use override, m_DataSet, m_TotalRows,
	/// iDataTableIndex, Connection, PKFields and the FieldTo and ToSQLCMDValue helpers are
	/// inherited from the ISCDDC base rather than declared here.
	/// </summary>
	public class SI_ImportDC : ISCDDC
	{
		#region Private Members

		/// <summary>
		/// With these defaults a fresh object selects every row of the table, with no WHERE clause
		/// and no ORDER BY.
		/// </summary>
		private SelectFilters m_SelectFilter = SelectFilters.All;
		private WhereFilters m_WhereFilter = WhereFilters.None;
		private OrderByFilters m_OrderByFilter = OrderByFilters.None;

		/// <summary>
		/// When true, InsertSQL replaces iSI_id with the next key it is given; when false, the
		/// caller's iSI_id is written as it stands.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iSI_id;
		private string m_sCompanyCode = "";
		private string m_sSINum = "";
		/// <summary>
		/// Date columns are kept as strings here: they go to DateTimeToSQLCMDValue as strings and
		/// come back from FieldToDateTime into string fields.
		/// </summary>
		private string m_dtSIDate;
		private string m_dtSIDueDate;
		private string m_sBPCode = "";
		private string m_sBPLocationCode = "";
		private string m_sBPLocationCode2 = "";
		private string m_sBPLocationCode3 = "";
		private string m_sBPLocationCode4 = "";
		private string m_sSIRef = "";
		private string m_sSISubject = "";
		private string m_sEmployeeCode = "";
		private string m_sSIRemark = "";
		private string m_sSIComment = "";
		private string m_sCurrencyCode = "";
		private decimal m_nSIExchange;
		private string m_sSIPayTerm = "";
		private string m_sSITerms = "";
		private bool m_isSIVoid;
		private bool m_isSIInclusive;
		private bool m_isSIOpen;
		private string m_sSIChartDebit = "";
		private string m_sSIChartCredit = "";
		private bool m_isPrintLH;
		private string m_sSIDocuProperties = "";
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
		/// InsertSQL sets this to 1, and UpdateSQL raises it by one each time that text is built.
		/// </summary>
		private short m_iConcurrency_id;
		private string m_sImportStatus = "";
		private string m_sImportResult = "";


		#endregion // End of Private Members

		public SI_ImportDC()
		{
			// Registers iSI_id as the single key column in the inherited PKFields list.
			PKFields = new string[] {"iSI_id"};
		}

		/// <summary>
		/// Chains to the default constructor first, so PKFields is already set when the connection
		/// is stored.
		/// </summary>
		public SI_ImportDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

		#region Public Methods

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

		public bool PKGenerate       
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; } 
		}

		public int iSI_id
		{
			get { return m_iSI_id; }
			set { m_iSI_id = value; }
		}

		/// <summary>
		/// The SQL builders and GetNewPrimaryKey repeat this table name as literals instead of
		/// reading this property, so renaming the table means changing all of them.
		/// </summary>
		public string TableName
		{
			get { return "jalrabexSI_Import"; }
		}

	
		/// <summary>
		/// Required columns call FieldToNotNull on every set, whatever the value, including null or
		/// an empty string.
		/// </summary>
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			set 
			{ 
				m_sCompanyCode = value;
					FieldToNotNull("sCompanyCode");
						}
		}

		public string sSINum
		{
			get { return m_sSINum; }
			set 
			{ 
				m_sSINum = value;
					FieldToNotNull("sSINum");
						}
		}

		public string dtSIDate
		{
			get { return m_dtSIDate; }
			set 
			{ 
				m_dtSIDate = value;
					FieldToNotNull("dtSIDate");
						}
		}

		public string dtSIDueDate
		{
			get { return m_dtSIDueDate; }
			set 
			{ 
				m_dtSIDueDate = value;
					FieldToNotNull("dtSIDueDate");
						}
		}

		public string sBPCode
		{
			get { return m_sBPCode; }
			set 
			{ 
				m_sBPCode = value;
					FieldToNotNull("sBPCode");
						}
		}

		/// <summary>
		/// Optional text columns report FieldToNull when the value is null, empty or only
		/// whitespace: "  " trims to "". The raw value is still stored, so the getter returns "  "
		/// while the column has been reported as null.
		/// </summary>
		public string sBPLocationCode
		{
			get { return m_sBPLocationCode; }
			set 
			{ 
				m_sBPLocationCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode");
				else
					FieldToNotNull("sBPLocationCode");
			}
		}

		public string sBPLocationCode2
		{
			get { return m_sBPLocationCode2; }
			set 
			{ 
				m_sBPLocationCode2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode2");
				else
					FieldToNotNull("sBPLocationCode2");
			}
		}

		public string sBPLocationCode3
		{
			get { return m_sBPLocationCode3; }
			set 
			{ 
				m_sBPLocationCode3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode3");
				else
					FieldToNotNull("sBPLocationCode3");
			}
		}

		public string sBPLocationCode4
		{
			get { return m_sBPLocationCode4; }
			set 
			{ 
				m_sBPLocationCode4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode4");
				else
					FieldToNotNull("sBPLocationCode4");
			}
		}

		public string sSIRef
		{
			get { return m_sSIRef; }
			set 
			{ 
				m_sSIRef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIRef");
				else
					FieldToNotNull("sSIRef");
			}
		}

		public string sSISubject
		{
			get { return m_sSISubject; }
			set 
			{ 
				m_sSISubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSISubject");
				else
					FieldToNotNull("sSISubject");
			}
		}

		public string sEmployeeCode
		{
			get { return m_sEmployeeCode; }
			set 
			{ 
				m_sEmployeeCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sEmployeeCode");
				else
					FieldToNotNull("sEmployeeCode");
			}
		}

		public string sSIRemark
		{
			get { return m_sSIRemark; }
			set 
			{ 
				m_sSIRemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIRemark");
				else
					FieldToNotNull("sSIRemark");
			}
		}

		public string sSIComment
		{
			get { return m_sSIComment; }
			set 
			{ 
				m_sSIComment = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIComment");
				else
					FieldToNotNull("sSIComment");
			}
		}

		public string sCurrencyCode
		{
			get { return m_sCurrencyCode; }
			set 
			{ 
				m_sCurrencyCode = value;
					FieldToNotNull("sCurrencyCode");
						}
		}

		/// <summary>
		/// The exchange rate is a required column, so it is reported as not null even when it is
		/// zero.
		/// </summary>
		public decimal nSIExchange
		{
			get { return m_nSIExchange; }
			set 
			{ 
				m_nSIExchange = value;
					FieldToNotNull("nSIExchange");
						}
		}

		public string sSIPayTerm
		{
			get { return m_sSIPayTerm; }
			set 
			{ 
				m_sSIPayTerm = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIPayTerm");
				else
					FieldToNotNull("sSIPayTerm");
			}
		}

		public string sSITerms
		{
			get { return m_sSITerms; }
			set 
			{ 
				m_sSITerms = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSITerms");
				else
					FieldToNotNull("sSITerms");
			}
		}

		/// <summary>
		/// A bool cannot be null, so every set reports FieldToNotNull.
		/// </summary>
		public bool isSIVoid
		{
			get { return m_isSIVoid; }
			set 
			{ 
				m_isSIVoid = value;
					FieldToNotNull("isSIVoid");
						}
		}

		public bool isSIInclusive
		{
			get { return m_isSIInclusive; }
			set 
			{ 
				m_isSIInclusive = value;
					FieldToNotNull("isSIInclusive");
						}
		}

		public bool isSIOpen
		{
			get { return m_isSIOpen; }
			set 
			{ 
				m_isSIOpen = value;
					FieldToNotNull("isSIOpen");
						}
		}

		public string sSIChartDebit
		{
			get { return m_sSIChartDebit; }
			set 
			{ 
				m_sSIChartDebit = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIChartDebit");
				else
					FieldToNotNull("sSIChartDebit");
			}
		}

		public string sSIChartCredit
		{
			get { return m_sSIChartCredit; }
			set 
			{ 
				m_sSIChartCredit = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIChartCredit");
				else
					FieldToNotNull("sSIChartCredit");
			}
		}

		public bool isPrintLH
		{
			get { return m_isPrintLH; }
			set 
			{ 
				m_isPrintLH = value;
					FieldToNotNull("isPrintLH");
						}
		}

		public string sSIDocuProperties
		{
			get { return m_sSIDocuProperties; }
			set 
			{ 
				m_sSIDocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sSIDocuProperties");
				else
					FieldToNotNull("sSIDocuProperties");
			}
		}

		public string sLayoutCode
		{
			get { return m_sLayoutCode; }
			set 
			{ 
				m_sLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutCode");
				else
					FieldToNotNull("sLayoutCode");
			}
		}

		public string sLayoutSize
		{
			get { return m_sLayoutSize; }
			set 
			{ 
				m_sLayoutSize = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutSize");
				else
					FieldToNotNull("sLayoutSize");
			}
		}

		public string sDocuTitle
		{
			get { return m_sDocuTitle; }
			set 
			{ 
				m_sDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuTitle");
				else
					FieldToNotNull("sDocuTitle");
			}
		}

		public string sDocuRef1
		{
			get { return m_sDocuRef1; }
			set 
			{ 
				m_sDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef1");
				else
					FieldToNotNull("sDocuRef1");
			}
		}

		public string sDocuRef2
		{
			get { return m_sDocuRef2; }
			set 
			{ 
				m_sDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef2");
				else
					FieldToNotNull("sDocuRef2");
			}
		}

		public string sDocuRef3
		{
			get { return m_sDocuRef3; }
			set 
			{ 
				m_sDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef3");
				else
					FieldToNotNull("sDocuRef3");
			}
		}

		public string sDocuRef4
		{
			get { return m_sDocuRef4; }
			set 
			{ 
				m_sDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef4");
				else
					FieldToNotNull("sDocuRef4");
			}
		}

		public string sDocuRef5
		{
			get { return m_sDocuRef5; }
			set 
			{ 
				m_sDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef5");
				else
					FieldToNotNull("sDocuRef5");
			}
		}

		public string dtPostDate
		{
			get { return m_dtPostDate; }
			set 
			{ 
				m_dtPostDate = value;
					FieldToNotNull("dtPostDate");
						}
		}

		/// <summary>
		/// InsertSQL and UpdateSQL write whatever these audit columns hold; neither method sets
		/// them, so the caller fills them in before Insert or UpdateByPK.
		/// </summary>
		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set 
			{ 
				m_sInsert_id = value;
					FieldToNotNull("sInsert_id");
						}
		}

		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set 
			{ 
				m_dtInsert_dt = value;
					FieldToNotNull("dtInsert_dt");
						}
		}

		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set 
			{ 
				m_sLastUpdate_id = value;
					FieldToNotNull("sLastUpdate_id");
						}
		}

		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set 
			{ 
				m_dtLastUpdate_dt = value;
					FieldToNotNull("dtLastUpdate_dt");
						}
		}

		/// <summary>
		/// InsertSQL and UpdateSQL assign through this property, so each of them also reports the
		/// column to FieldToNotNull.
		/// </summary>
		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set 
			{ 
				m_iConcurrency_id = value;
					FieldToNotNull("iConcurrency_id");
						}
		}

		public string sImportStatus
		{
			get { return m_sImportStatus; }
			set 
			{ 
				m_sImportStatus = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sImportStatus");
				else
					FieldToNotNull("sImportStatus");
			}
		}

		public string sImportResult
		{
			get { return m_sImportResult; }
			set 
			{ 
				m_sImportResult = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sImportResult");
				else
					FieldToNotNull("sImportResult");
			}
		}

		/// <summary>
		/// Switches the WHERE filter to PrimaryKey and leaves it there, so later UpdateSQL or
		/// DeleteSQL calls on this object also target this key. If SelectFilter is
		/// VALNOLIASelectCustom, the custom text runs instead and the key is not applied.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{

			WhereFilter = WhereFilters.PrimaryKey;
			iSI_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one row puts the cursor on it; any other count, zero included, leaves the
			// cursor at -1.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = - 1;
			// FillProperties runs in either case; what it reads at index -1 depends on the
			// inherited FieldTo helpers.
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() queries MAX(iSI_id) on Connection. When PKGenerate is true it also stores
		/// the new key in iSI_id, so the key can be read back after this call.
		/// </summary>
		public virtual void Insert()
		{

			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// The key and the filter must be set before UpdateSQL runs, because its WHERE clause is
		/// built from them. UpdateSQL also raises iConcurrency_id on this object whether or not the
		/// statement changes a row.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iSI_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Same order as UpdateByPK: the filter and the key are set first, because DeleteSQL reads
		/// them.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iSI_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever the current WhereFilter selects. With WhereFilters.None the statement
		/// has no WHERE clause and removes every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}


		/// <summary>
		/// Resets the cursor to 0 and replaces m_DataSet with the result of the current SelectSQL,
		/// using the buffer call when isUseBuffer is true. Call Read afterwards to step through the
		/// rows.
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
		/// Copies the row at the cursor into the fields, then advances. With 3 rows, calls one to
		/// three fill rows 0, 1 and 2, and the fourth call sees 3 &gt; 2 and returns false. With 0
		/// rows the first call sees 0 &gt; -1 and returns false without touching the fields.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		/// Replaces m_DataSet with a fresh query but does not touch iDataTableIndex or m_TotalRows.
		/// RowCount keeps the earlier count, and Read continues from the earlier index over the new
		/// rows.
		/// </summary>
		public System.Data.DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;		
		}

		#endregion // End of Public Methods

		#region Public SQL Methods

		/// <summary>
		/// A custom select returns VALNOLIASelectCustom unchanged, so no where or order fragment is
		/// added. Otherwise, for example, WhereFilter PrimaryKey with iSI_id 7 and OrderByFilter
		/// sCompanyCode give SELECT * FROM jalrabexSI_Import  WHERE iSI_id = 7 ORDER BY
		/// sCompanyCode.
		/// </summary>
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				default:
					return "SELECT * FROM jalrabexSI_Import " + WhereFilterGet() + OrderByFilterGet();
			}

		}

		/// <summary>
		/// Both overloads fetch MAX(iSI_id) + 1 before building the text; this query runs even when
		/// PKGenerate is false.
		/// </summary>
		public override string InsertSQL()
		{

			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
		/// Passes the transaction to the key query instead of using Connection.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{

			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// The column list and the VALUES list must stay in the same order, one value per column,
		/// or values land in the wrong columns.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{

			// A new row always starts at concurrency 1, overwriting any value the caller set.
			iConcurrency_id = 1;

			// Example: with PKGenerate true and iNextID 42, the row is inserted as 42, and iSI_id
			// reads 42 afterwards.
			if (m_PKGenerate)
				m_iSI_id = iNextID;

			string sSQL;
			sSQL = "INSERT INTO jalrabexSI_Import (iSI_id";
			sSQL = sSQL + ", sCompanyCode";
			sSQL = sSQL + ", sSINum";
			sSQL = sSQL + ", dtSIDate";
			sSQL = sSQL + ", dtSIDueDate";
			sSQL = sSQL + ", sBPCode";
			sSQL = sSQL + ", sBPLocationCode";
			sSQL = sSQL + ", sBPLocationCode2";
			sSQL = sSQL + ", sBPLocationCode3";
			sSQL = sSQL + ", sBPLocationCode4";
			sSQL = sSQL + ", sSIRef";
			sSQL = sSQL + ", sSISubject";
			sSQL = sSQL + ", sEmployeeCode";
			sSQL = sSQL + ", sSIRemark";
			sSQL = sSQL + ", sSIComment";
			sSQL = sSQL + ", sCurrencyCode";
			sSQL = sSQL + ", nSIExchange";
			sSQL = sSQL + ", sSIPayTerm";
			sSQL = sSQL + ", sSITerms";
			sSQL = sSQL + ", isSIVoid";
			sSQL = sSQL + ", isSIInclusive";
			sSQL = sSQL + ", isSIOpen";
			sSQL = sSQL + ", sSIChartDebit";
			sSQL = sSQL + ", sSIChartCredit";
			sSQL = sSQL + ", isPrintLH";
			sSQL = sSQL + ", sSIDocuProperties";
			sSQL = sSQL + ", sLayoutCode";
			sSQL = sSQL + ", sLayoutSize";
			sSQL = sSQL + ", sDocuTitle";
			sSQL = sSQL + ", sDocuRef1";
			sSQL = sSQL + ", sDocuRef2";
			sSQL = sSQL + ", sDocuRef3";
			sSQL = sSQL + ", sDocuRef4";
			sSQL = sSQL + ", sDocuRef5";
			sSQL = sSQL + ", dtPostDate";
			sSQL = sSQL + ", sInsert_id";
			sSQL = sSQL + ", dtInsert_dt";
			sSQL = sSQL + ", sLastUpdate_id";
			sSQL = sSQL + ", dtLastUpdate_dt";
			sSQL = sSQL + ", iConcurrency_id";
			sSQL = sSQL + ", sImportStatus";
			sSQL = sSQL + ", sImportResult";
			// The key is written as a bare number. Every other value goes through a typed helper
			// that also receives the column name.
			sSQL = sSQL + ") VALUES (" + m_iSI_id ;
			sSQL = sSQL + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSINum", sSINum);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtSIDate", dtSIDate);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtSIDueDate", dtSIDueDate);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSIRef", sSIRef);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSISubject", sSISubject);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSIRemark", sSIRemark);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSIComment", sSIComment);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			sSQL = sSQL + ", " + DoubleToSQLCMDValue("nSIExchange", nSIExchange);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSIPayTerm", sSIPayTerm);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSITerms", sSITerms);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isSIVoid", isSIVoid);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isSIInclusive", isSIInclusive);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isSIOpen", isSIOpen);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit);
			sSQL = sSQL + ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL = sSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sImportStatus", sImportStatus);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sImportResult", sImportResult);
			sSQL = sSQL + ")";
			return sSQL;
		}


		/// <summary>
		/// Sets every column except iSI_id, which appears only in the WHERE clause, so this text
		/// cannot change the key of a row.
		/// </summary>
		public override string UpdateSQL()
		{
			// short + 1 is an int, so the result is cast back: 3 becomes 4. In an unchecked
			// context, 32767 wraps to -32768.
			iConcurrency_id = (Int16)(iConcurrency_id + 1);

			string sSQL;
			sSQL = "UPDATE jalrabexSI_Import SET ";
			sSQL = sSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL = sSQL + "sSINum = " + StringToSQLCMDValue("sSINum", sSINum) + ", ";
			sSQL = sSQL + "dtSIDate = " + DateTimeToSQLCMDValue("dtSIDate", dtSIDate) + ", ";
			sSQL = sSQL + "dtSIDueDate = " + DateTimeToSQLCMDValue("dtSIDueDate", dtSIDueDate) + ", ";
			sSQL = sSQL + "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			sSQL = sSQL + "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
			sSQL = sSQL + "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
			sSQL = sSQL + "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
			sSQL = sSQL + "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
			sSQL = sSQL + "sSIRef = " + StringToSQLCMDValue("sSIRef", sSIRef) + ", ";
			sSQL = sSQL + "sSISubject = " + StringToSQLCMDValue("sSISubject", sSISubject) + ", ";
			sSQL = sSQL + "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
			sSQL = sSQL + "sSIRemark = " + StringToSQLCMDValue("sSIRemark", sSIRemark) + ", ";
			sSQL = sSQL + "sSIComment = " + StringToSQLCMDValue("sSIComment", sSIComment) + ", ";
			sSQL = sSQL + "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			sSQL = sSQL + "nSIExchange = " + DoubleToSQLCMDValue("nSIExchange", nSIExchange) + ", ";
			sSQL = sSQL + "sSIPayTerm = " + StringToSQLCMDValue("sSIPayTerm", sSIPayTerm) + ", ";
			sSQL = sSQL + "sSITerms = " + StringToSQLCMDValue("sSITerms", sSITerms) + ", ";
			sSQL = sSQL + "isSIVoid = " + BoolToSQLCMDValue("isSIVoid", isSIVoid) + ", ";
			sSQL = sSQL + "isSIInclusive = " + BoolToSQLCMDValue("isSIInclusive", isSIInclusive) + ", ";
			sSQL = sSQL + "isSIOpen = " + BoolToSQLCMDValue("isSIOpen", isSIOpen) + ", ";
			sSQL = sSQL + "sSIChartDebit = " + StringToSQLCMDValue("sSIChartDebit", sSIChartDebit) + ", ";
			sSQL = sSQL + "sSIChartCredit = " + StringToSQLCMDValue("sSIChartCredit", sSIChartCredit) + ", ";
			sSQL = sSQL + "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
			sSQL = sSQL + "sSIDocuProperties = " + StringToSQLCMDValue("sSIDocuProperties", sSIDocuProperties) + ", ";
			sSQL = sSQL + "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
			sSQL = sSQL + "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
			sSQL = sSQL + "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
			sSQL = sSQL + "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
			sSQL = sSQL + "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
			sSQL = sSQL + "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
			sSQL = sSQL + "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
			sSQL = sSQL + "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
			sSQL = sSQL + "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
			sSQL = sSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL = sSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL = sSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL = sSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL = sSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			sSQL = sSQL + "sImportStatus = " + StringToSQLCMDValue("sImportStatus", sImportStatus) + ", ";
			sSQL = sSQL + "sImportResult = " + StringToSQLCMDValue("sImportResult", sImportResult) + ", ";
			// Every SET entry ends in ", "; removing the last two characters drops the final comma
			// and space before the WHERE text is added.
			sSQL = sSQL.Substring(0, sSQL.Length - 2);
			// WhereFilterGet starts each clause with a space, which separates it from the last
			// value now that the trailing space is gone. With WhereFilters.None, every row is
			// updated.
			sSQL = sSQL + WhereFilterGet();
			return sSQL;
		}

		/// <summary>
		/// The rows removed depend only on WhereFilterGet, so the caller's WhereFilter decides
		/// them; DeleteByPK sets it to the key first.
		/// </summary>
		public override string DeleteSQL()
		{

			string sSQL;
			sSQL = "DELETE FROM jalrabexSI_Import ";
			sSQL = sSQL + WhereFilterGet();
			return sSQL;
		}

		#endregion // End of Public SQL Methods

		#region Pirvate SQL Methods
		
		/// <summary>
		/// Each clause begins with a space so it can follow any builder's text directly. The two
		/// key filters produce the same text. The custom case must supply its own WHERE keyword.
		/// Any value outside the listed cases yields WHERE 0 = 1, which matches no rows.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					// This is the only branch that puts a text value into the clause: it passes
					// through ConvertStringForSQL and is wrapped in single quotes.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexSI_Import:
					return  " WHERE iSI_id = " + iSI_id ;
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iSI_id = " + iSI_id;
				case WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1"; // Invalid
			}
		}
		/// <summary>
		/// The custom order text goes after the ORDER BY keyword, so it holds only the column list.
		/// None and unlisted values add nothing.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			}
		}


		#endregion // End of Private SQL Methods

		#region Private Methods

		/// <summary>
		/// Returns the count recorded by the last LoadByPK or Open; GetDataSet does not change it.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Calls AllFieldToNull before any column is read, then assigns the backing fields directly
		/// instead of through the setters. The setters' per-column FieldToNull and FieldToNotNull
		/// calls therefore do not run here.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();

			m_iSI_id                   = FieldToInt32 ("iSI_id");
			m_sCompanyCode             = FieldToString("sCompanyCode");
			m_sSINum                   = FieldToString("sSINum");
			m_dtSIDate                 = FieldToDateTime("dtSIDate");
			m_dtSIDueDate              = FieldToDateTime("dtSIDueDate");
			m_sBPCode                  = FieldToString("sBPCode");
			m_sBPLocationCode          = FieldToString("sBPLocationCode");
			m_sBPLocationCode2         = FieldToString("sBPLocationCode2");
			m_sBPLocationCode3         = FieldToString("sBPLocationCode3");
			m_sBPLocationCode4         = FieldToString("sBPLocationCode4");
			m_sSIRef                   = FieldToString("sSIRef");
			m_sSISubject               = FieldToString("sSISubject");
			m_sEmployeeCode            = FieldToString("sEmployeeCode");
			m_sSIRemark                = FieldToString("sSIRemark");
			m_sSIComment               = FieldToString("sSIComment");
			m_sCurrencyCode            = FieldToString("sCurrencyCode");
			m_nSIExchange              = FieldToDouble("nSIExchange");
			m_sSIPayTerm               = FieldToString("sSIPayTerm");
			m_sSITerms                 = FieldToString("sSITerms");
			m_isSIVoid                 = FieldToBool  ("isSIVoid");
			m_isSIInclusive            = FieldToBool  ("isSIInclusive");
			m_isSIOpen                 = FieldToBool  ("isSIOpen");
			m_sSIChartDebit            = FieldToString("sSIChartDebit");
			m_sSIChartCredit           = FieldToString("sSIChartCredit");
			m_isPrintLH                = FieldToBool  ("isPrintLH");
			m_sSIDocuProperties        = FieldToString("sSIDocuProperties");
			m_sLayoutCode              = FieldToString("sLayoutCode");
			m_sLayoutSize              = FieldToString("sLayoutSize");
			m_sDocuTitle               = FieldToString("sDocuTitle");
			m_sDocuRef1                = FieldToString("sDocuRef1");
			m_sDocuRef2                = FieldToString("sDocuRef2");
			m_sDocuRef3                = FieldToString("sDocuRef3");
			m_sDocuRef4                = FieldToString("sDocuRef4");
			m_sDocuRef5                = FieldToString("sDocuRef5");
			m_dtPostDate               = FieldToDateTime("dtPostDate");
			m_sInsert_id               = FieldToString("sInsert_id");
			m_dtInsert_dt              = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id           = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt          = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id          = FieldToInt16 ("iConcurrency_id");
			m_sImportStatus            = FieldToString("sImportStatus");
			m_sImportResult            = FieldToString("sImportResult");
		}

		/// <summary>
		/// Writes one SI_Import element with the key as an attribute and every other column as a
		/// child element, in table order. LoadFromXML looks up the same names, so the two methods
		/// must change together. Booleans are written by ToString as True or False, and the decimal
		/// by its ToString, which uses the current culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("SI_Import");
			xmlw.WriteAttributeString("iSI_id", m_iSI_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sSINum", m_sSINum);
			xmlw.WriteElementString("dtSIDate", m_dtSIDate);
			xmlw.WriteElementString("dtSIDueDate", m_dtSIDueDate);
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
			xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
			xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
			xmlw.WriteElementString("sSIRef", m_sSIRef);
			xmlw.WriteElementString("sSISubject", m_sSISubject);
			xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
			xmlw.WriteElementString("sSIRemark", m_sSIRemark);
			xmlw.WriteElementString("sSIComment", m_sSIComment);
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nSIExchange", m_nSIExchange.ToString());
			xmlw.WriteElementString("sSIPayTerm", m_sSIPayTerm);
			xmlw.WriteElementString("sSITerms", m_sSITerms);
			xmlw.WriteElementString("isSIVoid", m_isSIVoid.ToString());
			xmlw.WriteElementString("isSIInclusive", m_isSIInclusive.ToString());
			xmlw.WriteElementString("isSIOpen", m_isSIOpen.ToString());
			xmlw.WriteElementString("sSIChartDebit", m_sSIChartDebit);
			xmlw.WriteElementString("sSIChartCredit", m_sSIChartCredit);
			xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
			xmlw.WriteElementString("sSIDocuProperties", m_sSIDocuProperties);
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

        /// <summary>
        /// Reads the layout that SaveAsXML writes, through the public setters, so each column is
        /// reported to FieldToNull or FieldToNotNull as on any other assignment. The XmlNode
        /// indexer returns null for a missing child, so a missing element makes its InnerText
        /// access throw NullReferenceException.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
		{
			iSI_id                   =  ConvertToInt32(xmlData.Attributes["iSI_id"].Value);
			sCompanyCode             =  xmlData["sCompanyCode"].InnerText;
			sSINum                   =  xmlData["sSINum"].InnerText;
			dtSIDate                 =  xmlData["dtSIDate"].InnerText;
			dtSIDueDate              =  xmlData["dtSIDueDate"].InnerText;
			sBPCode                  =  xmlData["sBPCode"].InnerText;
			sBPLocationCode          =  xmlData["sBPLocationCode"].InnerText;
			sBPLocationCode2         =  xmlData["sBPLocationCode2"].InnerText;
			sBPLocationCode3         =  xmlData["sBPLocationCode3"].InnerText;
			sBPLocationCode4         =  xmlData["sBPLocationCode4"].InnerText;
			sSIRef                   =  xmlData["sSIRef"].InnerText;
			sSISubject               =  xmlData["sSISubject"].InnerText;
			sEmployeeCode            =  xmlData["sEmployeeCode"].InnerText;
			sSIRemark                =  xmlData["sSIRemark"].InnerText;
			sSIComment               =  xmlData["sSIComment"].InnerText;
			sCurrencyCode            =  xmlData["sCurrencyCode"].InnerText;
			// Convert.ToDecimal parses with the current culture; it matches what SaveAsXML wrote
			// only when both run under the same decimal separator.
			nSIExchange              =  Convert.ToDecimal(xmlData["nSIExchange"].InnerText);
			sSIPayTerm               =  xmlData["sSIPayTerm"].InnerText;
			sSITerms                 =  xmlData["sSITerms"].InnerText;
			// Convert.ToBoolean accepts True or False in any letter case, which covers what
			// bool.ToString wrote.
			isSIVoid                 =  Convert.ToBoolean(xmlData["isSIVoid"].InnerText);
			isSIInclusive            =  Convert.ToBoolean(xmlData["isSIInclusive"].InnerText);
			isSIOpen                 =  Convert.ToBoolean(xmlData["isSIOpen"].InnerText);
			sSIChartDebit            =  xmlData["sSIChartDebit"].InnerText;
			sSIChartCredit           =  xmlData["sSIChartCredit"].InnerText;
			isPrintLH                =  Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
			sSIDocuProperties        =  xmlData["sSIDocuProperties"].InnerText;
			sLayoutCode              =  xmlData["sLayoutCode"].InnerText;
			sLayoutSize              =  xmlData["sLayoutSize"].InnerText;
			sDocuTitle               =  xmlData["sDocuTitle"].InnerText;
			sDocuRef1                =  xmlData["sDocuRef1"].InnerText;
			sDocuRef2                =  xmlData["sDocuRef2"].InnerText;
			sDocuRef3                =  xmlData["sDocuRef3"].InnerText;
			sDocuRef4                =  xmlData["sDocuRef4"].InnerText;
			sDocuRef5                =  xmlData["sDocuRef5"].InnerText;
			dtPostDate               =  xmlData["dtPostDate"].InnerText;
			sInsert_id               =  xmlData["sInsert_id"].InnerText;
			dtInsert_dt              =  xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id           =  xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt          =  xmlData["dtLastUpdate_dt"].InnerText;
			// A value outside the short range makes Convert.ToInt16 throw OverflowException.
			iConcurrency_id          =  Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			sImportStatus            =  xmlData["sImportStatus"].InnerText;
			sImportResult            =  xmlData["sImportResult"].InnerText;
		}

		/// <summary>
		/// The next key is the current maximum plus one: MAX 41 gives 42. This overload runs the
		/// query on Connection, not on a transaction.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iSI_id) FROM jalrabexSI_Import";
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1);
		}

		/// <summary>
		/// Runs the same query through the caller's transaction; InsertSQL(SqlTransaction) uses
		/// this overload.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iSI_id) FROM jalrabexSI_Import";
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1);
		}

		#endregion // End of Private Methods

		#region Public Enums

		/// <summary>
		/// WhereFilterGet turns these values into clauses. Any other integer cast to this type
		/// falls through to WHERE 0 = 1.
		/// </summary>
		public enum WhereFilters : int
		{		
			sCompanyCode   = 1,
			PK_jalrabexSI_Import    = 2,
			None            = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey      = 256,	
		} 

		/// <summary>
		/// OrderByFilterGet handles sCompanyCode and the custom value; None and any other value add
		/// no ORDER BY.
		/// </summary>
		public enum OrderByFilters : int
		{	
			sCompanyCode   = 1,
			None					  = 0,
			VALNOLIAOrderByCustom = 255,
		} 

		/// <summary>
		/// SelectSQL tests only for the custom value; All and any other value build the generated
		/// SELECT.
		/// </summary>
		public enum SelectFilters : int
		{
			All					  = 0,
			VALNOLIASelectCustom  = 255,
		} 

		#endregion // End of Public Enums	
	}
}
