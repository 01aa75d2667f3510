/*
 * Maps rows of the jalrabexReconDtl table to a single object by building SELECT, INSERT, UPDATE
 * and DELETE text from its field values and three filter enums. Callers set SelectFilter,
 * WhereFilter, OrderByFilter and any key fields, then either call Open and loop on Read, or call
 * LoadByPK. Both paths cache a DataSet and copy one row at a time into the fields through
 * FillProperties. UpdateByPK, DeleteByPK and LoadByPK overwrite WhereFilter and iReconDtl_id
 * before building SQL, and those values remain set after the call. SaveAsXML and LoadFromXML move
 * the same fields to and from an XML element.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
    public class ReconDtlDC:ISCDDC
    {
        /// <summary>
        /// Defaults to true, so InsertSQL replaces iReconDtl_id with the computed next key. Set it
        /// to false to insert the id the caller has already assigned.
        /// </summary>
        private bool m_PKGenerate = true;

        private int m_iReconDtl_id;
        private string m_sCompanyCode = "";
        private string m_sReconNum = "";
        private string m_sDocuType = "";
        private string m_sDocuNum = "";
        private decimal m_nAmt;
        private string m_sInsert_id;
        /// <summary>
        /// Both date fields are held as strings. They pass unchanged to DateTimeToSQLCMDValue and
        /// into the XML output.
        /// </summary>
        private string m_dtInsert_dt;
        private string m_sLastUpdate_id;
        private string m_dtLastUpdate_dt;
        /// <summary>
        /// InsertSQL resets this to 1, and each UpdateSQL call raises it by one before it is
        /// written.
        /// </summary>
        private Int16 m_iConcurrency_id;

        private SelectFilters m_SelectFilter;
        private WhereFilters m_WhereFilter;
        private OrderByFilters m_OrderByFilter;

        /// <summary>
        /// The value 255 makes SelectSQL return VALNOLIASelectCustom as the whole statement.
        /// </summary>
        public enum SelectFilters
        {
            All = 0
            , ISCDSelectCustom = 255
        }

        /// <summary>
        /// PK_jalrabexReconDtl and PrimaryKey produce the same clause. ISCDWhereCustom inserts
        /// VALNOLIAWhereCustom after a single space and adds no WHERE keyword.
        /// </summary>
        public enum WhereFilters
        {
            sCompanyCode = 1
            , FK_jalrabexReconDtl_jalrabexRecon = 2
            , PK_jalrabexReconDtl = 3
            , None = 0
            , ISCDWhereCustom = 255
            , PrimaryKey = 256
        }

        public enum OrderByFilters
        {
            sCompanyCode = 1
            , None = 0
            , ISCDOrderByCustom = 255
        }

        /// <summary>
        /// Records the key column name in PKFields for the base class.
        /// </summary>
        public ReconDtlDC()
        {
            PKFields = new string[1];
            PKFields[0] = "iReconDtl_id";
        }

        /// <summary>
        /// Chains to the parameterless constructor so that PKFields is set before the connection is
        /// stored.
        /// </summary>
        public ReconDtlDC(SqlConnection cn):this()
        {
            this.Connection = cn;
        }

        #region Properties

        public ReconDtlDC.SelectFilters SelectFilter
        {
            get
            {
                return (m_SelectFilter);
            }
            set
            {
                m_SelectFilter = value;
            }
        }

        public ReconDtlDC.WhereFilters WhereFilter
        {
            get
            {
                return (m_WhereFilter);
            }
            set
            {
                m_WhereFilter = value;
            }
        }

        public ReconDtlDC.OrderByFilters OrderByFilter
        {
            get
            {
                return (m_OrderByFilter);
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
                return (m_PKGenerate);
            }
            set
            {
                m_PKGenerate = value;
            }
        }

        public int iReconDtl_id
        {
            get { return m_iReconDtl_id; }
            set { m_iReconDtl_id = value; }
        }

        public string TableName
        {
            get { return ("jalrabexReconDtl"); }
        }

        /// <summary>
        /// Each setter stores its value and then passes its column name to FieldToNotNull.
        /// FillProperties writes the backing fields directly and skips that call.
        /// </summary>
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set 
            {
                m_sCompanyCode = value; 
                FieldToNotNull("sCompanyCode");
            }
        }

        public string sReconNum
        {
            get { return m_sReconNum; }
            set 
            {
                m_sReconNum = value; 
                FieldToNotNull("sReconNum");
            }
        }

        public string sDocuType
        {
            get { return m_sDocuType; }
            set 
            {
                m_sDocuType = value; 
                FieldToNotNull("sDocuType");
            }
        }

        public string sDocuNum
        {
            get { return m_sDocuNum; }
            set 
            {
                m_sDocuNum = value; 
                FieldToNotNull("sDocuNum");
            }
        }

        public decimal nAmt
        {
            get { return m_nAmt; }
            set 
            {
                m_nAmt = value; 
                FieldToNotNull("nAmt");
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

        public Int16 iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set 
            {
                m_iConcurrency_id = value; 
                FieldToNotNull("iConcurrency_id");
            }
        }
        #endregion Properties

        #region CRUD
        /// <summary>
        /// Leaves WhereFilter set to PrimaryKey afterwards. When the query returns exactly one row
        /// the index is 0. For any other count it is -1, and FillProperties still runs.
        /// </summary>
        public virtual void LoadByPK(Int32 iPK)
        {
            this.WhereFilter = ReconDtlDC.WhereFilters.PrimaryKey;
            this.iReconDtl_id = iPK;
            this.m_DataSet 
                = VALNOLIAUtility.getDataSet(SelectSQL(), base.Connection);
            // Kept for RowCount.
            this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;

            if (this.m_TotalRows == 1)
                this.iDataTableIndex = 0;
            else this.iDataTableIndex = -1;
            this.FillProperties();
        }
        
        /// <summary>
        /// All insert work goes through InsertInOwnTransaction.
        /// </summary>
        public virtual void Insert()
        {
            InsertInOwnTransaction();
        }

        /// <summary>
        /// Writes every current property value to the row with the given key. UpdateSQL raises
        /// iConcurrency_id in memory first, so a record loaded with 3 is stored as 4.
        /// </summary>
        public virtual void UpdateByPK(Int32 iPK)
        {
            this.WhereFilter = ReconDtlDC.WhereFilters.PrimaryKey;
            this.iReconDtl_id = iPK; 
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), this.Connection);
        }
        
        public virtual void DeleteByPK(Int32 iPK)
        {
            this.WhereFilter = ReconDtlDC.WhereFilters.PrimaryKey;
            this.iReconDtl_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }

        /// <summary>
        /// Uses whatever WhereFilter and field values are already set. With WhereFilters.None,
        /// DeleteSQL has no WHERE clause and the statement applies to every row in the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), this.Connection);
        }

        #endregion CRUD
        #region Methods
        /// <summary>
        /// Resets the cursor to 0 so that Read starts at the first row. The isUseBuffer flag only
        /// chooses between getDataSetBuffer and getDataSet.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
            this.iDataTableIndex = 0;
            if (isUseBuffer)
                this.m_DataSet 
                    = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), base.Connection);
            else
                this.m_DataSet
                    = VALNOLIAUtility.getDataSet(SelectSQL(), base.Connection);
            this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// FillProperties runs before the index moves, so it works on the current row. With 3 rows,
        /// indexes 0, 1 and 2 return true; at index 3 the check 3 &gt; 2 returns false.
        /// </summary>
        public bool Read()
        {
            if (this.iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1)
                    return false;
            else
            {
                FillProperties();
                this.iDataTableIndex++;
                return true;
            }
        }

        /// <summary>
        /// Replaces the cached DataSet but leaves iDataTableIndex and m_TotalRows unchanged.
        /// </summary>
        public DataSet GetDataSet()
        {
            this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), base.Connection);
            return this.m_DataSet;
        }

        /// <summary>
        /// With ISCDSelectCustom the custom text is returned as it is, and the WHERE and ORDER BY
        /// filters are ignored.
        /// </summary>
        public override string SelectSQL()
        {
            switch (this.m_SelectFilter)
            {
                case ReconDtlDC.SelectFilters.ISCDSelectCustom:
                    return VALNOLIASelectCustom;
                default:
                    // For example, with WhereFilter PrimaryKey, iReconDtl_id 7 and OrderByFilter
                    // None, this yields "SELECT * FROM jalrabexReconDtl  WHERE iReconDtl_id = 7".
                    return "SELECT * FROM jalrabexReconDtl "
                        + WhereFilterGet()
                        + OrderByFilterGet();
            }
        }

        /// <summary>
        /// Reads the next key on the plain connection, outside any transaction.
        /// </summary>
        public override string InsertSQL()
        {
            return InsertSQL(this.GetNewPrimaryKey());
        }

        /// <summary>
        /// Reads the next key inside the given transaction. The UPDLOCK and HOLDLOCK hints keep the
        /// range locked until that transaction ends.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
            return InsertSQL(this.GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Sets the concurrency counter to 1 before the statement is built. When PKGenerate is
        /// false, iNextID is ignored and the existing m_iReconDtl_id is used. The column list and
        /// the value list must stay in the same order.
        /// </summary>
        public override string InsertSQL(Int32 iNextID)
        {
            this.iConcurrency_id = 1;
            if (this.m_PKGenerate) this.m_iReconDtl_id = iNextID;
            string SQL = "INSERT INTO jalrabexReconDtl (iReconDtl_id";
            SQL += ", sCompanyCode" ;
            SQL += ", sReconNum" ;
            SQL += ", sDocuType" ;
            SQL += ", sDocuNum" ;
            SQL += ", nAmt" ;
            SQL += ", sInsert_id" ;
            SQL += ", dtInsert_dt" ;
            SQL += ", sLastUpdate_id" ;
            SQL += ", dtLastUpdate_dt" ;
            SQL += ", iConcurrency_id";
            SQL += ") VALUES (" + this.m_iReconDtl_id;
            SQL += ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
            SQL += ", " + StringToSQLCMDValue("sReconNum", this.sReconNum);
            SQL += ", " + StringToSQLCMDValue("sDocuType", this.sDocuType);
            SQL += ", " + StringToSQLCMDValue("sDocuNum", this.sDocuNum);
            SQL += ", " + DoubleToSQLCMDValue("nAmt", this.nAmt);
            SQL += ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id);
            SQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
            SQL += ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
            SQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
            SQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
            SQL += ")";
            return SQL;
        }

        /// <summary>
        /// Each call raises iConcurrency_id, even if the returned statement is never executed.
        /// Every column except the key is set, so unchanged fields are written back with their
        /// current values.
        /// </summary>
        public override string UpdateSQL()
        {
            this.iConcurrency_id += 1;
            string SQL = "UPDATE jalrabexReconDtl SET ";
            SQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
            SQL += "sReconNum = " + StringToSQLCMDValue("sReconNum", this.sReconNum) + ", ";
            SQL += "sDocuType = " + StringToSQLCMDValue("sDocuType", this.sDocuType) + ", ";
            SQL += "sDocuNum = " + StringToSQLCMDValue("sDocuNum", this.sDocuNum) + ", ";
            SQL += "nAmt = " + DoubleToSQLCMDValue("nAmt", this.nAmt) + ", ";
            SQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
            SQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
            SQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
            SQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
            SQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";
            // Removes the trailing ", " (two characters) left by the last SET item, then appends
            // the WHERE clause.
            SQL = SQL.Substring(0, SQL.Length - 2)
                        + WhereFilterGet();
            return SQL;
        }

        public override string DeleteSQL()
        {
            string SQL = "DELETE FROM jalrabexReconDtl ";
            SQL += WhereFilterGet();
            return SQL;
        }

        /// <summary>
        /// String fields pass through ConvertStringForSQL and are placed in single quotes, while
        /// the integer key is appended directly. Any enum value not listed, such as
        /// (WhereFilters)99, yields " WHERE 0 = 1", which matches no rows.
        /// </summary>
        public string WhereFilterGet()
        {
            switch (this.m_WhereFilter)
            {
                case ReconDtlDC.WhereFilters.sCompanyCode:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "'";
                case ReconDtlDC.WhereFilters.FK_jalrabexReconDtl_jalrabexRecon:
                    return " WHERE sCompanyCode = '" + ConvertStringForSQL(this.sCompanyCode) + "' AND sReconNum = '" + ConvertStringForSQL(this.sReconNum) + "'";
                case ReconDtlDC.WhereFilters.PK_jalrabexReconDtl:
                    return " WHERE iReconDtl_id = " + this.iReconDtl_id;
                case ReconDtlDC.WhereFilters.ISCDWhereCustom:
                    return " " + VALNOLIAWhereCustom;
                case ReconDtlDC.WhereFilters.PrimaryKey:
                    return " WHERE iReconDtl_id = " + this.iReconDtl_id;
                case ReconDtlDC.WhereFilters.None:
                    return "";
                default:
                    return " WHERE 0 = 1";
            }
        }

        /// <summary>
        /// None, and any value not listed, returns an empty string. The custom text is placed after
        /// " ORDER BY ".
        /// </summary>
        public string OrderByFilterGet()
        {
            switch (this.m_OrderByFilter)
            {
                case ReconDtlDC.OrderByFilters.sCompanyCode:
                    return " ORDER BY sCompanyCode";
                case ReconDtlDC.OrderByFilters.ISCDOrderByCustom:
                    return " ORDER BY " + VALNOLIAOrderByCustom;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Counts rows from the last Open or LoadByPK call, not from GetDataSet.
        /// </summary>
        public Int32 RowCount()
        {
            return this.m_TotalRows;
        }

        /// <summary>
        /// Calls AllFieldToNull first, then copies each column into its backing field through the
        /// base-class converters. Because the setters are bypassed, FieldToNotNull is never called
        /// here.
        /// </summary>
        private void FillProperties()
        {
            this.AllFieldToNull();
            this.m_iReconDtl_id = this.FieldToInt32("iReconDtl_id");
            this.m_sCompanyCode = this.FieldToString("sCompanyCode");
            this.m_sReconNum = this.FieldToString("sReconNum");
            this.m_sDocuType = this.FieldToString("sDocuType");
            this.m_sDocuNum = this.FieldToString("sDocuNum");
            this.m_nAmt = this.FieldToDouble("nAmt");
            this.m_sInsert_id = this.FieldToString("sInsert_id");
            this.m_dtInsert_dt = this.FieldToDateTime("dtInsert_dt");
            this.m_sLastUpdate_id = this.FieldToString("sLastUpdate_id");
            this.m_dtLastUpdate_dt = this.FieldToDateTime("dtLastUpdate_dt");
            this.m_iConcurrency_id = this.FieldToInt16("iConcurrency_id");
        }

        /// <summary>
        /// Writes the key as an attribute of ReconDtl and each other field as a child element. nAmt
        /// and iConcurrency_id use ToString, which follows the current culture.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
            xmlw.WriteStartElement("ReconDtl");
            xmlw.WriteAttributeString("iReconDtl_id", this.m_iReconDtl_id.ToString());
            xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
            xmlw.WriteElementString("sReconNum", this.m_sReconNum);
            xmlw.WriteElementString("sDocuType", this.m_sDocuType);
            xmlw.WriteElementString("sDocuNum", this.m_sDocuNum);
            xmlw.WriteElementString("nAmt", this.m_nAmt.ToString());
            xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
            xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
            xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
            xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
            xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());
            xmlw.WriteEndElement();
        }

        /// <summary>
        /// Expects the layout that SaveAsXML writes. A missing child element makes the XmlNode
        /// indexer return null, so reading InnerText throws a NullReferenceException. Assignments
        /// go through the setters, so every field except the key is passed to FieldToNotNull.
        /// Convert.ToDecimal parses with the current culture, matching the ToString used when
        /// saving.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
            this.iReconDtl_id = ConvertToInt32(xmlData.Attributes["iReconDtl_id"].Value);
            this.sCompanyCode = xmlData["sCompanyCode"].InnerText;
            this.sReconNum = xmlData["sReconNum"].InnerText;
            this.sDocuType = xmlData["sDocuType"].InnerText;
            this.sDocuNum = xmlData["sDocuNum"].InnerText;
            this.nAmt = Convert.ToDecimal(xmlData["nAmt"].InnerText);
            this.sInsert_id = xmlData["sInsert_id"].InnerText;
            this.dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
            this.sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
            this.dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
            this.iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// The next key is the current maximum plus one, so a table whose highest id is 41 yields
        /// 42.
        /// </summary>
        public Int32 GetNewPrimaryKey()
        {
            string SQL = "SELECT MAX(iReconDtl_id) FROM jalrabexReconDtl";
            return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, this.Connection)) + 1;
        }

        /// <summary>
        /// Used only by InsertSQL(SqlTransaction), so the maximum is read and locked within the
        /// caller's transaction.
        /// </summary>
        private Int32 GetNewPrimaryKey(SqlTransaction tr)
        {
            string SQL = "SELECT MAX(iReconDtl_id) FROM jalrabexReconDtl WITH (UPDLOCK, HOLDLOCK)";
            return this.ConvertToInt32(VALNOLIAUtility.ExecuteScalar(SQL, tr)) + 1;
        }

        #endregion Methods
    }
}
