/*
 * Maps one row of the jalrabexBPLocation table to properties and builds SELECT, INSERT, UPDATE and
 * DELETE text for it, which it runs through VALNOLIAUtility on the Connection it inherits. Callers
 * narrow a query by setting SelectFilter, WhereFilter and OrderByFilter before calling a method
 * that builds SQL, because WhereFilterGet and OrderByFilterGet read those fields when the text is
 * built. Loaded rows sit in m_DataSet, and iDataTableIndex picks the row that FillProperties
 * copies into the backing fields. Open followed by repeated Read walks the rows in order. Setters
 * record a null or not-null state per column name through the base class.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// The dataset, row index, connection, PKFields and field conversion helpers used here come
	/// from the ISCDDC base; this class supplies the table's columns, filters and SQL text.
	/// </summary>
	public class BPLocationDC : ISCDDC
	{
		#region Constructors

		public BPLocationDC()
		{
			#region PK

			// The key is the single column iBPLocation_id, so the array is sized to exactly one
			// entry and would need resizing for a composite key.
			this.PKFields = new string[1];

			// Only PK need to implement in
			// the child class
			this.PKFields[0] = "iBPLocation_id";

			#endregion
		}

		#region Connection

		/// <summary>
		/// Chains to the parameterless constructor so PKFields is set before the connection is
		/// stored.
		/// </summary>
		public BPLocationDC(System.Data.SqlClient.SqlConnection cn)
			: this()
		{
			this.Connection = cn;
		}

		#endregion

		#endregion

		#region Declarations

		#region Enums

		public enum OrderByFilters
		{
			/// <summary>
			/// None writes no ORDER BY, while ISCDOrderByCustom appends VALNOLIAOrderByCustom after
			/// ORDER BY.
			/// </summary>
			sBPCode = 1, None = 0, ISCDOrderByCustom = 255
		}

		public enum SelectFilters
		{
			All = 0, ISCDSelectCustom = 255
		}

		public enum WhereFilters
		{
			/// <summary>
			/// sBPCode and FK_jalrabexBPLocation_jalrabexBP build the same clause, as do
			/// PK_jalrabexBPLocation and PrimaryKey; any value not listed in WhereFilterGet yields
			/// WHERE 0 = 1.
			/// </summary>
			sBPCode = 1, FK_jalrabexBPLocation_jalrabexBP = 2, PK_jalrabexBPLocation = 3, IX_jalrabexBPLocation = 4, None = 0, ISCDWhereCustom = 255, PrimaryKey = 256
		}

		#endregion

		#region Fields

		/// <summary>
		/// All three filters start at value 0 (All, None, None), so a new object's SelectSQL is
		/// SELECT * FROM jalrabexBPLocation with no WHERE or ORDER BY.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

/// <summary>
/// When true, InsertSQL overwrites m_iBPLocation_id with the generated key; when false, the id
/// already set by the caller is inserted.
/// </summary>
private bool m_PKGenerate = true;
		private Int32 m_iBPLocation_id;
		/// <summary>
		/// The initial empty strings are assigned to the fields directly, so the setters' null
		/// bookkeeping is not run for them.
		/// </summary>
		private String m_sBPCode = "";
		private String m_sBPLocationCode = "";
		private String m_sBPLocationName = "";
		private String m_sBPLocationAddr1 = "";
		private String m_sBPLocationAddr2 = "";
		private String m_sBPLocationAddr3 = "";
		private String m_sBPLocationAttn = "";
		private String m_sBPLocationContact = "";
		private String m_sBPLocationFax = "";
		private String m_sBPLocationEmail = "";
		private String m_sBPLocationWebsite = "";
		private Boolean m_isBPLocationDefault;
		private String m_sInsert_id;
		/// <summary>
		/// Date columns are kept as strings; they are written through DateTimeToSQLCMDValue and
		/// read back through FieldToDateTime.
		/// </summary>
		private String m_dtInsert_dt;
		private String m_sLastUpdate_id;
		private String m_dtLastUpdate_dt;
		/// <summary>
		/// InsertSQL sets this to 1 and each UpdateSQL call adds 1 before the statement is built.
		/// </summary>
		private Int16 m_iConcurrency_id;

		#endregion

		#region Properties
		public BPLocationDC.SelectFilters SelectFilter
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

		public BPLocationDC.WhereFilters WhereFilter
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

		public BPLocationDC.OrderByFilters OrderByFilter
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

    public Boolean PKGenerate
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

		public Int32 iBPLocation_id
		{
			get
			{
				return m_iBPLocation_id;
			}
			set
			{
				m_iBPLocation_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return "jalrabexBPLocation";
			}
		}

		public String sBPCode
		{
			get
			{
				return m_sBPCode;
			}
			set
			{
				m_sBPCode = value;
				// Unlike the name and address setters, this marks the column not-null even for an
				// empty or blank value.
				FieldToNotNull("sBPCode");
			}
		}

		public String sBPLocationCode
		{
			get
			{
				return m_sBPLocationCode;
			}
			set
			{
				m_sBPLocationCode = value;
				FieldToNotNull("sBPLocationCode");
			}
		}

		public String sBPLocationName
		{
			get
			{
				return m_sBPLocationName;
			}
			set
			{
				m_sBPLocationName = value;
				// A value that is null, empty or whitespace only, such as "  ", marks the column
				// null, although the field still keeps "  ".
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationName");
				else
					FieldToNotNull("sBPLocationName");
			}
		}

		public String sBPLocationAddr1
		{
			get
			{
				return m_sBPLocationAddr1;
			}
			set
			{
				m_sBPLocationAddr1 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationAddr1");
				else
					FieldToNotNull("sBPLocationAddr1");
			}
		}

		public String sBPLocationAddr2
		{
			get
			{
				return m_sBPLocationAddr2;
			}
			set
			{
				m_sBPLocationAddr2 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationAddr2");
				else
					FieldToNotNull("sBPLocationAddr2");
			}
		}

		public String sBPLocationAddr3
		{
			get
			{
				return m_sBPLocationAddr3;
			}
			set
			{
				m_sBPLocationAddr3 = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationAddr3");
				else
					FieldToNotNull("sBPLocationAddr3");
			}
		}

		public String sBPLocationAttn
		{
			get
			{
				return m_sBPLocationAttn;
			}
			set
			{
				m_sBPLocationAttn = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationAttn");
				else
					FieldToNotNull("sBPLocationAttn");
			}
		}

		public String sBPLocationContact
		{
			get
			{
				return m_sBPLocationContact;
			}
			set
			{
				m_sBPLocationContact = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationContact");
				else
					FieldToNotNull("sBPLocationContact");
			}
		}

		public String sBPLocationFax
		{
			get
			{
				return m_sBPLocationFax;
			}
			set
			{
				m_sBPLocationFax = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationFax");
				else
					FieldToNotNull("sBPLocationFax");
			}
		}

		public String sBPLocationEmail
		{
			get
			{
				return m_sBPLocationEmail;
			}
			set
			{
				m_sBPLocationEmail = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationEmail");
				else
					FieldToNotNull("sBPLocationEmail");
			}
		}

		public String sBPLocationWebsite
		{
			get
			{
				return m_sBPLocationWebsite;
			}
			set
			{
				m_sBPLocationWebsite = value;
				if (value == null || value.Trim() == "")
					FieldToNull("sBPLocationWebsite");
				else
					FieldToNotNull("sBPLocationWebsite");
			}
		}

		public Boolean isBPLocationDefault
		{
			get
			{
				return m_isBPLocationDefault;
			}
			set
			{
				m_isBPLocationDefault = value;
				// A bool can't be blank, so every assignment marks the column not-null.
				FieldToNotNull("isBPLocationDefault");
			}
		}

		public String sInsert_id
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

		public String dtInsert_dt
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

		public String sLastUpdate_id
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

		public String dtLastUpdate_dt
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

		public Int16 iConcurrency_id
		{
			get
			{
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id = value;
				// InsertSQL and UpdateSQL both change the counter through this setter, so the
				// column is always marked not-null before it is written.
				FieldToNotNull("iConcurrency_id");
			}
		}


		#endregion

		#region Methods

/// <summary>
/// Leaves WhereFilter set to PrimaryKey, so later Update, Delete or Select calls on this object
/// keep filtering by this id until the filter is changed. A SelectFilter of ISCDSelectCustom still
/// replaces the query.
/// </summary>
public virtual void LoadByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iBPLocation_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one matching row selects index 0; zero rows set the index to -1 before
			// FillProperties reads with it.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

    /// <summary>
    /// Key generation and the INSERT run inside the base class's own transaction.
    /// </summary>
    public virtual void Insert()
		{
			InsertInOwnTransaction();
		}

    /// <summary>
    /// UpdateSQL increments iConcurrency_id from the current property value, so the properties
    /// should be loaded or set before this call. The WHERE clause tests iBPLocation_id alone.
    /// </summary>
    public virtual void UpdateByPK(int iPK)
		{
      WhereFilter = WhereFilters.PrimaryKey;
      iBPLocation_id = iPK;
			// Put in the WHERE clause SQL
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

    public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iBPLocation_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes with whatever WhereFilter is currently set.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		#region IDataContext

    /// <summary>
    /// Must run before Read, which indexes m_DataSet. The flag picks between the two
    /// VALNOLIAUtility loaders.
    /// </summary>
    public void Open(Boolean isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

    /// <summary>
    /// Copies the current row into the fields, then advances. With 2 rows, Read returns true for
    /// index 0 and 1, then false once the index is 2, which is past the last row.
    /// </summary>
    public Boolean Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			FillProperties();
			iDataTableIndex ++;
			return true;
		}

        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so RowCount and
        /// Read still reflect the last Open or LoadByPK.
        /// </summary>
        public DataSet GetDataSet()
		{            
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

		#endregion

		#region SQL


    /// <summary>
    /// A custom select returns VALNOLIASelectCustom as is, ignoring the where and order filters.
    /// For example, WhereFilter sBPCode with sBPCode "C1" and OrderBy sBPCode gives SELECT * FROM
    /// jalrabexBPLocation  WHERE sBPCode = 'C1' ORDER BY sBPCode.
    /// </summary>
    public override String SelectSQL()
       {
           switch (m_SelectFilter)
           {
               case SelectFilters.ISCDSelectCustom:
                   return VALNOLIASelectCustom;
               default:
                   break;
           }
        
           return "SELECT * FROM " +  TableName + " " + WhereFilterGet() + OrderByFilterGet();
       }

		/// <summary>
		/// The key is read without a transaction and is fetched even when PKGenerate is false, in
		/// which case it is discarded.
		/// </summary>
		public override String InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

    /// <summary>
    /// Uses the locking MAX query inside the caller's transaction.
    /// </summary>
    public override String InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

    /// <summary>
    /// The column list and the VALUES list are built in the same order and must stay aligned when a
    /// column is added. Each value helper receives the column name along with the value.
    /// </summary>
    public override String InsertSQL(Int32 iNextID)
		{
			// Update the concurrency id
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iBPLocation_id = iNextID;
			String sql = "INSERT INTO jalrabexBPLocation (";
			sql = sql + "iBPLocation_id";
			sql = sql + ", sBPCode";
			sql = sql + ", sBPLocationCode";
			sql = sql + ", sBPLocationName";
			sql = sql + ", sBPLocationAddr1";
			sql = sql + ", sBPLocationAddr2";
			sql = sql + ", sBPLocationAddr3";
			sql = sql + ", sBPLocationAttn";
			sql = sql + ", sBPLocationContact";
			sql = sql + ", sBPLocationFax";
			sql = sql + ", sBPLocationEmail";
			sql = sql + ", sBPLocationWebsite";
			sql = sql + ", isBPLocationDefault";
			sql = sql + ", sInsert_id";
			sql = sql + ", dtInsert_dt";
			sql = sql + ", sLastUpdate_id";
			sql = sql + ", dtLastUpdate_dt";
			sql = sql + ", iConcurrency_id";
			sql = sql + ") VALUES (";
			// The unary plus appends the key as an unquoted number. Key 42 gives VALUES (42, …
			sql = sql + + m_iBPLocation_id;
			sql = sql + ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationName", sBPLocationName);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationAddr1", sBPLocationAddr1);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationAddr2", sBPLocationAddr2);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationAddr3", sBPLocationAddr3);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationAttn", sBPLocationAttn);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationContact", sBPLocationContact);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationFax", sBPLocationFax);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationEmail", sBPLocationEmail);
			sql = sql + ", " + StringToSQLCMDValue("sBPLocationWebsite", sBPLocationWebsite);
			sql = sql + ", " + BoolToSQLCMDValue("isBPLocationDefault", isBPLocationDefault);
			sql = sql + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sql = sql + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sql = sql + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sql = sql + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sql = sql + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sql += ")";
			return sql;
		}

    /// <summary>
    /// Each call increments the counter before the text is built, so building the statement twice
    /// without executing it skips a value. The SET list covers every column except the key.
    /// </summary>
    public override String UpdateSQL()
		{
		// Update the concurrency id.
		iConcurrency_id += 1;
		
			String sql = "UPDATE jalrabexBPLocation SET ";
			sql = sql + "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			sql = sql + "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
			sql = sql + "sBPLocationName = " + StringToSQLCMDValue("sBPLocationName", sBPLocationName) + ", ";
			sql = sql + "sBPLocationAddr1 = " + StringToSQLCMDValue("sBPLocationAddr1", sBPLocationAddr1) + ", ";
			sql = sql + "sBPLocationAddr2 = " + StringToSQLCMDValue("sBPLocationAddr2", sBPLocationAddr2) + ", ";
			sql = sql + "sBPLocationAddr3 = " + StringToSQLCMDValue("sBPLocationAddr3", sBPLocationAddr3) + ", ";
			sql = sql + "sBPLocationAttn = " + StringToSQLCMDValue("sBPLocationAttn", sBPLocationAttn) + ", ";
			sql = sql + "sBPLocationContact = " + StringToSQLCMDValue("sBPLocationContact", sBPLocationContact) + ", ";
			sql = sql + "sBPLocationFax = " + StringToSQLCMDValue("sBPLocationFax", sBPLocationFax) + ", ";
			sql = sql + "sBPLocationEmail = " + StringToSQLCMDValue("sBPLocationEmail", sBPLocationEmail) + ", ";
			sql = sql + "sBPLocationWebsite = " + StringToSQLCMDValue("sBPLocationWebsite", sBPLocationWebsite) + ", ";
			sql = sql + "isBPLocationDefault = " + BoolToSQLCMDValue("isBPLocationDefault", isBPLocationDefault) + ", ";
			sql = sql + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sql = sql + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sql = sql + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sql = sql + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sql = sql + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
//Take out the comma off the set clause.
sql = sql.Substring(0, sql.Length - 2);
			// The WHERE clause is appended only after the trailing ", " has been cut from the SET
			// list.
			sql = sql + WhereFilterGet();
			return sql;
		}

    /// <summary>
    /// With WhereFilter None this yields DELETE FROM jalrabexBPLocation with no WHERE, matching
    /// every row.
    /// </summary>
    public override String DeleteSQL()
		{
			String sql = "DELETE FROM jalrabexBPLocation ";
			sql = sql + WhereFilterGet();
			return sql;
			
        }

	/// <summary>
	/// String criteria pass through ConvertStringForSQL and are wrapped in single quotes, while the
	/// id is appended as a number. For example, IX with codes "C1" and "L2" gives WHERE sBPCode =
	/// 'C1' AND sBPLocationCode = 'L2'.
	/// </summary>
	public string WhereFilterGet()
	{
switch (m_WhereFilter)
{
    case WhereFilters.sBPCode:
            return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "'";
    case WhereFilters.FK_jalrabexBPLocation_jalrabexBP:
            return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "'";
    case WhereFilters.PK_jalrabexBPLocation:
            return " WHERE iBPLocation_id = " + iBPLocation_id;
    case WhereFilters.IX_jalrabexBPLocation:
            return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "' AND sBPLocationCode = '" + ConvertStringForSQL(sBPLocationCode) + "'";
    // The custom text is appended after a single space, so it must include its own WHERE keyword.
    case WhereFilters.ISCDWhereCustom:
            return " " + VALNOLIAWhereCustom;
    case WhereFilters.PrimaryKey:
            // Primary Key
            return " WHERE iBPLocation_id = " + iBPLocation_id;
    case WhereFilters.None:
            // None
            return "";
    default:
            // WHERE 0 = 1 matches no row, so an undefined filter value makes select, update and
            // delete affect nothing.
            return " WHERE 0 = 1";
}
	}

	/// <summary>
	/// Each clause starts with a space so it can follow the WHERE text directly; values with no
	/// case fall through to an empty string.
	/// </summary>
	public string OrderByFilterGet()
	{
switch (m_OrderByFilter)
{
    case OrderByFilters.sBPCode:
            return " ORDER BY sBPCode";
    case OrderByFilters.ISCDOrderByCustom:
            return " ORDER BY " + VALNOLIAOrderByCustom;
    case OrderByFilters.None:
            // None
            return "";
}
return "";
	}

		#endregion

		#region Custom Methods

		/// <summary>
		/// Set only by LoadByPK and Open.
		/// </summary>
		public Int32 RowCount()
		{
			return m_TotalRows;
		}

	/// <summary>
	/// Clears every column's null state first, then writes the backing fields directly rather than
	/// through the setters, so reading a row does not run the setters' blank-to-null logic.
	/// </summary>
	private void FillProperties()
	{
		AllFieldToNull();
		m_iBPLocation_id = FieldToInt32("iBPLocation_id");
		m_sBPCode = FieldToString("sBPCode");
		m_sBPLocationCode = FieldToString("sBPLocationCode");
		m_sBPLocationName = FieldToString("sBPLocationName");
		m_sBPLocationAddr1 = FieldToString("sBPLocationAddr1");
		m_sBPLocationAddr2 = FieldToString("sBPLocationAddr2");
		m_sBPLocationAddr3 = FieldToString("sBPLocationAddr3");
		m_sBPLocationAttn = FieldToString("sBPLocationAttn");
		m_sBPLocationContact = FieldToString("sBPLocationContact");
		m_sBPLocationFax = FieldToString("sBPLocationFax");
		m_sBPLocationEmail = FieldToString("sBPLocationEmail");
		m_sBPLocationWebsite = FieldToString("sBPLocationWebsite");
		m_isBPLocationDefault = FieldToBool("isBPLocationDefault");
		m_sInsert_id = FieldToString("sInsert_id");
		m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
		m_sLastUpdate_id = FieldToString("sLastUpdate_id");
		m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
		m_iConcurrency_id = FieldToInt16("iConcurrency_id");
	}

		#region Xml

		/// <summary>
		/// The key is written as an attribute and the other columns as child elements in column
		/// order. The bool is written with ToString as True or False, which LoadFromXML reads back
		/// with Convert.ToBoolean.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("BPLocation");
			xmlw.WriteAttributeString("iBPLocation_id", m_iBPLocation_id.ToString());
			xmlw.WriteElementString("sBPCode", m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationName", m_sBPLocationName);
			xmlw.WriteElementString("sBPLocationAddr1", m_sBPLocationAddr1);
			xmlw.WriteElementString("sBPLocationAddr2", m_sBPLocationAddr2);
			xmlw.WriteElementString("sBPLocationAddr3", m_sBPLocationAddr3);
			xmlw.WriteElementString("sBPLocationAttn", m_sBPLocationAttn);
			xmlw.WriteElementString("sBPLocationContact", m_sBPLocationContact);
			xmlw.WriteElementString("sBPLocationFax", m_sBPLocationFax);
			xmlw.WriteElementString("sBPLocationEmail", m_sBPLocationEmail);
			xmlw.WriteElementString("sBPLocationWebsite", m_sBPLocationWebsite);
			xmlw.WriteElementString("isBPLocationDefault", m_isBPLocationDefault.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Assigns through the setters, so each column's null state is recomputed; for example, an
		/// empty sBPLocationFax element marks that column null. If a named child element is
		/// missing, the indexer returns null and reading InnerText throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iBPLocation_id = ConvertToInt32(xmlData.Attributes["iBPLocation_id"].Value);
			sBPCode = xmlData["sBPCode"].InnerText;
			sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
			sBPLocationName = xmlData["sBPLocationName"].InnerText;
			sBPLocationAddr1 = xmlData["sBPLocationAddr1"].InnerText;
			sBPLocationAddr2 = xmlData["sBPLocationAddr2"].InnerText;
			sBPLocationAddr3 = xmlData["sBPLocationAddr3"].InnerText;
			sBPLocationAttn = xmlData["sBPLocationAttn"].InnerText;
			sBPLocationContact = xmlData["sBPLocationContact"].InnerText;
			sBPLocationFax = xmlData["sBPLocationFax"].InnerText;
			sBPLocationEmail = xmlData["sBPLocationEmail"].InnerText;
			sBPLocationWebsite = xmlData["sBPLocationWebsite"].InnerText;
			isBPLocationDefault = Convert.ToBoolean(xmlData["isBPLocationDefault"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		#endregion

		/// <summary>
		/// The next key is the current maximum plus one, so a highest id of 41 gives 42. The read
		/// runs without a transaction or lock.
		/// </summary>
		public Int32 GetNewPrimaryKey()
		{
			String sql;
			sql = "SELECT MAX(iBPLocation_id) FROM jalrabexBPLocation";
			// Execute the get next iBPLocation_id from the database
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
		}

		private Int32 GetNewPrimaryKey(SqlTransaction tr)
		{
			String sql;
			// UPDLOCK with HOLDLOCK keeps the MAX read locked until the transaction ends, so
			// another transaction reading the same value waits instead of receiving the same next
			// key.
			sql = "SELECT MAX(iBPLocation_id) FROM jalrabexBPLocation WITH (UPDLOCK, HOLDLOCK)";
			// Execute the get next iBPLocation_id from the database
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, (IDbTransaction)tr)) + 1;
		}


		#endregion


		#endregion

		#endregion
	}
}
