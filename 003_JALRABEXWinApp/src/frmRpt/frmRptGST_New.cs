/*
 * Lets a user pick a month-and-year range for GST, preview the GST detail rows for it, print it,
 * and, for GST admins, post the period by moving the company's GST lock date. Form_Load calls
 * FormInit, which fills the report list from an XML file and the month and year lists, and
 * defaults the range to the three months after the lock date; any GSTFormInfo passed in then
 * replaces that range. FormShow and ReportPrint both call LoadDataSet first, which turns the
 * combos into dtFrom and dtTo, decides whether posting is allowed, and loads the data. iSelect
 * records whether the period could be read, and both callers stop when it is 0. btnCommit_Click
 * writes dtTo as the new lock date and reloads it into dtpLock, which the next LoadDataSet
 * compares against.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.Utility;
using System.Data.SqlClient;

namespace JALRABEX.WinApp.frmRpt
{
	public partial class frmRptGST_New : JALRABEX.WinApp.JALRABEXReportBase
    {
        /// <summary>
        /// Start and end of the selected period; LoadDataSet rebuilds them from the combos, and
        /// btnCommit_Click posts dtTo as the lock date.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        /// <summary>
        /// 1 once LoadDataSet has built a valid period, 0 otherwise; FormShow and ReportPrint stop
        /// when it is 0.
        /// </summary>
        private int iSelect;
        private XmlDocument mXmlDocument;
        /// <summary>
        /// Rows of the GST detail split by the isCurrent flag, handed to the preview form.
        /// </summary>
        private DataTable dtCurrent, dtPrevious;
        private GSTFormInfo mGSTFormInfo;
        /// <summary>
        /// Optional preset period; if set before Load, BindGSTFormInfoToControl copies its months
        /// and years into the combos.
        /// </summary>
        public GSTFormInfo GSTFormInfo
        {
            get { return mGSTFormInfo; }
            set { mGSTFormInfo = value; }
        }

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);
        private System.Windows.Forms.Button btnCommit;
        private System.Windows.Forms.Label lblEFilling;
        public string l_ReportCode = string.Empty;
        public string l_ReportName = string.Empty;
        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;
        public string l_ReportOptionParameter = string.Empty;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Button btnAnalysis;
        private System.Windows.Forms.Button btnRecommit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        private JALRABEX.Utility.ccDateTimePicker dtpLock;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private JALRABEX.Utility.ccComboBox cboToYear;
        private JALRABEX.Utility.ccComboBox cboFromYear;
        private JALRABEX.Utility.ccComboBox cboToMonth;
        private JALRABEX.Utility.ccComboBox cboFromMonth;

        public frmRptGST_New()
		{

            // Runs before InitializeComponent, so the designer's ClientSize setting is applied
            // afterwards.
            this.Size = new Size(505, 707);
            this.HideRefresh();
			InitializeComponent();
		}

		private void Form_Load(Object sender,  System.EventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
			this.FormInit();
            this.BindGSTFormInfoToControl();
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Placeholder entry with an empty code; it is selected again at the end of FormInit.
            this.cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

            this.mXmlDocument = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            XmlReader reader = XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportList.xml", settings);
            this.mXmlDocument.Load(reader);
            
            // Uses the document's second child node as the list root; only entries whose IsApply
            // is "1" and whose Type is "GST" are added, as code and title.
            foreach (XmlNode xn in this.mXmlDocument.ChildNodes[1].ChildNodes)
            {
                if (xn.NodeType != XmlNodeType.Comment)
                {
                    if (xn.Attributes["IsApply"].Value.ToString() == "1")
                    {
                        if(xn.Attributes["Type"].Value == "GST")
                        {
                            string strCode = xn.Attributes["Code"].Value.ToString();
                            this.cboPrint.Items.Add(new JALRABEXListItemString(strCode, xn.Attributes["Title"].Value.ToString()));
                        }
                    }
                }
            }
            this.cboPrint.refreshDropDownWidth();

            // dtpLock is disabled, so it only shows the lock date; LoadDataSet reads its value
            // when deciding whether posting is allowed.
            this.dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Non-admins never see the post button, and for everyone it stays disabled until
            // LoadDataSet accepts a period.
            if (!CurrentAccess.isGstAdmin) this.btnCommit.Visible = false;
            this.btnCommit.Enabled = false;
            this.btnAnalysis.Enabled = false;
            this.btnRecommit.Enabled = false;

            // Month Year Combobox //

            DateTime lockDate = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            lockDate = new DateTime(lockDate.Year, lockDate.Month, 1); // To get the first date of the month for lockDate.

            List<JALRABEXListItem> monthCbo = new List<JALRABEXListItem>();
            monthCbo.Add(new JALRABEXListItem(1, "Jan"));
            monthCbo.Add(new JALRABEXListItem(2, "Feb"));
            monthCbo.Add(new JALRABEXListItem(3, "Mar"));
            monthCbo.Add(new JALRABEXListItem(4, "Apr"));
            monthCbo.Add(new JALRABEXListItem(5, "May"));
            monthCbo.Add(new JALRABEXListItem(6, "Jun"));
            monthCbo.Add(new JALRABEXListItem(7, "Jul"));
            monthCbo.Add(new JALRABEXListItem(8, "Aug"));
            monthCbo.Add(new JALRABEXListItem(9, "Sep"));
            monthCbo.Add(new JALRABEXListItem(10, "Oct"));
            monthCbo.Add(new JALRABEXListItem(11, "Nov"));
            monthCbo.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> yearCbo = new List<JALRABEXListItem>();
            // The loop adds seven years, from five years before the current year through the year
            // after it; for a current year Y the list runs from Y-5 to Y+1.
            int iToday = DateTime.Now.Year;

            for (int i=(iToday-5); i< (iToday+2); i++)
                yearCbo.Add(new JALRABEXListItem(i, i.ToString()));

            this.cboFromMonth.Items.AddRange(monthCbo.ToArray());
            this.cboToMonth.Items.AddRange(monthCbo.ToArray());
            this.cboFromYear.Items.AddRange(yearCbo.ToArray());
            this.cboToYear.Items.AddRange(yearCbo.ToArray());

            // A lock date in 1900 means no lock exists; in that case the default range falls in
            // the last months of 1899, which is outside the year list built above.
            if (lockDate == new DateTime(1900, 1, 1)) // No Lock Date
            {
                dtFrom = lockDate.AddMonths(-3);
                dtTo = lockDate.AddMonths(-1);
            }
            else
            {
                // The default range is the three months after the lock month; for example, a lock
                // in March gives From April and To June of the same year.
                dtFrom = lockDate.AddMonths(1);
                dtTo = lockDate.AddMonths(3);
            }

            JALRABEXCombobox.SetSelectedValue(this.cboFromMonth, dtFrom.Month);
            JALRABEXCombobox.SetSelectedValue(this.cboToMonth, dtTo.Month);
            JALRABEXCombobox.SetSelectedValue(this.cboFromYear, dtFrom.Year);
            JALRABEXCombobox.SetSelectedValue(this.cboToYear, dtTo.Year);
            // No period has been loaded yet, so a preview or print must run LoadDataSet first.
            this.iSelect = 0;

            JALRABEXCombobox.SetSelectedValue(this.cboPrint, "");
        }

        private void FormNew()
        {
            // Resets the buttons and iSelect to the state FormInit leaves them in, so that nothing
            // can be posted until a new period is loaded.
            this.btnCommit.Enabled = false;
            this.btnAnalysis.Enabled = false;
            this.btnRecommit.Enabled = false;
            this.iSelect = 0;
        }

        protected override void FormShow()
        {
            this.LoadDataSet();
            // Skips the preview when the period could not be read; LoadDataSet has already shown
            // the message.
            if (this.iSelect == 0) return;
            this.OpenPreview();
        }

        private void LoadDataSet()
        {
            try
            {
                // Any exception while reading the combos or building the dates, such as a month or
                // year left unselected, lands in the catch block and resets iSelect to 0.
                this.iSelect = 1;
                this.dtFrom = new DateTime(JALRABEXCombobox.GetSelectedValue(this.cboFromYear), JALRABEXCombobox.GetSelectedValue(this.cboFromMonth), 1);
                this.dtTo = new DateTime(JALRABEXCombobox.GetSelectedValue(this.cboToYear), JALRABEXCombobox.GetSelectedValue(this.cboToMonth), 1);
                // dtTo is moved from the first day of the To month by JALRABEXDate.MonthEnd, and
                // this is the value that btnCommit_Click later stores as the lock date.
                this.dtTo = JALRABEXDate.MonthEnd(dtTo);
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                this.iSelect = 0;
                return;
            }

            DateTime GSTLockDate = this.dtpLock.Value;

            // With no lock, posting is allowed for any range whose end comes after its start and
            // whose start and end both lie before now.
            if (GSTLockDate == new DateTime(1900, 1, 1)) // No Lock Date
            {
                if (this.dtTo > this.dtFrom && this.dtFrom < JALRABEXDate.Now() && this.dtTo < JALRABEXDate.Now())
                    this.btnCommit.Enabled = true;
                else
                    this.btnCommit.Enabled = false;
            }
            else
            {
                // With a lock, the range must also start exactly one day after the lock date. For
                // example, a lock on the last day of March only allows posting when From is April;
                // a gap or an overlap keeps the button disabled.
                if (this.dtFrom > GSTLockDate && this.dtTo > GSTLockDate && this.dtTo > this.dtFrom && GSTLockDate.AddDays(1) == this.dtFrom && this.dtFrom < JALRABEXDate.Now() && this.dtTo < JALRABEXDate.Now()) 
                    this.btnCommit.Enabled = true;
                else
                    this.btnCommit.Enabled = false;
            }

            // The detail table holds both sets of rows; ToTable copies each filtered view into its
            // own table for the preview.
            DataTable objDataSet = JALRABEX.WinApp.CommonClass.CCGST.getGstDetailDT(this.dtFrom, this.dtTo);

            DataView dvCurrent = new DataView(objDataSet);
            dvCurrent.RowFilter = "isCurrent = 1";
            this.dtCurrent = objDataSet == null ? null : dvCurrent.ToTable();

            DataView dvPrevious = new DataView(objDataSet);
            dvPrevious.RowFilter = "isCurrent = 0";
            this.dtPrevious = objDataSet == null ? null : dvPrevious.ToTable();
        }

        private void OpenPreview()
        {
            //Find out if preview form is already opened. If found, bring that opened form to front and refresh its content.
            bool blnOpenedPreview = false;

            // Finds an open preview for the same title and refreshes it in place, so that each GST
            // form keeps a single preview window.
            foreach (Form objForm in this.MdiParent.MdiChildren)
            {
                if (objForm.GetType() == typeof(frmRptGST_Preview))
                {
                    if (objForm.Text == this.Text)
                    {
                        ((frmRptGST_Preview)objForm).CurrentPreviewTable = this.dtCurrent;
                        ((frmRptGST_Preview)objForm).PreviousPreviewTable = this.dtPrevious;
                        ((frmRptGST_Preview)objForm).GSTInfo = new GSTInformation(); // Assign a new limit label.
                        ((frmRptGST_Preview)objForm).RefreshPreview();
                        objForm.Activate();
                        blnOpenedPreview = true;
                    }
                }
            }

            // If preview form not opened, then only open the preview form
            if (!blnOpenedPreview)
            {
                // A new preview is placed right next to this form, on its right-hand side, inside
                // the same MDI parent.
                frmRptGST_Preview objPreview = new frmRptGST_Preview(this.dtCurrent, this.dtPrevious);
                objPreview.StartPosition = FormStartPosition.Manual;
                objPreview.Text = this.Text;
                objPreview.MdiParent = this.MdiParent;
                objPreview.GSTInfo = new GSTInformation();
                objPreview.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                objPreview.Show();
            }
        }


        // Common Print Function
        protected override void ReportPrint()
        {
            // A null style string becomes empty before it is passed to CCGST.PrintReport along
            // with the public l_ fields and the period.
            this.l_ReportOptionParameter = this.ucStyleOption.ReportOptionParameterString;
            if (this.l_ReportOptionParameter == null) this.l_ReportOptionParameter = string.Empty;

            // Reloads the period from the combos, so the printout uses the current selection even
            // if no preview has run.
            this.LoadDataSet();

            if(this.iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
                return;
            }
            else
            {
                CCGST.PrintReport(this.l_ReportOptionParameter, this.l_ReportCode, this.l_ReportName, this.l_FormTitle, this.l_ReportTitle, this.l_TypeTitle, this.dtFrom, this.dtTo);
            }
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Posting replaces the lock rather than adding to it, so the user must confirm before
            // anything is written.
            if (!JALRABEXMessageBox.MsgboxYesNo("Please note that this process is irreversible.\nConfirm Lock?", "GST Data Commit")) return;
            // Single quotes in the company code are doubled because the code is placed inside SQL
            // string literals below.
            string sCompanyCode = (CurrentAccess.sCompanyCode ?? string.Empty).Replace("'", "''");
            // Deleting before inserting leaves this company with just the newly posted row in
            // jalrabexGstLock, and that row holds the end of the selected period.
            JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexGstLock WHERE sCompanyCode = '" + sCompanyCode + "'");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexGstLock (sCompanyCode, dtGstDate) VALUES ('" + sCompanyCode + "', '" + this.dtTo.ToString("yyyy-MM-dd") + "')");
            // Reloads the lock date so that the next LoadDataSet checks later periods against the
            // new lock.
            this.dtpLock.Value = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
        }
        private void btnRecommit_Click(object sender, EventArgs e)
        {
        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {
        }

        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is negative for the header row, which has no document to open.
            if (e.RowIndex < 0) return;

            DataGridView grd = (DataGridView)sender;
            string columnName = grd.Columns[e.ColumnIndex].Name;
            string formName = "";
            string docuNo = "";

            // Each document-number column is paired with a type column, and the type column's
            // value is passed as the form name; double-clicks on any other column do nothing.
            switch (columnName)
            {
                case "OutputDocu":
                    formName = grd.Rows[e.RowIndex].Cells["OutputType"].Value.ToString();
                    docuNo = grd.Rows[e.RowIndex].Cells["OutputDocu"].Value.ToString();
                    break;
                case "InputDocu":
                    formName = grd.Rows[e.RowIndex].Cells["InputType"].Value.ToString();
                    docuNo = grd.Rows[e.RowIndex].Cells["InputDocu"].Value.ToString();
                    break;
                case "DisallowedDocu":
                    formName = grd.Rows[e.RowIndex].Cells["DisallowedType"].Value.ToString();
                    docuNo = grd.Rows[e.RowIndex].Cells["DisallowedDocu"].Value.ToString();
                    break;
                case "Output2Docu":
                    formName = grd.Rows[e.RowIndex].Cells["Output2Type"].Value.ToString();
                    docuNo = grd.Rows[e.RowIndex].Cells["Output2Docu"].Value.ToString();
                    break;
                case "Input2Docu":
                    formName = grd.Rows[e.RowIndex].Cells["Input2Type"].Value.ToString();
                    docuNo = grd.Rows[e.RowIndex].Cells["Input2Docu"].Value.ToString();
                    break;
                case "Disallowed2Docu":
                    formName = grd.Rows[e.RowIndex].Cells["Disallowed2Type"].Value.ToString();
                    docuNo = grd.Rows[e.RowIndex].Cells["Disallowed2Docu"].Value.ToString();
                    break;
                default:
                    return;
            }

            // Opens the form named by the type column on the document number, with this form
            // passed as the owner.
            Library.cUtility.openFormBase(formName, docuNo, this);
        }

        private void grd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridView grd = (DataGridView)sender;
            string columnName = grd.Columns[e.ColumnIndex].Name;

            // Shows a hand cursor only over the document-number columns that a double-click can
            // open.
            if(columnName == "OutputDocu" || 
                columnName == "InputDocu" || 
                columnName == "DisallowedDocu" || 
                columnName == "Output2Docu" || 
                columnName == "Input2Docu" ||
                columnName == "Disallowed2Docu")
                grd.Cursor = Cursors.Hand;
        }

        private void grd_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Always resets the cursor, because the hand cursor may have been set on any column.
            DataGridView grd = (DataGridView)sender;
            grd.Cursor = Cursors.Default;
        }

        private void lblEFilling_MouseEnter(object sender, EventArgs e)
        {
            // Changes the whole form's cursor, so the label behaves like a link while the mouse is
            // over it.
            this.Cursor = Cursors.Hand;
        }

        private void lblEFilling_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblEFilling_Click(object sender, EventArgs e)
        {
            // Opens the e-filing web address in the system's default handler.
            Process.Start("https://mytax.iras.gov.sg/ESVWeb/default.aspx");
        }

        private void BindGSTFormInfoToControl()
        {
            // Runs after FormInit, so a preset replaces the default range; only the month and year
            // of each date are used, and the day is ignored.
            if (this.mGSTFormInfo != null)
            {
                JALRABEXCombobox.SetSelectedValue(this.cboFromMonth, mGSTFormInfo.dtpFromValue.Month);
                JALRABEXCombobox.SetSelectedValue(this.cboToMonth, mGSTFormInfo.dtpToValue.Month);
                JALRABEXCombobox.SetSelectedValue(this.cboFromYear, mGSTFormInfo.dtpFromValue.Year);
                JALRABEXCombobox.SetSelectedValue(this.cboToYear, mGSTFormInfo.dtpToValue.Year);
            }
        }
    }
}
