/*
 * Collects the options for an ageing report (cut-off date, sales, purchase or both, sort order,
 * sign reversal, bucket type and width, partner/employee/job filters), previews the result in
 * grdAgeing and prints it. FormShow copies the control values into the fields, shows and titles
 * the dtlCat bucket columns to match the chosen ageing type, fetches the dataset from
 * CCAge.getAgeingAnalysisNew and binds it to the grid. ReportPrint either hands the live control
 * values to frmRptReports through AgeFormInfo, or builds a print dataset from the fields and dsRpt
 * that the last FormShow left behind. On that second path a preview must run first, and iSelect
 * checks this.
 */
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEXComboBox = JALRABEX.Utility.JALRABEXCombobox;
using JALRABEXConvert = JALRABEX.Utility.JALRABEXConvert;
using JALRABEXDate = JALRABEX.Utility.JALRABEXDate;
using JALRABEXMessageBox = JALRABEX.Utility.JALRABEXMessageBox;
using JALRABEXUtility = JALRABEX.Utility.JALRABEXUtility;


using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptAge : JALRABEXReportBase
    {
        /// <summary>
        /// Copied from each multi-filter control's WhereString in FormShow. ReportPrint reuses
        /// these copies, so a printout follows the filters of the last preview, not the filters now
        /// on screen.
        /// </summary>
        private string sBP;
        private string sEmp;
        private string sJob;
        private string sAgeType;

        /// <summary>
        /// 0 until FormShow has fetched dsRpt, then 1. The legacy print path refuses to print while
        /// it is 0.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// 0 = both, 1 = sales, 2 = purchase. The value is taken from the radio buttons in
        /// FormShow.
        /// </summary>
        private int iType;
        /// <summary>
        /// Number of buckets after "Current" (1 to 11, from cboAgeRecur), and the width of each Day
        /// bucket in days (from txtAgeRange).
        /// </summary>
        private int iAgeRecur;
        private int iAgeRange;

        private DateTime dtTo;
        /// <summary>
        /// bSort is true when the Date radio button is chosen and false for Document No.
        /// </summary>
        private Boolean bDocu, bSort, bReverse;

        private DataSet dsRpt;
        private CCReportList mCCReportList;
        /// <summary>
        /// Used both for the Year column headers and as a parameter to every CCAge call, so the
        /// headers and the dataset use one month format.
        /// </summary>
        private string sColFormat = "MMM yyyy";
        private DataTable mBPTable = new DataTable("BP");
        /// <summary>
        /// Cleared in FormInit when the employee add-on hides the job filter.
        /// </summary>
        private Boolean hasJob = true;
        #region Form Methods

        public frmRptAge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit runs while ReportDisplay is Yes, and ReportDisplay is reset to No once it
        /// returns.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            FormInit();
            this.ReportDisplay = ReportDisplayEnum.No;
        }
        #endregion

        /// <summary>
        /// When the report-list form is in use, the in-form printout and sort controls are hidden
        /// and the print button reads "Report". cboAgeRecur gets items 1 to 11, one for each of
        /// dtlCat1 through dtlCat11; dtlCat0 is always the "Current" bucket.
        /// </summary>
        private void FormInit()
        {

            if (CurrentAccess.UseReportListForm)
            {
                label4.Visible = false;
                cboPrint.Visible = false;
                label1.Visible = false;
                cboSort.Visible = false;
                chkEmployee.Visible = false;

                PrintButtonText = "Report";
            }
            dsRpt = new DataSet();
            iSelect = 0;

            mCCReportList = new CCReportList();
            mCCReportList.LoadParentCboPrint(cboPrint, "AA");
            cboPrint.refreshDropDownWidth();

            cboSort.Items.Add(new JALRABEXListItem(0, "Business Partner Code"));
            cboSort.Items.Add(new JALRABEXListItem(1, "Business Partner Name"));

            dtpTo.Value = JALRABEXDate.Now();
            chkDocuDate.Checked = false;
            chkExcludeReceipt.Checked = false;

            JALRABEXCombobox.SetSelectedValue(cboPrint, "");
            JALRABEXCombobox.SetSelectedValue(cboSort, 0);

            cboAgeType.Items.Add(new JALRABEXListItemString("Day", "Day"));
            cboAgeType.Items.Add(new JALRABEXListItemString("Month", "Month"));
            cboAgeType.Items.Add(new JALRABEXListItemString("Year", "Year"));
            for (int i = 1; i < 12; i++)
                cboAgeRecur.Items.Add(new JALRABEXListItem(i, i.ToString()));
            CCAge.getAgeingType(cboAgeType, cboAgeRecur, txtAgeRange);

            // When the job filter is hidden, the employee filter grows to 145, the height the two
            // stacked filters covered together (70 + 5 gap + 70).
            if (JALRABEXUtility.ValidateAddon("FIL_AA_E1")) //employee addon used will not show the job list
            {
                ucmfJob.Visible = false;
                ucmfEmp.Height = 145;
                hasJob = false;
            }
        }

        protected override void FormShow()
        {
            sBP = ucmfBP.WhereString;
            sEmp = ucmfEmp.WhereString;
            sJob = ucmfJob.WhereString;

            dtTo = dtpTo.Value;
            bDocu = chkDocuDate.Checked;
            bSort = radDate.Checked;
            bReverse = chkReverse.Checked;

            iType = 0;
            if (radSale.Checked)
                iType = 1;

            if (radPurchase.Checked)
                iType = 2;

            // An empty chart code stops the preview with an exception before anything is fetched.
            // The message is chosen by iType, and iSelect keeps its old value.
            String sChartCode = CCAge.getChartCode(iType);
            if (sChartCode == "")
            {
                if (iType == 1)
                    throw new Exception("Unable to generate records. No Trade Debtor Account");
                else if (iType == 2)
                    throw new Exception("Unable to generate records. No Trade Creditor Account");
                else
                    throw new Exception("Unable to generate records. No Trade Debtor and Trade Creditor Account");
            }

            sAgeType = JALRABEXComboBox.GetSelectedValueString(cboAgeType);
            iAgeRecur = JALRABEXComboBox.GetSelectedValue(cboAgeRecur);
            iAgeRange = JALRABEXConvert.ToInt32(txtAgeRange.Text);

            // Shows dtlCat0 to dtlCat[iAgeRecur] and hides the rest. Example for Day, range 30,
            // recur 4: "Current", "1 - 30 Days", "31 - 60 Days", "61 - 90 Days", "> 90 Days".
            // Example for Month, recur 3: "Current", "1 Month", "2 Month", "> 2 Month".
            if (sAgeType == "Day" || sAgeType == "Month")
            {
                for (int i = iAgeRecur + 1; i < 12; i++)
                    grdAgeing.Columns["dtlCat" + i].Visible = false;

                for (int i = 0; i <= iAgeRecur; i++)
                {
                    grdAgeing.Columns["dtlCat" + i].Visible = true;

                    if (i == 0)
                        grdAgeing.Columns["dtlCat0"].HeaderText = "Current";
                    else if (i == iAgeRecur)
                    {
                        // The last bucket is open-ended. Its bound is the upper edge of the bucket
                        // before it, iAgeRange * (i - 1).
                        if (sAgeType == "Day")
                            grdAgeing.Columns["dtlCat" + i].HeaderText = "> " + ((iAgeRange * (i - 1)).ToString()) + " Days";
                        else
                            grdAgeing.Columns["dtlCat" + i].HeaderText = "> " + (i - 1) + " Month";
                    }
                    else
                    {
                        if (sAgeType == "Day")
                            grdAgeing.Columns["dtlCat" + i].HeaderText = ((iAgeRange * (i - 1)) + 1) + " - " + (iAgeRange * i) + " Days";
                        else
                            grdAgeing.Columns["dtlCat" + i].HeaderText = i + " Month";
                    }

                }
            }
            else if (sAgeType == "Year")
            {
                // Year shows all twelve bucket columns and hides none. Each header is a month
                // counted from the company's accounting-period start for dtTo, e.g. a January
                // start gives "Jan …" through "Dec …" in sColFormat.
                DateTime dt = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                DateTime dt1;

                for (int i = 0; i < 12; i++)
                {
                    dt1 = dt.AddMonths(i);
                    grdAgeing.Columns["dtlCat" + i].Visible = true;
                    grdAgeing.Columns["dtlCat" + i].HeaderText = dt1.ToString(sColFormat);
                }
            }

            // iSelect becomes 1 only after this call returns. If the fetch throws, the print path
            // still sees the earlier state.
            dsRpt = CCAge.getAgeingAnalysisNew(sAgeType, iAgeRecur, iAgeRange, dtTo, iType, bReverse, sBP, sEmp, sJob, bDocu, chkExcludeReceipt.Checked, bSort, sColFormat);
            iSelect = 1;


            grdAgeing.Columns["dtlDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdAgeing.Columns["dtlDue"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;

            // With auto-generation off, only the designer columns appear, and each shows only the
            // table column named in its DataPropertyName.
            grdAgeing.AutoGenerateColumns = false;
            grdAgeing.DataSource = dsRpt.Tables[0];

            grdAgeing.Columns["dtlType"].DataPropertyName = "DocuType";
            grdAgeing.Columns["dtlDate"].DataPropertyName = "Date";
            grdAgeing.Columns["dtlDocu"].DataPropertyName = "Document";
            grdAgeing.Columns["dtlBP"].DataPropertyName = "BP";
            grdAgeing.Columns["dtlCurrency"].DataPropertyName = "Currency";
            grdAgeing.Columns["dtlDue"].DataPropertyName = "DueDate";

            // Bucket columns are matched by name: a table column "Age3" feeds grid column
            // "dtlCat3". The dataset's Age columns must therefore be numbered 0 to 11 to find a
            // grid column.
            foreach (DataColumn dc in dsRpt.Tables[0].Columns)
            {
                if (dc.ColumnName.Contains("Age"))
                    grdAgeing.Columns[dc.ColumnName.Replace("Age", "dtlCat")].DataPropertyName = dc.ColumnName;
            }
        }

        protected override void ReportPrint()
        {
            // The report-list path reads the controls directly through BindControlToAgeFormInfo
            // and does not need a preview first.
            if (CurrentAccess.UseReportListForm)
            {
                AgeFormInfo aAgeFormInfo = BindControlToAgeFormInfo();
                frmRptReports frmRpt = new frmRptReports();
                frmRpt.ParameterObjectInfo = aAgeFormInfo;
                frmRpt.FormName = "AA";
                frmRpt.ShowDialog();
            }
            else
            {
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                    return;
                }

                if (JALRABEXComboBox.GetSelectedValueString(cboPrint) == "")
                {
                    JALRABEXMessageBox.Show("Select a report to print", this.Text);
                    return;
                }

                String sSelected = JALRABEXComboBox.GetSelectedValueString(cboPrint);
                String sSelectedText = JALRABEXComboBox.GetSelectedText(cboPrint);

                String sSubReportPath = "";
                String sSubCode = "";
                String sSubReportName = "";
                string sFullReportName = "";
                string sReportTitle = "";
                String sTypeTitle = "";
                String sMTitle = "";
                string sReportOptionParameterString = "";

                string sCCode = "";

                bool isError = false;

                // The loop runs once for reports without sub-reports. When a report has
                // sub-reports, choosing OK in the option dialog sets isError, and after printing
                // the loop repeats, reopening the dialog with the last combo code and option
                // string so the user can print again. Cancel ends the loop. If no ReportInfo is
                // found, nothing is printed.
                do
                {
                    List<JALRABEXListItemString> lsubReport = mCCReportList.GetChildList(sSelected, "AA");
                    ReportInfo oReportInfo = mCCReportList.GetReportInfo(sSelected, "AA");
                    if (oReportInfo != null)
                    {
                        if (lsubReport.Count > 0)
                        {
                            frmRptPrintOption frm = new frmRptPrintOption("AA", oReportInfo.Code, oReportInfo.Title, lsubReport, sCCode, sReportOptionParameterString);

                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                isError = true;
                                sCCode = frm.ComboCode;
                                sSubCode = frm.SubReportCode;
                                sSubReportName = frm.SubReportName;
                                sFullReportName = oReportInfo.Title + " - " + frm.SubReportTile;
                                sReportTitle = frm.ReportTitle;
                                sTypeTitle = frm.TypeTitle;
                                sReportOptionParameterString = frm.ReportOptionParameterString;
                                sSubReportPath = CurrentAccess.sBinPath + "\\Reports\\" + sSubReportName + ".rdlc";
                            }
                            else
                            {
                                isError = false;
                                break;
                            }
                        }
                        else
                        {
                            // Without sub-reports the code is built from the report code, e.g.
                            // code "S00" gives "AA_S0001", report "rptAA_S0001" and file
                            // "<bin>\Reports\rptAA_S0001.rdlc".
                            sSubCode = "AA_" + oReportInfo.Code + "01";
                            sSubReportName = "rpt" + sSubCode;
                            sFullReportName = oReportInfo.Title;
                            sReportTitle = oReportInfo.ReportTitle;
                            sTypeTitle = oReportInfo.TypeTitle;
                            sSubReportPath = CurrentAccess.sBinPath + "\\Reports\\" + sSubReportName + ".rdlc";
                        }

                        System.Data.DataSet dsSub;

                        // The sub-report code picks the data source. "AA_S00E1" refetches with the
                        // job variant, "AA_S0003" and "AA_S0004" refetch with the journal variant,
                        // and every other code reuses dsRpt from the preview. The refetches use
                        // the FormShow fields but read chkExcludeReceipt, cboSort and chkEmployee
                        // live.
                        if (sSubCode == "AA_S00E1")
                        {
                            DataSet dsAge1 = CCAge.getAgeingAnalysisNewJob(sAgeType, iAgeRecur, iAgeRange, dtTo, iType, bReverse, sBP, sEmp, sJob, bDocu, chkExcludeReceipt.Checked, bSort, sColFormat);
                            dsSub = CCAge.updateDatasetValueJob(sSubCode, dsAge1, JALRABEXComboBox.GetSelectedValue(cboSort), chkEmployee.Checked, sAgeType, iAgeRecur, iAgeRange, dtTo, sColFormat);
                        }
                        else if (sSubCode == "AA_S0003" || sSubCode == "AA_S0004")
                        {
                            DataSet dsAge = CCAge.getAgeingAnalysisNewJournal(sAgeType, iAgeRecur, iAgeRange, dtTo, iType, bReverse, sBP, sEmp, sJob, bDocu, chkExcludeReceipt.Checked, bSort, sColFormat);
                            dsSub = CCAge.updateDatasetValue(sSubCode, dsAge, JALRABEXComboBox.GetSelectedValue(cboSort), chkEmployee.Checked, sAgeType, iAgeRecur, iAgeRange, dtTo, sColFormat);
                        }
                        else
                        {
                             dsSub = CCAge.updateDatasetValue(sSubCode, dsRpt, JALRABEXComboBox.GetSelectedValue(cboSort), chkEmployee.Checked, sAgeType, iAgeRecur, iAgeRange, dtTo, sColFormat);
                        }

                        CCAge.ReportPrint(iType, sReportTitle, sTypeTitle, dtTo, sReportOptionParameterString, sSubReportPath, dsSub, sFullReportName, sSubReportName, sBP, sEmp);

                        if (isError)
                            continue;
                    }

                    break;
                }
                while (true);
            }
        }

        /// <summary>
        /// Normalises the bucket width: anything that converts below 1 becomes "1", and other
        /// values are rewritten in their converted form, e.g. "007" becomes "7".
        /// </summary>
        private void txtAgeRange_Validated(object sender, EventArgs e)
        {
            int i = JALRABEXConvert.ToInt32(txtAgeRange.Text);

            if (i < 1)
                txtAgeRange.Text = "1";
            else
                txtAgeRange.Text = i.ToString();
        }

        /// <summary>
        /// Month headers ignore the width and Year uses a fixed twelve months, so only Day shows
        /// the width box and Year also hides the bucket count.
        /// </summary>
        private void cboAgeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            String s = JALRABEXComboBox.GetSelectedValueString(cboAgeType);

            if (s == "Day")
            {
                cboAgeRecur.Visible = true;
                txtAgeRange.Visible = true;
            }
            else if (s == "Month")
            {
                cboAgeRecur.Visible = true;
                txtAgeRange.Visible = false;
            }
            else if (s == "Year")
            {
                cboAgeRecur.Visible = false;
                txtAgeRange.Visible = false;
            }
        }

        /// <summary>
        /// The header row (RowIndex -1) is ignored. The hidden dtlType cell holds "type|number".
        /// The part before the '|' is the document type, the part after it is the document number,
        /// and both are passed to cUtility.openFormBase.
        /// </summary>
        private void grdAgeing_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dtlDocu")
            {
                String[] sCode = ((DataGridView)sender).Rows[e.RowIndex].Cells["dtlType"].Value.ToString().Split('|');

                String sDocType = sCode[0];
                String sDocNo = sCode[1];

                cUtility.openFormBase(sDocType, sDocNo, this);
            }
        }

        /// <summary>
        /// Only document cells get the hand cursor. CellMouseLeave resets the cursor for every
        /// cell, so it never stays set after the pointer moves off.
        /// </summary>
        private void grdAgeing_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dtlDocu")
                ((DataGridView)sender).Cursor = Cursors.Hand;

        }

        private void grdAgeing_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the current control values, not the FormShow snapshot, including the three
        /// filters' list views, so the report-list form sees exactly what is on screen.
        /// </summary>
        private AgeFormInfo BindControlToAgeFormInfo()
        {
            AgeFormInfo aAgeFormInfo = new AgeFormInfo();
            aAgeFormInfo.dtpToValue = dtpTo.Value;
            aAgeFormInfo.radDocuValue = radDocu.Checked;
            aAgeFormInfo.radDateValue = radDate.Checked;
            aAgeFormInfo.chkDocuDateValue = chkDocuDate.Checked;
            aAgeFormInfo.chkExcludeReceiptValue = chkExcludeReceipt.Checked;
            aAgeFormInfo.radSaleValue = radSale.Checked;
            aAgeFormInfo.radPurchaseValue = radPurchase.Checked;
            aAgeFormInfo.radBothValue = radBoth.Checked;
            aAgeFormInfo.chkReverseValue = chkReverse.Checked;
            aAgeFormInfo.cboAgeTypeValue = JALRABEXComboBox.GetSelectedValueString(cboAgeType);
            aAgeFormInfo.cboAgeRecurValue = JALRABEXComboBox.GetSelectedValue(cboAgeRecur);
            aAgeFormInfo.txtAgeRangeValue = txtAgeRange.Text;
            aAgeFormInfo.lstViewBPValue = ucmfBP.ListViewControl;
            aAgeFormInfo.lstViewEmployeeValue = ucmfEmp.ListViewControl;
            aAgeFormInfo.lstViewJobValue = ucmfJob.ListViewControl;
            aAgeFormInfo.cboSortValue = JALRABEXComboBox.GetSelectedValue(cboSort);
            aAgeFormInfo.chkEmployeeValue = chkEmployee.Checked;
            return aAgeFormInfo;
        }
    }
}
