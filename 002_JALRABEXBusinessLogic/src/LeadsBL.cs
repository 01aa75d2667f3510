/*
 * Loads and saves a lead together with its notes and tasks, which are held in the notes and tasks
 * lists and linked to the lead through sLeadsId. LoadByPK fills both lists after loading the lead.
 * The save methods queue the lead and each child on one VALNOLIATransaction so they all execute
 * together. Updates replace the children as a whole: all stored notes and tasks of the lead are
 * queued for deletion, then the current list contents are queued as inserts. loadDsGridList fills
 * dtGridList with the current company's leads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLogic
{
    public class LeadsBL:Leads
    {
        #region variable and declare
        public DataTable dtGridList;
        public DataSet dsGridList;
        public List<int> dsGridListWidth;
        public List<LeadsNote> notes = new List<LeadsNote>();
        public List<LeadsTask> tasks = new List<LeadsTask>();
        SqlConnection cnSQL;
        #endregion

        public LeadsBL(SqlConnection cn) : base(cn)
        {
            cnSQL = cn;
            dsGridList = JALRABEXUtility.createDataSet(new String[] { "Id", "Name", "Company", "Contact", "Email" });
            dsGridListWidth = new List<int>();
            dsGridListWidth.Add(0); dsGridListWidth.Add(80); dsGridListWidth.Add(120); dsGridListWidth.Add(120); dsGridListWidth.Add(140); dsGridListWidth.Add(0);
        }
        #region Data Loading
        public void resetConnection() { }
        /// <summary>
        /// The inner query is limited to the current company, with quotes doubled and a null code
        /// read as empty. The left joins keep leads that have no business partner or location,
        /// leaving company, contact and email null. The location join needs both the BP code and
        /// the location code to match. sWhere is appended after the outer alias a, so it must be
        /// empty or a complete clause over Id, sName, sCompany, sContact and sEmail.
        /// </summary>
        public void loadDsGridList(String sWhere, bool isOpen)
        {
            string sSQL = "SELECT Id, sName, sCompany, sContact, sEmail FROM (";
            sSQL += Environment.NewLine + "SELECT iLeads_id AS Id, a.sLeadsName AS sName, b.sBPName AS sCompany, c.sBPLocationContact AS sContact, c.sBPLocationEmail AS sEmail";
            sSQL += Environment.NewLine + "FROM jalrabexLeads a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP b ON a.sBPCode = b.sBPCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBPLocation c ON a.sBPCode = c.sBPCode AND a.sBPLocationCode = c.sBPLocationCode";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = N'" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "'";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + sWhere;
            sSQL += Environment.NewLine + "ORDER BY Id DESC";
            dtGridList = JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// After the base load, notes and tasks are opened by this lead's sLeadsId. Each row is
        /// copied with CloneDCObj into a new object, so the lists hold separate instances rather
        /// than the reader object that Read advances. Both lists are cleared first, so a reload
        /// replaces their contents instead of appending. index always equals the position of the
        /// item just added.
        /// </summary>
        public override void LoadByPK(Int32 intId)
        {
            base.LoadByPK(intId);
            LeadsNote note = new LeadsNote(cnSQL);
            note.sLeadsId = this.sLeadsId;
            note.WhereFilter = LeadsNote.WhereFilters.sLeadsId;
            note.Open(false);

            LeadsTask task = new LeadsTask(cnSQL);
            task.sLeadsId = this.sLeadsId;
            task.WhereFilter = LeadsTask.WhereFilters.sLeadsId;
            task.Open(false);

            notes.Clear();
            int index = 0;
            while (note.Read())
            {
                notes.Add(new LeadsNote());
                JALRABEXUtility.CloneDCObj(note, notes[index]);

                index++;
            }

            tasks.Clear();
            index = 0;
            while (task.Read())
            {
                tasks.Add(new LeadsTask());
                JALRABEXUtility.CloneDCObj(task, tasks[index]);

                index++;
            }

        }

        #endregion

        #region Transaction

        #region main
        /// <summary>
        /// Takes a new primary key for the lead, but children are linked by sLeadsId, so that value
        /// must already be set. Every note and task gets the lead's dtLastUpdate_dt and
        /// sLastUpdate_id as both insert and update stamps, so the caller must fill these first.
        /// </summary>
        public void tranInsert()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Insert;
            this.iLeads_id = base.GetNewPrimaryKey();
            this.iConcurrency_id = 1;
            tran.Add(this);

            foreach (LeadsNote note in notes)
            {
                note.TransType = VALNOLIATransTypeEnum.Insert;
                note.sLeadsId = this.sLeadsId;
                note.dtInsert_dt = this.dtLastUpdate_dt;
                note.sInsert_id = this.sLastUpdate_id;
                note.dtLastUpdate_dt = this.dtLastUpdate_dt;
                note.sLastUpdate_id = this.sLastUpdate_id;
                note.iConcurrency_id = 1;

                tran.Add(note);
            }

            foreach (LeadsTask task in tasks)
            {
                task.TransType = VALNOLIATransTypeEnum.Insert;
                task.sLeadsId = this.sLeadsId;
                task.dtInsert_dt = this.dtLastUpdate_dt;
                task.sInsert_id = this.sLastUpdate_id;
                task.dtLastUpdate_dt = this.dtLastUpdate_dt;
                task.sLastUpdate_id = this.sLastUpdate_id;
                task.iConcurrency_id = 1;

                tran.Add(task);
            }

            tran.Execute();
        }

        /// <summary>
        /// The delete of all stored notes for the lead is queued before the note inserts, and the
        /// same holds for tasks, so the lists become the complete set of children. A child with a
        /// non-empty sInsert_id keeps its original insert stamps. A child whose sInsert_id is empty
        /// gets the lead's last-update values. Each child's concurrency id is reset to 1 because it
        /// is written as a new row.
        /// </summary>
        public void tranUpdate()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Update;
            tran.Add(this);

            DeleteNote(tran, this.sLeadsId);

            foreach (LeadsNote note in notes)
            {
                note.TransType = VALNOLIATransTypeEnum.Insert;
                note.sLeadsId = this.sLeadsId;
                if (note.sInsert_id == "")
                {
                    note.dtInsert_dt = this.dtLastUpdate_dt;
                    note.sInsert_id = this.sLastUpdate_id;
                }
                note.dtLastUpdate_dt = this.dtLastUpdate_dt;
                note.sLastUpdate_id = this.sLastUpdate_id;
                note.iConcurrency_id = 1;

                tran.Add(note);
            }

            DeleteTask(tran, this.sLeadsId);

            foreach (LeadsTask task in tasks)
            {
                task.TransType = VALNOLIATransTypeEnum.Insert;
                task.sLeadsId = this.sLeadsId;
                if (task.sInsert_id == "")
                {
                    task.dtInsert_dt = this.dtLastUpdate_dt;
                    task.sInsert_id = this.sLastUpdate_id;
                }
                task.dtLastUpdate_dt = this.dtLastUpdate_dt;
                task.sLastUpdate_id = this.sLastUpdate_id;
                task.iConcurrency_id = 1;

                tran.Add(task);
            }

            tran.Execute();
        }

        /// <summary>
        /// Queues the deletes for all notes and tasks of the lead before the delete of the lead
        /// itself, each matched by sLeadsId rather than by primary key, then executes them as one
        /// transaction.
        /// </summary>
        public void tranDelete()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            DeleteNote(tran, this.sLeadsId);
            DeleteTask(tran, this.sLeadsId);

            Leads leads = new Leads(cnSQL);
            leads.TransType = VALNOLIATransTypeEnum.Delete;
            leads.sLeadsId = this.sLeadsId;
            leads.WhereFilter = Leads.WhereFilters.sLeadsId;
            tran.Add(leads);

            tran.Execute();
        }
        #endregion

        /// <summary>
        /// Only queues a delete that matches every note with the given lead id; nothing runs until
        /// the caller executes the transaction.
        /// </summary>
        private void DeleteNote(VALNOLIATransaction tran, String sId)
        {
            LeadsNote note = new LeadsNote(cnSQL);
            note.TransType = VALNOLIATransTypeEnum.Delete;
            note.sLeadsId = sId;
            note.WhereFilter = LeadsNote.WhereFilters.sLeadsId;
            tran.Add(note);
        }
        private void DeleteTask(VALNOLIATransaction tran, String sId)
        {
            LeadsTask task = new LeadsTask(cnSQL);
            task.TransType = VALNOLIATransTypeEnum.Delete;
            task.sLeadsId = sId;
            task.WhereFilter = LeadsTask.WhereFilters.sLeadsId;
            tran.Add(task);
        }
        #region log
        /// <summary>
        /// Copies this lead's fields into a new IV_Log row and takes its key up front. PKGenerate
        /// is turned off so the insert keeps that key, which is then returned. iModify is stored as
        /// the row's modify id, and both the insert and update stamps come from the lead's
        /// last-update fields. The row is only queued on tran and is written when tran executes.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            IV_Log iv = new IV_Log(cnSQL);

            iv.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, iv);
            iv.iIV_id = iv.GetNewPrimaryKey();
            iv.PKGenerate = false;//do not auto generate pk
            iv.iModify_id = iModify;
            iv.dtInsert_dt = this.dtLastUpdate_dt;
            iv.sInsert_id = this.sLastUpdate_id;
            iv.dtLastUpdate_dt = this.dtLastUpdate_dt;
            iv.sLastUpdate_id = this.sLastUpdate_id;
            tran.Add(iv);

            return iv.iIV_id;
        }
        #endregion
        #endregion
    }
}
