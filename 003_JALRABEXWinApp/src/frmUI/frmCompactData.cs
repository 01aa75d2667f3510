/*
 * Compacts the version history of one document: the user picks a kind and a number, and the form
 * deletes each log version that is followed by another save by the same user on the same day, then
 * renumbers the versions that remain from 1. Choosing a kind or searching fills the number list
 * from that kind's header table. Compact asks a per-kind compact method for SQL statements, based
 * on reads of the log, ledger and stock tables, and runQuery executes them in one transaction on a
 * connection opened by the click. For ledger kinds, detail and summary totals must agree before
 * commit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Collections.Generic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmCompactData : ccForm
    {
        #region "Private Variable"

        /// <summary>
        /// The last search text applied to the document list. Both search handlers compare the box
        /// against it, so pressing Enter again or leaving the box with unchanged text does not
        /// query the database a second time. It starts empty, which matches an empty search box.
        /// </summary>
        private string sSearchText = "";
        private List<string> lstCols = new List<string>();

        #endregion

        #region "Constructor"

        /// <summary>
        /// Only builds the controls; the access check and the list contents wait for the Load
        /// event.
        /// </summary>
        public frmCompactData()
        {
            InitializeComponent();
        }

        #endregion

        #region "Event Handler"

        /// <summary>
        /// Gates the module on CurrentAccess.sSystemStatus. Only "OK" opens it. Any other value
        /// shows one message chosen by the status, where an empty status and an unknown value each
        /// have their own text, and then closes the form. With "OK" the kind list is filled, and
        /// the document list stays a disabled placeholder until a kind is chosen.
        /// </summary>
        private void frmCompactData_Load(object sender, EventArgs e)
        {
            if (CurrentAccess.sSystemStatus != "OK")
            {
                if (CurrentAccess.sSystemStatus == "MAINTENANCE")
                    JALRABEXMessageBox.Show("Unable to access this module due to out of maintenance", "Out of Maintenance");
                else if (CurrentAccess.sSystemStatus == "EXPIRE")
                    JALRABEXMessageBox.Show("Unable to access this module due to licence already expired", "Expired Licence");
                else if (CurrentAccess.sSystemStatus == "ERROR")
                    JALRABEXMessageBox.Show("Unable to access this module due to invalid licence", "Invalid Licence");
                else if (CurrentAccess.sSystemStatus == "")
                    JALRABEXMessageBox.Show("Unable to access this module due to no able to reach update sever", "Server Not Found");
                else
                    JALRABEXMessageBox.Show("Unable to access this module due to invalid request", "Invalid Request");
                // Close is posted with BeginInvoke, so it runs from the message loop after this
                // Load handler has returned rather than from inside it.
                BeginInvoke((MethodInvoker)(() => { Close(); }));
            }
            else
            {
                // Pairs with the MenuTextStatus(Name) call in frmCompactData_FormClosing. That
                // handler also runs on the early-close path above, where this call is skipped.
                CurrentApp.fMenu.MenuTextStatus("");

                btnCompact.Initialise();
                btnClose.Initialise();

                // Each item pairs a two-letter code with a caption. The code, read back through
                // Value, is what loadListboxDocument and btnCompact_Click branch on, so a new kind
                // needs a branch in both and a compact method. Item order is display order only.
                lstType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
                lstType.Items.Add(new JALRABEXListItemString("DO", "Delivery Order"));
                lstType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
                lstType.Items.Add(new JALRABEXListItemString("IV", "Invoice"));
                lstType.Items.Add(new JALRABEXListItemString("DN", "Debit Note"));
                lstType.Items.Add(new JALRABEXListItemString("CN", "Credit Note"));
                lstType.Items.Add(new JALRABEXListItemString("RV", "Receipt"));
                lstType.Items.Add(new JALRABEXListItemString("PO", "Purchase Order"));
                lstType.Items.Add(new JALRABEXListItemString("RO", "Receive Order"));
                lstType.Items.Add(new JALRABEXListItemString("SI", "Supplier Invoice"));
                lstType.Items.Add(new JALRABEXListItemString("SD", "Supplier Debit Note"));
                lstType.Items.Add(new JALRABEXListItemString("SC", "Supplier Credit Note"));
                lstType.Items.Add(new JALRABEXListItemString("PV", "Payment"));
                lstType.Items.Add(new JALRABEXListItemString("PC", "Petty Cash"));
                lstType.Items.Add(new JALRABEXListItemString("JE", "Journal Entry"));
                lstType.Items.Add(new JALRABEXListItemString("OJ", "Opening GL"));
                lstType.Items.Add(new JALRABEXListItemString("OI", "Opening Invoice"));
                lstType.Items.Add(new JALRABEXListItemString("OS", "Opening Supplier Inv."));

                // The placeholder state used throughout the form: a single "[No Record]" item in a
                // disabled list. A disabled list cannot be selected by the user, so
                // btnCompact_Click then finds no selected item and returns at once.
                lstDocu.Items.Add("[No Record]");
                lstDocu.Enabled = false;

                string[] lstStr = {
                    "iQO_id", "sQONum", "sQODocuProperties",
                    "iDO_id", "sDONum", "sDODocuProperties",
                    "iPI_id", "sPINum", "sPIDocuProperties",
                    "iIV_id", "sIVNum", "sIVDocuProperties",
                    "iPO_id", "sPONum", "sPODocuProperties",
                    "iRO_id", "sPONum", "sPODocuProperties",
                    "iSI_id", "sSINum", "sSIDocuProperties",
                    "iCD_id", "sCDNum", "sCDDocuProperties",
                    "iRP_id", "sRPNum", "sRPDocuProperties",
                    "iPC_id", "sPCNum", "sPCDocuProperties",
                    "iJE_id", "sJENum", "sJEDocuProperties",
                    "iSA_id", "sSANum", "sSADocuProperties",
                    "sCompanyCode", "isPrintLH", "sLayoutCode", "sLayoutSize",
                    "sInsert_id", "dtInsert_dt",
                    "iConcurrency_id", "iModify_id",
                    "Status"
                };
                lstCols.AddRange(lstStr);

                // The search box is initialised last, after both lists are in their starting
                // state.
                txtSearch.initilise();
            }
        }

        /// <summary>
        /// Hands the form's Name back to the menu status text when the form closes, whichever path
        /// closed it.
        /// </summary>
        private void frmCompactData_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(Name);
        }

        /// <summary>
        /// Every change of kind rebuilds the document list, keeping whatever filter the search box
        /// currently holds.
        /// </summary>
        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadListboxDocument();
        }

        /// <summary>
        /// Enter applies the search. The trimmed text is written back into the box, so " A1 " and
        /// "A1" count as one search; if the trimmed text equals the last applied search, nothing is
        /// reloaded.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtSearch.Text = txtSearch.Text.Trim();
                // Without this guard each Enter press would run the list query again with the same
                // filter.
                if (txtSearch.Text == sSearchText) return;
                sSearchText = txtSearch.Text;
                loadListboxDocument();
            }
        }

        /// <summary>
        /// Applies the search when focus leaves the box and validation succeeds. Unlike the Enter
        /// path the text is not trimmed here, so a trailing space makes it differ from sSearchText
        /// and causes a reload.
        /// </summary>
        private void txtSearch_Validated(object sender, EventArgs e)
        {
            if (txtSearch.Text == sSearchText) return;
            sSearchText = txtSearch.Text;
            loadListboxDocument();
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
        }

        private void txtSearch_Leave(object sender, EventArgs e)
        {
        }

        #endregion

        #region "Private Method"

        /// <summary>
        /// Rebuilds lstDocu for the selected kind. It reads the kind code and the optional search
        /// text, builds one SELECT that returns document numbers as sDocuNum in ascending order,
        /// and shows them. Every path with nothing to show, including a failed query, ends in the
        /// disabled "[No Record]" placeholder. Only headers of the current company are listed, and
        /// those whose iConcurrency_id is 1 are left out.
        /// </summary>
        private void loadListboxDocument()
        {
            // Cleared first, so each path below starts from an empty list and adds exactly one
            // state.
            lstDocu.Items.Clear();
            // No kind selected means no query; the placeholder is shown instead.
            if (lstType.SelectedItem == null)
            {
                lstDocu.Items.Add("[No Record]");
                lstDocu.Enabled = false;
                return;
            }

            // The selected item is always one of the items added in Load, so the cast holds.
            string sType = ((JALRABEXListItemString)lstType.SelectedItem).Value;
            string sDocu = "";
            // The designer gives the search box a LightGray watermark colour; text shown in that
            // colour is treated as no filter, so the watermark caption is never searched for.
            if (txtSearch.ForeColor != Color.LightGray)
                sDocu = txtSearch.Text;

            string sSQL = "";
            string sTable = "";
            string sCol = "";

            // Kinds with a table of their own: table and number column are built from the code.
            // Example: "PC" gives table jalrabexPC and column sPCNum, and "RO" gives jalrabexRO
            // and sRONum.
            if (sType == "QO" || sType == "DO" || sType == "PI" || sType == "PO" || sType == "RO" || sType == "PC")
            {
                sTable = "jalrabex" + sType;
                sCol = "s" + sType + "Num";
                sSQL = "SELECT " + sCol + " AS sDocuNum FROM " + sTable;
                // The company filter and the iConcurrency_id <> 1 filter are repeated in every
                // branch, so all kinds list the same class of headers for the current company.
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND iConcurrency_id <> 1";
                // The LIKE clause is added only for a non-empty search; the search text passes
                // through getSQLLikeString before it is placed in the quotes.
                if (sDocu != "") sSQL += Environment.NewLine + "AND " + sCol + " LIKE '" + JALRABEXUtility.getSQLLikeString(sDocu) + "'";
                sSQL += Environment.NewLine + "ORDER BY " + sCol;
            }
            else if (sType == "IV" || sType == "OI")
            {
                // IV and OI are both listed from jalrabexIV; the isIVOpen filter added below keeps
                // them apart.
                sSQL = "SELECT sIVNum AS sDocuNum FROM jalrabexIV";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND iConcurrency_id <> 1";
                if (sDocu != "") sSQL += Environment.NewLine + "AND sIVNum LIKE '" + JALRABEXUtility.getSQLLikeString(sDocu) + "'";
                // Invoices and opening invoices share jalrabexIV and differ only by isIVOpen.
                // SI/OS and JE/OJ below follow the same pattern.
                if (sType == "OI")
                    sSQL += Environment.NewLine + "AND isIVOpen = 1";
                else
                    sSQL += Environment.NewLine + "AND isIVOpen = 0";
                sSQL += Environment.NewLine + "ORDER BY sIVNum";
            }
            else if (sType == "SI" || sType == "OS")
            {
                // SI and OS share jalrabexSI and are split on isSIOpen.
                sSQL = "SELECT sSINum AS sDocuNum FROM jalrabexSI";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND iConcurrency_id <> 1";
                if (sDocu != "") sSQL += Environment.NewLine + "AND sSINum LIKE '" + JALRABEXUtility.getSQLLikeString(sDocu) + "'";
                if (sType == "OS")
                    sSQL += Environment.NewLine + "AND isSIOpen = 1";
                else
                    sSQL += Environment.NewLine + "AND isSIOpen = 0";
                sSQL += Environment.NewLine + "ORDER BY sSINum";
            }
            else if (sType == "JE" || sType == "OJ")
            {
                // JE and OJ share jalrabexJE and are split on isJEOpen.
                sSQL = "SELECT sJENum AS sDocuNum FROM jalrabexJE";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND iConcurrency_id <> 1";
                if (sDocu != "") sSQL += Environment.NewLine + "AND sJENum LIKE '" + JALRABEXUtility.getSQLLikeString(sDocu) + "'";
                if (sType == "OJ")
                    sSQL += Environment.NewLine + "AND isJEOpen = 1";
                else
                    sSQL += Environment.NewLine + "AND isJEOpen = 0";
                sSQL += Environment.NewLine + "ORDER BY sJENum";
            }
            else if (sType == "SA" || sType == "OA")
            {
                // SA and OA split jalrabexSA on isSAOpen in the same way.
                sSQL = "SELECT sSANum AS sDocuNum FROM jalrabexSA";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND iConcurrency_id <> 1";
                if (sDocu != "") sSQL += Environment.NewLine + "AND sSANum LIKE '" + JALRABEXUtility.getSQLLikeString(sDocu) + "'";
                if (sType == "OA")
                    sSQL += Environment.NewLine + "AND isSAOpen = 1";
                else
                    sSQL += Environment.NewLine + "AND isSAOpen = 0";
                sSQL += Environment.NewLine + "ORDER BY sSANum";
            }
            else if (sType == "DN" || sType == "CN" || sType == "SD" || sType == "SC")
            {
                sSQL = "SELECT sCDNum AS sDocuNum FROM jalrabexCD";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND iConcurrency_id <> 1";
                if (sDocu != "") sSQL += Environment.NewLine + "AND sCDNum LIKE '" + JALRABEXUtility.getSQLLikeString(sDocu) + "'";
                // The four note types share jalrabexCD. isCDCustomer separates customer notes from
                // supplier notes, and isCDDebit separates debit from credit. For example, SD is
                // isCDCustomer 0 and isCDDebit 1.
                if (sType == "DN" || sType == "CN")
                    sSQL += Environment.NewLine + "AND isCDCustomer = 1";
                else
                    sSQL += Environment.NewLine + "AND isCDCustomer = 0";
                if (sType == "DN" || sType == "SD")
                    sSQL += Environment.NewLine + "AND isCDDebit = 1";
                else
                    sSQL += Environment.NewLine + "AND isCDDebit = 0";
                sSQL += Environment.NewLine + "ORDER BY sCDNum";
            }
            else if (sType == "RV" || sType == "PV")
            {
                sSQL = "SELECT sRPNum AS sDocuNum FROM jalrabexRP";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND iConcurrency_id <> 1";
                if (sDocu != "") sSQL += Environment.NewLine + "AND sRPNum LIKE '" + JALRABEXUtility.getSQLLikeString(sDocu) + "'";
                // Receipts and payments share jalrabexRP and differ only by isRPReceipt.
                if (sType == "RV")
                    sSQL += Environment.NewLine + "AND isRPReceipt = 1";
                else
                    sSQL += Environment.NewLine + "AND isRPReceipt = 0";
                sSQL += Environment.NewLine + "ORDER BY sRPNum";
            }

            // A code that matched none of the branches leaves sSQL empty; the list then shows the
            // placeholder without running a query.
            if (sSQL == "")
            {
                lstDocu.Items.Add("[No Record]");
                lstDocu.Enabled = false;
                return;
            }

            try
            {
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
                // A kind with no matching headers ends in the same placeholder state as a missing
                // kind.
                if (dt.Rows.Count == 0)
                {
                    lstDocu.Items.Add("[No Record]");
                    lstDocu.Enabled = false;
                    return;
                }
                // Concatenating with "" turns a DBNull number into an empty string instead of
                // throwing; rows keep the ORDER BY of the query.
                foreach (DataRow dr in dt.Rows)
                    lstDocu.Items.Add(dr["sDocuNum"] + "");
                // The list is enabled only when it holds real numbers, which is what allows the
                // user to pick one for btnCompact_Click.
                lstDocu.Enabled = true;
            }
            catch
            {
                // Any failure while reading falls back to the placeholder, without a message.
                lstDocu.Items.Add("[No Record]");
                lstDocu.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Compacts the chosen document. It opens one connection for the whole click, asks the
        /// kind's compact method for a statement list and hands a non-empty list to runQuery, which
        /// runs it in a transaction of its own. A failure for one document is shown and the loop
        /// moves on; the "Completed" message follows the loop in every case that reaches it.
        /// </summary>
        private void btnCompact_Click(object sender, EventArgs e)
        {
            // bAll chooses between the selected document (false) and every item in lstDocu (true).
            // It is false here, so one click compacts one document.
            bool bAll = false;

            // With bAll false, no selection ends the click before any connection is opened. The
            // second check matters only with bAll true: a disabled list holds just the
            // placeholder, which is not a document number.
            if (lstDocu.SelectedItem == null) if (!bAll) return;
            if (!lstDocu.Enabled) if (bAll) return;

            // One connection serves every document in lstDocs; runQuery begins and ends a
            // transaction on it per document, and it is closed after the loop.
            SqlConnection cn = new SqlConnection(CurrentAccess.ConnectString);
            cn.Open();

            this.Cursor = Cursors.WaitCursor;
            // sType picks the compact method below and is also the sDocuType that runQuery's
            // ledger check filters on.
            string sType = ((JALRABEXListItemString)lstType.SelectedItem).Value;
            List<string> lstDocs = new List<string>();
            if (bAll)
                foreach (object o in lstDocu.Items) lstDocs.Add((string)o);
            else
                lstDocs.Add((string)lstDocu.SelectedItem);

            if (lstDocs.Count == 0)
            {
                JALRABEXMessageBox.Show("No document to compact", "Compact Data");
                return;
            }           

            // The compact methods read through JALRABEXUtility.getDataTable, not through cn. Their
            // reads see only what was committed before this document's statements run.
            foreach (string sDocu in lstDocs)
            {
                // bCheckGL asks runQuery to compare ledger detail and summary before committing.
                // Stock counts are checked earlier, inside the compact methods that call
                // checkStock; those return an empty list when the check fails.
                bool bCheckGL = false;
                bool bCheckStock = false;

                try
                {
                    List<string> lstQuery;
                    // Kinds share compact methods: RV and PV use compactRP, JE and OJ compactJE,
                    // and the four note kinds compactCD, which also receives sType for their stock
                    // rows. QO, PI and PO touch only log tables, DO adds stock, PC, RV, PV, JE,
                    // OJ, OI and OS add ledger, and IV, SI, RO and the notes add both.
                    switch (sType)
                    {
                        case "QO":
                            lstQuery = compactQO(sDocu);
                            break;
                        case "PI":
                            lstQuery = compactPI(sDocu);
                            break;
                        case "PO":
                            lstQuery = compactPO(sDocu);
                            break;
                        case "RV":
                        case "PV":
                            lstQuery = compactRP(sDocu);
                            bCheckGL = true;
                            break;
                        case "PC":
                            lstQuery = compactPC(sDocu);
                            bCheckGL = true;
                            break;
                        case "JE":
                        case "OJ":
                            lstQuery = compactJE(sDocu);
                            bCheckGL = true;
                            break;
                        case "OI":
                            lstQuery = compactOI(sDocu);
                            bCheckGL = true;
                            break;
                        case "OS":
                            lstQuery = compactOS(sDocu);
                            bCheckGL = true;
                            break;
                        case "DO":
                            lstQuery = compactDO(sDocu);
                            bCheckStock = true;
                            break;
                        case "IV":
                            lstQuery = compactIV(sDocu);
                            bCheckGL = true;
                            bCheckStock = true;
                            break;
                        case "SI":
                            lstQuery = compactSI(sDocu);
                            bCheckGL = true;
                            bCheckStock = true;
                            break;
                        case "RO":
                            lstQuery = compactRO(sDocu);
                            bCheckGL = true;
                            bCheckStock = true;
                            break;
                        case "DN":
                        case "CN":
                        case "SD":
                        case "SC":
                            lstQuery = compactCD(sDocu, sType);
                            bCheckGL = true;
                            bCheckStock = true;
                            break;
                        default:
                            // A code with no case yields an empty list, so runQuery is skipped for
                            // it.
                            lstQuery = new List<string>();
                            break;
                    }

                    // An empty list means the compact method found nothing to compact or a
                    // pre-check failed; no transaction is opened in that case.
                    if (lstQuery.Count > 0) runQuery(lstQuery, cn, sType, sDocu, bCheckGL, bCheckStock);
                }
                catch (Exception ex)
                {
                    // Exceptions from the compact methods and from runQuery both land here.
                    // runQuery's message carries the statement text, and deleteStock and
                    // updateStock add a step code and the document number.
                    JALRABEXMessageBox.Show(ex.Message, "Compact Data");
                }
            }

            JALRABEXMessageBox.Show("Completed", "Compact Data");

            this.Cursor = Cursors.Default;

            cn.Close();
            cn.Dispose();

        }

        /// <summary>
        /// Runs one document's statements, in list order, in a single transaction on the shared
        /// connection. For ledger types it then compares jalrabexGL with jalrabexGLSummary for this
        /// document, per chart code, using the signed total (debit positive, credit negative). If
        /// any chart differs, everything is rolled back without a message. Example: chart A nets
        /// 500 in the detail and 450 in the summary. One row is counted, and nothing from this
        /// document is kept.
        /// </summary>
        private void runQuery(List<string> lstQuery, SqlConnection cn, string sType, string sDocu, bool bCheckGL, bool bCheckStock)
        {
            // Holds the statement currently being executed, so the wrapped exception can show
            // which one it was.
            string sQry = "";
            CurrentAccess.isConnectionRunning = true;

            try
            {
                // All statements of one document run under this transaction, so a failed ledger
                // check can roll every one of them back together.
                SqlTransaction tran = cn.BeginTransaction();
                SqlCommand cmd;

                // Statements run in list order. The compact methods append them version by version
                // in ascending iModify_id, and within the transaction each statement sees the
                // changes of those before it, so the order must be kept.
                foreach (string sQuery in lstQuery)
                {
                    sQry = sQuery;
                    cmd = new SqlCommand(sQuery, cn, tran);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

                if (bCheckGL)
                {
                    // Counts the chart codes whose signed totals differ. The FULL JOIN keeps a
                    // chart found on one side only, and ISNULL treats the missing side as 0.
                    // Example: a chart with a net 100 in jalrabexGLSummary and no jalrabexGL rows
                    // gives 0 - 100, so it is counted.
                    string sSQL = "SELECT COUNT(*) AS NumRecords FROM (";
                    sSQL += Environment.NewLine + "  SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amt";
                    sSQL += Environment.NewLine + "  FROM jalrabexGL WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = '" + sType + "' AND sDocuNum = @sDocuNum";
                    sSQL += Environment.NewLine + "  GROUP BY sChartCode";
                    sSQL += Environment.NewLine + ") a";
                    sSQL += Environment.NewLine + "FULL JOIN (";
                    sSQL += Environment.NewLine + "  SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amt";
                    sSQL += Environment.NewLine + "  FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType = '" + sType + "' AND sDocuNum = @sDocuNum";
                    sSQL += Environment.NewLine + "  GROUP BY sChartCode";
                    sSQL += Environment.NewLine + ") b ON a.sChartCode = b.sChartCode";
                    sSQL += Environment.NewLine + "WHERE ISNULL(a.Amt, 0) - ISNULL(b.Amt, 0) <> 0";

                    // The command is bound to tran, so the check reads the ledger rows as this
                    // transaction has just changed them, before anything is committed.
                    cmd = new SqlCommand(sSQL, cn, tran);
                    // The document number is passed as a parameter; a null number is sent as an
                    // empty string.
                    cmd.Parameters.AddWithValue("@sDocuNum", sDocu ?? "");
                    int iCount = JALRABEXConvert.ToInt32(cmd.ExecuteScalar());
                    if (iCount != 0)
                    {
                        tran.Rollback();
                        tran.Dispose();
                        return;
                    }
                }

                // Reached only when no statement failed and, for ledger kinds, every chart code
                // balanced.
                tran.Commit();
                tran.Dispose();
            }
            catch (Exception err)
            {
                // Any failure is rethrown with the text of the last list statement that was
                // started and with the original exception as inner exception; btnCompact_Click
                // shows its message.
                throw new Exception("Unable to execute the following query: " + Environment.NewLine + sQry, err);
            }

            CurrentAccess.isConnectionRunning = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region "Compact" 

        /// <summary>
        /// Numbers the versions of one document that compaction keeps. Rows must come ordered by
        /// iModify_id, and each row is compared with the next on sLastUpdate_id and on the day of
        /// dtLastUpdate_dt. A row that differs from its successor gets the next Status number; one
        /// that matches keeps its blank Status. Returns false, with nothing to compact, when two
        /// neighbours share an iModify_id or when numbering would not lower the last version.
        /// </summary>
        private bool updateRecordStatus(DataTable dt)
        {
            bool bChanges = false;
            int iStatus = 0;
            // Only these two columns decide whether a version counts as a separate change; all
            // other log columns are ignored.
            string[] strCols = new string[] { "sLastUpdate_id", "dtLastUpdate_dt" };

            string sVal1, sVal2;
            int iVersion;

            // Example: four rows with iModify_id 1 to 4, saved by users U, U, V, V on one day. Row
            // 1 matches row 2 and stays blank, row 2 differs from row 3 and gets 1, row 3 matches
            // row 4 and stays blank. Row 4 then gets 2, which is below 4, so true is returned.
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                sVal1 = dt.Rows[i]["iModify_id"] + "";
                sVal2 = dt.Rows[i + 1]["iModify_id"] + "";
                // Equal neighbours, such as one version repeated by a join, stop the whole
                // document: false is returned with Status only partly filled, and the caller
                // discards the table.
                if (sVal1 == sVal2) return false;

                // Reset for each pair, since a change found for an earlier pair says nothing about
                // this one.
                bChanges = false;

                foreach (string strCol in strCols)
                {
                    if (strCol == "dtLastUpdate_dt")
                    {
                        // Dates are compared as yyyyMMdd text, so two saves by the same user on
                        // one day count as no change whatever the time.
                        sVal1 = JALRABEXConvert.ToDateTime(dt.Rows[i][strCol]).ToString("yyyyMMdd");
                        sVal2 = JALRABEXConvert.ToDateTime(dt.Rows[i + 1][strCol]).ToString("yyyyMMdd");
                    }
                    else
                    {
                        // Other columns are compared as text; a null becomes an empty string
                        // through the concatenation.
                        sVal1 = dt.Rows[i][strCol] + "";
                        sVal2 = dt.Rows[i + 1][strCol] + "";
                    }

                    if (sVal1 != sVal2)
                    {
                        bChanges = true;
                        break;
                    }
                }

                if (bChanges)
                {
                    iStatus += 1;
                    // Status is written on the earlier row of the pair, so of a run of saves by
                    // one user on one day only the last save is kept.
                    dt.Rows[i]["Status"] = iStatus.ToString();
                }
            }

            // The last row has no successor to compare with, so it is numbered outside the loop
            // and is always kept when the method returns true.
            iStatus += 1;
            iVersion = JALRABEXConvert.ToInt32(dt.Rows[dt.Rows.Count - 1]["iModify_id"]);
            // No gain means no work. Example: three rows with iModify_id 1, 2, 3, each differing
            // from the next, give Status 1 and 2 in the loop and iStatus 3 here; the last
            // iModify_id is also 3, so false is returned.
            if (iStatus >= iVersion) return false;
      
            // The last row's Status is the highest number given, and the compact methods copy it
            // into the header's iConcurrency_id.
            dt.Rows[dt.Rows.Count - 1]["Status"] = iStatus.ToString();
            return true;         
        }

        /// <summary>
        /// Checks that stock row counts fit the log before any stock row is moved. Each row of dt
        /// is one version, ordered by version, with RowsCount1 inventory detail lines in the log
        /// and RowsCount2 stock rows at that revision. A version directly after the previous row
        /// must have its own lines plus the previous row's lines; after a gap, only its own lines.
        /// Any mismatch returns false, and an empty table returns true.
        /// </summary>
        private bool checkStock(DataTable dt)
        {
            decimal sum1 = 0;
            int iVersion = 0;

            foreach (DataRow dr in dt.Rows)
            {
                decimal sum = 0;
                decimal rows1 = JALRABEXConvert.ToDecimal(dr["RowsCount1"]);
                decimal rows2 = JALRABEXConvert.ToDecimal(dr["RowsCount2"]);
                // iVersion is the log's iModify_id, or the stock revision when a revision has no
                // log version.
                int iCurVersion = JALRABEXConvert.ToInt32(dr["iVersion"]);

                // Example: versions 1, 2, 3 with 2, 3 and 4 lines need 2, 2 + 3 = 5 and 3 + 4 = 7
                // stock rows. Were the third version numbered 4 instead, it would need only its
                // own 4.
                if (iVersion + 1 == iCurVersion) sum = sum1 + rows1;
                else sum = rows1;

                // One mismatch anywhere rejects the whole document, so the caller queues no
                // statement at all for it.
                if (sum != rows2) return false;

                // Both values carry over to the next row; sum1 holds only this row's own lines,
                // not the running total.
                iVersion = iCurVersion;
                sum1 = rows1;
            }

            return true;         
        }

        /// <summary>
        /// A version's ledger rows come in two sets. Rows with isCurrentDocu = 1 are tagged with
        /// the version itself. Rows with isCurrentDocu = 0 are tagged with the following version.
        /// Removing version iModify removes both sets from jalrabexGL and jalrabexGLSummary alike,
        /// so detail and summary stay matched for the check in runQuery. Example: deleting version
        /// 2 removes the isCurrentDocu = 1 rows at 2 and the isCurrentDocu = 0 rows at 3.
        /// </summary>
        private void deleteGL(List<string> lstQuery, string sCol, string sDocu, int iModify)
        {
            // Each statement is also limited to the current company and to the document number in
            // sCol, so other documents' rows at the same version are left alone.
            lstQuery.Add("DELETE FROM jalrabexGL WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + iModify + " AND isCurrentDocu = 1");
            lstQuery.Add("DELETE FROM jalrabexGL WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + (iModify + 1) + " AND isCurrentDocu = 0");
            lstQuery.Add("DELETE FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + iModify + " AND isCurrentDocu = 1");
            lstQuery.Add("DELETE FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + (iModify + 1) + " AND isCurrentDocu = 0");
        }

        /// <summary>
        /// Renumbers version iModify to iStatus in jalrabexGL and jalrabexGLSummary, using the same
        /// two row sets as deleteGL: isCurrentDocu = 1 rows move from iModify to iStatus,
        /// isCurrentDocu = 0 rows from iModify + 1 to iStatus + 1. Example: versions 1, 2, 3
        /// compacted to 1, deleted, 2 leave revision 2 holding version 1's isCurrentDocu = 0 rows
        /// and version 3's isCurrentDocu = 1 rows.
        /// </summary>
        private void updateGL(List<string> lstQuery, string sCol, string sDocu, int iModify, int iStatus)
        {
            lstQuery.Add("UPDATE jalrabexGL SET iGLVersion = " + iStatus + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + iModify + " AND isCurrentDocu = 1");
            lstQuery.Add("UPDATE jalrabexGL SET iGLVersion = " + (iStatus + 1) + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + (iModify + 1) + " AND isCurrentDocu = 0");
            lstQuery.Add("UPDATE jalrabexGLSummary SET iGLVersion = " + iStatus + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + iModify + " AND isCurrentDocu = 1");
            lstQuery.Add("UPDATE jalrabexGLSummary SET iGLVersion = " + (iStatus + 1) + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iGLVersion = " + (iModify + 1) + " AND isCurrentDocu = 0");
            // Runs after each renumbering: every jalrabexGL row of this document gets the highest
            // iGLGroup among rows with its company, sDocuNum and version, so rows brought together
            // under one version share one group. Example: rows at version 2 with groups 7 and 9
            // all become 9.
            lstQuery.Add("UPDATE jalrabexGL SET iGLGroup = G.iGLGroup FROM ( SELECT sCompanyCode, sDocuNum, MAX(iGLGroup) AS iGLGroup,iGLVersion FROM jalrabexGL WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND " + sCol + " = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' GROUP BY sCompanyCode,sDocuNum, iGLVersion ) G WHERE jalrabexGL.sDocuNum = G.sDocuNum AND jalrabexGL.sCompanyCode = G.sCompanyCode AND jalrabexGL.iGLVersion = G.iGLVersion");
        }

        /// <summary>
        /// Queues the removal of one version's stock rows of kind sType. Revisions iModify and
        /// iModify + 1 are read by ascending iStockTrans_id, and dtDtl holds the version's N
        /// inventory detail lines. At iModify the last N rows are removed and at iModify + 1 the
        /// first N; a revision with exactly N rows is removed whole by number. sSQL holds a step
        /// code, not SQL, so a failure reports where it stopped.
        /// </summary>
        private void deleteStock(List<string> lstQuery, DataTable dtDtl, string sType, string sDocu, int iModify)
        {
            string sSQL = "";
            string sStr;

            try
            {
                sSQL = "#FCD_DS_01";
                DataTable dt1 = JALRABEXUtility.getDataTable("SELECT iStockTrans_id FROM jalrabexStockTrans WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + iModify + " ORDER BY iStockTrans_id", false);
                sSQL = "#FCD_DS_02";
                DataTable dt2 = JALRABEXUtility.getDataTable("SELECT iStockTrans_id FROM jalrabexStockTrans WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + (iModify + 1) + " ORDER BY iStockTrans_id", false);


                sSQL = "#FCD_DS_03";
                // A revision holding exactly N rows has only this version's own lines, so the
                // whole revision can be deleted by number.
                if (dtDtl.Rows.Count == dt1.Rows.Count)
                {
                    sSQL = "#FCD_DS_04";
                    lstQuery.Add("DELETE FROM jalrabexStockTrans WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + iModify);
                }
                else
                {
                    sSQL = "#FCD_DS_05";
                    sStr = "";

                    sSQL = "#FCD_DS_06";
                    // Example: N = 3 and revision iModify holds ids 10 to 14. The loop runs j from
                    // 5 - 3 = 2 to 4 and collects 12, 13 and 14, the newest three.
                    for (int j = dt1.Rows.Count - dtDtl.Rows.Count; j < dt1.Rows.Count; j++)
                    {
                        sSQL = "#FCD_DS_07";
                        if (sStr == "")
                        {
                            sSQL = "#FCD_DS_08";
                            sStr = dt1.Rows[j]["iStockTrans_id"] + "";
                        }
                        else
                        {
                            sSQL = "#FCD_DS_09";
                            sStr += ", " + dt1.Rows[j]["iStockTrans_id"];
                        }
                    }

                    sSQL = "#FCD_DS_10";
                    // An empty id list, as when N is 0 and the revision still has rows, adds no
                    // statement.
                    if (sStr != "")
                    {
                        sSQL = "#FCD_DS_11";
                        lstQuery.Add("DELETE FROM jalrabexStockTrans WHERE iStockTrans_id IN (" + sStr + ")");
                    }
                }


                sSQL = "#FCD_DS_12";
                // At the next revision the same split is applied from the other end.
                if (dtDtl.Rows.Count == dt2.Rows.Count)
                {
                    sSQL = "#FCD_DS_13";
                    lstQuery.Add("DELETE FROM jalrabexStockTrans WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + (iModify + 1));
                }
                else
                {
                    sSQL = "#FCD_DS_14";
                    sStr = "";

                    sSQL = "#FCD_DS_15";
                    // The first N rows at iModify + 1 are collected. Example: N = 3 and ids 20 to
                    // 26 there give 20, 21 and 22.
                    for (int j = 0; j < dtDtl.Rows.Count; j++)
                    {
                        sSQL = "#FCD_DS_16";
                        if (sStr == "")
                        {
                            sSQL = "#FCD_DS_17";
                            sStr = dt2.Rows[j]["iStockTrans_id"] + "";
                        }
                        else
                        {
                            sSQL = "#FCD_DS_18";
                            sStr += ", " + dt2.Rows[j]["iStockTrans_id"];
                        }
                    }

                    sSQL = "#FCD_DS_19";
                    if (sStr != "")
                    {
                        sSQL = "#FCD_DS_20";
                        lstQuery.Add("DELETE FROM jalrabexStockTrans WHERE iStockTrans_id IN (" + sStr + ")");
                    }
                }
            }
            catch (Exception ex)
            {
                // The step code in sSQL and the document number go into the message; the original
                // exception stays as the inner exception.
                throw new Exception("Error: " + sSQL + Environment.NewLine + "Unable to process " + sDocu, ex);
            }
        }

        /// <summary>
        /// Queues the renumbering of one version's stock rows, choosing rows exactly as deleteStock
        /// does: the last N rows at iModify move to iStatus, and the first N rows at iModify + 1
        /// move to iStatus + 1. When the next revision has no rows at all, only the first move is
        /// queued.
        /// </summary>
        private void updateStock(List<string> lstQuery, DataTable dtDtl, string sType, string sDocu, int iModify, int iStatus)
        {
            string sSQL = "";
            string sStr;

            try
            {
                sSQL = "#FCD_US_01";
                DataTable dt1 = JALRABEXUtility.getDataTable("SELECT iStockTrans_id FROM jalrabexStockTrans WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + iModify + " ORDER BY iStockTrans_id", false);
                sSQL = "#FCD_US_02";
                DataTable dt2 = JALRABEXUtility.getDataTable("SELECT iStockTrans_id FROM jalrabexStockTrans WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + (iModify + 1) + " ORDER BY iStockTrans_id", false);


                sSQL = "#FCD_US_03";
                // A whole revision that belongs to this version is renumbered by revision number
                // instead of by id list.
                if (dtDtl.Rows.Count == dt1.Rows.Count)
                {
                    sSQL = "#FCD_US_04";
                    lstQuery.Add("UPDATE jalrabexStockTrans SET iStockRevision = " + iStatus + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + iModify);
                }
                else
                {
                    sSQL = "#FCD_US_05";
                    sStr = "";

                    sSQL = "#FCD_US_06";
                    // Example: N = 2 and ids 30 to 33 at iModify give j from 2 to 3, so ids 32 and
                    // 33 get iStatus.
                    for (int j = dt1.Rows.Count - dtDtl.Rows.Count; j < dt1.Rows.Count; j++)
                    {
                        sSQL = "#FCD_US_07";
                        if (sStr == "")
                        {
                            sSQL = "#FCD_US_08";
                            sStr = dt1.Rows[j]["iStockTrans_id"] + "";
                        }
                        else
                        {
                            sSQL = "#FCD_US_09";
                            sStr += ", " + dt1.Rows[j]["iStockTrans_id"];
                        }
                    }

                    sSQL = "#FCD_US_10";
                    if (sStr != "")
                    {
                        sSQL = "#FCD_US_11";
                        lstQuery.Add("UPDATE jalrabexStockTrans SET iStockRevision = " + iStatus + " WHERE iStockTrans_id IN (" + sStr + ")");
                    }
                }


                sSQL = "#FCD_US_12";
                // No rows at iModify + 1 means there is no later revision to adjust, and this
                // branch adds nothing.
                if (dt2.Rows.Count == 0)
                {

                }
                else if (dtDtl.Rows.Count == dt2.Rows.Count)
                {
                    sSQL = "#FCD_US_13";
                    lstQuery.Add("UPDATE jalrabexStockTrans SET iStockRevision = " + (iStatus + 1) + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransType = '" + sType + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND iStockRevision = " + (iModify + 1));
                }
                else
                {
                    sSQL = "#FCD_US_14";
                    sStr = "";

                    sSQL = "#FCD_US_15";
                    // Example: N = 2 and ids 40 to 44 at iModify + 1 give 40 and 41, which move to
                    // iStatus + 1.
                    for (int j = 0; j < dtDtl.Rows.Count; j++)
                    {
                        sSQL = "#FCD_US_16";
                        if (sStr == "")
                        {
                            sSQL = "#FCD_US_17";
                            sStr = dt2.Rows[j]["iStockTrans_id"] + "";
                        }
                        else
                        {
                            sSQL = "#FCD_US_18";
                            sStr += ", " + dt2.Rows[j]["iStockTrans_id"];
                        }
                    }

                    sSQL = "#FCD_US_19";
                    if (sStr != "")
                    {
                        sSQL = "#FCD_US_20";
                        lstQuery.Add("UPDATE jalrabexStockTrans SET iStockRevision = " + (iStatus + 1) + " WHERE iStockTrans_id IN (" + sStr + ")");
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports the step code and the document number, with the original exception kept
                // as inner exception.
                throw new Exception("Error: " + sSQL + Environment.NewLine + "Unable to process " + sDocu, ex);
            }
        }

        /// <summary>
        /// Builds the statements that compact one QO document. Its log rows are read in version
        /// order and numbered by updateRecordStatus; then each row is deleted with its detail rows,
        /// renumbered, or left as it is. The header's iConcurrency_id is finally set to the last
        /// row's Status, the count of kept versions. An empty list means there was nothing to
        /// compact.
        /// </summary>
        private List<string> compactQO(string sDocu)
        {
            string sSQL;

            // Status is added as an empty column for updateRecordStatus to fill; the ordering by
            // iModify_id is what that method relies on.
            sSQL = "SELECT *, '' AS Status FROM jalrabexQO_Log WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sQONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            // When numbering would not lower the last version, or two rows share a version, no
            // statement is built.
            if (!bChanges) return new List<string>();

            // Overwritten by every row; after the loop it holds the last row's Status.
            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iQO_id"]);

                // Rows numbered by updateRecordStatus hold 1 or more, so 0 here marks a version
                // left unnumbered; its detail rows go first, then the log row, both by iQO_id.
                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexQODtl_Log WHERE iQO_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexQO_Log WHERE iQO_id = " + iID);
                }
                else if (iStates != iVersion)
                {
                    // Example: versions 1 to 4 numbered blank, 1, blank, 2 turn version 2 into 1
                    // and version 4 into 2, while versions 1 and 3 are deleted above. A version
                    // already at its new number gets no statement.
                    lstQuery.Add("UPDATE jalrabexQO_Log SET iModify_id = '" + iStates + "' WHERE iQO_id = " + iID);
                }
            }

            // The header counter ends equal to the newest kept version. A header left at 1 drops
            // out of the list in loadListboxDocument.
            lstQuery.Add("UPDATE jalrabexQO SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sQONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same steps as compactQO for a PI document, on jalrabexPI_Log, jalrabexPIDtl_Log and the
        /// jalrabexPI header.
        /// </summary>
        private List<string> compactPI(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT *, '' AS Status FROM jalrabexPI_Log WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sPINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iPI_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexPIDtl_Log WHERE iPI_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexPI_Log WHERE iPI_id = " + iID);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexPI_Log SET iModify_id = '" + iStates + "' WHERE iPI_id = " + iID);
                }
            }

            lstQuery.Add("UPDATE jalrabexPI SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sPINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same steps as compactQO for a PO document, on jalrabexPO_Log, jalrabexPODtl_Log and the
        /// jalrabexPO header.
        /// </summary>
        private List<string> compactPO(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT *, '' AS Status FROM jalrabexPO_Log WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sPONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iPO_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexPODtl_Log WHERE iPO_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexPO_Log WHERE iPO_id = " + iID);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexPO_Log SET iModify_id = '" + iStates + "' WHERE iPO_id = " + iID);
                }
            }

            lstQuery.Add("UPDATE jalrabexPO SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sPONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Compacts an RV or PV document: log rows as in compactQO, plus its ledger rows through
        /// deleteGL for a deleted version and updateGL for a renumbered one, keyed on sRPNum. A
        /// deleted version clears three detail log tables before its log row.
        /// </summary>
        private List<string> compactRP(string sDocu)
        {
            string sSQL;

            // Each log row is joined to the distinct sF5Date values of ledger rows at the same
            // version. If one version's ledger rows carry two sF5Date values, that log row appears
            // twice; updateRecordStatus then sees equal neighbours and the document is left as it
            // is.
            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexRP_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sRPNum, sF5Date FROM jalrabexGL WHERE sRPNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sRPNum = gl.sRPNum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sRPNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iRP_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexRPDtl1_Log WHERE iRP_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexRPDtl2_Log WHERE iRP_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexRPDtl3_Log WHERE iRP_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexRP_Log WHERE iRP_id = " + iID);
                    // Ledger statements follow the log statements of the same version, and
                    // runQuery's ledger check later compares the outcome in detail and summary.
                    deleteGL(lstQuery, "sRPNum", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexRP_Log SET iModify_id = '" + iStates + "' WHERE iRP_id = " + iID);
                    // Passes the old version number and the new Status, so both ledger row sets
                    // move down together.
                    updateGL(lstQuery, "sRPNum", sDocu, iVersion, iStates);
                }
            }

            // Same header step as compactQO, on jalrabexRP.
            lstQuery.Add("UPDATE jalrabexRP SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sRPNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same steps as compactRP for a PC document, with one detail log table and ledger rows
        /// keyed on sPCNum.
        /// </summary>
        private List<string> compactPC(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexPC_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sPCNum, sF5Date FROM jalrabexGL WHERE sPCNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sPCNum = gl.sPCNum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sPCNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iPC_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexPCDtl_Log WHERE iPC_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexPC_Log WHERE iPC_id = " + iID);
                    deleteGL(lstQuery, "sPCNum", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexPC_Log SET iModify_id = '" + iStates + "' WHERE iPC_id = " + iID);
                    updateGL(lstQuery, "sPCNum", sDocu, iVersion, iStates);
                }
            }

            lstQuery.Add("UPDATE jalrabexPC SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sPCNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same steps as compactRP, keyed on sJENum; it serves both JE and OJ, and its log rows are
        /// picked by number and company alone.
        /// </summary>
        private List<string> compactJE(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexJE_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sJENum, sF5Date FROM jalrabexGL WHERE sJENum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sJENum = gl.sJENum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sJENum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iJE_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexJEDtl_Log WHERE iJE_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexJE_Log WHERE iJE_id = " + iID);
                    deleteGL(lstQuery, "sJENum", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexJE_Log SET iModify_id = '" + iStates + "' WHERE iJE_id = " + iID);
                    updateGL(lstQuery, "sJENum", sDocu, iVersion, iStates);
                }
            }

            lstQuery.Add("UPDATE jalrabexJE SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sJENum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same log and ledger steps as compactIV for an OI document, without the stock check or
        /// any stock statement.
        /// </summary>
        private List<string> compactOI(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexIV_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sIVNum, sF5Date FROM jalrabexGL WHERE sIVNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sIVNum = gl.sIVNum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sIVNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iIV_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexIVDtl_Log WHERE iIV_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexIV_Log WHERE iIV_id = " + iID);
                    deleteGL(lstQuery, "sIVNum", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexIV_Log SET iModify_id = '" + iStates + "' WHERE iIV_id = " + iID);
                    updateGL(lstQuery, "sIVNum", sDocu, iVersion, iStates);
                }
            }

            lstQuery.Add("UPDATE jalrabexIV SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sIVNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same log and ledger steps as compactSI for an OS document, without the stock check or
        /// any stock statement.
        /// </summary>
        private List<string> compactOS(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexSI_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sSINum, sF5Date FROM jalrabexGL WHERE sSINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sSINum = gl.sSINum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sSINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iSI_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexSIDtl_Log WHERE iSI_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexSI_Log WHERE iSI_id = " + iID);
                    deleteGL(lstQuery, "sSINum", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexSI_Log SET iModify_id = '" + iStates + "' WHERE iSI_id = " + iID);
                    updateGL(lstQuery, "sSINum", sDocu, iVersion, iStates);
                }
            }

            lstQuery.Add("UPDATE jalrabexSI SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sSINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Compacts a DO document: log rows as in compactQO, plus its stock rows through
        /// deleteStock and updateStock. Before anything is queued, checkStock must accept the
        /// per-version counts read below, or an empty list is returned. DO has no ledger step.
        /// </summary>
        private List<string> compactDO(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT *, '' AS Status FROM jalrabexDO_Log WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            // One row per version: inventory detail lines of each log version on side a, stock
            // rows per iStockRevision on side b, joined on the version number. The FULL JOIN keeps
            // a revision with no log version, taking its number from iStockRevision, and missing
            // counts become 0, so checkStock still sees it.
            sSQL = "SELECT (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END) AS iVersion, ISNULL(RowsCount1, 0) AS RowsCount1, ISNULL(RowsCount2, 0) AS RowsCount2 FROM (";
            sSQL += Environment.NewLine + "  SELECT a.iDO_id, iModify_id, COUNT(iDODtl_id) AS RowsCount1";
            sSQL += Environment.NewLine + "  FROM jalrabexDO_Log a";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexDODtl_Log b ON a.iDO_id = b.iDO_id";
            sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sDONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND isDOItemInventory = 1";
            sSQL += Environment.NewLine + "  GROUP BY a.iDO_id, iModify_id";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "FULL JOIN (";
            sSQL += Environment.NewLine + "  SELECT iStockRevision, COUNT(iStockTrans_id) AS RowsCount2";
            sSQL += Environment.NewLine + "  FROM jalrabexStockTrans";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND sStockTransType = 'DO'";
            sSQL += Environment.NewLine + "  GROUP BY sStockTransDocu, iStockRevision";
            sSQL += Environment.NewLine + ") b ON a.iModify_id = b.iStockRevision";
            sSQL += Environment.NewLine + "ORDER BY (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END)";
            DataTable dt1 = JALRABEXUtility.getDataTable(sSQL, false);

            bool bStock = checkStock(dt1);
            // A count mismatch anywhere leaves the document untouched, even though
            // updateRecordStatus found versions to drop.
            if (!bStock) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iDO_id"]);
                // dtDtl lists the version's inventory detail lines; its row count is the N that
                // deleteStock and updateStock use to split the stock revisions.
                DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iDODtl_id FROM jalrabexDODtl_Log WHERE isDOItemInventory = 1 AND iDO_id = " + iID, false);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexDODtl_Log WHERE iDO_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexDO_Log WHERE iDO_id = " + iID);
                    // "DO" is the stock kind under which this document's stock rows are found.
                    deleteStock(lstQuery, dtDtl, "DO", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexDO_Log SET iModify_id = '" + iStates + "' WHERE iDO_id = " + iID);
                    updateStock(lstQuery, dtDtl, "DO", sDocu, iVersion, iStates);
                }
            }

            // Same header step as compactQO, on jalrabexDO.
            lstQuery.Add("UPDATE jalrabexDO SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Combines the ledger steps of compactRP with the stock steps of compactDO for an IV
        /// document. Both pre-checks must pass: updateRecordStatus must find something to compact
        /// and checkStock must accept the counts. For each version, log, ledger and stock
        /// statements are appended in that order.
        /// </summary>
        private List<string> compactIV(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexIV_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sIVNum, sF5Date FROM jalrabexGL WHERE sIVNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sIVNum = gl.sIVNum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sIVNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            // Same per-version count query as in compactDO, on the IV log tables and stock kind
            // "IV".
            sSQL = "SELECT (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END) AS iVersion, ISNULL(RowsCount1, 0) AS RowsCount1, ISNULL(RowsCount2, 0) AS RowsCount2 FROM (";
            sSQL += Environment.NewLine + "  SELECT a.iIV_id, iModify_id, COUNT(iIVDtl_id) AS RowsCount1";
            sSQL += Environment.NewLine + "  FROM jalrabexIV_Log a";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexIVDtl_Log b ON a.iIV_id = b.iIV_id";
            sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sIVNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND isIVItemInventory = 1";
            sSQL += Environment.NewLine + "  GROUP BY a.iIV_id, iModify_id";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "FULL JOIN (";
            sSQL += Environment.NewLine + "  SELECT iStockRevision, COUNT(iStockTrans_id) AS RowsCount2";
            sSQL += Environment.NewLine + "  FROM jalrabexStockTrans";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND sStockTransType = 'IV'";
            sSQL += Environment.NewLine + "  GROUP BY sStockTransDocu, iStockRevision";
            sSQL += Environment.NewLine + ") b ON a.iModify_id = b.iStockRevision";
            sSQL += Environment.NewLine + "ORDER BY (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END)";
            DataTable dt1 = JALRABEXUtility.getDataTable(sSQL, false);

            bool bStock = checkStock(dt1);
            if (!bStock) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iIV_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexIVDtl_Log WHERE iIV_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexIV_Log WHERE iIV_id = " + iID);
                    deleteGL(lstQuery, "sIVNum", sDocu, iVersion);
                    // The inventory line count N is read per version and handed to deleteStock,
                    // where it decides how many stock rows at each of the two revisions belong to
                    // this version.
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iIVDtl_id FROM jalrabexIVDtl_Log WHERE isIVItemInventory = 1 AND iIV_id = " + iID, false);
                    deleteStock(lstQuery, dtDtl, "IV", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexIV_Log SET iModify_id = '" + iStates + "' WHERE iIV_id = " + iID);
                    updateGL(lstQuery, "sIVNum", sDocu, iVersion, iStates);
                    // Read only for renumbered versions; a version kept at its own number needs no
                    // stock statement.
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iIVDtl_id FROM jalrabexIVDtl_Log WHERE isIVItemInventory = 1 AND iIV_id = " + iID, false);
                    updateStock(lstQuery, dtDtl, "IV", sDocu, iVersion, iStates);
                }
            }

            // Same header step as compactQO, on jalrabexIV.
            lstQuery.Add("UPDATE jalrabexIV SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sIVNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same ledger and stock steps as compactIV for an RO document, keyed on sRONum and stock
        /// kind "RO".
        /// </summary>
        private List<string> compactRO(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexRO_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sRONum, sF5Date FROM jalrabexGL WHERE sRONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sRONum = gl.sRONum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sRONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            sSQL = "SELECT (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END) AS iVersion, ISNULL(RowsCount1, 0) AS RowsCount1, ISNULL(RowsCount2, 0) AS RowsCount2 FROM (";
            sSQL += Environment.NewLine + "  SELECT a.iRO_id, iModify_id, COUNT(iRODtl_id) AS RowsCount1";
            sSQL += Environment.NewLine + "  FROM jalrabexRO_Log a";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexRODtl_Log b ON a.iRO_id = b.iRO_id";
            sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sRONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND isROItemInventory = 1";
            sSQL += Environment.NewLine + "  GROUP BY a.iRO_id, iModify_id";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "FULL JOIN (";
            sSQL += Environment.NewLine + "  SELECT iStockRevision, COUNT(iStockTrans_id) AS RowsCount2";
            sSQL += Environment.NewLine + "  FROM jalrabexStockTrans";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND sStockTransType = 'RO'";
            sSQL += Environment.NewLine + "  GROUP BY sStockTransDocu, iStockRevision";
            sSQL += Environment.NewLine + ") b ON a.iModify_id = b.iStockRevision";
            sSQL += Environment.NewLine + "ORDER BY (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END)";
            DataTable dt1 = JALRABEXUtility.getDataTable(sSQL, false);

            bool bStock = checkStock(dt1);
            if (!bStock) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iRO_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexRODtl_Log WHERE iRO_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexRO_Log WHERE iRO_id = " + iID);
                    deleteGL(lstQuery, "sRONum", sDocu, iVersion);
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iRODtl_id FROM jalrabexRODtl_Log WHERE isROItemInventory = 1 AND iRO_id = " + iID, false);
                    deleteStock(lstQuery, dtDtl, "RO", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexRO_Log SET iModify_id = '" + iStates + "' WHERE iRO_id = " + iID);
                    updateGL(lstQuery, "sRONum", sDocu, iVersion, iStates);
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iRODtl_id FROM jalrabexRODtl_Log WHERE isROItemInventory = 1 AND iRO_id = " + iID, false);
                    updateStock(lstQuery, dtDtl, "RO", sDocu, iVersion, iStates);
                }
            }

            lstQuery.Add("UPDATE jalrabexRO SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sRONum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same ledger and stock steps as compactIV for an SI document, keyed on sSINum and stock
        /// kind "SI".
        /// </summary>
        private List<string> compactSI(string sDocu)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexSI_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sSINum, sF5Date FROM jalrabexGL WHERE sSINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sSINum = gl.sSINum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sSINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            sSQL = "SELECT (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END) AS iVersion, ISNULL(RowsCount1, 0) AS RowsCount1, ISNULL(RowsCount2, 0) AS RowsCount2 FROM (";
            sSQL += Environment.NewLine + "  SELECT a.iSI_id, iModify_id, COUNT(iSIDtl_id) AS RowsCount1";
            sSQL += Environment.NewLine + "  FROM jalrabexSI_Log a";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexSIDtl_Log b ON a.iSI_id = b.iSI_id";
            sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sSINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND isSIItemInventory = 1";
            sSQL += Environment.NewLine + "  GROUP BY a.iSI_id, iModify_id";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "FULL JOIN (";
            sSQL += Environment.NewLine + "  SELECT iStockRevision, COUNT(iStockTrans_id) AS RowsCount2";
            sSQL += Environment.NewLine + "  FROM jalrabexStockTrans";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND sStockTransType = 'SI'";
            sSQL += Environment.NewLine + "  GROUP BY sStockTransDocu, iStockRevision";
            sSQL += Environment.NewLine + ") b ON a.iModify_id = b.iStockRevision";
            sSQL += Environment.NewLine + "ORDER BY (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END)";
            DataTable dt1 = JALRABEXUtility.getDataTable(sSQL, false);

            bool bStock = checkStock(dt1);
            if (!bStock) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iSI_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexSIDtl_Log WHERE iSI_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexSI_Log WHERE iSI_id = " + iID);
                    deleteGL(lstQuery, "sSINum", sDocu, iVersion);
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iSIDtl_id FROM jalrabexSIDtl_Log WHERE isSIItemInventory = 1 AND iSI_id = " + iID, false);
                    deleteStock(lstQuery, dtDtl, "SI", sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexSI_Log SET iModify_id = '" + iStates + "' WHERE iSI_id = " + iID);
                    updateGL(lstQuery, "sSINum", sDocu, iVersion, iStates);
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iSIDtl_id FROM jalrabexSIDtl_Log WHERE isSIItemInventory = 1 AND iSI_id = " + iID, false);
                    updateStock(lstQuery, dtDtl, "SI", sDocu, iVersion, iStates);
                }
            }

            lstQuery.Add("UPDATE jalrabexSI SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sSINum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        /// <summary>
        /// Same ledger and stock steps as compactIV for the four note kinds. All share jalrabexCD
        /// and sCDNum, while stock rows are looked up under the passed sType rather than a fixed
        /// code.
        /// </summary>
        private List<string> compactCD(string sDocu, string sType)
        {
            string sSQL;

            sSQL = "SELECT a.*, sF5Date, '' AS Status FROM jalrabexCD_Log a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "  SELECT DISTINCT sCompanyCode, iGLVersion, sCDNum, sF5Date FROM jalrabexGL WHERE sCDNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + ") gl ON a.sCompanyCode = gl.sCompanyCode AND a.iModify_id = gl.iGLVersion AND a.sCDNum = gl.sCDNum";
            sSQL += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sCDNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'";
            sSQL += Environment.NewLine + "ORDER BY iModify_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            bool bChanges = updateRecordStatus(dt);
            if (!bChanges) return new List<string>();

            sSQL = "SELECT (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END) AS iVersion, ISNULL(RowsCount1, 0) AS RowsCount1, ISNULL(RowsCount2, 0) AS RowsCount2 FROM (";
            sSQL += Environment.NewLine + "  SELECT a.iCD_id, iModify_id, COUNT(iCDDtl_id) AS RowsCount1";
            sSQL += Environment.NewLine + "  FROM jalrabexCD_Log a";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexCDDtl_Log b ON a.iCD_id = b.iCD_id";
            sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sCDNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND isCDItemInventory = 1";
            sSQL += Environment.NewLine + "  GROUP BY a.iCD_id, iModify_id";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "FULL JOIN (";
            sSQL += Environment.NewLine + "  SELECT iStockRevision, COUNT(iStockTrans_id) AS RowsCount2";
            sSQL += Environment.NewLine + "  FROM jalrabexStockTrans";
            // Stock rows are counted under the caller's kind, for example "SD", the same type that
            // deleteStock and updateStock use below.
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sStockTransDocu = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "' AND sStockTransType = '" + sType + "'";
            sSQL += Environment.NewLine + "  GROUP BY sStockTransDocu, iStockRevision";
            sSQL += Environment.NewLine + ") b ON a.iModify_id = b.iStockRevision";
            sSQL += Environment.NewLine + "ORDER BY (CASE WHEN ISNULL(iModify_id, 0) = 0 THEN iStockRevision ELSE iModify_id END)";
            DataTable dt1 = JALRABEXUtility.getDataTable(sSQL, false);

            bool bStock = checkStock(dt1);
            if (!bStock) return new List<string>();

            int iStates = 0;
            List<string> lstQuery = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                iStates = JALRABEXConvert.ToInt32(dr["Status"]);
                int iVersion = JALRABEXConvert.ToInt32(dr["iModify_id"]);
                int iID = JALRABEXConvert.ToInt32(dr["iCD_id"]);

                if (iStates == 0)
                {
                    lstQuery.Add("DELETE FROM jalrabexCDDtl_Log WHERE iCD_id = " + iID);
                    lstQuery.Add("DELETE FROM jalrabexCD_Log WHERE iCD_id = " + iID);
                    deleteGL(lstQuery, "sCDNum", sDocu, iVersion);
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iCDDtl_id FROM jalrabexCDDtl_Log WHERE isCDItemInventory = 1 AND iCD_id = " + iID, false);
                    deleteStock(lstQuery, dtDtl, sType, sDocu, iVersion);
                }
                else if (iStates != iVersion)
                {
                    lstQuery.Add("UPDATE jalrabexCD_Log SET iModify_id = '" + iStates + "' WHERE iCD_id = " + iID);
                    updateGL(lstQuery, "sCDNum", sDocu, iVersion, iStates);
                    DataTable dtDtl = JALRABEXUtility.getDataTable("SELECT iCDDtl_id FROM jalrabexCDDtl_Log WHERE isCDItemInventory = 1 AND iCD_id = " + iID, false);
                    updateStock(lstQuery, dtDtl, sType, sDocu, iVersion, iStates);
                }
            }

            // Same header step as compactQO, on jalrabexCD.
            lstQuery.Add("UPDATE jalrabexCD SET iConcurrency_id = " + iStates + " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCDNum = '" + JALRABEXConvert.ToSQLEqualString(sDocu) + "'");

            return lstQuery;
        }

        #endregion

        #endregion
    }
}
