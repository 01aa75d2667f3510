/*
 * Extends PO with listing queries, loading of a header with its detail lines, write operations and
 * report data. The loadDsGridList variants fill dtGridList. LoadByPK and LoadByPK_Log fill the
 * inherited header fields and DtlList, and LoadByPK also records iMaxLine. Each write method
 * builds one VALNOLIATransaction from the header, a PO_Log copy made by LogAdd, and detail rows
 * with their log copies from deleteDetails and insertDetails, while OCACBR collects increases and
 * decreases. Validate runs before tran.Execute and its message is thrown when non-empty; the
 * report methods turn a header and its stored lines into a DataSet and name=value parameter
 * strings.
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
    /// tranUpdate compares this.iConcurrency_id and sPONum against the stored header and numbers
    /// new lines from iMaxLine, which only LoadByPK sets, so an object that is to be updated is
    /// expected to have been loaded through LoadByPK first.
    /// </summary>
    public class POBL : PO
    {
        /// <summary>
        /// Result of the last loadDsGridList or loadDsGridList_Log call; each call replaces it.
        /// </summary>
        public DataTable dtGridList;
        /// <summary>
        /// Column layout for the list grid; the six names set in the constructor pair by index with
        /// the six widths in dsGridListWidth.
        /// </summary>
        public DataSet dsGridList;
        /// <summary>
        /// Widths in the same order as the dsGridList columns; Id and Voided get 0.
        /// </summary>
        public List<int> dsGridListWidth;
        /// <summary>
        /// Highest iPODtlLine seen by LoadByPK, or 0 when there are no lines; tranUpdate numbers
        /// unnumbered new lines from iMaxLine + 1.
        /// </summary>
        private int iMaxLine = 0;
        /// <summary>
        /// Detail lines held in memory. LoadByPK and LoadByPK_Log clear and refill it,
        /// insertDetails stamps and writes each entry, and isInfoModified compares it by position
        /// with the stored lines.
        /// </summary>
        public List<DtlBO> DtlList = new List<DtlBO>();
        /// <summary>
        /// Connection passed to every helper created here: PO, PODtl, the log objects, OCACBR,
        /// JALRABEXDocuNum and each transaction.
        /// </summary>
        private SqlConnection cnSQL;

        /// <summary>
        /// Keeps the connection for later helpers and sets up the grid column names and widths; no
        /// rows are loaded here.
        /// </summary>
        public POBL(SqlConnection cn) : base(cn)
        {
            cnSQL = cn;
            dsGridList = JALRABEXUtility.createDataSet(new string[] { //
                "Id", "Date|DateTime", "Document", "Ref. No", "Name", "Voided" });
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

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s. Appending an empty string first turns a null argument into an empty
        /// string instead of failing on Replace.
        /// </summary>
        private static string sqlQuote(string sValue)
        {
            return (sValue + "").Replace("'", "''");
        }

        #region loadDsGridList
        /// <summary>
        /// Builds the full listing query, always joining detail lines, employee, location address
        /// and per-document sums, and stores the rows in dtGridList. sWhere is appended as given
        /// after the derived table z, so it must be empty or a complete WHERE clause over z's
        /// aliases such as sDescription, sJobCode or sEmpName.
        /// </summary>
        public void loadDsGridList( //
            string sWhere)
        {
            // The text from getFormbaseGrdListRecordCount is inserted directly between SELECT and
            // Id. Only these eleven columns leave z; the other aliases inside z are there so
            // sWhere can filter on them.
            string sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iPO_id AS Id, dtPODate AS dtDate, a.sPONum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sPORef AS sRef, sPOSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5, isPOContract AS isContract, isPOApproved AS isApproved,";
            sSql += Environment.NewLine + "  CASE WHEN isPOVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            sSql += Environment.NewLine + "  sPODtlDescription AS sDescription, sJobCode, sPODtlRemark AS sRemark,";
            sSql += Environment.NewLine + "  nAmt, nGst, nTotal,";
            sSql += Environment.NewLine + "  ISNULL(sBPLocationAddr1, '') + '' + ISNULL(sBPLocationAddr2, '') + '' + ISNULL(sBPLocationAddr3, '') AS sAddr";
            sSql += Environment.NewLine + "  FROM jalrabexPO a";
            // Joining every detail line gives one z row per line, or one row with nulls when a
            // document has none; the outer GROUP BY folds them back to one row per document, so a
            // filter on a line column keeps a document when any of its lines match.
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexPODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sPONum = b.sPONum";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            // Per-document totals come from a separate grouped subquery rather than from b, so the
            // per-line join and a line filter in sWhere do not change the sums.
            sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSql += Environment.NewLine + "    SELECT sCompanyCode, sPONum, SUM(nPODtlTAmt) AS nAmt, SUM(nPODtlTGst) AS nGst, SUM(nPODtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "    FROM jalrabexPODtl GROUP BY sCompanyCode, sPONum";
            sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sPONum = f.sPONum";
            // Rows are limited to the company in CurrentAccess, passed through sqlQuote.
            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) + "'";
            sSql += Environment.NewLine + ") z";
            sSql += Environment.NewLine + sWhere;
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            // Newest document first; Id orders documents that share a date.
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }
        /// <summary>
        /// Same result columns and ordering as the one-argument overload, but each flag decides
        /// whether its join is made. When a flag is off the column is still produced as 0 or '', so
        /// z keeps the same shape and sWhere can name the column either way.
        /// </summary>
        public void loadDsGridList( //
            string sWhere, bool hasAmt, bool hasDetail, bool hasEmployee, bool hasAddress, bool hasRefAddr1, bool hasRefAddr2)
        {
            string sSql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + "Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT iPO_id AS Id, dtPODate AS dtDate, a.sPONum AS sDocu, a.sBPCode, sBPName,";
            sSql += Environment.NewLine + "  sPORef AS sRef, sPOSubject AS sSubject, sCurrencyCode AS sCurrency,";
            sSql += Environment.NewLine + "  sDocuRef1, sDocuRef2, sDocuRef3, sDocuRef4, sDocuRef5, isPOContract AS isContract, isPOApproved AS isApproved,";
            sSql += Environment.NewLine + "  CASE WHEN isPOVoid = 1 THEN 'X' ELSE '' END AS isVoid,";
            // nAmt, nGst and nTotal come from subquery f, so they hold real values only when f is
            // joined, which happens when hasAmt or hasDetail is set; otherwise all three are 0.
            if (hasAmt || hasDetail) sSql += Environment.NewLine + "  nAmt, nGst, nTotal,"; else sSql += Environment.NewLine + "  0 AS nAmt, 0 AS nGst, 0 AS nTotal,";
            if (hasEmployee) sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, e.sEmployeeName AS sEmpName,"; else sSql += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, '' AS sEmpName,";
            // Line columns need the join to b and so are real only with hasDetail; that join
            // yields one row per line before the outer GROUP BY, as in the other overload.
            if (hasDetail) sSql += Environment.NewLine + "  sPODtlDescription AS sDescription, sJobCode, sPODtlRemark AS sRemark,"; else sSql += Environment.NewLine + "  '' AS sDescription, '' AS sJobCode, '' AS sRemark,";
            if (hasAddress) sSql += Environment.NewLine + "  ISNULL(d.sBPLocationAddr1, '') + '' + ISNULL(d.sBPLocationAddr2, '') + '' + ISNULL(d.sBPLocationAddr3, '') AS sAddr,"; else sSql += Environment.NewLine + "  '' AS sAddr,";
            // sRefAddr1 and sRefAddr2 read the header's second and third location codes
            // (sBPLocationCode2 and sBPLocationCode3) through their own aliases of
            // jalrabexBPLocation.
            if (hasRefAddr1) sSql += Environment.NewLine + "  ISNULL(addr1.sBPLocationAddr1, '') + '' + ISNULL(addr1.sBPLocationAddr2, '') + '' + ISNULL(addr1.sBPLocationAddr3, '') AS sRefAddr1,"; else sSql += Environment.NewLine + "  '' AS sRefAddr1,";
            if (hasRefAddr2) sSql += Environment.NewLine + "  ISNULL(addr2.sBPLocationAddr1, '') + '' + ISNULL(addr2.sBPLocationAddr2, '') + '' + ISNULL(addr2.sBPLocationAddr3, '') AS sRefAddr2"; else sSql += Environment.NewLine + "  '' AS sRefAddr2";
            sSql += Environment.NewLine + "  FROM jalrabexPO a";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            // Each join below is added under the same flag as the columns that use its alias, so a
            // disabled flag never leaves a reference to an alias that is not joined.
            if (hasEmployee) sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexEmployee e ON a.sEmployeeCode = e.sEmployeeCode";
            if (hasAddress) sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation d ON a.sBPCode = d.sBPCode AND a.sBPLocationCode = d.sBPLocationCode";
            if (hasRefAddr1) sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr1 ON a.sBPCode = addr1.sBPCode AND a.sBPLocationCode2 = addr1.sBPLocationCode";
            if (hasRefAddr2) sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBPLocation addr2 ON a.sBPCode = addr2.sBPCode AND a.sBPLocationCode3 = addr2.sBPLocationCode";
            if (hasDetail) sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexPODtl b ON a.sCompanyCode = b.sCompanyCode AND a.sPONum = b.sPONum";
            // f is joined when either flag is set, the same condition that chose the amount
            // columns above.
            if (hasAmt || hasDetail)
            {
                sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "    SELECT sCompanyCode, sPONum, SUM(nPODtlTAmt) AS nAmt, SUM(nPODtlTGst) AS nGst, SUM(nPODtlTTotal) AS nTotal";
                sSql += Environment.NewLine + "    FROM jalrabexPODtl GROUP BY sCompanyCode, sPONum";
                sSql += Environment.NewLine + "  ) f on a.sCompanyCode = f.sCompanyCode AND a.sPONum = f.sPONum";
            }
            sSql += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) + "'";
            sSql += Environment.NewLine + ") z";
            sSql += Environment.NewLine + sWhere;
            sSql += Environment.NewLine + "GROUP BY Id, dtDate, sDocu, sBPCode, sBPName, sRef, sCurrency, nAmt, nGst, nTotal, isVoid";
            sSql += Environment.NewLine + "ORDER BY dtDate DESC, Id DESC";
            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }
        /// <summary>
        /// Lists every logged version of the current document, oldest first, into dtGridList. It
        /// filters on this object's sCompanyCode and sPONum, so the header must already be loaded.
        /// </summary>
        public void loadDsGridList_Log()
        {
            string sSql = "SELECT a.iPO_id AS Id, dtPODate AS dtDate, sPONum AS sDocu, a.sBPCode, sBPName,";
            // iModify_id is returned under the name isVoid, giving the same column names as the
            // main listing.
            sSql += Environment.NewLine + "sPORef AS sRef, sCurrencyCode AS sCurrency, nAmt, nGst, nTotal, iModify_id AS isVoid";
            sSql += Environment.NewLine + "FROM jalrabexPO_Log a";
            sSql += Environment.NewLine + "LEFT OUTER JOIN (";
            sSql += Environment.NewLine + "  SELECT iPO_id, SUM(nPODtlTAmt) AS nAmt, SUM(nPODtlTGst) AS nGst, SUM(nPODtlTTotal) AS nTotal";
            sSql += Environment.NewLine + "  FROM jalrabexPODtl_Log GROUP BY iPO_id";
            sSql += Environment.NewLine + ") b on a.iPO_id = b.iPO_id";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
            sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlQuote(sCompanyCode) + "' AND sPONum = '" + sqlQuote(sPONum) + "'";
            sSql += Environment.NewLine + "ORDER BY iModify_id";
            dtGridList = JALRABEXUtility.getDataTable(sSql, false);
        }
        #endregion

        #region LoadByPK
        /// <summary>
        /// Loads the header through the base class, reads the stored lines of the same company and
        /// number into DtlList ordered by iPODtl_id, and records the largest line number in
        /// iMaxLine.
        /// </summary>
        public override void LoadByPK(int intId)
        {
            base.LoadByPK(intId);

            PODtl PODtl = new PODtl(cnSQL);
            // Lines are matched through the number and company read by base.LoadByPK, not through
            // intId.
            PODtl.sPONum = sPONum;
            PODtl.sCompanyCode = sCompanyCode;
            PODtl.SelectFilter = PODtlDC.SelectFilters.All;
            PODtl.WhereFilter = PODtlDC.WhereFilters.FK_jalrabexPODtl_jalrabexPO;
            // Ordering by iPODtl_id is the same order isInfoModified uses, so position j in both
            // lists refers to the same stored line.
            PODtl.OrderByFilter = PODtlDC.OrderByFilters.VALNOLIAOrderByCustom;
            PODtl.VALNOLIAOrderByCustom = "iPODtl_id";
            PODtl.Open(false);
            DtlList.Clear();
            int i = 0;
            // Reset before the loop so a reload does not keep a larger number from an earlier
            // document; with no lines it stays 0 and new lines start at 1.
            iMaxLine = 0;
            while (PODtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(PODtl, DtlList[i]);
                // Example: lines numbered 1, 2 and 5 leave iMaxLine at 5, so the next unnumbered
                // line written by tranUpdate gets 6.
                if (iMaxLine < PODtl.iPODtlLine) iMaxLine = PODtl.iPODtlLine;
                i += 1;
            }
        }
        /// <summary>
        /// Loads one logged version: the PO_Log row with key intId is copied onto this object, then
        /// the log lines whose iPO_id equals intId replace DtlList. iMaxLine is left as it was.
        /// </summary>
        public void LoadByPK_Log(int intId)
        {
            PO_Log BOhead = new PO_Log(cnSQL);
            BOhead.LoadByPK(intId);
            JALRABEXUtility.CloneDCObj(BOhead, this);

            PODtl_Log BOdtl = new PODtl_Log(cnSQL);
            // Log lines are keyed by the log header id written by LogAdd, not by document number.
            BOdtl.iPO_id = intId;
            BOdtl.SelectFilter = PODtl_LogDC.SelectFilters.All;
            BOdtl.WhereFilter = PODtl_LogDC.WhereFilters.iPO_id;
            BOdtl.OrderByFilter = PODtl_LogDC.OrderByFilters.ISCDOrderByCustom;
            BOdtl.VALNOLIAOrderByCustom = "iPODtl_id";
            BOdtl.Open(false);
            DtlList.Clear();
            int i = 0;
            while (BOdtl.Read())
            {
                DtlList.Add(new DtlBO());
                JALRABEXUtility.CloneDCObj(BOdtl, DtlList[i]);
                i += 1;
            }
        }
        #endregion

        #region tranInsert, tranUpdate, tranCancel
        /// <summary>
        /// Insert with isInterface false, which always allocates a new document number.
        /// </summary>
        public void tranInsert(string sRunName)
        {
            tranInsert(sRunName, false);
        }
        /// <summary>
        /// Writes a new document and its lines in one transaction: the header gets iConcurrency_id
        /// 1, its log copy iModify_id 1, and unnumbered lines start at 1. When isInterface is true
        /// and sRunName is empty, the sPONum already on the object is kept; in every other case a
        /// number is taken from JALRABEXDocuNum.
        /// </summary>
        public void tranInsert(string sRunName, bool isInterface)
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            TransType = VALNOLIATransTypeEnum.Insert;

            if (!(isInterface && sRunName == ""))
            {
                // The number is read first and the counter update is added to the same transaction
                // as the document.
                JALRABEXDocuNum DocuNum = new JALRABEXDocuNum(cnSQL, sCompanyCode, "PO", sRunName);
                this.sPONum = DocuNum.getDocumentNumber();
                DocuNum.updateDocuNum(tran);
            }

            // A new document starts at version 1; tranUpdate later compares this value with the
            // stored one.
            this.iConcurrency_id = 1;
            tran.Add(this);

            // LogAdd must come before insertDetails because the returned log header key is what
            // each line log row points to.
            int Log_Id = LogAdd(tran, this.iConcurrency_id);
            // Each line also adds its amounts to jalrabexBR, which Validate checks next.
            insertDetails(tran, jalrabexBR, 1, Log_Id);

            //*** Validate Balance a=b ***
            string strValidate = jalrabexBR.Validate();
            // A non-empty message from Validate is thrown as a plain Exception, so tran.Execute is
            // not reached.
            if (strValidate != "")
            {
                Exception sqlError = new Exception(strValidate);
                throw sqlError;
            }

            tran.Execute();
        }
        /// <summary>
        /// Same sequence as tranInsert without number allocation, so sPONum must already be set on
        /// the object.
        /// </summary>
        public void tranInsertCSV()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            TransType = VALNOLIATransTypeEnum.Insert;

            this.iConcurrency_id = 1;
            tran.Add(this);

            int Log_Id = LogAdd(tran, this.iConcurrency_id);
            insertDetails(tran, jalrabexBR, 1, Log_Id);

            //*** Validate Balance a=b ***
            string strValidate = jalrabexBR.Validate();
            if (strValidate != "")
            {
                Exception sqlError = new Exception(strValidate);
                throw sqlError;
            }

            tran.Execute();
        }

        /// <summary>
        /// Replaces the stored lines of a document with DtlList. It reloads the stored header and
        /// rejects the write when its iConcurrency_id differs from this object's or when sPONum was
        /// changed. Old lines are deleted and current ones inserted in the same transaction, and
        /// the log copy gets iModify_id iConcurrency_id + 1.
        /// </summary>
        public void tranUpdate()
        {
            PO BOhead = new PO(cnSQL);
            BOhead.LoadByPK(this.iPO_id);
            // Example: an object loaded at version 3 fails here if the stored row has already
            // moved to 4.
            if (BOhead.iConcurrency_id != this.iConcurrency_id)
                throw new Exception("Transaction was updated by another user concurrently. [cx001]");

            //Check DocuNum, cannot change docunum
            if (BOhead.sPONum != this.sPONum)
                throw new Exception("Invalid Document Number. [001]");

            //*** Delete PODtl Old Data  ***
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            // Deletions are added before the header and new lines, and jalrabexBR receives the
            // decreases for the old lines before insertDetails adds the increases for the new
            // ones.
            OCACBR jalrabexBR = new OCACBR(cnSQL);
            deleteDetails(tran, jalrabexBR);

            TransType = VALNOLIATransTypeEnum.Update;
            tran.Add(this);

            // The log copy records the version after this update, e.g. 3 + 1 = 4; the cast is
            // needed because the arithmetic yields an int and LogAdd takes a short.
            int Log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));
            // Unnumbered lines continue after the largest stored number found by LoadByPK; lines
            // that already carry an iPODtlLine keep it.
            insertDetails(tran, jalrabexBR, iMaxLine + 1, Log_Id);

            // isInfoModified compares this object with the database, not with the transaction
            // built above, and sees DtlList after insertDetails has stamped each entry. When
            // nothing differs, the method returns here without validating and tran.Execute is
            // never called.
            if (!isInfoModified()) return;

            //*** Validate Balance a=b ***
            string strValidate = jalrabexBR.Validate();
            if (strValidate != "")
            {
                Exception sqlError = new Exception(strValidate);
                throw sqlError;
            }
            // The same document-number check as before the transaction was built, run again just
            // before Execute.
            if (BOhead.sPONum != this.sPONum)
                throw new Exception("Invalid Document Number. [002]");
            tran.Execute();
        }

        /// <summary>
        /// Voids the document: stored lines are deleted and reported to jalrabexBR as decreases,
        /// the header is marked isPOVoid and stamped with the current user and time, and a log copy
        /// is added. No lines are inserted and DtlList is not used.
        /// </summary>
        public void tranCancel()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);
            OCACBR jalrabexBR = new OCACBR(cnSQL);

            //*** Delete PODtl Old Data ***
            deleteDetails(tran, jalrabexBR);

            TransType = VALNOLIATransTypeEnum.Update;
            this.isPOVoid = true;
            this.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.sLastUpdate_id = CurrentAccess.sUserId;
            tran.Add(this);

            // The log copy takes version iConcurrency_id + 1 as in tranUpdate; no line logs are
            // written, so the returned key is not used further.
            int Log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            //*** Validate Balance a=b ***
            string strValidate = jalrabexBR.Validate();
            // Validate here sees only the decreases from deleteDetails; a non-empty message is
            // thrown before Execute.
            if (strValidate != "")
            {
                Exception sqlError = new Exception(strValidate);
                throw sqlError;
            }

            tran.Execute();
        }

        /// <summary>
        /// Clears isPOVoid and writes the header and a log copy. Unlike tranCancel it does not
        /// stamp the update time or user, touches no lines and calls no Validate.
        /// </summary>
        public void tranUnVoid()
        {
            VALNOLIATransaction tran = new VALNOLIATransaction(cnSQL, CurrentAccess.iCommandTimeout);

            TransType = VALNOLIATransTypeEnum.Update;
            this.isPOVoid = false;
            tran.Add(this);

            int Log_Id = LogAdd(tran, (short)(this.iConcurrency_id + 1));

            tran.Execute();
        }
        #endregion

        #region isInfoModified
        /// <summary>
        /// Returns true when the header or any line differs from what is stored. The header is
        /// compared first; lines are read only when it matches, ordered by iPODtl_id, and compared
        /// by position. Example: 3 stored lines against 2 in DtlList count as a change with no
        /// field comparison, while equal counts compare entry j with entry j and stop at the first
        /// difference.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModified = false;
            PO BOhead = new PO(cnSQL);
            BOhead.LoadByPK(this.iPO_id);
            isModified = !JALRABEXUtility.compareDCObjSame(BOhead, this);
            if (!isModified)
            {
                //*** Check Detail ***
                int i = 0;
                List<DtlBO> OldDtlList = new List<DtlBO>();
                // Same where and order filters as LoadByPK, so positions line up with the list
                // LoadByPK built.
                PODtl BOdtl = new PODtl(cnSQL);
                BOdtl.sPONum = BOhead.sPONum;
                BOdtl.sCompanyCode = BOhead.sCompanyCode;
                BOdtl.WhereFilter = PODtlDC.WhereFilters.FK_jalrabexPODtl_jalrabexPO;
                BOdtl.OrderByFilter = PODtlDC.OrderByFilters.VALNOLIAOrderByCustom;
                BOdtl.VALNOLIAOrderByCustom = "iPODtl_id";
                BOdtl.Open(false);
                while (BOdtl.Read())
                {
                    OldDtlList.Add(new DtlBO());
                    JALRABEXUtility.CloneDCObj(BOdtl, OldDtlList[i]);
                    i += 1;
                }
                if (OldDtlList.Count == DtlList.Count)
                {
                    i = OldDtlList.Count;
                    for (int j = 0; j < i; j++)
                    {
                        if (!JALRABEXUtility.compareDCObjSame(OldDtlList[j], DtlList[j]))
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
        #endregion

        #region insertDetails
        public void insertDetails(VALNOLIATransaction tran, OCACBR jalrabexBR, int Line, int Log_Id)
        {
            int iLine = Line;
            foreach (DtlBO BOdtl in DtlList)
            {
                string strError = JALRABEXUtility.checkItemCode(BOdtl.sItemCode);
                if (strError != "")
                {
                    Exception sqlError = new Exception(strError);
                    throw sqlError;
                }

                #region Check Job Code
                strError = JALRABEXUtility.checkJobCode(BOdtl.sJobCode);
                if (strError != "")
                {
                    Exception sqlError = new Exception(strError);
                    throw sqlError;
                }
                #endregion

                BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                // Company and number are taken from the header so every line is written under it,
                // whatever the entry held before.
                BOdtl.sCompanyCode = sCompanyCode;
                BOdtl.sPONum = sPONum;
                if (BOdtl.iPODtlLine == 0)
                {
                    BOdtl.iPODtlLine = iLine;
                    iLine++;
                }
                // isPOItemRemark is recomputed from the item code on each write rather than kept
                // from the entry.
                BOdtl.isPOItemRemark = JALRABEXUtility.isItemRemark(BOdtl.sItemCode);
                // Lines carry the header's last-update time and user as both insert and update
                // stamps, and restart at version 1 because each write deletes and reinserts them.
                BOdtl.dtInsert_dt = this.dtLastUpdate_dt;
                BOdtl.sInsert_id = this.sLastUpdate_id;
                BOdtl.dtLastUpdate_dt = this.dtLastUpdate_dt;
                BOdtl.sLastUpdate_id = this.sLastUpdate_id;
                BOdtl.iConcurrency_id = 1;
                tran.Add(BOdtl);

                // Each line adds its amounts to the balance checker. jalrabexBR.Validate in the
                // caller checks these against the decreases from deleteDetails.
                jalrabexBR.increasePO(this, BOdtl);

                DtlLogAdd(tran, BOdtl, Log_Id);
            }
        }
        #endregion

        #region deleteDetails
        /// <summary>
        /// Adds a delete of every stored line of the document to tran and reports each of those
        /// lines to jalrabexBR as a decrease. The header is reloaded by iPO_id so the stored
        /// company and number are used, not the ones on this object.
        /// </summary>
        public void deleteDetails(VALNOLIATransaction tran, OCACBR jalrabexBR)
        {
            PO doc = new PO(cnSQL);
            doc.LoadByPK(this.iPO_id);

            PODtl Dtl = new PODtl(cnSQL);
            Dtl.TransType = VALNOLIATransTypeEnum.Delete;
            Dtl.sCompanyCode = doc.sCompanyCode;
            Dtl.sPONum = doc.sPONum;
            Dtl.WhereFilter = PODtlDC.WhereFilters.FK_jalrabexPODtl_jalrabexPO;
            // The delete entry is added to tran first; the same object, with the same filter, is
            // then opened and read to walk the stored lines.
            tran.Add(Dtl);

            Dtl.Open(false);
            while (Dtl.Read())
                jalrabexBR.decreasePO(doc, Dtl);
        }
        #endregion

        #region LogAdd
        /// <summary>
        /// Adds a PO_Log copy of this header to tran and returns its new key, which DtlLogAdd sets
        /// on the line log rows. iModify is the version being logged.
        /// </summary>
        private int LogAdd(VALNOLIATransaction tran, short iModify)
        {
            PO_Log BOlog = new PO_Log(cnSQL);
            BOlog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(this, BOlog);
            // The key is fetched here so it can be returned and put on line log rows before
            // tran.Execute; PKGenerate is then set to false.
            BOlog.iPO_id = BOlog.GetNewPrimaryKey();
            BOlog.PKGenerate = false;
            BOlog.iModify_id = iModify;
            BOlog.dtInsert_dt = this.dtLastUpdate_dt;
            BOlog.sInsert_id = this.sLastUpdate_id;
            BOlog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            BOlog.sLastUpdate_id = this.sLastUpdate_id;
            tran.Add(BOlog);
            return BOlog.iPO_id;
        }
        /// <summary>
        /// Adds a PODtl_Log row cloned from one detail line, pointing to the log header through
        /// log_id and stamped like the header.
        /// </summary>
        private void DtlLogAdd(VALNOLIATransaction tran, DtlBO BOdtl, int log_id)
        {
            PODtl_Log BOlog = new PODtl_Log(cnSQL);
            BOlog.TransType = VALNOLIATransTypeEnum.Insert;
            JALRABEXUtility.CloneDCObj(BOdtl, BOlog);
            BOlog.iPO_id = log_id;
            BOlog.dtInsert_dt = this.dtLastUpdate_dt;
            BOlog.sInsert_id = this.sLastUpdate_id;
            BOlog.dtLastUpdate_dt = this.dtLastUpdate_dt;
            BOlog.sLastUpdate_id = this.sLastUpdate_id;
            tran.Add(BOlog);
        }
        #endregion

        #region Report
        /// <summary>
        /// Builds the line dataset for report output. An inner query gives one row per stored line
        /// of the header with key iId, from the log tables when isLog is set; sType picks the outer
        /// query: '*', '_00_', '', '_01_' and '_03_' return each line, and '_02_' merges matching
        /// lines. A formatted DetailQty and two boolean flags are then added per row.
        /// </summary>
        public System.Data.DataSet dsReportDetail(string sType, int iId, bool isLog)
        {
            string sSql = "SELECT iPODtl_id AS DetailId, isPOInclusive AS DetailInclusive, nPODtlPrice AS DetailUnitPrice,";
            sSql += Environment.NewLine + "sPODtlSN AS DetailSN, sPODtlDescription AS DetailDescription,";
            sSql += Environment.NewLine + "nPODtlQty AS DetailQtyOld, sPODtlUOM AS DetailUOM, iItemQtyDecimal AS DetailQtyDecimal,";
            sSql += Environment.NewLine + "dtl.sItemCode AS DetailItem, '' AS DetailLot, '' AS DetailWarehouse, '' AS DetailLocation,";
            // The item group type is read by position: its first two characters give
            // DetailRemarkStatus, and its third and fourth are tested for '1' to give
            // DetailShowQty and DetailShowAmt. Example: 'AB10' gives 'AB', 1 and 0. Lines that are
            // not remarks get NULL, 0 and 0.
            sSql += Environment.NewLine + "CASE WHEN isPOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN '' ELSE LEFT(sItemGroupType,2) END ELSE NULL END AS DetailRemarkStatus,";
            sSql += Environment.NewLine + "CASE WHEN isPOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,3),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowQty,";
            sSql += Environment.NewLine + "CASE WHEN isPOItemRemark = 1 THEN CASE WHEN sItemGroupType IS NULL THEN 0 ELSE (CASE WHEN RIGHT(LEFT(sItemGroupType,4),1) = '1' THEN 1 ELSE 0 END) END ELSE 0 END AS DetailShowAmt,";
            // DetailAmount is the amount without tax. An inclusive line uses nPODtlTAmt when the
            // stored amount equals nPODtlTTotal, otherwise the amount divided by 1 + tax%/100 and
            // rounded to the currency decimals: 107 at 7% gives 107 / 1.07 = 100.
            sSql += Environment.NewLine + "CASE WHEN isPOInclusive = 0 THEN nPODtlAmount ELSE (CASE WHEN nPODtlAmount - nPODtlTTotal = 0 THEN nPODtlTAmt ELSE ROUND(nPODtlAmount / (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmount,";
            // The mirror case for the amount with tax: an exclusive line uses nPODtlTTotal when
            // the amount equals nPODtlTAmt, otherwise amount × (1 + tax%/100), so 100 at 7% gives
            // 107.
            sSql += Environment.NewLine + "CASE WHEN isPOInclusive = 1 THEN nPODtlAmount ELSE (CASE WHEN nPODtlAmount - nPODtlTAmt = 0 THEN nPODtlTTotal ELSE ROUND(nPODtlAmount * (1 + (ISNULL(nTaxPercent, 0) / 100)), sCurrencyDecimals) END) END AS DetailAmountIncGst,";
            sSql += Environment.NewLine + "0 AS DetailPercent, 0 AS DetailDiscount,";
            sSql += Environment.NewLine + "dtl.sTaxCode AS DetailTax, ISNULL(nTaxPercent, 0) AS DetailTaxPercent,";
            sSql += Environment.NewLine + "nPODtlTAmt AS DetailTAmt, nPODtlTGst AS DetailTGst, nPODtlTTotal AS DetailTTotal,";
            sSql += Environment.NewLine + "0 AS DetailAAmt, 0 AS DetailAGst, 0 AS DetailATotal,";
            sSql += Environment.NewLine + "0 AS DetailLAmt, 0 AS DetailLGst, 0 AS DetailLTotal,";
            sSql += Environment.NewLine + "sJobCode AS DetailJob,";
            sSql += Environment.NewLine + "isPOItemRemark AS DetailIsRemark, sPODtlRemark AS DetailRemark, '' AS DetailRef,";
            sSql += Environment.NewLine + "dtl.sUOMCode AS DetailUOMCode, uom.sUOMDescription AS DetailUOMDescription,";
            sSql += Environment.NewLine + "uom.sUOMRefText1 AS DetailUOMRefText1, uom.sUOMRefText2 AS DetailUOMRefText2, uom.sUOMRefText3 AS DetailUOMRefText3,";
            sSql += Environment.NewLine + "uom.sUOMRefText4 AS DetailUOMRefText4, uom.nUOMRefValue1 AS DetailUOMRefValue1, uom.nUOMRefValue2 AS DetailUOMRefValue2,";
            sSql += Environment.NewLine + "imgPicture AS DetailPicture";
            if (isLog)
            {
                sSql += Environment.NewLine + "FROM jalrabexPO_Log p";
                sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexPODtl_Log dtl ON p.iPO_id = dtl.iPO_id";
            }
            else
            {
                sSql += Environment.NewLine + "FROM jalrabexPO p";
                sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexPODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sPONum = dtl.sPONum";
            }
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sItemCode = item.sItemCode AND dtl.sCompanyCode = item.sCompanyCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup itemgrp ON item.sItemGroupCode = itemgrp.sItemGroupCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemPic pic ON dtl.sItemCode = pic.sItemCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON dtl.sTaxCode = tax.sTaxCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency curr ON p.sCurrencyCode = curr.sCurrencyCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemUOM uom ON dtl.sItemCode COLLATE DATABASE_DEFAULT = uom.sItemCode AND dtl.sUOMCode = uom.sUOMCode";
            // iPODtl_id IS NOT NULL drops the all-null line row the left join returns for a header
            // without lines, so such a header yields no rows. iId is an int and is appended
            // without quotes.
            sSql += Environment.NewLine + "WHERE iPODtl_id IS NOT NULL AND p.iPO_id = " + iId.ToString();

            string sql = "";
            if (sType == "*" || sType == "_00_" || sType == "" || sType == "_01_" || sType == "_03_")
            {
                sql = "SELECT DetailSN, DetailDescription,";
                sql += Environment.NewLine + "DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                // For an inclusive line the price without tax is DetailAmount divided by quantity
                // and rounded to 6 places, so 100 over 4 gives 25; a zero quantity returns the
                // whole amount instead of dividing. An exclusive line shows the stored unit price.
                sql += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmount / DetailQtyOld, 6) END) END AS DetailPrice,";
                sql += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN DetailQtyOld = 0 THEN DetailAmount ELSE ROUND(DetailAmountIncGst / DetailQtyOld, 6) END) END AS DetailPriceIncGst,";
                sql += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sql += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sql += Environment.NewLine + "DetailAmount, DetailAmountIncGst,";
                sql += Environment.NewLine + "DetailPercent, DetailDiscount,";
                sql += Environment.NewLine + "DetailAmount - DetailTAmt AS DetailDiscountTotal, DetailAmountIncGst - DetailTTotal AS DetailDiscountTotalIncGst,";
                sql += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sql += Environment.NewLine + "DetailTAmt, DetailTGst, DetailTTotal, DetailAAmt, DetailAGst, DetailATotal, DetailLAmt, DetailLGst, DetailLTotal,";
                sql += Environment.NewLine + "DetailJob,";
                sql += Environment.NewLine + "DetailUOMCode, DetailUOMDescription,";
                sql += Environment.NewLine + "DetailUOMRefText1, DetailUOMRefText2, DetailUOMRefText3,";
                sql += Environment.NewLine + "DetailUOMRefText4, DetailUOMRefValue1, DetailUOMRefValue2,";
                sql += Environment.NewLine + "DetailIsRemark, DetailRemark, DetailRef, DetailPicture";
                sql += Environment.NewLine + "FROM (" + sSql + ") docu";
                // '*' and '_00_' keep lines with a non-zero unit price, '_03_' lines with a
                // non-zero quantity, and remark lines are kept in both; '' and '_01_' keep every
                // line.
                if (sType == "*" || sType == "_00_") sql += Environment.NewLine + "WHERE DetailUnitPrice <> 0 OR DetailIsRemark = 1";
                else if (sType == "_03_") sql += Environment.NewLine + "WHERE DetailQtyOld <> 0 OR DetailIsRemark = 1";
                sql += Environment.NewLine + "ORDER BY DetailId";
            }
            else if (sType == "_02_")
            {
                // Lines that agree on every GROUP BY column become one row, with quantities and
                // amounts summed and DetailSN renumbered 1, 2 and so on in order of each group's
                // lowest DetailId. Two lines of the same item, price and tax with quantities 2 and
                // 3 give one row with quantity 5.
                sql = "SELECT ROW_NUMBER () OVER(ORDER BY MIN(DetailId)) AS DetailSN, DetailDescription,";
                sql += Environment.NewLine + "SUM(DetailQtyOld) AS DetailQtyOld, DetailUOM, DetailQtyDecimal,";
                // Merged inclusive lines get their price from summed amount over summed quantity:
                // amounts 40 and 60 over quantities 2 and 3 give 20.
                sql += Environment.NewLine + "CASE WHEN DetailInclusive = 0 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmount) / SUM(DetailQtyOld), 6) END) END AS DetailPrice,";
                sql += Environment.NewLine + "CASE WHEN DetailInclusive = 1 THEN DetailUnitPrice ELSE (CASE WHEN SUM(DetailQtyOld) = 0 THEN SUM(DetailAmount) ELSE ROUND(SUM(DetailAmountIncGst) / SUM(DetailQtyOld), 6) END) END AS DetailPriceIncGst,";
                sql += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation,";
                sql += Environment.NewLine + "DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sql += Environment.NewLine + "SUM(DetailAmount) AS DetailAmount, SUM(DetailAmountIncGst) AS DetailAmountIncGst,";
                sql += Environment.NewLine + "DetailPercent, SUM(DetailDiscount) AS DetailDiscount,";
                sql += Environment.NewLine + "SUM(DetailAmount - DetailTAmt) AS DetailDiscountTotal, SUM(DetailAmountIncGst - DetailTTotal) AS DetailDiscountTotalIncGst,";
                sql += Environment.NewLine + "DetailTax, DetailTaxPercent,";
                sql += Environment.NewLine + "SUM(DetailTAmt) AS DetailTAmt, SUM(DetailTGst) AS DetailTGst, SUM(DetailTTotal) AS DetailTTotal,";
                sql += Environment.NewLine + "SUM(DetailAAmt) AS DetailAAmt, SUM(DetailAGst) AS DetailAGst, SUM(DetailATotal) AS DetailATotal,";
                sql += Environment.NewLine + "SUM(DetailLAmt) AS DetailLAmt, SUM(DetailLGst) AS DetailLGst, SUM(DetailLTotal) AS DetailLTotal,";
                sql += Environment.NewLine + "DetailIsRemark";
                sql += Environment.NewLine + "FROM (" + sSql + ") docu";
                sql += Environment.NewLine + "GROUP BY DetailDescription, DetailUOM, DetailQtyDecimal, DetailTax, DetailTaxPercent, DetailIsRemark,";
                sql += Environment.NewLine + "DetailItem, DetailLot, DetailWarehouse, DetailLocation, DetailRemarkStatus, DetailShowQty, DetailShowAmt,";
                sql += Environment.NewLine + "DetailInclusive, DetailUnitPrice, DetailPercent";
            }
            // Three computed columns are added to the first table and filled row by row below.
            DataSet ds = JALRABEXUtility.getDataSet(sql, false);
            ds.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            ds.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The flags are compared as text, so only a value that prints as '1' gives true.
                if (dr["DetailShowQty"] + "" == "1") dr["DetailIsShowQty"] = true; else dr["DetailIsShowQty"] = false;
                if (dr["DetailShowAmt"] + "" == "1") dr["DetailIsShowAmt"] = true; else dr["DetailIsShowAmt"] = false;

                decimal qty = JALRABEXConvert.ToDecimal(dr["DetailQtyOld"]);
                string fmt = JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(dr["DetailQtyDecimal"]));
                // getDecimalFormat supplies the format for the line's quantity decimals; when it
                // returns empty, '#,##0.######' shows up to six decimals, e.g. 1234.5 as
                // '1,234.5'.
                if (fmt != "") dr["DetailQty"] = qty.ToString(fmt); else dr["DetailQty"] = qty.ToString("#,##0.######");
            }
            return ds;
        }
        public System.Data.DataSet dsReportDetail(PO BOhead, string sType, string sQueryCode)
        {
            string sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, false);
            if (sql == "_00_" || sql == "_01_" || sql == "_02_" //
                || sql == "_03_")
            {
                return dsReportDetail(sql, BOhead.iPO_id, false);
            }
            else
            {
                // The condition names jalrabexPODtl, so the custom query must refer to the table
                // by that name for the condition to apply.
                sql = sql.Replace("@Condition", " WHERE jalrabexPODtl.sCompanyCode = '" + sqlQuote(BOhead.sCompanyCode) + "' AND jalrabexPODtl.sPONum = '" + sqlQuote(BOhead.sPONum) + "' ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sql, false), BOhead.isPOInclusive, BOhead.sCurrencyCode);
            }
        }
        /// <summary>
        /// Builds report parameters as 'name=value' strings: header fields first, then company,
        /// layout image, BP, the four locations, employee and currency info from
        /// JALRABEXReportLayout, and finally job, tax and totals from the stored lines.
        /// </summary>
        public List<string> ReportParameterList(PO BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sPONum);
            // A revision of '00' is output as empty, any other value as it is.
            if (BOhead.sPORevise != "00") sList.Add("sDocuRevise=" + BOhead.sPORevise); else sList.Add("sDocuRevise=");
            // The date is formatted with the user's sDateFormat; the insert and update dates below
            // use their default string form.
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtPODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sPORef);
            sList.Add("sDocuSubject=" + BOhead.sPOSubject);
            sList.Add("sDocuTerms=" + BOhead.sPOTerms);
            sList.Add("sDocuRemark=" + BOhead.sPORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nPOExchange);
            if (BOhead.isPOInclusive) sList.Add("InclusiveGst=1"); else sList.Add("InclusiveGst=0");
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "PO", sLayout);
            JALRABEXReportLayout.getBPInfo(sList, BOhead.sBPCode);
            JALRABEXReportLayout.getBPLocationInfo(sList, BOhead.sBPCode, BOhead.sBPLocationCode);
            JALRABEXReportLayout.getBPLocation2Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode2);
            JALRABEXReportLayout.getBPLocation3Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode3);
            JALRABEXReportLayout.getBPLocation4Info(sList, BOhead.sBPCode, BOhead.sBPLocationCode4);
            JALRABEXReportLayout.getEmployeeInfo(sList, BOhead.sEmployeeCode);
            JALRABEXReportLayout.getCurrencyInfo(sList, BOhead.sCurrencyCode);

            // Must run before addAmountToParamater, because Amt starts at zero and only this call
            // fills it.
            getDetailParameterList(BOhead, sList, Amt);
            Amt.addAmountToParamater(sList, BOhead.sCurrencyCode);
            return sList;
        }
        /// <summary>
        /// Reads the stored lines of the header grouped by job and tax, adds each group's quantity
        /// and totals into Amt, and appends the job list and the tax percent built from the
        /// distinct non-empty codes. The totals over the groups equal the totals over all lines.
        /// </summary>
        public void getDetailParameterList(PO BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> lstDetailJob = new List<string>();
            List<string> lstDetailTax = new List<string>();
            string sql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sql += Environment.NewLine + "SUM(nPODtlQty) AS DetailQty,";
            sql += Environment.NewLine + "SUM(nPODtlTAmt) AS DetailTAmt, SUM(nPODtlTGst) AS DetailTGst, SUM(nPODtlTTotal) AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexPODtl";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlQuote(BOhead.sCompanyCode) + "' AND sPONum = '" + sqlQuote(BOhead.sPONum) + "'";
            sql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            DataSet ds = JALRABEXUtility.getDataSet(sql, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Example: groups (J1, T1), (J1, T2) and ('', T1) give jobs [J1] and taxes [T1,
                // T2]; empty codes and repeats are skipped.
                if (dr["DetailJob"] + "" != "" && !lstDetailJob.Contains(dr["DetailJob"] + "")) lstDetailJob.Add(dr["DetailJob"] + "");
                if (dr["DetailTax"] + "" != "" && !lstDetailTax.Contains(dr["DetailTax"] + "")) lstDetailTax.Add(dr["DetailTax"] + "");
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }
            JALRABEXUtility.getJobList(sList, lstDetailJob);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(lstDetailTax));
        }
        /// <summary>
        /// Log counterpart of the live overload: the built-in query runs on the log tables, and a
        /// custom query gets a condition on jalrabexPODtl_Log.iPO_id, the key of this log header.
        /// </summary>
        public System.Data.DataSet dsReportDetail(PO_Log BOhead, string sType, string sQueryCode)
        {
            string sql = JALRABEXUtility.getQuerySql(sType, sQueryCode, true);
            if (sql == "_00_" || sql == "_01_" || sql == "_02_" //
                || sql == "_03_")
            {
                return dsReportDetail(sql, BOhead.iPO_id, true);
            }
            else
            {
                sql = sql.Replace("@Condition", " WHERE jalrabexPODtl_Log.iPO_id = " + BOhead.iPO_id + " ");
                return JALRABEXReportLayout.dsReportDetail(JALRABEXUtility.getDataSet(sql, false), BOhead.isPOInclusive, BOhead.sCurrencyCode);
            }
        }
        /// <summary>
        /// Same parameters in the same order as the live overload, taken from a logged header; line
        /// totals come from that version's log lines.
        /// </summary>
        public List<string> ReportParameterList(PO_Log BOhead, DataSet ds, string sLayout)
        {
            List<string> sList = new List<string>();
            JALRABEXAmount Amt = new JALRABEXAmount();

            sList.Add("sDocuNum=" + BOhead.sPONum);
            if (BOhead.sPORevise != "00") sList.Add("sDocuRevise=" + BOhead.sPORevise); else sList.Add("sDocuRevise=");
            sList.Add("sDocuDate=" + JALRABEXConvert.ToDateTime(BOhead.dtPODate).ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=" + BOhead.sPORef);
            sList.Add("sDocuSubject=" + BOhead.sPOSubject);
            sList.Add("sDocuTerms=" + BOhead.sPOTerms);
            sList.Add("sDocuRemark=" + BOhead.sPORemark);
            sList.Add("sDocuTitle=" + BOhead.sDocuTitle);
            sList.Add("sDocuRef1=" + BOhead.sDocuRef1);
            sList.Add("sDocuRef2=" + BOhead.sDocuRef2);
            sList.Add("sDocuRef3=" + BOhead.sDocuRef3);
            sList.Add("sDocuRef4=" + BOhead.sDocuRef4);
            sList.Add("sDocuRef5=" + BOhead.sDocuRef5);
            sList.Add("sDocuExchange=" + BOhead.nPOExchange);
            if (BOhead.isPOInclusive) sList.Add("InclusiveGst=1"); else sList.Add("InclusiveGst=0");
            sList.Add("sInsertId=" + BOhead.sInsert_id);
            sList.Add("sInsertDate=" + BOhead.dtInsert_dt);
            sList.Add("sLastUpdateId=" + BOhead.sLastUpdate_id);
            sList.Add("sLastUpdateDate=" + BOhead.dtLastUpdate_dt);

            JALRABEXReportLayout.getCompanyInfo(sList, BOhead.sCompanyCode);
            JALRABEXReportLayout.getDocuImageInfo(sList, "PO", sLayout);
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
        /// Log counterpart of getDetailParameterList: the lines are found through the log header
        /// key rather than company and number.
        /// </summary>
        public void getDetailParameterList(PO_Log BOhead, List<string> sList, JALRABEXAmount Amt)
        {
            List<string> lstDetailJob = new List<string>();
            List<string> lstDetailTax = new List<string>();
            string sql = "SELECT sJobCode AS DetailJob, sTaxCode AS DetailTax,";
            sql += Environment.NewLine + "SUM(nPODtlQty) AS DetailQty,";
            sql += Environment.NewLine + "SUM(nPODtlTAmt) AS DetailTAmt, SUM(nPODtlTGst) AS DetailTGst, SUM(nPODtlTTotal) AS DetailTTotal";
            sql += Environment.NewLine + "FROM jalrabexPODtl_Log";
            sql += Environment.NewLine + "WHERE iPO_id = " + BOhead.iPO_id.ToString();
            sql += Environment.NewLine + "GROUP BY sJobCode, sTaxCode";
            DataSet ds = JALRABEXUtility.getDataSet(sql, false);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DetailJob"] + "" != "" && !lstDetailJob.Contains(dr["DetailJob"] + "")) lstDetailJob.Add(dr["DetailJob"] + "");
                if (dr["DetailTax"] + "" != "" && !lstDetailTax.Contains(dr["DetailTax"] + "")) lstDetailTax.Add(dr["DetailTax"] + "");
                Amt.Subtotal += JALRABEXConvert.ToDecimal(dr["DetailTAmt"]);
                Amt.Gst += JALRABEXConvert.ToDecimal(dr["DetailTGst"]);
                Amt.Total += JALRABEXConvert.ToDecimal(dr["DetailTTotal"]);
                Amt.Qty += JALRABEXConvert.ToDecimal(dr["DetailQty"]);
            }
            JALRABEXUtility.getJobList(sList, lstDetailJob);
            sList.Add("sTaxPercent=" + JALRABEXUtility.getTaxPercent(lstDetailTax));
        }
        #endregion

        #region loadSampleList
        /// <summary>
        /// Returns each non-void document of the current company as an id and number pair, sorted
        /// by number.
        /// </summary>
        public JALRABEXListItem[] loadSampleList()
        {
            PO BOhead = new PO(cnSQL);
            BOhead.WhereFilter = PODC.WhereFilters.ISCDWhereCustom;
            BOhead.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlQuote(CurrentAccess.sCompanyCode) + "' AND isPOVoid = 0 ";
            BOhead.OrderByFilter = PODC.OrderByFilters.ISCDOrderByCustom;
            BOhead.VALNOLIAOrderByCustom = " sPONum ";
            BOhead.Open(false);
            ArrayList itemList = new ArrayList();
            while (BOhead.Read()) itemList.Add(new JALRABEXListItem(BOhead.iPO_id, BOhead.sPONum));
            // ToArray with the element type builds a typed array, so the cast to
            // JALRABEXListItem[] succeeds.
            return (JALRABEXListItem[])itemList.ToArray(typeof(JALRABEXListItem));
        }
        #endregion

        #region DtlBO
        /// <summary>
        /// In-memory line type used for DtlList; it adds only constructors to PODtl, and CloneDCObj
        /// copies between it and PODtl or PODtl_Log rows. The parameterless constructor is the one
        /// used when filling DtlList.
        /// </summary>
        public class DtlBO : PODtl
        {
            public DtlBO() : base() { }
            public DtlBO(SqlConnection cn) : base(cn) { }
        }
        #endregion
    }
}
