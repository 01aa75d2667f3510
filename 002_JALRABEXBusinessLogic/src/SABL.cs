/*
 * Posts, edits, voids and restores adjustment records that each carry an old and a new item with
 * quantity, cost, warehouse, location and lot, keeping account entries, stock entries, a history
 * log and the document number in step. The posting methods build a VALNOLIATransaction on the
 * shared connection and add this record and an SA_Log row to it. AccountBL, StockBL and OCACBR
 * then stage their entries, OCACBR.Validate must return an empty message, and only then is Execute
 * called; the GL group id is bumped after that. A second "Open" set of methods uses the "OA" code
 * for the account and stock helpers and takes the post date straight from dtSADate instead of
 * checking a post-date lock. Grid loaders fill dtGridList, and getNextImport and setImportStatus
 * must be called in that order to work through pending import rows.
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
    /// Extends SA, so the record's own fields are read and set directly on this object, and this
    /// object is what gets added to each transaction.
    /// </summary>
    public class SABL : SA
    {
        /// <summary>
        /// Holds the result of the latest loadDsGridList or loadDsGridList_Log call; each call
        /// replaces it.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Four-column set (Id, Date, Docu, Voided) built once in the constructor; the loaders in
        /// this class fill dtGridList, not this set.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Widths are paired by position with dsGridList's columns: 0 for Id, 100 for Date, 250 for
        /// Docu and 0 for Voided.
        /// </summary>
        public List<int> dsGridListWidth;
        /// <summary>
        /// Kept across calls so that setImportStatus updates the same row that getNextImport last
        /// read.
        /// </summary>
        private SA_Import Import;
        /// <summary>
        /// Same connection that is passed to the base class; every helper, transaction and reload
        /// in this class uses it.
        /// </summary>
        private SqlConnection cnSQL;

        public SABL(SqlConnection cn) : base(cn)
        {
            cnSQL = cn;
            // The import reader is created once here and reused by each getNextImport call.
            Import = new SA_Import(cnSQL);
            dsGridList = JALRABEXUtility.createDataSet(new string[] { "Id", "Date", "Docu", "Voided" });
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(100);
            dsGridListWidth.Add(250);
            dsGridListWidth.Add(0);
        }

        public void resetConnection()
        {
            
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string escapeSql(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        public void loadDsGridList(string sWhere, bool isOpen)
        {
            // Whatever text getFormbaseGrdListRecordCount returns is placed directly after SELECT
            // and before the Id column.
            string sql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, isVoid";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT iSA_id AS Id, dtSADate AS dtDate, sSANum AS sDocu,";
            // Turns the void flag into 'X' for voided rows and an empty string otherwise, for the
            // Voided grid column.
            sql += Environment.NewLine + "  CASE WHEN isSAVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            // These reference columns are selected only inside the subquery, so a caller's sWhere
            // can filter on them even though they are not returned.
            sql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5";
            sql += Environment.NewLine + "  FROM jalrabexSA";
            sql += Environment.NewLine + "  WHERE sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) + "'";
            // The list shows either open rows or regular rows, never both together.
            sql += Environment.NewLine + (isOpen ? "  AND isSAOpen = 1" : "  AND isSAOpen = 0");
            sql += Environment.NewLine + ") z";
            // Appended as-is after the subquery alias z, so it must be empty or a full clause
            // starting with WHERE that uses the inner column names (Id, dtDate, sDocu, isVoid,
            // sDocuRef1 to sDocuRef5).
            sql += Environment.NewLine + sWhere;
            // Newest date first; rows on the same date are ordered by highest Id first.
            sql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Lists every logged version of the current record, so sCompanyCode and sSANum must
        /// already be loaded on this object.
        /// </summary>
        public void loadDsGridList_Log()
        {
            // iModify_id is aliased as isVoid so the log list fits the same four grid columns,
            // with the version number shown where the void mark usually goes.
            string sql = "SELECT iSA_id AS Id, dtSADate AS dtDate, sSANum AS sDocu, iModify_id AS isVoid";
            sql += Environment.NewLine + "FROM jalrabexSA_Log";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + escapeSql(sCompanyCode) + "' AND sSANum = '" + escapeSql(sSANum) + "'";
            sql += Environment.NewLine + "ORDER BY iModify_id";
            dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Loads one log row by its key and copies its fields onto this object, so this object then
        /// shows that historical version.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            SA_Log BO = new SA_Log(cnSQL);
            BO.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(BO, this);
        }

        /// <summary>
        /// Picks the first row whose import status is '0' for the requested open flag and copies it
        /// onto this object; returns false when no such row exists.
        /// </summary>
        public bool getNextImport(bool isOpen)
        {
            Import.WhereFilter = SA_ImportDC.WhereFilters.VALNOLIAWhereCustom;
            if (isOpen)
                Import.VALNOLIAWhereCustom = "WHERE isSAOpen = 1 AND sImportStatus = '0'";
            else
                Import.VALNOLIAWhereCustom = "WHERE isSAOpen = 0 AND sImportStatus = '0'";
            Import.Open(false);
            // Only the first row read is used; Import stays on that row for a later
            // setImportStatus call.
            if (Import.Read())
            {
                JALRABEXUtility.CloneDCObj(Import, this);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Must follow a getNextImport that returned true. Setting the status to "1" moves the row
        /// out of the '0' filter, so the next getNextImport moves on to another row.
        /// </summary>
        public void setImportStatus()
        {
            Import.sImportStatus = "1";
            Import.UpdateByPK(Import.iSA_id);
        }

        // Required Fields: cnSQL
        // BO: base - SA
        public void tranInsert(string sRunName)
        {
            string sMsg;
            // getPostDate returns true when the date is refused, and sMsg then holds the error
            // text; otherwise sMsg holds the value that is stored later as dtPostDate.
            if (JALRABEXUtility.getPostDate(dtSADate, out sMsg))
                throw new Exception(sMsg);
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL accBL = new AccountBL(cnSQL, "SA", 1);
            StockBL stkBL = new StockBL(cnSQL, "SA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            // The document number is taken from the numbering object, and that object's update is
            // staged at the end, inside the same transaction.
            JALRABEXDocuNum jalrabexDocuNum = new JALRABEXDocuNum(cnSQL, CurrentAccess.sCompanyCode, "SA", sRunName);

            // set property
            TransType = VALNOLIATransTypeEnum.Insert;
            sCompanyCode = CurrentAccess.sCompanyCode;
            // A new record always starts at concurrency 1, and its log row is written with version
            // 1 to match.
            sSANum = jalrabexDocuNum.getDocumentNumber();
            iConcurrency_id = 1;
            sSAChartIvyOld = JALRABEXUtility.getItemChartCode(sItemCodeOld, "STK");
            sSAChartIvyNew = JALRABEXUtility.getItemChartCode(sItemCodeNew, "STK");
            sSAChartAdj = JALRABEXUtility.getAdjustmentChartCode(sAdjCode);
            // Stores the value that getPostDate returned, not dtSADate itself.
            dtPostDate = sMsg;
            // insert BOsa transaction
            tran.Add(this);
            // The log row is cloned from this object's current fields, so every property must be
            // set before this call.
            LogAdd(tran, (short)1);
            // insert BOaccTrans (insert,update) AR,STK,PUR
            accBL.updateAccTransSA(this, true);
            // insert BOstkTransIn (insert)
            stkBL.updateStockTransSA(this, 1, true);
            // Records this adjustment with OCACBR so that the later Validate call takes it into
            // account.
            jalrabexBR.increaseSA(this);
            // modify Account 
            int iAPAR_id = accBL.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
            // modify Stock 
            stkBL.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
            // check: Credit limit
            string sMsgCL = jalrabexBR.Validate();
            // A non-empty message stops the method before tran.Execute is reached.
            if (sMsgCL != "")
                throw new Exception(sMsgCL);
            // The document-number update is staged last, after validation has passed, so it runs
            // as part of the same Execute.
            jalrabexDocuNum.updateDocuNum(tran);
            tran.Execute();

            // Runs after Execute and outside the transaction; for example, if updateAccount
            // returned 57, the table id is set to 58. A result of 0 skips this step.
            if (iAPAR_id != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
        }

        /// <summary>
        /// Inserts several records with one transaction, one validation and one Execute; each list
        /// element is handled as an SABL.
        /// </summary>
        public void tranInsertMulti(string sRunName, List<SA> BOlst, DateTime dt)
        {
            string sMsg;
            // One post-date check for the whole batch; every record gets the same returned post
            // date.
            if (JALRABEXUtility.getPostDate(dt.ToString(), out sMsg))
                throw new Exception(sMsg);
            // These hold the last record's stamp after the loop. An empty list leaves them empty,
            // and those empty values are passed to the account and stock updates.
            string sLastUpdate_dt = "";
            string sLastUpdate_id = "";

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL accBL = new AccountBL(cnSQL, "SA", 1);
            StockBL stkBL = new StockBL(cnSQL, "SA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            JALRABEXDocuNum jalrabexDocuNum = new JALRABEXDocuNum(cnSQL, CurrentAccess.sCompanyCode, "SA", sRunName);

            // BO's - property
            foreach (SABL obj in BOlst)
            {
                // set property
                obj.TransType = VALNOLIATransTypeEnum.Insert;
                obj.sCompanyCode = CurrentAccess.sCompanyCode;
                // Each call with true hands out the next number in turn; the numbering object is
                // saved once by updateDocuNum(tran, false) after the loop.
                obj.sSANum = jalrabexDocuNum.getDocumentNumber(true);
                obj.iConcurrency_id = 1;
                obj.sSAChartIvyOld = JALRABEXUtility.getItemChartCode(obj.sItemCodeOld, "STK");
                obj.sSAChartIvyNew = JALRABEXUtility.getItemChartCode(obj.sItemCodeNew, "STK");
                obj.sSAChartAdj = JALRABEXUtility.getAdjustmentChartCode(obj.sAdjCode);

                obj.dtPostDate = sMsg;
                // insert BOsa transaction
                tran.Add(obj);
                // Uses the overload that clones obj rather than this object, so each log row
                // matches its own record.
                LogAdd(tran, 1, obj);
                // insert BOaccTrans (insert,update) AR,STK,PUR
                accBL.updateAccTransSA(obj, true);
                // insert BOstkTransIn (insert)
                stkBL.updateStockTransSA(obj, 1, true);
                jalrabexBR.increaseSA(obj);

                // Only the values from the last iteration survive, and they are used as the update
                // stamp for the shared account and stock updates.
                sLastUpdate_dt = obj.dtLastUpdate_dt;
                sLastUpdate_id = obj.sLastUpdate_id;
            }

            // modify Account 
            int iAPAR_id = accBL.updateAccount(tran, sLastUpdate_dt, sLastUpdate_id, false);
            // modify Stock 
            stkBL.updateStock(tran, sLastUpdate_dt, sLastUpdate_id);

            // check: Credit limit
            string sMsgCL = jalrabexBR.Validate();
            if (sMsgCL != "")
                throw new Exception(sMsgCL);

            jalrabexDocuNum.updateDocuNum(tran, false);
            tran.Execute();

            if (iAPAR_id != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
        }

        /// <summary>
        /// Saves edits to a regular record after checking concurrency, the stored adjustment code
        /// and the post-date lock against the stored row.
        /// </summary>
        public void tranUpdate()
        {
            SA BO = new SA(cnSQL);
            BO.LoadByPK(iSA_id);
            // Optimistic lock: if the stored row's counter differs from the one this object was
            // loaded with, another save has happened in between, and the method throws.
            if (BO.iConcurrency_id != iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            // Only a stored record whose adjustment code is blank after trimming can be updated
            // here.
            if (BO.sAdjCode.Trim() != "")
                throw new Exception("System Error!!! Old Type is not Empty.");
            string sMsgLockPost;
            if (JALRABEXUtility.getPostDate(dtSADate, out sMsgLockPost))
                throw new Exception(sMsgLockPost);
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // Version number for this edit: a record loaded at concurrency 3 is written with
            // version 4 for its account entries, stock entries and log row.
            AccountBL accBL = new AccountBL(cnSQL, "SA", iConcurrency_id + 1);
            StockBL stkBL = new StockBL(cnSQL, "SA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // set property
            TransType = VALNOLIATransTypeEnum.Update;
            sSAChartIvyOld = JALRABEXUtility.getItemChartCode(sItemCodeOld, "STK");
            sSAChartIvyNew = JALRABEXUtility.getItemChartCode(sItemCodeNew, "STK");
            sSAChartAdj = JALRABEXUtility.getAdjustmentChartCode(sAdjCode);
            dtPostDate = sMsgLockPost;
            // insert BOsa transaction
            tran.Add(this);
            LogAdd(tran, (short)(iConcurrency_id + 1));
            // insert BOaccTrans (insert,update) AR,STK,PUR
            accBL.updateAccTransSA(this, true);
            // insert BOstkTransIn (insert)
            stkBL.updateStockTransSA(this, iConcurrency_id + 1, true);
            jalrabexBR.increaseSA(this);
            // modify Account 
            int iAPAR_id = accBL.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
            // modify Stock 
            stkBL.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);

            // Compares the staged object with the stored row; when nothing differs, validation,
            // Execute and the GL group bump are all skipped, so nothing is written.
            if (isInfoModified())
            {
                // check: Credit limit
                string sMsgCL = jalrabexBR.Validate();
                if (sMsgCL != "")
                {
                    Exception theException = new Exception(sMsgCL);
                    throw theException;
                }
                tran.Execute();
                if (iAPAR_id != 0)
                    JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
            }
        }

        /// <summary>
        /// Voids a regular record, reversing its postings with the values stored in the database
        /// rather than the values on this object.
        /// </summary>
        public void tranCancel()
        {
            SA BO = new SA(cnSQL);
            // BO is the stored copy; its post date is the one checked against the lock, and its
            // values drive the reversal.
            BO.LoadByPK(iSA_id);
            string sMsgLockPost;
            if (JALRABEXUtility.getPostDate(BO.dtPostDate, out sMsgLockPost))
                throw new Exception(sMsgLockPost);
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL accBL = new AccountBL(cnSQL, "SA",iConcurrency_id+1);
            StockBL stkBL = new StockBL(cnSQL, "SA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            BO.dtPostDate = sMsgLockPost;
            // Passing false stages the reversing entries for the stored values, and decreaseSA
            // takes its amount back out of the validation totals.
            accBL.updateAccTransSA(BO, false);
            stkBL.updateStockTransSA(BO, iConcurrency_id + 1, false);
            jalrabexBR.decreaseSA(BO);
            TransType = VALNOLIATransTypeEnum.Update;
            // Clears the detail and document fields on this object before it is saved as the
            // voided row.
            tranNull();
            dtPostDate = sMsgLockPost;
            // The void flag and a fresh update stamp are set before this object and its log row
            // are added, so the stamp is captured in both.
            isSAVoid = true;
            dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);
            LogAdd(tran, (short)(iConcurrency_id + 1));
            int iAPAR_id = accBL.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
            stkBL.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
            string sMsgCL = jalrabexBR.Validate();
            if (sMsgCL != "")
            {
                Exception theException = new Exception(sMsgCL);
                throw theException;
            }
            // Runs only after Validate returned an empty message; the GL group bump follows with
            // the same rule as in the other posting methods.
            tran.Execute();
            if (iAPAR_id != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
        }

        /// <summary>
        /// Saves this record as not void and not open with its item, quantity, cost, location, lot,
        /// remark and document fields cleared. No account or stock entries are touched.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            TransType = VALNOLIATransTypeEnum.Update;
            FieldToNull(SADCSchema.sAdjCode);
            FieldToNull(SADCSchema.sJobCode);
            FieldToNull(SADCSchema.sItemCodeOld);
            FieldToNull(SADCSchema.nSAQtyOld);
            FieldToNull(SADCSchema.nSACostOld);
            FieldToNull(SADCSchema.sWarehouseCodeOld);
            FieldToNull(SADCSchema.sSALocationOld);
            FieldToNull(SADCSchema.sSALotOld);
            FieldToNull(SADCSchema.sItemCodeNew);
            FieldToNull(SADCSchema.nSAQtyNew);
            FieldToNull(SADCSchema.nSACostNew);
            FieldToNull(SADCSchema.sWarehouseCodeNew);
            FieldToNull(SADCSchema.sSALocationNew);
            FieldToNull(SADCSchema.sSALotNew);
            FieldToNull(SADCSchema.sSARemark);
            isSAVoid = false;
            // Marks the record as regular, so it then appears in loadDsGridList with isOpen set to
            // false.
            isSAOpen = false;

            FieldToNull(SADCSchema.sDocuTitle);
            FieldToNull(SADCSchema.sDocuRef1);
            FieldToNull(SADCSchema.sDocuRef2);
            FieldToNull(SADCSchema.sDocuRef3);
            FieldToNull(SADCSchema.sDocuRef4);
            FieldToNull(SADCSchema.sDocuRef5);
            FieldToNull(SADCSchema.sSAComment);

            tran.Add(this);
            // Logged as the next version, one above the concurrency this object was loaded with.
            LogAdd(tran, (short)(iConcurrency_id + 1));
            tran.Execute();
        }

        /// <summary>
        /// Inserts an open record: it has no old item, its adjustment chart comes from
        /// getGLAdjChartCode, and the account and stock helpers are built with "OA" instead of
        /// "SA".
        /// </summary>
        public void tranOpenInsert()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL accBL = new AccountBL(cnSQL, "OA", 1);
            StockBL stkBL = new StockBL(cnSQL, "OA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            // This numbering object is created without a run name, unlike the one in tranInsert.
            JALRABEXDocuNum jalrabexDocuNum = new JALRABEXDocuNum(cnSQL, CurrentAccess.sCompanyCode, "SA");

            // set property
            TransType = VALNOLIATransTypeEnum.Insert;
            sCompanyCode = CurrentAccess.sCompanyCode;
            sSANum = jalrabexDocuNum.getDocumentNumber();
            iConcurrency_id = 1;
            sSAChartIvyOld = "";
            sSAChartIvyNew = JALRABEXUtility.getItemChartCode(sItemCodeNew, "STK");
            sSAChartAdj = JALRABEXUtility.getGLAdjChartCode();
            // No post-date lock check is made here; the post date is simply the record date.
            dtPostDate = dtSADate;
            // insert BOsa transaction
            tran.Add(this);
            LogAdd(tran, (short)1);
            // insert BOaccTrans (insert,update) AR,STK,PUR
            accBL.updateAccTransOpenSA(this, true);
            // insert BOstkTransIn (insert)
            stkBL.updateStockTransOpen(this, 1, true);
            jalrabexBR.increaseSA(this);
            // modify Account 
            int iAPAR_id = accBL.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, true);
            // modify Stock 
            stkBL.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
            // check: Credit limit
            string sMsgCL = jalrabexBR.Validate();
            if (sMsgCL != "")
            {
                Exception theException = new Exception(sMsgCL);
                throw theException;
            }
            jalrabexDocuNum.updateDocuNum(tran);
            tran.Execute();

            // Bumps the GL group id after Execute, under the same rule as in tranInsert.
            if (iAPAR_id != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
        }

        /// <summary>
        /// Batch version of tranOpenInsert: all records share one transaction, one validation and
        /// one Execute.
        /// </summary>
        public void tranOpenInsertMulti(List<SA> BOlst)
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL accBL = new AccountBL(cnSQL, "OA", 1);
            StockBL stkBL = new StockBL(cnSQL, "OA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            JALRABEXDocuNum jalrabexDocuNum = new JALRABEXDocuNum(cnSQL, CurrentAccess.sCompanyCode, "SA");

            // BO's - property
            foreach (SABL obj in BOlst)
            {
                // set property
                obj.TransType = VALNOLIATransTypeEnum.Insert;
                obj.sCompanyCode = CurrentAccess.sCompanyCode;
                // Numbers are handed out one per record, and the numbering object is saved once
                // after the loop.
                obj.sSANum = jalrabexDocuNum.getDocumentNumber(true);
                obj.iConcurrency_id = 1;
                obj.sSAChartIvyOld = "";
                obj.sSAChartIvyNew = JALRABEXUtility.getItemChartCode(obj.sItemCodeNew, "STK");
                obj.sSAChartAdj = JALRABEXUtility.getGLAdjChartCode();
                // insert BOsa transaction
                obj.dtPostDate = obj.dtSADate;
                tran.Add(obj);
                LogAdd(tran, 1, obj);
                // insert BOaccTrans (insert,update) AR,STK,PUR
                accBL.updateAccTransOpenSA(obj, true);
                // insert BOstkTransIn (insert)
                stkBL.updateStockTransOpen(obj, 1, true);
                jalrabexBR.increaseSA(obj);
            }
            // modify Account 
            int iAPAR_id = accBL.updateAccount(tran, JALRABEXDate.NowFormatted(), CurrentAccess.sUserId, true);
            // modify Stock 
            stkBL.updateStock(tran, JALRABEXDate.NowFormatted(), CurrentAccess.sUserId);
            // check: Credit limit
            string sMsgCL = jalrabexBR.Validate();
            // The account and stock updates above are stamped with the current time and user, not
            // with any record's own update fields.
            if (sMsgCL != "")
            {
                Exception theException = new Exception(sMsgCL);
                throw theException;
            }
            jalrabexDocuNum.updateDocuNum(tran, false);
            tran.Execute();

            if (iAPAR_id != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
        }

        /// <summary>
        /// Saves edits to an open record by reversing the stored values and then posting the new
        /// ones in the same transaction.
        /// </summary>
        public void tranOpenUpdate()
        {
            SA BO = new SA(cnSQL);
            BO.LoadByPK(iSA_id);
            // Same optimistic lock as tranUpdate: a counter mismatch with the stored row throws
            // before anything is staged.
            if (BO.iConcurrency_id != iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL accBL = new AccountBL(cnSQL, "OA", iConcurrency_id + 1);
            StockBL stkBL = new StockBL(cnSQL, "OA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            // Stored copy used for the reversal, separate from the copy used in the concurrency
            // check.
            SA BO_old = new SA(cnSQL);
            BO_old.LoadByPK(iSA_id);
            // The reversal is staged only when the stored record has a new item code; a stored
            // empty code means there is nothing to undo.
            if (BO_old.sItemCodeNew != "")
            {
                accBL.updateAccTransOpenSA(BO_old, false);
                stkBL.updateStockTransOpen(BO_old, iConcurrency_id + 1, false);
                jalrabexBR.decreaseSA(BO_old);
            }
            // set property
            TransType = VALNOLIATransTypeEnum.Update;
            // Open records never carry an old-item chart, so it is set to an empty string here
            // too.
            sSAChartIvyOld = "";
            sSAChartIvyNew = JALRABEXUtility.getItemChartCode(sItemCodeNew, "STK");
            sSAChartAdj = JALRABEXUtility.getGLAdjChartCode();
            // insert BOsa transaction
            dtPostDate = dtSADate;
            tran.Add(this);
            LogAdd(tran, (short)(iConcurrency_id + 1));
            // insert BOaccTrans (insert,update) AR,STK,PUR
            accBL.updateAccTransOpenSA(this, true);
            // insert BOstkTransIn (insert)
            stkBL.updateStockTransOpen(this, iConcurrency_id + 1, true);
            jalrabexBR.increaseSA(this);
            // modify Account 
            int iAPAR_id = accBL.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, true);
            // modify Stock 
            stkBL.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
            // When the edited object matches the stored row, nothing is validated or executed.
            if (isInfoModified())
            {
                // check: Credit limit
                string sMsgCL = jalrabexBR.Validate();
                if (sMsgCL != "")
                {
                    Exception theException = new Exception(sMsgCL);
                    throw theException;
                }
                tran.Execute();
                if (iAPAR_id != 0)
                    JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
            }
        }

        /// <summary>
        /// Voids an open record without reloading it; the reversal uses this object's fields as
        /// they stand at that point.
        /// </summary>
        public void tranOpenCancel()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL accBL = new AccountBL(cnSQL, "OA", iConcurrency_id + 1);
            StockBL stkBL = new StockBL(cnSQL, "OA");
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            TransType = VALNOLIATransTypeEnum.Update;
            // tranNull runs before the reversing entries are staged, so those entries receive the
            // object after its fields have been cleared.
            tranNull();
            isSAVoid = true;
            tran.Add(this);
            LogAdd(tran, (short)(iConcurrency_id + 1));
            accBL.updateAccTransOpenSA(this, false);
            stkBL.updateStockTransOpen(this, iConcurrency_id + 1, false);
            jalrabexBR.decreaseSA(this);
            // The stamp is set after the void row and its log row have been added, and is then
            // passed to the account and stock updates.
            dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            sLastUpdate_id = CurrentAccess.sUserId;
            int iAPAR_id = accBL.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, true);
            stkBL.updateStock(tran, dtLastUpdate_dt, sLastUpdate_id);
            string sMsgCL = jalrabexBR.Validate();
            if (sMsgCL != "")
            {
                Exception theException = new Exception(sMsgCL);
                throw theException;
            }
            tran.Execute();
            if (iAPAR_id != 0)
                JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", iAPAR_id + 1);
        }

        /// <summary>
        /// Saves this record as not void and open with its detail and document fields cleared; no
        /// account or stock entries are touched.
        /// </summary>
        public void tranOpenUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            TransType = VALNOLIATransTypeEnum.Update;
            FieldToNull(SADCSchema.sAdjCode);
            FieldToNull(SADCSchema.sJobCode);
            FieldToNull(SADCSchema.sItemCodeOld);
            
            FieldToNull(SADCSchema.nSAQtyOld);
            FieldToNull(SADCSchema.nSAUnitOld);
            FieldToNull(SADCSchema.nSACostOld);
            FieldToNull(SADCSchema.sWarehouseCodeOld);
            FieldToNull(SADCSchema.sSALocationOld);
            FieldToNull(SADCSchema.sSALotOld);
            FieldToNull(SADCSchema.sItemCodeNew);
            FieldToNull(SADCSchema.nSAQtyNew);
            FieldToNull(SADCSchema.nSACostNew);
            FieldToNull(SADCSchema.sWarehouseCodeNew);
            FieldToNull(SADCSchema.sSALocationNew);
            FieldToNull(SADCSchema.sSALotNew);
            FieldToNull(SADCSchema.sSARemark);
            isSAVoid = false;
            // Marks the record as open, so it then appears in loadDsGridList with isOpen set to
            // true.
            isSAOpen = true;

            FieldToNull(SADCSchema.sDocuTitle);
            FieldToNull(SADCSchema.sDocuRef1);
            FieldToNull(SADCSchema.sDocuRef2);
            FieldToNull(SADCSchema.sDocuRef3);
            FieldToNull(SADCSchema.sDocuRef4);
            FieldToNull(SADCSchema.sDocuRef5);
            FieldToNull(SADCSchema.sSAComment);

            tran.Add(this);
            LogAdd(tran, (short)(iConcurrency_id + 1));
            tran.Execute();
        }

        /// <summary>
        /// Nulls both old-side and new-side item detail (including units), the remark, the document
        /// title and references, and the comment; the void and open flags are left as they are.
        /// </summary>
        public void tranNull()
        {
            FieldToNull(SADCSchema.sAdjCode);
            FieldToNull(SADCSchema.sJobCode);
            FieldToNull(SADCSchema.sItemCodeOld);
            FieldToNull(SADCSchema.nSAQtyOld);
            FieldToNull(SADCSchema.nSAUnitOld);
            FieldToNull(SADCSchema.nSACostOld);
            FieldToNull(SADCSchema.sWarehouseCodeOld);
            FieldToNull(SADCSchema.sSALocationOld);
            FieldToNull(SADCSchema.sSALotOld);
            FieldToNull(SADCSchema.sItemCodeNew);
            FieldToNull(SADCSchema.nSAQtyNew);
            FieldToNull(SADCSchema.nSAUnitNew);
            FieldToNull(SADCSchema.nSACostNew);
            FieldToNull(SADCSchema.sWarehouseCodeNew);
            FieldToNull(SADCSchema.sSALocationNew);
            FieldToNull(SADCSchema.sSALotNew);
            FieldToNull(SADCSchema.sSARemark);

            FieldToNull(SADCSchema.sDocuTitle);
            FieldToNull(SADCSchema.sDocuRef1);
            FieldToNull(SADCSchema.sDocuRef2);
            FieldToNull(SADCSchema.sDocuRef3);
            FieldToNull(SADCSchema.sDocuRef4);
            FieldToNull(SADCSchema.sDocuRef5);
            FieldToNull(SADCSchema.sSAComment);
        }

        /// <summary>
        /// Returns true when the stored row and this object differ, going by compareDCObjSame; the
        /// comparison includes the chart codes and post date set just before the call.
        /// </summary>
        private bool isInfoModified()
        {
            bool isMod = false;
            SA BO = new SA(cnSQL);
            BO.LoadByPK(iSA_id);
            // Reloads by iSA_id, so this object's key must already point at an existing row.
            isMod = !JALRABEXUtility.compareDCObjSame(BO, this);
            return isMod;
        }

        /// <summary>
        /// Stages a history row cloned from this object, with its own fresh key and the given
        /// version number.
        /// </summary>
        private void LogAdd(VALNOLIATransaction tran, short iModify)
        {
            SA_Log BOlog = new SA_Log(cnSQL);
            BOlog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, BOlog);
            // A new key is fetched here, and PKGenerate is turned off so that this key is the one
            // that gets kept.
            BOlog.iSA_id = BOlog.GetNewPrimaryKey();
            BOlog.PKGenerate = false;
            BOlog.iModify_id = iModify;
            // The insert stamp and the update stamp both come from this object's last-update
            // values.
            BOlog.dtInsert_dt = this.dtLastUpdate_dt;
            BOlog.sInsert_id = this.sLastUpdate_id;
            BOlog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            BOlog.sLastUpdate_id = this.sLastUpdate_id;
            tran.Add(BOlog);
        }

        /// <summary>
        /// Batch overload: clones the given record instead of this object and assigns no key
        /// itself.
        /// </summary>
        private void LogAdd(VALNOLIATransaction tran, short iModify, SA BOsa)
        {
            SA_Log BOlog = new SA_Log(cnSQL);
            BOlog.TransType = VALNOLIATransTypeEnum.Insert;
            // Cloning copies every field of BOsa into the log row; the version and stamp fields
            // are then set explicitly below.
            JALRABEXUtility.CloneDCObj(BOsa, BOlog);
            BOlog.iModify_id = iModify;
            BOlog.dtInsert_dt = BOsa.dtLastUpdate_dt;
            BOlog.sInsert_id = BOsa.sLastUpdate_id;
            BOlog.dtLastUpdate_dt = BOsa.dtLastUpdate_dt;
            BOlog.sLastUpdate_id = BOsa.sLastUpdate_id;
            tran.Add(BOlog);
        }
    }
}
