/*
 * Maps one jalrabexBP row onto fields and turns those fields into SQL text. The three filter enums
 * decide what SelectSQL, UpdateSQL and DeleteSQL append as WHERE and ORDER BY. LoadByPK or Open
 * fills m_DataSet and m_TotalRows, then FillProperties or Read copies the current row into the
 * fields. For updates and deletes, WhereFilter rather than iBP_id alone decides which rows are
 * touched; the ByPK methods set it to PrimaryKey themselves.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Record access for jalrabexBP: holds one row's values, builds SELECT, INSERT, UPDATE and
    /// DELETE text from them, and pages through a loaded result set.
    /// </summary>
    public class BPDC : ISCDDC
    {
        public enum SelectFilters
        {
                     All = 0,

         /// <summary>
         /// The custom member of all three enums has the value 255. It makes the SQL builders use
         /// the matching VALNOLIA custom text from the base class.
         /// </summary>
         ISCDSelectCustom = 255,
        }

        public enum WhereFilters
        {
                     sBPCode = 1,
 FK_jalrabexBP_jalrabexCountry = 2,
         PK_jalrabexBP = 3,
         IX_jalrabexBP = 4,
                     None = 0,

          ISCDWhereCustom = 255,
            /// <summary>
            /// PrimaryKey (256) builds the same clause as PK_jalrabexBP. It is the value that
            /// LoadByPK, UpdateByPK and DeleteByPK set.
            /// </summary>
            PrimaryKey = 256,
        }

        public enum OrderByFilters
        {
                 sBPCode = 1,
                    None = 0,

         ISCDOrderByCustom = 255,
        }

        /// <summary>
        /// All three filters start at 0, meaning All, None and None. A fresh object therefore
        /// selects every row unsorted, and builds UPDATE and DELETE text with no WHERE clause.
        /// </summary>
        private SelectFilters m_SelectFilter = 0;
        private WhereFilters m_WhereFilter = 0;
        private OrderByFilters m_OrderByFilter = 0;

        public SelectFilters SelectFilter { get { return m_SelectFilter; } set { m_SelectFilter = value; } }
        public WhereFilters  WhereFilter { get { return m_WhereFilter; } set { m_WhereFilter = value; } }
        public OrderByFilters  OrderByFilter { get { return m_OrderByFilter; } set { m_OrderByFilter = value; } }

        /// <summary>
        /// When true, InsertSQL overwrites iBP_id with the next key. Set it to false to insert with
        /// the id already assigned.
        /// </summary>
        private bool   m_PKGenerate = true;
        private int    m_iBP_id = 0;
        private string m_sBPCode = "";
        private string m_sBPName = "";
        private string m_sBPUEN = "";
        private string m_sBPCountry = "";
        /// <summary>
        /// The audit fields start as null, and the two dates are held as strings that are handed to
        /// DateTimeToSQLCMDValue as they are.
        /// </summary>
        private string m_sInsert_id;
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        private short  m_iConcurrency_id = 0;

        public bool PKGenerate { get { return m_PKGenerate; } set { m_PKGenerate = value; } }
     public int iBP_id { get { return m_iBP_id; } set { m_iBP_id = value; } }
        public string TableName { get { return "jalrabexBP"; } }
     /// <summary>
     /// The required columns call FieldToNotNull on every assignment, even when the value is null
     /// or blank.
     /// </summary>
     public string sBPCode { get { return m_sBPCode; } set { m_sBPCode = value; FieldToNotNull("sBPCode"); } }
     public string sBPName { get { return m_sBPName; } set { m_sBPName = value; FieldToNotNull("sBPName"); } }
        /// <summary>
        /// A null, empty or whitespace-only value, for example "  ", goes to FieldToNull; any other
        /// value goes to FieldToNotNull. The value is stored untrimmed either way.
        /// </summary>
        public string sBPUEN { get { return m_sBPUEN; } set { m_sBPUEN = value; if (value == null || value.Trim() == "") FieldToNull("sBPUEN"); else FieldToNotNull("sBPUEN"); } }
        public string sBPCountry { get { return m_sBPCountry; } set { m_sBPCountry = value; if (value == null || value.Trim() == "") FieldToNull("sBPCountry"); else FieldToNotNull("sBPCountry"); } }
        public string sInsert_id { get { return m_sInsert_id; } set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); } }
        public string dtInsert_dt { get { return m_dtInsert_dt; } set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); } }
        public string sLastUpdate_id { get { return m_sLastUpdate_id; } set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); } }
        public string dtLastUpdate_dt { get { return m_dtLastUpdate_dt; } set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); } }
     public short iConcurrency_id { get { return m_iConcurrency_id; } set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); } }

      public BPDC()
      {
         // iBP_id is the single entry in PKFields.
         PKFields = new String[1];
         PKFields[0] = "iBP_id";
      }

        public BPDC(SqlConnection cn) : this()
        {
            Connection = cn;
        }

        public virtual void LoadByPK(int iPK)
        {
            // The filter stays at PrimaryKey after the call, so a later UpdateSQL or DeleteSQL on
            // the same object also targets this id.
            WhereFilter = WhereFilters.PrimaryKey;
            iBP_id = iPK;

            // If SelectFilter is ISCDSelectCustom, SelectSQL returns the custom text and the
            // primary key clause is not used.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
            // The index is 0 only when exactly one row came back. Zero rows (no such id) give -1,
            // and FillProperties still runs with that index.
            if (m_TotalRows == 1)
                iDataTableIndex = 0;
            else
                iDataTableIndex = -1;

            FillProperties();
        }

        public virtual void Insert()
        {
            // Building the INSERT first queries MAX(iBP_id) on the same connection, so each insert
            // makes two round trips.
            VALNOLIAUtility.ExecuteNonQuery(InsertSQL(), Connection);
        }

        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iBP_id = iPK;
            // UpdateSQL also raises iConcurrency_id by one on this object before the statement
            // runs.
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            iBP_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }

        public void  Open(bool isUseBuffer)
        {
            // Resetting the index to 0 makes the next Read start at the first row, whichever way
            // the data set is loaded.
            iDataTableIndex = 0;
            if (isUseBuffer)
                m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
            else
                m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        public bool Read()
        {
            // With 3 rows, calls at index 0, 1 and 2 fill the fields and return true. The fourth
            // call sees 3 > 2 and returns false, leaving the fields at the last row read.
            if (iDataTableIndex > ( m_DataSet.Tables[0].Rows.Count - 1))
                return false;

            FillProperties();
            // The index moves after the fields are filled, so the fields hold the row just read
            // and the index points at the next one.
            iDataTableIndex++;
            return true;
        }

        public DataSet GetDataSet()
        {
            // Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex as they were, so
            // RowCount still reports the earlier load.
            m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
            return m_DataSet;
        }

        public override String SelectSQL()
        {
            // Only ISCDSelectCustom bypasses the built query. All and any other value use SELECT *
            // with the current where and order clauses.
            switch (m_SelectFilter)
            {
               case SelectFilters.ISCDSelectCustom:  return VALNOLIASelectCustom;
            }

            return "SELECT * FROM jalrabexBP " + WhereFilterGet() + OrderByFilterGet();
        }

        public override String InsertSQL()
        {
            // The next key is queried even when PKGenerate is false; in that case InsertSQL(int)
            // ignores it.
            return InsertSQL(GetNewPrimaryKey());
        }

        public override String InsertSQL(SqlTransaction tr)
        {
            // Reads MAX(iBP_id) through the transaction, so the key lookup runs inside it.
            return InsertSQL(GetNewPrimaryKey(tr));
        }

        public override String InsertSQL(int iNextID)
        {
            // Every new row starts at concurrency 1. Because the value is set through the
            // property, FieldToNotNull also runs and the object keeps the 1.
            iConcurrency_id = 1;
            // Example: with PKGenerate true and MAX(iBP_id) at 41, both the row and this object
            // get id 42.
            if (m_PKGenerate) m_iBP_id = iNextID;
            String SQL = "INSERT INTO jalrabexBP (iBP_id" +
                        ", sBPCode" +
                        ", sBPName" +
                        ", sBPUEN" +
                        ", sBPCountry" +
                        ", sInsert_id" +
                        ", dtInsert_dt" +
                        ", sLastUpdate_id" +
                        ", dtLastUpdate_dt" +
                        ", iConcurrency_id" +
                      ") VALUES (" + m_iBP_id;
            // Each value is formatted by a typed helper that also receives its column name. iBP_id
            // alone is appended as a bare number.
            SQL += ", " + StringToSQLCMDValue("sBPCode", sBPCode); ;
            SQL += ", " + StringToSQLCMDValue("sBPName", sBPName); ;
            SQL += ", " + StringToSQLCMDValue("sBPUEN", sBPUEN); ;
            SQL += ", " + StringToSQLCMDValue("sBPCountry", sBPCountry); ;
            SQL += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id); ;
            SQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt); ;
            SQL += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id); ;
            SQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt); ;
            SQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id); ;
            SQL += ")";
            return SQL;
        }

        public override String UpdateSQL()
        {
           // The count is raised before the text is built, so a row loaded at 3 is written as 4.
           // Each call raises it again, so building the text twice without running it skips a
           // number.
           iConcurrency_id  += 1;
           String SQL = "UPDATE jalrabexBP SET ";
            SQL += ("sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ");
            SQL += ("sBPName = " + StringToSQLCMDValue("sBPName", sBPName) + ", ");
            SQL += ("sBPUEN = " + StringToSQLCMDValue("sBPUEN", sBPUEN) + ", ");
            SQL += ("sBPCountry = " + StringToSQLCMDValue("sBPCountry", sBPCountry) + ", ");
            SQL += ("sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ");
            SQL += ("dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ");
            SQL += ("sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ");
            SQL += ("dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ");
            SQL += ("iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ");
           // Drops the trailing ", " left after the last column, then appends the where clause.
           // With WhereFilter None there is no WHERE, and every row receives these values.
           SQL = SQL.Substring(0, SQL.Length - 2) + WhereFilterGet();
           return SQL;
        }

        public override String DeleteSQL()
        {
            String SQL;
            // With WhereFilter None there is no WHERE clause, so every row is removed. An unlisted
            // filter value yields WHERE 0 = 1, which removes none.
            SQL = "DELETE FROM jalrabexBP ";
            SQL += WhereFilterGet();
            return SQL;
        }

        public String WhereFilterGet()
        {
            switch (m_WhereFilter)
            {
                // String values pass through ConvertStringForSQL and are wrapped in single quotes.
                // The sBPCode and IX_jalrabexBP filters build the same clause.
                case WhereFilters.             sBPCode : return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "'";
                case WhereFilters. FK_jalrabexBP_jalrabexCountry : return " WHERE sBPCountry = '" + ConvertStringForSQL(sBPCountry) + "'";
                case WhereFilters.         PK_jalrabexBP : return " WHERE iBP_id = " + iBP_id;
                case WhereFilters.         IX_jalrabexBP : return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "'";
                  // The custom text follows a single space with no keyword added, so it must
                  // contain WHERE itself.
                  case WhereFilters.  ISCDWhereCustom: return " " + VALNOLIAWhereCustom;
                  case WhereFilters.PrimaryKey: return " WHERE iBP_id = " + iBP_id;
                  case WhereFilters.None : return "";
            }

            // Any value not listed, such as an integer cast to the enum, yields a clause that
            // matches no row.
            return " WHERE 0 = 1";
        }

        public String OrderByFilterGet()
        {
            switch (m_OrderByFilter)
            {
                 case OrderByFilters.  sBPCode :  return " ORDER BY sBPCode";
               // Unlike the custom where clause, the keyword is added here, so the custom text
               // holds only the column list.
               case OrderByFilters.ISCDOrderByCustom : return " ORDER BY " + VALNOLIAOrderByCustom;
                case OrderByFilters.None : return "";
            }

            return "";
        }

        public int RowCount()
        {
            // This is the count from the last Open or LoadByPK.
            return m_TotalRows;
        }

        private void FillProperties()
        {
            // Clears the field states first, then assigns the backing fields directly. This
            // bypasses the setters, so their FieldToNull and FieldToNotNull calls do not run here.
            AllFieldToNull();
            m_iBP_id            = FieldToInt32( "iBP_id");
            m_sBPCode           = FieldToString( "sBPCode");
            m_sBPName           = FieldToString( "sBPName");
            m_sBPUEN            = FieldToString( "sBPUEN");
            m_sBPCountry        = FieldToString( "sBPCountry");
            m_sInsert_id        = FieldToString( "sInsert_id");
            m_dtInsert_dt       = FieldToDateTime( "dtInsert_dt");
            m_sLastUpdate_id    = FieldToString( "sLastUpdate_id");
            m_dtLastUpdate_dt   = FieldToDateTime( "dtLastUpdate_dt");
            m_iConcurrency_id   = FieldToInt16( "iConcurrency_id");
        }

        public void SaveAsXML(XmlWriter xmlw)
        {
            // iBP_id is written as an attribute and every other field as a child element;
            // LoadFromXML reads exactly this layout back.
            xmlw.WriteStartElement("BP");
            xmlw.WriteAttributeString("iBP_id", m_iBP_id.ToString());
            xmlw.WriteElementString("sBPCode",  m_sBPCode);
            xmlw.WriteElementString("sBPName",  m_sBPName);
            xmlw.WriteElementString("sBPUEN",  m_sBPUEN);
            xmlw.WriteElementString("sBPCountry",  m_sBPCountry);
            xmlw.WriteElementString("sInsert_id",  m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt",  m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id",  m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt",  m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        public void LoadFromXML(XmlNode xmlData)
        {
            // The setters run here, so a blank sBPUEN or sBPCountry goes to FieldToNull. A missing
            // child element makes the indexer return null, and the InnerText access then throws.
            iBP_id = ConvertToInt32(xmlData.Attributes["iBP_id"].Value);
            sBPCode =  xmlData["sBPCode"].InnerText;
            sBPName =  xmlData["sBPName"].InnerText;
            sBPUEN =  xmlData["sBPUEN"].InnerText;
            sBPCountry =  xmlData["sBPCountry"].InnerText;
            sInsert_id =  xmlData["sInsert_id"].InnerText;
            dtInsert_dt =  xmlData["dtInsert_dt"].InnerText;
            sLastUpdate_id =  xmlData["sLastUpdate_id"].InnerText;
            dtLastUpdate_dt =  xmlData["dtLastUpdate_dt"].InnerText;
            // The text must parse as a 16-bit integer; input such as "abc" or "40000" makes
            // Convert.ToInt16 throw.
            iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        public int GetNewPrimaryKey()
        {
            String SQL = "SELECT MAX(iBP_id) FROM jalrabexBP";
            // The next key is one above the current maximum, so a maximum of 41 gives 42.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, Connection)) + 1;
        }

        private int GetNewPrimaryKey(SqlTransaction tr)
        {
            String SQL = "SELECT MAX(iBP_id) FROM jalrabexBP";
            // This private overload is used only by InsertSQL(SqlTransaction), so the lookup runs
            // on that transaction rather than on Connection.
            return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, tr)) + 1;
        }
    }
}
