/*
 * Business logic for quotation documents: the inherited QO fields hold the header, and DtlList
 * holds its detail lines, with methods to list, load, save, void and report them. LoadByPK fills
 * the header and DtlList and records the highest line number. tranInsert, tranUpdate and
 * tranCancel queue the header, detail changes and a log snapshot into one VALNOLIATransaction, run
 * the OCACBR checks, and call Execute only when no check message comes back; tranUnVoid queues the
 * header and log without checks. Each save writes a QO_Log header with a fresh id, and the detail
 * log rows written by insertDetails carry that id. The _Log loaders and report overloads read one
 * snapshot back by that id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// Extends the generated QO header object with list queries, detail handling, transactional
    /// saves and report data. The header fields come from the base class, and the detail lines live
    /// in DtlList, which has to be filled by LoadByPK or by the caller before any save is made.
    /// </summary>
    public class QOBL : QO
    {
        /// <summary>
        /// Holds the result of the last loadDsGridList or loadDsGridList_Log call. It is replaced
        /// on each call, not merged.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Column layout built in the constructor; the entries of dsGridListWidth match these
        /// columns by index.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Column widths in the same order as the six dsGridList columns, so Id and Voided get
        /// width 0.
        /// </summary>
        public List<int> dsGridListWidth;

        /// <summary>
        /// Detail lines of the current document. LoadByPK and LoadByPK_Log refill it, and
        /// insertDetails and isInfoModified read it in list order.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();
        /// <summary>
        /// Highest iQODtlLine seen by LoadByPK; it stays 0 when the document has no lines.
        /// tranUpdate numbers new lines from this value plus one.
        /// </summary>
        private int iMaxLine;

        /// <summary>
        /// Connection handed to every business object this class creates for loading, comparing and
        /// logging.
        /// </summary>
        private SqlConnection cnSQL;
        public QOBL(SqlConnection cn) : base(cn)
        {
            cnSQL = cn;
            // Six columns, each matched by position to a width added below. "Date|DateTime" is
            // passed to createDataSet exactly as written.
            dsGridList = JALRABEXUtility.createDataSet(new string[] { "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided" });
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(80);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(140);
            dsGridListWidth.Add(0);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal; for
        /// example a'b becomes a''b. A null gives an empty string, so a missing company code
        /// filters on '' rather than failing.
        /// </summary>
        private static string sqlEscape(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        public void resetConnection()
        {

        }

        /// <summary>
        /// Lists quotation headers with their summed amounts, newest date first and then highest Id
        /// first on a tie. The inner query joins detail rows, so a header with three lines yields
        /// three rows; the outer GROUP BY folds them back into one. sWhere is placed between the
        /// derived table z and GROUP BY, so it must be empty or a complete WHERE clause, and it can
        /// use any inner alias such as sDescription, sEmpName or sAddr to find headers by a detail,
        /// employee or address value.
        /// </summary>
        public void loadDsGridList(string sWhere)
        {
            // The text returned by getFormbaseGrdListRecordCount goes straight after SELECT and
            // before Id, so it has to be a select-list prefix.
            string sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iQO_id AS Id, dtQODate AS dtDate, a.sQONum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sQORef AS sRef, sQOSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5, isQOContract AS isContract, isQOApproved AS isApproved,";
            sSql += Environment.NewLine + "  CASE WHEN isQOVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            sSql += Environment.NewLine + "  sQODtlDescription AS sDescription,sJobCode, sQODtlRemark AS sRemark,";
            sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
            sSql += Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr";
            sSql += Environment.NewLine + "  FROM jalrabexQO a";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexQODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            // Totals are summed per document in their own subquery, not over the detail join b.
            // With lines of 10, 20 and 30, every joined row carries nAmt 60, and the outer
            // grouping returns 60 once instead of 180.
            sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSql += Environment.NewLine + "    SELECT sCompanyCode, sQONum, SUM(nQODtlTAmt) AS nAmt, SUM(nQODtlTGst) AS nGst, SUM(nQODtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "    FROM jalrabexQODtl GROUP BY sCompanyCode, sQONum";
            sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sQONum = f.sQONum";
            // The company filter sits inside z, so sWhere can only narrow the current company's
            // documents, never widen them.
            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "'";
            sSql += Environment.NewLine + ") z";
            sSql += Environment.NewLine + sWhere;
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Returns the same column list as the other overload, but only adds the joins the flags
        /// ask for. A disabled part becomes a constant placeholder ('' or 0) under the same alias,
        /// so sWhere and the outer GROUP BY still find every column name.
        /// </summary>
        public void loadDsGridList(string sWhere, bool hasAmt, bool hasDetail, bool hasEmployee, bool hasAddress, bool hasRefAddr1, bool hasRefAddr2)
        {
            string sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";

            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iQO_id AS Id, dtQODate AS dtDate, a.sQONum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sQORef AS sRef, sQOSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5, isQOContract AS isContract, isQOApproved AS isApproved,";
            sSql += Environment.NewLine + "  CASE WHEN isQOVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            // The detail join also needs the summed totals, so hasDetail turns them on as well. If
            // neither flag is set, every amount is 0.
            if (hasAmt || hasDetail)
                sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
            else
                sSql += Environment.NewLine + "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,";
            if (hasEmployee)
                sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            else
                sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,";
            if (hasDetail)
                sSql += Environment.NewLine + "  sQODtlDescription AS sDescription, sJobCode, sQODtlRemark AS sRemark,";
            else
                sSql += Environment.NewLine + "  '' AS sDescription, '' AS sJobCode, '' AS sRemark,";
            // The address parts are joined with no separator between them, and ISNULL turns a
            // missing part into an empty string so that one null part does not null the whole
            // address.
            if (hasAddress)
                sSql += Environment.NewLine + "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr,";
            else
                sSql += Environment.NewLine + "  '' AS sAddr,";
            // Both reference addresses come from the same business partner, but use
            // sBPLocationCode2 and sBPLocationCode3 instead of the main location code.
            if (hasRefAddr1)
                sSql += Environment.NewLine + "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1,";
            else
                sSql += Environment.NewLine + "  '' AS sRefAddr1,";
            // This is the last select column, so it has no trailing comma. Every fragment before
            // it must end with a comma, and any new column added after it must move the comma.
            if (hasRefAddr2)
                sSql += Environment.NewLine + "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2";
            else
                sSql += Environment.NewLine + "  '' AS sRefAddr2";
            sSql += Environment.NewLine + "  FROM jalrabexQO a";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            if (hasEmployee)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            if (hasAddress)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            if (hasRefAddr1)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode";
            if (hasRefAddr2)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode";
            // Without this join each header yields exactly one row. With it, one row is produced
            // per line, and the outer GROUP BY collapses them again.
            if (hasDetail)
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexQODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sQONum = b.sQONum";
            if (hasAmt || hasDetail)
            {
                sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "    SELECT sCompanyCode, sQONum, SUM(nQODtlTAmt) AS nAmt, SUM(nQODtlTGst) AS nGst, SUM(nQODtlTTotal) AS nTotal";
                sSql += Environment.NewLine + "    FROM jalrabexQODtl GROUP BY sCompanyCode, sQONum";
                sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sQONum = f.sQONum";
            }
            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "'";
            sSql += Environment.NewLine + ") z";
            sSql += Environment.NewLine + sWhere;
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Lists every saved snapshot of the currently loaded document in save order. The filter
        /// uses this object's sCompanyCode and sQONum, so the header must be loaded first.
        /// iModify_id is placed in the isVoid column so the grid's last column shows the
        /// modification number instead of a void mark.
        /// </summary>
        public void loadDsGridList_Log()
        {
            string sSql = "SELECT a.iQO_id AS Id, dtQODate AS dtDate, sQONum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "sQORef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid";
            sSql += Environment.NewLine + "FROM jalrabexQO_Log a";
            sSql += Environment.NewLine + "LEFT OUTER JOIN (";
            // Log detail rows are summed by iQO_id, which here is the log header's own generated
            // key from LogAdd, so each snapshot gets only its own totals.
            sSql += Environment.NewLine + "  SELECT iQO_id, SUM(nQODtlTAmt) AS nAmt, SUM(nQODtlTGst) AS nGst, SUM(nQODtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "  FROM jalrabexQODtl_Log GROUP BY iQO_id";
            sSql += Environment.NewLine + ") b on a.iQO_id = b.iQO_id";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlEscape(sCompanyCode) + "' AND sQONum = '" + sqlEscape(sQONum) + "'";
            sSql += Environment.NewLine + "ORDER BY iModify_id";
            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }

        /*----------------------------------------------------------------------
        Event      : LoadByPK
        Type       : Method
        Desc       : method for loading data
        ----------------------------------------------------------------------*/
        public override void LoadByPK(int intId)
        {
            // Detail rows are matched by company and document number, so those two fields must be
            // filled by the base load before the query below is built.
            base.LoadByPK(intId);
            QODtl BOdtl = new QODtl(cnSQL);
            BOdtl.sQONum = sQONum;
            BOdtl.sCompanyCode = sCompanyCode;
            BOdtl.WhereFilter = QODtl.WhereFilters.FK_jalrabexQODtl_jalrabexQO;
            BOdtl.OrderByFilter = QODtl.OrderByFilters.ISCDOrderByCustom;
            BOdtl.VALNOLIAOrderByCustom = "iQODtl_id";
            BOdtl.Open(false);
            // Clearing first keeps lines from an earlier load from mixing in. The index i always
            // equals the new item's position, so each clone targets the object just added.
            DtlList.Clear();
            int i = 0;
            iMaxLine = 0;
            while (BOdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(BOdtl, DtlList[i]);
                if (iMaxLine < BOdtl.iQODtlLine) iMaxLine = BOdtl.iQODtlLine;        

                i++;
            }
        }

        /// <summary>
        /// intId is a log header id, not a live QO id. The snapshot header is copied onto this
        /// object, and its detail rows are the log rows carrying that id. iMaxLine is left
        /// unchanged.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            QO_Log BOhead = new QO_Log(cnSQL);
            BOhead.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(BOhead, this);

            QODtl_Log BOdtl = new QODtl_Log(cnSQL);
            BOdtl.iQO_id = intId;
            BOdtl.SelectFilter = QODtl_Log.SelectFilters.All;
            BOdtl.WhereFilter = QODtl_Log.WhereFilters.iQO_id;
            BOdtl.OrderByFilter = QODtl_Log.OrderByFilters.ISCDOrderByCustom;
            BOdtl.VALNOLIAOrderByCustom = "iQODtl_id";
            BOdtl.Open(false);
            DtlList.Clear();
            int i = 0;
            while (BOdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(BOdtl, DtlList[i]);
                i++;
            }
        }

        /// <summary>
        /// Creates a new quotation. The document number is taken first because the header, the log
        /// and every detail line copy sQONum. Concurrency starts at 1, the log snapshot gets
        /// modification number 1, and unnumbered lines are numbered from 1. The number counter is
        /// updated through the same transaction, and all work is queued before the OCACBR check, so
        /// a failed check throws before tran.Execute is reached.
        /// </summary>
        public void tranInsert(string sRunName)
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            JALRABEXDocuNum docuNum = new JALRABEXDocuNum(cnSQL, sCompanyCode, "QO", sRunName);

            TransType = VALNOLIATransTypeEnum.Insert;
            sQONum = docuNum.getDocumentNumber();
            iConcurrency_id = 1;
            tran.Add(this);
            int Log_Id = LogAdd(tran, iConcurrency_id);
            // insertDetails calls increaseQO for each line, so Validate below sees the effect of
            // every new line.
            insertDetails(tran, jalrabexBR, 1, Log_Id);

            //docu num update
            docuNum.updateDocuNum(tran);

            //Validate Transaction
            string sMsg = jalrabexBR.Validate();

            if (sMsg != "")
            {
                Exception BRexc = new Exception(sMsg);
                throw BRexc;
            }

            tran.Execute();

        }

        /// <summary>
        /// Saves edits to a loaded quotation. It first reads the stored header: a different
        /// iConcurrency_id means someone else saved after this copy was loaded, and a different
        /// sQONum means the document number was changed in memory. Both cases throw before anything
        /// is queued.
        /// </summary>
        public void tranUpdate()
        {
            QO BOhead = new QO(cnSQL);
            BOhead.LoadByPK(iQO_id);
            if (BOhead.iConcurrency_id != iConcurrency_id)
            {
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            }
            if (BOhead.sQONum != sQONum)
                throw new Exception("Invalid Document Number. [001]");

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // All stored lines are queued for deletion and their effect is reversed through
            // decreaseQO before the current DtlList is inserted again, so the checks see the
            // replacement rather than the sum.
            deleteDetails(tran, jalrabexBR);
            TransType = VALNOLIATransTypeEnum.Update;
            tran.Add(this);
            // The snapshot is numbered one above the concurrency value loaded with the document.
            // For example, a document loaded at 3 writes log modification 4.
            int Log_Id = LogAdd(tran, (short)(iConcurrency_id + 1));
            insertDetails(tran, jalrabexBR, iMaxLine + 1, Log_Id);
            
            // When the header and every line match the stored data, the method returns without
            // Execute, and the queued delete, update and log work is dropped.
            if (!isInfoModified()) 
                return;

            string sMsg = jalrabexBR.Validate();
            if (sMsg != "")
            {
                Exception BRexc = new Exception(sMsg);
                throw BRexc;
            }
            if (BOhead.sQONum != sQONum)
                throw new Exception("Invalid Document Number. [002]");
            

            tran.Execute();
        }

        /// <summary>
        /// Voids the quotation. Its stored lines are queued for deletion with decreaseQO, and none
        /// are inserted again. The header is flagged void and stamped with the current user and
        /// time, and a header-only snapshot is logged. The change runs only if Validate returns an
        /// empty message.
        /// </summary>
        public void tranCancel()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            deleteDetails(tran, jalrabexBR);
            TransType = VALNOLIATransTypeEnum.Update;
            isQOVoid = true;
            dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);
            int Log_Id = LogAdd(tran, (short)(iConcurrency_id + 1));

            //Validate Transaction
            string sMsg = jalrabexBR.Validate();
            if (sMsg != "")
            {
                Exception BRexc = new Exception(sMsg);
                throw BRexc;
            }
            
            tran.Execute();
        }

        /// <summary>
        /// Clears the void flag and logs a header snapshot with no business-rule check. Lines
        /// removed by tranCancel are not restored here.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            TransType = VALNOLIATransTypeEnum.Update;
            isQOVoid = false;
            tran.Add(this);
            int Log_Id = LogAdd(tran, (short)(iConcurrency_id + 1));

            tran.Execute();
        }

        /// <summary>
        /// Reports whether this object differs from the stored record. The header is compared
        /// first, and the lines are compared only if the header matches. A different line count
        /// counts as modified right away. With equal counts, the lines are compared pairwise by
        /// position, and both sides are in iQODtl_id order when DtlList came from LoadByPK.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModified = false;
            QO BOhead = new QO(cnSQL);
            BOhead.LoadByPK(iQO_id);
            isModified = !JALRABEXUtility.compareDCObjSame(BOhead, this);

            if (!isModified)
            {
                //Check Detail
                int i = 0;
                List<DtlBO> BOdtlCompare = new List<DtlBO>();

                QODtl BOdtl = new QODtl(cnSQL);
                BOdtl.sQONum = BOhead.sQONum;
                BOdtl.sCompanyCode = BOhead.sCompanyCode;
                BOdtl.WhereFilter = QODtl.WhereFilters.FK_jalrabexQODtl_jalrabexQO;
                BOdtl.OrderByFilter = QODtl.OrderByFilters.ISCDOrderByCustom;
                BOdtl.VALNOLIAOrderByCustom = "iQODtl_id";
                BOdtl.Open(false);

                while (BOdtl.Read())
                {
                    BOdtlCompare.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(BOdtl, BOdtlCompare[i]);
                    i++;
                }
                if (BOdtlCompare.Count == DtlList.Count)
                {
                    i = BOdtlCompare.Count;
                    for (int j = 0; j < i; j++)
                    {
                        //Compare one by one
                        if (!JALRABEXUtility.compareDCObjSame(BOdtlCompare[j], DtlList[j]))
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

        public void insertDetails(VALNOLIATransaction tran, OCACBR jalrabexBR, int Line, int Log_Id)
        {
            int iLine = Line;
            foreach (DtlBO BOdtl in DtlList)
            {
                string sMsg = JALRABEXUtility.checkItemCode(BOdtl.sItemCode);
                if (sMsg != "")
                {
                    Exception BRexc = new Exception(sMsg);
                    throw BRexc;
                }
                
                sMsg = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
                if (sMsg != "")
                {
                    Exception BRexc = new Exception(sMsg);
                    throw BRexc;
                }
                
                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                BOdtl.sCompanyCode = sCompanyCode;
                BOdtl.sQONum = sQONum;
                if (BOdtl.iQODtlLine == 0 )
                {
                    BOdtl.iQODtlLine = iLine;
                    iLine++;
                }

                // The remark flag is recalculated from the item code on every save, not taken from
                // the loaded value.
                BOdtl.isQOItemRemark = JALRABEXUtility.isItemRemark(BOdtl.sItemCode);

                BOdtl.dtInsert_dt = dtLastUpdate_dt;
                BOdtl.sInsert_id = sLastUpdate_id;
                BOdtl.dtLastUpdate_dt = dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = sLastUpdate_id;
                BOdtl.iConcurrency_id = 1;

                tran.Add(BOdtl);
                jalrabexBR.increaseQO(this, BOdtl);
                DtlLogAdd(tran, BOdtl, Log_Id);
            }
        }

        /// <summary>
        /// Reads the header again from the database, so the delete targets the stored company and
        /// document number and ignores any in-memory changes. One QODtl with Delete type and the
        /// header foreign-key filter is queued. The same object is then opened over the stored
        /// lines so that decreaseQO sees each of them.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, OCACBR jalrabexBR)
        {
            QO BOhead = new QO(cnSQL);
            BOhead.LoadByPK(iQO_id);

            QODtl BOdtl = new QODtl(cnSQL);
            BOdtl.TransType = VALNOLIATransTypeEnum.Delete;
            BOdtl.sCompanyCode = BOhead.sCompanyCode;
            BOdtl.sQONum = BOhead.sQONum;
            BOdtl.WhereFilter = QODtl.WhereFilters.FK_jalrabexQODtl_jalrabexQO;
            tran.Add(BOdtl);
            BOdtl.Open(false);
            while (BOdtl.Read())
                jalrabexBR.decreaseQO(BOhead, BOdtl);
        }

        /// <summary>
        /// Builds the log header as a copy of this object. The key is reserved now, and generation
        /// is switched off, so the id is known before Execute and can be returned for the detail
        /// log rows to carry. iModify is the snapshot's modification number.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            QO_Log BOhead = new QO_Log(cnSQL);
            BOhead.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, BOhead);
            BOhead.iQO_id = BOhead.GetNewPrimaryKey();
            BOhead.PKGenerate = false;

            BOhead.iModify_id = iModify;
            BOhead.dtInsert_dt = dtLastUpdate_dt;
            BOhead.sInsert_id = sLastUpdate_id;
            BOhead.dtLastUpdate_dt = dtLastUpdate_dt;
            BOhead.sLastUpdate_id = sLastUpdate_id;
            tran.Add(BOhead);

            return BOhead.iQO_id;
        }

        /// <summary>
        /// Copies a detail line into a log row and points it at the log header id from LogAdd, not
        /// at the live QO id.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            QODtl_Log BOdtl_Log = new QODtl_Log(cnSQL);
            BOdtl_Log.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, BOdtl_Log);
            BOdtl_Log.iQO_id = log_id;

            BOdtl_Log.dtInsert_dt = dtLastUpdate_dt;
            BOdtl_Log.sInsert_id = sLastUpdate_id;
            BOdtl_Log.dtLastUpdate_dt = dtLastUpdate_dt;
            BOdtl_Log.sLastUpdate_id = sLastUpdate_id;

            tran.Add(BOdtl_Log);

        }

        /// <summary>
        /// Builds report lines for one quotation. iId is a live QO id, or a log header id when
        /// isLog is true. The inner query gives each line both a tax-exclusive and a tax-inclusive
        /// amount. The outer query then either lists lines one by one (sType "*", "_00_", "",
        /// "_01_" or "_03_") or merges identical lines (sType "_02_"). Any other sType leaves sSql
        /// empty.
        /// </summary>
        public DataSet dsReportDetail(string sType, int iId, bool isLog)
        {
            string sCondition = "SELECT iQODtl_id AS DetailId, isQOInclusive AS DetailInclusive, nQODtlPrice AS DetailUnitPrice,";
            sCondition += Environment.NewLine + "sQODtlSN AS DetailSN, sQODtlDescription AS DetailDescription,";
            sCondition += Environment.NewLine + "nQODtlQty AS DetailQtyOld, sQODtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal,";
            sCondition += Environment.NewLine + "dtl.sItemCode AS DetailItem, '' AS DetailLot, '' AS DetailWarehouse, '' AS DetailLocation,";
            // For remark lines only, the first two characters of sItemGroupType become the status,
            // the third character being '1' sets show-quantity, and the fourth sets show-amount.
            // For example, "AB10" gives status "AB", show-quantity 1 and show-amount 0.
            sCondition += Environment.NewLine + "CASE WHEN isQOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus,";
            sCondition += Environment.NewLine + "CASE WHEN isQOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty,";
            sCondition += Environment.NewLine + "CASE WHEN isQOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt,";
            // An inclusive line is turned back to its exclusive amount. If the amount equals the
            // stored total, the stored tax-exclusive amount is used; otherwise it is divided by 1
            // plus the tax rate and rounded to the currency's decimals. For example, 107 at 7%
            // gives 100.
            sCondition += Environment.NewLine + "CASE WHEN isQOInclusive = 0 THEN nQODtlAmount ELSE (CASE WHEN nQODtlAmount - nQODtlTTotal = 0 THEN nQODtlTAmt ELSE ROUND(nQODtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount,";
            // The same rule in the other direction: an exclusive line of 100 at 7% gives 107,
            // unless the amount equals the stored exclusive amount, in which case the stored total
            // is used.
            sCondition += Environment.NewLine + "CASE WHEN isQOInclusive = 1 THEN nQODtlAmount ELSE (CASE WHEN nQODtlAmount - nQODtlTAmt = 0 THEN nQODtlTTotal ELSE ROUND(nQODtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst,";
            sCondition += Environment.NewLine + "nQODtlDiscPct AS DetailPercent, nQODtlDiscAmt AS DetailDiscount,";
            sCondition += Environment.NewLine + "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent,";
            sCondition += Environment.NewLine + "nQODtlTAmt AS DetailTAmt, nQODtlTGst AS DetailTGst, nQODtlTTotal AS DetailTTotal,";
            sCondition += Environment.NewLine + "0 AS DetailAAmt, 0 AS DetailAGst, 0 AS DetailATotal,";
            sCondition += Environment.NewLine + "0 AS DetailLAmt, 0 AS DetailLGst, 0 AS DetailLTotal,";
            sCondition += Environment.NewLine + "sJobCode AS DetailJob,";
            sCondition += Environment.NewLine + "isQOItemRemark AS DetailIsRemark, sQODtlRemark AS DetailRemark, '' AS DetailRef,";
            sCondition += Environment.NewLine + "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription,";
            sCondition += Environment.NewLine + "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3,";
            sCondition += Environment.NewLine + "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2,";
            sCondition += Environment.NewLine + "imgPicture AS DetailPicture";
            if (isLog)
            {
                sCondition += Environment.NewLine + "FROM jalrabexQO_Log p";
                sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl_Log dtl ON p.iQO_id = dtl.iQO_id";
            }
            else
            {
                sCondition += Environment.NewLine + "FROM jalrabexQO p";
                sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sQONum = dtl.sQONum";
            }
            sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode";
            sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode";
            sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode";
            sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode";
            sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode";
            sCondition += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode";
            // Left joins keep a header with no lines as a single row of nulls; the iQODtl_id test
            // drops that row.
            sCondition += Environment.NewLine + "WHERE iQODtl_id IS NOT NULL AND p.iQO_id = " + iId.ToString(); 
            string sSql = "";
            if (sType == "*" || sType == "_00_" || sType == "" || sType == "_01_" || sType == "_03_")
            {
                sSql = "SELECT DetailSN, DetailDescription,";
                sSql += Environment.NewLine + "DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                // An inclusive line's exclusive unit price is its amount divided by quantity,
                // rounded to 6 places. For example, amount 100 for quantity 2 gives 50. A quantity
                // of 0 returns the whole amount instead of dividing by zero.
                sSql += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice,";
                sSql += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst,";
                sSql += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sSql += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sSql += Environment.NewLine + "DetailAmount, DetailAmountIncGst,";
                sSql += Environment.NewLine + "DetailPercent, DetailDiscount,";
                sSql += Environment.NewLine + "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst,";
                sSql += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sSql += Environment.NewLine + "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal,";
                sSql += Environment.NewLine + "DetailJob,";
                sSql += Environment.NewLine + "DetailUOMCode, DetailUOMDescription,";
                sSql += Environment.NewLine + "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3,";
                sSql += Environment.NewLine + "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2,";
                sSql += Environment.NewLine + "DetailIsRemark, DetailRemark, DetailRef, DetailPicture";
                sSql += Environment.NewLine + "FROM (" + sCondition + ") docu";
                // "*" and "_00_" keep lines with a non-zero unit price, "_03_" keeps lines with a
                // non-zero quantity, and remark lines pass both filters. "" and "_01_" keep every
                // line.
                if (sType == "*" || sType == "_00_")
                    sSql += Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
                else if (sType == "_03_")
                    sSql += Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";
                sSql += Environment.NewLine + "ORDER BY DetailId";
            }
            else if (sType == "_02_")
            {
                // Merges lines that share every grouped column, including item, description, unit
                // price and discount percent, and sums their quantities and amounts. For example,
                // two lines of the same item at 5 with quantities 2 and 3 become one row with
                // quantity 5. Rows are numbered in order of their first detail id.
                sSql = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription,";
                sSql += Environment.NewLine + "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                sSql += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice,";
                sSql += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst,";
                sSql += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sSql += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sSql += Environment.NewLine + "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst,";
                sSql += Environment.NewLine + "DetailPercent, SUM(DetailDiscount) AS DetailDiscount,";
                sSql += Environment.NewLine + "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst,";
                sSql += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sSql += Environment.NewLine + "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal,";
                sSql += Environment.NewLine + "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal,";
                sSql += Environment.NewLine + "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal,";
                sSql += Environment.NewLine + "DetailIsRemark";
                sSql += Environment.NewLine + "FROM (" + sCondition + ") docu";
                sSql += Environment.NewLine + "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark,";
                sSql += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sSql += Environment.NewLine + "DetailInclusive, DetailUnitPrice, DetailPercent";
            }
            DataSet dsTemp = JALRABEXUtility.getDataSet(sSql, false);
            // Added after the query so the report gets typed flags and a formatted quantity
            // string, which the SQL does not provide.
            dsTemp.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
            dsTemp.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            dsTemp.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));
            foreach (DataRow dr in dsTemp.Tables[0].Rows)
            {
                // Comparing the text of the value makes a null and any value other than 1 count as
                // false.
                if (dr["DetailShowQty"] + "" == "1")
                    dr["DetailIsShowQty"] = true;
                else
                    dr["DetailIsShowQty"] = false;

                if (dr["DetailShowAmt"] + "" == "1")
                    dr["DetailIsShowAmt"] = true;
                else
                    dr["DetailIsShowAmt"] = false;
                decimal QtyNow = JALRABEXConvert.ToDecimal(dr["DetailQtyOld"]);
                // The item's decimal count picks the format. When no format comes back, up to six
                // decimals with grouping are shown; for example, 1234.5 becomes "1,234.5".
                string sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(dr["DetailQtyDecimal"]));
                if (sFormat != "")
                    dr["DetailQty"] = QtyNow.ToString(sFormat);
                else
                    dr["DetailQty"] = QtyNow.ToString("#,##0.######");
            }

            return dsTemp;
        }

        public DataSet dsReportDetail(QO BOhead, string sType, string sQueryCode)
        {
            string sCondition = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);
            if (sCondition == "_00_" || sCondition == "_01_" || sCondition == "_02_" || sCondition == "_03_")
                return dsReportDetail(sCondition, BOhead.iQO_id, false);
            else
            {
                sCondition = sCondition.Replace("@Condition", " WHERE jalrabexQODtl.sCompanyCode = '" + sqlEscape(BOhead.sCompanyCode) + "' AND jalrabexQODtl.sQONum = '" + sqlEscape(BOhead.sQONum) + "' ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sCondition, false), BOhead.isQOInclusive, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Returns report parameters as name=value strings. Revision "00" is shown as empty, and
        /// the date uses the user's date format. The shared helpers then append company, image,
        /// partner, the four locations, employee and currency entries. Finally the detail totals
        /// are added to Amt and written through it.
        /// </summary>
        public List<string> ReportParameterList(QO BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sQONum);
            if (BOhead.sQORevise != "00")
                sList.Add("sDocuRevise=" + BOhead.sQORevise);
            else
                sList.Add("sDocuRevise=");
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtQODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sQORef);
            sList.Add("sDocuSubject=" + BOhead.sQOSubject);
            sList.Add("sDocuTerms=" + BOhead.sQOTerms);
            sList.Add("sDocuRemark=" + BOhead.sQORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nQOExchange);
            if (BOhead.isQOInclusive)
                sList.Add("InclusiveGst=1");
            else
                sList.Add("InclusiveGst=0");
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "QO", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);
            // Amt starts fresh above, so the totals appended next cover only this document's
            // lines.
            getDetailParameterList(BOhead, sList, Amt);
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);
            
            return sList;
        }

        /// <summary>
        /// Sums the document's lines by job and tax code and adds each group to Amt, which only
        /// ever accumulates. Empty or null codes are skipped when the distinct job and tax lists
        /// are built; for example, groups (J1,T1) and (J1,T2) give jobs [J1] and taxes [T1, T2].
        /// </summary>
        public void getDetailParameterList(QO BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> jobList = new List<string>();
            List<string> taxList = new List<string>();
            string sCondition = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sCondition += Environment.NewLine + "SUM(nQODtlQty) AS DetailQty, SUM(nQODtlAmount) AS DetailNet,";
            sCondition += Environment.NewLine + "SUM(nQODtlTAmt) AS DetailTAmt, SUM(nQODtlTGst) AS DetailTGst, SUM(nQODtlTTotal) AS DetailTTotal";
            sCondition += Environment.NewLine + "FROM jalrabexQODtl";
            sCondition += Environment.NewLine + "WHERE sCompanyCode = '" + sqlEscape(BOhead.sCompanyCode) + "' AND sQONum = '" + sqlEscape(BOhead.sQONum) + "'";
            sCondition += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            DataSet ds = JALRABEXUtility.getDataSet(sCondition, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A DBNull value plus "" gives "", so lines with no job or tax code never enter
                // the lists.
                if (dr["DetailJob"] + "" != "" && !jobList.Contains(dr["DetailJob"] + ""))
                    jobList.Add(dr["DetailJob"] + "");
                if (dr["DetailTax"] + "" != "" && !taxList.Contains(dr["DetailTax"] + ""))
                    taxList.Add(dr["DetailTax"] + "");
                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }
            JALRABEXUtility.getJobList(sList, jobList);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(taxList));
        }

        /// <summary>
        /// Log version of the query-based report. The placeholder filter uses the log header id,
        /// and the built-in codes read the log tables.
        /// </summary>
        public DataSet dsReportDetail(QO_Log BOhead, string sType, string sQueryCode)
        {
            string sCondition = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);
            if (sCondition == "_00_" || sCondition == "_01_" || sCondition == "_02_" || sCondition == "_03_")
                return dsReportDetail(sCondition, BOhead.iQO_id, true);
            else
            {
                sCondition = sCondition.Replace("@Condition", " WHERE jalrabexQODtl_Log.iQO_id = " + BOhead.iQO_id + " ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sCondition, false), BOhead.isQOInclusive, BOhead.sCurrencyCode);
            }           
        }

        /// <summary>
        /// Same parameter list as the live-document overload, built from a log snapshot header.
        /// </summary>
        public List<string> ReportParameterList(QO_Log BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sQONum);
            if (BOhead.sQORevise != "00")
                sList.Add("sDocuRevise=" + BOhead.sQORevise);
            else
                sList.Add("sDocuRevise=");
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtQODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sQORef);
            sList.Add("sDocuSubject=" + BOhead.sQOSubject);
            sList.Add("sDocuTerms=" + BOhead.sQOTerms);
            sList.Add("sDocuRemark=" + BOhead.sQORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nQOExchange);
            if (BOhead.isQOInclusive)
                sList.Add("InclusiveGst=1");
            else
                sList.Add("InclusiveGst=0");
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "QO", sLayout);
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
        /// Same grouping as the live version, but over the log rows carrying the snapshot's log
        /// header id.
        /// </summary>
        public void getDetailParameterList(QO_Log BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> jobList = new List<string>();
            List<string> taxList = new List<string>();
            string sCondition = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sCondition += Environment.NewLine + "SUM(nQODtlQty) AS DetailQty, SUM(nQODtlAmount) AS DetailNet,";
            sCondition += Environment.NewLine + "SUM(nQODtlTAmt) AS DetailTAmt, SUM(nQODtlTGst) AS DetailTGst, SUM(nQODtlTTotal) AS DetailTTotal";
            sCondition += Environment.NewLine + "FROM jalrabexQODtl_Log";
            // iQO_id is an int, so it is added without quotes or escaping.
            sCondition += Environment.NewLine + "WHERE iQO_id = " + BOhead.iQO_id;
            sCondition += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            DataSet ds = JALRABEXUtility.getDataSet(sCondition, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"] + "" != "" && !jobList.Contains(dr["DetailJob"] + ""))
                    jobList.Add(dr["DetailJob"] + "");
                if (dr["DetailTax"] + "" != "" && !taxList.Contains(dr["DetailTax"] + ""))
                    taxList.Add(dr["DetailTax"] + "");
                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }
            JALRABEXUtility.getJobList(sList, jobList);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(taxList));
        }

        /// <summary>
        /// Returns id and number pairs for every non-void quotation of the current company, ordered
        /// by document number.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            QO BOhead = new QO(cnSQL);
            BOhead.WhereFilter = QO.WhereFilters.ISCDWhereCustom;
            BOhead.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "' AND isQOVoid = 0 ";
            BOhead.OrderByFilter = QO.OrderByFilters.ISCDOrderByCustom;
            BOhead.VALNOLIAOrderByCustom = " sQONum ";
            BOhead.Open(false);
            ArrayList alLookupData = new ArrayList();
            while (BOhead.Read())
                alLookupData.Add(new JALRABEXListItem(BOhead.iQO_id, BOhead.sQONum));
            // The ArrayList is converted to a typed array; every item added above is a
            // JALRABEXListItem, so the cast holds.
            return (JALRABEXListItem[])alLookupData.ToArray(typeof(JALRABEXListItem));
        }

        /// <summary>
        /// In-memory detail line type used in DtlList and as the clone target for loaded rows. The
        /// parameterless constructor allows one to be made without a connection.
        /// </summary>
        public class DtlBO : QODtl
		{
			public DtlBO() : base()
			{
			}

            public DtlBO(SqlConnection cn) : base(cn)
			{
			}
        }
    }
}
