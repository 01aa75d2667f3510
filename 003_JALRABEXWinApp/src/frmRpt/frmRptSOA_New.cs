/*
 * Collects statement-of-account filters (date range, sales/purchase/all, zero-outstanding, sign
 * reversal, job, business partners and persons in charge), loads the statement through CCSOA, and
 * shows it in a shared preview window or turns it into a printed report or PDF. LoadDataSet copies
 * the controls into the private fields and fills dtRpt. FormShow then hands that table to
 * OpenPreview, while ReportPrint and the export button both go through printReportPDF, which
 * reloads first and reads the same fields. The layout chosen with btnProperties is kept as a
 * string in that button's Tag and read back at print time.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptSOA_New : JALRABEXReportBase
    {
        #region " Private Variable "

        /// <summary>
        /// Filter values captured by LoadDataSet on each call, then passed unchanged to the CCSOA
        /// and frmLoading calls in printReportPDF.
        /// </summary>
        private string sBP;
        private string sChart;
        private string sAgeType;
        private string sPersonInCharge;
        /// <summary>
        /// Set to 0 only in FormInit and to 1 once getStatementDT returns without throwing;
        /// printReportPDF shows "No Record" while it is still 0.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// 1 when Sales is checked, 2 for Purchase, 0 otherwise (the All option).
        /// </summary>
        private int iAddrType;
        private bool bReverse;
        private bool bZero;
        private bool bJob;
        private DateTime dtFrom;
        private DateTime dtTo;
        private DataTable dtRpt;
        /// <summary>
        /// Width and column-name pairs, built alongside the column renaming and passed to a newly
        /// created preview window.
        /// </summary>
        private List<JALRABEXListItemString> l_DisplayColumnList;

        /// <summary>
        /// Passed by ref to ShowCommonBrowse and kept for the form's lifetime, so each browse
        /// starts from the previous selection.
        /// </summary>
        private DataTable mBPTable = new DataTable("BP");
        private DataTable mEmployeeTable = new DataTable("Employee");

        /// <summary>
        /// Copied from the style option control at print time, with null turned into an empty
        /// string.
        /// </summary>
        public string l_ReportOptionParameter = string.Empty;

        #endregion

        #region " Constructor & Destructor "
        public frmRptSOA_New()
        {
            this.Size = new System.Drawing.Size(650, 707);
            this.HideRefresh();
            InitializeComponent();
        }
        #endregion
        #region " Properties "

        /// <summary>
        /// Optional saved filter state; when set before Load, its values replace the defaults that
        /// FormInit writes.
        /// </summary>
        private SOAFormInfo mSOAFormInfo;
        public SOAFormInfo SOAFormInfo
        {
            get
            {
                return mSOAFormInfo;
            }
            set
            {
                mSOAFormInfo = value;
            }
        }

        #endregion
        #region " Form Method "
        /// <summary>
        /// FormInit must run before BindSOAFormInfoToControl so the saved state overwrites the
        /// defaults rather than the reverse; ReportDisplay is Yes only while this setup runs.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            this.ReportDisplay = JALRABEXReportBase.ReportDisplayEnum.Yes;
            btnProperties.Initialise(JALRABEXScreenLayout.isSmallButton);

            FormInit();
            BindSOAFormInfoToControl();

            this.ReportDisplay = JALRABEXReportBase.ReportDisplayEnum.No;
        }
        #endregion

        private void FormInit()
        {
            this.iSelect = 0;

            // The document-properties string from the system defaults; frmDocuProperty may replace
            // it, and printReportPDF passes it to LoadReportDocument.
            btnProperties.Tag = CurrentAccess.drSystemDefault["sSOADocuProperties"];

            // The default range runs from the MonthStart to the MonthEnd of the current date.
            this.dtpFrom.Value = JALRABEXDate.MonthStart(System.DateTime.Now);
            this.dtpTo.Value = JALRABEXDate.MonthEnd(System.DateTime.Now);

            CommonUtility.InitializeListView(lstViewBP);
            // Each list starts with a single item named "All" until the user browses.
            ListViewItem iList = new ListViewItem("All");
            iList.Name = "All";
            lstViewBP.Items.Add(iList);

            CommonUtility.InitializeListView(lstViewEmployee);
            ListViewItem iEmployeeList = new ListViewItem("All");
            iEmployeeList.Name = "All";
            lstViewEmployee.Items.Add(iEmployeeList);
        }

        protected override void FormShow() 
        {
            LoadDataSet();
            OpenPreview();
        }

        private void LoadDataSet()
        {
            // Every call re-reads the controls, so preview and print always use what is on screen
            // at that moment.
            this.dtFrom = this.dtpFrom.Value;
            this.dtTo = this.dtpTo.Value;
            // For example, with Purchase checked the first test fails and the second sets 2; with
            // All checked both fail and 0 remains.
            this.iAddrType = 0;
            if (this.radSale.Checked == true)
                this.iAddrType = 1;
            else if (this.radPurchase.Checked == true)
                this.iAddrType = 2;
            this.sChart = CCSOA.getChartCode(iAddrType);
            this.bReverse=this.chkReverse.Checked;
            this.bZero = this.chkZero.Checked;

            this.sBP = CommonUtility.GetFilterString(lstViewBP);
            this.sPersonInCharge = CommonUtility.GetFilterString(lstViewEmployee);
            this.bJob = this.chkJob.Checked;

            // On an exception the message is shown and dtRpt, the column list and iSelect keep
            // whatever an earlier call left.
            try
            {
                this.dtRpt = CCSOA.getStatementDT(this.dtFrom, this.dtTo, this.sChart,
                    this.bReverse, this.bZero, this.sBP, this.sPersonInCharge, this.iAddrType);

                this.iSelect = 1;

                l_DisplayColumnList = new List<JALRABEXListItemString>();

                // The columns are copied into a list first because SetOrdinal reorders the table's
                // column collection, and iterating a snapshot avoids enumerating that collection
                // while it changes.
                List<DataColumn> iList = new List<DataColumn>();
                foreach(DataColumn dc in dtRpt.Columns)
                    iList.Add(dc);

                foreach (DataColumn dcCol in iList)
                {
                    // Known columns are renamed and moved to fixed positions, for example BP
                    // becomes "Business" at ordinal 1 and Outstand becomes "Outstanding" at
                    // ordinal 6; unmatched columns are left as they are. Entries in
                    // l_DisplayColumnList follow the table's original column order, not these
                    // ordinals.
                    switch 	(dcCol.ColumnName)
                    {
                        case "Date":
                            // After a rename, dcCol.ColumnName returns the new name, so the
                            // following lookups still find the same column.
                            dtRpt.Columns[dcCol.ColumnName].ColumnName = "Date";
                            dtRpt.Columns[dcCol.ColumnName].SetOrdinal(0);
                            l_DisplayColumnList.Add(new JALRABEXListItemString("70", dtRpt.Columns[dcCol.ColumnName].ColumnName));
                            break;
                        case "BP":
                            dtRpt.Columns[dcCol.ColumnName].ColumnName = "Business";
                            dtRpt.Columns[dcCol.ColumnName].SetOrdinal(1);
                            l_DisplayColumnList.Add(new JALRABEXListItemString("200",dtRpt.Columns[dcCol.ColumnName].ColumnName));
                            break;
                        case "Document":
                            dtRpt.Columns[dcCol.ColumnName].ColumnName="Document";
                            dtRpt.Columns[dcCol.ColumnName].SetOrdinal(2);
                            l_DisplayColumnList.Add(new JALRABEXListItemString("Fill",dtRpt.Columns[dcCol.ColumnName].ColumnName));
                            break;
                        case "Currency":
                            dtRpt.Columns[dcCol.ColumnName].ColumnName = "Currency";
                            dtRpt.Columns[dcCol.ColumnName].SetOrdinal(3);
                            l_DisplayColumnList.Add(new JALRABEXListItemString("50", dtRpt.Columns[dcCol.ColumnName].ColumnName));
                            break;
                        case "Invoice":
                            dtRpt.Columns[dcCol.ColumnName].ColumnName = "Invoiced";
                            dtRpt.Columns[dcCol.ColumnName].SetOrdinal(4);
                            l_DisplayColumnList.Add(new JALRABEXListItemString("100", dtRpt.Columns[dcCol.ColumnName].ColumnName));
                            break;
                        case "Paid":
                            dtRpt.Columns[dcCol.ColumnName].ColumnName = "Paid";
                            dtRpt.Columns[dcCol.ColumnName].SetOrdinal(5);

                            l_DisplayColumnList.Add(new JALRABEXListItemString("100", dtRpt.Columns[dcCol.ColumnName].ColumnName));
                            break;
                        case "Outstand":
                            dtRpt.Columns[dcCol.ColumnName].ColumnName = "Outstanding";
                            dtRpt.Columns[dcCol.ColumnName].SetOrdinal(6);
                            l_DisplayColumnList.Add(new JALRABEXListItemString("100", dtRpt.Columns[dcCol.ColumnName].ColumnName));
                            break;

                    }
                }
            }
            catch (System.Exception exc)
            {
                JALRABEXMessageBox.Show(exc.Message);
            }

        }

        /// <summary>
        /// Every open MDI child that is a frmCommonPreview with this form's title gets the new
        /// table and is refreshed; a new preview is created only if none matched. MdiParent must be
        /// set for the loop to run.
        /// </summary>
        private void OpenPreview()
        {
            bool isOpened = false;

            foreach (System.Windows.Forms.Form f in this.MdiParent.MdiChildren)
            {
                if (f.GetType() == typeof(frmCommonPreview) && f.Text == this.Text)
                {
                    ((frmCommonPreview)f).PreviewDataTable = dtRpt;
                    ((frmCommonPreview)f).RefreshPreview();
                    f.Activate();
                    isOpened = true;

                }
            }

            if (isOpened == false)
            {
                frmCommonPreview odfrm = new frmCommonPreview(dtRpt, l_DisplayColumnList, "SOA");
                odfrm.Text = this.Text;
                odfrm.MdiParent = this.MdiParent;
                // The new preview sits just to the right of this form: with this form at (10, 20)
                // and width 650 it opens at (660, 20).
                odfrm.Location=new System.Drawing.Point(this.Location.X+this.Width , this.Location.Y);
                odfrm.Show();
            }
                      
        }

        /// <summary>
        /// Printing goes through the same path as export but shows the print dialog instead of
        /// writing a PDF.
        /// </summary>
        protected override void ReportPrint()
        {
            printReportPDF(false);
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            printReportPDF(true);
        }


        private void printReportPDF(bool isPDF)
        {
            this.Cursor = Cursors.WaitCursor;

            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
            if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

            // Data is reloaded so the report reflects the current filters, not those of the last
            // preview.
            LoadDataSet();

            if (this.iSelect == 0)
            {
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("No Record", this.Text);
                return;
            }
            
            bool IsMultiPage = false;
            string sHeaderRptPath = "";
            string sFooterRptPath = "";
            // Resolves the header and footer template paths and the multi-page flag from the
            // layout string held in the button's Tag.
            JALRABEXReportTemplateWriter.LoadReportDocument("SOA", this.btnProperties.Tag.ToString(), out sHeaderRptPath, out sFooterRptPath, out IsMultiPage);

            string sRptPath = CurrentAccess.sConfigPath + @"\Reports\SOA.rdlc"; 
            //find dataset
            string sDataSet = JALRABEXReportLayout.getDatasetName(sRptPath, true);

            // The ageing type is a '|'-separated string whose first part is the unit; only the
            // unit "YEAR" triggers renaming the ageing columns against the end date.
            this.sAgeType = CCSOA.getStatementAgeingType(sHeaderRptPath);
            if (this.sAgeType != "")
            {
                string sAgeUnit = this.sAgeType.Split('|')[0];
                if (sAgeUnit.ToUpper() == "YEAR")
                    CCSOA.ReplaceSOAAgeingColumnName(this.dtTo);
            }

            //load image & company information & language
            List<string> htParameterSOA = new List<string>();
            // Report parameters are collected as "name=value" strings before GetDocumentParameter
            // converts them.
            htParameterSOA.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
            JALRABEXReportLayout.getDocuImageInfo(htParameterSOA, "SOA", sHeaderRptPath);
            JALRABEXReportLayout.getCompanyInfo(htParameterSOA, CurrentAccess.sCompanyCode);

            ReportParameter[] rptParam = JALRABEXReportLayout.GetDocumentParameter(htParameterSOA
                , CurrentAccess.sCompanyCurrency, IsMultiPage, true, false);

            DataSet dsReport;           
            {
                // Only the dtSOA1 and dtSOA2 dataset names are handled; any other dataset in
                // SOA.rdlc shows "No Template" and returns.
                if (sDataSet == "dtSOA1" || sDataSet == "dtSOA2")
                {
                    frmLoading frmLoading = new frmLoading("SOAData", sDataSet, sFooterRptPath,
                        this.dtFrom, this.dtTo, this.sChart, this.bReverse, this.bZero, this.sBP,this.sPersonInCharge, this.iAddrType,
                        this.bJob,sAgeType);
                    // The loading dialog runs modally, so dsReport is read only after it closes;
                    // it is disposed once the dataset has been taken.
                    frmLoading.ShowDialog();
                    dsReport = frmLoading.getDataSet;
                    frmLoading.Dispose();
                }
                else
                {
                    JALRABEXMessageBox.Show("No Template");
                    return;
                }
            }
            this.Cursor = Cursors.Default;

            if (isPDF)
            {
                {
                    
                    // An empty ageing type selects the "SOA" mode and any other value selects
                    // "SOA2"; both receive the same dataset and parameters.
                    if(sAgeType == "")
                    {
                        frmLoading frmLoading = new frmLoading("SOA", sDataSet, dsReport, rptParam);
                        frmLoading.ShowDialog();
                    }
                    else
                    {
                        frmLoading frmLoading = new frmLoading("SOA2", sDataSet, dsReport, rptParam);
                        frmLoading.ShowDialog();
                    }
                }
            }
            else
            {
                // Non-PDF output opens a print dialog over the same template, dataset and
                // parameters.
                JALRABEXPrint _OCAPrint = new JALRABEXPrint(sRptPath, sDataSet, dsReport, rptParam);
                _OCAPrint.StartPosition = FormStartPosition.CenterScreen;
                _OCAPrint.ShowDialog();
            }
        }

        /// <summary>
        /// Cancel keeps the existing layout string; any other result replaces the Tag with the
        /// edited property XML.
        /// </summary>
        private void btnDocuProperties_Click(object sender, System.EventArgs e)
        {
            frmDocuProperty f = new frmDocuProperty(btnProperties.Tag.ToString(),"SOA",true,false);
            DialogResult confirm = f.ShowDialog();
            if (confirm == DialogResult.Cancel) return;

            this.btnProperties.Tag = f.PropertyXML;
        }

        /// <summary>
        /// The browse updates both the list view and mBPTable, and the table is then stored in the
        /// list view's Tag.
        /// </summary>
        private void btnBBP_Click(object sender, System.EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstViewBP, "BP",ref mBPTable);
            lstViewBP.Tag = mBPTable;
        }

        private void btnBrowseEmployee_Click(object sender, System.EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstViewEmployee, "Employee",ref mEmployeeTable);
            lstViewEmployee.Tag = mEmployeeTable;
        }

        /// <summary>
        /// Items are cloned because a ListViewItem can belong to only one ListView, and Name is set
        /// again on each added clone. The radio assignments assume exactly one of the saved flags
        /// is true.
        /// </summary>
        private void BindSOAFormInfoToControl()
        {
            if (mSOAFormInfo != null)
            {
                this.dtpFrom.Value = mSOAFormInfo.dtpFromValue;
                this.dtpTo.Value = mSOAFormInfo.dtpToValue;

                this.radSale.Checked = mSOAFormInfo.radSaleValue;
                this.radPurchase.Checked = mSOAFormInfo.radPurchaseValue;
                this.radBoth.Checked = mSOAFormInfo.radBothValue;

                this.chkZero.Checked = mSOAFormInfo.chkZeroValue;
                this.chkJob.Checked = mSOAFormInfo.chkJobValue;
                this.chkReverse.Checked = mSOAFormInfo.chkReverseValue;

                lstViewBP.Items.Clear();
                foreach (ListViewItem li in mSOAFormInfo.lstViewBPValue.Items)
                {
                    lstViewBP.Items.Add((ListViewItem)li.Clone()).Name = li.Name;
                }

                lstViewEmployee.Items.Clear();
                foreach (ListViewItem li in mSOAFormInfo.lstViewEmployeeValue.Items)
                {
                    lstViewEmployee.Items.Add((ListViewItem)li.Clone()).Name = li.Name;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing managed resources, then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
