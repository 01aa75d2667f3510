/*
 * Lists, for the signed-in company, older general ledger versions of a document whose post date is
 * later than the post date of the document's newest version and also differs from their own GL
 * date, and lets the user reset them. On load the form builds one SQL query, binds its result to a
 * read-only grid and enables the Adjust button only when rows came back. Adjust walks every grid
 * row and sets the post date back to the GL date in the GL and GL summary tables and in the
 * matching source document and log tables. It then deletes matching current/non-current summary
 * pairs and reruns the listing query, so adjusted rows drop out of the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public class frmGLPostDateAdjustment : ccForm
    {
        #region ccForm
        public frmGLPostDateAdjustment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a wait cursor while the listing query runs and restores the default cursor
        /// afterwards. The menu status text is cleared first.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");

            FormInit();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets the caption kept in DisplayString, then fills the grid. FormShow is called again at
        /// the end of btnAdjust_Click to refresh it.
        /// </summary>
        private void FormInit()
        {
            this.DisplayString = "GL Post Date Adjustment";
            FormShow();
        }
        #endregion ccForm

        /// <summary>
        /// Turns any value into text for a single-quoted SQL literal. string.Concat gives "" for
        /// null, and each apostrophe is doubled, so A'B becomes A''B and the literal stays closed.
        /// </summary>
        private static string SqlQuote(object value)
        {
            return string.Concat(value).Replace("'", "''");
        }

        private void FormShow()
        {
            // Outer columns: d carries each document's newest version and that version's post date
            // (dtCurrentPostDate). gl carries the older GL rows being reported. DISTINCT folds the
            // many lines of one GL version into one row per version, current flag and date pair.
            string query = "SELECT DISTINCT d.sCompanyCode, d.sDocuType, d.sDocuNum, d.dtGLPostDate AS dtCurrentPostDate, gl.iGLVersion, gl.isCurrentDocu, gl.dtGLPostDate, gl.dtGLDate";
            query += System.Environment.NewLine + "FROM(";
            // The newest version's post date comes from its isCurrentDocu = 1 rows when any exist.
            // Otherwise it comes from its isCurrentDocu = 0 rows.
            query += System.Environment.NewLine + "    SELECT a.*, (CASE WHEN b.dtGLPostDate IS NULL THEN c.dtGLPostDate ELSE b.dtGLPostDate END) AS dtGLPostDate";
            query += System.Environment.NewLine + "    FROM (";
            // a: one row per company, type and number, holding the highest iGLVersion seen for
            // that document.
            query += System.Environment.NewLine + "        SELECT sCompanyCode, sDocuType, sDocuNum, MAX(iGLVersion) AS iVersion";
            query += System.Environment.NewLine + "        FROM jalrabexGL";
            query += System.Environment.NewLine + "        GROUP BY sCompanyCode, sDocuType, sDocuNum";
            query += System.Environment.NewLine + "    ) a";
            query += System.Environment.NewLine + "    LEFT OUTER JOIN (";
            // b groups current rows by post date, so each distinct post date gets its own highest
            // version. The join keeps only the group whose highest version equals the document's
            // newest version.
            query += System.Environment.NewLine + "        SELECT sCompanyCode, sDocuType, sDocuNum, dtGLPostDate, MAX(iGLVersion) AS iVersion, isCurrentDocu";
            query += System.Environment.NewLine + "        FROM jalrabexGL";
            query += System.Environment.NewLine + "        WHERE isCurrentDocu = 1";
            query += System.Environment.NewLine + "        GROUP BY sCompanyCode, sDocuType, sDocuNum, dtGLPostDate, isCurrentDocu";
            query += System.Environment.NewLine + "    ) b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum AND a.iVersion = b.iVersion";
            query += System.Environment.NewLine + "    LEFT OUTER JOIN (";
            // c mirrors b for rows with isCurrentDocu = 0. It is used only when b found nothing
            // for the newest version.
            query += System.Environment.NewLine + "        SELECT sCompanyCode, sDocuType, sDocuNum, dtGLPostDate, MAX(iGLVersion) AS iVersion, isCurrentDocu";
            query += System.Environment.NewLine + "        FROM jalrabexGL";
            query += System.Environment.NewLine + "        WHERE isCurrentDocu = 0";
            query += System.Environment.NewLine + "        GROUP BY sCompanyCode, sDocuType, sDocuNum, dtGLPostDate, isCurrentDocu";
            query += System.Environment.NewLine + "    ) c ON a.sCompanyCode = c.sCompanyCode AND a.sDocuType = c.sDocuType AND a.sDocuNum = c.sDocuNum AND a.iVersion = c.iVersion";
            query += System.Environment.NewLine + ") d";
            // Pairs each document with its own GL rows that meet three conditions: a lower
            // version, a post date later than the newest version's, and a post date unequal to
            // their GL date. Example: newest v5 posted on day 10, and v3 posted on day 12 with GL
            // date day 8, so v3 is listed.
            query += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexGL gl";
            query += System.Environment.NewLine + "ON d.sCompanyCode = gl.sCompanyCode AND d.sDocuType = gl.sDocuType AND d.sDocuNum = gl.sDocuNum";
            query += System.Environment.NewLine + "AND d.iVersion > gl.iGLVersion AND d.dtGLPostDate < gl.dtGLPostDate AND gl.dtGLPostDate <> gl.dtGLDate";
            // Requiring gl.iGL_id keeps only documents that found such an older row, so the outer
            // join acts as an inner join. Filtering on d limits the list to the current company.
            query += System.Environment.NewLine + "WHERE gl.iGL_id IS NOT NULL AND d.sCompanyCode = '" + SqlQuote(CurrentAccess.sCompanyCode) + "'";
            query += System.Environment.NewLine + "ORDER BY d.sDocuType, d.sDocuNum, gl.iGLVersion, gl.isCurrentDocu";

            DataTable rDataTable = JALRABEXUtility.getDataTable(query, false);

            // With auto-generation off, only the designer columns appear. Each one is tied to a
            // query alias by DataPropertyName.
            this.grdGL.AutoGenerateColumns = false;
            this.grdGL.Columns["GLDocuType"].DataPropertyName = "sDocuType";
            this.grdGL.Columns["GLDocument"].DataPropertyName = "sDocuNum";
            // GLPostDate shows the newest version's post date and GLPostDate2 the older row's own
            // post date. Both come from different aliases of the same query.
            this.grdGL.Columns["GLPostDate"].DataPropertyName = "dtCurrentPostDate";
            this.grdGL.Columns["GLVersion"].DataPropertyName = "iGLVersion";
            this.grdGL.Columns["GLCurrentDocu"].DataPropertyName = "isCurrentDocu";
            this.grdGL.Columns["GLPostDate2"].DataPropertyName = "dtGLPostDate";
            this.grdGL.Columns["GLDate"].DataPropertyName = "dtGLDate";
            this.grdGL.DataSource = rDataTable;
            // AllowUserToAddRows is false, so Rows.Count counts data rows only. An empty result
            // leaves Adjust disabled.
            this.btnAdjust.Enabled = this.grdGL.Rows.Count > 0;
        }

        /// <summary>
        /// Applies the reset to every row in the grid, not only selected ones. Each row names one
        /// document version and current flag. The statements run one at a time through
        /// executeSqlQuery.
        /// </summary>
        private void btnAdjust_Click(object sender, System.EventArgs e)
        {
            string query = "";
            // The company code is quoted once and reused in every statement of both loops.
            string sCompanyCode = SqlQuote(CurrentAccess.sCompanyCode);

            // GLDocuType is hidden in the grid but still bound, so its cell holds the type code
            // used below.
            foreach (DataGridViewRow rRow in this.grdGL.Rows)
            {
                string sDocuType = SqlQuote(rRow.Cells["GLDocuType"].Value);
                string sDocuNum = SqlQuote(rRow.Cells["GLDocument"].Value);
                // The version is placed into the SQL unquoted, as a number. It matches iGLVersion
                // in the GL tables and iConcurrency_id or iModify_id in the source tables.
                string iGLVersion = string.Concat(rRow.Cells["GLVersion"].Value);
                // The flag decides whether the GL updates touch the row set with isCurrentDocu = 1
                // or the set with 0.
                bool isCurrentDocu = JALRABEXConvert.ToBoolean(rRow.Cells["GLCurrentDocu"].Value);

                // Sets the post date to the GL date on every GL line of this document version with
                // this flag. After this, the rows no longer meet the listing query's post-date
                // test.
                query = "UPDATE jalrabexGL SET dtGLPostDate = dtGLDate";
                query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                query += System.Environment.NewLine + "And sDocuType = '" + sDocuType + "'";
                query += System.Environment.NewLine + "And sDocuNum = '" + sDocuNum + "'";
                query += System.Environment.NewLine + "And iGLVersion = " + iGLVersion;
                if (isCurrentDocu) query += System.Environment.NewLine + "And isCurrentDocu = 1";
                else query += System.Environment.NewLine + "And isCurrentDocu = 0";
                JALRABEXUtility.executeSqlQuery(query);

                // Applies the same reset to the summary table, using the same keys.
                query = "UPDATE jalrabexGLSummary SET dtGLPostDate = dtGLDate";
                query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                query += System.Environment.NewLine + "And sDocuType = '" + sDocuType + "'";
                query += System.Environment.NewLine + "And sDocuNum = '" + sDocuNum + "'";
                query += System.Environment.NewLine + "And iGLVersion = " + iGLVersion;
                if (isCurrentDocu) query += System.Environment.NewLine + "And isCurrentDocu = 1";
                else query += System.Environment.NewLine + "And isCurrentDocu = 0";
                JALRABEXUtility.executeSqlQuery(query);

                // The type code picks the source table. Its main row is matched on iConcurrency_id
                // and its log row on iModify_id, both equal to the GL version. These updates
                // ignore the current flag. A type code not named in any branch only gets the two
                // GL updates.
                if (sDocuType == "IV" || sDocuType == "OI")
                {
                    // Resets the IV table's post date to its own document date for this version.
                    query = "UPDATE jalrabexIV SET dtPostDate = dtIVDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sIVNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    // The IV log table gets the same reset for the logged copy with this version.
                    query = "UPDATE jalrabexIV_Log SET dtPostDate = dtIVDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sIVNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "SI" || sDocuType == "OS")
                {
                    // The SI and OS codes share the SI tables, with the same two-step update.
                    query = "UPDATE jalrabexSI SET dtPostDate = dtSIDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sSINum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexSI_Log SET dtPostDate = dtSIDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sSINum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "DN" || sDocuType == "CN" || sDocuType == "SD" || sDocuType == "SC")
                {
                    // Four type codes share the CD table and its log table.
                    query = "UPDATE jalrabexCD SET dtPostDate = dtCDDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sCDNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexCD_Log SET dtPostDate = dtCDDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sCDNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "RV" || sDocuType == "PV")
                {
                    // The RV and PV codes share the RP table and its log table.
                    query = "UPDATE jalrabexRP SET dtPostDate = dtRPDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sRPNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexRP_Log SET dtPostDate = dtRPDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sRPNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "PC")
                {
                    // PC has its own table pair, updated in the same way.
                    query = "UPDATE jalrabexPC SET dtPostDate = dtPCDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sPCNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexPC_Log SET dtPostDate = dtPCDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sPCNum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "RO")
                {
                    // RO has its own table pair, updated in the same way.
                    query = "UPDATE jalrabexRO SET dtPostDate = dtRODate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sRONum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexRO_Log SET dtPostDate = dtRODate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sRONum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "JE" || sDocuType == "OJ")
                {
                    // The JE and OJ codes share the JE table and its log table.
                    query = "UPDATE jalrabexJE SET dtPostDate = dtJEDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sJENum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexJE_Log SET dtPostDate = dtJEDate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sJENum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "SA" || sDocuType == "OA")
                {
                    // The SA and OA codes share the SA table and its log table.
                    query = "UPDATE jalrabexSA SET dtPostDate = dtSADate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sSANum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexSA_Log SET dtPostDate = dtSADate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sSANum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
                else if (sDocuType == "DO")
                {
                    // DO is the last type code handled. Other codes fall through untouched.
                    query = "UPDATE jalrabexDO SET dtPostDate = dtDODate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sDONum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iConcurrency_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);

                    query = "UPDATE jalrabexDO_Log SET dtPostDate = dtDODate";
                    query += System.Environment.NewLine + "WHERE sCompanyCode = '" + sCompanyCode + "'";
                    query += System.Environment.NewLine + "And sDONum = '" + sDocuNum + "'";
                    query += System.Environment.NewLine + "And iModify_id = " + iGLVersion;
                    JALRABEXUtility.executeSqlQuery(query);
                }
            }

            // Finds summary pairs in the current company where a current row at version N and a
            // non-current row at version N+1 of the same document carry identical post and GL
            // dates. This runs after the resets above, so dates equalised by them can now match.
            query = "SELECT gl1.sCompanyCode AS Company1, gl1.sDocuType AS Type1, gl1.sDocuNum AS Docu1, gl1.iGLVersion AS Ver1, gl2.sCompanyCode AS Company2, gl2.sDocuType AS Type2, gl2.sDocuNum AS Docu2, gl2.iGLVersion AS Ver2 FROM (";
            query += System.Environment.NewLine + "SELECT DISTINCT sCompanyCode, sDocuType, sDocuNum, iGLVersion, dtGLPostDate, dtGLDate FROM jalrabexGLSummary WHERE isCurrentDocu = 1 AND sCompanyCode = '" + sCompanyCode + "'";
            query += System.Environment.NewLine + ") gl1";
            query += System.Environment.NewLine + "LEFT OUTER JOIN (";
            query += System.Environment.NewLine + "SELECT DISTINCT sCompanyCode, sDocuType, sDocuNum, iGLVersion, dtGLPostDate, dtGLDate FROM jalrabexGLSummary WHERE isCurrentDocu = 0 AND sCompanyCode = '" + sCompanyCode + "'";
            query += System.Environment.NewLine + ") gl2";
            query += System.Environment.NewLine + "ON gl1.sCompanyCode = gl2.sCompanyCode AND gl1.sDocuType = gl2.sDocuType AND gl1.sDocuNum = gl2.sDocuNum ";
            // Example: current v3 and non-current v4 both with post date day 8 and GL date day 8
            // form a pair. Current v3 with non-current v5 would not, because the versions must
            // differ by exactly one.
            query += System.Environment.NewLine + "AND gl1.dtGLPostDate = gl2.dtGLPostDate AND gl1.dtGLDate = gl2.dtGLDate AND gl1.iGLVersion = gl2.iGLVersion - 1";
            // Rows with no non-current partner come back null on gl2 and are dropped here.
            query += System.Environment.NewLine + "WHERE gl2.sCompanyCode IS NOT NULL";
            DataTable rDataTable = JALRABEXUtility.getDataTable(query, false);

            // Deletes both halves of each pair: the current row at Ver1 and the non-current row at
            // Ver2. If a pair matches on more than one date combination it appears more than once,
            // and the later deletes find nothing left.
            foreach (DataRow rRow in rDataTable.Rows)
            {
                query = "DELETE FROM jalrabexGLSummary";
                query += System.Environment.NewLine + "WHERE sCompanyCode = '" + SqlQuote(rRow["Company1"]) + "'";
                query += System.Environment.NewLine + "And sDocuType = '" + SqlQuote(rRow["Type1"]) + "'";
                query += System.Environment.NewLine + "And sDocuNum = '" + SqlQuote(rRow["Docu1"]) + "'";
                query += System.Environment.NewLine + "And iGLVersion = " + rRow["Ver1"];
                query += System.Environment.NewLine + "And isCurrentDocu = 1";
                JALRABEXUtility.executeSqlQuery(query);

                query = "DELETE FROM jalrabexGLSummary";
                query += System.Environment.NewLine + "WHERE sCompanyCode = '" + SqlQuote(rRow["Company2"]) + "'";
                query += System.Environment.NewLine + "And sDocuType = '" + SqlQuote(rRow["Type2"]) + "'";
                query += System.Environment.NewLine + "And sDocuNum = '" + SqlQuote(rRow["Docu2"]) + "'";
                query += System.Environment.NewLine + "And iGLVersion = " + rRow["Ver2"];
                query += System.Environment.NewLine + "And isCurrentDocu = 0";
                JALRABEXUtility.executeSqlQuery(query);
            }

            // Reloads the grid with the listing query, so rows that now have post date equal to GL
            // date disappear and Adjust is disabled once the list is empty.
            FormShow();
        }

        #region WindowsFormDesigner
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its seven bound columns and the Adjust button. The column Names here
        /// are the keys used by FormShow and btnAdjust_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdGL = new JALRABEX.Utility.ccDataGridView();
            this.GLDocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLCurrentDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLPostDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdjust = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).BeginInit();
            this.SuspendLayout();
            // 
            // grdGL
            // 
            this.grdGL.AllowUserToAddRows = false;
            this.grdGL.AllowUserToDeleteRows = false;
            this.grdGL.AllowUserToResizeColumns = false;
            this.grdGL.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdGL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdGL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GLDocuType,
            this.GLPostDate,
            this.GLDocument,
            this.GLVersion,
            this.GLCurrentDocu,
            this.GLPostDate2,
            this.GLDate});
            this.grdGL.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdGL.Location = new System.Drawing.Point(10, 10);
            this.grdGL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdGL.Name = "grdGL";
            this.grdGL.ReadOnly = true;
            this.grdGL.RowHeadersVisible = false;
            this.grdGL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdGL.Size = new System.Drawing.Size(960, 551);
            this.grdGL.TabIndex = 4;
            // 
            // GLDocuType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLDocuType.DefaultCellStyle = dataGridViewCellStyle1;
            this.GLDocuType.HeaderText = "Type";
            this.GLDocuType.Name = "GLDocuType";
            this.GLDocuType.ReadOnly = true;
            this.GLDocuType.Visible = false;
            // 
            // GLPostDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.GLPostDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.GLPostDate.HeaderText = "Post Date";
            this.GLPostDate.Name = "GLPostDate";
            this.GLPostDate.ReadOnly = true;
            // 
            // GLDocument
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLDocument.DefaultCellStyle = dataGridViewCellStyle3;
            this.GLDocument.HeaderText = "Document";
            this.GLDocument.Name = "GLDocument";
            this.GLDocument.ReadOnly = true;
            // 
            // GLVersion
            // 
            this.GLVersion.HeaderText = "Version";
            this.GLVersion.Name = "GLVersion";
            this.GLVersion.ReadOnly = true;
            // 
            // GLCurrentDocu
            // 
            this.GLCurrentDocu.HeaderText = "Current Document";
            this.GLCurrentDocu.Name = "GLCurrentDocu";
            this.GLCurrentDocu.ReadOnly = true;
            // 
            // GLPostDate2
            // 
            this.GLPostDate2.HeaderText = "Post Date (Old)";
            this.GLPostDate2.Name = "GLPostDate2";
            this.GLPostDate2.ReadOnly = true;
            // 
            // GLDate
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.GLDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.GLDate.HeaderText = "Date";
            this.GLDate.Name = "GLDate";
            this.GLDate.ReadOnly = true;
            // 
            // btnAdjust
            // 
            this.btnAdjust.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdjust.Location = new System.Drawing.Point(892, 569);
            this.btnAdjust.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(80, 80);
            this.btnAdjust.TabIndex = 23;
            this.btnAdjust.Text = "Adjust";
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // frmGLPostDateAdjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.btnAdjust);
            this.Controls.Add(this.grdGL);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmGLPostDateAdjustment";
            this.ShowIcon = false;
            this.Text = "GL Post Date Adjustment";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Read-only, full-row-select grid in Lock mode. Users cannot add, delete or resize, so it
        /// only displays the query result.
        /// </summary>
        private JALRABEX.Utility.ccDataGridView grdGL;
        /// <summary>
        /// Hidden column. btnAdjust_Click still reads it to choose which source tables to update.
        /// </summary>
        private DataGridViewTextBoxColumn GLDocuType;
        private DataGridViewTextBoxColumn GLPostDate;
        private DataGridViewTextBoxColumn GLDocument;
        private DataGridViewTextBoxColumn GLVersion;
        private DataGridViewTextBoxColumn GLCurrentDocu;
        /// <summary>
        /// Shows the older row's post date, the value that Adjust overwrites with its GL date.
        /// </summary>
        private DataGridViewTextBoxColumn GLPostDate2;
        private DataGridViewTextBoxColumn GLDate;
        /// <summary>
        /// Enabled by FormShow only when the grid has rows.
        /// </summary>
        private Button btnAdjust;
        #endregion WindowsFormDesigner
    }
}
