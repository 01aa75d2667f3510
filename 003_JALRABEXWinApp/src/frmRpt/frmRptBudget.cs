/*
 * Runs a budget report screen. On load it checks the enhanced-version licence, then sets default
 * filters: a month range from the company accounting period, a budget group and a period type.
 * FormShow captures these filters into fields, builds a quoted list of the checked jobs, fetches a
 * DataSet through CCBudget.getBudgetDS and binds it to the grid. ReportPrint either passes the
 * live control values to frmRptReports or prints directly from the fields that FormShow captured.
 * Choosing a budget group reloads the job list from the database.
 */
using System;
using System.Windows.Forms;
using System.Data;

using JALRABEX.Utility;
using JALRABEX.WinApp.Library;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptBudget : JALRABEXReportBase
    {
        #region Private Variables

        /// <summary>
        /// These values are captured by FormShow and reused by the direct print path, so printing
        /// uses the last shown filters rather than the current controls.
        /// </summary>
        private string sCode;
        private string sJob;
        /// <summary>
        /// Stays 0 until FormShow binds data, and the direct print path refuses to print while it
        /// is 0.
        /// </summary>
        private int iSelect;
        private int iMonth;
        private bool bDocu;
        private DateTime dtFrom;
        private DateTime dtTo;
        #endregion Private Variables

        public frmRptBudget()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            if (!JALRABEXLicenseClient.LicenseData.isEnhancedVersion)
            {
                MessageBox.Show("This is Enhanced Version module.");
                // BeginInvoke queues Close until Load returns, so FormInit below still runs before
                // the form closes.
                BeginInvoke((MethodInvoker)(() => Close()));
            }
            ReportDisplay = ReportDisplayEnum.Yes;
            FormInit();
            ReportDisplay = ReportDisplayEnum.No;
        }

        private void FormInit()
        {
            if (CurrentAccess.UseReportListForm)
                PrintButtonText = "Report"; //Opens report list

            sCode = "";
            iMonth = 0;
            iSelect = 0;
            // From defaults to the company's accounting-period start for today, and To to the
            // first day of the period's end month.
            dtpFrom.Value = JALRABEXUtility.getCompanyStartAccPeriod(DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthStart(JALRABEXUtility.getCompanyEndAccPeriod(DateTime.Now));
            JALRABEXLoadCombo.loadCboBudget(cboBudget);

            //load month
            cboType.Items.Add(new JALRABEXListItem(1, "Monthly"));
            // Each item's value is the number of months per period, e.g. Quarterly is 3, and
            // FormShow passes it as iMonth.
            cboType.Items.Add(new JALRABEXListItem(2, "Bi-Monthly"));
            cboType.Items.Add(new JALRABEXListItem(3, "Quarterly"));
            cboType.Items.Add(new JALRABEXListItem(6, "Half-Yearly"));
            cboType.Items.Add(new JALRABEXListItem(12, "Yearly"));

            JALRABEXCombobox.SetSelectedValue(cboType, 1);

            ucMLSelection1.initialise();
        }

        protected override void FormShow()
        {
            if (cboBudget.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No Budget Code Selected");
                return;
            }
            // Any day in the From month becomes day 1, and To becomes the last day of its month,
            // so the whole To month is included.
            dtFrom = JALRABEXDate.MonthStart(dtpFrom.Value);
            dtTo = JALRABEXDate.MonthEnd(dtpTo.Value);
            iMonth = JALRABEXCombobox.GetSelectedValue(cboType);
            sCode = JALRABEXCombobox.GetSelectedValueString(cboBudget);
            bDocu = chkDocu.Checked;
            DataSet ds;
            // An empty list, meaning the budget group has no job codes, runs without a job filter.
            // Otherwise at least one job must be checked.
            if (clbJob.Items.Count == 0)
                ds = CCBudget.getBudgetDS("", sCode, dtFrom, dtTo, bDocu, iMonth);
            else
            {
                sJob = "";
                foreach (Object o in clbJob.CheckedItems)
                {
                    if (sJob != "") sJob += ", ";
                    // Each job is quoted with embedded quotes doubled and joined by ", ", e.g. A
                    // and O'B give 'A', 'O''B'.
                    sJob += "'" + (o + "").Replace("'", "''") + "'";
                }
                if (sJob == "")
                {
                    JALRABEXMessageBox.Show("No Job Selected");
                    return;
                }
                ds = CCBudget.getBudgetDS(sJob, sCode, dtFrom, dtTo, bDocu, iMonth);
            }

            iSelect = 1;
            grdBudget.DataSource = ds;
            grdBudget.DataMember = ds.Tables[0].TableName;
            grdBudget.InitialiseGrid(this.Name);
        }

        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                // This path sends the current control values under form name "BUDG", so it needs
                // no earlier FormShow.
                BudgetFormInfo infoSource = GetBudgetFormInfo();
                frmRptReports frmRptReports = new frmRptReports();
                frmRptReports.ParameterObjectInfo = infoSource;
                frmRptReports.FormName = "BUDG";
                frmRptReports.ShowDialog();
            }
            else
            {
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", Text);
                    return;
                }

                // The job count, the job string and the other captured fields come from the last
                // FormShow, and the period type is passed as its display text.
                CCBudget.PrintReport(ucMLSelection1.Code, ucMLSelection1.Level, clbJob.Items.Count, sJob, sCode, dtFrom, dtTo, bDocu, iMonth, JALRABEXCombobox.GetSelectedText(cboType));
            }
        }


        private void grdSOA_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // Only the SOADocument column opens anything: the row's SOADocuType and SOADocuRef
            // values pick the form and the record for openFormBase.
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument")
            {
                string sType = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuType"].Value.ToString();
                string sID = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuRef"].Value.ToString();
                cUtility.openFormBase(sType, sID, this);
            }
        }

        private void grdSOA_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdSOA_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving any cell undoes the hand cursor set in CellMouseEnter.
            grdBudget.Cursor = Cursors.Default;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iType = JALRABEXCombobox.GetSelectedValue(cboType);
        }

        private void dtpFrom_Validated(object sender, EventArgs e)
        {
            // Snaps the picked date back to the first day of its month after each edit, and dtpTo
            // does the same below.
            dtpFrom.Value = JALRABEXDate.MonthStart(dtpFrom.Value);
        }

        private void dtpTo_Validated(object sender, EventArgs e)
        {
            dtpTo.Value = JALRABEXDate.MonthStart(dtpTo.Value);
        }

        private void cboBudget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the list first, so deselecting the budget group leaves it empty, which
            // FormShow treats as no job filter.
            clbJob.Items.Clear();
            if (cboBudget.SelectedIndex == -1) return;

            string sCode = JALRABEXCombobox.GetSelectedValueString(cboBudget);
            // Selects distinct non-null job codes for the current company and the chosen budget
            // code, in order, with quotes doubled. Each code is added unchecked.
            string sTemp = "SELECT DISTINCT sJobCode FROM jalrabexBudget WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") +
                           "' AND sBudgetCode = '" + (sCode + "").Replace("'", "''") + "' AND sJobCode IS NOT NULL ORDER by sJobCode";
            DataTable dt = JALRABEXUtility.getDataTable(sTemp, false);
            foreach (DataRow dr in dt.Rows)
                clbJob.Items.Add(dr["sJobCode"] + "", false);
        }


        private BudgetFormInfo GetBudgetFormInfo()
        {
            BudgetFormInfo info = new BudgetFormInfo();
            info.dtpFromValue = dtpFrom.Value;
            info.dtpToValue = dtpTo.Value;
            info.cboTypeValue = JALRABEXCombobox.GetSelectedValue(cboType);
            info.chkDocuValue = chkDocu.Checked;
            info.cboBudgetValue = JALRABEXCombobox.GetSelectedValueString(cboBudget);
            // Passes the list control itself, so the receiver reads its checked state directly.
            info.clbJobValue = clbJob;
            info.ucMLSelection1Code = ucMLSelection1.Code;
            info.ucMLSelection1Level = ucMLSelection1.Level;

            return info;
        }
    }
}
