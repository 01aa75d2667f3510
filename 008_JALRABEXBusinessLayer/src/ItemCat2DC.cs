/*
 * Maps rows of the jalrabexItemCat2 table to properties and builds the SQL that reads and writes
 * them. The filter enums pick the WHERE and ORDER BY text, and the SQL builders assemble their
 * statements from that text and the current property values. LoadByPK, UpdateByPK and DeleteByPK
 * set the key filter and id before the statement is built. Open and Read walk the rows in a
 * cursor-like way, with iDataTableIndex as the shared position. SaveAsXML and LoadFromXML give a
 * matching XML form of one record.
 */
using System;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    public class ItemCat2DC : ISCDDC
    {
        #region Constructors
		public ItemCat2DC(): base()
		{
			// The key is the single column iItemCat_id; the name here must match the column the
			// WHERE and INSERT text use.
			PKFields = new String[1];
			PKFields[0] = "iItemCat_id";
		}
        public ItemCat2DC(System.Data.SqlClient.SqlConnection cn) : this ()
        {
			Connection = cn;
        }
        #endregion

        #region Class-level variables
		private SelectFilters m_SelectFilter;
		private WhereFilters m_WhereFilter;
		private OrderByFilters m_OrderByFilter;

		/// <summary>
		/// When true, InsertSQL replaces the id with the generated MAX+1 value; when false, the id
		/// already set on the object is inserted.
		/// </summary>
		private bool m_PKGenerate = true;
		private int m_iItemCat_id;
		private string m_sItemCatCode = "";
		private string m_sItemCatDescription = "";
		/// <summary>
		/// A blank or whitespace parent is marked null by its setter rather than not-null.
		/// </summary>
		private string m_sItemCatParent = "";
		private bool m_isItemCatControl;
		private string m_sInsert_id;
		/// <summary>
		/// Insert and update dates are held as strings, and DateTimeToSQLCMDValue turns them into
		/// SQL values.
		/// </summary>
		private string m_dtInsert_dt;
		private string m_sLastUpdate_id;
		private string m_dtLastUpdate_dt;
		/// <summary>
		/// Optimistic concurrency counter: InsertSQL sets it to 1 and UpdateSQL raises it by one.
		/// </summary>
		private Int16 m_iConcurrency_id;
		
        #endregion

        #region Loader
		public SelectFilters SelectFilter
		{
			get
			{
				return m_SelectFilter;
			}
			set
			{
				m_SelectFilter = value;
			}
		}
		public WhereFilters WhereFilter
		{
			get
			{
				return m_WhereFilter;
			}
			set
			{
				m_WhereFilter = value;
			}
		}
		public OrderByFilters OrderByFilter
		{
			get
			{
				return m_OrderByFilter;
			}
			set
			{
				m_OrderByFilter = value;
			}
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
		public System.Int32 iItemCat_id
		{
			get 
			{
				return m_iItemCat_id;
			} 
			set 
			{
				m_iItemCat_id = value;
			} 
		}
		public String TableName
		{
			get 
			{
				// Fixed table name, matching the literal used in every SQL builder below.
				return "jalrabexItemCat2";
			} 

		}
        public String sItemCatCode
        {
            get
            {
                return m_sItemCatCode;
            }
            set
            {
                m_sItemCatCode = value;
                FieldToNotNull("sItemCatCode");
            }
        }
        public String sItemCatDescription
        {
            get
            {
                return m_sItemCatDescription;
            }
            set
            {
                m_sItemCatDescription = value;
                FieldToNotNull("sItemCatDescription");
            }
        }
        public String sItemCatParent
        {
            get
            {
                return m_sItemCatParent;
            }
            set
            {
                m_sItemCatParent = value;
                if (value == null || value.Trim() == "")
                    FieldToNull("sItemCatParent");
                else
                    FieldToNotNull("sItemCatParent");
            }
        }
        public bool isItemCatControl
        {
            get
            {
                return m_isItemCatControl;
            }
            set
            {
                m_isItemCatControl = value;
                FieldToNotNull("isItemCatControl");
            }
        }
        public String sInsert_id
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
        public String dtInsert_dt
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
        public String sLastUpdate_id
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
        public String dtLastUpdate_dt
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
        public Int16 iConcurrency_id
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
        /// Reads one row by id. The index is 0 only when exactly one row comes back; zero rows give
        /// -1, and FillProperties runs in either case.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;

            iItemCat_id = iPK;

            // Both the filter and the id must be set before SelectSQL runs, because WhereFilterGet
            // reads them to build " WHERE iItemCat_id = n".
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;
            FillProperties();
        }
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }
        /// <summary>
        /// Rewrites every non-key column of the row with this id from the current property values,
        /// so the properties should be loaded or set first.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;

            iItemCat_id = iPK;

            // UpdateSQL raises iConcurrency_id as a side effect, so each call writes a counter one
            // higher than the object held before.
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;

            iItemCat_id = iPK;

            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        /// <summary>
        /// Runs DeleteSQL with whatever WhereFilter is current; with WhereFilters.None the clause
        /// is empty and every row in the table is removed.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
                VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
        /// <summary>
        /// Must run before Read, which needs m_DataSet. It resets the position to the first row and
        /// records the row count for RowCount.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;

        }// Open

        /// <summary>
        /// Copies the row at the current index into the properties and then advances. With 2 rows:
        /// index 0 fills and moves to 1, index 1 fills and moves to 2, then 2 &gt; 1 returns false.
        /// </summary>
        public bool Read()
        {
            
            if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)
                return false;
            else
            {
                FillProperties();
                iDataTableIndex += 1;
                return true;
            }
        }

        /// <summary>
        /// Only refreshes m_DataSet; m_TotalRows and iDataTableIndex are left unchanged, so
        /// RowCount still reports the last Open or LoadByPK.
        /// </summary>
        public System.Data.DataSet GetDataSet()
        {
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);

            return m_DataSet;
        }

        #endregion

        #region SQL Loader
        /// <summary>
        /// A custom select is returned as it is, with no WHERE or ORDER BY added. Otherwise the
        /// enum default All gives SELECT * plus both filter fragments.
        /// </summary>
        public override String SelectSQL()
        {
            switch (m_SelectFilter)
            {
                case SelectFilters.VALNOLIASelectCustom:
                    return VALNOLIASelectCustom;
                case SelectFilters.All:
                    return "SELECT * FROM jalrabexItemCat2 " + WhereFilterGet() + OrderByFilterGet();
                default:
                    return "SELECT * FROM jalrabexItemCat2 " + WhereFilterGet() + OrderByFilterGet();

            }
        }

        public override String InsertSQL()
        {
            return InsertSQL(GetNewPrimaryKey());
        }

        /// <summary>
        /// This overload reads MAX under a lock inside the caller's transaction, so the key is
        /// taken in the same transaction that inserts it.
        /// </summary>
        public override String InsertSQL(System.Data.SqlClient.SqlTransaction tr)
        {
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Columns and values are listed in the same order. Example: with PKGenerate true and a
        /// current MAX of 41, the inserted id is 42 and iConcurrency_id is 1.
        /// </summary>
        public override String InsertSQL(Int32 iNextID)
        {
            iConcurrency_id = 1;
            if (m_PKGenerate)
                m_iItemCat_id = iNextID;
            String SQL;
            SQL = "INSERT INTO jalrabexItemCat2 (" + "iItemCat_id";
            SQL += ", sItemCatCode";
            SQL += ", sItemCatDescription";
            SQL += ", sItemCatParent";
            SQL += ", isItemCatControl";
            SQL += ", sInsert_id";
            SQL += ", dtInsert_dt";
            SQL += ", sLastUpdate_id";
            SQL += ", dtLastUpdate_dt";
            SQL += ", iConcurrency_id";
            SQL += ") VALUES (" + m_iItemCat_id ;
            SQL += ", " + StringToSQLCMDValue("sItemCatCode", sItemCatCode);
            SQL += ", " + StringToSQLCMDValue("sItemCatDescription", sItemCatDescription);
            SQL += ", " + StringToSQLCMDValue("sItemCatParent", sItemCatParent);
            SQL += ", " + BoolToSQLCMDValue("isItemCatControl", isItemCatControl);
            SQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
            SQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
            SQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
            SQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
            SQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
            SQL+=")";
            return SQL;
        }

        public override String UpdateSQL()
        {
            // The cast back to Int16 runs unchecked by default, so a counter of 32767 becomes
            // -32768.
            iConcurrency_id = (Int16)(iConcurrency_id + 1);
            String SQL;
            // The key column is not in the SET list; it appears only in the WHERE clause taken
            // from WhereFilterGet.
            SQL = "UPDATE jalrabexItemCat2 SET ";
            SQL += "sItemCatCode = " + StringToSQLCMDValue("sItemCatCode", sItemCatCode) + ", ";
            SQL += "sItemCatDescription = " + StringToSQLCMDValue("sItemCatDescription", sItemCatDescription) + ", ";
            SQL += "sItemCatParent = " + StringToSQLCMDValue("sItemCatParent", sItemCatParent) + ", ";
            SQL += "isItemCatControl = " + BoolToSQLCMDValue("isItemCatControl", isItemCatControl) + ", ";
            SQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
            SQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
            SQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
            SQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
            SQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id" , iConcurrency_id) + ", ";
			// Every assignment above ends with ", ", so the last two characters are cut before the
			// WHERE clause is added.
			SQL = SQL.Substring(0, SQL.Length - 2) + WhereFilterGet();
            return SQL;
        }

        /// <summary>
        /// The filter decides scope: PrimaryKey removes one row, None removes all rows, and an
        /// unknown value removes none through WHERE 0 = 1.
        /// </summary>
        public override String DeleteSQL()
        {
            String SQL;
            SQL = "DELETE FROM jalrabexItemCat2 ";
			SQL += WhereFilterGet();
            return SQL;
        }
        #endregion

        #region Misc
        /// <summary>
        /// The default filter value 0 is None, so a fresh object with no filter set selects,
        /// updates or deletes every row. PK_jalrabexItemCat2 and PrimaryKey build the same clause.
        /// </summary>
        public String WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                case WhereFilters.sItemCatCode:
                    // The code is quoted, and ConvertStringForSQL is applied to it before it is
                    // placed between the quotes.
                    return " WHERE sItemCatCode = '" + ConvertStringForSQL(sItemCatCode) + "'";

                case WhereFilters.PK_jalrabexItemCat2:
                    return " WHERE iItemCat_id = " + iItemCat_id;

                case WhereFilters.VALNOLIAWhereCustom:
                    // Custom text is added after a space only, so it must carry its own WHERE
                    // keyword, unlike the custom ORDER BY below.
                    return " " + VALNOLIAWhereCustom;

                case WhereFilters.PrimaryKey:
                    return " WHERE iItemCat_id = " + iItemCat_id;

                case WhereFilters.None:
                    return "";
                default:
                    // Any value not listed gives a condition that is never true, so no row is
                    // read, changed or deleted.
                    return " WHERE 0 = 1";
            }
        }
        public enum WhereFilters
        {
            sItemCatCode = 1,
            PK_jalrabexItemCat2 = 2,
            None = 0,
            VALNOLIAWhereCustom = 255,
            PrimaryKey = 256


        }
        public String OrderByFilterGet()
        {
             switch (m_OrderByFilter)
            {

                case OrderByFilters.sItemCatCode:
                    return " ORDER BY sItemCatCode";

                case OrderByFilters.VALNOLIAOrderByCustom:
                    // Only the column list is supplied here; the ORDER BY keyword is added in
                    // front of it.
                    return " ORDER BY " + VALNOLIAOrderByCustom;

                case OrderByFilters.None:
                    return "";

                default:
                    return "";

           }
        }
        public enum OrderByFilters
        {
            sItemCatCode = 1,
            None = 0,
            VALNOLIAOrderByCustom = 255


        }
        public enum SelectFilters
        {
            All = 0,
			VALNOLIASelectCustom = 255
        }
        /// <summary>
        /// Holds the count from the last LoadByPK or Open, not from GetDataSet.
        /// </summary>
        public int RowCount()
        {
            return m_TotalRows;
        }
        /// <summary>
        /// Clears all field markers first, then writes the backing fields directly, so the
        /// FieldToNotNull and FieldToNull calls in the setters do not run here.
        /// </summary>
        private void FillProperties()
        {
            AllFieldToNull();
            m_iItemCat_id = FieldToInt32("iItemCat_id");
            m_sItemCatCode = FieldToString("sItemCatCode");
            m_sItemCatDescription = FieldToString("sItemCatDescription");
            m_sItemCatParent = FieldToString("sItemCatParent");
            m_isItemCatControl = FieldToBool("isItemCatControl");
            m_sInsert_id = FieldToString("sInsert_id");
            m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
            m_sLastUpdate_id = FieldToString("sLastUpdate_id");
            m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
            m_iConcurrency_id = FieldToInt16("iConcurrency_id");


        }

        #endregion

        #region SaveAsXML

/// <summary>
/// Writes one ItemCat2 element with the id as an attribute and each other column as a child
/// element. The bool is written as True or False, which Convert.ToBoolean reads back in
/// LoadFromXML.
/// </summary>
public void SaveAsXML(System.Xml.XmlWriter xmlw)
{
xmlw.WriteStartElement("ItemCat2");
			xmlw.WriteAttributeString("iItemCat_id", m_iItemCat_id.ToString());
			xmlw.WriteElementString("sItemCatCode", m_sItemCatCode);
			xmlw.WriteElementString("sItemCatDescription", m_sItemCatDescription);
			xmlw.WriteElementString("sItemCatParent", m_sItemCatParent);
			xmlw.WriteElementString("isItemCatControl", m_isItemCatControl.ToString());
			xmlw.WriteElementString("sInsert_id", m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
xmlw.WriteEndElement();
}
#endregion
        
        #region LoadFromXML
/// <summary>
/// Reverses SaveAsXML, assigning through the setters so the null markers are set again. Every child
/// element must be present, since a missing one returns null from the indexer and InnerText then
/// throws.
/// </summary>
public void LoadFromXML(System.Xml.XmlNode xmlData)
{
			iItemCat_id = ConvertToInt32(xmlData.Attributes["iItemCat_id"].Value);
			sItemCatCode = xmlData["sItemCatCode"].InnerText;
			sItemCatDescription = xmlData["sItemCatDescription"].InnerText;
			sItemCatParent = xmlData["sItemCatParent"].InnerText;
			isItemCatControl = Convert.ToBoolean(xmlData["isItemCatControl"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
}

        #endregion

        #region Methods
        /// <summary>
        /// Reads the current highest id and adds one, without a lock. Example: a MAX of 41 gives
        /// 42.
        /// </summary>
        public int GetNewPrimaryKey()
        {
            String SQL = "SELECT MAX(iItemCat_id) FROM jalrabexItemCat2";

            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, Connection)) + 1;
        }



        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            // UPDLOCK with HOLDLOCK keeps the read range locked until the transaction ends, so
            // another transaction taking the same MAX waits instead of reading it at the same
            // time.
            String SQL = "SELECT MAX(iItemCat_id) FROM jalrabexItemCat2 WITH (UPDLOCK, HOLDLOCK)";

            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, (System.Data.IDbTransaction)tr)) + 1;
        }

        #endregion

    }
}
