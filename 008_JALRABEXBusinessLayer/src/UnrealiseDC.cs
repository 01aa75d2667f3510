/*
 * Holds one row of jalrabexUnrealise in typed properties and turns them into SELECT, INSERT,
 * UPDATE and DELETE text, which VALNOLIAUtility runs on the inherited Connection. The WhereFilter,
 * SelectFilter and OrderByFilter values chosen beforehand decide which clauses that text gets.
 * They persist between calls, so a filter set by LoadByPK or DeleteByPK still applies to a later
 * UpdateSQL. Open and LoadByPK store their result in the inherited m_DataSet and m_TotalRows, and
 * Read then steps iDataTableIndex through the rows, copying each one into the backing fields.
 * SaveAsXML and LoadFromXML move the same fields to and from XML.
 */
namespace JALRABEX.BusinessLayer
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Xml;

    /// <summary>
    /// Column-name constants and maximum lengths for jalrabexUnrealise. A length of 0 marks a
    /// non-text column (int, date or smallint), so it does not mean an empty limit.
    /// </summary>
    public class UnrealiseDCSchema
    {
        public static String iUnrealise_id
        {
            get { return "iUnrealise_id"; }
        }
        public static String sCompanyCode
        {
            get { return "sCompanyCode"; }
        }
        public static String sUnrealiseNum
        {
            get { return "sUnrealiseNum"; }
        }
        public static String sUnrealiseCode
        {
            get { return "sUnrealiseCode"; }
        }
        public static String dtUnrealiseDate
        {
            get { return "dtUnrealiseDate"; }
        }
        public static String sInsert_id
        {
            get { return "sInsert_id"; }
        }
        public static String dtInsert_dt
        {
            get { return "dtInsert_dt"; }
        }
        public static String sLastUpdate_id
        {
            get { return "sLastUpdate_id"; }
        }
        public static String dtLastUpdate_dt
        {
            get { return "dtLastUpdate_dt"; }
        }
        public static String iConcurrency_id
        {
            get { return "iConcurrency_id"; }
        }

        public static int iUnrealise_idMaxLength
        {
            get { return 0; }
        }
        public static int sCompanyCodeMaxLength
        {
            get { return 4; }
        }
        public static int sUnrealiseNumMaxLength
        {
            get { return 20; }
        }
        public static int sUnrealiseCodeMaxLength
        {
            get { return 10; }
        }
        public static int dtUnrealiseDateMaxLength
        {
            get { return 0; }
        }
        public static int sInsert_idMaxLength
        {
            get { return 50; }
        }
        public static int dtInsert_dtMaxLength
        {
            get { return 0; }
        }
        public static int sLastUpdate_idMaxLength
        {
            get { return 50; }
        }
        public static int dtLastUpdate_dtMaxLength
        {
            get { return 0; }
        }
        public static int iConcurrency_idMaxLength
        {
            get { return 0; }
        }
    }

    /// <summary>
    /// Row-level data access for jalrabexUnrealise. It builds SQL text from the current property
    /// values and chosen filters. Loaded rows are read through m_DataSet, with iDataTableIndex as
    /// the cursor.
    /// </summary>
    public class UnrealiseDC : ISCDDC
    {
        /// <summary>
        /// When true, InsertSQL(int) overwrites the id with the passed next key; when false, the
        /// caller's iUnrealise_id is inserted unchanged.
        /// </summary>
        private bool m_PKGenerate = true;
        /// <summary>
        /// The default enum value 0 means SelectFilters.All, WhereFilters.None and
        /// OrderByFilters.None, so a new object selects every row unsorted.
        /// </summary>
        private UnrealiseDC.SelectFilters m_SelectFilter;
        private UnrealiseDC.WhereFilters m_WhereFilter;
        private UnrealiseDC.OrderByFilters m_OrderByFilter;
        private int m_iUnrealise_id;
        /// <summary>
        /// The three code fields start as empty strings, while the other string fields start null;
        /// the date columns are held as text and converted only when SQL is built.
        /// </summary>
        private string m_sCompanyCode = "";
        private string m_sUnrealiseNum = "";
        private string m_sUnrealiseCode = "";
        private string m_dtUnrealiseDate;
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        private short m_iConcurrency_id;

        public UnrealiseDC()
        {
            // Names the key column for the base class; both constructors get it because the
            // connection constructor chains to this one.
            PKFields = new string[] { "iUnrealise_id" };
        }

        public UnrealiseDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }

        public SelectFilters SelectFilter
        {
            get { return m_SelectFilter; }
            set { m_SelectFilter = value; }
        }
        public WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }
        public OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }
        public bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        public int iUnrealise_id
        {
            // Unlike the setters below, this setter makes no FieldToNotNull call.
            get { return m_iUnrealise_id; }
            set { m_iUnrealise_id = value; }
        }
        public String TableName
        {
			get { return "jalrabexUnrealise"; }
		}

        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set 
            { 
                m_sCompanyCode = value;
                // Each setter passes its column name to FieldToNotNull after storing the value;
                // FillProperties writes the backing fields directly, so loading a row skips these
                // calls.
                FieldToNotNull("sCompanyCode");
            }
        }
        public string sUnrealiseNum
        {
            get { return m_sUnrealiseNum; }
            set 
            { 
                m_sUnrealiseNum = value;
                FieldToNotNull("sUnrealiseNum");
            }
        }
        public string sUnrealiseCode
        {
            get { return m_sUnrealiseCode; }
            set 
            { 
                m_sUnrealiseCode = value;
                FieldToNotNull("sUnrealiseCode");
            }
        }
        public string dtUnrealiseDate
        {
            get { return m_dtUnrealiseDate; }
            set 
            { 
                m_dtUnrealiseDate = value;
                FieldToNotNull("dtUnrealiseDate");
            }
        }
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set 
            { 
                m_sInsert_id = value;
                FieldToNotNull("sInsert_id");
            }
        }
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set 
            { 
                m_dtInsert_dt = value;
                FieldToNotNull("dtInsert_dt");
            }
        }
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set 
            { 
                m_sLastUpdate_id = value;
                FieldToNotNull("sLastUpdate_id");
            }
        }
        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set 
            { 
                m_dtLastUpdate_dt = value;
                FieldToNotNull("dtLastUpdate_dt");
            }
        }
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set 
            { 
                m_iConcurrency_id = value;
                FieldToNotNull("iConcurrency_id");
            }
        }
        
        public virtual void LoadByPK(int iPK)
        {
			// The filter and id are set before SelectSQL so the query becomes WHERE iUnrealise_id
			// = iPK, and the filter stays PrimaryKey afterwards for any later update or delete.
			WhereFilter = WhereFilters.PrimaryKey;
			iUnrealise_id = iPK;
			
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            
            // Unless exactly one row comes back, the cursor is set to -1 instead of 0, and
            // FillProperties still runs afterwards.
            if (m_TotalRows == 1)
            {
                iDataTableIndex = 0;
            }
            else
            {
                iDataTableIndex = -1;
            }

			FillProperties();
		}

        public virtual void Insert()
        {
			InsertInOwnTransaction();
		}

        public virtual void UpdateByPK(int iPK)
        {
			// Because UpdateSQL increments iConcurrency_id before building its text, the stored
			// counter becomes the object's current value plus one.
			WhereFilter = WhereFilters.PrimaryKey;
			iUnrealise_id = iPK;
			
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}

        public virtual void DeleteByPK(int iPK)
        {
			WhereFilter = WhereFilters.PrimaryKey;
			iUnrealise_id = iPK;
			
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

        public virtual void Delete(bool isZeroRowsOK)
        {
			// Deletes whatever the current WhereFilter selects: with None the statement has no
			// WHERE clause and removes every row, and an unknown filter value gives WHERE 0 = 1,
			// which removes none.
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

        public void Open(bool isUseBuffer)
        {
			// The cursor is reset before loading, so Read can be called straight after Open.
			iDataTableIndex = 0;
			
			// isUseBuffer only picks which VALNOLIAUtility loader runs; both receive the same
			// SelectSQL text.
			if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

        public Boolean Read()
        {
			// With zero rows Count - 1 is -1, so the first call returns false. Each successful
			// call runs FillProperties and only then advances the cursor by one.
			if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
            {
				return false;
            }
            else
            {
				FillProperties();
				iDataTableIndex = iDataTableIndex + 1;
				return true;
			}
		}

		public DataSet GetDataSet()
		{
			// Replaces m_DataSet without touching m_TotalRows or iDataTableIndex, so RowCount
			// still reports the previous load.
			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		    return m_DataSet;
		}
		
		public override string SelectSQL()
        {
			// The custom select returns VALNOLIASelectCustom exactly as given, without WHERE or
			// ORDER BY clauses; every other value, including unknown ones, builds SELECT * with
			// both clause builders.
			switch (m_SelectFilter)
            {
                case SelectFilters.All:
                    return "SELECT * FROM jalrabexUnrealise " + WhereFilterGet() + OrderByFilterGet();
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;               
                default:
                    return "SELECT * FROM jalrabexUnrealise " + WhereFilterGet() + OrderByFilterGet();
            }
        } 
        		
        public override string InsertSQL()
        {
			// Reads the next key without a transaction; the SqlTransaction overload below reads it
			// under UPDLOCK and HOLDLOCK inside that transaction.
			return InsertSQL(GetNewPrimaryKey());
		}

        public override string InsertSQL(SqlTransaction tr)
        {
			return InsertSQL(GetNewPrimaryKey(tr));
		}

        public override string InsertSQL(int iNextID)
        {
			// A new row always starts at concurrency 1, set through the property so FieldToNotNull
			// also runs for it.
			iConcurrency_id = 1;
			if (m_PKGenerate)
				m_iUnrealise_id = iNextID;
			
			string sSQL = "INSERT INTO jalrabexUnrealise (iUnrealise_id";
			sSQL = sSQL + ", sCompanyCode";
			sSQL = sSQL + ", sUnrealiseNum";
			sSQL = sSQL + ", sUnrealiseCode";
			sSQL = sSQL + ", dtUnrealiseDate";
			sSQL = sSQL + ", sInsert_id";
			sSQL = sSQL + ", dtInsert_dt";
			sSQL = sSQL + ", sLastUpdate_id";
			sSQL = sSQL + ", dtLastUpdate_dt";
			sSQL = sSQL + ", iConcurrency_id";
			// The id is written as a bare number; every other value comes from a typed
			// ToSQLCMDValue helper that receives the column name along with the value.
			sSQL = sSQL + ") VALUES (" + m_iUnrealise_id;
			sSQL = sSQL + ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sUnrealiseNum", sUnrealiseNum);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sUnrealiseCode", sUnrealiseCode);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtUnrealiseDate", dtUnrealiseDate);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
			sSQL = sSQL + ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
			sSQL = sSQL + ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
			sSQL = sSQL + ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
			sSQL = sSQL + ")";
			
			return sSQL;
		}

        public override string UpdateSQL()
        {
			// The counter is bumped before the text is built, so a loaded 3 is written as 4 and
			// the object keeps 4; a loaded 32767 wraps to -32768 through the unchecked short cast.
			iConcurrency_id = (short)(iConcurrency_id + 1);
			
			string sSQL = "UPDATE jalrabexUnrealise SET ";
			sSQL = sSQL + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
			sSQL = sSQL + "sUnrealiseNum = " + StringToSQLCMDValue("sUnrealiseNum", sUnrealiseNum) + ", ";
			sSQL = sSQL + "sUnrealiseCode = " + StringToSQLCMDValue("sUnrealiseCode", sUnrealiseCode) + ", ";
			sSQL = sSQL + "dtUnrealiseDate = " + DateTimeToSQLCMDValue("dtUnrealiseDate", dtUnrealiseDate) + ", ";
			sSQL = sSQL + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
			sSQL = sSQL + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
			sSQL = sSQL + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
			sSQL = sSQL + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
			sSQL = sSQL + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
			// Every SET item ends with ", ", and cutting the last two characters drops the final
			// separator, e.g. "iConcurrency_id = 4, " becomes "iConcurrency_id = 4" before the
			// WHERE clause is appended.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
            return sSQL;
        }

        public override string DeleteSQL()
        {
            string sSQL = "DELETE FROM jalrabexUnrealise ";
			sSQL = sSQL + WhereFilterGet();
			return sSQL;
		}

		public string WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
				case WhereFilters.None:
					return "";
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				// PK_jalrabexUnrealise and PrimaryKey produce the same clause; only PrimaryKey is
				// set by the ByPK methods.
				case WhereFilters.PK_jalrabexUnrealise:
					return " WHERE iUnrealise_id = " + iUnrealise_id;
				case WhereFilters.IX_jalrabexUnrealise:
					// Matches the company code and number pair, the same pair that the foreign key
					// of jalrabexUnrealiseChart references.
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sUnrealiseNum = '" + ConvertStringForSQL(sUnrealiseNum) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is prepended, so VALNOLIAWhereCustom must carry its own WHERE
					// keyword; the custom ORDER BY below instead gets its keyword added.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iUnrealise_id = " + iUnrealise_id;                  
				default:
					// An unknown filter value yields a condition that is never true, so select,
					// update and delete affect no rows.
					return " WHERE 0 = 1";
            }
		}

		public string OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
				case OrderByFilters.None:
					return "";
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					return " ORDER BY " + VALNOLIAOrderByCustom;
				default:
					return "";
			}
		}

		public int RowCount()
        {
			return m_TotalRows;
		}

		private void FillProperties()
        {
			// AllFieldToNull runs first, then every column of the current row is copied straight
			// into the backing fields, bypassing the setters.
			AllFieldToNull();

			m_iUnrealise_id = FieldToInt32("iUnrealise_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sUnrealiseNum = FieldToString("sUnrealiseNum");
			m_sUnrealiseCode = FieldToString("sUnrealiseCode");
			m_dtUnrealiseDate = FieldToDateTime("dtUnrealiseDate");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
		}
		
		public enum SelectFilters
		{
			All,
			VALNOLIASelectCustom = 255
		}
		
		public enum WhereFilters
		{
			None,
			sCompanyCode,
			PK_jalrabexUnrealise,
			IX_jalrabexUnrealise,
			/// <summary>
			/// The explicit values 255 and 256 keep the custom and PrimaryKey entries apart from
			/// the generated ones numbered from 0.
			/// </summary>
			VALNOLIAWhereCustom = 255,
			PrimaryKey = 256
		}
		
		public enum OrderByFilters
		{
			None,
			sCompanyCode,
			VALNOLIAOrderByCustom = 255
		}
		
		#region XML
		
		public void SaveAsXML(XmlWriter xmlw)
        {
			// The id is written as an attribute of the Unrealise element and every other field as
			// a child element; LoadFromXML reads exactly this shape, so the two must change
			// together.
			xmlw.WriteStartElement("Unrealise");
			xmlw.WriteAttributeString("iUnrealise_id", m_iUnrealise_id.ToString());
			xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
			xmlw.WriteElementString("sUnrealiseNum", m_sUnrealiseNum);
			xmlw.WriteElementString("sUnrealiseCode", m_sUnrealiseCode);
			xmlw.WriteElementString("dtUnrealiseDate", m_dtUnrealiseDate);
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}
		
		public void LoadFromXML(XmlNode xmlData)
        {
			// The fields are set through the property setters, so each one except the id is passed
			// to FieldToNotNull. A missing element or attribute makes the indexer return null, and
			// the following InnerText or Value access throws NullReferenceException.
			iUnrealise_id = ConvertToInt32(xmlData.Attributes["iUnrealise_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sUnrealiseNum = xmlData["sUnrealiseNum"].InnerText;
			sUnrealiseCode = xmlData["sUnrealiseCode"].InnerText;
			dtUnrealiseDate = xmlData["dtUnrealiseDate"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}
		
		#endregion

        public int GetNewPrimaryKey()
        {
            // Returns one more than the current maximum id, e.g. a maximum of 41 gives 42.
            string sSQL = "SELECT MAX(iUnrealise_id) FROM jalrabexUnrealise";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps a range lock on the scanned rows until the transaction
            // ends, so another transaction running this query waits until the first one commits or
            // rolls back.
            string sSQL = "SELECT MAX(iUnrealise_id) FROM jalrabexUnrealise WITH (UPDLOCK, HOLDLOCK)";
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1;
        }

    }
}
