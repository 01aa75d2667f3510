/*
 * Maps one row of jalrabexRP_Import to properties and turns those properties into SELECT, INSERT,
 * UPDATE and DELETE text, which VALNOLIAUtility runs on the held Connection. The WHERE and ORDER
 * BY parts come from the WhereFilter and OrderByFilter fields. A caller sets those, and the key or
 * company code they read, before any method that builds SQL. LoadByPK and Open keep their result
 * in the shared m_DataSet and set iDataTableIndex. FillProperties then copies columns into the
 * private fields, and Read advances the index after each copy. Building an insert or update also
 * changes iConcurrency_id, and an insert normally replaces iRP_id with the table's maximum key
 * plus one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data-access object for one row of jalrabexRP_Import. It holds the row in its properties and
	/// builds the SQL for it from the filter properties. It can also act as a cursor over a loaded
	/// result set through Open and Read.
	/// </summary>
	public class RP_ImportDC : ISCDDC
	{
		/// <summary>
		/// When true, InsertSQL(int) overwrites iRP_id with the generated key; set it false to
		/// insert with the iRP_id already assigned.
		/// </summary>
		private bool m_PKGenerate = true;
		
		#region Enum definition
		/// <summary>
		/// Any value other than VALNOLIASelectCustom, All included, takes the default branch of
		/// SelectSQL and so uses the current where and order parts.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			/// <summary>
			/// 255 makes SelectSQL return the VALNOLIASelectCustom text as the whole statement, so
			/// no WHERE or ORDER BY clause is added.
			/// </summary>
			VALNOLIASelectCustom = 255
		}
		
		/// <summary>
		/// The backing field starts at None (0), which adds no clause, so select, update and delete
		/// text built on a fresh object covers every row of the table.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
			PK_jalrabexRP_Import = 2,
			None = 0,
			/// <summary>
			/// 255 makes WhereFilterGet return the VALNOLIAWhereCustom text with only a leading
			/// space, so that text must carry its own WHERE keyword.
			/// </summary>
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// This builds the same clause as PK_jalrabexRP_Import. LoadByPK, UpdateByPK and
			/// DeleteByPK set this value themselves.
			/// </summary>
			PrimaryKey = 256
		}
		
		/// <summary>
		/// The backing field starts at None (0), so results come back in no stated order until a
		/// filter is chosen.
		/// </summary>
		public enum OrderByFilters
		{
			sCompanyCode = 1,
			None = 0,
			/// <summary>
			/// 255 makes OrderByFilterGet add ORDER BY in front of the VALNOLIAOrderByCustom text,
			/// so that text holds only the column list.
			/// </summary>
			VALNOLIAOrderByCustom = 255
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Records iRP_id as the single key column in PKFields; the connection constructor chains
		/// here, so both forms set it.
		/// </summary>
		public RP_ImportDC()
		{
			this.PKFields = new string[1];
			this.PKFields[0] = "iRP_id";
		}
		
		/// <summary>
		/// Keeps the connection used by every load, insert, update and delete; with the
		/// parameterless form, Connection must be set before those calls.
		/// </summary>
		public RP_ImportDC(SqlConnection cn) : this()
		{
			this.Connection = cn;
		}
		#endregion Constructor
		
		#region Public Property
		public SelectFilters SelectFilter
		{
			set { this.m_SelectFilter = value; }
			get { return this.m_SelectFilter;}
		}
		
		public WhereFilters WhereFilter
		{
			set { this.m_WhereFilter = value; }
			get { return this.m_WhereFilter;}
		}
		
		public OrderByFilters OrderByFilter
		{
			set { this.m_OrderByFilter = value; }
			get { return this.m_OrderByFilter;}
		}
		
		public bool PKGenerate
		{
			set { this.m_PKGenerate = value; }
			get { return this.m_PKGenerate;}
		}
		
		/// <summary>
		/// Unlike the column setters below, this one calls neither FieldToNull nor FieldToNotNull;
		/// it is the value both key filters in WhereFilterGet write into the clause.
		/// </summary>
		public int iRP_id
		{
			set { this.m_iRP_id = value;}
			get { return this.m_iRP_id;}
		}
		
		public string TableName
		{
			get{return "jalrabexRP_Import";}
		}
		
		/// <summary>
		/// The raw value is stored either way; blank or whitespace-only text goes to FieldToNull
		/// and anything else to FieldToNotNull, and the later string setters follow the same
		/// pattern. The company filter in WhereFilterGet reads this value.
		/// </summary>
		public string sCompanyCode
		{
			get { return this.m_sCompanyCode;}
			set { 
				this.m_sCompanyCode = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sCompanyCode");
				else
					this.FieldToNotNull("sCompanyCode");
			}
		}
		
		public string sRPNum
		{
			get { return this.m_sRPNum;}
			set { 
				this.m_sRPNum = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPNum");
				else
					this.FieldToNotNull("sRPNum");
			}
		}
		
		/// <summary>
		/// Bool, decimal and date setters always call FieldToNotNull, so any assignment, even false
		/// or zero, counts as a set value.
		/// </summary>
		public bool isRPReceipt
		{
			get { return this.m_isRPReceipt;}
			set { 
				this.m_isRPReceipt = value;
				this.FieldToNotNull("isRPReceipt");
			}
		}
		
		public bool isRPMisc
		{
			get { return this.m_isRPMisc;}
			set { 
				this.m_isRPMisc = value;
				this.FieldToNotNull("isRPMisc");
			}
		}
		
		/// <summary>
		/// The date is held as text and handed unchanged to DateTimeToSQLCMDValue and to the XML
		/// writer; even an empty string goes to FieldToNotNull here.
		/// </summary>
		public string dtRPDate
		{
			get { return this.m_dtRPDate;}
			set { 
				this.m_dtRPDate = value;
				this.FieldToNotNull("dtRPDate");
			}
		}
		
		public string sBPCode
		{
			get { return this.m_sBPCode;}
			set { 
				this.m_sBPCode = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sBPCode");
				else
					this.FieldToNotNull("sBPCode");
			}
		}
		
		public string sRPName
		{
			get { return this.m_sRPName;}
			set { 
				this.m_sRPName = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPName");
				else
					this.FieldToNotNull("sRPName");
			}
		}
		
		public string sRPMode
		{
			get { return this.m_sRPMode;}
			set { 
				this.m_sRPMode = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPMode");
				else
					this.FieldToNotNull("sRPMode");
			}
		}
		
		public string sRPRef
		{
			get { return this.m_sRPRef;}
			set { 
				this.m_sRPRef = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPRef");
				else
					this.FieldToNotNull("sRPRef");
			}
		}
		
		public string sRPRemark
		{
			get { return this.m_sRPRemark;}
			set { 
				this.m_sRPRemark = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPRemark");
				else
					this.FieldToNotNull("sRPRemark");
			}
		}
		
		public string sRPComment
		{
			get { return this.m_sRPComment;}
			set { 
				this.m_sRPComment = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPComment");
				else
					this.FieldToNotNull("sRPComment");
			}
		}
		
		public string sRPChartBank
		{
			get { return this.m_sRPChartBank;}
			set { 
				this.m_sRPChartBank = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPChartBank");
				else
					this.FieldToNotNull("sRPChartBank");
			}
		}
		
		public string sRPChartCharges
		{
			get { return this.m_sRPChartCharges;}
			set { 
				this.m_sRPChartCharges = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPChartCharges");
				else
					this.FieldToNotNull("sRPChartCharges");
			}
		}
		
		public string sRPChartAcc
		{
			get { return this.m_sRPChartAcc;}
			set { 
				this.m_sRPChartAcc = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPChartAcc");
				else
					this.FieldToNotNull("sRPChartAcc");
			}
		}
		
		public string sRPChartExchange
		{
			get { return this.m_sRPChartExchange;}
			set { 
				this.m_sRPChartExchange = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sRPChartExchange");
				else
					this.FieldToNotNull("sRPChartExchange");
			}
		}
		
		public string sCurrencyCode
		{
			get { return this.m_sCurrencyCode;}
			set { 
				this.m_sCurrencyCode = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sCurrencyCode");
				else
					this.FieldToNotNull("sCurrencyCode");
			}
		}
		
		public decimal nRPCharges
		{
			get { return this.m_nRPCharges;}
			set { 
				this.m_nRPCharges = value;
				this.FieldToNotNull("nRPCharges");
			}
		}
		
		public decimal nRPExchange
		{
			get { return this.m_nRPExchange;}
			set { 
				this.m_nRPExchange = value;
				this.FieldToNotNull("nRPExchange");
			}
		}
		
		public bool isRPVoid
		{
			get { return this.m_isRPVoid;}
			set { 
				this.m_isRPVoid = value;
				this.FieldToNotNull("isRPVoid");
			}
		}
		
		public string sImportStatus
		{
			get { return this.m_sImportStatus;}
			set { 
				this.m_sImportStatus = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sImportStatus");
				else
					this.FieldToNotNull("sImportStatus");
			}
		}
		
		public string sImportResult
		{
			get { return this.m_sImportResult;}
			set { 
				this.m_sImportResult = value;
				if(value == null || value.Trim() == "")
					this.FieldToNull("sImportResult");
				else
					this.FieldToNotNull("sImportResult");
			}
		}
		
		/// <summary>
		/// Unlike the earlier string setters, the four audit setters make no blank-text check and
		/// always call FieldToNotNull.
		/// </summary>
		public string sInsert_id
		{
			get { return this.m_sInsert_id;}
			set { 
				this.m_sInsert_id = value;
				this.FieldToNotNull("sInsert_id");
			}
		}
		
		public string dtInsert_dt
		{
			get { return this.m_dtInsert_dt;}
			set { 
				this.m_dtInsert_dt = value;
				this.FieldToNotNull("dtInsert_dt");
			}
		}
		
		public string sLastUpdate_id
		{
			get { return this.m_sLastUpdate_id;}
			set { 
				this.m_sLastUpdate_id = value;
				this.FieldToNotNull("sLastUpdate_id");
			}
		}
		
		public string dtLastUpdate_dt
		{
			get { return this.m_dtLastUpdate_dt;}
			set { 
				this.m_dtLastUpdate_dt = value;
				this.FieldToNotNull("dtLastUpdate_dt");
			}
		}
		
		/// <summary>
		/// InsertSQL sets this to 1 and each UpdateSQL call adds 1 before writing it, so a row
		/// loaded with 3 is written back as 4.
		/// </summary>
		public Int16 iConcurrency_id
		{
			get { return this.m_iConcurrency_id;}
			set { 
				this.m_iConcurrency_id = value;
				this.FieldToNotNull("iConcurrency_id");
			}
		}
		
		#endregion Public Property
		
		#region local variable
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;
		private int m_iRP_id;
		/// <summary>
		/// Most string fields start as empty text, while the date and audit strings start null; an
		/// object never loaded or assigned passes those different starting values to the SQL value
		/// helpers.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sRPNum = "";
		private bool m_isRPReceipt;
		private bool m_isRPMisc;
		private string m_dtRPDate;
		private string m_sBPCode = "";
		private string m_sRPName = "";
		private string m_sRPMode = "";
		private string m_sRPRef = "";
		private string m_sRPRemark = "";
		private string m_sRPComment = "";
		private string m_sRPChartBank = "";
		private string m_sRPChartCharges = "";
		private string m_sRPChartAcc = "";
		private string m_sRPChartExchange = "";
		private string m_sCurrencyCode = "";
		private decimal m_nRPCharges;
		private decimal m_nRPExchange;
		private bool m_isRPVoid;
		private string m_sImportStatus = "";
		private string m_sImportResult = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;
		
		#endregion local variable
		
		#region Public Method
		/// <summary>
		/// After the call WhereFilter stays PrimaryKey, so a later UpdateSQL or DeleteSQL without
		/// changing it targets this same key.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRP_id = iPK;
			// The result replaces the shared m_DataSet that Read and RowCount also work from.
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// Exactly one row points the index at row 0; zero or several rows set it to -1 before
			// FillProperties runs, so RowCount tells a hit from a miss.
			if (m_TotalRows == 1)
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			this.FillProperties();
		}

		/// <summary>
		/// InsertSQL() first runs its MAX(iRP_id) query on the same connection, then the INSERT
		/// runs as a separate command.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(this.InsertSQL(), this.Connection);
		}

		/// <summary>
		/// Only the key comes from the argument; every other column is written from the current
		/// property values. iRP_id is not in the SET list, so the row keeps its key.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRP_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), this.Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iRP_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}

		/// <summary>
		/// Deletes whatever the current WhereFilter selects; with None, the statement has no WHERE
		/// clause and so covers every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), this.Connection);
		}
		
		/// <summary>
		/// The cursor is reset to row 0 before loading, so the next Read starts at the first row;
		/// isUseBuffer chooses getDataSetBuffer over getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), this.Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Read depends on an m_DataSet already loaded by Open, LoadByPK or GetDataSet.
		/// </summary>
		public bool Read()
		{
			// The bound is taken from the table each call rather than from m_TotalRows; with 3
			// rows, calls return true for indexes 0, 1 and 2 and false on the fourth.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
				return false;
			else
			{
				// Properties are filled before the index moves, so after a true result they hold
				// the row just read.
				this.FillProperties();
				iDataTableIndex += 1;
				return true;
			}
		}
		
		/// <summary>
		/// Replaces the shared m_DataSet but leaves iDataTableIndex and m_TotalRows as they were,
		/// so RowCount and the next Read position keep their earlier values.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
			return m_DataSet;
		}
		#endregion Public Method
		
		#region SQL generation
		public override string SelectSQL()
		{
			switch(this.m_SelectFilter)
			{
				
				// The custom text is returned unchanged, and WhereFilter and OrderByFilter are not
				// consulted.
				case RP_ImportDC.SelectFilters.VALNOLIASelectCustom:
					return this.VALNOLIASelectCustom;

				default: 
				// The WHERE clause comes before ORDER BY. For example, the company-code filter
				// with company ordering gives "SELECT * FROM jalrabexRP_Import  WHERE sCompanyCode
				// = '...' ORDER BY sCompanyCode".
				return "SELECT * FROM jalrabexRP_Import "+ ((this.WhereFilterGet() + this.OrderByFilterGet()));
			}
		}
		
		/// <summary>
		/// The MAX(iRP_id) query runs even when PKGenerate is false, because the key is fetched
		/// before InsertSQL(int) checks that flag.
		/// </summary>
		public override string InsertSQL()
		{
			return this.InsertSQL(this.GetNewPrimaryKey());
		}
		
		/// <summary>
		/// Same as the parameterless form, but the next key is read through tr instead of the
		/// connection.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return this.InsertSQL(this.GetNewPrimaryKey(tr));
		}
		
		/// <summary>
		/// Building the text changes state: iConcurrency_id becomes 1 and, when PKGenerate is true,
		/// iRP_id takes iNextID. For example, a table maximum of 41 gives the new row key 42.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			this.iConcurrency_id = 1;
			if (m_PKGenerate)
				this.m_iRP_id = iNextID;
				
			string sSQL;
			// Column names and values are listed in the same order, so a new column must be added
			// to both lists at the same position.
			sSQL = "INSERT INTO jalrabexRP_Import (iRP_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sRPNum";
			sSQL += ", isRPReceipt";
			sSQL += ", isRPMisc";
			sSQL += ", dtRPDate";
			sSQL += ", sBPCode";
			sSQL += ", sRPName";
			sSQL += ", sRPMode";
			sSQL += ", sRPRef";
			sSQL += ", sRPRemark";
			sSQL += ", sRPComment";
			sSQL += ", sRPChartBank";
			sSQL += ", sRPChartCharges";
			sSQL += ", sRPChartAcc";
			sSQL += ", sRPChartExchange";
			sSQL += ", sCurrencyCode";
			sSQL += ", nRPCharges";
			sSQL += ", nRPExchange";
			sSQL += ", isRPVoid";
			sSQL += ", sImportStatus";
			sSQL += ", sImportResult";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			// The key is written as a bare integer; every other value goes through a typed helper
			// that is also given its column name.
			sSQL += ") VALUES (" + (this.m_iRP_id);
			sSQL += ", " + this.StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
			sSQL += ", " + this.StringToSQLCMDValue("sRPNum", this.sRPNum);
			sSQL += ", " + this.BoolToSQLCMDValue("isRPReceipt", this.isRPReceipt);
			sSQL += ", " + this.BoolToSQLCMDValue("isRPMisc", this.isRPMisc);
			sSQL += ", " + this.DateTimeToSQLCMDValue("dtRPDate", this.dtRPDate);
			sSQL += ", " + this.StringToSQLCMDValue("sBPCode", this.sBPCode);
			sSQL += ", " + this.StringToSQLCMDValue("sRPName", this.sRPName);
			sSQL += ", " + this.StringToSQLCMDValue("sRPMode", this.sRPMode);
			sSQL += ", " + this.StringToSQLCMDValue("sRPRef", this.sRPRef);
			sSQL += ", " + this.StringToSQLCMDValue("sRPRemark", this.sRPRemark);
			sSQL += ", " + this.StringToSQLCMDValue("sRPComment", this.sRPComment);
			sSQL += ", " + this.StringToSQLCMDValue("sRPChartBank", this.sRPChartBank);
			sSQL += ", " + this.StringToSQLCMDValue("sRPChartCharges", this.sRPChartCharges);
			sSQL += ", " + this.StringToSQLCMDValue("sRPChartAcc", this.sRPChartAcc);
			sSQL += ", " + this.StringToSQLCMDValue("sRPChartExchange", this.sRPChartExchange);
			sSQL += ", " + this.StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode);
			// nRPCharges and nRPExchange are decimal properties but are passed to the Double
			// helper, matching FillProperties, which reads them with FieldToDouble.
			sSQL += ", " + this.DoubleToSQLCMDValue("nRPCharges", this.nRPCharges);
			sSQL += ", " + this.DoubleToSQLCMDValue("nRPExchange", this.nRPExchange);
			sSQL += ", " + this.BoolToSQLCMDValue("isRPVoid", this.isRPVoid);
			sSQL += ", " + this.StringToSQLCMDValue("sImportStatus", this.sImportStatus);
			sSQL += ", " + this.StringToSQLCMDValue("sImportResult", this.sImportResult);
			sSQL += ", " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id);
			sSQL += ", " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
			sSQL += ", " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
			sSQL += ", " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
			sSQL += ", " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
			sSQL += ")";

			return sSQL;
		}
		
		/// <summary>
		/// Each call raises iConcurrency_id before writing it, so building the text twice for one
		/// save raises it by two.
		/// </summary>
		public override string UpdateSQL()
		{
			this.iConcurrency_id += 1;
			String sSQL;
			sSQL = "UPDATE jalrabexRP_Import SET ";
			sSQL += "sCompanyCode = " + this.StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
			sSQL += "sRPNum = " + this.StringToSQLCMDValue("sRPNum", this.sRPNum) + ", ";
			sSQL += "isRPReceipt = " + this.BoolToSQLCMDValue("isRPReceipt", this.isRPReceipt) + ", ";
			sSQL += "isRPMisc = " + this.BoolToSQLCMDValue("isRPMisc", this.isRPMisc) + ", ";
			sSQL += "dtRPDate = " + this.DateTimeToSQLCMDValue("dtRPDate", this.dtRPDate) + ", ";
			sSQL += "sBPCode = " + this.StringToSQLCMDValue("sBPCode", this.sBPCode) + ", ";
			sSQL += "sRPName = " + this.StringToSQLCMDValue("sRPName", this.sRPName) + ", ";
			sSQL += "sRPMode = " + this.StringToSQLCMDValue("sRPMode", this.sRPMode) + ", ";
			sSQL += "sRPRef = " + this.StringToSQLCMDValue("sRPRef", this.sRPRef) + ", ";
			sSQL += "sRPRemark = " + this.StringToSQLCMDValue("sRPRemark", this.sRPRemark) + ", ";
			sSQL += "sRPComment = " + this.StringToSQLCMDValue("sRPComment", this.sRPComment) + ", ";
			sSQL += "sRPChartBank = " + this.StringToSQLCMDValue("sRPChartBank", this.sRPChartBank) + ", ";
			sSQL += "sRPChartCharges = " + this.StringToSQLCMDValue("sRPChartCharges", this.sRPChartCharges) + ", ";
			sSQL += "sRPChartAcc = " + this.StringToSQLCMDValue("sRPChartAcc", this.sRPChartAcc) + ", ";
			sSQL += "sRPChartExchange = " + this.StringToSQLCMDValue("sRPChartExchange", this.sRPChartExchange) + ", ";
			sSQL += "sCurrencyCode = " + this.StringToSQLCMDValue("sCurrencyCode", this.sCurrencyCode) + ", ";
			sSQL += "nRPCharges = " + this.DoubleToSQLCMDValue("nRPCharges", this.nRPCharges) + ", ";
			sSQL += "nRPExchange = " + this.DoubleToSQLCMDValue("nRPExchange", this.nRPExchange) + ", ";
			sSQL += "isRPVoid = " + this.BoolToSQLCMDValue("isRPVoid", this.isRPVoid) + ", ";
			sSQL += "sImportStatus = " + this.StringToSQLCMDValue("sImportStatus", this.sImportStatus) + ", ";
			sSQL += "sImportResult = " + this.StringToSQLCMDValue("sImportResult", this.sImportResult) + ", ";
			sSQL += "sInsert_id = " + this.StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + this.DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + this.StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + this.DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + this.Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
			// Cuts the last two characters, the ", " after the iConcurrency_id assignment, so the
			// WHERE clause follows that value directly.
			sSQL = sSQL.Substring(0, sSQL.Length - 2);
			sSQL += this.WhereFilterGet();
			
			return sSQL;
		}
		
		/// <summary>
		/// The clause comes from WhereFilterGet; with WhereFilter at None the statement has no
		/// condition and affects every row.
		/// </summary>
		public override string DeleteSQL()
		{
			string sSQL;
			sSQL = "DELETE FROM jalrabexRP_Import ";
			sSQL += this.WhereFilterGet();
			return sSQL;
		}
		#endregion SQL Generation
		
		#region private method
		/// <summary>
		/// Each clause starts with a space so it can follow the table name or SET list directly.
		/// Only the company filter quotes its value and passes it through ConvertStringForSQL; the
		/// key filters write iRP_id as a bare number, so key 42 gives " WHERE iRP_id = 42".
		/// </summary>
		public string WhereFilterGet()
		{
			switch(this.m_WhereFilter)
			{
				case RP_ImportDC.WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + this.ConvertStringForSQL(this.sCompanyCode) + "'";
				case RP_ImportDC.WhereFilters.PK_jalrabexRP_Import:
					return " WHERE iRP_id = " + (this.iRP_id);
				
				case RP_ImportDC.WhereFilters.VALNOLIAWhereCustom:
					return " " + VALNOLIAWhereCustom;
				// PrimaryKey and PK_jalrabexRP_Import produce the same text; the by-key methods
				// set PrimaryKey themselves.
				case RP_ImportDC.WhereFilters.PrimaryKey:
					return " WHERE iRP_id = " + (this.iRP_id);
				case RP_ImportDC.WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1"; //if no filter being set, default is no data
			}
		}
		
		public string OrderByFilterGet()
		{
			switch(this.m_OrderByFilter)
			{
				case RP_ImportDC.OrderByFilters.sCompanyCode:
					// hardcoded field value instead of property field value 
					return " ORDER BY sCompanyCode";
				
				case RP_ImportDC.OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY "  + VALNOLIAOrderByCustom;
				case RP_ImportDC.OrderByFilters.None:
					return "";
				default:
					return ""; //if no filter being set, default is no order by
			}
		}

		/// <summary>
		/// Holds the count from the last LoadByPK or Open; GetDataSet does not update it.
		/// </summary>
		public int RowCount()
		{
			return this.m_TotalRows;
		}
		
		/// <summary>
		/// Called by LoadByPK and Read after they set iDataTableIndex. It clears every null flag
		/// first, then assigns the private fields directly, so the setters' blank-text checks do
		/// not run during a load.
		/// </summary>
		private void FillProperties()
		{
			this.AllFieldToNull();
			this.m_iRP_id = this.FieldToInt32("iRP_id");
			this.m_sCompanyCode = this.FieldToString("sCompanyCode");
			this.m_sRPNum = this.FieldToString("sRPNum");
			this.m_isRPReceipt = this.FieldToBool("isRPReceipt");
			this.m_isRPMisc = this.FieldToBool("isRPMisc");
			this.m_dtRPDate = this.FieldToDateTime("dtRPDate");
			this.m_sBPCode = this.FieldToString("sBPCode");
			this.m_sRPName = this.FieldToString("sRPName");
			this.m_sRPMode = this.FieldToString("sRPMode");
			this.m_sRPRef = this.FieldToString("sRPRef");
			this.m_sRPRemark = this.FieldToString("sRPRemark");
			this.m_sRPComment = this.FieldToString("sRPComment");
			this.m_sRPChartBank = this.FieldToString("sRPChartBank");
			this.m_sRPChartCharges = this.FieldToString("sRPChartCharges");
			this.m_sRPChartAcc = this.FieldToString("sRPChartAcc");
			this.m_sRPChartExchange = this.FieldToString("sRPChartExchange");
			this.m_sCurrencyCode = this.FieldToString("sCurrencyCode");
			// Decimal columns are read with FieldToDouble, as they are written with
			// DoubleToSQLCMDValue.
			this.m_nRPCharges = this.FieldToDouble("nRPCharges");
			this.m_nRPExchange = this.FieldToDouble("nRPExchange");
			this.m_isRPVoid = this.FieldToBool("isRPVoid");
			this.m_sImportStatus = this.FieldToString("sImportStatus");
			this.m_sImportResult = this.FieldToString("sImportResult");
			this.m_sInsert_id = this.FieldToString("sInsert_id");
			this.m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
		}
		
		/// <summary>
		/// Writes one RP_Import element with the key as an attribute and each other column as a
		/// child element named after it, which is the shape LoadFromXML reads. Bools and decimals
		/// use ToString, so the text follows the current culture.
		/// </summary>
		public void SaveAsXML(System.Xml.XmlWriter xmlw)
		{
			xmlw.WriteStartElement("RP_Import");
			xmlw.WriteAttributeString("iRP_id", this.m_iRP_id.ToString());
			xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
			xmlw.WriteElementString("sRPNum", this.m_sRPNum);
			xmlw.WriteElementString("isRPReceipt", this.m_isRPReceipt.ToString());
			xmlw.WriteElementString("isRPMisc", this.m_isRPMisc.ToString());
			xmlw.WriteElementString("dtRPDate", this.m_dtRPDate);
			xmlw.WriteElementString("sBPCode", this.m_sBPCode);
			xmlw.WriteElementString("sRPName", this.m_sRPName);
			xmlw.WriteElementString("sRPMode", this.m_sRPMode);
			xmlw.WriteElementString("sRPRef", this.m_sRPRef);
			xmlw.WriteElementString("sRPRemark", this.m_sRPRemark);
			xmlw.WriteElementString("sRPComment", this.m_sRPComment);
			xmlw.WriteElementString("sRPChartBank", this.m_sRPChartBank);
			xmlw.WriteElementString("sRPChartCharges", this.m_sRPChartCharges);
			xmlw.WriteElementString("sRPChartAcc", this.m_sRPChartAcc);
			xmlw.WriteElementString("sRPChartExchange", this.m_sRPChartExchange);
			xmlw.WriteElementString("sCurrencyCode", this.m_sCurrencyCode);
			xmlw.WriteElementString("nRPCharges", this.m_nRPCharges.ToString());
			xmlw.WriteElementString("nRPExchange", this.m_nRPExchange.ToString());
			xmlw.WriteElementString("isRPVoid", this.m_isRPVoid.ToString());
			xmlw.WriteElementString("sImportStatus", this.m_sImportStatus);
			xmlw.WriteElementString("sImportResult", this.m_sImportResult);
			xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		
		/// <summary>
		/// Values go through the public setters, so blank strings are flagged null just as when set
		/// by hand. If a child element is missing, the indexer returns null and reading InnerText
		/// throws.
		/// </summary>
		public void LoadFromXML(System.Xml.XmlNode xmlData)
		{
			this.iRP_id = ConvertToInt32(xmlData.Attributes["iRP_id"].Value);
			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sRPNum = xmlData["sRPNum"].InnerText;
			// Convert.ToBoolean accepts the True and False text that SaveAsXML writes.
			this.isRPReceipt = System.Convert.ToBoolean(xmlData["isRPReceipt"].InnerText);
			this.isRPMisc = System.Convert.ToBoolean(xmlData["isRPMisc"].InnerText);
			this.dtRPDate = xmlData["dtRPDate"].InnerText;
			this.sBPCode = xmlData["sBPCode"].InnerText;
			this.sRPName = xmlData["sRPName"].InnerText;
			this.sRPMode = xmlData["sRPMode"].InnerText;
			this.sRPRef = xmlData["sRPRef"].InnerText;
			this.sRPRemark = xmlData["sRPRemark"].InnerText;
			this.sRPComment = xmlData["sRPComment"].InnerText;
			this.sRPChartBank = xmlData["sRPChartBank"].InnerText;
			this.sRPChartCharges = xmlData["sRPChartCharges"].InnerText;
			this.sRPChartAcc = xmlData["sRPChartAcc"].InnerText;
			this.sRPChartExchange = xmlData["sRPChartExchange"].InnerText;
			this.sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			// Convert.ToDecimal parses with the current culture, matching the ToString call in
			// SaveAsXML when both run under the same culture.
			this.nRPCharges = System.Convert.ToDecimal(xmlData["nRPCharges"].InnerText);
			this.nRPExchange = System.Convert.ToDecimal(xmlData["nRPExchange"].InnerText);
			this.isRPVoid = System.Convert.ToBoolean(xmlData["isRPVoid"].InnerText);
			this.sImportStatus = xmlData["sImportStatus"].InnerText;
			this.sImportResult = xmlData["sImportResult"].InnerText;
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			this.iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		/// <summary>
		/// Returns the current maximum key plus one, so a maximum of 41 gives 42; the query and the
		/// insert that follows are separate commands.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL;
			sSQL = "SELECT MAX(iRP_id) FROM jalrabexRP_Import";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, this.Connection)) + 1;
		}
		
		/// <summary>
		/// Same query as the public overload, but it runs through tr; InsertSQL(SqlTransaction) is
		/// the caller shown.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL;
			sSQL = "SELECT MAX(iRP_id) FROM jalrabexRP_Import";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, (IDbTransaction)tr)) + 1;
		}
		#endregion private method
	}
} // end of namespace
