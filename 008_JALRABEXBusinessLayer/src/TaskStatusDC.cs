/*
 * Maps rows of the jalrabexTaskStatus table onto properties and builds the SQL text that reads,
 * inserts, updates and deletes them. The three filter enums choose which WHERE and ORDER BY
 * clauses SelectSQL, UpdateSQL and DeleteSQL append, so callers set the filters and the key or
 * column properties before asking for SQL. Reads store their result in m_DataSet through
 * VALNOLIAUtility, and Open followed by repeated Read walks the rows, using iDataTableIndex as the
 * cursor and FillProperties to copy each row into the fields. Inserts take one more than the
 * current maximum id as the key, and iConcurrency_id is set to 1 on insert and raised by one for
 * each update. One record can also be written to and read back from XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
namespace JALRABEX.BusinessLayer
{
	public class TaskStatusDC : ISCDDC
	{
		/// <summary>
		/// ISCDSelectCustom makes SelectSQL return VALNOLIASelectCustom as it stands, so the WHERE
		/// and ORDER BY filters are ignored; any other value builds the generated SELECT.
		/// </summary>
		public enum SelectFilters
		{
			All = 0,
			ISCDSelectCustom = 255,
		}

		/// <summary>
		/// Each value picks one clause in WhereFilterGet. PK_jalrabexTaskStatus and PrimaryKey give
		/// the same key clause, and a value outside the listed cases gives " WHERE 0 = 1", which
		/// matches no row.
		/// </summary>
		public enum WhereFilters
		{
			None = 0,
			sCompanyCode = 1,
			PK_jalrabexTaskStatus = 2,
			ISCDWhereCustom = 255,
			PrimaryKey = 256,
		}

		/// <summary>
		/// Read only by OrderByFilterGet; None and any unlisted value add no ORDER BY clause.
		/// </summary>
		public enum OrderByFilters
		{
			None = 0,
			sCompanyCode = 1,
			ISCDOrderByCustom = 255,
		}

		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL overwrites m_iTaskStatus_id with the generated key; when false, the
		/// id already set on the object is inserted.
		/// </summary>
		private bool m_PKGenerate = true;

		private int m_iTaskStatus_id;
		private string m_sCompanyCode = "";
		private string m_sTaskStatus = "";
		/// <summary>
		/// The audit columns, including the two date columns, are held as strings and start as
		/// null, while m_sCompanyCode and m_sTaskStatus start as empty strings.
		/// </summary>
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private Int16 m_iConcurrency_id;

        public TaskStatusDC()
		{
			// Names the key column for the base class; the connection constructor chains here so
			// every instance sets it.
			PKFields = new string[1];
			PKFields[0] = "iTaskStatus_id";
		}

        public TaskStatusDC(SqlConnection cn) : this()
		{
			Connection = cn;
		}

        public SelectFilters SelectFilter { get { return m_SelectFilter; } set { m_SelectFilter = value; } }

        public WhereFilters WhereFilter { get { return m_WhereFilter; } set { m_WhereFilter = value; } }

        public OrderByFilters OrderByFilter { get { return m_OrderByFilter; } set { m_OrderByFilter = value; } }

        public bool PKGenerate { get { return m_PKGenerate; } set { m_PKGenerate = value; } }
      
        public int iTaskStatus_id { get { return m_iTaskStatus_id; } set { m_iTaskStatus_id = value; } }

        public string TableName { get { return "jalrabexTaskStatus"; } }

        /// <summary>
        /// Each column setter also passes the column name to FieldToNotNull. FillProperties writes
        /// the backing fields directly, so loading from the database skips these calls.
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
				FieldToNotNull( "sCompanyCode" );
			}
		}

        public string sTaskStatus
		{ 
			get
			{
				return m_sTaskStatus;
			}
			set
			{
				m_sTaskStatus = value;
				FieldToNotNull( "sTaskStatus" );
			}
		}

        public string sInsert_id
		{ 
			get
			{
				return m_sInsert_id;
			}
			set
			{
				m_sInsert_id = value;
				FieldToNotNull( "sInsert_id" );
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
				FieldToNotNull( "dtInsert_dt" );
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
				FieldToNotNull( "sLastUpdate_id" );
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
				FieldToNotNull( "dtLastUpdate_dt" );
			}
		}

        /// <summary>
        /// InsertSQL sets this to 1 and UpdateSQL raises it through this setter, so building SQL
        /// also changes the object.
        /// </summary>
        public Int16 iConcurrency_id
		{ 
			get
			{
				return m_iConcurrency_id;
			}
			set
			{
				m_iConcurrency_id = value;
				FieldToNotNull( "iConcurrency_id" );
			}
		}

        /// <summary>
        /// Leaves WhereFilter set to PrimaryKey, so later SelectSQL, UpdateSQL or DeleteSQL calls
        /// on this object also target this key until the filter is changed. The cursor is 0 only
        /// when exactly one row came back, and -1 for zero or several rows.
        /// </summary>
        public virtual void LoadByPK( int iPK )
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iTaskStatus_id = iPK;
			m_DataSet = VALNOLIAUtility.getDataSet( SelectSQL(), Connection );
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if ( m_TotalRows == 1 )
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;
			FillProperties();
		}

        /// <summary>
        /// InsertSQL() runs its own MAX query on Connection to pick the key before the INSERT is
        /// executed.
        /// </summary>
        public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery( InsertSQL(), Connection );
		}

        public virtual void UpdateByPK( int iPK )
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iTaskStatus_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery( UpdateSQL(), Connection );
		}

        public virtual void DeleteByPK( int iPK )
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iTaskStatus_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery( DeleteSQL(), Connection );
		}

        /// <summary>
        /// Deletes whatever the current WhereFilter selects; with WhereFilters.None the clause is
        /// empty, so the statement has no WHERE. The isZeroRowsOK argument is not read in this
        /// body.
        /// </summary>
        public virtual void Delete( bool isZeroRowsOK )
		{
			VALNOLIAUtility.ExecuteNonQuery( DeleteSQL(), Connection );
		}

        /// <summary>
        /// Must be called before Read, because Read dereferences m_DataSet. It resets the cursor to
        /// 0, and isUseBuffer chooses getDataSetBuffer over getDataSet.
        /// </summary>
        public void Open( bool isUseBuffer )
		{
			iDataTableIndex = 0;
			if ( isUseBuffer )
				m_DataSet = VALNOLIAUtility.getDataSetBuffer( SelectSQL(), Connection );
			else
				m_DataSet = VALNOLIAUtility.getDataSet( SelectSQL(), Connection );
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

        /// <summary>
        /// Fills the properties from the current row and then advances the cursor. With 2 rows,
        /// calls at index 0 and 1 return true, and the third call sees 2 &gt; 1 and returns false.
        /// </summary>
        public bool Read()
		{
			if ( iDataTableIndex > (m_DataSet.Tables[0].Rows.Count-1) )
				return false;
			else
			{
				FillProperties();
				iDataTableIndex++;
				return true;
			}
		}

        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and the cursor unchanged, so RowCount still
        /// reports the earlier load.
        /// </summary>
        public DataSet GetDataSet()
		{
			m_DataSet = VALNOLIAUtility.getDataSet( SelectSQL(), Connection );
			return m_DataSet;
		}

        public override string SelectSQL()
		{
			switch ( m_SelectFilter )
			{
				case SelectFilters.ISCDSelectCustom:
					return VALNOLIASelectCustom;
				default:
					// do nothing;
					break;
			}
			string sReturn;
			// With both filters set to sCompanyCode this gives "SELECT * FROM jalrabexTaskStatus
			// WHERE sCompanyCode = '…' ORDER BY sCompanyCode".
			sReturn = "SELECT * FROM jalrabexTaskStatus " + WhereFilterGet() + OrderByFilterGet();
			return sReturn;
		}

        public override string InsertSQL()
		{
			return InsertSQL( GetNewPrimaryKey() );
		}

        public override string InsertSQL( SqlTransaction tr )
		{
			return InsertSQL( GetNewPrimaryKey( tr ) );
		}

        /// <summary>
        /// The column list and the VALUES list must stay in the same order. With iNextID 7 and
        /// PKGenerate true, the statement begins "VALUES (7, " and ends with the concurrency value
        /// 1.
        /// </summary>
        public override string InsertSQL(int iNextID)
		{
			string sReturn;
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iTaskStatus_id = iNextID;
			sReturn = "INSERT INTO jalrabexTaskStatus (iTaskStatus_id";
			sReturn = sReturn + ", sCompanyCode";
			sReturn = sReturn + ", sTaskStatus";
			sReturn = sReturn + ", sInsert_id";
			sReturn = sReturn + ", dtInsert_dt";
			sReturn = sReturn + ", sLastUpdate_id";
			sReturn = sReturn + ", dtLastUpdate_dt";
			sReturn = sReturn + ", iConcurrency_id";
			sReturn = sReturn + ") VALUES (" + m_iTaskStatus_id + "";
			sReturn = sReturn + ", " + StringToSQLCMDValue( "sCompanyCode", sCompanyCode );
			sReturn = sReturn + ", " + StringToSQLCMDValue( "sTaskStatus", sTaskStatus );
			sReturn = sReturn + ", " + StringToSQLCMDValue( "sInsert_id", sInsert_id );
			sReturn = sReturn + ", " + DateTimeToSQLCMDValue( "dtInsert_dt", dtInsert_dt );
			sReturn = sReturn + ", " + StringToSQLCMDValue( "sLastUpdate_id", sLastUpdate_id );
			sReturn = sReturn + ", " + DateTimeToSQLCMDValue( "dtLastUpdate_dt", dtLastUpdate_dt );
			sReturn = sReturn + ", " + Int16ToSQLCMDValue( "iConcurrency_id", iConcurrency_id );
			sReturn = sReturn + ")";
			return sReturn;
		}

        /// <summary>
        /// The counter is raised in memory before the statement runs, so building the SQL twice
        /// raises it twice (3 becomes 5). The Int16 cast wraps 32767 to -32768 in the default
        /// unchecked context.
        /// </summary>
        public override string UpdateSQL()
		{
			string sReturn;
			iConcurrency_id = (Int16)(iConcurrency_id + 1);
			sReturn = "UPDATE jalrabexTaskStatus SET ";
			sReturn = sReturn + "sCompanyCode = " + StringToSQLCMDValue( "sCompanyCode", sCompanyCode ) + ", ";
			sReturn = sReturn + "sTaskStatus = " + StringToSQLCMDValue( "sTaskStatus", sTaskStatus ) + ", ";
			sReturn = sReturn + "sInsert_id = " + StringToSQLCMDValue( "sInsert_id", sInsert_id ) + ", ";
			sReturn = sReturn + "dtInsert_dt = " + DateTimeToSQLCMDValue( "dtInsert_dt", dtInsert_dt ) + ", ";
			sReturn = sReturn + "sLastUpdate_id = " + StringToSQLCMDValue( "sLastUpdate_id", sLastUpdate_id ) + ", ";
			sReturn = sReturn + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue( "dtLastUpdate_dt", dtLastUpdate_dt ) + ", ";
			sReturn = sReturn + "iConcurrency_id = " + Int16ToSQLCMDValue( "iConcurrency_id", iConcurrency_id ) + ", ";
			// Cuts the trailing ", " (2 characters) left by the last column before the WHERE
			// clause is appended.
			sReturn = sReturn.Substring(0,sReturn.Length-2) + WhereFilterGet();
			return sReturn;
		}

        public override string DeleteSQL()
		{
			string sReturn;
			sReturn = "DELETE FROM jalrabexTaskStatus ";
			sReturn = sReturn + WhereFilterGet();
			return sReturn;
		}

        /// <summary>
        /// The company code is passed through ConvertStringForSQL and wrapped in quotes. The custom
        /// text gets only a leading space, so it must carry its own WHERE keyword.
        /// </summary>
        public string WhereFilterGet()
		{
			switch ( m_WhereFilter )
			{
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL( sCompanyCode ) + "'";
				case WhereFilters.PK_jalrabexTaskStatus:
					return " WHERE iTaskStatus_id = " + iTaskStatus_id + "";
				case WhereFilters.ISCDWhereCustom:
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iTaskStatus_id = " + iTaskStatus_id + "";
				case WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1";
			}
		}

        public string OrderByFilterGet()
		{
			switch ( m_OrderByFilter )
			{
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				// Here the code supplies ORDER BY, so VALNOLIAOrderByCustom holds only the column
				// list.
				case OrderByFilters.ISCDOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			}
		}

        /// <summary>
        /// Set by LoadByPK and Open only.
        /// </summary>
        public int RowCount()
		{
			return m_TotalRows;
		}

		/// <summary>
		/// Clears the null flags first and then reads every column by name through the base-class
		/// converters, writing the backing fields directly.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();
			m_iTaskStatus_id = FieldToInt32( "iTaskStatus_id" );
			m_sCompanyCode = FieldToString( "sCompanyCode" );
			m_sTaskStatus = FieldToString( "sTaskStatus" );
			m_sInsert_id = FieldToString( "sInsert_id" );
			m_dtInsert_dt = FieldToDateTime( "dtInsert_dt" );
			m_sLastUpdate_id = FieldToString( "sLastUpdate_id" );
			m_dtLastUpdate_dt = FieldToDateTime( "dtLastUpdate_dt" );
			m_iConcurrency_id = FieldToInt16( "iConcurrency_id" );
		}

        /// <summary>
        /// The id goes out as an attribute and every other column as a child element, in the same
        /// names that LoadFromXML looks up.
        /// </summary>
        public void SaveAsXML( XmlWriter xmlw )
        {
            xmlw.WriteStartElement( "TaskStatus" );
            xmlw.WriteAttributeString( "iTaskStatus_id", m_iTaskStatus_id.ToString() );
            xmlw.WriteElementString( "sCompanyCode", m_sCompanyCode ); 
            xmlw.WriteElementString( "sTaskStatus", m_sTaskStatus ); 
            xmlw.WriteElementString( "sInsert_id", m_sInsert_id ); 
            xmlw.WriteElementString( "dtInsert_dt", m_dtInsert_dt ); 
            xmlw.WriteElementString( "sLastUpdate_id", m_sLastUpdate_id ); 
            xmlw.WriteElementString( "dtLastUpdate_dt", m_dtLastUpdate_dt ); 
            xmlw.WriteElementString( "iConcurrency_id", m_iConcurrency_id.ToString() ); 
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// The inverse of SaveAsXML. It goes through the property setters, so FieldToNotNull is
        /// called for each column; a missing child element makes the indexer return null, and
        /// .InnerText then throws NullReferenceException.
        /// </summary>
        public void LoadFromXML( XmlNode xmlData )
        {
			iTaskStatus_id = ConvertToInt32( xmlData.Attributes["iTaskStatus_id"].Value );
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sTaskStatus = xmlData["sTaskStatus"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16( xmlData["iConcurrency_id"].InnerText );
        }

        /// <summary>
        /// Returns the largest stored id plus one, so 12 gives 13. The transaction overload runs
        /// the same query on tr, so the read is part of that transaction.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            string sSql;
            sSql = "SELECT MAX(iTaskStatus_id) FROM jalrabexTaskStatus";
            return ConvertToInt32( VALNOLIAUtility.ExecuteScalar( sSql, Connection ) ) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            string sSql;
            sSql = "SELECT MAX(iTaskStatus_id) FROM jalrabexTaskStatus";
            return ConvertToInt32( VALNOLIAUtility.ExecuteScalar( sSql, tr ) ) + 1;
        }
	}
}
