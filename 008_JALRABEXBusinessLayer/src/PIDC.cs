/*
 * Maps rows of the jalrabexPI table onto an object with one typed property per column, and builds
 * its own SELECT, INSERT, UPDATE and DELETE text by joining values into SQL strings. The three
 * filter properties decide which clauses WhereFilterGet and OrderByFilterGet return. SelectSQL,
 * UpdateSQL and DeleteSQL all share those clauses, so a filter set for one call stays in force for
 * the next. Reading goes through Open followed by repeated Read, or through LoadByPK. These share
 * m_DataSet, m_TotalRows and iDataTableIndex, and FillProperties copies the row at iDataTableIndex
 * into the backing fields. A row can also be written to XML and read back.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Each column setter calls FieldToNull or FieldToNotNull with the column's own name. InsertSQL
    /// and UpdateSQL pass that same name to the SQLCMDValue helpers, so the name strings in a
    /// setter and in those builders must stay identical when a column is renamed.
    /// </summary>
    public class PIDC : ISCDDC
    {
        /// <summary>
        /// Fills the inherited PKFields with the single key column, iPI_id, and leaves every filter
        /// at its zero member: All, None and None.
        /// </summary>
        public PIDC()
        {
          PKFields = new string[1];
          PKFields[0] = "iPI_id";
        }
    
        /// <summary>
        /// Chains to the parameterless constructor first, so PKFields is set before the connection
        /// is stored for the later queries.
        /// </summary>
        public PIDC(SqlConnection cn) : this()
        {
           Connection = cn;
        }
        
        /// <summary>
        /// Only VALNOLIASelectCustom changes SelectSQL. All, and any value that is not a member,
        /// fall through to the generated SELECT.
        /// </summary>
        public enum SelectFilters {All = 0, VALNOLIASelectCustom = 255}
        /// <summary>
        /// Members 1 to 8 each map to a fixed WHERE clause in WhereFilterGet. 255 passes
        /// VALNOLIAWhereCustom through, and 256 is the value the ByPK methods set. sCompanyCode and
        /// FK_jalrabexPI_jalrabexCompany give the same clause, as do PK_jalrabexPI and PrimaryKey.
        /// </summary>
        public enum WhereFilters {sCompanyCode = 1, FK_jalrabexPI_jalrabexBPLocation = 2, FK_jalrabexPI_jalrabexCompany = 3, FK_jalrabexPI_jalrabexCurrency = 4, FK_jalrabexPI_jalrabexEmployee = 5, FK_jalrabexPI_jalrabexPayTerm = 6, PK_jalrabexPI = 7, IX_jalrabexPI = 8, None = 0, VALNOLIAWhereCustom = 255, PrimaryKey = 256}
        /// <summary>
        /// sCompanyCode adds a fixed ORDER BY, 255 appends VALNOLIAOrderByCustom, and None adds
        /// nothing.
        /// </summary>
        public enum OrderByFilters {sCompanyCode = 1, None = 0, VALNOLIAOrderByCustom = 255}

        private SelectFilters m_SelectFilter;
        public  SelectFilters SelectFilter
        {
            get { return m_SelectFilter; } 
            set { m_SelectFilter = value; }
        }

        private WhereFilters m_WhereFilter;
        public  WhereFilters WhereFilter
        {
            get { return m_WhereFilter; }
            set { m_WhereFilter = value; }
        }

        private OrderByFilters m_OrderByFilter;
        public  OrderByFilters OrderByFilter
        {
            get { return m_OrderByFilter; }
            set { m_OrderByFilter = value; }
        }

        /// <summary>
        /// When true, InsertSQL(int) overwrites the key with the number it is given. When false,
        /// the key already in m_iPI_id is inserted as it is, and the given number is discarded.
        /// </summary>
        private bool m_PKGenerate = true;
        public  bool PKGenerate
        {
            get { return m_PKGenerate; }
            set { m_PKGenerate = value; }
        }

        /// <summary>
        /// Unlike the column setters, this setter calls neither FieldToNull nor FieldToNotNull. The
        /// value is used directly in the PrimaryKey and PK_jalrabexPI WHERE clauses and in the
        /// INSERT values.
        /// </summary>
        private int m_iPI_id = 0;
        public int iPI_id
        {
            get { return m_iPI_id; }
            set { m_iPI_id = value; }
        }

        /// <summary>
        /// Returns a constant. The SQL builders below spell the same table name inline rather than
        /// reading this property, so both must be changed together.
        /// </summary>
        public string TableName
        {
            get { return "jalrabexPI"; }
        }

        private string m_sCompanyCode = "";
        /// <summary>
        /// Required columns such as this one call FieldToNotNull on every set, whatever the value,
        /// including an empty string.
        /// </summary>
        public string sCompanyCode
        {
            get { return m_sCompanyCode; }
            set { m_sCompanyCode = value; FieldToNotNull("sCompanyCode"); }
        }

        private string m_sPINum = "";
        public string sPINum
        {
            get { return m_sPINum; }
            set { m_sPINum = value; FieldToNotNull("sPINum"); }
        }

        /// <summary>
        /// Dates are held as strings and start as null, not "", so a record that was never filled
        /// or loaded keeps null here until a setter, FillProperties or LoadFromXML assigns it.
        /// </summary>
        private string m_dtPIDate;
        public string dtPIDate
        {
            get { return m_dtPIDate; }
            set { m_dtPIDate = value; FieldToNotNull("dtPIDate"); }
        }

        private string m_dtPIDueDate;
        public string dtPIDueDate
        {
            get { return m_dtPIDueDate; }
            set { m_dtPIDueDate = value; FieldToNotNull("dtPIDueDate"); }
        }

        private string m_sBPCode = "";
        public string sBPCode
        {
            get { return m_sBPCode; }
            set { m_sBPCode = value; FieldToNotNull("sBPCode"); }
        }

        private string m_sBPLocationCode = "";
        /// <summary>
        /// Optional columns choose the mark from the value. For example, null, "" or "   " calls
        /// FieldToNull, while " A1 " calls FieldToNotNull. The untrimmed value is still stored in
        /// the backing field either way.
        /// </summary>
        public string sBPLocationCode
        {
            get { return m_sBPLocationCode; }
            set { m_sBPLocationCode = value; if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode"); else FieldToNotNull("sBPLocationCode"); }
        }

        private string m_sBPLocationCode2 = "";
        public string sBPLocationCode2
        {
            get { return m_sBPLocationCode2; }
            set { m_sBPLocationCode2 = value; if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode2"); else FieldToNotNull("sBPLocationCode2"); }
        }

        private string m_sBPLocationCode3 = "";
        public string sBPLocationCode3
        {
            get { return m_sBPLocationCode3; }
            set { m_sBPLocationCode3 = value; if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode3"); else FieldToNotNull("sBPLocationCode3"); }
        }

        private string m_sBPLocationCode4 = "";
        public string sBPLocationCode4
        {
            get { return m_sBPLocationCode4; }
            set { m_sBPLocationCode4 = value; if (value == null || value.Trim() == "") FieldToNull("sBPLocationCode4"); else FieldToNotNull("sBPLocationCode4"); }
        }

        private string m_sPIRef = "";
        public string sPIRef
        {
            get { return m_sPIRef; }
            set { m_sPIRef = value; if (value == null || value.Trim() == "") FieldToNull("sPIRef"); else FieldToNotNull("sPIRef"); }
        }

        private string m_sPISubject = "";
        public string sPISubject
        {
            get { return m_sPISubject; }
            set { m_sPISubject = value; if (value == null || value.Trim() == "") FieldToNull("sPISubject"); else FieldToNotNull("sPISubject"); }
        }

        private string m_sEmployeeCode = "";
        public string sEmployeeCode
        {
            get { return m_sEmployeeCode; }
            set { m_sEmployeeCode = value; if (value == null || value.Trim() == "") FieldToNull("sEmployeeCode"); else FieldToNotNull("sEmployeeCode"); }
        }

        private string m_sPIRemark = "";
        public string sPIRemark
        {
            get { return m_sPIRemark; }
            set { m_sPIRemark = value; if (value == null || value.Trim() == "") FieldToNull("sPIRemark"); else FieldToNotNull("sPIRemark"); }
        }

        private string m_sPIComment = "";
        public string sPIComment
        {
            get { return m_sPIComment; }
            set { m_sPIComment = value; if (value == null || value.Trim() == "") FieldToNull("sPIComment"); else FieldToNotNull("sPIComment"); }
        }

        private string m_sCurrencyCode = "";
        public string sCurrencyCode
        {
            get { return m_sCurrencyCode; }
            set { m_sCurrencyCode = value; FieldToNotNull("sCurrencyCode"); }
        }

        /// <summary>
        /// Held as decimal, but FillProperties reads it with FieldToDouble, and the INSERT and
        /// UPDATE builders format it with DoubleToSQLCMDValue.
        /// </summary>
        private decimal m_nPIExchange;
        public decimal nPIExchange
        {
            get { return m_nPIExchange; }
            set { m_nPIExchange = value; FieldToNotNull("nPIExchange"); }
        }

        private string m_sPIPayTerm = "";
        public string sPIPayTerm
        {
            get { return m_sPIPayTerm; }
            set { m_sPIPayTerm = value; if (value == null || value.Trim() == "") FieldToNull("sPIPayTerm"); else FieldToNotNull("sPIPayTerm"); }
        }

        private string m_sPITerms = "";
        public string sPITerms
        {
            get { return m_sPITerms; }
            set { m_sPITerms = value; if (value == null || value.Trim() == "") FieldToNull("sPITerms"); else FieldToNotNull("sPITerms"); }
        }

        /// <summary>
        /// The three flags start false and, being required, are marked not-null on every set.
        /// </summary>
        private bool m_isPIVoid;
        public bool isPIVoid
        {
            get { return m_isPIVoid; }
            set { m_isPIVoid = value; FieldToNotNull("isPIVoid"); }
        }

        private bool m_isPIInclusive;
        public bool isPIInclusive
        {
            get { return m_isPIInclusive; }
            set { m_isPIInclusive = value; FieldToNotNull("isPIInclusive"); }
        }

        private bool m_isPrintLH;
        public bool isPrintLH
        {
            get { return m_isPrintLH; }
            set { m_isPrintLH = value; FieldToNotNull("isPrintLH"); }
        }

        private string m_sPIDocuProperties = "";
        public string sPIDocuProperties
        {
            get { return m_sPIDocuProperties; }
            set { m_sPIDocuProperties = value; if (value == null || value.Trim() == "") FieldToNull("sPIDocuProperties"); else FieldToNotNull("sPIDocuProperties"); }
        }

        private string m_sLayoutCode = "";
        public string sLayoutCode
        {
            get { return m_sLayoutCode; }
            set { m_sLayoutCode = value; if (value == null || value.Trim() == "") FieldToNull("sLayoutCode"); else FieldToNotNull("sLayoutCode"); }
        }

        private string m_sLayoutSize = "";
        public string sLayoutSize
        {
            get { return m_sLayoutSize; }
            set { m_sLayoutSize = value; if (value == null || value.Trim() == "") FieldToNull("sLayoutSize"); else FieldToNotNull("sLayoutSize"); }
        }

        private string m_sDocuTitle = "";
        public string sDocuTitle
        {
            get { return m_sDocuTitle; }
            set { m_sDocuTitle = value; if (value == null || value.Trim() == "") FieldToNull("sDocuTitle"); else FieldToNotNull("sDocuTitle"); }
        }

        private string m_sDocuRef1 = "";
        public string sDocuRef1
        {
            get { return m_sDocuRef1; }
            set { m_sDocuRef1 = value; if (value == null || value.Trim() == "") FieldToNull("sDocuRef1"); else FieldToNotNull("sDocuRef1"); }
        }

        private string m_sDocuRef2 = "";
        public string sDocuRef2
        {
            get { return m_sDocuRef2; }
            set { m_sDocuRef2 = value; if (value == null || value.Trim() == "") FieldToNull("sDocuRef2"); else FieldToNotNull("sDocuRef2"); }
        }

        private string m_sDocuRef3 = "";
        public string sDocuRef3
        {
            get { return m_sDocuRef3; }
            set { m_sDocuRef3 = value; if (value == null || value.Trim() == "") FieldToNull("sDocuRef3"); else FieldToNotNull("sDocuRef3"); }
        }

        private string m_sDocuRef4 = "";
        public string sDocuRef4
        {
            get { return m_sDocuRef4; }
            set { m_sDocuRef4 = value; if (value == null || value.Trim() == "") FieldToNull("sDocuRef4"); else FieldToNotNull("sDocuRef4"); }
        }

        private string m_sDocuRef5 = "";
        public string sDocuRef5
        {
            get { return m_sDocuRef5; }
            set { m_sDocuRef5 = value; if (value == null || value.Trim() == "") FieldToNull("sDocuRef5"); else FieldToNotNull("sDocuRef5"); }
        }

        /// <summary>
        /// The four audit columns start as null and are marked not-null on any assignment, so they
        /// keep whatever value the caller last set.
        /// </summary>
        private string m_sInsert_id;
        public string sInsert_id
        {
            get { return m_sInsert_id; }
            set { m_sInsert_id = value; FieldToNotNull("sInsert_id"); }
        }

        private string m_dtInsert_dt;
        public string dtInsert_dt
        {
            get { return m_dtInsert_dt; }
            set { m_dtInsert_dt = value; FieldToNotNull("dtInsert_dt"); }
        }

        private string m_sLastUpdate_id;
        public string sLastUpdate_id
        {
            get { return m_sLastUpdate_id; }
            set { m_sLastUpdate_id = value; FieldToNotNull("sLastUpdate_id"); }
        }

        private string m_dtLastUpdate_dt;
        public string dtLastUpdate_dt
        {
            get { return m_dtLastUpdate_dt; }
            set { m_dtLastUpdate_dt = value; FieldToNotNull("dtLastUpdate_dt"); }
        }

        /// <summary>
        /// Set to 1 by InsertSQL(int) and raised by one in UpdateSQL, so it counts how many UPDATE
        /// statements this object has built since its insert or load.
        /// </summary>
        private short m_iConcurrency_id;
        public short iConcurrency_id
        {
            get { return m_iConcurrency_id; }
            set { m_iConcurrency_id = value; FieldToNotNull("iConcurrency_id"); }
        }

        /// <summary>
        /// Switches the where filter to PrimaryKey permanently, stores the key, and reloads
        /// m_DataSet with the matching rows before copying the result into the properties.
        /// </summary>
        public virtual void LoadByPK(int iPK)
        {
          WhereFilter = WhereFilters.PrimaryKey;
    
          iPI_id = iPK;
          m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
          m_TotalRows = m_DataSet.Tables[0].Rows.Count;
          // A primary-key lookup yields one row or none. Only an exact count of 1 selects row 0; 0
          // rows, or more than one, leave the index at -1 before FillProperties runs.
          if (m_TotalRows == 1) iDataTableIndex = 0;
          else iDataTableIndex = -1;
          
          FillProperties();
        }

        /// <summary>
        /// Only delegates to InsertInOwnTransaction; the key and the SQL come from the InsertSQL
        /// overloads when that call builds the statement.
        /// </summary>
        public virtual void Insert()
        {
          InsertInOwnTransaction();
        }

        /// <summary>
        /// Leaves WhereFilter set to PrimaryKey after the call. UpdateSQL also raises
        /// iConcurrency_id while building the text, so the in-memory count goes up even before the
        /// statement runs.
        /// </summary>
        public virtual void UpdateByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            
            iPI_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
        }

        /// <summary>
        /// Like UpdateByPK, this leaves WhereFilter at PrimaryKey, so a later SelectSQL or
        /// UpdateSQL also targets this key.
        /// </summary>
        public virtual void DeleteByPK(int iPK)
        {
            WhereFilter = WhereFilters.PrimaryKey;
            
            iPI_id = iPK;
            VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
    
        /// <summary>
        /// Deletes whatever rows the current WhereFilter selects. With WhereFilters.None the
        /// statement has no WHERE clause and reaches every row of the table.
        /// </summary>
        public virtual void Delete(bool isZeroRowsOK)
        {
          VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
        }
    
        /// <summary>
        /// Resets the cursor to row 0 and reloads the row set, choosing between the buffered and
        /// the plain data-set helpers. It does not fill the properties; the first Read does that.
        /// </summary>
        public void Open(bool isUseBuffer)
        {
          iDataTableIndex = 0;
          if (isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
          else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
          m_TotalRows = m_DataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Copies the row at the cursor, then advances it. For example, with 3 rows, calls at index
        /// 0, 1 and 2 return true, and at index 3 the test 3 &gt; 2 returns false without touching
        /// the properties.
        /// </summary>
        public bool Read()
        {
          if (iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1) return false;
          FillProperties();
          iDataTableIndex++;
          return true;
        }
        
        /// <summary>
        /// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex unchanged, so RowCount and
        /// Read still follow the counts from the last Open or LoadByPK.
        /// </summary>
        public DataSet GetDataSet()
        {
          m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
          return m_DataSet;
        }
        
        /// <summary>
        /// The custom select is returned verbatim, with neither WhereFilterGet nor OrderByFilterGet
        /// appended, so any filtering and ordering must already be inside VALNOLIASelectCustom.
        /// </summary>
        public override string SelectSQL()
        {
          switch (m_SelectFilter)
          {
            case SelectFilters.VALNOLIASelectCustom:
              return VALNOLIASelectCustom;
            case SelectFilters.All:
              break;
          }
          
          // For example, WhereFilter sCompanyCode with value C01 and OrderByFilter sCompanyCode
          // give "SELECT * FROM jalrabexPI  WHERE sCompanyCode = 'C01' ORDER BY sCompanyCode". The
          // doubled space comes from the clause's own leading space.
          return "SELECT * FROM jalrabexPI " + WhereFilterGet() + OrderByFilterGet();
        }
        
        /// <summary>
        /// Queries the next key on the connection with no lock hint before the statement is built,
        /// even when PKGenerate is false and the number will be ignored.
        /// </summary>
        public override string InsertSQL()
        {
          return InsertSQL(GetNewPrimaryKey());
        }
        
        /// <summary>
        /// Same as the parameterless overload, but the key query runs inside the given transaction
        /// with lock hints.
        /// </summary>
        public override string InsertSQL(SqlTransaction tr)
        {
          return InsertSQL(GetNewPrimaryKey(tr));
        }

        /// <summary>
        /// Sets iConcurrency_id to 1 through its setter, which also marks it not-null. It then
        /// takes the key from iNextID only when PKGenerate is true. For example, iNextID 18 with
        /// PKGenerate true inserts row 18 and leaves m_iPI_id at 18 afterwards.
        /// </summary>
        public override string InsertSQL(int iNextID)
        {
          iConcurrency_id = 1;
          if (m_PKGenerate) m_iPI_id = iNextID;
          
          string sql;
          sql  = "INSERT INTO jalrabexPI (iPI_id";
          sql += ", sCompanyCode";
          sql += ", sPINum";
          sql += ", dtPIDate";
          sql += ", dtPIDueDate";
          sql += ", sBPCode";
          sql += ", sBPLocationCode";
          sql += ", sBPLocationCode2";
          sql += ", sBPLocationCode3";
          sql += ", sBPLocationCode4";
          sql += ", sPIRef";
          sql += ", sPISubject";
          sql += ", sEmployeeCode";
          sql += ", sPIRemark";
          sql += ", sPIComment";
          sql += ", sCurrencyCode";
          sql += ", nPIExchange";
          sql += ", sPIPayTerm";
          sql += ", sPITerms";
          sql += ", isPIVoid";
          sql += ", isPIInclusive";
          sql += ", isPrintLH";
          sql += ", sPIDocuProperties";
          sql += ", sLayoutCode";
          sql += ", sLayoutSize";
          sql += ", sDocuTitle";
          sql += ", sDocuRef1";
          sql += ", sDocuRef2";
          sql += ", sDocuRef3";
          sql += ", sDocuRef4";
          sql += ", sDocuRef5";
          sql += ", sInsert_id";
          sql += ", dtInsert_dt";
          sql += ", sLastUpdate_id";
          sql += ", dtLastUpdate_dt";
          sql += ", iConcurrency_id";
          // The VALUES list must follow the column list above position by position, 36 entries
          // each; the key is inserted as an unquoted integer.
          sql += ") VALUES (" + m_iPI_id;
          sql += ", "  + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
          sql += ", "  + StringToSQLCMDValue("sPINum", sPINum);
          sql += ", "  + DateTimeToSQLCMDValue("dtPIDate", dtPIDate);
          sql += ", "  + DateTimeToSQLCMDValue("dtPIDueDate", dtPIDueDate);
          sql += ", "  + StringToSQLCMDValue("sBPCode", sBPCode);
          sql += ", "  + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode);
          sql += ", "  + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2);
          sql += ", "  + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3);
          sql += ", "  + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4);
          sql += ", "  + StringToSQLCMDValue("sPIRef", sPIRef);
          sql += ", "  + StringToSQLCMDValue("sPISubject", sPISubject);
          sql += ", "  + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode);
          sql += ", "  + StringToSQLCMDValue("sPIRemark", sPIRemark);
          sql += ", "  + StringToSQLCMDValue("sPIComment", sPIComment);
          sql += ", "  + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode);
          // The decimal property is handed to the double formatter, the same as in UpdateSQL.
          sql += ", "  + DoubleToSQLCMDValue("nPIExchange", nPIExchange);
          sql += ", "  + StringToSQLCMDValue("sPIPayTerm", sPIPayTerm);
          sql += ", "  + StringToSQLCMDValue("sPITerms", sPITerms);
          sql += ", "  + BoolToSQLCMDValue("isPIVoid", isPIVoid);
          sql += ", "  + BoolToSQLCMDValue("isPIInclusive", isPIInclusive);
          sql += ", "  + BoolToSQLCMDValue("isPrintLH", isPrintLH);
          sql += ", "  + StringToSQLCMDValue("sPIDocuProperties", sPIDocuProperties);
          sql += ", "  + StringToSQLCMDValue("sLayoutCode", sLayoutCode);
          sql += ", "  + StringToSQLCMDValue("sLayoutSize", sLayoutSize);
          sql += ", "  + StringToSQLCMDValue("sDocuTitle", sDocuTitle);
          sql += ", "  + StringToSQLCMDValue("sDocuRef1", sDocuRef1);
          sql += ", "  + StringToSQLCMDValue("sDocuRef2", sDocuRef2);
          sql += ", "  + StringToSQLCMDValue("sDocuRef3", sDocuRef3);
          sql += ", "  + StringToSQLCMDValue("sDocuRef4", sDocuRef4);
          sql += ", "  + StringToSQLCMDValue("sDocuRef5", sDocuRef5);
          sql += ", "  + StringToSQLCMDValue("sInsert_id", sInsert_id);
          sql += ", "  + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
          sql += ", "  + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
          sql += ", "  + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
          sql += ", "  + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
          sql += ")";
          
          return sql;
        }

        /// <summary>
        /// Every column but the key is written back, whether or not it changed, and the rows
        /// touched are those chosen by the current WhereFilter.
        /// </summary>
        public override string UpdateSQL()
        {
          // Incremented before the SET list is built, so a loaded value of 3 is written as 4.
          // Building the text twice without running it raises the count twice.
          iConcurrency_id = (short)(iConcurrency_id + 1);
          string sql = "UPDATE jalrabexPI SET ";
          sql += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
          sql += "sPINum = " + StringToSQLCMDValue("sPINum", sPINum) + ", ";
          sql += "dtPIDate = " + DateTimeToSQLCMDValue("dtPIDate", dtPIDate) + ", ";
          sql += "dtPIDueDate = " + DateTimeToSQLCMDValue("dtPIDueDate", dtPIDueDate) + ", ";
          sql += "sBPCode = " + StringToSQLCMDValue("sBPCode", sBPCode) + ", ";
          sql += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode", sBPLocationCode) + ", ";
          sql += "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2", sBPLocationCode2) + ", ";
          sql += "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3", sBPLocationCode3) + ", ";
          sql += "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4", sBPLocationCode4) + ", ";
          sql += "sPIRef = " + StringToSQLCMDValue("sPIRef", sPIRef) + ", ";
          sql += "sPISubject = " + StringToSQLCMDValue("sPISubject", sPISubject) + ", ";
          sql += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode", sEmployeeCode) + ", ";
          sql += "sPIRemark = " + StringToSQLCMDValue("sPIRemark", sPIRemark) + ", ";
          sql += "sPIComment = " + StringToSQLCMDValue("sPIComment", sPIComment) + ", ";
          sql += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode", sCurrencyCode) + ", ";
          sql += "nPIExchange = " + DoubleToSQLCMDValue("nPIExchange", nPIExchange) + ", ";
          sql += "sPIPayTerm = " + StringToSQLCMDValue("sPIPayTerm", sPIPayTerm) + ", ";
          sql += "sPITerms = " + StringToSQLCMDValue("sPITerms", sPITerms) + ", ";
          sql += "isPIVoid = " + BoolToSQLCMDValue("isPIVoid", isPIVoid) + ", ";
          sql += "isPIInclusive = " + BoolToSQLCMDValue("isPIInclusive", isPIInclusive) + ", ";
          sql += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH", isPrintLH) + ", ";
          sql += "sPIDocuProperties = " + StringToSQLCMDValue("sPIDocuProperties", sPIDocuProperties) + ", ";
          sql += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode", sLayoutCode) + ", ";
          sql += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize", sLayoutSize) + ", ";
          sql += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle", sDocuTitle) + ", ";
          sql += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1", sDocuRef1) + ", ";
          sql += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2", sDocuRef2) + ", ";
          sql += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3", sDocuRef3) + ", ";
          sql += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4", sDocuRef4) + ", ";
          sql += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5", sDocuRef5) + ", ";
          sql += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
          sql += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
          sql += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
          sql += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
          // Every SET item, including this last one, ends with ", "; the two characters are
          // stripped below rather than special-casing the final column.
          sql += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
          
          // Drops the trailing comma and space, then appends the where clause, which supplies its
          // own leading space, for example "... iConcurrency_id = 4 WHERE iPI_id = 42".
          sql = sql.Substring(0, sql.Length - 2) + WhereFilterGet();
          return sql;
        }
        
        /// <summary>
        /// With WhereFilters.None the clause is empty, and the statement removes every row of the
        /// table.
        /// </summary>
        public override string DeleteSQL()
        {
          string sql = "DELETE FROM jalrabexPI ";
          sql += WhereFilterGet();
          return sql;
        }

        /// <summary>
        /// Each clause starts with a space so it can be appended straight after the table name.
        /// String values go through ConvertStringForSQL and are wrapped in single quotes, while the
        /// integer key is written bare.
        /// </summary>
        public string WhereFilterGet()
        {
          switch (m_WhereFilter)
          {
            case WhereFilters.sCompanyCode:
              return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
            case WhereFilters.FK_jalrabexPI_jalrabexBPLocation:
              // This filter matches on both parts of the location, so sBPCode and sBPLocationCode
              // must both be set before the SQL is built.
              return " WHERE sBPCode = '" + ConvertStringForSQL(sBPCode) + "' AND sBPLocationCode = '" + ConvertStringForSQL(sBPLocationCode) + "'";
            case WhereFilters.FK_jalrabexPI_jalrabexCompany:
              return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
            case WhereFilters.FK_jalrabexPI_jalrabexCurrency:
              return " WHERE sCurrencyCode = '" + ConvertStringForSQL(sCurrencyCode) + "'";
            case WhereFilters.FK_jalrabexPI_jalrabexEmployee:
              return " WHERE sEmployeeCode = '" + ConvertStringForSQL(sEmployeeCode) + "'";
            case WhereFilters.FK_jalrabexPI_jalrabexPayTerm:
              return " WHERE sPIPayTerm = '" + ConvertStringForSQL(sPIPayTerm) + "'";
            case WhereFilters.PK_jalrabexPI:
              return " WHERE iPI_id = " + iPI_id;
            case WhereFilters.IX_jalrabexPI:
              // Matches on company and document number together, so both properties must hold the
              // wanted values.
              return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "' AND sPINum = '" + ConvertStringForSQL(sPINum) + "'";
            // Only a space is added, so the custom text must carry its own WHERE keyword.
            case WhereFilters.VALNOLIAWhereCustom:
              return " " + VALNOLIAWhereCustom;
            case WhereFilters.PrimaryKey:
              return " WHERE iPI_id = " + iPI_id;
            // No clause at all: SELECT returns the whole table, and UPDATE and DELETE reach every
            // row.
            case WhereFilters.None:
              return "";
          }
          
          // Reached only by a WhereFilters value that is not a member, such as one cast from 9.
          // The always-false condition then matches no rows instead of falling back to the whole
          // table.
          return " WHERE 0 = 1";
        }

        /// <summary>
        /// Unlike WhereFilterGet, an unknown value here yields no clause, so the row order is then
        /// left to the database.
        /// </summary>
        public string OrderByFilterGet()
        {
          switch (m_OrderByFilter)
          {
            case OrderByFilters.sCompanyCode:
              return " ORDER BY sCompanyCode";
            case OrderByFilters.VALNOLIAOrderByCustom:
              // ORDER BY is added here, so the custom text holds only the column list.
              return " ORDER BY " + VALNOLIAOrderByCustom;
            case OrderByFilters.None:
              break;
          }
          
          return "";
        }

        /// <summary>
        /// Counts rows at the last Open or LoadByPK; GetDataSet does not refresh it.
        /// </summary>
        public int RowCount()
        {
          return m_TotalRows;
        }

        /// <summary>
        /// Copies the row at iDataTableIndex straight into the backing fields, bypassing the
        /// setters, so none of the per-column FieldToNull or FieldToNotNull calls run here.
        /// </summary>
        private void FillProperties()
        {
          // Clears every null mark before the copy, so the row just read determines each column's
          // state.
          AllFieldToNull();

          m_iPI_id = FieldToInt32("iPI_id");
          m_sCompanyCode = FieldToString("sCompanyCode");
          m_sPINum = FieldToString("sPINum");
          m_dtPIDate = FieldToDateTime("dtPIDate");
          m_dtPIDueDate = FieldToDateTime("dtPIDueDate");
          m_sBPCode = FieldToString("sBPCode");
          m_sBPLocationCode = FieldToString("sBPLocationCode");
          m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
          m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
          m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
          m_sPIRef = FieldToString("sPIRef");
          m_sPISubject = FieldToString("sPISubject");
          m_sEmployeeCode = FieldToString("sEmployeeCode");
          m_sPIRemark = FieldToString("sPIRemark");
          m_sPIComment = FieldToString("sPIComment");
          m_sCurrencyCode = FieldToString("sCurrencyCode");
          m_nPIExchange = FieldToDouble("nPIExchange");
          m_sPIPayTerm = FieldToString("sPIPayTerm");
          m_sPITerms = FieldToString("sPITerms");
          m_isPIVoid = FieldToBool("isPIVoid");
          m_isPIInclusive = FieldToBool("isPIInclusive");
          m_isPrintLH = FieldToBool("isPrintLH");
          m_sPIDocuProperties = FieldToString("sPIDocuProperties");
          m_sLayoutCode = FieldToString("sLayoutCode");
          m_sLayoutSize = FieldToString("sLayoutSize");
          m_sDocuTitle = FieldToString("sDocuTitle");
          m_sDocuRef1 = FieldToString("sDocuRef1");
          m_sDocuRef2 = FieldToString("sDocuRef2");
          m_sDocuRef3 = FieldToString("sDocuRef3");
          m_sDocuRef4 = FieldToString("sDocuRef4");
          m_sDocuRef5 = FieldToString("sDocuRef5");
          m_sInsert_id = FieldToString("sInsert_id");
          m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
          m_sLastUpdate_id = FieldToString("sLastUpdate_id");
          m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
          m_iConcurrency_id = FieldToInt16("iConcurrency_id");          
        }
        
        /// <summary>
        /// Writes one PI element with the key as an attribute and each other column as a child
        /// element, in the same order LoadFromXML reads them. Decimals and bools use their default
        /// ToString text.
        /// </summary>
        public void SaveAsXML(XmlWriter xmlw)
        {
          xmlw.WriteStartElement("PI");

          xmlw.WriteAttributeString("iPI_id", m_iPI_id.ToString());
          xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
          xmlw.WriteElementString("sPINum", m_sPINum);
          xmlw.WriteElementString("dtPIDate", m_dtPIDate);
          xmlw.WriteElementString("dtPIDueDate", m_dtPIDueDate);
          xmlw.WriteElementString("sBPCode", m_sBPCode);
          xmlw.WriteElementString("sBPLocationCode", m_sBPLocationCode);
          xmlw.WriteElementString("sBPLocationCode2", m_sBPLocationCode2);
          xmlw.WriteElementString("sBPLocationCode3", m_sBPLocationCode3);
          xmlw.WriteElementString("sBPLocationCode4", m_sBPLocationCode4);
          xmlw.WriteElementString("sPIRef", m_sPIRef);
          xmlw.WriteElementString("sPISubject", m_sPISubject);
          xmlw.WriteElementString("sEmployeeCode", m_sEmployeeCode);
          xmlw.WriteElementString("sPIRemark", m_sPIRemark);
          xmlw.WriteElementString("sPIComment", m_sPIComment);
          xmlw.WriteElementString("sCurrencyCode", m_sCurrencyCode);
          // Formatted with the current culture, and LoadFromXML parses it with the current culture
          // too, so a file written and read under different cultures may not round-trip.
          xmlw.WriteElementString("nPIExchange", m_nPIExchange.ToString());
          xmlw.WriteElementString("sPIPayTerm", m_sPIPayTerm);
          xmlw.WriteElementString("sPITerms", m_sPITerms);
          xmlw.WriteElementString("isPIVoid", m_isPIVoid.ToString());
          xmlw.WriteElementString("isPIInclusive", m_isPIInclusive.ToString());
          xmlw.WriteElementString("isPrintLH", m_isPrintLH.ToString());
          xmlw.WriteElementString("sPIDocuProperties", m_sPIDocuProperties);
          xmlw.WriteElementString("sLayoutCode", m_sLayoutCode);
          xmlw.WriteElementString("sLayoutSize", m_sLayoutSize);
          xmlw.WriteElementString("sDocuTitle", m_sDocuTitle);
          xmlw.WriteElementString("sDocuRef1", m_sDocuRef1);
          xmlw.WriteElementString("sDocuRef2", m_sDocuRef2);
          xmlw.WriteElementString("sDocuRef3", m_sDocuRef3);
          xmlw.WriteElementString("sDocuRef4", m_sDocuRef4);
          xmlw.WriteElementString("sDocuRef5", m_sDocuRef5);
          xmlw.WriteElementString("sInsert_id", m_sInsert_id);
          xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
          xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
          xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
          xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());

          xmlw.WriteEndElement();
        }
        
        /// <summary>
        /// Reads through the property setters, so, unlike FillProperties, each column's null mark
        /// is set from the value. For example, an empty sPIRef element marks sPIRef null. A missing
        /// child element makes the indexer return null, and reading InnerText then throws.
        /// </summary>
        public void LoadFromXML(XmlNode xmlData)
        {
          // The key comes from the attribute that SaveAsXML writes, not from a child element.
          iPI_id = ConvertToInt32(xmlData.Attributes["iPI_id"].Value);
          sCompanyCode = xmlData["sCompanyCode"].InnerText;
          sPINum = xmlData["sPINum"].InnerText;
          dtPIDate = xmlData["dtPIDate"].InnerText;
          dtPIDueDate = xmlData["dtPIDueDate"].InnerText;
          sBPCode = xmlData["sBPCode"].InnerText;
          sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
          sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
          sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
          sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
          sPIRef = xmlData["sPIRef"].InnerText;
          sPISubject = xmlData["sPISubject"].InnerText;
          sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
          sPIRemark = xmlData["sPIRemark"].InnerText;
          sPIComment = xmlData["sPIComment"].InnerText;
          sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
          nPIExchange = Convert.ToDecimal(xmlData["nPIExchange"].InnerText);
          sPIPayTerm = xmlData["sPIPayTerm"].InnerText;
          sPITerms = xmlData["sPITerms"].InnerText;
          // Convert.ToBoolean accepts the "True" and "False" text that bool.ToString writes.
          isPIVoid = Convert.ToBoolean(xmlData["isPIVoid"].InnerText);
          isPIInclusive = Convert.ToBoolean(xmlData["isPIInclusive"].InnerText);
          isPrintLH = Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
          sPIDocuProperties = xmlData["sPIDocuProperties"].InnerText;
          sLayoutCode = xmlData["sLayoutCode"].InnerText;
          sLayoutSize = xmlData["sLayoutSize"].InnerText;
          sDocuTitle = xmlData["sDocuTitle"].InnerText;
          sDocuRef1 = xmlData["sDocuRef1"].InnerText;
          sDocuRef2 = xmlData["sDocuRef2"].InnerText;
          sDocuRef3 = xmlData["sDocuRef3"].InnerText;
          sDocuRef4 = xmlData["sDocuRef4"].InnerText;
          sDocuRef5 = xmlData["sDocuRef5"].InnerText;
          sInsert_id = xmlData["sInsert_id"].InnerText;
          dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
          sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
          dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
          // Convert.ToInt16 throws on text outside the short range.
          iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
        }

        /// <summary>
        /// Next key is the current maximum plus one. For example, a largest iPI_id of 17 gives 18.
        /// The query takes no lock hint, so it is not tied to the transaction of the later insert.
        /// </summary>
        public int GetNewPrimaryKey()
        {
          string sql = "SELECT MAX(iPI_id) FROM jalrabexPI";
          return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, Connection)) + 1;
        }

        /// <summary>
        /// Used by InsertSQL(SqlTransaction), so the maximum is read inside the same transaction as
        /// the insert that follows.
        /// </summary>
        private int GetNewPrimaryKey(SqlTransaction tr)
        {
          // UPDLOCK with HOLDLOCK keeps a range lock on what was read until the transaction ends.
          // Another transaction running the same query therefore waits instead of reading the same
          // maximum.
          string sql = "SELECT MAX(iPI_id) FROM jalrabexPI WITH (UPDLOCK, HOLDLOCK)";
          return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sql, (IDbTransaction)tr)) + 1;
        }
    }
}
