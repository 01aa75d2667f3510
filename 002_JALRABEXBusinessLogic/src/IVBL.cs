/*
 * Reads, posts and reports IV documents: one header row in jalrabexIV with its lines in
 * jalrabexIVDtl. Grid loaders build SQL strings into dtGridList, and LoadByPK, LoadByPK_Log and
 * getNextImport refill the header fields and DtlList. Each posting method queues the header, its
 * lines, the log rows and the account, stock and rule updates on one VALNOLIATransaction, checks
 * the rules, and only then calls Execute. Normal documents set drChart before insertDetails or
 * deleteDetails run, and open documents use the "OI" account type with no stock. The report
 * methods turn a stored or logged document into detail datasets and "name=value" parameter lists.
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
	/// Derives from IV, so the object is itself the header record. The posting methods add `this`
	/// to the transaction, clone it into log rows, and compare it against the stored copy.
	/// </summary>
	public class IVBL : IV
    {
        // Data Table
        public DataTable dtGridList;
        /// <summary>
        /// Built once in the constructor with the six grid column definitions. The loaders fill
        /// dtGridList, not this DataSet.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// One width per column of dsGridList, in the same order. Id and Voided get 0.
        /// </summary>
        public List<int> dsGridListWidth;

        // Detail Business Object
        public List<DtlBO> DtlList = new List<DtlBO>();
        
        #region		--------- PRIVATE Define ---------

        // Data Row
        private DataRow drChart;

        // Business Object
        IV_Import Import;

        // SQLConnection Variable
        SqlConnection cnSQL;

        #endregion

        #region		--------- PUBLIC Define ---------

        /// <summary>
        /// Concrete line type used for DtlList entries. The parameterless constructor lets the
        /// loaders create empty lines and then fill them with CloneDCObj.
        /// </summary>
        public class DtlBO : IVDtl
        {
            public DtlBO() : base() { }
            public DtlBO(SqlConnection cn) : base(cn) { }
        }

        #endregion
        
        #region		--------- CONSTRUCTOR ---------

        // Connect SQL
        public IVBL(SqlConnection cn)
            : base(cn)
        {
            // Kept so the later methods can create their own readers and transactions on the same
            // connection.
            cnSQL = cn;

            // Create Instance
            Import = new IV_Import(cnSQL);

            // Create Dataset for Grid List Control
            dsGridList = JALRABEXUtility.createDataSet(
                new string[] { "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided" });
            // Widths line up with the column names passed to createDataSet above: Id 0, Date 80,
            // Document 120, Ref. No 120, Name 140, Voided 0.
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(80);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(140);
            dsGridListWidth.Add(0);
        }

        #endregion

        #region		--------- Public Methods ---------

        public void resetConnection()
        {

        }

        #region		- Load Grid -

        // Load Data into dsGridList
        public void loadDsGridList(string sWhere, bool isOpen)
        {
            string sSql;

            // The inner query joins every header to its detail lines, so it yields one row per
            // line. The outer GROUP BY collapses those rows back to one per document. Line-level
            // columns such as sDescription and sJobCode exist only inside z, so that the caller's
            // sWhere can filter documents by line content.
            sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iIV_id AS Id, dtIVDate AS dtDate, a.sIVNum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sIVRef AS sRef, sIVSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            // The void flag becomes 'X' or an empty string, which is the text the grid shows in
            // the Voided column.
            sSql += Environment.NewLine + "  CASE WHEN isIVVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            sSql += Environment.NewLine + "  sIVDtlDescription AS sDescription, sJobCode, sIVDtlRemark AS sRemark, sStockLot AS sLot,";
            sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
            // The three address lines are joined with no separator. ISNULL keeps one missing line
            // from turning the whole sAddr into NULL.
            sSql += Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr";
            sSql += Environment.NewLine + "  FROM jalrabexIV a";
            // This join repeats each header once per line. The totals below therefore come from a
            // separate pre-aggregated subquery and not from b.
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexIVDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sIVNum = b.sIVNum";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
            // Sums line totals per company and number before joining, so each header gets one
            // nAmt, nGst and nTotal however many lines b adds. Example: lines of 100 and 50 give
            // nAmt 150 on both repeated rows, and GROUP BY keeps 150 rather than 300.
            sSql += Environment.NewLine + "    SELECT sCompanyCode, sIVNum, SUM(nIVDtlTAmt) AS nAmt, SUM(nIVDtlTGst) AS nGst, SUM(nIVDtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "    FROM jalrabexIVDtl GROUP BY sCompanyCode, sIVNum";
            sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sIVNum = f.sIVNum";
            // Limits the list to the company in CurrentAccess.
            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            // isOpen picks open documents (isIVOpen = 1) or normal ones (isIVOpen = 0). The two
            // kinds are never listed together.
            sSql += Environment.NewLine + (isOpen ? "  AND isIVOpen = 1" : "  AND isIVOpen = 0");
            sSql += Environment.NewLine + ") z";
            // sWhere goes between the derived table and GROUP BY. It must be empty or a whole
            // clause starting with WHERE, and it can use any alias defined inside z.
            sSql += Environment.NewLine + sWhere;
            // Every selected column is grouped. The totals are the same on every repeated row of a
            // document, so the grouping removes only the duplicates made by the detail join.
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            // Newest documents come first. Id breaks ties between documents with the same date.
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            // Assign Datatable from Database
            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Returns the same columns as the two-argument overload, but each flag decides whether a
        /// column is real or a constant placeholder and whether its join is added. The cheap path
        /// skips joins while sWhere can still name every z column. Example: with all flags false,
        /// nAmt, nGst and nTotal are 0, no line, employee or address joins are made, and the inner
        /// query gives exactly one row per header.
        /// </summary>
        public void loadDsGridList(string sWhere, bool isOpen, bool hasAmt, bool hasDetail, bool hasEmployee, bool hasAddress,
            bool hasRefAddr1, bool hasRefAddr2)
        {
            string sSql;

            sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iIV_id AS Id, dtIVDate AS dtDate, a.sIVNum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sIVRef AS sRef, sIVSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            sSql += Environment.NewLine + "  CASE WHEN isIVVoid = 1 THEN 'X' ELSE '' END AS isVoid,";

            // The non-short-circuit | gives the same result as || for these bools. Totals are real
            // whenever amounts or details are asked for, and the f join further down uses the same
            // condition so the nAmt alias always resolves.
            if (hasAmt | hasDetail)
                sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
            else
                sSql += Environment.NewLine + "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,";

            // sEmpCode always comes from the header. The employee name needs alias e, which is
            // joined only when hasEmployee is true.
            if (hasEmployee)
                sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            else
                sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,";

            // These columns come from alias b, which is joined only when hasDetail is true.
            // Otherwise empty strings keep the z column list the same.
            if (hasDetail)
                sSql += Environment.NewLine + "  sIVDtlDescription AS sDescription, sJobCode, sIVDtlRemark AS sRemark, sStockLot AS sLot,";
            else
                sSql += Environment.NewLine + "  '' AS sDescription, '' AS sJobCode, '' AS sRemark, '' AS sLot,";

            // Uses location alias d, joined on the header's sBPLocationCode only when hasAddress
            // is true. The trailing comma is needed because the two reference addresses follow.
            if (hasAddress)
                sSql += Environment.NewLine + "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr,";
            else
                sSql += Environment.NewLine + "  '' AS sAddr,";

            // addr1 is a second join to jalrabexBPLocation, matched through the header's
            // sBPLocationCode2.
            if (hasRefAddr1)
                sSql += Environment.NewLine + "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1,";
            else
                sSql += Environment.NewLine + "  '' AS sRefAddr1,";

            // addr2 is matched through sBPLocationCode3. It is the last column of the select list,
            // so it has no trailing comma before FROM.
            if (hasRefAddr2)
                sSql += Environment.NewLine + "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2";
            else
                sSql += Environment.NewLine + "  '' AS sRefAddr2";

            // Each conditional join below must use the same flag as the column that names its
            // alias above. A mismatch leaves the SQL naming an alias that is not in the FROM
            // clause.
            sSql += Environment.NewLine + "  FROM jalrabexIV a";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";

            if (hasEmployee)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";

            if (hasAddress)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";

            if (hasRefAddr1)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode";

            if (hasRefAddr2)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode";

            // Joining lines repeats header rows. The outer GROUP BY folds them back, and the
            // totals stay correct because they come from f.
            if (hasDetail)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexIVDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sIVNum = b.sIVNum";

            // The same pre-aggregated totals as the two-argument overload. It is needed whenever
            // the nAmt, nGst and nTotal columns above refer to f.
            if (hasAmt | hasDetail)
            {
                sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "    SELECT sCompanyCode, sIVNum, SUM(nIVDtlTAmt) AS nAmt, SUM(nIVDtlTGst) AS nGst, SUM(nIVDtlTTotal) AS nTotal";
                sSql += Environment.NewLine + "    FROM jalrabexIVDtl GROUP BY sCompanyCode, sIVNum";
                sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sIVNum = f.sIVNum";
            }

            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sSql += Environment.NewLine + (isOpen ? "  AND isIVOpen = 1" : "  AND isIVOpen = 0");
            sSql += Environment.NewLine + ") z";
            // Same rule as the other overload: empty, or a full WHERE clause over z's aliases.
            sSql += Environment.NewLine + sWhere;
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            // Assign Datatable from Database
            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        // Load Data by Log into dsGridList
        public void loadDsGridList_Log()
        {
            string sSql;

            // Lists every logged revision of the document currently loaded in this object; it uses
            // this object's sCompanyCode and sIVNum, so a document must be loaded first.
            // iModify_id is returned under the isVoid alias, so the usual grid columns show the
            // revision number there.
            sSql = "SELECT a.iIV_id AS Id, dtIVDate AS dtDate, sIVNum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "sIVRef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid";
            sSql += Environment.NewLine + "FROM jalrabexIV_Log a";
            sSql += Environment.NewLine + "LEFT OUTER JOIN (";
            // Log lines link to their log header by iIV_id, which DtlLogAdd sets to the log key.
            // So revision totals are summed per log header id rather than per document number.
            sSql += Environment.NewLine + "  SELECT iIV_id, SUM(nIVDtlTAmt) AS nAmt, SUM(nIVDtlTGst) AS nGst, SUM(nIVDtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "  FROM jalrabexIVDtl_Log GROUP BY iIV_id";
            sSql += Environment.NewLine + ") b on a.iIV_id = b.iIV_id";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            // sqlQuote doubles embedded single quotes. For example, a number A'B becomes 'A''B' in
            // the SQL.
            sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlQuote(sCompanyCode) + "' AND sIVNum = '" + sqlQuote(sIVNum) + "'";
            // Revisions are listed in the order they were written.
            sSql += Environment.NewLine + "ORDER BY iModify_id";

            // Assign Datatable from Database
            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }
         
  
        #endregion

        #region		- Load By PK -

        /// <summary>
        /// Loads the header through the base class, then replaces DtlList with the stored lines of
        /// that document in iIVDtl_id order. isInfoModified reads the lines in the same order, so a
        /// reload followed by no edits compares equal position by position.
        /// </summary>
        public override void LoadByPK(int intId)
        {
            // Main
            base.LoadByPK(intId);

            // Detail
            IVDtl DLdtl = new IVDtl(cnSQL);
            // Reads the number and company only after base.LoadByPK, so the line filter matches
            // the header just loaded.
            DLdtl.sIVNum = sIVNum;
            DLdtl.sCompanyCode = sCompanyCode;
            DLdtl.WhereFilter = IVDtl.WhereFilters.FK_jalrabexIVDtl_jalrabexIV;
            // The custom order filter together with VALNOLIAOrderByCustom sorts the lines by their
            // identity column.
            DLdtl.OrderByFilter = IVDtl.OrderByFilters.ISCDOrderByCustom;
            DLdtl.VALNOLIAOrderByCustom = "iIVDtl_id";
            DLdtl.Open(false);

            // Clearing first keeps lines from a previously loaded document from staying in the
            // list.
            DtlList.Clear();
            int cou = 0;

            while (DLdtl.Read())
            {
                // A new empty line is added and then filled. Because the list starts empty, index
                // cou always refers to the line just added.
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(DLdtl, DtlList[cou]);
                cou++;
            }
        }

        /// <summary>
        /// intId is a log header key, not a document key. The logged header is copied over this
        /// object's fields, and DtlList is rebuilt from the log lines carrying that key, so the
        /// object then shows the document as it was at that revision.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            IV_Log log = new IV_Log(cnSQL);
            log.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(log, this);

            IVDtl_Log dtl_log = new IVDtl_Log(cnSQL);
            dtl_log.iIV_id = intId;
            // Selects all columns of each logged line, filtered by the log header id and ordered
            // by line id.
            dtl_log.SelectFilter = IVDtl_Log.SelectFilters.All;
            dtl_log.WhereFilter = IVDtl_Log.WhereFilters.iIV_id;
            dtl_log.OrderByFilter = IVDtl_Log.OrderByFilters.VALNOLIAOrderByCustom;
            dtl_log.VALNOLIAOrderByCustom = "iIVDtl_id";
            dtl_log.Open(false);

            DtlList.Clear();
            int cou = 0;

            while (dtl_log.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(dtl_log, DtlList[cou]);
                cou++;
            }
        }

        #endregion

        /// <summary>
        /// Gives the quantity still open on one DO line: its quantity minus the sum of IV line
        /// quantities that reference it. sDocuNum is left out of the sum, so the document being
        /// edited does not count its own usage. Example: the DO line has 10, other IVs reference 4
        /// → returns 6. Returns 0 when no DO line matches.
        /// </summary>
        public decimal getOutstandQtyDO(string CompanyCode, string sNum, string sItem, int iLine, string sDocuNum)
        {
            string sSQL = "SELECT jalrabexDOdtl.nDODtlQty, a.nIVDtlQty FROM jalrabexDODtl ";
            // Groups IV lines by their reference number and line, so several IV lines that draw on
            // the same DO line are summed into one figure.
            sSQL += "LEFT JOIN (SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nIVDtlQty FROM jalrabexIVDtl WHERE sIVNum <> '" + sqlQuote(sDocuNum) + "' GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine) a ";
            sSQL += "ON a.sCompanyCode = jalrabexDODtl.sCompanyCode AND a.sIVDtlRefNum = jalrabexDODtl.sDONum AND a.iIVDtlRefLine = jalrabexDODtl.iDODtlLine ";
            // The item code is written as an N'' Unicode literal. iLine is an int, so it is added
            // to the string without quotes.
            sSQL += "WHERE jalrabexDOdtl.sCompanyCode = '" + sqlQuote(CompanyCode) + "' AND jalrabexDOdtl.sDONum = '" + sqlQuote(sNum) + "' AND jalrabexDOdtl.sItemCode = N'" + sqlQuote(sItem) + "' AND jalrabexDOdtl.iDODtlLine = " + iLine + " ";

            DataSet dsTemp = JALRABEXUtility.getDataSet(sSQL, false);

            // No matching source line means nothing is outstanding, so 0 is returned rather than
            // an error.
            if (dsTemp.Tables[0].Rows.Count == 0)
                return 0;
            else
            {
                DataRow dr = dsTemp.Tables[0].Rows[0];

                // Only the first row is used. Company, number, item and line together pick the
                // single source line.
                return (JALRABEXConvert.ToDecimal(dr["nDODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nIVDtlQty"]));
            }
        }

        public decimal getOutstandQtyQO(string CompanyCode, string sNum, string sItem, int iLine, string sDocuNum)
        {
            string sSQL = "SELECT jalrabexQOdtl.nQODtlQty, a.nIVDtlQty FROM jalrabexQODtl ";
            sSQL += "LEFT JOIN (SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nIVDtlQty FROM jalrabexIVDtl WHERE sIVNum <> '" + sqlQuote(sDocuNum) + "' GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine) a ";
            sSQL += "ON a.sCompanyCode = jalrabexQODtl.sCompanyCode AND a.sIVDtlRefNum = jalrabexQODtl.sQONum AND a.iIVDtlRefLine = jalrabexQODtl.iQODtlLine ";
            sSQL += "WHERE jalrabexQOdtl.sCompanyCode = '" + sqlQuote(CompanyCode) + "' AND jalrabexQOdtl.sQONum = '" + sqlQuote(sNum) + "' AND jalrabexQOdtl.sItemCode = N'" + sqlQuote(sItem) + "' AND jalrabexQOdtl.iQODtlLine = " + iLine + " ";

            DataSet dsTemp = JALRABEXUtility.getDataSet(sSQL, false);

            if (dsTemp.Tables[0].Rows.Count == 0)
                return 0;
            else
            {
                DataRow dr = dsTemp.Tables[0].Rows[0];

                return (JALRABEXConvert.ToDecimal(dr["nQODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nIVDtlQty"]));
            }
        }
        
        #region		- Insert Operation -

        /// <summary>
        /// Posts a new document using the sIVNum already on the object, with no document numbering
        /// or post-date step. While isPrintLH is true, the header and lines are saved without log,
        /// account, stock or rule work. The updateTableId call runs only after Execute succeeds.
        /// </summary>
        public void tranInsert()
        {
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Create BL
            AccountBL BLacc = new AccountBL(cnSQL, "IV", 1);
            StockBL BLstock = new StockBL(cnSQL, "IV");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Setup current Documnet Info.
            this.iIV_id = this.GetNewPrimaryKey();
            // A new document starts at concurrency 1. The update and cancel paths later check this
            // value against the stored one.
            this.iConcurrency_id = 1;
            // Header-level chart fields are blank for normal documents. The chart codes are kept
            // per line by insertDetails.
            this.sIVChartDebit = "";
            this.sIVChartCredit = "";

            // Insert BO into Transaction
            tran.Add(this);

            // Log
            int Log_id = 0;
            // Log_id stays 0 when isPrintLH is set. insertDetails only writes detail logs when
            // isPrintLH is false, so 0 is never used as a log key.
            if (!isPrintLH) Log_id = LogAdd(tran, this.iConcurrency_id);

            // Setup Document Chart and Cost
            drChart = JALRABEXUtility.getBPGroupChart("IV", this.sBPCode);
            // For cash sales the debit side of the fetched chart row is replaced by the chart code
            // of the selected bank. Every line then picks up that debit in insertDetails.
            if (this.isIVCashSale)
                drChart["sDebit"] = JALRABEXUtility.getBankChartCode(this.sIVChartBank);
            // Must come before insertDetails, because each line's updateAccTransIV call is made
            // after the partner is set.
            BLacc.setBP(this.sBPCode);

            // add into Detail FormBase
            insertDetails(tran, BLacc, BLstock, jalrabexBR, Log_id, this.iConcurrency_id, false);
          
            // Execute the Update Account
            int iTableId = 0;
            if (!isPrintLH)
            {
                // updateAccount returns a GL table id, or 0 when there is nothing to record. The
                // id is used after Execute.
                iTableId = BLacc.updateAccount(tran,
                                   this.dtLastUpdate_dt,
                                   this.sLastUpdate_id,
                                   false);

              
                // Execute the Update Stock
                BLstock.updateStock(tran,
                                       this.dtLastUpdate_dt,
                                       this.sLastUpdate_id);

                
                // Execute the JALRABEX Business Rule
                string sMsg = jalrabexBR.Validate();

                // Any message from the business-rule check aborts the posting before tran.Execute
                // runs.
                if (sMsg != "")
                {
                    Exception err = new Exception(sMsg);
                    throw err;
                }
            }
            // Perform all inserting tranction
            tran.Execute();

            // Runs only after a successful Execute. Example: updateAccount returned 57, so 58 is
            // stored for jalrabexGL_Group.
            if (iTableId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iTableId + 1);
        }

        /// <summary>
        /// Same as the two-argument overload with isInterface false, so document numbering and
        /// post-date calculation always apply.
        /// </summary>
        public void tranInsert(string sRunName)
        {
            this.tranInsert(sRunName, false);
        }

        /// <summary>
        /// Full posting path for a new document: optional post prompt, post date, document number,
        /// new key, header, log, lines, then account, stock and rule steps, and Execute.
        /// isInterface lets imported data keep a supplied post date, document number, line chart
        /// codes and costs.
        /// </summary>
        public void tranInsert(string sRunName, bool isInterface)
        {
            // Answering yes clears isPrintLH, so the document posts. Answering no keeps it set,
            // and insertDetails then skips the line-level postings and logs.
            if (this.isPrintLH)
                this.isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            // An interface call whose dtPostDate is anything other than "[|]" keeps that supplied
            // date. Every other case derives the post date from dtIVDate.
            if (isInterface && (this.dtPostDate != "[|]"))
            {
                // do nothing
            }
            else
            {
                string sPostDate;
                // A true result means the date was refused, and the out text is the error message
                // thrown to the caller.
                if (JALRABEXUtility.getPostDate(this.dtIVDate, out sPostDate))
                    throw new Exception(sPostDate);

                // The computed post date is written onto the header before it is queued.
                this.dtPostDate = sPostDate;
            }

            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Create BL
            AccountBL BLacc = new AccountBL(cnSQL, "IV", 1);
            StockBL BLstock = new StockBL(cnSQL, "IV");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            TransType = VALNOLIATransTypeEnum.Insert;

            // The number is generated unless this is an interface call with an empty run name.
            // Examples: user entry (isInterface false) → numbered; import with run name "A" →
            // numbered; import with "" → keeps the imported sIVNum.
            if (!isInterface || (sRunName != ""))
            {
                // Calculate and update the document No
                JALRABEXDocuNum dNum = new JALRABEXDocuNum(cnSQL, this.sCompanyCode, "IV", sRunName);
                // The number is set before insertDetails, which copies it onto every line. The
                // counter update is queued on the same transaction, so it is written only when
                // Execute runs.
                this.sIVNum = dNum.getDocumentNumber();
                dNum.updateDocuNum(tran);
            }

            // Setup current Documnet Info.
            this.iIV_id = this.GetNewPrimaryKey();
            this.iConcurrency_id = 1;
            this.sIVChartDebit = "";
            this.sIVChartCredit = "";

            // Insert BO into Transaction
            tran.Add(this);

            // Log
            int Log_id = 0;
            if (!this.isPrintLH) Log_id = LogAdd(tran, this.iConcurrency_id);

            // Setup Document Chart and Cost
            drChart = JALRABEXUtility.getBPGroupChart("IV", this.sBPCode);
            if (this.isIVCashSale)
                drChart["sDebit"] = JALRABEXUtility.getBankChartCode(this.sIVChartBank);
            BLacc.setBP(this.sBPCode);

            // isInterface tells insertDetails to keep chart codes and costs supplied on the lines
            // instead of replacing them with defaults.
            insertDetails(tran, BLacc, BLstock, jalrabexBR, Log_id, this.iConcurrency_id, isInterface);

            // Execute the Update Account
            int iTableId = 0;
            // Unlike the parameterless overload, the account, stock and rule steps are not wrapped
            // in an isPrintLH check here. The line-level postings inside insertDetails still
            // depend on it.
            iTableId = BLacc.updateAccount(tran,
                                   this.dtLastUpdate_dt,
                                   this.sLastUpdate_id,
                                   false);

            // Execute the Update Stock
            BLstock.updateStock(tran,
                                   this.dtLastUpdate_dt,
                                   this.sLastUpdate_id);

            // Execute the JALRABEX Business Rule
            string sMsg = jalrabexBR.Validate();

            if (sMsg != "")
            {
                Exception err = new Exception(sMsg);
                throw err;
            }
            // Perform all inserting tranction
            tran.Execute();

            // Moves the GL group counter forward only after the transaction has executed.
            if (iTableId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iTableId + 1);
        }

        #endregion

        #region		- Update Operation -

        /// <summary>
        /// Rewrites a stored document. The stored copy is reloaded to check the concurrency id and
        /// number, and its lines are reversed with deleteDetails. The header is re-queued and the
        /// new lines are inserted. Execute and the account, stock and rule steps run only when
        /// isInfoModified finds a change; otherwise nothing queued is executed.
        /// </summary>
        public void tranUpdate()
        {
            int iTableId;
            DateTime[] dtAccountId = new DateTime[2];

            // Same prompt as on insert: yes clears isPrintLH so this save also posts.
            if (this.isPrintLH)
                this.isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");
            
            string sPostDate, sLogPostDate;
            
            // Check Document Existence 
            IV BOmain = new IV(cnSQL);
            BOmain.LoadByPK(this.iIV_id);

            // Optimistic concurrency check. Example: the form loaded version 3, another user saved
            // and made it 4, so this save is refused.
            if (BOmain.iConcurrency_id != this.iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            
            // The number must not change between load and save. The stored lines are found by that
            // number.
            if (BOmain.sIVNum != this.sIVNum)
                throw new Exception("Invalid Document Number. [001]");

            // The update form of getPostDate takes the stored post date and the new document date.
            // It returns sPostDate for reversing the old postings and sLogPostDate for the new
            // header, or true with a message in sLogPostDate.
            if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, this.dtIVDate, out sPostDate, out sLogPostDate))
                throw new Exception(sLogPostDate);
            
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Create BL
            AccountBL BLacc = new AccountBL(cnSQL, "IV", this.iConcurrency_id + 1);
            StockBL BLstock = new StockBL(cnSQL, "IV");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Delete Detail
            BOmain.dtPostDate = sPostDate;
            // The old partner is set for the reversal. The new partner is set again after
            // deleteDetails, so the two calls must stay in this order around it.
            BLacc.setBP(BOmain.sBPCode);
            // Queues deletion of all stored lines and, unless the stored header had isPrintLH,
            // reverses their account, stock and rule effects.
            deleteDetails(tran, BLacc, BLstock, jalrabexBR, BOmain, this.iConcurrency_id + 1);
            
            // Update this Documnet Info.
            this.TransType = VALNOLIATransTypeEnum.Update;
            this.sIVChartDebit = "";
            this.sIVChartCredit = "";
            // The header is saved with the post date returned for the new entries, not the
            // reversal date.
            this.dtPostDate = sLogPostDate; 
            tran.Add(this);

            // Log
            int Log_id = 0;
            // The next revision number is cast to short because LogAdd takes an Int16.
            if (!this.isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            // Setup Document Chart and Cost
            drChart = JALRABEXUtility.getBPGroupChart("IV", this.sBPCode);
            if (this.isIVCashSale)
                drChart["sDebit"] = JALRABEXUtility.getBankChartCode(this.sIVChartBank);
            BLacc.setBP(this.sBPCode);

            // add into Detail FormBase
            insertDetails(tran, BLacc, BLstock, jalrabexBR, Log_id, (short)(this.iConcurrency_id + 1), false);
            
            // Execute the Update Account
            iTableId = 0;
            // isInfoModified reads the stored rows, so it must run before Execute while the
            // database still holds the old state. When nothing changed, the whole queued
            // transaction, including the log, is never executed.
            if (isInfoModified()) // Only execute when main or grid information changed
            {
                if (!isPrintLH)
                {
                    iTableId = BLacc.updateAccount(tran,
                                           this.dtLastUpdate_dt,
                                           this.sLastUpdate_id,
                                           false);
                    
                    BLstock.updateStock(tran,
                                           this.dtLastUpdate_dt,
                                           this.sLastUpdate_id);
                    
                    
                    // Execute the JALRABEX Business Rule
                    string sMsg = jalrabexBR.Validate();

                    if (sMsg != "")
                    {
                        Exception err = new Exception(sMsg);
                        throw err;
                    }
                }

                // Checks the number again right before Execute, after the lines and postings have
                // been queued.
                if (BOmain.sIVNum != this.sIVNum)
                    throw new Exception("Invalid Document Number. [002]");

                // Perform all inserting tranction
                tran.Execute();

                // Runs only on a path where Execute has completed.
                if (iTableId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iTableId + 1);
            }
        }

        #endregion

        #region		- Cancel Operation -

        /// <summary>
        /// Voids a stored document. All stored lines are deleted and their postings reversed with
        /// deleteDetails. The header is marked void and stamped with the current time and user,
        /// then logged. The account, stock and rule steps run unless isPrintLH is set, and then
        /// Execute runs. No lines are inserted again, so the voided header keeps no lines.
        /// </summary>
        public void tranCancel()
        {
            string sPostDate;

            // Check Document Existence 
            IV BOmain = new IV(cnSQL);
            BOmain.LoadByPK(this.iIV_id);
            // The single-date form checks the stored post date. A true result throws the message
            // returned in sPostDate.
            if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, out sPostDate))
                throw new Exception(sPostDate);
            
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Create BL
            AccountBL BLacc = new AccountBL(cnSQL, "IV", this.iConcurrency_id + 1);
            StockBL BLstock = new StockBL(cnSQL, "IV");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Delete Detail
            BOmain.dtPostDate = sPostDate;
            BLacc.setBP(BOmain.sBPCode);
            deleteDetails(tran, BLacc, BLstock, jalrabexBR, BOmain, this.iConcurrency_id + 1);
       
            // Update this Documnet Info.
            this.TransType = VALNOLIATransTypeEnum.Update;
            this.dtPostDate = sPostDate;
            this.isIVVoid = true;
            // Audit stamps are refreshed here, and the log row and account update then pick them
            // up through dtLastUpdate_dt and sLastUpdate_id.
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);

            // Log
            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));
        
            // Execute the Update Account
            int iTableId = 0;
            if (!isPrintLH)
            {
                iTableId = BLacc.updateAccount(tran,
                                       this.dtLastUpdate_dt,
                                       this.sLastUpdate_id,
                                       false);
                
                BLstock.updateStock(tran,
                                       this.dtLastUpdate_dt,
                                       this.sLastUpdate_id);
                
                // Execute the JALRABEX Business Rule
                string sMsg = jalrabexBR.Validate();

                if (sMsg != "")
                {
                    Exception err = new Exception(sMsg);
                    throw err;
                }
            }
            // Perform all inserting tranction
            tran.Execute();

            if (iTableId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iTableId + 1);
        }

        #endregion

        #region		- UnVoid Operation -

        /// <summary>
        /// Clears the void flag and writes a log revision, nothing more. No lines, account or stock
        /// entries are recreated here.
        /// </summary>
        public void tranUnVoid()
        {
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Saved as an update of the existing header row. The concurrency value is not checked
            // on this path.
            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isIVVoid = false;
            tran.Add(this);

            // Log
            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }

        #endregion
 
        #region		- Insert Operation -

        /// <summary>
        /// Posts a new open document with the "OI" account type and no stock. The header carries
        /// the debit chart (the partner's "IV_D" chart) and the credit chart (the GL adjustment
        /// chart), and the post date is the document date. The log is always written, and the
        /// document-number update is queued only after the rule check passes.
        /// </summary>
        public void tranOpenInsert()
        {
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Create BL
            AccountBL BLacc = new AccountBL(cnSQL, "OI", 1);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Calculate and update the document No
            JALRABEXDocuNum dNum = new JALRABEXDocuNum(cnSQL, this.sCompanyCode, "IV");
            // Numbering uses the three-argument JALRABEXDocuNum constructor, without a run name.
            this.TransType = VALNOLIATransTypeEnum.Insert;
            this.sIVNum = dNum.getDocumentNumber();

            // Setup current Documnet Info.
            this.iConcurrency_id = 1;
            this.sIVChartDebit = JALRABEXUtility.getBPChartCode(this.sBPCode, "IV_D");
            this.sIVChartCredit = JALRABEXUtility.getGLAdjChartCode();
            // Open documents use their own date as the post date. getPostDate is not consulted.
            this.dtPostDate = this.dtIVDate;

            // Insert BO into Transaction
            tran.Add(this);

            // Log
            int Log_id = LogAdd(tran, this.iConcurrency_id); 
            
            // add into Detail FormBase
            insertOpenDetails(tran, BLacc, jalrabexBR, Log_id);

            // Execute the Update Account
            int iTableId = BLacc.updateAccount(tran, 
                                    this.dtLastUpdate_dt, 
                                    this.sLastUpdate_id, 
                                    true);

            // Execute the JALRABEX Business Rule
            string sMsg = jalrabexBR.Validate();

            if (sMsg != "")
            {
                Exception err = new Exception(sMsg);
                throw err;
            }
            // Perform all inserting tranction
            dNum.updateDocuNum(tran);
            tran.Execute();

            // Runs only after a successful Execute.
            if (iTableId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iTableId + 1);
        }

        #endregion

        #region		- Update Operation -

        /// <summary>
        /// Rewrites an open document. The concurrency id is checked, the stored lines are reversed
        /// with deleteOpenDetails, the header is re-queued with recomputed charts and post date,
        /// and the new lines are inserted. The rule check and Execute run only when isInfoModified
        /// reports a change.
        /// </summary>
        public void tranOpenUpdate()
        {
            // Check Document Existence 
            IV BOmain = new IV(cnSQL);
            BOmain.LoadByPK(this.iIV_id);

            // Same optimistic concurrency rule as tranUpdate. There is no document-number or
            // post-date check on this path.
            if (BOmain.iConcurrency_id != this.iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Create BL
            AccountBL BLacc = new AccountBL(cnSQL, "OI", this.iConcurrency_id + 1);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Delete Detail
            deleteOpenDetails(tran, BLacc, jalrabexBR);
            
            // Update this Documnet Info.
            this.TransType = VALNOLIATransTypeEnum.Update;
            // Charts are worked out again from the current partner, so a partner change moves the
            // header to that partner's chart.
            this.sIVChartDebit = JALRABEXUtility.getBPChartCode(this.sBPCode, "IV_D");
            this.sIVChartCredit = JALRABEXUtility.getGLAdjChartCode();
            this.dtPostDate = this.dtIVDate;
            tran.Add(this);
            
            // Log
            int Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1)); 
            
            // add into Detail FormBase
            insertOpenDetails(tran, BLacc, jalrabexBR, Log_id);

            // Execute the Update Account
            int iTableId;
            // The account update is queued whether or not anything changed. It only takes effect
            // if the modified check below leads to Execute.
            iTableId = BLacc.updateAccount(tran, 
                                this.dtLastUpdate_dt,
                                this.sLastUpdate_id, 
                                true);

            // Checked after all work is queued but before Execute, while the stored rows are still
            // the old ones.
            if (isInfoModified()) // Only execute when main or grid information changed
            {
                // Execute the JALRABEX Business Rule
                string sMsg = jalrabexBR.Validate();

                if (sMsg != "")
                {
                    Exception err = new Exception(sMsg);
                    throw err;
                }
                // Perform all inserting tranction
                tran.Execute();

                if (iTableId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iTableId + 1);
            }
        }

        #endregion

        #region		- Cancel Operation -

        /// <summary>
        /// Voids an open document. All stored lines and their postings are reversed, the header is
        /// marked void with fresh audit stamps, a log revision is queued, the account and rule
        /// steps run, and Execute follows. There is no concurrency or post-date check on this path.
        /// </summary>
        public void tranOpenCancel()
        {
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            // Create BL
            AccountBL BLacc = new AccountBL(cnSQL, "OI", this.iConcurrency_id + 1);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Delete Detail
            deleteOpenDetails(tran, BLacc, jalrabexBR);
            
            // Update this Documnet Info.
            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isIVVoid = true;
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);

            // Log
            int Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1)); 
       
            // Execute the Update Account
            int iTableId;
            iTableId = BLacc.updateAccount(tran, 
                                this.dtLastUpdate_dt,
                                this.sLastUpdate_id, 
                                true);
          
            // Execute the JALRABEX Business Rule
            string sMsg = jalrabexBR.Validate();

            if (sMsg != "")
            {
                Exception err = new Exception(sMsg);
                throw err;
            }
            // Perform all inserting tranction
            tran.Execute();

            if (iTableId != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iTableId + 1);
        }

        #endregion

        #region		- UnVoid Operation -

        /// <summary>
        /// Clears the void flag on an open document and logs the change. No lines or account
        /// entries are recreated.
        /// </summary>
        public void tranOpenUnVoid()
        {
            // Create VALNOLIATransaction
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isIVVoid = false;
            tran.Add(this);

            // Log
            int Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1)); 

            tran.Execute();
        }

        #endregion


        #region		- Check Info Modified -

        /// <summary>
        /// Reports whether this object differs from what is stored. The stored header is compared
        /// first. If it matches, the stored lines must equal DtlList in count and then pair by pair
        /// in iIVDtl_id order. Example: 3 stored lines against 2 in DtlList counts as modified
        /// without comparing any fields.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModified = false;

            IV BOmain = new IV(cnSQL);
            BOmain.LoadByPK(this.iIV_id);

            // compareDCObjSame returns true when equal, so the result is negated to mean
            // "modified".
            isModified = !JALRABEXUtility.compareDCObjSame(BOmain, this);
            
            //--------------------------
            // Check Grid
            //--------------------------
            if (!isModified)
            {
                int cou = 0;

                IVDtl DLdtl = new IVDtl(cnSQL);
                DLdtl.sIVNum = BOmain.sIVNum;
                DLdtl.sCompanyCode = BOmain.sCompanyCode;
                DLdtl.WhereFilter = IVDtl.WhereFilters.FK_jalrabexIVDtl_jalrabexIV;
                DLdtl.OrderByFilter = IVDtl.OrderByFilters.ISCDOrderByCustom;
                DLdtl.VALNOLIAOrderByCustom = "iIVDtl_id";
                DLdtl.Open(false);

                // The counts must match before the pairwise loop. Otherwise DtlList[cou] could run
                // past the end of the list.
                if (DLdtl.TotalRows == this.DtlList.Count)
                {
                    while (DLdtl.Read())
                    {
                        // The comparison is by position, so reordering lines without changing them
                        // still counts as a change.
                        if (JALRABEXUtility.compareDCObjSame(DLdtl, DtlList[cou]) == false)
                        {

                            isModified = true;
                            // The first differing pair is enough, so the loop stops there.
                            break;
                        }

                        cou++;
                    }
                }
                else
                    isModified = true;
            }

            return isModified;
        }

        #endregion
		
        #region		- Handle Detail -

        /// <summary>
        /// Prepares each DtlList line and queues it for insert: item and job codes are validated,
        /// the line gets company, number and audit fields, and its chart codes and cost are set.
        /// Unless isPrintLH is set, the line is also posted to accounts, stock and the business
        /// rule, and logged. drChart must already be loaded. iLine counts from 1 and is passed to
        /// the account update.
        /// </summary>
        public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, int Log_Id, int iConcurrency_id, bool isInterface)
        {
            // Detail 
            int iLine = 1;
            foreach (IVBL.DtlBO dtlBO in DtlList)
            {
                // Validation
                string sItemCheck = JALRABEXUtility.checkItemCode(dtlBO.sItemCode);
                // Any non-empty message from the item check aborts the whole posting before this
                // line is queued.
                if (sItemCheck != "")
                {
                    Exception err = new Exception(sItemCheck);
                    throw err;
                }
                
                string sJobCheck = JALRABEXUtility.checkJobCode(dtlBO.sJobCode);
                // The job check works the same way: a non-empty message stops the posting.
                if (sJobCheck != "")
                {
                    Exception err = new Exception(sJobCheck);
                    throw err;
                }
                
                // Every line is inserted fresh at concurrency 1. Update paths delete the old lines
                // first, so old line ids are never reused.
                dtlBO.TransType = VALNOLIATransTypeEnum.Insert;
                dtlBO.sCompanyCode = CurrentAccess.sCompanyCode;
                dtlBO.sIVNum = this.sIVNum;
                // Line audit fields copy the header's last-update stamp and user, so header and
                // lines share one timestamp.
                dtlBO.dtInsert_dt = this.dtLastUpdate_dt;
                dtlBO.sInsert_id = this.sLastUpdate_id;
                dtlBO.dtLastUpdate_dt = this.dtLastUpdate_dt;
                dtlBO.sLastUpdate_id = this.sLastUpdate_id;
                dtlBO.iConcurrency_id = 1;

                // For Item
                DataRow drItem = JALRABEXUtility.getItemDetail(dtlBO.sItemCode);
                // Inventory and remark flags come from the item's group at posting time, not from
                // values held on the line.
                dtlBO.isIVItemInventory = JALRABEXConvert.ToBoolean(drItem["isItemGroupInventory"]);
                dtlBO.isIVItemRemark = JALRABEXConvert.ToBoolean(drItem["isItemGroupRemark"]);

                // by default
                if (!isInterface || dtlBO.sIVChartDebit == "[|]")
                    dtlBO.sIVChartDebit = drChart["sDebit"].ToString();
                // Without the interface flag, the debit and credit charts are always overwritten.
                // With it, they are only filled when the line holds "[|]". Credit is chosen in
                // this order: the line's sItemChart, then the item group's income chart, then the
                // partner group's sCredit. Example: empty sItemChart and an empty income chart →
                // sCredit from drChart.
                if (!isInterface || dtlBO.sIVChartCredit == "[|]")
                {
                    if (dtlBO.sItemChart == "")
                    {
                        if (drItem["sItemGroupIncome"].ToString() != "")
                            dtlBO.sIVChartCredit = drItem["sItemGroupIncome"].ToString();
                        else
                            dtlBO.sIVChartCredit = drChart["sCredit"].ToString();
                    }
                    else
                        dtlBO.sIVChartCredit = dtlBO.sItemChart;
                }

                // The tax chart is derived from the tax code and the credit chart just chosen, so
                // it must be set after the credit chart.
                if (!isInterface || dtlBO.sIVChartTax == "[|]")
                    dtlBO.sIVChartTax = JALRABEXUtility.getTaxChartCode(dtlBO.sTaxCode, dtlBO.sIVChartCredit);

                // Inventory lines get cost and stock charts from the item group. Non-inventory
                // lines have both cleared and a cost of 0.
                if (dtlBO.isIVItemInventory)
                {
                    if (!isInterface || dtlBO.sIVChartCost == "[|]")
                        dtlBO.sIVChartCost = drItem["sItemGroupCost"].ToString();
                    if (!isInterface || dtlBO.sIVChartStock == "[|]")
                        dtlBO.sIVChartStock = drItem["sItemGroupStock"].ToString();

                    // By System
                    if (!isPrintLH)
                    {
                        // The cost is calculated when an interface line arrives with 0, or a user
                        // line still holds JALRABEXMath.nullDouble. Any other value is kept. While
                        // isPrintLH is set, the cost is reset to nullDouble, so a later
                        // non-interface posting that reaches here with isPrintLH false calculates
                        // it.
                        if ((isInterface && (dtlBO.nIVDtlCost == 0)) || (!isInterface && (dtlBO.nIVDtlCost == JALRABEXMath.nullDouble)))
                            dtlBO.nIVDtlCost = BLstock.calculateCost(dtlBO.sItemCode,
                                                                     dtlBO.nIVDtlQty, 
                                                                     dtlBO.sWarehouseCode, 
                                                                     dtlBO.sStockLocation, 
                                                                     dtlBO.sStockLot);
                    }
                    else
                    {
                        dtlBO.nIVDtlCost = JALRABEXMath.nullDouble;
                    }
                }
                else
                {
                    dtlBO.sIVChartCost = "";
                    dtlBO.sIVChartStock = "";
                    dtlBO.nIVDtlCost = 0;
                }

                // Insert BO into Transaction
                tran.Add(dtlBO);
                
                // Account, stock, business-rule and detail-log updates all depend on this one
                // flag.
                if (!this.isPrintLH)
                {
                    //----------------------
                    // Update Account
                    //----------------------
                    BLacc.updateAccTransIV(this,
                                            dtlBO,
                                            true, 
                                            iLine);
                    
                    
                    //----------------------
                    // Update Stock
                    //----------------------
                    BLstock.updateStockTransIV(this,
                                                dtlBO, 
                                                iConcurrency_id,
                                                false);

                    //----------------------
                    // Update BR
                    //----------------------
                    jalrabexBR.increaseIV(this, dtlBO);
                    
                    //----------------------
                    // Log
                    //----------------------
                    DtlLogAdd(tran, dtlBO, Log_Id);
                }
                
                // Increase Id by one
                iLine++;
            }
        }

        /// <summary>
        /// Queues a single delete that removes every stored line of BOmain's document through the
        /// header foreign-key filter. Unless the stored header has isPrintLH set, each stored line
        /// is also read and its account, stock and business-rule effects reversed. BOmain must be
        /// the stored header, with its post date already set to the reversal date.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, IV BOmain, int iConcurrency_id)
        {
            int iLine = 1;
            IVDtl DLdtl = new IVDtl(cnSQL);
            DLdtl.TransType = VALNOLIATransTypeEnum.Delete;
            DLdtl.sCompanyCode = BOmain.sCompanyCode;
            DLdtl.sIVNum = BOmain.sIVNum;
            // The same object serves as the whole-document delete in the transaction and as the
            // reader of the lines to reverse.
            DLdtl.WhereFilter = IVDtl.WhereFilters.FK_jalrabexIVDtl_jalrabexIV;
            
            // Delete whole transaction 
            tran.Add(DLdtl);

            // Lines saved while isPrintLH was set never had account or stock entries from
            // insertDetails, so nothing is reversed for them either.
            if (!BOmain.isPrintLH)
            {
                DLdtl.Open(false);

                while (DLdtl.Read())
                {
                    // An inactive item on any stored line blocks the update or cancel with an
                    // exception before Execute.
                    if (JALRABEXUtility.isItemInactive(DLdtl.sItemCode))
                        throw new Exception("Item " + DLdtl.sItemCode + " is inactive. Transaction not allowed for this item");

                    //----------------------
                    // Update Account
                    //----------------------
                    BLacc.updateAccTransIV(BOmain,
                                            DLdtl,
                                            false, 
                                            iLine);
                    
                    //----------------------
                    // Update Stock
                    //----------------------
                    BLstock.updateStockTransIV(BOmain,
                                                DLdtl, 
                                                iConcurrency_id,
                                                true);
                    
                    //----------------------
                    // Update BR
                    //----------------------
                    jalrabexBR.decreaseIV(BOmain, DLdtl);

                    // Increase Id by one
                    iLine++;
                }
            }
        }


        #endregion

        #region		- Handle Detail for Open IV -

        /// <summary>
        /// Queues each line of an open document with its inventory and remark flags off, every
        /// chart field empty and a cost of 0. Only the item code is validated, and there is no job
        /// check. Each line is posted to accounts and the business rule and logged. After the loop,
        /// one more account update carries the summed totals. Example: two lines with nIVDtlTTotal
        /// 100 and 50 → nDtlAT is 150.
        /// </summary>
        public void insertOpenDetails(VALNOLIATransaction tran, AccountBL BLacc, OCACBR jalrabexBR, int Log_Id)
        {
            decimal nDtlAT = 0, nDtlAA = 0;
            
            foreach (IVBL.DtlBO dtlBO in DtlList)
            {
                // Validation
                string sCheck = JALRABEXUtility.checkItemCode(dtlBO.sItemCode);
                if (sCheck != "")
                {
                    Exception err = new Exception(sCheck);
                    throw err;
                }
                              
                dtlBO.TransType = VALNOLIATransTypeEnum.Insert;
                dtlBO.dtInsert_dt = this.dtLastUpdate_dt;
                dtlBO.sInsert_id = this.sLastUpdate_id;
                dtlBO.dtLastUpdate_dt = this.dtLastUpdate_dt;
                dtlBO.sLastUpdate_id = this.sLastUpdate_id;
                dtlBO.iConcurrency_id = 1;
                
                dtlBO.sCompanyCode = CurrentAccess.sCompanyCode;
                dtlBO.sIVNum = this.sIVNum;
                dtlBO.isIVItemInventory = false;
                dtlBO.isIVItemRemark = false;
                // Line-level chart codes are blank for open documents. The chart codes are on the
                // header, set by tranOpenInsert or tranOpenUpdate.
                dtlBO.sIVChartDebit = "";
                dtlBO.sIVChartCredit = "";
                dtlBO.sIVChartTax = "";
                dtlBO.sIVChartCost = "";
                dtlBO.sIVChartStock = "";
                dtlBO.nIVDtlCost = 0;

                // Insert BO into Transaction
                tran.Add(dtlBO);

                //----------------------
                // Update Account
                // ----------------------
                BLacc.updateAccTransOpenIV(this,
                                        dtlBO,
                                        true);
                
                //----------------------
                // Update BR
                //----------------------
                jalrabexBR.increaseIV(this, dtlBO);
                
                //----------------------
                // Log
                //----------------------
                DtlLogAdd(tran, dtlBO, Log_Id);

                // Compute Total
                nDtlAT += dtlBO.nIVDtlTTotal;
                // Both totals are added up so the header-level account entry below can be posted
                // once for the whole document.
                nDtlAA += dtlBO.nIVDtlATotal;
            }

            //----------------------
            // Update Account
            //----------------------
            BLacc.updateAccTransOpenIV(this,
                                       nDtlAT,
                                       nDtlAA,
                                       true);
        }

        /// <summary>
        /// The reverse of insertOpenDetails. The stored header is loaded from this.iIV_id and a
        /// delete of all its lines is queued. Unless that stored header has isPrintLH set, each
        /// line is reversed in accounts and the business rule, then the summed totals are reversed
        /// once.
        /// </summary>
        public void deleteOpenDetails(VALNOLIATransaction tran, AccountBL BLacc, OCACBR jalrabexBR)
        {
            decimal nDtlAT = 0, nDtlAA = 0;
            
            IV BOmain = new IV(cnSQL);
            BOmain.LoadByPK(this.iIV_id);
            IVDtl DLdtl = new IVDtl(cnSQL);
            DLdtl.TransType = VALNOLIATransTypeEnum.Delete;
            DLdtl.sCompanyCode = BOmain.sCompanyCode;
            DLdtl.sIVNum = BOmain.sIVNum;
            DLdtl.WhereFilter = IVDtl.WhereFilters.FK_jalrabexIVDtl_jalrabexIV;
            
            // Delete whole transaction 
            tran.Add(DLdtl);
            if (!BOmain.isPrintLH)
            {
                DLdtl.Open(false);

                while (DLdtl.Read())
                {
                    // An inactive item on a stored line stops the reversal, so an open update or
                    // cancel cannot proceed.
                    if (JALRABEXUtility.isItemInactive(DLdtl.sItemCode))
                        throw new Exception("Item " + DLdtl.sItemCode + " is inactive. Transaction not allowed for this item");

                    //----------------------
                    // Update Account
                    //----------------------
                    BLacc.updateAccTransOpenIV(BOmain,
                                            DLdtl,
                                            false);
                    
                    //----------------------
                    // Update BR
                    //----------------------
                    jalrabexBR.decreaseIV(BOmain, DLdtl);
                    
                    // Compute Total
                    nDtlAT += DLdtl.nIVDtlTTotal;
                    nDtlAA += DLdtl.nIVDtlATotal;
                }

                //----------------------
                // Update Account
                //----------------------
                BLacc.updateAccTransOpenIV(BOmain,
                                         nDtlAT,
                                         nDtlAA,
                                         false);

            }
        }

        #endregion
		
        #region		- Private Handle Log -

        // Insert Log File
        private int LogAdd(VALNOLIATransaction tran, Int16 iModify)
        {
            // Copies the current header into a new log row marked for insert. It takes a fresh log
            // key, stores the revision number in iModify_id and stamps it with the header's
            // last-update time and user. The log key is returned so DtlLogAdd can link the detail
            // logs to it.
            IV_Log log = new IV_Log(cnSQL);
            log.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, log);
            log.iIV_id = log.GetNewPrimaryKey();
            // PKGenerate is turned off so the key assigned just above is the one inserted, which
            // keeps the returned key valid for the detail logs.
            log.PKGenerate = false;
            log.iModify_id = iModify;
            log.dtInsert_dt = this.dtLastUpdate_dt;
            log.sInsert_id = this.sLastUpdate_id;
            log.dtLastUpdate_dt = this.dtLastUpdate_dt;
            log.sLastUpdate_id = this.sLastUpdate_id;
            tran.Add(log);
            
            // Return Primary Key
            return log.iIV_id;
        }

        /// <summary>
        /// Copies one line into a detail-log row whose iIV_id points at the log header key, not at
        /// the document. This is why the log readers filter lines by iIV_id.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, IVBL.DtlBO BOdtl, Int32 log_id)
        {
            IVDtl_Log dtlLog = new IVDtl_Log(cnSQL);
            dtlLog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, dtlLog);
            dtlLog.iIV_id = log_id;
            dtlLog.dtInsert_dt = this.dtLastUpdate_dt;
            dtlLog.sInsert_id = this.sLastUpdate_id;
            dtlLog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            dtlLog.sLastUpdate_id = this.sLastUpdate_id;
            tran.Add(dtlLog);
        }

        // Escape a text value for use inside a quoted SQL literal
        private static string sqlQuote(string sValue)
        {
            // Doubles every single quote so the value stays inside its quoted SQL literal.
            // Example: A'B → A''B. A null input returns null.
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #endregion
  
        #region		- Report Related -
       
        /// <summary>
        /// Builds an inner query with one row per line of a live document (isLog false) or a logged
        /// one (isLog true), with derived amount and display columns. iId is the document key or
        /// the log header key to match. sType then chooses an outer query that lists lines one by
        /// one, filters them, or groups identical lines. Quantity text and show flags are added
        /// afterwards in code.
        /// </summary>
        public DataSet dsReportDetail(string sType, int iId, bool isLog)
        {
            string Sql = "SELECT iIVDtl_id AS DetailId, isIVInclusive AS DetailInclusive, nIVDtlPrice AS DetailUnitPrice,";
            Sql += Environment.NewLine + "sIVDtlSN AS DetailSN, sIVDtlDescription AS DetailDescription,";
            Sql += Environment.NewLine + "nIVDtlQty AS DetailQtyOld, sIVDtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal,";
            Sql += Environment.NewLine + "dtl.sItemCode AS DetailItem, sStockLot AS DetailLot, sWarehouseCode AS DetailWarehouse, sStockLocation AS DetailLocation,";
            // Only for remark lines: the first two characters of the item group type become the
            // remark status. An item group type of "AB10" gives "AB".
            Sql += Environment.NewLine + "CASE WHEN isIVItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus,";
            // The third character of the item group type decides whether quantities are shown:
            // "AB10" → 1. Non-remark lines always get 0.
            Sql += Environment.NewLine + "CASE WHEN isIVItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty,";
            // The fourth character of the item group type decides whether amounts are shown:
            // "AB10" → 0.
            Sql += Environment.NewLine + "CASE WHEN isIVItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt,";
            // Gives the amount without tax. For exclusive prices it is the amount itself. For
            // inclusive prices it is TAmt when the amount equals TTotal, and otherwise the tax is
            // backed out. Example: amount 107 at 7% → 107/1.07 = 100, rounded to the currency's
            // decimals.
            Sql += Environment.NewLine + "CASE WHEN isIVInclusive = 0 THEN nIVDtlAmount ELSE (CASE WHEN nIVDtlAmount - nIVDtlTTotal = 0 THEN nIVDtlTAmt ELSE ROUND(nIVDtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount,";
            // The mirror of the previous column, giving the amount with tax. Example: exclusive
            // amount 100 at 7% with a different TAmt → 107. A missing tax rate counts as 0%.
            Sql += Environment.NewLine + "CASE WHEN isIVInclusive = 1 THEN nIVDtlAmount ELSE (CASE WHEN nIVDtlAmount - nIVDtlTAmt = 0 THEN nIVDtlTTotal ELSE ROUND(nIVDtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst,";
            Sql += Environment.NewLine + "nIVDtlDiscPct AS DetailPercent, nIVDtlDiscAmt AS DetailDiscount,";
            Sql += Environment.NewLine + "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent,";
            Sql += Environment.NewLine + "nIVDtlTAmt AS DetailTAmt, nIVDtlTGst AS DetailTGst, nIVDtlTTotal AS DetailTTotal,";
            Sql += Environment.NewLine + "nIVDtlAAmt AS DetailAAmt, nIVDtlAGst AS DetailAGst, nIVDtlATotal AS DetailATotal,";
            Sql += Environment.NewLine + "nIVDtlLAmt AS DetailLAmt, nIVDtlLGst AS DetailLGst, nIVDtlLTotal AS DetailLTotal,";
            Sql += Environment.NewLine + "sJobCode AS DetailJob,";
            Sql += Environment.NewLine + "isIVItemRemark AS DetailIsRemark, sIVDtlRemark AS DetailRemark, sIVDtlRefNum AS DetailRef,";
            Sql += Environment.NewLine + "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription,";
            Sql += Environment.NewLine + "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3,";
            Sql += Environment.NewLine + "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2,";
            Sql += Environment.NewLine + "imgPicture AS DetailPicture";

            // Log lines are joined by the log header key. Live lines are joined by company and
            // number.
            if (isLog)
            {
                Sql += Environment.NewLine + "FROM jalrabexIV_Log p";
                Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexIVDtl_Log dtl ON p.iIV_id = dtl.iIV_id";
            }
            else
            {
                Sql += Environment.NewLine + "FROM jalrabexIV p";
                Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexIVDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sIVNum = dtl.sIVNum";
            }
        
            Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode";
            Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode";
            Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode";
            Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode";
            Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode";
            // COLLATE DATABASE_DEFAULT lets the item codes compare even if the two columns were
            // declared with different collations.
            Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode";
            // The LEFT JOIN gives a header with no lines one row with a NULL line id, and this
            // condition drops it.
            Sql += Environment.NewLine + "WHERE iIVDtl_id IS NOT NULL AND p.iIV_id = " + iId.ToString();
          
            string SqlReport = "";

            // These types list lines one by one. "*" and "_00_" drop zero-price lines that are not
            // remarks, "_03_" drops zero-quantity non-remark lines, and "" and "_01_" keep every
            // line.
            if ((sType == "*") || (sType == "_00_") || (sType == "") || (sType == "_01_") || (sType == "_03_"))
            {
                SqlReport = "SELECT DetailSN, DetailDescription,";
                SqlReport += Environment.NewLine + "DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                // For inclusive documents the tax-free unit price is derived as amount divided by
                // quantity, rounded to 6 places. Example: 100 for 3 → 33.333333. A quantity of 0
                // returns the amount itself instead of dividing by zero.
                SqlReport += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice,";
                // The with-tax unit price follows the same rule, using the with-tax amount for
                // exclusive documents.
                SqlReport += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst,";
                SqlReport += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                SqlReport += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                SqlReport += Environment.NewLine + "DetailAmount, DetailAmountIncGst,";
                SqlReport += Environment.NewLine + "DetailPercent, DetailDiscount,";
                // The discount totals are the gross line amount minus the net line total, once
                // without tax and once with it.
                SqlReport += Environment.NewLine + "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst,";
                SqlReport += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                SqlReport += Environment.NewLine + "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal,";
                SqlReport += Environment.NewLine + "DetailJob,";
                SqlReport += Environment.NewLine + "DetailUOMCode, DetailUOMDescription,";
                SqlReport += Environment.NewLine + "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3,";
                SqlReport += Environment.NewLine + "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2,";
                SqlReport += Environment.NewLine + "DetailIsRemark, DetailRemark, DetailRef, DetailPicture";
                SqlReport += Environment.NewLine + "FROM {|" + Sql + "|} docu"; 

                if ((sType == "*") || (sType == "_00_"))
                    SqlReport += Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
                else if (sType == "_03_")
                    SqlReport += Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";

                SqlReport += Environment.NewLine + "ORDER BY DetailId";
            }
            else if (sType == "_02_")
            {
                // Merges lines that match on description, UOM, item, lot, place, tax, price and
                // discount percent. Quantities and amounts are summed, and the rows are numbered
                // in the order of each group's first line. Example: two equal lines of qty 2 and 3
                // → one row of qty 5.
                SqlReport = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription,";
                SqlReport += Environment.NewLine + "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                SqlReport += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice,";
                SqlReport += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst,";
                SqlReport += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                SqlReport += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                SqlReport += Environment.NewLine + "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst,";
                SqlReport += Environment.NewLine + "DetailPercent, SUM(DetailDiscount) AS DetailDiscount,";
                SqlReport += Environment.NewLine + "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst,";
                SqlReport += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                SqlReport += Environment.NewLine + "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal,";
                SqlReport += Environment.NewLine + "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal,";
                SqlReport += Environment.NewLine + "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal,";
                SqlReport += Environment.NewLine + "DetailIsRemark";
                SqlReport += Environment.NewLine + "FROM {|" + Sql + "|} docu";
                SqlReport += Environment.NewLine + "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark,";
                SqlReport += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                SqlReport += Environment.NewLine + "DetailInclusive, DetailUnitPrice, DetailPercent";
            }
            
            // Every outer query selects from the inner one embedded between {| and |}, and this
            // call is made with true, unlike the other queries in this class.
            DataSet ds = JALRABEXUtility.getDataSet(SqlReport, true);

            // For Qty String
            ds.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            ds.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The show flags arrive from SQL as 0 or 1 and are turned into booleans for the
                // report.
                if (dr["DetailShowQty"].ToString() == "1")
                    dr["DetailIsShowQty"] = true;
                else
                    dr["DetailIsShowQty"] = false;
                
                if (dr["DetailShowAmt"].ToString() == "1")
                    dr["DetailIsShowAmt"] = true;
                else
                    dr["DetailIsShowAmt"] = false;

                // Holds the line quantity, which is then formatted as text.
                decimal nRate = JALRABEXConvert.ToDecimal(dr["DetailQtyOld"]);

                // The format depends on the item's quantity decimals. When getDecimalFormat
                // returns empty, the fallback gives up to six decimals with thousands separators.
                // Example: 1234.5 → "1,234.5".
                string sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(dr["DetailQtyDecimal"]));
                if (sFormat != "")
                    dr["DetailQty"] = nRate.ToString(sFormat);
                else
                    dr["DetailQty"] = nRate.ToString("#,##0.######");
            }

            return ds;
        }

        public DataSet dsReportDetail(IV BOhead, string sType, string sQueryCode)
        {
            string Sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);

            if ((Sql == "_00_") || (Sql == "_01_") || (Sql == "_02_") || (Sql == "_03_"))
                return dsReportDetail(Sql, BOhead.iIV_id, false);
            else
            {
                Sql = Sql.Replace("@Condition", " WHERE jalrabexIVDtl.sCompanyCode = '" + sqlQuote(BOhead.sCompanyCode) + "' AND jalrabexIVDtl.sIVNum = '" + sqlQuote(BOhead.sIVNum) + "' "); 

                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(Sql, false), BOhead.isIVInclusive,BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Builds report parameters as "name=value" strings. Header fields come first, with dates
        /// in the user's date format, then company, layout image, partner, four partner locations,
        /// employee, currency and payment-mode details from the layout helpers. Totals from the
        /// lines and deposits are added last.
        /// </summary>
        public List<string> ReportParameterList(IV BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sIVNum);
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtIVDate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtIVDueDate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sIVRef);
            sList.Add("sDocuSubject=" + BOhead.sIVSubject);
            sList.Add("sDocuTerms=" + BOhead.sIVTerms);
            sList.Add("sDocuRemark=" + BOhead.sIVRemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nIVExchange);

            // The inclusive flag is passed to the report as 1 or 0.
            if (BOhead.isIVInclusive)
                sList.Add("InclusiveGst=1");
            else
                sList.Add("InclusiveGst=0");

            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "IV", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
            JALRABEXReportLayout.getPaymentModeInfo(sList, BOhead.sIVChartBank);

            // Must run before addAmountToParamater, because it is what fills Amt with the line
            // totals.
            getDetailParameterList(BOhead, sList, Amt);

            // Deposits are the receipt amounts that reference this document number; see
            // getDepositAmount.
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode, getDepositAmount(BOhead.sIVNum));

            return sList;
        }

        /// <summary>
        /// Reads the stored lines grouped by job and tax code and adds every summed figure into
        /// Amt. The caller should pass a new JALRABEXAmount, because the values are added to
        /// whatever Amt already holds. The distinct job codes go into the job list, and the
        /// distinct tax codes give the tax-percent parameter.
        /// </summary>
        public void getDetailParameterList(IV BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> sListJob = new List<string>();
            List<string> sListTax = new List<string>();

            string Sql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            Sql += Environment.NewLine + "SUM(nIVDtlQty) AS DetailQty, SUM(nIVDtlAmount) AS DetailNet,";
            Sql += Environment.NewLine + "SUM(nIVDtlTAmt) AS DetailTAmt, SUM(nIVDtlTGst) AS DetailTGst, SUM(nIVDtlTTotal) AS DetailTTotal,";
            Sql += Environment.NewLine + "SUM(nIVDtlAAmt) AS DetailAAmt, SUM(nIVDtlAGst) AS DetailAGst, SUM(nIVDtlATotal) AS DetailATotal,";
            Sql += Environment.NewLine + "SUM(nIVDtlLAmt) AS DetailLAmt, SUM(nIVDtlLGst) AS DetailLGst, SUM(nIVDtlLTotal) AS DetailLTotal";
            Sql += Environment.NewLine + "FROM jalrabexIVDtl";
            Sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlQuote(BOhead.sCompanyCode) + "' AND sIVNum = '" + sqlQuote(BOhead.sIVNum) + "'";
            Sql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";

            DataSet ds = JALRABEXUtility.getDataSet(Sql, false);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Grouping by job and tax repeats a job once per tax code, hence the Contains
                // check. Example: job J1 with tax codes A and B gives two rows, but J1 is listed
                // once. Empty codes are skipped.
                if ((dr["DetailJob"].ToString() != "") && !sListJob.Contains(dr["DetailJob"].ToString()))
                    sListJob.Add(dr["DetailJob"].ToString());

                if ((dr["DetailTax"].ToString() != "") && !sListTax.Contains(dr["DetailTax"].ToString()))
                    sListTax.Add(dr["DetailTax"].ToString());

                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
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

            JALRABEXUtility.getJobList(sList, sListJob);

            // The tax-percent text is made from the distinct tax codes found on the lines.
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sListTax));
        }

        /// <summary>
        /// The logged-revision version: the built-in codes run against the log tables using the log
        /// header key, and custom queries get a WHERE on jalrabexIVDtl_Log.iIV_id.
        /// </summary>
        public DataSet dsReportDetail(IV_Log BOhead, string sType, string sQueryCode)
        {
            string Sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);

            if ((Sql == "_00_") || (Sql == "_01_") || (Sql == "_02_") || (Sql == "_03_"))
                return dsReportDetail(Sql, BOhead.iIV_id, true);
            else
            {
                Sql = Sql.Replace("@Condition", " WHERE jalrabexIVDtl_Log.iIV_id = " + BOhead.iIV_id + " ");

                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(Sql, false), BOhead.isIVInclusive, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// The same parameter list as the live version, built from a logged header. Deposits are
        /// still looked up by document number in the live receipt table.
        /// </summary>
        public List<string> ReportParameterList(IV_Log BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sIVNum);
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtIVDate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtIVDueDate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sIVRef);
            sList.Add("sDocuSubject=" + BOhead.sIVSubject);
            sList.Add("sDocuTerms=" + BOhead.sIVTerms);
            sList.Add("sDocuRemark=" + BOhead.sIVRemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nIVExchange);

            if (BOhead.isIVInclusive)
                sList.Add("InclusiveGst=1");
            else
                sList.Add("InclusiveGst=0");

            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
            
            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "IV", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
            JALRABEXReportLayout.getPaymentModeInfo(sList, BOhead.sIVChartBank);

            getDetailParameterList(BOhead, sList, Amt);

            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode, getDepositAmount(BOhead.sIVNum));
            
            return sList;
        }

        /// <summary>
        /// Same grouping and totals as the live version, but reads log lines by the log header key
        /// instead of company and number.
        /// </summary>
        public void getDetailParameterList(IV_Log BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> sListJob = new List<string>();
            List<string> sListTax = new List<string>();

            string Sql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            Sql += Environment.NewLine + "SUM(nIVDtlQty) AS DetailQty, SUM(nIVDtlAmount) AS DetailNet,";
            Sql += Environment.NewLine + "SUM(nIVDtlTAmt) AS DetailTAmt, SUM(nIVDtlTGst) AS DetailTGst, SUM(nIVDtlTTotal) AS DetailTTotal,";
            Sql += Environment.NewLine + "SUM(nIVDtlAAmt) AS DetailAAmt, SUM(nIVDtlAGst) AS DetailAGst, SUM(nIVDtlATotal) AS DetailATotal,";
            Sql += Environment.NewLine + "SUM(nIVDtlLAmt) AS DetailLAmt, SUM(nIVDtlLGst) AS DetailLGst, SUM(nIVDtlLTotal) AS DetailLTotal";
            Sql += Environment.NewLine + "FROM jalrabexIVDtl_Log";
            Sql += Environment.NewLine + "WHERE iIV_id = " + BOhead.iIV_id;
            Sql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            DataSet ds = JALRABEXUtility.getDataSet(Sql, false);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if ((dr["DetailJob"].ToString() != "") && !sListJob.Contains(dr["DetailJob"].ToString()))
                    sListJob.Add(dr["DetailJob"].ToString());

                if ((dr["DetailTax"].ToString() != "") && !sListTax.Contains(dr["DetailTax"].ToString()))
                    sListTax.Add(dr["DetailTax"].ToString());

                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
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

            JALRABEXUtility.getJobList(sList, sListJob);

            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sListTax));
        }
        #endregion

        #region		- Get Sample List -

        /// <summary>
        /// Lists every non-voided document of the current company as id and number pairs, ordered
        /// by number.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            IV BOmain = new IV(cnSQL);
            BOmain.WhereFilter = IV.WhereFilters.VALNOLIAWhereCustom;
            BOmain.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isIVVoid = 0 ";
            BOmain.OrderByFilter = IV.OrderByFilters.VALNOLIAOrderByCustom;
            BOmain.VALNOLIAOrderByCustom = " sIVNum ";
            BOmain.Open(false);

            ArrayList al = new ArrayList();

            while (BOmain.Read())
                al.Add(new JALRABEXListItem(BOmain.iIV_id, BOmain.sIVNum));

            // ArrayList.ToArray with an element type returns an array of that type, which the cast
            // exposes as JALRABEXListItem[].
            return (JALRABEXListItem[])al.ToArray(typeof(JALRABEXListItem));
        }
        #endregion

        #region       - Import DB -

        /// <summary>
        /// Loads the next import record with status '0' whose open flag matches isOpen, copying it
        /// into this object and its lines into DtlList. Returns false when none remain. Each call
        /// reruns the query, so a record stays eligible until setImportStatus marks it '1'.
        /// </summary>
        public bool getNextImport(bool isOpen)
        {
            Import.WhereFilter = IV_Import.WhereFilters.ISCDWhereCustom;
            if (isOpen)
                Import.VALNOLIAWhereCustom = "WHERE isIVOpen = 1 AND sImportStatus = '0'";
            else
                Import.VALNOLIAWhereCustom = "WHERE isIVOpen = 0 AND sImportStatus = '0'";
            Import.Open(false);

            // When no record is pending, the method returns before touching this object or
            // DtlList.
            if (!Import.Read())
                return false;

            // For Main Dtl
            JALRABEXUtility.CloneDCObj(Import, this);

            // For Detail Dtl
            DtlList.Clear();
            int cou = 0;

            IVDtl_Import DLdtl = new IVDtl_Import(cnSQL);
            DLdtl.WhereFilter = IVDtl_Import.WhereFilters.ISCDWhereCustom;
            // Import lines are linked to their staging header by iIV_id, the key of the staging
            // row just read.
            DLdtl.VALNOLIAWhereCustom = "WHERE iIV_id = " + Import.iIV_id;
            DLdtl.Open(false);

            while (DLdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(DLdtl, DtlList[cou]);
                cou++;
            }

            return true;
        }

        /// <summary>
        /// Marks the staging record last read by getNextImport as '1', so the next getNextImport
        /// skips it. It should only be called after getNextImport returned true.
        /// </summary>
        public void setImportStatus()
        {
            Import.sImportStatus = "1";
            Import.UpdateByPK(Import.iIV_id);
        }

        /// <summary>
        /// Adds up the receipt-line payment amounts that reference this document number with type
        /// 'IV' for the current company. The SUM query returns a single row.
        /// </summary>
        private decimal getDepositAmount(string sNum)
        {
            decimal nResult = 0;

            string Sql = "SELECT SUM(nRPDtlPayTAmt) As Amount FROM jalrabexRPDtl1 WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode +
                "' AND sRPDtlRef = '" + sqlQuote(sNum) + "' AND sRPDtlType = 'IV'";
            DataTable dt = JALRABEXUtility.getDataTable(Sql , false);

            foreach (DataRow dr in dt.Rows)
                nResult += JALRABEXConvert.ToDecimal(dr["Amount"]);

            return nResult;
        }
        #endregion

        #endregion
    }
}
