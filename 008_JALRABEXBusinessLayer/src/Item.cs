/*
 * Creates the jalrabexItem and jalrabexItemDtl tables and maps jalrabexItem rows to an object that
 * builds its own SQL text. Item and ItemDtl hold static builders: CreateTable runs one CREATE
 * TABLE statement, and CreateForeignKey runs each ALTER TABLE from CreateForeignKeySQL. The detail
 * table's foreign keys point at other tables, so those tables must exist before the detail keys
 * are added. ItemDC keeps one row's values in fields along with a select, a where and an order
 * filter. SelectSQL, UpdateSQL and DeleteSQL all take their WHERE clause from WhereFilterGet, so
 * the filter and the key or code field must be set before any of them is called. The schema
 * classes expose column names and nvarchar lengths as static values.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml;
using System.Collections.Generic; 
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds table-creation statics to ItemDC; an Item instance reads and writes rows exactly as
	/// ItemDC does.
	/// </summary>
	public class Item : ItemDC
	{
		public Item()
		{
		}

		public Item(SqlConnection cn) : base(cn)
		{
		}

		/// <summary>
		/// SQL Server rejects a CREATE TABLE for a table that already exists, so this runs once per
		/// database.
		/// </summary>
		static public void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// The nvarchar sizes here (50 for sItemCode, 1000 for sItemDescription, 50 for the user
		/// columns) must match the MaxLength values in ItemDCSchema.
		/// </summary>
		static public string CreateTableSQL()
		{
			string SQL;

			SQL = "CREATE TABLE jalrabexItem ("; 
			SQL += "[iItem_id] int NOT NULL, ";
			SQL += "[sItemCode] nvarchar(50) NOT NULL, ";
			SQL += "[sItemDescription] nvarchar(1000) NULL, ";
			SQL += "[sInsert_id] nvarchar(50) NULL, ";
			SQL += "[dtInsert_dt] datetime NULL, ";
			SQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			SQL += "[dtLastUpdate_dt] datetime NULL, ";
			// The last column has no trailing comma because each constraint below starts with its
			// own ", CONSTRAINT".
			SQL += "[iConcurrency_id] smallint NULL ";

			SQL += ", CONSTRAINT PK_jalrabexItem PRIMARY KEY (";
			SQL += "iItem_id ";
			SQL += ") ";

			// sItemCode must stay unique. Besides preventing duplicate codes, this constraint is
			// what allows jalrabexItemDtl to declare a foreign key on sItemCode, since SQL Server
			// only lets a foreign key reference a primary key or unique constraint.
			SQL += ", CONSTRAINT IX_jalrabexItem UNIQUE (";
			SQL += "sItemCode ";
			SQL += ") ";

			SQL += ")";

			return SQL;
		}

		/// <summary>
		/// Statements run one by one, in list order, on cn; for jalrabexItem the list is empty, so
		/// nothing is executed.
		/// </summary>
		static public void CreateForeignKey(SqlConnection cn)
		{
			List<string> SQLs;
			string SQL;
			SQLs = CreateForeignKeySQL();
			
			foreach(string SQL_loopVariable in SQLs)
			{
				SQL = SQL_loopVariable;
				VALNOLIAUtility.ExecuteNonQuery(SQL, cn);
			}
		}

		/// <summary>
		/// jalrabexItem references no other table, so the list is returned empty.
		/// </summary>
		static public List<string> CreateForeignKeySQL()
		{
			List<string> SQLs;
			
			SQLs = new List<string>();
			
			return SQLs;
		}
	}
}

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Holds column names as strings and each column's nvarchar length; a length of 0 marks a
	/// column with no character length, such as int, datetime or smallint.
	/// </summary>
	public class ItemDCSchema
	{
		static public string iItem_id
		{
			get
			{
				return "iItem_id";
			}
		}

		static public string sItemCode
		{
			get
			{
				return "sItemCode";
			}
		}

		static public string sItemDescription
		{
			get
			{
				return "sItemDescription";
			}
		}

		static public string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}

		static public string dtInsert_dt
		{
			get
			{
				return "dtInsert_dt";
			}
		}

		static public string sLastUpdate_id
		{
			get
			{
				return "sLastUpdate_id";
			}
		}

		static public string dtLastUpdate_dt
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}

		static public string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}

		static public int iItem_idMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int sItemCodeMaxLength
		{
			get
			{
				return 50;
			}
		}

		static public int sItemDescriptionMaxLength
		{
			get
			{
				return 1000;
			}
		}

		static public int sInsert_idMaxLength
		{
			get
			{
				return 50;
			}
		}

		static public int dtInsert_dtMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int sLastUpdate_idMaxLength
		{
			get
			{
				return 50;
			}
		}

		static public int dtLastUpdate_dtMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int iConcurrency_idMaxLength
		{
			get
			{
				return 0;
			}
		}

		public ItemDCSchema()
		{
		}
	}

	/// <summary>
	/// Holds one jalrabexItem row in fields and turns it into SELECT, INSERT, UPDATE and DELETE
	/// text, which VALNOLIAUtility runs on Connection. Load paths (LoadByPK, Open then Read) copy
	/// DataSet rows into the fields through FillProperties.
	/// </summary>
	public class ItemDC : ISCDDC
	{
		/// <summary>
		/// VALNOLIASelectCustom uses the value 255, set apart from the generated filter values that
		/// start at 0 and 1.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}

		/// <summary>
		/// WhereFilterGet picks its clause from this value; any number not listed here falls to its
		/// default branch and gets WHERE 0 = 1, which matches no rows.
		/// </summary>
		public enum WhereFilters
		{
			sItemCode = 1,
			PK_jalrabexItem = 2,
			IX_jalrabexItem = 3,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}

		public enum OrderByFilters
		{
			sItemCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}

		/// <summary>
		/// All three default to 0 (All, None, None), so a new object's SelectSQL is "SELECT * FROM
		/// jalrabexItem " with no WHERE or ORDER BY.
		/// </summary>
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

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

		private int m_iItem_id;
		/// <summary>
		/// The code and description start as "" but the audit strings start as null; the two date
		/// columns are kept as strings and formatted only when SQL is built.
		/// </summary>
		private string m_sItemCode = "";
		private string m_sItemDescription = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		/// <summary>
		/// When true, InsertSQL replaces m_iItem_id with the key it is given; set it to false to
		/// insert with an iItem_id the caller chose.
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

		public int iItem_id
		{
			get
			{
				return m_iItem_id;
			}
			set
			{
				m_iItem_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return "jalrabexItem";
			}
		}

		public string sItemCode
		{
			set
			{
				m_sItemCode = value;
				// Any assignment, even "", marks this column not null, while sItemDescription
				// below switches between null and not null depending on the value.
				FieldToNotNull("sItemCode");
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
				// For example, "   " trims to "" and marks the column null, while "Blue pen" marks
				// it not null; the field keeps the value as given either way.
				if (value == null || value.Trim() == "")
					FieldToNull("sItemDescription");
				else
					FieldToNotNull("sItemDescription");
			}

			get
			{
				return m_sItemDescription;
			}
		}

		public string sInsert_id
		{
			set
			{
				m_sInsert_id = value;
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

		/// <summary>
		/// No connection is set here, so Connection must be assigned before any load, insert,
		/// update or delete.
		/// </summary>
		public ItemDC()
		{
			// The key column list must name the same column as the PK_jalrabexItem constraint.
			PKFields = new string[1];
			PKFields[0] = "iItem_id";
		}

		public ItemDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

                /// <summary>
                /// WhereFilter is left at PrimaryKey afterwards, so a later UpdateSQL or DeleteSQL
                /// targets the same row. SelectSQL still appends the order filter, and a custom
                /// SelectFilter replaces the key lookup entirely.
                /// </summary>
                public virtual void LoadByPK(int iPK)
                {
                    WhereFilter = WhereFilters.PrimaryKey;
			iItem_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

			// Only an exact single match sets index 0; zero rows or several rows set -1 before
			// FillProperties runs.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}

		/// <summary>
		/// InsertSQL() first reads MAX(iItem_id) on Connection to choose the new key, then this
		/// call executes the insert.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// UpdateSQL adds 1 to iConcurrency_id before building the statement, so the object's
		/// counter grows on each call whether or not the row changes.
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
		/// Runs with whatever WhereFilter is current; with None, WhereFilterGet returns "" and the
		/// statement is DELETE FROM jalrabexItem with no WHERE.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

                /// <summary>
                /// Resets the cursor to the first row, loads through either the buffered or the
                /// plain getDataSet path, and records the row count that RowCount returns.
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
		/// The cursor fills the fields from the current row and then advances. With 2 rows, index 0
		/// and index 1 each fill a row, and index 2 &gt; 1 returns false. With 0 rows, 0 &gt; -1
		/// returns false at once.
		/// </summary>
		public bool Read()
		{
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;

			FillProperties();
			iDataTableIndex++;

			return true;
		}

		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so RowCount
		/// and Read still reflect the previous load.
		/// </summary>
		public System.Data.DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			
			return m_DataSet;
		}

		public override string SelectSQL()
		{
			// A custom select returns VALNOLIASelectCustom as it is, so the where and order
			// filters are not applied to it.
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}

			// The table name ends in a space and both filter parts start with one. With
			// WhereFilter sItemCode and OrderByFilter sItemCode this gives "SELECT * FROM
			// jalrabexItem  WHERE sItemCode = N'...' ORDER BY sItemCode".
			return "SELECT * FROM jalrabexItem " + WhereFilterGet() + OrderByFilterGet();
		}

		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

                /// <summary>
                /// The key is read through tr, so the MAX query runs inside the caller's
                /// transaction.
                /// </summary>
                public override string InsertSQL(SqlTransaction tr)
                {
                    return InsertSQL(GetNewPrimaryKey(tr));
                }

		/// <summary>
		/// The concurrency counter restarts at 1 through its setter, which also marks it not null.
		/// With PKGenerate true and a table maximum of 41, the caller passes 42, and 42 is both
		/// stored in m_iItem_id and written.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
	
			if (m_PKGenerate)
				m_iItem_id = iNextID;

			string SQL;

			SQL = "INSERT INTO jalrabexItem (iItem_id";
			SQL += ", sItemCode";
			SQL += ", sItemDescription";
			SQL += ", sInsert_id";
			SQL += ", dtInsert_dt";
			SQL += ", sLastUpdate_id";
			SQL += ", dtLastUpdate_dt";
			SQL += ", iConcurrency_id";
			// The value order must match the column list above, one value per column, with
			// iItem_id first as a bare number.
			SQL += ") VALUES (" + m_iItem_id + ", " + StringToSQLCMDValue("sItemCode", sItemCode) + ", " + StringToSQLCMDValue("sItemDescription", sItemDescription) + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			SQL += ")";

			return SQL;
		}

		/// <summary>
		/// Every column except iItem_id is written, including iConcurrency_id after the increment;
		/// for example, a loaded value of 3 is written as 4.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;
			
			string SQL;
			SQL = "UPDATE jalrabexItem SET ";
			SQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
			SQL += "sItemDescription = " + StringToSQLCMDValue("sItemDescription", sItemDescription) + ", ";
			SQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			SQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			SQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			SQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			SQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Cuts the final ", " (2 characters): "...iConcurrency_id = 4, " becomes
			// "...iConcurrency_id = 4" and then gets, say, " WHERE iItem_id = 7".
			SQL = SQL.Substring(0, SQL.Length - 2) + WhereFilterGet();

			return SQL;
		}

		public override string DeleteSQL()
		{
			string SQL;
			SQL = "DELETE FROM jalrabexItem ";
			SQL += WhereFilterGet();

			return SQL;
		}

		/// <summary>
		/// Every clause it returns starts with a space so it can follow the table name. Code values
		/// go through ConvertStringForSQL inside an N'...' Unicode literal. The custom branch adds
		/// no WHERE keyword, so VALNOLIAWhereCustom must include it itself.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sItemCode:
					return " WHERE sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
				case WhereFilters.PK_jalrabexItem:
					return " WHERE iItem_id = " + iItem_id;
				case WhereFilters.IX_jalrabexItem:
					return " WHERE sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					// PrimaryKey and PK_jalrabexItem build the same clause, and so do sItemCode
					// and IX_jalrabexItem. Both forms are kept so callers can pick by column, by
					// constraint name or by the generic key.
					return " WHERE iItem_id = " + iItem_id;
				case WhereFilters.None:
					return "";
				default:
					// Only reached for a value cast to WhereFilters that is not declared above.
					return " WHERE 0 = 1";
			}
		}

		/// <summary>
		/// Unlike the custom where branch, this one adds " ORDER BY " itself, so
		/// VALNOLIAOrderByCustom holds only the sort list.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sItemCode:
					return " ORDER BY sItemCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
					break;
			}

			return "";
		}

		/// <summary>
		/// Set by Open and LoadByPK only.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// AllFieldToNull clears every null flag before the reads. The fields are written directly
		/// rather than through the setters, so no FieldToNotNull calls happen here.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			
			m_iItem_id = FieldToInt32("iItem_id");
			m_sItemCode = FieldToString("sItemCode");
			m_sItemDescription = FieldToString("sItemDescription");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		/// <summary>
		/// iItem_id becomes an attribute of the Item element and every other column becomes a child
		/// element, under the same names LoadFromXML reads back.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Item");
			xmlw.WriteAttributeString("iItem_id", m_iItem_id.ToString());
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("sItemDescription", m_sItemDescription);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Values go through the setters, so null flags are set as in a manual assignment. A
		/// missing child element makes the XmlNode indexer return null, and reading InnerText then
		/// throws. PKGenerate is not changed, so a later Insert replaces the loaded iItem_id unless
		/// PKGenerate is false.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iItem_id = ConvertToInt32(xmlData.Attributes["iItem_id"].Value);
			sItemCode = xmlData["sItemCode"].InnerText;
			sItemDescription = xmlData["sItemDescription"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		/// <summary>
		/// The new key is the table maximum plus 1; for example, a maximum of 41 gives 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sqlStr;
			sqlStr = "SELECT MAX(iItem_id) FROM jalrabexItem";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlStr, Connection)) + 1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sqlStr;
			sqlStr = "SELECT MAX(iItem_id) FROM jalrabexItem";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sqlStr, tr)) + 1;
		}
	}
}

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Adds table-creation statics for jalrabexItemDtl to ItemDtlDC.
	/// </summary>
	public class ItemDtl : ItemDtlDC
	{
		public ItemDtl()
		{
		}

		public ItemDtl(SqlConnection cn) : base(cn)
		{
		}

		static public void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// The unique constraint covers the pair (sCompanyCode, sItemCode), so one item code can
		/// appear once per company. For example, rows with C1/A and C2/A are both accepted, but a
		/// second C1/A is rejected.
		/// </summary>
		static public string CreateTableSQL()
		{
			string SQL;

			SQL = "CREATE TABLE jalrabexItemDtl ("; 
			SQL += "[iItemDtl_id] int NOT NULL, ";
			SQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			SQL += "[sItemCode] nvarchar(50) NOT NULL, ";
			SQL += "[sItemGroupCode] nvarchar(10) NOT NULL, ";
			SQL += "[sItemCategory1] nvarchar(25) NULL, ";
			SQL += "[sItemCategory2] nvarchar(25) NULL, ";
			SQL += "[sItemCategory3] nvarchar(25) NULL, ";
			SQL += "[sItemDtlUOM] nvarchar(20) NULL, ";
			SQL += "[iItemQtyDecimal] int NULL, ";
			// numeric(18, 6) allows 12 digits before the decimal point and 6 after it.
			SQL += "[nItemDtlCost] numeric(18, 6) NOT NULL, ";
			SQL += "[nItemDtlPrice] numeric(18, 6) NOT NULL, ";
			SQL += "[nItemDtlPriceTax] numeric(18, 6) NULL, ";
			SQL += "[isItemDtlInactive] bit NULL, ";
			SQL += "[sItemRefCode] nvarchar(50) NULL, ";
			SQL += "[nReOrderQty1] numeric(18, 6) NULL, ";
			SQL += "[nReOrderQty2] numeric(18, 6) NULL, ";
			SQL += "[nReOrderQty3] numeric(18, 6) NULL, ";
			SQL += "[sInsert_id] nvarchar(50) NULL, ";
			SQL += "[dtInsert_dt] datetime NULL, ";
			SQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			SQL += "[dtLastUpdate_dt] datetime NULL, ";
			SQL += "[iConcurrency_id] smallint NULL ";

			SQL += ", CONSTRAINT PK_jalrabexItemDtl PRIMARY KEY (";
			SQL += "iItemDtl_id ";
			SQL += ") ";

			SQL += ", CONSTRAINT IX_jalrabexItemDtl UNIQUE (";
			SQL += "sCompanyCode, ";
			SQL += "sItemCode ";
			SQL += ") ";

			SQL += ")";

			return SQL;
		}

		/// <summary>
		/// The three statements run one by one, in list order, on cn; each one needs its referenced
		/// table to exist already.
		/// </summary>
		static public void CreateForeignKey(SqlConnection cn)
		{
			List<string> SQLs;
			string SQL;
			SQLs = CreateForeignKeySQL();
			
			foreach(string SQL_loopVariable in SQLs)
			{
				SQL = SQL_loopVariable;
				VALNOLIAUtility.ExecuteNonQuery(SQL, cn);
			}
		}

		/// <summary>
		/// These statements need jalrabexCompany, jalrabexItem and jalrabexItemGroup to exist, each
		/// with its referenced column as a key or unique column. They must therefore run after all
		/// tables are created.
		/// </summary>
		static public List<string> CreateForeignKeySQL()
		{
			List<string> SQLs;
			string SQL;
			
			SQLs = new List<string>();
			SQL = "ALTER TABLE jalrabexItemDtl ADD CONSTRAINT FK_jalrabexItemDtl_jalrabexCompany FOREIGN KEY(";
			SQL += "sCompanyCode ";
			SQL += ") REFERENCES jalrabexCompany (";
			SQL += "sCompanyCode ";
			SQL += ")";
			SQLs.Add(SQL);
			
			SQL = "ALTER TABLE jalrabexItemDtl ADD CONSTRAINT FK_jalrabexItemDtl_jalrabexItem FOREIGN KEY(";
			SQL += "sItemCode ";
			SQL += ") REFERENCES jalrabexItem (";
			SQL += "sItemCode ";
			SQL += ")";
			SQLs.Add(SQL);
			
			SQL = "ALTER TABLE jalrabexItemDtl ADD CONSTRAINT FK_jalrabexItemDtl_jalrabexItemGroup FOREIGN KEY(";
			SQL += "sItemGroupCode ";
			SQL += ") REFERENCES jalrabexItemGroup (";
			SQL += "sItemGroupCode ";
			SQL += ")";
			SQLs.Add(SQL);
			
			return SQLs;
		}
	}
}

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names for jalrabexItemDtl. Each MaxLength matches the nvarchar size in
	/// ItemDtl.CreateTableSQL and is 0 for int, numeric, bit, datetime and smallint columns.
	/// </summary>
	public class ItemDtlDCSchema
	{
		static public string iItemDtl_id
		{
			get
			{
				return "iItemDtl_id";
			}
		}

		static public string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}

		static public string sItemCode
		{
			get
			{
				return "sItemCode";
			}
		}

		static public string sItemGroupCode
		{
			get
			{
				return "sItemGroupCode";
			}
		}

		static public string sItemCategory1
		{
			get
			{
				return "sItemCategory1";
			}
		}

		static public string sItemCategory2
		{
			get
			{
				return "sItemCategory2";
			}
		}

		static public string sItemCategory3
		{
			get
			{
				return "sItemCategory3";
			}
		}

		static public string sItemDtlUOM
		{
			get
			{
				return "sItemDtlUOM";
			}
		}

		static public string iItemQtyDecimal
		{
			get
			{
				return "iItemQtyDecimal";
			}
		}

		static public string nItemDtlCost
		{
			get
			{
				return "nItemDtlCost";
			}
		}

		static public string nItemDtlPrice
		{
			get
			{
				return "nItemDtlPrice";
			}
		}

		static public string nItemDtlPriceTax
		{
			get
			{
				return "nItemDtlPriceTax";
			}
		}

		static public string isItemDtlInactive
		{
			get
			{
				return "isItemDtlInactive";
			}
		}

		static public string sItemRefCode
		{
			get
			{
				return "sItemRefCode";
			}
		}

		static public string nReOrderQty1
		{
			get
			{
				return "nReOrderQty1";
			}
		}

		static public string nReOrderQty2
		{
			get
			{
				return "nReOrderQty2";
			}
		}

		static public string nReOrderQty3
		{
			get
			{
				return "nReOrderQty3";
			}
		}

		static public string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}

		static public string dtInsert_dt
		{
			get
			{
				return "dtInsert_dt";
			}
		}

		static public string sLastUpdate_id
		{
			get
			{
				return "sLastUpdate_id";
			}
		}

		static public string dtLastUpdate_dt
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}

		static public string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}

		static public int iItemDtl_idMaxLength
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// 4 matches the nvarchar(4) size of sCompanyCode and the column it references in
		/// jalrabexCompany.
		/// </summary>
		static public int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}

		static public int sItemCodeMaxLength
		{
			get
			{
				return 50;
			}
		}

		static public int sItemGroupCodeMaxLength
		{
			get
			{
				return 10;
			}
		}

		static public int sItemCategory1MaxLength
		{
			get
			{
				return 25;
			}
		}

		static public int sItemCategory2MaxLength
		{
			get
			{
				return 25;
			}
		}

		static public int sItemCategory3MaxLength
		{
			get
			{
				return 25;
			}
		}

		static public int sItemDtlUOMMaxLength
		{
			get
			{
				return 20;
			}
		}

		static public int iItemQtyDecimalMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int nItemDtlCostMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int nItemDtlPriceMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int nItemDtlPriceTaxMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int isItemDtlInactiveMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int sItemRefCodeMaxLength
		{
			get
			{
				return 50;
			}
		}

		static public int nReOrderQty1MaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int nReOrderQty2MaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int nReOrderQty3MaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int sInsert_idMaxLength
		{
			get
			{
				return 50;
			}
		}

		static public int dtInsert_dtMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int sLastUpdate_idMaxLength
		{
			get
			{
				return 50;
			}
		}

		static public int dtLastUpdate_dtMaxLength
		{
			get
			{
				return 0;
			}
		}

		static public int iConcurrency_idMaxLength
		{
			get
			{
				return 0;
			}
		}

		public ItemDtlDCSchema()
		{
		}
	}
}
