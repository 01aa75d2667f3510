/*
 * Lists, loads, posts and reports documents stored in the jalrabexCD header table and the
 * jalrabexCDDtl detail table, and keeps a log copy of each posted revision. The header fields come
 * from the base class, and the detail lines are held in DtlList; LoadByPK or LoadByPK_Log fills
 * both, and the tran* methods read them. The posting methods tranUpdate and tranCancel first
 * reverse the stored lines with deleteDetails. tranInsert and tranUpdate then queue the header,
 * its log row and the new lines through insertDetails, which feeds each line to AccountBL, StockBL
 * and OCACBR. Everything is gathered on one VALNOLIATransaction and runs at tran.Execute, after
 * which the GL group counter is moved on. The report methods build detail DataSets and
 * "name=value" parameter lists from the header and from summed detail amounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
namespace JALRABEX.BusinessLogic
{
	/// <summary>
	/// The inherited header fields (iCD_id, sCDNum, sCompanyCode, isCDCustomer, isCDDebit,
	/// isPrintLH and the rest) are read and written directly by the methods below. DtlList is the
	/// detail state that LoadByPK fills and that insertDetails and isInfoModified consume.
	/// </summary>
	public class CDBL : CD
	{
		/// <summary>
		/// Holds the result of the most recent loadDsGridList or loadDsGridList_Log call. Each call
		/// replaces the table.
		/// </summary>
		public DataTable dtGridList;
		/// <summary>
		/// The column layout for the list grid, built once in the constructor. Its six names line
		/// up position by position with dsGridListWidth.
		/// </summary>
		public DataSet dsGridList;
		/// <summary>
		/// Holds one width per dsGridList column, in the same order. The widths for Id and Voided
		/// are zero.
		/// </summary>
		public List<int> dsGridListWidth;
		// =======================================================================
		public List<DtlBO> DtlList = new List<DtlBO>();
		// =======================================================================
		private DataRow drChart;
		/// <summary>
		/// Keeps the same connection the base class receives. Every helper business object and
		/// every BL object created below is opened on it.
		/// </summary>
		private SqlConnection cnSQL;
		// =======================================================================
		public CDBL(SqlConnection cn)
            : base(cn)
        {
			// Stored separately so that the nested CDDtl, CD_Log, AccountBL and StockBL instances
			// share this connection.
			cnSQL = cn;
			// Declares six columns: Id, Date, Document, Ref. No, Name and Voided. The "|DateTime"
			// suffix on Date is passed through to createDataSet as written.
			dsGridList = JALRABEXUtility.createDataSet("Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided");
			dsGridListWidth = new List<int>();
			// Id gets width 0, matching the first column declared on the line above.
			dsGridListWidth.Add(0);
			dsGridListWidth.Add(80);
			dsGridListWidth.Add(120);
			dsGridListWidth.Add(120);
			dsGridListWidth.Add(140);
			// Voided also gets width 0. This is the sixth and last entry, so any new grid column
			// needs a width added here in the same position.
			dsGridListWidth.Add(0);
        }
        public void resetConnection()
        {
        }
		// =======================================================================
		private static String sqlQuote(String sValue)
		{
			// Doubles each single quote so the value can sit inside a '...' SQL literal; for
			// example, a'b becomes a''b. Appending "" first turns a null argument into an empty
			// string, so Replace is never called on null.
			return (sValue + "").Replace("'", "''");
		}
		// =======================================================================
		public void loadDsGridList(String sWhere, Boolean isCustomer, Boolean isDebit)
		{
			// Builds a two-level query. The inner derived table z joins each header to its detail
			// lines, business partner, location, employee and per-document totals, then filters by
			// company, customer flag and debit flag. The outer SELECT keeps only the grid columns
			// and groups on them. Because sWhere is appended after z, it may filter on any z
			// alias, including detail-only ones such as sDescription or sJobCode. It must either
			// be empty or carry its own WHERE keyword.
			String sSQL;
			//
			sSQL = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
			sSQL = sSQL + Environment.NewLine + "FROM (";
			sSQL = sSQL + Environment.NewLine + "  SELECT iCD_id AS Id, dtCDDate AS dtDate, a.sCDNum AS sDocu, a.sBPCode, sBPName,";
			sSQL = sSQL + Environment.NewLine + "  sCDRef AS sRef, sCDSubject AS sSubject, sCurrencyCode AS sCurrency,";
			sSQL = sSQL + Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
			sSQL = sSQL + Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
			sSQL = sSQL + Environment.NewLine + "  CASE WHEN isCDVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
			sSQL = sSQL + Environment.NewLine + "  sCDDtlDescription AS sDescription, sJobCode, sCDDtlRemark AS sRemark, sStockLot AS sLot,";
			sSQL = sSQL + Environment.NewLine + "  nAmt, nGst, nTotal,";
			// Each address part is wrapped in ISNULL because in SQL Server a NULL part would make
			// the whole concatenation NULL. The parts are joined with no separator between them.
			sSQL = sSQL + Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr";
			sSQL = sSQL + Environment.NewLine + "  FROM jalrabexCD a";
			// This LEFT join yields one row per detail line. A header with no lines still appears
			// once, with NULL detail columns, which the outer GROUP BY keeps.
			sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexCDDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sCDNum = b.sCDNum";
			sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
			sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
			sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
			sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN (";
			// The totals come from this grouped subquery rather than from b, so they are per
			// document and are not repeated per line. For example, lines of 10, 20 and 30 give
			// f.nAmt = 60 on each of the three joined rows, and the outer GROUP BY folds them into
			// one row showing 60.
			sSQL = sSQL + Environment.NewLine + "    SELECT sCompanyCode, sCDNum, SUM(nCDDtlTAmt) AS nAmt, SUM(nCDDtlTGst) AS nGst, SUM(nCDDtlTTotal) AS nTotal";
			sSQL = sSQL + Environment.NewLine + "    FROM jalrabexCDDtl GROUP BY sCompanyCode, sCDNum";
			sSQL = sSQL + Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sCDNum = f.sCDNum";
			// Restricts the list to the signed-in company. The value is quoted with sqlQuote
			// because it is placed inside a string literal.
			sSQL = sSQL + Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) + "'";
			// The two flags pick one of four document kinds. loadSampleList maps them to DN
			// (debit, customer), CN (credit, customer), SD (debit, supplier) and SC (credit,
			// supplier).
			sSQL = sSQL + Environment.NewLine + (isCustomer ? "  AND isCDCustomer = 1" : "  AND isCDCustomer = 0");
			sSQL = sSQL + Environment.NewLine + (isDebit ? "  AND isCDDebit = 1" : "  AND isCDDebit = 0");
			sSQL = sSQL + Environment.NewLine + ") z";
			sSQL = sSQL + Environment.NewLine + sWhere;
			// Grouping on every selected column acts as a DISTINCT. It collapses the
			// per-detail-line rows produced by the join to b.
			sSQL = sSQL + Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
			// Newest documents come first. Documents sharing a date are ordered by the higher Id
			// first.
			sSQL = sSQL + Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
			// The result replaces dtGridList. Callers read the field rather than a return value.
			dtGridList = JALRABEXUtility.getDataTable(sSQL, false);
		}
		// =======================================================================
		public void loadDsGridList(String sWhere, Boolean isCustomer, Boolean isDebit,
            Boolean hasAmt, Boolean hasDetail, Boolean hasEmployee, Boolean hasAddress, Boolean hasRefAddr1, Boolean hasRefAddr2)
		{
			// Builds the same query shape as the shorter overload, but each costly join is added
			// only when its flag asks for it. When a flag is off, a constant with the same alias
			// stands in, so z always exposes the same column names and a caller's sWhere can name
			// them either way. For example, with hasAmt and hasDetail both false, nAmt, nGst and
			// nTotal are 0, and neither b nor f is joined.
			String sSQL;
			//
			sSQL = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
			sSQL = sSQL + Environment.NewLine + "FROM (";
			sSQL = sSQL + Environment.NewLine + "  SELECT iCD_id AS Id, dtCDDate AS dtDate, a.sCDNum AS sDocu, a.sBPCode, sBPName,";
            sSQL = sSQL + Environment.NewLine + "  sCDRef AS sRef, sCDSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSQL = sSQL + Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            sSQL = sSQL + Environment.NewLine + "  CASE WHEN isCDVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            // This condition must match the one guarding the f join further down. Selecting nAmt
            // without that join would name a column that does not exist.
            if (hasAmt || hasDetail)
            sSQL = sSQL + Environment.NewLine + "  nAmt, nGst, nTotal,";
            else
            sSQL = sSQL + Environment.NewLine + "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,";
            // sEmpCode is read from a in both branches. Only the employee name needs the e join,
            // which is added under the same flag.
            if (hasEmployee)
            sSQL = sSQL + Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            else
            sSQL = sSQL + Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,";
            // The detail columns need alias b, which is joined only when hasDetail is set.
            // hasDetail also pulls in f through the amount condition above.
            if (hasDetail)
            sSQL = sSQL + Environment.NewLine + "  sCDDtlDescription AS sDescription, sJobCode, sCDDtlRemark AS sRemark, sStockLot AS sLot,";
            else
            sSQL = sSQL + Environment.NewLine + "  '' AS sDescription, '' AS sJobCode, '' AS sRemark, '' AS sLot,";
            // Uses the location given by sBPLocationCode through alias d. The matching join
            // further down is guarded by the same flag.
            if (hasAddress)
            sSQL = sSQL + Environment.NewLine + "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr,";
            else
            sSQL = sSQL + Environment.NewLine + "  '' AS sAddr,";
            // The first reference address comes from the location named in sBPLocationCode2,
            // joined as addr1.
            if (hasRefAddr1)
            sSQL = sSQL + Environment.NewLine + "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1,";
            else
            sSQL = sSQL + Environment.NewLine + "  '' AS sRefAddr1,";
            // This is the last column of the inner SELECT, so it has no trailing comma. Any new
            // column placed after it must add one here.
            if (hasRefAddr2)
            sSQL = sSQL + Environment.NewLine + "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2";
            else
            sSQL = sSQL + Environment.NewLine + "  '' AS sRefAddr2";
            // The business-partner join is unconditional because the inner SELECT reads sBPName in
            // every case.
            sSQL = sSQL + Environment.NewLine + "  FROM jalrabexCD a";
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            if (hasEmployee)
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            // Each conditional JOIN below pairs with the conditional column above that uses the
            // same alias. The two must be changed together.
            if (hasAddress)
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            if (hasRefAddr1)
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode";
            if (hasRefAddr2)
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode";
            // Joining the detail lines multiplies header rows, one per line. The outer GROUP BY
            // folds them back into one row per document.
            if (hasDetail)
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN jalrabexCDDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sCDNum = b.sCDNum";
            // Joined when amounts are wanted directly, or when details are joined and their totals
            // are shown beside them.
            if (hasAmt || hasDetail) {
            sSQL = sSQL + Environment.NewLine + "  LEFT OUTER JOIN (";
            sSQL = sSQL + Environment.NewLine + "    SELECT sCompanyCode, sCDNum, SUM(nCDDtlTAmt) AS nAmt, SUM(nCDDtlTGst) AS nGst, SUM(nCDDtlTTotal) AS nTotal";
            sSQL = sSQL + Environment.NewLine + "    FROM jalrabexCDDtl GROUP BY sCompanyCode, sCDNum";
            sSQL = sSQL + Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sCDNum = f.sCDNum";
            }
            // From here the filters, outer grouping and ordering match the shorter overload.
            sSQL = sSQL + Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) + "'";
            sSQL = sSQL + Environment.NewLine + (isCustomer ? "  AND isCDCustomer = 1" : "  AND isCDCustomer = 0");
            sSQL = sSQL + Environment.NewLine + (isDebit ? "  AND isCDDebit = 1" : "  AND isCDDebit = 0");
            sSQL = sSQL + Environment.NewLine + ") z";
            // sWhere is applied to z, after the optional joins, so a detail-column filter only
            // narrows results when hasDetail is set. Otherwise those columns are empty strings.
            sSQL = sSQL + Environment.NewLine + sWhere;
            sSQL = sSQL + Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSQL = sSQL + Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
			// The result replaces dtGridList, as in the other overload.
			dtGridList = JALRABEXUtility.getDataTable(sSQL, false);
		}
		// =======================================================================
		public void loadDsGridList_Log()
		{
			// Lists every logged revision of the currently loaded document, taken from
			// this.sCompanyCode and this.sCDNum, so LoadByPK must run first. The log row's
			// iModify_id is returned under the isVoid alias, so the grid's Voided column shows the
			// revision number instead. Totals come from jalrabexCDDtl_Log rows linked by the log
			// header id, which is the id that DtlLogAdd writes.
			String sSQL;
			//
			sSQL = "SELECT a.iCD_id AS Id, dtCDDate AS dtDate, sCDNum AS sDocu, a.sBPCode, sBPName,";
			// Aliasing iModify_id as isVoid keeps the column names identical to loadDsGridList, so
			// the same grid layout can show either result.
			sSQL = sSQL + Environment.NewLine + "sCDRef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid";
			sSQL = sSQL + Environment.NewLine + "FROM jalrabexCD_Log a";
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN (";
			sSQL = sSQL + Environment.NewLine + "  SELECT iCD_id, SUM(nCDDtlTAmt) AS nAmt, SUM(nCDDtlTGst) AS nGst, SUM(nCDDtlTTotal) AS nTotal";
			sSQL = sSQL + Environment.NewLine + "  FROM jalrabexCDDtl_Log GROUP BY iCD_id";
			// Detail log rows are linked by the log header's own iCD_id, not by document number.
			// Each revision therefore gets its own totals.
			sSQL = sSQL + Environment.NewLine + ") b on a.iCD_id = b.iCD_id";
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
			sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + sqlQuote(this.sCompanyCode) + "' AND sCDNum = '" + sqlQuote(this.sCDNum) + "'";
            // Revisions are listed in the order they were written.
            sSQL = sSQL + Environment.NewLine + "ORDER BY iModify_id";
			dtGridList = JALRABEXUtility.getDataTable(sSQL, false);
		}
		// =======================================================================
		public override void LoadByPK(int intId)
		{
			// Loads the header through the base class, then reads its stored detail lines ordered
			// by iCDDtl_id and copies each into a new DtlBO in DtlList. isInfoModified relies on
			// this order when it compares the lines by position.
			CDDtl BOlist;
			//
			base.LoadByPK(intId);
			//
			BOlist = new CDDtl(cnSQL);
			// The detail filter keys come from the header that base.LoadByPK just loaded, so they
			// must be set after that call.
			BOlist.sCDNum = sCDNum;
			BOlist.sCompanyCode = sCompanyCode;
			// Uses the foreign-key filter, which selects the rows matching sCompanyCode and
			// sCDNum.
			BOlist.WhereFilter = CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
			BOlist.OrderByFilter = CDDtl.OrderByFilters.VALNOLIAOrderByCustom;
            BOlist.VALNOLIAOrderByCustom = "iCDDtl_id";
			BOlist.Open(false);
			// Clearing first means a second load on the same object replaces the lines instead of
			// appending duplicates.
			DtlList.Clear();
			// i always equals DtlList.Count - 1 after each Add, so DtlList[i] is the entry just
			// added.
			Int32 i = 0;
			while (BOlist.Read())
			{
				DtlList.Add(new DtlBO());
				// BOlist is the same reader object on every Read. A fresh DtlBO receives each
				// row's values.
				JALRABEXUtility.CloneDCObj(BOlist, DtlList[i]);
				i++;
			}
        }
        // =======================================================================
        public void LoadByPK_Log(int intId)
        {
            //
            CD_Log BOlog = new CD_Log(cnSQL);
            // intId is a log header id from jalrabexCD_Log, as listed by loadDsGridList_Log, not a
            // live document id. Cloning it into this overwrites the current header fields with
            // that snapshot.
            BOlog.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(BOlog, this);
            //
            CDDtl_Log BOlist = new CDDtl_Log(cnSQL);
            // The detail log rows are selected by the same log header id that DtlLogAdd stamped on
            // them.
            BOlist.iCD_id = intId;
            BOlist.SelectFilter = CDDtl_Log.SelectFilters.All;
            BOlist.WhereFilter = CDDtl_Log.WhereFilters.iCD_id;
            BOlist.OrderByFilter = CDDtl_Log.OrderByFilters.ISCDOrderByCustom;
            // Orders the lines by iCDDtl_id so they follow the order in which they were logged.
            BOlist.VALNOLIAOrderByCustom = "iCDDtl_id";
            BOlist.Open(false);
            // The list is reset before refilling, as in LoadByPK.
            DtlList.Clear();
            Int32 i = 0;
            while (BOlist.Read())
            {
                // Each logged line becomes a DtlBO, so report and display code can treat a logged
                // revision like a live one.
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(BOlist, DtlList[i]);
                i++;
            }
        }
        // =======================================================================
        public void tranInsert(String sRunName)
		{
			// This is the normal entry point: interface mode is off, so post dates and charts are
			// always computed.
			tranInsert(sRunName, false);
		}
		// =======================================================================
		public void tranInsert(String sRunName, Boolean isInterface)
		{
			// When the document is marked isPrintLH, the user is asked whether to post. isPrintLH
			// becomes the negation of the MsgboxYesNo result, and while it stays set, the log,
			// account, stock and rule work below is skipped.
			if (isPrintLH) isPrintLH = JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting") == false;
			//
			String sPostDate;
			// The customer and debit flags map to one type code. insertDetails branches on that
			// code (DN, CN, SD or SC).
			String sType = JALRABEXUtility.getCDType(isCDCustomer, isCDDebit);
			// In interface mode, a supplied dtPostDate is kept unless it still holds "[|]". In
			// every other case the post date is derived from dtCDDate.
			if (isInterface && dtPostDate != "[|]") { }
			else
			{
				// getPostDate returns true on failure and puts the message in its out parameter,
				// which is thrown. Nothing has been queued yet at this point.
				if (JALRABEXUtility.getPostDate(dtCDDate, out sPostDate)) throw new Exception(sPostDate);
				dtPostDate = sPostDate;
			}
			// ----------------------------------------------------------------
			VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
			// The third argument is 1, the same revision number given to the new header's
			// iConcurrency_id and log row.
			AccountBL BLacc = new AccountBL(cnSQL, sType, 1);
			StockBL BLstock = new StockBL(cnSQL, sType);
			OCACBR jalrabexBR = new OCACBR(cnSQL);
			// ----------------------------------------------------------------
			TransType = VALNOLIATransTypeEnum.Insert;
			// An interface call with an empty run name keeps the sCDNum it already carries.
			// Otherwise a new number is drawn from the running-number sequence for this company,
			// type and run name.
			if (isInterface && sRunName == "") { }
			else
			{
				JALRABEXDocuNum sDocuNum = new JALRABEXDocuNum(cnSQL, sCompanyCode, sType, sRunName);
                // The number is read now so the header and every detail line can carry it. The
                // counter update is queued on tran, so it executes together with the document.
                sCDNum = sDocuNum.getDocumentNumber();
                // Update Docu Running Number
                sDocuNum.updateDocuNum(tran);
            }
			// Mandatory Fields
			iCD_id = GetNewPrimaryKey();
			// A new document starts at revision 1. tranUpdate later compares this value with the
			// stored one to detect concurrent edits.
			iConcurrency_id = 1;
            // Add Header
            tran.Add(this);
			// ----------------------------------------------------------------
			// Add Log
			Int32 iLog = 0;
			// The log header id is returned so that each detail log row inserted by insertDetails
			// can point to it. It stays 0 when isPrintLH skips logging.
			if (!isPrintLH) iLog = LogAdd(tran, iConcurrency_id);
			// ----------------------------------------------------------------
			// Add Details
			drChart = JALRABEXUtility.getBPGroupChart(sType, sBPCode);
			// Sets the business partner before insertDetails adds each line's account postings.
			BLacc.setBP(sBPCode);
			// Runs after the header's sCDNum and drChart are set, because each line copies the
			// number and may fall back to the chart row.
			insertDetails(tran, BLacc, BLstock, jalrabexBR, sType, iLog, iConcurrency_id, isInterface);
			// ----------------------------------------------------------------
			Int32 iGLGroup = 0;
			// updateAccount returns the GL group number it used. It stays 0 when posting is
			// skipped, which also skips the counter update after Execute.
			if (!isPrintLH)
			{
				// Account and stock updates are queued after all lines have been added, so they
				// see every line's postings.
				iGLGroup = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
				BLstock.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
				// --------------------------------------------------------------
				String sMessage = jalrabexBR.Validate();
				if (sMessage != "")
				{
					Exception ex = new Exception(sMessage);
					throw ex;
				}
			}
			// ----------------------------------------------------------------
			tran.Execute();
			// ----------------------------------------------------------------
			if (iGLGroup != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iGLGroup + 1);
		}
		// =======================================================================
		public void tranUpdate()
		{
			// Uses the same posting prompt as tranInsert. Its answer decides whether the new lines
			// are posted and logged.
			if (isPrintLH) isPrintLH = JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting") == false;
			//
			String sType = JALRABEXUtility.getCDType(isCDCustomer, isCDDebit);
			String sPostDate;
			String sQueryDate;
			// ----------------------------------------------------------------
			CD BOmain = new CD(cnSQL);
			// Reloads the stored header to compare it with the edited copy in this object, and to
			// reverse its stored postings.
			BOmain.LoadByPK(iCD_id);
			// A different stored iConcurrency_id means the row changed after this object was
			// loaded, so the save is refused.
			if (BOmain.iConcurrency_id != iConcurrency_id) throw new Exception("Transaction was updated by another user concurrently. [cx001]");
			// The document number may not change on update, because the stored lines are found by
			// company and number.
			if (BOmain.sCDNum != sCDNum) throw new Exception("Invalid Document Number. [001]");
			// Returns two dates: sPostDate, the old post date used for reversing, and sQueryDate,
			// the date for the new header. On failure the message comes back in sQueryDate.
			if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, dtCDDate, out sPostDate, out sQueryDate)) throw new Exception(sQueryDate);
			// ----------------------------------------------------------------
			VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
			// iConcurrency_id + 1 is the next revision number. The same value goes to the log row
			// and to the stock postings of the new lines.
			AccountBL BLacc = new AccountBL(cnSQL, sType, iConcurrency_id + 1);
			StockBL BLstock = new StockBL(cnSQL, sType);
			OCACBR jalrabexBR = new OCACBR(cnSQL);
			// ----------------------------------------------------------------
			BOmain.dtPostDate = sPostDate;
			// The stored business partner is set for the reversal, then replaced by the current
			// one before the new lines are inserted. This allows the partner to change on update.
			BLacc.setBP(BOmain.sBPCode);
			// Queues deletion of every stored line and reverses each line's account, stock and
			// rule effects. The new lines are then inserted in full.
			deleteDetails(tran, BLacc, BLstock, jalrabexBR, BOmain, sType, iConcurrency_id + 1);
			// Mandatory Fields
			TransType = VALNOLIATransTypeEnum.Update;
			// The header is saved with the post date worked out for the edited document date.
			dtPostDate = sQueryDate;
            // Add Header
            tran.Add(this);
			// ----------------------------------------------------------------
			// Add Log
			Int32 iLog = 0;
			// LogAdd takes Int16, so the revision number is narrowed. In C#'s default unchecked
			// context, a revision of 32767 + 1 would wrap to -32768.
			if (!isPrintLH) iLog = LogAdd(tran, (Int16)(iConcurrency_id + 1));
			// ----------------------------------------------------------------
			// Add Details
			drChart = JALRABEXUtility.getBPGroupChart(sType, sBPCode);
			BLacc.setBP(sBPCode);
			// The update always recomputes charts, because interface mode is off. After this, if
			// isInfoModified finds no change, the method returns before tran.Execute, so the
			// queued delete and re-insert never run.
			insertDetails(tran, BLacc, BLstock, jalrabexBR, sType, iLog, (Int16)(iConcurrency_id + 1), false);
			// ----------------------------------------------------------------
			if (!isInfoModified()) return;
			// ----------------------------------------------------------------
			// Update Account Balance
			Int32 iGLGroup = 0;
			// Reached only when something changed. It posts the new lines' accounts and stock just
			// as tranInsert does.
			if (!isPrintLH)
			{
				// The AccountBL now holds both the reversal of the old lines and the postings of
				// the new ones.
				iGLGroup = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
				BLstock.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
				// --------------------------------------------------------------
				String sMessage = jalrabexBR.Validate();
				// A rule failure aborts before tran.Execute, leaving the stored document as it was
				// loaded.
				if (sMessage != "")
				{
					Exception ex = new Exception(sMessage);
					throw ex;
				}
			}
			// Mandatory Fields
			if (BOmain.sCDNum != sCDNum) throw new Exception("Invalid Document Number. [002]");
			// ----------------------------------------------------------------
			// Execute SQL transaction
			// ----------------------------------------------------------------
			tran.Execute();
			// ----------------------------------------------------------------
			if (iGLGroup != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iGLGroup + 1);
			// ----------------------------------------------------------------
		}
        // =======================================================================
        public void tranCancel()
        {
            // Voids the document. The stored lines are reversed and queued for deletion, and no
            // new lines are inserted; the header is saved with isCDVoid set and its log row added.
            String sType = JALRABEXUtility.getCDType(isCDCustomer, isCDDebit);
            String sPostDate;
            // ----------------------------------------------------------------
            CD BOmain = new CD(cnSQL);
            BOmain.LoadByPK(iCD_id);
            // Only the stored post date is checked. On failure the message in sPostDate is thrown.
            if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, out sPostDate)) throw new Exception(sPostDate);
            // ----------------------------------------------------------------
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // The reversal is recorded under the next revision number, matching the log row
            // written below.
            AccountBL BLacc = new AccountBL(cnSQL, sType, iConcurrency_id + 1);
            StockBL BLstock = new StockBL(cnSQL, sType);
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            // ----------------------------------------------------------------
            BOmain.dtPostDate = sPostDate;
            // The reversal is booked against the stored business partner.
            BLacc.setBP(BOmain.sBPCode);
            // This is the same reversal tranUpdate uses: the stored lines are deleted and their
            // postings undone.
            deleteDetails(tran, BLacc, BLstock, jalrabexBR, BOmain, sType, iConcurrency_id + 1);
            // Mandatory Fields
            TransType = VALNOLIATransTypeEnum.Update;
            // The header keeps the same post date as the reversal.
            dtPostDate = sPostDate;
            // The void flag and audit stamps are set before tran.Add. The account and stock
            // updates below also read dtLastUpdate_dt and sLastUpdate_id.
            isCDVoid = true;
            sLastUpdate_id = CurrentAccess.sUserId;
            dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            // Add Header
            tran.Add(this);
            // ----------------------------------------------------------------
            // Add Log
            Int32 iLog = 0;
            // Logs the void as revision iConcurrency_id + 1.
            if (!isPrintLH) iLog = LogAdd(tran, (Int16)(iConcurrency_id + 1));
            // ----------------------------------------------------------------
            Int32 iGLGroup = 0;
            if (!isPrintLH)
            {
                // Here updateAccount holds only reversal postings.
                iGLGroup = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
                BLstock.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
                // --------------------------------------------------------------
                String sMessage = jalrabexBR.Validate();
                // The rule checker has seen only decreaseCD calls, so a failure means the reversal
                // broke a rule.
                if (sMessage != "")
                {
                    Exception ex = new Exception(sMessage);
                    throw ex;
                }
            }
            // ----------------------------------------------------------------
            // Execute SQL transaction
            // ----------------------------------------------------------------
            tran.Execute();
            // ----------------------------------------------------------------
            if (iGLGroup != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iGLGroup + 1);
            // ----------------------------------------------------------------
        }
        // =======================================================================
        public void tranUnVoid()
        {
            // ----------------------------------------------------------------
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // ----------------------------------------------------------------
            // Mandatory Fields
            TransType = VALNOLIATransTypeEnum.Update;
            // Only the flag changes. No lines are re-posted, and neither the concurrency id nor
            // the post date is checked.
            isCDVoid = false;
            // Add Header
            tran.Add(this);
            // ----------------------------------------------------------------
            // Add Log
            Int32 iLog = 0;
            // The log row records revision iConcurrency_id + 1, while the header is saved with its
            // iConcurrency_id unchanged.
            if (!isPrintLH) iLog = LogAdd(tran, (Int16)(iConcurrency_id + 1));
            // ----------------------------------------------------------------
            // Execute SQL transaction
            // ----------------------------------------------------------------
            tran.Execute();
        }
		// =======================================================================
		private Boolean isInfoModified()
		{
			// Check Header
			Boolean isDiff = false;
			// Decides whether the edit changed anything. It compares the stored header with this
			// object, then, if the headers match, compares the stored lines with DtlList by
			// position. When called from tranUpdate, this object and its lines already carry the
			// values that tranUpdate and insertDetails set, and the database still holds the old
			// rows because nothing has executed yet.
			CD BOx = new CD(cnSQL);
			BOx.LoadByPK(iCD_id);
			// compareDCObjSame is negated, so isDiff is true when the two headers differ.
			isDiff = JALRABEXUtility.compareDCObjSame(BOx, this) == false;
            // Lines are compared only when the headers match, because any header difference
            // already decides the result.
            if (!isDiff)
            {
                // Check Item Count
                Int32 iCount = 0;
                // Holds the stored lines in iCDDtl_id order, the same order LoadByPK used to build
                // DtlList.
                List<DtlBO> dtlx = new List<DtlBO>();
                // LOAD OLD DETAIL
                CDDtl BOy = new CDDtl(cnSQL);
                BOy.sCDNum = BOx.sCDNum;
                BOy.sCompanyCode = BOx.sCompanyCode;
                BOy.WhereFilter = CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
                BOy.OrderByFilter = CDDtl.OrderByFilters.VALNOLIAOrderByCustom;
                BOy.VALNOLIAOrderByCustom = "iCDDtl_id";
                BOy.Open(false);
                while (BOy.Read())
                {
                    dtlx.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(BOy, dtlx[iCount]);
                    iCount++;
                }
                // A different number of lines counts as a change without any field comparison; for
                // example, removing one of three lines makes the counts 3 and 2.
                if (dtlx.Count == DtlList.Count)
                {
                    // Check Each of the Details
                    iCount = dtlx.Count;
                    // Lines are compared index by index, so reordering otherwise identical lines
                    // also counts as a change.
                    for (Int32 i = 0; i < iCount; i++)
                    {
                        if (JALRABEXUtility.compareDCObjSame(dtlx[i], DtlList[i]) == false)
                        {
                            isDiff = true;
                            // The first differing line decides the result, so the rest are not
                            // compared.
                            break;
                        }
                    }
                }
                else
                    isDiff = true;
            }
			// Returns false only when the header and every line compare the same.
			return isDiff;
		}
		// =======================================================================
		public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, String sType, Int32 Log_Id, Int32 iConcurrency_id, Boolean isInterface)
		{
			// Numbers the lines from 1 in DtlList order. That number goes to the account postings
			// of each line.
			Int32 iCounter = 1;
			foreach (DtlBO BOdtl in DtlList)
			{
				// Each line's item code, then its job code, must pass the utility check. A
				// non-empty message throws before the line is queued.
				String sMessage = JALRABEXUtility.checkItemCode(BOdtl.sItemCode);
				DataRow drItem;
				if (sMessage != "")
				{
					Exception ex = new Exception(sMessage);
					throw ex;
				}
				sMessage = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
				if (sMessage != "")
				{
					Exception ex = new Exception(sMessage);
					throw ex;
				}
				// --------------------------------------------------------------
				// Mandatory Fields
				BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
				// The company comes from CurrentAccess, not from the header field, while sCDNum is
				// the header's number.
				BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
				BOdtl.sCDNum = sCDNum;
				// Insert and update stamps copy the header's last-update values, so a re-inserted
				// line shows the time of this save.
				BOdtl.dtInsert_dt = dtLastUpdate_dt;
				BOdtl.sInsert_id = sLastUpdate_id;
				BOdtl.dtLastUpdate_dt = dtLastUpdate_dt;
				BOdtl.sLastUpdate_id = sLastUpdate_id;
				// Lines are always inserted fresh, so each starts at revision 1 whatever its
				// earlier value.
				BOdtl.iConcurrency_id = 1;
				// --------------------------------------------------------------
				drItem = JALRABEXUtility.getItemDetail(BOdtl.sItemCode);
				// A line is treated as inventory only when the header has isCDInventory set and
				// the item group is an inventory group.
				if (isCDInventory) BOdtl.isCDItemInventory = JALRABEXConvert.ToBoolean(drItem["isItemGroupInventory"]);
				else BOdtl.isCDItemInventory = false;
				BOdtl.isCDItemRemark = JALRABEXConvert.ToBoolean(drItem["isItemGroupRemark"]);
				// --------------------------------------------------------------
				if (isInterface == false || BOdtl.sCDChartDebit == "[|]")
				{
                    // The debit chart is recomputed unless an interface call supplied one other
                    // than "[|]". For CN and SD, an explicit sItemChart wins. Otherwise CN takes
                    // the group income chart, and SD takes the stock chart for inventory lines or
                    // the COS chart otherwise. Other types, or an empty value, fall back to
                    // drChart's sDebit. For example, a DN line always gets sDebit.
                    String sChart = "";
                    if ((sType == "CN") || (sType == "SD"))
                    {
                        if (BOdtl.sItemChart == "")
                        {
                            if (sType == "CN") sChart = drItem["sItemGroupIncome"] + "";
                            else
                            {
                                if (BOdtl.isCDItemInventory) sChart = drItem["sItemGroupStock"] + "";
                                else sChart = drItem["sItemGroupCOS"] + "";
                            }
                        }
                        else
                            sChart = BOdtl.sItemChart;
                    }
                    if (sChart == "") sChart = drChart["sDebit"] + "";
                    BOdtl.sCDChartDebit = sChart;
                }
                // The credit chart mirrors the debit chart for DN and SC: DN takes the income
                // chart, and SC takes stock or COS. Other types, or an empty value, fall back to
                // drChart's sCredit. For example, an SC inventory line without sItemChart gets
                // sItemGroupStock.
                if (isInterface == false || BOdtl.sCDChartCredit == "[|]")
                {
                    String sChart = "";
                    if ((sType == "DN") || (sType == "SC"))
                    {
                        if (BOdtl.sItemChart == "")
                        {
                            if (sType == "DN") sChart = drItem["sItemGroupIncome"] + "";
                            else
                            {
                                if (BOdtl.isCDItemInventory) sChart = drItem["sItemGroupStock"] + "";
                                else sChart = drItem["sItemGroupCOS"] + "";
                            }
                        }
                        else
                            sChart = BOdtl.sItemChart;
                    }
                    if (sChart == "") sChart = drChart["sCredit"] + "";
                    BOdtl.sCDChartCredit = sChart;
                }
                // Runs after both charts are settled, because the tax chart is derived from the
                // item-side chart: credit for DN and SC, debit for CN and SD, and empty for any
                // other type.
                if (isInterface == false || BOdtl.sCDChartTax == "[|]")
				{
					if ((sType == "DN") || (sType == "SC")) BOdtl.sCDChartTax = JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, BOdtl.sCDChartCredit);
					else if ((sType == "CN") || (sType == "SD")) BOdtl.sCDChartTax = JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, BOdtl.sCDChartDebit);
					else BOdtl.sCDChartTax = JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, "");
				}
				// --------------------------------------------------------------
				if (BOdtl.isCDItemInventory)
				{
					// Inventory lines take their cost and stock charts from the item group, unless
					// an interface call supplied real values.
					if (isInterface == false || BOdtl.sCDChartCost == "[|]") BOdtl.sCDChartCost = drItem["sItemGroupCost"] + "";
					if (isInterface == false || BOdtl.sCDChartStock == "[|]") BOdtl.sCDChartStock = drItem["sItemGroupStock"] + "";
					// For SD, the cost includes tax when the tax posts to the same chart as the
					// debit. For example, with ATotal 107 and AAmt 100, the cost is 107 when
					// sCDChartTax equals sCDChartDebit, and 100 otherwise.
					if (sType == "SD")
                    {
                        if (BOdtl.sCDChartTax == BOdtl.sCDChartDebit) BOdtl.nCDDtlCost = BOdtl.nCDDtlATotal;
                        else BOdtl.nCDDtlCost = BOdtl.nCDDtlAAmt;
                    }
					else if (sType == "SC")
                    {
                        // SC uses the same rule against the credit chart.
                        if (BOdtl.sCDChartTax == BOdtl.sCDChartCredit) BOdtl.nCDDtlCost = BOdtl.nCDDtlATotal;
                        else BOdtl.nCDDtlCost = BOdtl.nCDDtlAAmt;
                    }
					else if (sType == "DN")
					{
						// For DN, cost comes from StockBL.calculateCost only when the line has
						// none. While isPrintLH is set, the cost is left at nullDouble.
						if (!isPrintLH)
						{
							// && binds tighter than ||, so this reads: an interface call with cost
							// 0, or a normal call with cost nullDouble. Either one counts as no
							// cost.
							if (isInterface && BOdtl.nCDDtlCost == 0 || !isInterface && BOdtl.nCDDtlCost == JALRABEXMath.nullDouble)
								BOdtl.nCDDtlCost = BLstock.calculateCost(BOdtl.sItemCode, BOdtl.nCDDtlQty, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
						}
						else
							BOdtl.nCDDtlCost = JALRABEXMath.nullDouble;
					}
				}
				else
				{
					// Non-inventory lines carry no cost or stock chart and zero cost, whatever
					// values they held before.
					BOdtl.sCDChartCost = "";
					BOdtl.sCDChartStock = "";
					BOdtl.nCDDtlCost = 0;
				}
				// ---------------------------------------------------------------
				// Add into Detail Query
				tran.Add(BOdtl);
				// ---------------------------------------------------------------
				if (!isPrintLH)
				{
					// Lines with a prescribed tax post through a separate account method, which
					// also takes the header's currency, inclusive flag, date and exchange rate.
					Boolean isPresTax = JALRABEXUtility.checkPrescribedTax(BOdtl.sTaxCode);
					// The account, stock, rule and detail-log steps below run only while isPrintLH
					// is clear. Stock goes in one direction (true for CN and SD, false for DN and
					// SC), and deleteDetails passes the opposite to reverse it.
					if (isPresTax == false)
						BLacc.updateAccTransCD(this, BOdtl, true, iCounter);
					else
						BLacc.updateAccTransCDForPrescribedTax(this, BOdtl, true, iCounter,this.sCurrencyCode,this.isCDInclusive,JALRABEXConvert.ToDateTime(this.dtCDDate),this.nCDExchange);
					// Add into Stock Query
					if (sType == "CN" || sType == "SD") BLstock.updateStockTransCD(this, BOdtl, iConcurrency_id, true);
					else if (sType == "DN" || sType == "SC") BLstock.updateStockTransCD(this, BOdtl, iConcurrency_id, false);
					// BR2 Rule
					jalrabexBR.increaseCD(this, BOdtl);
					// ---------------------------------------------------------------
					// Insert DetailLog
					DtlLogAdd(tran, BOdtl, Log_Id);
				}
				// ---------------------------------------------------------------
				iCounter++;
			}
		}
		// =======================================================================
		public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, CD BOmain, String sType, Int32 iConcurrency_id)
		{
			// Builds a single CDDtl that is both queued as a Delete of all the stored header's
			// lines and then opened as a reader over those same rows. Reading still works after
			// tran.Add because the delete only runs at tran.Execute. Each stored line's account,
			// stock and rule effects are reversed with the opposite sign to insertDetails.
			Int32 iCounter = 1;
			CDDtl BOdtl = new CDDtl(cnSQL);
			// With the foreign-key filter, the queued delete covers every line of BOmain's company
			// and document number.
			BOdtl.TransType = VALNOLIATransTypeEnum.Delete;
			BOdtl.sCompanyCode = BOmain.sCompanyCode;
			BOdtl.sCDNum = BOmain.sCDNum;
			BOdtl.WhereFilter = CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
			// The delete is queued whether or not postings are reversed below.
			tran.Add(BOdtl);
			// ---------------------------------------------------------------
			if (!BOmain.isPrintLH)
			{
				// Whether to reverse depends on the stored header's isPrintLH, not the current
				// one. Lines saved without posting are deleted without any reversal.
				BOdtl.Open(false);
				while (BOdtl.Read())
				{
					// An inactive item stops the reversal with an exception before anything
					// executes.
					if (JALRABEXUtility.isItemInactive(BOdtl.sItemCode)) throw new Exception("Item " + BOdtl.sItemCode + " is inactive. Transaction not allowed for this item");
					// Chooses the same account method insertDetails used for this line, so the
					// reversal matches the original posting.
					Boolean isPresTax = JALRABEXUtility.checkPrescribedTax(BOdtl.sTaxCode);
					// ---------------------------------------------------------------
					if (isPresTax == false)
					{
						// false reverses the account posting that insertDetails made with true.
						// Stock reversal likewise passes the opposite direction (false for CN and
						// SD, true for DN and SC).
						BLacc.updateAccTransCD(BOmain, BOdtl, false, iCounter);
					}
					else
					{
						//---------------------------------------------------------------
						BLacc.updateAccTransCDForPrescribedTax(BOmain, BOdtl, false, iCounter, BOmain.sCurrencyCode, BOmain.isCDInclusive, JALRABEXConvert.ToDateTime(BOmain.dtCDDate), BOmain.nCDExchange);
					}
					// Add into Stock Query - Negative to reverse
					if (sType == "CN" || sType == "SD") BLstock.updateStockTransCD(BOmain, BOdtl, iConcurrency_id, false);
					else if (sType == "DN" || sType == "SC") BLstock.updateStockTransCD(BOmain, BOdtl, iConcurrency_id, true);
					// BR2 Rule
					jalrabexBR.decreaseCD(BOmain, BOdtl);
					// ---------------------------------------------------------------
					iCounter++;
				}
			}
		}
		// =======================================================================
		private Int32 LogAdd(VALNOLIATransaction tran, Int16 iModify)
		{
			// Copies the whole header into a new CD_Log row with its own key and the given
			// revision number.
			CD_Log BOlog = new CD_Log(cnSQL);
			BOlog.TransType = VALNOLIATransTypeEnum.Insert;
			JALRABEXUtility.CloneDCObj(this, BOlog);
			// The key is taken now, and PKGenerate is cleared. The same key is returned so detail
			// log rows can reference it before tran.Execute.
			BOlog.iCD_id = BOlog.GetNewPrimaryKey();
			BOlog.PKGenerate = false;
			// Receives 1 from tranInsert and iConcurrency_id + 1 from the update, cancel and
			// unvoid paths.
			BOlog.iModify_id = iModify;
			// Audit stamps copy the header's last-update values, so the log row shows who saved
			// this revision and when.
			BOlog.dtInsert_dt = dtLastUpdate_dt;
			BOlog.sInsert_id = sLastUpdate_id;
			BOlog.dtLastUpdate_dt = dtLastUpdate_dt;
			BOlog.sLastUpdate_id = sLastUpdate_id;
			// ---------------------------------------------------------------
			tran.Add(BOlog);
			return BOlog.iCD_id;
		}
		// =======================================================================
		private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, Int32 log_id)
		{
			// Copies one detail line into CDDtl_Log and links it by iCD_id to the log header
			// written by LogAdd. loadDsGridList_Log and LoadByPK_Log read the lines back through
			// this link.
			CDDtl_Log BOlog = new CDDtl_Log(cnSQL);
			BOlog.TransType = VALNOLIATransTypeEnum.Insert;
			JALRABEXUtility.CloneDCObj(BOdtl, BOlog);
			BOlog.iCD_id = log_id;
			BOlog.dtInsert_dt = dtLastUpdate_dt;
			BOlog.sInsert_id = sLastUpdate_id;
			BOlog.dtLastUpdate_dt = dtLastUpdate_dt;
			BOlog.sLastUpdate_id = sLastUpdate_id;
			// ---------------------------------------------------------------
			tran.Add(BOlog);
		}
		// =======================================================================
		public DataSet dsReportDetail(String sType, Int32 iId, Boolean isLog)
		{
			// The inner query gives one row per detail line, with display amounts derived from the
			// stored ones. The outer query, chosen by sType, either lists those rows or merges
			// equal ones. isLog switches the source between the live tables and the log tables.
			String sSQL = "SELECT iCDDtl_id AS DetailId, isCDInclusive AS DetailInclusive, nCDDtlPrice AS DetailUnitPrice,";
			sSQL = sSQL + Environment.NewLine + "sCDDtlSN AS DetailSN, sCDDtlDescription AS DetailDescription,";
			sSQL = sSQL + Environment.NewLine + "nCDDtlQty AS DetailQtyOld, sCDDtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal,";
			sSQL = sSQL + Environment.NewLine + "dtl.sItemCode AS DetailItem, sStockLot AS DetailLot, sWarehouseCode AS DetailWarehouse, sStockLocation AS DetailLocation,";
			// For remark lines, this takes the first two characters of sItemGroupType, or '' when
			// it is NULL. Other lines get NULL.
			sSQL = sSQL + Environment.NewLine + "CASE WHEN isCDItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus,";
			// Shows quantity when the third character of sItemGroupType is '1'. RIGHT(LEFT(x,3),1)
			// picks that character; for example, 'AB1' gives 1. Non-remark lines always get 0.
			sSQL = sSQL + Environment.NewLine + "CASE WHEN isCDItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty,";
			// Shows the amount when the fourth character is '1', using the same extraction as the
			// line above.
			sSQL = sSQL + Environment.NewLine + "CASE WHEN isCDItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt,";
			// Gives the amount excluding tax. Non-inclusive lines use nCDDtlAmount directly.
			// Inclusive lines use nCDDtlTAmt when the amount equals nCDDtlTTotal, or else divide
			// by one plus the rate, rounded to the currency's decimals. For example, 107 with a 7%
			// rate and a discounted TTotal gives 107 / 1.07 = 100.
			sSQL = sSQL + Environment.NewLine + "CASE WHEN isCDInclusive = 0 THEN nCDDtlAmount ELSE (CASE WHEN nCDDtlAmount - nCDDtlTTotal = 0 THEN nCDDtlTAmt ELSE ROUND(nCDDtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount,";
			// Gives the amount including tax, mirroring the line above. For example, a
			// non-inclusive 100 at 7% whose amount differs from TAmt gives 100 × 1.07 = 107.
			sSQL = sSQL + Environment.NewLine + "CASE WHEN isCDInclusive = 1 THEN nCDDtlAmount ELSE (CASE WHEN nCDDtlAmount - nCDDtlTAmt = 0 THEN nCDDtlTTotal ELSE ROUND(nCDDtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst,";
			sSQL = sSQL + Environment.NewLine + "nCDDtlDiscPct AS DetailPercent, nCDDtlDiscAmt AS DetailDiscount,";
			sSQL = sSQL + Environment.NewLine + "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent,";
			sSQL = sSQL + Environment.NewLine + "nCDDtlTAmt AS DetailTAmt, nCDDtlTGst AS DetailTGst, nCDDtlTTotal AS DetailTTotal,";
			sSQL = sSQL + Environment.NewLine + "nCDDtlAAmt AS DetailAAmt, nCDDtlAGst AS DetailAGst, nCDDtlATotal AS DetailATotal,";
			sSQL = sSQL + Environment.NewLine + "nCDDtlLAmt AS DetailLAmt, nCDDtlLGst AS DetailLGst, nCDDtlLTotal AS DetailLTotal,";
			sSQL = sSQL + Environment.NewLine + "sJobCode AS DetailJob,";
			sSQL = sSQL + Environment.NewLine + "isCDItemRemark AS DetailIsRemark, sCDDtlRemark AS DetailRemark, '' AS DetailRef,";
			sSQL = sSQL + Environment.NewLine + "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription,";
			sSQL = sSQL + Environment.NewLine + "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3,";
			sSQL = sSQL + Environment.NewLine + "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2,";
			sSQL = sSQL + Environment.NewLine + "imgPicture AS DetailPicture";
			// Log rows are joined by the log header id. Live rows are joined by company and
			// document number.
			if (isLog)
			{
				sSQL = sSQL + Environment.NewLine + "FROM jalrabexCD_Log p";
				sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexCDDtl_Log dtl ON p.iCD_id = dtl.iCD_id";
			}
			else
			{
				sSQL = sSQL + Environment.NewLine + "FROM jalrabexCD p";
				sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexCDDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sCDNum = dtl.sCDNum";
			}
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode";
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode";
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode";
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode";
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode";
			// COLLATE DATABASE_DEFAULT makes both sides compare under the database's default
			// collation, so columns with different collations can be joined.
			sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode";
			// iCDDtl_id IS NOT NULL drops the all-NULL row the LEFT JOIN gives a header with no
			// lines. iId is an int, so it needs no quoting.
			sSQL = sSQL + Environment.NewLine + "WHERE iCDDtl_id IS NOT NULL AND p.iCD_id = " + iId.ToString();
			// ----------------------------------------------------------------
			// Amend InvoiceTrack DetailAmount, DetailPriceIncGst
			// ----------------------------------------------------------------
			String sFinal = "";
			// These codes list one row per line. "*" and "_00_" drop lines with a zero unit price
			// unless they are remarks, "_03_" drops zero-quantity lines unless they are remarks,
			// and "" and "_01_" keep every line.
			if ((sType == "*") || (sType == "_00_") || (sType == "") || (sType == "_01_") || (sType == "_03_"))
			{
				sFinal = "SELECT DetailSN, DetailDescription,";
				sFinal = sFinal + Environment.NewLine + "DetailQtyOld, DetailUOM, DetailQtyDecimal,";
				// Non-inclusive lines show the stored unit price. Inclusive lines show the ex-tax
				// amount divided by quantity, to 6 places. For example, an amount of 100 with
				// quantity 2 gives 50, and a quantity of 0 shows the amount itself.
				sFinal = sFinal + Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice,";
				sFinal = sFinal + Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst,";
				sFinal = sFinal + Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
				sFinal = sFinal + Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
				sFinal = sFinal + Environment.NewLine + "DetailAmount, DetailAmountIncGst,";
				sFinal = sFinal + Environment.NewLine + "DetailPercent, DetailDiscount,";
				// Discount totals are the pre-discount amount minus the taxable amount, ex-tax and
				// inc-tax respectively.
				sFinal = sFinal + Environment.NewLine + "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst,";
				sFinal = sFinal + Environment.NewLine + "DetailTax, DetailTaxPercent,";
				sFinal = sFinal + Environment.NewLine + "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal,";
				sFinal = sFinal + Environment.NewLine + "DetailJob,";
				sFinal = sFinal + Environment.NewLine + "DetailUOMCode, DetailUOMDescription,";
				sFinal = sFinal + Environment.NewLine + "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3,";
				sFinal = sFinal + Environment.NewLine + "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2,";
				sFinal = sFinal + Environment.NewLine + "DetailIsRemark, DetailRemark, DetailRef, DetailPicture";
				sFinal = sFinal + Environment.NewLine + "FROM (" + sSQL + ") docu";
				if ((sType == "*") || (sType == "_00_"))
					sFinal = sFinal + Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
				else if (sType == "_03_")
					sFinal = sFinal + Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";
				// Rows keep the stored line order.
				sFinal = sFinal + Environment.NewLine + "ORDER BY DetailId";
			}
			else if (sType == "_02_")
			{
				// "_02_" merges lines that share description, UOM, item, lot, location, tax, unit
				// price, discount percent and remark flags. It sums their quantities and amounts
				// and numbers the groups by their smallest DetailId. For example, two lines of one
				// item at price 5 with quantities 2 and 3 become one line with quantity 5.
				sFinal = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription,";
				sFinal = sFinal + Environment.NewLine + "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal,";
				// Prices are recomputed from the summed amounts and quantities, with the same
				// zero-quantity fallback as the per-line branch.
				sFinal = sFinal + Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice,";
				sFinal = sFinal + Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst,";
				sFinal = sFinal + Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
				sFinal = sFinal + Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
				sFinal = sFinal + Environment.NewLine + "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst,";
				sFinal = sFinal + Environment.NewLine + "DetailPercent, SUM(DetailDiscount) AS DetailDiscount,";
				sFinal = sFinal + Environment.NewLine + "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst,";
				sFinal = sFinal + Environment.NewLine + "DetailTax, DetailTaxPercent,";
				sFinal = sFinal + Environment.NewLine + "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal,";
				sFinal = sFinal + Environment.NewLine + "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal,";
				sFinal = sFinal + Environment.NewLine + "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal,";
				sFinal = sFinal + Environment.NewLine + "DetailIsRemark";
				sFinal = sFinal + Environment.NewLine + "FROM (" + sSQL + ") docu";
				sFinal = sFinal + Environment.NewLine + "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark,";
				sFinal = sFinal + Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
				sFinal = sFinal + Environment.NewLine + "DetailInclusive, DetailUnitPrice, DetailPercent";
			}
			// sFinal stays empty when sType matches none of the branches above.
			DataSet dsxx = JALRABEXUtility.getDataSet(sFinal, false);
			// These three columns are filled row by row below, because they need formatting or a
			// boolean type that the SQL does not produce.
			dsxx.Tables[0].Columns.Add("DetailQty", Type.GetType("System.String"));
			dsxx.Tables[0].Columns.Add("DetailIsShowQty", Type.GetType("System.Boolean"));
			dsxx.Tables[0].Columns.Add("DetailIsShowAmt", Type.GetType("System.Boolean"));
			foreach (DataRow drow in dsxx.Tables[0].Rows)
			{
				// Appending "" turns either a number or DBNull into text, so a NULL compares as ""
				// and gives false.
				if (drow["DetailShowQty"] + "" == "1") drow["DetailIsShowQty"] = true;
				else drow["DetailIsShowQty"] = false;
				if (drow["DetailShowAmt"] + "" == "1") drow["DetailIsShowAmt"] = true;
				else drow["DetailIsShowAmt"] = false;
				Decimal dAmt = JALRABEXConvert.ToDecimal(drow["DetailQtyOld"]);
				// The quantity text uses the item's decimal count. When getDecimalFormat returns
				// nothing, it falls back to thousands separators and up to six decimals; for
				// example, 1234.5 becomes "1,234.5".
				String sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(drow["DetailQtyDecimal"]));
				if (sFormat != "") drow["DetailQty"] = dAmt.ToString(sFormat);
				else drow["DetailQty"] = dAmt.ToString("#,##0.######");
			}
			return dsxx;
		}
		// =======================================================================
		public DataSet dsReportDetail(CD BOhead, String sType, String sQueryCode)
		{
			// ----------------------------------------------------------------
			// Check Scripted
			// ----------------------------------------------------------------
			String sSQL = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);
			// getQuerySql returns either one of the built-in codes, which routes to the generated
			// query above, or custom SQL. In custom SQL the "@Condition" placeholder is replaced
			// by a WHERE on this document's live lines.
			if ((sSQL == "_00_") || (sSQL == "_01_") || (sSQL == "_02_") || (sSQL == "_03_")) return dsReportDetail(sSQL, BOhead.iCD_id, false);
			else
			{
				sSQL = sSQL.Replace("@Condition", " WHERE jalrabexCDDtl.sCompanyCode = '" + sqlQuote(BOhead.sCompanyCode) + "' AND jalrabexCDDtl.sCDNum = '" + sqlQuote(BOhead.sCDNum) + "' ");
				// The custom query's rows are passed to the report layout, together with the
				// header's inclusive flag and currency.
				return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sSQL, false), BOhead.isCDInclusive, BOhead.sCurrencyCode);
			}
		}
		// =======================================================================
		public List<String> ReportParameterList(CD BOhead, DataSet ds, String sDocuType, String sLayout)
		{
			// Produces "name=value" strings for a report. The header fields come first, then
			// company, image, partner, address, employee and currency entries added by
			// JALRABEXReportLayout, then the detail totals gathered into Amt.
			List<String> sList = new List<String>();
			JALRABEXAmount Amt = new JALRABEXAmount();
			// ----------------------------------------------------------------
			// Extract Header Parameter List
			// ----------------------------------------------------------------
			sList.Add("sDocuNum=" + BOhead.sCDNum);
			// Dates are converted and then formatted with the signed-in user's date format.
			sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtCDDate).ToString(CurrentAccess.sDateFormat));
			sList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtCDDueDate).ToString(CurrentAccess.sDateFormat));
			sList.Add("sDocuRef=" + BOhead.sCDRef);
			sList.Add("sDocuSubject=" + BOhead.sCDSubject);
			sList.Add("sDocuTerms=" + BOhead.sCDTerms);
			sList.Add("sDocuRemark=" + BOhead.sCDRemark);
			sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
			sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
			sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
			sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
			sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
			sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
			sList.Add("sDocuExchange=" + BOhead.nCDExchange);
			// The inclusive flag is written as 1 or 0.
			if (BOhead.isCDInclusive) sList.Add("InclusiveGst=1");
			else sList.Add("InclusiveGst=0");
			sList.Add("sInsertId=" + BOhead.sInsert_id);
			sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
			sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
			sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
			JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
			JALRABEXReportLayout.getDocuImageInfo(sList, sDocuType, sLayout);
			JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
			JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
			JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
			JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
			JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
			JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
			JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
			// ----------------------------------------------------------------
			// Extract Detail Parameter List
            // ----------------------------------------------------------------
            getDetailParameterList(BOhead, sList, Amt);
            // Amt holds the totals summed by getDetailParameterList, so that call must come first.
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);
			// ----------------------------------------------------------------
			return sList;
		}
		// =======================================================================
		// Used By Email Report
		// =======================================================================
		public void getDetailParameterList(CD BOhead, List<String> sList, JALRABEXAmount Amt)
		{
			// Sums this document's live lines, grouped by job and tax code, adds each group's
			// totals into Amt, and collects the distinct non-empty job and tax codes for the list.
			// Amt is added to, not reset. For example, lines (J1,T1,100), (J1,T1,50) and
			// (J2,T1,30) give two rows of 150 and 30, a Subtotal of 180, jobs J1 and J2, and tax
			// T1.
			List<String> sJobList = new List<String>();
			List<String> sTaxList = new List<String>();
			//
			String sSQL = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlQty) AS DetailQty,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlTAmt) AS DetailTAmt, SUM(nCDDtlTGst) AS DetailTGst, SUM(nCDDtlTTotal) AS DetailTTotal,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlAAmt) AS DetailAAmt, SUM(nCDDtlAGst) AS DetailAGst, SUM(nCDDtlATotal) AS DetailATotal,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlLAmt) AS DetailLAmt, SUM(nCDDtlLGst) AS DetailLGst, SUM(nCDDtlLTotal) AS DetailLTotal";
			sSQL = sSQL + Environment.NewLine + "FROM jalrabexCDDtl";
			sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + sqlQuote(BOhead.sCompanyCode) + "' AND sCDNum = '" + sqlQuote(BOhead.sCDNum) + "'";
			sSQL = sSQL + Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
			DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);
			foreach (DataRow drow in ds.Tables[0].Rows)
			{
				// The same job can appear in several rows, once per tax code, so Contains keeps
				// the list distinct. Empty codes are skipped.
				if (drow["DetailJob"] + "" != "" && !sJobList.Contains(drow["DetailJob"] + "")) sJobList.Add(drow["DetailJob"] + "");
				if (drow["DetailTax"] + "" != "" && !sTaxList.Contains(drow["DetailTax"] + "")) sTaxList.Add(drow["DetailTax"] + "");
				//
				Amt.Subtotal = Amt.Subtotal + JALRABEXConvert.ToDecimal(drow["DetailTAmt"]);
				Amt.Gst = Amt.Gst + JALRABEXConvert.ToDecimal(drow["DetailTGst"]);
				Amt.Total = Amt.Total + JALRABEXConvert.ToDecimal(drow["DetailTTotal"]);
				Amt.ASubtotal = Amt.ASubtotal + JALRABEXConvert.ToDecimal(drow["DetailAAmt"]);
				Amt.AGst = Amt.AGst + JALRABEXConvert.ToDecimal(drow["DetailAGst"]);
				Amt.ATotal = Amt.ATotal + JALRABEXConvert.ToDecimal(drow["DetailATotal"]);
				Amt.LSubtotal = Amt.LSubtotal + JALRABEXConvert.ToDecimal(drow["DetailLAmt"]);
				Amt.LGst = Amt.LGst + JALRABEXConvert.ToDecimal(drow["DetailLGst"]);
				Amt.LTotal = Amt.LTotal + JALRABEXConvert.ToDecimal(drow["DetailLTotal"]);
				Amt.Qty = Amt.Qty + JALRABEXConvert.ToDecimal(drow["DetailQty"]);
			}
			JALRABEXUtility.getJobList(sList, sJobList);
			// The tax percent entry is built from every distinct tax code the lines use.
			sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sTaxList));
		}
		//
		// =======================================================================
		public DataSet dsReportDetail(CD_Log BOhead, String sType, String sQueryCode)
		{
			// ----------------------------------------------------------------
			// Check Scripted
			// ----------------------------------------------------------------
			String sSQL = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);
            // The log version of the routing above: built-in codes read the log tables, keyed by
            // the log header id.
            if ((sSQL == "_00_") || (sSQL == "_01_") || (sSQL == "_02_") || (sSQL == "_03_")) return dsReportDetail(sSQL, BOhead.iCD_id, true);
			else
			{
				// The id is an int, so it is inserted without quotes. The condition targets
				// jalrabexCDDtl_Log.
				sSQL = sSQL.Replace("@Condition", " WHERE jalrabexCDDtl_Log.iCD_id = " + BOhead.iCD_id + " ");
				return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sSQL, false), BOhead.isCDInclusive, BOhead.sCurrencyCode);
			}
		}
		// =======================================================================
		public List<String> ReportParameterList(CD_Log BOhead, DataSet ds, String sDocuType, String sLayout)
		{
			// Matches the live ReportParameterList field for field, reading from a logged header
			// instead.
			List<String> sList = new List<String>();
			JALRABEXAmount Amt = new JALRABEXAmount();
			// ----------------------------------------------------------------
			// Extract Header Parameter List
			// ----------------------------------------------------------------
			sList.Add("sDocuNum=" + BOhead.sCDNum);
			sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtCDDate).ToString(CurrentAccess.sDateFormat));
			sList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtCDDueDate).ToString(CurrentAccess.sDateFormat));
			sList.Add("sDocuRef=" + BOhead.sCDRef);
			sList.Add("sDocuSubject=" + BOhead.sCDSubject);
			sList.Add("sDocuTerms=" + BOhead.sCDTerms);
			sList.Add("sDocuRemark=" + BOhead.sCDRemark);
			sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
			sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
			sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
			sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
			sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
			sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
			sList.Add("sDocuExchange=" + BOhead.nCDExchange);
			if (BOhead.isCDInclusive) sList.Add("InclusiveGst=1");
			else sList.Add("InclusiveGst=0");
			sList.Add("sInsertId=" + BOhead.sInsert_id);
			sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
			sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
			sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
			JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
			JALRABEXReportLayout.getDocuImageInfo(sList, sDocuType, sLayout);
			JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
			JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
			JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
			JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
			JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
			JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
			JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
			// ----------------------------------------------------------------
			// Extract Detail Parameter List
			// ----------------------------------------------------------------
			getDetailParameterList(BOhead, sList, Amt);
			// The totals come from the detail log rows of this revision.
			Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);
			// ----------------------------------------------------------------
			return sList;
		}
		// =======================================================================
		// Used By Email Report
		// =======================================================================
		public void getDetailParameterList(CD_Log BOhead, List<String> sList, JALRABEXAmount Amt)
		{
			// Same aggregation as the live version, but over the detail log rows of one log
			// header.
			List<String> sJobList = new List<String>();
			List<String> sTaxList = new List<String>();
			//
			String sSQL = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlQty) AS DetailQty,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlTAmt) AS DetailTAmt, SUM(nCDDtlTGst) AS DetailTGst, SUM(nCDDtlTTotal) AS DetailTTotal,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlAAmt) AS DetailAAmt, SUM(nCDDtlAGst) AS DetailAGst, SUM(nCDDtlATotal) AS DetailATotal,";
			sSQL = sSQL + Environment.NewLine + "SUM(nCDDtlLAmt) AS DetailLAmt, SUM(nCDDtlLGst) AS DetailLGst, SUM(nCDDtlLTotal) AS DetailLTotal";
			sSQL = sSQL + Environment.NewLine + "FROM jalrabexCDDtl_Log";
			// The log header id is an int, so no quoting is needed.
			sSQL = sSQL + Environment.NewLine + "WHERE iCD_id = " + BOhead.iCD_id;
			sSQL = sSQL + Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
			DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);
			foreach (DataRow drow in ds.Tables[0].Rows)
			{
				if (drow["DetailJob"] + "" != "" && !sJobList.Contains(drow["DetailJob"] + "")) sJobList.Add(drow["DetailJob"] + "");
				if (drow["DetailTax"] + "" != "" && !sTaxList.Contains(drow["DetailTax"] + "")) sTaxList.Add(drow["DetailTax"] + "");
				//
				Amt.Subtotal = Amt.Subtotal + JALRABEXConvert.ToDecimal(drow["DetailTAmt"]);
				Amt.Gst = Amt.Gst + JALRABEXConvert.ToDecimal(drow["DetailTGst"]);
				Amt.Total = Amt.Total + JALRABEXConvert.ToDecimal(drow["DetailTTotal"]);
				Amt.ASubtotal = Amt.ASubtotal + JALRABEXConvert.ToDecimal(drow["DetailAAmt"]);
				Amt.AGst = Amt.AGst + JALRABEXConvert.ToDecimal(drow["DetailAGst"]);
				Amt.ATotal = Amt.ATotal + JALRABEXConvert.ToDecimal(drow["DetailATotal"]);
				Amt.LSubtotal = Amt.LSubtotal + JALRABEXConvert.ToDecimal(drow["DetailLAmt"]);
				Amt.LGst = Amt.LGst + JALRABEXConvert.ToDecimal(drow["DetailLGst"]);
				Amt.LTotal = Amt.LTotal + JALRABEXConvert.ToDecimal(drow["DetailLTotal"]);
				Amt.Qty = Amt.Qty + JALRABEXConvert.ToDecimal(drow["DetailQty"]);
			}
			JALRABEXUtility.getJobList(sList, sJobList);
			sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sTaxList));
		}
		// =======================================================================
		public JALRABEXListItem[] loadSampleList(String sType)
		{
            // Lists the company's non-voided documents of one type, ordered by number, as id and
            // number pairs.
            CD BOhead = new CD(cnSQL);
			BOhead.WhereFilter = CD.WhereFilters.VALNOLIAWhereCustom;
			// The company and not-voided filters always apply.
			String sTmp = " WHERE sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) + "' AND isCDVoid = 0 ";
			switch (sType)
			{
				// Each code fixes both flags. Any other sType adds no type filter, so every
				// non-voided document of the company is listed.
				case "DN": sTmp = sTmp + "AND isCDDebit = 1 AND isCDCustomer = 1 "; break;
				case "CN": sTmp = sTmp + "AND isCDDebit = 0 AND isCDCustomer = 1 "; break;
				case "SD": sTmp = sTmp + "AND isCDDebit = 1 AND isCDCustomer = 0 "; break;
				case "SC": sTmp = sTmp + "AND isCDDebit = 0 AND isCDCustomer = 0 "; break;
			}
			BOhead.VALNOLIAWhereCustom = sTmp;
			BOhead.OrderByFilter = CD.OrderByFilters.VALNOLIAOrderByCustom;
			BOhead.VALNOLIAOrderByCustom = " sCDNum ";
			BOhead.Open(false);
			ArrayList rptList1 = new ArrayList();
			while (BOhead.Read())
				rptList1.Add(new JALRABEXListItem(BOhead.iCD_id, BOhead.sCDNum));
			// The ArrayList is converted to a typed array of JALRABEXListItem.
			return (JALRABEXListItem[])rptList1.ToArray(typeof(JALRABEXListItem));
		}
		// =======================================================================
		public class DtlBO : CDDtl
		{
			/// <summary>
			/// This parameterless constructor is the one used for DtlList entries, which get their
			/// values from CloneDCObj rather than through a connection.
			/// </summary>
			public DtlBO()
			{
			}
			// ---------------------------------------------------------------
			public DtlBO(SqlConnection cn)
				: base(cn)
			{
			}
		}
		// =======================================================================
	}
}
