/*
 * Builds an on-screen statement of account and its print, PDF and email outputs. FormShow copies
 * the date range, the Sales/Purchase/All choice, the check boxes and both multi-filter where
 * strings into fields, asks CCSOA for a DataTable and binds it to grdSOA. Print, Export PDF and
 * Email refuse with "No Record" until such a load has run, and then use those copied fields, not
 * the live controls, so they follow the last load. Each output path reads the layout held in
 * btnProperties.Tag and the dataset name of SOA.rdlc, gathers data through frmLoading and hands it
 * to a viewer or a frmLoading mode. Double-clicks on grid cells open the source document or a
 * detail form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// This class is used to implement the Form of Report Statement of Account.
    /// </summary>
    public partial class frmRptSOA : JALRABEXReportBase
    {
        #region class constructors

        /// <summary>
        /// Filter values are copied here by FormShow and read again by the output paths, so
        /// settings changed after the last load do not reach the printed report.
        /// </summary>
        private string sBP;
        private string sChart;
        /// <summary>
        /// Set by each output path from the loaded template. Empty means no ageing; otherwise it is
        /// pipe-separated and its first segment is the ageing type.
        /// </summary>
        private string sAgeType;
        private string sPersonInCharge;
        /// <summary>
        /// Reset to 0 by FormInit and set to 1 only after getStatementDT returns; the print, export
        /// and email paths check it first.
        /// </summary>
        private int iSelect = 0;
        /// <summary>
        /// Set by FormShow: 1 for Sales, 2 for Purchase, 0 for All.
        /// </summary>
        private int iAddrType = 0;
        private bool bReverse;
        private bool bZero;
        private bool bJob;
        private DateTime dtFrom;
        private DateTime dtTo;
        private ccDataGridView grdSOA;
        private Label lblFrom;
        private ccDateTimePicker dtpFrom;
        private Label lblTo;
        private ccDateTimePicker dtpTo;
        private RadioButton radSale;
        private RadioButton radPurchase;
        private RadioButton radBoth;
        private DataGridViewTextBoxColumn SOADocuType;
        private DataGridViewTextBoxColumn SOADocuRef;
        private DataGridViewTextBoxColumn SOADate;
        private DataGridViewTextBoxColumn SOABP;
        private DataGridViewTextBoxColumn SOADocument;
        private DataGridViewTextBoxColumn SOACurrency;
        private DataGridViewTextBoxColumn SOAInvoice;
        private DataGridViewTextBoxColumn SOAPaid;
        private DataGridViewTextBoxColumn SOAOutstand;
        private ccButton btnProperties;
        private ccCheckBox chkZero;
        private CheckBox chkReverse;
        private ccButton btnExport;
        private System.Windows.Forms.CheckBox chkJob;
        private ucMultiFilterValue ucmfEP;
        private ucMultiFilterValue ucmfBP;
        private ccButton btnEmail;

        /// <summary>
        /// constructor for StatementReport class
        /// </summary>
        public frmRptSOA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Click event handler for the form load.
        /// Fires executing actions while the form is going to be loaded
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // ReportDisplay is Yes only while the buttons are initialised and FormInit runs, and
            // is set back to No afterwards.
            ReportDisplay = JALRABEXReportBase.ReportDisplayEnum.Yes;
            btnProperties.Initialise(JALRABEXScreenLayout.isSmallButton);
            btnExport.Initialise(JALRABEXScreenLayout.isSmallButton);
            btnEmail.Initialise(JALRABEXScreenLayout.isSmallButton);

            FormInit();

            ReportDisplay = JALRABEXReportBase.ReportDisplayEnum.No;
        }

        #endregion class constructors

        #region form methods

        private void FormInit()
        {
            // With the report list form in use, the print button is captioned "Report".
            if (CurrentAccess.UseReportListForm) PrintButtonText = "Report";

            iSelect = 0;

            // The stored SOA document properties become the starting layout. LoadReportDocument
            // and the Layout dialog both read this Tag, and the dialog can replace it for this
            // form only.
            btnProperties.Tag = CurrentAccess.drSystemDefault["sSOADocuProperties"];
            // The default range is the current month, from MonthStart to MonthEnd of today.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);

            // The Email button is shown only when the email setup is ready.
            btnEmail.Visible = CurrentAccess.isEmailReady;
        }

        /// <summary>
        /// Runs the query and binds the grid. The control values are copied first so later outputs
        /// use the same filters as the grid.
        /// </summary>
        protected override void FormShow()
        {
            dtFrom = dtpFrom.Value;
            dtTo = dtpTo.Value;
            iAddrType = 0;

            // For example, with Purchase checked iAddrType becomes 2; with All it stays 0.
            // getChartCode then derives sChart from this value.
            if (radSale.Checked) iAddrType = 1; else if (radPurchase.Checked) iAddrType = 2;
            sChart = CCSOA.getChartCode(iAddrType);
            bReverse = chkReverse.Checked;
            bZero = chkZero.Checked;
            // The designer default for both filters is the literal 'All' in quotes.
            sBP = ucmfBP.WhereString;
            sPersonInCharge = ucmfEP.WhereString;
            bJob = chkJob.Checked;
            try
            {
                DataTable dtSOA = CCSOA.getStatementDT(dtFrom, dtTo, sChart, bReverse, bZero, sBP, sPersonInCharge, iAddrType);
                // Reached only if the query did not throw. After an exception the grid and iSelect
                // keep whatever they held before.
                iSelect = 1;

                // With auto-generation off, only the nine designer columns appear. Each
                // DataPropertyName must match a column of the returned table, for example
                // SOAOutstand reads "Outstand".
                grdSOA.AutoGenerateColumns = false;
                grdSOA.DataSource = dtSOA;
                grdSOA.Columns["SOADocuType"].DataPropertyName = "DocuType";
                grdSOA.Columns["SOADocuRef"].DataPropertyName = "DocuRef";
                grdSOA.Columns["SOADate"].DataPropertyName = "Date";
                grdSOA.Columns["SOABP"].DataPropertyName = "BP";
                grdSOA.Columns["SOADocument"].DataPropertyName = "Document";
                grdSOA.Columns["SOACurrency"].DataPropertyName = "Currency";
                grdSOA.Columns["SOAInvoice"].DataPropertyName = "Invoice";
                grdSOA.Columns["SOAPaid"].DataPropertyName = "Paid";
                grdSOA.Columns["SOAOutstand"].DataPropertyName = "Outstand";
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Printing goes through printReportPDF with isPDF false, which ends in the JALRABEXPrint
        /// viewer.
        /// </summary>
        protected override void ReportPrint()
        {
            printReportPDF(false);
        }

        /// <summary>
        /// Prepares data the same way as printReportPDF, but first requires an email setting row,
        /// and it ends in the SOA_EMAIL or SOA_EMAIL2 loader mode.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                    return;
                }

                // Only the setting row with iEmail_id 2 is read; with no such row the email stops
                // here.
                DataTable dtEmailSetting = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 2", false);
                if (dtEmailSetting.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("No Email Setting", this.Text);
                    return;
                }

                bool isLandScape = false;
                string A = "";
                string B = "";

                // Fills A, B and isLandScape from the layout XML in the Tag. A later drives the
                // ageing type and image info, and B is passed to the data loader.
                JALRABEXReportTemplateWriter.LoadReportDocument("SOA", btnProperties.Tag.ToString(), out A, out B, out isLandScape);

                string sRPT = CurrentAccess.sConfigPath + "\\Reports\\SOA.rdlc";
                string sDSName = JALRABEXReportLayout.getDatasetName(sRPT, true);

                sAgeType = CCSOA.getStatementAgeingType(A);
                if (sAgeType != "")
                {
                    // Only the part before the first '|' is compared, without regard to case, so
                    // "year|..." matches "YEAR" and the ageing column names are rebuilt from dtTo.
                    string sType = sAgeType.Split('|')[0];
                    if (sType.ToUpper() == "YEAR") CCSOA.ReplaceSOAAgeingColumnName(dtTo);
                }

                List<string> listPar = new List<string>();
                // Parameters are collected as "name=value" strings, starting with today's date in
                // the configured format. The helpers append image and company entries, and
                // GetDocumentParameter turns the list into ReportParameters.
                listPar.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
                JALRABEXReportLayout.getDocuImageInfo(listPar, "SOA", A);
                JALRABEXReportLayout.getCompanyInfo(listPar, CurrentAccess.sCompanyCode);
                ReportParameter[] rptPar = JALRABEXReportLayout.GetDocumentParameter(listPar, CurrentAccess.sCompanyCurrency, isLandScape, true, false);

                DataSet di;
                // Only the dtSOA1 and dtSOA2 dataset names are accepted; any other template shows
                // "No Template" and stops.
                if (sDSName == "dtSOA1" || sDSName == "dtSOA2")
                {
                    // The loader runs modally, and its DataSet is read after it closes and before
                    // it is disposed.
                    frmLoading frm = new frmLoading("SOAData", sDSName, B, dtFrom, dtTo, sChart, bReverse, bZero, sBP, sPersonInCharge, iAddrType, bJob, sAgeType);
                    frm.ShowDialog();
                    di = frm.getDataSet;
                    frm.Dispose();
                }
                else
                {
                    JALRABEXMessageBox.Show("No Template");
                    return;
                }

                // An empty ageing type picks the plain email mode; any ageing type picks the "2"
                // variant.
                if (sAgeType == "")
                {
                    frmLoading frmview = new frmLoading("SOA_EMAIL", sDSName, di, rptPar);
                    frmview.ShowDialog();
                }
                else
                {
                    frmLoading frmview = new frmLoading("SOA_EMAIL2", sDSName, di, rptPar);
                    frmview.ShowDialog();
                }
            }
            catch { }

            // Reached after the try block finishes or an exception is caught. The early returns
            // inside the try skip it.
            this.Cursor = Cursors.Default;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            printReportPDF(true);
        }

        /// <summary>
        /// Shared by Print and Export PDF. isPDF true sends the data to the SOA_PDF or SOA_PDF2
        /// loader mode, chosen by ageing type as in the email path. False opens the RDLC viewer
        /// instead.
        /// </summary>
        private void printReportPDF(bool isPDF)
        {
            {
                try
                {
                    if (iSelect == 0)
                    {
                        JALRABEXMessageBox.Show("No Record", this.Text);
                        return;
                    }

                    bool isLandScape = false;
                    string A = "";
                    string B = "";

                    JALRABEXReportTemplateWriter.LoadReportDocument("SOA", btnProperties.Tag.ToString(), out A, out B, out isLandScape);

                    string sRPT = CurrentAccess.sConfigPath + "\\Reports\\SOA.rdlc";
                    string sDSName = JALRABEXReportLayout.getDatasetName(sRPT, true);

                    sAgeType = CCSOA.getStatementAgeingType(A);
                    if (sAgeType != "")
                    {
                        string sType = sAgeType.Split('|')[0];
                        if (sType.ToUpper() == "YEAR") CCSOA.ReplaceSOAAgeingColumnName(dtTo);
                    }

                    List<string> listPar = new List<string>();
                    listPar.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
                    JALRABEXReportLayout.getDocuImageInfo(listPar, "SOA", A);
                    JALRABEXReportLayout.getCompanyInfo(listPar, CurrentAccess.sCompanyCode);
                    ReportParameter[] rptPar = JALRABEXReportLayout.GetDocumentParameter(listPar, CurrentAccess.sCompanyCurrency, isLandScape, true, false);

                    DataSet di;
                    if (sDSName == "dtSOA1" || sDSName == "dtSOA2")
                    {
                        frmLoading frm = new frmLoading("SOAData", sDSName, B, dtFrom, dtTo, sChart, bReverse, bZero, sBP, sPersonInCharge, iAddrType, bJob, sAgeType);
                        frm.ShowDialog();
                        di = frm.getDataSet;
                        frm.Dispose();
                    }
                    else
                    {
                        JALRABEXMessageBox.Show("No Template");
                        return;
                    }

                    if (isPDF)
                    {
                        if (sAgeType == "")
                        {
                            frmLoading frm = new frmLoading("SOA_PDF", sDSName, di, rptPar);
                            frm.ShowDialog();
                        }
                        else
                        {
                            frmLoading frm = new frmLoading("SOA_PDF2", sDSName, di, rptPar);
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        // The viewer gets the same SOA.rdlc path whose dataset name was checked
                        // above, and it opens modally, centred on screen.
                        JALRABEXPrint frm = new JALRABEXPrint(sRPT, sDSName, di, rptPar);
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowDialog();
                    }
                }
                catch { }

                this.Cursor = Cursors.Default;
            }
        }

        private void grdSOA_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header row clicks have RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;

            // The hidden Type and Ref columns identify the source document that
            // cUtility.openFormBase opens.
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument")
            {
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuType"].Value.ToString();
                string sDocuRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuRef"].Value.ToString();
                cUtility.openFormBase(sDocuType, sDocuRef, this);
            }
            else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOAInvoice" ||
                     ((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOAPaid" ||
                     ((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOAOutstand")
            {
                // Amount values are passed on as displayed text rather than as numbers.
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuType"].Value.ToString();
                string sDocuRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuRef"].Value.ToString();
                string sCurrency = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOACurrency"].Value.ToString();
                string sInvoice = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOAInvoice"].Value.ToString();
                string sPaid = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOAPaid"].Value.ToString();
                string sOutstand = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOAOutstand"].Value.ToString();               

                // Any open detail form is closed first, so only one stays open and it shows the
                // row clicked last.
                if (Application.OpenForms["frmRptSOADetail"] != null) Application.OpenForms["frmRptSOADetail"].Close();
                frmRptSOADetail frmSOADetail = new frmRptSOADetail(sDocuRef, sDocuType, sCurrency, sInvoice, sPaid, sOutstand, this);
                frmSOADetail.MdiParent = MdiParent;
                // The detail form sits next to this one on the right: its X is this form's X plus
                // its width, with the same Y.
                frmSOADetail.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y);
                frmSOADetail.Show();
            }
        }

        /// <summary>
        /// The hand cursor marks only Document cells, the ones a double-click opens; CellMouseLeave
        /// restores the default.
        /// </summary>
        private void grdSOA_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument")
            {
                ((DataGridView)sender).Cursor = Cursors.Hand;
            }
        }

        private void grdSOA_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            grdSOA.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Cancelling keeps the current layout. Otherwise the edited XML replaces the Tag and is
        /// used by the next print, export or email.
        /// </summary>
        private void btnDocuProperties_Click(object sender, EventArgs e)
        {
            frmDocuProperty f = new frmDocuProperty(btnProperties.Tag.ToString(), "SOA", true, false);
            if (f.ShowDialog() == DialogResult.Cancel) return;
            btnProperties.Tag = f.PropertyXML;
        }

        /// <summary>
        /// Packs the live control values, not the fields copied by FormShow, into an SOAFormInfo.
        /// Both filter list views are passed as controls.
        /// </summary>
        private SOAFormInfo GetSOAFormInfo()
        {
            SOAFormInfo soaFrm = new SOAFormInfo();
            soaFrm.dtpFromValue = dtpFrom.Value;
            soaFrm.dtpToValue = dtpTo.Value;
            soaFrm.radSaleValue = radSale.Checked;
            soaFrm.radPurchaseValue = radPurchase.Checked;
            soaFrm.radBothValue = radBoth.Checked;
            soaFrm.chkZeroValue = chkZero.Checked;
            soaFrm.chkJobValue = chkJob.Checked;   
            soaFrm.chkReverseValue = chkReverse.Checked;  
            soaFrm.lstViewBPValue = ucmfBP.ListViewControl;
            soaFrm.lstViewEmployeeValue = ucmfEP.ListViewControl;

            return soaFrm;
        }

        #endregion
    }
}
