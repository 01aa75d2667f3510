/*
 * Reads and writes one document type made of a header row and its detail lines. The header is held
 * by the base PI class and the lines by DtlList. The list queries fill dtGridList for a grid, and
 * LoadByPK or LoadByPK_Log fill this object and DtlList from the live or log tables. The tran
 * methods queue the header, a fresh set of lines and a matching log copy into one
 * VALNOLIATransaction and then call Execute. The report methods return line datasets and
 * name=value parameter lists. LogAdd must run before insertDetails, because every detail log row
 * points at the key that LogAdd returns.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// Extends the generated PI record with list, load, save and report logic. The inherited fields
    /// (sCompanyCode, sPINum, iPI_id, iConcurrency_id and the update stamps) are the state that
    /// every method below reads or writes.
    /// </summary>
    public class PIBL : JALRABEX.BusinessLayer.PI
    {
        /// <summary>
        /// Result table of the most recent loadDsGridList or loadDsGridList_Log call; each call
        /// replaces it.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Column layout for the list grid, built once in the constructor from the six column specs
        /// passed to createDataSet.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Widths that pair by position with the six dsGridList columns, so Id and Voided get width
        /// 0 and Date gets 80.
        /// </summary>
        public List<int> dsGridListWidth;

        /// <summary>
        /// Detail lines of the current document. LoadByPK and LoadByPK_Log refill it, and
        /// insertDetails writes every entry in it.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();
        /// <summary>
        /// Connection kept so each helper record created in this class (PI, PIDtl, the log types,
        /// the document number) uses the same connection as the base.
        /// </summary>
        private SqlConnection cnSQL;

        public PIBL(SqlConnection cn)
            : base(cn)
        {
            this.cnSQL = cn;

            // The order of these names must match the widths added below, because the two lists
            // are paired by index.
            this.dsGridList = JALRABEXUtility.createDataSet(new string[] { 
                "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided" 
            });
            this.dsGridListWidth = new List<int>();
            // Widths in column order: Id 0, Date 80, Document 120, Ref. No 120, Name 140, Voided
            // 0.
            this.dsGridListWidth.Add(0); this.dsGridListWidth.Add(80); this.dsGridListWidth.Add(120); this.dsGridListWidth.Add(120); this.dsGridListWidth.Add(140); this.dsGridListWidth.Add(0); 
        }

        public void resetConnection()
        {

        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal, as every query in this class
        /// builds. Each quote is doubled, so ab'c becomes ab''c, and null becomes an empty literal.
        /// </summary>
        private static string SqlQuote(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds the full list query with every join always present. The inner SELECT z exposes
        /// columns such as sSubject, sEmpName, sDescription, sJobCode and sAddr that the outer
        /// SELECT does not return. Those columns can be reached only through the caller's sWhere
        /// text. sWhere is inserted between ") z" and GROUP BY, so it must be empty or begin with
        /// WHERE.
        /// </summary>
        public void loadDsGridList(string sWhere)
        {
            string sql;

            // Whatever text getFormbaseGrdListRecordCount returns is placed straight after SELECT,
            // ahead of the Id column.
            sql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sql = sql + Environment.NewLine + "FROM (";
            sql = sql + Environment.NewLine + "  SELECT iPI_id AS Id, dtPIDate AS dtDate, a.sPINum AS sDocu, a.sBPCode, sBPName,";
            sql = sql + Environment.NewLine + "  sPIRef AS sRef, sPISubject AS sSubject, sCurrencyCode AS sCurrency,";
            sql = sql + Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            sql = sql + Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            // Turns the void flag into 'X' or an empty string, so the Voided grid column shows a
            // mark and not a boolean.
            sql = sql + Environment.NewLine + "  CASE WHEN isPIVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            sql = sql + Environment.NewLine + "  sPIDtlDescription AS sDescription, sJobCode, sPIDtlRemark AS sRemark,";
            sql = sql + Environment.NewLine + "  nAmt, nGst, nTotal,";
            // ISNULL on each line keeps one missing address line from making the whole
            // concatenation NULL. The three lines are joined with no separator.
            sql = sql + Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr";
            sql = sql + Environment.NewLine + "  FROM jalrabexPI a";
            // Joining the detail table gives one row per line, so a header with three lines
            // appears three times inside z. The outer GROUP BY folds them back into one row.
            sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexPIDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sPINum = b.sPINum";
            sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            sql = sql + Environment.NewLine + "  LEFT OUTER JOIN (";
            // Header totals come from this per-document SUM and not from the joined lines, so the
            // repeated rows from the detail join do not multiply the amounts.
            sql = sql + Environment.NewLine + "    SELECT sCompanyCode, sPINum, SUM(nPIDtlTAmt) AS nAmt, SUM(nPIDtlTGst) AS nGst, SUM(nPIDtlTTotal) AS nTotal";
            sql = sql + Environment.NewLine + "    FROM jalrabexPIDtl GROUP BY sCompanyCode, sPINum";
            sql = sql + Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sPINum = f.sPINum";
            // Limits the list to the signed-in company before the caller's filter is applied.
            sql = sql + Environment.NewLine + "  WHERE a.sCompanyCode = '" + SqlQuote(CurrentAccess.sCompanyCode) + "'";
            sql = sql + Environment.NewLine + ") z";
            sql = sql + Environment.NewLine + sWhere;
            // Every output column is grouped, which acts as a DISTINCT. This is what collapses the
            // per-line duplicates back to one row per document.
            sql = sql + Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            // Newest date first, and Id DESC breaks ties between documents on the same date.
            sql = sql + Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            this.dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Same output columns as the simpler overload, but each optional join is added only when
        /// its flag is set. When a flag is off, the matching column is still produced as '' or 0.
        /// This keeps the column names valid for any sWhere text that refers to them, at the cost
        /// of matching nothing useful.
        /// </summary>
        public void loadDsGridList(string sWhere, bool hasAmt, bool hasDetail, bool hasEmployee, bool hasAddress, bool hasRefAddr1, bool hasRefAddr2)
        {
            string sql;

            sql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sql = sql + Environment.NewLine + "FROM (";
            sql = sql + Environment.NewLine + "  SELECT iPI_id AS Id, dtPIDate AS dtDate, a.sPINum AS sDocu, a.sBPCode, sBPName,";
            sql = sql + Environment.NewLine + "  sPIRef AS sRef, sPISubject AS sSubject, sCurrencyCode AS sCurrency,";
            sql = sql + Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5,";
            sql = sql + Environment.NewLine + "  CASE WHEN isPIVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            // Totals are fetched when detail lines are requested too, because the detail join
            // alone would not give per-document sums. With both flags off, nAmt, nGst and nTotal
            // are all 0.
            if (hasAmt | hasDetail)
                sql = sql + Environment.NewLine + "  nAmt, nGst, nTotal,";
            else
                sql = sql + Environment.NewLine + "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,";
            // sEmpCode always comes from the header, so only the employee name needs the extra
            // join.
            if (hasEmployee)
                sql = sql + Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            else
                sql = sql + Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,";
            if (hasDetail)
                sql = sql + Environment.NewLine + "  sPIDtlDescription AS sDescription, sJobCode, sPIDtlRemark AS sRemark,";
            else
                sql = sql + Environment.NewLine + "  '' AS sDescription, '' AS sJobCode, '' AS sRemark,";
            if (hasAddress)
                sql = sql + Environment.NewLine + "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr,";
            else
                sql = sql + Environment.NewLine + "  '' AS sAddr,";
            // sRefAddr1 and sRefAddr2 are built from the header's second and third location codes,
            // through their own aliases of the location table.
            if (hasRefAddr1)
                sql = sql + Environment.NewLine + "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1,";
            else
                sql = sql + Environment.NewLine + "  '' AS sRefAddr1,";
            if (hasRefAddr2)
                sql = sql + Environment.NewLine + "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2";
            else
                sql = sql + Environment.NewLine + "  '' AS sRefAddr2";
            sql = sql + Environment.NewLine + "  FROM jalrabexPI a";
            sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            if (hasEmployee)
                sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            if (hasAddress)
                sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            if (hasRefAddr1)
                sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode";
            if (hasRefAddr2)
                sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode";
            // Adding this join repeats each document once per line, so hasDetail relies on the
            // outer GROUP BY below to restore one row per document.
            if (hasDetail)
                sql = sql + Environment.NewLine + "  LEFT OUTER JOIN jalrabexPIDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sPINum = b.sPINum";
            // Must stay in step with the nAmt/nGst/nTotal choice above. Those columns refer to
            // alias f only when this block is added.
            if (hasAmt | hasDetail)
            {
                sql = sql + Environment.NewLine + "  LEFT OUTER JOIN (";
                sql = sql + Environment.NewLine + "    SELECT sCompanyCode, sPINum, SUM(nPIDtlTAmt) AS nAmt, SUM(nPIDtlTGst) AS nGst, SUM(nPIDtlTTotal) AS nTotal";
                sql = sql + Environment.NewLine + "    FROM jalrabexPIDtl GROUP BY sCompanyCode, sPINum";
                sql = sql + Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sPINum = f.sPINum";
            }
            sql = sql + Environment.NewLine + "  WHERE a.sCompanyCode = '" + SqlQuote(CurrentAccess.sCompanyCode) + "'";
            sql = sql + Environment.NewLine + ") z";
            sql = sql + Environment.NewLine + sWhere;
            sql = sql + Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sql = sql + Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";

            this.dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Lists every saved log version of the document currently loaded, using its sCompanyCode
        /// and sPINum. LoadByPK or equivalent must have set those first. iModify_id is returned
        /// under the isVoid name, so the standard grid columns show the version number in the
        /// Voided slot.
        /// </summary>
        public void loadDsGridList_Log()
        {
            string sql;

            sql = "SELECT a.iPI_id AS Id, dtPIDate AS dtDate, sPINum AS sDocu, a.sBPCode, sBPName,";
            sql = sql + Environment.NewLine + "sPIRef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid";
            sql = sql + Environment.NewLine + "FROM jalrabexPI_Log a";
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN (";
            // Log lines are linked to a log header by iPI_id, the key LogAdd generated, so totals
            // are grouped per version.
            sql = sql + Environment.NewLine + "  SELECT iPI_id, SUM(nPIDtlTAmt) AS nAmt, SUM(nPIDtlTGst) AS nGst, SUM(nPIDtlTTotal) AS nTotal";
            sql = sql + Environment.NewLine + "  FROM jalrabexPIDtl_Log GROUP BY iPI_id";
            sql = sql + Environment.NewLine + ") b on a.iPI_id = b.iPI_id";
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sql = sql + Environment.NewLine + "WHERE sCompanyCode = '" + SqlQuote(base.sCompanyCode) + "' AND sPINum = '" + SqlQuote(base.sPINum) + "'";
            // Rows are ordered by version number, so the first row is the version written with
            // iModify_id 1 by tranInsert.
            sql = sql + Environment.NewLine + "ORDER BY iModify_id";

            this.dtGridList = JALRABEXUtility.getDataTable(sql, false);
        }

        /// <summary>
        /// Loads the header through the base class, then refills DtlList with that document's
        /// lines. The lines are matched on company and document number and sorted by iPIDtl_id,
        /// which gives a stable order that isInfoModified also depends on.
        /// </summary>
        public override void LoadByPK(int intId)
        {
            base.LoadByPK(intId);

            PIDtl BOdtl = new PIDtl(this.cnSQL);
            BOdtl.sPINum = base.sPINum;
            BOdtl.sCompanyCode = base.sCompanyCode;
            BOdtl.WhereFilter = PIDtl.WhereFilters.FK_jalrabexPIDtl_jalrabexPI;
            BOdtl.OrderByFilter = PIDtl.OrderByFilters.VALNOLIAOrderByCustom;
            BOdtl.VALNOLIAOrderByCustom = "iPIDtl_id";
            BOdtl.Open(false);
            // DtlList is cleared only after the header load, so a failed base load leaves the
            // previous lines in place.
            this.DtlList.Clear();
            // x stays equal to DtlList.Count - 1 after each Add, so DtlList[x] is always the line
            // just appended.
            int x = 0;
            while (BOdtl.Read())
            {
                DtlList.Add(new DtlBO());
                // Each reader row is copied into a separate DtlBO, so later Read calls do not
                // overwrite lines already collected.
                JALRABEXUtility.CloneDCObj(BOdtl, DtlList[x]);
                x++;
            }
        }

        /// <summary>
        /// Loads one saved version. intId is a log header key as returned by LogAdd, not a live
        /// document id. The log header is cloned onto this object, so the inherited fields then
        /// hold that version's values, and its lines are read by that same key.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            PI_Log BOhead = new PI_Log(this.cnSQL);
            BOhead.LoadByPK(intId);

            JALRABEXUtility.CloneDCObj(BOhead, this);

            PIDtl_Log BOdtl = new PIDtl_Log(this.cnSQL);
            BOdtl.iPI_id = intId;
            BOdtl.SelectFilter = PIDtl_Log.SelectFilters.All;
            BOdtl.WhereFilter = PIDtl_Log.WhereFilters.iPI_id;
            BOdtl.OrderByFilter = PIDtl_Log.OrderByFilters.ISCDOrderByCustom;
            BOdtl.VALNOLIAOrderByCustom = "iPIDtl_id";
            BOdtl.Open(false);
            this.DtlList.Clear();
            int x = 0;
            while (BOdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(BOdtl, DtlList[x]);
                x++;
            }
        }

        /// <summary>
        /// Saves a new document. It takes the next number for the given run name, queues the header
        /// with concurrency 1, queues a log header at version 1, then queues each line with its log
        /// row. The number counter update is added last so it goes into the same transaction as the
        /// rows that use the number.
        /// </summary>
        public void tranInsert(string sRunName)
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(this.cnSQL, CurrentAccess.iCommandTimeout);
            JALRABEXDocuNum oDocuNum = new JALRABEXDocuNum(this.cnSQL, base.sCompanyCode, "PI", sRunName);

            base.TransType = VALNOLIATransTypeEnum.Insert;
            // The number is assigned before tran.Add and before the lines are stamped, so the
            // header, every line and both logs carry the same sPINum.
            base.sPINum = oDocuNum.getDocumentNumber();
            base.iConcurrency_id = 1;
            tran.Add(this);

            // The key returned here becomes iPI_id on every detail log row written by
            // insertDetails.
            int Log_Id = this.LogAdd(tran, this.iConcurrency_id);

            this.insertDetails(tran, Log_Id);

            oDocuNum.updateDocuNum(tran);
            tran.Execute();
        }

        /// <summary>
        /// Saves edits to an existing document. It rejects the save when the stored concurrency id
        /// differs from the loaded one, or when the document number no longer matches. It then
        /// replaces all stored lines with DtlList and writes a log version one above the current
        /// concurrency id, for example 3 becomes 4.
        /// </summary>
        public void tranUpdate()
        {
            PI BO = new PI(this.cnSQL);
            BO.LoadByPK(base.iPI_id);
            // Checked before anything is queued, so a stale copy throws without adding any work to
            // a transaction.
            if (BO.iConcurrency_id != base.iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");
            if (BO.sPINum != base.sPINum)
                throw new Exception("Invalid Document Number. [001]");

            VALNOLIATransaction tran = new VALNOLIATransaction(this.cnSQL, CurrentAccess.iCommandTimeout);

            //delete 
            this.deleteDetails(tran);

            //add
            base.TransType = VALNOLIATransTypeEnum.Update;
            tran.Add(this);

            int Log_Id = this.LogAdd(tran, (short)(this.iConcurrency_id + 1));

            this.insertDetails(tran, Log_Id);

            // When neither the header nor any line differs from the database, the method returns
            // without calling Execute, so none of the queued work is run.
            if (!this.isInfoModified()) return;

            //to prevent someone else changed the doc num while the transaction is not complete
            if (BO.sPINum != base.sPINum)
                throw new Exception("Invalid Document Number. [002]");

            tran.Execute();

        }

        /// <summary>
        /// Voids the document. It queues removal of all its lines, sets the void flag and stamps
        /// the current time and user, then logs the header as the next version. No detail log rows
        /// are written, so that log version has no lines.
        /// </summary>
        public void tranCancel()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(this.cnSQL, CurrentAccess.iCommandTimeout);
            this.deleteDetails(tran);

            base.TransType = VALNOLIATransTypeEnum.Update;
            base.isPIVoid = true;
            base.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            base.sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);

            int Log_Id = this.LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }

        /// <summary>
        /// Clears the void flag and logs the header as the next version. Only the header row and
        /// its log row are queued; nothing is read from DtlList, so lines removed by tranCancel are
        /// not put back.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(this.cnSQL, CurrentAccess.iCommandTimeout);

            base.TransType = VALNOLIATransTypeEnum.Update;
            base.isPIVoid = false;
            tran.Add(this);

            int Log_Id = this.LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }

        /// <summary>
        /// Reports whether this object differs from the stored document. It first compares the
        /// header fields with compareDCObjSame. Only when the headers match does it load the stored
        /// lines in iPIDtl_id order and compare them with DtlList by position. A count mismatch,
        /// such as 3 stored lines against 2 in memory, counts as modified without any field
        /// comparison.
        /// </summary>
        private bool isInfoModified()
        {
            bool isMod = false;

            PI BO = new PI(this.cnSQL);
            BO.LoadByPK(base.iPI_id);

            isMod = !JALRABEXUtility.compareDCObjSame(BO, this);
            if (!isMod)
            {
                int ctr = 0;

                List<DtlBO> DtlList1 = new List<DtlBO>();
                PIDtl BOdtl1 = new PIDtl(this.cnSQL);
                // Uses the stored header's company and number, so the lines compared are the ones
                // currently in the database for this id.
                BOdtl1.sPINum = BO.sPINum;
                BOdtl1.sCompanyCode = BO.sCompanyCode;
                BOdtl1.WhereFilter = PIDtl.WhereFilters.FK_jalrabexPIDtl_jalrabexPI;
                BOdtl1.OrderByFilter = PIDtl.OrderByFilters.VALNOLIAOrderByCustom;
                BOdtl1.VALNOLIAOrderByCustom = "iPIDtl_id";
                BOdtl1.Open(false);
                while (BOdtl1.Read())
                {
                    DtlList1.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(BOdtl1, DtlList1[ctr]);
                    ctr++;
                }

                // Position-by-position comparison assumes DtlList is in the same iPIDtl_id order
                // that LoadByPK produces. A reordered list reports modified even if the set of
                // lines is the same.
                if (DtlList1.Count == DtlList.Count)
                {
                    ctr = DtlList1.Count;
                    for (int i = 0; i < ctr; i++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(DtlList1[i], DtlList[i]))
                        {
                            isMod = true;
                            break;
                        }
                    }
                }
                else
                    isMod = true;
            }

            return isMod;
        }

        /// <summary>
        /// Validates and queues every line in DtlList as a fresh insert, each followed by its log
        /// row under Log_Id. An item or job code check that returns a message throws at that line.
        /// Execute is then never reached, so lines queued earlier in the loop are not written.
        /// </summary>
        public void insertDetails(VALNOLIATransaction tran, int Log_Id)
        {
            foreach (DtlBO BOdtl in DtlList)
            {
                string tmp = JALRABEXUtility.checkItemCode(BOdtl.sItemCode);
                if (tmp != "")
                {
                    Exception ex = new Exception(tmp);
                    throw ex;
                }

                tmp = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
                if (tmp != "")
                {
                    Exception ex = new Exception(tmp);
                    throw ex;
                }

                // Always Insert, even during tranUpdate, because deleteDetails has already queued
                // removal of every stored line for the document.
                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                BOdtl.sCompanyCode = base.sCompanyCode;
                BOdtl.sPINum = base.sPINum;

                // The remark flag is recomputed from the item code on each save and is not taken
                // from the loaded value.
                BOdtl.isPIItemRemark = JALRABEXUtility.isItemRemark(BOdtl.sItemCode);

                // Line stamps copy the header's last update values, so the insert stamps are reset
                // to match the header on every save.
                BOdtl.dtInsert_dt = base.dtLastUpdate_dt;
                BOdtl.sInsert_id = base.sLastUpdate_id;
                BOdtl.dtLastUpdate_dt = base.dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = base.sLastUpdate_id;
                BOdtl.iConcurrency_id = 1;
                tran.Add(BOdtl);

                DtlLogAdd(tran, BOdtl, Log_Id);
            }

        }

        /// <summary>
        /// Queues one delete covering all lines of the stored document. Company and number come
        /// from a fresh load by iPI_id and not from this object. A document number changed in
        /// memory therefore still removes the lines saved under the old number.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran)
        {
            PI BO = new PI(this.cnSQL);
            BO.LoadByPK(base.iPI_id);
            PIDtl BOdtl = new PIDtl(this.cnSQL);
            BOdtl.TransType = VALNOLIATransTypeEnum.Delete;
            BOdtl.sCompanyCode = BO.sCompanyCode;
            BOdtl.sPINum = BO.sPINum;
            BOdtl.WhereFilter = PIDtl.WhereFilters.FK_jalrabexPIDtl_jalrabexPI;
            tran.Add(BOdtl);
        }

        /// <summary>
        /// Queues a copy of the current header into the log table as version iModify and returns
        /// its newly generated key. GetNewPrimaryKey is called up front and PKGenerate is turned
        /// off. This keeps the key fixed, so the detail log rows queued afterwards can reference it
        /// before the transaction runs.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            PI_Log BOlog = new PI_Log(this.cnSQL);
            BOlog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, BOlog);
            BOlog.iPI_id = BOlog.GetNewPrimaryKey();
            BOlog.PKGenerate = false;
            BOlog.iModify_id = iModify;
            BOlog.dtInsert_dt = base.dtLastUpdate_dt;
            BOlog.sInsert_id = base.sLastUpdate_id;
            BOlog.dtLastUpdate_dt = base.dtLastUpdate_dt;
            BOlog.sLastUpdate_id = base.sLastUpdate_id;
            tran.Add(BOlog);

            // Callers pass this key to insertDetails so each line log row joins back to this
            // header version.
            return BOlog.iPI_id;
        }

        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            PIDtl_Log BOdtlLog = new PIDtl_Log(this.cnSQL);
            BOdtlLog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, BOdtlLog);
            // Replaces the cloned line's own iPI_id with the log header key, which is the only
            // link from the line log to its version.
            BOdtlLog.iPI_id = log_id;

            BOdtlLog.dtInsert_dt = base.dtLastUpdate_dt;
            BOdtlLog.sInsert_id = base.sLastUpdate_id;
            BOdtlLog.dtLastUpdate_dt = base.dtLastUpdate_dt;
            BOdtlLog.sLastUpdate_id = base.sLastUpdate_id;
            tran.Add(BOdtlLog);
        }

        /// <summary>
        /// Builds the detail dataset for printing. An inner query computes per-line values from
        /// either the live tables or the log tables. An outer query chosen by sType then filters or
        /// merges the lines. Afterwards three columns are added in memory: a formatted quantity
        /// string and two boolean show flags.
        /// </summary>
        public DataSet dsReportDetail(String sType, int iId, bool isLog)
        {
            string sql = "SELECT iPIDtl_id AS DetailId, isPIInclusive AS DetailInclusive, nPIDtlPrice AS DetailUnitPrice,";
            sql = sql + Environment.NewLine + "sPIDtlSN AS DetailSN, sPIDtlDescription AS DetailDescription,";
            sql = sql + Environment.NewLine + "nPIDtlQty AS DetailQtyOld, sPIDtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal,";
            sql = sql + Environment.NewLine + "dtl.sItemCode AS DetailItem, '' AS DetailLot, '' AS DetailWarehouse, '' AS DetailLocation,";
            // For remark lines this returns the first two characters of the item group type, or ''
            // when the type is missing. Non-remark lines get NULL.
            sql = sql + Environment.NewLine + "CASE WHEN isPIItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus,";
            // Reads the third character of the group type, so a type whose third character is '1'
            // sets DetailShowQty to 1. DetailShowAmt below reads the fourth character in the same
            // way.
            sql = sql + Environment.NewLine + "CASE WHEN isPIItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty,";
            sql = sql + Environment.NewLine + "CASE WHEN isPIItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt,";
            // Amount before tax. Exclusive lines use the stored amount. Inclusive lines use the
            // stored taxed-amount value when the amount equals the line total; otherwise tax is
            // backed out. For example, 107 at 7% tax with 2 currency decimals gives ROUND(107 /
            // 1.07, 2) = 100.
            sql = sql + Environment.NewLine + "CASE WHEN isPIInclusive = 0 THEN nPIDtlAmount ELSE (CASE WHEN nPIDtlAmount - nPIDtlTTotal = 0 THEN nPIDtlTAmt ELSE ROUND(nPIDtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount,";
            // Amount after tax, the mirror of the line above. For an exclusive line of 100 at 7%
            // whose amount differs from TAmt, the result is ROUND(100 * 1.07, 2) = 107. When the
            // amount equals TAmt, the stored line total is used.
            sql = sql + Environment.NewLine + "CASE WHEN isPIInclusive = 1 THEN nPIDtlAmount ELSE (CASE WHEN nPIDtlAmount - nPIDtlTAmt = 0 THEN nPIDtlTTotal ELSE ROUND(nPIDtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst,";
            sql = sql + Environment.NewLine + "nPIDtlDiscPct AS DetailPercent, nPIDtlDiscAmt AS DetailDiscount,";
            sql = sql + Environment.NewLine + "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent,";
            sql = sql + Environment.NewLine + "nPIDtlTAmt AS DetailTAmt, nPIDtlTGst AS DetailTGst, nPIDtlTTotal AS DetailTTotal,";
            sql = sql + Environment.NewLine + "0 AS DetailAAmt, 0 AS DetailAGst, 0 AS DetailATotal,";
            sql = sql + Environment.NewLine + "nPIDtlLAmt AS DetailLAmt, nPIDtlLGst AS DetailLGst, nPIDtlLTotal AS DetailLTotal,";
            sql = sql + Environment.NewLine + "sJobCode AS DetailJob,";
            sql = sql + Environment.NewLine + "isPIItemRemark AS DetailIsRemark, sPIDtlRemark AS DetailRemark, '' AS DetailRef,";
            sql = sql + Environment.NewLine + "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription,";
            sql = sql + Environment.NewLine + "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3,";
            sql = sql + Environment.NewLine + "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2,";
            sql = sql + Environment.NewLine + "imgPicture AS DetailPicture";
            if (isLog)
            {
                sql = sql + Environment.NewLine + "FROM jalrabexPI_Log p";
                sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl_Log dtl ON p.iPI_id = dtl.iPI_id";
            }
            else
            {
                sql = sql + Environment.NewLine + "FROM jalrabexPI p";
                sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sPINum = dtl.sPINum";
            }
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode";
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode";
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode";
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode";
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode";
            // COLLATE DATABASE_DEFAULT lets the item codes be compared even when the two columns
            // were created with different collations.
            sql = sql + Environment.NewLine + "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode";
            // The IS NOT NULL test drops the single empty row the left join yields for a header
            // with no lines. iId is the header key, which is a log key when isLog is set.
            sql = sql + Environment.NewLine + "WHERE iPIDtl_id IS NOT NULL AND p.iPI_id = " + iId.ToString();

            string sqlLast = "";
            // These codes share one per-line layout. "*" and "_00_" keep lines with a non-zero
            // unit price, "_03_" keeps lines with a non-zero quantity, and remark lines are always
            // kept. "", and "_01_" apply no filter.
            if (sType == "*" || sType == "_00_" || sType == "" || sType == "_01_" || sType == "_03_")
            {
                sqlLast = "SELECT DetailSN, DetailDescription,";
                sqlLast = sqlLast + Environment.NewLine + "DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                // Exclusive lines show the stored unit price. Inclusive lines derive it from the
                // pre-tax amount, for example 100 over quantity 3 gives 33.333333. A zero quantity
                // falls back to the amount itself.
                sqlLast = sqlLast + Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice,";
                sqlLast = sqlLast + Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst,";
                sqlLast = sqlLast + Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sqlLast = sqlLast + Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sqlLast = sqlLast + Environment.NewLine + "DetailAmount, DetailAmountIncGst,";
                sqlLast = sqlLast + Environment.NewLine + "DetailPercent, DetailDiscount,";
                // The discount columns are the gap between the amount before discount and the
                // stored line totals, shown both before and after tax.
                sqlLast = sqlLast + Environment.NewLine + "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst,";
                sqlLast = sqlLast + Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sqlLast = sqlLast + Environment.NewLine + "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal,";
                sqlLast = sqlLast + Environment.NewLine + "DetailJob,";
                sqlLast = sqlLast + Environment.NewLine + "DetailUOMCode, DetailUOMDescription,";
                sqlLast = sqlLast + Environment.NewLine + "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3,";
                sqlLast = sqlLast + Environment.NewLine + "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2,";
                sqlLast = sqlLast + Environment.NewLine + "DetailIsRemark, DetailRemark, DetailRef, DetailPicture";
                sqlLast = sqlLast + Environment.NewLine + "FROM (" + sql + ") docu";
                if (sType == "*" || sType == "_00_")
                    sqlLast = sqlLast + Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
                else if (sType == "_03_")
                    sqlLast = sqlLast + Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";
                sqlLast = sqlLast + Environment.NewLine + "ORDER BY DetailId";
            }
            else if (sType == "_02_")
            {
                // Merges lines that match in every grouped column and renumbers them in order of
                // their earliest line. Because quantity and amounts are grouped too, two identical
                // lines of quantity 2 become one row of quantity 4, while lines differing in
                // quantity stay separate.
                sqlLast = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription,";
                sqlLast = sqlLast + Environment.NewLine + "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                sqlLast = sqlLast + Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice,";
                sqlLast = sqlLast + Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst,";
                sqlLast = sqlLast + Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sqlLast = sqlLast + Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sqlLast = sqlLast + Environment.NewLine + "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst,";
                sqlLast = sqlLast + Environment.NewLine + "DetailPercent, SUM(DetailDiscount) AS DetailDiscount,";
                sqlLast = sqlLast + Environment.NewLine + "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst,";
                sqlLast = sqlLast + Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sqlLast = sqlLast + Environment.NewLine + "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal,";
                sqlLast = sqlLast + Environment.NewLine + "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal,";
                sqlLast = sqlLast + Environment.NewLine + "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal,";
                sqlLast = sqlLast + Environment.NewLine + "DetailIsRemark";
                sqlLast = sqlLast + Environment.NewLine + "FROM (" + sql + ") docu";
                sqlLast = sqlLast + Environment.NewLine + "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark,";
                sqlLast = sqlLast + Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sqlLast = sqlLast + Environment.NewLine + "DetailInclusive, DetailUnitPrice, DetailQtyOld, DetailAmount, DetailAmountIncGst, DetailPercent";
            }

            DataSet ds = JALRABEXUtility.getDataSet(sqlLast, false);
            ds.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            ds.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Appending "" turns DBNull into an empty string, so a missing flag compares as
                // not "1" and becomes false.
                if (dr["DetailShowQty"] + "" == "1") dr["DetailIsShowQty"] = true; else dr["DetailIsShowQty"] = false;
                if (dr["DetailShowAmt"] + "" == "1") dr["DetailIsShowAmt"] = true; else dr["DetailIsShowAmt"] = false;
                
                decimal dAm = JALRABEXConvert.ToDecimal(dr["DetailQtyOld"]);
                string sformat = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(dr["DetailQtyDecimal"]));
                // When getDecimalFormat returns an empty string, the fallback pattern is used. It
                // shows up to six decimals with grouping, so 1234.5 prints as 1,234.5.
                if (sformat != "")
                    dr["DetailQty"] = dAm.ToString(sformat);
                else
                    dr["DetailQty"] = dAm.ToString("#,##0.######");
            }

            return ds;
        }

        public DataSet dsReportDetail(PI BOhead, String sType, String sQueryCode)
        {
            string sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);

            if (sql == "_00_" || sql == "_01_" || sql == "_02_" || sql == "_03_")
                return this.dsReportDetail(sql, BOhead.iPI_id, false);
            else
            {
                sql = sql.Replace("@Condition", " WHERE jalrabexPIDtl.sCompanyCode = '" + SqlQuote(BOhead.sCompanyCode) + "' AND jalrabexPIDtl.sPINum = '" + SqlQuote(BOhead.sPINum) + "' ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sql, false), BOhead.isPIInclusive, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// Collects report parameters as name=value strings. Header fields come first, with the
        /// dates formatted using the user's date format. The layout helpers then append company,
        /// image, business partner, the four locations, employee and currency details.
        /// getDetailParameterList fills objAmt from the lines before its totals are appended last.
        /// </summary>
        public List<String> ReportParameterList(PI BOhead, DataSet ds, String sLayout)
        {
            List<String> paramList = new List<string>();
            JALRABEXAmount objAmt = new JALRABEXAmount();

            #region Parameters
            paramList.Add("sDocuNum=" + BOhead.sPINum);
            paramList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtPIDate).ToString(CurrentAccess.sDateFormat));
            paramList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtPIDueDate).ToString(CurrentAccess.sDateFormat));
            paramList.Add("sDocuRef=" + BOhead.sPIRef);
            paramList.Add("sDocuSubject=" + BOhead.sPISubject);
            paramList.Add("sDocuTerms=" + BOhead.sPITerms);
            paramList.Add("sDocuRemark=" + BOhead.sPIRemark);
            paramList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            paramList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            paramList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            paramList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            paramList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            paramList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            paramList.Add("sDocuExchange=" + BOhead.nPIExchange);
            if (BOhead.isPIInclusive)
                paramList.Add("InclusiveGst=1");
            else
                paramList.Add("InclusiveGst=0");
            paramList.Add("sInsertId=" + BOhead.sInsert_id);
            paramList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            paramList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            paramList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
            JALRABEXReportLayout.getCompanyInfo(paramList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(paramList, "PI", sLayout);
            JALRABEXReportLayout.getBPInfo(paramList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(paramList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(paramList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(paramList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(paramList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(paramList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(paramList, BOhead.sCurrencyCode);
            getDetailParameterList(BOhead, paramList, objAmt);
            #endregion

            objAmt.addAmountToParamater(paramList, BOhead.sCurrencyCode);

            return paramList;
        }

        /// <summary>
        /// Sums the document's lines grouped by job and tax code and adds each group into Amt, so
        /// the running totals end up as document totals. It also collects the distinct non-empty
        /// job and tax codes. For example, lines (A,X), (A,X), (B,Y) give two groups, jobs [A,B]
        /// and taxes [X,Y].
        /// </summary>
        public void getDetailParameterList(PI BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> JobList = new List<string>();
            List<string> TaxList = new List<string>();

            string sql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sql = sql + Environment.NewLine + "SUM(nPIDtlQty) AS DetailQty, SUM(nPIDtlAmount) AS DetailNet,";
            sql = sql + Environment.NewLine + "SUM(nPIDtlTAmt) AS DetailTAmt, SUM(nPIDtlTGst) AS DetailTGst, SUM(nPIDtlTTotal) AS DetailTTotal,";
            sql = sql + Environment.NewLine + "SUM(nPIDtlLAmt) AS DetailLAmt, SUM(nPIDtlLGst) AS DetailLGst, SUM(nPIDtlLTotal) AS DetailLTotal";
            sql = sql + Environment.NewLine + "FROM jalrabexPIDtl";
            sql = sql + Environment.NewLine + "WHERE sCompanyCode = '" + SqlQuote(BOhead.sCompanyCode) + "' AND sPINum = '" + SqlQuote(BOhead.sPINum) + "'";
            sql = sql + Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            DataSet dsdtl = JALRABEXUtility.getDataSet(sql, false);

            foreach (DataRow dr in dsdtl.Tables[0].Rows)
            {
                // Appending "" turns DBNull into an empty string, so lines with no job or tax code
                // are left out of the lists but still counted in the sums.
                if (dr["DetailJob"] + "" != "" && !JobList.Contains(dr["DetailJob"] + ""))
                    JobList.Add(dr["DetailJob"] + "");

                if (dr["DetailTax"] + "" != "" && !TaxList.Contains(dr["DetailTax"] + ""))
                    TaxList.Add(dr["DetailTax"] + "");

                // Amt is passed in and only added to, so the caller's object must start at zero
                // for these to be single-document totals.
                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.LSubtotal += JALRABEXConvert.ToDecimal(dr["DetailLAmt"]);
                Amt.LGst += JALRABEXConvert.ToDecimal(dr["DetailLGst"]);
                Amt.LTotal += JALRABEXConvert.ToDecimal(dr["DetailLTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }

            JALRABEXUtility.getJobList(sList, JobList);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(TaxList));
        }

        public DataSet dsReportDetail(PI_Log BOhead, String sType, String sQueryCode)
        {
            string sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);

            if (sql == "_00_" || sql == "_01_" || sql == "_02_" || sql == "_03_")
                return this.dsReportDetail(sql, BOhead.iPI_id, true);
            else
            {
                // iPI_id is an int, so it is appended as a number without quoting.
                sql = sql.Replace("@Condition", " WHERE jalrabexPIDtl_Log.iPI_id = " + BOhead.iPI_id + " ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sql, false), BOhead.isPIInclusive, BOhead.sCurrencyCode);
            }
        }

        /// <summary>
        /// The same parameter list as the live overload, but filled from a log version. Its line
        /// totals come from that version's detail log rows.
        /// </summary>
        public List<String> ReportParameterList(PI_Log BOhead, DataSet ds, String sLayout)
        {
            List<String> paramList = new List<string>();
            JALRABEXAmount objAmt = new JALRABEXAmount();

            #region Parameters
            paramList.Add("sDocuNum=" + BOhead.sPINum);
            paramList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtPIDate).ToString(CurrentAccess.sDateFormat));
            paramList.Add("sDocuDue=" + JALRABEXConvert.ToDateTime(BOhead.dtPIDueDate).ToString(CurrentAccess.sDateFormat));
            paramList.Add("sDocuRef=" + BOhead.sPIRef);
            paramList.Add("sDocuSubject=" + BOhead.sPISubject);
            paramList.Add("sDocuTerms=" + BOhead.sPITerms);
            paramList.Add("sDocuRemark=" + BOhead.sPIRemark);
            paramList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            paramList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            paramList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            paramList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            paramList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            paramList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            paramList.Add("sDocuExchange=" + BOhead.nPIExchange);
            if (BOhead.isPIInclusive)
                paramList.Add("InclusiveGst=1");
            else
                paramList.Add("InclusiveGst=0");
            paramList.Add("sInsertId=" + BOhead.sInsert_id);
            paramList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            paramList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            paramList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);
            JALRABEXReportLayout.getCompanyInfo(paramList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(paramList, "PI", sLayout);
            JALRABEXReportLayout.getBPInfo(paramList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(paramList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(paramList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(paramList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(paramList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(paramList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(paramList, BOhead.sCurrencyCode);
            getDetailParameterList(BOhead, paramList, objAmt);
            #endregion

            objAmt.addAmountToParamater(paramList, BOhead.sCurrencyCode);

            return paramList;
        }

        /// <summary>
        /// The same grouping and accumulation as the live overload, reading the log lines that
        /// belong to one log header key.
        /// </summary>
        public void getDetailParameterList(PI_Log BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> JobList = new List<string>();
            List<string> TaxList = new List<string>();

            string sql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sql = sql + Environment.NewLine + "SUM(nPIDtlQty) AS DetailQty, SUM(nPIDtlAmount) AS DetailNet,";
            sql = sql + Environment.NewLine + "SUM(nPIDtlTAmt) AS DetailTAmt, SUM(nPIDtlTGst) AS DetailTGst, SUM(nPIDtlTTotal) AS DetailTTotal,";
            sql = sql + Environment.NewLine + "SUM(nPIDtlLAmt) AS DetailLAmt, SUM(nPIDtlLGst) AS DetailLGst, SUM(nPIDtlLTotal) AS DetailLTotal";
            sql = sql + Environment.NewLine + "FROM jalrabexPIDtl_Log";
            sql = sql + Environment.NewLine + "WHERE iPI_id = " + BOhead.iPI_id;
            sql = sql + Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            DataSet dsdtl = JALRABEXUtility.getDataSet(sql, false);

            foreach (DataRow dr in dsdtl.Tables[0].Rows)
            {
                if (dr["DetailJob"] + "" != "" && !JobList.Contains(dr["DetailJob"] + ""))
                    JobList.Add(dr["DetailJob"] + "");

                if (dr["DetailTax"] + "" != "" && !TaxList.Contains(dr["DetailTax"] + ""))
                    TaxList.Add(dr["DetailTax"] + "");

                Amt.Net += JALRABEXConvert.ToDecimal(dr["DetailNet"]);
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.LSubtotal += JALRABEXConvert.ToDecimal(dr["DetailLAmt"]);
                Amt.LGst += JALRABEXConvert.ToDecimal(dr["DetailLGst"]);
                Amt.LTotal += JALRABEXConvert.ToDecimal(dr["DetailLTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }

            JALRABEXUtility.getJobList(sList, JobList);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(TaxList));
        }

        /// <summary>
        /// Returns id and number pairs for every non-void document of the signed-in company,
        /// ordered by document number.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            PI BO = new PI(this.cnSQL);
            BO.WhereFilter = PI.WhereFilters.VALNOLIAWhereCustom;
            BO.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlQuote(CurrentAccess.sCompanyCode) + "' AND isPIVoid = 0 ";
            BO.OrderByFilter = PI.OrderByFilters.VALNOLIAOrderByCustom;
            BO.VALNOLIAOrderByCustom = " sPINum ";
            BO.Open(false);

            ArrayList List = new ArrayList();

            while (BO.Read())
                List.Add(new JALRABEXListItem(BO.iPI_id, BO.sPINum));

            // The ArrayList holds only JALRABEXListItem entries, so ToArray with that type yields
            // the typed array without a cast failure.
            return (JALRABEXListItem[])List.ToArray(typeof(JALRABEXListItem));
        }

        /// <summary>
        /// Line record type kept in DtlList. The parameterless constructor is what LoadByPK,
        /// LoadByPK_Log and isInfoModified use before cloning reader rows into each instance.
        /// </summary>
        public class DtlBO : PIDtl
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
