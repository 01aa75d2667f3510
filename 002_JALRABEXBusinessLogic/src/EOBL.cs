/*
 * Adds list loading and save logic to the EO record class, using the SqlConnection passed to the
 * constructor for every query and transaction. The loaders fill dtGridList with id, date, number
 * and reference rows for a grid whose columns and widths the constructor sets up. Saves go through
 * VALNOLIATransaction. Inserts take a new primary key, updates first reload the stored record to
 * check the concurrency id and document number, and cancel deletes by key. loadSampleList returns
 * id and number pairs for the current company's records that are not voided.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    public class EOBL : EO
    {
        #region variable and declare
        public DataTable dtGridList;
        public DataSet dsGridList;
        public List<int> dsGridListWidth;
        #endregion

        #region DtlBO
        /// <summary>
        /// Detail-line type that wraps EODtl with the same two constructors; DtlList holds
        /// instances of it.
        /// </summary>
        public class DtlBO : EODtl
        {
            public DtlBO() { }
            public DtlBO(SqlConnection cn) : base(cn) { }
        }
        #endregion

        public List<DtlBO> DtlList = new List<DtlBO>();

        DataRow drChart;

        SqlConnection cnSQL;
        public EOBL(SqlConnection cn) : base(cn)
        {
            cnSQL = cn;
            dsGridList = JALRABEXUtility.createDataSet(new String[] { "Id", "Date|DateTime", "Document", "Ref. No" });
            dsGridListWidth = new List<int>();
            // One width per grid column in the order given above: Id and Ref. No get 0, Date gets
            // 80 and Document gets 120.
            dsGridListWidth.Add(0); dsGridListWidth.Add(80); dsGridListWidth.Add(120); dsGridListWidth.Add(0);
        }
        #region Data Loading
        public void resetConnection() { }
        public void loadDsGridList(String sWhere)
        {
            // The text from getFormbaseGrdListRecordCount goes directly after SELECT and before
            // Id. sWhere is appended verbatim after the derived table z, so it must be empty or a
            // complete clause that uses the aliases Id, dtDate, sDocu and sRef.
            string sSQL = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sRef";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT iEO_id AS Id, dtEODate AS dtDate, sEONum AS sDocu, sEORef AS sRef";
            sSQL += Environment.NewLine + "  FROM jalrabexEO";
            sSQL += Environment.NewLine + ") z";
            sSQL += Environment.NewLine + sWhere;
            // Newest dates come first, and rows with the same date are ordered by descending Id.
            sSQL += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sSQL, false);
        }
        public void loadDsGridList(String sWhere, bool isOpen, bool hasAmt, bool hasDetail, bool hasEmployee, bool hasAddress, bool hasRefAddr1, bool hasRefAddr2)
        {
            string sSQL = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sRef";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT iEO_id AS Id, dtEODate AS dtDate, sEONum AS sDocu, sEORef AS sRef";
            sSQL += Environment.NewLine + "  FROM jalrabexEO";
            sSQL += Environment.NewLine + ") z";
            sSQL += Environment.NewLine + sWhere;
            sSQL += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            dtGridList = JALRABEXUtility.getDataTable(sSQL, false);
        }

        public override void LoadByPK(Int32 intId)
        {
            base.LoadByPK(intId);
        }


        #endregion

        #region Transaction

        public void tranInsert(String sRunName)
        {
            tranInsert(sRunName, false);
        }

        /// <summary>
        /// Queues this record as a single insert with a fresh key from GetNewPrimaryKey and
        /// concurrency id 1, then executes the transaction.
        /// </summary>
        public void tranInsert(String sRunName, bool isInterface)
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            this.TransType = VALNOLIATransTypeEnum.Insert;
            this.iEO_id = base.GetNewPrimaryKey();
            this.iConcurrency_id = 1;
            tran.Add(this);
            tran.Execute();
        }

        /// <summary>
        /// Reloads the stored row and rejects the save, each case with its own error code, when
        /// iConcurrency_id no longer matches or the document number differs. The record is queued
        /// for update. If isInfoModified finds it equal to the stored row, the method returns
        /// before Execute and nothing is written.
        /// </summary>
        public void tranUpdate()
        {
            DateTime[] dtACC = new DateTime[2];
                EO eo = new EO(cnSQL);
                eo.LoadByPK(this.iEO_id);
                if (eo.iConcurrency_id != iConcurrency_id)
                    throw new Exception("Transaction was updated by another user concurrently. [cx001]");
                if (eo.sEONum != this.sEONum)
                    throw new Exception("Invalid Document Number. [001]");
                VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
                this.TransType = VALNOLIATransTypeEnum.Update;
                tran.Add(this);
            if (!isInfoModified()) { return; }
            else
            {
                if (eo.sEONum != this.sEONum)
                    throw new Exception("Invalid Document Number. [002]");
            }
            tran.Execute();
        }

        /// <summary>
        /// Deletes the row by key at once through a fresh EO, without a VALNOLIATransaction or the
        /// concurrency check done in tranUpdate.
        /// </summary>
        public void tranCancel()
        {
            EO eo = new EO(cnSQL);
            eo.DeleteByPK(this.iEO_id);
        }

        /// <summary>
        /// Writes the current field values as an update without reloading or checking concurrency,
        /// so whatever state the caller has set is saved as is.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            this.TransType = VALNOLIATransTypeEnum.Update;
            tran.Add(this);
            tran.Execute();
        }

        /// <summary>
        /// Loads the stored row again and reports a change when compareDCObjSame says the two
        /// objects differ.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModify = false;
            EO oldInfo = new EO(cnSQL);
            oldInfo.LoadByPK(this.iEO_id);
            isModify = !JALRABEXUtility.compareDCObjSame(oldInfo, this);
            return isModify;
        }
        #endregion


        #region GenKey

        /// <summary>
        /// Reads the current company's records that have isEOVoid = 0, in sEONum order. Single
        /// quotes in the company code are doubled so the SQL literal stays valid, and a null
        /// company code becomes an empty string. Each row becomes a JALRABEXListItem of id and
        /// number.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            EO p = new EO(cnSQL);
            p.WhereFilter = EO.WhereFilters.VALNOLIAWhereCustom;
            p.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND isEOVoid = 0 ";
            p.OrderByFilter = EO.OrderByFilters.VALNOLIAOrderByCustom;
            p.VALNOLIAOrderByCustom = " sEONum ";
            p.Open(false);
            ArrayList oList = new ArrayList();
            while (p.Read())
                oList.Add(new JALRABEXListItem(p.iEO_id, p.sEONum));

            return (JALRABEXListItem[])oList.ToArray(typeof(JALRABEXListItem));
        }
        #endregion
    }


}
