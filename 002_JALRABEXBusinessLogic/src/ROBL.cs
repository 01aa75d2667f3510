/*
 * Reads, posts and reports documents kept in jalrabexRO and jalrabexRODtl and in their _Log
 * copies. Header fields come from RO, and detail lines are held in DtlList. LoadByPK fills DtlList
 * and iMaxLine, which tranUpdate and isInfoModified later read, so an update expects an earlier
 * load of the same document. Each tran* method queues header, detail, log and posting changes on
 * one VALNOLIATransaction and runs them with a single Execute at its end, so a check that throws
 * before that point leaves nothing executed. The isPrintLH flag decides whether log rows and
 * account, stock and OCACBR postings are queued.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// Header values such as sRONum, sCompanyCode, iRO_id and iConcurrency_id live on the RO base;
    /// the code reads them through both this and base, which refer to the same object here.
    /// </summary>
    public class ROBL : RO
    {
        #region "variables"
        /// <summary>
        /// Result of the most recent loadDsGridList or loadDsGridList_Log call; each call replaces
        /// it.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Built once in the constructor from six column specs; dsGridListWidth holds one width per
        /// entry in the same order, so adding a column here needs a matching width.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Widths by position: Id and Voided get 0, Date 80, Document and Ref. No 120, Name 140.
        /// </summary>
        public List<int> dsGridListWidth;

        /// <summary>
        /// Detail lines of the current document. LoadByPK and LoadByPK_Log replace its contents,
        /// insertDetails writes each entry to the database, and isInfoModified compares it position
        /// by position with the stored lines.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();

        /// <summary>
        /// Highest iRODtlLine found by the last LoadByPK. tranUpdate numbers new lines from
        /// iMaxLine + 1: if the stored lines are 1, 2 and 5 it is 5, so two added lines get 6 and
        /// 7. LoadByPK_Log leaves it unchanged.
        /// </summary>
        private int iMaxLine = 0;
        /// <summary>
        /// The connection given to the base constructor, reused for every helper object and
        /// transaction this class creates.
        /// </summary>
        private SqlConnection cnSQL;
        #endregion

        /// <summary>
        /// Passes the connection to the base and keeps it in cnSQL, then prepares the grid column
        /// spec and widths; no data is read here.
        /// </summary>
        public ROBL(SqlConnection cn)
            : base(cn)
        {
            cnSQL = cn;

            dsGridList = JALRABEXUtility.createDataSet(new string[] { "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided" });
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(80);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(140);
            dsGridListWidth.Add(0);
        }
        public void resetConnection()
        {

        }

        #region "grid list / detail"

        /// <summary>
        /// Lists one row per document of the current company for the grid. The inner query z joins
        /// every detail line, partner, location and employee, so the caller's sWhere can test
        /// aliases such as sDescription, sEmpName or sAddr; the outer GROUP BY then folds the
        /// per-line rows back into one row per document. sWhere is pasted verbatim between ") z"
        /// and GROUP BY, so it must be empty or a complete WHERE clause over z's aliases.
        /// </summary>
        public void loadDsGridList(string sWhere)
        {
            // Totals come from subquery f, which is already summed per company and number, so the
            // detail join b multiplies rows but not amounts. A document with three lines of 10
            // each yields three z rows, all with nAmt 30, which group into one row of 30. The text
            // from getFormbaseGrdListRecordCount is placed directly after SELECT, ahead of Id.
            string sql =
                "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid" + Environment.NewLine +
                "FROM (" + Environment.NewLine +
                "  SELECT iRO_id AS Id, dtRODate AS dtDate, a.sRONum AS sDocu, a.sBPCode, sBPName," + Environment.NewLine +
                "  sRORef AS sRef, sROSubject AS sSubject, sCurrencyCode AS sCurrency," + Environment.NewLine +
                "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName," + Environment.NewLine +
                "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5," + Environment.NewLine +
                "  CASE WHEN isROVoid = 1 THEN 'X' ELSE '' END AS isVoid," + Environment.NewLine +
                "  sRODtlDescription AS sDescription, sJobCode, sRODtlRemark AS sRemark, sStockLot AS sLot," + Environment.NewLine +
                "  nAmt, nGst, nTotal," + Environment.NewLine +
                "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr" + Environment.NewLine +
                "  FROM jalrabexRO a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexRODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sRONum = b.sRONum" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode" + Environment.NewLine +
                "  LEFT OUTER JOIN (" + Environment.NewLine +
                "    SELECT sCompanyCode, sRONum, SUM(nRODtlTAmt) AS nAmt, SUM(nRODtlTGst) AS nGst, SUM(nRODtlTTotal) AS nTotal" + Environment.NewLine +
                "    FROM jalrabexRODtl GROUP BY sCompanyCode, sRONum" + Environment.NewLine +
                "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sRONum = f.sRONum" + Environment.NewLine +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'" + Environment.NewLine +
                ") z" + Environment.NewLine +
                sWhere + Environment.NewLine +
                "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid" + Environment.NewLine +
                "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }
        /// <summary>
        /// Gives the same grid list as the one-argument overload, but each flag adds only the joins
        /// its columns need. When a flag is off, the column is still produced as a constant ('' or
        /// 0) under the same alias, so sWhere and the outer SELECT and GROUP BY stay valid. With
        /// hasAmt and hasDetail both false, nAmt, nGst and nTotal are 0 and no jalrabexRODtl table
        /// is joined. The amount columns and the join f share the condition hasAmt || hasDetail, so
        /// they must change together.
        /// </summary>
        public void loadDsGridList(string sWhere,
            bool hasAmt, bool hasDetail, bool hasEmployee, bool hasAddress, bool hasRefAddr1, bool hasRefAddr2)
        {
            // sRefAddr1 and sRefAddr2 read the partner locations named by sBPLocationCode2 and
            // sBPLocationCode3 through the separate aliases addr1 and addr2. sRefAddr2 is the last
            // column, so its text carries no trailing comma, and any column added after it must
            // add one.
            string sql =
                "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid" + Environment.NewLine +
                "FROM (" + Environment.NewLine +
                "  SELECT iRO_id AS Id, dtRODate AS dtDate, a.sRONum AS sDocu, a.sBPCode, sBPName," + Environment.NewLine +
                "  sRORef AS sRef, sROSubject AS sSubject, sCurrencyCode AS sCurrency," + Environment.NewLine +
                "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5," + Environment.NewLine +
                "  CASE WHEN isROVoid = 1 THEN 'X' ELSE '' END AS isVoid," + Environment.NewLine +
                (hasAmt || hasDetail ? "  nAmt, nGst, nTotal," : "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,") + Environment.NewLine +
                (hasEmployee ? "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName," : "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,") + Environment.NewLine +
                (hasDetail ? "  sRODtlDescription AS sDescription, sJobCode, sRODtlRemark AS sRemark, sStockLot AS sLot," : "  '' AS sDescription, '' AS sJobCode, '' AS sRemark, '' AS sLot,") + Environment.NewLine +
                (hasAddress ? "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr," : "  '' AS sAddr,") + Environment.NewLine +
                (hasRefAddr1 ? "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1," : "  '' AS sRefAddr1,") + Environment.NewLine +
                (hasRefAddr2 ? "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2" : "  '' AS sRefAddr2") + Environment.NewLine +
                "  FROM jalrabexRO a" + Environment.NewLine +
                "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode" + Environment.NewLine +
                (hasEmployee ? "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode" + Environment.NewLine : "") +
                (hasAddress ? "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode" + Environment.NewLine : "") +
                (hasRefAddr1 ? "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode" + Environment.NewLine : "") +
                (hasRefAddr2 ? "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode" + Environment.NewLine : "") +
                (hasDetail ? "  LEFT OUTER JOIN jalrabexRODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sRONum = b.sRONum" + Environment.NewLine : "") +
                (hasAmt || hasDetail ? "  LEFT OUTER JOIN (" + Environment.NewLine +
                "    SELECT sCompanyCode, sRONum, SUM(nRODtlTAmt) AS nAmt, SUM(nRODtlTGst) AS nGst, SUM(nRODtlTTotal) AS nTotal" + Environment.NewLine +
                "    FROM jalrabexRODtl GROUP BY sCompanyCode, sRONum" + Environment.NewLine +
                "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sRONum = f.sRONum" + Environment.NewLine : "") +
                "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'" + Environment.NewLine +
                ") z" + Environment.NewLine +
                sWhere + Environment.NewLine +
                "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid" + Environment.NewLine +
                "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }
        /// <summary>
        /// Lists the log history of the document currently held in this object, matched on its
        /// sCompanyCode and sRONum, so a header must be loaded first. Each log header becomes one
        /// row, ordered by iModify_id, which is returned under the isVoid alias so the same grid
        /// columns fit. Detail totals are summed per log iRO_id, because DtlLogAdd links each
        /// logged line to its log header through that id.
        /// </summary>
        public void loadDsGridList_Log()
        {
            string sql =
                "SELECT a.iRO_id AS Id, dtRODate AS dtDate, sRONum AS sDocu, a.sBPCode, sBPName," + Environment.NewLine +
                "sRORef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid" + Environment.NewLine +
                "FROM jalrabexRO_Log a" + Environment.NewLine +
                "LEFT OUTER JOIN (" + Environment.NewLine +
                "  SELECT iRO_id, SUM(nRODtlTAmt) AS nAmt, SUM(nRODtlTGst) AS nGst, SUM(nRODtlTTotal) AS nTotal" + Environment.NewLine +
                "  FROM jalrabexRODtl_Log GROUP BY iRO_id" + Environment.NewLine +
                ") b on a.iRO_id = b.iRO_id" + Environment.NewLine +
                "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode" + Environment.NewLine +
                "WHERE sCompanyCode = '" + (base.sCompanyCode + "").Replace("'", "''") + "' AND sRONum = '" + (base.sRONum + "").Replace("'", "''") + "'" + Environment.NewLine +
                "ORDER BY iModify_id";

            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }
        /// <summary>
        /// Loads the header through the base class, then reads every detail line with the same
        /// company and number into a new DtlBO each. DtlList is cleared and iMaxLine reset first,
        /// so a reload replaces the lines instead of appending, and the index i stays equal to the
        /// position of the entry just added.
        /// </summary>
        public override void LoadByPK(int intId)
        {
            base.LoadByPK(intId);

            RODtl oDtl = new RODtl(cnSQL);
            oDtl.sRONum = this.sRONum;
            oDtl.sCompanyCode = this.sCompanyCode;
            oDtl.SelectFilter = RODtl.SelectFilters.All;
            oDtl.WhereFilter = RODtl.WhereFilters.FK_jalrabexRODtl_jalrabexRO;
            oDtl.OrderByFilter = RODtl.OrderByFilters.VALNOLIAOrderByCustom;
            // isInfoModified reads the stored lines in this same iRODtl_id order and compares them
            // by position, so the two orderings must stay the same.
            oDtl.VALNOLIAOrderByCustom = "iRODtl_id";
            oDtl.Open(false);

            DtlList.Clear();
            int i = 0;
            iMaxLine = 0;
            while (oDtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(oDtl, DtlList[i]);

                // Lines are not read in line-number order, so the maximum is tracked over all rows
                // rather than taken from the last one.
                if (iMaxLine < oDtl.iRODtlLine) iMaxLine = oDtl.iRODtlLine; 
                i++;
            }
        }
        /// <summary>
        /// intId is the id of a log header, not of a document. The log header is copied onto this
        /// object, then the log lines whose iRO_id equals intId fill DtlList in iRODtl_id order;
        /// iMaxLine is not touched here.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            RO_Log oHead = new RO_Log(cnSQL);
            oHead.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(oHead, this);

            RODtl_Log oDtl = new RODtl_Log(cnSQL);
            oDtl.iRO_id = intId;
            oDtl.SelectFilter = RODtl_Log.SelectFilters.All;
            oDtl.WhereFilter = RODtl_Log.WhereFilters.iRO_id;
            oDtl.OrderByFilter = RODtl_Log.OrderByFilters.VALNOLIAOrderByCustom;
            oDtl.VALNOLIAOrderByCustom = "iRODtl_id";
            oDtl.Open(false);

            DtlList.Clear();
            int i = 0;
            while (oDtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(oDtl, DtlList[i]);

                i++;
            }
        }
        #endregion

        #region "decimal get"

        /// <summary>
        /// Returns the quantity of one jalrabexPODtl line, matched by company, sNum, item and
        /// iLine, minus the nRODtlQty summed over jalrabexRODtl rows that reference that line
        /// through sRODtlRefNum and iRODtlRefLine. Rows of document sDocuNum are left out, so the
        /// document being edited does not count against itself. A line of 10 referenced for 4 by
        /// other documents gives 6. If the line does not exist, the result is 0.
        /// </summary>
        public decimal getOutstandQty(string CompanyCode, string sNum, string sItem, int iLine, string sDocuNum)
        {
            string sql = "SELECT jalrabexPOdtl.nPODtlQty, a.nRODtlQty FROM jalrabexPODtl ";
            sql += "LEFT JOIN (SELECT sCompanyCode, sRODtlRefNum, iRODtlRefLine, SUM(nRODtlQty) AS nRODtlQty FROM jalrabexRODtl WHERE sRONum <> '" + (sDocuNum + "").Replace("'", "''") + "' GROUP BY sCompanyCode, sRODtlRefNum, iRODtlRefLine) a ";
            sql += "ON a.sCompanyCode = jalrabexPODtl.sCompanyCode AND a.sRODtlRefNum = jalrabexPODtl.sPONum AND a.iRODtlRefLine = jalrabexPODtl.iPODtlLine ";
            sql += "WHERE jalrabexPOdtl.sCompanyCode = '" + (CompanyCode + "").Replace("'", "''") + "' AND jalrabexPOdtl.sPONum = '" + (sNum + "").Replace("'", "''") + "' AND jalrabexPOdtl.sItemCode = N'" + (sItem + "").Replace("'", "''") + "' AND jalrabexPOdtl.iPODtlLine = " + iLine + " ";
            DataSet dsRateandQty = JALRABEXUtility.getDataSet(sql, false);
            if (dsRateandQty.Tables[0].Rows.Count == 0) return 0;
            else
            {
                DataRow dr = dsRateandQty.Tables[0].Rows[0];
                return JALRABEXConvert.ToDecimal(dr["nPODtlQty"]) - JALRABEXConvert.ToDecimal(dr["nRODtlQty"]);
            }
        }
        #endregion "decimal get"

        //transaction
        #region "tran insert"

        public void tranInsert(string sRunName)
        {
            // When isPrintLH is set, the user is asked whether to post. Yes clears the flag, so
            // logging and postings run; No keeps it, so only the header and lines are saved.
            if (this.isPrintLH)
                this.isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            //checking period
            string sReopenPostDate = "";
            // When getPostDate returns true, the date may not be used and its out text becomes the
            // exception message; otherwise the out value is stored as dtPostDate.
            if (JALRABEXUtility.getPostDate(this.dtRODate, out sReopenPostDate)) throw new Exception(sReopenPostDate);

            //objects
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // The AccountBL is created with concurrency 1, matching the iConcurrency_id a new
            // document gets below.
            AccountBL BLacc = new AccountBL(cnSQL, "RO", 1);
            StockBL BLstock = new StockBL(cnSQL, "RO");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            // The number is drawn from this object, and its counter update is queued on the same
            // transaction by updateDocuNum, so the number and the document are written together by
            // Execute.
            JALRABEXDocuNum Num = new JALRABEXDocuNum(cnSQL, this.sCompanyCode, "RO", sRunName);

            //property
            this.TransType = VALNOLIATransTypeEnum.Insert;
            // sRONum must be set before tran.Add and insertDetails, because every detail line
            // copies it.
            this.sRONum = Num.getDocumentNumber();
            this.iConcurrency_id = 1;
            this.dtPostDate = sReopenPostDate;

            // account
            tran.Add(this);
            Num.updateDocuNum(tran);

            //log
            int log_Id = 0;
            // LogAdd copies this header, so it must follow the property assignments above. log_Id
            // stays 0 when not posting, and insertDetails then writes no detail log rows.
            if (!this.isPrintLH) log_Id = LogAdd(tran, this.iConcurrency_id);

            //details
            insertDetails(tran, BLacc, BLstock, jalrabexBR, 1, log_Id, this.iConcurrency_id);

            // update account/stock
            int batchLastID = 0;
            if (!this.isPrintLH)
            {
                // These calls follow insertDetails, which has already called updateAccTransRO and
                // updateStockTransRO on BLacc and BLstock for each line. The returned batch id is
                // kept for the table id update after Execute.
                batchLastID = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, false);
                BLstock.updateStock(tran, this.dtLastUpdate_dt, this.sLastUpdate_id);

                // A non-empty message from Validate aborts the method before Execute.
                string msg = jalrabexBR.Validate();
                if (msg != "")
                {
                    Exception ex = new Exception(msg);
                    throw ex;
                }
            }


            // execute
            tran.Execute();
            // Runs only after Execute succeeds and is not part of the transaction. A returned
            // batch id of 57 stores 58 as the next id.
            if (batchLastID != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", batchLastID + 1);
        }
        /// <summary>
        /// Inserts without the posting prompt and without drawing a number, so the caller must set
        /// sRONum first. The header log and the updateAccount, updateStock and Validate calls run
        /// regardless of isPrintLH, while insertDetails still checks isPrintLH for each line's
        /// postings and log rows.
        /// </summary>
        public void tranInsertCSV()
        {
            //checking period
            string sReopenPostDate = "";
            if (JALRABEXUtility.getPostDate(this.dtRODate, out sReopenPostDate)) throw new Exception(sReopenPostDate);

            //objects
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "RO", 1);
            StockBL BLstock = new StockBL(cnSQL, "RO");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            //property
            this.TransType = VALNOLIATransTypeEnum.Insert;
            this.iConcurrency_id = 1;
            this.dtPostDate = sReopenPostDate;

            //log
            tran.Add(this);
            int log_Id = LogAdd(tran, this.iConcurrency_id);

            //details
            insertDetails(tran, BLacc, BLstock, jalrabexBR, 1, log_Id, this.iConcurrency_id);

            // update account/stock
            int batchLastID = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, false);
            BLstock.updateStock(tran, this.dtLastUpdate_dt, this.sLastUpdate_id);

            string msg = jalrabexBR.Validate();
            if (msg != "")
            {
                Exception ex = new Exception(msg);
                throw ex;
            }

            // execute
            tran.Execute();
            if (batchLastID != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", batchLastID + 1);
        }
        #endregion

        #region "tran update/void"
        /// <summary>
        /// Replaces a stored document. It reloads the stored header as oMain, reverses and deletes
        /// all its stored lines, then saves this header and re-inserts DtlList. It relies on
        /// iRO_id, iConcurrency_id, DtlList and iMaxLine from an earlier LoadByPK of the same
        /// document.
        /// </summary>
        public void tranUpdate()
        {
            // Same posting prompt as tranInsert: Yes clears isPrintLH so this update is logged and
            // posted.
            if (this.isPrintLH)
                this.isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            //checking val/period (lock)
            string sReopenPostDate = "", sReopenPostDate2 = "";
            RO oMain = new RO(cnSQL);
            oMain.LoadByPK(base.iRO_id);
            // A stored iConcurrency_id that differs from the one loaded means the row was saved
            // again since this object was loaded.
            if (oMain.iConcurrency_id != base.iConcurrency_id) throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            if (oMain.sRONum != base.sRONum) throw new Exception("Invalid Document Number. [001]");
            // The two-date overload checks the stored post date and the new document date. The
            // first out value is given to oMain for reversing the stored lines, and the second
            // becomes this header's dtPostDate; only the second is used as the error message.
            if (JALRABEXUtility.getPostDate(oMain.dtPostDate, this.dtRODate, out sReopenPostDate, out sReopenPostDate2)) throw new Exception(sReopenPostDate2);

            //objects
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // Postings made in this update carry the next concurrency value, base.iConcurrency_id
            // + 1.
            AccountBL BLacc = new AccountBL(cnSQL, "RO", base.iConcurrency_id + 1);
            StockBL BLstock = new StockBL(cnSQL, "RO");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            //property
            oMain.dtPostDate = sReopenPostDate;

            // delete details
            deleteDetails(tran, BLacc, BLstock, jalrabexBR, oMain, base.iConcurrency_id + 1);

            // account
            this.TransType = VALNOLIATransTypeEnum.Update;
            this.dtPostDate = sReopenPostDate2;

            tran.Add(this);

            //log
            int log_Id = 0;
            // The log row records iConcurrency_id + 1 as its iModify_id.
            if (!this.isPrintLH) log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));
            
            // details
            insertDetails(tran, BLacc, BLstock, jalrabexBR, iMaxLine + 1, log_Id, this.iConcurrency_id + 1);

            // check whether info modified
            if (!isInfoModified()) return;

            // update account/stock
            int batchLastID = 0;
            if (!this.isPrintLH)
            {
                batchLastID = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, false);
                BLstock.updateStock(tran, this.dtLastUpdate_dt, this.sLastUpdate_id);

                string msg = jalrabexBR.Validate();
                if (msg != "")
                {
                    Exception ex = new Exception(msg);
                    throw ex;
                }
            }

            // final check
            if (oMain.sRONum != base.sRONum) throw new Exception("Invalid Document Number. [001]");
            
            // execute
            tran.Execute();
            if (batchLastID != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", batchLastID + 1);
        }
        /// <summary>
        /// Voids the document: the stored lines are reversed and deleted, and the header is saved
        /// with isROVoid set. Unlike tranUpdate, it has no concurrency or document number check,
        /// and the same reopened post date is used for oMain and for this header.
        /// </summary>
        public void tranCancel()
        {
            //checking period
            string sReopenPostDate = "";
            RO oMain = new RO(cnSQL);
            oMain.LoadByPK(base.iRO_id);
            if (JALRABEXUtility.getPostDate(oMain.dtPostDate, out sReopenPostDate)) throw new Exception(sReopenPostDate);

            //objects
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "RO", base.iConcurrency_id + 1);
            StockBL BLstock = new StockBL(cnSQL, "RO");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            //property
            oMain.dtPostDate = sReopenPostDate;

            //delete details
            deleteDetails(tran, BLacc, BLstock, jalrabexBR, oMain, base.iConcurrency_id + 1);

            //account
            this.TransType = VALNOLIATransTypeEnum.Update;
            this.dtPostDate = sReopenPostDate;
            this.isROVoid = true;
            // Stamped before LogAdd and updateAccount, so the log row and the postings carry the
            // void time and user.
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;

            tran.Add(this);

            //log
            int log_Id = 0;
            if (!this.isPrintLH) log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            // update account/stock
            int batchLastID = 0;
            if (!this.isPrintLH)
            {
                batchLastID = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, false);
                BLstock.updateStock(tran, this.dtLastUpdate_dt, this.sLastUpdate_id);

                string msg = jalrabexBR.Validate();
                if (msg != "")
                {
                    Exception ex = new Exception(msg);
                    throw ex;
                }
            }

            // execute
            tran.Execute();
            if (batchLastID != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", batchLastID + 1);
        }
        /// <summary>
        /// Clears isROVoid and queues the header and, unless isPrintLH is set, a log row. No lines
        /// are written, no account, stock or OCACBR calls are made, and the post date is not
        /// checked.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isROVoid = false;

            // account
            tran.Add(this);

            //log
            int log_Id = 0;
            if (!this.isPrintLH) log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }
        #endregion

        #region "tran private methods"
        /// <summary>
        /// Reports whether this header or DtlList differs from what is stored. The stored header is
        /// compared first; only if it matches are the stored lines read in iRODtl_id order and
        /// compared pairwise with DtlList. A count difference counts as modified without any field
        /// comparison, so 3 stored lines against 2 in DtlList returns true. It is called before
        /// Execute, so it sees the stored state before this update.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModified = false;
            RO headNew = new RO(cnSQL);
            headNew.LoadByPK(this.iRO_id);

            isModified = !JALRABEXUtility.compareDCObjSame(headNew, this);
            if (!isModified)
            {
                int i = 0;
                List<DtlBO> dtlListNew = new List<DtlBO>();
                RODtl oDtl = new RODtl(cnSQL);
                oDtl.sRONum = headNew.sRONum;
                oDtl.sCompanyCode = headNew.sCompanyCode;
                oDtl.WhereFilter = RODtl.WhereFilters.FK_jalrabexRODtl_jalrabexRO;
                oDtl.OrderByFilter = RODtl.OrderByFilters.VALNOLIAOrderByCustom;
                oDtl.VALNOLIAOrderByCustom = "iRODtl_id";
                oDtl.Open(false);
                while (oDtl.Read())
                {
                    dtlListNew.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(oDtl, dtlListNew[i]);

                    i++;
                }

                if (dtlListNew.Count == DtlList.Count)
                {
                    i = dtlListNew.Count;
                    for (int ii = 0; ii < i; ii++)
                    {
                        // The first differing pair settles the result, so the remaining lines are
                        // not compared.
                        if (!JALRABEXUtility.compareDCObjSame(dtlListNew[ii], DtlList[ii]))
                        {
                            isModified = true;
                            break;
                        }
                    }
                }
                else isModified = true;
            }

            return isModified;
        }
        public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, int Line, int Log_Id, int iConcurrency_id)
        {
            int i = Line;
            foreach (DtlBO d in DtlList)
            {
                string msg = JALRABEXUtility.checkItemCode(d.sItemCode);
                if (msg != "")
                {
                    Exception ex = new Exception(msg);
                    throw ex;
                }

                msg = JALRABEXUtility.checkJobCode(d.sJobCode);
                if (msg != "")
                {
                    Exception ex = new Exception(msg);
                    throw ex;
                }

                d.TransType = VALNOLIATransTypeEnum.Insert;
                // The company comes from CurrentAccess rather than from this header, and sRONum
                // from this header, which the caller must already have numbered.
                d.sCompanyCode = CurrentAccess.sCompanyCode;
                d.sRONum = this.sRONum;
                if (d.iRODtlLine == 0)
                {
                    d.iRODtlLine = i;
                    i++;
                }
                // Every line is stamped as inserted at the header's last update time and gets
                // concurrency 1, on update too, since an update deletes and re-inserts all lines.
                d.dtInsert_dt = this.dtLastUpdate_dt;
                d.sInsert_id = this.sLastUpdate_id;
                d.dtLastUpdate_dt = this.dtLastUpdate_dt;
                d.sLastUpdate_id = this.sLastUpdate_id;
                d.iConcurrency_id = 1;
                // The inventory and remark flags and the debit and credit chart codes are looked
                // up from the item on every save, so they follow the item setup at save time
                // rather than values carried in DtlList.
                d.isROItemInventory = JALRABEXUtility.isItemInventory(d.sItemCode);
                d.isROItemRemark = JALRABEXUtility.isItemRemark(d.sItemCode);
                d.sROChartDebit = JALRABEXUtility.getItemChartCode(d.sItemCode, "STK");
                d.sROChartCredit = JALRABEXUtility.getItemChartCode(d.sItemCode, "UNB");

                tran.Add(d);

                if (!isPrintLH)
                {
                    BLacc.updateAccTransRO(this, d, true);
                    BLstock.updateStockTransRO(this, d, iConcurrency_id, true);
                    jalrabexBR.increaseRO(this, d);

                    DtlLogAdd(tran, d, Log_Id);
                }
            }
        }
        /// <summary>
        /// Queues one delete for all lines with BOmain's company and number. When BOmain, the
        /// stored header, is not flagged isPrintLH, the stored lines are read, and each line's
        /// account, stock and OCACBR effects are reversed through the false flag and decreaseRO.
        /// The check uses the stored header's flag, so a document first saved without posting has
        /// nothing reversed.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, StockBL BLstock, OCACBR jalrabexBR, RO BOmain, int iConcurrency_id)
        {
            RODtl BOdtl = new RODtl(cnSQL);
            BOdtl.TransType = VALNOLIATransTypeEnum.Delete;
            BOdtl.sCompanyCode = BOmain.sCompanyCode;
            BOdtl.sRONum = BOmain.sRONum;
            BOdtl.WhereFilter = RODtl.WhereFilters.FK_jalrabexRODtl_jalrabexRO;
            tran.Add(BOdtl);

            if (!BOmain.isPrintLH)
            {
                BOdtl.Open(false);
                while (BOdtl.Read())
                {
                    // A stored line whose item isItemInactive reports throws, which stops the
                    // whole update or void before Execute.
                    if (JALRABEXUtility.isItemInactive(BOdtl.sItemCode)) throw new Exception("Item " + BOdtl.sItemCode + " is inactive. Transaction not allowed for this item");
                    BLacc.updateAccTransRO(BOmain, BOdtl, false);
                    BLstock.updateStockTransRO(BOmain, BOdtl, iConcurrency_id, false);
                    jalrabexBR.decreaseRO(BOmain, BOdtl);
                }
            }
        }
        #endregion

        #region "log methods"

        /// <summary>
        /// Queues a copy of this header into RO_Log. The key is fetched now and PKGenerate is
        /// switched off, so the id is known before Execute and DtlLogAdd can link the logged lines
        /// to it. iModify holds the concurrency value being saved.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            RO_Log oLog = new RO_Log(cnSQL);
            oLog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, oLog);

            oLog.iRO_id = oLog.GetNewPrimaryKey();
            oLog.PKGenerate = false;
            oLog.iModify_id = iModify;
            oLog.dtInsert_dt = this.dtLastUpdate_dt;
            oLog.sInsert_id = this.sLastUpdate_id;
            oLog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            oLog.sLastUpdate_id = this.sLastUpdate_id;

            tran.Add(oLog);
            return oLog.iRO_id;
        }
        /// <summary>
        /// Queues a copy of one line into RODtl_Log with iRO_id replaced by the log header id, the
        /// link that loadDsGridList_Log, LoadByPK_Log and the log report methods read by.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            RODtl_Log oLog = new RODtl_Log(cnSQL);
            oLog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, oLog);

            oLog.iRO_id = log_id;
            oLog.dtInsert_dt = this.dtLastUpdate_dt;
            oLog.sInsert_id = this.sLastUpdate_id;
            oLog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            oLog.sLastUpdate_id = this.sLastUpdate_id;


            tran.Add(oLog);
        }

        #endregion

        #region "report print"
        /// <summary>
        /// Builds the per-line report rows for document iId, or for log header iId when isLog is
        /// true, in two stages: an inner query computes line values, and an outer query is chosen
        /// by sType. For an inclusive line of 107 at 7 percent tax whose amount differs from its
        /// stored total, DetailAmount is ROUND(107 / 1.07, currency decimals) = 100; if the amount
        /// equals nRODtlTTotal, nRODtlTAmt is taken as stored. Exclusive lines mirror this for
        /// DetailAmountIncGst.
        /// </summary>
        public DataSet dsReportDetail(string sType, int iId, bool isLog)
        {
            // Remark fields come from sItemGroupType for remark items only. Its first two
            // characters give DetailRemarkStatus, and a '1' as the third or fourth character sets
            // DetailShowQty or DetailShowAmt; other lines get NULL, 0 and 0.
            string sql =
                "SELECT iRODtl_id AS DetailId, isROInclusive AS DetailInclusive, nRODtlPrice AS DetailUnitPrice," + Environment.NewLine +
                "sRODtlSN AS DetailSN, sRODtlDescription AS DetailDescription," + Environment.NewLine +
                "nRODtlQty AS DetailQtyOld, sRODtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal," + Environment.NewLine +
                "dtl.sItemCode AS DetailItem, sStockLot AS DetailLot, sWarehouseCode AS DetailWarehouse, sStockLocation AS DetailLocation," + Environment.NewLine +
                "CASE WHEN isROItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus," + Environment.NewLine +
                "CASE WHEN isROItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty," + Environment.NewLine +
                "CASE WHEN isROItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt," + Environment.NewLine +
                "CASE WHEN isROInclusive = 0 THEN nRODtlAmount ELSE (CASE WHEN nRODtlAmount - nRODtlTTotal = 0 THEN nRODtlTAmt ELSE ROUND(nRODtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount," + Environment.NewLine +
                "CASE WHEN isROInclusive = 1 THEN nRODtlAmount ELSE (CASE WHEN nRODtlAmount - nRODtlTAmt = 0 THEN nRODtlTTotal ELSE ROUND(nRODtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst," + Environment.NewLine +
                "0 AS DetailPercent, 0 AS DetailDiscount," + Environment.NewLine +
                "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent," + Environment.NewLine +
                "nRODtlTAmt AS DetailTAmt, nRODtlTGst AS DetailTGst, nRODtlTTotal AS DetailTTotal," + Environment.NewLine +
                "nRODtlAAmt AS DetailAAmt, nRODtlAGst AS DetailAGst, nRODtlATotal AS DetailATotal," + Environment.NewLine +
                "0 AS DetailLAmt, 0 AS DetailLGst, 0 AS DetailLTotal," + Environment.NewLine +
                "sJobCode AS DetailJob," + Environment.NewLine +
                "isROItemRemark AS DetailIsRemark, sRODtlRemark AS DetailRemark, sRODtlRefNum AS DetailRef," + Environment.NewLine +
                "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription," + Environment.NewLine +
                "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3," + Environment.NewLine +
                "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2," + Environment.NewLine +
                "imgPicture AS DetailPicture";
            // Log lines are linked to their header by the log id, and live lines by company and
            // number.
            if (isLog)
            {
                sql += Environment.NewLine +
                    "FROM jalrabexRO_Log p" + Environment.NewLine +
                    "LEFT OUTER JOIN jalrabexRODtl_Log dtl ON p.iRO_id = dtl.iRO_id";
            }
            else
            {
                sql += Environment.NewLine +
                    "FROM jalrabexRO p" + Environment.NewLine +
                    "LEFT OUTER JOIN jalrabexRODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRONum = dtl.sRONum";
            }
            // iRODtl_id IS NOT NULL drops the single null row that the outer join gives a header
            // with no lines.
            sql += Environment.NewLine +
                "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode" + Environment.NewLine +
                "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode" + Environment.NewLine +
                "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode" + Environment.NewLine +
                "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode" + Environment.NewLine +
                "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode" + Environment.NewLine +
                "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode" + Environment.NewLine +
                "WHERE iRODtl_id IS NOT NULL AND p.iRO_id = " + iId.ToString();

            string detailSql = "";
            // These five sType values give one row per line in DetailId order. "*" and "_00_" drop
            // zero-price lines and "_03_" drops zero-quantity lines; in both filters remark lines
            // are kept.
            if (sType == "*" || sType == "_00_" || sType == "" || sType == "_01_" || sType == "_03_")
            {
                // Exclusive lines show the stored unit price. Inclusive lines derive it as
                // DetailAmount / DetailQtyOld to six places, so 100 over 3 gives 33.333333, and
                // fall back to the amount when the quantity is 0.
                detailSql = "SELECT DetailSN, DetailDescription," + Environment.NewLine +
                    "DetailQtyOld, DetailUOM, DetailQtyDecimal," + Environment.NewLine +
                    "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice," + Environment.NewLine +
                    "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst," + Environment.NewLine +
                    "DetailItem, DetailLot, DetailWarehouse, DetailLocation," + Environment.NewLine +
                    "DetailRemarkStatus, DetailShowQty, DetailShowAmt," + Environment.NewLine +
                    "DetailAmount, DetailAmountIncGst," + Environment.NewLine +
                    "DetailPercent, DetailDiscount," + Environment.NewLine +
                    "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst," + Environment.NewLine +
                    "DetailTax, DetailTaxPercent," + Environment.NewLine +
                    "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal," + Environment.NewLine +
                    "DetailJob," + Environment.NewLine +
                    "DetailUOMCode, DetailUOMDescription," + Environment.NewLine +
                    "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3," + Environment.NewLine +
                    "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2," + Environment.NewLine +
                    "DetailIsRemark, DetailRemark, DetailRef, DetailPicture" + Environment.NewLine +
                    "FROM (" + sql + ") docu";
                if (sType == "*" || sType == "_00_") detailSql += Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
                else if (sType == "_03_") detailSql += Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";
                detailSql += Environment.NewLine + "ORDER BY DetailId";
            }
            else if (sType == "_02_")
            {
                // "_02_" merges lines that agree on every grouped column, summing quantities and
                // amounts and renumbering DetailSN by each group's first DetailId; two otherwise
                // identical lines of quantity 2 and 3 become one row of 5. Any other sType leaves
                // detailSql empty.
                detailSql = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription," + Environment.NewLine +
                    "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal," + Environment.NewLine +
                    "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice," + Environment.NewLine +
                    "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst," + Environment.NewLine +
                    "DetailItem, DetailLot, DetailWarehouse, DetailLocation," + Environment.NewLine +
                    "DetailRemarkStatus, DetailShowQty, DetailShowAmt," + Environment.NewLine +
                    "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst," + Environment.NewLine +
                    "DetailPercent, SUM(DetailDiscount) AS DetailDiscount," + Environment.NewLine +
                    "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst," + Environment.NewLine +
                    "DetailTax, DetailTaxPercent," + Environment.NewLine +
                    "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal," + Environment.NewLine +
                    "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal," + Environment.NewLine +
                    "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal," + Environment.NewLine +
                    "DetailIsRemark" + Environment.NewLine +
                    "FROM (" + sql + ") docu" + Environment.NewLine +
                    "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark," + Environment.NewLine +
                    "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt," + Environment.NewLine +
                    "DetailInclusive, DetailUnitPrice, DetailPercent";
            }

            DataSet ds = JALRABEXUtility.getDataSet(detailSql, false);
            // The three added columns are filled in code. The show flags become true when the text
            // of DetailShowQty or DetailShowAmt is "1", and DetailQty holds the quantity as text.
            ds.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            ds.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailShowQty"] + "" == "1") dr["DetailIsShowQty"] = true; else dr["DetailIsShowQty"] = false;
                if (dr["DetailShowAmt"] + "" == "1") dr["DetailIsShowAmt"] = true; else dr["DetailIsShowAmt"] = false;

                decimal DetailQtyOld = JALRABEXConvert.ToDecimal(dr["DetailQtyOld"]);
                string format = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(dr["DetailQtyDecimal"]));
                // The format follows the line's quantity decimals through getDecimalFormat. When
                // that gives no format, up to six decimals with grouping are used, so 1234.5
                // prints as 1,234.5 under a comma-grouping culture.
                if (format != "") dr["DetailQty"] = DetailQtyOld.ToString(format);
                else dr["DetailQty"] = DetailQtyOld.ToString("#,##0.######");
            }

            return ds;
        }
        public DataSet dsReportDetail(RO BOhead, string sType, string sQueryCode)
        {
            string sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);
            if (sql == "_00_" || sql == "_01_" || sql == "_02_" || sql == "_03_") return dsReportDetail(sql, BOhead.iRO_id, false);
            else
            {
                sql = sql.Replace("@Condition", " WHERE jalrabexRODtl.sCompanyCode = '" + (BOhead.sCompanyCode + "").Replace("'", "''") + "' AND jalrabexRODtl.sRONum = '" + (BOhead.sRONum + "").Replace("'", "''") + "' ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sql, false), BOhead.isROInclusive, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Builds the report parameters as "name=value" strings: header fields first, then the
        /// company, layout image, partner, four partner location, employee and currency values
        /// added by JALRABEXReportLayout, then the job list, tax percent and amounts. Amt starts
        /// empty and is filled by getDetailParameterList before addAmountToParamater writes it out,
        /// so those two calls must stay in this order.
        /// </summary>
        public List<String> ReportParameterList(RO BOhead, DataSet ds, string sLayout)
        {
            List<String> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sRONum);
            // dtRODate is converted and formatted with the current user's date format.
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtRODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sRORef);
            sList.Add("sDocuSubject=" + BOhead.sROSubject);
            sList.Add("sDocuTerms=" + BOhead.sROTerms);
            sList.Add("sDocuRemark=" + BOhead.sRORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nROExchange);
            if (BOhead.isROInclusive) sList.Add("InclusiveGst=1");
            else sList.Add("InclusiveGst=0");
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "RO", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
            getDetailParameterList(BOhead, sList, Amt);
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);

            return sList;
        }
        /// <summary>
        /// Sums the stored lines per job and tax code pair into Amt and collects the distinct
        /// non-blank job and tax codes. A job can appear in several groups, so the Contains checks
        /// keep each code once: groups (J1, T1) and (J1, T2) give jobs [J1] and taxes [T1, T2]. Amt
        /// is added to, not reset, so a reused Amt keeps accumulating.
        /// </summary>
        public void getDetailParameterList(RO BOhead, List<String> sList, JALRABEXAmount Amt)
        {
            List<String> JobList = new List<string>();
            List<String> TaxList = new List<string>();
            string sqlJob = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax," + Environment.NewLine +
                "SUM(nRODtlQty) AS DetailQty," + Environment.NewLine +
                "SUM(nRODtlTAmt) AS DetailTAmt, SUM(nRODtlTGst) AS DetailTGst, SUM(nRODtlTTotal) AS DetailTTotal" + Environment.NewLine +
                "FROM jalrabexRODtl" + Environment.NewLine +
                "WHERE sCompanyCode = '" + (BOhead.sCompanyCode + "").Replace("'", "''") + "' AND sRONum = '" + (BOhead.sRONum + "").Replace("'", "''") + "'" + Environment.NewLine +
                "GROUP BY sJobCode, sTaxCode";
            DataSet ds = JALRABEXUtility.getDataSet(sqlJob, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"] + "" != "" && !JobList.Contains(dr["DetailJob"] + "")) JobList.Add(dr["DetailJob"] + "");
                if (dr["DetailTax"] + "" != "" && !TaxList.Contains(dr["DetailTax"] + "")) TaxList.Add(dr["DetailTax"] + "");
                Amt.Subtotal = Amt.Subtotal + JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst = Amt.Gst + JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total = Amt.Total + JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty = Amt.Qty + JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }
            JALRABEXUtility.getJobList(sList, JobList);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(TaxList));
        }
        public DataSet dsReportDetail(RO_Log BOhead, string sType, string sQueryCode)
        {
            string sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);
            if (sql == "_00_" || sql == "_01_" || sql == "_02_" || sql == "_03_") return dsReportDetail(sql, BOhead.iRO_id, true);
            else
            {
                sql = sql.Replace("@Condition", " WHERE jalrabexRODtl_Log.iRO_id = " + BOhead.iRO_id + " ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sql, false), BOhead.isROInclusive, BOhead.sCurrencyCode);
            }
        }
        /// <summary>
        /// Gives the same parameter list as the RO overload, read from a log header, with its
        /// detail values taken from the log lines.
        /// </summary>
        public List<String> ReportParameterList(RO_Log BOhead, DataSet ds, string sLayout)
        {
            List<String> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sRONum);
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtRODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sRORef);
            sList.Add("sDocuSubject=" + BOhead.sROSubject);
            sList.Add("sDocuTerms=" + BOhead.sROTerms);
            sList.Add("sDocuRemark=" + BOhead.sRORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nROExchange);
            if (BOhead.isROInclusive) sList.Add("InclusiveGst=1");
            else sList.Add("InclusiveGst=0");
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "RO", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
            getDetailParameterList(BOhead, sList, Amt);
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);

            return sList;
        }
        /// <summary>
        /// Uses the same grouping as the RO overload, but over the log lines linked to this log
        /// header's iRO_id.
        /// </summary>
        public void getDetailParameterList(RO_Log BOhead, List<String> sList, JALRABEXAmount Amt)
        {
            List<String> JobList = new List<string>();
            List<String> TaxList = new List<string>();
            string sqlJob = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax," + Environment.NewLine +
                "SUM(nRODtlQty) AS DetailQty," + Environment.NewLine +
                "SUM(nRODtlTAmt) AS DetailTAmt, SUM(nRODtlTGst) AS DetailTGst, SUM(nRODtlTTotal) AS DetailTTotal" + Environment.NewLine +
                "FROM jalrabexRODtl_Log" + Environment.NewLine +
                "WHERE iRO_id = " + BOhead.iRO_id.ToString() + "" + Environment.NewLine +
                "GROUP BY sJobCode, sTaxCode";
            DataSet ds = JALRABEXUtility.getDataSet(sqlJob, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"] + "" != "" && !JobList.Contains(dr["DetailJob"] + "")) JobList.Add(dr["DetailJob"] + "");
                if (dr["DetailTax"] + "" != "" && !TaxList.Contains(dr["DetailTax"] + "")) TaxList.Add(dr["DetailTax"] + "");
                Amt.Subtotal = Amt.Subtotal + JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst = Amt.Gst + JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total = Amt.Total + JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty = Amt.Qty + JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }
            JALRABEXUtility.getJobList(sList, JobList);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(TaxList));
        }
        /// <summary>
        /// Returns id and number pairs for the current company's non-void documents, ordered by
        /// sRONum.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            RO oHead = new RO(cnSQL);
            oHead.WhereFilter = RO.WhereFilters.ISCDWhereCustom;
            oHead.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isROVoid = 0 ";
            oHead.OrderByFilter = RO.OrderByFilters.ISCDOrderByCustom;
            oHead.VALNOLIAOrderByCustom = " sRONum ";
            oHead.Open(false);

            System.Collections.ArrayList al = new System.Collections.ArrayList();
            while (oHead.Read()) al.Add(new JALRABEXListItem(oHead.iRO_id, oHead.sRONum));
            return (JALRABEXListItem[])al.ToArray(typeof(JALRABEXListItem));
        }
        #endregion

        /// <summary>
        /// Subclass of RODtl with no members of its own. The parameterless constructor is used for
        /// DtlList entries, which CloneDCObj then fills.
        /// </summary>
        public class DtlBO : RODtl
        {
            public DtlBO() : base() { }
            public DtlBO(SqlConnection cn) : base(cn) { }
        }
    }
}
