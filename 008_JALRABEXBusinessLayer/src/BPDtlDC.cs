/*
 * Maps rows of the jalrabexBPDtl table onto one object whose properties mirror the table's
 * columns. It builds SELECT, INSERT, UPDATE and DELETE text by string concatenation and runs that
 * text through VALNOLIAUtility on the held Connection. Callers first set WhereFilter,
 * OrderByFilter and SelectFilter along with the properties that the chosen filter reads, then call
 * a load, write or delete method; WhereFilterGet and OrderByFilterGet turn those values into SQL
 * clauses. Rows land in the inherited m_DataSet, and FillProperties copies them into the backing
 * fields, either once through LoadByPK or row by row through Open and then repeated Read calls.
 * SaveAsXML and LoadFromXML move the same column set to and from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class BPDtlDC : ISCDDC
	{
		/// <summary>
		/// The three filter fields start at their enums' zero members, SelectFilters.All,
		/// WhereFilters.None and OrderByFilters.None, so a fresh object selects every row with no
		/// ordering.
		/// </summary>
		private BPDtlDC.SelectFilters m_SelectFilter;
		private BPDtlDC.WhereFilters m_WhereFilter;
		private BPDtlDC.OrderByFilters m_OrderByFilter;

		/// <summary>
		/// Adding a column means adding its field and property, both the column list and the VALUES
		/// list in InsertSQL in matching order, UpdateSQL, FillProperties, SaveAsXML and
		/// LoadFromXML.
		/// </summary>
		private int m_iBPDtl_id;
		/// <summary>
		/// The text columns start as empty strings, while m_sInsert_id, m_sLastUpdate_id and the
		/// two timestamp strings below have no initializer and start as null.
		/// </summary>
		private string m_sCompanyCode = "";
		private string m_sBPCode = "";
		private string m_sBPDtlCGroup = "";
		private string m_sBPDtlCTerm = "";
		private string m_sBPDtlCCurrency = "";
		private string m_sBPDtlCRemark = "";
		private string m_sBPDtlCRef = "";
		private bool m_isBPDtlCInclusive;
		private string m_sBPDtlCTax = "";
		private string m_sBPDtlVGroup = "";
		private string m_sBPDtlVTerm = "";
		private string m_sBPDtlVCurrency = "";
		private string m_sBPDtlVRemark = "";
		private string m_sBPDtlVRef = "";
		private bool m_isBPDtlVInclusive;
		private string m_sBPDtlVTax = "";
		private string m_sInsert_id;
		/// <summary>
		/// Timestamps are held as strings and passed unchanged to DateTimeToSQLCMDValue and to the
		/// XML writer.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;

		/// <summary>
		/// Registers the single primary key column in the inherited PKFields array.
		/// </summary>
		public BPDtlDC()
		{
			//Primary Key(s)
			this.PKFields = new string[1];
			this.PKFields[0] = "iBPDtl_id";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so PKFields is filled before the
		/// connection is stored.
		/// </summary>
		public BPDtlDC(SqlConnection cn) : this()
		{
			this.Connection = cn;
		}
        


		public BPDtlDC.SelectFilters SelectFilter
		{
			get
			{
				return this.m_SelectFilter;
			}
			set
			{
				this.m_SelectFilter = value;
			}
		}

		public BPDtlDC.WhereFilters WhereFilter
		{
			get
			{
				return this.m_WhereFilter;
			}
			set
			{
				this.m_WhereFilter = value;
			}
		}

		public BPDtlDC.OrderByFilters OrderByFilter
		{
			get
			{
				return this.m_OrderByFilter;
			}
			set
			{
				this.m_OrderByFilter = value;
			}
		}
        /// <summary>
        /// When true, InsertSQL(int) overwrites iBPDtl_id with the generated key; when false, the
        /// insert uses whatever key the caller already put in iBPDtl_id.
        /// </summary>
        private bool m_PKGenerate = true;  
        public bool PKGenerate
        {
            get
            {
                return this.m_PKGenerate;
            }
            set
            {
                this.m_PKGenerate = value;
            }
        }

        /// <summary>
        /// Unlike the column setters below, setting the key makes no FieldToNotNull call.
        /// </summary>
        public int iBPDtl_id 
		{
			get
			{
				return m_iBPDtl_id;
			}

			set
			{
				m_iBPDtl_id = value;
			}

		}

		/// <summary>
		/// The SQL builders in this class use the table name as a literal and do not read this
		/// property.
		/// </summary>
		public string TableName
		{
			get
			{
				return "jalrabexBPDtl";
			}

		}

		/// <summary>
		/// Calls FieldToNotNull even for an empty or null value, unlike the optional text columns
		/// further down.
		/// </summary>
		public string sCompanyCode 
		{
			get
			{
				return m_sCompanyCode;
			}

			set
			{
				m_sCompanyCode = value;
                FieldToNotNull("sCompanyCode");
			}

		}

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

		public string sBPDtlCGroup 
		{
			get
			{
				return m_sBPDtlCGroup;
			}

			set
			{
				m_sBPDtlCGroup = value;
				// Null or whitespace-only input, such as "  ", goes to FieldToNull, and anything
				// else goes to FieldToNotNull; the stored value keeps its spacing. The optional
				// text setters that follow apply the same rule.
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlCGroup"); else this.FieldToNotNull("sBPDtlCGroup");
			}

		}

		public string sBPDtlCTerm 
		{
			get
			{
				return m_sBPDtlCTerm;
			}

			set
			{
				m_sBPDtlCTerm = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlCTerm"); else this.FieldToNotNull("sBPDtlCTerm");
			}

		}

		public string sBPDtlCCurrency 
		{
			get
			{
				return m_sBPDtlCCurrency;
			}

			set
			{
				m_sBPDtlCCurrency = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlCCurrency"); else this.FieldToNotNull("sBPDtlCCurrency");
			}

		}

		public string sBPDtlCRemark 
		{
			get
			{
				return m_sBPDtlCRemark;
			}

			set
			{
				m_sBPDtlCRemark = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlCRemark"); else this.FieldToNotNull("sBPDtlCRemark");
			}

		}

		public string sBPDtlCRef 
		{
			get
			{
				return m_sBPDtlCRef;
			}

			set
			{
				m_sBPDtlCRef = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlCRef"); else this.FieldToNotNull("sBPDtlCRef");
			}

		}

		/// <summary>
		/// A bool has no empty state, so this setter always calls FieldToNotNull.
		/// </summary>
		public bool isBPDtlCInclusive 
		{
			get
			{
				return m_isBPDtlCInclusive;
			}

			set
			{
				m_isBPDtlCInclusive = value;
                FieldToNotNull("isBPDtlCInclusive");
			}

		}

		public string sBPDtlCTax 
		{
			get
			{
				return m_sBPDtlCTax;
			}

			set
			{
				m_sBPDtlCTax = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlCTax"); else this.FieldToNotNull("sBPDtlCTax");
			}

		}

		public string sBPDtlVGroup 
		{
			get
			{
				return m_sBPDtlVGroup;
			}

			set
			{
				m_sBPDtlVGroup = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlVGroup"); else this.FieldToNotNull("sBPDtlVGroup");
			}

		}

		public string sBPDtlVTerm 
		{
			get
			{
				return m_sBPDtlVTerm;
			}

			set
			{
				m_sBPDtlVTerm = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlVTerm"); else this.FieldToNotNull("sBPDtlVTerm");
			}

		}

		public string sBPDtlVCurrency 
		{
			get
			{
				return m_sBPDtlVCurrency;
			}

			set
			{
				m_sBPDtlVCurrency = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlVCurrency"); else this.FieldToNotNull("sBPDtlVCurrency");
			}

		}

		public string sBPDtlVRemark 
		{
			get
			{
				return m_sBPDtlVRemark;
			}

			set
			{
				m_sBPDtlVRemark = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlVRemark"); else this.FieldToNotNull("sBPDtlVRemark");
			}

		}

		public string sBPDtlVRef 
		{
			get
			{
				return m_sBPDtlVRef;
			}

			set
			{
				m_sBPDtlVRef = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlVRef"); else this.FieldToNotNull("sBPDtlVRef");
			}

		}

		public bool isBPDtlVInclusive 
		{
			get
			{
				return m_isBPDtlVInclusive;
			}

			set
			{
				m_isBPDtlVInclusive = value;
                FieldToNotNull("isBPDtlVInclusive");
			}

		}

		public string sBPDtlVTax 
		{
			get
			{
				return m_sBPDtlVTax;
			}

			set
			{
				m_sBPDtlVTax = value;
				if(value == null || value.Trim() == "") this.FieldToNull("sBPDtlVTax"); else this.FieldToNotNull("sBPDtlVTax");
			}

		}

		/// <summary>
		/// Each audit setter calls FieldToNotNull whatever the value, null included.
		/// </summary>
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
		/// InsertSQL sets this to 1 and UpdateSQL increments it, and both go through this setter.
		/// </summary>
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
		/// The filter and key set here stay on the object, so a later UpdateSQL or DeleteSQL that
		/// does not reset them targets the same row. iDataTableIndex becomes 0 only when exactly
		/// one row matches; zero or several matches give -1 before FillProperties runs.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			this.WhereFilter = BPDtlDC.WhereFilters.PrimaryKey;
			this.iBPDtl_id = iPK;

			m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) this.iDataTableIndex = 0; else this.iDataTableIndex = -1;
            
			FillProperties();
		}

		/// <summary>
		/// Calls InsertSQL(), so the new key comes from a MAX query run outside any transaction.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), this.Connection);
		}

		/// <summary>
		/// Like LoadByPK, this leaves WhereFilter at PrimaryKey and iBPDtl_id at iPK, and UpdateSQL
		/// also raises iConcurrency_id by one.
		/// </summary>
		public virtual void UpdateByPK(int iPK)
		{
			this.WhereFilter = BPDtlDC.WhereFilters.PrimaryKey;
			this.iBPDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
		}

		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = BPDtlDC.WhereFilters.PrimaryKey;
			this.iBPDtl_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
		}

		/// <summary>
		/// Uses whatever WhereFilter is current; with None, the DELETE has no WHERE clause and
		/// removes every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
		}

		/// <summary>
		/// Resets iDataTableIndex to 0 so the following Read calls start at the first row, and
		/// caches the row count that RowCount returns. isUseBuffer picks getDataSetBuffer over
		/// getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if(isUseBuffer)
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), this.Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Must follow Open. Each call runs FillProperties at the current index and then advances
		/// it. With 2 rows, the calls at index 0 and 1 return true, and the third sees 2 &gt; 1 and
		/// returns false.
		/// </summary>
		public bool Read()
		{
			if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count-1) { 
				return false;}
			else
			{
				FillProperties();
				iDataTableIndex = iDataTableIndex +1; 
				return true;
			}
		}

		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex untouched, so RowCount
		/// still reports the last Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), this.Connection);
			return m_DataSet;
		}

		/// <summary>
		/// In custom mode, VALNOLIASelectCustom is the whole statement and the where and order
		/// filters are skipped; any other value builds the same SELECT * as All.
		/// </summary>
		public override string SelectSQL()
		{
			switch(this.m_SelectFilter)
			{
				case BPDtlDC.SelectFilters.All:
					return "SELECT * FROM jalrabexBPDtl " + this.WhereFilterGet() + this.OrderByFilterGet();
				case BPDtlDC.SelectFilters.VALNOLIASelectCustom:
					return this.VALNOLIASelectCustom;
			}

			return "SELECT * FROM jalrabexBPDtl " + this.WhereFilterGet() + this.OrderByFilterGet();

		}

		/// <summary>
		/// Runs the MAX query even when PKGenerate is false, in which case InsertSQL(int) does not
		/// use the key.
		/// </summary>
		public override string InsertSQL()
		{
			int iNextID = GetNewPrimaryKey();
			return this.InsertSQL(iNextID);
		}

		/// <summary>
		/// Runs the MAX query on the given transaction, but only returns SQL text, which the caller
		/// must execute.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			int iNextID = GetNewPrimaryKey(tr);
			return this.InsertSQL(iNextID);
		}

		/// <summary>
		/// Forces iConcurrency_id to 1 before writing. Each column name in the first list lines up
		/// by position with one value in the VALUES list. Each value helper gets the same
		/// column-name key that the setters pass to FieldToNull and FieldToNotNull.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			this.iConcurrency_id = 1;
			if (this.m_PKGenerate) this.m_iBPDtl_id = iNextID;

			string strSQLInsert = "INSERT INTO jalrabexBPDtl (iBPDtl_id";
			strSQLInsert = strSQLInsert + ", sCompanyCode";
			strSQLInsert = strSQLInsert + ", sBPCode";
			strSQLInsert = strSQLInsert + ", sBPDtlCGroup";
			strSQLInsert = strSQLInsert + ", sBPDtlCTerm";
			strSQLInsert = strSQLInsert + ", sBPDtlCCurrency";
			strSQLInsert = strSQLInsert + ", sBPDtlCRemark";
			strSQLInsert = strSQLInsert + ", sBPDtlCRef";
			strSQLInsert = strSQLInsert + ", isBPDtlCInclusive";
			strSQLInsert = strSQLInsert + ", sBPDtlCTax";
			strSQLInsert = strSQLInsert + ", sBPDtlVGroup";
			strSQLInsert = strSQLInsert + ", sBPDtlVTerm";
			strSQLInsert = strSQLInsert + ", sBPDtlVCurrency";
			strSQLInsert = strSQLInsert + ", sBPDtlVRemark";
			strSQLInsert = strSQLInsert + ", sBPDtlVRef";
			strSQLInsert = strSQLInsert + ", isBPDtlVInclusive";
			strSQLInsert = strSQLInsert + ", sBPDtlVTax";
			strSQLInsert = strSQLInsert + ", sInsert_id";
			strSQLInsert = strSQLInsert + ", dtInsert_dt";
			strSQLInsert = strSQLInsert + ", sLastUpdate_id";
			strSQLInsert = strSQLInsert + ", dtLastUpdate_dt";
			strSQLInsert = strSQLInsert + ", iConcurrency_id";
			// The key is an int and is placed in the VALUES list unquoted.
			strSQLInsert = strSQLInsert + ") VALUES (" + m_iBPDtl_id;
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPCode", sBPCode);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlCGroup", sBPDtlCGroup);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlCTerm", sBPDtlCTerm);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlCCurrency", sBPDtlCCurrency);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlCRemark", sBPDtlCRemark);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlCRef", sBPDtlCRef);
			strSQLInsert = strSQLInsert + ", " + BoolToSQLCMDValue("isBPDtlCInclusive", isBPDtlCInclusive);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlCTax", sBPDtlCTax);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlVGroup", sBPDtlVGroup);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlVTerm", sBPDtlVTerm);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlVCurrency", sBPDtlVCurrency);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlVRemark", sBPDtlVRemark);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlVRef", sBPDtlVRef);
			strSQLInsert = strSQLInsert + ", " + BoolToSQLCMDValue("isBPDtlVInclusive", isBPDtlVInclusive);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sBPDtlVTax", sBPDtlVTax);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			strSQLInsert = strSQLInsert + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			strSQLInsert = strSQLInsert + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			strSQLInsert = strSQLInsert + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			strSQLInsert = strSQLInsert + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			strSQLInsert = strSQLInsert + ")";

			return strSQLInsert;
		}

		/// <summary>
		/// Increments concurrency before building the statement, so a row loaded with 3 is written
		/// with 4, and the object holds 4 even if the text is never run. The key column is not in
		/// the SET list.
		/// </summary>
		public override string UpdateSQL()
		{
			this.iConcurrency_id += 1;
			string strSQLUpdate = "UPDATE jalrabexBPDtl SET ";
			strSQLUpdate = strSQLUpdate + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlCGroup = " + StringToSQLCMDValue("sBPDtlCGroup", sBPDtlCGroup) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlCTerm = " + StringToSQLCMDValue("sBPDtlCTerm", sBPDtlCTerm) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlCCurrency = " + StringToSQLCMDValue("sBPDtlCCurrency", sBPDtlCCurrency) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlCRemark = " + StringToSQLCMDValue("sBPDtlCRemark", sBPDtlCRemark) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlCRef = " + StringToSQLCMDValue("sBPDtlCRef", sBPDtlCRef) + ", ";
			strSQLUpdate = strSQLUpdate + "isBPDtlCInclusive = " + BoolToSQLCMDValue("isBPDtlCInclusive", isBPDtlCInclusive) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlCTax = " + StringToSQLCMDValue("sBPDtlCTax", sBPDtlCTax) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlVGroup = " + StringToSQLCMDValue("sBPDtlVGroup", sBPDtlVGroup) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlVTerm = " + StringToSQLCMDValue("sBPDtlVTerm", sBPDtlVTerm) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlVCurrency = " + StringToSQLCMDValue("sBPDtlVCurrency", sBPDtlVCurrency) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlVRemark = " + StringToSQLCMDValue("sBPDtlVRemark", sBPDtlVRemark) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlVRef = " + StringToSQLCMDValue("sBPDtlVRef", sBPDtlVRef) + ", ";
			strSQLUpdate = strSQLUpdate + "isBPDtlVInclusive = " + BoolToSQLCMDValue("isBPDtlVInclusive", isBPDtlVInclusive) + ", ";
			strSQLUpdate = strSQLUpdate + "sBPDtlVTax = " + StringToSQLCMDValue("sBPDtlVTax", sBPDtlVTax) + ", ";
			strSQLUpdate = strSQLUpdate + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQLUpdate = strSQLUpdate + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strSQLUpdate = strSQLUpdate + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQLUpdate = strSQLUpdate + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQLUpdate = strSQLUpdate + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";

			// Every SET entry ends with ", ". Cutting the last two characters removes the final
			// separator before the WHERE clause is appended. With WhereFilter None, the UPDATE
			// reaches every row.
			strSQLUpdate = strSQLUpdate.Substring(0, strSQLUpdate.Length - 2) + this.WhereFilterGet();
            
            return strSQLUpdate;
        }

		/// <summary>
		/// The WHERE clause comes from the current filter: None deletes all rows, and an unlisted
		/// value yields a clause that matches none.
		/// </summary>
		public override string DeleteSQL()
		{
            string strSQLDelete = "DELETE FROM jalrabexBPDtl ";
            strSQLDelete = strSQLDelete + this.WhereFilterGet();
			return strSQLDelete;
		}

		/// <summary>
		/// Each clause starts with a space so it can follow the table name directly. String values
		/// go through ConvertStringForSQL and are wrapped in single quotes.
		/// </summary>
		public string WhereFilterGet()
		{
			switch(this.m_WhereFilter)
			{
				case BPDtlDC.WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
                case BPDtlDC.WhereFilters.PK_selrotoBPDtl:
                    // Produces the same clause as PrimaryKey.
                    return " WHERE iBPDtl_id = " + iBPDtl_id + "";
                case BPDtlDC.WhereFilters.IX_selrotoBPDtl:
                    // Filters on both columns, so sBPCode and sCompanyCode must both be set first.
                    return " WHERE sBPCode = '" + ConvertStringForSQL(this.sBPCode) + "' AND sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
				case BPDtlDC.WhereFilters.VALNOLIAWhereCustom:
					// The custom text follows a single space and must carry its own WHERE keyword.
					return " " + this.VALNOLIAWhereCustom;
				case BPDtlDC.WhereFilters.PrimaryKey:
					return " WHERE iBPDtl_id = " + this.iBPDtl_id + "";
				case BPDtlDC.WhereFilters.None:
					return "";
			}

			// Any enum value without a case falls back to a condition that matches no row.
			return " WHERE 0 = 1";

        }

		/// <summary>
		/// The custom text is placed after " ORDER BY ", so it holds only the sort list; a value
		/// without a case gives no ordering.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch(this.m_OrderByFilter)
			{
				case BPDtlDC.OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case BPDtlDC.OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + this.VALNOLIAOrderByCustom;
				case BPDtlDC.OrderByFilters.None:
					return "";
			}

			return "";
		}
        
        /// <summary>
        /// Returns the count cached by Open or LoadByPK; it does not query again.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }
		

		/// <summary>
		/// AllFieldToNull runs first. Each backing field is then assigned directly, which bypasses
		/// the setters, so no per-field FieldToNull or FieldToNotNull call happens here. The key
		/// uses FieldToInt32, concurrency uses FieldToInt16, and the timestamps use FieldToDateTime
		/// into string fields.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();

			this.m_iBPDtl_id = FieldToInt32("iBPDtl_id");
			this.m_sCompanyCode = FieldToString("sCompanyCode");
			this.m_sBPCode = FieldToString("sBPCode");
			this.m_sBPDtlCGroup = FieldToString("sBPDtlCGroup");
			this.m_sBPDtlCTerm = FieldToString("sBPDtlCTerm");
			this.m_sBPDtlCCurrency = FieldToString("sBPDtlCCurrency");
			this.m_sBPDtlCRemark = FieldToString("sBPDtlCRemark");
			this.m_sBPDtlCRef = FieldToString("sBPDtlCRef");
			this.m_isBPDtlCInclusive = FieldToBool("isBPDtlCInclusive");
			this.m_sBPDtlCTax = FieldToString("sBPDtlCTax");
			this.m_sBPDtlVGroup = FieldToString("sBPDtlVGroup");
			this.m_sBPDtlVTerm = FieldToString("sBPDtlVTerm");
			this.m_sBPDtlVCurrency = FieldToString("sBPDtlVCurrency");
			this.m_sBPDtlVRemark = FieldToString("sBPDtlVRemark");
			this.m_sBPDtlVRef = FieldToString("sBPDtlVRef");
			this.m_isBPDtlVInclusive = FieldToBool("isBPDtlVInclusive");
			this.m_sBPDtlVTax = FieldToString("sBPDtlVTax");
			this.m_sInsert_id = FieldToString("sInsert_id");
			this.m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}

        /// <summary>
        /// Writes one BPDtl element, with the key as an attribute and the other columns as child
        /// elements in column order. Bools go through ToString as "True" or "False", which
        /// Convert.ToBoolean in LoadFromXML reads back.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("BPDtl");
            xmlw.WriteAttributeString("iBPDtl_id", this.m_iBPDtl_id.ToString());
			xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
			xmlw.WriteElementString("sBPCode", this.m_sBPCode);
			xmlw.WriteElementString("sBPDtlCGroup", this.m_sBPDtlCGroup);
			xmlw.WriteElementString("sBPDtlCTerm", this.m_sBPDtlCTerm);
			xmlw.WriteElementString("sBPDtlCCurrency", this.m_sBPDtlCCurrency);
			xmlw.WriteElementString("sBPDtlCRemark", this.m_sBPDtlCRemark);
			xmlw.WriteElementString("sBPDtlCRef", this.m_sBPDtlCRef);
			xmlw.WriteElementString("isBPDtlCInclusive", this.m_isBPDtlCInclusive.ToString());
			xmlw.WriteElementString("sBPDtlCTax", this.m_sBPDtlCTax);
			xmlw.WriteElementString("sBPDtlVGroup", this.m_sBPDtlVGroup);
			xmlw.WriteElementString("sBPDtlVTerm", this.m_sBPDtlVTerm);
			xmlw.WriteElementString("sBPDtlVCurrency", this.m_sBPDtlVCurrency);
			xmlw.WriteElementString("sBPDtlVRemark", this.m_sBPDtlVRemark);
			xmlw.WriteElementString("sBPDtlVRef", this.m_sBPDtlVRef);
			xmlw.WriteElementString("isBPDtlVInclusive", this.m_isBPDtlVInclusive.ToString());
			xmlw.WriteElementString("sBPDtlVTax", this.m_sBPDtlVTax);
			xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Expects the layout that SaveAsXML writes. A missing child element makes the XmlNode
        /// indexer return null, and InnerText then throws NullReferenceException. Values go through
        /// the setters, so empty text in an optional column goes to FieldToNull. Convert.ToBoolean
        /// and Convert.ToInt16 throw FormatException on unreadable text, and ToInt16 throws
        /// OverflowException above 32767.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
			this.iBPDtl_id = ConvertToInt32(xmlData.Attributes["iBPDtl_id"].Value);
			this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
			this.sBPCode = xmlData["sBPCode"].InnerText;
			this.sBPDtlCGroup = xmlData["sBPDtlCGroup"].InnerText;
			this.sBPDtlCTerm = xmlData["sBPDtlCTerm"].InnerText;
			this.sBPDtlCCurrency = xmlData["sBPDtlCCurrency"].InnerText;
			this.sBPDtlCRemark = xmlData["sBPDtlCRemark"].InnerText;
			this.sBPDtlCRef = xmlData["sBPDtlCRef"].InnerText;
			this.isBPDtlCInclusive = System.Convert.ToBoolean(xmlData["isBPDtlCInclusive"].InnerText);
			this.sBPDtlCTax = xmlData["sBPDtlCTax"].InnerText;
			this.sBPDtlVGroup = xmlData["sBPDtlVGroup"].InnerText;
			this.sBPDtlVTerm = xmlData["sBPDtlVTerm"].InnerText;
			this.sBPDtlVCurrency = xmlData["sBPDtlVCurrency"].InnerText;
			this.sBPDtlVRemark = xmlData["sBPDtlVRemark"].InnerText;
			this.sBPDtlVRef = xmlData["sBPDtlVRef"].InnerText;
			this.isBPDtlVInclusive = System.Convert.ToBoolean(xmlData["isBPDtlVInclusive"].InnerText);
			this.sBPDtlVTax = xmlData["sBPDtlVTax"].InnerText;
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			this.iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }


        /// <summary>
        /// The next key is the highest stored iBPDtl_id plus one: a table whose largest key is 41
        /// yields 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string strSQLPK = "SELECT MAX(iBPDtl_id) FROM jalrabexBPDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQLPK, this.Connection)) + 1;
        }


        /// <summary>
        /// Same query as above, run on the transaction for InsertSQL(SqlTransaction).
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string strSQLPK = "SELECT MAX(iBPDtl_id) FROM jalrabexBPDtl";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQLPK, (IDbTransaction)tr)) + 1;
		}

		/// <summary>
		/// OrderByFilterGet has cases for these three members; any other cast value gives no ORDER
		/// BY.
		/// </summary>
		public enum OrderByFilters
		{
			sCompanyCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255,
        }
        
		/// <summary>
		/// SelectSQL treats every value except the custom one the same way as All.
		/// </summary>
		public enum SelectFilters
		{
            All = 0,
            VALNOLIASelectCustom = 255,
        }
        
		/// <summary>
		/// Each member has a case in WhereFilterGet. PrimaryKey is the value that LoadByPK,
		/// UpdateByPK and DeleteByPK set.
		/// </summary>
		public enum WhereFilters
		{
			sCompanyCode = 1,
            PK_selrotoBPDtl = 2,
            IX_selrotoBPDtl = 3,
            None = 0,
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256,
        }

	}
}
