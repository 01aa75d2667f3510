/*
 * Maps rows of the jalrabexSqlTime_Log table onto fields of one object and builds the SQL text
 * that reads and writes those rows. The three filter enums decide which WHERE and ORDER BY clauses
 * SelectSQL, UpdateSQL and DeleteSQL append, so a caller sets WhereFilter and the field that
 * filter reads before generating SQL. Statements run through VALNOLIAUtility on Connection.
 * Results are kept in m_DataSet and m_TotalRows, and the inherited iDataTableIndex picks the row
 * that FillProperties copies into the fields. Reading is Open followed by Read until it returns
 * false, and LoadByPK does the same for one key. New keys are MAX(iSql_id) + 1, and
 * iConcurrency_id is set to 1 by InsertSQL and raised by one on each UpdateSQL call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data Layer Object generate for table : SqlTime_Log.
	/// </summary>
	/// 
	public class SqlTime_LogDC : ISCDDC
	{
		#region Enums

		public enum SelectFilters
		{
			All = 0,
			/// <summary>
			/// Makes SelectSQL return the inherited VALNOLIASelectCustom text as the whole
			/// statement, ignoring the where and order filters.
			/// </summary>
			VALNOLIASelectCustom = 255
		}

		public enum WhereFilters
		{
			sSqlQuery = 1,
			/// <summary>
			/// Produces the same clause as PrimaryKey.
			/// </summary>
			PK_jalrabexSqlTime_Log = 2,
			None = 0,
			VALNOLIAWhereCustom = 255,
			/// <summary>
			/// Set by LoadByPK, UpdateByPK and DeleteByPK, and left in place afterwards, so later
			/// SelectSQL or DeleteSQL calls keep filtering on iSql_id.
			/// </summary>
			PrimaryKey = 256
		}

		public enum OrderByFilters
		{
			sSqlQuery = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}
		#endregion


		#region Attributes

		/// <summary>
		/// With All and None, a fresh object's SelectSQL reads the whole table in no set order.
		/// </summary>
		private SelectFilters m_SelectFilter = SelectFilters.All;
		private WhereFilters m_WhereFilter = WhereFilters.None;
		private OrderByFilters m_OrderByFilter = OrderByFilters.None;


		/// <summary>
		/// When true, InsertSQL replaces iSql_id with the computed next key; when false, whatever
		/// iSql_id the caller set is inserted.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iSql_id;
		private string m_sSqlQuery = "";
		/// <summary>
		/// Date columns are held as strings and go through DateTimeToSQLCMDValue when SQL is built.
		/// </summary>
		private string m_dtSqlStart;
		private string m_dtSqlEnd;
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Not part of any WHERE clause; only written as a column value.
		/// </summary>
		private short m_iConcurrency_id;

		#endregion

		#region Constructor

		public SqlTime_LogDC()
		{
            // Records iSql_id as the single key column in the inherited PKFields array.
            PKFields = new string[1]; PKFields[0] = "iSql_id";
		}

		public SqlTime_LogDC(SqlConnection cn)
			: this()
		{
			// Every statement that takes no transaction runs on this connection.
			Connection = cn;
		}
		#endregion

		#region Public Properties
	
		/// <summary>
		/// Select Filters for the Select SQL statemnt.
		/// </summary>
		public SelectFilters SelectFilter
		{
			get { return m_SelectFilter; }
			set { m_SelectFilter = value; }
		}

		/// <summary>
		/// Where Filters for the Select SQL statemnt.
		/// </summary>
		public WhereFilters WhereFilter
		{
			get { return m_WhereFilter; }
			set { m_WhereFilter = value; }
		}

		/// <summary>
		/// Order By Filters for the Select SQL statemnt.
		/// </summary>
		public OrderByFilters OrderByFilter
		{
			get { return m_OrderByFilter; }
			set { m_OrderByFilter = value; }
		}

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
		#endregion

		#region attributes property

		/// <summary>
		/// Attribute iSql_id
		/// Attribute type: int
		/// </summary>
		public int iSql_id
		{
			get
			{
				return m_iSql_id;
			}

			// Unlike the other column setters, this one does not call FieldToNotNull.
			set
			{
				m_iSql_id = value;
			}
		}

		public string TableName
		{
			get
			{
				// Only GetNewPrimaryKey reads this; the other SQL builders write the table name
				// literally, so both must change together.
				return "jalrabexSqlTime_Log";
			}
		}

		/// <summary>
		/// Attribute sSqlQuery
		/// Attribute type: System.String
		/// </summary>
		public string sSqlQuery
		{
			get
			{
				return m_sSqlQuery;
			}

			set
			{
				m_sSqlQuery = value;
				// Each column setter stores the value and then passes its column name to
				// FieldToNotNull; FillProperties bypasses this by writing the fields directly,
				// while LoadFromXML goes through the setters.
				FieldToNotNull("sSqlQuery");
			}
		}

		/// <summary>
		/// Attribute dtSqlStart
		/// Attribute type: System.DateTime
		/// </summary>
		public string dtSqlStart
		{
			get
			{
				return m_dtSqlStart;
			}

			set
			{
				m_dtSqlStart = value;
				FieldToNotNull("dtSqlStart");
			}
		}

		/// <summary>
		/// Attribute dtSqlEnd
		/// Attribute type: System.DateTime
		/// </summary>
		public string dtSqlEnd
		{
			get
			{
				return m_dtSqlEnd;
			}

			set
			{
				m_dtSqlEnd = value;
				FieldToNotNull("dtSqlEnd");
			}
		}

		/// <summary>
		/// Attribute sInsert_id
		/// Attribute type: System.String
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

		/// <summary>
		/// Attribute dtInsert_dt
		/// Attribute type: System.DateTime
		/// </summary>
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

		/// <summary>
		/// Attribute sLastUpdate_id
		/// Attribute type: System.String
		/// </summary>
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

		/// <summary>
		/// Attribute dtLastUpdate_dt
		/// Attribute type: System.DateTime
		/// </summary>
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
		/// Attribute iConcurrency_id
		/// Attribute type: System.Int16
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

		#endregion

		#region Methods

		/// <summary>
		/// Selects by key. The cursor is set to row 0 only when exactly one row comes back,
		/// otherwise to -1, and FillProperties runs in both cases.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
            WhereFilter = WhereFilters.PrimaryKey;
            iSql_id = iPK;
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

            if (m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1; 

            FillProperties();
		}

        /// <summary>
        /// Delegates to the inherited InsertInOwnTransaction.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// UpdateSQL raises iConcurrency_id on this object as a side effect; the WHERE clause
        /// matches on iSql_id alone.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iSql_id = iPK;  
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iSql_id = iPK;  
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

        /// <summary>
        /// Deletes whatever rows the current WhereFilter selects; with None, DeleteSQL has no WHERE
        /// clause and targets every row in the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public void Open(bool isUseBuffer)
        {
            // Resets the cursor so the first Read returns the first row of the new result.
            iDataTableIndex = 0;
           
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        //Connement - Reads from the memory based on the SQL invoked in Open
        public bool Read()
        {
            // With 3 rows, calls read indexes 0, 1 and 2 and return true; the fourth sees 3 > 2
            // and returns false.
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
                return false;
            }
            else
            {
                // Fills from the current index before advancing, so the fields hold the row just
                // read.
                FillProperties();
                iDataTableIndex++;
                return true;
            }
        }

        public DataSet GetDataSet()
        {
            // Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

		#region SQL methods
		public override string SelectSQL() 
		{
			switch (m_SelectFilter)
			{
				case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;

				default :
                    // Example: WhereFilter and OrderByFilter both sSqlQuery give SELECT * FROM
                    // jalrabexSqlTime_Log, then WHERE sSqlQuery = '...' and ORDER BY sSqlQuery.
                    return "SELECT * FROM " + "jalrabexSqlTime_Log" + " " + WhereFilterGet() + OrderByFilterGet();
			}
		}

        public override string InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        public override string InsertSQL(SqlTransaction tr)
        {
            // Reads the next key inside tr under UPDLOCK and HOLDLOCK, so the computed key and the
            // insert share that transaction.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override string InsertSQL(int iNextID)
        {
            // Goes through the setter, so FieldToNotNull is also called for iConcurrency_id.
            iConcurrency_id = 1;
            if (m_PKGenerate) m_iSql_id = iNextID;

            // The column list here and the VALUES list below must stay in the same order.
            string sSQL = "INSERT INTO " + "jalrabexSqlTime_Log" + " (iSql_id";
            sSQL += ", " + "sSqlQuery";
            sSQL += ", " + "dtSqlStart";
            sSQL += ", " + "dtSqlEnd";
            sSQL += ", " + "sInsert_id";
            sSQL += ", " + "dtInsert_dt";
            sSQL += ", " + "sLastUpdate_id";
            sSQL += ", " + "dtLastUpdate_dt";
            sSQL += ", " + "iConcurrency_id";
            // The key is written as a bare integer literal.
            sSQL += ") VALUES (" + m_iSql_id;
            sSQL += ", " + StringToSQLCMDValue("sSqlQuery", sSqlQuery);
            sSQL += ", " + DateTimeToSQLCMDValue("dtSqlStart", dtSqlStart);
            sSQL += ", " + DateTimeToSQLCMDValue("dtSqlEnd", dtSqlEnd);
            sSQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);

            sSQL += ")";

            return sSQL;
        }

        public override string UpdateSQL()
        {
            // Raised every time the text is built, even if the statement is never executed.
            iConcurrency_id += 1;          
            
            string sSQL = "UPDATE " + "jalrabexSqlTime_Log" + " SET ";
			sSQL += "sSqlQuery" + " = " + StringToSQLCMDValue("sSqlQuery", sSqlQuery) + ", ";
			sSQL += "dtSqlStart" + " = " + DateTimeToSQLCMDValue("dtSqlStart", dtSqlStart) + ", ";
			sSQL += "dtSqlEnd" + " = " + DateTimeToSQLCMDValue("dtSqlEnd", dtSqlEnd) + ", ";
			sSQL += "sInsert_id" + " = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL += "dtInsert_dt" + " = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id" + " = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt" + " = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id" + " = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Drops the trailing comma and space left after the last assignment, then appends the
			// where clause, e.g. " WHERE iSql_id = 5" under PrimaryKey.
			sSQL = sSQL.Substring(0, sSQL.Length -2 ) + WhereFilterGet();

			
            return sSQL;
        }

        public override string DeleteSQL()
        {
            string sSQL = "DELETE FROM " + "jalrabexSqlTime_Log" + " ";
            // An empty filter leaves the statement without a WHERE clause.
            sSQL += WhereFilterGet();


            return sSQL;
        }
        #endregion

        #region SQL Custom Methods
        public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
				case WhereFilters.sSqlQuery :
					// The value goes through ConvertStringForSQL before being wrapped in single
					// quotes.
					return " WHERE sSqlQuery = '" + ConvertStringForSQL(sSqlQuery) + "'";
				case WhereFilters.PK_jalrabexSqlTime_Log :
					return " WHERE iSql_id = " + iSql_id;
				case WhereFilters.VALNOLIAWhereCustom :
                    // Only a space is prepended, so the custom text must carry its own WHERE
                    // keyword, unlike the custom ORDER BY below.
                    return " " + VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
                    return " WHERE iSql_id = " + iSql_id;
                case WhereFilters.None:
					return "";
                default:
					// Reached only by enum values not listed above, and matches no rows.
					return " WHERE 0 = 1";
			}
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
				case OrderByFilters.sSqlQuery :
					return " ORDER BY sSqlQuery";
				case OrderByFilters.VALNOLIAOrderByCustom :
                    // ORDER BY is added here, so the custom text supplies only the column list.
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    return "";
				default :
					return "";
			}
		}
        #endregion

        public int RowCount()
        {
            // Reflects the last Open or LoadByPK; GetDataSet does not update it.
            return m_TotalRows;
        }

        private void FillProperties()
        {
            // Calls AllFieldToNull first, then reads each column of the row at iDataTableIndex
            // into its backing field.
            AllFieldToNull();
            m_iSql_id = FieldToInt32("iSql_id");
            m_sSqlQuery = FieldToString("sSqlQuery");
            m_dtSqlStart = FieldToDateTime("dtSqlStart");
            m_dtSqlEnd = FieldToDateTime("dtSqlEnd");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
        }
               
        #region XML Serialization Support
        /// <summary>
        /// Saves the DataClass properties to compact XML.
        /// </summary>
        /// <param name="xmlw">An opened XmlWriter.</param>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("SqlTime_Log");
            // The key goes out as an attribute and every other column as a child element, the same
            // shape LoadFromXML reads back.
            xmlw.WriteAttributeString("iSql_id", m_iSql_id.ToString());
            xmlw.WriteElementString("sSqlQuery", m_sSqlQuery);
            xmlw.WriteElementString("dtSqlStart", m_dtSqlStart);
            xmlw.WriteElementString("dtSqlEnd", m_dtSqlEnd);
            xmlw.WriteElementString("sInsert_id", m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

            xmlw.WriteEndElement();
        }
        /// <summary>
        /// Loads the DataClass properties from compact XML.
        /// </summary>
        /// <param name="xmlData">A node that represest this object state.</param>
        public void LoadFromXML(XmlNode xmlData)
        {
             // Every element must be present, because the XmlNode indexer returns null for a
             // missing child and InnerText on it throws.
             iSql_id = ConvertToInt32(xmlData.Attributes["iSql_id"].Value);
            sSqlQuery = xmlData["sSqlQuery"].InnerText;
            dtSqlStart = xmlData["dtSqlStart"].InnerText;
            dtSqlEnd = xmlData["dtSqlEnd"].InnerText;
            sInsert_id = xmlData["sInsert_id"].InnerText;
            dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            // Convert.ToInt16 throws on text that is not a number or lies outside the short range.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
    
        }
        #endregion
        public int GetNewPrimaryKey()
        {
            string sSQL = "SELECT MAX(iSql_id) FROM " + TableName;
            // Example: if the largest stored key is 41, this returns 42.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }
        
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps the range read by MAX locked until the transaction ends,
            // so another caller using this overload waits instead of reading the same maximum.
            string sSQL = "SELECT MAX(iSql_id) FROM " + TableName + " WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }
        #endregion

	}
}
