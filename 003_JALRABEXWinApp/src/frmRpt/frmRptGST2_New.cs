/*
 * Drives a GST report window where the user picks either a trial date range or a committed period,
 * loads GST detail rows for it, and shows them in a preview child window of the same MDI parent.
 * LoadDataSet stores the chosen period in isTrial, sDate, dtFrom, dtTo and iSelect. Commit,
 * recommit, analysis and printing all read those fields afterwards, so they act on the period last
 * loaded. The commit button either commits a trial range by inserting a row into
 * jalrabexGstPeriod, or uncommits a stored period by deleting that row after a confirmation and a
 * password check. It then rebuilds the range list and disables the action buttons again.
 */
using System.Windows.Forms;
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using JALRABEX.BusinessLogic;
using System.Drawing;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptGST2_New
    {

        #region Global Variables Declaration
        //Global variables declaration
        String sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);
        /// <summary>
        /// True when the range last loaded was "Trial Generation"; it chooses the commit or
        /// uncommit path in btnCommit_Click and UpdateGstPeriod, and blocks printing in
        /// ReportPrint.
        /// </summary>
        bool isTrial;
        /// <summary>
        /// Raw cboRange text at load time; for a committed period this is the stored sF5Date
        /// string, used as the key when deleting the period and for the analysis window.
        /// </summary>
        String sDate;
        DateTime dtFrom;
        DateTime dtTo;
        /// <summary>
        /// Set to 0 by FormInit and FormNew and to 1 by LoadDataSet; ReportPrint checks it before
        /// printing.
        /// </summary>
        int iSelect;

        /// <summary>
        /// Keeps the parsed report list after FormInit has read the GST entries from it.
        /// </summary>
        System.Xml.XmlDocument mXmlDocument;
        public String l_ReportCode = String.Empty;
        public String l_ReportName = String.Empty;
        public String l_FormTitle = String.Empty;
        public String l_ReportTitle = String.Empty;
        public String l_TypeTitle = String.Empty;
        public String l_ReportOptionParameter = String.Empty;

        /// <summary>
        /// Rows of the last loaded detail set, split by isCurrent into current and previous; both
        /// are handed to the preview window.
        /// </summary>
        DataTable dtCurrent, dtPrevious;

        /// <summary>
        /// Optional; when it is set before the form loads, BindGSTFormInfoToControl restores the
        /// range and dates from it.
        /// </summary>
        public GSTFormInfo GSTFormInfo { get; set; }
        #endregion

        #region 3 Main Actions of the Window
        //Sequence of the events when user click on the menu item for view.

        //1. New Window
        public frmRptGST2_New()
        {
            Size = new Size(505, 707);
            HideRefresh();
            InitializeComponent();
        }

        //2. All basic settings of create or load the form.
        private void Form_Load(object sender, EventArgs e)
        {
            // The wait cursor covers the XML read and the database query in FormInit, and is reset
            // after binding.
            Cursor = Cursors.WaitCursor;
            FormInit();
            // Runs after FormInit so the saved range text and dates replace the defaults FormInit
            // assigns.
            BindGSTFormInfoToControl();
            Cursor = Cursors.Default;
        }

        //Load Layout and public variabe.
        private void FormInit()
        {
            //title
            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

            //load report into combobox
            mXmlDocument = new System.Xml.XmlDocument();
            System.Xml.XmlReaderSettings xs = new System.Xml.XmlReaderSettings();
            xs.IgnoreComments = true;
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", xs);
            mXmlDocument.Load(reader);
            // Reads the children of the second top-level node, which must be the root element that
            // holds the report entries.
            foreach (System.Xml.XmlNode node in mXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Each entry must carry IsApply and Type attributes, because Value is read without
                // a null check; only IsApply "1" with Type "GST" is listed.
                if ((node.NodeType != System.Xml.XmlNodeType.Comment) && node.Attributes["IsApply"].Value.ToString() == "1" && node.Attributes["Type"].Value == "GST")
                {
                    String Code = node.Attributes["Code"].Value.ToString();
                    // The report Code becomes the item value and Title becomes the text shown in
                    // the list.
                    cboPrint.Items.Add(new JALRABEXListItemString(Code, node.Attributes["Title"].Value.ToString()));
                }
            }
            cboPrint.refreshDropDownWidth();

            //init value
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now.AddMonths(-3));
            // From comes from the date three months back and To from the date one month back; on
            // the 15th of a month, MonthStart and MonthEnd are applied to the 15th of those
            // months.
            dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now.AddMonths(-1));
            // Commit, analysis and IAF update stay disabled until Show loads a period, since they
            // all depend on the fields LoadDataSet sets.
            btnCommit.Enabled = false;
            btnCommit.Text = "";
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;
            iSelect = 0;
            // LoadcboRange selects index 0, which raises SelectedIndexChanged and enables the date
            // pickers for trial generation.
            LoadcboRange();

            //set selected item for cboPrint - must be after poppulate the list
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
        }

        //Initalize Layout of the control after commit or uncommit.
        private void FormNew()
        {
            // Returns the buttons to the state FormInit leaves, so after a commit or uncommit the
            // user must Show again before acting.
            btnCommit.Enabled = false;
            btnCommit.Text = "";
            btnAnalysis.Enabled = false;
            btnRecommit.Enabled = false;
            iSelect = 0;
        }

        //3. When user click Show button.
        protected override void FormShow()
        {
            // LoadDataSet must run first so the preview receives freshly filtered tables.
            LoadDataSet();
            OpenPreview();
        }

        //Load dataset according to period.
        private void LoadDataSet()
        {
            iSelect = 1;
            // Trial mode is an exact match on the first item text that LoadcboRange adds.
            isTrial = cboRange.Text == "Trial Generation";
            sDate = cboRange.Text;
            if (isTrial)
            {
                dtFrom = dtpFrom.Value;
                dtTo = dtpTo.Value;
            }
            else
            {
                // A stored period has the form "yyyy.MM.dd - yyyy.MM.dd"; splitting on '-' gives
                // the start and end parts, each still carrying a space, and these are parsed as
                // the period bounds.
                String[] parts = sDate.Split('-');
                dtFrom = JALRABEXConvert.ToDateTime(parts[0]);
                dtTo = JALRABEXConvert.ToDateTime(parts[1]);
            }

            // The same button becomes Commit for trial ranges and Uncommit for committed periods;
            // only committed periods enable analysis and the IAF update.
            btnCommit.Enabled = true;
            if (isTrial)
            {
                btnCommit.Text = "Commit" + Environment.NewLine + "F5 Total";
                btnAnalysis.Enabled = false;
                btnRecommit.Enabled = false;
            }
            else
            {
                btnCommit.Text = "Uncommit" + Environment.NewLine + "F5 Total";
                btnAnalysis.Enabled = true;
                btnRecommit.Enabled = true;
            }

            //get details

            DataTable dtGst = JALRABEX.WinApp.CommonClass.CCGST.getGstDetailDT(isTrial, sDate, dtFrom, dtTo);


            // RowFilter splits one result set into two tables; rows whose isCurrent is neither 1
            // nor 0, such as null, land in neither.
            DataView dtCurr = new DataView(dtGst);
            dtCurr.RowFilter = "isCurrent = 1";
            dtCurrent = dtCurr.ToTable();
            DataView dtPrev = new DataView(dtGst);
            dtPrev.RowFilter = "isCurrent = 0";
            dtPrevious = dtPrev.ToTable();
        }

        //Open the preview window
        private void OpenPreview()
        {
            //try to find any preview window with same title, and refresh it.        
            bool isPreviewOpen = false;
            // Looks for a preview of the same type whose title equals this form's title; MdiParent
            // must be set here, or reading MdiChildren fails.
            foreach (Form frm in MdiParent.MdiChildren)
            {
                if ((frm.GetType() == typeof(frmRptGST_Preview)) && (frm.Text == Text))
                {
                    ((frmRptGST_Preview)frm).CurrentPreviewTable = dtCurrent;
                    ((frmRptGST_Preview)frm).PreviousPreviewTable = dtPrevious;
                    ((frmRptGST_Preview)frm).GSTInfo = new GSTInformation(isTrial);
                    ((frmRptGST_Preview)frm).RefreshPreview();
                    frm.Activate();
                    // There is no break, so every matching preview is refreshed and activated.
                    isPreviewOpen = true;
                }
            } //end foreach

            //if not found, open a new window
            if (!isPreviewOpen)
            {
                // A new preview opens just right of this form and takes its title, so the next
                // Show finds and reuses it.
                frmRptGST_Preview frm = new frmRptGST_Preview(dtCurrent, dtPrevious);
                frm.StartPosition = FormStartPosition.Manual;
                frm.Text = Text;
                frm.MdiParent = MdiParent;
                frm.GSTInfo = new GSTInformation(isTrial);
                frm.Location = new Point((Location.X + Width), (Location.Y));
                frm.Show();
            }
        }
        #endregion

        #region Printout
        //Print out report
        protected override void ReportPrint()
        {
            // The style options are read at print time; a null parameter string becomes empty.
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = String.Empty;

            // Printing reloads from the current combo selection, so the printout follows what is
            // selected now rather than the last Show.
            LoadDataSet();

            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", Text);
            }
            else
            {
                // Trial ranges are only reported with a message; only committed periods reach
                // CCGST.PrintReport.
                if (isTrial)
                {
                    JALRABEXMessageBox.Show("Previous uncommited transaction found");
                }
                else
                    JALRABEX.WinApp.CommonClass.CCGST.PrintReport(l_ReportOptionParameter, l_ReportCode, l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, isTrial, sDate);
            }
        }


        #endregion

        #region Events Handling
        //Handle commit button
        private void btnCommit_Click(System.Object sender, System.EventArgs e)
        {
            // Committing needs one confirmation; uncommitting needs a confirmation and then the
            // password check, and any refusal returns before data changes.
            if (isTrial)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Confirm COMMIT?", "GST Data Commit")) return;
            }
            else
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Confirm UNCOMMIT?", "GST Data Uncommit")) return;
                if (!JALRABEXUtility.verifyPassword("UncommitPassword")) return;
            }

            // Converts the start date with flag true and the end date with flag false, and passes
            // both with isTrial and sDate from the last load.
            JALRABEX.WinApp.CommonClass.CCGST.updateF5Date(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false), isTrial, sDate);

            // The uncommitted period is about to be deleted, so the selection is cleared before
            // the list is rebuilt.
            if (!isTrial) JALRABEXCombobox.NullValue(this.cboRange);

            // The period table is changed before LoadcboRange so that the rebuilt list shows the
            // inserted or deleted period.
            UpdateGstPeriod();

            LoadcboRange();
            FormNew();
        }

        //update gst rang - commit/uncommit
        private void UpdateGstPeriod()
        {
            if (isTrial)
            {
                // Stored in the same "yyyy.MM.dd - yyyy.MM.dd" form that LoadDataSet later splits
                // on '-', and the same text is the key UpdateGstPeriod deletes by.
                string sDateRange = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
                // The company code and range pass through SqlText so embedded quotes are doubled
                // inside the literals.
                JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstPeriod (sCompanyCode, sF5Date) VALUES('" + SqlText(CurrentAccess.sCompanyCode) + "', '" + SqlText(sDateRange) + "')");
            }
            else
                JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlText(sDate) + "'");
        }

        //re-commit
        private void btnRecommit_Click(System.Object sender, System.EventArgs e)
        {
            // Uses the updateF5Date overload without isTrial, then FormShow reloads the data and
            // refreshes the preview.
            JALRABEX.WinApp.CommonClass.CCGST.updateF5Date(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false), sDate);
            FormShow();
        }

        //F5 change analysis button
        private void btnAnalysis_Click(System.Object sender, System.EventArgs e)
        {
            // Opens a modal analysis window for the period text of the last load.
            frmAnalysis f = new frmAnalysis(sDate);
            f.ShowDialog();
        }

        //Open document
        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row, which opens nothing.
            if (e.RowIndex < 0) return;

            DataGridView dg = (DataGridView)sender;
            String ColumnName = dg.Columns[e.ColumnIndex].Name;
            String DocType = "";
            String Docu = "";

            // Each document-number column is read together with its paired type column; a click in
            // any other column returns without opening anything.
            switch (ColumnName)
            {
                case "OutputDocu":
                    DocType = dg.Rows[e.RowIndex].Cells["OutputType"].Value.ToString();
                    Docu = dg.Rows[e.RowIndex].Cells["OutputDocu"].Value.ToString();
                    break;
                case "InputDocu":
                    DocType = dg.Rows[e.RowIndex].Cells["InputType"].Value.ToString();
                    Docu = dg.Rows[e.RowIndex].Cells["InputDocu"].Value.ToString();
                    break;
                case "DisallowedDocu":
                    DocType = dg.Rows[e.RowIndex].Cells["DisallowedType"].Value.ToString();
                    Docu = dg.Rows[e.RowIndex].Cells["DisallowedDocu"].Value.ToString();
                    break;
                case "Output2Docu":
                    DocType = dg.Rows[e.RowIndex].Cells["Output2Type"].Value.ToString();
                    Docu = dg.Rows[e.RowIndex].Cells["Output2Docu"].Value.ToString();
                    break;
                case "Input2Docu":
                    DocType = dg.Rows[e.RowIndex].Cells["Input2Type"].Value.ToString();
                    Docu = dg.Rows[e.RowIndex].Cells["Input2Docu"].Value.ToString();
                    break;
                case "Disallowed2Docu":
                    DocType = dg.Rows[e.RowIndex].Cells["Disallowed2Type"].Value.ToString();
                    Docu = dg.Rows[e.RowIndex].Cells["Disallowed2Docu"].Value.ToString();
                    break;
                default:
                    return;
            }

            JALRABEX.WinApp.Library.cUtility.openFormBase(DocType, Docu, this);
        }

        //Hover and Hands Style
        private void grd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridView dg = (DataGridView)sender;
            String ColumnName = dg.Columns[e.ColumnIndex].Name;
            // The hand cursor appears only over the six document columns, and CellMouseLeave
            // resets it for any cell.
            if (ColumnName == "OutputDocu" || ColumnName == "InputDocu" || ColumnName == "DisallowedDocu" ||
                ColumnName == "Output2Docu" || ColumnName == "Input2Docu" || ColumnName == "Disallowed2Docu")
                dg.Cursor = Cursors.Hand;
        }
        private void grd_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            dg.Cursor = Cursors.Default;
        }
        #endregion

        #region Internal Methods
        //Enable/Disable date control
        private void cboRange_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The dates are editable only for trial generation; for a committed period they are
            // taken from the period text.
            if (cboRange.Text == "Trial Generation")
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
            else
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        //load Combobox cboRange
        private void LoadcboRange()
        {
            // Rebuilt from scratch: the trial item always comes first, then the stored periods for
            // the current company.
            cboRange.Items.Clear();
            cboRange.Items.Add("Trial Generation");
            // Sorting the text descending puts the latest start date first, since yyyy.MM.dd text
            // sorts in date order.
            String strSQL = "SELECT sF5Date FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' ORDER BY sF5Date DESC";
            DataSet objDS = JALRABEXUtility.getDataSet(strSQL, false);
            foreach (DataRow dr in objDS.Tables[0].Rows)
            {
                cboRange.Items.Add("" + dr["sF5Date"]);
            }
            // Always returns the selection to trial generation after a reload.
            cboRange.SelectedIndex = 0;
        }

        //Escape a text value for a SQL string literal
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a SQL string literal; null
            // becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }


        private void lblEFilling_MouseEnter(object sender, System.EventArgs e)
        {
            // Changes the cursor of the whole form, not just the label; MouseLeave resets it.
            Cursor = Cursors.Hand;
        }

        private void lblEFilling_MouseLeave(object sender, System.EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void lblEFilling_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the e-filing web page with the system's default handler.
            System.Diagnostics.Process.Start("https://mytax.iras.gov.sg/ESVWeb/default.aspx");
        }
        #endregion

        #region Methods
        /// <summary>
        /// Set Last Selected Items on Control
        /// </summary>
        private void BindGSTFormInfoToControl()
        {
            if (GSTFormInfo != null)
            {
                // Assigning Text selects the matching range item, which raises
                // SelectedIndexChanged and sets whether the date pickers are enabled.
                cboRange.Text = GSTFormInfo.cboRangeValue;
                dtpFrom.Value = GSTFormInfo.dtpFromValue;
                dtpTo.Value = GSTFormInfo.dtpToValue;
            }
        }
        #endregion
    }
}
