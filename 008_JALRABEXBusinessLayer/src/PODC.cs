/*
 * Maps the jalrabexPO table to an object whose properties mirror its columns, and builds SELECT,
 * INSERT, UPDATE and DELETE statements for it as plain strings that VALNOLIAUtility runs on the
 * held Connection. The three filter enums choose which WHERE and ORDER BY fragments WhereFilterGet
 * and OrderByFilterGet append. Those fragments read the current property values, so callers set
 * the properties a filter uses before building SQL. Reading works on one row by key through
 * LoadByPK, or as a cursor: Open loads the result into m_DataSet, then each Read copies the next
 * row into the backing fields through FillProperties. Property setters report each column by name
 * to FieldToNull or FieldToNotNull, and SaveAsXML and LoadFromXML write and read the same values
 * as a PO element.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class PODC : ISCDDC
	{
		/// <summary>
		/// All builds "SELECT * FROM jalrabexPO" with the current WHERE and ORDER BY fragments,
		/// while ISCDSelectCustom makes SelectSQL return VALNOLIASelectCustom unchanged.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255,
		}

		/// <summary>
		/// Each named value picks one fixed clause in WhereFilterGet. sCompanyCode and
		/// FK_jalrabexPO_jalrabexCompany give the same clause, and so do PK_jalrabexPO and
		/// PrimaryKey.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			FK_jalrabexPO_jalrabexBPLocation = 2,
			FK_jalrabexPO_jalrabexCompany = 3,
			FK_jalrabexPO_jalrabexCurrency = 4,
			FK_jalrabexPO_jalrabexEmployee = 5,
			FK_jalrabexPO_jalrabexPayTerm = 6,
			PK_jalrabexPO = 7,
			IX_jalrabexPO = 8,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256,
		}

		/// <summary>
		/// sCompanyCode sorts by that column, ISCDOrderByCustom sorts by VALNOLIAOrderByCustom, and
		/// None adds no ORDER BY.
		/// </summary>
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			ISCDOrderByCustom = 255,
		}

		private SelectFilters m_SelectFilter = SelectFilters.All;
		/// <summary>
		/// Get or Set SelectFilter
		/// </summary>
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
		/// The default None means SelectSQL, UpdateSQL and DeleteSQL get no WHERE clause until a
		/// filter is set. LoadByPK, UpdateByPK and DeleteByPK set it to PrimaryKey and leave it
		/// there, so later statements from the same object keep that scope.
		/// </summary>
		private WhereFilters m_WhereFilter = WhereFilters.None;
		/// <summary>
		/// Get or Set Where filter
		/// </summary>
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

		private OrderByFilters m_OrderByFilter = OrderByFilters.None;
		/// <summary>
		/// Get or Set OrderBy Filter (sort)
		/// </summary>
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

		/// <summary>
		/// Registers iPO_id as the only entry in the base class's PKFields array.
		/// </summary>
		public PODC()
		{
			PKFields = new string[1];
			PKFields[0] = "iPO_id";
		}

		/// <summary>
		/// Recommand to use. (set Connection)
		/// </summary>
		public PODC(SqlConnection cn) : this()
		{
			// The chained parameterless constructor runs first, so PKFields is filled before the
			// connection is stored.
			Connection = cn;
		}

		private bool m_PKGenerate = true;
		/// <summary>
        /// true = auto generate PK before insert, false = generate by sql server
        /// </summary>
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
		/// The key's setter makes no FieldToNotNull call, unlike the column setters. WhereFilterGet
		/// reads this value for both primary key filters, and InsertSQL may overwrite it with a
		/// generated key.
		/// </summary>
		private int m_iPO_id;
		public int iPO_id
		{
			get
			{
				return m_iPO_id;
			}
			set
			{
				m_iPO_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return "jalrabexPO";
			}
		}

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
				// Required column: the setter calls FieldToNotNull on every assignment, even when
				// the value is null or blank. All the required-column setters below follow this
				// pattern.
				FieldToNotNull("sCompanyCode");
			}
		}

		private string m_sPONum = "";
		public string sPONum
		{
			get
			{
				return m_sPONum;
			}
			set
			{
				m_sPONum = value;
				FieldToNotNull("sPONum");
			}
		}

		private string m_sPORevise = "";
		public string sPORevise
		{
			get
			{
				return m_sPORevise;
			}
			set
			{
				m_sPORevise = value;
				FieldToNotNull("sPORevise");
			}
		}

		/// <summary>
		/// This field has no initializer, unlike the string columns around it, so it holds null
		/// until it is set, loaded or read from XML. Dates are kept as strings and passed as they
		/// are to DateTimeToSQLCMDValue.
		/// </summary>
		private string m_dtPODate;
		public string dtPODate
		{
			get
			{
				return m_dtPODate;
			}
			set
			{
				m_dtPODate = value;
				FieldToNotNull("dtPODate");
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
				FieldToNotNull("sBPCode");
			}
		}

		private string m_sBPLocationCode = "";
		public string sBPLocationCode
		{
			get
			{
				return m_sBPLocationCode;
			}
			set
			{
				m_sBPLocationCode = value;
				// Optional column: a null, empty or whitespace-only value such as "  " goes to
				// FieldToNull, and any other value goes to FieldToNotNull. In both cases the
				// string is stored unchanged. Every optional string column below repeats this
				// pattern.
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode");
				else
					FieldToNotNull("sBPLocationCode");
			}
		}

		private string m_sBPLocationCode2 = "";
		public string sBPLocationCode2
		{
			get
			{
				return m_sBPLocationCode2;
			}
			set
			{
				m_sBPLocationCode2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode2");
				else
					FieldToNotNull("sBPLocationCode2");
			}
		}

		private string m_sBPLocationCode3 = "";
		public string sBPLocationCode3
		{
			get
			{
				return m_sBPLocationCode3;
			}
			set
			{
				m_sBPLocationCode3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode3");
				else
					FieldToNotNull("sBPLocationCode3");
			}
		}

		private string m_sBPLocationCode4 = "";
		public string sBPLocationCode4
		{
			get
			{
				return m_sBPLocationCode4;
			}
			set
			{
				m_sBPLocationCode4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationCode4");
				else
					FieldToNotNull("sBPLocationCode4");
			}
		}

		private string m_sPORef = "";
		public string sPORef
		{
			get
			{
				return m_sPORef;
			}
			set
			{
				m_sPORef = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPORef");
				else
					FieldToNotNull("sPORef");
			}
		}

		private string m_sPOSubject = "";
		public string sPOSubject
		{
			get
			{
				return m_sPOSubject;
			}
			set
			{
				m_sPOSubject = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPOSubject");
				else
					FieldToNotNull("sPOSubject");
			}
		}

		private string m_sEmployeeCode = "";
		public string sEmployeeCode
		{
			get
			{
				return m_sEmployeeCode;
			}
			set
			{
				m_sEmployeeCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sEmployeeCode");
				else
					FieldToNotNull("sEmployeeCode");
			}
		}

		private string m_sPORemark = "";
		public string sPORemark
		{
			get
			{
				return m_sPORemark;
			}
			set
			{
				m_sPORemark = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPORemark");
				else
					FieldToNotNull("sPORemark");
			}
		}

		private string m_sPOComment = "";
		public string sPOComment
		{
			get
			{
				return m_sPOComment;
			}
			set
			{
				m_sPOComment = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPOComment");
				else
					FieldToNotNull("sPOComment");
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

		/// <summary>
		/// Written to SQL through DoubleToSQLCMDValue, loaded from a row through FieldToDouble, and
		/// read from XML with Convert.ToDecimal.
		/// </summary>
		private decimal m_nPOExchange;
		public decimal nPOExchange
		{
			get
			{
				return m_nPOExchange;
			}
			set
			{
				m_nPOExchange = value;
				FieldToNotNull("nPOExchange");
			}
		}

		private string m_sPOPayTerm = "";
		public string sPOPayTerm
		{
			get
			{
				return m_sPOPayTerm;
			}
			set
			{
				m_sPOPayTerm = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPOPayTerm");
				else
					FieldToNotNull("sPOPayTerm");
			}
		}

		private string m_sPOTerms = "";
		public string sPOTerms
		{
			get
			{
				return m_sPOTerms;
			}
			set
			{
				m_sPOTerms = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPOTerms");
				else
					FieldToNotNull("sPOTerms");
			}
		}

		private bool m_isPOApproved;
		public bool isPOApproved
		{
			get
			{
				return m_isPOApproved;
			}
			set
			{
				m_isPOApproved = value;
				FieldToNotNull("isPOApproved");
			}
		}

		private bool m_isPOClose;
		public bool isPOClose
		{
			get
			{
				return m_isPOClose;
			}
			set
			{
				m_isPOClose = value;
				FieldToNotNull("isPOClose");
			}
		}

		private bool m_isPOVoid;
		public bool isPOVoid
		{
			get
			{
				return m_isPOVoid;
			}
			set
			{
				m_isPOVoid = value;
				FieldToNotNull("isPOVoid");
			}
		}

		private bool m_isPOInclusive;
		public bool isPOInclusive
		{
			get
			{
				return m_isPOInclusive;
			}
			set
			{
				m_isPOInclusive = value;
				FieldToNotNull("isPOInclusive");
			}
		}

		private bool m_isPOContract;
		public bool isPOContract
		{
			get
			{
				return m_isPOContract;
			}
			set
			{
				m_isPOContract = value;
				FieldToNotNull("isPOContract");
			}
		}

		private bool m_isPOInvoice;
		public bool isPOInvoice
		{
			get
			{
				return m_isPOInvoice;
			}
			set
			{
				m_isPOInvoice = value;
				FieldToNotNull("isPOInvoice");
			}
		}

		private bool m_isPrintLH;
		public bool isPrintLH
		{
			get
			{
				return m_isPrintLH;
			}
			set
			{
				m_isPrintLH = value;
				FieldToNotNull("isPrintLH");
			}
		}

		private string m_sPODocuProperties = "";
		public string sPODocuProperties
		{
			get
			{
				return m_sPODocuProperties;
			}
			set
			{
				m_sPODocuProperties = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sPODocuProperties");
				else
					FieldToNotNull("sPODocuProperties");
			}
		}

		private string m_sLayoutCode = "";
		public string sLayoutCode
		{
			get
			{
				return m_sLayoutCode;
			}
			set
			{
				m_sLayoutCode = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutCode");
				else
					FieldToNotNull("sLayoutCode");
			}
		}

		private string m_sLayoutSize = "";
		public string sLayoutSize
		{
			get
			{
				return m_sLayoutSize;
			}
			set
			{
				m_sLayoutSize = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sLayoutSize");
				else
					FieldToNotNull("sLayoutSize");
			}
		}

		private string m_sDocuTitle = "";
		public string sDocuTitle
		{
			get
			{
				return m_sDocuTitle;
			}
			set
			{
				m_sDocuTitle = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuTitle");
				else
					FieldToNotNull("sDocuTitle");
			}
		}

		private string m_sDocuRef1 = "";
		public string sDocuRef1
		{
			get
			{
				return m_sDocuRef1;
			}
			set
			{
				m_sDocuRef1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef1");
				else
					FieldToNotNull("sDocuRef1");
			}
		}

		private string m_sDocuRef2 = "";
		public string sDocuRef2
		{
			get
			{
				return m_sDocuRef2;
			}
			set
			{
				m_sDocuRef2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef2");
				else
					FieldToNotNull("sDocuRef2");
			}
		}

		private string m_sDocuRef3 = "";
		public string sDocuRef3
		{
			get
			{
				return m_sDocuRef3;
			}
			set
			{
				m_sDocuRef3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef3");
				else
					FieldToNotNull("sDocuRef3");
			}
		}

		private string m_sDocuRef4 = "";
		public string sDocuRef4
		{
			get
			{
				return m_sDocuRef4;
			}
			set
			{
				m_sDocuRef4 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef4");
				else
					FieldToNotNull("sDocuRef4");
			}
		}

		private string m_sDocuRef5 = "";
		public string sDocuRef5
		{
			get
			{
				return m_sDocuRef5;
			}
			set
			{
				m_sDocuRef5 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sDocuRef5");
				else
					FieldToNotNull("sDocuRef5");
			}
		}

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
				FieldToNotNull("sInsert_id");
			}
		}

		private string m_dtInsert_dt;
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

		/// <summary>
		/// InsertSQL resets this to 1, and every UpdateSQL call adds 1 before the statement is
		/// built. As a short in the default unchecked context, 32767 + 1 becomes -32768.
		/// </summary>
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

		/// <summary>
		/// Points the filter and key at one row, then queries and copies that row into the
		/// properties. WhereFilter stays PrimaryKey afterward, so a following UpdateSQL or
		/// DeleteSQL targets the same key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPO_id = iPK;

			// This replaces any result set loaded earlier by Open or GetDataSet, so a Read loop in
			// progress on this object loses its rows.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only a count of exactly 1 selects the first row. Zero rows, or more than one, set
			// the index to -1, and FillProperties still runs afterward with that index.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		/// <summary>
		/// InsertSQL() first asks the connection for MAX(iPO_id) + 1, then runs the INSERT on that
		/// connection. No transaction is involved.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL writes every column from the current backing fields, so the object should be
		/// loaded or fully set before this call. Otherwise unset columns go out as their defaults.
		/// The call also raises iConcurrency_id by one.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPO_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// This sets the key and the PrimaryKey filter before building the DELETE, so exactly that
		/// key's row is the target.
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iPO_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Uses whatever WhereFilter is current. With None the DELETE has no WHERE clause and
		/// applies to every row of the table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <param name="isUseBuffer">
        /// true = fill datatable, 
        /// false = use with datareader below
        /// </param>
		public void Open(bool isUseBuffer)
		{
			// Resets the cursor so the Read loop that follows starts at row 0. m_TotalRows is then
			// refreshed from the new result.
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <returns>
        /// true = there is data to read
        /// false = end of dataset
        /// </returns>
		public bool Read()
		{
			// iDataTableIndex names the next row to copy. With 3 rows, calls at indexes 0, 1 and 2
			// fill the properties and return true. The fourth call finds 3 > 2 and returns false.
			// Open or another load of m_DataSet must come first.
			if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1))
			{
				return false;
			}
			else
			{
				// The properties are filled before the index advances, so after a true return they
				// hold the row just read.
				FillProperties();
				iDataTableIndex += 1;
				return true;
			}
		}

		/// <summary>
		/// This methode use direct dataset (without Open)
		/// </summary>
		public DataSet GetDataSet()
		{
			// Unlike Open, this leaves m_TotalRows and iDataTableIndex unchanged. RowCount and
			// Read still reflect the previous load, while m_DataSet now holds the new result.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		public override string SelectSQL()
		{
			string sSQL = ""; 
			switch(m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom:
					// The custom statement is used whole: WhereFilter and OrderByFilter are not
					// applied to it.
					sSQL = VALNOLIASelectCustom;
					break;
				default:
					// Both fragments begin with a space, so they join directly. For example, the
					// sCompanyCode where filter plus the sCompanyCode sort gives "SELECT * FROM
					// jalrabexPO  WHERE sCompanyCode = '...' ORDER BY sCompanyCode".
					sSQL = "SELECT * FROM jalrabexPO " + WhereFilterGet() + OrderByFilterGet();
					break;
			}
			return sSQL;
		}

		public override string InsertSQL()
		{
			// The next-key query runs on every call, even when PKGenerate is false and
			// InsertSQL(int) discards the value it returns.
			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
        /// to be used within a transaction
        /// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			// The MAX query runs inside tr, so it sees the transaction's own uncommitted rows. The
			// caller must still execute the returned INSERT with the same transaction.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// The column list and the VALUES list are matched by position, so a new column must go
		/// into both at the same place. It must also be added to UpdateSQL, FillProperties,
		/// SaveAsXML and LoadFromXML.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// Assigning through the property also runs its FieldToNotNull call. Any version number
			// held before is discarded, because a new row always starts at 1.
			iConcurrency_id = 1;
			// With PKGenerate false, the value already in iPO_id is written, so the caller must
			// set it before building the insert.
			if (m_PKGenerate)
				m_iPO_id = iNextID;

			string sql = "INSERT INTO jalrabexPO (";
			sql += "iPO_id";
			sql += ", sCompanyCode";
			sql += ", sPONum";
			sql += ", sPORevise";
			sql += ", dtPODate";
			sql += ", sBPCode";
			sql += ", sBPLocationCode";
			sql += ", sBPLocationCode2";
			sql += ", sBPLocationCode3";
			sql += ", sBPLocationCode4";
			sql += ", sPORef";
			sql += ", sPOSubject";
			sql += ", sEmployeeCode";
			sql += ", sPORemark";
			sql += ", sPOComment";
			sql += ", sCurrencyCode";
			sql += ", nPOExchange";
			sql += ", sPOPayTerm";
			sql += ", sPOTerms";
			sql += ", isPOApproved";
			sql += ", isPOClose";
			sql += ", isPOVoid";
			sql += ", isPOInclusive";
			sql += ", isPOContract";
			sql += ", isPOInvoice";
			sql += ", isPrintLH";
			sql += ", sPODocuProperties";
			sql += ", sLayoutCode";
			sql += ", sLayoutSize";
			sql += ", sDocuTitle";
			sql += ", sDocuRef1";
			sql += ", sDocuRef2";
			sql += ", sDocuRef3";
			sql += ", sDocuRef4";
			sql += ", sDocuRef5";
			sql += ", sInsert_id";
			sql += ", dtInsert_dt";
			sql += ", sLastUpdate_id";
			sql += ", dtLastUpdate_dt";
			sql += ", iConcurrency_id";
			sql += ") VALUES (";
			// The integer key is concatenated as a bare number with no quotes, just as
			// WhereFilterGet does for the key filters.
			sql += m_iPO_id ;
			sql += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sql += ", " + StringToSQLCMDValue("sPONum", sPONum);
			sql += ", " + StringToSQLCMDValue("sPORevise", sPORevise);
			sql += ", " + DateTimeToSQLCMDValue("dtPODate", dtPODate);
			sql += ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			sql += ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
			sql += ", " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
			sql += ", " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
			sql += ", " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
			sql += ", " + StringToSQLCMDValue("sPORef", sPORef);
			sql += ", " + StringToSQLCMDValue("sPOSubject", sPOSubject);
			sql += ", " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
			sql += ", " + StringToSQLCMDValue("sPORemark", sPORemark);
			sql += ", " + StringToSQLCMDValue("sPOComment", sPOComment);
			sql += ", " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
			sql += ", " + DoubleToSQLCMDValue("nPOExchange", nPOExchange);
			sql += ", " + StringToSQLCMDValue("sPOPayTerm", sPOPayTerm);
			sql += ", " + StringToSQLCMDValue("sPOTerms", sPOTerms);
			sql += ", " + BoolToSQLCMDValue("isPOApproved", isPOApproved);
			sql += ", " + BoolToSQLCMDValue("isPOClose", isPOClose);
			sql += ", " + BoolToSQLCMDValue("isPOVoid", isPOVoid);
			sql += ", " + BoolToSQLCMDValue("isPOInclusive", isPOInclusive);
			sql += ", " + BoolToSQLCMDValue("isPOContract", isPOContract);
			sql += ", " + BoolToSQLCMDValue("isPOInvoice", isPOInvoice);
			sql += ", " + BoolToSQLCMDValue("isPrintLH", isPrintLH);
			sql += ", " + StringToSQLCMDValue("sPODocuProperties", sPODocuProperties);
			sql += ", " + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
			sql += ", " + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
			sql += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
			sql += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
			sql += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
			sql += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
			sql += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
			sql += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
			sql += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sql += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sql += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sql += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sql += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sql += ")";
			return sql;
		}

		public override string UpdateSQL()
		{
			// The version number increases on every call, including calls whose SQL is never
			// executed, so building the text twice raises it by 2.
			iConcurrency_id += 1;
			
			string sql = "UPDATE jalrabexPO SET ";
			sql += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sql += "sPONum = " + StringToSQLCMDValue("sPONum", sPONum) + ", ";
			sql += "sPORevise = " + StringToSQLCMDValue("sPORevise", sPORevise) + ", ";
			sql += "dtPODate = " + DateTimeToSQLCMDValue("dtPODate", dtPODate) + ", ";
			sql += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			sql += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
			sql += "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
			sql += "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
			sql += "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
			sql += "sPORef = " + StringToSQLCMDValue("sPORef", sPORef) + ", ";
			sql += "sPOSubject = " + StringToSQLCMDValue("sPOSubject", sPOSubject) + ", ";
			sql += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
			sql += "sPORemark = " + StringToSQLCMDValue("sPORemark", sPORemark) + ", ";
			sql += "sPOComment = " + StringToSQLCMDValue("sPOComment", sPOComment) + ", ";
			sql += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
			sql += "nPOExchange = " + DoubleToSQLCMDValue("nPOExchange", nPOExchange) + ", ";
			sql += "sPOPayTerm = " + StringToSQLCMDValue("sPOPayTerm", sPOPayTerm) + ", ";
			sql += "sPOTerms = " + StringToSQLCMDValue("sPOTerms", sPOTerms) + ", ";
			sql += "isPOApproved = " + BoolToSQLCMDValue("isPOApproved", isPOApproved) + ", ";
			sql += "isPOClose = " + BoolToSQLCMDValue("isPOClose", isPOClose) + ", ";
			sql += "isPOVoid = " + BoolToSQLCMDValue("isPOVoid", isPOVoid) + ", ";
			sql += "isPOInclusive = " + BoolToSQLCMDValue("isPOInclusive", isPOInclusive) + ", ";
			sql += "isPOContract = " + BoolToSQLCMDValue("isPOContract", isPOContract) + ", ";
			sql += "isPOInvoice = " + BoolToSQLCMDValue("isPOInvoice", isPOInvoice) + ", ";
			sql += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
			sql += "sPODocuProperties = " + StringToSQLCMDValue("sPODocuProperties", sPODocuProperties) + ", ";
			sql += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
			sql += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
			sql += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
			sql += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
			sql += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
			sql += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
			sql += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
			sql += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
			sql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Every SET line ends in ", ", and cutting the last two characters removes the final
			// separator before the WHERE fragment. For key 42 under the PrimaryKey filter, the
			// text ending in the iConcurrency_id value is followed by " WHERE iPO_id = 42".
			sql = sql.Substring(0, sql.Length - 2) + WhereFilterGet();
			return sql;
		}

		public override string DeleteSQL()
		{
			// How many rows are affected depends only on the fragment from WhereFilterGet.
			string sql = "DELETE FROM jalrabexPO ";
			sql += WhereFilterGet();
			return sql;
		}

		/// <summary>
		/// String columns are passed through ConvertStringForSQL and wrapped in single quotes,
		/// while iPO_id is appended as a number. Every fragment except None's empty string begins
		/// with a space, so callers can append it directly.
		/// </summary>
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexPO_jalrabexBPLocation:
					// This filter matches on two columns, so sBPCode and sBPLocationCode must both
					// be set before SQL is built.
					return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "' AND sBPLocationCode = '" + ConvertStringForSQL(sBPLocationCode) + "'";
				case WhereFilters.FK_jalrabexPO_jalrabexCompany:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.FK_jalrabexPO_jalrabexCurrency:
					return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
				case WhereFilters.FK_jalrabexPO_jalrabexEmployee:
					return " WHERE sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";
				case WhereFilters.FK_jalrabexPO_jalrabexPayTerm:
					return " WHERE sPOPayTerm = '" + ConvertStringForSQL(sPOPayTerm) + "'";
				case WhereFilters.PK_jalrabexPO:
					return " WHERE iPO_id = " + iPO_id;
				case WhereFilters.IX_jalrabexPO:
					// Matches one company's purchase order number, so sCompanyCode and sPONum must
					// both be set.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPONum = '" + ConvertStringForSQL(sPONum) + "'";
				case WhereFilters.ISCDWhereCustom:
					// Only a space is added before the custom text, so VALNOLIAWhereCustom must
					// contain the WHERE keyword itself.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iPO_id = " + iPO_id;
				case WhereFilters.None:
					return "";
				default:
					// A value outside the listed ones, such as (WhereFilters)9, gives a condition
					// that is always false. Nothing is then selected, updated or deleted.
					return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					// The ORDER BY keyword is added here, so VALNOLIAOrderByCustom holds only the
					// column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					return "";
				default:
					return "";
			}
		}

		public int RowCount()
		{
			// This is the count set by the last Open or LoadByPK. GetDataSet does not change it.
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// AllFieldToNull runs first. The assignments below then write the backing fields
			// directly, so the setters' FieldToNull and FieldToNotNull calls do not run while a
			// row loads.
			AllFieldToNull();
			m_iPO_id = FieldToInt32("iPO_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sPONum = FieldToString("sPONum");
			m_sPORevise = FieldToString("sPORevise");
			m_dtPODate = FieldToDateTime("dtPODate");
			m_sBPCode = FieldToString("sBPCode");
			m_sBPLocationCode = FieldToString("sBPLocationCode");
			m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
			m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
			m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
			m_sPORef = FieldToString("sPORef");
			m_sPOSubject = FieldToString("sPOSubject");
			m_sEmployeeCode = FieldToString("sEmployeeCode");
			m_sPORemark = FieldToString("sPORemark");
			m_sPOComment = FieldToString("sPOComment");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nPOExchange = FieldToDouble("nPOExchange");
			m_sPOPayTerm = FieldToString("sPOPayTerm");
			m_sPOTerms = FieldToString("sPOTerms");
			m_isPOApproved = FieldToBool("isPOApproved");
			m_isPOClose = FieldToBool("isPOClose");
			m_isPOVoid = FieldToBool("isPOVoid");
			m_isPOInclusive = FieldToBool("isPOInclusive");
			m_isPOContract = FieldToBool("isPOContract");
			m_isPOInvoice = FieldToBool("isPOInvoice");
			m_isPrintLH = FieldToBool("isPrintLH");
			m_sPODocuProperties = FieldToString("sPODocuProperties");
			m_sLayoutCode = FieldToString("sLayoutCode");
			m_sLayoutSize = FieldToString("sLayoutSize");
			m_sDocuTitle = FieldToString("sDocuTitle");
			m_sDocuRef1 = FieldToString("sDocuRef1");
			m_sDocuRef2 = FieldToString("sDocuRef2");
			m_sDocuRef3 = FieldToString("sDocuRef3");
			m_sDocuRef4 = FieldToString("sDocuRef4");
			m_sDocuRef5 = FieldToString("sDocuRef5");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		public void SaveAsXML(XmlWriter xmlw)
		{
			// The key is written as an attribute and every other column as a child element named
			// after it. Booleans become "True" or "False" through ToString, and the decimal and
			// short use the current culture's ToString.
			xmlw.WriteStartElement("PO");
			xmlw.WriteAttributeString("iPO_id", m_iPO_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sPONum", m_sPONum);
			xmlw.WriteElementString("sPORevise", m_sPORevise);
			xmlw.WriteElementString("dtPODate", m_dtPODate);
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
			xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
			xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
			xmlw.WriteElementString("sPORef", m_sPORef);
			xmlw.WriteElementString("sPOSubject", m_sPOSubject);
			xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
			xmlw.WriteElementString("sPORemark", m_sPORemark);
			xmlw.WriteElementString("sPOComment", m_sPOComment);
			xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
			xmlw.WriteElementString("nPOExchange", m_nPOExchange.ToString());
			xmlw.WriteElementString("sPOPayTerm", m_sPOPayTerm);
			xmlw.WriteElementString("sPOTerms", m_sPOTerms);
			xmlw.WriteElementString("isPOApproved", m_isPOApproved.ToString());
			xmlw.WriteElementString("isPOClose", m_isPOClose.ToString());
			xmlw.WriteElementString("isPOVoid", m_isPOVoid.ToString());
			xmlw.WriteElementString("isPOInclusive", m_isPOInclusive.ToString());
			xmlw.WriteElementString("isPOContract", m_isPOContract.ToString());
			xmlw.WriteElementString("isPOInvoice", m_isPOInvoice.ToString());
			xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
			xmlw.WriteElementString("sPODocuProperties", m_sPODocuProperties);
			xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
			xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
			xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
			xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
			xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
			xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
			xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
			xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// Elements are looked up by name, so their order does not matter. A missing element
			// returns null from the indexer, and reading InnerText on it throws
			// NullReferenceException. Values go through the property setters, so blank optional
			// strings reach FieldToNull. Convert.ToDecimal and Convert.ToBoolean read what
			// SaveAsXML wrote when both run under the same culture.
			iPO_id = ConvertToInt32(xmlData.Attributes["iPO_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sPONum = xmlData["sPONum"].InnerText;
			sPORevise = xmlData["sPORevise"].InnerText;
			dtPODate = xmlData["dtPODate"].InnerText;
			sBPCode = xmlData["sBPCode"].InnerText;
			sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
			sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
			sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
			sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
			sPORef = xmlData["sPORef"].InnerText;
			sPOSubject = xmlData["sPOSubject"].InnerText;
			sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
			sPORemark = xmlData["sPORemark"].InnerText;
			sPOComment = xmlData["sPOComment"].InnerText;
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			nPOExchange = Convert.ToDecimal(xmlData["nPOExchange"].InnerText);
			sPOPayTerm = xmlData["sPOPayTerm"].InnerText;
			sPOTerms = xmlData["sPOTerms"].InnerText;
			isPOApproved = Convert.ToBoolean(xmlData["isPOApproved"].InnerText);
			isPOClose = Convert.ToBoolean(xmlData["isPOClose"].InnerText);
			isPOVoid = Convert.ToBoolean(xmlData["isPOVoid"].InnerText);
			isPOInclusive = Convert.ToBoolean(xmlData["isPOInclusive"].InnerText);
			isPOContract = Convert.ToBoolean(xmlData["isPOContract"].InnerText);
			isPOInvoice = Convert.ToBoolean(xmlData["isPOInvoice"].InnerText);
			isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
			sPODocuProperties = xmlData["sPODocuProperties"].InnerText;
			sLayoutCode = xmlData["sLayoutCode"].InnerText;
			sLayoutSize = xmlData["sLayoutSize"].InnerText;
			sDocuTitle = xmlData["sDocuTitle"].InnerText;
			sDocuRef1 = xmlData["sDocuRef1"].InnerText;
			sDocuRef2 = xmlData["sDocuRef2"].InnerText;
			sDocuRef3 = xmlData["sDocuRef3"].InnerText;
			sDocuRef4 = xmlData["sDocuRef4"].InnerText;
			sDocuRef5 = xmlData["sDocuRef5"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			// The next key is the largest existing key plus one: if MAX(iPO_id) is 41, the method
			// returns 42. This overload runs on the connection outside any transaction.
			string sql = "SELECT MAX(iPO_id) FROM jalrabexPO";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			// Same computation as the public overload, but executed through tr so
			// InsertSQL(SqlTransaction) can take the key within that transaction.
			string sql = "SELECT MAX(iPO_id) FROM jalrabexPO";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, tr)) + 1;
		}
	}
}
