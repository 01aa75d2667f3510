/*
 * Lists printable documents of one type for the current company and hands the ids the user picks
 * to the owning form through the IFSubSelection passed to the constructor. The document type given
 * through DocuType chooses which tables populateGrid reads; the query runs on load and on Refresh.
 * populateGrid wraps each type's select in a derived table named docu, so the date range, text
 * filters and ordering apply to the same six aliases whatever the type. Activation and move events
 * are forwarded to the same interface unless the public flags switch them off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI {
    public partial class frmBatchPrintDocuSelection : ccForm {
        /// <summary>
        /// Receives the selected ids from Add and the forwarded Activated and Move notifications;
        /// set once in the constructor.
        /// </summary>
        private IFSubSelection ifSelect;
        public string sMode;
        /// <summary>
        /// While false, Move events are not forwarded to ifSelect.SubForm_Move.
        /// </summary>
        public bool bUserMove = true;
        /// <summary>
        /// While true, Activated events are not forwarded to ifSelect.SubForm_Activate.
        /// </summary>
        public bool bActivate = false;

        /// <summary>
        /// Two-letter type code that selects the branch in populateGrid; it is matched against
        /// exact uppercase literals.
        /// </summary>
        private string sDocuType;
        public string DocuType {
            set {
                sDocuType = value;
                // Setting the type only drops the old rows so they are never shown under a new
                // type; the grid stays empty until Refresh runs populateGrid again.
                grdDocu.DataSource = null;
            }
        }

        public frmBatchPrintDocuSelection(IFSubSelection ifDocu) {
            InitializeComponent();
            ifSelect = ifDocu;
        }

        #region Form Events

        private void Form_Load(object sender, EventArgs e) {
            // The wait cursor covers button setup and the first query run by FormInit.
            this.Cursor = Cursors.WaitCursor;
            this.btnRefresh.Initialise();
            this.btnAdd.Initialise();
            FormInit();
            this.Cursor = Cursors.Default;
        }

        #endregion Form Events

        #region Form Function

        private void FormInit() {
            this.DisplayString = "Document Batch Print";

            // Grid Layout
            this.grdDocu.AutoGenerateColumns = false;
            // Formats are set on the designer's columns because AutoGenerateColumns is off and
            // only these six columns are shown. The amount pattern shows 1234.5 as 1,234.50.
            this.grdDocu.Columns["cDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            this.grdDocu.Columns["cAmount"].DefaultCellStyle.Format = "#,##0.00";

            // Filter Criteria
            this.dtpFrom.Value = JALRABEXDate.MonthStart();
            // The default range is the current month, from MonthStart to the MonthEnd of that same
            // month.
            this.dtpTo.Value = JALRABEXDate.MonthEnd(this.dtpFrom.Value);

            // The grid is filled at load with the default range and empty text filters.
            populateGrid();
        }

        private void populateGrid() {
            // Single quotes in the company code are doubled for the SQL literal, so O'Brien
            // becomes O''Brien; a null code becomes an empty string.
            string sCompany = (CurrentAccess.sCompanyCode ?? "").Replace("'", "''");
            string sSQL = "SELECT iId, dtDate, sDocument, sBP, sRef, nAmount";

            sSQL += Environment.NewLine + "FROM (";

            // Invoice-style types exclude open documents as well as void ones, unlike the next
            // group, which excludes only void ones.
            if (sDocuType == "IV" || sDocuType == "SI") {
                sSQL += Environment.NewLine + "  SELECT";
                // Column and table names are built from the two-letter type code, so "IV" reads
                // iIV_id, dtIVDate, sIVNum and the tables jalrabexIV and jalrabexIVDtl.
                sSQL += Environment.NewLine + "    i" + sDocuType + "_id AS iId,";
                sSQL += Environment.NewLine + "    dt" + sDocuType + "Date AS dtDate,";
                sSQL += Environment.NewLine + "    a.s" + sDocuType + "Num AS sDocument,";
                sSQL += Environment.NewLine + "    sBPName AS sBP,";
                sSQL += Environment.NewLine + "    s" + sDocuType + "Ref AS sRef,";
                sSQL += Environment.NewLine + "    SUM(n" + sDocuType + "DtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabex" + sDocuType + " a";
                // Left joins keep a header that has no detail rows; its summed amount is then NULL
                // rather than the row being dropped.
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabex" + sDocuType + "Dtl b ON a.sCompanyCode = b.sCompanyCode AND a.s" + sDocuType + "Num = b.s" + sDocuType + "Num";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sCompany + "' AND is" + sDocuType + "Open = 0 AND is" + sDocuType + "Void = 0";
                sSQL += Environment.NewLine + "GROUP BY i" + sDocuType + "_id, dt" + sDocuType + "Date, a.s" + sDocuType + "Num, sBPName, s" + sDocuType + "Ref";
            }
            else if (sDocuType == "QO" || sDocuType == "DO" || sDocuType == "PI" || sDocuType == "PO" || sDocuType == "RO") {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    i" + sDocuType + "_id AS iId,";
                sSQL += Environment.NewLine + "    dt" + sDocuType + "Date AS dtDate,";
                sSQL += Environment.NewLine + "    a.s" + sDocuType + "Num AS sDocument,";
                sSQL += Environment.NewLine + "    sBPName AS sBP,";
                sSQL += Environment.NewLine + "    s" + sDocuType + "Ref AS sRef,";
                sSQL += Environment.NewLine + "    SUM(n" + sDocuType + "DtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabex" + sDocuType + " a";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabex" + sDocuType + "Dtl b ON a.sCompanyCode = b.sCompanyCode AND a.s" + sDocuType + "Num = b.s" + sDocuType + "Num";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sCompany + "' AND is" + sDocuType + "Void = 0";
                sSQL += Environment.NewLine + "GROUP BY i" + sDocuType + "_id, dt" + sDocuType + "Date, a.s" + sDocuType + "Num, sBPName, s" + sDocuType + "Ref";
            }
            else if (sDocuType == "DN" || sDocuType == "CN" || sDocuType == "SD" || sDocuType == "SC") {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iCD_id AS iId,";
                sSQL += Environment.NewLine + "    dtCDDate AS dtDate,";
                sSQL += Environment.NewLine + "    a.sCDNum AS sDocument,";
                sSQL += Environment.NewLine + "    sBPName AS sBP,";
                sSQL += Environment.NewLine + "    sCDRef AS sRef,";
                sSQL += Environment.NewLine + "    SUM(nCDDtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexCD a";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexCDDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sCDNum = b.sCDNum";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sCompany + "' AND isCDVoid = 0";
                if (sDocuType == "DN")
                    sSQL += Environment.NewLine + "AND isCDCustomer = 1 AND isCDDebit = 1";
                else if (sDocuType == "CN")
                    sSQL += Environment.NewLine + "AND isCDCustomer = 1 AND isCDDebit = 0";
                else if (sDocuType == "SD")
                    sSQL += Environment.NewLine + "AND isCDCustomer = 0 AND isCDDebit = 1";
                else if (sDocuType == "SC")
                    sSQL += Environment.NewLine + "AND isCDCustomer = 0 AND isCDDebit = 0";
                sSQL += Environment.NewLine + "GROUP BY iCD_id, dtCDDate, a.sCDNum, sBPName, sCDRef";
            }
            else if (sDocuType == "RV" || sDocuType == "PV") {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iRP_id AS iId,";
                sSQL += Environment.NewLine + "    dtRPDate AS dtDate,";
                sSQL += Environment.NewLine + "    a.sRPNum AS sDocument,";
                // When the document has no BP code, the name typed on the document itself is shown
                // instead of the partner name.
                sSQL += Environment.NewLine + "    CASE WHEN a.sBPCode IS NULL THEN sRPName ELSE sBPName END AS sBP,";
                sSQL += Environment.NewLine + "    sRPRef AS sRef,";
                // Each detail table is summed per document in its own subquery, so joining all
                // three adds no duplicate rows and the outer select needs no GROUP BY. ISNULL
                // turns a missing table total into 0; detail totals of 100, none and 50 give 150.
                sSQL += Environment.NewLine + "    ISNULL(b1.nAmount, 0) + ISNULL(b2.nAmount, 0) + ISNULL(b3.nAmount, 0) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexRP a";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmount FROM jalrabexRPDtl1 GROUP BY sCompanyCode, sRPNum";
                sSQL += Environment.NewLine + ") b1 ON a.sCompanyCode = b1.sCompanyCode AND a.sRPNum = b1.sRPNum";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlTTotal) AS nAmount FROM jalrabexRPDtl2 GROUP BY sCompanyCode, sRPNum";
                sSQL += Environment.NewLine + ") b2 ON a.sCompanyCode = b2.sCompanyCode AND a.sRPNum = b2.sRPNum";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmount FROM jalrabexRPDtl3 GROUP BY sCompanyCode, sRPNum";
                sSQL += Environment.NewLine + ") b3 ON a.sCompanyCode = b3.sCompanyCode AND a.sRPNum = b3.sRPNum";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sCompany + "' AND isRPVoid = 0";
                // RV and PV share jalrabexRP and are split by the receipt flag: 1 for RV, 0 for
                // PV.
                if (sDocuType == "RV")
                    sSQL += Environment.NewLine + "AND isRPReceipt = 1";
                else if (sDocuType == "PV")
                    sSQL += Environment.NewLine + "AND isRPReceipt = 0";
            }
            else if (sDocuType == "PC") {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iPC_id AS iId,";
                sSQL += Environment.NewLine + "    dtPCDate AS dtDate,";
                sSQL += Environment.NewLine + "    a.sPCNum AS sDocument,";
                // Petty cash carries its own name column and is not joined to jalrabexBP.
                sSQL += Environment.NewLine + "    sPCName AS sBP,";
                sSQL += Environment.NewLine + "    sPCRef AS sRef,";
                sSQL += Environment.NewLine + "    SUM(nPCDtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexPC a";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexPCDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sPCNum = b.sPCNum";
                sSQL += Environment.NewLine + "  WHERE a.sCompanyCode = '" + sCompany + "' AND isPCVoid = 0";
                sSQL += Environment.NewLine + "GROUP BY iPC_id, dtPCDate, a.sPCNum, sPCName, sPCRef";
            }
            else if (sDocuType == "JE") {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iJE_id AS iId,";
                sSQL += Environment.NewLine + "    dtJEDate AS dtDate,";
                sSQL += Environment.NewLine + "    sJENum AS sDocument,";
                // Journal entries supply no partner, reference or amount, so constants fill the
                // columns the outer query expects.
                sSQL += Environment.NewLine + "    '' AS sBP,";
                sSQL += Environment.NewLine + "    '' AS sRef,";
                sSQL += Environment.NewLine + "    0 AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexJE";
                sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompany + "' AND isJEOpen = 0 AND isJEVoid = 0";
            }

            // The docu alias lets the filters below name sDocument, sBP and sRef regardless of
            // which branch built them.
            sSQL += Environment.NewLine + ") docu";
            // Both bounds are inclusive; the from date is converted with the true flag and the to
            // date with false.
            sSQL += Environment.NewLine + "WHERE dtDate >= '" + JALRABEXDate.DateToDBString(dtpFrom.Value, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(dtpTo.Value, false) + "'";
            // Each text filter is added only when its trimmed text is not empty; ToSQLLikeString
            // supplies the comparison that follows the column name.
            if (txtDocu.Text.Trim() != "")
                sSQL += Environment.NewLine + "AND sDocument " + JALRABEXConvert.ToSQLLikeString(txtDocu.Text.Trim());
            if (txtBP.Text.Trim() != "")
                sSQL += Environment.NewLine + "AND sBP " + JALRABEXConvert.ToSQLLikeString(txtBP.Text.Trim());
            if (txtRef.Text.Trim() != "")
                sSQL += Environment.NewLine + "AND sRef " + JALRABEXConvert.ToSQLLikeString(txtRef.Text.Trim());

            // Rows are ordered by date, then by document number within a date.
            sSQL += Environment.NewLine + "ORDER BY dtDate, sDocument";

            System.Data.DataTable dtResult = JALRABEXUtility.getDataTable(sSQL, false);
            grdDocu.AutoGenerateColumns = false;
            // Column-to-field bindings are set before DataSource so the six designer columns bind
            // to the query's aliases; cId stays hidden but carries the id read by Add.
            grdDocu.Columns["cId"].DataPropertyName = "iId";
            grdDocu.Columns["cDocument"].DataPropertyName = "sDocument";
            grdDocu.Columns["cDate"].DataPropertyName = "dtDate";
            grdDocu.Columns["cBP"].DataPropertyName = "sBP";
            grdDocu.Columns["cRef"].DataPropertyName = "sRef";
            grdDocu.Columns["cAmount"].DataPropertyName = "nAmount";
            grdDocu.DataSource = dtResult;
        }

        #endregion Form Function

        #region Control Events

        private void btnRefresh_Click(object sender, EventArgs e) {
            populateGrid();
        }

        /// <summary>
        /// Collects the hidden ids of every selected row and passes them to the owner in one call.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            List<int> lId = new List<int>();
            foreach (DataGridViewRow drSelect in grdDocu.SelectedRows)
                lId.Add(JALRABEXConvert.ToInt32(drSelect.Cells["cId"].Value));
            // Nothing is sent when no row is selected.
            if (lId.Count == 0) return;
            ifSelect.addId(lId.ToArray());
        }

        #endregion Control Events

        /// <summary>
        /// Activation is reported to the owner unless bActivate has been set.
        /// </summary>
        private void frmBatchPrintDocuSelection_Activated(object sender, EventArgs e) {
            if (bActivate) return;

            // Call Interface SubForm_Activate
            ifSelect.SubForm_Activate();
        }

        /// <summary>
        /// Moves are reported to the owner only while bUserMove is true.
        /// </summary>
        private void frmBatchPrintDocuSelection_Move(object sender, EventArgs e) {
            if (!bUserMove) return;

            // Call Interface SubForm_Move
            ifSelect.SubForm_Move();
        }
    }
}
