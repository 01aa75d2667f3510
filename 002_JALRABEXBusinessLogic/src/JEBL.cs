/*
 * Manages journal entries as a header (this object) plus detail lines held in DtlList, covering
 * grid listings, loading current or logged revisions, saving, voiding, reports and import. Each
 * save method queues header, detail, log and account changes on one VALNOLIATransaction and writes
 * them only at tran.Execute. Opening entries (the tranOpen* methods) also post the net of their
 * lines through a separate account call. DtlList is filled by LoadByPK, LoadByPK_Log or
 * getNextImport and must hold the lines to save before any insert or update method runs. When
 * isPrintLH is true, log rows and account postings are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// The base JE supplies the header fields and persistence, and this class adds the detail list
    /// and the save logic. One instance keeps state between calls, so loading, editing DtlList and
    /// saving must use the same object.
    /// </summary>
    public class JEBL : JE
    {
        /// <summary>
        /// Replaced on every call to loadDsGridList or loadDsGridList_Log, so it holds only the
        /// latest query result.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Built once in the constructor from five column specs and not refilled by the queries
        /// below, which write to dtGridList.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Holds one width per column of dsGridList, in the same order; Id and Voided get 0.
        /// </summary>
        public List<int> dsGridListWidth;

        /// <summary>
        /// Position matters: isInfoModified compares these lines one by one, by index, against
        /// stored lines ordered by iJEDtl_id.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();
        /// <summary>
        /// Shared by getNextImport and setImportStatus. setImportStatus updates whichever import
        /// row the last successful getNextImport read.
        /// </summary>
        private JE_Import Import;

        /// <summary>
        /// Every data object this class creates gets this same connection.
        /// </summary>
        private SqlConnection cnSQL;

        public JEBL(SqlConnection cn)
            : base(cn)
        {
            this.cnSQL = cn;
            Import = new JE_Import(cnSQL);
            dsGridList = JALRABEXUtility.createDataSet(new String[] { "Id", "Date|DateTime", "Document", "Subject", "Voided" });
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0);
            dsGridListWidth.Add(80);
            dsGridListWidth.Add(120);
            dsGridListWidth.Add(260);
            dsGridListWidth.Add(0);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        public void resetConnection()
        {
            
        }
        /// <summary>
        /// The inner query limits rows to the current company and to open or regular entries.
        /// sWhere is appended as is after the derived table z, so it must be empty or a full clause
        /// over z's columns, which include sDocuRef1 to sDocuRef5. Rows are sorted newest date
        /// first, with ties broken by Id descending.
        /// </summary>
        public void loadDsGridList(string sWhere, bool isOpen)
        {
            // Whatever text getFormbaseGrdListRecordCount returns is placed directly after SELECT,
            // so it must end where the column list can follow.
            string Sql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sSubject, isVoid";
            Sql += Environment.NewLine + "FROM (";
            Sql += Environment.NewLine + "  SELECT iJE_id AS Id, dtJEDate AS dtDate, sJENum AS sDocu, sJESubject AS sSubject,";
            // Shows X in the Voided column for void entries and an empty string otherwise.
            Sql += Environment.NewLine + "  CASE WHEN isJEVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            Sql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5";
            Sql += Environment.NewLine + "  FROM jalrabexJE";
            Sql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
            Sql += Environment.NewLine + (isOpen ? "  AND isJEOpen = 1" : "  AND isJEOpen = 0");
            Sql += Environment.NewLine + ") z";
            Sql += Environment.NewLine + sWhere;
            Sql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
            dtGridList = JALRABEXUtility.getDataTable(Sql, false);
        }
        /// <summary>
        /// Reads this.sCompanyCode and this.sJENum, so a header must be loaded first. It lists
        /// every logged revision of that entry, oldest first. iModify_id is returned in the isVoid
        /// column, so that column holds the revision number instead of a void mark.
        /// </summary>
        public void loadDsGridList_Log()
        {
            string Sql = "SELECT iJE_id AS Id, dtJEDate AS dtDate, sJENum AS sDocu, sJESubject AS sSubject, iModify_id AS isVoid";
            Sql += Environment.NewLine + "FROM jalrabexJE_Log";
            Sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(this.sCompanyCode) + "' AND sJENum = '" + sqlText(this.sJENum) + "'";
            Sql += Environment.NewLine + "ORDER BY iModify_id";
            dtGridList = JALRABEXUtility.getDataTable(Sql, false);
        }
        
        /// <summary>
        /// Overriding load functions to load detail
        /// </summary>
        public override void LoadByPK(int intId)
        {
            // The base call loads the header, and the details are then read through the foreign
            // key on company and document number, in iJEDtl_id order. Each row is copied into a
            // new DtlBO, and i always equals the index of the item just added.
            base.LoadByPK(intId);
            JEDtl dtl = new JEDtl(cnSQL);
            dtl.sJENum = this.sJENum;
            dtl.sCompanyCode = this.sCompanyCode;
            dtl.SelectFilter = JEDtlDC.SelectFilters.All;
            dtl.WhereFilter = JEDtlDC.WhereFilters.FK_jalrabexJEDtl_jalrabexJE;
            dtl.OrderByFilter = JEDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
            dtl.VALNOLIAOrderByCustom = "iJEDtl_id";
            dtl.Open(false);
            // Cleared so lines from an earlier load are not kept and saved again.
            DtlList.Clear();
            int i = 0;
            while (dtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(dtl, DtlList[i]);
                i++;
            }
        }

        /// <summary>
        /// intId is a log header key. Log detail rows are tied to their log header through iJE_id,
        /// as LogAdd and DtlLogAdd set it, so filtering on iJE_id returns only that revision's
        /// lines.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            JE_Log log = new JE_Log(cnSQL);
            log.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(log, this);

            JEDtl_Log dtl = new JEDtl_Log(cnSQL);
            dtl.iJE_id = intId;
            dtl.SelectFilter = JEDtl_LogDC.SelectFilters.All;
            dtl.WhereFilter = JEDtl_LogDC.WhereFilters.iJE_id;
            dtl.OrderByFilter = JEDtl_LogDC.OrderByFilters.VALNOLIAOrderByCustom;
            dtl.VALNOLIAOrderByCustom = "iJEDtl_id";
            dtl.Open(false);
            DtlList.Clear();
            int i = 0;
            while (dtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(dtl, DtlList[i]);
                i++;
            }
        }

        public void tranInsert(string sRunName)
        {
            string sDate;

            // If the entry is flagged as not posted, the user is asked; answering yes sets
            // isPrintLH to false, so logs and account postings happen in this save.
            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            // getPostDate returns true on failure and puts the message in sDate; on success sDate
            // holds the posting date stored below.
            if (JALRABEXUtility.getPostDate(dtJEDate, out sDate)) throw new Exception(sDate);

            // Nothing added to tran is written until tran.Execute, so an exception thrown before
            // then leaves the queued rows unwritten.
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // The last argument matches the concurrency id this save gives the header, which is 1
            // for a new entry and iConcurrency_id + 1 in updates.
            AccountBL BLacc = new AccountBL(cnSQL, "JE", 1);
            JALRABEXDocuNum JALRABEXDocu = new JALRABEXDocuNum(cnSQL, this.sCompanyCode, "JE", sRunName);

            this.TransType = VALNOLIATransTypeEnum.Insert;
            // The number comes from the run named by sRunName, and updateDocuNum is queued in the
            // same transaction, so the counter advances only if the whole save executes.
            this.sJENum = JALRABEXDocu.getDocumentNumber();
            this.iJE_id = this.GetNewPrimaryKey();
            this.iConcurrency_id = 1;
            this.sJEChartAdj = "";
            this.dtPostDate = sDate;

            tran.Add(this);

            JALRABEXDocu.updateDocuNum(tran);

            int Log_id = 0;
            // LogAdd returns the log header key that insertDetails passes to each detail log; it
            // stays 0 when nothing is posted.
            if (!isPrintLH) Log_id = LogAdd(tran, this.iConcurrency_id);

            insertDetails(tran, BLacc, Log_id);

            int i = 0;
            if (!isPrintLH)
            {
                // A nonzero result is used after the commit to set the next id of jalrabexGL_Group
                // to i + 1; for example 57 gives 58. This runs outside the transaction.
                i = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
            }

            tran.Execute();

            if (i != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", i + 1);
        }

        /// <summary>
        /// Reloads the stored header so that the concurrency id, document number and old posting
        /// date are checked against the database, not against the edited copy.
        /// </summary>
        public void tranUpdate()
        {
            string sDateOld, sDate;

            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            JE BOmain = new JE(cnSQL);
            BOmain.LoadByPK(this.iJE_id);

            if (BOmain.iConcurrency_id != this.iConcurrency_id) throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            if (BOmain.sJENum != this.sJENum) throw new Exception("Invalid Document Number. [001]");
            // This overload checks both the stored posting date and the new entry date, returning
            // the old and new posting dates or an error message in sDate.
            if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, dtJEDate, out sDateOld, out sDate)) throw new Exception(sDate);
             
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "JE", this.iConcurrency_id + 1);

            // Puts the old posting date on BOmain so deleteDetails reverses the stored postings
            // under the date they were made with.
            BOmain.dtPostDate = sDateOld;

            // Queues the delete of all stored lines and their account reversals before the new
            // lines are inserted. Both use the same company and number filter, so this order keeps
            // the new lines from being removed.
            deleteDetails(tran, BLacc, BOmain);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.sJEChartAdj = "";
            this.dtPostDate = sDate;

            tran.Add(this);

            int Log_id = 0;
            // Revision numbers follow the concurrency id: an entry saved at id 3 is logged as
            // revision 4.
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            insertDetails(tran, BLacc, Log_id);

            // Runs after the header assignments above and after insertDetails stamped the lines,
            // so the comparison sees those values. If nothing differs, the method returns without
            // Execute and all queued work is dropped.
            if (!isInfoModified())
            {
                return;
            }

            int i = 0;
            if (!isPrintLH)
            {
                i = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
            }

            tran.Execute();

            if (i != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", i + 1);

        }

        /// <summary>
        /// Voids the entry: stored lines are deleted and their postings reversed, and the header is
        /// kept with isJEVoid set. No new lines are inserted.
        /// </summary>
        public void tranCancel()
        {
            string sDateOld;

            JE BOmain = new JE(cnSQL);
            BOmain.LoadByPK(this.iJE_id);

            // Only the stored posting date is checked here, because the void keeps that date.
            if (JALRABEXUtility.getPostDate(BOmain.dtPostDate, out sDateOld)) throw new Exception(sDateOld);

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "JE", this.iConcurrency_id + 1);

            BOmain.dtPostDate = sDateOld;

            deleteDetails(tran, BLacc, BOmain);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.dtPostDate = sDateOld;
            this.isJEVoid = true;
            // These stamps are copied into the log row by LogAdd and are passed to updateAccount.
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);

            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id+1));

            int i = 0;
            if (!isPrintLH)
            {
                i = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, false);
            }

            // Checked after queuing but before Execute, so a mismatch throws and none of the
            // queued rows are written.
            if (BOmain.sJENum != this.sJENum) throw new Exception("Invalid Document Number. [002]");
            tran.Execute();

            if (i != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", i + 1);

        }

        /// <summary>
        /// Only clears the void flag and logs the revision; lines and account postings are not
        /// restored here.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isJEVoid = false;
            tran.Add(this);

            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }
        
        /// <summary>
        /// For opening entries: the account code is OJ, the number comes from the default JE run,
        /// the adjustment chart code is filled in, and the posting date is the entry date with no
        /// getPostDate check.
        /// </summary>
        public void tranOpenInsert()
        {
            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "OJ", 1);
            JALRABEXDocuNum JALRABEXDocu = new JALRABEXDocuNum(cnSQL, this.sCompanyCode, "JE");

            this.TransType = VALNOLIATransTypeEnum.Insert;
            this.sJENum = JALRABEXDocu.getDocumentNumber();
            this.iConcurrency_id = 1;
            this.sJEChartAdj = JALRABEXUtility.getGLAdjChartCode();
            this.dtPostDate = this.dtJEDate;

            tran.Add(this);

            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, this.iConcurrency_id);

            // Besides the per-line postings, this posts the net of all lines through the
            // adjustment overload of updateAccTransJE.
            insertOpenDetails(tran, BLacc, Log_id);

            int i = 0;
            if (!isPrintLH)
            {
                // The last argument is true on every opening-entry path and false on every
                // regular-entry path.
                i = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, true);
            }

            JALRABEXDocu.updateDocuNum(tran);
            tran.Execute();

            if (i != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", i + 1);
        }

        /// <summary>
        /// The only guard is the concurrency check; the document number and posting date are not
        /// checked on this path.
        /// </summary>
        public void tranOpenUpdate()
        {
            if (isPrintLH) isPrintLH = !JALRABEXMessageBox.MsgboxYesNo("Do you wish to post current transaction", "Posting");

            JE BOmain = new JE(cnSQL);
            BOmain.LoadByPK(this.iJE_id);

            if (BOmain.iConcurrency_id != this.iConcurrency_id) throw new Exception("Transaction was updated by another user concurrently. [cx001]");

            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "OJ", this.iConcurrency_id + 1);

            // deleteOpenDetails reloads the stored header itself, so its reversals use the stored
            // values, not the edited ones.
            deleteOpenDetails(tran, BLacc);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.sJEChartAdj = JALRABEXUtility.getGLAdjChartCode();
            this.dtPostDate = this.dtJEDate;

            tran.Add(this);

            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            insertOpenDetails(tran, BLacc, Log_id);

            // As in tranUpdate, an unchanged entry returns here and the queued transaction is
            // never executed.
            if (!isInfoModified()) return;

            int i = 0;
            if (!isPrintLH)
            {
                i = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, true);
            }

            tran.Execute();

            if (i != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", i + 1);
        }

        /// <summary>
        /// Voids an opening entry: stored lines are removed, their per-line and net postings are
        /// reversed, and the header is flagged void with a new update stamp.
        /// </summary>
        public void tranOpenCancel()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            AccountBL BLacc = new AccountBL(cnSQL, "OJ", this.iConcurrency_id + 1);

            deleteOpenDetails(tran, BLacc);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isJEVoid = true;
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);

            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            int i = 0;
            if (!isPrintLH)
            {
                i = BLacc.updateAccount(tran, dtLastUpdate_dt, sLastUpdate_id, true);
            }

            tran.Execute();

            if (i != 0) JALRABEXUtility.updateTableId(CurrentAccess.sCompanyCode, "jalrabexGL_Group", i + 1);
        }

        /// <summary>
        /// Like tranUnVoid, this only clears the flag and logs the revision.
        /// </summary>
        public void tranOpenUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Update;
            this.isJEVoid = false;
            tran.Add(this);

            int Log_id = 0;
            if (!isPrintLH) Log_id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }


        /// <summary>
        /// First compares the stored header with this object. If they match, it loads the stored
        /// lines in iJEDtl_id order and compares them with DtlList by position. A different count
        /// also counts as a change: 3 stored lines against 4 in memory returns true without
        /// comparing any fields.
        /// </summary>
        private bool isInfoModified()
        {
            bool isChanged = false;

            JE BO = new JE(cnSQL);
            BO.LoadByPK(this.iJE_id);

            isChanged = !JALRABEXUtility.compareDCObjSame(BO, this);

            if (!isChanged)
            {
                int i = 0;
                List<DtlBO> DtlBOCompare = new List<DtlBO>();

                JEDtl dtl = new JEDtl(cnSQL);
                dtl.sJENum = BO.sJENum;
                dtl.sCompanyCode = BO.sCompanyCode;
                dtl.WhereFilter = JEDtlDC.WhereFilters.FK_jalrabexJEDtl_jalrabexJE;
                dtl.OrderByFilter = JEDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
                dtl.VALNOLIAOrderByCustom = "iJEDtl_id";
                dtl.Open(false);
                while (dtl.Read())
                {
                    DtlBOCompare.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(dtl, DtlBOCompare[i]);
                    i++;
                }

                if (DtlBOCompare.Count == DtlList.Count)
                {
                    i = DtlBOCompare.Count;
                    for (int j = 0; j < i; j++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(DtlBOCompare[j], DtlList[j]))
                        {
                            isChanged = true;
                            break;
                        }
                    }
                }
                else
                    isChanged = true;

            }
            return isChanged;
        }

        /// <summary>
        /// Validates and stamps each line in list order. The first blank chart code, or the first
        /// job-code error, throws before anything executes. i is the 1-based line sequence passed
        /// to the account update, so line order decides the sequence numbers.
        /// </summary>
        public void insertDetails(VALNOLIATransaction tran, AccountBL BLacc, int Log_Id)
        {
            int i = 1;
            foreach (DtlBO dtl in DtlList)
            {
                string AddValChk = "";

                if ( dtl.sChartCode == "" ) 
                {
                    Exception ex = new Exception("Account Code cannot be blank");
                    throw ex;
                }

                // checkJobCode returns an empty string when the job code passes; any other text
                // becomes the exception message.
                AddValChk = JALRABEXUtility.checkJobCode(dtl.sJobCode);

                if (AddValChk != "") 
                {
                    Exception ex = new Exception(AddValChk);
                    throw ex;
                }

                dtl.TransType = VALNOLIATransTypeEnum.Insert;
                dtl.sCompanyCode = this.sCompanyCode;
                dtl.sJENum = this.sJENum;

                // Each line is stamped with the header's last-update user and time as both insert
                // and update info, and restarts at concurrency id 1, since update paths delete and
                // re-insert lines.
                dtl.dtInsert_dt = this.dtLastUpdate_dt;
                dtl.sInsert_id = this.sLastUpdate_id;
                dtl.dtLastUpdate_dt = this.dtLastUpdate_dt;
                dtl.sLastUpdate_id = this.sLastUpdate_id;
                dtl.iConcurrency_id = 1;

                tran.Add(dtl);

                if (!isPrintLH)
                {
                    // true is passed on the insert paths and false on the delete paths; the detail
                    // log row is tied to the revision by Log_Id.
                    BLacc.updateAccTransJE(this, dtl, true, i);
                    DtlLogAdd(tran, dtl, Log_Id);
                }

                i++;
            }
        }

        /// <summary>
        /// A single delete object, filtered by the stored entry's company and number, is queued to
        /// remove all its lines. If the stored entry was posted, the same object is then read to
        /// reverse each line. The read happens now, before Execute, so it still sees the rows. The
        /// flag checked is BOmain.isPrintLH, the stored one, not this object's.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, AccountBL BLacc, JE BOmain)
        {
            int i = 1;

            JEDtl dtl = new JEDtl(cnSQL);
            dtl.TransType = VALNOLIATransTypeEnum.Delete;
            dtl.sCompanyCode = BOmain.sCompanyCode;
            dtl.sJENum = BOmain.sJENum;
            dtl.WhereFilter = JEDtlDC.WhereFilters.FK_jalrabexJEDtl_jalrabexJE;

            tran.Add(dtl);

            if (!BOmain.isPrintLH)
            {
                dtl.Open(false);
                while (dtl.Read())
                {
                    BLacc.updateAccTransJE(BOmain, dtl, false, i);
                    i++;
                }
            }
        }

        /// <summary>
        /// Works like insertDetails and also builds the net of posted lines: debits add and credits
        /// subtract. After the loop that net is posted once; for example a debit of 100 and a
        /// credit of 60 give Amt 40.
        /// </summary>
        public void insertOpenDetails(VALNOLIATransaction tran, AccountBL BLacc, int Log_Id)
        {
            int i = 1;
            decimal Amt = 0;

            foreach (DtlBO dtl in DtlList)
            {
                string AddValChk = "";

                if (dtl.sChartCode == "")
                {
                    Exception ex = new Exception("Account Code cannot be blank");
                    throw ex;
                }

                AddValChk = JALRABEXUtility.checkJobCode(dtl.sJobCode);

                if (AddValChk != "")
                {
                    Exception ex = new Exception(AddValChk);
                    throw ex;
                }

                dtl.TransType = VALNOLIATransTypeEnum.Insert;
                dtl.sCompanyCode = this.sCompanyCode;
                dtl.sJENum = this.sJENum;

                dtl.dtInsert_dt = this.dtLastUpdate_dt;
                dtl.sInsert_id = this.sLastUpdate_id;
                dtl.dtLastUpdate_dt = this.dtLastUpdate_dt;
                dtl.sLastUpdate_id = this.sLastUpdate_id;
                dtl.iConcurrency_id = 1;

                tran.Add(dtl);

                if (!isPrintLH)
                {
                    BLacc.updateAccTransJE(this, dtl, true, i);
                    DtlLogAdd(tran, dtl, Log_Id);

                    if (dtl.isDebit) Amt += dtl.nJEDtlAAmt;
                    else Amt -= dtl.nJEDtlAAmt;
                }

                i++;

            }
            if (!isPrintLH) BLacc.updateAccTransJE(this, Amt, true);
        }

        /// <summary>
        /// Reloads the stored header, queues the delete of its lines, and reverses each posted line
        /// plus the same net amount that insertOpenDetails posted. A debit of 100 and a credit of
        /// 60 reverse a net of 40.
        /// </summary>
        public void deleteOpenDetails(VALNOLIATransaction tran, AccountBL BLacc)
        {
            int i = 1;
            decimal Amt = 0;

            JE BOmain = new JE(cnSQL);
            BOmain.LoadByPK(this.iJE_id);

            JEDtl dtl = new JEDtl(cnSQL);
            dtl.TransType = VALNOLIATransTypeEnum.Delete;
            dtl.sCompanyCode = BOmain.sCompanyCode;
            dtl.sJENum = BOmain.sJENum;
            dtl.WhereFilter = JEDtlDC.WhereFilters.FK_jalrabexJEDtl_jalrabexJE;

            tran.Add(dtl);

            if (!BOmain.isPrintLH)
            {
                dtl.Open(false);
                while (dtl.Read())
                {
                    BLacc.updateAccTransJE(BOmain, dtl, false, i);
                    i++;

                    if (dtl.isDebit) Amt += dtl.nJEDtlAAmt;
                    else Amt -= dtl.nJEDtlAAmt;
                }
                BLacc.updateAccTransJE(BOmain, Amt, false);
            }
        }

        /// <summary>
        /// Copies the current header into a new log row, draws its key here with PKGenerate turned
        /// off, and returns that key. DtlLogAdd uses it to tie detail logs to this revision.
        /// iModify is the revision number.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            JE_Log log = new JE_Log(cnSQL);

            log.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, log);
            log.iJE_id = log.GetNewPrimaryKey();
            log.PKGenerate = false;
            log.iModify_id = iModify;

            log.dtInsert_dt = this.dtLastUpdate_dt;
            log.sInsert_id = this.sLastUpdate_id;
            log.dtLastUpdate_dt = this.dtLastUpdate_dt;
            log.sLastUpdate_id = this.sLastUpdate_id;


            tran.Add(log);

            return log.iJE_id;
        }

        /// <summary>
        /// Copies the line and replaces its iJE_id with the log header key, which is how
        /// LoadByPK_Log and the log reports find a revision's lines.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            JEDtl_Log log = new JEDtl_Log(cnSQL);

            log.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, log);
            log.iJE_id = log_id;

            log.dtInsert_dt = this.dtLastUpdate_dt;
            log.sInsert_id = this.sLastUpdate_id;
            log.dtLastUpdate_dt = this.dtLastUpdate_dt;
            log.sLastUpdate_id = this.sLastUpdate_id;

            tran.Add(log);
        }

        /// <summary>
        /// For Report
        /// </summary>
        public DataSet dsReportDetail(int iId, bool isLog)
        {
            // Splits each line into debit and credit columns. Credits show the transaction amount
            // as positive in DetailCredit, negative in DetailTAmt, and negated in DetailACredit: a
            // credit of 50 gives DetailCredit 50 and DetailTAmt -50. The IS NOT NULL test drops
            // the empty row the outer join yields for an entry with no lines.
            string Sql;

            Sql = "SELECT dtl.sChartCode AS DetailAcc, sChartDescription AS DetailAccDesc,";
            Sql += Environment.NewLine + "sDocuNum AS DetailDocument, sJERef AS DetailRef, sJEDescription AS DetailDescription,";
            Sql += Environment.NewLine + "dtl.sCurrencyCode AS DetailCurrency, nJEDtlExchange AS DetailExcahnge, sJobCode AS DetailJob,";
            Sql += Environment.NewLine + "CASE WHEN isDebit = 1 THEN nJEDtlTAmt ELSE 0 END AS DetailDebit, CASE WHEN isDebit = 1 THEN nJEDtlAAmt ELSE 0 END AS DetailADebit,";
            Sql += Environment.NewLine + "CASE WHEN isDebit = 0 THEN nJEDtlTAmt ELSE 0 END AS DetailCredit, CASE WHEN isDebit = 0 THEN -nJEDtlAAmt ELSE 0 END AS DetailACredit,";
            Sql += Environment.NewLine + "CASE WHEN isDebit = 1 THEN nJEDtlTAmt ELSE -nJEDtlTAmt END AS DetailTAmt, nJEDtlAAmt AS DetailAAmt";
            if (isLog)
            {
                Sql += Environment.NewLine + "FROM jalrabexJE_Log p";
                Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexJEDtl_Log dtl ON p.iJE_id = dtl.iJE_id";
            }
            else
            {
                Sql += Environment.NewLine + "FROM jalrabexJE p";
                Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexJEDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sJENum = dtl.sJENum";
            }

            Sql += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON dtl.sChartCode = coa.sChartCode";
            Sql += Environment.NewLine + "WHERE iJEDtl_id IS NOT NULL AND p.iJE_id = " + iId;
            Sql += Environment.NewLine + "ORDER BY iJEDtl_id";

            return JALRABEXUtility.getDataSet(Sql, false);
        }
        public DataSet dsReportDetail(JE BOhead, string sType, string sQueryCode)
        {
            string Sql;

            Sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);
            if (Sql == "" || Sql == "_01_") return dsReportDetail(BOhead.iJE_id, false);

            Sql = Sql.Replace("@Condition", " WHERE jalrabexJEDtl.sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND jalrabexJEDtl.sJENum = '" + sqlText(BOhead.sJENum) + "' ");
            return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(Sql, false), false, "");
        }


    
        /// <summary>
        /// Builds name=value strings for the report: header fields, company and image info, job
        /// codes, then the debit and credit totals gathered by getDetailParameterList.
        /// </summary>
        public List<string> ReportParameterList(JE BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sJENum);
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtJEDate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuSubject=" + BOhead.sJESubject);
            sList.Add("sDocuRemark=" + BOhead.sJERemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);

            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "JE", sLayout);

            getDetailParameterList(BOhead, sList, Amt);

            Amt.addAmountToParamater(sList);

            return sList;

        }

        /// <summary>
        /// Groups lines by job code. Each non-empty code is added to JobList once, and the group
        /// sums are added to Amt. Credits are summed as negated amounts, so credits of 30 and 20
        /// add -50 to Amt.Credit.
        /// </summary>
        public void getDetailParameterList(JE BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> JobList = new List<string>();

            string Sql;
            Sql = "SELECT sJobCode AS DetailJob,";
            Sql += Environment.NewLine + "SUM(CASE WHEN isDebit = 1 THEN nJEDtlAAmt ELSE 0 END) AS DetailADebit, ";
            Sql += Environment.NewLine + "SUM(CASE WHEN isDebit = 0 THEN -nJEDtlAAmt ELSE 0 END) AS DetailACredit ";
            Sql += Environment.NewLine + "FROM jalrabexJEDtl";
            Sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND sJENum = '" + sqlText(BOhead.sJENum) + "'";
            Sql += Environment.NewLine + "GROUP BY sJobCode";

            DataSet ds = JALRABEXUtility.getDataSet(Sql, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"].ToString() != "" && !JobList.Contains(dr["DetailJob"].ToString())) JobList.Add(dr["DetailJob"].ToString());

                Amt.Debit += JALRABEXConvert.ToDecimal(dr["DetailADebit"]);
                Amt.Credit += JALRABEXConvert.ToDecimal(dr["DetailACredit"]);
            }

            JALRABEXUtility.getJobList(sList, JobList);

        }


        /// <summary>
        /// The log variant also filters on iJE_id, because all revisions of an entry share the same
        /// company and number.
        /// </summary>
        public DataSet dsReportDetail(JE_Log BOhead, string sType, string sQueryCode)
        {
            string Sql;

            Sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);
            if (Sql == "" || Sql == "_01_") return dsReportDetail(BOhead.iJE_id, true);

            Sql = Sql.Replace("@Condition", " WHERE jalrabexJEDtl_Log.sCompanyCode = '" + sqlText(BOhead.sCompanyCode) + "' AND jalrabexJEDtl_Log.sJENum = '" + sqlText(BOhead.sJENum) + "' AND jalrabexJEDtl_Log.iJE_id = " + BOhead.iJE_id + " ");
            return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(Sql, false), false, "");
        }

        /// <summary>
        /// Same parameters as the JE overload, but the totals come from the log detail rows of this
        /// revision.
        /// </summary>
        public List<string> ReportParameterList(JE_Log BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sJENum);
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtJEDate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuSubject=" + BOhead.sJESubject);
            sList.Add("sDocuRemark=" + BOhead.sJERemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);

            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "JE", sLayout);

            getDetailParameterList(BOhead, sList, Amt);

            Amt.addAmountToParamater(sList);

            return sList;

        }

        /// <summary>
        /// Filters only on iJE_id, which on log detail rows is the log header key, so the totals
        /// cover exactly one revision.
        /// </summary>
        public void getDetailParameterList(JE_Log BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> JobList = new List<string>();

            string Sql;
            Sql = "SELECT sJobCode AS DetailJob,";
            Sql += Environment.NewLine + "SUM(CASE WHEN isDebit = 1 THEN nJEDtlAAmt ELSE 0 END) AS DetailADebit, ";
            Sql += Environment.NewLine + "SUM(CASE WHEN isDebit = 0 THEN -nJEDtlAAmt ELSE 0 END) AS DetailACredit ";
            Sql += Environment.NewLine + "FROM jalrabexJEDtl_Log";
            Sql += Environment.NewLine + "WHERE iJE_id = " + BOhead.iJE_id;
            Sql += Environment.NewLine + "GROUP BY sJobCode";

            DataSet ds = JALRABEXUtility.getDataSet(Sql, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"].ToString() != "" && !JobList.Contains(dr["DetailJob"].ToString())) JobList.Add(dr["DetailJob"].ToString());

                Amt.Debit += JALRABEXConvert.ToDecimal(dr["DetailADebit"]);
                Amt.Credit += JALRABEXConvert.ToDecimal(dr["DetailACredit"]);
            }

            JALRABEXUtility.getJobList(sList, JobList);

        }
        #region "Import function"
        /// <summary>
        /// Reads only the first pending import row (status '0') of the requested kind. Its header
        /// is copied onto this object and its lines into DtlList. Returns false, with this object
        /// and DtlList left as they were, when nothing is pending.
        /// </summary>
        public bool getNextImport(bool isOpen)
        {
            Import.WhereFilter = JE_ImportDC.WhereFilters.VALNOLIAWhereCustom;
            if (isOpen)
                Import.VALNOLIAWhereCustom = "WHERE isJEOpen = 1 AND sImportStatus = '0'";
            else
                Import.VALNOLIAWhereCustom = "WHERE isJEOpen = 0 AND sImportStatus = '0'";

            Import.Open(false);
            // Import stays on this row so setImportStatus can update it later.
            if (!Import.Read()) return false;

            JALRABEXUtility.CloneDCObj(Import, this);

            DtlList.Clear();
            int i = 0;

            JEDtl_Import DtlImport = new JEDtl_Import(cnSQL);
            DtlImport.WhereFilter = JEDtl_ImportDC.WhereFilters.ISCDWhereCustom;
            DtlImport.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + sqlText(Import.sCompanyCode) + "' AND sJENum = '" + sqlText(Import.sJENum) + "'";
            DtlImport.Open(false);
            while (DtlImport.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(DtlImport, DtlList[i]);
                i++;
            }

            return true;
        }

        /// <summary>
        /// Marks the row read by the last successful getNextImport with status 1, so the next
        /// getNextImport moves past it; it should follow a save of that row.
        /// </summary>
        public void setImportStatus()
        {
            Import.sImportStatus = "1";
            Import.UpdateByPK(Import.iJE_id);
        }
        #endregion

        /// <summary>
        /// Lists every non-void entry of the current company as id and number pairs, sorted by
        /// document number.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            JE BO = new JE(cnSQL);
            BO.WhereFilter = JEDC.WhereFilters.VALNOLIAWhereCustom;
            BO.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND isJEVoid = 0 ";
            BO.OrderByFilter = JEDC.OrderByFilters.VALNOLIAOrderByCustom;
            BO.VALNOLIAOrderByCustom = " sJENum ";

            BO.Open(false);

            System.Collections.ArrayList eArray = new System.Collections.ArrayList();

            while (BO.Read())
                eArray.Add(new JALRABEXListItem(BO.iJE_id, BO.sJENum));

            return (JALRABEXListItem[])eArray.ToArray(typeof(JALRABEXListItem));
        }
        
        /// <summary>
        /// Used for lines held in memory. The parameterless constructor is used when copying rows
        /// in, and the header's save methods set the company, number and stamps.
        /// </summary>
        public class DtlBO : JEDtl
        {
            public DtlBO() : base() { }
            public DtlBO(SqlConnection cn) : base(cn) { }
        }
    }
}
