/*
 * Maps one row of table jalrabexCD_Log to an object with one property per column, and builds the
 * SQL text to select, insert, update and delete such rows. Callers choose a WHERE, ORDER BY or
 * custom SELECT through the three filter properties. SelectSQL, UpdateSQL and DeleteSQL read those
 * settings when they build their text, so a filter set for one call stays in force for later
 * calls. Rows are read either with Open followed by repeated Read, or with LoadByPK for a single
 * row. Each of these copies the current DataSet row into the backing fields through
 * FillProperties. Inserts take the next key as MAX(iCD_id) + 1, and the record can also be written
 * to XML and rebuilt from it.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using System.Xml;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Relies on members of ISCDDC that it does not declare: Connection, PKFields, the DataSet
	/// cursor fields m_DataSet, iDataTableIndex and m_TotalRows, and the FieldTo... and
	/// ...ToSQLCMDValue helpers.
	/// </summary>
	public class CD_LogDC : ISCDDC
	{

		/// <summary>
		/// Registers iCD_id as the single entry of PKFields; the constructor that takes a
		/// connection chains here first, so this setup always runs.
		/// </summary>
		public CD_LogDC(){PKFields = new string[1]; PKFields[0]="iCD_id";}
		public CD_LogDC(SqlConnection cn):this(){Connection = cn;}

		/// <summary>
		/// ISCDSelectCustom makes SelectSQL return VALNOLIASelectCustom verbatim, so the WHERE and
		/// ORDER BY filters are ignored; All builds SELECT * with both filters appended.
		/// </summary>
		public enum SelectFilters:int {All,ISCDSelectCustom = 255}
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter{get{return m_SelectFilter;} set{m_SelectFilter = value;}}

		/// <summary>
		/// PK_jalrabexCD_Log and PrimaryKey produce the same clause, WHERE iCD_id = &lt;iCD_id&gt;;
		/// None adds nothing, so an UPDATE or DELETE built with None applies to every row of the
		/// table.
		/// </summary>
		public enum WhereFilters:int {sCompanyCode = 1, PK_jalrabexCD_Log = 2, None = 0, ISCDWhereCustom = 255, PrimaryKey=256}
		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter{get{return m_WhereFilter;} set{m_WhereFilter = value;}}

		/// <summary>
		/// ISCDOrderByCustom puts ORDER BY in front of VALNOLIAOrderByCustom, unlike the custom
		/// WHERE, whose text must carry its own WHERE keyword.
		/// </summary>
		public enum OrderByFilters:int {sCompanyCode = 1, None = 0, ISCDOrderByCustom = 255}
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter{get{return m_OrderByFilter;} set{m_OrderByFilter = value;}}

		/// <summary>
		/// When true, which is the default, InsertSQL overwrites iCD_id with the generated key;
		/// when false the caller's iCD_id is inserted as is, and the key from the MAX query is
		/// discarded.
		/// </summary>
		private bool m_PKGenerate = true;
		public bool PKGenerate{get{return m_PKGenerate;} set{m_PKGenerate = value;}}

		/// <summary>
		/// Unlike the other columns, the key setter does not call FieldToNotNull; LoadByPK,
		/// UpdateByPK and DeleteByPK each overwrite this value with their argument.
		/// </summary>
		private int m_iCD_id;
		public int iCD_id{get{return m_iCD_id;} set{m_iCD_id = value;}}

		/// <summary>
		/// The SQL builders below spell out jalrabexCD_Log instead of reading this property, so
		/// renaming the table means changing both places.
		/// </summary>
		public string TableName{get{return "jalrabexCD_Log";}}

		private string m_sCompanyCode = "";
		/// <summary>
		/// Required columns such as this one pass their name to FieldToNotNull on every set, even
		/// when the new value is empty or null.
		/// </summary>
		public string sCompanyCode{get{return m_sCompanyCode;} set{m_sCompanyCode = value;FieldToNotNull("sCompanyCode");}}

		private string m_sCDNum = "";
		public string sCDNum{get{return m_sCDNum;} set{m_sCDNum = value;FieldToNotNull("sCDNum");}}

		/// <summary>
		/// Date columns are held as strings and have no initializer, so they start as null;
		/// DateTimeToSQLCMDValue formats them when SQL is built.
		/// </summary>
		private string m_dtCDDate;
		public string dtCDDate{get{return m_dtCDDate;} set{m_dtCDDate = value;FieldToNotNull("dtCDDate");}}

		private string m_dtCDDueDate;
		public string dtCDDueDate{get{return m_dtCDDueDate;} set{m_dtCDDueDate = value;FieldToNotNull("dtCDDueDate");}}

		private string m_sBPCode = "";
		public string sBPCode{get{return m_sBPCode;} set{m_sBPCode = value;FieldToNotNull("sBPCode");}}

		private string m_sBPLocationCode = "";
		public string sBPLocationCode{get{return m_sBPLocationCode;} set{m_sBPLocationCode = value;
			// Optional columns call FieldToNull when the value is null, empty or only whitespace
			// (for example "  "), and FieldToNotNull otherwise; the null check comes first, so
			// Trim is never called on null, and the raw value is stored either way.
			if (value ==null || value.Trim() == "")FieldToNull("sBPLocationCode");
			else FieldToNotNull("sBPLocationCode");}}

		private string m_sBPLocationCode2 = "";
		public string sBPLocationCode2{get{return m_sBPLocationCode2;} set{m_sBPLocationCode2 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sBPLocationCode2");
			else FieldToNotNull("sBPLocationCode2");}}

		private string m_sBPLocationCode3 = "";
		public string sBPLocationCode3{get{return m_sBPLocationCode3;} set{m_sBPLocationCode3 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sBPLocationCode3");
			else FieldToNotNull("sBPLocationCode3");}}

		private string m_sBPLocationCode4 = "";
		public string sBPLocationCode4{get{return m_sBPLocationCode4;} set{m_sBPLocationCode4 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sBPLocationCode4");
			else FieldToNotNull("sBPLocationCode4");}}

		private string m_sCDRef = "";
		public string sCDRef{get{return m_sCDRef;} set{m_sCDRef = value;
			if (value ==null || value.Trim() == "")FieldToNull("sCDRef");
			else FieldToNotNull("sCDRef");}}

		private string m_sCDSubject = "";
		public string sCDSubject{get{return m_sCDSubject;} set{m_sCDSubject = value;
			if (value ==null || value.Trim() == "")FieldToNull("sCDSubject");
			else FieldToNotNull("sCDSubject");}}

		private string m_sEmployeeCode = "";
		public string sEmployeeCode{get{return m_sEmployeeCode;} set{m_sEmployeeCode = value;
			if (value ==null || value.Trim() == "")FieldToNull("sEmployeeCode");
			else FieldToNotNull("sEmployeeCode");}}

		private string m_sCDRemark = "";
		public string sCDRemark{get{return m_sCDRemark;} set{m_sCDRemark = value;
			if (value ==null || value.Trim() == "")FieldToNull("sCDRemark");
			else FieldToNotNull("sCDRemark");}}

		private string m_sCDComment = "";
		public string sCDComment{get{return m_sCDComment;} set{m_sCDComment = value;
			if (value ==null || value.Trim() == "")FieldToNull("sCDComment");
			else FieldToNotNull("sCDComment");}}

		private string m_sCurrencyCode = "";
		public string sCurrencyCode{get{return m_sCurrencyCode;} set{m_sCurrencyCode = value;FieldToNotNull("sCurrencyCode");}}

		private decimal m_nCDExchange;
		public decimal nCDExchange{get{return m_nCDExchange;} set{m_nCDExchange = value;FieldToNotNull("nCDExchange");}}

		private string m_sCDPayTerm = "";
		public string sCDPayTerm{get{return m_sCDPayTerm;} set{m_sCDPayTerm = value;
			if (value ==null || value.Trim() == "")FieldToNull("sCDPayTerm");
			else FieldToNotNull("sCDPayTerm");}}

		private string m_sCDTerms = "";
		public string sCDTerms{get{return m_sCDTerms;} set{m_sCDTerms = value;
			if (value ==null || value.Trim() == "")FieldToNull("sCDTerms");
			else FieldToNotNull("sCDTerms");}}

		private bool m_isCDVoid;
		public bool isCDVoid{get{return m_isCDVoid;} set{m_isCDVoid = value;FieldToNotNull("isCDVoid");}}

		private bool m_isCDInclusive;
		public bool isCDInclusive{get{return m_isCDInclusive;} set{m_isCDInclusive = value;FieldToNotNull("isCDInclusive");}}

		private bool m_isCDDebit;
		public bool isCDDebit{get{return m_isCDDebit;} set{m_isCDDebit = value;FieldToNotNull("isCDDebit");}}

		private bool m_isCDCustomer;
		public bool isCDCustomer{get{return m_isCDCustomer;} set{m_isCDCustomer = value;FieldToNotNull("isCDCustomer");}}

		private bool m_isCDInventory;
		public bool isCDInventory{get{return m_isCDInventory;} set{m_isCDInventory = value;FieldToNotNull("isCDInventory");}}

		private bool m_isPrintLH;
		public bool isPrintLH{get{return m_isPrintLH;} set{m_isPrintLH = value;FieldToNotNull("isPrintLH");}}

		private string m_sCDDocuProperties = "";
		public string sCDDocuProperties{get{return m_sCDDocuProperties;} set{m_sCDDocuProperties = value;
			if (value ==null || value.Trim() == "")FieldToNull("sCDDocuProperties");
			else FieldToNotNull("sCDDocuProperties");}}

		private string m_sLayoutCode = "";
		public string sLayoutCode{get{return m_sLayoutCode;} set{m_sLayoutCode = value;
			if (value ==null || value.Trim() == "")FieldToNull("sLayoutCode");
			else FieldToNotNull("sLayoutCode");}}

		private string m_sLayoutSize = "";
		public string sLayoutSize{get{return m_sLayoutSize;} set{m_sLayoutSize = value;
			if (value ==null || value.Trim() == "")FieldToNull("sLayoutSize");
			else FieldToNotNull("sLayoutSize");}}

		private string m_sDocuTitle = "";
		public string sDocuTitle{get{return m_sDocuTitle;} set{m_sDocuTitle = value;
			if (value ==null || value.Trim() == "")FieldToNull("sDocuTitle");
			else FieldToNotNull("sDocuTitle");}}

		private string m_sDocuRef1 = "";
		public string sDocuRef1{get{return m_sDocuRef1;} set{m_sDocuRef1 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sDocuRef1");
			else FieldToNotNull("sDocuRef1");}}

		private string m_sDocuRef2 = "";
		public string sDocuRef2{get{return m_sDocuRef2;} set{m_sDocuRef2 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sDocuRef2");
			else FieldToNotNull("sDocuRef2");}}

		private string m_sDocuRef3 = "";
		public string sDocuRef3{get{return m_sDocuRef3;} set{m_sDocuRef3 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sDocuRef3");
			else FieldToNotNull("sDocuRef3");}}

		private string m_sDocuRef4 = "";
		public string sDocuRef4{get{return m_sDocuRef4;} set{m_sDocuRef4 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sDocuRef4");
			else FieldToNotNull("sDocuRef4");}}

		private string m_sDocuRef5 = "";
		public string sDocuRef5{get{return m_sDocuRef5;} set{m_sDocuRef5 = value;
			if (value ==null || value.Trim() == "")FieldToNull("sDocuRef5");
			else FieldToNotNull("sDocuRef5");}}

		private string m_dtPostDate;
		public string dtPostDate{get{return m_dtPostDate;} set{m_dtPostDate = value;FieldToNotNull("dtPostDate");}}

		/// <summary>
		/// Nothing in this class sets the audit columns except FillProperties and LoadFromXML, so
		/// callers must fill them before Insert or Update.
		/// </summary>
		private string m_sInsert_id;
		public string sInsert_id{get{return m_sInsert_id;} set{m_sInsert_id = value;FieldToNotNull("sInsert_id");}}

		private string m_dtInsert_dt;
		public string dtInsert_dt{get{return m_dtInsert_dt;} set{m_dtInsert_dt = value;FieldToNotNull("dtInsert_dt");}}

		private string m_sLastUpdate_id;
		public string sLastUpdate_id{get{return m_sLastUpdate_id;} set{m_sLastUpdate_id = value;FieldToNotNull("sLastUpdate_id");}}

		private string m_dtLastUpdate_dt;
		public string dtLastUpdate_dt{get{return m_dtLastUpdate_dt;} set{m_dtLastUpdate_dt = value;FieldToNotNull("dtLastUpdate_dt");}}

		/// <summary>
		/// InsertSQL resets this to 1 and UpdateSQL adds 1 on each call, both through the setter.
		/// </summary>
		private short m_iConcurrency_id;
		public short iConcurrency_id{get{return m_iConcurrency_id;} set{m_iConcurrency_id = value;FieldToNotNull("iConcurrency_id");}}

		private short m_iModify_id;
		public short iModify_id{get{return m_iModify_id;} set{m_iModify_id = value;FieldToNotNull("iModify_id");}}
		/// <summary>
		/// Switches the WHERE filter to PrimaryKey and stores the key before loading; both settings
		/// stay in place for later Update and Delete calls. If SelectFilter is ISCDSelectCustom,
		/// the custom text runs instead and the key is not used.
		/// </summary>
		public virtual void LoadByPK(int iPK)
		{
			WhereFilter = CD_LogDC.WhereFilters.PrimaryKey;iCD_id=iPK;
			this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
			// The cursor is set to row 0 only when exactly one row came back; otherwise it is -1
			// when FillProperties runs.
			if (m_TotalRows == 1) iDataTableIndex = 0;
			else iDataTableIndex = -1;
			FillProperties();
		}
		public virtual void Insert()
		{
			// InsertSQL() queries MAX(iCD_id) on the same connection before the INSERT text is
			// executed.
			VALNOLIAUtility.ExecuteNonQuery(InsertSQL(),Connection);
		}
		public virtual void UpdateByPK(int iPK)
		{
			// The filter and key must be set before UpdateSQL runs, because UpdateSQL appends
			// WhereFilterGet to the SET list.
			WhereFilter = CD_LogDC.WhereFilters.PrimaryKey;iCD_id=iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(),Connection);
		}
		public virtual void DeleteByPK(int iPK)
		{
			WhereFilter = CD_LogDC.WhereFilters.PrimaryKey;iCD_id=iPK;
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}
		/// <summary>
		/// Deletes with whatever WhereFilter is currently set; for example, with sCompanyCode it
		/// removes every row of that company.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK)
		{
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(),Connection);
		}

		/// <summary>
		/// Must run before Read. It resets the cursor to row 0 and reloads m_DataSet, from
		/// getDataSetBuffer when isUseBuffer is true and from getDataSet otherwise, then records
		/// the count that RowCount reports.
		/// </summary>
		public void Open(bool isUseBuffer)
		{
			iDataTableIndex = 0;
			if (isUseBuffer)
				this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(),Connection);
			else
				this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}
		public bool Read()
		{
			// Returns false past the last row without touching the properties; with 3 rows, the
			// calls at index 0, 1 and 2 fill the properties and advance, and the fourth call, at
			// index 3 > 2, ends the loop.
			if (iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1) return false;
			FillProperties();
			// Advances only after filling, so the properties hold the row that was just read.
			iDataTableIndex += 1;
			return true;
		}
		public DataSet GetDataSet()
		{
			// Replaces m_DataSet but leaves iDataTableIndex and m_TotalRows as they were, so
			// RowCount still reports the earlier count and Read resumes at the old index in the
			// new rows.
			this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(),Connection);
			return this.m_DataSet;
		}

        public override string SelectSQL()
		{
			switch(m_SelectFilter)
			{
				case SelectFilters.ISCDSelectCustom : return VALNOLIASelectCustom;
				case SelectFilters.All : break;
			}
			// WhereFilterGet and OrderByFilterGet each supply their own leading space, so the
			// pieces join directly; with both filters at None the text is just the SELECT plus a
			// trailing space.
			return "SELECT * FROM jalrabexCD_Log " + WhereFilterGet() + OrderByFilterGet();
		}

        public override string InsertSQL()
		{
			// Runs the MAX query on the connection even when PKGenerate is false.
			return InsertSQL(GetNewPrimaryKey());
		}

        public override string InsertSQL(SqlTransaction tr)
		{
			// Same as the overload above, but the key query goes through the given transaction
			// instead of the bare connection.
			return InsertSQL(GetNewPrimaryKey(tr));
		}

        /// <summary>
        /// Changes iConcurrency_id and possibly iCD_id as a side effect, so merely building the
        /// text alters the object.
        /// </summary>
        public override string InsertSQL(int iNextID)
		{
			// Runs through the setter, so FieldToNotNull is also called, and every new row starts
			// at concurrency 1.
			this.iConcurrency_id = 1;
			if (m_PKGenerate) m_iCD_id = iNextID;
			// This column list and the VALUES list below must keep the same order and count: 41
			// columns, with the key first.
			string strSQL = "INSERT INTO jalrabexCD_Log (iCD_id";
			strSQL += ", sCompanyCode";
			strSQL += ", sCDNum";
			strSQL += ", dtCDDate";
			strSQL += ", dtCDDueDate";
			strSQL += ", sBPCode";
			strSQL += ", sBPLocationCode";
			strSQL += ", sBPLocationCode2";
			strSQL += ", sBPLocationCode3";
			strSQL += ", sBPLocationCode4";
			strSQL += ", sCDRef";
			strSQL += ", sCDSubject";
			strSQL += ", sEmployeeCode";
			strSQL += ", sCDRemark";
			strSQL += ", sCDComment";
			strSQL += ", sCurrencyCode";
			strSQL += ", nCDExchange";
			strSQL += ", sCDPayTerm";
			strSQL += ", sCDTerms";
			strSQL += ", isCDVoid";
			strSQL += ", isCDInclusive";
			strSQL += ", isCDDebit";
			strSQL += ", isCDCustomer";
			strSQL += ", isCDInventory";
			strSQL += ", isPrintLH";
			strSQL += ", sCDDocuProperties";
			strSQL += ", sLayoutCode";
			strSQL += ", sLayoutSize";
			strSQL += ", sDocuTitle";
			strSQL += ", sDocuRef1";
			strSQL += ", sDocuRef2";
			strSQL += ", sDocuRef3";
			strSQL += ", sDocuRef4";
			strSQL += ", sDocuRef5";
			strSQL += ", dtPostDate";
			strSQL += ", sInsert_id";
			strSQL += ", dtInsert_dt";
			strSQL += ", sLastUpdate_id";
			strSQL += ", dtLastUpdate_dt";
			strSQL += ", iConcurrency_id";
			strSQL += ", iModify_id";
			// The key is appended as a bare number, for example 42, without a formatting helper.
			strSQL += ") VALUES (" + m_iCD_id;
			strSQL += ", " + StringToSQLCMDValue("sCompanyCode",sCompanyCode);
			strSQL += ", " + StringToSQLCMDValue("sCDNum",sCDNum);
			strSQL += ", " + DateTimeToSQLCMDValue("dtCDDate",dtCDDate);
			strSQL += ", " + DateTimeToSQLCMDValue("dtCDDueDate",dtCDDueDate);
			strSQL += ", " + StringToSQLCMDValue("sBPCode",sBPCode);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationCode",sBPLocationCode);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationCode2",sBPLocationCode2);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationCode3",sBPLocationCode3);
			strSQL += ", " + StringToSQLCMDValue("sBPLocationCode4",sBPLocationCode4);
			strSQL += ", " + StringToSQLCMDValue("sCDRef",sCDRef);
			strSQL += ", " + StringToSQLCMDValue("sCDSubject",sCDSubject);
			strSQL += ", " + StringToSQLCMDValue("sEmployeeCode",sEmployeeCode);
			strSQL += ", " + StringToSQLCMDValue("sCDRemark",sCDRemark);
			strSQL += ", " + StringToSQLCMDValue("sCDComment",sCDComment);
			strSQL += ", " + StringToSQLCMDValue("sCurrencyCode",sCurrencyCode);
			strSQL += ", " + DoubleToSQLCMDValue("nCDExchange",nCDExchange);
			strSQL += ", " + StringToSQLCMDValue("sCDPayTerm",sCDPayTerm);
			strSQL += ", " + StringToSQLCMDValue("sCDTerms",sCDTerms);
			strSQL += ", " + BoolToSQLCMDValue("isCDVoid",isCDVoid);
			strSQL += ", " + BoolToSQLCMDValue("isCDInclusive",isCDInclusive);
			strSQL += ", " + BoolToSQLCMDValue("isCDDebit",isCDDebit);
			strSQL += ", " + BoolToSQLCMDValue("isCDCustomer",isCDCustomer);
			strSQL += ", " + BoolToSQLCMDValue("isCDInventory",isCDInventory);
			strSQL += ", " + BoolToSQLCMDValue("isPrintLH",isPrintLH);
			strSQL += ", " + StringToSQLCMDValue("sCDDocuProperties",sCDDocuProperties);
			strSQL += ", " + StringToSQLCMDValue("sLayoutCode",sLayoutCode);
			strSQL += ", " + StringToSQLCMDValue("sLayoutSize",sLayoutSize);
			strSQL += ", " + StringToSQLCMDValue("sDocuTitle",sDocuTitle);
			strSQL += ", " + StringToSQLCMDValue("sDocuRef1",sDocuRef1);
			strSQL += ", " + StringToSQLCMDValue("sDocuRef2",sDocuRef2);
			strSQL += ", " + StringToSQLCMDValue("sDocuRef3",sDocuRef3);
			strSQL += ", " + StringToSQLCMDValue("sDocuRef4",sDocuRef4);
			strSQL += ", " + StringToSQLCMDValue("sDocuRef5",sDocuRef5);
			strSQL += ", " + DateTimeToSQLCMDValue("dtPostDate",dtPostDate);
			strSQL += ", " + StringToSQLCMDValue("sInsert_id",sInsert_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt);
			strSQL += ", " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id);
			strSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt);
			strSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id);
			strSQL += ", " + Int16ToSQLCMDValue("iModify_id",iModify_id);
			strSQL += ")";
			return strSQL;
		}

        public override string UpdateSQL()
		{
			// Incremented before the text is built, so the new value is what gets written; each
			// call raises it even if the statement never runs, so a loaded 3 becomes 4.
			this.iConcurrency_id += 1;
			string strSQL = "UPDATE jalrabexCD_Log SET ";
			strSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode",sCompanyCode) + ", ";
			strSQL += "sCDNum = " + StringToSQLCMDValue("sCDNum",sCDNum) + ", ";
			strSQL += "dtCDDate = " + DateTimeToSQLCMDValue("dtCDDate",dtCDDate) + ", ";
			strSQL += "dtCDDueDate = " + DateTimeToSQLCMDValue("dtCDDueDate",dtCDDueDate) + ", ";
			strSQL += "sBPCode = " + StringToSQLCMDValue("sBPCode",sBPCode) + ", ";
			strSQL += "sBPLocationCode = " + StringToSQLCMDValue("sBPLocationCode",sBPLocationCode) + ", ";
			strSQL += "sBPLocationCode2 = " + StringToSQLCMDValue("sBPLocationCode2",sBPLocationCode2) + ", ";
			strSQL += "sBPLocationCode3 = " + StringToSQLCMDValue("sBPLocationCode3",sBPLocationCode3) + ", ";
			strSQL += "sBPLocationCode4 = " + StringToSQLCMDValue("sBPLocationCode4",sBPLocationCode4) + ", ";
			strSQL += "sCDRef = " + StringToSQLCMDValue("sCDRef",sCDRef) + ", ";
			strSQL += "sCDSubject = " + StringToSQLCMDValue("sCDSubject",sCDSubject) + ", ";
			strSQL += "sEmployeeCode = " + StringToSQLCMDValue("sEmployeeCode",sEmployeeCode) + ", ";
			strSQL += "sCDRemark = " + StringToSQLCMDValue("sCDRemark",sCDRemark) + ", ";
			strSQL += "sCDComment = " + StringToSQLCMDValue("sCDComment",sCDComment) + ", ";
			strSQL += "sCurrencyCode = " + StringToSQLCMDValue("sCurrencyCode",sCurrencyCode) + ", ";
			strSQL += "nCDExchange = " + DoubleToSQLCMDValue("nCDExchange",nCDExchange) + ", ";
			strSQL += "sCDPayTerm = " + StringToSQLCMDValue("sCDPayTerm",sCDPayTerm) + ", ";
			strSQL += "sCDTerms = " + StringToSQLCMDValue("sCDTerms",sCDTerms) + ", ";
			strSQL += "isCDVoid = " + BoolToSQLCMDValue("isCDVoid",isCDVoid) + ", ";
			strSQL += "isCDInclusive = " + BoolToSQLCMDValue("isCDInclusive",isCDInclusive) + ", ";
			strSQL += "isCDDebit = " + BoolToSQLCMDValue("isCDDebit",isCDDebit) + ", ";
			strSQL += "isCDCustomer = " + BoolToSQLCMDValue("isCDCustomer",isCDCustomer) + ", ";
			strSQL += "isCDInventory = " + BoolToSQLCMDValue("isCDInventory",isCDInventory) + ", ";
			strSQL += "isPrintLH = " + BoolToSQLCMDValue("isPrintLH",isPrintLH) + ", ";
			strSQL += "sCDDocuProperties = " + StringToSQLCMDValue("sCDDocuProperties",sCDDocuProperties) + ", ";
			strSQL += "sLayoutCode = " + StringToSQLCMDValue("sLayoutCode",sLayoutCode) + ", ";
			strSQL += "sLayoutSize = " + StringToSQLCMDValue("sLayoutSize",sLayoutSize) + ", ";
			strSQL += "sDocuTitle = " + StringToSQLCMDValue("sDocuTitle",sDocuTitle) + ", ";
			strSQL += "sDocuRef1 = " + StringToSQLCMDValue("sDocuRef1",sDocuRef1) + ", ";
			strSQL += "sDocuRef2 = " + StringToSQLCMDValue("sDocuRef2",sDocuRef2) + ", ";
			strSQL += "sDocuRef3 = " + StringToSQLCMDValue("sDocuRef3",sDocuRef3) + ", ";
			strSQL += "sDocuRef4 = " + StringToSQLCMDValue("sDocuRef4",sDocuRef4) + ", ";
			strSQL += "sDocuRef5 = " + StringToSQLCMDValue("sDocuRef5",sDocuRef5) + ", ";
			strSQL += "dtPostDate = " + DateTimeToSQLCMDValue("dtPostDate",dtPostDate) + ", ";
			strSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id",sInsert_id) + ", ";
			strSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt",dtInsert_dt) + ", ";
			strSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id",sLastUpdate_id) + ", ";
			strSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt",dtLastUpdate_dt) + ", ";
			strSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id",iConcurrency_id) + ", ";
			strSQL += "iModify_id = " + Int16ToSQLCMDValue("iModify_id",iModify_id) + ", ";
			// Every SET entry ends with ", ", so the last two characters are cut before the WHERE
			// clause is appended; "... iModify_id = <value>, " becomes "... iModify_id = <value>"
			// followed by " WHERE iCD_id = 42".
			strSQL = strSQL.Substring(0,strSQL.Length - 2) + WhereFilterGet();
			return strSQL;
		}

        public override string DeleteSQL()
		{
			// With WhereFilter None this deletes every row in the table.
			string strSQL = "DELETE FROM jalrabexCD_Log ";
			strSQL += WhereFilterGet();
			return strSQL;
		}

		/// <summary>
		/// Each clause starts with a space so callers can append it directly after the table name
		/// or the SET list.
		/// </summary>
		public string WhereFilterGet()
		{
			switch(m_WhereFilter)
			{
				// The company code passes through ConvertStringForSQL and is then wrapped in
				// single quotes here.
				case WhereFilters.sCompanyCode : return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexCD_Log : return " WHERE iCD_id = " + iCD_id;
				// Only a space is added, so VALNOLIAWhereCustom must begin with WHERE itself.
				case WhereFilters.ISCDWhereCustom : return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey : return " WHERE iCD_id = " + iCD_id;
				case WhereFilters.None : return "";
			}
			// Reached only for values outside the listed members, such as a cast 3; WHERE 0 = 1 is
			// false for every row, so selects return nothing and updates or deletes change
			// nothing.
			return " WHERE 0 = 1";
		}
		/// <summary>
		/// Returns an empty string for None and for any unlisted value, so SelectSQL then ends
		/// without ORDER BY.
		/// </summary>
		public string OrderByFilterGet()
		{
			switch(m_OrderByFilter)
			{
				case OrderByFilters.sCompanyCode : return " ORDER BY sCompanyCode";
				case OrderByFilters.ISCDOrderByCustom : return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None : break;
			}
			return "";
		}
		/// <summary>
		/// Reports the count stored by Open or LoadByPK, not the size of the current m_DataSet.
		/// </summary>
		public int RowCount()
		{
			return m_TotalRows;
		}

		private void FillProperties()
		{
			// Clears everything with AllFieldToNull first, then writes the backing fields directly
			// and bypasses the setters, so no per-column FieldToNull or FieldToNotNull call is
			// made; Read and LoadByPK set iDataTableIndex before calling this.
			AllFieldToNull();
			m_iCD_id = FieldToInt32("iCD_id");
			m_sCompanyCode = FieldToString("sCompanyCode");
			m_sCDNum = FieldToString("sCDNum");
			m_dtCDDate = FieldToDateTime("dtCDDate");
			m_dtCDDueDate = FieldToDateTime("dtCDDueDate");
			m_sBPCode = FieldToString("sBPCode");
			m_sBPLocationCode = FieldToString("sBPLocationCode");
			m_sBPLocationCode2 = FieldToString("sBPLocationCode2");
			m_sBPLocationCode3 = FieldToString("sBPLocationCode3");
			m_sBPLocationCode4 = FieldToString("sBPLocationCode4");
			m_sCDRef = FieldToString("sCDRef");
			m_sCDSubject = FieldToString("sCDSubject");
			m_sEmployeeCode = FieldToString("sEmployeeCode");
			m_sCDRemark = FieldToString("sCDRemark");
			m_sCDComment = FieldToString("sCDComment");
			m_sCurrencyCode = FieldToString("sCurrencyCode");
			m_nCDExchange = FieldToDouble("nCDExchange");
			m_sCDPayTerm = FieldToString("sCDPayTerm");
			m_sCDTerms = FieldToString("sCDTerms");
			m_isCDVoid = FieldToBool("isCDVoid");
			m_isCDInclusive = FieldToBool("isCDInclusive");
			m_isCDDebit = FieldToBool("isCDDebit");
			m_isCDCustomer = FieldToBool("isCDCustomer");
			m_isCDInventory = FieldToBool("isCDInventory");
			m_isPrintLH = FieldToBool("isPrintLH");
			m_sCDDocuProperties = FieldToString("sCDDocuProperties");
			m_sLayoutCode = FieldToString("sLayoutCode");
			m_sLayoutSize = FieldToString("sLayoutSize");
			m_sDocuTitle = FieldToString("sDocuTitle");
			m_sDocuRef1 = FieldToString("sDocuRef1");
			m_sDocuRef2 = FieldToString("sDocuRef2");
			m_sDocuRef3 = FieldToString("sDocuRef3");
			m_sDocuRef4 = FieldToString("sDocuRef4");
			m_sDocuRef5 = FieldToString("sDocuRef5");
			m_dtPostDate = FieldToDateTime("dtPostDate");
			m_sInsert_id = FieldToString("sInsert_id");
			m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			m_iConcurrency_id = FieldToInt16("iConcurrency_id");
			m_iModify_id = FieldToInt16("iModify_id");
		}
		/// <summary>
		/// Writes one CD_Log element with the key as an attribute and every other column as a child
		/// element named after it; flags use ToString, so they appear as True or False, which
		/// Convert.ToBoolean in LoadFromXML accepts.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw)
		{
			xmlw.WriteStartElement("CD_Log");
			xmlw.WriteAttributeString("iCD_id",m_iCD_id.ToString());
			xmlw.WriteElementString("sCompanyCode",m_sCompanyCode);
			xmlw.WriteElementString("sCDNum",m_sCDNum);
			xmlw.WriteElementString("dtCDDate",m_dtCDDate);
			xmlw.WriteElementString("dtCDDueDate",m_dtCDDueDate);
			xmlw.WriteElementString("sBPCode",m_sBPCode);
			xmlw.WriteElementString("sBPLocationCode",m_sBPLocationCode);
			xmlw.WriteElementString("sBPLocationCode2",m_sBPLocationCode2);
			xmlw.WriteElementString("sBPLocationCode3",m_sBPLocationCode3);
			xmlw.WriteElementString("sBPLocationCode4",m_sBPLocationCode4);
			xmlw.WriteElementString("sCDRef",m_sCDRef);
			xmlw.WriteElementString("sCDSubject",m_sCDSubject);
			xmlw.WriteElementString("sEmployeeCode",m_sEmployeeCode);
			xmlw.WriteElementString("sCDRemark",m_sCDRemark);
			xmlw.WriteElementString("sCDComment",m_sCDComment);
			xmlw.WriteElementString("sCurrencyCode",m_sCurrencyCode);
			// Decimal.ToString uses the current culture, and so does Convert.ToDecimal in
			// LoadFromXML, so writing and reading must happen under the same culture.
			xmlw.WriteElementString("nCDExchange",m_nCDExchange.ToString());
			xmlw.WriteElementString("sCDPayTerm",m_sCDPayTerm);
			xmlw.WriteElementString("sCDTerms",m_sCDTerms);
			xmlw.WriteElementString("isCDVoid",m_isCDVoid.ToString());
			xmlw.WriteElementString("isCDInclusive",m_isCDInclusive.ToString());
			xmlw.WriteElementString("isCDDebit",m_isCDDebit.ToString());
			xmlw.WriteElementString("isCDCustomer",m_isCDCustomer.ToString());
			xmlw.WriteElementString("isCDInventory",m_isCDInventory.ToString());
			xmlw.WriteElementString("isPrintLH",m_isPrintLH.ToString());
			xmlw.WriteElementString("sCDDocuProperties",m_sCDDocuProperties);
			xmlw.WriteElementString("sLayoutCode",m_sLayoutCode);
			xmlw.WriteElementString("sLayoutSize",m_sLayoutSize);
			xmlw.WriteElementString("sDocuTitle",m_sDocuTitle);
			xmlw.WriteElementString("sDocuRef1",m_sDocuRef1);
			xmlw.WriteElementString("sDocuRef2",m_sDocuRef2);
			xmlw.WriteElementString("sDocuRef3",m_sDocuRef3);
			xmlw.WriteElementString("sDocuRef4",m_sDocuRef4);
			xmlw.WriteElementString("sDocuRef5",m_sDocuRef5);
			xmlw.WriteElementString("dtPostDate",m_dtPostDate);
			xmlw.WriteElementString("sInsert_id",m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt",m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id",m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt",m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id",m_iConcurrency_id.ToString());
			xmlw.WriteElementString("iModify_id",m_iModify_id.ToString());
			xmlw.WriteEndElement();
		}
		/// <summary>
		/// Expects the shape that SaveAsXML writes: if a child element is missing, the indexer
		/// returns null and InnerText throws. Values go through the public setters, so unlike
		/// FillProperties the FieldToNull and FieldToNotNull calls run, and an empty date element
		/// becomes an empty string rather than null.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData)
		{
			iCD_id = ConvertToInt32(xmlData.Attributes["iCD_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sCDNum = xmlData["sCDNum"].InnerText;
			dtCDDate = xmlData["dtCDDate"].InnerText;
			dtCDDueDate = xmlData["dtCDDueDate"].InnerText;
			sBPCode = xmlData["sBPCode"].InnerText;
			sBPLocationCode = xmlData["sBPLocationCode"].InnerText;
			sBPLocationCode2 = xmlData["sBPLocationCode2"].InnerText;
			sBPLocationCode3 = xmlData["sBPLocationCode3"].InnerText;
			sBPLocationCode4 = xmlData["sBPLocationCode4"].InnerText;
			sCDRef = xmlData["sCDRef"].InnerText;
			sCDSubject = xmlData["sCDSubject"].InnerText;
			sEmployeeCode = xmlData["sEmployeeCode"].InnerText;
			sCDRemark = xmlData["sCDRemark"].InnerText;
			sCDComment = xmlData["sCDComment"].InnerText;
			sCurrencyCode = xmlData["sCurrencyCode"].InnerText;
			// An empty element here throws FormatException, whereas the string columns accept
			// empty text.
			nCDExchange =  Convert.ToDecimal(xmlData["nCDExchange"].InnerText);
			sCDPayTerm = xmlData["sCDPayTerm"].InnerText;
			sCDTerms = xmlData["sCDTerms"].InnerText;
			isCDVoid =  Convert.ToBoolean(xmlData["isCDVoid"].InnerText);
			isCDInclusive =  Convert.ToBoolean(xmlData["isCDInclusive"].InnerText);
			isCDDebit =  Convert.ToBoolean(xmlData["isCDDebit"].InnerText);
			isCDCustomer =  Convert.ToBoolean(xmlData["isCDCustomer"].InnerText);
			isCDInventory =  Convert.ToBoolean(xmlData["isCDInventory"].InnerText);
			isPrintLH =  Convert.ToBoolean(xmlData["isPrintLH"].InnerText);
			sCDDocuProperties = xmlData["sCDDocuProperties"].InnerText;
			sLayoutCode = xmlData["sLayoutCode"].InnerText;
			sLayoutSize = xmlData["sLayoutSize"].InnerText;
			sDocuTitle = xmlData["sDocuTitle"].InnerText;
			sDocuRef1 = xmlData["sDocuRef1"].InnerText;
			sDocuRef2 = xmlData["sDocuRef2"].InnerText;
			sDocuRef3 = xmlData["sDocuRef3"].InnerText;
			sDocuRef4 = xmlData["sDocuRef4"].InnerText;
			sDocuRef5 = xmlData["sDocuRef5"].InnerText;
			dtPostDate = xmlData["dtPostDate"].InnerText;
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			// Restores the saved concurrency value as is; only InsertSQL and UpdateSQL change it.
			iConcurrency_id =  Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
			iModify_id =  Convert.ToInt16(xmlData["iModify_id"].InnerText);
		}

        /// <summary>
        /// Returns MAX(iCD_id) + 1, so 42 when the highest key is 41; the scalar result is
        /// converted by ConvertToInt32 before the addition.
        /// </summary>
        public int GetNewPrimaryKey()
        {
			string strSQL = "SELECT MAX(iCD_id) FROM jalrabexCD_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,Connection)) + 1;
        }

		/// <summary>
		/// Used by InsertSQL(tr); it does the same arithmetic, but the scalar query runs through
		/// the transaction.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr)
        {
			string strSQL = "SELECT MAX(iCD_id) FROM jalrabexCD_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(strSQL,tr)) + 1;
        }

        }

}
