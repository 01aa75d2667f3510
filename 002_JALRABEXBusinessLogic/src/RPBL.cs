/*
 * Provides the business logic for one header record (table jalrabexRP) and its three detail tables
 * (jalrabexRPDtl1, jalrabexRPDtl2, jalrabexRPDtl3), plus parallel "_Log" tables that keep a
 * snapshot of each saved version. Grid loaders build SQL text and leave the result in dtGridList.
 * LoadByPK, LoadByPK_Log and getNextImport fill the header fields and the three detail lists.
 * tranInsert, tranUpdate and tranCancel read those lists and queue inserts, deletes, ledger
 * postings through AccountBL and log rows in one VALNOLIATransaction, which runs only at the end.
 * The report methods assemble detail datasets and "name=value" parameter strings for the same
 * header, either in its current or its logged form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// Adds listing, loading, saving, reporting and import handling on top of the inherited header
    /// fields and data-access methods. The detail lists and the Import reader live on the instance,
    /// so one object carries state from a load call through to a later save or status update.
    /// </summary>
    public class RPBL : RP
    {
        #region General

        #region Members

        /// <summary>
        /// Holds the result of the most recent loadDsGridList or loadDsGridList_Log call; each call
        /// replaces it.
        /// </summary>
        public DataTable dtGridList = null;
        /// <summary>
        /// Column layout built once in the constructor: six entries, matched position by position
        /// with dsGridListWidth.
        /// </summary>
        public DataSet dsGridList = null;
        /// <summary>
        /// Widths for the six dsGridList columns in the same order; the Id and Voided columns get
        /// 0.
        /// </summary>
        public List<int> dsGridListWidth = null;
        /// <summary>
        /// Rows of jalrabexRPDtl1 for the loaded header. LoadByPK, LoadByPK_Log and getNextImport
        /// fill it, insertDetails writes it, and isInfoModified compares it by index with the
        /// stored rows, so element order matters.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();
        /// <summary>
        /// Rows of jalrabexRPDtl2, handled the same way as DtlList; getNextImport is the only
        /// method that fills it from the import tables.
        /// </summary>
        public List<DtlBO2> DtlList2 = new List<DtlBO2>();
        /// <summary>
        /// Rows of jalrabexRPDtl3, handled the same way as DtlList.
        /// </summary>
        public List<DtlBO3> DtlList3 = new List<DtlBO3>();

        #endregion

        #region Constructor

        /// <summary>
        /// Import reader created in the constructor and kept on the instance, so setImportStatus
        /// updates the row that the last getNextImport call read.
        /// </summary>
        private RP_Import Import;
        /// <summary>
        /// Kept so that every helper object this class creates runs on the same connection as the
        /// base class.
        /// </summary>
        private SqlConnection cnSQL;

        /// <summary>
        /// Passes the connection to the base class, keeps a copy for the helper objects, and
        /// prepares the grid layout. The constructor does not load any data.
        /// </summary>
        public RPBL(SqlConnection cn) : base(cn)
        {
            cnSQL = cn;

            Import = new RP_Import(cnSQL);

            // Builds the column set for the list grid. The Date entry carries an extra part after
            // the pipe, which createDataSet reads.
            dsGridList = JALRABEXUtility.createDataSet(new string[] {
                "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided"
            });

            // One width is added per dsGridList column, in the same order: Id, Date, Document,
            // Ref. No, Name, Voided.
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(80);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(140);
            dsGridListWidth.Add(0);
        }

        #endregion
        #region Reset

        public void resetConnection()
        {
        }

        #endregion

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each quote, and treats null
        /// as empty. For example, a'b becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string sqlEscape(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        #endregion
        #region Load

        /// <summary>
        /// Builds the list query for receipts (isReceipt true) or the other kind of record. The
        /// inner query returns one row per header-and-description pair, so that sWhere can filter
        /// on detail columns such as sDtlDescription or sJobCode. The outer GROUP BY then folds the
        /// rows back to one per header. For example, a header with two Dtl1 rows and one described
        /// Dtl2 row gives three inner rows and one grid row.
        /// </summary>
        public void loadDsGridList(string sWhere, bool isReceipt)
        {
			// The text returned by getFormbaseGrdListRecordCount is placed directly after SELECT,
			// ahead of the fixed column list.
			string sql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sName, sRef, sCurrency, nAmt, isVoid";
			sql += Environment.NewLine + "FROM (";
            // When a.sBPCode finds no row in jalrabexBP, c.sBPCode is NULL and the typed sRPName
            // is shown instead of the partner name.
            sql += Environment.NewLine + "  SELECT iRP_id AS Id, dtRPDate AS dtDate, a.sRPNum AS sDocu, CASE WHEN c.sBPCode IS NULL THEN sRPName ELSE sBPName END AS sName,";
            sql += Environment.NewLine + "  sDtlDocu, sDtlRef, sDtlDescription, sJobCode, sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            // nAmt adds the three per-table totals, and ISNULL turns a missing total into 0. A
            // header with Dtl1 totals of 150, no Dtl2 rows and Dtl3 totals of -5 shows 145. Void
            // headers show X.
            sql += Environment.NewLine + "  sRPRef AS sRef, sCurrencyCode AS sCurrency, ISNULL(b1.nAmt, 0) + ISNULL(b2.nAmt, 0) + ISNULL(b3.nAmt, 0) AS nAmt, CASE WHEN isRPVoid = 1 THEN 'X' ELSE '' END AS isVoid";
            sql += Environment.NewLine + "  FROM jalrabexRP a";
            // b1, b2 and b3 are summed per company and number before they are joined. Because of
            // this, the extra rows that b4 brings in do not multiply the amounts.
            sql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmt";
            sql += Environment.NewLine + "    FROM jalrabexRPDtl1 GROUP BY sCompanyCode, sRPNum";
            sql += Environment.NewLine + "  ) b1 ON a.sCompanyCode = b1.sCompanyCode AND a.sRPNum = b1.sRPNum";
            sql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, SUM(nRPDtlTTotal) AS nAmt";
            sql += Environment.NewLine + "    FROM jalrabexRPDtl2 GROUP BY sCompanyCode, sRPNum";
            sql += Environment.NewLine + "  ) b2 ON a.sCompanyCode = b2.sCompanyCode AND a.sRPNum = b2.sRPNum";
            sql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmt";
            sql += Environment.NewLine + "    FROM jalrabexRPDtl3 GROUP BY sCompanyCode, sRPNum";
            sql += Environment.NewLine + "  ) b3 ON a.sCompanyCode = b3.sCompanyCode AND a.sRPNum = b3.sRPNum";
            // b4 lists one row per detail line, so each line's reference, description and job code
            // can be searched through sWhere.
            sql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, sRPDtlRef AS sDtlDocu, sRPDtlRefNum AS sDtlRef, sRPDtlDescription AS sDtlDescription, sJobCode FROM jalrabexRPDtl1";
            sql += Environment.NewLine + "    UNION ALL";
            // Dtl2 and Dtl3 lines appear only when they have a description, but every Dtl1 line
            // appears. A header with no matching lines still shows once, because the join is a
            // LEFT JOIN.
            sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, '' AS sDtlDocu, '' AS sDtlRef, sRPDtlDescription AS sDtlDescription, sJobCode FROM jalrabexRPDtl2 WHERE sRPDtlDescription IS NOT NULL";
            sql += Environment.NewLine + "    UNION ALL";
            sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, '' AS sDtlDocu, '' AS sDtlRef, sRPDtlDescription AS sDtlDescription, '' AS sJobCode FROM jalrabexRPDtl3 WHERE sRPDtlDescription IS NOT NULL";
            sql += Environment.NewLine + "  ) b4 ON a.sCompanyCode = b4.sCompanyCode AND a.sRPNum = b4.sRPNum";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            // Limits the list to the company of the signed-in user; the code is escaped before it
            // is embedded.
            sql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "'";
            sql += Environment.NewLine + (isReceipt ? "  AND isRPReceipt = 1" : "  AND isRPReceipt = 0");
			sql += Environment.NewLine + ") z";
			// sWhere is added after the derived table z. It must be empty or start with WHERE, and
			// it can only name columns that z exposes.
			sql += Environment.NewLine + sWhere;
            // The grouping columns are the selected columns, so identical rows that came from
            // different detail lines collapse into one row.
            sql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sName, sRef, sCurrency, nAmt, isVoid";
            sql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Same query as the two-argument overload, but the costly joins can be left out. Both
        /// flags false: no detail joins and nAmt is 0. hasAmt only: the amount joins b1–b3 are
        /// added. hasDetail: both the amount and the b4 joins are added, because the detail columns
        /// are taken from b4.
        /// </summary>
        public void loadDsGridList(string sWhere, bool isReceipt, bool hasAmt, bool hasDetail)
        {
            string sql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sName, sRef, sCurrency, nAmt, isVoid";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT iRP_id AS Id, dtRPDate AS dtDate, a.sRPNum AS sDocu, CASE WHEN c.sBPCode IS NULL THEN sRPName ELSE sBPName END AS sName,";
            // Without b4, the detail columns are empty literals, so sWhere conditions on them
            // match only an empty string.
            if (hasDetail)
                sql += Environment.NewLine + "  sDtlDocu, sDtlRef, sDtlDescription, sJobCode, sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            else
                sql += Environment.NewLine + "  '' AS sDtlDocu, '' AS sDtlRef, '' AS sDtlDescription, '' AS sJobCode, sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            sql += Environment.NewLine + "  sRPRef AS sRef, sCurrencyCode AS sCurrency,";
            // hasDetail also turns on the amount columns, so the b1–b3 aliases this line refers to
            // are always joined whenever it is emitted.
            if (hasAmt || hasDetail)
                sql += Environment.NewLine + "  ISNULL(b1.nAmt, 0) + ISNULL(b2.nAmt, 0) + ISNULL(b3.nAmt, 0) AS nAmt,";
            else
                sql += Environment.NewLine + "  0 AS nAmt,";
            sql += Environment.NewLine + "  CASE WHEN isRPVoid = 1 THEN 'X' ELSE '' END AS isVoid";
            sql += Environment.NewLine + "  FROM jalrabexRP a";
            // These joins must be present whenever the amount expression above refers to b1, b2 or
            // b3.
            if (hasAmt || hasDetail)
            {
                sql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmt";
                sql += Environment.NewLine + "    FROM jalrabexRPDtl1 GROUP BY sCompanyCode, sRPNum";
                sql += Environment.NewLine + "  ) b1 ON a.sCompanyCode = b1.sCompanyCode AND a.sRPNum = b1.sRPNum";
                sql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, SUM(nRPDtlTTotal) AS nAmt";
                sql += Environment.NewLine + "    FROM jalrabexRPDtl2 GROUP BY sCompanyCode, sRPNum";
                sql += Environment.NewLine + "  ) b2 ON a.sCompanyCode = b2.sCompanyCode AND a.sRPNum = b2.sRPNum";
                sql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmt";
                sql += Environment.NewLine + "    FROM jalrabexRPDtl3 GROUP BY sCompanyCode, sRPNum";
                sql += Environment.NewLine + "  ) b3 ON a.sCompanyCode = b3.sCompanyCode AND a.sRPNum = b3.sRPNum";
            }
            if (hasDetail)
            {
                sql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, sRPDtlRef AS sDtlDocu, sRPDtlRefNum AS sDtlRef, sRPDtlDescription AS sDtlDescription, sJobCode FROM jalrabexRPDtl1";
                sql += Environment.NewLine + "    UNION ALL";
                sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, '' AS sDtlDocu, '' AS sDtlRef, sRPDtlDescription AS sDtlDescription, sJobCode FROM jalrabexRPDtl2 WHERE sRPDtlDescription IS NOT NULL";
                sql += Environment.NewLine + "    UNION ALL";
                sql += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, '' AS sDtlDocu, '' AS sDtlRef, sRPDtlDescription AS sDtlDescription, '' AS sJobCode FROM jalrabexRPDtl3 WHERE sRPDtlDescription IS NOT NULL";
                sql += Environment.NewLine + "  ) b4 ON a.sCompanyCode = b4.sCompanyCode AND a.sRPNum = b4.sRPNum";
            }
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "'";
            sql += Environment.NewLine + (isReceipt ? "  AND isRPReceipt = 1" : "  AND isRPReceipt = 0");
            sql += Environment.NewLine + ") z";
            sql += Environment.NewLine + sWhere;
            sql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sName, sRef, sCurrency, nAmt, isVoid";
            sql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Lists every logged version of the header currently held in sCompanyCode and sRPNum, so a
        /// record must be loaded first. Details are joined through the log iRP_id that LogAdd
        /// generated. The isVoid column carries iModify_id here, and rows are ordered by it, oldest
        /// change first.
        /// </summary>
        public void loadDsGridList_Log()
        {
            string sql = "SELECT a.iRP_id AS Id, dtRPDate AS dtDate, sRPNum AS sDocu, CASE WHEN c.sBPCode IS NULL THEN sRPName ELSE sBPName END AS sName,";
            sql += Environment.NewLine + "sRPRef AS sRef, sCurrencyCode AS sCurrency, ISNULL(b1.nAmt, 0) + ISNULL(b2.nAmt, 0) + ISNULL(b3.nAmt, 0) AS nAmt, iModify_id AS isVoid";

            sql += Environment.NewLine + "FROM jalrabexRP_Log a";
            sql += Environment.NewLine + "LEFT OUTER JOIN (";
            sql += Environment.NewLine + "  SELECT iRP_id, SUM(nRPDtlPayTAmt) AS nAmt";
            sql += Environment.NewLine + "  FROM jalrabexRPDtl1_Log GROUP BY iRP_id";
            sql += Environment.NewLine + ") b1 ON a.iRP_id = b1.iRP_id";
            sql += Environment.NewLine + "LEFT OUTER JOIN (";
            sql += Environment.NewLine + "  SELECT iRP_id, SUM(nRPDtlTTotal) AS nAmt";
            sql += Environment.NewLine + "  FROM jalrabexRPDtl2_Log GROUP BY iRP_id";
            sql += Environment.NewLine + ") b2 ON a.iRP_id = b2.iRP_id";
            sql += Environment.NewLine + "LEFT OUTER JOIN (";
            sql += Environment.NewLine + "  SELECT iRP_id, SUM(nRPDtlPayTAmt) AS nAmt";
            sql += Environment.NewLine + "  FROM jalrabexRPDtl3_Log GROUP BY iRP_id";
            sql += Environment.NewLine + ") b3 ON a.iRP_id = b3.iRP_id";
            sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";

            // Both values come from this object's own fields and are escaped before they are
            // embedded.
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlEscape(sCompanyCode) + "' AND sRPNum = '" + sqlEscape(sRPNum) + "'";
            sql += Environment.NewLine + "ORDER BY iModify_id";
            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Loads the header through the base class, then rebuilds all three detail lists from the
        /// rows stored under the loaded company code and number. Each list is cleared first, so the
        /// lists always reflect the stored rows rather than earlier edits.
        /// </summary>
        public override void LoadByPK(int intId)
        {
            // Must run first: the detail readers below are keyed on the sRPNum and sCompanyCode
            // values this call sets.
            base.LoadByPK(intId);

            RPDtl1 Dtl1 = new RPDtl1(cnSQL);
            Dtl1.sRPNum = sRPNum;
            Dtl1.sCompanyCode = sCompanyCode;
            Dtl1.SelectFilter = RPDtl1.SelectFilters.All;
            Dtl1.WhereFilter = RPDtl1.WhereFilters.FK_jalrabexRPDtl1_jalrabexRP;
            // Dtl1 lines are read in iRPDtl_id order. isInfoModified relies on reading the same
            // ordering to compare lists index by index.
            Dtl1.OrderByFilter = RPDtl1.OrderByFilters.VALNOLIAOrderByCustom;
            Dtl1.VALNOLIAOrderByCustom = "iRPDtl_id";
            Dtl1.Open(false);
            // Clears before refilling so a second load does not append to the lines of an earlier
            // one.
            DtlList.Clear();
            int icount = 0;
            while (Dtl1.Read())
            {
                // A new DtlBO is added, and then the reader's current row is copied into it.
                // icount is always the index of that newly added element.
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(Dtl1, DtlList[icount]);
                icount++;
            }

            // Dtl2 lines are loaded with the same key and pattern as Dtl1 above.
            RPDtl2 Dtl2 = new RPDtl2(cnSQL);
            Dtl2.sRPNum = sRPNum;
            Dtl2.sCompanyCode = sCompanyCode;
            Dtl2.SelectFilter = RPDtl2.SelectFilters.All;
            Dtl2.WhereFilter = RPDtl2.WhereFilters.FK_jalrabexRPDtl2_jalrabexRP;
            Dtl2.OrderByFilter = RPDtl2.OrderByFilters.ISCDOrderByCustom;
            Dtl2.VALNOLIAOrderByCustom = "iRPDtl_id";
            Dtl2.Open(false);
            DtlList2.Clear();
            icount = 0;
            while (Dtl2.Read())
            {
                DtlList2.Add(new DtlBO2());
                JALRABEXUtility.CloneDCObj(Dtl2, DtlList2[icount]);
                icount++;
            }

            // Dtl3 lines are loaded with the same key and pattern as Dtl1 above.
            RPDtl3 Dtl3 = new RPDtl3(cnSQL);
            Dtl3.sRPNum = sRPNum;
            Dtl3.sCompanyCode = sCompanyCode;
            Dtl3.SelectFilter = RPDtl3.SelectFilters.All;
            Dtl3.WhereFilter = RPDtl3.WhereFilters.FK_jalrabexRPDtl3_jalrabexRP;
            Dtl3.OrderByFilter = RPDtl3.OrderByFilters.ISCDOrderByCustom;
            Dtl3.VALNOLIAOrderByCustom = "iRPDtl_id";
            Dtl3.Open(false);
            DtlList3.Clear();
            icount = 0;
            while (Dtl3.Read())
            {
                DtlList3.Add(new DtlBO3());
                JALRABEXUtility.CloneDCObj(Dtl3, DtlList3[icount]);
                icount++;
            }
        }

        /// <summary>
        /// Loads one logged version. intId is a log key, the value LogAdd returned when the version
        /// was saved. The header values from RP_Log are copied onto this object, and the three log
        /// detail tables are read by the same iRP_id, because DtlLogAdd stores the log key there.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            RP_Log BOmain = new RP_Log(cnSQL);
            BOmain.LoadByPK(intId);
            // After this copy, the fields of this object hold the logged version, not the live
            // record.
            JALRABEXUtility.CloneDCObj(BOmain, this);

            RPDtl1_Log Dtl1 = new RPDtl1_Log(cnSQL);
            // Detail log rows are found by the log header key, not by company and number as in
            // LoadByPK.
            Dtl1.iRP_id = intId;
            Dtl1.SelectFilter = RPDtl1_Log.SelectFilters.All;
            Dtl1.WhereFilter = RPDtl1_Log.WhereFilters.iRP_id;
            Dtl1.OrderByFilter = RPDtl1_Log.OrderByFilters.ISCDOrderByCustom;
            Dtl1.VALNOLIAOrderByCustom = "iRPDtl_id";
            Dtl1.Open(false);
            DtlList.Clear();
            int icount = 0;
            while (Dtl1.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(Dtl1, DtlList[icount]);
                icount++;
            }

            RPDtl2_Log Dtl2 = new RPDtl2_Log(cnSQL);
            Dtl2.iRP_id = intId;
            Dtl2.SelectFilter = RPDtl2_Log.SelectFilters.All;
            Dtl2.WhereFilter = RPDtl2_Log.WhereFilters.iRP_id;
            Dtl2.OrderByFilter = RPDtl2_Log.OrderByFilters.ISCDOrderByCustom;
            Dtl2.VALNOLIAOrderByCustom = "iRPDtl_id";
            Dtl2.Open(false);
            DtlList2.Clear();
            icount = 0;
            while (Dtl2.Read())
            {
                DtlList2.Add(new DtlBO2());
                JALRABEXUtility.CloneDCObj(Dtl2, DtlList2[icount]);
                icount++;
            }

            RPDtl3_Log Dtl3 = new RPDtl3_Log(cnSQL);
            Dtl3.iRP_id = intId;
            Dtl3.SelectFilter = RPDtl3_Log.SelectFilters.All;
            Dtl3.WhereFilter = RPDtl3_Log.WhereFilters.iRP_id;
            Dtl3.OrderByFilter = RPDtl3_Log.OrderByFilters.VALNOLIAOrderByCustom;
            Dtl3.VALNOLIAOrderByCustom = "iRPDtl_id";
            Dtl3.Open(false);
            DtlList3.Clear();
            icount = 0;
            while (Dtl3.Read())
            {
                DtlList3.Add(new DtlBO3());
                JALRABEXUtility.CloneDCObj(Dtl3, DtlList3[icount]);
                icount++;
            }
        }

        #endregion
        #region Validation

        #endregion
        #region Save

        /// <summary>
        /// Convenience overload for normal entry: it saves as a non-interface insert, so the
        /// number, post date and chart codes are always derived here.
        /// </summary>
        public void tranInsert(string sRunName)
        {
            tranInsert(sRunName, false);
        }

        /// <summary>
        /// Saves this header and its three detail lists as a new record. The checks come first:
        /// payment mode, an optional posting prompt and the post date. Then a transaction is built
        /// with the document number, the header, a log row, the detail rows and the ledger
        /// postings. OCACBR.Validate then runs, and only after that is Execute called. Any
        /// exception before Execute leaves the transaction unrun. isInterface lets imported data
        /// keep a supplied post date, number and chart codes.
        /// </summary>
        public void tranInsert(string sRunName, bool isInterface)
        {
            string sPostDate = null;
            // Only an empty string is rejected here, before any database work starts.
            if (sRPMode == "")
            {
                Exception myEx = new Exception("No Payment Mode Selected");
                throw myEx;
            }
            
            // Only when isPrintLH is already set is the user asked. When MsgboxYesNo returns true,
            // the flag becomes false and the record is posted normally. Otherwise it stays true,
            // and the log row, ledger postings and OCACBR checks below are all skipped.
            if (isPrintLH)
                isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            // An interface call keeps its dtPostDate unless that field holds the marker string
            // compared here. In every other case the post date is derived from dtRPDate.
            if (isInterface && dtPostDate != "[|]")
            {
            }
            else
            {
                // getPostDate returns true on failure and puts the message in its out value, which
                // becomes the exception text.
                if (JALRABEXUtility.getPostDate(dtRPDate, out sPostDate)) throw new Exception(sPostDate);
                dtPostDate = sPostDate;
            }
            
            // RV for receipts and PV otherwise. The type selects the numbering series and the
            // AccountBL posting type.
            string RPType = getRPType(isRPReceipt);

			// Objects added to tran are run by the Execute call at the end of this method, with
			// the user's command timeout.
			VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // The third argument is 1 for a new record; update and cancel pass iConcurrency_id +
            // 1.
            AccountBL BLacc = new AccountBL(cnSQL, RPType, 1);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            TransType = VALNOLIATransTypeEnum.Insert;

            // An interface call with an empty run name keeps the sRPNum already on the object.
            // Otherwise a new number is taken from the series for this company, type and run name.
            if (isInterface && sRunName == "")
            {
            }
            else
            {
                JALRABEXDocuNum jalrabexDN = new JALRABEXDocuNum(cnSQL, sCompanyCode, RPType, sRunName);
                sRPNum = jalrabexDN.getDocumentNumber();
                // The counter update is given the same transaction as the record it numbers.
                jalrabexDN.updateDocuNum(tran);
            }
            
            // The key is taken before the header and log rows are added, because LogAdd copies
            // this object's fields.
            iRP_id = GetNewPrimaryKey();
            // A new record starts at concurrency 1. tranUpdate later rejects a save whose value
            // differs from the stored one.
            iConcurrency_id = 1;

            // For normal entry, the bank, charges and exchange chart codes are always derived from
            // the payment mode. Interface records keep the chart codes they arrived with.
            if (!isInterface)
            {
                sRPChartBank = JALRABEXUtility.getBankChartCode(sRPMode);
                sRPChartCharges = JALRABEXUtility.getChargesChartCode(sRPMode);
                sRPChartExchange = JALRABEXUtility.getExchangeChartCode();
                // sLayoutSize is given the getTaxChartCode result for sLayoutCode and the exchange
                // chart code computed on the line above, so the two lines must stay in this order.
                sLayoutSize = JALRABEXUtility.getTaxChartCode(sLayoutCode, sRPChartExchange);
            }

            // The header goes into the transaction before its log and detail rows.
            tran.Add(this);

            int iLog_id = 0;
            // iLog_id stays 0 when posting is skipped; the detail log rows are then skipped too,
            // so 0 is never stored.
            if (!isPrintLH) iLog_id = LogAdd(tran, iConcurrency_id);
            
            // AccountBL is given the business partner before the detail methods call
            // updateAccTransRP.
            BLacc.setBP(sBPCode);

            // The three overloads handle DtlList, DtlList2 and DtlList3 in that order. Each line
            // number passed to AccountBL restarts at 1 within its own list.
            insertDetails(tran, BLacc, jalrabexBR, iLog_id);
            insertDetails(tran, BLacc, iLog_id, isInterface);
            insertDetails3(tran, BLacc, iLog_id);

            int iNum = 0;
            if (!isPrintLH)
            {
                // Bank charges are posted only after every detail line has been handed to
                // AccountBL. updateAccount then adds the ledger entries to the transaction and
                // returns a number kept for the table-id update.
                BLacc.updateAccTransBankCharges(this, true);
                iNum = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);

                // An empty string means the checks passed. Any other text aborts the save before
                // Execute, so nothing added to tran is run.
                string returnString = jalrabexBR.Validate();
                if (returnString != "")
                {
                    Exception myEx = new Exception(returnString);
                    throw myEx;
                }
            }

            // Everything queued above is run here, in the order it was added.
            tran.Execute();
            // The group counter is moved to iNum + 1 only after the transaction has run, and only
            // when updateAccount returned a nonzero number. This call is not part of tran.
            if (iNum != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iNum + 1);
        }

        /// <summary>
        /// Replaces the stored version of this record. It first checks that the stored copy has the
        /// same concurrency value and number. It then reverses the old detail rows and postings and
        /// inserts the current lists as new rows. The old state is read into BOold, and the current
        /// state is taken from this object.
        /// </summary>
        public void tranUpdate()
        {
            string RPType, sPostDate = null, sTransDate = null;
            if (sRPMode == "")
            {
                Exception myEx = new Exception("No Payment Mode Selected");
                throw myEx;
            }

            if (isPrintLH) 
                isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            RPType = getRPType(isRPReceipt);

            // The stored copy is reloaded from the database so the checks and reversals use what
            // was saved, not the edited fields.
            RP BOold = new RP(cnSQL);
            BOold.LoadByPK(iRP_id);

            // Another save since this object was loaded would have raised the stored value, and
            // then the edit is refused.
            if (BOold.iConcurrency_id != iConcurrency_id) 
                throw new Exception ("Transaction was updated by another user concurrently. [cx001]");

            if (BOold.sRPNum != sRPNum) throw new Exception("Invalid Document Number. [001]");
            
            // This overload takes the old post date and the new document date. It returns the date
            // for the reversal postings in sPostDate and the date for the new postings in
            // sTransDate. On failure, the message is in sTransDate.
            if (JALRABEXUtility.getPostDate(BOold.dtPostDate, dtRPDate, out sPostDate, out sTransDate)) throw new Exception(sTransDate);

			VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // The postings are stamped with the next concurrency number, which matches the value
            // passed to LogAdd below.
            AccountBL BLacc = new AccountBL(cnSQL, RPType, iConcurrency_id + 1);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Only the in-memory copy is changed, so the reversals below are dated with sPostDate.
            // BOold itself is never added to tran.
            BOold.dtPostDate = sPostDate;
            
            BLacc.setBP(BOold.sBPCode);
            // All old Dtl1, Dtl2 and Dtl3 rows are deleted. When the old record was posted, the
            // old postings are reversed using the rows still in the database.
            deleteDetails(tran, BLacc, jalrabexBR, BOold);
            deleteDetails(tran, BLacc, BOold);
            deleteDetails3(tran, BLacc, BOold);
            
            // Old bank charges are reversed only when the stored record had been posted.
            if (!BOold.isPrintLH) BLacc.updateAccTransBankCharges(BOold, false);

            TransType = VALNOLIATransTypeEnum.Update;
            // Chart codes are always derived again from the current payment mode. Unlike
            // tranInsert, there is no interface path here.
            sRPChartBank = JALRABEXUtility.getBankChartCode(sRPMode);
            sRPChartCharges = JALRABEXUtility.getChargesChartCode(sRPMode);
            sRPChartExchange = JALRABEXUtility.getExchangeChartCode();
            sLayoutSize = JALRABEXUtility.getTaxChartCode(sLayoutCode, sRPChartExchange);
            dtPostDate = sTransDate;

            tran.Add(this);

            int iLog_id = 0;
            // The log row records this change as version iConcurrency_id + 1.
            if (!isPrintLH) iLog_id = LogAdd(tran, (short)(iConcurrency_id + 1));
            
            BLacc.setBP(sBPCode);
            
            insertDetails(tran, BLacc, jalrabexBR, iLog_id);
            // isInterface is false, so the tax chart of every Dtl2 line is derived again from its
            // tax and chart codes.
            insertDetails(tran, BLacc, iLog_id, false);
            insertDetails3(tran, BLacc, iLog_id);
            
            // When neither the header nor any detail line differs from the stored data, the method
            // returns without calling Execute, so none of the changes queued in tran reach the
            // database.
            if (isInfoModified() == false) return;
            int iNum = 0;
            
            if (!isPrintLH)
            {
                BLacc.updateAccTransBankCharges(this, true);
                iNum = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);

                string returnString = jalrabexBR.Validate();
                if (returnString != "")
                {
                    Exception myEx = new Exception(returnString);
                    throw myEx;
                }
            }
            // The number is checked again just before Execute, after the detail methods have run.
            if (BOold.sRPNum != sRPNum) throw new Exception("Invalid Document Number. [001]");
            
            tran.Execute();
            if (iNum != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iNum + 1);
        }

        /// <summary>
        /// Voids the record. It reverses every detail posting and the bank charges of the stored
        /// version, deletes the detail rows, and writes the header back with isRPVoid set and
        /// charges at zero. Because no detail lines are inserted again, a voided record keeps no
        /// detail rows.
        /// </summary>
        public void tranCancel()
        {
            string RPType = getRPType(isRPReceipt);
            string sTransDate = null;
            
            RP BOold = new RP(cnSQL);
            BOold.LoadByPK(iRP_id);

            // This overload checks the stored post date alone and returns the date for the
            // reversal postings, or an error message.
            if (JALRABEXUtility.getPostDate(BOold.dtPostDate, out sTransDate)) throw new Exception(sTransDate);
			
			VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, RPType, iConcurrency_id + 1);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            BOold.dtPostDate = sTransDate;
            BLacc.setBP(BOold.sBPCode);

            deleteDetails(tran, BLacc, jalrabexBR, BOold);
            deleteDetails(tran, BLacc, BOold);
            deleteDetails3(tran, BLacc, BOold);
            
            // The current object's isPrintLH decides whether the bank charges are reversed; the
            // user is not asked here.
            if (!isPrintLH) BLacc.updateAccTransBankCharges(BOold, false);

            TransType = VALNOLIATransTypeEnum.Update;
            dtPostDate = sTransDate;
            // The header is written with zero charges and the void flag set, and it is stamped
            // with the current time and user.
            nRPCharges = 0;
            isRPVoid = true;
            dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);

            int iLog_id = 0;
            if (!isPrintLH) iLog_id = LogAdd(tran, (short)(iConcurrency_id + 1));

            int iNum = 0;
            
            if (!isPrintLH)
            {
                // Only the reversal entries prepared above are posted; no new detail postings are
                // added.
                iNum = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);

                string returnString = jalrabexBR.Validate();
                if (returnString != "")
                {
                    Exception myEx = new Exception(returnString);
                    throw myEx;
                }
            }

            tran.Execute();
            if (iNum != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iNum + 1);
        }

        /// <summary>
        /// Clears the void flag on the header and adds a log row, in one transaction. It adds no
        /// detail rows and calls no AccountBL or OCACBR method, so it changes only the header row
        /// and its log.
        /// </summary>
        public void tranUnVoid()
        {
			VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
           
            TransType = VALNOLIATransTypeEnum.Update;
            isRPVoid = false;
            tran.Add(this);

            int iLog_id = 0;
            if (!isPrintLH) iLog_id = LogAdd(tran, (short)(iConcurrency_id + 1));

            tran.Execute();
        }

        /// <summary>
        /// Reports whether this object differs from what is stored under its iRP_id. The header is
        /// compared first. Then each detail table is read in iRPDtl_id order and compared with its
        /// list, element by element, by position. The first difference stops further reads. For
        /// example, two stored Dtl1 rows against three in DtlList counts as modified without
        /// comparing any fields.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModified = false;
            int icount;

            RP BOold = new RP(cnSQL);
            BOold.LoadByPK(iRP_id);

            // compareDCObjSame returns true when the two objects match, so the result is negated.
            isModified = !JALRABEXUtility.compareDCObjSame(BOold, this);

            if (isModified == false)
            {
                icount = 0;
                List<DtlBO> DtlOld = new List<DtlBO>();
                RPDtl1 Dtl1 = new RPDtl1(cnSQL);
                Dtl1.sRPNum = BOold.sRPNum;
                Dtl1.sCompanyCode = BOold.sCompanyCode;
                Dtl1.WhereFilter = RPDtl1.WhereFilters.FK_jalrabexRPDtl1_jalrabexRP;
                Dtl1.OrderByFilter = RPDtl1.OrderByFilters.VALNOLIAOrderByCustom;
                Dtl1.VALNOLIAOrderByCustom = "iRPDtl_id";
                Dtl1.Open(false);
                while (Dtl1.Read())
                {
                    DtlOld.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(Dtl1, DtlOld[icount]);
                    icount++;
                }

                // Lists of different lengths already count as a change. Lists of the same length
                // are compared by index, so rows that match but are in a different order also
                // count as changed.
                if (DtlOld.Count == DtlList.Count)
                {
                    icount = DtlOld.Count;
                    for (int i = 0; i < icount; i++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(DtlOld[i], DtlList[i]))
                        {
                            isModified = true;
                            break;
                        }
                    }
                }
                else
                    isModified = true;
            }

            // Dtl2 is checked only when the header and Dtl1 showed no change.
            if (isModified == false)
            {
                icount = 0;
                List<DtlBO2> DtlOld = new List<DtlBO2>();
                RPDtl2 Dtl2 = new RPDtl2(cnSQL);
                Dtl2.sRPNum = BOold.sRPNum;
                Dtl2.sCompanyCode = BOold.sCompanyCode;
                Dtl2.WhereFilter = RPDtl2.WhereFilters.FK_jalrabexRPDtl2_jalrabexRP;
                Dtl2.OrderByFilter = RPDtl2.OrderByFilters.ISCDOrderByCustom;
                Dtl2.VALNOLIAOrderByCustom = "iRPDtl_id";
                Dtl2.Open(false);
                while (Dtl2.Read())
                {
                    DtlOld.Add(new DtlBO2());
                    JALRABEXUtility.CloneDCObj(Dtl2, DtlOld[icount]);
                    icount++;
                }

                if (DtlOld.Count == DtlList2.Count)
                {
                    icount = DtlOld.Count;
                    for (int j = 0; j < icount; j++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(DtlOld[j], DtlList2[j]))
                        {
                            isModified = true;
                            break;
                        }
                    }
                }
                else
                    isModified = true;
            }

            // Dtl3 is checked only when nothing has differed so far.
            if (isModified == false)
            {
                icount = 0;
                List<DtlBO3> DtlOld = new List<DtlBO3>();
                RPDtl3 Dtl3 = new RPDtl3(cnSQL);
                Dtl3.sRPNum = BOold.sRPNum;
                Dtl3.sCompanyCode = BOold.sCompanyCode;
                Dtl3.WhereFilter = RPDtl3.WhereFilters.FK_jalrabexRPDtl3_jalrabexRP;
                Dtl3.OrderByFilter = RPDtl3.OrderByFilters.ISCDOrderByCustom;
                Dtl3.VALNOLIAOrderByCustom = "iRPDtl_id";
                Dtl3.Open(false);
                while (Dtl3.Read())
                {
                    DtlOld.Add(new DtlBO3());
                    JALRABEXUtility.CloneDCObj(Dtl3, DtlOld[icount]);
                    icount++;
                }

                if (DtlOld.Count == DtlList3.Count)
                {
                    icount = DtlOld.Count;
                    for (int j = 0; j < icount; j++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(DtlOld[j], DtlList3[j]))
                        {
                            isModified = true;
                            break;
                        }
                    }
                }
                else
                    isModified = true;
            }

            return isModified;
        }

        /// <summary>
        /// Adds every DtlList line to tran as a new row under this header's number. It stops with
        /// an exception at the first line whose job code fails checkJobCode. For posted records, it
        /// also hands each line to AccountBL with a 1-based line number, updates OCACBR, and queues
        /// a log row under Log_Id.
        /// </summary>
        public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, OCACBR jalrabexBR, int Log_Id)
        {
            int icount = 1;
            foreach (DtlBO BOdtl in DtlList)
            {
                // checkJobCode returns an empty string for an acceptable code, or error text that
                // becomes the exception message.
                string x = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
                if (x != "")
                {
                    Exception myEx = new Exception(x);
                    throw myEx;
                }

                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                // The company comes from the signed-in user, not from the header's sCompanyCode
                // field.
                BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
                BOdtl.sRPNum = sRPNum;
                // Insert and update stamps both take the header's last-update values, so all rows
                // of one save share one time and user.
                BOdtl.dtInsert_dt = dtLastUpdate_dt;
                BOdtl.sInsert_id = sLastUpdate_id;
                BOdtl.dtLastUpdate_dt = dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = sLastUpdate_id;
                BOdtl.iConcurrency_id = 1;
                tran.Add(BOdtl);

                if (!isPrintLH)
                {
                    BLacc.updateAccTransRP(this, BOdtl, true, icount);
                    jalrabexBR.increaseRP(this, BOdtl);
                    DtlLogAdd(tran, BOdtl, Log_Id);
                }
                
                icount++;
            }
        }

        /// <summary>
        /// Queues one delete that removes every Dtl1 row for BOmain's company and number. For a
        /// posted record, it then reads those same rows now, while they still exist because tran
        /// has not run. It reverses each row's posting and decreases OCACBR, numbering lines from 1
        /// as insertDetails does.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, OCACBR jalrabexBR, RP BOmain)
        {
            int icount = 1;
            RPDtl1 dtl = new RPDtl1(cnSQL);
            dtl.TransType = VALNOLIATransTypeEnum.Delete;
            dtl.sCompanyCode = BOmain.sCompanyCode;
            dtl.sRPNum = BOmain.sRPNum;
            dtl.WhereFilter = RPDtl1.WhereFilters.FK_jalrabexRPDtl1_jalrabexRP;
            tran.Add(dtl);

            if (!BOmain.isPrintLH)
            {
                dtl.Open(false);
                while (dtl.Read())
                {
                    BLacc.updateAccTransRP(BOmain, dtl, false, icount);
                    jalrabexBR.decreaseRP(BOmain, dtl);
                    icount++;
                }
            }
        }

        /// <summary>
        /// Adds every DtlList2 line as a new row. A line with an empty chart code or a failing job
        /// code stops the save. Posted records also get ledger postings and log rows for each line,
        /// with the line number starting at 1.
        /// </summary>
        public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, int Log_Id, bool isInterface)
        {
            int icount = 1;

            foreach (DtlBO2 BOdtl in DtlList2)
            {
                if (BOdtl.sChartCode == "")
                {
                    Exception myEx = new Exception("Account Code cannot be blank");
                    throw myEx;
                }

                string x = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
                if (x != "")
                {
                    Exception myEx = new Exception(x);
                    throw myEx;
                }

                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
                BOdtl.sRPNum = sRPNum;
                BOdtl.dtInsert_dt = dtLastUpdate_dt;
                BOdtl.sInsert_id = sLastUpdate_id;
                BOdtl.dtLastUpdate_dt = dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = sLastUpdate_id;
                BOdtl.iConcurrency_id = 1;
                
                // Interface lines keep their sRPChartTax unless it holds the marker string also
                // tested for dtPostDate in tranInsert; all other lines have it derived from the
                // tax and chart codes.
                if (isInterface)
                {
                    if (BOdtl.sRPChartTax == "[|]") BOdtl.sRPChartTax = JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, BOdtl.sChartCode);
                }
                else
                    BOdtl.sRPChartTax = JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, BOdtl.sChartCode);

                tran.Add(BOdtl);

                if (!isPrintLH)
                {
                    BLacc.updateAccTransRP(this, BOdtl, true, icount);
                    DtlLogAdd(tran, BOdtl, Log_Id);
                }
                
                icount++;
            }
        }

        /// <summary>
        /// Deletes all Dtl2 rows for BOmain and, when the record was posted, reverses each row's
        /// posting. Unlike the Dtl1 version, OCACBR is not involved.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, RP BOmain)
        {
            int icount = 1;
            RPDtl2 dtl = new RPDtl2(cnSQL);
            dtl.TransType = VALNOLIATransTypeEnum.Delete;
            dtl.sCompanyCode = BOmain.sCompanyCode;
            dtl.sRPNum = BOmain.sRPNum;
            dtl.WhereFilter = RPDtl2.WhereFilters.FK_jalrabexRPDtl2_jalrabexRP;
            tran.Add(dtl);

            if (!BOmain.isPrintLH)
            {
                dtl.Open(false);
                while (dtl.Read())
                {
                    BLacc.updateAccTransRP(BOmain, dtl, false, icount);
                    icount++;
                }
            }
        }

        /// <summary>
        /// Adds every DtlList3 line, and rejects any line with an empty chart code. The AccountBL
        /// overload used here takes no line number.
        /// </summary>
        public void insertDetails3(VALNOLIATransaction tran, AccountBL BLacc, int Log_Id)
        {
            foreach (DtlBO3 BOdtl in DtlList3)
            {
                if (BOdtl.sChartCode == "")
                {
                    Exception myEx = new Exception("Account Code cannot be blank");
                    throw myEx;
                }

                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
                BOdtl.sRPNum = sRPNum;
                BOdtl.dtInsert_dt = dtLastUpdate_dt;
                BOdtl.sInsert_id = sLastUpdate_id;
                BOdtl.dtLastUpdate_dt = dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = sLastUpdate_id;
                BOdtl.iConcurrency_id = 1;
                tran.Add(BOdtl);

                if (!isPrintLH)
                {
                    BLacc.updateAccTransRP(this, BOdtl, true);
                    DtlLogAdd(tran, BOdtl, Log_Id);
                }
            }
        }

        /// <summary>
        /// Deletes all Dtl3 rows for BOmain and, when the record was posted, reverses each row's
        /// posting using the rows as read before tran runs.
        /// </summary>
        public void deleteDetails3(VALNOLIATransaction tran, AccountBL BLacc, RP BOmain)
        {
            RPDtl3 dtl = new RPDtl3(cnSQL);
            dtl.TransType = VALNOLIATransTypeEnum.Delete;
            dtl.sCompanyCode = BOmain.sCompanyCode;
            dtl.sRPNum = BOmain.sRPNum;
            dtl.WhereFilter = RPDtl3.WhereFilters.FK_jalrabexRPDtl3_jalrabexRP;
            tran.Add(dtl);

            if (!BOmain.isPrintLH)
            {
                dtl.Open(false);
                while (dtl.Read())
                    BLacc.updateAccTransRP(BOmain, dtl, false);
            }
        }

        /// <summary>
        /// Queues a snapshot of the current header in jalrabexRP_Log. It returns the new log key,
        /// which DtlLogAdd stores in each detail log row and which LoadByPK_Log and
        /// loadDsGridList_Log later look up.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            RP_Log BOlog = new RP_Log(cnSQL);
            BOlog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, BOlog);
            // The clone copied the live iRP_id, so the log row gets its own key here. Setting
            // PKGenerate to false then keeps that key when the row is written.
            BOlog.iRP_id = BOlog.GetNewPrimaryKey();
            BOlog.PKGenerate = false;
            // Version number of this snapshot: 1 on insert, and iConcurrency_id + 1 on update,
            // cancel and unvoid.
            BOlog.iModify_id = iModify;
            BOlog.dtInsert_dt = dtLastUpdate_dt;
            BOlog.sInsert_id = sLastUpdate_id;
            BOlog.dtLastUpdate_dt = dtLastUpdate_dt;
            BOlog.sLastUpdate_id = sLastUpdate_id;
            tran.Add(BOlog);

            return BOlog.iRP_id;
        }

        /// <summary>
        /// Queues a copy of one Dtl1 line in its log table, linked to the header snapshot through
        /// log_id.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            RPDtl1_Log BOdtl_log = new RPDtl1_Log(cnSQL);
            BOdtl_log.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, BOdtl_log);
            BOdtl_log.iRP_id = log_id;
            BOdtl_log.dtInsert_dt = dtLastUpdate_dt;
            BOdtl_log.sInsert_id = sLastUpdate_id;
            BOdtl_log.dtLastUpdate_dt = dtLastUpdate_dt;
            BOdtl_log.sLastUpdate_id = sLastUpdate_id;
            tran.Add(BOdtl_log);
        }

        /// <summary>
        /// Same as the Dtl1 version, for a Dtl2 line.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO2 BOdtl, int log_id)
        {
            RPDtl2_Log BOdtl_log = new RPDtl2_Log(cnSQL);
            BOdtl_log.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, BOdtl_log);
            BOdtl_log.iRP_id = log_id;
            BOdtl_log.dtInsert_dt = dtLastUpdate_dt;
            BOdtl_log.sInsert_id = sLastUpdate_id;
            BOdtl_log.dtLastUpdate_dt = dtLastUpdate_dt;
            BOdtl_log.sLastUpdate_id = sLastUpdate_id;
            tran.Add(BOdtl_log);
        }

        /// <summary>
        /// Same as the Dtl1 version, for a Dtl3 line.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO3 BOdtl, int log_id)
        {
            RPDtl3_Log BOdtl_log = new RPDtl3_Log(cnSQL);
            BOdtl_log.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, BOdtl_log);
            BOdtl_log.iRP_id = log_id;
            BOdtl_log.dtInsert_dt = dtLastUpdate_dt;
            BOdtl_log.sInsert_id = sLastUpdate_id;
            BOdtl_log.dtLastUpdate_dt = dtLastUpdate_dt;
            BOdtl_log.sLastUpdate_id = sLastUpdate_id;
            tran.Add(BOdtl_log);
        }

        #endregion
        #region Signature
        #endregion
        #region Report

        /// <summary>
        /// Builds the detail dataset for a printed document. There are three SELECTs, one per
        /// detail table, tagged iOrder 1, 2 and 3, joined with UNION and numbered in that order.
        /// isLog chooses between live tables joined on company and number, and log tables joined on
        /// iRP_id. sType "_02_" merges Dtl1 lines that share a reference. sType "_03_" splits each
        /// Dtl1 line into amount and tax taken from the referenced source document.
        /// </summary>
        public DataSet dsReportDetail(string sType, int iId, bool isLog)
        {
            string[] table;
            // table[0] is the header table, and table[1] to table[3] are the join clauses for the
            // three detail tables, all aliased dtl.
            if (isLog)
            {
                table = new string[] {
                    "jalrabexRP_Log",
                    "jalrabexRPDtl1_Log dtl ON p.iRP_id = dtl.iRP_id",
                    "jalrabexRPDtl2_Log dtl ON p.iRP_id = dtl.iRP_id",
                    "jalrabexRPDtl3_Log dtl ON p.iRP_id = dtl.iRP_id"
                };
            }
            else
            {
                table = new string[] {
                    "jalrabexRP",
                    "jalrabexRPDtl1 dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRPNum = dtl.sRPNum",
                    "jalrabexRPDtl2 dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRPNum = dtl.sRPNum",
                    "jalrabexRPDtl3 dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRPNum = dtl.sRPNum"
                };
            }

            string sql1 = "SELECT 1 AS iOrder, iRPDtl_id AS DetailId, dtDocuDate AS DetailDocuDate,";
            sql1 += Environment.NewLine + "sRPDtlRef AS DetailDocu, sRPDtlRefNum AS DetailRef,";
            // For receipts the reference alone is shown; otherwise the reference number is added
            // in brackets, with NULL shown as empty.
            sql1 += Environment.NewLine + "CASE WHEN isRPReceipt = 1 THEN sRPDtlRef ELSE sRPDtlRef + ' (' + ISNULL(sRPDtlRefNum, '') + ')' END AS DetailInfo,";
            sql1 += Environment.NewLine + "sRPDtlDescription AS DetailDescription, NULL AS DetailTax, sJobCode AS DetailJob, 0 AS DetailDiscountTotal,";
            // In "_03_", the document's amounts are used, and their sign follows the payment. With
            // a payment of -50 against a document with nTAmt 100 and nTGst 7, DetailTAmt is -100
            // and DetailTGst is -7. DetailTTotal stays at the paid -50.
            if (sType == "_03_")
            {
                sql1 += Environment.NewLine + "CASE WHEN nRPDtlPayTAmt < 0 THEN -nTAmt ELSE nTAmt END AS DetailTAmt, CASE WHEN nRPDtlPayTAmt < 0 THEN -nTGst ELSE nTGst END AS DetailTGst, nRPDtlPayTAmt AS DetailTTotal,";
                sql1 += Environment.NewLine + "CASE WHEN nRPDtlPayTAmt < 0 THEN -nLAmt ELSE nLAmt END AS DetailLAmt, CASE WHEN nRPDtlPayTAmt < 0 THEN -nLGst ELSE nLGst END AS DetailLGst, nRPDtlPayAAmt AS DetailLTotal";
            }
            else
            {
                sql1 += Environment.NewLine + "nRPDtlPayTAmt AS DetailTAmt, 0 AS DetailTGst, nRPDtlPayTAmt AS DetailTTotal,";
                sql1 += Environment.NewLine + "nRPDtlPayAAmt AS DetailLAmt, 0 AS DetailLGst, nRPDtlPayAAmt AS DetailLTotal";
            }
            sql1 += Environment.NewLine + "FROM " + table[0] + " p";
            // In "_02_", Dtl1 lines with the same type, reference and reference number are summed
            // into one line. That line keeps the lowest iRPDtl_id and that line's description. Two
            // lines for the same reference paying 30 and 20 print as one line of 50.
            if (sType == "_02_")
            {
                sql1 += Environment.NewLine + "LEFT OUTER JOIN (";
                // Merged lines carry no job code, so DetailJob is NULL for every "_02_" Dtl1 line.
                sql1 += Environment.NewLine + "  SELECT a.*, sRPDtlDescription, NULL AS sJobCode";
                sql1 += Environment.NewLine + "  FROM (";
                if (isLog)
                {
                    sql1 += Environment.NewLine + "    SELECT iRP_id, sCompanyCode, sRPDtlType, sRPDtlRef, sRPDtlRefNum, MIN(iRPDtl_id) AS iRPDtl_id, ";
                    sql1 += Environment.NewLine + "    SUM(nRPDtlPayTAmt) AS nRPDtlPayTAmt, SUM(nRPDtlPayAAmt) AS nRPDtlPayAAmt";
                    sql1 += Environment.NewLine + "    FROM jalrabexRPDtl1_Log";
                    sql1 += Environment.NewLine + "    GROUP BY iRP_id, sCompanyCode, sRPDtlType, sRPDtlRef, sRPDtlRefNum";
                    sql1 += Environment.NewLine + "    ) a";
                    sql1 += Environment.NewLine + "    LEFT OUTER JOIN jalrabexRPDtl1_Log b ON a.iRPDtl_id = b.iRPDtl_id";
                    sql1 += Environment.NewLine + ") dtl ON p.iRP_id = dtl.iRP_id";
                }
                else
                {
                    sql1 += Environment.NewLine + "    SELECT sCompanyCode, sRPNum, sRPDtlType, sRPDtlRef, sRPDtlRefNum, MIN(iRPDtl_id) AS iRPDtl_id,";
                    sql1 += Environment.NewLine + "    SUM(nRPDtlPayTAmt) AS nRPDtlPayTAmt, SUM(nRPDtlPayAAmt) AS nRPDtlPayAAmt";
                    sql1 += Environment.NewLine + "    FROM jalrabexRPDtl1";
                    sql1 += Environment.NewLine + "    GROUP BY sCompanyCode, sRPNum, sRPDtlType, sRPDtlRef, sRPDtlRefNum";
                    sql1 += Environment.NewLine + "    ) a";
                    sql1 += Environment.NewLine + "    LEFT OUTER JOIN jalrabexRPDtl1 b ON a.iRPDtl_id = b.iRPDtl_id";
                    sql1 += Environment.NewLine + ") dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRPNum = dtl.sRPNum";
                }
            }
            else
                sql1 += Environment.NewLine + "LEFT OUTER JOIN " + table[1];
            // doc combines the three document sources and computes the type code for each from its
            // flags. A line matches only when its sRPDtlType equals the computed code and its
            // reference equals the document number.
            sql1 += Environment.NewLine + "LEFT OUTER JOIN (";
            if (sType == "_03_")
            {
                // In "_03_", each source document is summed per job code. The join below also
                // matches ISNULL(job, ''), so a line without a job code pairs with the part of the
                // document that has none.
                sql1 += Environment.NewLine + "  SELECT a.sCompanyCode, a.sIVNum AS sDocuNum, CASE WHEN isIVOpen = 1 THEN 'OI' ELSE 'IV' END AS sDocuType, dtIVDate AS dtDocuDate, ISNULL(sJobCode, '') AS sDocuJob,";
                sql1 += Environment.NewLine + "  SUM(b.nIVDtlTAmt) AS nTAmt, SUM(b.nIVDtlTGst) AS nTGst, SUM(b.nIVDtlLAmt) AS nLAmt, SUM(b.nIVDtlLGst) AS nLGst";
                sql1 += Environment.NewLine + "  FROM jalrabexIV a LEFT OUTER JOIN jalrabexIVDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sIVNum = b.sIVNum";
                sql1 += Environment.NewLine + "  GROUP BY a.sCompanyCode, a.sIVNum, dtIVDate, isIVOpen, sJobCode";
                sql1 += Environment.NewLine + "  UNION ALL";
                sql1 += Environment.NewLine + "  SELECT a.sCompanyCode, a.sSINum AS sDocuNum, CASE WHEN isSIOpen = 1 THEN 'OS' ELSE 'SI' END AS sDocuType, dtSIDate AS dtDocuDate, ISNULL(sJobCode, '') AS sDocuJob,";
                sql1 += Environment.NewLine + "  SUM(b.nSIDtlTAmt) AS nTAmt, SUM(b.nSIDtlTGst) AS nTGst, SUM(b.nSIDtlLAmt) AS nLAmt, SUM(b.nSIDtlLGst) AS nLGst";
                sql1 += Environment.NewLine + "  FROM jalrabexSI a LEFT OUTER JOIN jalrabexSIDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sSINum = b.sSINum";
                sql1 += Environment.NewLine + "  GROUP BY a.sCompanyCode, a.sSINum, dtSIDate, isSIOpen, sJobCode";
                sql1 += Environment.NewLine + "  UNION ALL";
                sql1 += Environment.NewLine + "  SELECT a.sCompanyCode, a.sCDNum AS sDocuNum, CASE WHEN isCDCustomer = 1 THEN (CASE WHEN isCDDebit = 1 THEN 'DN' ELSE 'CN' END) ELSE (CASE WHEN isCDDebit = 1 THEN 'SD' ELSE 'SC' END) END AS sDocuType, dtCDDate AS dtDocuDate, ISNULL(sJobCode, '') AS sDocuJob,";
                sql1 += Environment.NewLine + "  SUM(b.nCDDtlTAmt) AS nTAmt, SUM(b.nCDDtlTGst) AS nTGst, SUM(b.nCDDtlLAmt) AS nLAmt, SUM(b.nCDDtlLGst) AS nLGst";
                sql1 += Environment.NewLine + "  FROM jalrabexCD a LEFT OUTER JOIN jalrabexCDDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sCDNum = b.sCDNum";
                sql1 += Environment.NewLine + "  GROUP BY a.sCompanyCode, a.sCDNum, dtCDDate, isCDCustomer, isCDDebit, sJobCode";
                sql1 += Environment.NewLine + ") doc ON dtl.sCompanyCode = doc.sCompanyCode AND dtl.sRPDtlRef = doc.sDocuNum AND dtl.sRPDtlType = doc.sDocuType AND ISNULL(dtl.sJobCode, '') = doc.sDocuJob";
            }
            else
            {
                sql1 += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, CASE WHEN isIVOpen = 1 THEN 'OI' ELSE 'IV' END AS sDocuType, sIVNum AS sDocuNum, dtIVDate AS dtDocuDate FROM jalrabexIV";
                sql1 += Environment.NewLine + "  UNION ALL";
                sql1 += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, CASE WHEN isSIOpen = 1 THEN 'OS' ELSE 'SI' END AS sDocuType, sSINum AS sDocuNum, dtSIDate AS dtDocuDate FROM jalrabexSI";
                sql1 += Environment.NewLine + "  UNION ALL";
                sql1 += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, CASE WHEN isCDCustomer = 1 THEN (CASE WHEN isCDDebit = 1 THEN 'DN' ELSE 'CN' END) ELSE (CASE WHEN isCDDebit = 1 THEN 'SD' ELSE 'SC' END) END AS sDocuType, sCDNum AS sDocuNum, dtCDDate AS dtDocuDate FROM jalrabexCD";
                sql1 += Environment.NewLine + ") doc ON dtl.sCompanyCode = doc.sCompanyCode AND dtl.sRPDtlRef = doc.sDocuNum AND dtl.sRPDtlType = doc.sDocuType";
            }
            // The LEFT JOIN returns a row with NULL detail columns for a header with no lines. The
            // IS NOT NULL test drops that row. iId is an integer, so it is embedded without
            // quotes.
            sql1 += Environment.NewLine + "WHERE iRPDtl_id IS NOT NULL AND p.iRP_id = " + iId.ToString();

            // Dtl2 lines show the chart code joined to its description. When the chart code is not
            // found in jalrabexChart, DetailInfo is NULL, because the concatenation includes a
            // NULL.
            string sql2 = "SELECT 2 AS iOrder, iRPDtl_id AS DetailId, dtRPDtlDate AS DetailDocuDate,";
            sql2 += Environment.NewLine + "sRPDtlInvoice AS DetailDocu, NULL AS DetailRef, dtl.sChartCode + ' - ' + sChartDescription AS DetailInfo,";
            sql2 += Environment.NewLine + "sRPDtlDescription AS DetailDescription, sTaxCode AS DetailTax,sJobCode AS DetailJob, 0 AS DetailDiscountTotal,";
            sql2 += Environment.NewLine + "nRPDtlTAmt AS DetailTAmt, nRPDtlTGst AS DetailTGst, nRPDtlTTotal AS DetailTTotal,  ";
            sql2 += Environment.NewLine + "nRPDtlLAmt AS DetailLAmt, nRPDtlLGst AS DetailLGst, nRPDtlLTotal AS DetailLTotal";
            sql2 += Environment.NewLine + "FROM " + table[0] + " p";
            sql2 += Environment.NewLine + "LEFT OUTER JOIN " + table[2];
            sql2 += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON dtl.sChartCode = coa.sChartCode";
            sql2 += Environment.NewLine + "WHERE iRPDtl_id IS NOT NULL AND p.iRP_id = " + iId.ToString();

            // Dtl3 lines have no document, tax or job, so those columns are NULL and the amounts
            // are the payment values.
            string sql3 = "SELECT 3 AS iOrder, iRPDtl_id AS DetailId, Null AS DetailDocuDate,";
            sql3 += Environment.NewLine + "NULL AS DetailDocu, NULL AS DetailRef, dtl.sChartCode + ' - ' + sChartDescription AS DetailInfo,";
            sql3 += Environment.NewLine + "sRPDtlDescription AS DetailDescription, NULL AS DetailTax, NULL AS DetailJob, 0 AS DetailDiscountTotal,";
            sql3 += Environment.NewLine + "nRPDtlPayTAmt AS DetailTAmt, 0 AS DetailTGst, nRPDtlPayTAmt AS DetailTTotal,  ";
            sql3 += Environment.NewLine + "nRPDtlPayAAmt AS DetailLAmt, 0 AS DetailLGst, nRPDtlPayAAmt AS DetailLTotal";
            sql3 += Environment.NewLine + "FROM " + table[0] + " p";
            sql3 += Environment.NewLine + "LEFT OUTER JOIN " + table[3];
            sql3 += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON dtl.sChartCode = coa.sChartCode";
            sql3 += Environment.NewLine + "WHERE iRPDtl_id IS NOT NULL AND p.iRP_id = " + iId.ToString();

            // UNION also drops rows that are exact duplicates. DetailSN numbers the remaining rows
            // 1, 2, 3 and so on: all Dtl1 lines first, then Dtl2, then Dtl3, each group by
            // DetailId.
            string sql = "SELECT dtl.*, ROW_NUMBER() OVER(ORDER BY iOrder, DetailId) AS DetailSN, sJobLocation AS DetailJobLocation FROM (";
            sql += Environment.NewLine + sql1;
            sql += Environment.NewLine + "UNION";
            sql += Environment.NewLine + sql2;
            sql += Environment.NewLine + "UNION";
            sql += Environment.NewLine + sql3;
            sql += Environment.NewLine + ") dtl";
            sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexJob job ON dtl.DetailJob = job.sJobCode";
            sql += Environment.NewLine + "ORDER BY iOrder, DetailId";

            return JALRABEXUtility.getDataSet(sql, false);
        }

        public DataSet dsReportDetail(RP BOhead, string sType, string sQueryCode)
        {
            string sqlTemp = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);
            
            if ((sqlTemp == "") || (sqlTemp == "_01_") || (sqlTemp == "_02_") || (sqlTemp == "_03_"))
                return dsReportDetail(sqlTemp, BOhead.iRP_id, false);
            else
            {
                sqlTemp = sqlTemp.Replace("@Condition", " WHERE jalrabexRPDtl1.sCompanyCode = '" + sqlEscape(BOhead.sCompanyCode) +
                                          "' AND jalrabexRPDtl1.sRPNum = '" + sqlEscape(BOhead.sRPNum) + "' ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sqlTemp, false), false, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Returns report parameters as "name=value" strings for the given header. These are the
        /// document fields, stamps, company, partner, currency and payment mode details, plus
        /// totals built by getDetailParameterList from the stored detail rows.
        /// </summary>
        public List<string> ReportParameterList(RP BOhead, DataSet ds, string sDocuType, string sLayout)
        {
            List<string> ReportParameter = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            ReportParameter.Add("sDocuNum=" + BOhead.sRPNum);
            // The document date is converted and formatted with the user's date format.
            ReportParameter.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtRPDate).ToString(CurrentAccess.sDateFormat));
            ReportParameter.Add("sDocuRef=" + BOhead.sRPRef);
            ReportParameter.Add("sDocuRemark=" + BOhead.sRPRemark);
            ReportParameter.Add("sDocuTitle=" + BOhead.sDocuTitle);
            ReportParameter.Add("sDocuRef1=" + BOhead.sDocuRef1);
            ReportParameter.Add("sDocuRef2=" + BOhead.sDocuRef2);
            ReportParameter.Add("sDocuRef3=" + BOhead.sDocuRef3);
            ReportParameter.Add("sDocuRef4=" + BOhead.sDocuRef4);
            ReportParameter.Add("sDocuRef5=" + BOhead.sDocuRef5);
            ReportParameter.Add("sDocuExchange=" + BOhead.nRPExchange);
            // Bank charges are formatted for the document currency, and the received amount for
            // its own transaction currency.
            ReportParameter.Add("sBankCharges=" + BOhead.nRPCharges.ToString(JALRABEXUtility.getDecimalFormat(BOhead.sCurrencyCode, true)));
            ReportParameter.Add("sReceivedAmount=" + BOhead.nRPTransAmount.ToString(JALRABEXUtility.getDecimalFormat(BOhead.sRPTransCurrency, true)));
            ReportParameter.Add("sInsertId=" + BOhead.sInsert_id);
            ReportParameter.Add("sInsertDate=" + BOhead.dtInsert_dt);
            ReportParameter.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            ReportParameter.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
            JALRABEXReportLayout.getCompanyInfo(ReportParameter, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(ReportParameter, sDocuType, sLayout);
            // A typed name takes priority. Only when sRPName is empty is the name looked up from
            // the partner record.
            if (BOhead.sRPName != "")
                ReportParameter.Add("sBPName=" + BOhead.sRPName);
            else
                JALRABEXReportLayout.getBPInfo(ReportParameter, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(ReportParameter, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getCurrencyInfo(ReportParameter, BOhead.sCurrencyCode);
            JALRABEXReportLayout.getReceiveCurrencyInfo(ReportParameter, BOhead.sRPTransCurrency);
            JALRABEXReportLayout.getPaymentModeInfo(ReportParameter, BOhead.sRPMode);
            // Amt must be filled before addAmountToParamater turns its totals into parameters.
            getDetailParameterList(BOhead, ReportParameter, Amt);
            Amt.addAmountToParamater(ReportParameter, BOhead.sCurrencyCode);

            return ReportParameter;
        }

        /// <summary>
        /// Reads the stored detail amounts in three groups: each Dtl1 line (iOrder 1), Dtl2 summed
        /// per job and tax code (iOrder 2), and each Dtl3 line (iOrder 3). The totals are added
        /// into Amt. For example, Dtl1 lines of 100 and 50, one Dtl2 group of 200 plus 14 tax, and
        /// a Dtl3 line of -5 give TradeTotal 150, MiscTotal 214, BankTotal -5, Subtotal 345, Gst 14
        /// and Total 359.
        /// </summary>
        public void getDetailParameterList(RP BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> Job = new List<string>();
            List<string> Tax = new List<string>();

            string sql = "SELECT 1 AS iOrder, '' AS DetailJob, '' AS DetailTax, nRPDtlPayTAmt AS DetailTAmt, 0 AS DetailTGst, nRPDtlPayTAmt AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexRPDtl1";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlEscape(BOhead.sCompanyCode) + "' AND sRPNum = '" + sqlEscape(BOhead.sRPNum) + "'";
            sql += Environment.NewLine + "UNION ALL";
            sql += Environment.NewLine + "SELECT 2 AS iOrder, sJobCode AS DetailJob, sTaxCode AS DetailTax, SUM(nRPDtlTAmt) AS DetailTAmt, SUM(nRPDtlTGst) AS DetailTGst, SUM(nRPDtlTTotal) AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexRPDtl2";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlEscape(BOhead.sCompanyCode) + "' AND sRPNum = '" + sqlEscape(BOhead.sRPNum) + "'";
            sql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            sql += Environment.NewLine + "UNION ALL";
            sql += Environment.NewLine + "SELECT 3 AS iOrder, '' AS DetailJob, '' AS DetailTax, nRPDtlPayTAmt AS DetailTAmt, 0 AS DetailTGst, nRPDtlPayTAmt AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexRPDtl3";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlEscape(BOhead.sCompanyCode) + "' AND sRPNum = '" + sqlEscape(BOhead.sRPNum) + "'";

            DataSet ds = JALRABEXUtility.getDataSet(sql, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Adding "" turns a DBNull value into an empty string. Empty codes are skipped,
                // and a code already in the list is not added again, so each job and tax code
                // appears once.
                if (((dr["DetailJob"] + "") != "") && (!Job.Contains(dr["DetailJob"] + ""))) Job.Add(dr["DetailJob"] + "");
                if (((dr["DetailTax"] + "") != "") && (!Tax.Contains(dr["DetailTax"] + ""))) Tax.Add(dr["DetailTax"] + "");

                int iOrder = JALRABEXConvert.ToInt32(dr["iOrder"]);
                if (iOrder == 1)
                    Amt.TradeTotal += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                else if (iOrder == 2)
                {
                    Amt.MiscSubtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                    Amt.MiscGst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                    Amt.MiscTotal += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                }
                else if (iOrder == 3)
                    Amt.BankTotal += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                // The overall totals take every row, whatever its group, so Subtotal, Gst and
                // Total cover all three detail tables.
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
            }

            // The collected job codes and the tax percent derived from the tax codes go into the
            // same parameter list.
            JALRABEXUtility.getJobList(sList, Job);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(Tax));
        }
        
        public DataSet dsReportDetail(RP_Log BOhead, string sType, string sQueryCode)
        {
            string sqlTemp = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);

            if ((sqlTemp == "") || (sqlTemp == "_01_") || (sqlTemp == "_02_") || (sqlTemp == "_03_"))
                return dsReportDetail(sqlTemp, BOhead.iRP_id, true);
            else
            {
                sqlTemp = sqlTemp.Replace("@Condition", " WHERE jalrabexRPDtl_Log.iRP_id = " + BOhead.iRP_id + " ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sqlTemp, false), false, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Same parameters as the live version, but read from a logged header snapshot and its
        /// logged details.
        /// </summary>
        public List<string> ReportParameterList(RP_Log BOhead, DataSet ds, string sDocuType, string sLayout)
        {
            List<string> ReportParameter = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            ReportParameter.Add("sDocuNum=" + BOhead.sRPNum);
            ReportParameter.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtRPDate).ToString(CurrentAccess.sDateFormat));
            ReportParameter.Add("sDocuRef=" + BOhead.sRPRef);
            ReportParameter.Add("sDocuRemark=" + BOhead.sRPRemark);
            ReportParameter.Add("sDocuTitle=" + BOhead.sDocuTitle);
            ReportParameter.Add("sDocuRef1=" + BOhead.sDocuRef1);
            ReportParameter.Add("sDocuRef2=" + BOhead.sDocuRef2);
            ReportParameter.Add("sDocuRef3=" + BOhead.sDocuRef3);
            ReportParameter.Add("sDocuRef4=" + BOhead.sDocuRef4);
            ReportParameter.Add("sDocuRef5=" + BOhead.sDocuRef5);
            ReportParameter.Add("sDocuExchange=" + BOhead.nRPExchange);
            ReportParameter.Add("sBankCharges=" + BOhead.nRPCharges.ToString(JALRABEXUtility.getDecimalFormat(BOhead.sCurrencyCode, true)));
            ReportParameter.Add("sReceivedAmount=" + BOhead.nRPTransAmount.ToString(JALRABEXUtility.getDecimalFormat(BOhead.sRPTransCurrency, true)));
            ReportParameter.Add("sInsertId=" + BOhead.sInsert_id);
            ReportParameter.Add("sInsertDate=" + BOhead.dtInsert_dt);
            ReportParameter.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            ReportParameter.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
            JALRABEXReportLayout.getCompanyInfo(ReportParameter, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(ReportParameter, sDocuType, sLayout);
            if (BOhead.sRPName != "")
                ReportParameter.Add("sBPName=" + BOhead.sRPName);
            else
                JALRABEXReportLayout.getBPInfo(ReportParameter, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(ReportParameter, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getCurrencyInfo(ReportParameter, BOhead.sCurrencyCode);
            JALRABEXReportLayout.getReceiveCurrencyInfo(ReportParameter, BOhead.sRPTransCurrency);
            JALRABEXReportLayout.getPaymentModeInfo(ReportParameter, BOhead.sRPMode);
            getDetailParameterList(BOhead, ReportParameter, Amt);
            Amt.addAmountToParamater(ReportParameter, BOhead.sCurrencyCode);

            return ReportParameter;
        }

        /// <summary>
        /// Same totals as the live version, but read from the log tables by log key. Dtl1 and Dtl3
        /// are summed into a single row each. An aggregate without GROUP BY still returns one row
        /// when nothing matches, so ISNULL turns an empty table into a row of zeros.
        /// </summary>
        public void getDetailParameterList(RP_Log BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> Job = new List<string>();
            List<string> Tax = new List<string>();

            string sql = "SELECT 1 AS iOrder, '' AS DetailJob, '' AS DetailTax, ISNULL(SUM(nRPDtlPayTAmt), 0) AS DetailTAmt, 0 AS DetailTGst, ISNULL(SUM(nRPDtlPayTAmt), 0) AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexRPDtl1_Log";
            sql += Environment.NewLine + "WHERE iRP_id = " + BOhead.iRP_id.ToString();
            sql += Environment.NewLine + "UNION ALL";
            sql += Environment.NewLine + "SELECT 2 AS iOrder, sJobCode AS DetailJob, sTaxCode AS DetailTax, ISNULL(SUM(nRPDtlTAmt), 0) AS DetailTAmt, ISNULL(SUM(nRPDtlTGst), 0) AS DetailTGst, ISNULL(SUM(nRPDtlTTotal), 0) AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexRPDtl2_Log";
            sql += Environment.NewLine + "WHERE iRP_id = " + BOhead.iRP_id.ToString();
            sql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            sql += Environment.NewLine + "UNION ALL";
            sql += Environment.NewLine + "SELECT 3 AS iOrder, '' AS DetailJob, '' AS DetailTax, ISNULL(SUM(nRPDtlPayTAmt), 0) AS DetailTAmt, 0 AS DetailTGst, ISNULL(SUM(nRPDtlPayTAmt), 0) AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexRPDtl3_Log";
            sql += Environment.NewLine + "WHERE iRP_id = " + BOhead.iRP_id.ToString();

            DataSet ds = JALRABEXUtility.getDataSet(sql, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (((dr["DetailJob"] + "") != "") && (!Job.Contains(dr["DetailJob"] + ""))) Job.Add(dr["DetailJob"] + "");
                if (((dr["DetailTax"] + "") != "") && (!Tax.Contains(dr["DetailTax"] + ""))) Tax.Add(dr["DetailTax"] + "");

                int iOrder = JALRABEXConvert.ToInt32(dr["iOrder"]);
                if (iOrder == 1)
                    Amt.TradeTotal += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                else if (iOrder == 2)
                {
                    Amt.MiscSubtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                    Amt.MiscGst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                    Amt.MiscTotal += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                }
                else if (iOrder == 3)
                    Amt.BankTotal += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
            }

            JALRABEXUtility.getJobList(sList, Job);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(Tax));
        }

        #endregion

        /// <summary>
        /// Maps the receipt flag to the two-letter type used for numbering and posting.
        /// </summary>
        public string getRPType(bool isReceipt)
        {
            if (isReceipt)
                return "RV";
            else
                return "PV";
        }

        /// <summary>
        /// Lists the number and key of every non-void, non-misc record for the user's company,
        /// ordered by number. "RV" keeps receipts and "PV" keeps the rest. Any other sType adds no
        /// receipt filter, so both kinds are listed.
        /// </summary>
        public JALRABEXListItem[] loadSampleList(string sType)
        {
            RP BOsample = new RP(cnSQL);
            BOsample.WhereFilter = RP.WhereFilters.ISCDWhereCustom;

			string condition = " WHERE sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "' AND isRPVoid = 0 AND isRPMisc = 0 ";
            switch (sType)
            {
                case "RV":
					condition += "AND isRPReceipt = 1 ";
                    break;
                case "PV":
                    condition += "AND isRPReceipt = 0 ";
                    break;
            }
            BOsample.VALNOLIAWhereCustom = condition;

            BOsample.OrderByFilter = RP.OrderByFilters.ISCDOrderByCustom;
            BOsample.VALNOLIAOrderByCustom = " sRPNum ";
            BOsample.Open(false);

            // The untyped ArrayList is turned into a JALRABEXListItem array on return.
            System.Collections.ArrayList sampleList = new System.Collections.ArrayList();
            while (BOsample.Read())
                sampleList.Add(new JALRABEXListItem(BOsample.iRP_id, BOsample.sRPNum));
            return (JALRABEXListItem[])sampleList.ToArray(typeof(JALRABEXListItem));
        }

        /// <summary>
        /// Takes the first pending misc import row of the requested kind (status '0'). It copies
        /// that row onto this object and rebuilds only DtlList2 from the import detail table. It
        /// returns false, changing nothing, when no row is pending. For an sType other than RV or
        /// PV, the custom filter keeps whatever value it held before.
        /// </summary>
        public bool getNextImport(string sType)
        {
            Import.WhereFilter = RP_Import.WhereFilters.VALNOLIAWhereCustom;
            switch (sType)
            {
                case "RV":
                    Import.VALNOLIAWhereCustom = "WHERE isRPReceipt = 1 AND isRPMisc = 1 AND sImportStatus = '0'";
                    break;
                case "PV":
                    Import.VALNOLIAWhereCustom = "WHERE isRPReceipt = 0 AND isRPMisc = 1 AND sImportStatus = '0'";
                    break;
            }
            Import.Open(false);

            if (!Import.Read()) return false;

            JALRABEXUtility.CloneDCObj(Import, this);

            // All three lists are cleared, so data from an earlier record does not mix in. Only
            // DtlList2 is refilled, so imported records save with no Dtl1 or Dtl3 lines.
            DtlList.Clear();
            DtlList2.Clear();
            DtlList3.Clear();
            int icount = 0;

            RPDtl2_Import Dtl2 = new RPDtl2_Import(cnSQL);
            Dtl2.WhereFilter = RPDtl2_Import.WhereFilters.iRP_id;
            Dtl2.iRP_id = Import.iRP_id;
            Dtl2.Open(false);

            while (Dtl2.Read())
            {
                DtlList2.Add(new DtlBO2());
                JALRABEXUtility.CloneDCObj(Dtl2, DtlList2[icount]);
                icount++;
            }

            return true;
        }

        /// <summary>
        /// Marks the import row last read by getNextImport with status "1", so the next
        /// getNextImport call no longer finds it. Call it only after getNextImport has returned
        /// true.
        /// </summary>
        public void setImportStatus()
        {
            Import.sImportStatus = "1";
            Import.UpdateByPK(Import.iRP_id);
        }
        
        /// <summary>
        /// Same total as getTotalAmt, formatted for the header's currency.
        /// </summary>
        public string getTotalAmount()
        {
            return JALRABEXUtility.convertAmountToCurrencyFormat(sCurrencyCode, getTotalAmt());
        }

        /// <summary>
        /// Adds the stored totals of the three detail tables for this object's company and number.
        /// It reads the database, not the in-memory lists, so unsaved edits are not included. The
        /// amounts used match those in the list query: the Dtl1 and Dtl3 payment amounts and the
        /// Dtl2 totals.
        /// </summary>
        public decimal getTotalAmt()
        {
            decimal nAmt;
            nAmt = 0;

            string sql = "SELECT SUM(nRPDtlPayTAmt) AS nTotal FROM jalrabexRPDtl1 WHERE sCompanyCode = '" + sqlEscape(sCompanyCode) +
                        "' AND sRPNum = '" + sqlEscape(sRPNum) + "' ";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            foreach (DataRow dr in dt.Rows) nAmt += JALRABEXConvert.ToDecimal(dr["nTotal"]);
            sql = "SELECT SUM(nRPDtlTTotal) AS nTotal FROM jalrabexRPDtl2 WHERE sCompanyCode = '" + sqlEscape(sCompanyCode) +
                  "' AND sRPNum = '" + sqlEscape(sRPNum) + "' ";
            dt = JALRABEXUtility.getDataTable(sql, false);
            foreach (DataRow dr in dt.Rows) nAmt += JALRABEXConvert.ToDecimal(dr["nTotal"]);
            sql = "SELECT SUM(nRPDtlPayTAmt) AS nTotal FROM jalrabexRPDtl3 WHERE sCompanyCode = '" + sqlEscape(sCompanyCode) +
                  "' AND sRPNum = '" + sqlEscape(sRPNum) + "' ";
            dt = JALRABEXUtility.getDataTable(sql, false);
            foreach (DataRow dr in dt.Rows) nAmt += JALRABEXConvert.ToDecimal(dr["nTotal"]);

            return nAmt;
        }

        /// <summary>
        /// Element type of DtlList. The parameterless constructor is the one used when the lists
        /// are filled from a reader.
        /// </summary>
        public class DtlBO : RPDtl1
        {
            public DtlBO() : base() { }
            public DtlBO(SqlConnection cn) : base(cn) { }
        }

        /// <summary>
        /// Element type of DtlList2; it adds only constructors to its base.
        /// </summary>
        public class DtlBO2 : RPDtl2
        {
            public DtlBO2() : base() { }
            public DtlBO2(SqlConnection cn) : base(cn) { }
        }

        /// <summary>
        /// Element type of DtlList3; it adds only constructors to its base.
        /// </summary>
        public class DtlBO3 : RPDtl3
        {
            public DtlBO3() : base() { }
            public DtlBO3(SqlConnection cn) : base(cn) { }
        }
    }
}
