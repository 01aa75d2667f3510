/*
 * Maps one row of the jalrabexCampaign table onto a CampaignDC object and builds the SQL text to
 * select, insert, update and delete it. Callers set SelectFilter, WhereFilter and OrderByFilter,
 * plus the key or code properties, before building SQL, because WhereFilterGet reads those
 * properties at the moment the text is built. Open or LoadByPK fills the inherited m_DataSet, and
 * Read then walks it by iDataTableIndex, copying each row into the backing fields through
 * FillProperties. Column setters report each column name to FieldToNotNull or FieldToNull, while
 * FillProperties writes the backing fields directly. SaveAsXML and LoadFromXML carry the same
 * columns through a Campaign element.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace JALRABEX.BusinessLayer {
	public class CampaignDC : ISCDDC {

		#region Myself

		//PK
		private bool m_PKGenerate = true;

		//iCampaign_id
		private int m_iCampaign_id;

		//sCompanyCode
		private string m_sCompanyCode = "";

		//sCampaignCode
		private string m_sCampaignCode = "";

		//sCampaignName
		private string m_sCampaignName = "";

		//sCampaignDescription
		private string m_sCampaignDescription = "";

		//dtCampaginStart
		private string m_dtCampaginStart;

		//dtCampaginEnd
		private string m_dtCampaginEnd;

		//sCampaignType
		private string m_sCampaignType = "";

		//nCampaignBudget
		private decimal m_nCampaignBudget;

		//nCampaignActual
		private decimal m_nCampaignActual;

		//nCampaignEstimate
		private decimal m_nCampaignEstimate;

		//nCampaignSales
		private decimal m_nCampaignSales;

		//iCampaignOut
		private int m_iCampaignOut;

		//iCampaignResponse
		private int m_iCampaignResponse;

		//sInsert_id
		private string m_sInsert_id = "";

		//dtInsert_dt
		private string m_dtInsert_dt;

		//sLastUpdate_id
		private string m_sLastUpdate_id = "";

		//dtLastUpdate_dt
		private string m_dtLastUpdate_dt;

		//iConcurrency_id
		private Int16 m_iConcurrency_id;

		/// <summary>
		/// Only VALNOLIASelectCustom changes SelectSQL; All and any other value give SELECT *
		/// followed by the current where and order clauses.
		/// </summary>
		public enum SelectFilters {
			All = 0, VALNOLIASelectCustom = 255
		}
		/// <summary>
		/// PK_jalrabexCampaign and PrimaryKey produce the same clause, and any value not handled in
		/// WhereFilterGet yields WHERE 0 = 1, which matches no rows.
		/// </summary>
		public enum WhereFilters {
			sCompanyCode = 1,
			PK_jalrabexCampaign = 2,
			IX_jalrabexCampaign = 3,
			/// <summary>
			/// None yields no WHERE clause at all, so UpdateSQL and DeleteSQL built under it apply
			/// to every row of the table.
			/// </summary>
			None = 0, VALNOLIAWhereCustom = 255, PrimaryKey = 256
		}
		/// <summary>
		/// None and any unlisted value both produce no ORDER BY clause.
		/// </summary>
		public enum OrderByFilters {
			sCompanyCode = 1,
			None = 0,
			VALNOLIAOrderByCustom = 255
		}

		public CampaignDC() {
			// Declares iCampaign_id as the single key column for the base class.
			PKFields = new string[1] { "iCampaign_id" };
		}

		/// <summary>
		/// Chaining to the parameterless constructor makes sure PKFields is set before the
		/// connection is stored.
		/// </summary>
		public CampaignDC(SqlConnection cn)
			: this() {
			this.Connection = cn;
		}

		//SelectFilter
		private SelectFilters m_SelectFilter;
		public SelectFilters SelectFilter {
			get {
				return this.m_SelectFilter;
			}
			set {
				this.m_SelectFilter = value;
			}
		}

		//WhereFilter
		private WhereFilters m_WhereFilter;
		public WhereFilters WhereFilter {
			get {
				return this.m_WhereFilter;
			}
			set {
				this.m_WhereFilter = value;
			}
		}

		//OrderByFilter
		private OrderByFilters m_OrderByFilter;
		public OrderByFilters OrderByFilter {
			get {
				return this.m_OrderByFilter;
			}
			set {
				this.m_OrderByFilter = value;
			}
		}

		//PK
		public Boolean PKGenerate {
			get {
				return this.m_PKGenerate;
			}
			set {
				this.m_PKGenerate = value;
			}
		}

		//Property iCampaign_id
		public int iCampaign_id {
			get {
				return this.m_iCampaign_id;
			}
			set {
				// Unlike the other column setters, this one calls neither FieldToNotNull nor
				// FieldToNull; the key always goes into SQL as a bare number.
				this.m_iCampaign_id = value;
			}
		}

		//Property TableName
		public string TableName {
			get {
				// The SQL strings below spell out the same table name rather than reading this
				// property, so both must change together.
				return "jalrabexCampaign";
			}
		}

		#endregion

		#region VALNOLIASchema Members

		//Property sCompanyCode
		public string sCompanyCode {
			get {
				return this.m_sCompanyCode;
			}
			set {
				this.m_sCompanyCode = value;
				// Each column setter stores the value and then passes the column name to the base
				// class; writes straight to the backing field, as in FillProperties, skip that
				// call.
				FieldToNotNull("sCompanyCode");
			}
		}

		//Property sCampaignCode
		public string sCampaignCode {
			get {
				return this.m_sCampaignCode;
			}
			set {
				this.m_sCampaignCode = value;
				FieldToNotNull("sCampaignCode");
			}
		}

		//Property sCampaignName
		public string sCampaignName {
			get {
				return this.m_sCampaignName;
			}
			set {
				this.m_sCampaignName = value;
				FieldToNotNull("sCampaignName");
			}
		}

		//Property sCampaignDescription
		public string sCampaignDescription {
			get {
				return this.m_sCampaignDescription;
			}
			set {
				this.m_sCampaignDescription = value;
				// Null, empty or whitespace-only text is reported through FieldToNull, anything
				// else through FieldToNotNull; for example "  " goes to FieldToNull and "Spring"
				// to FieldToNotNull, while the stored value is kept as given in both cases.
				if(value == null || value.Trim() == "")
					FieldToNull("sCampaignDescription");
				else
					FieldToNotNull("sCampaignDescription");
			}
		}

		//Property dtCampaginStart
		public string dtCampaginStart {
			get {
				return this.m_dtCampaginStart;
			}
			set {
				// Dates stay strings here with no parsing; DateTimeToSQLCMDValue converts them
				// only when SQL is built.
				this.m_dtCampaginStart = value;
				FieldToNotNull("dtCampaginStart");
			}
		}

		//Property dtCampaginEnd
		public string dtCampaginEnd {
			get {
				return this.m_dtCampaginEnd;
			}
			set {
				this.m_dtCampaginEnd = value;
				FieldToNotNull("dtCampaginEnd");
			}
		}

		//Property sCampaignType
		public string sCampaignType {
			get {
				return this.m_sCampaignType;
			}
			set {
				this.m_sCampaignType = value;
				FieldToNotNull("sCampaignType");
			}
		}

		//Property nCampaignBudget
		public decimal nCampaignBudget {
			get {
				return this.m_nCampaignBudget;
			}
			set {
				// Decimal columns are later formatted by DoubleToSQLCMDValue and read back by
				// FieldToDouble.
				this.m_nCampaignBudget = value;
				FieldToNotNull("nCampaignBudget");
			}
		}

		//Property nCampaignActual
		public decimal nCampaignActual {
			get {
				return this.m_nCampaignActual;
			}
			set {
				this.m_nCampaignActual = value;
				FieldToNotNull("nCampaignActual");
			}
		}

		//Property nCampaignEstimate
		public decimal nCampaignEstimate {
			get {
				return this.m_nCampaignEstimate;
			}
			set {
				this.m_nCampaignEstimate = value;
				FieldToNotNull("nCampaignEstimate");
			}
		}

		//Property nCampaignSales
		public decimal nCampaignSales {
			get {
				return this.m_nCampaignSales;
			}
			set {
				this.m_nCampaignSales = value;
				FieldToNotNull("nCampaignSales");
			}
		}

		//Property iCampaignOut
		public int iCampaignOut {
			get {
				return this.m_iCampaignOut;
			}
			set {
				this.m_iCampaignOut = value;
				FieldToNotNull("iCampaignOut");
			}
		}

		//Property iCampaignResponse
		public int iCampaignResponse {
			get {
				return this.m_iCampaignResponse;
			}
			set {
				this.m_iCampaignResponse = value;
				FieldToNotNull("iCampaignResponse");
			}
		}

		//Property sInsert_id
		public string sInsert_id {
			get {
				return this.m_sInsert_id;
			}
			set {
				this.m_sInsert_id = value;
				// Same blank rule as sCampaignDescription: whitespace-only counts as null.
				if(value == null || value.Trim() == "")
					FieldToNull("sInsert_id");
				else
					FieldToNotNull("sInsert_id");
			}
		}

		//Property dtInsert_dt
		public string dtInsert_dt {
			get {
				return this.m_dtInsert_dt;
			}
			set {
				this.m_dtInsert_dt = value;
				FieldToNotNull("dtInsert_dt");
			}
		}

		//Property sLastUpdate_id
		public string sLastUpdate_id {
			get {
				return this.m_sLastUpdate_id;
			}
			set {
				this.m_sLastUpdate_id = value;
				if(value == null || value.Trim() == "")
					FieldToNull("sLastUpdate_id");
				else
					FieldToNotNull("sLastUpdate_id");
			}
		}

		//Property dtLastUpdate_dt
		public string dtLastUpdate_dt {
			get {
				return this.m_dtLastUpdate_dt;
			}
			set {
				this.m_dtLastUpdate_dt = value;
				FieldToNotNull("dtLastUpdate_dt");
			}
		}

		//Property iConcurrency_id
		public Int16 iConcurrency_id {
			get {
				return this.m_iConcurrency_id;
			}
			set {
				// InsertSQL sets this to 1 and UpdateSQL increments it, both through this setter,
				// so the column is reported not-null for those statements too.
				this.m_iConcurrency_id = value;
				FieldToNotNull("iConcurrency_id");
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Finds a row only when exactly one comes back; zero or several rows set iDataTableIndex
		/// to -1. SelectFilter is left as it is, so if it is still VALNOLIASelectCustom the custom
		/// text runs instead of the key lookup.
		/// </summary>
		public virtual void LoadByPK(int iPK) {

			this.WhereFilter = WhereFilters.PrimaryKey;
			iCampaign_id = iPK;

			this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;
			if(this.m_TotalRows == 1)
				this.iDataTableIndex = 0;
			else
				this.iDataTableIndex = -1;

			// Runs in both outcomes; with index -1 the values come from how the base FieldTo
			// methods treat that index. The index stays at 0 on success, so a following Read would
			// return the same row again.
			FillProperties();

		}

		public virtual void Insert() {

			InsertInOwnTransaction();

		}

		/// <summary>
		/// Overwrites WhereFilter and the key, then writes every column from the current
		/// properties, so those must already hold the wanted values. UpdateSQL increments
		/// iConcurrency_id on this object before the statement runs.
		/// </summary>
		public virtual void UpdateByPK(int iPK) {

			this.WhereFilter = WhereFilters.PrimaryKey;
			iCampaign_id = iPK;

			// The concurrency value is only written, not compared, because the WHERE clause tests
			// the key alone.
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);


		}

		public virtual void DeleteByPK(int iPK) {

			this.WhereFilter = WhereFilters.PrimaryKey;
			iCampaign_id = iPK;

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

		}

		/// <summary>
		/// Uses whatever WhereFilter is current; under None the statement is DELETE FROM
		/// jalrabexCampaign with no condition.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK) {

			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);

		}

		/// <summary>
		/// Resets the cursor to the first row before fetching, so Read starts at row 0; isUseBuffer
		/// picks getDataSetBuffer over getDataSet for the same query.
		/// </summary>
		public void Open(bool isUseBuffer) {

			this.iDataTableIndex = 0;

			if(isUseBuffer)
				this.m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
			else
				this.m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			this.m_TotalRows = this.m_DataSet.Tables[0].Rows.Count;

		}

		/// <summary>
		/// Copies the row at the cursor and then advances, so the cursor points one past the row
		/// now loaded. With two rows: first call loads row 0 and the index becomes 1, second loads
		/// row 1 and it becomes 2, third returns false.
		/// </summary>
		public Boolean Read() {

			if(this.iDataTableIndex > this.m_DataSet.Tables[0].Rows.Count - 1) {
				return false;
			} else {
				FillProperties();
				this.iDataTableIndex++;
				return true;
			}

		}

		/// <summary>
		/// Replaces m_DataSet but leaves m_TotalRows and iDataTableIndex alone, so RowCount and
		/// Read still reflect the previous query.
		/// </summary>
		public DataSet GetDataSet() {

			m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
			return m_DataSet;

		}

		//SelectSQL
		public override string SelectSQL() {

			// Custom select text is returned verbatim, so the where and order filters are ignored
			// for it.
			switch(this.m_SelectFilter) {
				case SelectFilters.VALNOLIASelectCustom:
					return VALNOLIASelectCustom;
				default:
					break;
			}
			return "SELECT * FROM jalrabexCampaign " + WhereFilterGet() + OrderByFilterGet();

		}

		//InsertSQL
		public override string InsertSQL() {

			// Takes the next key from MAX + 1 outside any transaction.
			return InsertSQL(GetNewPrimaryKey());

		}

		public override string InsertSQL(SqlTransaction tr) {

			// Takes the next key under the table-lock hints of the transactional GetNewPrimaryKey,
			// so the read runs inside tr.
			return InsertSQL(GetNewPrimaryKey(tr));

		}

		public override string InsertSQL(int iNextID) {

			// A new row always starts at concurrency 1, whatever the property held before.
			this.iConcurrency_id = 1;
			// With PKGenerate false, iNextID is ignored and the key already in m_iCampaign_id is
			// inserted, though callers have still run the MAX query.
			if(this.m_PKGenerate)
				this.m_iCampaign_id = iNextID;

			string sSQL = "INSERT INTO jalrabexCampaign (" + "iCampaign_id";
			sSQL += ", sCompanyCode";
			sSQL += ", sCampaignCode";
			sSQL += ", sCampaignName";
			sSQL += ", sCampaignDescription";
			sSQL += ", dtCampaginStart";
			sSQL += ", dtCampaginEnd";
			sSQL += ", sCampaignType";
			sSQL += ", nCampaignBudget";
			sSQL += ", nCampaignActual";
			sSQL += ", nCampaignEstimate";
			sSQL += ", nCampaignSales";
			sSQL += ", iCampaignOut";
			sSQL += ", iCampaignResponse";
			sSQL += ", sInsert_id";
			sSQL += ", dtInsert_dt";
			sSQL += ", sLastUpdate_id";
			sSQL += ", dtLastUpdate_dt";
			sSQL += ", iConcurrency_id";
			// Column list and value list must stay in the same order; the key is written as a bare
			// number with no formatting helper.
			sSQL += ") " + "VALUES (" + this.m_iCampaign_id;
			sSQL += ", " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode);
			sSQL += ", " + StringToSQLCMDValue("sCampaignCode", this.sCampaignCode);
			sSQL += ", " + StringToSQLCMDValue("sCampaignName", this.sCampaignName);
			sSQL += ", " + StringToSQLCMDValue("sCampaignDescription", this.sCampaignDescription);
			sSQL += ", " + DateTimeToSQLCMDValue("dtCampaginStart", this.dtCampaginStart);
			sSQL += ", " + DateTimeToSQLCMDValue("dtCampaginEnd", this.dtCampaginEnd);
			sSQL += ", " + StringToSQLCMDValue("sCampaignType", this.sCampaignType);
			sSQL += ", " + DoubleToSQLCMDValue("nCampaignBudget", this.nCampaignBudget);
			sSQL += ", " + DoubleToSQLCMDValue("nCampaignActual", this.nCampaignActual);
			sSQL += ", " + DoubleToSQLCMDValue("nCampaignEstimate", this.nCampaignEstimate);
			sSQL += ", " + DoubleToSQLCMDValue("nCampaignSales", this.nCampaignSales);
			sSQL += ", " + Int32ToSQLCMDValue("iCampaignOut", this.iCampaignOut);
			sSQL += ", " + Int32ToSQLCMDValue("iCampaignResponse", this.iCampaignResponse);
			sSQL += ", " + StringToSQLCMDValue("sInsert_id", this.sInsert_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt);
			sSQL += ", " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id);
			sSQL += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt);
			sSQL += ", " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id);
			sSQL += ")";
			return sSQL;

		}

		//UpdateSQL
		public override string UpdateSQL() {

			// Incremented before building so the new value is what gets written; a row loaded with
			// 3 is written back with 4.
			this.iConcurrency_id++;
			string sSQL = "UPDATE jalrabexCampaign SET ";
			sSQL += "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", this.sCompanyCode) + ", ";
			sSQL += "sCampaignCode = " + StringToSQLCMDValue("sCampaignCode", this.sCampaignCode) + ", ";
			sSQL += "sCampaignName = " + StringToSQLCMDValue("sCampaignName", this.sCampaignName) + ", ";
			sSQL += "sCampaignDescription = " + StringToSQLCMDValue("sCampaignDescription", this.sCampaignDescription) + ", ";
			sSQL += "dtCampaginStart = " + DateTimeToSQLCMDValue("dtCampaginStart", this.dtCampaginStart) + ", ";
			sSQL += "dtCampaginEnd = " + DateTimeToSQLCMDValue("dtCampaginEnd", this.dtCampaginEnd) + ", ";
			sSQL += "sCampaignType = " + StringToSQLCMDValue("sCampaignType", this.sCampaignType) + ", ";
			sSQL += "nCampaignBudget = " + DoubleToSQLCMDValue("nCampaignBudget", this.nCampaignBudget) + ", ";
			sSQL += "nCampaignActual = " + DoubleToSQLCMDValue("nCampaignActual", this.nCampaignActual) + ", ";
			sSQL += "nCampaignEstimate = " + DoubleToSQLCMDValue("nCampaignEstimate", this.nCampaignEstimate) + ", ";
			sSQL += "nCampaignSales = " + DoubleToSQLCMDValue("nCampaignSales", this.nCampaignSales) + ", ";
			sSQL += "iCampaignOut = " + Int32ToSQLCMDValue("iCampaignOut", this.iCampaignOut) + ", ";
			sSQL += "iCampaignResponse = " + Int32ToSQLCMDValue("iCampaignResponse", this.iCampaignResponse) + ", ";
			sSQL += "sInsert_id = " + StringToSQLCMDValue("sInsert_id", this.sInsert_id) + ", ";
			sSQL += "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", this.dtInsert_dt) + ", ";
			sSQL += "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", this.sLastUpdate_id) + ", ";
			sSQL += "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", this.dtLastUpdate_dt) + ", ";
			sSQL += "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", this.iConcurrency_id) + ", ";

			// Removes the trailing ", " left by the last assignment before appending the WHERE
			// clause.
			sSQL = sSQL.Substring(0, sSQL.Length - 2) + WhereFilterGet();
			return sSQL;

		}

		//DeleteSQL
		public override string DeleteSQL() {

			string sSQL = "DELETE FROM jalrabexCampaign ";
			sSQL += WhereFilterGet();
			return sSQL;

		}

		//WhereFilter
		public string WhereFilterGet() {

			// Text values pass through ConvertStringForSQL and are wrapped in single quotes; the
			// IX filter matches on both campaign code and company code, so both properties must be
			// set first.
			switch(this.m_WhereFilter) {
				case WhereFilters.sCompanyCode:
					return " WHERE sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.PK_jalrabexCampaign:
					return " WHERE iCampaign_id = " + this.iCampaign_id;
				case WhereFilters.IX_jalrabexCampaign:
					return " WHERE sCampaignCode = '" + ConvertStringForSQL(sCampaignCode) + "' AND sCompanyCode = '" + ConvertStringForSQL(sCompanyCode) + "'";
				case WhereFilters.VALNOLIAWhereCustom:
					// Only a space is prepended, so the custom text must bring its own WHERE
					// keyword.
					return " " + VALNOLIAWhereCustom;
				case WhereFilters.PrimaryKey:
					return " WHERE iCampaign_id = " + this.iCampaign_id;
				case WhereFilters.None:
					return "";
				default:
					return " WHERE 0 = 1";
			}

		}

		//OrderByFilter
		public string OrderByFilterGet() {

			switch(this.m_OrderByFilter) {
				case OrderByFilters.sCompanyCode:
					return " ORDER BY sCompanyCode";
				case OrderByFilters.VALNOLIAOrderByCustom:
					// Here ORDER BY is prepended, so the custom text supplies only the column
					// list.
					return " ORDER BY " + VALNOLIAOrderByCustom;
				case OrderByFilters.None:
				default:
					return "";
			}

		}

		//Row Count
		public int RowCount() {

			// Holds the row count from the last LoadByPK or Open, not from GetDataSet.
			return (this.m_TotalRows);

		}

		private void FillProperties() {

			// AllFieldToNull runs first, then each backing field is written directly, bypassing
			// the setters and their FieldToNull and FieldToNotNull calls.
			AllFieldToNull();
			this.m_iCampaign_id = FieldToInt32("iCampaign_id");
			this.m_sCompanyCode = FieldToString("sCompanyCode");
			this.m_sCampaignCode = FieldToString("sCampaignCode");
			this.m_sCampaignName = FieldToString("sCampaignName");
			this.m_sCampaignDescription = FieldToString("sCampaignDescription");
			this.m_dtCampaginStart = FieldToDateTime("dtCampaginStart");
			this.m_dtCampaginEnd = FieldToDateTime("dtCampaginEnd");
			this.m_sCampaignType = FieldToString("sCampaignType");
			this.m_nCampaignBudget = FieldToDouble("nCampaignBudget");
			this.m_nCampaignActual = FieldToDouble("nCampaignActual");
			this.m_nCampaignEstimate = FieldToDouble("nCampaignEstimate");
			this.m_nCampaignSales = FieldToDouble("nCampaignSales");
			this.m_iCampaignOut = FieldToInt32("iCampaignOut");
			this.m_iCampaignResponse = FieldToInt32("iCampaignResponse");
			this.m_sInsert_id = FieldToString("sInsert_id");
			this.m_dtInsert_dt = FieldToDateTime("dtInsert_dt");
			this.m_sLastUpdate_id = FieldToString("sLastUpdate_id");
			this.m_dtLastUpdate_dt = FieldToDateTime("dtLastUpdate_dt");
			this.m_iConcurrency_id = FieldToInt16("iConcurrency_id");

		}

		#endregion

		#region Only when using Filter SaveAsXML

		/// <summary>
		/// The key becomes an attribute and every other column a child element; decimals and
		/// integers use ToString with the current culture, and LoadFromXML parses them back with
		/// that same culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw) {

			xmlw.WriteStartElement("Campaign");
			xmlw.WriteAttributeString("iCampaign_id", this.m_iCampaign_id.ToString());
			xmlw.WriteElementString("sCompanyCode", this.m_sCompanyCode);
			xmlw.WriteElementString("sCampaignCode", this.m_sCampaignCode);
			xmlw.WriteElementString("sCampaignName", this.m_sCampaignName);
			xmlw.WriteElementString("sCampaignDescription", this.m_sCampaignDescription);
			xmlw.WriteElementString("dtCampaginStart", this.m_dtCampaginStart);
			xmlw.WriteElementString("dtCampaginEnd", this.m_dtCampaginEnd);
			xmlw.WriteElementString("sCampaignType", this.m_sCampaignType);
			xmlw.WriteElementString("nCampaignBudget", this.m_nCampaignBudget.ToString());
			xmlw.WriteElementString("nCampaignActual", this.m_nCampaignActual.ToString());
			xmlw.WriteElementString("nCampaignEstimate", this.m_nCampaignEstimate.ToString());
			xmlw.WriteElementString("nCampaignSales", this.m_nCampaignSales.ToString());
			xmlw.WriteElementString("iCampaignOut", this.m_iCampaignOut.ToString());
			xmlw.WriteElementString("iCampaignResponse", this.m_iCampaignResponse.ToString());
			xmlw.WriteElementString("sInsert_id", this.m_sInsert_id);
			xmlw.WriteElementString("dtInsert_dt", this.m_dtInsert_dt);
			xmlw.WriteElementString("sLastUpdate_id", this.m_sLastUpdate_id);
			xmlw.WriteElementString("dtLastUpdate_dt", this.m_dtLastUpdate_dt);
			xmlw.WriteElementString("iConcurrency_id", this.m_iConcurrency_id.ToString());

			xmlw.WriteEndElement();

		}

		/// <summary>
		/// Assigns through the public setters, so the FieldToNull and FieldToNotNull calls happen
		/// as for any caller. A missing child element makes the XmlNode indexer return null, and
		/// reading InnerText then throws a NullReferenceException.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData) {

			iCampaign_id = ConvertToInt32(xmlData.Attributes["iCampaign_id"].Value);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sCampaignCode = xmlData["sCampaignCode"].InnerText;
			sCampaignName = xmlData["sCampaignName"].InnerText;
			sCampaignDescription = xmlData["sCampaignDescription"].InnerText;
			dtCampaginStart = xmlData["dtCampaginStart"].InnerText;
			dtCampaginEnd = xmlData["dtCampaginEnd"].InnerText;
			sCampaignType = xmlData["sCampaignType"].InnerText;
			nCampaignBudget = Convert.ToDecimal(xmlData["nCampaignBudget"].InnerText);
			nCampaignActual = Convert.ToDecimal(xmlData["nCampaignActual"].InnerText);
			nCampaignEstimate = Convert.ToDecimal(xmlData["nCampaignEstimate"].InnerText);
			nCampaignSales = Convert.ToDecimal(xmlData["nCampaignSales"].InnerText);
			iCampaignOut = ConvertToInt32(xmlData["iCampaignOut"].InnerText);
			iCampaignResponse = ConvertToInt32(xmlData["iCampaignResponse"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);

		}

		#endregion

		#region Next SQL for PrimaryKey

		/// <summary>
		/// Next key is the current maximum plus one; with a largest id of 41 this returns 42. No
		/// lock is taken, so two callers can both read 41 and both get 42.
		/// </summary>
		public int GetNewPrimaryKey() {

			string sSQL = "SELECT MAX(iCampaign_id) FROM jalrabexCampaign";
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, Connection)) + 1);

		}

		/// <summary>
		/// UPDLOCK with HOLDLOCK keeps the range read by MAX locked until tr ends, so a second
		/// transaction asking for a key waits instead of reading the same maximum.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr) {

			string sSQL = "SELECT MAX(iCampaign_id) FROM jalrabexCampaign WITH (UPDLOCK, HOLDLOCK)";
			return (ConvertToInt32(VALNOLIAUtility.ExecuteScalar(sSQL, tr)) + 1);

		}
		#endregion

	}
}
