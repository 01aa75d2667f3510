/*
 * Extends the Recon data class with bank reconciliation logic: it lists reconciliation headers
 * into a grid DataSet, loads a header with its detail rows, computes balances, and builds a
 * monthly worksheet from GL summary data. The worksheet goes into dsRecon. Each save operation
 * (insert, update, delete, void, unvoid) queues header, detail and log objects on one
 * VALNOLIATransaction and executes it at the end. LogAdd returns the new log header key, which
 * insertDetails passes to DtlLogAdd so detail log rows point at their log header. DtlList is
 * filled by LoadByPK or LoadByPK_Log and written back by insertDetails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLogic
{
    public class ReconBL : JALRABEX.BusinessLayer.Recon
    {
        /// <summary>
        /// Grid list with columns Id, Date and Bank; loadDsGridList and loadDsGridList_Log clear
        /// and refill its first table.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Column widths in the same order as dsGridList's columns: 0 for Id, 100 for Date, 0 for
        /// Bank.
        /// </summary>
        public List<int> dsGridListWidth;

        /// <summary>
        /// Connection from the constructor, handed to every data object this class creates.
        /// </summary>
        private SqlConnection cnSQL;

        /// <summary>
        /// Detail rows of the current reconciliation; loaded by LoadByPK or LoadByPK_Log and saved
        /// by insertDetails.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();

        /// <summary>
        /// getReconDetail replaces this whole DataSet with its query result, so these columns only
        /// hold until that call; the query aliases use most of the same names.
        /// </summary>
        public DataSet dsRecon =
            JALRABEXUtility.createDataSet(new string[]{
                "ReconDate", "ReconDate2", "ReconDocu", "ReconMode", "ReconRef", "ReconName", "ReconPost|Boolean", "ReconAmount|Double",
                "ReconDeposit|Double", "ReconWithdrawal|Double", "ReconError"
            });

        public DataSet dsRecon2 =
            JALRABEXUtility.createDataSet(new string[]{
                "ReconType", "ReconDate", "ReconDocu", "ReconRef", "ReconBP", "ReconAmount|Double", "ReconPost|Boolean",
                "ReconDeposit|Double", "ReconWithdrawal|Double", "ReconError", "ReconDate2"
            });

        /// <summary>
        /// Builds the grid DataSet and adds one width per grid column, in column order.
        /// </summary>
        public ReconBL(SqlConnection cn)
            : base(cn)
        {
            this.cnSQL = cn;
            dsGridList = JALRABEXUtility.createDataSet(new string[] { "Id", "Date", "Bank" });
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(100);
            dsGridListWidth.Add(0);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public void resetConnection()
        {
        }

        /// <summary>
        /// Fills the grid with the current company's reconciliation headers, filtered by the SQL
        /// conditions in strWhere, which are appended as written.
        /// </summary>
        public void loadDsGridList(List<string> strWhere, bool isAdvance)
        {
            dsGridList.Tables[0].Rows.Clear();

            #region ---------------Query String---------------

            string sQuery =
                "SELECT jalrabexRecon.iRecon_id, jalrabexRecon.dtReconDate, jalrabexRecon.SReconBank, jalrabexChart.sChartDescription, jalrabexRecon.isReconVoid ";
            sQuery +=
                "FROM jalrabexRecon LEFT OUTER JOIN jalrabexChart ON jalrabexRecon.sReconBank = jalrabexChart.sChartCode ";
            sQuery +=
                "WHERE jalrabexRecon.sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' ";

            #region ---Where---

            // In advanced mode every condition must hold (AND); otherwise any one may hold (OR)
            // and the group is ANDed onto the company filter.
            if (isAdvance)
            {
                foreach (string str in strWhere)
                    sQuery += "AND " + str + " ";
            }
            else
            {
                string whr = "";
                foreach (string str in strWhere)
                    whr += "OR " + str + " ";

                if (whr != "")
                {
                    // Drops the leading "OR". For conditions a and b, "OR a OR b " becomes " a OR
                    // b " and the query gains "AND ( a OR b ) ". An empty list adds nothing.
                    whr = whr.Substring(2);
                    sQuery += "AND (" + whr + ") ";
                }
            }

            #endregion

            #region ---Order By---

            sQuery +=
                "ORDER BY jalrabexRecon.dtReconDate, jalrabexRecon.SReconBank ";

            #endregion

            #endregion

            DataSet dsFindList = JALRABEXUtility.getDataSet(sQuery);

            foreach (DataRow findrow in dsFindList.Tables[0].Rows)
            {
                // Each row is inserted at position 0, so the grid ends up in the reverse of the
                // query's date-then-bank order, with the latest first.
                dsGridList.Tables[0].Rows.InsertAt(dsGridList.Tables[0].NewRow(), 0);
                dsGridList.Tables[0].Rows[0]["Id"] = findrow["iRecon_id"];
                // Only year and month are shown, e.g. a date in March of some year becomes
                // "yyyy/03".
                dsGridList.Tables[0].Rows[0]["Date"] = JALRABEXConvert.ToDateTime(findrow["dtReconDate"]).ToString("yyyy/MM");
                // The chart join is LEFT OUTER, so a bank code with no chart entry shows as "code
                // - ", because DBNull converts to an empty string.
                dsGridList.Tables[0].Rows[0]["Bank"] = findrow["sReconBank"] + " - " + findrow["sChartDescription"];
            }
        }

        /// <summary>
        /// Lists the logged versions of the reconciliation whose sReconNum is already set on this
        /// object, e.g. after LoadByPK. Each grid row carries the log key in Id and the version
        /// number in Voided.
        /// </summary>
        public void loadDsGridList_Log()
        {
            dsGridList.Tables[0].Rows.Clear();

            // The check lets repeated calls skip adding the column twice. The column then stays on
            // the grid table for later loadDsGridList calls too.
            if (!dsGridList.Tables[0].Columns.Contains("Voided"))
                dsGridList.Tables[0].Columns.Add("Voided");
            dsGridList.Tables[0].Columns["Voided"].Caption = "Version";

            #region ---------------Query String---------------

            string sQuery =
                "SELECT jalrabexRecon_Log.iRecon_id, jalrabexRecon_Log.dtReconDate, jalrabexRecon_Log.sReconBank,  jalrabexChart.sChartDescription, jalrabexRecon_Log.iModify_id ";
            sQuery +=
                "FROM jalrabexRecon_Log LEFT OUTER JOIN jalrabexChart ON jalrabexRecon_Log.sReconBank = jalrabexChart.sChartCode ";
            sQuery +=
                "WHERE jalrabexRecon_Log.sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode)
                    + "' AND jalrabexRecon_Log.sReconNum = '" + SqlText(this.sReconNum) + "' ";
            sQuery +=
                "ORDER BY jalrabexRecon_Log.iModify_id";

            #endregion

            DataSet dsFindList = JALRABEXUtility.getDataSet(sQuery);

            // Versions come back in ascending iModify_id order and are inserted at the top, so the
            // highest version appears first.
            foreach (DataRow findrow in dsFindList.Tables[0].Rows)
            {
                dsGridList.Tables[0].Rows.InsertAt(dsGridList.Tables[0].NewRow(), 0);
                dsGridList.Tables[0].Rows[0]["Id"] = findrow["iRecon_id"];
                dsGridList.Tables[0].Rows[0]["Date"] = JALRABEXConvert.ToDateTime(findrow["dtReconDate"]).ToString("yyyy/MM");
                dsGridList.Tables[0].Rows[0]["Bank"] = findrow["sReconBank"] + " - " + findrow["sChartDescription"];
                dsGridList.Tables[0].Rows[0]["Voided"] = findrow["iModify_id"];
            }
        }

        /// <summary>
        /// Loads the header through the base class, then reloads DtlList with the header's detail
        /// rows, matched on company code and reconciliation number and ordered by iReconDtl_id.
        /// </summary>
        public override void LoadByPK(int intId)
        {
            base.LoadByPK(intId);

            #region Load Detail
            ReconDtl dtlDC = new ReconDtl(cnSQL);
            dtlDC.sReconNum = this.sReconNum;
            dtlDC.sCompanyCode = this.sCompanyCode;
            dtlDC.WhereFilter =
                ReconDtl.WhereFilters.FK_jalrabexReconDtl_jalrabexRecon;
            dtlDC.OrderByFilter = ReconDtl.OrderByFilters.ISCDOrderByCustom;
            dtlDC.VALNOLIAOrderByCustom = "iReconDtl_id";
            dtlDC.Open(false);

            // Cleared first so that reloading replaces the details rather than appending to them.
            DtlList.Clear();

            // intI always equals the index of the DtlBO just added, so CloneDCObj copies each read
            // row into its own new entry.
            int intI = 0;
            while (dtlDC.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(dtlDC, DtlList[intI]);
                intI++;
            }
            #endregion
        }

        /// <summary>
        /// intId is a log header key. The logged header is copied onto this object, and the detail
        /// log rows are matched on iRecon_id, which DtlLogAdd sets to that same log key.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            Recon_Log reconDC = new Recon_Log(cnSQL);
            reconDC.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(reconDC, this);

            #region Load Detail
            ReconDtl_Log dtlDC = new ReconDtl_Log(cnSQL);
            dtlDC.iRecon_id = intId;
            dtlDC.SelectFilter = ReconDtl_Log.SelectFilters.All;
            dtlDC.WhereFilter = ReconDtl_Log.WhereFilters.iRecon_id;
            dtlDC.OrderByFilter = ReconDtl_Log.OrderByFilters.ISCDOrderByCustom;
            dtlDC.VALNOLIAOrderByCustom = "iReconDtl_id";
            dtlDC.Open(false);

            DtlList.Clear();

            int intI = 0;
            while (dtlDC.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(dtlDC, DtlList[intI]);
                intI++;
            }
            #endregion
        }

        /// <summary>
        /// Sums the detail amounts of every reconciliation for this bank and company that is dated
        /// before the first day of dtDate's month, leaving out reconciliation sNum. Headers with no
        /// details join as NULL amounts, which SUM skips.
        /// </summary>
        public decimal getPreviousBalance(string sBank, DateTime dtDate, string sNum)
        {
            string sMonth = JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dtDate), true);

            string sQuery =
                "SELECT SUM(nAmt) AS Amount FROM jalrabexRecon p";
            sQuery +=
                System.Environment.NewLine +
                "LEFT OUTER JOIN jalrabexReconDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sReconNum = dtl.sReconNum";
            sQuery +=
                System.Environment.NewLine +
                "WHERE p.sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND p.sReconNum <> '" + SqlText(sNum) + "'";
            sQuery +=
                System.Environment.NewLine +
                "AND sReconBank = '" + SqlText(sBank) + "' AND dtReconDate < '" + sMonth + "'";

            DataSet dsBalanceList = JALRABEXUtility.getDataSet(sQuery);

            decimal dcBalance = 0;
            foreach (DataRow dr in dsBalanceList.Tables[0].Rows)
            {
                dcBalance += JALRABEXConvert.ToDecimal(dr["Amount"]);
            }

            return dcBalance;
        }

        /// <summary>
        /// Returns the GL balance of the bank account up to and including dtDate, with debits
        /// counted positive and credits negative. Debits of 500 and a credit of 200 give 300.
        /// </summary>
        public decimal getBankBalance(string sBank, DateTime dtDate)
        {
            string sDate =
                JALRABEXDate.DateToDBString(dtDate);

            string sQuery =
                "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Amount FROM jalrabexGLSummary";
            sQuery +=
                System.Environment.NewLine +
                "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sBank) + "' AND dtGLDate <= '" + sDate + "'";

            DataSet dsBalanceList = JALRABEXUtility.getDataSet(sQuery);

            decimal dcBalance = 0;
            foreach (DataRow dr in dsBalanceList.Tables[0].Rows)
            {
                dcBalance += JALRABEXConvert.ToDecimal(dr["Amount"]);
            }

            return dcBalance;
        }

        /// <summary>
        /// Builds the reconciliation worksheet for the month containing dtDate. It nets the bank
        /// account's GL lines per document and joins them with the amounts and dates already
        /// reconciled. It then flags date and amount mismatches, decides whether each row is ticked
        /// as posted, and drops rows already settled.
        /// </summary>
        public void getReconDetail(string sBank, DateTime dtDate, string sNum)
        {
            DateTime dtMonth =
                JALRABEXDate.MonthStart(dtDate);

            string sMonth =
                JALRABEXDate.DateToDBString(dtMonth, true);

            DateTime dtMonthEnd =
                JALRABEXDate.MonthEnd(dtDate);

            string sMonthEnd =
                JALRABEXDate.DateToDBString(dtMonthEnd);

            string sCompany = SqlText(CurrentAccess.sCompanyCode);
            string sBankCode = SqlText(sBank);

            string sQuery =
                "SELECT sDocuType AS ReconType, dtGLDate AS ReconDate, dtReconDate AS ReconDate2,";
            sQuery +=
                System.Environment.NewLine +
                "sDocuNum AS ReconDocu, sDocuRef AS ReconRef, sBPName AS ReconName, nAmt AS ReconAmount,";
            // Deposit and withdrawal are both shown positive, chosen by the sign of the GL net. A
            // non-zero reconciled amount replaces the GL amount. A net of -150 with nothing
            // reconciled gives Withdrawal 150 and Deposit NULL.
            sQuery +=
                System.Environment.NewLine +
                "(CASE WHEN nAmt < 0 THEN (CASE WHEN nReconAmt = 0 THEN -nAmt ELSE -nReconAmt END) ELSE NULL END) AS ReconWithdrawal,";
            sQuery +=
                System.Environment.NewLine +
                "(CASE WHEN nAmt > 0 THEN (CASE WHEN nReconAmt = 0 THEN nAmt ELSE nReconAmt END) ELSE NULL END) AS ReconDeposit,";
            // ReconError is 'Y' for a date or amount mismatch, or 'Y2' when the date mismatches
            // and the GL date is after month end. Without a mismatch it is 'F' when the item was
            // reconciled after month end, and empty otherwise.
            sQuery +=
                System.Environment.NewLine +
                "(CASE WHEN dateError = 'Y' OR AmtError = 'Y' THEN";
            sQuery +=
                System.Environment.NewLine +
                "    (CASE WHEN dateError = 'Y' THEN (CASE WHEN dtGLDate > '" + sMonthEnd + "' THEN 'Y2' ELSE 'Y' END) ELSE 'Y' END)";
            sQuery +=
                System.Environment.NewLine +
                "ELSE";
            sQuery +=
                System.Environment.NewLine +
                "    (CASE WHEN dtReconDate IS NOT NULL AND dtReconDate > '" + sMonthEnd + "' THEN 'F' ELSE '' END)";
            sQuery +=
                System.Environment.NewLine +
                "END) AS ReconError,";
            // ReconPost is 1 when the item counts as reconciled for this sheet. With a mismatch,
            // the reconcile date must fall inside the month; otherwise any reconcile date up to
            // month end counts. Unreconciled items are always 0.
            sQuery +=
                System.Environment.NewLine +
                "(CASE WHEN dateError = 'Y' OR AmtError = 'Y' THEN";
            sQuery +=
                System.Environment.NewLine +
                "    (CASE WHEN dtReconDate IS NULL THEN 0 ELSE (CASE WHEN dtReconDate < '" + sMonth + "' OR dtReconDate > '" + sMonthEnd + "' THEN 0 ELSE 1 END) END)";
            sQuery +=
                System.Environment.NewLine +
                "ELSE";
            sQuery +=
                System.Environment.NewLine +
                "    (CASE WHEN dtReconDate IS NULL THEN 0 ELSE (CASE WHEN dtReconDate > '" + sMonthEnd + "' THEN 0 ELSE 1 END) END)";
            sQuery +=
                System.Environment.NewLine +
                "END) AS ReconPost";
            sQuery +=
                System.Environment.NewLine +
                "FROM (";
            sQuery +=
                System.Environment.NewLine +
                "  SELECT *,";
            // DateError marks items reconciled on a date before their GL date. AmtError marks a
            // non-zero reconciled amount that differs from the GL net. Unreconciled items get
            // neither, because nReconAmt defaults to 0 through ISNULL.
            sQuery +=
                System.Environment.NewLine +
                "  (CASE WHEN dtReconDate IS NULL OR dtReconDate >= dtGLDate THEN '' ELSE 'Y' END) AS DateError,";
            sQuery +=
                System.Environment.NewLine +
                "  (CASE WHEN nReconAmt = 0 OR nReconAmt = nAmt THEN '' ELSE 'Y' END) AS AmtError";
            sQuery +=
                System.Environment.NewLine +
                "  FROM (";
            sQuery +=
                System.Environment.NewLine +
                "    SELECT gl.*, dtReconDate, ISNULL(nReconAmt,0) AS nReconAmt";
            sQuery +=
                System.Environment.NewLine +
                "    FROM (";
            // Non-JE/OJ documents are grouped per business partner, with the GL line name used
            // when no partner matches, and lines whose sGLRef_10 is 'ARCHIVE' are skipped. The
            // JE/OJ branch groups per document with a blank name. In both branches HAVING drops
            // documents whose lines net to zero.
            sQuery +=
                System.Environment.NewLine +
                "      SELECT sCompanyCode, sDocuType, dtGLDate, sDocuNum, CASE WHEN bp.sBPCode IS NULL THEN sGLName ELSE sBPName END AS sBPName, sDocuRef,";
            sQuery +=
                System.Environment.NewLine +
                "      SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nAmt";
            sQuery +=
                System.Environment.NewLine +
                "      FROM jalrabexGLSummary gl";
            sQuery +=
                System.Environment.NewLine +
                "      LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sQuery +=
                System.Environment.NewLine +
                "      WHERE sCompanyCode = '" + sCompany + "' AND sChartCode = '" + sBankCode + "' AND sDocuType NOT IN ('JE', 'OJ') AND sGLRef_10 <> 'ARCHIVE'";
            sQuery +=
                System.Environment.NewLine +
                "      GROUP BY sCompanyCode, sDocuType, dtGLDate, sDocuNum, bp.sBPCode, sGLName, sBPName, sDocuRef";
            sQuery +=
                System.Environment.NewLine +
                "      HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) <> 0";
            sQuery +=
                System.Environment.NewLine +
                "      UNION ALL";
            sQuery +=
                System.Environment.NewLine +
                "      SELECT sCompanyCode, sDocuType, dtGLDate, sDocuNum, '' AS sBPName, sDocuRef,";
            sQuery +=
                System.Environment.NewLine +
                "      SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nAmt";
            sQuery +=
                System.Environment.NewLine +
                "      FROM jalrabexGLSummary gl";
            sQuery +=
                System.Environment.NewLine +
                "      LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sQuery +=
                System.Environment.NewLine +
                "      WHERE sCompanyCode = '" + sCompany + "' AND sChartCode = '" + sBankCode + "' AND sDocuType IN ('JE', 'OJ')";
            sQuery +=
                System.Environment.NewLine +
                "      GROUP BY sCompanyCode, sDocuType, dtGLDate, sDocuNum, sDocuRef";
            sQuery +=
                System.Environment.NewLine +
                "      HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) <> 0";
            sQuery +=
                System.Environment.NewLine +
                "    ) gl";
            sQuery +=
                System.Environment.NewLine +
                "    LEFT OUTER JOIN (";
            // Totals the reconciled detail amount per document and reconcile date across every
            // reconciliation of this bank, including the one being edited.
            sQuery +=
                System.Environment.NewLine +
                "      SELECT r.sCompanyCode, dtReconDate, sDocuType, sDocuNum, SUM(nAmt) AS nReconAmt";
            sQuery +=
                System.Environment.NewLine +
                "      FROM jalrabexRecon r";
            sQuery +=
                System.Environment.NewLine +
                "      LEFT OUTER JOIN jalrabexReconDtl dtl ON r.sCompanyCode = dtl.sCompanyCode AND r.sReconNum = dtl.sReconNum";
            sQuery +=
                System.Environment.NewLine +
                "      WHERE r.sCompanyCode = '" + sCompany + "' AND r.sReconBank = '" + sBankCode + "'";
            sQuery +=
                System.Environment.NewLine +
                "      GROUP BY r.sCompanyCode, dtReconDate, sDocuType, sDocuNum";
            sQuery +=
                System.Environment.NewLine +
                "    ) recon ON gl.sCompanyCode = recon.sCompanyCode AND gl.sDocuType = recon.sDocuType AND gl.sDocuNum = recon.sDocuNum ";
            sQuery +=
                System.Environment.NewLine +
                "  ) a";
            // Drops items posted on or after month end unless they were reconciled before month
            // end, and drops rows with no amount, no reconciled amount and no reconcile date.
            sQuery +=
                System.Environment.NewLine +
                "  WHERE NOT (dtGLDate >= '" + sMonthEnd + "' AND (dtReconDate IS NULL OR dtReconDate >= '" + sMonthEnd + "')) AND NOT (nAmt = 0 AND nReconAmt = 0 AND dtReconDate IS NULL)";
            sQuery +=
                System.Environment.NewLine +
                ") b";
            // Drops items that are fully settled in earlier months: no mismatch, matching amounts,
            // and both GL and reconcile dates before the month start.
            sQuery +=
                System.Environment.NewLine +
                "WHERE NOT (DateError = '' AND AmtError = '' AND nAmt = nReconAmt AND dtGLDate < '" + sMonth + "' AND dtReconDate < '" + sMonth + "')";
            sQuery +=
                System.Environment.NewLine +
                "ORDER BY dtGLDate, sDocuNum";

            dsRecon = JALRABEXUtility.getDataSet(sQuery);
        }

        /// <summary>
        /// Scans upward from BR000001 and returns the first number not yet used by the current
        /// company, one query per candidate. If BR000001 and BR000002 exist, it returns BR000003.
        /// Past 999999 the format yields seven digits.
        /// </summary>
        private String getDocuNumber()
        {
            string prefix = "BR";
            string format = "000000";
            int num = 1;
            String docNumber = prefix + num.ToString(format);

            while (isDocuNumberUsed(docNumber))
            {
                num++;
                docNumber = prefix + num.ToString(format);
            }

            return docNumber;
        }

        /// <summary>
        /// Checks whether any Recon row with this number exists for the current company; a non-zero
        /// row count means the number is taken.
        /// </summary>
        private Boolean isDocuNumberUsed(String sNum)
        {
            Recon dc = new Recon(cnSQL);

            dc.WhereFilter = Recon.WhereFilters.VALNOLIAWhereCustom;
            dc.VALNOLIAWhereCustom = "WHERE sReconNum = '" + SqlText(sNum) + "' AND sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";

            dc.Open(false);

            if (dc.TotalRows != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The number is assigned before the header and details are queued, because insertDetails
        /// copies sReconNum into each detail at queue time. Nothing reaches the database until
        /// Execute runs the queued steps together.
        /// </summary>
        public void tranInsert()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // header detail --------------------------------------------
            this.TransType = VALNOLIATransTypeEnum.Insert;

            //Get numbering
            this.sReconNum = getDocuNumber();

            // header log --------------------------------------------
            this.iConcurrency_id = 1;

            tran.Add(this);
            // The first log version is 1, matching the header's starting concurrency value. Its
            // key ties the detail log rows to this log header.
            int Log_Id = LogAdd(tran, this.iConcurrency_id);

            insertDetails(tran, Log_Id);

            tran.Execute();
        }

        /// <summary>
        /// Optimistic concurrency check: the stored header's iConcurrency_id must equal the one
        /// loaded on this object, otherwise the update throws with code cx001. All stored details
        /// are then deleted and DtlList is reinserted.
        /// </summary>
        public void tranUpdate()
        {
            Recon tBO = new Recon(cnSQL);
            tBO.LoadByPK(this.iRecon_id);

            if (tBO.iConcurrency_id != this.iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");

            VALNOLIATransaction tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

            // details
            deleteDetails(tran, tBO);

            // header detail
            this.TransType = VALNOLIATransTypeEnum.Update;
            tran.Add(this);
            // The log version is one above the concurrency value that was loaded and checked.
            int Log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            insertDetails(tran, Log_Id);

            tran.Execute();
        }

        /// <summary>
        /// Deletes every detail row of the stored header and then the header by primary key. No log
        /// rows are queued for a delete.
        /// </summary>
        public void tranDelete()
        {
            Recon BOmain = new Recon(cnSQL);
            BOmain.LoadByPK(this.iRecon_id);

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // details
            deleteDetails(tran, BOmain);

            // header
            this.TransType = VALNOLIATransTypeEnum.Delete;
            this.WhereFilter = WhereFilters.PrimaryKey;
            tran.Add(this);

            // execute update
            tran.Execute();
        }

        /// <summary>
        /// Voids the reconciliation. Its detail rows are deleted, but the header stays with
        /// isReconVoid set and the current user and time stamped on it. A new log version is
        /// written, and no detail log rows are queued for it.
        /// </summary>
        public void tranCancel()
        {
            Recon BOmain = new Recon(cnSQL);
            BOmain.LoadByPK(this.iRecon_id);

            VALNOLIATransaction tran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

            // details
            deleteDetails(tran, BOmain);

            // header
            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isReconVoid = true;
            // Stamped before LogAdd, because LogAdd copies these values into the log row's insert
            // and update fields.
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;

            tran.Add(this);
            int Log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            // execute update
            tran.Execute();
        }

        // revert void
        public void tranUnVoid()
        {
            // Clears the void flag and logs a new version. Detail rows deleted by tranCancel are
            // not recreated here, and no concurrency check is made.
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isReconVoid = false;

            tran.Add(this);            
            int Log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            // execute update
            tran.Execute();
        }

        /// <summary>
        /// Queues an insert for every entry in DtlList. Each detail gets the company, the header's
        /// number, and the header's last-update time and user as both its insert and update stamps,
        /// plus concurrency 1. A detail log copy keyed to Log_Id is queued right after each insert.
        /// </summary>
        public void insertDetails(VALNOLIATransaction tran, int Log_Id)
        {
            foreach (DtlBO dtl in DtlList)
            {
                dtl.TransType = VALNOLIATransTypeEnum.Insert;

                dtl.sCompanyCode = CurrentAccess.sCompanyCode;
                dtl.sReconNum = this.sReconNum;
                dtl.dtInsert_dt = this.dtLastUpdate_dt;
                dtl.sInsert_id = this.sLastUpdate_id;
                dtl.dtLastUpdate_dt = this.dtLastUpdate_dt;
                dtl.sLastUpdate_id = this.sLastUpdate_id;
                dtl.iConcurrency_id = 1;
                tran.Add(dtl);

                DtlLogAdd(tran, dtl, Log_Id);
            }
        }

        /// <summary>
        /// Queues a single delete filtered by foreign key, so one statement removes every detail
        /// with BOmain's company code and reconciliation number. BOmain is the header as stored, so
        /// the keys are taken from the database row rather than from edits on this object.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, Recon BOmain)
        {
            ReconDtl dtl = new ReconDtl(cnSQL);
            dtl.TransType = VALNOLIATransTypeEnum.Delete;
            dtl.sCompanyCode = BOmain.sCompanyCode;
            dtl.sReconNum = BOmain.sReconNum;
            dtl.WhereFilter = ReconDtl.WhereFilters.FK_jalrabexReconDtl_jalrabexRecon;
            tran.Add(dtl);
        }

        /// <summary>
        /// Copies this header into a new log row. The log key is fetched up front with PKGenerate
        /// turned off, so the returned key is the one inserted and detail log rows can reference it
        /// before Execute runs.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            Recon_Log log = new Recon_Log(cnSQL);
            log.TransType = VALNOLIATransTypeEnum.Insert;

            JALRABEXUtility.CloneDCObj(this, log);

            log.iRecon_id = log.GetNewPrimaryKey();
            log.PKGenerate = false;
            log.iModify_id = iModify;
            log.dtInsert_dt = this.dtLastUpdate_dt;
            log.sInsert_id = this.sLastUpdate_id;
            log.dtLastUpdate_dt = this.dtLastUpdate_dt;
            log.sLastUpdate_id = this.sLastUpdate_id;

            tran.Add(log);

            return log.iRecon_id;
        }

        /// <summary>
        /// Copies one detail into a log row and overwrites its iRecon_id with the log header key,
        /// which LoadByPK_Log later uses to find it.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            ReconDtl_Log log = new ReconDtl_Log(cnSQL);
            log.TransType = VALNOLIATransTypeEnum.Insert;

            JALRABEXUtility.CloneDCObj(BOdtl, log);

            log.iRecon_id = log_id;
            log.dtInsert_dt = this.dtLastUpdate_dt;
            log.sInsert_id = this.sLastUpdate_id;
            log.dtLastUpdate_dt = this.dtLastUpdate_dt;
            log.sLastUpdate_id = this.sLastUpdate_id;

            tran.Add(log);
        }

        /// <summary>
        /// Type of the DtlList entries. The parameterless constructor serves loading, where
        /// CloneDCObj fills each new entry's fields.
        /// </summary>
        public class DtlBO : ReconDtl
        {
            public DtlBO() : base() { }
            public DtlBO(SqlConnection cn) : base(cn) { }
        }
    }
}
