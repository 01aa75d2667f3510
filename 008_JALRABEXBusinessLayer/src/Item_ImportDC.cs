/*
 * Reads and writes rows of jalrabexItem_Import. One Item_ImportDC instance holds a single row's
 * values and builds its SQL text from them. SelectSQL, UpdateSQL and DeleteSQL all take their
 * WHERE clause from WhereFilterGet, so the filter property and the values it reads must be set
 * before the text is built. LoadByPK, UpdateByPK and DeleteByPK set the PrimaryKey filter and the
 * key themselves. Open and Read step through a result set and copy one row at a time into the
 * fields. SaveAsXML and LoadFromXML move the same values to and from an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/*
	Table: jalrabexItem_Import
	Primary Keys: iItem_id
	*/

	/// <summary>
	/// Item_ImportDCSchema holds the field names and maximum lengths of the fields of the Item_ImportDC class.
	/// </summary>
	public class Item_ImportDCSchema
	{
		public static string iItem_id { get { return "iItem_id"; } }
		public static string sItemCode { get { return "sItemCode"; } }
		public static string sItemDescription { get { return "sItemDescription"; } }
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		public static string sItemGroupCode { get { return "sItemGroupCode"; } }
		public static string sItemCategory1 { get { return "sItemCategory1"; } }
		public static string sItemCategory2 { get { return "sItemCategory2"; } }
		public static string sItemCategory3 { get { return "sItemCategory3"; } }
		public static string sItemDtlUOM { get { return "sItemDtlUOM"; } }
		public static string nItemDtlCost { get { return "nItemDtlCost"; } }
		public static string nItemDtlPrice { get { return "nItemDtlPrice"; } }
		public static string nItemDtlPriceTax { get { return "nItemDtlPriceTax"; } }
		public static string sImportStatus { get { return "sImportStatus"; } }
		public static string sImportResult { get { return "sImportResult"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		/// <summary>
		/// 0 marks a column with no character length (int, numeric, datetime, smallint). The other
		/// values match the nvarchar sizes in Item_Import.CreateTableSQL.
		/// </summary>
		public static int iItem_idMaxLength { get { return 0;  } }
		public static int sItemCodeMaxLength { get { return 50;  } }
		public static int sItemDescriptionMaxLength { get { return 1000;  } }
		public static int sCompanyCodeMaxLength { get { return 4;  } }
		public static int sItemGroupCodeMaxLength { get { return 2;  } }
		public static int sItemCategory1MaxLength { get { return 25;  } }
		public static int sItemCategory2MaxLength { get { return 25;  } }
		public static int sItemCategory3MaxLength { get { return 25;  } }
		public static int sItemDtlUOMMaxLength { get { return 20;  } }
		public static int nItemDtlCostMaxLength { get { return 0;  } }
		public static int nItemDtlPriceMaxLength { get { return 0;  } }
		public static int nItemDtlPriceTaxMaxLength { get { return 0;  } }
		public static int sImportStatusMaxLength { get { return 1;  } }
		public static int sImportResultMaxLength { get { return 100;  } }
		public static int sInsert_idMaxLength { get { return 50;  } }
		public static int dtInsert_dtMaxLength { get { return 0;  } }
		public static int sLastUpdate_idMaxLength { get { return 50;  } }
		public static int dtLastUpdate_dtMaxLength { get { return 0;  } }
		public static int iConcurrency_idMaxLength { get { return 0;  } }
	}

	/// <summary>
	/// Data-access class for the jalrabexItem_Import table: one instance holds the current row's
	/// values and builds the SELECT, INSERT, UPDATE and DELETE text from the current filters and
	/// property values.
	/// </summary>
	public class Item_ImportDC : ISCDDC
	{
		#region Enumerations
		/// <summary>
		/// VALNOLIAOrderByCustom appends the base-class VALNOLIAOrderByCustom text after " ORDER BY
		/// ".
		/// </summary>
		public enum OrderByFilters
		{
			None = 0,
		    sItemCode = 1,
            VALNOLIAOrderByCustom = 255		}
		
		/// <summary>
		/// VALNOLIASelectCustom makes SelectSQL return the base-class VALNOLIASelectCustom text in
		/// full, so no WHERE or ORDER BY clause is added.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
            VALNOLIASelectCustom = 255		}
		
		/// <summary>
		/// None produces no WHERE clause, so UpdateSQL and DeleteSQL then cover every row of the
		/// table.
		/// </summary>
		public enum WhereFilters
		{
			None = 0,
            /// <summary>
            /// PK_jalrabexItem_Import and PrimaryKey produce the same WHERE clause on iItem_id;
            /// PrimaryKey is the one the ByPK methods set.
            /// </summary>
            PK_jalrabexItem_Import = 2,
		    sItemCode = 1,
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256		}
		#endregion
		
		#region Fields
		/// <summary>
		/// None of these three fields is initialised, so a new instance starts with All, None and
		/// None.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL(int) replaces iItem_id with the generated key. Set it to false to
		/// insert a key assigned by the caller.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iItem_id;
		private string m_sItemCode = "";
		private string m_sItemDescription = "";
		private string m_sCompanyCode = "";
		private string m_sItemGroupCode = "";
		private string m_sItemCategory1 = "";
		private string m_sItemCategory2 = "";
		private string m_sItemCategory3 = "";
		private string m_sItemDtlUOM = "";
		private decimal m_nItemDtlCost;
		private decimal m_nItemDtlPrice;
		private decimal m_nItemDtlPriceTax;
		private string m_sImportStatus = "";
		private string m_sImportResult = "";
		/// <summary>
		/// These four fields start as null, while the other string fields start as "". The two date
		/// values are kept as strings.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		#endregion
		
		#region Constructors
		public Item_ImportDC() : base()
		{
			// The single entry lists iItem_id as the key column for the base class.
			PKFields = new string[]
			{
                "iItem_id",
			};
		}

        /// <summary>
        /// Chaining to this() sets PKFields before the connection is stored.
        /// </summary>
        public Item_ImportDC(SqlConnection cn)
            : this()
        {
            Connection = cn;
        }
		#endregion
		
		#region Properties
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

		public int iItem_id
		{
			get { return m_iItem_id; }
			set { m_iItem_id = value; }
		}

		public string TableName
		{
			get { return "jalrabexItem_Import"; }
		}
		
		public string sItemCode
		{
			set
			{
				m_sItemCode = value;
				// A value that is null or only whitespace, such as "  ", calls FieldToNull with
				// the column name. The value itself is still stored unchanged. Any other value
				// calls FieldToNotNull. The other string setters down to sImportResult follow the
				// same rule.
				if ((value == null) || (value.Trim() == "")) FieldToNull("sItemCode"); else FieldToNotNull("sItemCode");
			}
			get
			{
				return m_sItemCode;
			}
		}

		public string sItemDescription
		{
			set
			{
				m_sItemDescription = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sItemDescription"); else FieldToNotNull("sItemDescription");
			}
			get
			{
				return m_sItemDescription;
			}
		}

		public string sCompanyCode
		{
			set
			{
				m_sCompanyCode = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sCompanyCode"); else FieldToNotNull("sCompanyCode");
			}
			get
			{
				return m_sCompanyCode;
			}
		}

		public string sItemGroupCode
		{
			set
			{
				m_sItemGroupCode = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sItemGroupCode"); else FieldToNotNull("sItemGroupCode");
			}
			get
			{
				return m_sItemGroupCode;
			}
		}

		public string sItemCategory1
		{
			set
			{
				m_sItemCategory1 = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sItemCategory1"); else FieldToNotNull("sItemCategory1");
			}
			get
			{
				return m_sItemCategory1;
			}
		}

		public string sItemCategory2
		{
			set
			{
				m_sItemCategory2 = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sItemCategory2"); else FieldToNotNull("sItemCategory2");
			}
			get
			{
				return m_sItemCategory2;
			}
		}

		public string sItemCategory3
		{
			set
			{
				m_sItemCategory3 = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sItemCategory3"); else FieldToNotNull("sItemCategory3");
			}
			get
			{
				return m_sItemCategory3;
			}
		}

		public string sItemDtlUOM
		{
			set
			{
				m_sItemDtlUOM = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sItemDtlUOM"); else FieldToNotNull("sItemDtlUOM");
			}
			get
			{
				return m_sItemDtlUOM;
			}
		}

		public decimal nItemDtlCost
		{
			set
			{
				m_nItemDtlCost = value;
				// A decimal cannot be null, so every assignment marks the column not-null,
				// including 0.
				FieldToNotNull("nItemDtlCost");
			}
			get
			{
				return m_nItemDtlCost;
			}
		}

		public decimal nItemDtlPrice
		{
			set
			{
				m_nItemDtlPrice = value;
				FieldToNotNull("nItemDtlPrice");
			}
			get
			{
				return m_nItemDtlPrice;
			}
		}

		public decimal nItemDtlPriceTax
		{
			set
			{
				m_nItemDtlPriceTax = value;
				FieldToNotNull("nItemDtlPriceTax");
			}
			get
			{
				return m_nItemDtlPriceTax;
			}
		}

		public string sImportStatus
		{
			set
			{
				m_sImportStatus = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sImportStatus"); else FieldToNotNull("sImportStatus");
			}
			get
			{
				return m_sImportStatus;
			}
		}

		public string sImportResult
		{
			set
			{
				m_sImportResult = value;
				if ((value == null) || (value.Trim() == "")) FieldToNull("sImportResult"); else FieldToNotNull("sImportResult");
			}
			get
			{
				return m_sImportResult;
			}
		}

		public string sInsert_id
		{
			set
			{
				m_sInsert_id = value;
				// This setter and the three after it call FieldToNotNull whatever the value,
				// including null or blank. This differs from the setters above.
				FieldToNotNull("sInsert_id");
			}
			get
			{
				return m_sInsert_id;
			}
		}

		public string dtInsert_dt
		{
			set
			{
				m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
			get
			{
				return m_dtInsert_dt;
			}
		}

		public string sLastUpdate_id
		{
			set
			{
				m_sLastUpdate_id = value;
				FieldToNotNull("sLastUpdate_id");
			}
			get
			{
				return m_sLastUpdate_id;
			}
		}

		public string dtLastUpdate_dt
		{
			set
			{
				m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
			get
			{
				return m_dtLastUpdate_dt;
			}
		}

		public short iConcurrency_id
		{
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
			get
			{
				return m_iConcurrency_id;
			}
		}

		#endregion
		
		#region Functions
		/// <summary>
		/// The filter and the key are set before SelectSQL runs, because WhereFilterGet reads both.
		/// The PrimaryKey filter stays in effect on this instance afterwards.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iItem_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// The row index is 0 only when exactly one row came back. Zero rows set it to -1.
			if (m_TotalRows == 1)
				iDataTableIndex = 0; 
			else
				iDataTableIndex = -1;
			FillProperties();
		}

		public virtual void Insert()
		{
			// The key comes from GetNewPrimaryKey unless PKGenerate is false. Nothing is written
			// back from the database.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Every column is written from the current property values, so load or set all of them
		/// first. Any column left at its default is overwritten.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iItem_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iItem_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever rows the current WhereFilter matches. With WhereFilters.None, that is
		/// the whole table.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		public void Open(bool isUseBuffer)
		{
			// The index is reset before loading, so the first Read returns row 0.
			iDataTableIndex = 0;
			// isUseBuffer selects VALNOLIAUtility.getDataSetBuffer instead of getDataSet. The SQL
			// text is the same in both cases.
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		public Boolean Read()
		{
			// With 2 rows, calls at index 0 and 1 fill the properties and return true. At index 2,
			// 2 > 1, so the call returns false and the properties stay as they were.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false; 
			else
			{
				FillProperties();
				// The properties are filled before the index advances, so they hold the row just
				// read.
				iDataTableIndex++;
				return true;
			}
		}
		
		public System.Data.DataSet GetDataSet()
		{
			// m_TotalRows and iDataTableIndex are not updated here, so RowCount keeps the count
			// from the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom: return VALNOLIASelectCustom;
			}
			// WhereFilterGet and OrderByFilterGet each return text that starts with a space or is
			// empty. That lets them be joined directly after the table name.
			return "SELECT * FROM jalrabexItem_Import " + WhereFilterGet() + OrderByFilterGet();
		}
		
		public override string InsertSQL()
		{
			// A key query runs even when PKGenerate is false; its result is then ignored.
			return InsertSQL(GetNewPrimaryKey());
		}

        /// <summary>
        /// The key query runs on the given transaction's connection. The returned text still has to
        /// be executed by the caller.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
		{
			// Assigning through the property also marks iConcurrency_id as not-null, so a new row
			// always starts at version 1.
			iConcurrency_id = 1;
			// m_iItem_id is written directly, so with generation on, the key that was used is
			// readable from iItem_id after this call.
			if (m_PKGenerate) m_iItem_id = iNextID;
			string cSQL = "INSERT INTO jalrabexItem_Import (iItem_id";
			cSQL += ", sItemCode";
			cSQL += ", sItemDescription";
			cSQL += ", sCompanyCode";
			cSQL += ", sItemGroupCode";
			cSQL += ", sItemCategory1";
			cSQL += ", sItemCategory2";
			cSQL += ", sItemCategory3";
			cSQL += ", sItemDtlUOM";
			cSQL += ", nItemDtlCost";
			cSQL += ", nItemDtlPrice";
			cSQL += ", nItemDtlPriceTax";
			cSQL += ", sImportStatus";
			cSQL += ", sImportResult";
			cSQL += ", sInsert_id";
			cSQL += ", dtInsert_dt";
			cSQL += ", sLastUpdate_id";
			cSQL += ", dtLastUpdate_dt";
			cSQL += ", iConcurrency_id";
			// The key is concatenated as a plain integer. Every other value goes through a typed
			// *ToSQLCMDValue helper that is given the column name.
			cSQL += ") VALUES (" + m_iItem_id;
			cSQL += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
			cSQL += ", " + StringToSQLCMDValue("sItemDescription", sItemDescription);
			cSQL += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			cSQL += ", " + StringToSQLCMDValue("sItemGroupCode", sItemGroupCode);
			cSQL += ", " + StringToSQLCMDValue("sItemCategory1", sItemCategory1);
			cSQL += ", " + StringToSQLCMDValue("sItemCategory2", sItemCategory2);
			cSQL += ", " + StringToSQLCMDValue("sItemCategory3", sItemCategory3);
			cSQL += ", " + StringToSQLCMDValue("sItemDtlUOM", sItemDtlUOM);
			cSQL += ", " + DoubleToSQLCMDValue("nItemDtlCost", nItemDtlCost);
			cSQL += ", " + DoubleToSQLCMDValue("nItemDtlPrice", nItemDtlPrice);
			cSQL += ", " + DoubleToSQLCMDValue("nItemDtlPriceTax", nItemDtlPriceTax);
			cSQL += ", " + StringToSQLCMDValue("sImportStatus", sImportStatus);
			cSQL += ", " + StringToSQLCMDValue("sImportResult", sImportResult);
			cSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			cSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			cSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			cSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			cSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			cSQL += ")";
			return cSQL;
		}
		
		/// <summary>
		/// The WHERE clause comes from the current filter, so UpdateByPK is the path that limits
		/// the update to one iItem_id.
		/// </summary>
		public override string UpdateSQL()
		{
			// Each call adds one to the version, so building the text twice for one save adds two.
			// If arithmetic is unchecked, the short cast wraps 32767 to -32768.
			iConcurrency_id = (short)(iConcurrency_id+1);
			string cSQL = "UPDATE jalrabexItem_Import SET ";
			cSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
			cSQL += "sItemDescription = " + StringToSQLCMDValue("sItemDescription", sItemDescription) + ", ";
			cSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			cSQL += "sItemGroupCode = " + StringToSQLCMDValue("sItemGroupCode", sItemGroupCode) + ", ";
			cSQL += "sItemCategory1 = " + StringToSQLCMDValue("sItemCategory1", sItemCategory1) + ", ";
			cSQL += "sItemCategory2 = " + StringToSQLCMDValue("sItemCategory2", sItemCategory2) + ", ";
			cSQL += "sItemCategory3 = " + StringToSQLCMDValue("sItemCategory3", sItemCategory3) + ", ";
			cSQL += "sItemDtlUOM = " + StringToSQLCMDValue("sItemDtlUOM", sItemDtlUOM) + ", ";
			cSQL += "nItemDtlCost = " + DoubleToSQLCMDValue("nItemDtlCost", nItemDtlCost) + ", ";
			cSQL += "nItemDtlPrice = " + DoubleToSQLCMDValue("nItemDtlPrice", nItemDtlPrice) + ", ";
			cSQL += "nItemDtlPriceTax = " + DoubleToSQLCMDValue("nItemDtlPriceTax", nItemDtlPriceTax) + ", ";
			cSQL += "sImportStatus = " + StringToSQLCMDValue("sImportStatus", sImportStatus) + ", ";
			cSQL += "sImportResult = " + StringToSQLCMDValue("sImportResult", sImportResult) + ", ";
			cSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			cSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			cSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			cSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			cSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// This drops the trailing ", " left after the last column. For example,
			// "iConcurrency_id = 5, " becomes "iConcurrency_id = 5", then " WHERE iItem_id = 7" is
			// appended.
			cSQL = cSQL.Substring(0, cSQL.Length - 2) + WhereFilterGet();
			return cSQL;
		}
		
		public override string DeleteSQL()
		{
			string cSQL = "DELETE FROM jalrabexItem_Import ";
			cSQL += WhereFilterGet();
			return cSQL;
		}
		
		/// <summary>
		/// Builds the WHERE clause for SelectSQL, UpdateSQL and DeleteSQL from m_WhereFilter and
		/// the current property values.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.None: return "";
				case WhereFilters.PrimaryKey: return " WHERE iItem_id = " + iItem_id;
                case WhereFilters.PK_jalrabexItem_Import: return " WHERE iItem_id = " + iItem_id;
				// The N prefix makes the literal Unicode for the nvarchar column.
				// ConvertStringForSQL prepares the value before it is quoted.
				case WhereFilters.sItemCode: return " WHERE sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
				// Only a space is added here, so the custom text must include the WHERE keyword
				// itself.
				case WhereFilters.VALNOLIAWhereCustom: return " " + VALNOLIAWhereCustom;
			}			
			// This is reached only for a value outside the enum, such as (WhereFilters)3. The
			// condition 0 = 1 matches no row, so a select returns nothing and an update or delete
			// changes nothing.
			return " WHERE 0 = 1";
		}
		
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.None: return "";
				case OrderByFilters.sItemCode: return " ORDER BY sItemCode";
				case OrderByFilters.VALNOLIAOrderByCustom: return " ORDER BY " + VALNOLIAOrderByCustom;
			}
			return "";
		}
		
		public int RowCount()
		{
			// The count is set by LoadByPK and Open only.
			return m_TotalRows;
		}
		
		private void FillProperties()
		{
			// All null marks are cleared first, and then the m_ fields are assigned directly.
			// Because of that, the setters' FieldToNull and FieldToNotNull calls are not made
			// while loading.
			AllFieldToNull();
			m_iItem_id = FieldToInt32("iItem_id");
			m_sItemCode = FieldToString("sItemCode");
			m_sItemDescription = FieldToString("sItemDescription");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sItemGroupCode = FieldToString("sItemGroupCode");
			m_sItemCategory1 = FieldToString("sItemCategory1");
			m_sItemCategory2 = FieldToString("sItemCategory2");
			m_sItemCategory3 = FieldToString("sItemCategory3");
			m_sItemDtlUOM = FieldToString("sItemDtlUOM");
			m_nItemDtlCost = FieldToDouble("nItemDtlCost");
			m_nItemDtlPrice = FieldToDouble("nItemDtlPrice");
			m_nItemDtlPriceTax = FieldToDouble("nItemDtlPriceTax");
			m_sImportStatus = FieldToString("sImportStatus");
			m_sImportResult = FieldToString("sImportResult");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Item_Import");
			// The key is written as an attribute and every other value as a child element.
			// LoadFromXML expects exactly this layout.
			xmlw.WriteAttributeString("iItem_id", m_iItem_id.ToString());
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("sItemDescription", m_sItemDescription);
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sItemGroupCode", m_sItemGroupCode);
			xmlw.WriteElementString("sItemCategory1", m_sItemCategory1);
			xmlw.WriteElementString("sItemCategory2", m_sItemCategory2);
			xmlw.WriteElementString("sItemCategory3", m_sItemCategory3);
			xmlw.WriteElementString("sItemDtlUOM", m_sItemDtlUOM);
			// ToString uses the current culture. The decimals therefore read back through
			// Convert.ToDecimal only under a culture with the same number format.
			xmlw.WriteElementString("nItemDtlCost", m_nItemDtlCost.ToString());
			xmlw.WriteElementString("nItemDtlPrice", m_nItemDtlPrice.ToString());
			xmlw.WriteElementString("nItemDtlPriceTax", m_nItemDtlPriceTax.ToString());
			xmlw.WriteElementString("sImportStatus", m_sImportStatus);
			xmlw.WriteElementString("sImportResult", m_sImportResult);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			// The values go through the setters, so the null marks are recomputed from the XML
			// text. If an attribute or element is missing, its lookup returns null and the read
			// throws.
			iItem_id = ConvertToInt32(xmlData.Attributes["iItem_id"].Value);
			sItemCode = xmlData["sItemCode"].InnerText;
			sItemDescription = xmlData["sItemDescription"].InnerText;
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sItemGroupCode = xmlData["sItemGroupCode"].InnerText;
			sItemCategory1 = xmlData["sItemCategory1"].InnerText;
			sItemCategory2 = xmlData["sItemCategory2"].InnerText;
			sItemCategory3 = xmlData["sItemCategory3"].InnerText;
			sItemDtlUOM = xmlData["sItemDtlUOM"].InnerText;
			nItemDtlCost = Convert.ToDecimal(xmlData["nItemDtlCost"].InnerText);
			nItemDtlPrice = Convert.ToDecimal(xmlData["nItemDtlPrice"].InnerText);
			nItemDtlPriceTax = Convert.ToDecimal(xmlData["nItemDtlPriceTax"].InnerText);
			sImportStatus = xmlData["sImportStatus"].InnerText;
			sImportResult = xmlData["sImportResult"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		#endregion

		#region Private functions
		public int GetNewPrimaryKey()
		{
			string cSQL = "SELECT MAX(iItem_id) FROM jalrabexItem_Import";
			// The next key is one above the current maximum. For example, a largest iItem_id of 41
			// gives 42.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cSQL, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string cSQL = "SELECT MAX(iItem_id) FROM jalrabexItem_Import";
			// The same MAX + 1 rule is used, but the scalar query runs through the supplied
			// transaction.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cSQL, (IDbTransaction)tr)) + 1;
		}

		#endregion
	}
}
