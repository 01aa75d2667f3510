/*
 * Maps the jalrabexAdjustment table to objects. Adjustment adds static helpers that create the
 * table and then its foreign key to jalrabexChart. AdjustmentDCSchema exposes the column names and
 * character limits as constants. AdjustmentDC holds one row's values in fields and builds SELECT,
 * INSERT, UPDATE and DELETE text from them, with the filter properties choosing the WHERE and
 * ORDER BY clauses, so set them before building or running SQL. Rows loaded by LoadByPK, Open or
 * GetDataSet are kept in the inherited m_DataSet, and Read steps through them by copying each row
 * into the fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	public class Adjustment : AdjustmentDC
	{
		public Adjustment()
		{
		}

		public Adjustment( SqlConnection cn ): base( cn )
		{
		}

		/// <summary>
		/// Runs the statement from CreateTableSQL on the given connection; call it before
		/// CreateForeignKey, which alters this table.
		/// </summary>
		public static void CreateTable( SqlConnection cn )
		{
			VALNOLIAUtility.ExecuteNonQuery( CreateTableSQL()
				, cn );
		}

		public static string CreateTableSQL()
		{
			// iAdj_id is a plain int key with no identity, so every insert must supply its value
			// (see GetNewPrimaryKey); sAdjCode is also kept unique by IX_jalrabexAdjustment.
			string strSQL = "CREATE TABLE jalrabexAdjustment (";
			strSQL += "[iAdj_id] int NOT NULL, ";
			strSQL += "[sAdjCode] nvarchar(10) NOT NULL, ";
			strSQL += "[sAdjDescription] nvarchar(100) NULL, ";
			strSQL += "[sAdjChart] nvarchar(20) NOT NULL, ";
			strSQL += "[sAdjType] nvarchar(3) NOT NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_jalrabexAdjustment PRIMARY KEY (";
			strSQL += "iAdj_id ";
			strSQL += ") ";
			strSQL += ", CONSTRAINT IX_jalrabexAdjustment UNIQUE (";
			strSQL += "sAdjCode ";
			strSQL += ") ";
			strSQL += ")";
			return( strSQL );
		}

		/// <summary>
		/// Runs each ALTER statement in list order; jalrabexChart must already exist with
		/// sChartCode for the constraint to be created.
		/// </summary>
		public static void CreateForeignKey( SqlConnection cn )
		{
			System.Collections.Generic.List< string >	sCreateForeignKeySQLs;

			sCreateForeignKeySQLs = CreateForeignKeySQL();

			foreach( string sCreateForeignKeySQL in sCreateForeignKeySQLs )
			{
				VALNOLIAUtility.ExecuteNonQuery( sCreateForeignKeySQL
					, cn );
			}
		}

		public static System.Collections.Generic.List< string > CreateForeignKeySQL()
		{
			System.Collections.Generic.List< string >	sqls = new System.Collections.Generic.List< string >();
			string										strSQL;

			// After this constraint, every sAdjChart written must match an existing
			// jalrabexChart.sChartCode.
			strSQL = "ALTER TABLE jalrabexAdjustment ADD CONSTRAINT FK_jalrabexAdjustment_jalrabexChart FOREIGN KEY(";
			strSQL += "sAdjChart ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			sqls.Add( strSQL );
			return( sqls );
		}
	}

	/// <summary>
	/// Column names as strings plus the character limits from CreateTableSQL, so callers can check
	/// a value's length before it reaches the database.
	/// </summary>
	public class AdjustmentDCSchema
	{
		public static string iAdj_id
		{
			get
			{
				return( "iAdj_id" );
			}
		}
		public static string sAdjCode
		{
			get
			{
				return( "sAdjCode" );
			}
		}
		public static string sAdjDescription
		{
			get
			{
				return( "sAdjDescription" );
			}
		}
		public static string sAdjChart
		{
			get
			{
				return( "sAdjChart" );
			}
		}
		public static string sAdjType
		{
			get
			{
				return( "sAdjType" );
			}
		}
		public static string sInsert_id
		{
			get
			{
				return( "sInsert_id" );
			}
		}
		public static string dtInsert_dt
		{
			get
			{
				return( "dtInsert_dt" );
			}
		}
		public static string sLastUpdate_id
		{
			get
			{
				return( "sLastUpdate_id" );
			}
		}
		public static string dtLastUpdate_dt
		{
			get
			{
				return( "dtLastUpdate_dt" );
			}
		}
		public static string iConcurrency_id
		{
			get
			{
				return( "iConcurrency_id" );
			}
		}


		/// <summary>
		/// A length of 0 marks the int, datetime and smallint columns, which have no character
		/// limit.
		/// </summary>
		public static int iAdj_idMaxLength
		{
			get
			{
				return( 0 );
			}
		}
		public static int sAdjCodeMaxLength
		{
			get
			{
				return( 10 );
			}
		}
		public static int sAdjDescriptionMaxLength
		{
			get
			{
				return( 100 );
			}
		}
		public static int sAdjChartMaxLength
		{
			get
			{
				return( 20 );
			}
		}
		public static int sAdjTypeMaxLength
		{
			get
			{
				return( 3 );
			}
		}
		public static int sInsert_idMaxLength
		{
			get
			{
				return( 50 );
			}
		}
		public static int dtInsert_dtMaxLength
		{
			get
			{
				return( 0 );
			}
		}
		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return( 50 );
			}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return( 0 );
			}
		}
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return( 0 );
			}
		}

	}

	public class AdjustmentDC : ISCDDC
	{
		/// <summary>
		/// With VALNOLIASelectCustom, SelectSQL returns the inherited custom text as is, and the
		/// WHERE and ORDER BY filters are not added.
		/// </summary>
		public enum SelectFilters
		{
			All							= 0
			
			, VALNOLIASelectCustom			= 255
		}

		/// <summary>
		/// sAdjCode and IX_jalrabexAdjustment build the same clause, as do PK_jalrabexAdjustment
		/// and PrimaryKey; a value with no case gets " WHERE 0 = 1", which matches no rows.
		/// </summary>
		public enum WhereFilters
		{
			None						= 0
			, sAdjCode					= 1
			, FK_jalrabexAdjustment_jalrabexChart    = 2
			, PK_jalrabexAdjustment        = 3
			, IX_jalrabexAdjustment		= 4
			
			, VALNOLIAWhereCustom			= 255
			, PrimaryKey				= 256
			
		}

		public enum OrderByFilters
		{
			None						= 0
			, sAdjCode					= 1
			
			, VALNOLIAOrderByCustom			= 255
		}

		/// <summary>
		/// These start at the enum zero values All, None and None, so a new object selects every
		/// row unordered, and DeleteSQL without a WHERE filter targets every row.
		/// </summary>
		private SelectFilters		m_SelectFilter;
		private WhereFilters		m_WhereFilter;
		private OrderByFilters		m_OrderByFilter;
		
		public AdjustmentDC()
		{
			// Names the key column for the base class.
			PKFields		= new string[1];
			PKFields[0] = "iAdj_id";
		}
		public AdjustmentDC( SqlConnection cn ) : this() 
		{
			Connection		= cn;
		}

		public SelectFilters SelectFilter
		{
			get
			{
				return( m_SelectFilter );
			}
			set
			{
				m_SelectFilter		= value;
			}
		}

		public WhereFilters WhereFilter
		{
			get
			{
				return( m_WhereFilter );
			}
			set
			{
				m_WhereFilter		= value;
			}
		}

		public OrderByFilters OrderByFilter
		{
			get
			{
				return( m_OrderByFilter );
			}
			set
			{
				m_OrderByFilter		= value;
			}
		}

		/// <summary>
		/// While true, InsertSQL replaces m_iAdj_id with the generated key; set it to false to
		/// insert the iAdj_id the caller assigned.
		/// </summary>
		private bool m_PKGenerate					= true;
		private int m_iAdj_id						= 0;
		private string m_sAdjCode					= "";
		private string m_sAdjDescription			= "";
		private string m_sAdjChart					= "";
		private string m_sAdjType					= "";
		/// <summary>
		/// The audit fields start as null, and both dates are held as strings that
		/// DateTimeToSQLCMDValue turns into SQL values.
		/// </summary>
		private string m_sInsert_id				= null;
		private string m_dtInsert_dt				= null;
		private string m_sLastUpdate_id			= null;
		private string m_dtLastUpdate_dt			= null;
		private short m_iConcurrency_id			= 0;

		public bool PKGenerate
		{
			get
			{
				return( m_PKGenerate );
			}
			set
			{
				m_PKGenerate = value;
			}
		}

		public int iAdj_id
		{
			get
			{
				return( m_iAdj_id );
			}
			set
			{
				m_iAdj_id = value;
			}
		}

		public string TableName
		{
			get
			{
				return( "jalrabexAdjustment" );
			}
		}

		public string sAdjCode
		{
			get
			{
				return( m_sAdjCode );
			}
			set
			{
				m_sAdjCode = value;

				// Every setter except sAdjDescription calls FieldToNotNull whatever value it gets.
				FieldToNotNull( "sAdjCode" );
			}
		}

		public string sAdjDescription
		{
			get
			{
				return( m_sAdjDescription );
			}
			set
			{
				m_sAdjDescription = value;

				// A blank description goes through FieldToNull instead: "  " is reported as null,
				// while "Fee" is reported as not null.
				if( value == null || value.Trim() == "" )
					FieldToNull( "sAdjDescription" );
				else
					FieldToNotNull( "sAdjDescription" );
			}
		}

		public string sAdjChart
		{
			get
			{
				return( m_sAdjChart );
			}
			set
			{
				m_sAdjChart = value;

				FieldToNotNull( "sAdjChart" );
			}
		}

		public string sAdjType
		{
			get
			{
				return( m_sAdjType );
			}
			set
			{
				m_sAdjType = value;

				FieldToNotNull( "sAdjType" );
			}
		}

		public string sInsert_id
		{
			get
			{
				return( m_sInsert_id );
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
				return( m_dtInsert_dt );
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
				return( m_sLastUpdate_id );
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
				return( m_dtLastUpdate_dt );
			}
			set
			{
				m_dtLastUpdate_dt = value;

				FieldToNotNull( "dtLastUpdate_dt" );
			}
		}

		public short iConcurrency_id
		{
			get
			{
				return( m_iConcurrency_id );
			}
			set
			{
				m_iConcurrency_id = value;

				FieldToNotNull( "iConcurrency_id" );
			}
		}

		/// <summary>
		/// Leaves WhereFilter set to PrimaryKey afterwards, which later SQL built from this object
		/// will use. When zero rows or more than one come back, iDataTableIndex is -1, and
		/// FillProperties still runs with that index.
		/// </summary>
		public virtual void LoadByPK( int iPK )
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iAdj_id = iPK;

			m_DataSet			= VALNOLIAUtility.getDataSet( SelectSQL(), Connection );
			m_TotalRows			= m_DataSet.Tables[0].Rows.Count;

			if( m_TotalRows == 1 ) 
				iDataTableIndex = 0;
			else
				iDataTableIndex = -1;

			FillProperties();
		}

		/// <summary>
		/// The key comes from GetNewPrimaryKey on the same connection, but outside any transaction.
		/// </summary>
		public virtual void Insert()
		{
			VALNOLIAUtility.ExecuteNonQuery( InsertSQL(), Connection );
		}

		/// <summary>
		/// UpdateSQL adds one to iConcurrency_id in memory before writing it, so a row read with 3
		/// is written back with 4.
		/// </summary>
		public virtual void UpdateByPK( int iPK )
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iAdj_id = iPK;

			 VALNOLIAUtility.ExecuteNonQuery( UpdateSQL(), Connection );
		}

		public virtual void DeleteByPK( int iPK )
		{
			WhereFilter = WhereFilters.PrimaryKey;
			iAdj_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery( DeleteSQL(), Connection );
		}

		/// <summary>
		/// Deletes whatever rows the current WhereFilter selects.
		/// </summary>
		public virtual void Delete( bool isZeroRowsOK ) 
		{
			VALNOLIAUtility.ExecuteNonQuery( DeleteSQL(), Connection );
		}

		/// <summary>
		/// Resets the row index to 0 so that a following loop of Read calls starts at the first
		/// row; isUseBuffer picks getDataSetBuffer over getDataSet.
		/// </summary>
		public void Open( bool isUseBuffer )
		{
			iDataTableIndex		= 0;

			if( isUseBuffer == true )
				m_DataSet		= VALNOLIAUtility.getDataSetBuffer( SelectSQL(), Connection );
			else
				m_DataSet		= VALNOLIAUtility.getDataSet( SelectSQL(), Connection );

			m_TotalRows			= m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// With 2 rows, Read fills row 0, then row 1, and the third call returns false; on an empty
		/// result the first call returns false and the fields keep their values.
		/// </summary>
		public bool Read()
		{
			if( iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1 )
				return( false );
						
			FillProperties();

			iDataTableIndex++;

			return( true );
		}

		/// <summary>
		/// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were.
		/// </summary>
		public DataSet GetDataSet()
		{
			m_DataSet			= VALNOLIAUtility.getDataSet( SelectSQL(), Connection );
			return( m_DataSet );
		}

		public override string SelectSQL() 
		{
			switch( m_SelectFilter )
			{
				case SelectFilters.VALNOLIASelectCustom:
					return( VALNOLIASelectCustom );
				case SelectFilters.All:
				default:
					break;
			}

			return( "SELECT * FROM jalrabexAdjustment "
				+ WhereFilterGet()
				+ OrderByFilterGet()
				);
		}

		public override string InsertSQL()
		{
			return( InsertSQL( GetNewPrimaryKey() ) );
		}
		public override string InsertSQL( SqlTransaction tr )
		{
			return( InsertSQL( GetNewPrimaryKey( tr ) ) );
		}

		/// <summary>
		/// Sets iConcurrency_id to 1 through the property, so a newly inserted row always starts at
		/// version 1. Each value goes through the typed SQLCMDValue helper, which also gets the
		/// column name.
		/// </summary>
		public override string InsertSQL( int iNextID )
		{
			iConcurrency_id	= 1;

			if( m_PKGenerate == true )			
				m_iAdj_id = iNextID;

			string strSQL = "INSERT INTO jalrabexAdjustment (iAdj_id";
			strSQL += ", sAdjCode";
			strSQL += ", sAdjDescription";
			strSQL += ", sAdjChart";
			strSQL += ", sAdjType";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			strSQL += ") VALUES (" + m_iAdj_id;
			strSQL += ", " + StringToSQLCMDValue( "sAdjCode", sAdjCode);
			strSQL += ", " + StringToSQLCMDValue( "sAdjDescription", sAdjDescription);
			strSQL += ", " + StringToSQLCMDValue( "sAdjChart", sAdjChart);
			strSQL += ", " + StringToSQLCMDValue( "sAdjType", sAdjType);
			strSQL += ", " + StringToSQLCMDValue( "sInsert_id", sInsert_id);
			strSQL += ", " + DateTimeToSQLCMDValue( "dtInsert_dt", dtInsert_dt);
			strSQL += ", " + StringToSQLCMDValue( "sLastUpdate_id", sLastUpdate_id);
			strSQL += ", " + DateTimeToSQLCMDValue( "dtLastUpdate_dt", dtLastUpdate_dt);
			strSQL += ", " + Int16ToSQLCMDValue( "iConcurrency_id", iConcurrency_id);
			strSQL += ")";
			return( strSQL );
		}

		/// <summary>
		/// Each SET item ends in ", ", and the Substring drops the final two characters, so no
		/// trailing comma precedes the WHERE clause; the key column itself is never in the SET
		/// list.
		/// </summary>
		public override string UpdateSQL()
		{
			iConcurrency_id += 1;

			string strSQL = "UPDATE jalrabexAdjustment SET ";
			strSQL += "sAdjCode = " + StringToSQLCMDValue("sAdjCode", sAdjCode) + ", ";
			strSQL += "sAdjDescription = " + StringToSQLCMDValue("sAdjDescription", sAdjDescription) + ", ";
			strSQL += "sAdjChart = " + StringToSQLCMDValue("sAdjChart", sAdjChart) + ", ";
			strSQL += "sAdjType = " + StringToSQLCMDValue("sAdjType", sAdjType) + ", ";
			strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			strSQL = strSQL.Substring( 0, strSQL.Length - 2 );
			strSQL += WhereFilterGet();

			return( strSQL );
		}

		public override string DeleteSQL() 
		{			
			string strSQL = "DELETE FROM jalrabexAdjustment ";
			strSQL += WhereFilterGet();

			return( strSQL );
		}

		/// <summary>
		/// Each clause starts with a space so it can be appended to the statement. String keys are
		/// passed through ConvertStringForSQL inside quotes, and iAdj_id is written as a bare
		/// number. Custom text follows only a space, so it must carry its own WHERE keyword.
		/// </summary>
		public string WhereFilterGet()
		{
			switch( m_WhereFilter )
			{
				case WhereFilters.sAdjCode:
					return( " WHERE sAdjCode = '" + ConvertStringForSQL( sAdjCode ) + "'" );
				case WhereFilters.FK_jalrabexAdjustment_jalrabexChart:
					return( " WHERE sAdjChart = '" + ConvertStringForSQL( sAdjChart ) + "'" );
				case WhereFilters.PK_jalrabexAdjustment:
					return( " WHERE iAdj_id = " + iAdj_id );
				case WhereFilters.IX_jalrabexAdjustment:
					return( " WHERE sAdjCode = '" + ConvertStringForSQL( sAdjCode ) + "'" );
				case WhereFilters.VALNOLIAWhereCustom:
					return( " " + VALNOLIAWhereCustom );
				case WhereFilters.PrimaryKey:
					return( " WHERE iAdj_id = " + iAdj_id );
				case WhereFilters.None:
					return( "" );
				default:
					break;
			}

			return( " WHERE 0 = 1" );
		}

		/// <summary>
		/// Custom text is placed after " ORDER BY ", so it holds only the column list.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch( m_OrderByFilter )
			{
				case OrderByFilters.sAdjCode:
					return( " ORDER BY sAdjCode" );
				case OrderByFilters.VALNOLIAOrderByCustom:
					return( " ORDER BY " + VALNOLIAOrderByCustom );
				case OrderByFilters.None:
				default:
					break;
			}

			return( "" );
		}

		public int RowCount()
		{
			return( m_TotalRows );
		}

		/// <summary>
		/// Writes the backing fields directly, after AllFieldToNull, so none of the setters'
		/// FieldToNotNull or FieldToNull calls run for the loaded values.
		/// </summary>
		private void FillProperties()
		{
			AllFieldToNull();

			m_iAdj_id = FieldToInt32( "iAdj_id");
			m_sAdjCode = FieldToString( "sAdjCode");
			m_sAdjDescription = FieldToString( "sAdjDescription");
			m_sAdjChart = FieldToString( "sAdjChart");
			m_sAdjType = FieldToString( "sAdjType");
			m_sInsert_id = FieldToString( "sInsert_id");
			m_dtInsert_dt = FieldToDateTime( "dtInsert_dt");
			m_sLastUpdate_id = FieldToString( "sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime( "dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16( "iConcurrency_id");
		}

		/// <summary>
		/// Writes the key as an attribute and the other columns as child elements in column order,
		/// the same shape LoadFromXML reads.
		/// </summary>
		public void SaveAsXML( XmlWriter xmlw )
		{
			xmlw.WriteStartElement( "Adjustment" );

			xmlw.WriteAttributeString( "iAdj_id", m_iAdj_id.ToString());
			xmlw.WriteElementString( "sAdjCode", m_sAdjCode);
			xmlw.WriteElementString( "sAdjDescription", m_sAdjDescription);
			xmlw.WriteElementString( "sAdjChart", m_sAdjChart);
			xmlw.WriteElementString( "sAdjType", m_sAdjType);
			xmlw.WriteElementString( "sInsert_id", m_sInsert_id);
			xmlw.WriteElementString( "dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString( "sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString( "dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString( "iConcurrency_id", m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Uses the property setters, so each field is also passed to FieldToNotNull or
		/// FieldToNull. A missing child element makes the indexer return null and the InnerText
		/// read throw, and non-numeric concurrency text makes Convert.ToInt16 throw. With
		/// PKGenerate still true, a later Insert replaces the loaded iAdj_id.
		/// </summary>
		public void LoadFromXML( XmlNode xmlData )
		{
			iAdj_id			= ConvertToInt32( xmlData.Attributes["iAdj_id"].Value );
			sAdjCode		= xmlData["sAdjCode"].InnerText;
			sAdjDescription		= xmlData["sAdjDescription"].InnerText;
			sAdjChart		= xmlData["sAdjChart"].InnerText;
			sAdjType		= xmlData["sAdjType"].InnerText;
			sInsert_id		= xmlData["sInsert_id"].InnerText;
			dtInsert_dt		= xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id		= xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt		= xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id		= Convert.ToInt16( xmlData["iConcurrency_id"].InnerText );
		}

		/// <summary>
		/// Next key is the current maximum plus one: if the largest iAdj_id is 41, the new row gets
		/// 42.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string strSQL = "SELECT MAX(iAdj_id) FROM jalrabexAdjustment";
			return( ConvertToInt32( VALNOLIAUtility.ExecuteScalar( strSQL, Connection ) ) + 1 );
		}

		/// <summary>
		/// Same query as above, but it runs inside the caller's transaction, so it sees rows
		/// inserted there that have not been committed yet.
		/// </summary>
		private int GetNewPrimaryKey( SqlTransaction tr )
		{
			string strSQL = "SELECT MAX(iAdj_id) FROM jalrabexAdjustment";
			return( ConvertToInt32( VALNOLIAUtility.ExecuteScalar( strSQL, tr ) ) + 1 );
		}
	}
}
