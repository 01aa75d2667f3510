/*
 * Maps one row of the jalrabexSA_Log table onto an object and builds the SELECT, INSERT, UPDATE
 * and DELETE text for it as plain SQL strings run through VALNOLIAUtility on the held Connection.
 * Callers set the filter enums and properties first, and WhereFilterGet and OrderByFilterGet turn
 * the enums into clause text. Rows come back into a DataSet, and FillProperties copies the row at
 * iDataTableIndex into the backing fields. LoadByPK, Open and Read set that index before filling.
 * SaveAsXML and LoadFromXML move the same fields to and from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{

	/// <summary>
	/// Each column has a backing field and a property; the property setters also report to the base
	/// class whether the column should be treated as null.
	/// </summary>
	public class SA_LogDC :  ISCDDC
	{
		#region Enums
		/// <summary>
		/// Only two cases exist: All builds the standard SELECT, and VALNOLIASelectCustom returns
		/// the custom text unchanged.
		/// </summary>
		public enum SelectFilters : int
		{
			All = 0,
			VALNOLIASelectCustom = 255
		}
        /// <summary>
        /// PK_jalrabexSA_Log and PrimaryKey produce the same WHERE clause. PrimaryKey is the value
        /// the ByPK methods set.
        /// </summary>
        public enum WhereFilters : int
        {
            sCompanyCode = 1,
			PK_jalrabexSA_Log = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		/// <summary>
		/// The default, None, adds no ORDER BY clause.
		/// </summary>
		public enum OrderByFilters : int
		{
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		#endregion
		
		#region Variables
        /// <summary>
        /// These three filters start at their zero members (All, None, None), so a fresh instance
        /// selects every row with no ordering.
        /// </summary>
        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		/// <summary>
		/// When true, InsertSQL(int) replaces iSA_id with the key it is given. When false, the
		/// iSA_id already set on the object is written instead.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iSA_id;
		private string m_sCompanyCode = "";
		private string m_sSANum = "";
		/// <summary>
		/// All date columns are held as strings, and DateTimeToSQLCMDValue turns them into SQL
		/// text. They start as null rather than "".
		/// </summary>
		private string m_dtSADate;
		private string m_sAdjCode = "";
		private string m_sJobCode = "";
		private string m_sCostCode = "";
		private string m_sItemCodeOld = "";
		private decimal m_nSAQtyOld;
		private decimal m_nSAUnitOld;
		private decimal m_nSACostOld;
		private string m_sWarehouseCodeOld = "";
		private string m_sSALocationOld = "";
		private string m_sSALotOld = "";
		private string m_sItemCodeNew = "";
		private decimal m_nSAQtyNew;
		private decimal m_nSAUnitNew;
		private decimal m_nSACostNew;
		private string m_sWarehouseCodeNew = "";
		private string m_sSALocationNew = "";
		private string m_sSALotNew = "";
		private string m_sSARemark = "";
		private string m_sSAComment = "";
		private string m_sSAChartIvyOld = "";
		private string m_sSAChartIvyNew = "";
		private string m_sSAChartAdj = "";
		private bool m_isSAOpen;
		private bool m_isSAVoid;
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
		/// InsertSQL sets this to 1, and each UpdateSQL call adds one before it writes the value.
		/// </summary>
		private Int16 m_iConcurrency_id;
		private Int16 m_iModify_id;
		#endregion
		
		#region Constructor / Deconstructor
		/// <summary>
		/// The single primary key column is registered in PKFields for the base class.
		/// </summary>
		public SA_LogDC() : base()
		{
			PKFields = new string[1];
			PKFields[0] = "iSA_id";
		}
	
		/// <summary>
		/// Chains to the parameterless constructor, so PKFields is set up before the connection is
		/// stored.
		/// </summary>
		public SA_LogDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}
		#endregion
		
		#region Properties

		public SelectFilters SelectFilter
        {
            set { m_SelectFilter = value; }
            get { return m_SelectFilter; }
        }

		public WhereFilters WhereFilter
        {
            set { m_WhereFilter = value; }
            get { return m_WhereFilter; }
        }

		public OrderByFilters OrderByFilter
        {
            set { m_OrderByFilter = value; }
            get { return m_OrderByFilter; }
        }

		/// <summary>
		/// Defaults to true, which means inserts take their key from GetNewPrimaryKey unless a
		/// caller turns this off.
		/// </summary>
		public bool PKGenerate
		{
			set {m_PKGenerate = value;}
			get {return m_PKGenerate;}
		}

		public int iSA_id
		{
			set {m_iSA_id = value;}
			get {return m_iSA_id;}
		}

		/// <summary>
		/// Fixed table name. The SQL builders below write the name inline instead of reading this
		/// property.
		/// </summary>
		public string TableName
		{
			get { return "jalrabexSA_Log"; }
		}

		/// <summary>
		/// Required columns call FieldToNotNull on every set, whatever the value, including an
		/// empty string.
		/// </summary>
		public string sCompanyCode
		{
			set {m_sCompanyCode = value; FieldToNotNull("sCompanyCode");}
			get {return m_sCompanyCode;}
		}

		public string sSANum
		{
			set {m_sSANum = value; FieldToNotNull("sSANum");}
			get {return m_sSANum;}
		}

		public string dtSADate
		{
			set {m_dtSADate = value; FieldToNotNull("dtSADate");}
			get {return m_dtSADate;}
		}

		/// <summary>
		/// Optional text columns call FieldToNull when the value is null or only whitespace, and
		/// FieldToNotNull otherwise. For example, "  " counts as null, while " A " counts as a
		/// value.
		/// </summary>
		public string sAdjCode
		{
			set {m_sAdjCode = value; if(value == null || value.Trim() == "")FieldToNull("sAdjCode"); else FieldToNotNull("sAdjCode");}
			get {return m_sAdjCode;}
		}

		public string sJobCode
		{
			set {m_sJobCode = value; if(value == null || value.Trim() == "")FieldToNull("sJobCode"); else FieldToNotNull("sJobCode");}
			get {return m_sJobCode;}
		}

		public string sCostCode
		{
			set {m_sCostCode = value; if(value == null || value.Trim() == "")FieldToNull("sCostCode"); else FieldToNotNull("sCostCode");}
			get {return m_sCostCode;}
		}

		public string sItemCodeOld
		{
			set {m_sItemCodeOld = value; if(value == null || value.Trim() == "")FieldToNull("sItemCodeOld"); else FieldToNotNull("sItemCodeOld");}
			get {return m_sItemCodeOld;}
		}

		/// <summary>
		/// Numeric, boolean and audit columns follow the required pattern, so setting 0 or false
		/// still marks them not null.
		/// </summary>
		public decimal nSAQtyOld
		{
			set {m_nSAQtyOld = value; FieldToNotNull("nSAQtyOld");}
			get {return m_nSAQtyOld;}
		}

		public decimal nSAUnitOld
		{
			set {m_nSAUnitOld = value; FieldToNotNull("nSAUnitOld");}
			get {return m_nSAUnitOld;}
		}

		public decimal nSACostOld
		{
			set {m_nSACostOld = value; FieldToNotNull("nSACostOld");}
			get {return m_nSACostOld;}
		}

		public string sWarehouseCodeOld
		{
			set {m_sWarehouseCodeOld = value; if(value == null || value.Trim() == "")FieldToNull("sWarehouseCodeOld"); else FieldToNotNull("sWarehouseCodeOld");}
			get {return m_sWarehouseCodeOld;}
		}

		public string sSALocationOld
		{
			set {m_sSALocationOld = value; if(value == null || value.Trim() == "")FieldToNull("sSALocationOld"); else FieldToNotNull("sSALocationOld");}
			get {return m_sSALocationOld;}
		}

		public string sSALotOld
		{
			set {m_sSALotOld = value; if(value == null || value.Trim() == "")FieldToNull("sSALotOld"); else FieldToNotNull("sSALotOld");}
			get {return m_sSALotOld;}
		}

		public string sItemCodeNew
		{
			set {m_sItemCodeNew = value; if(value == null || value.Trim() == "")FieldToNull("sItemCodeNew"); else FieldToNotNull("sItemCodeNew");}
			get {return m_sItemCodeNew;}
		}

		public decimal nSAQtyNew
		{
			set {m_nSAQtyNew = value; FieldToNotNull("nSAQtyNew");}
			get {return m_nSAQtyNew;}
		}

		public decimal nSAUnitNew
		{
			set {m_nSAUnitNew = value; FieldToNotNull("nSAUnitNew");}
			get {return m_nSAUnitNew;}
		}

		public decimal nSACostNew
		{
			set {m_nSACostNew = value; FieldToNotNull("nSACostNew");}
			get {return m_nSACostNew;}
		}

		public string sWarehouseCodeNew
		{
			set {m_sWarehouseCodeNew = value; if(value == null || value.Trim() == "")FieldToNull("sWarehouseCodeNew"); else FieldToNotNull("sWarehouseCodeNew");}
			get {return m_sWarehouseCodeNew;}
		}

		public string sSALocationNew
		{
			set {m_sSALocationNew = value; if(value == null || value.Trim() == "")FieldToNull("sSALocationNew"); else FieldToNotNull("sSALocationNew");}
			get {return m_sSALocationNew;}
		}

		public string sSALotNew
		{
			set {m_sSALotNew = value; if(value == null || value.Trim() == "")FieldToNull("sSALotNew"); else FieldToNotNull("sSALotNew");}
			get {return m_sSALotNew;}
		}

		public string sSARemark
		{
			set {m_sSARemark = value; if(value == null || value.Trim() == "")FieldToNull("sSARemark"); else FieldToNotNull("sSARemark");}
			get {return m_sSARemark;}
		}

		public string sSAComment
		{
			set {m_sSAComment = value; if(value == null || value.Trim() == "")FieldToNull("sSAComment"); else FieldToNotNull("sSAComment");}
			get {return m_sSAComment;}
		}

		public string sSAChartIvyOld
		{
			set {m_sSAChartIvyOld = value; if(value == null || value.Trim() == "")FieldToNull("sSAChartIvyOld"); else FieldToNotNull("sSAChartIvyOld");}
			get {return m_sSAChartIvyOld;}
		}

		public string sSAChartIvyNew
		{
			set {m_sSAChartIvyNew = value; if(value == null || value.Trim() == "")FieldToNull("sSAChartIvyNew"); else FieldToNotNull("sSAChartIvyNew");}
			get {return m_sSAChartIvyNew;}
		}

		public string sSAChartAdj
		{
			set {m_sSAChartAdj = value; if(value == null || value.Trim() == "")FieldToNull("sSAChartAdj"); else FieldToNotNull("sSAChartAdj");}
			get {return m_sSAChartAdj;}
		}

		public bool isSAOpen
		{
			set {m_isSAOpen = value; FieldToNotNull("isSAOpen");}
			get {return m_isSAOpen;}
		}

		public bool isSAVoid
		{
			set {m_isSAVoid = value; FieldToNotNull("isSAVoid");}
			get {return m_isSAVoid;}
		}

		public string sDocuTitle
		{
			set {m_sDocuTitle = value; if(value == null || value.Trim() == "")FieldToNull("sDocuTitle"); else FieldToNotNull("sDocuTitle");}
			get {return m_sDocuTitle;}
		}

		public string sDocuRef1
		{
			set {m_sDocuRef1 = value; if(value == null || value.Trim() == "")FieldToNull("sDocuRef1"); else FieldToNotNull("sDocuRef1");}
			get {return m_sDocuRef1;}
		}

		public string sDocuRef2
		{
			set {m_sDocuRef2 = value; if(value == null || value.Trim() == "")FieldToNull("sDocuRef2"); else FieldToNotNull("sDocuRef2");}
			get {return m_sDocuRef2;}
		}

		public string sDocuRef3
		{
			set {m_sDocuRef3 = value; if(value == null || value.Trim() == "")FieldToNull("sDocuRef3"); else FieldToNotNull("sDocuRef3");}
			get {return m_sDocuRef3;}
		}

		public string sDocuRef4
		{
			set {m_sDocuRef4 = value; if(value == null || value.Trim() == "")FieldToNull("sDocuRef4"); else FieldToNotNull("sDocuRef4");}
			get {return m_sDocuRef4;}
		}

		public string sDocuRef5
		{
			set {m_sDocuRef5 = value; if(value == null || value.Trim() == "")FieldToNull("sDocuRef5"); else FieldToNotNull("sDocuRef5");}
			get {return m_sDocuRef5;}
		}

		public string dtPostDate
		{
			set {m_dtPostDate = value; FieldToNotNull("dtPostDate");}
			get {return m_dtPostDate;}
		}

		public string sInsert_id
		{
			set {m_sInsert_id = value; FieldToNotNull("sInsert_id");}
			get {return m_sInsert_id;}
		}

		public string dtInsert_dt
		{
			set {m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt");}
			get {return m_dtInsert_dt;}
		}

		public string sLastUpdate_id
		{
			set {m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id");}
			get {return m_sLastUpdate_id;}
		}

		public string dtLastUpdate_dt
		{
			set {m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt");}
			get {return m_dtLastUpdate_dt;}
		}

		/// <summary>
		/// The setter also runs during InsertSQL and UpdateSQL, so the FieldToNotNull call happens
		/// there as well.
		/// </summary>
		public Int16 iConcurrency_id
		{
			set {m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id");}
			get {return m_iConcurrency_id;}
		}

		public Int16 iModify_id
		{
			set {m_iModify_id = value; FieldToNotNull("iModify_id");}
			get {return m_iModify_id;}
		}

		#endregion

		#region Database Methods

		/// <summary>
		/// Leaves WhereFilter set to PrimaryKey after it returns, so later SelectSQL, UpdateSQL or
		/// DeleteSQL calls on this object keep filtering by iSA_id.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			this.WhereFilter = SA_LogDC.WhereFilters.PrimaryKey;
			this.iSA_id = iPK;
			this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Only an exact single match points the index at row 0. Zero rows give -1, and
			// FillProperties is still called with that index.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			this.FillProperties();
		}
		
		/// <summary>
		/// Always builds the statement through InsertSQL(), which queries MAX(iSA_id) on the
		/// connection before the insert runs.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
		}

		/// <summary>
		/// Sets the key before UpdateSQL builds the WHERE clause. Because iSA_id is overwritten,
		/// the same object then describes row iPK.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			this.WhereFilter = SA_LogDC.WhereFilters.PrimaryKey;
			this.iSA_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

		/// <summary>
		/// Same sequence as UpdateByPK: the filter and key are set first so that DeleteSQL ends in
		/// " WHERE iSA_id = iPK".
		/// </summary>
		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = SA_LogDC.WhereFilters.PrimaryKey;
			this.iSA_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		
		/// <summary>
		/// Uses whatever WhereFilter is current. With the default None, the statement has no WHERE
		/// clause.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		#endregion

		#region Data Access

		/// <summary>
		/// The index is reset to 0 so the first Read returns the first row. The flag chooses
		/// between the buffered and plain DataSet loaders.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			this.iDataTableIndex = 0;
			if (isUseBuffer)
    			m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Fills the properties from the current row, then advances the index. For example, with 3
		/// rows, calls at index 0, 1 and 2 return true, and the fourth call returns false.
		/// </summary>
		public bool Read()
		{
			// The row count is read from the DataSet on each call, not from m_TotalRows.
			if (iDataTableIndex > (m_DataSet.Tables[0].Rows.Count - 1))
				return false;
			FillProperties();
			iDataTableIndex++;
			return true;
		}
		
		/// <summary>
		/// Replaces m_DataSet but does not update m_TotalRows or iDataTableIndex, so RowCount still
		/// reports the earlier load.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;
		}
		
		/// <summary>
		/// Builds the query from the three filter enums.
		/// </summary>
		public override string SelectSQL()
		{
			switch (this.m_SelectFilter)
			{
				// The custom text is returned whole, so the WHERE and ORDER BY filters are not
				// added to it.
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				case SelectFilters.All:
					break;
			}

			// For example, with WhereFilter=PrimaryKey, iSA_id=7 and OrderByFilter=None, the
			// result is "SELECT * FROM jalrabexSA_Log  WHERE iSA_id = 7".
			return "SELECT * FROM jalrabexSA_Log " + WhereFilterGet() + this.OrderByFilterGet();
		}
		
		/// <summary>
		/// The argument is evaluated before the call, so the MAX query runs even when PKGenerate is
		/// false.
		/// </summary>
		public override string InsertSQL()
		{
			return this.InsertSQL(this.GetNewPrimaryKey());
		}
		
		/// <summary>
		/// Reads the next key inside the given transaction, then builds the same INSERT text as the
		/// other overloads.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return this.InsertSQL(this.GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Produces the full column list and a VALUES list in the same order. Both lists must
		/// change together when a column is added.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			// Every new row starts with concurrency value 1, whatever the property held before.
			iConcurrency_id = 1;
			if (this.m_PKGenerate)
				this.m_iSA_id = iNextID;
			string sql = "INSERT INTO jalrabexSA_Log (iSA_id";
			sql += ", sCompanyCode";
			sql += ", sSANum";
			sql += ", dtSADate";
			sql += ", sAdjCode";
			sql += ", sJobCode";
			sql += ", sCostCode";
			sql += ", sItemCodeOld";
			sql += ", nSAQtyOld";
			sql += ", nSAUnitOld";
			sql += ", nSACostOld";
			sql += ", sWarehouseCodeOld";
			sql += ", sSALocationOld";
			sql += ", sSALotOld";
			sql += ", sItemCodeNew";
			sql += ", nSAQtyNew";
			sql += ", nSAUnitNew";
			sql += ", nSACostNew";
			sql += ", sWarehouseCodeNew";
			sql += ", sSALocationNew";
			sql += ", sSALotNew";
			sql += ", sSARemark";
			sql += ", sSAComment";
			sql += ", sSAChartIvyOld";
			sql += ", sSAChartIvyNew";
			sql += ", sSAChartAdj";
			sql += ", isSAOpen";
			sql += ", isSAVoid";
			sql += ", sDocuTitle";
			sql += ", sDocuRef1";
			sql += ", sDocuRef2";
			sql += ", sDocuRef3";
			sql += ", sDocuRef4";
			sql += ", sDocuRef5";
			sql += ", dtPostDate";
			sql += ", sInsert_id";
			sql += ", dtInsert_dt";
			sql += ", sLastUpdate_id";
			sql += ", dtLastUpdate_dt";
			sql += ", iConcurrency_id";
			sql += ", iModify_id";
			// The key goes in as a bare number. Every other value goes through a ToSQLCMDValue
			// helper that is given the column name.
			sql += ") VALUES (" + this.m_iSA_id + "";
			sql += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + "";
			sql += ", " + StringToSQLCMDValue("sSANum", sSANum) + "";
			sql += ", " + DateTimeToSQLCMDValue("dtSADate", dtSADate ) + "";
			sql += ", " + StringToSQLCMDValue("sAdjCode", sAdjCode) + "";
			sql += ", " + StringToSQLCMDValue("sJobCode", sJobCode) + "";
			sql += ", " + StringToSQLCMDValue("sCostCode", sCostCode) + "";
			sql += ", " + StringToSQLCMDValue("sItemCodeOld", sItemCodeOld) + "";
			sql += ", " + DoubleToSQLCMDValue("nSAQtyOld", nSAQtyOld) + "";
			sql += ", " + DoubleToSQLCMDValue("nSAUnitOld", nSAUnitOld) + "";
			sql += ", " + DoubleToSQLCMDValue("nSACostOld", nSACostOld) + "";
			sql += ", " + StringToSQLCMDValue("sWarehouseCodeOld", sWarehouseCodeOld) + "";
			sql += ", " + StringToSQLCMDValue("sSALocationOld", sSALocationOld) + "";
			sql += ", " + StringToSQLCMDValue("sSALotOld", sSALotOld) + "";
			sql += ", " + StringToSQLCMDValue("sItemCodeNew", sItemCodeNew) + "";
			sql += ", " + DoubleToSQLCMDValue("nSAQtyNew", nSAQtyNew) + "";
			sql += ", " + DoubleToSQLCMDValue("nSAUnitNew", nSAUnitNew) + "";
			sql += ", " + DoubleToSQLCMDValue("nSACostNew", nSACostNew) + "";
			sql += ", " + StringToSQLCMDValue("sWarehouseCodeNew", sWarehouseCodeNew) + "";
			sql += ", " + StringToSQLCMDValue("sSALocationNew", sSALocationNew) + "";
			sql += ", " + StringToSQLCMDValue("sSALotNew", sSALotNew) + "";
			sql += ", " + StringToSQLCMDValue("sSARemark", sSARemark) + "";
			sql += ", " + StringToSQLCMDValue("sSAComment", sSAComment) + "";
			sql += ", " + StringToSQLCMDValue("sSAChartIvyOld", sSAChartIvyOld) + "";
			sql += ", " + StringToSQLCMDValue("sSAChartIvyNew", sSAChartIvyNew) + "";
			sql += ", " + StringToSQLCMDValue("sSAChartAdj", sSAChartAdj) + "";
			sql += ", " + BoolToSQLCMDValue("isSAOpen", isSAOpen) + "";
			sql += ", " + BoolToSQLCMDValue("isSAVoid", isSAVoid) + "";
			sql += ", " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + "";
			sql += ", " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + "";
			sql += ", " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + "";
			sql += ", " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + "";
			sql += ", " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + "";
			sql += ", " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + "";
			sql += ", " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate ) + "";
			sql += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id) + "";
			sql += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt ) + "";
			sql += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + "";
			sql += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt ) + "";
			sql += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + "";
			sql += ", " + Int16ToSQLCMDValue("iModify_id", iModify_id) + "";
			sql += ")";
			return sql;
		}
		
		/// <summary>
		/// Writes every non-key column. The key is used only in the WHERE clause that comes from
		/// the current WhereFilter.
		/// </summary>
		public override string UpdateSQL()
		{
			// The value increases each time the text is built, even if it is never run. For
			// example, 3 becomes 4 and 4 is written, so building the statement twice stores 5.
			iConcurrency_id += 1;
			string sql = "UPDATE jalrabexSA_Log SET ";
			sql += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sql += "sSANum = " + StringToSQLCMDValue("sSANum", sSANum) + ", ";
			sql += "dtSADate = " + DateTimeToSQLCMDValue("dtSADate", dtSADate) + ", ";
			sql += "sAdjCode = " + StringToSQLCMDValue("sAdjCode", sAdjCode) + ", ";
			sql += "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
			sql += "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
			sql += "sItemCodeOld = " + StringToSQLCMDValue("sItemCodeOld", sItemCodeOld) + ", ";
			sql += "nSAQtyOld = " + DoubleToSQLCMDValue("nSAQtyOld", nSAQtyOld) + ", ";
			sql += "nSAUnitOld = " + DoubleToSQLCMDValue("nSAUnitOld", nSAUnitOld) + ", ";
			sql += "nSACostOld = " + DoubleToSQLCMDValue("nSACostOld", nSACostOld) + ", ";
			sql += "sWarehouseCodeOld = " + StringToSQLCMDValue("sWarehouseCodeOld", sWarehouseCodeOld) + ", ";
			sql += "sSALocationOld = " + StringToSQLCMDValue("sSALocationOld", sSALocationOld) + ", ";
			sql += "sSALotOld = " + StringToSQLCMDValue("sSALotOld", sSALotOld) + ", ";
			sql += "sItemCodeNew = " + StringToSQLCMDValue("sItemCodeNew", sItemCodeNew) + ", ";
			sql += "nSAQtyNew = " + DoubleToSQLCMDValue("nSAQtyNew", nSAQtyNew) + ", ";
			sql += "nSAUnitNew = " + DoubleToSQLCMDValue("nSAUnitNew", nSAUnitNew) + ", ";
			sql += "nSACostNew = " + DoubleToSQLCMDValue("nSACostNew", nSACostNew) + ", ";
			sql += "sWarehouseCodeNew = " + StringToSQLCMDValue("sWarehouseCodeNew", sWarehouseCodeNew) + ", ";
			sql += "sSALocationNew = " + StringToSQLCMDValue("sSALocationNew", sSALocationNew) + ", ";
			sql += "sSALotNew = " + StringToSQLCMDValue("sSALotNew", sSALotNew) + ", ";
			sql += "sSARemark = " + StringToSQLCMDValue("sSARemark", sSARemark) + ", ";
			sql += "sSAComment = " + StringToSQLCMDValue("sSAComment", sSAComment) + ", ";
			sql += "sSAChartIvyOld = " + StringToSQLCMDValue("sSAChartIvyOld", sSAChartIvyOld) + ", ";
			sql += "sSAChartIvyNew = " + StringToSQLCMDValue("sSAChartIvyNew", sSAChartIvyNew) + ", ";
			sql += "sSAChartAdj = " + StringToSQLCMDValue("sSAChartAdj", sSAChartAdj) + ", ";
			sql += "isSAOpen = " + BoolToSQLCMDValue("isSAOpen", isSAOpen) + ", ";
			sql += "isSAVoid = " + BoolToSQLCMDValue("isSAVoid", isSAVoid) + ", ";
			sql += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
			sql += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
			sql += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
			sql += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
			sql += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
			sql += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
			sql += "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate", dtPostDate) + ", ";
			sql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			sql += "iModify_id = " + Int16ToSQLCMDValue("iModify_id", iModify_id) + ", ";
			// Removes the trailing ", " left by the last SET item. For example, "iModify_id = 0, "
			// becomes "iModify_id = 0" before the WHERE clause is appended.
			sql = sql.Substring(0, sql.Length - 2) + this.WhereFilterGet();
			return sql;
		}
		
		/// <summary>
		/// The row set depends only on WhereFilterGet. With None, the WHERE clause is empty.
		/// </summary>
		public override string DeleteSQL()
		{
			string sql = "DELETE FROM jalrabexSA_Log ";
			sql += WhereFilterGet();
			return sql;
		}
		
		/// <summary>
		/// Turns m_WhereFilter into a clause that starts with a space, so it can follow the table
		/// name directly.
		/// </summary>
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
			case WhereFilters.sCompanyCode:
				// The company code is passed through ConvertStringForSQL and wrapped in single
				// quotes. The key filters below insert the integer directly.
				return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
			case WhereFilters.PK_jalrabexSA_Log:
				return " WHERE iSA_id = " + iSA_id + "";
			// Only a space is added in front, so the custom text has to include its own WHERE
			// keyword.
			case WhereFilters.VALNOLIAWhereCustom:
				return " " + VALNOLIAWhereCustom;
			case WhereFilters.PrimaryKey:
				return " WHERE iSA_id = " + iSA_id + "";
         	// None gives an empty string, so the statement applies to the whole table.
         	case WhereFilters.None:
					return "";
			}
			// This is reached only by enum values not listed above. 0 = 1 is never true, so the
			// statement matches no rows.
			return " WHERE 0 = 1";
		}
		
		/// <summary>
		/// Unlike the custom WHERE text, the custom order text gets the ORDER BY keyword added
		/// here.
		/// </summary>
		public string OrderByFilterGet()
		{

			switch (m_OrderByFilter)
			{
			case OrderByFilters.sCompanyCode:
				return " ORDER BY sCompanyCode";
			case OrderByFilters.VALNOLIAOrderByCustom:
				return " ORDER BY " + VALNOLIAOrderByCustom;
         	case OrderByFilters.None:
					break;
			}
			return "";
		}
		
		/// <summary>
		/// Holds the count from the last LoadByPK or Open call, and 0 before either has run.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}
		
		/// <summary>
		/// Writes the backing fields directly, so the null-tracking calls in the property setters
		/// are skipped. AllFieldToNull runs first instead.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iSA_id = FieldToInt32("iSA_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sSANum = FieldToString("sSANum");
			m_dtSADate = FieldToDateTime("dtSADate");
			m_sAdjCode = FieldToString("sAdjCode");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_sItemCodeOld = FieldToString("sItemCodeOld");
			m_nSAQtyOld = FieldToDouble("nSAQtyOld");
			m_nSAUnitOld = FieldToDouble("nSAUnitOld");
			m_nSACostOld = FieldToDouble("nSACostOld");
			m_sWarehouseCodeOld = FieldToString("sWarehouseCodeOld");
			m_sSALocationOld = FieldToString("sSALocationOld");
			m_sSALotOld = FieldToString("sSALotOld");
			m_sItemCodeNew = FieldToString("sItemCodeNew");
			m_nSAQtyNew = FieldToDouble("nSAQtyNew");
			m_nSAUnitNew = FieldToDouble("nSAUnitNew");
			m_nSACostNew = FieldToDouble("nSACostNew");
			m_sWarehouseCodeNew = FieldToString("sWarehouseCodeNew");
			m_sSALocationNew = FieldToString("sSALocationNew");
			m_sSALotNew = FieldToString("sSALotNew");
			m_sSARemark = FieldToString("sSARemark");
			m_sSAComment = FieldToString("sSAComment");
			m_sSAChartIvyOld = FieldToString("sSAChartIvyOld");
			m_sSAChartIvyNew = FieldToString("sSAChartIvyNew");
			m_sSAChartAdj = FieldToString("sSAChartAdj");
			m_isSAOpen = FieldToBool("isSAOpen");
			m_isSAVoid = FieldToBool("isSAVoid");
			m_sDocuTitle = FieldToString("sDocuTitle");
			m_sDocuRef1 = FieldToString("sDocuRef1");
			m_sDocuRef2 = FieldToString("sDocuRef2");
			m_sDocuRef3 = FieldToString("sDocuRef3");
			m_sDocuRef4 = FieldToString("sDocuRef4");
			m_sDocuRef5 = FieldToString("sDocuRef5");
			m_dtPostDate = FieldToDateTime("dtPostDate");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			m_iModify_id = FieldToInt16("iModify_id");
		}

		#endregion

		#region XML

		/// <summary>
		/// iSA_id is written as an attribute and every other field as a child element in a fixed
		/// order. Numbers and booleans use ToString with the current culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("SA_Log");
			xmlw.WriteAttributeString("iSA_id", m_iSA_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sSANum", m_sSANum);
			xmlw.WriteElementString("dtSADate", m_dtSADate);
			xmlw.WriteElementString("sAdjCode", m_sAdjCode);
			xmlw.WriteElementString("sJobCode", m_sJobCode);
			xmlw.WriteElementString("sCostCode", m_sCostCode);
			xmlw.WriteElementString("sItemCodeOld", m_sItemCodeOld);
			xmlw.WriteElementString("nSAQtyOld", m_nSAQtyOld.ToString());
			xmlw.WriteElementString("nSAUnitOld", m_nSAUnitOld.ToString());
			xmlw.WriteElementString("nSACostOld", m_nSACostOld.ToString());
			xmlw.WriteElementString("sWarehouseCodeOld", m_sWarehouseCodeOld);
			xmlw.WriteElementString("sSALocationOld", m_sSALocationOld);
			xmlw.WriteElementString("sSALotOld", m_sSALotOld);
			xmlw.WriteElementString("sItemCodeNew", m_sItemCodeNew);
			xmlw.WriteElementString("nSAQtyNew", m_nSAQtyNew.ToString());
			xmlw.WriteElementString("nSAUnitNew", m_nSAUnitNew.ToString());
			xmlw.WriteElementString("nSACostNew", m_nSACostNew.ToString());
			xmlw.WriteElementString("sWarehouseCodeNew", m_sWarehouseCodeNew);
			xmlw.WriteElementString("sSALocationNew", m_sSALocationNew);
			xmlw.WriteElementString("sSALotNew", m_sSALotNew);
			xmlw.WriteElementString("sSARemark", m_sSARemark);
			xmlw.WriteElementString("sSAComment", m_sSAComment);
			xmlw.WriteElementString("sSAChartIvyOld", m_sSAChartIvyOld);
			xmlw.WriteElementString("sSAChartIvyNew", m_sSAChartIvyNew);
			xmlw.WriteElementString("sSAChartAdj", m_sSAChartAdj);
			xmlw.WriteElementString("isSAOpen", m_isSAOpen.ToString());
			xmlw.WriteElementString("isSAVoid", m_isSAVoid.ToString());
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
			xmlw.WriteElementString("iModify_id", m_iModify_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Assigns through the properties, so each setter's FieldToNull or FieldToNotNull call
		/// runs. The XmlNode indexer returns null for a missing element, so a missing child throws
		/// when InnerText is read.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iSA_id = ConvertToInt32(xmlData.Attributes["iSA_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText.ToString();
			sSANum = xmlData["sSANum"].InnerText.ToString();
			dtSADate = xmlData["dtSADate"].InnerText.ToString();
			sAdjCode = xmlData["sAdjCode"].InnerText.ToString();
			sJobCode = xmlData["sJobCode"].InnerText.ToString();
			sCostCode = xmlData["sCostCode"].InnerText.ToString();
			sItemCodeOld = xmlData["sItemCodeOld"].InnerText.ToString();
			// Convert.ToDecimal parses with the current culture, so the text has to match the
			// format ToString produced in SaveAsXML.
			nSAQtyOld = Convert.ToDecimal(xmlData["nSAQtyOld"].InnerText);
			nSAUnitOld = Convert.ToDecimal(xmlData["nSAUnitOld"].InnerText);
			nSACostOld = Convert.ToDecimal(xmlData["nSACostOld"].InnerText);
			sWarehouseCodeOld = xmlData["sWarehouseCodeOld"].InnerText.ToString();
			sSALocationOld = xmlData["sSALocationOld"].InnerText.ToString();
			sSALotOld = xmlData["sSALotOld"].InnerText.ToString();
			sItemCodeNew = xmlData["sItemCodeNew"].InnerText.ToString();
			nSAQtyNew = Convert.ToDecimal(xmlData["nSAQtyNew"].InnerText);
			nSAUnitNew = Convert.ToDecimal(xmlData["nSAUnitNew"].InnerText);
			nSACostNew = Convert.ToDecimal(xmlData["nSACostNew"].InnerText);
			sWarehouseCodeNew = xmlData["sWarehouseCodeNew"].InnerText.ToString();
			sSALocationNew = xmlData["sSALocationNew"].InnerText.ToString();
			sSALotNew = xmlData["sSALotNew"].InnerText.ToString();
			sSARemark = xmlData["sSARemark"].InnerText.ToString();
			sSAComment = xmlData["sSAComment"].InnerText.ToString();
			sSAChartIvyOld = xmlData["sSAChartIvyOld"].InnerText.ToString();
			sSAChartIvyNew = xmlData["sSAChartIvyNew"].InnerText.ToString();
			sSAChartAdj = xmlData["sSAChartAdj"].InnerText.ToString();
			// Convert.ToBoolean accepts the "True" and "False" strings that bool.ToString writes.
			isSAOpen = Convert.ToBoolean(xmlData["isSAOpen"].InnerText);
			isSAVoid = Convert.ToBoolean(xmlData["isSAVoid"].InnerText);
			sDocuTitle = xmlData["sDocuTitle"].InnerText.ToString();
			sDocuRef1 = xmlData["sDocuRef1"].InnerText.ToString();
			sDocuRef2 = xmlData["sDocuRef2"].InnerText.ToString();
			sDocuRef3 = xmlData["sDocuRef3"].InnerText.ToString();
			sDocuRef4 = xmlData["sDocuRef4"].InnerText.ToString();
			sDocuRef5 = xmlData["sDocuRef5"].InnerText.ToString();
			dtPostDate = xmlData["dtPostDate"].InnerText.ToString();
			sInsert_id = xmlData["sInsert_id"].InnerText.ToString();
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText.ToString();
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText.ToString();
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText.ToString();
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			iModify_id = Convert.ToInt16(xmlData["iModify_id"].InnerText);
		}

		#endregion

		#region GetNewPrimaryKey
		/// <summary>
		/// The next key is the highest stored iSA_id plus one. For example, if MAX returns 41, the
		/// method returns 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sql = "SELECT MAX(iSA_id) FROM jalrabexSA_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
		}

		/// <summary>
		/// Runs the same MAX query through the transaction overload of ExecuteScalar. This lets
		/// InsertSQL(SqlTransaction) read the key inside that transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sql = "SELECT MAX(iSA_id) FROM jalrabexSA_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, (IDbTransaction)tr)) + 1;
		}
		#endregion
	}
}
