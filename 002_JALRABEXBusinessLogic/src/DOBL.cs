/*
 * Reads, saves, voids and reports on DO headers and their detail lines for the current company.
 * Loading fills the inherited header fields and DtlList. tranInsert, tranUpdate, tranCancel and
 * tranUnVoid queue the header, its log copy, the detail rows, stock changes and rule checks on one
 * VALNOLIATransaction, and call Execute only once every check before it has passed. tranUpdate
 * expects LoadByPK to have run first, because iMaxLine is only set there and the stored
 * concurrency id and number are compared with this object's. The grid loaders put their result in
 * dtGridList, and the report methods build detail datasets and name=value parameter lists from the
 * saved rows.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// Adds the detail list, grid loaders and transaction routines to DO. Header fields such as
    /// sDONum, sCompanyCode, isPrintLH and iConcurrency_id are used throughout but are not declared
    /// here.
    /// </summary>
    public class DOBL : DO
    {
        #region "Class Private Variables"

        /// <summary>
        /// Holds the result of the most recent loadDsGridList or loadDsGridList_Log call; each call
        /// replaces it.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Column layout for the grid list, created in the constructor.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Column widths, matched by position to the six columns of dsGridList.
        /// </summary>
        public List<int> dsGridListWidth;

        /// <summary>
        /// Highest iDODtlLine seen by LoadByPK; tranUpdate numbers unnumbered new lines from
        /// iMaxLine + 1.
        /// </summary>
        private int iMaxLine;
        /// <summary>
        /// Connection used by the detail readers, log objects, stock objects and rule objects that
        /// each method creates.
        /// </summary>
        private SqlConnection cnSQL;

        #endregion

        #region "Business Objects"

        /// <summary>
        /// Detail lines of the loaded DO, in iDODtl_id order after a load. insertDetails writes
        /// every entry, and isInfoModified compares them by position. Each entry is a DtlBO, which
        /// adds nothing to DODtl; the load loops use its parameterless constructor and then
        /// CloneDCObj copies the read values in.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();

        /// <summary>
        /// For each detail object
        /// </summary>
        public class DtlBO : DODtl
        {
            /// <summary>
            /// Standard constructor
            /// </summary>
            public DtlBO()
                : base()
            {
            }
            /// <summary>
            /// Constructor to set the connection object
            /// </summary>
            /// <param name="cn">database connection</param>
            public DtlBO(SqlConnection cn)
                : base(cn)
            {
            }
        }
        #endregion

        #region "Class Constructor"

        /// <summary>
        /// Constructor for DOBL
        /// </summary>
        /// <param name="cn">Database Connection</param>
        public DOBL(SqlConnection cn)
            : base(cn)
        {
            // Stored so later methods can open their own readers and helper objects on the same
            // connection.
            cnSQL = cn;

            // Grid columns are passed to createDataSet as text specs, one per column.
            dsGridList = JALRABEXUtility.createDataSet(new String[] { "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided" });

            // One width per column in the order listed above; for example, index 2 (Document) gets
            // 120.
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(80);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(140);
            dsGridListWidth.Add(0);
        }

        #endregion

        #region "Transaction Functions"

        public void resetConnection()
        {
        }

        #endregion

        #region "Class Public Methods"

        /// <summary>
        /// Escape a text value for use inside a SQL string literal.
        /// </summary>
        /// <param name="sValue">text value</param>
        /// <returns>escaped text</returns>
        private static string sqlText(string sValue)
        {
            // Doubles each single quote so the value stays inside the surrounding SQL literal; for
            // example, O'Neil becomes O''Neil. A null value comes back as null.
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Load the data grid list.
        /// </summary>
        public void loadDsGridList(string sWhere)
        {
            // Builds a list with one row per DO. The inner query z yields one row per detail line,
            // and the outer GROUP BY folds those rows back together.
            string sSql;

            // Whatever getFormbaseGrdListRecordCount returns is placed right after SELECT, ahead
            // of the Id column.
            sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iDO_id AS Id, dtDODate AS dtDate, a.sDONum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sDORef AS sRef, sDOSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            sSql += Environment.NewLine + "  CASE WHEN isDOVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            sSql += Environment.NewLine + "  sDODtlDescription AS sDescription,sJobCode, sDODtlRemark AS sRemark, sStockLot AS sLot,";
            sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
            sSql += Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr";
            sSql += Environment.NewLine + "  FROM jalrabexDO a";
            // Joining the detail lines here gives z one row per line, so detail columns such as
            // sDescription, sJobCode and sLot can be used in sWhere.
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexDODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sDONum = b.sDONum";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            // Totals come from this per-DO aggregate rather than from b, so the line join does not
            // multiply them. A DO with three lines totalling 300 gives three z rows that each
            // carry nAmt 300, and the outer GROUP BY leaves one row with 300.
            sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSql += Environment.NewLine + "    SELECT sCompanyCode, sDONum, SUM(nDODtlTAmt) AS nAmt, SUM(nDODtlTGst) AS nGst, SUM(nDODtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "    FROM jalrabexDODtl GROUP BY sCompanyCode, sDONum";
            sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sDONum = f.sDONum";
            // The company filter is applied inside z, before sWhere, so the rows sWhere sees are
            // already limited to the current company.
            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
            sSql += Environment.NewLine + ") z";
            // sWhere is inserted verbatim between the subquery and GROUP BY. It must be a complete
            // clause over z's aliases, such as WHERE sEmpName = ..., or empty for no filter.
            sSql += Environment.NewLine + sWhere;
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Load the data grid list.
        /// </summary>
        /// <param name="sWhere">condition</param>
        /// <param name="hasAmt">has amount column</param>
        /// <param name="hasDetail">has detail column</param>
        /// <param name="hasEmployee">has employee column</param>
        /// <param name="hasAddress">has address column</param>
        /// <param name="hasRefAddr1">has reference address 1 column</param>
        /// <param name="hasRefAddr2">has reference address 2 column</param>
        public void loadDsGridList(string sWhere, Boolean hasAmt, Boolean hasDetail,
                                   Boolean hasEmployee, Boolean hasAddress,
                                   Boolean hasRefAddr1, Boolean hasRefAddr2)
        {
            // Has the same query shape as the other overload, but each flag either selects the
            // real column and adds its join, or substitutes a constant. This way z always exposes
            // the same aliases, and sWhere can name any of them whichever flags are set.
            string sSql;

            sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iDO_id AS Id, dtDODate AS dtDate, a.sDONum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sDORef AS sRef, sDOSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            sSql += Environment.NewLine + "  CASE WHEN isDOVoid = 1 THEN 'X' ELSE '' END AS isVoid,";

            // The totals need the f aggregate, which is joined below under the same hasAmt ||
            // hasDetail condition. Otherwise zeros keep the columns present.
            if (hasAmt || hasDetail)
                sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
            else
                sSql += Environment.NewLine + "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,";

            // sEmpCode comes from the header in both branches; only the employee name needs the
            // employee join.
            if (hasEmployee)
                sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            else
                sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,";

            // With hasDetail, z has one row per detail line and the outer GROUP BY collapses them
            // again. Without it, z has one row per DO.
            if (hasDetail)
                sSql += Environment.NewLine + "  sDODtlDescription AS sDescription, sJobCode, sDODtlRemark AS sRemark, sStockLot AS sLot,";
            else
                sSql += Environment.NewLine + "  '' AS sDescription, '' AS sJobCode, '' AS sRemark, '' AS sLot,";

            if (hasAddress)
                sSql += Environment.NewLine + "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr,";
            else
                sSql += Environment.NewLine + "  '' AS sAddr,";

            // sRefAddr1 uses the header's sBPLocationCode2 and sRefAddr2 uses sBPLocationCode3,
            // each through its own aliased join on jalrabexBPLocation.
            if (hasRefAddr1)
                sSql += Environment.NewLine + "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1,";
            else
                sSql += Environment.NewLine + "  '' AS sRefAddr1,";

            // The last selected column has no trailing comma because FROM follows it.
            if (hasRefAddr2)
                sSql += Environment.NewLine + "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2";
            else
                sSql += Environment.NewLine + "  '' AS sRefAddr2";

            sSql += Environment.NewLine + "  FROM jalrabexDO a";
            // The business partner join is always added, since sBPName is always selected.
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            // Each optional join is added only with the flag whose column references its alias, so
            // a column and its join are always switched on together.
            if (hasEmployee)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            if (hasAddress)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            if (hasRefAddr1)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode";
            if (hasRefAddr2)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode";
            if (hasDetail)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexDODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sDONum = b.sDONum";
            if (hasAmt || hasDetail)
            {
                sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "    SELECT sCompanyCode, sDONum, SUM(nDODtlTAmt) AS nAmt, SUM(nDODtlTGst) AS nGst, SUM(nDODtlTTotal) AS nTotal";
                sSql += Environment.NewLine + "    FROM jalrabexDODtl GROUP BY sCompanyCode, sDONum";
                sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sDONum = f.sDONum";
            }
            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
            sSql += Environment.NewLine + ") z";
            sSql += Environment.NewLine + sWhere;
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Load the data grid list. Log
        /// </summary>
        public void loadDsGridList_Log()
        {
            // Lists every log entry for the DO whose sCompanyCode and sDONum are currently set on
            // this object, for example after LoadByPK, with one row per logged version.
            string sSql;

            sSql = "SELECT a.iDO_id AS Id, dtDODate AS dtDate, sDONum AS sDocu, a.sBPCode, sBPName,";
            // iModify_id is returned in the isVoid slot, so each row shows its modification number
            // instead of a void mark.
            sSql += Environment.NewLine + "sDORef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid";
            sSql += Environment.NewLine + "FROM jalrabexDO_Log a";
            sSql += Environment.NewLine + "LEFT OUTER JOIN (";
            // Detail log rows are tied to their log header through iDO_id, which DtlLogAdd sets to
            // the log header's key. Totals are therefore summed per log entry rather than per DO.
            sSql += Environment.NewLine + "  SELECT iDO_id, SUM(nDODtlTAmt) AS nAmt, SUM(nDODtlTGst) AS nGst, SUM(nDODtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "  FROM jalrabexDODtl_Log GROUP BY iDO_id";
            sSql += Environment.NewLine + ") b on a.iDO_id = b.iDO_id";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(sCompanyCode) + "' AND sDONum = '" + sqlText(sDONum) + "'";
            // Rows are ordered by iModify_id, the modification number that LogAdd stores on each
            // log header.
            sSql += Environment.NewLine + "ORDER BY iModify_id";

            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Load Delivery Order by its database key 
        /// </summary>
        /// <param name="intId">ID Key</param>
        public override void LoadByPK(int intId)
        {
            // The base load fills the header fields. Its sDONum and sCompanyCode then become the
            // detail filter.
            base.LoadByPK(intId);

            //Load DO Detail
            DODtl BOdtl = new DODtl(cnSQL);
            BOdtl.sDONum = sDONum;
            BOdtl.sCompanyCode = sCompanyCode;

            // Set SqlWhereFilter
            BOdtl.WhereFilter = DODtlDC.WhereFilters.FK_jalrabexDODtl_jalrabexDO;

            // Set SqlOrderByFilter
            BOdtl.OrderByFilter = DODtlDC.OrderByFilters.ISCDOrderByCustom;
            // Ordering by iDODtl_id gives DtlList the same order that isInfoModified later reads
            // back, and its position-by-position comparison depends on that.
            BOdtl.VALNOLIAOrderByCustom = "iDODtl_id";

            // Open select query
            BOdtl.Open(false);
            // Cleared so a second load does not append to the lines of an earlier one.
            DtlList.Clear();

            int nCount = 0;
            // Reset before the scan. A DO with no detail lines leaves it at 0, so tranUpdate then
            // numbers new lines from 1.
            iMaxLine = 0;

            while (BOdtl.Read())
            {
                DtlList.Add(new DtlBO());
                // nCount is the index of the item just added, so each row read is copied into its
                // own new DtlBO.
                JALRABEXUtility.CloneDCObj(BOdtl, DtlList[nCount]);

                if (iMaxLine < BOdtl.iDODtlLine)
                    iMaxLine = BOdtl.iDODtlLine;

                nCount++;
            }
        }

        /// <summary>
        /// Load log by the log_id.
        /// </summary>
        /// <param name="intId">Key.</param>
        public void LoadByPK_Log(int intId)
        {
            // intId is a log header key, not a DO key. The cloned log header replaces this
            // object's header fields.
            DO_Log BOmain = new DO_Log(cnSQL);
            BOmain.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(BOmain, this);

            //Load DO Detail
            DODtl_Log BOdtl = new DODtl_Log(cnSQL);
            // Detail log rows store the log header key in iDO_id, so filtering on intId returns
            // the lines saved with that log entry.
            BOdtl.iDO_id = intId;

            // Set SqlSelectFilter
            BOdtl.SelectFilter = DODtl_LogDC.SelectFilters.All;

            // Set SqlWhereFilter
            BOdtl.WhereFilter = DODtl_LogDC.WhereFilters.iDO_id;

            // Set SqlOrderByFilter
            BOdtl.OrderByFilter = DODtl_LogDC.OrderByFilters.VALNOLIAOrderByCustom;
            BOdtl.VALNOLIAOrderByCustom = "iDODtl_id";

            // Open select query
            BOdtl.Open(false);
            // DtlList is replaced by the logged lines; iMaxLine is left as it was.
            DtlList.Clear();

            int nCount = 0;

            while (BOdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(BOdtl, DtlList[nCount]);

                nCount++;
            }
        }

        /// <summary>
        /// Get Outstanding Qty for Item
        /// </summary>
        /// <param name="CompanyCode">Company Code</param>
        /// <param name="sNum">Source Reference Number</param>
        /// <param name="sItem">Item Code</param>
        /// <param name="iLine">Line Number</param>
        /// <param name="sDocuNum">DO Number</param>
        /// <returns></returns>
        public decimal getOutstandQty(string CompanyCode, string sNum, string sItem, int iLine, string sDocuNum)
        {
            // The outstanding quantity is the quotation line quantity minus what other DOs already
            // take from that line. For example, 10 quoted and 4 on other DOs gives 6.
            string strSQL;

            strSQL = "SELECT jalrabexQOdtl.nQODtlQty, a.nDODtlQty FROM jalrabexQODtl ";
            // sDocuNum itself is excluded so the DO being edited does not count against its own
            // quotation line. The other DO lines are summed per reference number and reference
            // line.
            strSQL += "LEFT JOIN (SELECT sCompanyCode, sDODtlRefNum, iDODtlRefLine, SUM(nDODtlQty) AS nDODtlQty FROM jalrabexDODtl WHERE sDONum <> '" + sqlText(sDocuNum) + "' GROUP BY sCompanyCode, sDODtlRefNum, iDODtlRefLine) a ";
            strSQL += "ON a.sCompanyCode = jalrabexQODtl.sCompanyCode AND a.sDODtlRefNum = jalrabexQODtl.sQONum AND a.iDODtlRefLine = jalrabexQODtl.iQODtlLine ";
            // The quotation line is located by company, quotation number, item code and line
            // number. iLine is an int, so it is appended without quotes.
            strSQL += "WHERE jalrabexQOdtl.sCompanyCode = '" + sqlText(CompanyCode) + "' AND jalrabexQOdtl.sQONum = '" + sqlText(sNum) + "' AND jalrabexQOdtl.sItemCode = N'" + sqlText(sItem) + "' AND jalrabexQOdtl.iQODtlLine = " + iLine + " ";

            DataSet ds = JALRABEXUtility.getDataSet(strSQL, false);

            // When no quotation line matches, the outstanding quantity is 0.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                // Only the first row is read, because the company, number, item and line key is
                // expected to pick a single quotation line.
                DataRow dr = ds.Tables[0].Rows[0];
                return JALRABEXConvert.ToDecimal(dr["nQODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nDODtlQty"]);
            }
        }

        /// <summary>
        /// Perform the new insertion transaction dataset to the database
        /// New Insert performed , include with the details and header
        /// </summary>
        /// <param name="sRunName">DocuNum running name.</param>
        public void tranInsert(string sRunName)
        {
            // When isPrintLH is set, the user is asked whether to post. Answering yes clears it,
            // so the method also writes the log, stock and rule changes. Answering no keeps it
            // set, and those steps are skipped.
            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            string sPostDate;

            // A true result means the date is rejected and the out string carries the message.
            // Otherwise the string is the post date stored below.
            if (JALRABEXUtility.getPostDate(dtDODate, out sPostDate))
                throw (new Exception(sPostDate));

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            StockBL BLstock = new StockBL(cnSQL, "DO");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            // Numbering object for the DO series under the running name sRunName.
            JALRABEXDocuNum jalrabexDocu = new JALRABEXDocuNum(cnSQL, sCompanyCode, "DO", sRunName);

            // Transaction Type
            TransType = VALNOLIATransTypeEnum.Insert;

            // The number is assigned before anything is queued, because the header, its log copy
            // and every detail line take sDONum from this object.
            sDONum = jalrabexDocu.getDocumentNumber();
            // A new DO starts at concurrency 1. The same value becomes the log's iModify_id and is
            // passed to the stock update.
            iConcurrency_id = 1;
            dtPostDate = sPostDate;

            tran.Add(this);
            // Queues the numbering update on the same transaction as the header, so both are
            // executed together by Execute.
            jalrabexDocu.updateDocuNum(tran);

            int Log_Id = 0;
            // Log_Id stays 0 when isPrintLH is set. insertDetails only uses it inside the same
            // !isPrintLH branch, so that 0 is never written.
            if (!isPrintLH) Log_Id = LogAdd(tran, iConcurrency_id);

            // New lines without a line number are numbered from 1.
            insertDetails(tran, BLstock, jalrabexBR, 1, Log_Id, iConcurrency_id);

            if (!isPrintLH)
            {
                // Called after insertDetails has registered every line, so the stock changes it
                // queues cover all of them.
                BLstock.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);

                // An empty string means the rules passed. Any message throws before Execute is
                // reached.
                string strChk = jalrabexBR.Validate();
                if (strChk != "")
                {
                    Exception ex = new Exception(strChk);
                    throw (ex);
                }
            }

            // Everything queued above is sent to the database at this point.
            tran.Execute();
        }

        /// <summary>
        /// Perform the modify transaction dataset to the database
        /// Update transaction, delete all the lower level records - Details and Refereces
        /// and reinsert them to the database
        /// </summary>
        public void tranUpdate()
        {
            // Same posting prompt as in tranInsert.
            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            string sPostDate, sOldPostDate;

            // Fresh copy of the stored header. It is used to detect a save made in between, to
            // check the number, and to supply the old post date and old lines.
            DO BOmain = new DO(cnSQL);    //To check the concurrency and Docu number
            BOmain.LoadByPK(iDO_id);

            // A mismatch with the stored value means the row changed after this object was loaded,
            // so the update stops here.
            if (BOmain.iConcurrency_id != iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");

            // The DO number may not change on update.
            if (BOmain.sDONum != sDONum)
                throw new Exception("Invalid Document Number. [001]");

            // Checks both the stored post date and the new DO date, and returns the old and new
            // post dates. A true result means rejection, with the message in sPostDate.
            if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, dtDODate, out sOldPostDate, out sPostDate))
                throw (new Exception(sPostDate));

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            StockBL BLstock = new StockBL(cnSQL, "DO");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // The stored header gets its old post date, so the stock reversal in deleteDetails is
            // posted under that date rather than the new one.
            BOmain.dtPostDate = sOldPostDate;
            // All stored lines are queued for deletion, and their stock and rule effects are
            // reversed, before the header and the new lines are queued. The next concurrency value
            // is used for the reversal.
            deleteDetails(tran, BLstock, jalrabexBR, BOmain, iConcurrency_id + 1);

            //Transaction Type
            TransType = VALNOLIATransTypeEnum.Update;
            dtPostDate = sPostDate;



            tran.Add(this);

            int Log_Id = 0;
            // The log entry is recorded under the next modification number; for example, a DO at
            // concurrency 3 logs iModify_id 4.
            if (!isPrintLH) Log_Id = LogAdd(tran, (short)(iConcurrency_id + 1));

            // Lines that already carry a number keep it. Lines numbered 0 are numbered after the
            // highest line LoadByPK saw.
            insertDetails(tran, BLstock, jalrabexBR, iMaxLine + 1, Log_Id, iConcurrency_id + 1);

            // Returns without Execute when the header and lines equal the stored ones. By this
            // point insertDetails has already stamped the company, number, line numbers, audit
            // fields and concurrency 1 onto each DtlList item, so the comparison sees those
            // stamped values.
            if (!isInfoModified()) return;

            if (!isPrintLH)
            {
                BLstock.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);

                string strChk = jalrabexBR.Validate();
                if (strChk != "")
                {
                    Exception ex = new Exception(strChk);
                    throw (ex);
                }
            }


            // The number is checked again after all lines and rules have been processed, just
            // before Execute.
            if (BOmain.sDONum != sDONum) throw new Exception("Invalid Document Number. [002]");

            // Perform the database operation
            tran.Execute();
        }

        /// <summary>
        /// Perform the Cancel transaction dataset to the database
        /// Update transaction, delete all the lower level records - Details and Refereces
        /// and reinsert them to the database
        /// </summary>
        public void tranCancel()
        {
            // Voids the DO: the header is rewritten with isDOVoid set, logged, and its stock
            // updated. Detail rows are neither deleted nor reinserted.
            string sPostDate;

            DO BOmain = new DO(cnSQL);    //To check the concurrency and Docu number
            BOmain.LoadByPK(iDO_id);

            // Only the stored post date is checked, since this method leaves dtDODate unchanged.
            if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, out sPostDate))
                throw (new Exception(sPostDate));

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            StockBL BLstock = new StockBL(cnSQL, "DO");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            //Transaction Type
            TransType = VALNOLIATransTypeEnum.Update;
            dtPostDate = sPostDate;
            isDOVoid = true;

            // Audit stamp set here so the header, its log copy and the stock update all carry the
            // same time and user.
            dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            sLastUpdate_id = CurrentAccess.sUserId;

            tran.Add(this);

            int Log_Id = 0;
            // Logged under the next modification number, as in tranUpdate.
            if (!isPrintLH) Log_Id = LogAdd(tran, (short)(iConcurrency_id + 1));

            if (!isPrintLH)
            {
                BLstock.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);

                string strChk = jalrabexBR.Validate();
                if (strChk != "")
                {
                    Exception ex = new Exception(strChk);
                    throw (ex);
                }
            }

            // Perform the database operation
            tran.Execute();
        }

        /// <summary>
        /// Perform the UnVoid transaction dataset to the database
        /// </summary>
        public void tranUnVoid()
        {
            // Clears the void flag and logs the change. Unlike tranCancel, there is no post date
            // check, no stock update and no rule validation.
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            //Transaction Type
            TransType = VALNOLIATransTypeEnum.Update;
            isDOVoid = false;

            tran.Add(this);

            int Log_Id = 0;
            if (!isPrintLH) Log_Id = LogAdd(tran, (short)(iConcurrency_id + 1));

            // Perform the database operation
            tran.Execute();
        }

        /// <summary>
        /// chk whether the information (header and detail part) has been modified 
        /// b4 posting to doc trail. if no modification found, no need
        /// to perform update & inser transaction. Just return and show msg
        /// back to clien. If modification found , set the modification flags
        /// and update and insert back to DB
        /// </summary>
        /// <returns>bool</returns>
        private Boolean isInfoModified()
        {
            // Starts as unchanged; only a difference in the header or in a line sets it.
            Boolean blnModified = false;

            // Get the database object 
            DO BOmain = new DO(cnSQL);

            // Reads the stored header again, so the comparison is against the database rather than
            // against what was loaded earlier.
            BOmain.LoadByPK(iDO_id);

            // The header comparison decides first; the stored lines are only read when the headers
            // match.
            blnModified = !JALRABEXUtility.compareDCObjSame(BOmain, this);

            // If header completely the same, then check for detail
            // Row count and the respective rwo value
            if (blnModified == false)
            {
                int nCnt = 0;

                // Get the Detail list
                List<DtlBO> BOdtlOrigList = new List<DtlBO>();

                // Reader for the stored lines, filtered on the stored header's company and number.
                DODtl BOdtl = new DODtl(cnSQL);
                BOdtl.sDONum = BOmain.sDONum;
                BOdtl.sCompanyCode = BOmain.sCompanyCode;

                // Set SqlWhereFilter
                BOdtl.WhereFilter = DODtlDC.WhereFilters.FK_jalrabexDODtl_jalrabexDO;

                // Set SqlOrderByFilter
                BOdtl.OrderByFilter = DODtlDC.OrderByFilters.ISCDOrderByCustom;
                // Read in iDODtl_id order, the same order LoadByPK used to fill DtlList, so index
                // i on both sides refers to the same line position.
                BOdtl.VALNOLIAOrderByCustom = "iDODtl_id";

                // Open select query
                BOdtl.Open(false);

                while (BOdtl.Read())
                {
                    BOdtlOrigList.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(BOdtl, BOdtlOrigList[nCnt]);
                    nCnt++;
                }

                // If the total rec from DB is the same as tot in DG
                if (BOdtlOrigList.Count == DtlList.Count)
                {
                    nCnt = BOdtlOrigList.Count;

                    // Stops at the first line whose values differ.
                    for (int i = 0; i < nCnt; i++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(BOdtlOrigList[i], DtlList[i]))
                        {
                            blnModified = true;
                            break;
                        }
                    }
                }
                else
                {
                    // A different line count, for example 3 stored and 4 in DtlList, counts as
                    // modified without comparing any values.
                    blnModified = true;
                }
            }

            return blnModified;
        }

        /// <summary>
        /// Insert the detail information to database
        /// </summary>
        /// <param name="tran">transaction.</param>
        /// <param name="BLstock">BLStock.</param>
        /// <param name="jalrabexBR">business rule checker.</param>
        /// <param name="Line">Line no.</param>
        /// <param name="Log_Id">Log id.</param>
        /// <param name="iConcurrency_id">iConcurrency.</param>
        public void insertDetails(VALNOLIATransaction tran, StockBL BLstock, OCACBR jalrabexBR, int Line, int Log_Id, int iConcurrency_id)
        {
            // Insert the details to database
            int itmp = Line;

            // Each line is checked, stamped and queued in list order. A failing item or job code
            // throws before Execute, so nothing from this save is executed.
            foreach (DtlBO BOdtl in DtlList)
            {
                // checkItemCode returns an empty string when the code passes, and a message
                // otherwise; checkJobCode below works the same way.
                string strChk = JALRABEXUtility.checkItemCode(BOdtl.sItemCode);
                if (strChk != "")
                {
                    Exception ex = new Exception(strChk);
                    throw (ex);
                }

                strChk = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
                if (strChk != "")
                {
                    Exception ex = new Exception(strChk);
                    throw (ex);
                }

                // Every line is queued as an insert, which is why tranUpdate has deleteDetails
                // remove all stored lines first.
                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
                BOdtl.sDONum = sDONum;

                if (BOdtl.iDODtlLine == 0)
                {
                    BOdtl.iDODtlLine = itmp;
                    itmp++;
                }

                // The insert and last-update stamps both take the header's last-update time and
                // user, so every line of one save carries the same stamp.
                BOdtl.dtInsert_dt = dtLastUpdate_dt;
                BOdtl.sInsert_id = sLastUpdate_id;
                BOdtl.dtLastUpdate_dt = dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = sLastUpdate_id;
                // Every line is written with concurrency 1 on each save, since each one is
                // inserted afresh.
                BOdtl.iConcurrency_id = 1;
                // The inventory and remark flags are looked up from the item on every save rather
                // than kept from the loaded line.
                BOdtl.isDOItemInventory = JALRABEXUtility.isItemInventory(BOdtl.sItemCode);
                BOdtl.isDOItemRemark = JALRABEXUtility.isItemRemark(BOdtl.sItemCode);

                // The line is queued before its stock, rule and log entries.
                tran.Add(BOdtl);

                // Update Pending Stock
                if (!isPrintLH)
                {
                    // true adds the line's effect, matching the false that deleteDetails passes to
                    // remove the old lines' effect. The iConcurrency_id here is the parameter, not
                    // the header field.
                    BLstock.updateStockTransDO(this, BOdtl, iConcurrency_id, true);

                    jalrabexBR.increaseDO(this, BOdtl);
                    // The detail log row points at the log header through Log_Id.
                    DtlLogAdd(tran, BOdtl, Log_Id);
                }
            }
        }

        /// <summary>
        /// Delete the detail information from the database
        /// </summary>
        /// <param name="tran">transaction.</param>
        /// <param name="BLstock">BLStock.</param>
        /// <param name="jalrabexBR">business rule checker.</param>
        /// <param name="BOmain">BOmain.</param>
        /// <param name="iConcurrency_id">iConcurrency.</param>
        public void deleteDetails(VALNOLIATransaction tran, StockBL BLstock, OCACBR jalrabexBR, DO BOmain, int iConcurrency_id)
        {
            // A single delete entry, filtered on company and DO number, stands for all stored
            // lines of the DO.
            DODtl BOdtl = new DODtl(cnSQL);
            BOdtl.TransType = VALNOLIATransTypeEnum.Delete;
            BOdtl.sCompanyCode = BOmain.sCompanyCode;
            BOdtl.sDONum = BOmain.sDONum;
            BOdtl.WhereFilter = DODtlDC.WhereFilters.FK_jalrabexDODtl_jalrabexDO;
            tran.Add(BOdtl);

            // insertDetails skips stock and rule updates when isPrintLH is set. This check mirrors
            // that, using the stored header's flag rather than this object's.
            if (!BOmain.isPrintLH)
            {
                // The same object that was queued for deletion is opened to read the lines being
                // removed.
                BOdtl.Open(false);
                while (BOdtl.Read())
                {
                    // Any stored line whose item is now inactive stops the whole update.
                    if (JALRABEXUtility.isItemInactive(BOdtl.sItemCode))
                        throw (new Exception("Item " + BOdtl.sItemCode + " is inactive. Transaction not allowed for this item"));

                    // Update Pending Stock
                    BLstock.updateStockTransDO(BOmain, BOdtl, iConcurrency_id, false);

                    // Update JALRABEX BR
                    jalrabexBR.decreaseDO(BOmain, BOdtl);
                }
            }
        }

        /// <summary>
        /// Log Add Delivery Order.
        /// </summary>
        /// <param name="tran">transaction.</param>
        /// <param name="iModify">the iModify_id.</param>
        /// <returns>the log_id.</returns>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            // Copies the header into a new log row. The key is fetched up front and PKGenerate is
            // turned off, so the id is known before Execute and can be returned for the detail log
            // rows.
            DO_Log BOhead = new DO_Log(cnSQL);
            BOhead.TransType = VALNOLIATransTypeEnum.Insert;

            // Copy the Master object
            JALRABEXUtility.CloneDCObj(this, BOhead);

            BOhead.iDO_id = BOhead.GetNewPrimaryKey();
            BOhead.PKGenerate = false;
            // iModify is the modification number for this save; for example, a new DO logs 1.
            BOhead.iModify_id = iModify;
            BOhead.dtInsert_dt = dtLastUpdate_dt;
            BOhead.sInsert_id = sLastUpdate_id;
            BOhead.dtLastUpdate_dt = dtLastUpdate_dt;
            BOhead.sLastUpdate_id = sLastUpdate_id;

            tran.Add(BOhead);
            return BOhead.iDO_id;
        }

        /// <summary>
        /// Log Add Delivery Order Detail.
        /// </summary>
        /// <param name="tran">transaction.</param>
        /// <param name="BOdtl">the current DO detail object.</param>
        /// <param name="log_id">the log_id.</param>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            // Copies the detail line into a log row whose iDO_id is the log header's key, not the
            // DO's.
            DODtl_Log BOdtll = new DODtl_Log(cnSQL);
            BOdtll.TransType = VALNOLIATransTypeEnum.Insert;

            // Copy the Master object
            JALRABEXUtility.CloneDCObj(BOdtl, BOdtll);

            BOdtll.iDO_id = log_id;
            BOdtll.dtInsert_dt = dtLastUpdate_dt;
            BOdtll.sInsert_id = sLastUpdate_id;
            BOdtll.dtLastUpdate_dt = dtLastUpdate_dt;
            BOdtll.sLastUpdate_id = sLastUpdate_id;

            tran.Add(BOdtll);
        }

        /// <summary>
        /// Get report detail dataset from current record.
        /// No Condition Info.
        /// </summary>
        /// <param name="sType">type code.</param>
        /// <param name="iId">the id.</param>
        /// <param name="isLog">log or not.</param>
        /// <returns>report dataset.</returns>
        public DataSet dsReportDetail(String sType, int iId, Boolean isLog)
        {
            // Builds an inner per-line query, then wraps it in an outer query chosen by sType. The
            // report sees only the wrapper's columns.
            String sSql;

            sSql = "SELECT iDODtl_id AS DetailId, isDOInclusive AS DetailInclusive, nDODtlPrice AS DetailUnitPrice,";
            sSql += Environment.NewLine + "sDODtlSN AS DetailSN, sDODtlDescription AS DetailDescription,";
            sSql += Environment.NewLine + "nDODtlQty AS DetailQtyOld, sDODtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal,";
            sSql += Environment.NewLine + "dtl.sItemCode AS DetailItem, sStockLot AS DetailLot, sWarehouseCode AS DetailWarehouse, sStockLocation AS DetailLocation,";
            // For remark lines, DetailRemarkStatus is the first two characters of the item group
            // type, and the next two columns read its third and fourth characters. For example,
            // type XY10 gives status XY, DetailShowQty 1 and DetailShowAmt 0. Non-remark lines get
            // NULL, 0 and 0.
            sSql += Environment.NewLine + "CASE WHEN isDOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus,";
            sSql += Environment.NewLine + "CASE WHEN isDOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty,";
            sSql += Environment.NewLine + "CASE WHEN isDOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt,";
            // Net amount: exclusive lines use nDODtlAmount as is. Inclusive lines use nDODtlTAmt
            // when the amount equals the line total, and otherwise strip tax from the amount. For
            // example, 107 at 7% tax with 2 currency decimals gives ROUND(107 / 1.07, 2) = 100.00.
            sSql += Environment.NewLine + "CASE WHEN isDOInclusive = 0 THEN nDODtlAmount ELSE (CASE WHEN nDODtlAmount - nDODtlTTotal = 0 THEN nDODtlTAmt ELSE ROUND(nDODtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount,";
            // The gross amount mirrors this: inclusive lines use nDODtlAmount. Exclusive lines use
            // nDODtlTTotal when the amount equals the taxable amount, and otherwise add tax; for
            // example, 100 at 7% gives 107.00.
            sSql += Environment.NewLine + "CASE WHEN isDOInclusive = 1 THEN nDODtlAmount ELSE (CASE WHEN nDODtlAmount - nDODtlTAmt = 0 THEN nDODtlTTotal ELSE ROUND(nDODtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst,";
            sSql += Environment.NewLine + "nDODtlDiscPct AS DetailPercent, nDODtlDiscAmt AS DetailDiscount,";
            sSql += Environment.NewLine + "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent,";
            sSql += Environment.NewLine + "nDODtlTAmt AS DetailTAmt, nDODtlTGst AS DetailTGst, nDODtlTTotal AS DetailTTotal,";
            sSql += Environment.NewLine + "nDODtlAAmt AS DetailAAmt, nDODtlAGst AS DetailAGst, nDODtlATotal AS DetailATotal,";
            sSql += Environment.NewLine + "0 AS DetailLAmt, 0 AS DetailLGst, 0 AS DetailLTotal,";
            sSql += Environment.NewLine + "sJobCode AS DetailJob,";
            sSql += Environment.NewLine + "isDOItemRemark AS DetailIsRemark, sDODtlRemark AS DetailRemark, sDODtlRefNum AS DetailRef,";
            sSql += Environment.NewLine + "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription,";
            sSql += Environment.NewLine + "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3,";
            sSql += Environment.NewLine + "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2,";
            sSql += Environment.NewLine + "imgPicture AS DetailPicture";

            // Log mode joins detail log rows by the log header key, while normal mode joins by
            // company and DO number. iId must therefore be a log key or a DO key to match.
            if (isLog)
            {
                sSql += Environment.NewLine + "FROM jalrabexDO_Log p";
                sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexDODtl_Log dtl ON p.iDO_id = dtl.iDO_id";
            }
            else
            {
                sSql += Environment.NewLine + "FROM jalrabexDO p";
                sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexDODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sDONum = dtl.sDONum";
            }

            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode";
            // COLLATE DATABASE_DEFAULT lets the item code comparison run even when the two columns
            // use different collations.
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode";

            // The IS NOT NULL test drops the single all-null row that the left join produces for a
            // header with no lines.
            sSql += Environment.NewLine + "WHERE iDODtl_id IS NOT NULL AND p.iDO_id = " + iId.ToString();

            String sSql2 = "";

            // These codes keep one row per line. '*', _00_ and _03_ add a filter, while an empty
            // code and _01_ keep every line.
            if (sType == "*" || sType == "_00_" || sType == "" || sType == "_01_" || sType == "_03_")
            {
                sSql2 = "SELECT DetailSN, DetailDescription,";
                sSql2 += Environment.NewLine + "DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                // Exclusive lines show the stored unit price. Inclusive lines derive a price from
                // the net amount; for example, net 100 over quantity 3 gives 33.333333, and a
                // quantity of 0 shows the amount itself.
                sSql2 += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice,";
                // The tax-inclusive price works the other way round: inclusive lines show the
                // stored unit price, and exclusive lines divide the gross amount by the quantity.
                sSql2 += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst,";
                sSql2 += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sSql2 += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sSql2 += Environment.NewLine + "DetailAmount, DetailAmountIncGst,";
                sSql2 += Environment.NewLine + "DetailPercent, DetailDiscount,";
                sSql2 += Environment.NewLine + "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst,";
                sSql2 += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sSql2 += Environment.NewLine + "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal,";
                sSql2 += Environment.NewLine + "DetailJob,";
                sSql2 += Environment.NewLine + "DetailUOMCode, DetailUOMDescription,";
                sSql2 += Environment.NewLine + "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3,";
                sSql2 += Environment.NewLine + "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2,";
                sSql2 += Environment.NewLine + "DetailIsRemark, DetailRemark, DetailRef, DetailPicture";
                sSql2 += Environment.NewLine + "FROM (" + sSql + ") docu";

                // '*' and _00_ keep lines with a nonzero unit price, plus remark lines. _03_ keeps
                // lines with a nonzero quantity, plus remark lines.
                if (sType == "*" || sType == "_00_")
                    sSql2 += Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
                else if (sType == "_03_")
                    sSql2 += Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";

                sSql2 += Environment.NewLine + "ORDER BY DetailId";
            }
            else if (sType == "_02_")
            {
                // _02_ merges lines that share description, item, lot, warehouse, location, UOM,
                // tax, unit price, discount percentage and remark settings, summing their
                // quantities and amounts. For example, two lines of the same item at price 10 with
                // quantities 2 and 3 become one row of 5. Rows are numbered 1, 2, ... by their
                // lowest detail id.
                sSql2 = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription,";
                sSql2 += Environment.NewLine + "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                sSql2 += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice,";
                sSql2 += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst,";
                sSql2 += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sSql2 += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sSql2 += Environment.NewLine + "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst,";
                sSql2 += Environment.NewLine + "DetailPercent, SUM(DetailDiscount) AS DetailDiscount,";
                sSql2 += Environment.NewLine + "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst,";
                sSql2 += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sSql2 += Environment.NewLine + "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal,";
                sSql2 += Environment.NewLine + "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal,";
                sSql2 += Environment.NewLine + "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal,";
                // This branch returns fewer columns than the line-level one: job, UOM code and
                // reference texts, remark text, reference number and picture are not included.
                sSql2 += Environment.NewLine + "DetailIsRemark";
                sSql2 += Environment.NewLine + "FROM (" + sSql + ") docu";
                sSql2 += Environment.NewLine + "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark,";
                sSql2 += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sSql2 += Environment.NewLine + "DetailInclusive, DetailUnitPrice, DetailPercent";
            }

            DataSet ds = JALRABEXUtility.getDataSet(sSql2, false);

            // Three columns are added after the query: the formatted quantity text, and two
            // booleans derived from the 0/1 flags.
            ds.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            ds.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The flag is compared as text, so only a value that prints as 1 becomes true.
                if (dr["DetailShowQty"].ToString() == "1")
                    dr["DetailIsShowQty"] = true;
                else
                    dr["DetailIsShowQty"] = false;

                if (dr["DetailShowAmt"].ToString() == "1")
                    dr["DetailIsShowAmt"] = true;
                else
                    dr["DetailIsShowAmt"] = false;

                decimal dec = JALRABEXConvert.ToDecimal(dr["DetailQtyOld"]);
                // getDecimalFormat gives a format for the item's quantity decimals. An empty
                // result falls back to grouping with up to six decimals; for example, 1234.5
                // prints as 1,234.5 where comma groups digits and dot marks decimals.
                string sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(dr["DetailQtyDecimal"]));

                if (sFormat != "")
                    dr["DetailQty"] = dec.ToString(sFormat);
                else
                    dr["DetailQty"] = dec.ToString("#,##0.######");
            }

            return ds;
        }

        /// <summary>
        /// Get report detail dataset from current record.
        /// </summary>
        /// <param name="BOhead">business object.</param>
        /// <param name="sType">type code.</param>
        /// <param name="sQueryCode">query code.</param>
        /// <returns>report dataset.</returns>
        public DataSet dsReportDetail(DO BOhead, string sType, string sQueryCode)
        {
            // getQuerySql returns either one of the four built-in codes, or query text containing
            // an @Condition placeholder.
            String sSql = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);

            // A built-in code is passed on as sType to the fixed query, which reads the live
            // tables for this DO's key.
            if (sSql == "_00_" || sSql == "_01_" || sSql == "_02_" || sSql == "_03_")
                return dsReportDetail(sSql, BOhead.iDO_id, false);
            else
            {
                // The placeholder becomes a WHERE on this DO's company and number, plus an ORDER
                // BY. The stored query must therefore place @Condition where both clauses are
                // valid.
                sSql = sSql.Replace("@Condition", " WHERE jalrabexDODtl.sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND jalrabexDODtl.sDONum = '" + sqlText(BOhead.sDONum) + "' ORDER BY jalrabexDODtl.iDODtl_id ");
                // The raw result goes to the report layout together with the inclusive flag and
                // the currency.
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sSql, false), BOhead.isDOInclusive, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Get report detail list from current head and detail.
        /// </summary>
        /// <param name="BOhead">business object.</param>
        /// <param name="ds">report dataset.</param>
        /// <param name="sLayout">layout code.</param>
        /// <returns>report info list.</returns>
        public List<String> ReportParameterList(DO BOhead, DataSet ds, String sLayout)
        {
            // Each entry is a name=value string. The header values come first, and the helper
            // calls below append their own entries to the same list.
            List<String> sList = new List<String>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sDONum);
            // The date is shown in the user's configured format; the other values use their
            // default string form.
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtDODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sDORef);
            sList.Add("sDocuSubject=" + BOhead.sDOSubject);
            sList.Add("sDocuTerms=" + BOhead.sDOTerms);
            sList.Add("sDocuRemark=" + BOhead.sDORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nDOExchange);

            // The inclusive flag is passed as 1 or 0 rather than as true or false.
            if (BOhead.isDOInclusive)
                sList.Add("InclusiveGst=1");
            else
                sList.Add("InclusiveGst=0");

            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "DO", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);

            // The totals are summed into Amt first and then written out by addAmountToParamater,
            // so this call order is needed.
            getDetailParameterList(BOhead, sList, Amt);
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);

            return sList;
        }

        /// <summary>
        /// Get report detail list from current details with job & tax list.
        /// </summary>
        /// <param name="BOhead">business object.</param>
        /// <param name="sList">report info List.</param>
        /// <param name="Amt">object to manage the amount.</param>
        public void getDetailParameterList(DO BOhead, List<String> sList, JALRABEXAmount Amt)
        {
            // Job and tax codes are collected without duplicates, while every row's amounts are
            // added into Amt.
            List<String> sJobList = new List<string>();
            List<String> sTaxList = new List<String>();

            String sSql;

            sSql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sSql += Environment.NewLine + "SUM(nDODtlQty) AS DetailQty, SUM(nDODtlAmount) AS DetailNet,";
            sSql += Environment.NewLine + "SUM(nDODtlTAmt) AS DetailTAmt, SUM(nDODtlTGst) AS DetailTGst, SUM(nDODtlTTotal) AS DetailTTotal";
            sSql += Environment.NewLine + "FROM jalrabexDODtl";
            sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND sDONum = '" + sqlText(BOhead.sDONum) + "'";
            // Grouping by the job and tax pair means one code can appear in several rows. For
            // example, rows (J1, T1) and (J1, T2) give jobs [J1] and taxes [T1, T2].
            sSql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";

            DataSet ds = JALRABEXUtility.getDataSet(sSql, false);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Empty codes are skipped; a DBNull code also converts to an empty string here.
                if (dr["DetailJob"].ToString() != "" && !sJobList.Contains(dr["DetailJob"].ToString()))
                    sJobList.Add(dr["DetailJob"].ToString());

                if (dr["DetailTax"].ToString() != "" && !sTaxList.Contains(dr["DetailTax"].ToString()))
                    sTaxList.Add(dr["DetailTax"].ToString());

                // Amt keeps running totals, so any values already in the caller's Amt are added to
                // rather than replaced.
                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }

            JALRABEXUtility.getJobList(sList, sJobList);

            // The tax percent parameter is derived from all distinct tax codes on the DO.
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sTaxList));
        }

        /// <summary>
        /// Get report detail dataset from current record.
        /// </summary>
        /// <param name="BOhead">business object.</param>
        /// <param name="sType">type code.</param>
        /// <param name="sQueryCode">query code.</param>
        /// <returns>report dataset.</returns>
        public DataSet dsReportDetail(DO_Log BOhead, string sType, string sQueryCode)
        {
            // Same routing as the DO overload, with true asking getQuerySql for the log form of
            // the query.
            String sSql = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);

            // Built-in codes run against the log tables using the log header key.
            if (sSql == "_00_" || sSql == "_01_" || sSql == "_02_" || sSql == "_03_")
                return dsReportDetail(sSql, BOhead.iDO_id, true);
            else
            {
                // Log detail rows are selected by the log header key alone.
                sSql = sSql.Replace("@Condition", " WHERE jalrabexDODtl_Log.iDO_id = " + BOhead.iDO_id + " ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sSql, false), BOhead.isDOInclusive, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Get report detail list from current head and detail.
        /// </summary>
        /// <param name="BOhead">business object.</param>
        /// <param name="ds">report dataset.</param>
        /// <param name="sLayout">layout code.</param>
        /// <returns>report info list.</returns>
        public List<String> ReportParameterList(DO_Log BOhead, DataSet ds, String sLayout)
        {
            // Same parameter list as the DO overload, taken from a logged version of the header.
            List<String> sList = new List<String>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sDONum);
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtDODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sDORef);
            sList.Add("sDocuSubject=" + BOhead.sDOSubject);
            sList.Add("sDocuTerms=" + BOhead.sDOTerms);
            sList.Add("sDocuRemark=" + BOhead.sDORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nDOExchange);

            if (BOhead.isDOInclusive)
                sList.Add("InclusiveGst=1");
            else
                sList.Add("InclusiveGst=0");

            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "DO", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);

            // The totals come from the detail log rows of this log entry.
            getDetailParameterList(BOhead, sList, Amt);
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);

            return sList;
        }

        /// <summary>
        /// Get report detail list from current details with job & tax list.
        /// </summary>
        /// <param name="BOhead">business object.</param>
        /// <param name="sList">report info List.</param>
        /// <param name="Amt">object to manage the amount.</param>
        public void getDetailParameterList(DO_Log BOhead, List<String> sList, JALRABEXAmount Amt)
        {
            List<String> sJobList = new List<string>();
            List<String> sTaxList = new List<String>();

            String sSql;

            sSql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sSql += Environment.NewLine + "SUM(nDODtlQty) AS DetailQty, SUM(nDODtlAmount) AS DetailNet,";
            sSql += Environment.NewLine + "SUM(nDODtlTAmt) AS DetailTAmt, SUM(nDODtlTGst) AS DetailTGst, SUM(nDODtlTTotal) AS DetailTTotal";
            sSql += Environment.NewLine + "FROM jalrabexDODtl_Log";
            // Only lines saved with this log entry are summed.
            sSql += Environment.NewLine + "WHERE iDO_id = " + BOhead.iDO_id.ToString();
            sSql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";

            DataSet ds = JALRABEXUtility.getDataSet(sSql, false);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"].ToString() != "" && !sJobList.Contains(dr["DetailJob"].ToString()))
                    sJobList.Add(dr["DetailJob"].ToString());

                if (dr["DetailTax"].ToString() != "" && !sTaxList.Contains(dr["DetailTax"].ToString()))
                    sTaxList.Add(dr["DetailTax"].ToString());

                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }

            JALRABEXUtility.getJobList(sList, sJobList);

            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sTaxList));
        }
        #endregion

        #region "SampleList"

        /// <summary>
        ///  Load ListBox Items For Print Out Sample
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            // Lists the non-void DOs of the current company, ordered by number, as choices for a
            // sample print.
            DO BOmain = new DO(cnSQL);
            BOmain.WhereFilter = DO.WhereFilters.VALNOLIAWhereCustom;
            // The custom filter text carries its own WHERE keyword.
            BOmain.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND isDOVoid = 0 ";
            BOmain.OrderByFilter = DO.OrderByFilters.VALNOLIAOrderByCustom;
            BOmain.VALNOLIAOrderByCustom = " sDONum ";

            BOmain.Open(false);

            //Load the listbox item
            ArrayList arl = new ArrayList();

            while (BOmain.Read())
                arl.Add(new JALRABEXListItem(BOmain.iDO_id, BOmain.sDONum));

            // ArrayList.ToArray with the element type returns an array of that type, which the
            // cast accepts.
            return (JALRABEXListItem[])arl.ToArray(typeof(JALRABEXListItem));
        }
        #endregion
    }
}
