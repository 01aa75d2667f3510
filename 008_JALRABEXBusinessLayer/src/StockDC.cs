/*
 * Maps one row of the jalrabexStock table to properties and builds the SQL text that reads and
 * writes it. Statements are assembled as strings from three enum-valued filters: SelectSQL,
 * UpdateSQL and DeleteSQL end with the clause WhereFilterGet picks, so the filter and the key or
 * code properties must be set before a statement is built. LoadByPK and Open fill an inherited
 * DataSet, and FillProperties or Read copy its current row into the backing fields. Building
 * insert and update text also changes state, since it sets the key and the concurrency counter.
 * SaveAsXML and LoadFromXML carry the same fields through XML.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class StockDC: ISCDDC
	{
		public StockDC()
		{
				// PKFields lists iStock_id as the one key column.
				PKFields = new String[] {"iStock_id"};
		}

		public StockDC(SqlConnection cn): this()
		{
			Connection = cn;
		}

		// Optional Select, Where, OrderBy filters
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			get {return m_SelectFilter;}
			set {m_SelectFilter = value;}
		}

		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter
		{
			get {return m_WhereFilter;}
			set {m_WhereFilter = value;}
		}

		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter
		{
			get {return m_OrderByFilter;}
			set {m_OrderByFilter = value;}
		}

		/// <summary>
		/// All, the default value 0, builds SELECT * with the where and order clauses;
		/// ISCDSelectCustom returns VALNOLIASelectCustom as the whole statement, so neither filter
		/// applies to it.
		/// </summary>
		public enum SelectFilters
		{
			All, ISCDSelectCustom=255}

		/// <summary>
		/// A new object has WhereFilter None (0), so a statement built without setting it has no
		/// WHERE clause and covers every row of the table.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode=1, 
			FK_jalrabexStock_jalrabexCompany=2, 
			FK_jalrabexStock_jalrabexItemDtl=3, 
			FK_jalrabexStock_jalrabexLocation=4, 
			FK_jalrabexStock_jalrabexWarehouse=5, 
			PK_jalrabexStock=6, 
			IX_jalrabexStock=7, 
			None=0, ISCDWhereCustom=255, PrimaryKey=256}

		public enum OrderByFilters
		{
			sCompanyCode=1, 
			None=0, ISCDOrderByCustom=255}
		private int m_iStock_id;

		//--- Start Table
		public int iStock_id
		{
			get {return m_iStock_id;}
			set {m_iStock_id = value;}
		}

		public string TableName
		{
			get {return   "jalrabexStock";}
		}

		// Optional auto-generate primary key flag
		private bool m_PKGenerate = true;
		public bool PKGenerate
		{
			get {return m_PKGenerate;}
			set {m_PKGenerate = value;}
		}
		private string m_sCompanyCode = "";

		// Start Table Fields
		public string sCompanyCode
		{
			get { return m_sCompanyCode; }
			// Each setter stores the value and calls FieldToNotNull for its column; FillProperties
			// assigns the backing fields directly, so loading a row does not go through these
			// calls.
			set { m_sCompanyCode = value;
			FieldToNotNull("sCompanyCode"); }
		}

		private string m_sItemCode = "";

		public string sItemCode
		{
			get { return m_sItemCode; }
			set { m_sItemCode = value;
			FieldToNotNull("sItemCode"); }
		}

		private decimal m_nStockQty = 0;

		public decimal nStockQty
		{
			get { return m_nStockQty; }
			set { m_nStockQty = value;
			FieldToNotNull("nStockQty"); }
		}

		private decimal m_nStockDOQty = 0;

		public decimal nStockDOQty
		{
			get { return m_nStockDOQty; }
			set { m_nStockDOQty = value;
			FieldToNotNull("nStockDOQty"); }
		}

		private decimal m_nStockCost = 0;

		public decimal nStockCost
		{
			get { return m_nStockCost; }
			set { m_nStockCost = value;
			FieldToNotNull("nStockCost"); }
		}

		private string m_sWarehouseCode = "";

		public string sWarehouseCode
		{
			get { return m_sWarehouseCode; }
			set { m_sWarehouseCode = value;
			// For the three optional location columns a null or all-blank value calls FieldToNull
			// instead; for example "  " is stored as given but flagged with FieldToNull.
			if (value==null || value.Trim()=="")
				FieldToNull("sWarehouseCode");
			else FieldToNotNull("sWarehouseCode"); }
		}

		private string m_sStockLocation = "";

		public string sStockLocation
		{
			get { return m_sStockLocation; }
			set { m_sStockLocation = value;
			if (value==null || value.Trim()=="")
				FieldToNull("sStockLocation");
			else FieldToNotNull("sStockLocation"); }
		}

		private string m_sStockLot = "";

		public string sStockLot
		{
			get { return m_sStockLot; }
			set { m_sStockLot = value;
			if (value==null || value.Trim()=="")
				FieldToNull("sStockLot");
			else FieldToNotNull("sStockLot"); }
		}

		private string m_sInsert_id;

		public string sInsert_id
		{
			get { return m_sInsert_id; }
			set { m_sInsert_id = value;
			FieldToNotNull("sInsert_id"); }
		}

		private string m_dtInsert_dt;

		public string dtInsert_dt
		{
			get { return m_dtInsert_dt; }
			set { m_dtInsert_dt = value;
			FieldToNotNull("dtInsert_dt"); }
		}

		private string m_sLastUpdate_id;

		public string sLastUpdate_id
		{
			get { return m_sLastUpdate_id; }
			set { m_sLastUpdate_id = value;
			FieldToNotNull("sLastUpdate_id"); }
		}

		private string m_dtLastUpdate_dt;

		public string dtLastUpdate_dt
		{
			get { return m_dtLastUpdate_dt; }
			set { m_dtLastUpdate_dt = value;
			FieldToNotNull("dtLastUpdate_dt"); }
		}

		private short m_iConcurrency_id;

		public short iConcurrency_id
		{
			get { return m_iConcurrency_id; }
			set { m_iConcurrency_id = value;
			FieldToNotNull("iConcurrency_id"); }
		}

		// End of Table Fields

		public  virtual void LoadByPK(int iPK)
		{
			// The PrimaryKey filter stays set afterwards, so a later Delete, UpdateSQL or
			// SelectSQL on this object targets the same iStock_id.
			WhereFilter = WhereFilters.PrimaryKey;
			iStock_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;

			// The row index is 0 only when exactly one row came back; zero rows give -1 before
			// FillProperties runs, and RowCount reports this query's count.
			if (m_TotalRows == 1)
				iDataTableIndex = 0; else iDataTableIndex = -1;
			FillProperties();
		}
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		public virtual void UpdateByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iStock_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iStock_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		/// <summary>
		/// Uses whatever WhereFilter and field values are current, with the same clause DeleteSQL
		/// builds.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		public  void Open(bool isUseBuffer)
		{
			//  Reset the row index. Used for reading through a DataSet
			iDataTableIndex = 0;
			// isUseBuffer chooses getDataSetBuffer over getDataSet for the same SelectSQL text.
			if (isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Needs a prior Open or LoadByPK so that m_DataSet exists. Each call copies the row at the
		/// current index and moves on: with 3 rows, calls at index 0, 1 and 2 return true and the
		/// fourth (3 &gt; 2) returns false; an empty result returns false at once.
		/// </summary>
		public bool Read()
		{
			// Function to read from the DataSet

			// Use when you need to read through all DC's records
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;

			FillProperties();
			iDataTableIndex++;
			return true;
		}

		public System.Data.DataSet GetDataSet()
		{
			// Replaces the cached DataSet but leaves m_TotalRows and the row index as they were,
			// so RowCount still reports the last Open or LoadByPK.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}

		#region table Select, Insert, Update and Delete SQL
		public override  string SelectSQL()
		{
			switch (m_SelectFilter)
			{
					case SelectFilters.ISCDSelectCustom: 
					return VALNOLIASelectCustom;
					case SelectFilters.All:
					break;
			}
			return "SELECT * FROM jalrabexStock " + WhereFilterGet() 
					 + OrderByFilterGet();
		}

		public override string InsertSQL()
		{
			// The next key is queried even when PKGenerate is false; InsertSQL(int) then ignores
			// it and keeps the current iStock_id.
			return InsertSQL(GetNewPrimaryKey());
		}
		public override string InsertSQL(SqlTransaction tr)
		{
			// Reads the maximum key through tr rather than through Connection.
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		public override string InsertSQL(int iNextID)
		{
			// Assigned through the setter, so a new row starts with concurrency 1 and that column
			// is passed to FieldToNotNull.
			iConcurrency_id=1;
			// Example: with keys up to 41, iNextID is 42 and becomes iStock_id; with PKGenerate
			// false the caller's iStock_id is written unchanged.
			if (m_PKGenerate) m_iStock_id = iNextID;
			string cmd= "INSERT INTO jalrabexStock (iStock_id";
			cmd += ", sCompanyCode";
			cmd += ", sItemCode";
			cmd += ", nStockQty";
			cmd += ", nStockDOQty";
			cmd += ", nStockCost";
			cmd += ", sWarehouseCode";
			cmd += ", sStockLocation";
			cmd += ", sStockLot";
			cmd += ", sInsert_id";
			cmd += ", dtInsert_dt";
			cmd += ", sLastUpdate_id";
			cmd += ", dtLastUpdate_dt";
			cmd += ", iConcurrency_id";
			// The column list and the value list are in the same order; a column added to one must
			// go at the same place in the other.
			cmd+= ") VALUES (" + iStock_id;
			cmd += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode); 
			cmd += ", " + StringToSQLCMDValue("sItemCode", sItemCode); 
			cmd += ", " + DoubleToSQLCMDValue("nStockQty", nStockQty) ;
			cmd += ", " + DoubleToSQLCMDValue("nStockDOQty", nStockDOQty) ;
			cmd += ", " + DoubleToSQLCMDValue("nStockCost", nStockCost) ;
			cmd += ", " + StringToSQLCMDValue("sWarehouseCode", sWarehouseCode); 
			cmd += ", " + StringToSQLCMDValue("sStockLocation", sStockLocation); 
			cmd += ", " + StringToSQLCMDValue("sStockLot", sStockLot); 
			cmd += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id); 
			cmd += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) ;
			cmd += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id); 
			cmd += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) ;
			cmd += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) ;
			cmd+= ")";
			return cmd;
		}

		public override string UpdateSQL()
		{
			// Building the text raises the counter, so each call adds one: a row read with 3 is
			// written with 4, and calling UpdateSQL twice writes 5.
			iConcurrency_id += 1;
			string cmd= "UPDATE jalrabexStock SET ";
			cmd += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",  sCompanyCode) + ", ";
			cmd += "sItemCode = " + StringToSQLCMDValue("sItemCode",  sItemCode) + ", ";
			cmd += "nStockQty = " + DoubleToSQLCMDValue("nStockQty",  nStockQty) + ", ";
			cmd += "nStockDOQty = " + DoubleToSQLCMDValue("nStockDOQty",  nStockDOQty) + ", ";
			cmd += "nStockCost = " + DoubleToSQLCMDValue("nStockCost",  nStockCost) + ", ";
			cmd += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode",  sWarehouseCode) + ", ";
			cmd += "sStockLocation = " + StringToSQLCMDValue("sStockLocation",  sStockLocation) + ", ";
			cmd += "sStockLot = " + StringToSQLCMDValue("sStockLot",  sStockLot) + ", ";
			cmd += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",  sInsert_id) + ", ";
			cmd += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",  dtInsert_dt) + ", ";
			cmd += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",  sLastUpdate_id) + ", ";
			cmd += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",  dtLastUpdate_dt) + ", ";
			cmd += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",  iConcurrency_id) + ", ";
			// Drops the trailing ", " (two characters) left by the last SET item before the WHERE
			// clause is appended.
			cmd = cmd.Substring(0, cmd.Length -2) + WhereFilterGet();
			return cmd;
		}

		public override string DeleteSQL()
		{ 
			string cmd="DELETE FROM jalrabexStock ";
			cmd += WhereFilterGet();
			return cmd;
		}
		#endregion Select, Insert, Update and Delete SQL

		public string WhereFilterGet()
		{
			// Text values go through ConvertStringForSQL and only sItemCode uses an N'' literal.
			// sCompanyCode and FK_jalrabexStock_jalrabexCompany give the same clause, as do
			// PK_jalrabexStock and PrimaryKey.
			switch (m_WhereFilter)
			{
					case WhereFilters.sCompanyCode: 
					return " WHERE sCompanyCode = '" 
					 + ConvertStringForSQL(sCompanyCode) + "'";
					case WhereFilters.FK_jalrabexStock_jalrabexCompany: 
					return " WHERE sCompanyCode = '" 
					 + ConvertStringForSQL(sCompanyCode) + "'";
					case WhereFilters.FK_jalrabexStock_jalrabexItemDtl: 
					return " WHERE sCompanyCode = '" 
					 + ConvertStringForSQL(sCompanyCode) + "' "
					 + "AND sItemCode = N'" 
					 + ConvertStringForSQL(sItemCode) + "'";
					 
					case WhereFilters.FK_jalrabexStock_jalrabexLocation: 
					return " WHERE sStockLocation = '" 
					 + ConvertStringForSQL(sStockLocation) + "' "
					 + "AND sWarehouseCode = '" 
					 + ConvertStringForSQL(sWarehouseCode) + "'";
					case WhereFilters.FK_jalrabexStock_jalrabexWarehouse: 
					return " WHERE sWarehouseCode = '" 
					 + ConvertStringForSQL(sWarehouseCode) + "'";
					case WhereFilters.PK_jalrabexStock: 
					return " WHERE iStock_id = " + iStock_id;
					case WhereFilters.IX_jalrabexStock: 
					// Matches all five columns that jalrabexStockTrans uses in its foreign key to
					// this table.
					return " WHERE sCompanyCode = '" 
					 + ConvertStringForSQL(sCompanyCode) + "' "
					 + "AND sItemCode = N'" 
					 + ConvertStringForSQL(sItemCode) + "' "
					 + "AND sStockLocation = '" 
					 + ConvertStringForSQL(sStockLocation) + "' "
					 + "AND sStockLot = '" 
					 + ConvertStringForSQL(sStockLot) + "' "
					 + "AND sWarehouseCode = '" 
					 + ConvertStringForSQL(sWarehouseCode) + "'";
					case WhereFilters.ISCDWhereCustom: 
					// Only a space is prefixed, so VALNOLIAWhereCustom must carry its own WHERE
					// keyword.
					return " " + VALNOLIAWhereCustom;
					case WhereFilters.PrimaryKey: 
					return " WHERE iStock_id = " + iStock_id;
					case WhereFilters.None: 
					return "";
				}

			// Reached only for a value outside the named ones, such as (WhereFilters)42; the false
			// condition makes the statement match no rows.
			return " WHERE 0 = 1";
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
					case OrderByFilters.sCompanyCode: 
					return " ORDER BY sCompanyCode";
					case OrderByFilters.ISCDOrderByCustom: 
					// ORDER BY is supplied here, unlike the custom where text, so
					// VALNOLIAOrderByCustom holds only the column list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
					case OrderByFilters.None: 
					return "";
				}

			// Undefined order values add no ORDER BY.
			return "";
		}

		public int RowCount()
		{
			return m_TotalRows;
		}

		// Function to fill all properties 
		private void FillProperties()
		{
			// AllFieldToNull runs before the columns are read back into the fields.
			AllFieldToNull();
			m_iStock_id = FieldToInt32("iStock_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sItemCode = FieldToString("sItemCode");
			m_nStockQty = FieldToDouble("nStockQty");
			m_nStockDOQty = FieldToDouble("nStockDOQty");
			m_nStockCost = FieldToDouble("nStockCost");
			m_sWarehouseCode = FieldToString("sWarehouseCode");
			m_sStockLocation = FieldToString("sStockLocation");
			m_sStockLot = FieldToString("sStockLot");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			
		}
		/// <summary>
		/// Writes one Stock element with iStock_id as an attribute and each other column as a child
		/// element; decimals use ToString with the current culture.
		/// </summary>
		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{	
			xmlw.WriteStartElement("Stock");
			xmlw.WriteAttributeString("iStock_id", m_iStock_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sItemCode", m_sItemCode);
			xmlw.WriteElementString("nStockQty", m_nStockQty.ToString());
			xmlw.WriteElementString("nStockDOQty", m_nStockDOQty.ToString());
			xmlw.WriteElementString("nStockCost", m_nStockCost.ToString());
			xmlw.WriteElementString("sWarehouseCode", m_sWarehouseCode);
			xmlw.WriteElementString("sStockLocation", m_sStockLocation);
			xmlw.WriteElementString("sStockLot", m_sStockLot);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Reads the layout SaveAsXML writes, through the property setters, so each column is
		/// marked again. A missing child element makes the indexer return null and the InnerText
		/// access throws; Convert.ToDecimal and ToInt16 parse with the current culture, so writer
		/// and reader must share one.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			iStock_id = ConvertToInt32(xmlData.Attributes["iStock_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			nStockQty = Convert.ToDecimal(xmlData["nStockQty"].InnerText);
			nStockDOQty = Convert.ToDecimal(xmlData["nStockDOQty"].InnerText);
			nStockCost = Convert.ToDecimal(xmlData["nStockCost"].InnerText);
			sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			sStockLocation = xmlData["sStockLocation"].InnerText;
			sStockLot = xmlData["sStockLot"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			string cmd = "SELECT MAX(iStock_id) FROM jalrabexStock";
			// The next key is one above the current maximum, e.g. 41 gives 42.
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmd, Connection)) + 1;
		}
		private int GetNewPrimaryKey(System.Data.SqlClient.SqlTransaction tr)
		{
			// Version to get next PK within a transaction
			string cmd = "SELECT MAX(iStock_id) FROM jalrabexStock";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(cmd, tr)) + 1;
		}
	}
}
