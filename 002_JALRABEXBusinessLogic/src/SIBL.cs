/*
 * Builds the grid, report and revision-log SQL for one document header and its detail lines, and
 * posts changes to that document. Loading methods fill the header fields on this object and
 * replace DtlList, from live tables, log tables or import staging tables. Each posting method
 * queues every write into one VALNOLIATransaction and calls Execute once at the end; queued writes
 * include the header, the detail inserts and deletes, log rows, AccountBL and StockBL entries and
 * OCACBR changes. Update and void first reverse the stored lines through deleteDetails or
 * deleteOpenDetails, then re-add the in-memory lines through insertDetails or insertOpenDetails.
 * When account entries were produced, the jalrabexGL_Group table id is advanced after Execute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic {
  public class SIBL : SI {
    /// <summary>
    /// Adds only constructors to SIDtl. It serves as the one element type of DtlList, so rows read
    /// from SIDtl, SIDtl_Log or SIDtl_Import can all be copied into the same list with CloneDCObj.
    /// </summary>
    public class DtlBO : SIDtl {
      public DtlBO() : base() {}
      public DtlBO(SqlConnection cn) : base(cn) {}
    }

    /// <summary>
    /// Result of the most recent loadDsGridList or loadDsGridList_Log call; each call replaces it.
    /// </summary>
    public DataTable dtGridList;
    public DataSet dsGridList;
    /// <summary>
    /// Widths in the same order as the dsGridList columns: index 0 matches "Id" and index 5 matches
    /// "Voided", and both get 0.
    /// </summary>
    public List<int> dsGridListWidth;

    /// <summary>
    /// Lines of the current document. Every load method clears and refills it, and insertDetails
    /// and insertOpenDetails write keys, audit fields and chart codes back into these same objects
    /// before queueing them.
    /// </summary>
    public List<DtlBO> DtlList = new List<DtlBO>();

    /// <summary>
    /// Chart row for the header's BP group. tranInsert and tranUpdate set it just before
    /// insertDetails, which reads its sDebit and sCredit for every line, so insertDetails must not
    /// run before it is set.
    /// </summary>
    private DataRow drChart;
    /// <summary>
    /// Reader over the import staging header table. It stays positioned on the row last read by
    /// getNextImport, and setImportStatus updates that row.
    /// </summary>
    private SI_Import Import;
    private SqlConnection cnSQL;


    public SIBL(SqlConnection cn) : base(cn) {
      cnSQL = cn;
      Import = new SI_Import(cnSQL);
      // Each string names one grid column, and "Date|DateTime" carries a type after the bar. The
      // width list below must keep the same count and order.
      dsGridList = JALRABEXUtility.createDataSet(new string[] {"Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided"});
      dsGridListWidth = new List<int>();
      dsGridListWidth.Add(0); dsGridListWidth.Add(80); dsGridListWidth.Add(120);
      dsGridListWidth.Add(120); dsGridListWidth.Add(140); dsGridListWidth.Add(0);
    }

    /// <summary>
    /// Doubles every single quote so the value can be placed inside a '...' SQL literal; for
    /// example it's becomes it''s. A null becomes an empty string, so the literal becomes ''.
    /// </summary>
    private static string sqlText(string s) {
      return s == null ? "" : s.Replace("'", "''");
    }

    public void resetConnection() {
    }

    /// <summary>
    /// The inner query joins jalrabexSIDtl (b), so it yields one row per detail line, and the outer
    /// GROUP BY folds these back to one row per header. The totals come from the pre-aggregated
    /// subquery f, so repeated detail rows cannot multiply them. sWhere is appended after ") z"
    /// exactly as given, so it must be empty or a full WHERE clause. It may test any inner alias,
    /// such as sDescription, sEmpName or sAddr, even though those aliases are not returned.
    /// </summary>
    public void loadDsGridList(string sWhere, bool isOpen) {
      string sSql = "SELECT "+JALRABEXUtility.getFormbaseGrdListRecordCount()+"Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
      sSql += Environment.NewLine + "FROM (";
      sSql += Environment.NewLine + "  SELECT iSI_id AS Id, dtSIDate AS dtDate, a.sSINum AS sDocu, a.sBPCode, sBPName,";
      sSql += Environment.NewLine + "  sSIRef AS sRef, sSISubject AS sSubject, sCurrencyCode AS sCurrency,";
      sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
      sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
      sSql += Environment.NewLine + "  CASE WHEN isSIVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
      sSql += Environment.NewLine + "  sSIDtlDescription AS sDescription, sJobCode, sSIDtlRemark AS sRemark, sStockLot AS sLot,";
      sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
      // ISNULL keeps a missing address part from turning the whole concatenation NULL. The parts
      // are joined with no separator between them.
      sSql += Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr";
      sSql += Environment.NewLine + "  FROM jalrabexSI a";
      sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexSIDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sSINum = b.sSINum";
      sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
      sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
      sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
      sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
      // Sums the line totals per company and document number. A header with no lines gets NULL
      // amounts from this left join.
      sSql += Environment.NewLine + "    SELECT sCompanyCode, sSINum, SUM(nSIDtlTAmt) AS nAmt, SUM(nSIDtlTGst) AS nGst, SUM(nSIDtlTTotal) AS nTotal";
      sSql += Environment.NewLine + "    FROM jalrabexSIDtl GROUP BY sCompanyCode, sSINum";
      sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sSINum = f.sSINum";
      sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
      // Open and ordinary documents are listed apart, and exactly one of the two filters is always
      // applied.
      sSql += Environment.NewLine + (isOpen ? "  AND isSIOpen = 1" : "  AND isSIOpen = 0");
      sSql += Environment.NewLine + ") z";
      sSql += Environment.NewLine + sWhere;
      // Lists every selected column. The detail-only aliases are left out, so the rows that differ
      // only by detail line collapse into one row.
      sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
      // Newest date first, and the higher Id first within the same date.
      sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
      dtGridList = JALRABEXUtility.getDataTable(sSql, false);
    }

    /// <summary>
    /// Same result shape as the simpler overload, but each has* flag either adds a join with the
    /// real column or emits a constant under the same alias. The inner column list is therefore
    /// identical for every flag combination, so an sWhere naming sDescription or sRefAddr1 still
    /// parses when that join is off. With hasDetail false there is no b join, and the inner query
    /// returns one row per header.
    /// </summary>
    public void loadDsGridList(string sWhere, bool isOpen, bool hasAmt, bool hasDetail, bool hasEmployee, 
      bool hasAddress, bool hasRefAddr1, bool hasRefAddr2) {
      string sSql = "SELECT "+JALRABEXUtility.getFormbaseGrdListRecordCount()+"Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
      sSql += Environment.NewLine + "FROM (";
      sSql += Environment.NewLine + "  SELECT iSI_id AS Id, dtSIDate AS dtDate, a.sSINum AS sDocu, a.sBPCode, sBPName,";
      sSql += Environment.NewLine + "  sSIRef AS sRef, sSISubject AS sSubject, sCurrencyCode AS sCurrency,";
      sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
      sSql += Environment.NewLine + "  CASE WHEN isSIVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
      // The amount columns come from subquery f, which is joined under the same (hasAmt ||
      // hasDetail) test further down. The two tests must stay identical, or the SELECT refers to f
      // when f is not joined.
      if ((hasAmt) || (hasDetail))
        sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
      else
        sSql += Environment.NewLine + "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,";
      // sEmpCode is read from the header itself, so only the name needs the employee join.
      if (hasEmployee)
        sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
      else
        sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,";
      if (hasDetail)
        sSql += Environment.NewLine + "  sSIDtlDescription AS sDescription, sJobCode, sSIDtlRemark AS sRemark, sStockLot AS sLot,";
      else
        sSql += Environment.NewLine + "  '' AS sDescription, '' AS sJobCode, '' AS sRemark, '' AS sLot,";
      if (hasAddress)
        sSql += Environment.NewLine + "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr,";
      else
        sSql += Environment.NewLine + "  '' AS sAddr,";
      // addr1 and addr2 are two more joins to jalrabexBPLocation, keyed by the header's
      // sBPLocationCode2 and sBPLocationCode3.
      if (hasRefAddr1)
        sSql += Environment.NewLine + "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1,";
      else
        sSql += Environment.NewLine + "  '' AS sRefAddr1,";
      // This is the last column before FROM, so neither branch ends with a comma.
      if (hasRefAddr2)
        sSql += Environment.NewLine + "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2";
      else
        sSql += Environment.NewLine + "  '' AS sRefAddr2";
      sSql += Environment.NewLine + "  FROM jalrabexSI a";
      sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
      if (hasEmployee)
        sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
      if (hasAddress)
        sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
      if (hasRefAddr1)
        sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode";
      if (hasRefAddr2)
        sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode";
      // When this join is present, a header with three lines appears three times in z until the
      // outer GROUP BY folds it.
      if (hasDetail)
        sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexSIDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sSINum = b.sSINum";
      if ((hasAmt) || (hasDetail)) {
        sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
        sSql += Environment.NewLine + "    SELECT sCompanyCode, sSINum, SUM(nSIDtlTAmt) AS nAmt, SUM(nSIDtlTGst) AS nGst, SUM(nSIDtlTTotal) AS nTotal";
        sSql += Environment.NewLine + "    FROM jalrabexSIDtl GROUP BY sCompanyCode, sSINum";
        sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sSINum = f.sSINum";
      }
      sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
      sSql += Environment.NewLine + (isOpen ? "  AND isSIOpen = 1" : "  AND isSIOpen = 0");
      sSql += Environment.NewLine + ") z";
      sSql += Environment.NewLine + sWhere;
      sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
      sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
      dtGridList = JALRABEXUtility.getDataTable(sSql, false);
    }

    /// <summary>
    /// Lists the revision history of the document currently held in this object. The filter uses
    /// its sCompanyCode and sSINum, so a header must be loaded first. Totals are summed per log
    /// header id. iModify_id is returned under the isVoid alias, so the grid's last column shows
    /// the revision number, and rows run from the first revision to the latest.
    /// </summary>
    public void loadDsGridList_Log() {
      string sSql = "SELECT a.iSI_id AS Id, dtSIDate AS dtDate, sSINum AS sDocu, a.sBPCode, sBPName,";
      sSql += Environment.NewLine + "sSIRef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid";
      sSql += Environment.NewLine + "FROM jalrabexSI_Log a";
      sSql += Environment.NewLine + "LEFT OUTER JOIN (";
      sSql += Environment.NewLine + "  SELECT iSI_id, SUM(nSIDtlTAmt) AS nAmt, SUM(nSIDtlTGst) AS nGst, SUM(nSIDtlTTotal) AS nTotal";
      sSql += Environment.NewLine + "  FROM jalrabexSIDtl_Log GROUP BY iSI_id";
      sSql += Environment.NewLine + ") b on a.iSI_id = b.iSI_id";
      sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
      sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(sCompanyCode) + "' AND sSINum = '" + sqlText(sSINum) + "'";
      sSql += Environment.NewLine + "ORDER BY iModify_id";
      dtGridList = JALRABEXUtility.getDataTable(sSql, false);
    }

    /// <summary>
    /// After the base loads the header, its company code and number select the stored lines,
    /// ordered by iSIDtl_id. DtlList is cleared first so that loading twice does not append
    /// duplicates. i always equals DtlList.Count - 1 after Add, so each row is cloned into the
    /// element just added.
    /// </summary>
    public override void LoadByPK(int intId) {
      base.LoadByPK(intId);
      SIDtl Dtl = new SIDtl(cnSQL);
      Dtl.sSINum = this.sSINum;
      Dtl.sCompanyCode = this.sCompanyCode;
      Dtl.SelectFilter = SIDtlDC.SelectFilters.All;
      Dtl.WhereFilter = SIDtlDC.WhereFilters.FK_jalrabexSIDtl_jalrabexSI;
      Dtl.OrderByFilter = SIDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
      Dtl.VALNOLIAOrderByCustom = "iSIDtl_id";
      Dtl.Open(false);
      this.DtlList.Clear();
      int i = 0;
      while (Dtl.Read()) {
        this.DtlList.Add(new DtlBO());
        JALRABEXUtility.CloneDCObj(Dtl, this.DtlList[i++]);
      }
    }

    /// <summary>
    /// intId is the id of a log header, not of a live header. The log header is cloned into this
    /// object, and its lines are read by that same log id, which is the id LogAdd returned and
    /// DtlLogAdd stored on each logged line.
    /// </summary>
    public void LoadByPK_Log(int intId) {
      SI_Log Docu_Log = new SI_Log(cnSQL);
      Docu_Log.LoadByPK(intId);
      JALRABEXUtility.CloneDCObj(Docu_Log, this);
      SIDtl_Log Dtl = new SIDtl_Log(cnSQL);
      Dtl.iSI_id = intId;
      Dtl.SelectFilter = SIDtl_LogDC.SelectFilters.All;
      Dtl.WhereFilter = SIDtl_LogDC.WhereFilters.iSI_id;
      Dtl.OrderByFilter = SIDtl_LogDC.OrderByFilters.VALNOLIAOrderByCustom;
      Dtl.VALNOLIAOrderByCustom = "iSIDtl_id";
      Dtl.Open(false);
      this.DtlList.Clear();
      int i = 0;
      while (Dtl.Read()) {
        this.DtlList.Add(new DtlBO());
        JALRABEXUtility.CloneDCObj(Dtl, DtlList[i++]);
      }
    }

    /// <summary>
    /// Returns the quantity still open on one RO line: the RO line quantity minus the summed
    /// quantity of every detail line whose sSIDtlRefNum and iSIDtlRefLine point at it. Lines of
    /// document sDocuNum are excluded so the document being edited does not count against itself.
    /// For example, with an RO quantity of 10 and other documents holding 4, the result is 6. If no
    /// RO line matches, the result is 0.
    /// </summary>
    public decimal getOutstandQtyRO(string CompanyCode, string sNum, string sItem, int iLine, string sDocuNum) {
      string sSql = "SELECT jalrabexROdtl.nRODtlQty, a.nSIDtlQty  FROM jalrabexRODtl ";
      sSql += "LEFT JOIN (SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nSIDtlQty FROM jalrabexSIDtl WHERE sSINum <> '" + sqlText(sDocuNum) + "' GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine) a ";
      sSql += "ON a.sCompanyCode = jalrabexRODtl.sCompanyCode AND a.sSIDtlRefNum = jalrabexRODtl.sRONum AND a.iSIDtlRefLine = jalrabexRODtl.iRODtlLine ";
      sSql += "WHERE jalrabexROdtl.sCompanyCode = '" + sqlText(CompanyCode) + "' AND jalrabexROdtl.sRONum = '" + sqlText(sNum) + "' AND jalrabexROdtl.sItemCode = N'" + sqlText(sItem) + "' AND jalrabexROdtl.iRODtlLine = " + iLine + " ";
      DataSet ds = JALRABEXUtility.getDataSet(sSql, false);
      // No RO line matches the company, number, item and line, so nothing is outstanding.
      if (ds.Tables[0].Rows.Count == 0) return 0;
      DataRow dr = ds.Tables[0].Rows[0];
      return (JALRABEXConvert.ToDecimal(dr["nRODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nSIDtlQty"]));
    }

    /// <summary>
    /// Same calculation as getOutstandQtyRO, against jalrabexPODtl and its sPONum and iPODtlLine.
    /// For example, a PO line of 12 with 12 already referenced elsewhere returns 0.
    /// </summary>
    public decimal getOutstandQtyPO(string CompanyCode, string sNum, string sItem, int iLine, string sDocuNum) {
      string sSql = "SELECT jalrabexPOdtl.nPODtlQty, a.nSIDtlQty FROM jalrabexPODtl ";
      sSql += "LEFT JOIN (SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nSIDtlQty FROM jalrabexSIDtl WHERE sSINum <> '" + sqlText(sDocuNum) + "' GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine) a ";
      sSql += "ON a.sCompanyCode = jalrabexPODtl.sCompanyCode AND a.sSIDtlRefNum = jalrabexPODtl.sPONum AND a.iSIDtlRefLine = jalrabexPODtl.iPODtlLine ";
      sSql += "WHERE jalrabexPOdtl.sCompanyCode = '" + sqlText(CompanyCode) + "' AND jalrabexPOdtl.sPONum = '" + sqlText(sNum) + "' AND jalrabexPOdtl.sItemCode = N'" + sqlText(sItem) + "' AND jalrabexPOdtl.iPODtlLine = " + iLine + " ";
      DataSet ds = JALRABEXUtility.getDataSet(sSql, false);
      if (ds.Tables[0].Rows.Count == 0) return 0;
      DataRow dr = ds.Tables[0].Rows[0];
      return (JALRABEXConvert.ToDecimal(dr["nPODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nSIDtlQty"]));
    }

    /// <summary>
    /// When isPrintLH is set, the user is asked whether to post. Yes clears the flag and gives a
    /// full posting; No keeps it, and then only the header and lines are saved, with no log,
    /// account, stock or OCACBR entries. getPostDate returning true means sPostDate holds an error
    /// message, which is thrown; otherwise sPostDate is the date stored in dtPostDate.
    /// </summary>
    public void tranInsert(string sRunName) {
      if (this.isPrintLH)
        this.isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");
      string sPostDate = null;
      if (JALRABEXUtility.getPostDate(this.dtSIDate, out sPostDate))
        throw new Exception(sPostDate);
      VALNOLIATransaction tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
      AccountBL BLacc = new AccountBL(cnSQL, "SI", 1);
      StockBL BLstock = new StockBL(cnSQL, "SI");
      OCACBR jalrabexBR = new OCACBR(cnSQL);
      JALRABEXDocuNum Numbering = new JALRABEXDocuNum(cnSQL, sCompanyCode, "SI", sRunName);
      this.TransType = VALNOLIATransTypeEnum.Insert;
      // The number is assigned before any row is queued, because insertDetails copies sSINum into
      // every line. updateDocuNum is queued in the same transaction, so the counter only moves
      // when Execute succeeds.
      this.sSINum = Numbering.getDocumentNumber();
      this.iSI_id = GetNewPrimaryKey();
      this.iConcurrency_id = 1;
      // Header chart codes stay blank on this path; the chart codes are set on each line in
      // insertDetails.
      this.sSIChartDebit = "";
      this.sSIChartCredit = "";
      this.dtPostDate = sPostDate;
      tran.Add(this);
      Numbering.updateDocuNum(tran);
      // iLog stays 0 when not posting. insertDetails skips DtlLogAdd under the same condition, so
      // a 0 log id is never written on a line.
      int iLog = 0;
      if (!this.isPrintLH)
        iLog = LogAdd(tran, this.iConcurrency_id);
      // Must run before insertDetails, which reads drChart for every line.
      this.drChart = JALRABEXUtility.getBPGroupChart("SI", this.sBPCode);
      BLacc.setBP(this.sBPCode);
      insertDetails(tran, BLacc, BLstock, jalrabexBR, iLog, this.iConcurrency_id);
      int iAccTransId = 0;
      if (!this.isPrintLH) {
        iAccTransId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, false);
        BLstock.updateStock(tran, this.dtLastUpdate_dt, this.sLastUpdate_id);
        // An empty string means validation passed. Any other text is thrown before Execute, so
        // nothing queued in tran is written.
        string sError = jalrabexBR.Validate();
        if (sError != "")
        {
          Exception err = new Exception(sError);
          throw err;
        }
      }
      tran.Execute();
      // Runs only after a successful Execute and only when account entries produced an id. It
      // stores the next free id; for example, 57 becomes 58.
      if (iAccTransId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", (iAccTransId+1));
    }

    /// <summary>
    /// Uses optimistic concurrency: the stored iConcurrency_id must still equal the one held in
    /// memory, and every new log, account and stock row is versioned as that value plus 1. The
    /// stored document number must also match. BOmain keeps the stored state, so the reversals in
    /// deleteDetails use the old lines, amounts and BP. getPostDate puts the reversal date into
    /// sPostDate and the new header date into sExceptionPostDate; a true result means
    /// sExceptionPostDate holds the error message, which is thrown.
    /// </summary>
    public void tranUpdate() {
      if (this.isPrintLH)
        this.isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");
      string sPostDate = null;
      string sExceptionPostDate = null;
      SI BOmain = new SI(cnSQL);
      BOmain.LoadByPK(this.iSI_id);
      if (BOmain.iConcurrency_id != this.iConcurrency_id)
        throw new Exception("Transaction was updated by another user concurrently. [cx001]");
      if (BOmain.sSINum != this.sSINum)
        throw new Exception("Invalid Document Number. [001]");
      if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, this.dtSIDate, out sPostDate, out sExceptionPostDate))
        throw new Exception(sExceptionPostDate);
      VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
      AccountBL BLacc = new AccountBL(cnSQL, "SI", this.iConcurrency_id + 1);
      StockBL BLstock = new StockBL(cnSQL, "SI");
      OCACBR jalrabexBR = new OCACBR(cnSQL);
      BOmain.dtPostDate = sPostDate;
      // The reversals are booked against the BP stored on the header. setBP is then switched to
      // this.sBPCode before the new lines are added, so changing the BP moves the entries from the
      // old BP to the new one.
      BLacc.setBP(BOmain.sBPCode);
      deleteDetails(tran, BLacc, BLstock, jalrabexBR, BOmain, this.iConcurrency_id + 1);
      this.TransType = VALNOLIATransTypeEnum.Update;
      this.sSIChartDebit = "";
      this.sSIChartCredit = "";
      // The new header takes the date from the second out value, while the reversals use
      // sPostDate, which was set on BOmain above.
      this.dtPostDate = sExceptionPostDate;
      tran.Add(this);
      int iLog = 0;
      if (!this.isPrintLH)
        iLog = LogAdd(tran, (short)(this.iConcurrency_id + 1));
      this.drChart = JALRABEXUtility.getBPGroupChart("SI", this.sBPCode);
      BLacc.setBP(this.sBPCode);
      insertDetails(tran, BLacc, BLstock, jalrabexBR, iLog, (short)(this.iConcurrency_id + 1));
      // Compares the edited header and lines with what is stored. If nothing differs, it returns
      // without Execute, so the reversals and inserts queued so far are dropped and nothing is
      // written. The comparison runs after insertDetails, so it sees the line fields that
      // insertDetails has just set.
      if (!isInfoModified())
        return;
      int iAccTransId = 0;
      if (!this.isPrintLH) {
        iAccTransId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, false);
        BLstock.updateStock(tran, this.dtLastUpdate_dt, this.sLastUpdate_id);
        string sError = jalrabexBR.Validate();
        if (sError != "")
        {
          Exception err = new Exception(sError);
          throw err;
        }
      }
      if (BOmain.sSINum != this.sSINum)
        throw new Exception("Invalid Document Number. [002]");
      tran.Execute();
      if (iAccTransId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", (iAccTransId+1));
    }

    /// <summary>
    /// Voids the document. It reverses the stored lines, deletes their rows through deleteDetails,
    /// marks the header void and stamps the audit fields. No concurrency check is made here. The
    /// log row written for the void has no detail log rows, because DtlLogAdd is only called from
    /// insertDetails.
    /// </summary>
    public void tranCancel() {
      string sPostDate = null;
      SI BOmain = new SI(cnSQL);
      BOmain.LoadByPK(this.iSI_id);
      // The check uses the stored post date, not the in-memory document date.
      if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, out sPostDate))
        throw new Exception(sPostDate);
      VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
      AccountBL BLacc = new AccountBL(cnSQL, "SI", this.iConcurrency_id + 1);
      StockBL BLstock = new StockBL(cnSQL, "SI");
      OCACBR jalrabexBR= new OCACBR(cnSQL);
      BOmain.dtPostDate = sPostDate;
      BLacc.setBP(BOmain.sBPCode);
      // deleteDetails tests BOmain.isPrintLH. If the stored header was never posted, only the
      // detail delete is queued and no reversal entries are made.
      deleteDetails(tran, BLacc, BLstock, jalrabexBR, BOmain, this.iConcurrency_id + 1);
      this.TransType = VALNOLIATransTypeEnum.Update;
      this.dtPostDate = sPostDate;
      this.isSIVoid = true;
      this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
      this.sLastUpdate_id = CurrentAccess.sUserId;
      tran.Add(this);
      int iLog = 0;
      if (!this.isPrintLH)
        iLog = LogAdd(tran, (short)(this.iConcurrency_id + 1));
      int iAccTransId = 0;
      if (!this.isPrintLH) {
        iAccTransId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, false);
        BLstock.updateStock(tran, this.dtLastUpdate_dt, this.sLastUpdate_id);
        string sError = jalrabexBR.Validate();
        if (sError != "")
        {
          Exception err = new Exception(sError);
          throw err;
        }
      }
      tran.Execute();
      if (iAccTransId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", (iAccTransId+1));
    }

    /// <summary>
    /// Only the header flag and, if posting, a log row are written. No detail, account or stock
    /// rows are queued, so the lines deleted by tranCancel are not brought back here.
    /// </summary>
    public void tranUnVoid() {
      VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
      this.TransType = VALNOLIATransTypeEnum.Update;
      this.isSIVoid = false;
      tran.Add(this);
      int iLog = 0;
      if (!this.isPrintLH)
        iLog = LogAdd(tran, (short)(this.iConcurrency_id + 1));
      tran.Execute();
    }

    /// <summary>
    /// Open-document insert. Accounts use type "OS", numbering has no run name, and the header
    /// carries its own chart pair: the GL adjustment chart as debit and the BP's "SI_C" chart as
    /// credit. The post date is the document date, with no getPostDate check. There are no stock
    /// entries, and logging does not depend on isPrintLH. updateAccount gets true here, where the
    /// ordinary paths pass false.
    /// </summary>
    public void tranOpenInsert() {
      VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
      AccountBL BLacc = new AccountBL(cnSQL, "OS", 1);
      OCACBR jalrabexBR = new OCACBR(cnSQL);
      JALRABEXDocuNum Numbering = new JALRABEXDocuNum(cnSQL, CurrentAccess.sCompanyCode, "SI");
      this.TransType = VALNOLIATransTypeEnum.Insert;
      this.sSINum = Numbering.getDocumentNumber();
      this.iConcurrency_id = 1;
      this.sSIChartDebit = JALRABEXUtility.getGLAdjChartCode();
      this.sSIChartCredit = JALRABEXUtility.getBPChartCode(this.sBPCode, "SI_C");
      this.dtPostDate = this.dtSIDate;
      tran.Add(this);
      int iLog = LogAdd(tran, this.iConcurrency_id);
      insertOpenDetails(tran, BLacc, jalrabexBR, iLog);
      int iAccTransId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, true);
      string sError = jalrabexBR.Validate();
      if (sError != "")
      {
        Exception err = new Exception(sError);
        throw err;
      }
      // Queued after validation passes. Execute still runs every queued write together, so the
      // counter only moves if the whole post succeeds.
      Numbering.updateDocuNum(tran);
      tran.Execute();
      if (iAccTransId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", (iAccTransId+1));
    }

    /// <summary>
    /// Same version check as tranUpdate. deleteOpenDetails reloads the stored header itself, so no
    /// BOmain is passed to it. Here the "no change" test comes after updateAccount, but returning
    /// still skips Execute, so nothing is written.
    /// </summary>
    public void tranOpenUpdate() {
      SI BOmain = new SI(cnSQL);
      BOmain.LoadByPK(this.iSI_id);
      if (BOmain.iConcurrency_id != this.iConcurrency_id)
        throw new Exception("Transaction was updated by another user concurrently. [cx001]");
      VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
      AccountBL BLacc = new AccountBL(cnSQL, "OS", this.iConcurrency_id + 1);
      OCACBR jalrabexBR = new OCACBR(cnSQL);
      deleteOpenDetails(tran, BLacc, jalrabexBR);
      this.TransType = VALNOLIATransTypeEnum.Update;
      this.sSIChartDebit = JALRABEXUtility.getGLAdjChartCode();
      this.sSIChartCredit = JALRABEXUtility.getBPChartCode(this.sBPCode, "SI_C");
      this.dtPostDate = this.dtSIDate;
      tran.Add(this);
      int iLog = LogAdd(tran, (short)(this.iConcurrency_id + 1));
      insertOpenDetails(tran, BLacc, jalrabexBR, iLog);
      int iAccTransId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, true);
      if (!isInfoModified())
        return;
      string sError = jalrabexBR.Validate();
      if (sError != "")
      {
        Exception err = new Exception(sError);
        throw err;
      }
      tran.Execute();
      if (iAccTransId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", (iAccTransId+1));
    }

    /// <summary>
    /// No concurrency or post-date check is made. The stored lines are reversed and deleted, and
    /// the header is marked void with fresh audit values.
    /// </summary>
    public void tranOpenCancel() {
      VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
      AccountBL BLacc = new AccountBL(cnSQL, "OS", this.iConcurrency_id + 1);
      OCACBR jalrabexBR = new OCACBR(cnSQL);
      deleteOpenDetails(tran, BLacc, jalrabexBR);
      this.TransType = VALNOLIATransTypeEnum.Update;
      this.isSIVoid = true;
      this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
      this.sLastUpdate_id = CurrentAccess.sUserId;
      tran.Add(this);
      int iLog = LogAdd(tran, (short)(this.iConcurrency_id + 1));
      int iAccTransId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, true);
      string sError = jalrabexBR.Validate();
      if (sError != "")
      {
        Exception err = new Exception(sError);
        throw err;
      }
      tran.Execute();
      if (iAccTransId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", (iAccTransId+1));
    }

    /// <summary>
    /// Flips the void flag back and always logs the change. No lines or account entries are
    /// restored.
    /// </summary>
    public void tranOpenUnVoid() {
      VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
      this.TransType = VALNOLIATransTypeEnum.Update;
      this.isSIVoid = false;
      tran.Add(this);
      int iLog = LogAdd(tran, (short)(this.iConcurrency_id + 1));
      tran.Execute();
    }

    /// <summary>
    /// Returns true as soon as the stored header differs from this object. Otherwise it reloads the
    /// stored lines in iSIDtl_id order and compares them with DtlList position by position. A
    /// different count, such as 3 stored against 4 in memory, counts as modified without comparing
    /// any fields. Because the comparison is by position, a reordered list also counts as modified.
    /// </summary>
    private bool isInfoModified() {
      bool flag = false;
      SI BOmain = new SI(cnSQL);
      BOmain.LoadByPK(this.iSI_id);
      flag = !JALRABEXUtility.compareDCObjSame(BOmain, this);
      if (!flag) {
        int i = 0;
        List<DtlBO> DtlListOld = new List<DtlBO>();
        SIDtl Dtl = new SIDtl(cnSQL);
        Dtl.sSINum = BOmain.sSINum;
        Dtl.sCompanyCode = BOmain.sCompanyCode;
        Dtl.WhereFilter = SIDtlDC.WhereFilters.FK_jalrabexSIDtl_jalrabexSI;
        Dtl.OrderByFilter = SIDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
        Dtl.VALNOLIAOrderByCustom = "iSIDtl_id";
        Dtl.Open(false);
        while (Dtl.Read()) {
          DtlListOld.Add(new DtlBO());
          JALRABEXUtility.CloneDCObj(Dtl, DtlListOld[i++]);
        }
        if (DtlListOld.Count == this.DtlList.Count) {
          i = DtlListOld.Count;
          for (int j = 0; j < i; j++)
            if (!JALRABEXUtility.compareDCObjSame(DtlListOld[j], this.DtlList[j])) {
              flag = true;
              break;
            }
        } else flag = true;
      }
      return flag;
    }

    /// <summary>
    /// For each line in DtlList, in order: check the item and job codes (any non-empty message is
    /// thrown before Execute), copy the key and audit fields from the header, set the version to 1,
    /// and derive the chart codes. The line is then queued for insert. When posting, its account,
    /// stock, OCACBR and log entries follow. i is the 1-based line number passed to the account
    /// entries, and it counts every line, not only posted ones.
    /// </summary>
    public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, int Log_Id, int iConcurrency_id) {
      int i = 1;
      foreach (DtlBO BOdtl in this.DtlList) {
        string sError = JALRABEXUtility.checkItemCode(BOdtl.sItemCode);
        if (sError != "") {
          Exception err = new Exception(sError);
          throw err;
        }
        sError = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
        if (sError != "") {
          Exception err = new Exception(sError);
          throw err;
        }
        BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
        BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
        BOdtl.sSINum = this.sSINum;
        BOdtl.dtInsert_dt = this.dtLastUpdate_dt;
        BOdtl.sInsert_id = this.sLastUpdate_id;
        BOdtl.dtLastUpdate_dt = this.dtLastUpdate_dt;
        BOdtl.sLastUpdate_id = this.sLastUpdate_id;
        BOdtl.iConcurrency_id = 1;
        // The item's group flags decide whether the line is treated as inventory and whether it is
        // a remark line.
        DataRow drItem = JALRABEXUtility.getItemDetail(BOdtl.sItemCode);
        BOdtl.isSIItemInventory = JALRABEXConvert.ToBoolean(drItem["isItemGroupInventory"]);
        BOdtl.isSIItemRemark = JALRABEXConvert.ToBoolean(drItem["isItemGroupRemark"]);
        // An explicit sItemChart always wins. Otherwise an inventory item uses the group's unbill
        // chart when sDocuType is "RO" and its stock chart for any other type. A non-inventory
        // item uses the group's COS chart, or the header's BP group debit chart when COS is blank.
        // For example, an inventory line with sDocuType "RO" and no sItemChart gets
        // sItemGroupUnbill.
        if (BOdtl.sItemChart == "") {
          if (BOdtl.isSIItemInventory) {
            if (BOdtl.sDocuType == "RO")
              BOdtl.sSIChartDebit = "" + drItem["sItemGroupUnbill"]; else BOdtl.sSIChartDebit = "" + drItem["sItemGroupStock"];
          } else {
            if ("" + drItem["sItemGroupCOS"] != "")
              BOdtl.sSIChartDebit = "" + drItem["sItemGroupCOS"];
            else
              BOdtl.sSIChartDebit = "" + this.drChart["sDebit"];
          }
        } else BOdtl.sSIChartDebit = BOdtl.sItemChart;
        // The credit chart always comes from the BP group row, whatever the item.
        BOdtl.sSIChartCredit = "" + this.drChart["sCredit"];
        // The tax chart is derived from the line's tax code together with the debit chart chosen
        // above.
        BOdtl.sSIChartTax = JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, BOdtl.sSIChartDebit);
        tran.Add(BOdtl);
        if (!this.isPrintLH) {
          // The tax code selects one of three account paths. If a code were both prescribed and
          // reverse-charge, the prescribed path runs, because it is tested first.
          bool isRCTax = JALRABEXUtility.checkPrescribedTax(BOdtl.sTaxCode);
          bool isReverseTax = JALRABEXUtility.checkReverseTax(BOdtl.sTaxCode);
          if (!isRCTax && !isReverseTax)
            BLacc.updateAccTransSI(this, BOdtl, true, i);
          else if (isRCTax)
            BLacc.updateAccTransSIForPrescribedTax(this, BOdtl, true, i, this.sCurrencyCode
                , this.isSIInclusive, JALRABEXConvert.ToDateTime(this.dtSIDate), this.nSIExchange);
          else if (isReverseTax)
            BLacc.updateAccTransSIForReverseCharge(this, BOdtl, true, i, this.sCurrencyCode
              , this.isSIInclusive, JALRABEXConvert.ToDateTime(this.dtSIDate), this.nSIExchange);
          BLstock.updateStockTransSI(this, BOdtl, iConcurrency_id, true);
          jalrabexBR.increaseSI(this, BOdtl);
          DtlLogAdd(tran, BOdtl, Log_Id);
        }
        i++;
      }
    }

    /// <summary>
    /// Queues one delete covering all stored lines of BOmain, matched by company code and number.
    /// It is queued before any new line insert in the callers. If BOmain was posted, each stored
    /// line is then read and reversed with the false flags: stock first, then accounts (the same
    /// three tax paths as insertDetails), then OCACBR. The reversal uses BOmain's currency,
    /// inclusive flag, date and exchange, so it mirrors the original entry. An inactive item on any
    /// stored line aborts the whole post.
    /// </summary>
    public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, SI BOmain, int iConcurrency_id) {
      int i = 1;
      SIDtl Dtl = new SIDtl(cnSQL);
      Dtl.TransType = VALNOLIATransTypeEnum.Delete;
      Dtl.sCompanyCode = BOmain.sCompanyCode;
      Dtl.sSINum = BOmain.sSINum;
      Dtl.WhereFilter = SIDtlDC.WhereFilters.FK_jalrabexSIDtl_jalrabexSI;
      tran.Add(Dtl);
      if (!BOmain.isPrintLH) {
        Dtl.Open(false);
        while (Dtl.Read()) {
          if (JALRABEXUtility.isItemInactive(Dtl.sItemCode))
            throw new Exception("Item " + Dtl.sItemCode + " is inactive. Transaction not allowed for this item");
          BLstock.updateStockTransSI(BOmain, Dtl, iConcurrency_id, false);
          bool isRCTax = JALRABEXUtility.checkPrescribedTax(Dtl.sTaxCode);
          bool isReverseTax = JALRABEXUtility.checkReverseTax(Dtl.sTaxCode);
          if (!isRCTax && !isReverseTax)
            BLacc.updateAccTransSI(BOmain, Dtl, false, i);
          else if(isRCTax)
            BLacc.updateAccTransSIForPrescribedTax(BOmain, Dtl, false, i, BOmain.sCurrencyCode
                , BOmain.isSIInclusive, JALRABEXConvert.ToDateTime(BOmain.dtSIDate), BOmain.nSIExchange);
          else if(isReverseTax)
            BLacc.updateAccTransSIForReverseCharge(BOmain, Dtl, false, i, BOmain.sCurrencyCode
              , BOmain.isSIInclusive, JALRABEXConvert.ToDateTime(BOmain.dtSIDate), BOmain.nSIExchange);
          jalrabexBR.decreaseSI(BOmain, Dtl);
          i++;
        }
      }
    }

    /// <summary>
    /// The open variant keeps only the item code check and blanks every line-level flag and chart
    /// code. Each line gets its own account entry and log row. Its T and A totals are also summed,
    /// and after the loop one summary entry is made for the whole document. For example, lines of
    /// 100 and 50 give one summary entry of 150.
    /// </summary>
    public void insertOpenDetails(VALNOLIATransaction tran, AccountBL BLacc, OCACBR jalrabexBR, int Log_Id) {
      decimal nAmt, nAAmt;
      nAmt = nAAmt = 0;
      foreach (DtlBO BOdtl in this.DtlList) {
        string sError = JALRABEXUtility.checkItemCode(BOdtl.sItemCode);
        if (sError != "") {
          Exception err = new Exception(sError);
          throw err;
        }
        BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
        BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
        BOdtl.sSINum = this.sSINum;
        BOdtl.dtInsert_dt = this.dtLastUpdate_dt;
        BOdtl.sInsert_id = this.sLastUpdate_id;
        BOdtl.dtLastUpdate_dt = this.dtLastUpdate_dt;
        BOdtl.sLastUpdate_id = this.sLastUpdate_id;
        BOdtl.iConcurrency_id = 1;
        BOdtl.isSIItemInventory = false;
        BOdtl.isSIItemRemark = false;
        BOdtl.sSIChartDebit = "";
        BOdtl.sSIChartCredit = "";
        BOdtl.sSIChartTax = "";
        tran.Add(BOdtl);
        BLacc.updateAccTransOpenSI(this, BOdtl, true);
        jalrabexBR.increaseSI(this, BOdtl);
        DtlLogAdd(tran, BOdtl, Log_Id);
        nAmt += BOdtl.nSIDtlTTotal;
        nAAmt += BOdtl.nSIDtlATotal;
      }
      BLacc.updateAccTransOpenSI(this, nAmt, nAAmt, true);
    }

    /// <summary>
    /// Mirror of insertOpenDetails for the stored lines. It reloads the header by this.iSI_id,
    /// queues the delete of all its lines, reverses each line, and then reverses the summed totals
    /// in one entry.
    /// </summary>
    public void deleteOpenDetails(VALNOLIATransaction tran, AccountBL BLacc, OCACBR jalrabexBR) {
      decimal nAmt, nAAmt;
      nAmt = nAAmt = 0;
      SI BOmain = new SI(cnSQL);
      BOmain.LoadByPK(this.iSI_id);
      SIDtl Dtl = new SIDtl(cnSQL);
      Dtl.TransType = VALNOLIATransTypeEnum.Delete;
      Dtl.sCompanyCode = BOmain.sCompanyCode;
      Dtl.sSINum = BOmain.sSINum;
      Dtl.WhereFilter = SIDtlDC.WhereFilters.FK_jalrabexSIDtl_jalrabexSI;
      tran.Add(Dtl);
      Dtl.Open(false);
      while (Dtl.Read()) {
        if (JALRABEXUtility.isItemInactive(Dtl.sItemCode))
          throw new Exception("Item " + Dtl.sItemCode + " is inactive. Transaction not allowed for this item");
        BLacc.updateAccTransOpenSI(BOmain, Dtl, false);
        jalrabexBR.decreaseSI(BOmain, Dtl);
        nAmt += Dtl.nSIDtlTTotal;
        nAAmt += Dtl.nSIDtlATotal;
      }
      BLacc.updateAccTransOpenSI(BOmain, nAmt, nAAmt, false);
    }

    /// <summary>
    /// Copies the current header into a new log row with its own fresh key. PKGenerate is switched
    /// off after the key is taken, and iModify is the revision number: 1 on insert and the old
    /// version plus 1 afterwards. The returned id is what DtlLogAdd stores on each logged line, and
    /// what LoadByPK_Log and the log report queries look up.
    /// </summary>
    private int LogAdd(VALNOLIATransaction tran, short iModify) {
      SI_Log BOlog = new SI_Log(cnSQL);
      BOlog.TransType = VALNOLIATransTypeEnum.Insert;
      JALRABEXUtility.CloneDCObj(this, BOlog);
      BOlog.iSI_id = BOlog.GetNewPrimaryKey();
      BOlog.PKGenerate = false;
      BOlog.iModify_id = iModify;
      BOlog.dtInsert_dt = this.dtLastUpdate_dt;
      BOlog.sInsert_id = this.sLastUpdate_id;
      BOlog.dtLastUpdate_dt = this.dtLastUpdate_dt;
      BOlog.sLastUpdate_id = this.sLastUpdate_id;
      tran.Add(BOlog);
      return BOlog.iSI_id;
    }

    /// <summary>
    /// iSI_id is overwritten with the log header id, so logged lines belong to that revision and
    /// not to the live header.
    /// </summary>
    private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id) {
      SIDtl_Log BOdtlLog = new SIDtl_Log(cnSQL);
      BOdtlLog.TransType = VALNOLIATransTypeEnum.Insert;
      JALRABEXUtility.CloneDCObj(BOdtl, BOdtlLog);
      BOdtlLog.iSI_id = log_id;
      BOdtlLog.dtInsert_dt = this.dtLastUpdate_dt;
      BOdtlLog.sInsert_id = this.sLastUpdate_id;
      BOdtlLog.dtLastUpdate_dt = this.dtLastUpdate_dt;
      BOdtlLog.sLastUpdate_id = this.sLastUpdate_id;
      tran.Add(BOdtlLog);
    }

    /// <summary>
    /// Builds an inner query with one row per line and report-ready derived columns. sType then
    /// picks the outer shape. "*", "_00_", "", "_01_" and "_03_" keep one row per line: "*" and
    /// "_00_" drop lines with a zero unit price, "_03_" drops zero-quantity lines, and in both
    /// cases remark lines are kept. "_02_" merges identical lines. isLog switches the source to the
    /// log tables, keyed by the log header id.
    /// </summary>
    public DataSet dsReportDetail(string sType, int iId, bool isLog) {
      string sSql = "SELECT iSIDtl_id AS DetailId, isSIInclusive AS DetailInclusive, nSIDtlPrice AS DetailUnitPrice,";
      sSql += Environment.NewLine + "sSIDtlSN AS DetailSN, sSIDtlDescription AS DetailDescription,";
      sSql += Environment.NewLine + "nSIDtlQty AS DetailQtyOld, sSIDtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal,";
      sSql += Environment.NewLine + "dtl.sItemCode AS DetailItem, sStockLot AS DetailLot, sWarehouseCode AS DetailWarehouse, sStockLocation AS DetailLocation,";
      // Reads sItemGroupType by position, and only for remark lines: characters 1 to 2 give the
      // status, a '1' in position 3 shows the quantity, and a '1' in position 4 shows the amount.
      // For example, "AB10" gives status "AB", DetailShowQty 1 and DetailShowAmt 0.
      sSql += Environment.NewLine + "CASE WHEN isSIItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus,";
      sSql += Environment.NewLine + "CASE WHEN isSIItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty,";
      sSql += Environment.NewLine + "CASE WHEN isSIItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt,";
      //SUB TOTAL (Excl GST, Incl GST)
      sSql += Environment.NewLine + "CASE WHEN isSIInclusive = 0 THEN nSIDtlAmount ELSE (CASE WHEN nSIDtlAmount - nSIDtlTTotal = 0 THEN nSIDtlTAmt ELSE ROUND(nSIDtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount,";
      // Mirror of the DetailAmount expression above. If the line is inclusive, nSIDtlAmount is
      // already the inclusive value. If nSIDtlAmount equals nSIDtlTAmt, the stored nSIDtlTTotal is
      // used. Otherwise tax is added at the line's rate and rounded to the currency decimals, so
      // 100 at 7 percent gives 107. DetailAmount works the other way: an inclusive 107 at 7
      // percent gives 100. A missing tax row counts as 0 percent.
      sSql += Environment.NewLine + "CASE WHEN isSIInclusive = 1 THEN nSIDtlAmount ELSE (CASE WHEN nSIDtlAmount - nSIDtlTAmt = 0 THEN nSIDtlTTotal ELSE ROUND(nSIDtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst,";
      sSql += Environment.NewLine + "0 AS DetailPercent, 0 AS DetailDiscount,";
      sSql += Environment.NewLine + "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent,";
      sSql += Environment.NewLine + "nSIDtlTAmt AS DetailTAmt, nSIDtlTGst AS DetailTGst, nSIDtlTTotal AS DetailTTotal,";
      sSql += Environment.NewLine + "nSIDtlAAmt AS DetailAAmt, nSIDtlAGst AS DetailAGst, nSIDtlATotal AS DetailATotal,";
      sSql += Environment.NewLine + "nSIDtlLAmt AS DetailLAmt, nSIDtlLGst AS DetailLGst, nSIDtlLTotal AS DetailLTotal,";
      sSql += Environment.NewLine + "sJobCode AS DetailJob,";
      sSql += Environment.NewLine + "isSIItemRemark AS DetailIsRemark, sSIDtlRemark AS DetailRemark, sSIDtlRefNum AS DetailRef,";
      sSql += Environment.NewLine + "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription,";
      sSql += Environment.NewLine + "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3,";
      sSql += Environment.NewLine + "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2,";
      sSql += Environment.NewLine + "imgPicture AS DetailPicture";
      if (isLog) {
        sSql += Environment.NewLine + "FROM jalrabexSI_Log p";
        sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexSIDtl_Log dtl ON p.iSI_id = dtl.iSI_id";
      } else {
        sSql += Environment.NewLine + "FROM jalrabexSI p";
        sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexSIDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sSINum = dtl.sSINum";
      }
      sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode";
      sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode";
      sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode";
      sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode";
      sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode";
      // COLLATE makes the item code comparison use the database default collation on the detail
      // side of the join.
      sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode";
      // The header is left-joined to its lines, so a header with no lines would yield one all-NULL
      // row, which this condition removes.
      sSql += Environment.NewLine + "WHERE iSIDtl_id IS NOT NULL AND p.iSI_id = " + iId.ToString();
      string sSql1 = "";
      if ((sType == "*") || (sType == "_00_") || (sType == "")
          || (sType == "_01_") || (sType == "_03_")) {
        sSql1 = "SELECT DetailSN, DetailDescription,";
        sSql1 += Environment.NewLine + "DetailQtyOld, DetailUOM, DetailQtyDecimal,";
        // An exclusive line shows its stored unit price. An inclusive line shows the exclusive
        // amount divided by the quantity, rounded to 6 places; for example, 100 over a quantity of
        // 2 gives 50. A zero quantity returns the amount itself, so there is no division by zero.
        sSql1 += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice,";
        sSql1 += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst,";
        sSql1 += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
        sSql1 += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
        sSql1 += Environment.NewLine + "DetailAmount, DetailAmountIncGst,";
        sSql1 += Environment.NewLine + "DetailPercent, DetailDiscount,";
        // The discount is the amount before discount minus the stored net value, on both the
        // exclusive and the inclusive side.
        sSql1 += Environment.NewLine + "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst,";
        sSql1 += Environment.NewLine + "DetailTax, DetailTaxPercent,";
        sSql1 += Environment.NewLine + "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal,";
        sSql1 += Environment.NewLine + "DetailJob,";
        sSql1 += Environment.NewLine + "DetailUOMCode, DetailUOMDescription,";
        sSql1 += Environment.NewLine + "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3,";
        sSql1 += Environment.NewLine + "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2,";
        sSql1 += Environment.NewLine + "DetailIsRemark, DetailRemark, DetailRef, DetailPicture";
        sSql1 += Environment.NewLine + "FROM (" + sSql + ") docu";
        if (sType == "*" || sType == "_00_")
          sSql1 += Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
        else if(sType == "_03_")
          sSql1 += Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";
        sSql1 += Environment.NewLine + "ORDER BY DetailId";
      } else if (sType == "_02_") {
        // Lines that share description, item, lot, location, UOM, tax, price and remark settings
        // become one row, with quantities and amounts summed. Rows are renumbered by their lowest
        // line id. For example, two identical lines with quantities 2 and 3 print as one row with
        // quantity 5.
        sSql1 = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription,";
        sSql1 += Environment.NewLine + "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal,";
        sSql1 += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice,";
        sSql1 += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst,";
        sSql1 += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
        sSql1 += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
        sSql1 += Environment.NewLine + "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst,";
        sSql1 += Environment.NewLine + "DetailPercent, SUM(DetailDiscount) AS DetailDiscount,";
        sSql1 += Environment.NewLine + "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst,";
        sSql1 += Environment.NewLine + "DetailTax, DetailTaxPercent,";
        sSql1 += Environment.NewLine + "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal,";
        sSql1 += Environment.NewLine + "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal,";
        sSql1 += Environment.NewLine + "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal,";
        sSql1 += Environment.NewLine + "DetailIsRemark";
        sSql1 += Environment.NewLine + "FROM (" + sSql + ") docu";
        sSql1 += Environment.NewLine + "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark,";
        sSql1 += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
        sSql1 += Environment.NewLine + "DetailInclusive, DetailUnitPrice, DetailPercent";
      }
      DataSet ds = JALRABEXUtility.getDataSet(sSql1, false);
      // These three columns are filled in the loop below, so the report always receives them,
      // whichever sType shape was used.
      ds.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
      ds.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
      ds.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));
      foreach (DataRow dr in ds.Tables[0].Rows) {
        // The integer flags arrive as objects, so they are compared as text against "1" to give
        // the booleans the report reads.
        if ("" + dr["DetailShowQty"] == "1")
          dr["DetailIsShowQty"] = true; else dr["DetailIsShowQty"] = false;
        if ("" + dr["DetailShowAmt"] == "1")
          dr["DetailIsShowAmt"] = true; else dr["DetailIsShowAmt"] = false;
        decimal nQty = JALRABEXConvert.ToDecimal(dr["DetailQtyOld"]);
        // The quantity is formatted using the item's decimal count. When no format is returned, it
        // falls back to up to six decimals with a thousands separator; for example, 1234.5 becomes
        // "1,234.5".
        string sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(dr["DetailQtyDecimal"]));
        if (sFormat != "")
          dr["DetailQty"] = nQty.ToString(sFormat);
        else
          dr["DetailQty"] = nQty.ToString("#,##0.######");
      }
      return ds;
    }

    public DataSet dsReportDetail(SI BOhead, string sType, string sQueryCode) {
      string sCode = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);
      if ((sCode == "_00_") || (sCode == "_01_") || (sCode == "_02_") || (sCode == "_03_"))
        return dsReportDetail(sCode, BOhead.iSI_id, false);
      else {
        sCode = sCode.Replace("@Condition", " WHERE jalrabexSIDtl.sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND jalrabexSIDtl.sSINum = '" + sqlText(BOhead.sSINum) + "' ");
        return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sCode, false), BOhead.isSIInclusive, BOhead.sCurrencyCode);
      }
    }

    /// <summary>
    /// Returns report parameters as "name=value" strings. Dates are formatted with the user's date
    /// format, and the layout helpers append company, image, BP, location, employee and currency
    /// entries to the same list. getDetailParameterList then fills nAmt, and nAmt appends the
    /// totals last.
    /// </summary>
    public List<String> ReportParameterList(SI BOhead, DataSet ds, string sLayout) {
      List<string> sList = new List<string>();
      JALRABEXAmount nAmt = new JALRABEXAmount();
      sList.Add("sDocuNum=" + BOhead.sSINum);
      sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtSIDate).ToString(CurrentAccess.sDateFormat));
      sList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtSIDueDate).ToString(CurrentAccess.sDateFormat));
      sList.Add("sDocuRef=" + BOhead.sSIRef);
      sList.Add("sDocuSubject=" + BOhead.sSISubject);
      sList.Add("sDocuTerms=" + BOhead.sSITerms);
      sList.Add("sDocuRemark=" + BOhead.sSIRemark);

			sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
			sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
			sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
			sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
      sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
      sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
      sList.Add("sDocuExchange=" + BOhead.nSIExchange);
      // The inclusive flag is passed as 1 or 0 text.
      if (BOhead.isSIInclusive)
        sList.Add("InclusiveGst=1"); else sList.Add("InclusiveGst=0");
      sList.Add("sInsertId=" + BOhead.sInsert_id);
      sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
      sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
      sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
      JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
      JALRABEXReportLayout.getDocuImageInfo(sList, "SI", sLayout);
      JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
      JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
      JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
      JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
      JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
      JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
      JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
      getDetailParameterList(BOhead, sList, nAmt);
      nAmt.addAmountToParamater(sList, BOhead.sCurrencyCode);
      return sList;
    }

    /// <summary>
    /// Groups the stored lines by job and tax code. Each distinct non-empty code is collected once,
    /// and the group totals are summed into Amt, adding to whatever Amt already holds. For example,
    /// two groups with subtotals of 100 and 50 add 150 to Amt.Subtotal. The job list is written
    /// through getJobList, and the tax codes are combined into one sTaxPercent entry.
    /// </summary>
    public void getDetailParameterList(SI BOhead, List<String> sList, JALRABEXAmount Amt) {
      List<string> JobList = new List<string>();
      List<string> TaxList = new List<string>();
      string sSql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
      sSql += Environment.NewLine + "SUM(nSIDtlQty) AS DetailQty,";
      sSql += Environment.NewLine + "SUM(nSIDtlTAmt) AS DetailTAmt, SUM(nSIDtlTGst) AS DetailTGst, SUM(nSIDtlTTotal) AS DetailTTotal,";
      sSql += Environment.NewLine + "SUM(nSIDtlAAmt) AS DetailAAmt, SUM(nSIDtlAGst) AS DetailAGst, SUM(nSIDtlATotal) AS DetailATotal,";
      sSql += Environment.NewLine + "SUM(nSIDtlLAmt) AS DetailLAmt, SUM(nSIDtlLGst) AS DetailLGst, SUM(nSIDtlLTotal) AS DetailLTotal";
      sSql += Environment.NewLine + "FROM jalrabexSIDtl";
      sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND sSINum = '" + sqlText(BOhead.sSINum) + "'";
      sSql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
      DataSet ds = JALRABEXUtility.getDataSet(sSql, false);
      foreach (DataRow dr in ds.Tables[0].Rows) {
        if ("" + dr["DetailJob"] != "")
          if (!JobList.Contains("" + dr["DetailJob"]))
            JobList.Add("" + dr["DetailJob"]);
        if ("" + dr["DetailTax"] != "")
          if (!TaxList.Contains("" + dr["DetailTax"]))
            TaxList.Add("" + dr["DetailTax"]);
        Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
        Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
        Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
        Amt.ASubtotal += JALRABEXConvert.ToDecimal(dr["DetailAAmt"]);
        Amt.AGst += JALRABEXConvert.ToDecimal(dr["DetailAGst"]);
        Amt.ATotal += JALRABEXConvert.ToDecimal(dr["DetailATotal"]);
        Amt.LSubtotal += JALRABEXConvert.ToDecimal(dr["DetailLAmt"]);
        Amt.LGst += JALRABEXConvert.ToDecimal(dr["DetailLGst"]);
        Amt.LTotal += JALRABEXConvert.ToDecimal(dr["DetailLTotal"]);
        Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
      }
      JALRABEXUtility.getJobList(sList, JobList);
      sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(TaxList));
    }

    /// <summary>
    /// Log variant of the report detail: the built-in codes use the log header id, and custom SQL
    /// gets a condition on jalrabexSIDtl_Log.iSI_id.
    /// </summary>
    public DataSet dsReportDetail(SI_Log BOhead, string sType, string sQueryCode) {
      string sCode = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);
      if ((sCode == "_00_") || (sCode == "_01_") || (sCode == "_02_") || (sCode == "_03_"))
        return dsReportDetail(sCode, BOhead.iSI_id, true);
      else {
        sCode = sCode.Replace("@Condition", " WHERE jalrabexSIDtl_Log.iSI_id = " + BOhead.iSI_id + " ");
        return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sCode, false), BOhead.isSIInclusive, BOhead.sCurrencyCode);
      }
    }

    /// <summary>
    /// Same parameter list as the live overload, built from a log header. The totals come from the
    /// log lines of that revision.
    /// </summary>
    public List<String> ReportParameterList(SI_Log BOhead, DataSet ds, string sLayout) {
      List<string> sList = new List<string>();
      JALRABEXAmount nAmt = new JALRABEXAmount();
      sList.Add("sDocuNum=" + BOhead.sSINum);
      sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtSIDate).ToString(CurrentAccess.sDateFormat));
      sList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtSIDueDate).ToString(CurrentAccess.sDateFormat));
      sList.Add("sDocuRef=" + BOhead.sSIRef);
      sList.Add("sDocuSubject=" + BOhead.sSISubject);
      sList.Add("sDocuTerms=" + BOhead.sSITerms);
      sList.Add("sDocuRemark=" + BOhead.sSIRemark);

			sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
			sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
			sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
			sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
      sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
      sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
      sList.Add("sDocuExchange=" + BOhead.nSIExchange);
      if (BOhead.isSIInclusive)
        sList.Add("InclusiveGst=1"); else sList.Add("InclusiveGst=0");
      sList.Add("sInsertId=" + BOhead.sInsert_id);
      sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
      sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
      sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
      JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
      JALRABEXReportLayout.getDocuImageInfo(sList, "SI", sLayout);
      JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
      JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
      JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
      JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
      JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
      JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
      JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
      getDetailParameterList(BOhead, sList, nAmt);
      nAmt.addAmountToParamater(sList, BOhead.sCurrencyCode);
      return sList;
    }

    /// <summary>
    /// Same grouping and totals as the live version, but the log lines are selected by the log
    /// header id alone.
    /// </summary>
    public void getDetailParameterList(SI_Log BOhead, List<String> sList, JALRABEXAmount Amt) {
      List<string> JobList = new List<string>();
      List<string> TaxList = new List<string>();
      string sSql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
      sSql += Environment.NewLine + "SUM(nSIDtlQty) AS DetailQty,";
      sSql += Environment.NewLine + "SUM(nSIDtlTAmt) AS DetailTAmt, SUM(nSIDtlTGst) AS DetailTGst, SUM(nSIDtlTTotal) AS DetailTTotal,";
      sSql += Environment.NewLine + "SUM(nSIDtlAAmt) AS DetailAAmt, SUM(nSIDtlAGst) AS DetailAGst, SUM(nSIDtlATotal) AS DetailATotal,";
      sSql += Environment.NewLine + "SUM(nSIDtlLAmt) AS DetailLAmt, SUM(nSIDtlLGst) AS DetailLGst, SUM(nSIDtlLTotal) AS DetailLTotal";
      sSql += Environment.NewLine + "FROM jalrabexSIDtl_Log";
      sSql += Environment.NewLine + "WHERE iSI_id = " + BOhead.iSI_id;
      sSql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
      DataSet ds = JALRABEXUtility.getDataSet(sSql, false);
      foreach (DataRow dr in ds.Tables[0].Rows) {
        if ("" + dr["DetailJob"] != "")
          if (!JobList.Contains("" + dr["DetailJob"]))
            JobList.Add("" + dr["DetailJob"]);
        if ("" + dr["DetailTax"] != "")
          if (!TaxList.Contains("" + dr["DetailTax"]))
            TaxList.Add("" + dr["DetailTax"]);
        Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
        Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
        Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
        Amt.ASubtotal += JALRABEXConvert.ToDecimal(dr["DetailAAmt"]);
        Amt.AGst += JALRABEXConvert.ToDecimal(dr["DetailAGst"]);
        Amt.ATotal += JALRABEXConvert.ToDecimal(dr["DetailATotal"]);
        Amt.LSubtotal += JALRABEXConvert.ToDecimal(dr["DetailLAmt"]);
        Amt.LGst += JALRABEXConvert.ToDecimal(dr["DetailLGst"]);
        Amt.LTotal += JALRABEXConvert.ToDecimal(dr["DetailLTotal"]);
        Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
      }
      JALRABEXUtility.getJobList(sList, JobList);
      sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(TaxList));
    }

    /// <summary>
    /// Lists every non-void document of the current company, ordered by number, as id and number
    /// pairs.
    /// </summary>
    public JALRABEXListItem[] loadSampleList() {
      SI BOSample = new SI(cnSQL);
      BOSample.WhereFilter = SIDC.WhereFilters.ISCDWhereCustom;
      BOSample.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND isSIVoid = 0 ";
      BOSample.OrderByFilter = SIDC.OrderByFilters.ISCDOrderByCustom;
      BOSample.VALNOLIAOrderByCustom = " sSINum ";
      BOSample.Open(false);
      ArrayList AL = new ArrayList();
      while (BOSample.Read())
        AL.Add(new JALRABEXListItem(BOSample.iSI_id, BOSample.sSINum));
      return (JALRABEXListItem[])AL.ToArray(typeof(JALRABEXListItem));
    }

    /// <summary>
    /// Takes the first staging header whose sImportStatus is '0' and whose open flag matches
    /// isOpen. It copies that header into this object and replaces DtlList with its staging lines,
    /// and returns false when no such row exists. The row stays at status '0' until setImportStatus
    /// is called, so calling this again before that returns the same row.
    /// </summary>
    public bool getNextImport(bool isOpen) {
      Import.WhereFilter = SI_ImportDC.WhereFilters.VALNOLIAWhereCustom;
      if (isOpen)
        Import.VALNOLIAWhereCustom = "WHERE isSIOpen = 1 AND sImportStatus = '0'";
      else
        Import.VALNOLIAWhereCustom = "WHERE isSIOpen = 0 AND sImportStatus = '0'";
      Import.Open(false);
      if (!Import.Read())
        return false;
      JALRABEXUtility.CloneDCObj(Import, this);
      DtlList.Clear();
      int i = 0;
      SIDtl_Import Dtl = new SIDtl_Import(cnSQL);
      Dtl.WhereFilter = SIDtl_ImportDC.WhereFilters.ISCDWhereCustom;
      Dtl.VALNOLIAWhereCustom = "WHERE iSI_id = " + Import.iSI_id;
      Dtl.Open(false);
      while (Dtl.Read()) {
        DtlList.Add(new DtlBO());
        JALRABEXUtility.CloneDCObj(Dtl, DtlList[i++]);
      }
      return true;
    }

    /// <summary>
    /// Marks the row last read by getNextImport as imported ('1'), so the next getNextImport moves
    /// on. It relies on getNextImport having returned true, which leaves Import positioned on a
    /// row.
    /// </summary>
    public void setImportStatus() {
      Import.sImportStatus = "1";
      Import.UpdateByPK(Import.iSI_id);
    }
  }
}
