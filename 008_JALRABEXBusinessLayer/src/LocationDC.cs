using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// This schema defines the column names, respective data types and max length for LocationDC.
	/// </summary>
	public class LocationDCSchema
	{

		// Declaration
		public static string iLocation_id { get { return "iLocation_id"; } }
		public static string sWarehouseCode { get { return "sWarehouseCode"; } }
		public static string sLocationCode { get { return "sLocationCode"; } }
		public static string sLocationDescription { get { return "sLocationDescription"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		// Max Length of the fields
		public static int iLocation_idMaxLength { get { return 0; } }
		public static int sWarehouseCodeMaxLength { get { return 10; } }
		public static int sLocationCodeMaxLength { get { return 10; } }
		public static int sLocationDescriptionMaxLength { get { return 200; } }
		public static int sInsert_idMaxLength { get { return 50; } }
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		public static int iConcurrency_idMaxLength { get { return 0; } }

	}
	#region LocationDC Class
	/// <summary>
	/// LocationDC generated from (JALRABEX - HVAC Project) 
	/// </summary>
	/// <remarks>
	/// If there is an update in table structure, please re-generate this file. 
	/// Do not modify this source codes if not instructed to do so. You can inherit this class or use VALNOLIAUtility for direct query if needed.
	/// </remarks>	
	public class LocationDC: ISCDDC
	{
		#region Public Defined Property
		/// <summary>
		/// VALNOLIASelectCustom makes SelectSQL return the custom text as it is, with no filter or
		/// ordering added.
		/// </summary>
		public enum SelectFilters
		{	
			/// <summary>
			///Doing a Select ALL
			/// </summary>
			All = 0 ,
			VALNOLIASelectCustom = 255
		}
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter
		{
			set { m_SelectFilter = value;   }
			get { return m_SelectFilter;	}
		}
		
		public enum WhereFilters
		{	
			/// <summary>
			///By sWarehouseCode Index
			/// </summary>
			sWarehouseCode = 1 ,
			/// <summary>
			///FK Select By FK_jalrabexLocation_jalrabexWarehouse
			/// </summary>
			FK_jalrabexLocation_jalrabexWarehouse = 2 ,
			/// <summary>
			///PK Select By PK_jalrabexLocation
			/// </summary>
			PK_jalrabexLocation = 3 ,
			/// <summary>
			///Select by IX_jalrabexLocation
			/// </summary>
			IX_jalrabexLocation = 4 ,
			/// <summary>
			///No Where Filters
			/// </summary>
			None = 0 ,
			VALNOLIAWhereCustom = 255 ,
			PrimaryKey = 256
		}
		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter
		{
			set { m_WhereFilter = value;   }
			get { return m_WhereFilter;	}
		}
		
		public enum OrderByFilters
		{	
			/// <summary>
			///Order By sWarehouseCode
			/// </summary>
			sWarehouseCode = 1 ,
			/// <summary>
			///No Order By
			/// </summary>
			None = 0 ,
			VALNOLIAOrderByCustom = 255
		}
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter
		{
			set { m_OrderByFilter = value;   }
			get { return m_OrderByFilter;	}
		}
		
		// Disable / Enable Auto PrimaryKey Generation.
		// Not Generate PK - 1) when a table's primary key is set as Identity, 2) for a reason set.
		// if m_PKGenerate == false.  We don't calculate the new primary key.  We assume such
		// calculation to be of little value and extra unnecessary processing.
		// TRUE: Generate ; FALSE: Don't generate.
		private bool m_PKGenerate = true;
		/// <summary>
		/// Set this to false when the caller supplies iLocation_id itself.
		/// </summary>
		public bool PKGenerate
		{
			set { m_PKGenerate = value ;  }
			get { return m_PKGenerate ;	  }
		}
		private int m_iLocation_id;
		private string m_sWarehouseCode = "";
		private string m_sLocationCode = "";
		private string m_sLocationDescription = "";
		private string m_sInsert_id;
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		private short m_iConcurrency_id;
		#endregion

		#region Constructor and initialization
		public LocationDC()
			: base()
		{
            // The primary key is the single column iLocation_id.
            PKFields = new string[1];
			 PKFields[0] = "iLocation_id";	
		}

        public LocationDC(SqlConnection cn)
			: this()
        {
            Connection = cn;
        }


		#endregion

		#region Public Properties
		public int iLocation_id
		{
			set {m_iLocation_id = value ;  }
			get { return m_iLocation_id ;	  }
		}
		public string TableName
		{
			get { return "jalrabexLocation";  }
		}
		public string sWarehouseCode
		{
			set {m_sWarehouseCode = value ; FieldToNotNull("sWarehouseCode"); }
			get { return m_sWarehouseCode ;	  }
		}
		public string sLocationCode
		{
			set {m_sLocationCode = value ; FieldToNotNull("sLocationCode"); }
			get { return m_sLocationCode ;	  }
		}
		public string sLocationDescription
		{
			set
			{
				m_sLocationDescription = value ;
				// A null or all-blank description marks the field null. Any other value marks it
				// not-null, and the text itself is stored untrimmed.
				if (value == null || value.Trim() == "") FieldToNull("sLocationDescription");
				else FieldToNotNull("sLocationDescription");

			}
			get { return m_sLocationDescription ;	  }
		}
		public string sInsert_id
		{
			set {m_sInsert_id = value ; FieldToNotNull("sInsert_id"); }
			get { return m_sInsert_id ;	  }
		}
		public string dtInsert_dt
		{
			set {m_dtInsert_dt = value ; FieldToNotNull("dtInsert_dt"); }
			get { return m_dtInsert_dt ;	  }
		}
		public string sLastUpdate_id
		{
			set {m_sLastUpdate_id = value ; FieldToNotNull("sLastUpdate_id"); }
			get { return m_sLastUpdate_id ;	  }
		}
		public string dtLastUpdate_dt
		{
			set {m_dtLastUpdate_dt = value ; FieldToNotNull("dtLastUpdate_dt"); }
			get { return m_dtLastUpdate_dt ;	  }
		}
		public short iConcurrency_id
		{
			set {m_iConcurrency_id = value ; FieldToNotNull("iConcurrency_id"); }
			get { return m_iConcurrency_id ;	  }
		}
		#endregion
		#region Public Methods

		#region Load
		/// <summary>
		/// Load Location with PrimaryKey 
		/// </summary>
		public virtual void  LoadByPK (int iPK )
		{
          WhereFilter = WhereFilters.PrimaryKey;
		  iLocation_id = iPK;
          
          // Any row count other than exactly one sets the index to -1, so a missing id, or a
          // duplicate one, is never filled from row 0.
          m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
		  m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		  if (m_TotalRows == 1) iDataTableIndex = 0;
		  else iDataTableIndex = -1;
          FillProperties();
		}

		#endregion

		#region Insert
		public virtual void Insert()
		{
			InsertInOwnTransaction();
		}

		
		#endregion
		#region Update

		public virtual void UpdateByPK(int iPK)
		{
            this.WhereFilter = WhereFilters.PrimaryKey;
            this.iLocation_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.UpdateSQL(), Connection);
		}

	

		#endregion

		#region Delete
		public virtual void DeleteByPK(int iPK)
		{
			this.WhereFilter = WhereFilters.PrimaryKey;
			this.iLocation_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}
		/// <summary>
		/// This uses whatever WhereFilter is currently set, so None deletes every row.
		/// </summary>
		public virtual void  Delete (bool isZeroRowsOK)
		{
            VALNOLIAUtility.ExecuteNonQuery(this.DeleteSQL(), Connection);
		}
		

		#endregion

		#region Helper



		/// <summary>
		/// Open the Data Table.
		/// If (isUseBuffer is set to TRUE) Use DataBuffer,
		/// Else Use SqlCommand.
		/// This is save memory used if temp buffer is not used => e.g. Loop and process thrue each row only.
		/// </summary>
		/// <param name="isUseBuffer"></param>
		public void Open(bool isUseBuffer)
		{
			// The cursor is reset before the query runs, so a reused object starts again from the
			// first row instead of the old position.
			iDataTableIndex = 0;
			if (isUseBuffer) 
				m_DataSet = VALNOLIAUtility.getDataSetBuffer(this.SelectSQL(), Connection);
			else
				m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);

			m_TotalRows = m_DataSet.Tables[0].Rows.Count ;    
		}

		/// <summary>
		/// Fills the properties from the current row and moves to the next one.
		/// Returns false when there are no more rows.
		/// </summary>
		/// <returns></returns>
		public bool Read()
		{
			// Past the last row this returns false without touching the properties, so they keep
			// the last row's values. On an empty result the first call already returns false.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count -1 )
				return false;
			else
			{
				// Properties are filled from the current row before the index moves. After the
				// call they hold the row just read, and the index points at the next one.
				FillProperties();
				iDataTableIndex ++;
				return true;
			}
		}
		
		/// <summary>
		/// Runs the select statement and returns the resulting DataSet.
		/// </summary>
		/// <returns></returns>
		public DataSet GetDataSet()
		{
		   m_DataSet = VALNOLIAUtility.getDataSet(this.SelectSQL(), Connection);
		   return m_DataSet;
		}
		#endregion
		#endregion

		#region SQL
		public override string SelectSQL()
		{
		   switch (m_SelectFilter)
			{
				case SelectFilters.All:
				return "SELECT * FROM jalrabexLocation " + WhereFilterGet()+ OrderByFilterGet();
				case SelectFilters.VALNOLIASelectCustom:
					return this.VALNOLIASelectCustom;
			}
			//override this function if you need have your own sql statement
			return "SELECT * FROM jalrabexLocation " + WhereFilterGet()+ OrderByFilterGet();
		}
		
		public override string InsertSQL()
		{
			// The id is read as current maximum + 1 before the insert runs. For example, a highest
			// id of 41 gives 42.
			return InsertSQL(GetNewPrimaryKey());
		}
		
		public override string InsertSQL(SqlTransaction tr)
		{
			// The maximum is read through the transaction, so ids inserted earlier in that same
			// transaction are counted.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// Assumption: m_Connection already exist.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
            // Every insert starts the concurrency counter at 1, whatever value the object held.
            iConcurrency_id = 1;
            // With generation off, the id already set on the object is inserted as it is, and the
            // key query has still run.
            if (m_PKGenerate) m_iLocation_id = iNextID;
			
			string _SQL = "INSERT INTO jalrabexLocation (iLocation_id";
			 _SQL += ", sWarehouseCode"; 
			 _SQL += ", sLocationCode"; 
			 _SQL += ", sLocationDescription"; 
			 _SQL += ", sInsert_id"; 
			 _SQL += ", dtInsert_dt"; 
			 _SQL += ", sLastUpdate_id"; 
			 _SQL += ", dtLastUpdate_dt"; 
			 _SQL += ", iConcurrency_id";
			// The id is an int and is placed in the SQL as a plain number, without quotes.
			_SQL += ") VALUES ("+  m_iLocation_id  ;
			_SQL += ", " + StringToSQLCMDValue("sWarehouseCode" , sWarehouseCode);
			_SQL += ", " + StringToSQLCMDValue("sLocationCode" , sLocationCode);
			_SQL += ", " + StringToSQLCMDValue("sLocationDescription" , sLocationDescription);
			_SQL += ", " + StringToSQLCMDValue("sInsert_id" , sInsert_id);
			_SQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt" , dtInsert_dt);
			_SQL += ", " + StringToSQLCMDValue("sLastUpdate_id" , sLastUpdate_id);
			_SQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt" , dtLastUpdate_dt);
			_SQL += ", " + Int16ToSQLCMDValue("iConcurrency_id" , iConcurrency_id);

			_SQL += ")"; 
			return _SQL;
		}

		/// <summary>
		/// Assumption: m_Connection already exist.
		/// Remarks:
		/// 1) we append filter at the back.
		/// </summary>
		public override string UpdateSQL()
		{
            // The counter goes up on every call to build the SQL. Two calls before one execution
            // raise it by two, and the new value is what gets written.
            iConcurrency_id += 1;
		
            string _SQL = "UPDATE jalrabexLocation SET ";
			
			 _SQL += "sWarehouseCode = " + StringToSQLCMDValue("sWarehouseCode" , sWarehouseCode) + ", ";
			 _SQL += "sLocationCode = " + StringToSQLCMDValue("sLocationCode" , sLocationCode) + ", ";
			 _SQL += "sLocationDescription = " + StringToSQLCMDValue("sLocationDescription" , sLocationDescription) + ", ";
			 _SQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id" , sInsert_id) + ", ";
			 _SQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt" , dtInsert_dt) + ", ";
			 _SQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id" , sLastUpdate_id) + ", ";
			 _SQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt" , dtLastUpdate_dt) + ", ";
			 _SQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id" , iConcurrency_id) + ", ";

			// This drops the trailing ", " (two characters) left by the last SET item before the
			// filter is appended. A column added after it must keep the same ", " ending.
			_SQL = _SQL.Substring(0, _SQL.Length - 2) + WhereFilterGet();
			return  _SQL;
		}
		
		public override string DeleteSQL()
		{
			string _SQL = "DELETE FROM jalrabexLocation " ;

			_SQL += WhereFilterGet(); 
			return _SQL;

        }
		public string WhereFilterGet()
		{
			switch (m_WhereFilter)
			{
			case WhereFilters.sWarehouseCode:
				return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
			case WhereFilters.FK_jalrabexLocation_jalrabexWarehouse:
				// This gives the same clause as the sWarehouseCode filter above.
				return " WHERE sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
			case WhereFilters.PK_jalrabexLocation:
				// This gives the same clause as PrimaryKey below.
				return " WHERE iLocation_id = " + m_iLocation_id ;
			case WhereFilters.IX_jalrabexLocation:
				// This matches the unique pair of location code and warehouse code.
				return " WHERE sLocationCode = '" + ConvertStringForSQL(sLocationCode) + "' AND sWarehouseCode = '" + ConvertStringForSQL(sWarehouseCode) + "'";
			case WhereFilters.VALNOLIAWhereCustom:
				// The custom text is appended with only a space, so it must bring its own WHERE
				// keyword.
				return " " + this.VALNOLIAWhereCustom;
			case WhereFilters.PrimaryKey:
				return " WHERE iLocation_id = " + m_iLocation_id ;
			case WhereFilters.None:
				// None gives no WHERE clause, so UpdateSQL and DeleteSQL with this filter affect
				// every row of the table.
				return "";
            }      
			// An unrecognised filter value ends in a condition that matches no row, so it can
			// never read, change or delete the whole table.
			return " WHERE 0 = 1"  ;
		}

		public string OrderByFilterGet()
		{
			switch (m_OrderByFilter)
			{
			case OrderByFilters.sWarehouseCode:
				return " ORDER BY sWarehouseCode";
			case OrderByFilters.VALNOLIAOrderByCustom:
					// Here ORDER BY is supplied, so the custom text holds only the column list.
					return " ORDER BY " + this.VALNOLIAOrderByCustom;
			case OrderByFilters.None:
				return "";
            }      
			return "";
		}

		public int RowCount()
		{
			return this.m_TotalRows;
		}
		/// <summary>
		/// public void FillProperties() will fill the class properties with the Dataset record and stored into this class. 
		/// </summary>
		private void  FillProperties()
		{
// Field markers are cleared first, before the current row's columns are copied in.
AllFieldToNull();
            m_iLocation_id = FieldToInt32("iLocation_id");
            m_sWarehouseCode = FieldToString("sWarehouseCode");
            m_sLocationCode = FieldToString("sLocationCode");
            m_sLocationDescription = FieldToString("sLocationDescription");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		//don't modify the codes in this method
		public void  SaveAsXML(XmlWriter xmlw)
		{
xmlw.WriteStartElement("Location");
			// The id is written as an attribute and every other column as a child element.
			// LoadFromXML reads the same names, so both methods must change together.
			xmlw.WriteAttributeString("iLocation_id",m_iLocation_id.ToString());
			xmlw.WriteElementString("sWarehouseCode",m_sWarehouseCode);
			xmlw.WriteElementString("sLocationCode",m_sLocationCode);
			xmlw.WriteElementString("sLocationDescription",m_sLocationDescription);
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();

		}

		// don't modify the codes in this method
		public void LoadFromXML(XmlNode xmlData)
		{
			// Values pass through the property setters so the null markers are set, except the id,
			// which has no marker.
			this.iLocation_id = ConvertToInt32(xmlData.Attributes["iLocation_id"].Value);
			this.sWarehouseCode = xmlData["sWarehouseCode"].InnerText;
			this.sLocationCode = xmlData["sLocationCode"].InnerText;
			this.sLocationDescription = xmlData["sLocationDescription"].InnerText;
			this.sInsert_id = xmlData["sInsert_id"].InnerText;
			// Dates are carried as strings both here and in SaveAsXML.
			this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Empty or non-numeric text here makes Convert.ToInt16 throw.
			this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);

		}
		
		/// <summary>
		/// Return the new primary key (current maximum + 1)
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string _SQL = "SELECT MAX(iLocation_id) FROM jalrabexLocation";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(_SQL, Connection)) + 1;	
		}

		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string _SQL = "SELECT MAX(iLocation_id) FROM jalrabexLocation WITH (UPDLOCK, HOLDLOCK)";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(_SQL, tr))+ 1;	
		}
		

	
		#endregion
	}
	#endregion

}
