/*
 * Maps rows of the jalrabexPIDtl_Log table to one object's properties and builds plain SQL text
 * for select, insert, update and delete, which VALNOLIAUtility runs on Connection. The three
 * filter enums pick the WHERE and ORDER BY text, and WhereFilterGet reads the current key
 * properties when it is called, so a caller sets the filter and key values before building or
 * running a statement. Reading works like a cursor: Open fills m_DataSet and resets
 * iDataTableIndex, then each Read copies one row into the fields. UpdateSQL and InsertSQL also
 * change iConcurrency_id on the object while building their text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// PKFields, set in the constructor, names iPIDtl_id as the single key column; the key setter
	/// is the one column setter that does not call FieldToNotNull.
	/// </summary>
	public class PIDtl_LogDC : ISCDDC
	{
		#region OrderByFields - For Order By Clause
		/// <summary>
		/// Picks the ORDER BY text that OrderByFilterGet appends; the backing field starts at 0,
		/// which is None, so selects are unordered until this is set.
		/// </summary>
		public OrderByFilters OrderByFilter{
			get{ return m_OrderByFilter;}
			set{ m_OrderByFilter = value;}
		}
		/// <summary>
		/// iPI_id appends ORDER BY iPI_id, and ISCDOrderByCustom appends ORDER BY followed by
		/// VALNOLIAOrderByCustom; None and any other value add nothing.
		/// </summary>
		public enum OrderByFilters{
			iPI_id = 1,
			None = 0,
			ISCDOrderByCustom = 255
		}
		#endregion

		#region SelectFields - For Select Clause
		public SelectFilters SelectFilter{
			get{ return m_SelectFilter;}
			set{ m_SelectFilter = value; }
		}
		/// <summary>
		/// All is 0 and is the default; ISCDSelectCustom makes SelectSQL return
		/// VALNOLIASelectCustom as the whole statement, so the Where and OrderBy filters are then
		/// not applied.
		/// </summary>
		public enum SelectFilters{
			All,
			ISCDSelectCustom = 255
		}
		#endregion
		
		#region WhereFields - For Where Clause
		public WhereFilters WhereFilter{
			get{ return m_WhereFilter;}
			set{ m_WhereFilter = value; }
		}
		/// <summary>
		/// iPI_id and the FK value build the same clause on iPI_id, and PK_jalrabexPIDtl_Log and
		/// PrimaryKey build the same clause on iPIDtl_id. None builds no WHERE at all, so an update
		/// or delete built with it covers every row of the table.
		/// </summary>
		public enum WhereFilters{
			iPI_id = 1,
			FK_jalrabexPIDtl_Log_jalrabexPI_Log = 2,
			PK_jalrabexPIDtl_Log = 3,
			None = 0,
			ISCDWhereCustom = 255,
			PrimaryKey = 256
		}
		#endregion

		#region PK Optimistic Concurrency Code Generated Methods

		/// <summary>
		/// The filter and key stay set after this call, so a later UpdateSQL or DeleteSQL targets
		/// the same row. iDataTableIndex is 0 only when exactly one row came back; zero rows or
		/// more than one row give -1.
		/// </summary>
		public virtual void LoadByPK(int iPK){
		WhereFilter = WhereFilters.PrimaryKey;
		iPIDtl_id = iPK;
		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		if(m_TotalRows == 1) iDataTableIndex = 0; else iDataTableIndex = -1;
		FillProperties();
		}
		public virtual void Insert() {
			// Call Insert
			InsertInOwnTransaction();
		}
		/// <summary>
		/// Overwrites WhereFilter and iPIDtl_id, then writes every current property value into row
		/// iPK. UpdateSQL raises iConcurrency_id by one first, so each call here bumps the stored
		/// value again.
		/// </summary>
		public virtual void UpdateByPK(int iPK) {
			WhereFilter = WhereFilters.PrimaryKey;
			iPIDtl_id = iPK;
			VALNOLIAUtility.ExecuteNonQuery(UpdateSQL(), Connection);
		}
		/// <summary>
		/// Overwrites WhereFilter and iPIDtl_id in the same way as UpdateByPK, so the delete is
		/// restricted to the single row with key iPK.
		/// </summary>
		public virtual void DeleteByPK(int iPK){
		WhereFilter = WhereFilters.PrimaryKey;
		iPIDtl_id = iPK;
		VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}

		/// <summary>
		/// Deletes whatever rows the current WhereFilter and key properties select; with
		/// WhereFilter None this is every row.
		/// </summary>
		public virtual void Delete(bool isZeroRowsOK) {
			VALNOLIAUtility.ExecuteNonQuery(DeleteSQL(), Connection);
		}
		#endregion

		/// <summary>
		/// Resets the cursor to the first row before loading, so Read starts again from row 0 after
		/// each Open; the buffer flag only chooses getDataSetBuffer over getDataSet.
		/// </summary>
		public void Open(bool isUseBuffer){
		iDataTableIndex = 0;
		if(isUseBuffer) m_DataSet = VALNOLIAUtility.getDataSetBuffer(SelectSQL(), Connection);
		else m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection);
 		m_TotalRows = m_DataSet.Tables[0].Rows.Count;
		}

		/// <summary>
		/// The properties are filled from the row at the current index before it moves on. With 3
		/// rows, calls at index 0, 1 and 2 return true and the call at 3 returns false; with 0
		/// rows, 0 &gt; -1 fails at once and nothing is filled.
		/// </summary>
		public bool Read(){
		if(iDataTableIndex > m_DataSet.Tables[0].Rows.Count - 1)return false;
			FillProperties(); 
			iDataTableIndex ++;
 			return true;
		}

		/// <summary>
		/// Replaces m_DataSet without resetting iDataTableIndex or m_TotalRows, so RowCount and
		/// Read still reflect the previous Open or LoadByPK.
		/// </summary>
		public DataSet GetDataSet(){
		m_DataSet = VALNOLIAUtility.getDataSet(SelectSQL(), Connection); 
			
		return m_DataSet;
		}
		public override string SelectSQL(){
 
		switch(m_SelectFilter)
		{
		case SelectFilters.ISCDSelectCustom:
			return VALNOLIASelectCustom;
		
		case SelectFilters.All:
		default:break;
		}

		// For example, WhereFilter iPI_id with iPI_id 7 and OrderByFilter iPI_id gives "SELECT *
		// FROM jalrabexPIDtl_Log  WHERE iPI_id = 7 ORDER BY iPI_id"; both clause helpers supply
		// their own leading space.
		return "SELECT * FROM jalrabexPIDtl_Log " + WhereFilterGet() + OrderByFilterGet();
		}
     
		/// <summary>
		/// The key comes from MAX plus one outside any transaction, so nothing holds the table
		/// between reading that value and running the insert.
		/// </summary>
		public override string InsertSQL(){
		return InsertSQL(GetNewPrimaryKey());   
     
		}
		/// <summary>
		/// The transaction overload reads MAX with UPDLOCK and HOLDLOCK on tr, so SQL Server keeps
		/// those locks until the transaction ends.
		/// </summary>
		public override string InsertSQL(SqlTransaction tr){
		return InsertSQL(GetNewPrimaryKey(tr));
		}

		/// <summary>
		/// A new row always starts with iConcurrency_id 1. When PKGenerate is false, iNextID is
		/// ignored and the iPIDtl_id the caller set is used instead.
		/// </summary>
		public override string InsertSQL(int iNextID){
		iConcurrency_id = 1;
			if(m_PKGenerate) m_iPIDtl_id = iNextID;	
		// The column list here and the VALUES list below must stay in the same order and have the
		// same length; adding a column means adding it to both.
		String tempCMD = "INSERT INTO jalrabexPIDtl_Log (iPIDtl_id";
		tempCMD += ", iPI_id";
		tempCMD += ", sCompanyCode";
		tempCMD += ", sPINum";
		tempCMD += ", sPIDtlSN";
		tempCMD += ", sItemCode";
		tempCMD += ", sPIDtlDescription";
		tempCMD += ", nPIDtlQty";
		tempCMD += ", nPIDtlPrice";
		tempCMD += ", nPIDtlAmount";
		tempCMD += ", sPIDtlUOM";
		tempCMD += ", sUOMCode";
		tempCMD += ", nPIDtlDiscPct";
		tempCMD += ", nPIDtlDiscAmt";
		tempCMD += ", sTaxCode";
		tempCMD += ", nPIDtlTAmt";
		tempCMD += ", nPIDtlTGst";
		tempCMD += ", nPIDtlTTotal";
		tempCMD += ", nPIDtlLAmt";
		tempCMD += ", nPIDtlLGst";
		tempCMD += ", nPIDtlLTotal";
		tempCMD += ", sJobCode";
		tempCMD += ", sCostCode";
		tempCMD += ", sPIDtlRemark";
		tempCMD += ", isPIItemRemark";
		tempCMD += ", sInsert_id";
		tempCMD += ", dtInsert_dt";
		tempCMD += ", sLastUpdate_id";
		tempCMD += ", dtLastUpdate_dt";
		tempCMD += ", iConcurrency_id";
		// The key is appended as a bare integer, unlike the other values, which go through the
		// typed ToSQLCMDValue helpers together with their column names.
		tempCMD += ") VALUES (" + m_iPIDtl_id;
		tempCMD += ", " + Int32ToSQLCMDValue("iPI_id", iPI_id);
		tempCMD += ", " + StringToSQLCMDValue("sCompanyCode", sCompanyCode);
		tempCMD += ", " + StringToSQLCMDValue("sPINum", sPINum);
		tempCMD += ", " + StringToSQLCMDValue("sPIDtlSN", sPIDtlSN);
		tempCMD += ", " + StringToSQLCMDValue("sItemCode", sItemCode);
		tempCMD += ", " + StringToSQLCMDValue("sPIDtlDescription", sPIDtlDescription);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlQty", nPIDtlQty);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlPrice", nPIDtlPrice);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlAmount", nPIDtlAmount);
		tempCMD += ", " + StringToSQLCMDValue("sPIDtlUOM", sPIDtlUOM);
		tempCMD += ", " + StringToSQLCMDValue("sUOMCode", sUOMCode);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlDiscPct", nPIDtlDiscPct);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlDiscAmt", nPIDtlDiscAmt);
		tempCMD += ", " + StringToSQLCMDValue("sTaxCode", sTaxCode);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlTAmt", nPIDtlTAmt);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlTGst", nPIDtlTGst);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlTTotal", nPIDtlTTotal);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlLAmt", nPIDtlLAmt);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlLGst", nPIDtlLGst);
		tempCMD += ", " + DoubleToSQLCMDValue("nPIDtlLTotal", nPIDtlLTotal);
		tempCMD += ", " + StringToSQLCMDValue("sJobCode", sJobCode);
		tempCMD += ", " + StringToSQLCMDValue("sCostCode", sCostCode);
		tempCMD += ", " + StringToSQLCMDValue("sPIDtlRemark", sPIDtlRemark);
		tempCMD += ", " + BoolToSQLCMDValue("isPIItemRemark", isPIItemRemark);
		tempCMD += ", " + StringToSQLCMDValue("sInsert_id", sInsert_id);
		tempCMD += ", " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt);
		tempCMD += ", " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id);
		tempCMD += ", " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt);
		tempCMD += ", " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id);
		tempCMD += ")";
 
		return  tempCMD;
		}

		/// <summary>
		/// The increment changes the object even if the returned text is never run. The short cast
		/// wraps in the default unchecked context, so 32767 becomes -32768.
		/// </summary>
		public override string UpdateSQL(){
		iConcurrency_id = (short)(iConcurrency_id + 1);

		string tempCMD = "UPDATE jalrabexPIDtl_Log SET ";

 		// iPIDtl_id is not in the SET list, so an update never changes the key column; the row is
 		// picked only by the WHERE text added at the end.
 		tempCMD = tempCMD + "iPI_id = " + Int32ToSQLCMDValue("iPI_id", iPI_id) + ", ";
		tempCMD = tempCMD + "sCompanyCode = " + StringToSQLCMDValue("sCompanyCode", sCompanyCode) + ", ";
		tempCMD = tempCMD + "sPINum = " + StringToSQLCMDValue("sPINum", sPINum) + ", ";
		tempCMD = tempCMD + "sPIDtlSN = " + StringToSQLCMDValue("sPIDtlSN", sPIDtlSN) + ", ";
		tempCMD = tempCMD + "sItemCode = " + StringToSQLCMDValue("sItemCode", sItemCode) + ", ";
		tempCMD = tempCMD + "sPIDtlDescription = " + StringToSQLCMDValue("sPIDtlDescription", sPIDtlDescription) + ", ";
		tempCMD = tempCMD + "nPIDtlQty = " + DoubleToSQLCMDValue("nPIDtlQty", nPIDtlQty) + ", ";
		tempCMD = tempCMD + "nPIDtlPrice = " + DoubleToSQLCMDValue("nPIDtlPrice", nPIDtlPrice) + ", ";
		tempCMD = tempCMD + "nPIDtlAmount = " + DoubleToSQLCMDValue("nPIDtlAmount", nPIDtlAmount) + ", ";
		tempCMD = tempCMD + "sPIDtlUOM = " + StringToSQLCMDValue("sPIDtlUOM", sPIDtlUOM) + ", ";
		tempCMD = tempCMD + "sUOMCode = " + StringToSQLCMDValue("sUOMCode", sUOMCode) + ", ";
		tempCMD = tempCMD + "nPIDtlDiscPct = " + DoubleToSQLCMDValue("nPIDtlDiscPct", nPIDtlDiscPct) + ", ";
		tempCMD = tempCMD + "nPIDtlDiscAmt = " + DoubleToSQLCMDValue("nPIDtlDiscAmt", nPIDtlDiscAmt) + ", ";
		tempCMD = tempCMD + "sTaxCode = " + StringToSQLCMDValue("sTaxCode", sTaxCode) + ", ";
		tempCMD = tempCMD + "nPIDtlTAmt = " + DoubleToSQLCMDValue("nPIDtlTAmt", nPIDtlTAmt) + ", ";
		tempCMD = tempCMD + "nPIDtlTGst = " + DoubleToSQLCMDValue("nPIDtlTGst", nPIDtlTGst) + ", ";
		tempCMD = tempCMD + "nPIDtlTTotal = " + DoubleToSQLCMDValue("nPIDtlTTotal", nPIDtlTTotal) + ", ";
		tempCMD = tempCMD + "nPIDtlLAmt = " + DoubleToSQLCMDValue("nPIDtlLAmt", nPIDtlLAmt) + ", ";
		tempCMD = tempCMD + "nPIDtlLGst = " + DoubleToSQLCMDValue("nPIDtlLGst", nPIDtlLGst) + ", ";
		tempCMD = tempCMD + "nPIDtlLTotal = " + DoubleToSQLCMDValue("nPIDtlLTotal", nPIDtlLTotal) + ", ";
		tempCMD = tempCMD + "sJobCode = " + StringToSQLCMDValue("sJobCode", sJobCode) + ", ";
		tempCMD = tempCMD + "sCostCode = " + StringToSQLCMDValue("sCostCode", sCostCode) + ", ";
		tempCMD = tempCMD + "sPIDtlRemark = " + StringToSQLCMDValue("sPIDtlRemark", sPIDtlRemark) + ", ";
		tempCMD = tempCMD + "isPIItemRemark = " + BoolToSQLCMDValue("isPIItemRemark", isPIItemRemark) + ", ";
		tempCMD = tempCMD + "sInsert_id = " + StringToSQLCMDValue("sInsert_id", sInsert_id) + ", ";
		tempCMD = tempCMD + "dtInsert_dt = " + DateTimeToSQLCMDValue("dtInsert_dt", dtInsert_dt) + ", ";
		tempCMD = tempCMD + "sLastUpdate_id = " + StringToSQLCMDValue("sLastUpdate_id", sLastUpdate_id) + ", ";
		tempCMD = tempCMD + "dtLastUpdate_dt = " + DateTimeToSQLCMDValue("dtLastUpdate_dt", dtLastUpdate_dt) + ", ";
		tempCMD = tempCMD + "iConcurrency_id = " + Int16ToSQLCMDValue("iConcurrency_id", iConcurrency_id) + ", ";
		// Every SET line ends in ", ", so dropping the last two characters leaves a valid list
		// before the WHERE text.
		tempCMD = tempCMD.Substring(0,tempCMD.Length - 2); // Removes the ', '
		// With WhereFilter None this adds nothing and the update covers every row.
		tempCMD = tempCMD + WhereFilterGet();
		return tempCMD;
		}

		public override string DeleteSQL(){
			string tempCMD = "DELETE FROM jalrabexPIDtl_Log ";

		tempCMD += WhereFilterGet();

 
		return tempCMD;
		}

		/// <summary>
		/// Reads iPI_id and iPIDtl_id at the moment of the call, so those properties must hold the
		/// wanted values before any SQL is built.
		/// </summary>
		public string WhereFilterGet(){

		switch(m_WhereFilter)
		{
		case WhereFilters.iPI_id:
			return " WHERE iPI_id = " + iPI_id;
		case WhereFilters.FK_jalrabexPIDtl_Log_jalrabexPI_Log:
			return " WHERE iPI_id = " + iPI_id;
		case WhereFilters.PK_jalrabexPIDtl_Log:
			return " WHERE iPIDtl_id = " + iPIDtl_id;
		case WhereFilters.ISCDWhereCustom:
			// Only a space is added, so VALNOLIAWhereCustom must carry its own WHERE keyword,
			// unlike the custom ORDER BY case, which adds ORDER BY itself.
			return " " + VALNOLIAWhereCustom;
		case WhereFilters.PrimaryKey:
				return " WHERE iPIDtl_id = " + iPIDtl_id;
		case WhereFilters.None:
				return "";
		default:break;
		}

		// Any value not listed above, such as an integer 4 cast to WhereFilters, yields a
		// condition no row meets, so a select returns nothing and an update or delete changes
		// nothing.
		return " WHERE 0 = 1";
		}

		public string OrderByFilterGet(){
		
		switch(m_OrderByFilter)
		{
		case OrderByFilters.iPI_id:
			return " ORDER BY iPI_id";
		case OrderByFilters.ISCDOrderByCustom:
			return " ORDER BY " + VALNOLIAOrderByCustom;

		case OrderByFilters.None:
		default:break;
		}

		return "";
		}

		/// <summary>
		/// This is the row count from the last Open or LoadByPK; GetDataSet does not refresh it.
		/// </summary>
		public int RowCount(){
		return m_TotalRows;
		}
		/// <summary>
		/// Assigns the backing fields directly rather than through the property setters, so none of
		/// the setters' FieldToNull or FieldToNotNull calls run here; AllFieldToNull runs first,
		/// before any column is read.
		/// </summary>
		private void FillProperties(){
			AllFieldToNull();
		m_iPIDtl_id = FieldToInt32(	"iPIDtl_id");
		m_iPI_id = FieldToInt32(	"iPI_id");
		m_sCompanyCode = FieldToString(	"sCompanyCode");
		m_sPINum = FieldToString(	"sPINum");
		m_sPIDtlSN = FieldToString(	"sPIDtlSN");
		m_sItemCode = FieldToString(	"sItemCode");
		m_sPIDtlDescription = FieldToString(	"sPIDtlDescription");
		m_nPIDtlQty = FieldToDouble(	"nPIDtlQty");
		m_nPIDtlPrice = FieldToDouble(	"nPIDtlPrice");
		m_nPIDtlAmount = FieldToDouble(	"nPIDtlAmount");
		m_sPIDtlUOM = FieldToString(	"sPIDtlUOM");
		m_sUOMCode = FieldToString(	"sUOMCode");
		m_nPIDtlDiscPct = FieldToDouble(	"nPIDtlDiscPct");
		m_nPIDtlDiscAmt = FieldToDouble(	"nPIDtlDiscAmt");
		m_sTaxCode = FieldToString(	"sTaxCode");
		m_nPIDtlTAmt = FieldToDouble(	"nPIDtlTAmt");
		m_nPIDtlTGst = FieldToDouble(	"nPIDtlTGst");
		m_nPIDtlTTotal = FieldToDouble(	"nPIDtlTTotal");
		m_nPIDtlLAmt = FieldToDouble(	"nPIDtlLAmt");
		m_nPIDtlLGst = FieldToDouble(	"nPIDtlLGst");
		m_nPIDtlLTotal = FieldToDouble(	"nPIDtlLTotal");
		m_sJobCode = FieldToString(	"sJobCode");
		m_sCostCode = FieldToString(	"sCostCode");
		m_sPIDtlRemark = FieldToString(	"sPIDtlRemark");
		m_isPIItemRemark = FieldToBool(	"isPIItemRemark");
		m_sInsert_id = FieldToString(	"sInsert_id");
		m_dtInsert_dt = FieldToDateTime(	"dtInsert_dt");
		m_sLastUpdate_id = FieldToString(	"sLastUpdate_id");
		m_dtLastUpdate_dt = FieldToDateTime(	"dtLastUpdate_dt");
		m_iConcurrency_id = FieldToInt16(	"iConcurrency_id");
		}

		/// <summary>
		/// The key goes out as an attribute and every other column as a child element; numbers use
		/// ToString with the current culture, and LoadFromXML parses them back with Convert under
		/// the same culture.
		/// </summary>
		public void SaveAsXML(XmlWriter xmlw) {
			xmlw.WriteStartElement("PIDtl_Log");
			xmlw.WriteAttributeString("iPIDtl_id", m_iPIDtl_id.ToString());
				xmlw.WriteElementString("iPI_id", m_iPI_id.ToString());
				xmlw.WriteElementString("sCompanyCode", m_sCompanyCode);
				xmlw.WriteElementString("sPINum", m_sPINum);
				xmlw.WriteElementString("sPIDtlSN", m_sPIDtlSN);
				xmlw.WriteElementString("sItemCode", m_sItemCode);
				xmlw.WriteElementString("sPIDtlDescription", m_sPIDtlDescription);
				xmlw.WriteElementString("nPIDtlQty", m_nPIDtlQty.ToString());
				xmlw.WriteElementString("nPIDtlPrice", m_nPIDtlPrice.ToString());
				xmlw.WriteElementString("nPIDtlAmount", m_nPIDtlAmount.ToString());
				xmlw.WriteElementString("sPIDtlUOM", m_sPIDtlUOM);
				xmlw.WriteElementString("sUOMCode", m_sUOMCode);
				xmlw.WriteElementString("nPIDtlDiscPct", m_nPIDtlDiscPct.ToString());
				xmlw.WriteElementString("nPIDtlDiscAmt", m_nPIDtlDiscAmt.ToString());
				xmlw.WriteElementString("sTaxCode", m_sTaxCode);
				xmlw.WriteElementString("nPIDtlTAmt", m_nPIDtlTAmt.ToString());
				xmlw.WriteElementString("nPIDtlTGst", m_nPIDtlTGst.ToString());
				xmlw.WriteElementString("nPIDtlTTotal", m_nPIDtlTTotal.ToString());
				xmlw.WriteElementString("nPIDtlLAmt", m_nPIDtlLAmt.ToString());
				xmlw.WriteElementString("nPIDtlLGst", m_nPIDtlLGst.ToString());
				xmlw.WriteElementString("nPIDtlLTotal", m_nPIDtlLTotal.ToString());
				xmlw.WriteElementString("sJobCode", m_sJobCode);
				xmlw.WriteElementString("sCostCode", m_sCostCode);
				xmlw.WriteElementString("sPIDtlRemark", m_sPIDtlRemark);
				xmlw.WriteElementString("isPIItemRemark", m_isPIItemRemark.ToString());
				xmlw.WriteElementString("sInsert_id", m_sInsert_id);
				xmlw.WriteElementString("dtInsert_dt", m_dtInsert_dt);
				xmlw.WriteElementString("sLastUpdate_id", m_sLastUpdate_id);
				xmlw.WriteElementString("dtLastUpdate_dt", m_dtLastUpdate_dt);
				xmlw.WriteElementString("iConcurrency_id", m_iConcurrency_id.ToString());
			xmlw.WriteEndElement();
		}

		/// <summary>
		/// Looks elements up by name, so their order does not matter, but a missing element makes
		/// the indexer return null and the InnerText access throws. Values go through the property
		/// setters, so trimmed-empty strings are flagged as null for the columns whose setters
		/// check for that.
		/// </summary>
		public void LoadFromXML(XmlNode xmlData) {
			iPIDtl_id = ConvertToInt32(xmlData.Attributes["iPIDtl_id"].Value);
			iPI_id = ConvertToInt32(xmlData["iPI_id"].InnerText);
			sCompanyCode = xmlData["sCompanyCode"].InnerText;
			sPINum = xmlData["sPINum"].InnerText;
			sPIDtlSN = xmlData["sPIDtlSN"].InnerText;
			sItemCode = xmlData["sItemCode"].InnerText;
			sPIDtlDescription = xmlData["sPIDtlDescription"].InnerText;
			nPIDtlQty = Convert.ToDecimal(xmlData["nPIDtlQty"].InnerText);
			nPIDtlPrice = Convert.ToDecimal(xmlData["nPIDtlPrice"].InnerText);
			nPIDtlAmount = Convert.ToDecimal(xmlData["nPIDtlAmount"].InnerText);
			sPIDtlUOM = xmlData["sPIDtlUOM"].InnerText;
			sUOMCode = xmlData["sUOMCode"].InnerText;
			nPIDtlDiscPct = Convert.ToDecimal(xmlData["nPIDtlDiscPct"].InnerText);
			nPIDtlDiscAmt = Convert.ToDecimal(xmlData["nPIDtlDiscAmt"].InnerText);
			sTaxCode = xmlData["sTaxCode"].InnerText;
			nPIDtlTAmt = Convert.ToDecimal(xmlData["nPIDtlTAmt"].InnerText);
			nPIDtlTGst = Convert.ToDecimal(xmlData["nPIDtlTGst"].InnerText);
			nPIDtlTTotal = Convert.ToDecimal(xmlData["nPIDtlTTotal"].InnerText);
			nPIDtlLAmt = Convert.ToDecimal(xmlData["nPIDtlLAmt"].InnerText);
			nPIDtlLGst = Convert.ToDecimal(xmlData["nPIDtlLGst"].InnerText);
			nPIDtlLTotal = Convert.ToDecimal(xmlData["nPIDtlLTotal"].InnerText);
			sJobCode = xmlData["sJobCode"].InnerText;
			sCostCode = xmlData["sCostCode"].InnerText;
			sPIDtlRemark = xmlData["sPIDtlRemark"].InnerText;
			isPIItemRemark = Convert.ToBoolean(xmlData["isPIItemRemark"].InnerText);
			sInsert_id = xmlData["sInsert_id"].InnerText;
			dtInsert_dt = xmlData["dtInsert_dt"].InnerText;
			sLastUpdate_id = xmlData["sLastUpdate_id"].InnerText;
			dtLastUpdate_dt = xmlData["dtLastUpdate_dt"].InnerText;
			iConcurrency_id = Convert.ToInt16(xmlData["iConcurrency_id"].InnerText);
		}

 
		/// <summary>
		/// Returns the largest stored key plus one; for example, a largest iPIDtl_id of 41 gives
		/// 42.
		/// </summary>
		public int	GetNewPrimaryKey(){
			string tempCMD = "SELECT MAX(iPIDtl_id) FROM jalrabexPIDtl_Log";
			return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(tempCMD, Connection)) + 1;
		}	
		
		/// <summary>
		/// Runs on the caller's transaction so the lock hints hold the key range until that
		/// transaction commits or rolls back.
		/// </summary>
		private int GetNewPrimaryKey(SqlTransaction tr){
		string tempCMD = "SELECT MAX(iPIDtl_id) FROM jalrabexPIDtl_Log WITH (UPDLOCK, HOLDLOCK)";
		return ConvertToInt32(VALNOLIAUtility.ExecuteScalar(tempCMD, tr)) + 1;
		}
 
		#region Constructors
		/// <summary>
		/// Each instance registers iPIDtl_id as its key column name in PKFields.
		/// </summary>
		public	PIDtl_LogDC()
		{
			PKFields = new string[1];
			PKFields[0] = "iPIDtl_id";
		}
		/// <summary>
		/// Every data method here runs on this connection, so it must be set before any load or
		/// save.
		/// </summary>
		public	PIDtl_LogDC(SqlConnection cn):this()
		{
			Connection = cn;
		}
		#endregion
		#region Properties

		/// <summary>
		/// All three filters start at 0, which is All for select and None for WHERE and ORDER BY,
		/// so a fresh object selects the whole table unordered.
		/// </summary>
		private SelectFilters	m_SelectFilter     = 0;
		private WhereFilters	m_WhereFilter      = 0;
		private OrderByFilters	m_OrderByFilter    = 0;
		private int	m_iPIDtl_id;
		private int	m_iPI_id;
		private decimal	m_nPIDtlQty;
		private decimal	m_nPIDtlPrice;
		private decimal	m_nPIDtlAmount;
		private decimal	m_nPIDtlDiscPct;
		private decimal	m_nPIDtlDiscAmt;
		private decimal	m_nPIDtlTAmt;
		private decimal	m_nPIDtlTGst;
		private decimal	m_nPIDtlTTotal;
		private decimal	m_nPIDtlLAmt;
		private decimal	m_nPIDtlLGst;
		private decimal	m_nPIDtlLTotal;
		private bool	m_isPIItemRemark;
		/// <summary>
		/// True by default, so InsertSQL replaces iPIDtl_id with the generated key unless a caller
		/// turns this off.
		/// </summary>
		private bool	m_PKGenerate      = true;
		private string	m_sCompanyCode    = "";
		private string	m_sPINum          = "";
		private string	m_sPIDtlSN        = "";
		private string	m_sItemCode       = "";
		private string	m_sPIDtlDescription = "";
		private string	m_sPIDtlUOM       = "";
		private string	m_sUOMCode        = "";
		private string	m_sTaxCode        = "";
		private string	m_sJobCode        = "";
		private string	m_sCostCode       = "";
		private string	m_sPIDtlRemark    = "";
		/// <summary>
		/// The four audit fields start null, unlike the text columns above, which start as empty
		/// strings.
		/// </summary>
		private string	m_sInsert_id;
		/// <summary>
		/// The date columns are held as strings; they are passed to DateTimeToSQLCMDValue and
		/// written to XML as they are.
		/// </summary>
		private string	m_dtInsert_dt;
		private string	m_sLastUpdate_id;
		private string	m_dtLastUpdate_dt;
		private short	m_iConcurrency_id;
		public bool	PKGenerate{
		get{return m_PKGenerate;}
		set{m_PKGenerate = value;}
		}
		public int	iPIDtl_id{
		get{return m_iPIDtl_id;}
		set{m_iPIDtl_id = value;}
		}
		public string	TableName{
		get{return "jalrabexPIDtl_Log";}
		}
		/// <summary>
		/// Setting any value, including 0, flags iPI_id as not null.
		/// </summary>
		public int	iPI_id{
		get{return m_iPI_id;}
		set {
			m_iPI_id = value;
			FieldToNotNull("iPI_id");
		}
		}
		public string	sCompanyCode{
		get{return m_sCompanyCode;}
		set {
			m_sCompanyCode = value;
			FieldToNotNull("sCompanyCode");
		}
		}
		public string	sPINum{
		get{return m_sPINum;}
		set {
			m_sPINum = value;
			FieldToNotNull("sPINum");
		}
		}
		/// <summary>
		/// A value that is null or only whitespace flags the column null while the field keeps the
		/// given text; for example, "  " is stored but flagged null.
		/// </summary>
		public string	sPIDtlSN{
		get{return m_sPIDtlSN;}
		set {
			m_sPIDtlSN = value;
			if(value == null || value.Trim() == "") FieldToNull("sPIDtlSN");
			else FieldToNotNull("sPIDtlSN");
		}
		}
		public string	sItemCode{
		get{return m_sItemCode;}
		set {
			m_sItemCode = value;
			if(value == null || value.Trim() == "") FieldToNull("sItemCode");
			else FieldToNotNull("sItemCode");
		}
		}
		public string	sPIDtlDescription{
		get{return m_sPIDtlDescription;}
		set {
			m_sPIDtlDescription = value;
			if(value == null || value.Trim() == "") FieldToNull("sPIDtlDescription");
			else FieldToNotNull("sPIDtlDescription");
		}
		}
		public decimal	nPIDtlQty{
		get{return m_nPIDtlQty;}
		set {
			m_nPIDtlQty = value;
			FieldToNotNull("nPIDtlQty");
		}
		}
		public decimal	nPIDtlPrice{
		get{return m_nPIDtlPrice;}
		set {
			m_nPIDtlPrice = value;
			FieldToNotNull("nPIDtlPrice");
		}
		}
		public decimal	nPIDtlAmount{
		get{return m_nPIDtlAmount;}
		set {
			m_nPIDtlAmount = value;
			FieldToNotNull("nPIDtlAmount");
		}
		}
		public string	sPIDtlUOM{
		get{return m_sPIDtlUOM;}
		set {
			m_sPIDtlUOM = value;
			if(value == null || value.Trim() == "") FieldToNull("sPIDtlUOM");
			else FieldToNotNull("sPIDtlUOM");
		}
		}
		public string	sUOMCode{
		get{return m_sUOMCode;}
		set {
			m_sUOMCode = value;
			if(value == null || value.Trim() == "") FieldToNull("sUOMCode");
			else FieldToNotNull("sUOMCode");
		}
		}
		public decimal	nPIDtlDiscPct{
		get{return m_nPIDtlDiscPct;}
		set {
			m_nPIDtlDiscPct = value;
			FieldToNotNull("nPIDtlDiscPct");
		}
		}
		public decimal	nPIDtlDiscAmt{
		get{return m_nPIDtlDiscAmt;}
		set {
			m_nPIDtlDiscAmt = value;
			FieldToNotNull("nPIDtlDiscAmt");
		}
		}
		public string	sTaxCode{
		get{return m_sTaxCode;}
		set {
			m_sTaxCode = value;
			if(value == null || value.Trim() == "") FieldToNull("sTaxCode");
			else FieldToNotNull("sTaxCode");
		}
		}
		public decimal	nPIDtlTAmt{
		get{return m_nPIDtlTAmt;}
		set {
			m_nPIDtlTAmt = value;
			FieldToNotNull("nPIDtlTAmt");
		}
		}
		public decimal	nPIDtlTGst{
		get{return m_nPIDtlTGst;}
		set {
			m_nPIDtlTGst = value;
			FieldToNotNull("nPIDtlTGst");
		}
		}
		public decimal	nPIDtlTTotal{
		get{return m_nPIDtlTTotal;}
		set {
			m_nPIDtlTTotal = value;
			FieldToNotNull("nPIDtlTTotal");
		}
		}
		public decimal	nPIDtlLAmt{
		get{return m_nPIDtlLAmt;}
		set {
			m_nPIDtlLAmt = value;
			FieldToNotNull("nPIDtlLAmt");
		}
		}
		public decimal	nPIDtlLGst{
		get{return m_nPIDtlLGst;}
		set {
			m_nPIDtlLGst = value;
			FieldToNotNull("nPIDtlLGst");
		}
		}
		public decimal	nPIDtlLTotal{
		get{return m_nPIDtlLTotal;}
		set {
			m_nPIDtlLTotal = value;
			FieldToNotNull("nPIDtlLTotal");
		}
		}
		public string	sJobCode{
		get{return m_sJobCode;}
		set {
			m_sJobCode = value;
			if(value == null || value.Trim() == "") FieldToNull("sJobCode");
			else FieldToNotNull("sJobCode");
		}
		}
		public string	sCostCode{
		get{return m_sCostCode;}
		set {
			m_sCostCode = value;
			if(value == null || value.Trim() == "") FieldToNull("sCostCode");
			else FieldToNotNull("sCostCode");
		}
		}
		public string	sPIDtlRemark{
		get{return m_sPIDtlRemark;}
		set {
			m_sPIDtlRemark = value;
			if(value == null || value.Trim() == "") FieldToNull("sPIDtlRemark");
			else FieldToNotNull("sPIDtlRemark");
		}
		}
		public bool	isPIItemRemark{
		get{return m_isPIItemRemark;}
		set {
			m_isPIItemRemark = value;
			FieldToNotNull("isPIItemRemark");
		}
		}
		/// <summary>
		/// The audit setters always flag not null, even when the value is null or empty.
		/// </summary>
		public string	sInsert_id{
		get{return m_sInsert_id;}
		set {
			m_sInsert_id = value;
			FieldToNotNull("sInsert_id");
		}
		}
		public string	dtInsert_dt{
		get{return m_dtInsert_dt;}
		set {
			m_dtInsert_dt = value;
			FieldToNotNull("dtInsert_dt");
		}
		}
		public string	sLastUpdate_id{
		get{return m_sLastUpdate_id;}
		set {
			m_sLastUpdate_id = value;
			FieldToNotNull("sLastUpdate_id");
		}
		}
		public string	dtLastUpdate_dt{
		get{return m_dtLastUpdate_dt;}
		set {
			m_dtLastUpdate_dt = value;
			FieldToNotNull("dtLastUpdate_dt");
		}
		}
		/// <summary>
		/// InsertSQL sets this to 1, and each UpdateSQL call adds one before writing it back.
		/// </summary>
		public short	iConcurrency_id{
		get{return m_iConcurrency_id;}
		set {
			m_iConcurrency_id = value;
			FieldToNotNull("iConcurrency_id");
		}
		}
		#endregion
	}
}
