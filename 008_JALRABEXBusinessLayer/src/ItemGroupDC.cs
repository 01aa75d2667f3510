/*
 * Maps one row of jalrabexItemGroup to fields and builds the SQL text to read, insert, update and
 * delete it over the connection held by the ISCDDC base. Callers pick WHERE, ORDER BY and SELECT
 * modes through the three filter properties, set field values, then call a CRUD or read method.
 * SelectSQL, UpdateSQL and DeleteSQL all take their condition from WhereFilterGet, which reads the
 * current field values, so the filter and the matching fields must be set before the call. Reads
 * fill m_DataSet, then FillProperties copies column values into the fields; Open followed by
 * repeated Read walks the buffer row by row. SaveAsXML and LoadFromXML store and restore the same
 * fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// The ItemGroupDC class is a generated component for the ItemGroup business object.
	/// You should use the ItemGroup class as your business object in your application.
	/// You can modify the ItemGroup class as it will never be regenerated.
	/// </summary>
	public class ItemGroupDC: ISCDDC
	{
		#region " Where and Order By Constants"
		///<summary>Filters used by the WHERE part of the SQL statment.</summary>
		public enum WhereFilters
		{
			/// <summary>
			/// Each member names the column or constraint that WhereFilterGet tests.
			/// PK_jalrabexItemGroup and PrimaryKey give the same id test, and sItemGroupCode and
			/// IX_jalrabexItemGroup give the same code test. PrimaryKey is 0x100, which keeps it
			/// apart from the custom value 255.
			/// </summary>
			sItemGroupCode = 1,
			FK_jalrabexItemGroupCOS_jalrabexChart = 2,
			FK_jalrabexItemGroupCost_jalrabexChart = 3,
			FK_jalrabexItemGroupIncome_jalrabexChart = 4,
			FK_jalrabexItemGroupStock_jalrabexChart = 5,
			FK_jalrabexItemGroupUnbill_jalrabexChart = 6,
			PK_jalrabexItemGroup = 7,
			IX_jalrabexItemGroup = 8,
			None = 0,
			///<summary>Your custom where clause.</summary>
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 0x100, //256
		}

		///<summary>Filters used by the ORDER BY part of the SQL statment.</summary>
		public enum OrderByFilters
		{
			/// <summary>
			/// Only sorting by sItemGroupCode is built in; any other order goes through
			/// VALNOLIAOrderByCustom.
			/// </summary>
			sItemGroupCode = 1,
			None = 0,
			///<summary>Your custom order by clause.</summary>
			VALNOLIAOrderByCustom = 255
		}

		///<summary>Filters used by the SELECT part of the SQL statment.</summary>
		public enum SelectFilters
		{
			/// <summary>
			/// All is the zero value, so a new object selects every column until SelectFilter is
			/// changed.
			/// </summary>
			All = 0,
			///<summary>Your custom Select clause.</summary>
			VALNOLIASelectCustom = 255,
		}
		#endregion

		#region "Variable declarations"
		/// <summary>
		/// The three filter fields start at their zero members (All, None, None) and keep whatever
		/// was set last. The ByPK methods leave WhereFilter at PrimaryKey after they return.
		/// </summary>
		private ItemGroupDC.SelectFilters m_SelectFilter;
		private ItemGroupDC.WhereFilters m_WhereFilter;
		private ItemGroupDC.OrderByFilters m_OrderByFilter;
		/// <summary>
		/// True by default, so InsertSQL overwrites m_iItemGroup_id with the generated key. Set it
		/// to false to insert the id already assigned.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iItemGroup_id;
		/// <summary>
		/// Data string fields start as empty strings, while the audit fields below start as null.
		/// </summary>
		private string m_sItemGroupCode = "";
		private string m_sItemGroupDescription = "";
		private bool m_isItemGroupRemark;
		private bool m_isItemGroupInventory;
		private string m_sItemGroupCost = "";
		private string m_sItemGroupStock = "";
		private string m_sItemGroupUnbill = "";
		private string m_sItemGroupIncome = "";
		private string m_sItemGroupCOS = "";
		private string m_sItemGroupType = "";
		private bool m_isItemGroupPriority;
		private bool m_isItemGroupChartEdit;
		private string m_sInsert_id;
		/// <summary>
		/// Both timestamp fields hold date text rather than DateTime values. FillProperties and
		/// LoadFromXML store them as strings.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		#endregion

		#region "Constructor"
		/// <summary>
		/// Constructor.
		/// </summary>
		public ItemGroupDC()
		{
			// A one-element key list naming the table's only primary key column.
			PKFields = new string[1];
			PKFields[0] = "iItemGroup_id";
		}

		/// <summary>
		/// Constructor with connection.
		/// </summary>
		/// <param name="cn">Connection Object to the database</param>
		public ItemGroupDC(SqlConnection cn):this()
		{
			// Chains to the default constructor first, so PKFields is set before the connection is
			// stored.
			Connection = cn;
		}
		#endregion

		#region Properties
		public ItemGroupDC.SelectFilters SelectFilter
		{
			get
			{
				return(m_SelectFilter);
			}
			set
			{
				m_SelectFilter = value;
			}
		}
		public ItemGroupDC.WhereFilters WhereFilter
		{
			get
			{
				return(m_WhereFilter);
			}
			set
			{
				m_WhereFilter = value;
			}
		}
		public ItemGroupDC.OrderByFilters OrderByFilter
		{
			get
			{
				return(m_OrderByFilter);
			}
			set
			{
				m_OrderByFilter = value;
			}
		}
		/// <summary>
		/// Determines whether to create a new PK for the insert record or not.
		/// </summary>
		public bool PKGenerate
		{
			set{m_PKGenerate = value;}
			get{return m_PKGenerate;}
		}
		public int iItemGroup_id
		{
			set{m_iItemGroup_id = value;}
			get{return m_iItemGroup_id;}
		}
		/// <summary>Gets the name of the table attached to this component.</summary>
		public string TableName
		{
			get{return "jalrabexItemGroup";}
		}
		/// <summary>
		/// Property sItemGroupCode string&lt;10&gt;.
		/// </summary>
		public string sItemGroupCode
		{
			set
			{
				// Always calls FieldToNotNull, even for an empty string, which matches the NOT
				// NULL column. Compare the nullable string setters below.
				m_sItemGroupCode = value;
				FieldToNotNull("sItemGroupCode");
			}
			get
			{
				return m_sItemGroupCode;
			}
		}
		/// <summary>
		/// Property sItemGroupDescription string&lt;100&gt;.
		/// </summary>
		public string sItemGroupDescription
		{
			set
			{
				m_sItemGroupDescription = value;
				// A null, empty or whitespace-only value such as "  " takes the FieldToNull
				// branch. The field still keeps the raw value, so the getter returns "  "
				// unchanged.
				if((value == null) || (value.Trim() == ""))
					FieldToNull("sItemGroupDescription");
				else
					FieldToNotNull("sItemGroupDescription");
			}
			get
			{
				return m_sItemGroupDescription;
			}
		}
		/// <summary>
		/// Property isItemGroupRemark bool.
		/// </summary>
		public bool isItemGroupRemark
		{
			set
			{
				m_isItemGroupRemark = value;
				FieldToNotNull("isItemGroupRemark");
			}
			get
			{
				return m_isItemGroupRemark;
			}
		}
		/// <summary>
		/// Property isItemGroupInventory bool.
		/// </summary>
		public bool isItemGroupInventory
		{
			set
			{
				m_isItemGroupInventory = value;
				FieldToNotNull("isItemGroupInventory");
			}
			get
			{
				return m_isItemGroupInventory;
			}
		}
		/// <summary>
		/// Property sItemGroupCost string&lt;20&gt;.
		/// </summary>
		public string sItemGroupCost
		{
			set
			{
				m_sItemGroupCost = value;
				// Same null-or-blank test as sItemGroupDescription, applied to an account code
				// that references jalrabexChart.
				if((value == null) || (value.Trim() == ""))
					FieldToNull("sItemGroupCost");
				else
					FieldToNotNull("sItemGroupCost");
			}
			get
			{
				return m_sItemGroupCost;
			}
		}
		/// <summary>
		/// Property sItemGroupStock string&lt;20&gt;.
		/// </summary>
		public string sItemGroupStock
		{
			set
			{
				m_sItemGroupStock = value;
				if((value == null) || (value.Trim() == ""))
					FieldToNull("sItemGroupStock");
				else
					FieldToNotNull("sItemGroupStock");
			}
			get
			{
				return m_sItemGroupStock;
			}
		}
		/// <summary>
		/// Property sItemGroupUnbill string&lt;20&gt;.
		/// </summary>
		public string sItemGroupUnbill
		{
			set
			{
				m_sItemGroupUnbill = value;
				if((value == null) || (value.Trim() == ""))
					FieldToNull("sItemGroupUnbill");
				else
					FieldToNotNull("sItemGroupUnbill");
			}
			get
			{
				return m_sItemGroupUnbill;
			}
		}
		/// <summary>
		/// Property sItemGroupIncome string&lt;20&gt;.
		/// </summary>
		public string sItemGroupIncome
		{
			set
			{
				m_sItemGroupIncome = value;
				if((value == null) || (value.Trim() == ""))
					FieldToNull("sItemGroupIncome");
				else
					FieldToNotNull("sItemGroupIncome");
			}
			get
			{
				return m_sItemGroupIncome;
			}
		}
		/// <summary>
		/// Property sItemGroupCOS string&lt;20&gt;.
		/// </summary>
		public string sItemGroupCOS
		{
			set
			{
				m_sItemGroupCOS = value;
				if((value == null) || (value.Trim() == ""))
					FieldToNull("sItemGroupCOS");
				else
					FieldToNotNull("sItemGroupCOS");
			}
			get
			{
				return m_sItemGroupCOS;
			}
		}
		/// <summary>
		/// Property sItemGroupType string&lt;5&gt;.
		/// </summary>
		public string sItemGroupType
		{
			set
			{
				m_sItemGroupType = value;
				if((value == null) || (value.Trim() == ""))
					FieldToNull("sItemGroupType");
				else
					FieldToNotNull("sItemGroupType");
			}
			get
			{
				return m_sItemGroupType;
			}
		}
		/// <summary>
		/// Property isItemGroupPriority bool.
		/// </summary>
		public bool isItemGroupPriority
		{
			set
			{
				m_isItemGroupPriority = value;
				FieldToNotNull("isItemGroupPriority");
			}
			get
			{
				return m_isItemGroupPriority;
			}
		}
		/// <summary>
		/// Property isItemGroupChartEdit bool.
		/// </summary>
		public bool isItemGroupChartEdit
		{
			set
			{
				m_isItemGroupChartEdit = value;
				FieldToNotNull("isItemGroupChartEdit");
			}
			get
			{
				return m_isItemGroupChartEdit;
			}
		}
		/// <summary>
		/// Property sInsert_id string&lt;50&gt;.
		/// </summary>
		public string sInsert_id
		{
			set
			{
				m_sInsert_id = value;
				// Audit and concurrency setters call FieldToNotNull unconditionally, even for null
				// input, unlike the nullable string setters above.
				FieldToNotNull("sInsert_id");
			}
			get
			{
				return m_sInsert_id;
			}
		}
		/// <summary>
		/// Property dtInsert_dt DateTime.
		/// </summary>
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
		/// <summary>
		/// Property sLastUpdate_id string&lt;50&gt;.
		/// </summary>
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
		/// <summary>
		/// Property dtLastUpdate_dt DateTime.
		/// </summary>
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
		/// <summary>
		/// Property iConcurrency_id Int16.
		/// </summary>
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

		#region CRUD methods
		public virtual void LoadByPK(int iPK)
		{
			// Switches the WHERE mode to PrimaryKey and stores iPK. Unless SelectFilter is custom,
			// SelectSQL then yields SELECT * FROM jalrabexItemGroup WHERE iItemGroup_id = iPK,
			// plus any ORDER BY text.
			WhereFilter = ItemGroupDC.WhereFilters.PrimaryKey;
			this.iItemGroup_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// The id is the primary key, so at most one row matches. With zero rows the index is
			// set to -1 and FillProperties still runs.
			if(m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			this.FillProperties();
		}

		public virtual void Insert()
		{
			// InsertSQL() first reads MAX(iItemGroup_id) and builds the statement; the statement
			// then runs as a separate call on the same connection.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			// UpdateSQL also raises iConcurrency_id by one before writing it. For example, a
			// loaded value of 3 is stored as 4, and the field keeps 4.
			WhereFilter = ItemGroupDC.WhereFilters.PrimaryKey;
			this.iItemGroup_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			// Removes only the row with this id; WhereFilter stays PrimaryKey afterwards.
			WhereFilter = ItemGroupDC.WhereFilters.PrimaryKey;
			this.iItemGroup_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Delete a record from the database.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			// Uses whatever WhereFilter is current. With None the statement has no WHERE and
			// covers every row, while an unlisted enum value gives WHERE 0 = 1 and removes
			// nothing.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		#endregion

		#region Read methods
		/// <summary>
		///  This sets up the class so you can start reading the data.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			// Resets the index before filling m_DataSet, so Read starts at row 0. The buffered
			// branch differs only in calling getDataSetBuffer, and m_TotalRows records the count
			// for RowCount.
			iDataTableIndex = 0;
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		///<summary>Read another row from the database with the WHERE and ORDER BY filter setting.</summary>
		public bool Read()
		{
			// Returns true while the index is inside the table. With 3 rows, calls see indices 0,
			// 1 and 2 and return true; the fourth finds 3 > 2 and returns false. Open must run
			// first so m_DataSet holds data.
			if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				// FillProperties runs before the increment, so it sees the index of the row being
				// returned.
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

		/// <summary>
		///Reads in many records with their data.
		///</summary>
		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so RowCount
			// still reports the count from the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion

		#region SQL techniques
		public override string SelectSQL()
		{
			// The custom mode returns VALNOLIASelectCustom as the whole statement and ignores both
			// filters. Every other value, including unlisted ones, builds SELECT * with the
			// current WHERE and ORDER BY text.
			switch(m_SelectFilter)
			{
				case ItemGroupDC.SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				case ItemGroupDC.SelectFilters.All:
					return "SELECT * FROM jalrabexItemGroup " + WhereFilterGet() + OrderByFilterGet();
				default:
					return "SELECT * FROM jalrabexItemGroup " + WhereFilterGet() + OrderByFilterGet();
			}
		}

		/// <summary>
		/// Generate an insert SQL that will insert a new record in the field.
		/// The primary key will automatically be generated.
		/// </summary>
		/// <returns>SQL insert string</returns>
		public override string InsertSQL()
		{
			// Queries the next key before building the text, even when PKGenerate is false.
			return InsertSQL(GetNewPrimaryKey());
		}

		/// <summary>
		/// Generate an insert SQL that will insert a new record in the field.
		/// The primary key will automatically be generated.
		/// </summary>
		/// <param name="tr">Transaction</param>
		/// <returns>SQL insert string</returns>
		public override string InsertSQL(SqlTransaction tr)
		{
			// Same as the overload above, but the next key is read through the given transaction.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Generate an insert SQL that will insert a new record in the field.
		/// The primary key will based on the specified field.
		/// </summary>
		/// <param name="iNextID">Primary key value</param>
		/// <returns>
		///Insert SQL string
		///</returns>
		public override string InsertSQL(int iNextID)
		{
			string sSQL;

			// Set through the property, so a new row always starts at concurrency 1 and
			// FieldToNotNull is called for that column.
			iConcurrency_id = 1;
			// With PKGenerate false, iNextID is ignored and the id already held in m_iItemGroup_id
			// is written.
			if(m_PKGenerate)
				m_iItemGroup_id = iNextID;
			// The column list and the value list must stay in the same order. The id is written as
			// a bare number, and every other value goes through its typed ToSQLCMDValue helper
			// together with its column name.
			sSQL = "INSERT INTO jalrabexItemGroup (iItemGroup_id" + ", sItemGroupCode" + ", sItemGroupDescription"
				 + ", isItemGroupRemark" + ", isItemGroupInventory" + ", sItemGroupCost" + ", sItemGroupStock"
				 + ", sItemGroupUnbill" + ", sItemGroupIncome" + ", sItemGroupCOS" + ", sItemGroupType" + ", isItemGroupPriority"
				 + ", isItemGroupChartEdit" + ", sInsert_id" + ", dtInsert_dt" + ", sLastUpdate_id" + ", dtLastUpdate_dt" + ", iConcurrency_id" + ") VALUES (" + m_iItemGroup_id + ", " + StringToSQLCMDValue("sItemGroupCode", sItemGroupCode)
				 + ", " + StringToSQLCMDValue("sItemGroupDescription", sItemGroupDescription) + ", " + BoolToSQLCMDValue("isItemGroupRemark", isItemGroupRemark) + ", " + BoolToSQLCMDValue("isItemGroupInventory", isItemGroupInventory)
				 + ", " + StringToSQLCMDValue("sItemGroupCost", sItemGroupCost) + ", " + StringToSQLCMDValue("sItemGroupStock", sItemGroupStock) + ", " + StringToSQLCMDValue("sItemGroupUnbill", sItemGroupUnbill)
				 + ", " + StringToSQLCMDValue("sItemGroupIncome", sItemGroupIncome) + ", " + StringToSQLCMDValue("sItemGroupCOS", sItemGroupCOS) + ", " + StringToSQLCMDValue("sItemGroupType", sItemGroupType)
				 + ", " + BoolToSQLCMDValue("isItemGroupPriority", isItemGroupPriority) + ", " + BoolToSQLCMDValue("isItemGroupChartEdit", isItemGroupChartEdit) + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id)
				 + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt)
				 + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ")";
			return sSQL;
		}

		public override string UpdateSQL()
		{
			string sSQL;
			// Increments before the text is built, so each call to UpdateSQL raises the value
			// again. Generating the text twice for one save writes the counter two higher.
			iConcurrency_id += 1;
			// The primary key is not in the SET list; the target row is chosen only by
			// WhereFilterGet.
			sSQL = "UPDATE jalrabexItemGroup SET " + "sItemGroupCode = " + StringToSQLCMDValue("sItemGroupCode", sItemGroupCode) + ", sItemGroupDescription = " + StringToSQLCMDValue("sItemGroupDescription", sItemGroupDescription) + ", isItemGroupRemark = "
				 + BoolToSQLCMDValue("isItemGroupRemark", isItemGroupRemark) + ", isItemGroupInventory = " + BoolToSQLCMDValue("isItemGroupInventory", isItemGroupInventory) + ", sItemGroupCost = " + StringToSQLCMDValue("sItemGroupCost", sItemGroupCost) + ", sItemGroupStock = "
				 + StringToSQLCMDValue("sItemGroupStock", sItemGroupStock) + ", sItemGroupUnbill = " + StringToSQLCMDValue("sItemGroupUnbill", sItemGroupUnbill) + ", sItemGroupIncome = " + StringToSQLCMDValue("sItemGroupIncome", sItemGroupIncome) + ", sItemGroupCOS = "
				 + StringToSQLCMDValue("sItemGroupCOS", sItemGroupCOS) + ", sItemGroupType = " + StringToSQLCMDValue("sItemGroupType", sItemGroupType) + ", isItemGroupPriority = " + BoolToSQLCMDValue("isItemGroupPriority", isItemGroupPriority) + ", isItemGroupChartEdit = "
				 + BoolToSQLCMDValue("isItemGroupChartEdit", isItemGroupChartEdit) + ", sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id)
				 + ", dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Drops the two-character ", " left after the last assignment, then appends the WHERE
			// text. With filter None the update covers every row.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
return(sSQL);
		}

		public override string DeleteSQL()
		{
			string sSQL;
			sSQL = "DELETE FROM jalrabexItemGroup ";
			sSQL += WhereFilterGet();
			return(sSQL);
		}

		public string WhereFilterGet()
		{
			// String tests wrap the ConvertStringForSQL output in single quotes, while id tests
			// append the number bare. For example, PrimaryKey with id 12 gives " WHERE
			// iItemGroup_id = 12". The leading space lets the text follow the table name directly.
			switch(m_WhereFilter)
			{
				case ItemGroupDC.WhereFilters.sItemGroupCode:
					return " WHERE sItemGroupCode = '" + ConvertStringForSQL(sItemGroupCode) + "'";
				case ItemGroupDC.WhereFilters.FK_jalrabexItemGroupCOS_jalrabexChart:
					return " WHERE sItemGroupCOS = '" + ConvertStringForSQL(sItemGroupCOS) + "'";
				case ItemGroupDC.WhereFilters.FK_jalrabexItemGroupCost_jalrabexChart:
					return " WHERE sItemGroupCost = '" + ConvertStringForSQL(sItemGroupCost) + "'";
				case ItemGroupDC.WhereFilters.FK_jalrabexItemGroupIncome_jalrabexChart:
					return " WHERE sItemGroupIncome = '" + ConvertStringForSQL(sItemGroupIncome) + "'";
				case ItemGroupDC.WhereFilters.FK_jalrabexItemGroupStock_jalrabexChart:
					return " WHERE sItemGroupStock = '" + ConvertStringForSQL(sItemGroupStock) + "'";
				case ItemGroupDC.WhereFilters.FK_jalrabexItemGroupUnbill_jalrabexChart:
					return " WHERE sItemGroupUnbill = '" + ConvertStringForSQL(sItemGroupUnbill) + "'";
				case ItemGroupDC.WhereFilters.PK_jalrabexItemGroup:
					return " WHERE iItemGroup_id = " + iItemGroup_id + "";
				case ItemGroupDC.WhereFilters.IX_jalrabexItemGroup:
					return " WHERE sItemGroupCode = '" + ConvertStringForSQL(sItemGroupCode) + "'";
				// The custom text gets only a leading space, so it must contain the WHERE keyword
				// itself, unlike the custom ORDER BY text.
				case ItemGroupDC.WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case ItemGroupDC.WhereFilters.PrimaryKey:
					return " WHERE iItemGroup_id = " + iItemGroup_id;
				case ItemGroupDC.WhereFilters.None:
					return "";
				// Any value not listed yields a condition that matches no row, so select, update
				// and delete act on nothing.
				default:
					return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
				case ItemGroupDC.OrderByFilters.sItemGroupCode:
					return " ORDER BY sItemGroupCode";
				case ItemGroupDC.OrderByFilters.VALNOLIAOrderByCustom:
					// Here the ORDER BY keyword is supplied, so the custom text holds only the
					// sort list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case ItemGroupDC.OrderByFilters.None:
					return "";
				default:
					return "";
			}
		}
		#endregion

		#region " Helper methods"
		public int RowCount()
		{
			// Returns the count stored by Open or LoadByPK, not the result of a fresh query.
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// AllFieldToNull runs first, then each backing field is set from the base helper for
			// its column name. Assigning the backing fields directly skips the property setters
			// and their FieldToNull and FieldToNotNull calls.
			AllFieldToNull();
			m_iItemGroup_id = FieldToInt32("iItemGroup_id");
			m_sItemGroupCode = FieldToString("sItemGroupCode");
			m_sItemGroupDescription = FieldToString("sItemGroupDescription");
			m_isItemGroupRemark = FieldToBool("isItemGroupRemark");
			m_isItemGroupInventory = FieldToBool("isItemGroupInventory");
			m_sItemGroupCost = FieldToString("sItemGroupCost");
			m_sItemGroupStock = FieldToString("sItemGroupStock");
			m_sItemGroupUnbill = FieldToString("sItemGroupUnbill");
			m_sItemGroupIncome = FieldToString("sItemGroupIncome");
			m_sItemGroupCOS = FieldToString("sItemGroupCOS");
			m_sItemGroupType = FieldToString("sItemGroupType");
			m_isItemGroupPriority = FieldToBool("isItemGroupPriority");
			m_isItemGroupChartEdit = FieldToBool("isItemGroupChartEdit");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		#endregion

		#region " XML methods"
		/// <summary>
		///Save as a XML format.
		///</summary>
		/// <param name="xmlw">XmlWriter pointed to an opened file</param>
		public void SaveAsXML(XmlWriter xmlw)
		{
			// The id is written as an attribute and every other field as a child element. Bools
			// are written by ToString as "True" or "False", which LoadFromXML reads back with
			// Convert.ToBoolean.
			xmlw.WriteStartElement("ItemGroup");
			xmlw.WriteAttributeString("iItemGroup_id", m_iItemGroup_id.ToString());
			xmlw.WriteElementString("sItemGroupCode", m_sItemGroupCode);
			xmlw.WriteElementString("sItemGroupDescription", m_sItemGroupDescription);
			xmlw.WriteElementString("isItemGroupRemark", m_isItemGroupRemark.ToString());
			xmlw.WriteElementString("isItemGroupInventory", m_isItemGroupInventory.ToString());
			xmlw.WriteElementString("sItemGroupCost", m_sItemGroupCost);
			xmlw.WriteElementString("sItemGroupStock", m_sItemGroupStock);
			xmlw.WriteElementString("sItemGroupUnbill", m_sItemGroupUnbill);
			xmlw.WriteElementString("sItemGroupIncome", m_sItemGroupIncome);
			xmlw.WriteElementString("sItemGroupCOS", m_sItemGroupCOS);
			xmlw.WriteElementString("sItemGroupType", m_sItemGroupType);
			xmlw.WriteElementString("isItemGroupPriority", m_isItemGroupPriority.ToString());
			xmlw.WriteElementString("isItemGroupChartEdit", m_isItemGroupChartEdit.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		///Load from configuration.
		///</summary>
		/// <param name="xmlData">XmlNode</param>
		public void LoadFromXML(XmlNode xmlData)
		{
			// Expects the layout that SaveAsXML writes; a missing element makes the indexer return
			// null, and reading InnerText then throws. Values pass through the property setters,
			// so an empty sItemGroupCost element leads to FieldToNull. PKGenerate is not changed,
			// so a later Insert replaces the loaded id unless PKGenerate is cleared.
			iItemGroup_id = ConvertToInt32(xmlData.Attributes["iItemGroup_id"].Value);
			sItemGroupCode = xmlData["sItemGroupCode"].InnerText;
			sItemGroupDescription = xmlData["sItemGroupDescription"].InnerText;
			isItemGroupRemark = Convert.ToBoolean(xmlData["isItemGroupRemark"].InnerText);
			isItemGroupInventory = Convert.ToBoolean(xmlData["isItemGroupInventory"].InnerText);
			sItemGroupCost = xmlData["sItemGroupCost"].InnerText;
			sItemGroupStock = xmlData["sItemGroupStock"].InnerText;
			sItemGroupUnbill = xmlData["sItemGroupUnbill"].InnerText;
			sItemGroupIncome = xmlData["sItemGroupIncome"].InnerText;
			sItemGroupCOS = xmlData["sItemGroupCOS"].InnerText;
			sItemGroupType = xmlData["sItemGroupType"].InnerText;
			isItemGroupPriority = Convert.ToBoolean(xmlData["isItemGroupPriority"].InnerText);
			isItemGroupChartEdit = Convert.ToBoolean(xmlData["isItemGroupChartEdit"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		#endregion

		#region " Transaction helper methods"
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iItemGroup_id) FROM jalrabexItemGroup";
			// The next id is the current maximum plus one; for example, a MAX of 41 gives 42.
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1);
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iItemGroup_id) FROM jalrabexItemGroup";
			// The cast selects the ExecuteScalar overload that takes a transaction rather than a
			// connection. This overload is private and is reached only through
			// InsertSQL(SqlTransaction).
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1);
		}
		#endregion
	}
}
