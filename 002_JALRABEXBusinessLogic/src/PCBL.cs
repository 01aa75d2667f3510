/*
 * Business logic for a document whose header is kept in jalrabexPC and whose lines are kept in
 * jalrabexPCDtl, with copies of each revision in jalrabexPC_Log and jalrabexPCDtl_Log. LoadByPK or
 * LoadByPK_Log fills the inherited header fields and DtlList. The tran* methods then validate,
 * queue header, document-number, log, line and account objects on one VALNOLIATransaction, and
 * write them with a single Execute call. Updates and cancels first queue deletion of the stored
 * lines and the reversal of their postings, and inserts and updates then re-add all of DtlList as
 * new rows. isPrintLH decides whether a save also writes log rows and account entries. The
 * remaining methods build SQL for grid lists, report details and report parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// Inherits the header columns and persistence from PC, and the methods here read and set those
    /// inherited fields directly, so one instance holds a single document at a time.
    /// </summary>
    public class PCBL : PC
    {
        /// <summary>
        /// Result of loadDsGridList or loadDsGridList_Log; each call replaces it.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Column layout for the list grid, built once in the constructor; any text after a | in a
        /// column spec is passed to createDataSet together with the name.
        /// </summary>
        public DataSet dsGridList;
        public DataSet dsRpt;
        /// <summary>
        /// Widths for the six dsGridList columns in the same order; Id and Voided get 0.
        /// </summary>
        public List<Int32> dsGridListWidth;

        /// <summary>
        /// Lines of the current document. The loaders clear and refill it, insertDetails writes
        /// every entry as a new row, and isInfoModified compares it position by position with the
        /// stored lines.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();

        /// <summary>
        /// Passed to every data-layer object this class creates, so they all run on the caller's
        /// connection.
        /// </summary>
        private SqlConnection cnSQL;

        public PCBL(SqlConnection cn)
            : base(cn)
        {
            cnSQL = cn;
            dsGridList = JALRABEXUtility.createDataSet(new String[] { "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided" });
            dsGridListWidth = new List<Int32>();
            dsGridListWidth.Add(0); dsGridListWidth.Add(80); dsGridListWidth.Add(120); dsGridListWidth.Add(120); dsGridListWidth.Add(140); dsGridListWidth.Add(0);
            dsRpt = JALRABEXUtility.createDataSet(new String[] { "No", "Date", "Document", "BP", "Currency", "Amount", "Format" });
        }

        public void resetConnection()
        {
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so ab'c becomes
        /// ab''c; null gives an empty literal.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Fills dtGridList with one row per document of the current company. sWhere is appended
        /// verbatim after the derived table z, so it must be empty or a complete WHERE clause that
        /// callers build themselves. It may test line columns such as sJobCode or sDtlDescription
        /// as well as header columns.
        /// </summary>
        public void loadDsGridList(string sWhere)
        {
            // Whatever this helper returns is placed in front of the column list, before Id.
            string sSQL = "SELECT " + JALRABEX.Utility.JALRABEXUtility.getFormbaseGrdListRecordCount()
                + "Id, dtDate, sDocu, sName, sRef, sCurrency, nAmt, isVoid";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT iPC_id AS Id, dtPCDate AS dtDate, a.sPCNum AS sDocu, a.sPCName AS sName,";
            sSQL += Environment.NewLine + "  sPCDtlDescription AS sDtlDescription, sJobCode, sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            sSQL += Environment.NewLine + "  sPCRef AS sRef, sCurrencyCode AS sCurrency, nAmt, CASE WHEN isPCVoid = 1 THEN 'X' ELSE '' END AS isVoid";
            sSQL += Environment.NewLine + "  FROM jalrabexPC a";
            // b supplies each document's total as the sum of its line totals, grouped by company
            // and number.
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "    SELECT sCompanyCode, sPCNum, SUM(nPCDtlTTotal) AS nAmt";
            sSQL += Environment.NewLine + "    FROM jalrabexPCDtl GROUP BY sCompanyCode, sPCNum";
            sSQL += Environment.NewLine + "  ) b ON a.sCompanyCode = b.sCompanyCode AND a.sPCNum = b.sPCNum";
            // Joining c yields one row per line so that sWhere can match on line fields. c is
            // keyed on b.sPCNum, so a document with no lines gets null line columns.
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexPCDtl c ON a.sCompanyCode = c.sCompanyCode AND c.sPCNum = b.sPCNum";
            sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
            sSQL += Environment.NewLine + ") z";
            sSQL += Environment.NewLine + sWhere;
            // Collapses the per-line rows back to one row per document, so a document with three
            // lines matching sWhere still appears once.
            sSQL += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sName, sRef, sCurrency, nAmt, isVoid";
            sSQL += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
            dtGridList = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);
        }
        /// <summary>
        /// Fills dtGridList with the revision history of the loaded document, using the current
        /// sCompanyCode and sPCNum, so a header must be loaded first. Each log header's total is
        /// summed from its own log lines. iModify_id is returned under the isVoid column name and
        /// used to sort the rows in revision-number order.
        /// </summary>
        public void loadDsGridList_Log()
        {
            string sSQL = "SELECT a.iPC_id AS Id, dtPCDate AS dtDate, sPCNum AS sDocu, a.sPCName AS sName,";
            sSQL += Environment.NewLine + "sPCRef AS sRef, sCurrencyCode AS sCurrency, nAmt, iModify_id AS isVoid";
            sSQL += Environment.NewLine + "FROM jalrabexPC_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT iPC_id, SUM(nPCDtlTTotal) AS nAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexPCDtl_Log GROUP BY iPC_id";
            sSQL += Environment.NewLine + ") b ON a.iPC_id = b.iPC_id";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(sCompanyCode) + "' AND sPCNum = '" + sqlText(sPCNum) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            dtGridList = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);
        }

        #region Save Functions

        /// <summary>
        /// Loads the header through PC, then replaces DtlList with the stored lines of the same
        /// company and number in iPCDtl_id order, each copied into a fresh DtlBO.
        /// </summary>
        public override void LoadByPK(Int32 intId)
        {
            base.LoadByPK(intId);

            PCDtl DLdtl = new PCDtl(cnSQL);
            DLdtl.sPCNum = this.sPCNum;
            DLdtl.sCompanyCode = this.sCompanyCode;
            DLdtl.SelectFilter = PCDtl.SelectFilters.All;
            DLdtl.WhereFilter = PCDtl.WhereFilters.FK_jalrabexPCDtl_jalrabexPC;
            DLdtl.OrderByFilter = PCDtl.OrderByFilters.ISCDOrderByCustom;
            DLdtl.VALNOLIAOrderByCustom = "iPCDtl_id";
            DLdtl.Open(false);

            DtlList.Clear();
            // iCount equals DtlList.Count before each Add, so DtlList[iCount] is the item just
            // appended.
            Int32 iCount = 0;
            while (DLdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(DLdtl, DtlList[iCount]);
                iCount++;
            }
        }

        /// <summary>
        /// Loads one revision, where intId is a jalrabexPC_Log key. The log header's values are
        /// copied onto this object, and DtlList is refilled from the log lines whose iPC_id equals
        /// that key.
        /// </summary>
        public void LoadByPK_Log(Int32 intId)
        {
            PC_Log DLhead = new PC_Log(cnSQL);
            DLhead.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(DLhead, this);

            PCDtl_Log DLdtl = new PCDtl_Log(cnSQL);
            DLdtl.iPC_id = intId;
            DLdtl.SelectFilter = PCDtl_Log.SelectFilters.All;
            DLdtl.WhereFilter = PCDtl_Log.WhereFilters.iPC_id;
            DLdtl.OrderByFilter = PCDtl_Log.OrderByFilters.ISCDOrderByCustom;
            DLdtl.VALNOLIAOrderByCustom = "iPCDtl_id";
            DLdtl.Open(false);

            DtlList.Clear();
            Int32 iCount = 0;
            while (DLdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(DLdtl, DtlList[iCount]);
                iCount++;
            }
        }

        /// <summary>
        /// Saves a new document. The payment-mode and post-date checks throw before any object is
        /// queued. After that, the header, number counter, log, lines and account entries are
        /// queued in that order and written by one Execute.
        /// </summary>
        public void tranInsert(string sRunName)
        {
            
            String sErr;

            // An empty payment mode aborts the save; sPCChartBank is derived from it below.
            if (sPCMode == "")
            {
                Exception ex = new Exception("No Payment Mode Selected");
                throw ex;
            }

            // Answering yes clears isPrintLH, so the log, line-log and account steps below run;
            // answering no keeps it set and they are skipped.
            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            // getPostDate returns true on failure with the message in sErr; on success sErr holds
            // the posting date that is stored in dtPostDate.
            if (JALRABEXUtility.getPostDate(dtPCDate, out sErr))
                throw new Exception(sErr);

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // The third argument is the revision number for the account entries, 1 for a new
            // document.
            AccountBL BLacc = new AccountBL(cnSQL, "PC", 1);

            JALRABEXDocuNum DLdocu = new JALRABEXDocuNum(cnSQL, this.sCompanyCode, "PC", sRunName);
            this.TransType = VALNOLIATransTypeEnum.Insert;
            // The number and key are assigned before tran.Add, so the queued header and, through
            // insertDetails, every line carry them.
            this.sPCNum = DLdocu.getDocumentNumber();
            this.iPC_id = this.GetNewPrimaryKey();
            this.iConcurrency_id = 1;
            this.sPCChartBank = JALRABEXUtility.getBankChartCode(sPCMode);
            this.dtPostDate = sErr;

            tran.Add(this);
            // The counter update goes onto the same transaction as the header.
            DLdocu.updateDocuNum(tran);

            //create log
            Int32 intLogId = 0;
            // The returned log key links the line log rows written by insertDetails; it stays 0
            // when nothing is posted.
            if (!isPrintLH) intLogId = LogAdd(tran, this.iConcurrency_id);

            //create detail
            insertDetails(tran, BLacc, intLogId);

            //update account
            Int32 intUpdatedId = 0;
            if (!isPrintLH)
            {
                // Called after insertDetails, which has already passed each line to BLacc through
                // updateAccTransPC.
                intUpdatedId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id,true);
            }

            tran.Execute();

            // Runs after Execute, so an exception from Execute leaves the jalrabexGL_Group counter
            // unchanged. The stored value is the returned id plus one, e.g. 57 becomes 58.
            if (intUpdatedId != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", intUpdatedId + 1);
        }

        /// <summary>
        /// Same steps as tranInsert, except that the document number comes from
        /// getDocumentNumberForCSV.
        /// </summary>
        public void tranInsertCSV(string sRunName)
        {

            String sErr;

            if (sPCMode == "")
            {
                Exception ex = new Exception("No Payment Mode Selected");
                throw ex;
            }

            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            if (JALRABEXUtility.getPostDate(dtPCDate, out sErr))
                throw new Exception(sErr);

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "PC", 1);

            JALRABEXDocuNum DLdocu = new JALRABEXDocuNum(cnSQL, this.sCompanyCode, "PC", sRunName);
            this.TransType = VALNOLIATransTypeEnum.Insert;
            this.sPCNum = DLdocu.getDocumentNumberForCSV();
            this.iPC_id = this.GetNewPrimaryKey();
            this.iConcurrency_id = 1;
            this.sPCChartBank = JALRABEXUtility.getBankChartCode(sPCMode);
            this.dtPostDate = sErr;

            tran.Add(this);
            DLdocu.updateDocuNum(tran);

            //create log
            Int32 intLogId = 0;
            if (!isPrintLH) intLogId = LogAdd(tran, this.iConcurrency_id);

            //create detail
            insertDetails(tran, BLacc, intLogId);

            //update account
            Int32 intUpdatedId = 0;
            if (!isPrintLH)
            {
                intUpdatedId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id, true);
            }

            tran.Execute();

            if (intUpdatedId != 0)
                JALRABEX.Utility.JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", intUpdatedId + 1);
        }


        /// <summary>
        /// Saves changes to a stored document in one transaction. All its stored lines are deleted
        /// and their postings reversed, then the header, a log row, the DtlList lines and new
        /// postings are added. Nothing is written when isInfoModified finds no change.
        /// </summary>
        public void tranUpdate()
        {
            string sDate1, sDate;

            if (sPCMode == "")
            {
                Exception ex = new Exception("No Payment Mode Selected");
                throw ex;
            }

            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            PC DLOlddata = new PC(cnSQL);
            DLOlddata.LoadByPK(iPC_id);
            // Optimistic check: the stored iConcurrency_id must still match the value this object
            // was loaded with.
            if (DLOlddata.iConcurrency_id != this.iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            if (DLOlddata.sPCNum != this.sPCNum)
                throw new Exception("Invalid Document Number. [001]");

            // Returns true on failure with the message in sDate. Otherwise sDate1 is the posting
            // date for reversing the old lines and sDate is the posting date for the new ones.
            if (JALRABEXUtility.getPostDate(DLOlddata.dtPostDate, dtPCDate, out sDate1, out sDate))
                throw new Exception(sDate);

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // Entries made by this save carry the next revision number, iConcurrency_id + 1.
            AccountBL BLacc = new AccountBL(cnSQL, "PC", this.iConcurrency_id + 1);

            // Set before deleteDetails so the reversals use sDate1.
            DLOlddata.dtPostDate = sDate1;

            // Uses the stored row, so the reversals follow the stored lines and the stored
            // isPrintLH, not the edited ones.
            deleteDetails(tran, BLacc, DLOlddata);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.sPCChartBank = JALRABEXUtility.getBankChartCode(sPCMode);
            this.dtPostDate = sDate;

            tran.Add(this);

            //create log
            Int32 intLogId = 0;
            // The log revision number matches the one given to AccountBL, e.g. 4 when the loaded
            // iConcurrency_id is 3.
            if (!isPrintLH) intLogId = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            //create detail
            insertDetails(tran, BLacc, intLogId);

            // Runs after insertDetails, so the comparison sees DtlList with the audit fields and
            // sPCChartTax that insertDetails just set. Returning here skips Execute, so nothing
            // queued on tran is executed.
            if (isInfoModified() == false)
                return;

            //update account
            Int32 intUpdatedId = 0;
            if (!isPrintLH)
            {
                intUpdatedId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id,true);
            }
 
            // Checked again just before Execute; a mismatch throws before anything is written.
            if (DLOlddata.sPCNum != this.sPCNum)
                throw new Exception("Invalid Document Number. [002]");

            tran.Execute();

            if (intUpdatedId != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", intUpdatedId + 1);
        }

        /// <summary>
        /// Voids a stored document. Its stored lines are deleted and their postings reversed, then
        /// the header is written with isPCVoid set and new audit values, plus a log row. DtlList is
        /// not written, so the voided document keeps no line rows.
        /// </summary>
        public void tranCancel()
        {
            String sErr;

            PC DLOlddata = new PC(cnSQL);
            DLOlddata.LoadByPK(iPC_id);

            // The check uses the stored posting date. On success sErr is that date, and it is
            // reused for both the reversals and the header.
            if (JALRABEXUtility.getPostDate(DLOlddata.dtPostDate, out sErr))
                throw new Exception(sErr);

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "PC", this.iConcurrency_id + 1);

            DLOlddata.dtPostDate = sErr;

            deleteDetails(tran, BLacc, DLOlddata);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.dtPostDate = sErr;

            this.isPCVoid = true;
            // Stamped before LogAdd and updateAccount, which both read dtLastUpdate_dt and
            // sLastUpdate_id.
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;

            tran.Add(this);

            //create log
            Int32 intLogId = 0;
            if (!isPrintLH) intLogId = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            //update account
            Int32 intUpdatedId = 0;
            if (!isPrintLH)
            {
                intUpdatedId = BLacc.updateAccount(tran, this.dtLastUpdate_dt, this.sLastUpdate_id,true);
            }

            tran.Execute();

            if (intUpdatedId != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", intUpdatedId + 1);
        }

        /// <summary>
        /// Clears the void flag and writes the header, plus a log row when isPrintLH is false. No
        /// lines or account entries are written, and no date or concurrency check is made.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isPCVoid = false;

            tran.Add(this);

            //create log
            Int32 intLogId = 0;
            if (!isPrintLH) intLogId = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }

        /// <summary>
        /// Returns true when the stored header differs from this object according to
        /// compareDCObjSame. If the header matches, it returns true when the stored lines differ in
        /// count or at any position, compared in iPCDtl_id order. For example, 3 stored lines
        /// against 2 in DtlList count as a change without any field comparison.
        /// </summary>
        private bool isInfoModified()
        {
            bool blnModified = false;

            PC DLOlddata = new PC(cnSQL);

            DLOlddata.LoadByPK(this.iPC_id);

            blnModified = !JALRABEXUtility.compareDCObjSame(DLOlddata, this);
            if (!blnModified)
            {
                // check detail list
                Int32 iCount1 = 0;
                List<DtlBO> oldDtlList = new List<DtlBO>();

                PCDtl DLdtl = new PCDtl(cnSQL);
                DLdtl.sPCNum = DLOlddata.sPCNum;
                DLdtl.sCompanyCode = DLOlddata.sCompanyCode;
                DLdtl.WhereFilter = PCDtl.WhereFilters.FK_jalrabexPCDtl_jalrabexPC;
                DLdtl.OrderByFilter = PCDtl.OrderByFilters.ISCDOrderByCustom;
                DLdtl.VALNOLIAOrderByCustom = "iPCDtl_id";
                DLdtl.Open(false);

                while (DLdtl.Read())
                {
                    oldDtlList.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(DLdtl, oldDtlList[iCount1]);
                    iCount1++;
                }
                if (oldDtlList.Count == DtlList.Count)
                {
                    iCount1 = oldDtlList.Count;
                    for (Int32 i = 0; i < iCount1; i++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(oldDtlList[i], DtlList[i]))
                        {
                            blnModified = true;
                            break;
                        }
                    }
                }
                else
                    blnModified = true;
            }

            return blnModified;
        }

        /// <summary>
        /// Queues every DtlList entry as a new row with revision 1 and the header's company, number
        /// and audit values. When isPrintLH is false, each line is also passed to BLacc as a
        /// posting numbered from 1 in list order, and copied to the line log under Log_Id. A blank
        /// chart code, or a non-empty message from checkJobCode, throws, and then the caller never
        /// reaches tran.Execute.
        /// </summary>
        public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, Int32 Log_Id)
        {
            int iCount2 = 1;

            foreach (DtlBO BOdtl in DtlList)
            {
                if (BOdtl.sChartCode == "")
                {
                    Exception ex1 = new Exception("Account Code cannot be blank");
                    throw ex1;
                }

                String sJobErr;
                sJobErr = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
                if (sJobErr != "")
                {
                    Exception ex2 = new Exception(sJobErr);
                    throw ex2;
                }

                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
                BOdtl.sPCNum = this.sPCNum;
                BOdtl.dtInsert_dt = this.dtInsert_dt;
                BOdtl.sInsert_id = this.sInsert_id;
                BOdtl.dtLastUpdate_dt = this.dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = this.sLastUpdate_id;
                BOdtl.iConcurrency_id = 1;
                // The tax chart code is derived from the line's tax code together with its chart
                // code.
                BOdtl.sPCChartTax = JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, BOdtl.sChartCode);

                tran.Add(BOdtl);

                if (!isPrintLH)
                {
                    BLacc.updateAccTransPC(this, BOdtl, true, iCount2);
                    DtlLogAdd(tran, BOdtl, Log_Id);
                }

                iCount2++;
            }
        }

        /// <summary>
        /// Queues one delete that removes all lines with BOmain's company and number. When BOmain
        /// is not print-only, the same object is opened to read those stored lines, and each is
        /// passed to BLacc with the flag false, where insertDetails passes true, numbered from 1.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, PC BOmain)
        {
            int iCount2 = 1;

            PCDtl DLdtl = new PCDtl(cnSQL);
            DLdtl.TransType = VALNOLIATransTypeEnum.Delete;
            DLdtl.sCompanyCode = BOmain.sCompanyCode;
            DLdtl.sPCNum = BOmain.sPCNum;
            DLdtl.WhereFilter = PCDtl.WhereFilters.FK_jalrabexPCDtl_jalrabexPC;
            // The delete is queued before Open, and the same company and number filter then drives
            // the read of the lines being removed.
            tran.Add(DLdtl);

            if (!BOmain.isPrintLH)
            {
                DLdtl.Open(false);

                while (DLdtl.Read())
                {
                    BLacc.updateAccTransPC(BOmain, DLdtl, false, iCount2);
                    iCount2++;
                }
            }

        }

        #endregion

        #region Log

        /// <summary>
        /// Queues a copy of the current header in jalrabexPC_Log under a new log key and returns
        /// that key. iModify is the revision number: 1 on insert and iConcurrency_id + 1 on later
        /// saves. Both the insert and the last-update audit fields take this object's last-update
        /// values, so each log row records who saved that revision and when.
        /// </summary>
        Int32 LogAdd(VALNOLIATransaction tran, Int16 iModify)
        {
            PC_Log DLlog = new PC_Log(cnSQL);

            DLlog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, DLlog);

            DLlog.iPC_id = DLlog.GetNewPrimaryKey();
            DLlog.PKGenerate = false;
            DLlog.iModify_id = iModify;
            DLlog.dtInsert_dt = this.dtLastUpdate_dt;
            DLlog.sInsert_id = this.sLastUpdate_id;
            DLlog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            DLlog.sLastUpdate_id = this.sLastUpdate_id;

            tran.Add(DLlog);

            return DLlog.iPC_id;
        }

        /// <summary>
        /// Queues a copy of one line in jalrabexPCDtl_Log, linked to its log header through iPC_id
        /// = log_id, with the same audit values as LogAdd.
        /// </summary>
        void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, Int32 log_id)
        {
            PCDtl_Log DLlog = new PCDtl_Log(cnSQL);

            DLlog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, DLlog);

            DLlog.iPC_id = log_id;
            DLlog.dtInsert_dt = this.dtLastUpdate_dt;
            DLlog.sInsert_id = this.sLastUpdate_id;
            DLlog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            DLlog.sLastUpdate_id = this.sLastUpdate_id;

            tran.Add(DLlog);
        }

        #endregion

        #region Report

        /// <summary>
        /// Returns the report lines of one document. iId is a jalrabexPC key when isLog is false
        /// and a jalrabexPC_Log key when it is true. Each row shows the chart code and its
        /// description as code - description, and DetailDiscountTotal is always 0.
        /// </summary>
        public DataSet dsReportDetail(Int32 iId, bool isLog)
        {
            string sSQL = "SELECT dtl.sChartCode + ' - ' + sChartDescription AS DetailInfo, sPCDtlDescription AS DetailDescription,";
            sSQL += Environment.NewLine + "nPCDtlTAmt AS DetailTAmt, nPCDtlTGst AS DetailTGst, nPCDtlTTotal AS DetailTTotal,";
            sSQL += Environment.NewLine + "sTaxCode AS DetailTax, 0 AS DetailDiscountTotal, sJobCode AS DetailJob";
            if (isLog)
            {
                sSQL += Environment.NewLine + "FROM jalrabexPC_Log p";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexPCDtl_Log dtl ON p.iPC_id = dtl.iPC_id";
            }
            else
            {
                sSQL += Environment.NewLine + "FROM jalrabexPC p";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexPCDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sPCNum = dtl.sPCNum";
            }
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON dtl.sChartCode = coa.sChartCode";
            // The left joins return one row with null line columns for a document without lines,
            // and testing iPCDtl_id drops it. iId is an Int32, so it is concatenated as a plain
            // number.
            sSQL += Environment.NewLine + "WHERE iPCDtl_id IS NOT NULL AND p.iPC_id = " + iId.ToString();
            sSQL += Environment.NewLine + "ORDER BY iPCDtl_id";

            return JALRABEXUtility.getDataSet(sSQL, false);
        }

        /// <summary>
        /// Uses the report query stored for sType and sQueryCode when there is one. If getQuerySql
        /// returns an empty string or _01_, the built-in query above is used instead.
        /// </summary>
        public DataSet dsReportDetail(PC BOhead, string sType, string sQueryCode)
        {
            string sSQL = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);

            if (sSQL == "" || sSQL == "_01_")
                return dsReportDetail(BOhead.iPC_id, false);
            else
            {
                // The stored query must contain the @Condition placeholder. It is replaced by a
                // WHERE clause on this document's company and number, with both values escaped.
                sSQL = sSQL.Replace("@Condition", " WHERE jalrabexPCDtl.sCompanyCode = '" + sqlText(BOhead.sCompanyCode)
                    + "' AND jalrabexPCDtl.sPCNum = '" + sqlText(BOhead.sPCNum) + "' ");

                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sSQL, false), false, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Builds the report parameters as name=value strings. Header fields come first, then the
        /// helpers append company, image, currency and payment-mode entries, then job and tax
        /// entries, and finally the amount entries.
        /// </summary>
        public List<string> ReportParameterList(PC BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sPCNum);
            // The stored date is converted and written in the user's date format from
            // CurrentAccess.
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtPCDate).ToString(JALRABEX.Utility.CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sPCRef);
            sList.Add("sDocuRemark=" + BOhead.sPCRemark);
            sList.Add("sBPName=" + BOhead.sPCName);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nPCExchange);
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "PC", sLayout);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
            JALRABEXReportLayout.getPaymentModeInfo(sList, BOhead.sPCMode);

            // Must run before addAmountToParamater, because this is the call that fills Amt.
            getDetailParameterList(BOhead, sList, Amt);

            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);

            return sList;
        }

        /// <summary>
        /// Reads the document's lines grouped by job and tax code, collects each distinct non-empty
        /// job and tax code, and adds the grouped amounts to Amt. For groups (J1, T1, 100, 6, 106)
        /// and (J1, T2, 50, 0, 50) this gives jobs [J1], taxes [T1, T2], Subtotal 150, Gst 6 and
        /// Total 156.
        /// </summary>
        public void getDetailParameterList(PC BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> sJobList = new List<string>();
            List<string> sTaxList = new List<string>();

            string sSQL = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sSQL += Environment.NewLine + "SUM(nPCDtlTAmt) AS DetailTAmt, SUM(nPCDtlTGst) AS DetailTGst, SUM(nPCDtlTTotal) AS DetailTTotal";
            sSQL += Environment.NewLine + "FROM jalrabexPCDtl";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND sPCNum = '" + sqlText(BOhead.sPCNum) + "'";
            sSQL += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";

            DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Adding an empty string turns DBNull into an empty string, so a null code is
                // treated like a blank one.
                if (dr["DetailJob"] + "" != ""
                    && !sJobList.Contains(dr["DetailJob"] + ""))
                    sJobList.Add(dr["DetailJob"] + "");

                if (dr["DetailTax"] + "" != ""
                    && !sTaxList.Contains(dr["DetailTax"] + ""))
                    sTaxList.Add(dr["DetailTax"] + "");

                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
            }

            // Job entries are appended by getJobList; the tax entry is a single sTaxPercent value
            // computed from all collected tax codes.
            JALRABEXUtility.getJobList(sList, sJobList);

            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sTaxList));
        }

        #region Reporting From Log

        public DataSet dsReportDetail(PC_Log BOhead, string sType, string sQueryCode)
        {
            string sSQL = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);

            if (sSQL == "" || sSQL == "_01_")
                return dsReportDetail(BOhead.iPC_id, true);
            else
            {
                sSQL = sSQL.Replace("@Condition", " WHERE jalrabexPCDtl_Log.iPC_id = " + BOhead.iPC_id + " ");

                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sSQL, false), false, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Same parameters as the PC overload, taken from a log header, with the detail figures
        /// coming from that revision's log lines.
        /// </summary>
        public List<string> ReportParameterList(PC_Log BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sPCNum);
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtPCDate).ToString(JALRABEX.Utility.CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sPCRef);
            sList.Add("sDocuRemark=" + BOhead.sPCRemark);
            sList.Add("sBPName=" + BOhead.sPCName);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nPCExchange);
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "PC", sLayout);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
            JALRABEXReportLayout.getPaymentModeInfo(sList, BOhead.sPCMode);

            getDetailParameterList(BOhead, sList, Amt);

            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);

            return sList;
        }

        /// <summary>
        /// Same grouping and totals as the PC overload, read by iPC_id from the log lines of one
        /// revision.
        /// </summary>
        public void getDetailParameterList(PC_Log BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> sJobList = new List<string>();
            List<string> sTaxList = new List<string>();

            string sSQL = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sSQL += Environment.NewLine + "SUM(nPCDtlTAmt) AS DetailTAmt, SUM(nPCDtlTGst) AS DetailTGst, SUM(nPCDtlTTotal) AS DetailTTotal";
            sSQL += Environment.NewLine + "FROM jalrabexPCDtl_Log";
            sSQL += Environment.NewLine + "WHERE iPC_id = " + BOhead.iPC_id;
            sSQL += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";

            DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"] + "" != ""
                    && !sJobList.Contains(dr["DetailJob"] + ""))
                    sJobList.Add(dr["DetailJob"] + "");

                if (dr["DetailTax"] + "" != ""
                    && !sTaxList.Contains(dr["DetailTax"] + ""))
                    sTaxList.Add(dr["DetailTax"] + "");

                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
            }

            JALRABEXUtility.getJobList(sList, sJobList);

            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(sTaxList));
        }

        #endregion

        #endregion

        /// <summary>
        /// Lists the current company's documents that are not void as id and number pairs, sorted
        /// by document number.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            PC DLdocu = new PC(cnSQL);
            DLdocu.WhereFilter = PC.WhereFilters.VALNOLIAWhereCustom;
            DLdocu.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND isPCVoid = 0 ";
            DLdocu.OrderByFilter = PC.OrderByFilters.VALNOLIAOrderByCustom;
            DLdocu.VALNOLIAOrderByCustom = " sPCNum ";
            DLdocu.Open(false);
            System.Collections.ArrayList alItems = new System.Collections.ArrayList();
            while (DLdocu.Read())
                alItems.Add(new JALRABEXListItem(DLdocu.iPC_id, DLdocu.sPCNum));
            return (JALRABEXListItem[])alItems.ToArray(typeof(JALRABEXListItem));
        }

        /// <summary>
        /// Line type used for DtlList; the parameterless constructor builds the empty objects that
        /// CloneDCObj fills.
        /// </summary>
        public class DtlBO : PCDtl
        {
            public DtlBO()
                : base()
            { }

            public DtlBO(SqlConnection cn)
                : base(cn)
            { }
        }

    }

}
