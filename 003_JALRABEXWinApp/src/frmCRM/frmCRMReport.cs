/*
 * Produces leads reports from the values on this form. On load it fills the date pickers and the
 * report list, and the three radio buttons choose between no date filter, an "as at" cutoff or a
 * from/to range. Clicking Print takes the chosen report code to getLeadsTable, which builds one
 * SQL query from the company, the date choice, the text boxes and the four multi-select filters.
 * PrintReport then sends those rows to a report viewer dialog, with a subtitle built from the same
 * radio state. Any exception in either step is shown in a message box.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmCRM
{
    public partial class frmCRMReport : ccForm
    {
        public frmCRMReport()
        {
            InitializeComponent();
        }
    
        private void frmEmailSetup_Load(object sender, System.EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");
            // Each picker starts with a sensible default, for example, on 15 March the range runs
            // from MonthStart to MonthEnd of March, while As At uses today.
            dtpTill.Value=System.DateTime.Now;
            dtpFrom.Value=JALRABEXDate.MonthStart(System.DateTime.Now);
            dtpTo.Value=JALRABEXDate.MonthEnd(System.DateTime.Now);
            //combo box for print lead report
            cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));
            cboPrint.Items.Add(new JALRABEXListItemString("01", "Leads Reports"));
            cboPrint.Items.Add(new JALRABEXListItemString("02", "Leads report (Last Update Date)"));
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
        }
        private void radBalance_Click(object sender, System.EventArgs e)
        {
            setDateSelection();
        }
        private void radTill_Click(object sender, System.EventArgs e)
        {
            setDateSelection();
        }
        private void radPeriod_Click(object sender, System.EventArgs e)
        {
            setDateSelection();
        }
        /// <summary>
        /// Shared by all three radio handlers, so only the pickers that belong to the checked
        /// option stay editable.
        /// </summary>
        private void setDateSelection()
        {
            dtpTill.Enabled = radTill.Checked;
            dtpFrom.Enabled = radPeriod.Checked;
            dtpTo.Enabled = radPeriod.Checked;
        }
        //Get data for report
        private DataTable getLeadsTable(string sRpt)
        {
            //01=Lead Report (By Leads Date)
            //02=Lead Report (By Last Update Date)
            string sDateField = "dtLeadsDate";

            // Codes "02" and "05" filter and sort on the last-update column, and any other code
            // uses the leads date.
            if (sRpt == "02" || sRpt == "05") //Update Leads
                sDateField = "dtLastUpdate_dt";

            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "    dtLastUpdate_dt, dtLeadsDate, sLeadsName, sLeadsStatus, nLeadsAmount, nLeadsPercent, dtLeadsClose, sCampaignCode, sLeadsRemark, sEmployeeCode";
            sSQL += Environment.NewLine + "FROM";
            sSQL += Environment.NewLine + "    [jalrabexLeads]";
            sSQL += Environment.NewLine + "WHERE";
            // Rows are always limited to the current company, and every later condition is
            // appended with AND.
            sSQL += Environment.NewLine + "    sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            // When "All" is checked, neither branch runs and no date condition is added.
            if (radTill.Checked)
            {
                string sDateTill = JALRABEXDate.DateToDBString(dtpTill.Value, false);
                sSQL += Environment.NewLine + "    AND " + sDateField + " <= '" + sDateTill + "'";
            }
            else if (radPeriod.Checked)
            {
                // The start date is converted with true, while the end and As At dates use false.
                string sDateFrom = JALRABEXDate.DateToDBString(dtpFrom.Value, true);
                string sDateTo = JALRABEXDate.DateToDBString(dtpTo.Value, false);
                sSQL += Environment.NewLine + "    AND " + sDateField + " >= '" + sDateFrom + "' AND " + sDateField + " <= '" + sDateTo + "'";
            }
            if (txtName.Text.Trim() != "")
            {
                // Each text box adds a contains-style match only when it is not blank after
                // trimming, and its text is escaped first so that wildcard characters are matched
                // literally.
                sSQL += Environment.NewLine + "    AND sLeadsName LIKE '%" + ToSQLLikeString(txtName.Text.Trim()) + "%'";
            }
            if (txtRemark.Text.Trim() != "")
                sSQL += Environment.NewLine + "    AND sLeadsRemark LIKE '%" + ToSQLLikeString(txtRemark.Text.Trim()) + "%'";
            // Note and task text match through subqueries on their own tables, keeping leads that
            // have at least one matching note or task.
            if (txtNote.Text.Trim() != "")
                sSQL += Environment.NewLine + "    AND sLeadsId IN (SELECT DISTINCT sLeadsId FROM jalrabexLeadsNote WHERE sNoteDescription LIKE '%" + ToSQLLikeString(txtNote.Text.Trim()) + "%')";
            if (txtTask.Text.Trim() != "")
                sSQL += Environment.NewLine + "    AND sLeadsId IN (SELECT DISTINCT sLeadsId FROM jalrabexLeadsTask WHERE sTaskDescription LIKE '%" + ToSQLLikeString(txtTask.Text.Trim()) + "%')";
            string sBPWhere = ucmfBP.WhereString;
            // "'All'" is the designer's default WhereString, so an empty string or that value adds
            // no filter, and anything else is placed directly inside the IN list.
            if (sBPWhere != "" && sBPWhere != "'All'")
            {
                sSQL += Environment.NewLine + "    AND sBPCode IN (" + sBPWhere + ")";
            }
            string sEmpWhere = ucmfEmp.WhereString;
            if (sEmpWhere != "" && sEmpWhere != "'All'")
            {
                sSQL += Environment.NewLine + "    AND sEmployeeCode IN (" + sEmpWhere + ")";
            }
            string sStatusWhere = ucmfStatus.WhereString;
            if (sStatusWhere != "" && sStatusWhere != "'All'")
            {
                sSQL += Environment.NewLine + "    AND sLeadsStatus IN (" + sStatusWhere + ")";
            }
            string sCampaignWhere = ucmfCampaign.WhereString;
            if (sCampaignWhere != "" && sCampaignWhere != "'All'")
            {
                sSQL += Environment.NewLine + "    AND sCampaignCode IN (" + sCampaignWhere + ")";
            }
            sSQL += Environment.NewLine + "ORDER BY";
            // Rows are sorted by the same column that the date filter used.
            sSQL += Environment.NewLine + "    " + sDateField;

            return JALRABEXUtility.getDataTable(sSQL, false);
        }
        private void PrintReport(string sRpt, DataTable dt)
        {
            List<ReportParameter> oReportData = new List<ReportParameter>
            {
                new ReportParameter("Company", CurrentAccess.sCompanyName, false),
                new ReportParameter("Title", "LEADS REPORT", false)
            };
            // The subtitle follows the same radio check as the query, so the printed heading
            // matches the date filter that was applied.
            if (radTill.Checked)
                oReportData.Add(new ReportParameter("SubTitle", "Date: As At " + dtpTill.Value.ToString(CurrentAccess.sDateFormat), false));
            else if (radPeriod.Checked)
                oReportData.Add(new ReportParameter("SubTitle", "Date: From " + dtpFrom.Value.ToString(CurrentAccess.sDateFormat) + 
                                                                " To " + dtpTo.Value.ToString(CurrentAccess.sDateFormat), false));
            else
                oReportData.Add(new ReportParameter("SubTitle", "", false));
            oReportData.Add(new ReportParameter("FilterString", "", false));

            DataSet dsData = new DataSet();
            dsData.Tables.Add(dt);

            // Report "02" uses the update layout, and every other code falls back to
            // rptLeads.rdlc.
            string sReportName = CurrentAccess.sBinPath + "\\Reports\\rptLeads.rdlc";
            if (sRpt == "02")
                sReportName = CurrentAccess.sBinPath + "\\Reports\\rptLeadsUpdate.rdlc";
            JALRABEXPrint oPrn = new JALRABEXPrint(sReportName,
            "dsLeads", dsData, oReportData.ToArray());
            if (sRpt == "02")
                oPrn.Text = "NorsaVexPrint - No Updates Leads Report";
            else
                oPrn.Text = "NorsaVexPrint - Leads Report";
            oPrn.StartPosition = FormStartPosition.CenterScreen;
            // Shown modally, so the click handler does not return until the viewer is closed.
            oPrn.ShowDialog();
        }
    
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            string sRpt = JALRABEXCombobox.GetSelectedValueString(cboPrint);
            if (sRpt == "")
            {
                JALRABEXMessageBox.Show("Select a report to print", this.Text);
                return;
            }
            try
            {
                // Both the query and the printing are inside the try block, so a database or
                // report error is shown as a message instead of ending the app.
                DataTable dt = getLeadsTable(sRpt);
                PrintReport(sRpt, dt);
            }
            catch (System.Exception er)
            {
                JALRABEXMessageBox.Show(er.Message, this.Text);
            }

        }
        //Escape character
        private string ToSQLLikeString(string sInput)
        {
            string sOuput = sInput;
            // "[" must be replaced first, because the later replacements add brackets of their own
            // that would otherwise be escaped again. For example, "50%_off" becomes "50[%][_]off".
            sOuput = sOuput.Replace("[", "[[]");
            sOuput = sOuput.Replace("%","[%]");
            sOuput = sOuput.Replace("_","[_]");
            // Single quotes are doubled so that the text stays inside the quoted literal it is
            // placed in.
            sOuput = sOuput.Replace("'","''");
            sOuput = sOuput.Replace("\"","\"\"");
            return sOuput;
        }
        private void frmCRMReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Load cleared the menu status text, and closing sets it to this form's name.
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }
    }
}
