/*
 * Maps the jalrabexItemUOM table, one row per unit of measure of an item, to an object that builds
 * its own SQL text and runs it through VALNOLIAUtility. ItemUOM adds static table creation on top
 * of ItemUOMDC. ItemUOMDCSchema exposes the column names and string lengths. ItemUOMDC holds one
 * row's values plus the filter choices that shape every statement it generates. The WhereFilter
 * and OrderByFilter set on an instance are shared by SelectSQL, UpdateSQL and DeleteSQL, so a
 * filter left from one call carries into the next. Reading several rows takes Open followed by
 * repeated Read calls, each copying the next DataSet row into the properties.
 */
using System.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Security.Policy;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
	#region DataClass: ItemUOM
	/// <summary>
	/// Adds schema creation to the row class: CreateTable runs the DDL from CreateTableSQL, and
	/// CreateForeignKey runs each statement that CreateForeignKeySQL returns.
	/// </summary>
	public class ItemUOM : ItemUOMDC
	{
        public ItemUOM(){}
        public ItemUOM(SqlConnection cn):base(cn){}

        public static void CreateTable(SqlConnection cn)
        {
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(),cn);
        }
        
        public static string CreateTableSQL()
        {
		    // The primary key is iUOM_id alone, while the UNIQUE constraint rejects a second row
		    // with the same sItemCode and sUOMCode pair. Only iUOM_id, sItemCode and sUOMCode are
		    // NOT NULL, which matches the two string setters in ItemUOMDC that always mark their
		    // field not null.
		    string sResult = "CREATE TABLE [jalrabexItemUOM] (";
			    sResult += "[iUOM_id] [int] NOT NULL, ";
			    sResult += "[sItemCode] [nvarchar](50) NOT NULL, ";
			    sResult += "[sUOMCode] [nvarchar](20) NOT NULL, ";
			    sResult += "[sUOMDescription] [nvarchar](1000) NULL, ";
			    sResult += "[sUOMUnit] [nvarchar](20) NULL, ";
			    sResult += "[nUOMBaseQty] [numeric](18, 6) NULL, ";
			    sResult += "[nUOMPrice] [numeric](14, 2) NULL, ";
			    sResult += "[sUOMRefText1] [nvarchar](1000) NULL, ";
			    sResult += "[sUOMRefText2] [nvarchar](1000) NULL, ";
			    sResult += "[sUOMRefText3] [nvarchar](1000) NULL, ";
			    sResult += "[sUOMRefText4] [nvarchar](1000) NULL, ";
			    sResult += "[nUOMRefValue1] [numeric](18, 6) NULL, ";
			    sResult += "[nUOMRefValue2] [numeric](18, 6) NULL";
			// The constraint clauses begin with a leading comma after the last column, and that
			// last column has no trailing ", ". A new column must therefore go before this point,
			// and the column before it needs a trailing ", ".
			sResult += ", CONSTRAINT [PK_jalrabexItemUOM] PRIMARY KEY (";
				sResult += "[iUOM_id] ";
			sResult += ") ";
			sResult += ", CONSTRAINT [IX_jalrabexItemUOM] UNIQUE (";
				sResult += "[sItemCode], [sUOMCode] ";
			sResult += ") ";
		    sResult += ")";

		    return sResult;
        }

		public static void CreateForeignKey(SqlConnection cn)
		{
			// CreateForeignKeySQL returns an empty list, so this loop runs zero times and no
			// statement is executed.
			List<string> slSQL = CreateForeignKeySQL();
			foreach (string sSQL in slSQL)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
			
		}
        
        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();
        }
	}
	#endregion
	
    #region DataClass: ItemUOMDCSchema
    /// <summary>
    /// Gives column names as strings and the declared nvarchar sizes from CreateTableSQL. Keep both
    /// in step with that DDL.
    /// </summary>
    public class ItemUOMDCSchema
    {
        public static string iUOM_id
        {
            get{return "iUOM_id";}
        }
        public static string sItemCode
        {
            get{return "sItemCode";}
        }
        public static string sUOMCode
        {
            get{return "sUOMCode";}
        }
        public static string sUOMDescription
        {
            get{return "sUOMDescription";}
        }
        public static string sUOMUnit
        {
            get{return "sUOMUnit";}
        }
        public static string nUOMBaseQty
        {
            get{return "nUOMBaseQty";}
        }
        public static string nUOMPrice
        {
            get{return "nUOMPrice";}
        }
        public static string sUOMRefText1
        {
            get{return "sUOMRefText1";}
        }
        public static string sUOMRefText2
        {
            get{return "sUOMRefText2";}
        }
        public static string sUOMRefText3
        {
            get{return "sUOMRefText3";}
        }
        public static string sUOMRefText4
        {
            get{return "sUOMRefText4";}
        }
        public static string nUOMRefValue1
        {
            get{return "nUOMRefValue1";}
        }
        public static string nUOMRefValue2
        {
            get{return "nUOMRefValue2";}
        }

        /// <summary>
        /// A length of 0 marks an int or numeric column, which has no character limit. The string
        /// lengths are sItemCode 50, sUOMCode and sUOMUnit 20, and the description and reference
        /// texts 1000.
        /// </summary>
        public static int iUOM_idMaxLength
        {
            get { return 0; }
        }
        public static int sItemCodeMaxLength
        {
            get { return 50; }
        }
        public static int sUOMCodeMaxLength
        {
            get { return 20; }
        }
        public static int sUOMDescriptionMaxLength
        {
            get { return 1000; }
        }
        public static int sUOMUnitMaxLength
        {
            get { return 20; }
        }
        public static int nUOMBaseQtyMaxLength
        {
            get { return 0; }
        }
        public static int nUOMPriceMaxLength
        {
            get { return 0; }
        }
        public static int sUOMRefText1MaxLength
        {
            get { return 1000; }
        }
        public static int sUOMRefText2MaxLength
        {
            get { return 1000; }
        }
        public static int sUOMRefText3MaxLength
        {
            get { return 1000; }
        }
        public static int sUOMRefText4MaxLength
        {
            get { return 1000; }
        }
        public static int nUOMRefValue1MaxLength
        {
            get { return 0; }
        }
        public static int nUOMRefValue2MaxLength
        {
            get { return 0; }
        }
    }
    #endregion
    
	#region DataClass: ItemUOMDC
	/// <summary>
	/// Holds one row's values and turns them into SELECT, INSERT, UPDATE and DELETE text. The
	/// dataset, connection, row index, PKFields and the null-flag calls are inherited from ISCDDC.
	/// </summary>
	public class ItemUOMDC:ISCDDC
	{		
		/// <summary>
		/// Strings start as "" rather than null, so the getters return an empty string for a field
		/// that was never set or loaded.
		/// </summary>
		private int m_iUOM_id;
		private string m_sItemCode = "";
		private string m_sUOMCode = "";
		private string m_sUOMDescription = "";
		private string m_sUOMUnit = "";
		private decimal m_nUOMBaseQty;
		private decimal m_nUOMPrice;
		private string m_sUOMRefText1 = "";
		private string m_sUOMRefText2 = "";
		private string m_sUOMRefText3 = "";
		private string m_sUOMRefText4 = "";
		private decimal m_nUOMRefValue1;
		private decimal m_nUOMRefValue2;
		
		/// <summary>
		/// When true, InsertSQL replaces iUOM_id with the key it computed. Set it to false to
		/// insert with an iUOM_id assigned by the caller.
		/// </summary>
		private bool m_PKGenerate = true;
	
        /// <summary>
        /// The enum fields default to 0, which means SelectFilters.All, WhereFilters.None and
        /// OrderByFilters.None. A fresh instance therefore selects every row, unsorted.
        /// </summary>
        private SelectFilters m_SelectFilter;
        public SelectFilters SelectFilter
        {
            get{return m_SelectFilter;}
            set{m_SelectFilter = value;}
        }
        private WhereFilters m_WhereFilter;
        public WhereFilters WhereFilter
        {
            get{return m_WhereFilter;}
            set{m_WhereFilter = value;}
        }
        private OrderByFilters m_OrderByFilter;
        public OrderByFilters OrderByFilter
        {
            get{return m_OrderByFilter;}
            set{m_OrderByFilter = value;}
        }

		public bool PKGenerate
		{
			get { return m_PKGenerate; }
			set { m_PKGenerate = value; }
		}

		/// <summary>
		/// Unlike the other setters, this one calls no null-flag method, because the key is
		/// concatenated into SQL as a plain number.
		/// </summary>
		public int iUOM_id
		{	
			get { return m_iUOM_id; }
			set { m_iUOM_id = value; }
		}

        public string TableName
        {
            get { return "jalrabexItemUOM"; }
        }
		public string sItemCode
		{	
			get { return m_sItemCode; }
			set 
			{ 
		        m_sItemCode = value; 
		        // sItemCode and sUOMCode are NOT NULL columns, so any assignment, even "", marks
		        // the field not null.
		        FieldToNotNull("sItemCode");
			}
		}
		public string sUOMCode
		{	
			get { return m_sUOMCode; }
			set 
			{ 
		        m_sUOMCode = value; 
		        FieldToNotNull("sUOMCode");
			}
		}
		public string sUOMDescription
		{	
			get { return m_sUOMDescription; }
			set 
			{ 
            	m_sUOMDescription = value;
                // A null or whitespace-only value flags the field null in the base class, while
                // the raw value is still stored. For example, "  " stays in the field but is
                // flagged null.
                if (value == null || value.Trim() == "") 
                    FieldToNull("sUOMDescription"); 
                else 
                    FieldToNotNull("sUOMDescription");
			}
		}
		public string sUOMUnit
		{	
			get { return m_sUOMUnit; }
			set 
			{ 
            	m_sUOMUnit = value;
                if (value == null || value.Trim() == "") 
                    FieldToNull("sUOMUnit"); 
                else 
                    FieldToNotNull("sUOMUnit");
			}
		}
		public decimal nUOMBaseQty
		{	
			get { return m_nUOMBaseQty; }
			set 
			{ 
		        m_nUOMBaseQty = value; 
		        // Numeric setters mark the field not null for every value, including 0.
		        FieldToNotNull("nUOMBaseQty");
			}
		}
		public decimal nUOMPrice
		{	
			get { return m_nUOMPrice; }
			set 
			{ 
		        m_nUOMPrice = value; 
		        FieldToNotNull("nUOMPrice");
			}
		}
		public string sUOMRefText1
		{	
			get { return m_sUOMRefText1; }
			set 
			{ 
            	m_sUOMRefText1 = value;
                if (value == null || value.Trim() == "") 
                    FieldToNull("sUOMRefText1"); 
                else 
                    FieldToNotNull("sUOMRefText1");
			}
		}
		public string sUOMRefText2
		{	
			get { return m_sUOMRefText2; }
			set 
			{ 
            	m_sUOMRefText2 = value;
                if (value == null || value.Trim() == "") 
                    FieldToNull("sUOMRefText2"); 
                else 
                    FieldToNotNull("sUOMRefText2");
			}
		}
		public string sUOMRefText3
		{	
			get { return m_sUOMRefText3; }
			set 
			{ 
            	m_sUOMRefText3 = value;
                if (value == null || value.Trim() == "") 
                    FieldToNull("sUOMRefText3"); 
                else 
                    FieldToNotNull("sUOMRefText3");
			}
		}
		public string sUOMRefText4
		{	
			get { return m_sUOMRefText4; }
			set 
			{ 
            	m_sUOMRefText4 = value;
                if (value == null || value.Trim() == "") 
                    FieldToNull("sUOMRefText4"); 
                else 
                    FieldToNotNull("sUOMRefText4");
			}
		}
		public decimal nUOMRefValue1
		{	
			get { return m_nUOMRefValue1; }
			set 
			{ 
		        m_nUOMRefValue1 = value; 
		        FieldToNotNull("nUOMRefValue1");
			}
		}
		public decimal nUOMRefValue2
		{	
			get { return m_nUOMRefValue2; }
			set 
			{ 
		        m_nUOMRefValue2 = value; 
		        FieldToNotNull("nUOMRefValue2");
			}
		}			

        /// <summary>
        /// Registers iUOM_id as the only entry of the inherited PKFields array.
        /// </summary>
        public ItemUOMDC()
        {
            PKFields = new string[1];
			PKFields[0] = "iUOM_id";
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so PKFields is filled before Connection
        /// is set.
        /// </summary>
        public ItemUOMDC(SqlConnection cn):this()
        {
            Connection = cn;
        }

        /// <summary>
        /// Sets the PrimaryKey filter and the id, so SelectSQL yields "... WHERE iUOM_id = iPK". It
        /// then picks row 0 only when exactly one row came back; with zero rows the index is -1
        /// before FillProperties runs. The filter stays PrimaryKey afterwards.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
        	iUOM_id = iPK;		
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			if (m_TotalRows == 1) 
			    iDataTableIndex = 0;
			else
			    iDataTableIndex = -1;
			FillProperties();
        }

        /// <summary>
        /// InsertSQL() queries MAX(iUOM_id) on Connection and, when PKGenerate is true, stores the
        /// new key in iUOM_id. After the call, the instance holds the id it wrote.
        /// </summary>
        public virtual void Insert() // without transaction object
        {
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        /// <summary>
        /// Writes every column except iUOM_id to the row with that key. All twelve value columns
        /// are overwritten, so the properties must already hold the complete new values.
        /// </summary>
        public virtual void UpdateByPK(int iPK) // without transaction object
        {
            WhereFilter = WhereFilters.PrimaryKey;
        	iUOM_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        /// <summary>
        /// Leaves WhereFilter at PrimaryKey, and later SelectSQL, UpdateSQL or Delete calls on this
        /// instance reuse it.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
        	iUOM_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        /// <summary>
        /// Deletes whatever rows the current WhereFilter selects. With None, the statement has no
        /// WHERE clause and removes every row of the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK) // without transaction object
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        
        /// <summary>
        /// Runs SelectSQL and resets the cursor to the first row. isUseBuffer chooses
        /// getDataSetBuffer instead of getDataSet. Follow with Read calls; RowCount then reports
        /// the number of rows loaded.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            this.iDataTableIndex = 0;
            if (isUseBuffer)
                this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			this.m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }
		
		/// <summary>
		/// Copies the row at iDataTableIndex into the properties, then advances, so the first call
		/// after Open fills row 0. With 2 rows, the calls at index 0 and 1 return true, and the
		/// third sees 2 &gt; 1 and returns false.
		/// </summary>
		public bool Read()
		{
		    if (this.iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) 
		        return false;
		    
			FillProperties();
			iDataTableIndex++;
	   	    return true;
		}
        
        /// <summary>
        /// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so RowCount
        /// may not match the returned set.
        /// </summary>
        public DataSet GetDataSet()
        {
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }
                	
		/// <summary>
		/// VALNOLIASelectCustom is returned as the whole statement, ignoring WhereFilter and
		/// OrderByFilter. Otherwise, a PrimaryKey filter with iUOM_id 7 and no ordering gives
		/// "SELECT * FROM jalrabexItemUOM  WHERE iUOM_id = 7".
		/// </summary>
		public override string SelectSQL()
		{
            switch(m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;

            }

			return "SELECT * FROM jalrabexItemUOM " + WhereFilterGet()+OrderByFilterGet();
		}

		/// <summary>
		/// Takes the next key from a query run directly on Connection, outside any transaction.
		/// </summary>
		public override string InsertSQL()
		{
			return InsertSQL(GetNewPrimaryKey());
		}
		
		/// <summary>
		/// Reads MAX(iUOM_id) through tr, so the key query runs within the caller's transaction.
		/// Only the SQL text is returned; the caller executes it.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr)
		{
			return InsertSQL(GetNewPrimaryKey(tr));
		}
		
		/// <summary>
		/// iNextID is used only when PKGenerate is true; otherwise the current iUOM_id is inserted.
		/// The column list and the VALUES list must stay in the same order.
		/// </summary>
		public override string InsertSQL(int iNextID)
		{
			if (m_PKGenerate)
				m_iUOM_id = iNextID;

			string sSQL = "INSERT INTO jalrabexItemUOM (iUOM_id";
			sSQL +=", sItemCode";
			sSQL +=", sUOMCode";
			sSQL +=", sUOMDescription";
			sSQL +=", sUOMUnit";
			sSQL +=", nUOMBaseQty";
			sSQL +=", nUOMPrice";
			sSQL +=", sUOMRefText1";
			sSQL +=", sUOMRefText2";
			sSQL +=", sUOMRefText3";
			sSQL +=", sUOMRefText4";
			sSQL +=", nUOMRefValue1";
			sSQL +=", nUOMRefValue2";
			// The key is concatenated as a plain integer, while every other value goes through a
			// base-class converter together with its column name.
			sSQL +=") VALUES ("+m_iUOM_id;
            sSQL += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
            sSQL += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
            sSQL += ", " + StringToSQLCMDValue("sUOMDescription", sUOMDescription);
            sSQL += ", " + StringToSQLCMDValue("sUOMUnit", sUOMUnit);
            sSQL += ", " + DoubleToSQLCMDValue("nUOMBaseQty", nUOMBaseQty);
            sSQL += ", " + DoubleToSQLCMDValue("nUOMPrice", nUOMPrice);
            sSQL += ", " + StringToSQLCMDValue("sUOMRefText1", sUOMRefText1);
            sSQL += ", " + StringToSQLCMDValue("sUOMRefText2", sUOMRefText2);
            sSQL += ", " + StringToSQLCMDValue("sUOMRefText3", sUOMRefText3);
            sSQL += ", " + StringToSQLCMDValue("sUOMRefText4", sUOMRefText4);
            sSQL += ", " + DoubleToSQLCMDValue("nUOMRefValue1", nUOMRefValue1);
            sSQL += ", " + DoubleToSQLCMDValue("nUOMRefValue2", nUOMRefValue2);
			sSQL +=")";
			return sSQL;
		}

		public override string UpdateSQL()
		{
			string sSQL = "UPDATE jalrabexItemUOM SET ";
            sSQL += "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
            sSQL += "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
            sSQL += "sUOMDescription = " + StringToSQLCMDValue("sUOMDescription", sUOMDescription) + ", ";
            sSQL += "sUOMUnit = " + StringToSQLCMDValue("sUOMUnit", sUOMUnit) + ", ";
            sSQL += "nUOMBaseQty = " + DoubleToSQLCMDValue("nUOMBaseQty", nUOMBaseQty) + ", ";
            sSQL += "nUOMPrice = " + DoubleToSQLCMDValue("nUOMPrice", nUOMPrice) + ", ";
            sSQL += "sUOMRefText1 = " + StringToSQLCMDValue("sUOMRefText1", sUOMRefText1) + ", ";
            sSQL += "sUOMRefText2 = " + StringToSQLCMDValue("sUOMRefText2", sUOMRefText2) + ", ";
            sSQL += "sUOMRefText3 = " + StringToSQLCMDValue("sUOMRefText3", sUOMRefText3) + ", ";
            sSQL += "sUOMRefText4 = " + StringToSQLCMDValue("sUOMRefText4", sUOMRefText4) + ", ";
            sSQL += "nUOMRefValue1 = " + DoubleToSQLCMDValue("nUOMRefValue1", nUOMRefValue1) + ", ";
            sSQL += "nUOMRefValue2 = " + DoubleToSQLCMDValue("nUOMRefValue2", nUOMRefValue2) + ", ";
			// Each SET term ends with ", ", and this Substring drops those final two characters
			// before the WHERE clause is appended. For example, "... nUOMRefValue2 = x, " becomes
			// "... nUOMRefValue2 = x" followed by " WHERE iUOM_id = 7".
			sSQL = sSQL.Substring(0, sSQL.Length-2) + WhereFilterGet();
			return sSQL;
        }

		/// <summary>
		/// The rows affected are decided entirely by WhereFilterGet.
		/// </summary>
		public override string DeleteSQL()
		{
			string sSQL = "DELETE FROM jalrabexItemUOM ";
			sSQL += WhereFilterGet();
			return sSQL;
		}
		
        /// <summary>
        /// Builds the clause from the current property values, so set them before generating any
        /// SQL. The sUOMCode filter matches that code across all items, while IX_jalrabexItemUOM
        /// narrows it to one item. PK_jalrabexItemUOM and PrimaryKey produce the same clause.
        /// </summary>
        public string WhereFilterGet()
        {
            switch(this.m_WhereFilter)
            {
                case WhereFilters.sUOMCode:
                    return " WHERE sUOMCode = N'" + ConvertStringForSQL(sUOMCode) + "'";
                case WhereFilters.PK_jalrabexItemUOM:
                    return " WHERE iUOM_id = " + this.iUOM_id;
                case WhereFilters.IX_jalrabexItemUOM:
                    return " WHERE sItemCode = N'" + ConvertStringForSQL(sItemCode) + "' AND sUOMCode = N'" + ConvertStringForSQL(sUOMCode) + "'";
                case WhereFilters.VALNOLIAWhereCustom:
                    // The custom text is inserted after one space and must carry its own WHERE
                    // keyword.
                    return " " + this.VALNOLIAWhereCustom;
                case WhereFilters.PrimaryKey:
			        return " WHERE iUOM_id = " + iUOM_id;
                case WhereFilters.None:
                    return "";
            }
            // Any value outside the listed cases yields a clause that matches no row, so it
            // selects, updates or deletes nothing.
            return " WHERE 0 = 1";
        }
        
        /// <summary>
        /// Custom text gets "ORDER BY" prepended, unlike the custom where filter. None, or any
        /// unlisted value, adds nothing.
        /// </summary>
        public string OrderByFilterGet()
        {
            switch(this.m_OrderByFilter)
            {            
                case OrderByFilters.sUOMCode:
                    return " ORDER BY sUOMCode";
                case OrderByFilters.VALNOLIAOrderByCustom:
                    return " ORDER BY " + this.VALNOLIAOrderByCustom;
                case OrderByFilters.None:
                    break;
            }
            return "";
        }
		
		/// <summary>
		/// Reflects the last Open or LoadByPK, not GetDataSet.
		/// </summary>
		public int RowCount()
		{
		    return this.m_TotalRows;
		}
		
		/// <summary>
		/// Calls AllFieldToNull first, then reads each column of the row at iDataTableIndex through
		/// the base converters. It writes the backing fields directly, so the setters' null-flag
		/// logic is bypassed.
		/// </summary>
		private void FillProperties()
		{
            AllFieldToNull();
    	    m_iUOM_id = FieldToInt32("iUOM_id");
			m_sItemCode = FieldToString("sItemCode");
			m_sUOMCode = FieldToString("sUOMCode");
			m_sUOMDescription = FieldToString("sUOMDescription");
			m_sUOMUnit = FieldToString("sUOMUnit");
			m_nUOMBaseQty = FieldToDouble("nUOMBaseQty");
			m_nUOMPrice = FieldToDouble("nUOMPrice");
			m_sUOMRefText1 = FieldToString("sUOMRefText1");
			m_sUOMRefText2 = FieldToString("sUOMRefText2");
			m_sUOMRefText3 = FieldToString("sUOMRefText3");
			m_sUOMRefText4 = FieldToString("sUOMRefText4");
			m_nUOMRefValue1 = FieldToDouble("nUOMRefValue1");
			m_nUOMRefValue2 = FieldToDouble("nUOMRefValue2");
		}
		
		/// <summary>
		/// Writes one Item element, with iUOM_id as an attribute and every other column as a child
		/// element. Decimals are written with ToString in the current culture, and LoadFromXML
		/// parses them with Convert.ToDecimal in the current culture. Files therefore round-trip
		/// only under the same culture settings.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("Item");
			xmlw.WriteAttributeString("iUOM_id", this.m_iUOM_id.ToString());
            xmlw.WriteElementString("sItemCode", m_sItemCode);
            xmlw.WriteElementString("sUOMCode", m_sUOMCode);
            xmlw.WriteElementString("sUOMDescription", m_sUOMDescription);
            xmlw.WriteElementString("sUOMUnit", m_sUOMUnit);
            xmlw.WriteElementString("nUOMBaseQty", m_nUOMBaseQty.ToString());
            xmlw.WriteElementString("nUOMPrice", m_nUOMPrice.ToString());
            xmlw.WriteElementString("sUOMRefText1", m_sUOMRefText1);
            xmlw.WriteElementString("sUOMRefText2", m_sUOMRefText2);
            xmlw.WriteElementString("sUOMRefText3", m_sUOMRefText3);
            xmlw.WriteElementString("sUOMRefText4", m_sUOMRefText4);
            xmlw.WriteElementString("nUOMRefValue1", m_nUOMRefValue1.ToString());
            xmlw.WriteElementString("nUOMRefValue2", m_nUOMRefValue2.ToString());
			xmlw.WriteEndElement();
		}
            
		/// <summary>
		/// Reads the layout that SaveAsXML writes and assigns through the setters, so the null
		/// flags are recomputed; for example, an empty sUOMUnit element flags that field null.
		/// Every child element must exist, because the indexer returns null for a missing one and
		/// reading InnerText then throws.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			this.iUOM_id = ConvertToInt32(xmlData.Attributes["iUOM_id"].Value);
            this.sItemCode = xmlData["sItemCode"].InnerText;
            this.sUOMCode = xmlData["sUOMCode"].InnerText;
            this.sUOMDescription = xmlData["sUOMDescription"].InnerText;
            this.sUOMUnit = xmlData["sUOMUnit"].InnerText;
            this.nUOMBaseQty = Convert.ToDecimal(xmlData["nUOMBaseQty"].InnerText);
            this.nUOMPrice = Convert.ToDecimal(xmlData["nUOMPrice"].InnerText);
            this.sUOMRefText1 = xmlData["sUOMRefText1"].InnerText;
            this.sUOMRefText2 = xmlData["sUOMRefText2"].InnerText;
            this.sUOMRefText3 = xmlData["sUOMRefText3"].InnerText;
            this.sUOMRefText4 = xmlData["sUOMRefText4"].InnerText;
            this.nUOMRefValue1 = Convert.ToDecimal(xmlData["nUOMRefValue1"].InnerText);
            this.nUOMRefValue2 = Convert.ToDecimal(xmlData["nUOMRefValue2"].InnerText);
		}
             
		/// <summary>
		/// The next key is the current maximum plus one; for example, a MAX of 41 gives 42. The
		/// value is only computed, not reserved in the table.
		/// </summary>
		public int GetNewPrimaryKey()
		{
			string sSQL = "SELECT MAX(iUOM_id) FROM jalrabexItemUOM";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
		}
    		
		/// <summary>
		/// Runs the same query through tr, so the maximum is read within that transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
		{
			string sSQL = "SELECT MAX(iUOM_id) FROM jalrabexItemUOM";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
		}
        /// <summary>
        /// Only VALNOLIASelectCustom changes SelectSQL; All and any other value use the standard
        /// select.
        /// </summary>
        public enum SelectFilters
        {
            All = 0,
            VALNOLIASelectCustom = 255
        }
        
        /// <summary>
        /// Each value picks one branch of WhereFilterGet. None (0) is the default of a new
        /// instance.
        /// </summary>
        public enum WhereFilters
        {
            sUOMCode = 1,
            PK_jalrabexItemUOM = 2,
            IX_jalrabexItemUOM = 3,
            None = 0,
            VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
        }
        
        /// <summary>
        /// sUOMCode sorts in SQL Server's default ascending direction, since no ASC or DESC is
        /// written.
        /// </summary>
        public enum OrderByFilters
        {
            sUOMCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255
        }		
	}
	#endregion
}
