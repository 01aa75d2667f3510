using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Class RecurDC.	
    /// </summary>
    public class RecurDC : ISCDDC
    {
		#region Private properties

		/// <summary>
		/// When false, InsertSQL keeps the iRecur_Id the caller already set. The MAX query in
		/// InsertSQL() still runs, because the new key is computed before this flag is read.
		/// </summary>
		private bool m_PKGenerate = true;
		// ************************************************************
		/// <summary>
		/// Used in the SelectSQL and SelectDataSet functions.
		/// If SelectFilter is not specified, it uses the default value All.
		/// </summary>
		// ************************************************************
		private SelectFilters m_SelectFilter;
		// ************************************************************
		/// <summary>
		/// Used in the SelectSQL and SelectDataSet functions.
		/// If WhereFilter is not specified, it uses the default value None.
		/// </summary>
		// ************************************************************
		private WhereFilters m_WhereFilter;
		// ************************************************************
		/// <summary>
		/// Used in SelectSQL and SelectDataSetfunctions.
		/// If OrderByFilter is not specified, the default value is set to None.
		/// </summary>
		// ************************************************************
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// Text columns start as empty strings, the date and audit fields start as null, and the
		/// numeric ones start at zero until they are set or read.
		/// </summary>
		private int m_iRecur_Id;
		private string m_sCompanyCode = "";
		private string m_sDocuType = "";
		private string m_sDocuNum = "";
		private string m_sRecurName = "";
		private string m_sRecurFrequency = "";
		/// <summary>
		/// Date columns are held as strings. FillProperties fills them through FieldToDateTime, and
		/// LoadFromXML copies the element text unchanged.
		/// </summary>
		private string m_dtNextDate;
		private bool m_isMonthEnd;
		private string m_dtEndDate;
		private int m_iRecurCount;
		private int m_iRecurAdvance;
		private string m_sRecurType = "";
		private string m_sRecurUser = "";
		private string m_sRecurNum = "";
		private string m_sRecurDocus = "";
		private string m_sRecurXML = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		// ************************************************************
		/// <summary>
		/// Class SelectFilters, enumerator used to control SELECT filter.
		/// Can work with the WhereFilters enumerator.
		/// </summary>
		// ************************************************************
		public enum SelectFilters
		{
			/// <summary>
			/// All columns of the table (*)
			/// </summary>
			All = 0,
			/// <summary>
			/// Use the string from the parameter VALNOLIASelectCustom.
			/// </summary>
			ISCDSelectCustom = 255,
		}
		// ************************************************************
		/// <summary>
		/// Class WhereFilters, enumerator used to control WHERE filter.
		/// Can work with the SelectFilters enumerator.
		/// </summary>
		// ************************************************************
		public enum WhereFilters
		{
			/// <summary>
			/// Filter the sCompanyCode field.
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// Filter the PK columns of the jalrabexRecur table.
			/// </summary>
			PK_jalrabexRecur = 2,
			/// <summary>
			/// No filter.
			/// </summary>
			None = 0,
			/// <summary>
			/// Use the string defined in the parameter VALNOLIAWhereCustom.
			/// </summary>
			ISCDWhereCustom = 255,
			/// <summary>
			/// Filter by the primary key.
			/// </summary>
			PrimaryKey = 256,
		}
		// ************************************************************
		/// <summary>
		/// Class OrderByFilters, enumerator used to control ORDER BY filter.
		/// </summary>
		// ************************************************************
		public enum OrderByFilters
		{
			/// <summary>
			/// Order by the sCompanyCode column.
			/// </summary>
			sCompanyCode = 1,
			/// <summary>
			/// No filter.
			/// </summary>
			None = 0,
			/// <summary>
			/// Use the string defined in the parameter VALNOLIAOrderByCustom.
			/// </summary>
			ISCDOrderByCustom = 255,
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Indicates that the class primary key(s) will be generated inside the class. Default is true.
		/// </summary>
		public bool PKGenerate
		{
			get{ return m_PKGenerate; }
			set{ m_PKGenerate = value;	}
		}
		/// <summary>
		/// Controls the SELECT SQL query filter for all data base reading methods.
		/// </summary>
		public SelectFilters SelectFilter
		{
			get{ return m_SelectFilter; }
			set{ m_SelectFilter = value; }
		}
		/// <summary>
		/// Controls the WHERE SQL query filter for all data base reading methods.
		/// </summary>
		public WhereFilters WhereFilter
		{
			get{ return m_WhereFilter; }
			set{ m_WhereFilter = value;	}
		}
		/// <summary>
		/// Controls the ORDER BY SQL query filter for all data base reading methods.
		/// </summary>
		public OrderByFilters OrderByFilter
		{
			get{ return m_OrderByFilter; }
			set{ m_OrderByFilter = value; }
		}
		#endregion

		#region Public Fields

		// ************************************************************
		/// <summary>
		/// Valor para a coluna "iRecur_Id" da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public int iRecur_Id
        {
            get{ return m_iRecur_Id; }
            set{ m_iRecur_Id = value; }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sCompanyCode" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sCompanyCode
        {
            get{ return m_sCompanyCode; }
            set
            {
                m_sCompanyCode = value;
                // Assigning through any of these setters passes the column name to FieldToNotNull,
                // even for an empty string. Only sRecurNum and sRecurDocus take the FieldToNull
                // path for null or blank input.
                FieldToNotNull("sCompanyCode");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sDocuType" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sDocuType
        {
            get{ return m_sDocuType; }
            set
            {
                m_sDocuType = value;
                FieldToNotNull("sDocuType");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sDocuNum" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sDocuNum
        {
            get{ return m_sDocuNum; }
            set
            {
                m_sDocuNum = value;
                FieldToNotNull("sDocuNum");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sRecurName" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sRecurName
        {
            get{ return m_sRecurName; }
            set
            {
                m_sRecurName = value;
                FieldToNotNull("sRecurName");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sRecurFrequency" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sRecurFrequency
        {
            get{ return m_sRecurFrequency; }
            set
            {
                m_sRecurFrequency = value;
                FieldToNotNull("sRecurFrequency");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "dtNextDate" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string dtNextDate
        {
            get{ return m_dtNextDate; }
            set
            {
                m_dtNextDate = value;
                FieldToNotNull("dtNextDate");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "isMonthEnd" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public bool isMonthEnd
        {
            get{ return m_isMonthEnd; }
            set
            {
                m_isMonthEnd = value;
                FieldToNotNull("isMonthEnd");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "dtEndDate" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string dtEndDate
        {
            get{ return m_dtEndDate; }
            set
            {
                m_dtEndDate = value;
                FieldToNotNull("dtEndDate");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "iRecurCount" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public int iRecurCount
        {
            get{ return m_iRecurCount; }
            set
            {
                m_iRecurCount = value;
                FieldToNotNull("iRecurCount");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "iRecurAdvance" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public int iRecurAdvance
        {
            get{ return m_iRecurAdvance; }
            set
            {
                m_iRecurAdvance = value;
                FieldToNotNull("iRecurAdvance");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sRecurType" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sRecurType
        {
            get{ return m_sRecurType; }
            set
            {
                m_sRecurType = value;
                FieldToNotNull("sRecurType");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sRecurUser" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sRecurUser
        {
            get{ return m_sRecurUser; }
            set
            {
                m_sRecurUser = value;
                FieldToNotNull("sRecurUser");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sRecurNum" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sRecurNum
        {
            get{ return m_sRecurNum; }
            set
            {
                m_sRecurNum = value;
                // Null, empty or whitespace-only text such as "   " goes to FieldToNull, yet the
                // backing field keeps the value exactly as given.
                if (value == null || value.Trim() == "")
                    FieldToNull("sRecurNum");
                else
                    FieldToNotNull("sRecurNum");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sRecurDocus" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sRecurDocus
        {
            get{ return m_sRecurDocus; }
            set
            {
                m_sRecurDocus = value;
                // Same null-or-blank rule as sRecurNum.
                if (value == null || value.Trim() == "")
                    FieldToNull("sRecurDocus");
                else
                    FieldToNotNull("sRecurDocus");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sRecurXML" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1720:IdentifiersShouldNotContainTypeNames", MessageId="string")]
        public string sRecurXML
        {
            get{ return m_sRecurXML; }
            set
            {
                m_sRecurXML = value;
                FieldToNotNull("sRecurXML");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sInsert_id" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sInsert_id
        {
            get{ return m_sInsert_id; }
            set
            {
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "dtInsert_dt" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string dtInsert_dt
        {
            get{ return m_dtInsert_dt; }
            set
            {
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "sLastUpdate_id" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string sLastUpdate_id
        {
            get{ return m_sLastUpdate_id; }
            set
            {
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "dtLastUpdate_dt" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public string dtLastUpdate_dt
        {
            get{ return m_dtLastUpdate_dt; }
            set
            {
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }
		// ************************************************************
		/// <summary>
		/// Valor para a coluna "iConcurrency_id" que aceita Null da tabela jalrabexRecur.
		/// </summary>
		// ************************************************************
        public short iConcurrency_id
        {
            get{ return m_iConcurrency_id; }
            set
            {
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }
        /// <summary>
        /// Name of the data base table.
        /// </summary>
        public string TableName
        {
            get
            {
                return "jalrabexRecur";
            }
        }

        #endregion

        #region Construtores
		// ************************************************************
		/// <summary>
		/// Constructor of the RecurDC class.
		/// Sets the properties to its default values.
		/// </summary>
		// ************************************************************
        public RecurDC()
        {
			// The key is the single column iRecur_Id. Both the PrimaryKey and PK_jalrabexRecur
			// where filters match on this column.
			PKFields = new string[1];
			PKFields[0] = "iRecur_Id";
       }
        // ************************************************************
        /// <summary>
        /// Sets the class properties and sets the SQLConnection.
        /// </summary>
        /// <param name="cn">SQLConnection instance</param>
        // ************************************************************
        public RecurDC(SqlConnection cn)
            : this()
        {
            // this() runs first, so PKFields is already set when the connection is assigned.
            Connection = cn;
        }
        // ************************************************************
        /// <summary>
        /// Loads the class properties with the PK.
        /// </summary>
        /// <param name="iPK">iRecur_Id</param>
        // ************************************************************
        public virtual void LoadByPK(int iPK)
        {
            // Filter and key are set before SelectSQL, since WhereFilterGet reads both.
            // WhereFilter stays PrimaryKey after the call, so a later Open, GetDataSet, Delete or
            // UpdateSQL on this instance still targets this one key.
            WhereFilter = WhereFilters.PrimaryKey;
            iRecur_Id = iPK;

            m_DataSet = VALNOLIAUtility .getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            // Zero rows, or more than one, give index -1. FillProperties still runs with that
            // index.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            FillProperties();
        }
        // ************************************************************
        /// <summary>
        /// Inserts a record in the jalrabexRecur data base.
        /// </summary>
        // ************************************************************
        public virtual void Insert()
        {
            // InsertSQL() takes the new key as MAX(iRecur_Id) + 1 read over Connection and resets
            // iConcurrency_id to 1. It overwrites iRecur_Id when PKGenerate is true.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }
        // ************************************************************
        /// <summary>
        /// Updates a record in the jalrabexRecur data base. 
        /// </summary>
        /// <param name="iPK">iRecur_Id</param>
        // ************************************************************
        public virtual void UpdateByPK(int iPK)
        {
            // Based in Primary Keys
            WhereFilter = WhereFilters.PrimaryKey;

            // UpdateSQL raises iConcurrency_id by one in memory before the statement runs, whether
            // or not the stored row still carries the old value.
            this.iRecur_Id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
        }
        // ************************************************************
        /// <summary>
        /// Deletes a record into the jalrabexRecur data base. 
        /// </summary>
        /// <param name="iPK">iRecur_Id</param>
        // ************************************************************
        public virtual void DeleteByPK(int iPK)
        {
            // Based in Primary Keys
            WhereFilter = WhereFilters.PrimaryKey;

            this.iRecur_Id = iPK;

            // DeleteSQL adds no iConcurrency_id condition, so the row is removed whatever its
            // version.
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
        }
        // ************************************************************
        /// <summary>
        /// Deletes a record into the jalrabexRecur data base.
        /// </summary>
        /// <param name="isZeroRowsOK">Not used.</param>
        // ************************************************************
        public virtual void Delete(bool isZeroRowsOK)
        {
            // The current WhereFilter decides what is removed. With None the statement has no
            // WHERE clause and covers every row of the table. With a value outside the enum it
            // matches no row.
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        // ************************************************************
        /// <summary>
        /// Opens a cursor in the jalrabexRecur table.
        /// Cursor is read by the Read method.
        /// </summary>
		/// <param name="isUseBuffer">Indicates that VALNOLIAUtility.getDataSetBuffer
		/// will be used instead of VALNOLIAUtility.getDataSet method.</param>
        // ************************************************************
        public void Open(bool isUseBuffer)
        {
            // The index is reset before loading so the first Read returns row 0. RowCount reflects
            // this result from here on.
            iDataTableIndex = 0;

			if(isUseBuffer) 
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
				m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
        // ************************************************************
        /// <summary>
        /// One interaction of cursor. Based in the page counter variable iDataTableIndex.
        /// Before do the first Read(), use the Open() method.
        /// </summary>
        /// <returns>True or False.</returns>
        // ************************************************************
        public bool Read()
        {
            // Open, LoadByPK or GetDataSet must have filled m_DataSet first. Example with 3 rows:
            // calls at index 0, 1 and 2 return true, and the fourth sees 3 > 2 and returns false.
            // An empty result returns false on the first call, since 0 > -1.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;

            // The row is copied before the index moves, so after Read the index points at the next
            // row, not the one now in the properties.
            FillProperties();

            iDataTableIndex ++;

            return true;
        }
        // ************************************************************
        /// <summary>
        /// Executes the SQL query jalrabexRecur.SelectSQL and returns the data into
        /// the class DataSet variable. 
        /// </summary>
        /// <returns>DataSet</returns>
        // ************************************************************
        public DataSet GetDataSet()
        {
            // Only m_DataSet is replaced. iDataTableIndex and m_TotalRows keep their earlier
            // values, so RowCount still returns the count from the last Open or LoadByPK.
            this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }
        // ************************************************************
        /// <summary>
        /// SELECT SQL. Can control the columns and rows using 
        /// SelectFilter and WhereFilter properties.
        /// </summary>
        /// <returns>A string with the SELECT SQL statement.</returns>
        // ************************************************************
        public override string SelectSQL()
        {
            string sSQL;

			switch(m_SelectFilter)
			{
				// The custom string is returned as it stands. WhereFilter and OrderByFilter are
				// not appended to it.
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;

                case SelectFilters.All:
                // Any value other than the custom one, including undefined enum values, builds
                // SELECT * with the current where and order clauses.
                default:
    	            sSQL = "SELECT * FROM jalrabexRecur " +
    	                    WhereFilterGet() +
    	                    OrderByFilterGet();
                    break;
			}
            return sSQL;
        }
        // ************************************************************
        /// <summary>
        /// INSERT SQL. 
        /// </summary>
        /// <returns>A string with the INSERT SQL statement.</returns>
        // ************************************************************
        public override string InsertSQL()
        {
            // The key is read on Connection here, and inside tr in the overload below. Both run
            // the MAX query even when PKGenerate is false.
            return InsertSQL(GetNewPrimaryKey());
        }
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }
        // ************************************************************
        /// <summary>
        /// INSERT SQL.  
        /// This uses a own primary key.
        /// </summary>
        /// <param name="iNextID">Primary key to be used in Insert statement.</param>
        /// <returns>A string with the INSERT SQL statement.</returns>
        // ************************************************************
        public override string InsertSQL(int iNextID)
        {
            // This class has concurrency control
            iConcurrency_id = 1;

            // Every new row starts at concurrency 1 whatever value was held before. iNextID
            // replaces iRecur_Id only when PKGenerate is true.
            if (m_PKGenerate)
                this.iRecur_Id = iNextID;

            // The column list and the VALUES list are in the same order, 21 entries each. A column
            // added to one has to go in at the same position in the other. Each value helper
            // receives the column name along with the value.
            string sSQL = "INSERT INTO jalrabexRecur (iRecur_Id";
               sSQL +=  ", sCompanyCode";
               sSQL +=  ", sDocuType";
               sSQL +=  ", sDocuNum";
               sSQL +=  ", sRecurName";
               sSQL +=  ", sRecurFrequency";
               sSQL +=  ", dtNextDate";
               sSQL +=  ", isMonthEnd";
               sSQL +=  ", dtEndDate";
               sSQL +=  ", iRecurCount";
               sSQL +=  ", iRecurAdvance";
               sSQL +=  ", sRecurType";
               sSQL +=  ", sRecurUser";
               sSQL +=  ", sRecurNum";
               sSQL +=  ", sRecurDocus";
               sSQL +=  ", sRecurXML";
               sSQL +=  ", sInsert_id";
               sSQL +=  ", dtInsert_dt";
               sSQL +=  ", sLastUpdate_id";
               sSQL +=  ", dtLastUpdate_dt";
               sSQL +=  ", iConcurrency_id" +
                        ") VALUES (" + this.iRecur_Id + ", " +StringToSQLCMDValue("sCompanyCode", 
                        this.sCompanyCode)+ ", " +StringToSQLCMDValue("sDocuType", 
                        this.sDocuType)+ ", " +StringToSQLCMDValue("sDocuNum", 
                        this.sDocuNum)+ ", " +StringToSQLCMDValue("sRecurName", 
                        this.sRecurName)+ ", " +StringToSQLCMDValue("sRecurFrequency", 
                        this.sRecurFrequency)+ ", " +DateTimeToSQLCMDValue("dtNextDate", 
                        this.dtNextDate)+ ", " +BoolToSQLCMDValue("isMonthEnd", 
                        this.isMonthEnd)+ ", " +DateTimeToSQLCMDValue("dtEndDate", 
                        this.dtEndDate)+ ", " +Int32ToSQLCMDValue("iRecurCount", 
                        this.iRecurCount)+ ", " +Int32ToSQLCMDValue("iRecurAdvance", 
                        this.iRecurAdvance)+ ", " +StringToSQLCMDValue("sRecurType", 
                        this.sRecurType)+ ", " +StringToSQLCMDValue("sRecurUser", 
                        this.sRecurUser)+ ", " +StringToSQLCMDValue("sRecurNum", 
                        this.sRecurNum)+ ", " +StringToSQLCMDValue("sRecurDocus", 
                        this.sRecurDocus)+ ", " +StringToSQLCMDValue("sRecurXML", 
                        this.sRecurXML)+ ", " +StringToSQLCMDValue("sInsert_id", 
                        this.sInsert_id)+ ", " +DateTimeToSQLCMDValue("dtInsert_dt", 
                        this.dtInsert_dt)+ ", " +StringToSQLCMDValue("sLastUpdate_id", 
                        this.sLastUpdate_id)+ ", " +DateTimeToSQLCMDValue("dtLastUpdate_dt", 
                        this.dtLastUpdate_dt)+ ", " +Int16ToSQLCMDValue("iConcurrency_id", 
                        this.iConcurrency_id)+")";

            return sSQL;
        }
        // ************************************************************
        /// <summary>
        /// UPDATE SQL. 
        /// Controlled by Concurrency.
        /// </summary>
        /// <returns>A string with the UPDATE SQL statement.</returns>
        // ************************************************************
        public override string UpdateSQL()
        {
            // This class has concurrency control in the update statement
            short iOldConcurrency_id = iConcurrency_id;
            // Example: with a held value of 4, the statement writes 5 and, under a key filter,
            // matches only a row whose stored value is still 4. In an unchecked context 32767 + 1
            // wraps to -32768.
            iConcurrency_id += 1;

                  string sSQL = "UPDATE jalrabexRecur SET ";
                         sSQL +=  "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
                         sSQL +=  "sDocuType = " + StringToSQLCMDValue("sDocuType", this.sDocuType) + ", ";
                         sSQL +=  "sDocuNum = " + StringToSQLCMDValue("sDocuNum", this.sDocuNum) + ", ";
                         sSQL +=  "sRecurName = " + StringToSQLCMDValue("sRecurName", this.sRecurName) + ", ";
                         sSQL +=  "sRecurFrequency = " + StringToSQLCMDValue("sRecurFrequency", this.sRecurFrequency) + ", ";
                         sSQL +=  "dtNextDate = " + DateTimeToSQLCMDValue("dtNextDate", this.dtNextDate) + ", ";
                         sSQL +=  "isMonthEnd = " + BoolToSQLCMDValue("isMonthEnd", this.isMonthEnd) + ", ";
                         sSQL +=  "dtEndDate = " + DateTimeToSQLCMDValue("dtEndDate", this.dtEndDate) + ", ";
                         sSQL +=  "iRecurCount = " + Int32ToSQLCMDValue("iRecurCount", this.iRecurCount) + ", ";
                         sSQL +=  "iRecurAdvance = " + Int32ToSQLCMDValue("iRecurAdvance", this.iRecurAdvance) + ", ";
                         sSQL +=  "sRecurType = " + StringToSQLCMDValue("sRecurType", this.sRecurType) + ", ";
                         sSQL +=  "sRecurUser = " + StringToSQLCMDValue("sRecurUser", this.sRecurUser) + ", ";
                         sSQL +=  "sRecurNum = " + StringToSQLCMDValue("sRecurNum", this.sRecurNum) + ", ";
                         sSQL +=  "sRecurDocus = " + StringToSQLCMDValue("sRecurDocus", this.sRecurDocus) + ", ";
                         sSQL +=  "sRecurXML = " + StringToSQLCMDValue("sRecurXML", this.sRecurXML) + ", ";
                         sSQL +=  "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
                         sSQL +=  "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
                         sSQL +=  "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
                         sSQL +=  "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
                         sSQL +=  "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";

            // Drops the trailing ", " left by the last SET item before the WHERE clause is
            // appended.
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
            // The version check is appended only for the two key filters. Under the other filters
            // the update runs without it but still writes the raised counter.
            if (WhereFilter == WhereFilters.PrimaryKey || WhereFilter == WhereFilters.PK_jalrabexRecur)
                sSQL += " AND iConcurrency_id = " + iOldConcurrency_id;

            return sSQL;
        }
        // ************************************************************
        /// <summary>
        /// DELETE SQL.
        /// </summary>
        /// <returns>A string with the DELETE SQL statement.</returns>
        // ************************************************************
        public override string DeleteSQL()
        {
            // No concurrency condition is added here. Which rows are removed depends only on
            // WhereFilter.
            string sSQL = "DELETE FROM jalrabexRecur ";
                    sSQL += WhereFilterGet();

            return sSQL;
        }

        // ************************************************************
        /// <summary>
        /// Returns the string referent to the WHERE SQL statement. Based 
        /// in the WhereFilter property.
        /// </summary>
        /// <returns>A string with the WHERE statement.</returns>
        // ************************************************************
        public string WhereFilterGet()
        {
            switch (WhereFilter)
            {
            	case WhereFilters.sCompanyCode:
            		// The company code goes through ConvertStringForSQL and is quoted. The integer
            		// key is written as a bare number.
            		return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexRecur:
					return " WHERE iRecur_Id = " + iRecur_Id + "";
				case WhereFilters.ISCDWhereCustom:
					// The custom text follows a single space as it stands, so it has to carry its
					// own WHERE keyword. The custom order string differs: it gets ORDER BY
					// prepended.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iRecur_Id = " + iRecur_Id + "";
				case WhereFilters.None:
					return "";
				default:
					// A value outside the enum yields a clause that matches no row. SELECT then
					// returns nothing, and UPDATE or DELETE change nothing.
					return " WHERE 0 = 1";
            }
        }
        // ************************************************************
        /// <summary>
        /// Returns the string referent to the ORDER BY SQL statement. Based 
        /// in the OrderByFilter property.
        /// </summary>
        /// <returns>A string with the ORDER BY statement.</returns>
        // ************************************************************
        public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                case OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom:
					// VALNOLIAOrderByCustom holds only the column list. The keyword is added here.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
            	default:
            		return "";
			}
        }

        // ************************************************************
        /// <summary>
        /// Returns the number of the rows in the cursor.
        /// </summary>
        /// <returns>Integer value with the number of the rows.</returns>
        // ************************************************************
        public int RowCount()
        {
            // Only LoadByPK and Open set this value.
            return m_TotalRows;
        }

        // ************************************************************
        /// <summary>
        /// Fills the class properties with the values read from the database.
        /// </summary>
        // ************************************************************
        private void FillProperties()
        {
            // initialize properties
            AllFieldToNull();

            // Backing fields are written directly, bypassing the setters. After AllFieldToNull, no
            // per-column FieldToNotNull or FieldToNull call happens here.
            m_iRecur_Id = FieldToInt32("iRecur_Id");
            m_sCompanyCode= FieldToString("sCompanyCode");
            m_sDocuType= FieldToString("sDocuType");
            m_sDocuNum= FieldToString("sDocuNum");
            m_sRecurName= FieldToString("sRecurName");
            m_sRecurFrequency= FieldToString("sRecurFrequency");
            m_dtNextDate= FieldToDateTime("dtNextDate");
            m_isMonthEnd= FieldToBool("isMonthEnd");
            m_dtEndDate= FieldToDateTime("dtEndDate");
            m_iRecurCount= FieldToInt32("iRecurCount");
            m_iRecurAdvance= FieldToInt32("iRecurAdvance");
            m_sRecurType= FieldToString("sRecurType");
            m_sRecurUser= FieldToString("sRecurUser");
            m_sRecurNum= FieldToString("sRecurNum");
            m_sRecurDocus= FieldToString("sRecurDocus");
            m_sRecurXML= FieldToString("sRecurXML");
            m_sInsert_id= FieldToString("sInsert_id");
            m_dtInsert_dt= FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id= FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt= FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id= FieldToInt16("iConcurrency_id");
        }
        // ************************************************************
        /// <summary>
        /// Export the class properties and its values in XML format
        /// </summary>
        /// <param name="xmlw">XmlWriter instance.</param>
        // ************************************************************
        public void SaveAsXML(XmlWriter xmlw)
        {
            // iRecur_Id is written as an attribute and every other column as a child element.
            // LoadFromXML reads the same names and shape, so a rename must change both methods.
            xmlw.WriteStartElement("Recur");

                xmlw.WriteAttributeString("iRecur_Id", m_iRecur_Id.ToString());
                xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
                xmlw.WriteElementString("sDocuType", m_sDocuType);
                xmlw.WriteElementString("sDocuNum", m_sDocuNum);
                xmlw.WriteElementString("sRecurName", m_sRecurName);
                xmlw.WriteElementString("sRecurFrequency", m_sRecurFrequency);
                xmlw.WriteElementString("dtNextDate", m_dtNextDate);
                // bool.ToString gives "True" or "False", which Convert.ToBoolean in LoadFromXML
                // parses back.
                xmlw.WriteElementString("isMonthEnd", m_isMonthEnd.ToString());
                xmlw.WriteElementString("dtEndDate", m_dtEndDate);
                xmlw.WriteElementString("iRecurCount", m_iRecurCount.ToString());
                xmlw.WriteElementString("iRecurAdvance", m_iRecurAdvance.ToString());
                xmlw.WriteElementString("sRecurType", m_sRecurType);
                xmlw.WriteElementString("sRecurUser", m_sRecurUser);
                xmlw.WriteElementString("sRecurNum", m_sRecurNum);
                xmlw.WriteElementString("sRecurDocus", m_sRecurDocus);
                xmlw.WriteElementString("sRecurXML", m_sRecurXML);
                xmlw.WriteElementString("sInsert_id", m_sInsert_id);
                xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
                xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
                xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
                xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// This goes through the public setters, so each column is passed to FieldToNotNull, or to
        /// FieldToNull for blank sRecurNum and sRecurDocus. A missing element makes the indexer
        /// return null, and reading InnerText then throws NullReferenceException. A missing
        /// iRecur_Id attribute does the same on the first line.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            this.iRecur_Id = ConvertToInt32(xmlData.Attributes["iRecur_Id"].Value);
            this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
            this.sDocuType = xmlData["sDocuType"].InnerText;
            this.sDocuNum = xmlData["sDocuNum"].InnerText;
            this.sRecurName = xmlData["sRecurName"].InnerText;
            this.sRecurFrequency = xmlData["sRecurFrequency"].InnerText;
            this.dtNextDate = xmlData["dtNextDate"].InnerText;
            this.isMonthEnd = System.Convert.ToBoolean(xmlData["isMonthEnd"].InnerText);
            this.dtEndDate = xmlData["dtEndDate"].InnerText;
            this.iRecurCount = ConvertToInt32(xmlData["iRecurCount"].InnerText);
            this.iRecurAdvance = ConvertToInt32(xmlData["iRecurAdvance"].InnerText);
            this.sRecurType = xmlData["sRecurType"].InnerText;
            this.sRecurUser = xmlData["sRecurUser"].InnerText;
            this.sRecurNum = xmlData["sRecurNum"].InnerText;
            this.sRecurDocus = xmlData["sRecurDocus"].InnerText;
            this.sRecurXML = xmlData["sRecurXML"].InnerText;
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws FormatException on empty text and OverflowException outside
            // -32768..32767.
            this.iConcurrency_id = System.Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }
		#endregion

		#region Get next number
		// ************************************************************
		/// <summary>
		/// Gets the next primery key number using SQL MAX function.
		/// </summary>
		/// <returns>integer value</returns>
		// ************************************************************
		public int GetNewPrimaryKey()
        {
            // Example: a highest stored key of 41 gives 42. MAX returns NULL on an empty table, so
            // the first key then depends on how ConvertToInt32 treats that value.
            string query = "SELECT MAX(iRecur_Id) FROM jalrabexRecur";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(query, Connection )) + 1;
		}
		// ************************************************************
		/// <summary>
		/// Gets the next primery key number using SQL MAX function.
		/// </summary>
		/// <returns>integer value</returns>
		// ************************************************************
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
            string query = "SELECT MAX(iRecur_Id) FROM jalrabexRecur";
            // This is the same query run inside tr. The cast selects the ExecuteScalar overload
            // that takes a transaction, so the read runs under that transaction.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(query, (IDbTransaction)tr)) + 1;
		}
		#endregion
    }
}
