using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer 
{
	public class EODtlDC : ISCDDC {
    //Variables must have their default value to initialize the class each time the object is instantiate
	private         SelectFilters    m_SelectFilter = SelectFilters.All;
	private         WhereFilters     m_WhereFilter = WhereFilters.None;
        private OrderByFilters m_OrderByFilter = OrderByFilters.None;

        private int m_iEODtl_id = 0; //PK
        private bool m_PKGenerate = true;
        private string m_sCompanyCode = "";
        private string m_sEONum = "";
        private string m_sEODtlSN = "";
        private string m_sItemChart = "";
        private string m_sItemCode = "";
        private string m_sEODtlDescription = "";
        private decimal m_nEODtlQty = 0;
        private decimal m_nEODtlPrice = 0;
        private string m_sEODtlUOM = "";
        private string m_sUOMCode = "";
        private decimal m_nEODtlAmount = 0;
        private decimal m_nEODtlDiscPct = 0;
        private decimal m_nEODtlDiscAmt = 0;
        private string m_sTaxCode = "";
        private decimal m_nEODtlTAmt = 0;
        private decimal m_nEODtlTGst = 0;
        private decimal m_nEODtlTTotal = 0;
        private decimal m_nEODtlAAmt = 0;
        private decimal m_nEODtlAGst = 0;
        private decimal m_nEODtlATotal = 0;
        private decimal m_nEODtlLAmt = 0;
        private decimal m_nEODtlLGst = 0;
        private decimal m_nEODtlLTotal = 0;
        private decimal m_nEODtlCost = 0;
        private string m_sEODtlRefNum = "";
        private int m_iEODtlRefLine = 0;
        private string m_sDocuType = "";
        private string m_sWarehouseCode = "";
        private string m_sStockLocation = "";
        private string m_sStockLot = "";
        private string m_sJobCode = "";
        private string m_sCostCode = "";
        private bool m_isEOItemInventory = false;
        private bool m_isEOItemRemark = false;
        private string m_sEOChartDebit = "";
        private string m_sEOChartCredit = "";
        private string m_sEOChartTax = "";
        private string m_sEOChartCost = "";
        private string m_sEOChartStock = "";
        private string m_sEODtlRemark = "";
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        private short m_iConcurrency_id = 0;

        public EODtlDC()
        {
            PKFields = new string[1];
            PKFields[0] = "iEODtl_id";
        }

        public EODtlDC(SqlConnection cn)
            : this()
        {
            Connection = cn;
        }

        #region Filter

        public enum SelectFilters
        {
            All = 0,
            //DO NOT EDIT OR REMOVE above the line, regenerate is needed

            VALNOLIASelectCustom = 255
        }

        public enum WhereFilters
        {
            sCompanyCode = 1,
            FK_jalrabexEODtl_jalrabexItemDtl = 2,
            FK_jalrabexEODtl_jalrabexEO = 3,
            FK_jalrabexEODtl_jalrabexJob = 4,
            FK_jalrabexEODtl_jalrabexLocation = 5,
            FK_jalrabexEODtl_jalrabexTax = 6,
            FK_jalrabexEODtl_jalrabexWarehouse = 7,
            FK_jalrabexEODtlCost_jalrabexChart = 8,
            FK_jalrabexEODtlCredit_jalrabexChart = 9,
            FK_jalrabexEODtlDebit_jalrabexChart = 10,
            FK_jalrabexEODtlStock_jalrabexChart = 11,
            FK_jalrabexEODtlTax_jalrabexChart = 12,
            PK_jalrabexEODtl = 13,
            None = 0,

            //DO NOT EDIT OR REMOVE above the line, regenerate is needed

            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256
        }

        public enum OrderByFilters
        {
            sCompanyCode = 1,

            None = 0,
            
            //DO NOT EDIT OR REMOVE above the line, regenerate is needed

            VALNOLIAOrderByCustom = 255
        }

		public SelectFilters SelectFilter//Select which Filter: All or Custom; uses enum: SelectFilters
		{
			set{m_SelectFilter = value;}
			get{return m_SelectFilter;}
		}
		
		public WhereFilters WhereFilter//Select which Filter uses enum: WhereFilters
		{
			set{m_WhereFilter = value;}
			get{return m_WhereFilter;}
		}

        public OrderByFilters OrderByFilter//Select which Filter uses enum: OrderByFilters
        {
            set { m_OrderByFilter = value; }
            get { return m_OrderByFilter; }
        }

        #endregion Filter

        #region Properties

        public bool PKGenerate//Need to be set manually
		{
			set{m_PKGenerate = value;}
			get{return m_PKGenerate;}
		}

		//Start PK
		public int iEODtl_id
		{
			set
			{ 
				m_iEODtl_id = value; 
			}
			get
			{
				return m_iEODtl_id;
			}
		}
		//End PK

        public string TableName//Set TableName = Main table name, is Read Only
		{
			get{return "jalrabexEODtl";}
		}

        #region Fields

        public string sCompanyCode
        {
            set 
            { 
                m_sCompanyCode = value; 
                FieldToNotNull("sCompanyCode");
            }
            get {return m_sCompanyCode;}
        }

        public string sEONum
        {
            set 
            { 
                m_sEONum = value; 
                FieldToNotNull("sEONum");
            }
            get {return m_sEONum;}
        }

        public string sEODtlSN
        {
            set 
            { 
                m_sEODtlSN = value;
                if (value == null || value.Trim() == "") FieldToNull("sEODtlSN");
                else FieldToNotNull("sEODtlSN");
            }
            get {return m_sEODtlSN;}
        }

        public string sItemChart
        {
            set 
            { 
                m_sItemChart = value; 
                if (value == null || value.Trim() == "") FieldToNull("sItemChart");
                else FieldToNotNull("sItemChart");

            }
            get {return m_sItemChart;}
        }

        public string sItemCode
        {
            set 
            { 
                m_sItemCode = value; 
                if (value == null || value.Trim() == "") FieldToNull("sItemCode");
                else FieldToNotNull("sItemCode");
            }
            get {return m_sItemCode;}
        }

        public string sEODtlDescription
        {
            set 
            { 
                m_sEODtlDescription = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEODtlDescription");
                else FieldToNotNull("sEODtlDescription");
            }
            get {return m_sEODtlDescription;}
        }

        public decimal nEODtlQty
        {
            set 
            { 
                m_nEODtlQty = value; 
                FieldToNotNull("nEODtlQty");
            }
            get {return m_nEODtlQty;}
        }

        public decimal nEODtlPrice
        {
            set 
            { 
                m_nEODtlPrice = value; 
                FieldToNotNull("nEODtlPrice");
            }
            get {return m_nEODtlPrice;}
        }

        public string sEODtlUOM
        {
            set 
            { 
                m_sEODtlUOM = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEODtlUOM");
                else FieldToNotNull("sEODtlUOM");
            }
            get {return m_sEODtlUOM;}
        }

        public string sUOMCode
        {
            set 
            { 
                m_sUOMCode = value; 
                if (value == null || value.Trim() == "") FieldToNull("sUOMCode");
                else FieldToNotNull("sUOMCode");
            }
            get {return m_sUOMCode;}
        }

        public decimal nEODtlAmount
        {
            set 
            { 
                m_nEODtlAmount = value; 
                FieldToNotNull("nEODtlAmount");
            }
            get {return m_nEODtlAmount;}
        }

        public decimal nEODtlDiscPct
        {
            set 
            { 
                m_nEODtlDiscPct = value; 
                FieldToNotNull("nEODtlDiscPct");
            }
            get {return m_nEODtlDiscPct;}
        }

        public decimal nEODtlDiscAmt
        {
            set 
            { 
                m_nEODtlDiscAmt = value; 
                FieldToNotNull("nEODtlDiscAmt");
            }
            get {return m_nEODtlDiscAmt;}
        }

        public string sTaxCode
        {
            set 
            { 
                m_sTaxCode = value; 
                if (value == null || value.Trim() == "") FieldToNull("sTaxCode");
                else FieldToNotNull("sTaxCode");
            }
            get {return m_sTaxCode;}
        }

        public decimal nEODtlTAmt
        {
            set 
            { 
                m_nEODtlTAmt = value; 
                FieldToNotNull("nEODtlTAmt");
            }
            get {return m_nEODtlTAmt;}
        }

        public decimal nEODtlTGst
        {
            set 
            { 
                m_nEODtlTGst = value; 
                FieldToNotNull("nEODtlTGst");
            }
            get {return m_nEODtlTGst;}
        }

        public decimal nEODtlTTotal
        {
            set 
            { 
                m_nEODtlTTotal = value; 
                FieldToNotNull("nEODtlTTotal");
            }
            get {return m_nEODtlTTotal;}
        }

        public decimal nEODtlAAmt
        {
            set 
            { 
                m_nEODtlAAmt = value; 
                FieldToNotNull("nEODtlAAmt");
            }
            get {return m_nEODtlAAmt;}
        }

        public decimal nEODtlAGst
        {
            set 
            { 
                m_nEODtlAGst = value; 
                FieldToNotNull("nEODtlAGst");
            }
            get {return m_nEODtlAGst;}
        }

        public decimal nEODtlATotal
        {
            set 
            { 
                m_nEODtlATotal = value; 
                FieldToNotNull("nEODtlATotal");
            }
            get {return m_nEODtlATotal;}
        }

        public decimal nEODtlLAmt
        {
            set 
            { 
                m_nEODtlLAmt = value; 
                FieldToNotNull("nEODtlLAmt");
            }
            get {return m_nEODtlLAmt;}
        }

        public decimal nEODtlLGst
        {
            set 
            { 
                m_nEODtlLGst = value; 
                FieldToNotNull("nEODtlLGst");
            }
            get {return m_nEODtlLGst;}
        }

        public decimal nEODtlLTotal
        {
            set 
            { 
                m_nEODtlLTotal = value; 
                FieldToNotNull("nEODtlLTotal");
            }
            get {return m_nEODtlLTotal;}
        }

        public decimal nEODtlCost
        {
            set 
            { 
                m_nEODtlCost = value; 
                FieldToNotNull("nEODtlCost");
            }
            get {return m_nEODtlCost;}
        }

        public string sEODtlRefNum
        {
            set 
            { 
                m_sEODtlRefNum = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEODtlRefNum");
                else FieldToNotNull("sEODtlRefNum");
            }
            get {return m_sEODtlRefNum;}
        }

        public int iEODtlRefLine
        {
            set 
            { 
                m_iEODtlRefLine = value; 
                FieldToNotNull("iEODtlRefLine");
            }
            get {return m_iEODtlRefLine;}
        }

        public string sDocuType
        {
            set 
            { 
                m_sDocuType = value; 
                if (value == null || value.Trim() == "") FieldToNull("sDocuType");
                else FieldToNotNull("sDocuType");
            }
            get {return m_sDocuType;}
        }

        public string sWarehouseCode
        {
            set 
            { 
                m_sWarehouseCode = value; 
                if (value == null || value.Trim() == "") FieldToNull("sWarehouseCode");
                else FieldToNotNull("sWarehouseCode");
            }
            get {return m_sWarehouseCode;}
        }

        public string sStockLocation
        {
            set 
            { 
                m_sStockLocation = value; 
                if (value == null || value.Trim() == "") FieldToNull("sStockLocation");
                else FieldToNotNull("sStockLocation");
            }
            get {return m_sStockLocation;}
        }

        public string sStockLot
        {
            set 
            { 
                m_sStockLot = value; 
                if (value == null || value.Trim() == "") FieldToNull("sStockLot");
                else FieldToNotNull("sStockLot");
            }
            get {return m_sStockLot;}
        }

        public string sJobCode
        {
            set 
            { 
                m_sJobCode = value; 
                if (value == null || value.Trim() == "") FieldToNull("sJobCode");
                else FieldToNotNull("sJobCode");
            }
            get {return m_sJobCode;}
        }

        public string sCostCode
        {
            set 
            { 
                m_sCostCode = value; 
                if (value == null || value.Trim() == "") FieldToNull("sCostCode");
                else FieldToNotNull("sCostCode");
            }
            get {return m_sCostCode;}
        }

        public bool isEOItemInventory
        {
            set 
            { 
                m_isEOItemInventory = value; 
                FieldToNotNull("isEOItemInventory");
            }
            get {return m_isEOItemInventory;}
        }

        public bool isEOItemRemark
        {
            set 
            { 
                m_isEOItemRemark = value; 
                FieldToNotNull("isEOItemRemark");
            }
            get {return m_isEOItemRemark;}
        }

        public string sEOChartDebit
        {
            set 
            { 
                m_sEOChartDebit = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEOChartDebit");
                else FieldToNotNull("sEOChartDebit");
            }
            get {return m_sEOChartDebit;}
        }

        public string sEOChartCredit
        {
            set 
            { 
                m_sEOChartCredit = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEOChartCredit");
                else FieldToNotNull("sEOChartCredit");
            }
            get {return m_sEOChartCredit;}
        }

        public string sEOChartTax
        {
            set 
            { 
                m_sEOChartTax = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEOChartTax");
                else FieldToNotNull("sEOChartTax");
            }
            get {return m_sEOChartTax;}
        }

        public string sEOChartCost
        {
            set 
            { 
                m_sEOChartCost = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEOChartCost");
                else FieldToNotNull("sEOChartCost");
            }
            get {return m_sEOChartCost;}
        }

        public string sEOChartStock
        {
            set 
            { 
                m_sEOChartStock = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEOChartStock");
                else FieldToNotNull("sEOChartStock");
            }
            get {return m_sEOChartStock;}
        }

        public string sEODtlRemark
        {
            set 
            { 
                m_sEODtlRemark = value; 
                if (value == null || value.Trim() == "") FieldToNull("sEODtlRemark");
                else FieldToNotNull("sEODtlRemark");
            }
            get {return m_sEODtlRemark;}
        }

        public string sInsert_id
        {
            set 
            { 
                m_sInsert_id = value; 
                FieldToNotNull("sInsert_id");
            }
            get {return m_sInsert_id;}
        }

        public string dtInsert_dt
        {
            set 
            { 
                m_dtInsert_dt = value; 
                FieldToNotNull("dtInsert_dt");
            }
            get {return m_dtInsert_dt;}
        }

        public string sLastUpdate_id
        {
            set 
            { 
                m_sLastUpdate_id = value; 
                FieldToNotNull("sLastUpdate_id");
            }
            get {return m_sLastUpdate_id;}
        }

        public string dtLastUpdate_dt
        {
            set 
            { 
                m_dtLastUpdate_dt = value; 
                FieldToNotNull("dtLastUpdate_dt");
            }
            get {return m_dtLastUpdate_dt;}
        }

        public short iConcurrency_id
        {
            set 
            { 
                m_iConcurrency_id = value; 
                FieldToNotNull("iConcurrency_id");
            }
            get {return m_iConcurrency_id;}
        }

        #endregion Fields

        #endregion Properties

        #region Methods

        #region Load
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iEODtl_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1) iDataTableIndex = 0;
            else iDataTableIndex = -1;
            FillProperties();
        }
        #endregion Load

        #region Insert
        public virtual void Insert()
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }
        #endregion Insert

        #region Update
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iEODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }
        #endregion Update

        #region Delete
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iEODtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        #endregion Delete


        #region Multiple Rows Methods

        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read()
        {
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1)
            {
                return false;
            }
            FillProperties();
            iDataTableIndex ++;
            return true;
        }

        public DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        #endregion Multiple Rows Methods


		#region SQL
		public override string SelectSQL()
		{
			switch (m_SelectFilter)
			{
			    case SelectFilters.VALNOLIASelectCustom:
			        return VALNOLIASelectCustom;
			}
			return "SELECT * FROM jalrabexEODtl "+WhereFilterGet() + OrderByFilterGet();
		}

		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}

		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		public override string InsertSQL(int iNextID)
		{
			iConcurrency_id = 1;
			if (m_PKGenerate) m_iEODtl_id=iNextID;
			string sSQL = "INSERT INTO jalrabexEODtl (iEODtl_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sEONum";
			sSQL += ", sEODtlSN";
			sSQL += ", sItemChart";
			sSQL += ", sItemCode";
			sSQL += ", sEODtlDescription";
			sSQL += ", nEODtlQty";
			sSQL += ", nEODtlPrice";
			sSQL += ", sEODtlUOM";
			sSQL += ", sUOMCode";
			sSQL += ", nEODtlAmount";
			sSQL += ", nEODtlDiscPct";
			sSQL += ", nEODtlDiscAmt";
			sSQL += ", sTaxCode";
			sSQL += ", nEODtlTAmt";
			sSQL += ", nEODtlTGst";
			sSQL += ", nEODtlTTotal";
			sSQL += ", nEODtlAAmt";
			sSQL += ", nEODtlAGst";
			sSQL += ", nEODtlATotal";
			sSQL += ", nEODtlLAmt";
			sSQL += ", nEODtlLGst";
			sSQL += ", nEODtlLTotal";
			sSQL += ", nEODtlCost";
			sSQL += ", sEODtlRefNum";
			sSQL += ", iEODtlRefLine";
			sSQL += ", sDocuType";
			sSQL += ", sWarehouseCode";
			sSQL += ", sStockLocation";
			sSQL += ", sStockLot";
			sSQL += ", sJobCode";
			sSQL += ", sCostCode";
			sSQL += ", isEOItemInventory";
			sSQL += ", isEOItemRemark";
			sSQL += ", sEOChartDebit";
			sSQL += ", sEOChartCredit";
			sSQL += ", sEOChartTax";
			sSQL += ", sEOChartCost";
			sSQL += ", sEOChartStock";
			sSQL += ", sEODtlRemark";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			sSQL += ") VALUES ("+m_iEODtl_id;
			sSQL += ", "+StringToSQLCMDValue("sCompanyCode",sCompanyCode);
			sSQL += ", "+StringToSQLCMDValue("sEONum",sEONum);
			sSQL += ", "+StringToSQLCMDValue("sEODtlSN",sEODtlSN);
			sSQL += ", "+StringToSQLCMDValue("sItemChart",sItemChart);
			sSQL += ", "+StringToSQLCMDValue("sItemCode",sItemCode);
			sSQL += ", "+StringToSQLCMDValue("sEODtlDescription",sEODtlDescription);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlQty",nEODtlQty);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlPrice",nEODtlPrice);
			sSQL += ", "+StringToSQLCMDValue("sEODtlUOM",sEODtlUOM);
			sSQL += ", "+StringToSQLCMDValue("sUOMCode",sUOMCode);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlAmount",nEODtlAmount);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlDiscPct",nEODtlDiscPct);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlDiscAmt",nEODtlDiscAmt);
			sSQL += ", "+StringToSQLCMDValue("sTaxCode",sTaxCode);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlTAmt",nEODtlTAmt);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlTGst",nEODtlTGst);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlTTotal",nEODtlTTotal);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlAAmt",nEODtlAAmt);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlAGst",nEODtlAGst);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlATotal",nEODtlATotal);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlLAmt",nEODtlLAmt);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlLGst",nEODtlLGst);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlLTotal",nEODtlLTotal);
			sSQL += ", "+DoubleToSQLCMDValue("nEODtlCost",nEODtlCost);
			sSQL += ", "+StringToSQLCMDValue("sEODtlRefNum",sEODtlRefNum);
			sSQL += ", "+Int32ToSQLCMDValue("iEODtlRefLine",iEODtlRefLine);
			sSQL += ", "+StringToSQLCMDValue("sDocuType",sDocuType);
			sSQL += ", "+StringToSQLCMDValue("sWarehouseCode",sWarehouseCode);
			sSQL += ", "+StringToSQLCMDValue("sStockLocation",sStockLocation);
			sSQL += ", "+StringToSQLCMDValue("sStockLot",sStockLot);
			sSQL += ", "+StringToSQLCMDValue("sJobCode",sJobCode);
			sSQL += ", "+StringToSQLCMDValue("sCostCode",sCostCode);
			sSQL += ", "+BoolToSQLCMDValue("isEOItemInventory",isEOItemInventory);
			sSQL += ", "+BoolToSQLCMDValue("isEOItemRemark",isEOItemRemark);
			sSQL += ", "+StringToSQLCMDValue("sEOChartDebit",sEOChartDebit);
			sSQL += ", "+StringToSQLCMDValue("sEOChartCredit",sEOChartCredit);
			sSQL += ", "+StringToSQLCMDValue("sEOChartTax",sEOChartTax);
			sSQL += ", "+StringToSQLCMDValue("sEOChartCost",sEOChartCost);
			sSQL += ", "+StringToSQLCMDValue("sEOChartStock",sEOChartStock);
			sSQL += ", " + StringToSQLCMDValue("sEODtlRemark", sEODtlRemark);
			sSQL += ", "+StringToSQLCMDValue("sInsert_id",sInsert_id);
			sSQL += ", "+DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
			sSQL += ", "+StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
			sSQL += ", "+DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
			sSQL += ", "+Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);
			sSQL += ")";
			return sSQL;
		}

		public override string UpdateSQL() 
		{
			iConcurrency_id ++;
			string sSQL = "UPDATE jalrabexEODtl SET ";
			sSQL += "sCompanyCode = "+StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
			sSQL += "sEONum = "+StringToSQLCMDValue("sEONum",sEONum) + ", ";
			sSQL += "sEODtlSN = "+StringToSQLCMDValue("sEODtlSN",sEODtlSN) + ", ";
			sSQL += "sItemChart = "+StringToSQLCMDValue("sItemChart",sItemChart) + ", ";
			sSQL += "sItemCode = "+StringToSQLCMDValue("sItemCode",sItemCode) + ", ";
			sSQL += "sEODtlDescription = "+StringToSQLCMDValue("sEODtlDescription",sEODtlDescription) + ", ";
			sSQL += "nEODtlQty = "+DoubleToSQLCMDValue("nEODtlQty",nEODtlQty) + ", ";
			sSQL += "nEODtlPrice = "+DoubleToSQLCMDValue("nEODtlPrice",nEODtlPrice) + ", ";
			sSQL += "sEODtlUOM = "+StringToSQLCMDValue("sEODtlUOM",sEODtlUOM) + ", ";
			sSQL += "sUOMCode = "+StringToSQLCMDValue("sUOMCode",sUOMCode) + ", ";
			sSQL += "nEODtlAmount = "+DoubleToSQLCMDValue("nEODtlAmount",nEODtlAmount) + ", ";
			sSQL += "nEODtlDiscPct = "+DoubleToSQLCMDValue("nEODtlDiscPct",nEODtlDiscPct) + ", ";
			sSQL += "nEODtlDiscAmt = "+DoubleToSQLCMDValue("nEODtlDiscAmt",nEODtlDiscAmt) + ", ";
			sSQL += "sTaxCode = "+StringToSQLCMDValue("sTaxCode",sTaxCode) + ", ";
			sSQL += "nEODtlTAmt = "+DoubleToSQLCMDValue("nEODtlTAmt",nEODtlTAmt) + ", ";
			sSQL += "nEODtlTGst = "+DoubleToSQLCMDValue("nEODtlTGst",nEODtlTGst) + ", ";
			sSQL += "nEODtlTTotal = "+DoubleToSQLCMDValue("nEODtlTTotal",nEODtlTTotal) + ", ";
			sSQL += "nEODtlAAmt = "+DoubleToSQLCMDValue("nEODtlAAmt",nEODtlAAmt) + ", ";
			sSQL += "nEODtlAGst = "+DoubleToSQLCMDValue("nEODtlAGst",nEODtlAGst) + ", ";
			sSQL += "nEODtlATotal = "+DoubleToSQLCMDValue("nEODtlATotal",nEODtlATotal) + ", ";
			sSQL += "nEODtlLAmt = "+DoubleToSQLCMDValue("nEODtlLAmt",nEODtlLAmt) + ", ";
			sSQL += "nEODtlLGst = "+DoubleToSQLCMDValue("nEODtlLGst",nEODtlLGst) + ", ";
			sSQL += "nEODtlLTotal = "+DoubleToSQLCMDValue("nEODtlLTotal",nEODtlLTotal) + ", ";
			sSQL += "nEODtlCost = "+DoubleToSQLCMDValue("nEODtlCost",nEODtlCost) + ", ";
			sSQL += "sEODtlRefNum = "+StringToSQLCMDValue("sEODtlRefNum",sEODtlRefNum) + ", ";
			sSQL += "iEODtlRefLine = "+Int32ToSQLCMDValue("iEODtlRefLine",iEODtlRefLine) + ", ";
			sSQL += "sDocuType = "+StringToSQLCMDValue("sDocuType",sDocuType) + ", ";
			sSQL += "sWarehouseCode = "+StringToSQLCMDValue("sWarehouseCode",sWarehouseCode) + ", ";
			sSQL += "sStockLocation = "+StringToSQLCMDValue("sStockLocation",sStockLocation) + ", ";
			sSQL += "sStockLot = "+StringToSQLCMDValue("sStockLot",sStockLot) + ", ";
			sSQL += "sJobCode = "+StringToSQLCMDValue("sJobCode",sJobCode) + ", ";
			sSQL += "sCostCode = "+StringToSQLCMDValue("sCostCode",sCostCode) + ", ";
			sSQL += "isEOItemInventory = "+BoolToSQLCMDValue("isEOItemInventory",isEOItemInventory) + ", ";
			sSQL += "isEOItemRemark = "+BoolToSQLCMDValue("isEOItemRemark",isEOItemRemark) + ", ";
			sSQL += "sEOChartDebit = "+StringToSQLCMDValue("sEOChartDebit",sEOChartDebit) + ", ";
			sSQL += "sEOChartCredit = "+StringToSQLCMDValue("sEOChartCredit",sEOChartCredit) + ", ";
			sSQL += "sEOChartTax = "+StringToSQLCMDValue("sEOChartTax",sEOChartTax) + ", ";
			sSQL += "sEOChartCost = "+StringToSQLCMDValue("sEOChartCost",sEOChartCost) + ", ";
			sSQL += "sEOChartStock = "+StringToSQLCMDValue("sEOChartStock",sEOChartStock) + ", ";
			sSQL += "sEODtlRemark = "+StringToSQLCMDValue("sEODtlRemark",sEODtlRemark) + ", ";
			sSQL += "sInsert_id = "+StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			sSQL += "dtInsert_dt = "+DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = "+StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = "+DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = "+Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
			sSQL = sSQL.Substring(0, sSQL.Length - 2);
			sSQL += WhereFilterGet();
			return sSQL;
		}

		public override string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexEODtl ";
			sSQL += WhereFilterGet();
			return sSQL;
		}

        public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
                case WhereFilters.FK_jalrabexEODtl_jalrabexItemDtl:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sItemCode = N'" + ConvertStringForSQL(sItemCode) + "'";
                case WhereFilters.FK_jalrabexEODtl_jalrabexEO:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sEONum = '" + ConvertStringForSQL(sEONum) + "'";
                case WhereFilters.FK_jalrabexEODtl_jalrabexJob:
                    return " WHERE sJobCode = '" + ConvertStringForSQL(sJobCode) + "'";
                case WhereFilters.FK_jalrabexEODtl_jalrabexLocation:
                    return " WHERE sStockLocation = '" + ConvertStringForSQL(sStockLocation) + "' AND sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
                case WhereFilters.FK_jalrabexEODtl_jalrabexTax:
                    return " WHERE sTaxCode = '" + ConvertStringForSQL(sTaxCode) + "'";
                case WhereFilters.FK_jalrabexEODtl_jalrabexWarehouse:
                    return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
                case WhereFilters.FK_jalrabexEODtlCost_jalrabexChart:
                    return " WHERE sEOChartCost = '" + ConvertStringForSQL(sEOChartCost) + "'";
                case WhereFilters.FK_jalrabexEODtlCredit_jalrabexChart:
                    return " WHERE sEOChartCredit = '" + ConvertStringForSQL(sEOChartCredit) + "'";
                case WhereFilters.FK_jalrabexEODtlDebit_jalrabexChart:
                    return " WHERE sEOChartDebit = '" + ConvertStringForSQL(sEOChartDebit) + "'";
                case WhereFilters.FK_jalrabexEODtlStock_jalrabexChart:
                    return " WHERE sEOChartStock = '" + ConvertStringForSQL(sEOChartStock) + "'";
                case WhereFilters.FK_jalrabexEODtlTax_jalrabexChart:
                    return " WHERE sEOChartTax = '" + ConvertStringForSQL(sEOChartTax) + "'";
                case WhereFilters.PK_jalrabexEODtl:
                    return " WHERE iEODtl_id = " + iEODtl_id + "";
                case WhereFilters.VALNOLIAWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iEODtl_id = " + iEODtl_id + "";

                case WhereFilters.None:
                    return "";
            }
            return " WHERE 0 = 1";
        }

        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    return "";
            }
            return "";
        }

		#endregion SQL

		public int RowCount()
		{
			return m_TotalRows;
		}

		private void FillProperties()
		{
			AllFieldToNull();
			m_iEODtl_id = FieldToInt32("iEODtl_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sEONum = FieldToString("sEONum");
			m_sEODtlSN = FieldToString("sEODtlSN");
			m_sItemChart = FieldToString("sItemChart");
			m_sItemCode = FieldToString("sItemCode");
			m_sEODtlDescription = FieldToString("sEODtlDescription");
			m_nEODtlQty = FieldToDouble("nEODtlQty");
			m_nEODtlPrice = FieldToDouble("nEODtlPrice");
			m_sEODtlUOM = FieldToString("sEODtlUOM");
			m_sUOMCode = FieldToString("sUOMCode");
			m_nEODtlAmount = FieldToDouble("nEODtlAmount");
			m_nEODtlDiscPct = FieldToDouble("nEODtlDiscPct");
			m_nEODtlDiscAmt = FieldToDouble("nEODtlDiscAmt");
			m_sTaxCode = FieldToString("sTaxCode");
			m_nEODtlTAmt = FieldToDouble("nEODtlTAmt");
			m_nEODtlTGst = FieldToDouble("nEODtlTGst");
			m_nEODtlTTotal = FieldToDouble("nEODtlTTotal");
			m_nEODtlAAmt = FieldToDouble("nEODtlAAmt");
			m_nEODtlAGst = FieldToDouble("nEODtlAGst");
			m_nEODtlATotal = FieldToDouble("nEODtlATotal");
			m_nEODtlLAmt = FieldToDouble("nEODtlLAmt");
			m_nEODtlLGst = FieldToDouble("nEODtlLGst");
			m_nEODtlLTotal = FieldToDouble("nEODtlLTotal");
			m_nEODtlCost = FieldToDouble("nEODtlCost");
			m_sEODtlRefNum = FieldToString("sEODtlRefNum");
			m_iEODtlRefLine = FieldToInt32("iEODtlRefLine");
			m_sDocuType = FieldToString("sDocuType");
			m_sWarehouseCode = FieldToString("sWarehouseCode");
			m_sStockLocation = FieldToString("sStockLocation");
			m_sStockLot = FieldToString("sStockLot");
			m_sJobCode = FieldToString("sJobCode");
			m_sCostCode = FieldToString("sCostCode");
			m_isEOItemInventory = FieldToBool("isEOItemInventory");
			m_isEOItemRemark = FieldToBool("isEOItemRemark");
			m_sEOChartDebit = FieldToString("sEOChartDebit");
			m_sEOChartCredit = FieldToString("sEOChartCredit");
			m_sEOChartTax = FieldToString("sEOChartTax");
			m_sEOChartCost = FieldToString("sEOChartCost");
			m_sEOChartStock = FieldToString("sEOChartStock");
			m_sEODtlRemark = FieldToString("sEODtlRemark");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

		//XML Methods
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("EODtl");
			xmlw.WriteAttributeString("iEODtl_id", m_iEODtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sEONum",m_sEONum);
			xmlw.WriteElementString("sEODtlSN",m_sEODtlSN);
			xmlw.WriteElementString("sItemChart",m_sItemChart);
			xmlw.WriteElementString("sItemCode",m_sItemCode);
			xmlw.WriteElementString("sEODtlDescription",m_sEODtlDescription);
			xmlw.WriteElementString("nEODtlQty",m_nEODtlQty.ToString());
			xmlw.WriteElementString("nEODtlPrice",m_nEODtlPrice.ToString());
			xmlw.WriteElementString("sEODtlUOM",m_sEODtlUOM);
			xmlw.WriteElementString("sUOMCode",m_sUOMCode);
			xmlw.WriteElementString("nEODtlAmount",m_nEODtlAmount.ToString());
			xmlw.WriteElementString("nEODtlDiscPct",m_nEODtlDiscPct.ToString());
			xmlw.WriteElementString("nEODtlDiscAmt",m_nEODtlDiscAmt.ToString());
			xmlw.WriteElementString("sTaxCode",m_sTaxCode);
			xmlw.WriteElementString("nEODtlTAmt",m_nEODtlTAmt.ToString());
			xmlw.WriteElementString("nEODtlTGst",m_nEODtlTGst.ToString());
			xmlw.WriteElementString("nEODtlTTotal",m_nEODtlTTotal.ToString());
			xmlw.WriteElementString("nEODtlAAmt",m_nEODtlAAmt.ToString());
			xmlw.WriteElementString("nEODtlAGst",m_nEODtlAGst.ToString());
			xmlw.WriteElementString("nEODtlATotal",m_nEODtlATotal.ToString());
			xmlw.WriteElementString("nEODtlLAmt",m_nEODtlLAmt.ToString());
			xmlw.WriteElementString("nEODtlLGst",m_nEODtlLGst.ToString());
			xmlw.WriteElementString("nEODtlLTotal",m_nEODtlLTotal.ToString());
			xmlw.WriteElementString("nEODtlCost",m_nEODtlCost.ToString());
			xmlw.WriteElementString("sEODtlRefNum",m_sEODtlRefNum);
			xmlw.WriteElementString("iEODtlRefLine",m_iEODtlRefLine.ToString());
			xmlw.WriteElementString("sDocuType",m_sDocuType);
			xmlw.WriteElementString("sWarehouseCode",m_sWarehouseCode);
			xmlw.WriteElementString("sStockLocation",m_sStockLocation);
			xmlw.WriteElementString("sStockLot",m_sStockLot);
			xmlw.WriteElementString("sJobCode",m_sJobCode);
			xmlw.WriteElementString("sCostCode",m_sCostCode);
			xmlw.WriteElementString("isEOItemInventory",m_isEOItemInventory.ToString());
			xmlw.WriteElementString("isEOItemRemark",m_isEOItemRemark.ToString());
			xmlw.WriteElementString("sEOChartDebit",m_sEOChartDebit);
			xmlw.WriteElementString("sEOChartCredit",m_sEOChartCredit);
			xmlw.WriteElementString("sEOChartTax",m_sEOChartTax);
			xmlw.WriteElementString("sEOChartCost",m_sEOChartCost);
			xmlw.WriteElementString("sEOChartStock",m_sEOChartStock);
			xmlw.WriteElementString("sEODtlRemark",m_sEODtlRemark);
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		public void LoadFromXML(XmlNode xmlData)
		{
			iEODtl_id = ConvertToInt32(xmlData.Attributes["iEODtl_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sEONum = xmlData["sEONum"].InnerText;
			sEODtlSN = xmlData["sEODtlSN"].InnerText;
			sItemChart = xmlData["sItemChart"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sEODtlDescription = xmlData["sEODtlDescription"].InnerText;
			nEODtlQty = Convert.ToDecimal(xmlData["nEODtlQty"].InnerText);
			nEODtlPrice = Convert.ToDecimal(xmlData["nEODtlPrice"].InnerText);
			if (xmlData["sEODtlUOM"] != null) sEODtlUOM = xmlData["sEODtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nEODtlAmount = Convert.ToDecimal(xmlData["nEODtlAmount"].InnerText);
			nEODtlDiscPct = Convert.ToDecimal(xmlData["nEODtlDiscPct"].InnerText);
			nEODtlDiscAmt = Convert.ToDecimal(xmlData["nEODtlDiscAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nEODtlTAmt = Convert.ToDecimal(xmlData["nEODtlTAmt"].InnerText);
			nEODtlTGst = Convert.ToDecimal(xmlData["nEODtlTGst"].InnerText);
			nEODtlTTotal = Convert.ToDecimal(xmlData["nEODtlTTotal"].InnerText);
			nEODtlAAmt = Convert.ToDecimal(xmlData["nEODtlAAmt"].InnerText);
			nEODtlAGst = Convert.ToDecimal(xmlData["nEODtlAGst"].InnerText);
			nEODtlATotal = Convert.ToDecimal(xmlData["nEODtlATotal"].InnerText);
			nEODtlLAmt = Convert.ToDecimal(xmlData["nEODtlLAmt"].InnerText);
			nEODtlLGst = Convert.ToDecimal(xmlData["nEODtlLGst"].InnerText);
			nEODtlLTotal = Convert.ToDecimal(xmlData["nEODtlLTotal"].InnerText);
			nEODtlCost = Convert.ToDecimal(xmlData["nEODtlCost"].InnerText);
			sEODtlRefNum = xmlData["sEODtlRefNum"].InnerText;
			iEODtlRefLine = ConvertToInt32(xmlData["iEODtlRefLine"].InnerText);
			sDocuType = xmlData["sDocuType"].InnerText;
			sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			sStockLocation = xmlData["sStockLocation"].InnerText;
			sStockLot = xmlData["sStockLot"].InnerText;
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			isEOItemInventory = Convert.ToBoolean(xmlData["isEOItemInventory"].InnerText);
			isEOItemRemark = Convert.ToBoolean(xmlData["isEOItemRemark"].InnerText);
			sEOChartDebit = xmlData["sEOChartDebit"].InnerText;
			sEOChartCredit = xmlData["sEOChartCredit"].InnerText;
			sEOChartTax = xmlData["sEOChartTax"].InnerText;
			sEOChartCost = xmlData["sEOChartCost"].InnerText;
			sEOChartStock = xmlData["sEOChartStock"].InnerText;
			sEODtlRemark = xmlData["sEODtlRemark"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iEODtl_id) FROM jalrabexEODtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,Connection))+1;
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iEODtl_id) FROM jalrabexEODtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL,tr))+1;
		}

        #endregion Methods
	}//EODtl
}
