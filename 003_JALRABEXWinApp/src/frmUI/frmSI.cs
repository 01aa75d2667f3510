/*
 * Edits and prints supplier invoice ("SI") documents on top of JALRABEXFormBase. Form_Load runs
 * FormInit to create the SIBL business object and set up the import and grid-control user
 * controls, then calls InitialiseFormBase and shows, hides or locks grid columns from license and
 * GST-registration flags. The overrides do the rest: the two list loaders fill the list grid
 * through BLdocu, ReportShow builds a report dataset from a live SI record or an SI_Log record,
 * SetProperties and UpdateProperties read and store the per-document property XML, and FormClear
 * resets the editor to system defaults. CurrentId, TranId and isLogMode from the base decide which
 * record each override reads or writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility.Resources;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSI : JALRABEX.WinApp.JALRABEXFormBase, JALRABEX.Utility.IFucDocuImportNew, JALRABEX.Utility.IFupdateDetail, JALRABEX.Utility.IFGridControl
    {

        #region Variables declaration

        DataSet dsSimilarRef = new DataSet();
        /// <summary>
        /// Business object created in FormInit; the list loaders and ReportShow's dataset and
        /// parameter building go through it, so FormInit must run before any of them.
        /// </summary>
        SIBL BLdocu;

        System.Data.DataTable dtItem;
        #endregion

        #region Controls declaration

        private JALRABEX.Utility.ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private System.Windows.Forms.TabPage pgProperties;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private JALRABEX.Utility.ccComboBox cboTerms;
        private JALRABEX.Utility.ccDateTimePicker dtpDue;
        private System.Windows.Forms.Label lblDue;
        private JALRABEX.Utility.ccComboBox cboTerm;
        private System.Windows.Forms.Label lblTerms;
        private JALRABEX.Utility.ccTextBox txtTerms;
        private System.Windows.Forms.Button btnImport;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblRef;
        private JALRABEX.Utility.ccTextBox txtSubject;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccCheckBox chkInclusive;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private System.Windows.Forms.Label lblEmployee;
        private JALRABEX.Utility.ccTextBox txtNum;
        private JALRABEX.Utility.ccComboBox cboBP;
        private System.Windows.Forms.Label lblExchange;
        private JALRABEX.Utility.ccComboBox cboEmployee;
        private System.Windows.Forms.Label lblCustomer;
        private JALRABEX.Utility.ccTextBox txtExchange;
        private System.Windows.Forms.Label lblNum;
        private JALRABEX.Utility.ccComboBox cboAddress;
        private System.Windows.Forms.Label lblCurrency;
        private JALRABEX.Utility.ccTextBox txtRef;
        private System.Windows.Forms.Panel pDocu;
        private JALRABEX.Utility.ucDocuImportNew ucImport;
        private JALRABEX.Utility.ucDocuProperties ucDocuProperties;
        private JALRABEX.Utility.ucGridControl ucGridCtrl;
        private System.Windows.Forms.Label lblRef1;
        private System.Windows.Forms.DataGridView grdTotal;
        private System.Windows.Forms.Button btnImportDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTAmount;
        private System.Windows.Forms.Button btnImportDocu;
        private JALRABEX.Utility.Resources.ucPeppol ucPeppol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailSN;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAccount;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOMcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOM;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailATotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLTotal;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailWarehouse;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRefNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRefLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRefDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPermit;
        private JALRABEX.Utility.ccTextBox txtResponse;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccButton btnUpdateResponse;
        private JALRABEX.Utility.ccReportViewer reportViewer;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Initialise Form


        public frmSI()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // FormInit runs first so BLdocu and the import and grid-control user controls are set
            // up before the base initialisation and the column settings that follow.
            FormInit();
            // The import type uses the same "SI" code that is passed to the base and to the user
            // controls.
            sImportType = "SI";
            this.InitialiseFormBase("AP", "SI", JALRABEXFormBase.FormReportTypeEnum.Custom, true, true, true, true, false, "SI");
            btnImportDetail.Visible = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.hasImportDetailModule;
            // GST columns and the inclusive checkbox appear only for a GST-registered company;
            // otherwise tax entry is hidden in both the grid and the header.
            grdDetail.Columns["DetailTax"].Visible = JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered;
            chkInclusive.Visible = JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered;
            // With the multi-UOM license the UOM code column is shown and read-only, and the UOM
            // text is read-only too; without it the code column is hidden and the UOM text stays
            // editable.
            grdDetail.Columns["DetailUOMcode"].Visible = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMcode"].ReadOnly = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            ucDocuProperties.InitialiseControl(JALRABEX.Utility.CurrentAccess.cnPublic, "SI", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name,false);
            // The totals grid has a column per currency: cAAmount is titled and formatted for the
            // company currency, cLAmount for the company GST currency, each with that currency's
            // decimal format.
            grdTotal.Columns["cAAmount"].HeaderText = JALRABEX.Utility.CurrentAccess.sCompanyCurrency;
            grdTotal.Columns["cAAmount"].DefaultCellStyle.Format = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyCurrency);
            grdTotal.Columns["cLAmount"].HeaderText = JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency;
            grdTotal.Columns["cLAmount"].DefaultCellStyle.Format = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency);
            
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BLdocu = new SIBL(JALRABEX.Utility.CurrentAccess.cnPublic);            
            ucImport.InitialiseControl(this, true, this.Name, "SI", JALRABEX.Utility.CurrentAccess.SystemColor);
            ucGridCtrl.InitaliseControl(this, "SI");
            // When the SI other-properties default marks serials as automatic, the serial column
            // cannot be typed into.
            if (JALRABEXUtility.isAutoSerial(JALRABEX.Utility.CurrentAccess.drSystemDefault["sSIOtherProperties"].ToString())) grdDetail.Columns["DetailSN"].ReadOnly = true;
            DisplayString = "Supplier Invoice";
        }

        #endregion

        #region Row Index Changed
        /// <summary>
        /// Picks the list filter, then asks BLdocu for a list whose optional columns follow the
        /// base's has* flags.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sWhere = "";
            // A drill-down shows only the record with LastId; the flag is cleared so the next
            // reload goes back to the search filter.
            if (this.bDrillDown)
            {
                sWhere = " WHERE Id = " + LastId.ToString();
                this.bDrillDown = false;
            }
            else
                sWhere = getSearchWhere(sWhere);

            bool bAmountColumn = this.hasAmountColumn();
            bool bDetail = this.hasDetail();
            bool bEmployee = this.hasEmployee();
            bool bAddress = this.hasAddress();
            bool bRefAddr1 = this.hasRefAddr1();
            bool bRefAddr2 = this.hasRefAddr2();
            BLdocu.loadDsGridList(sWhere, false, bAmountColumn, bDetail, bEmployee, bAddress, bRefAddr1, bRefAddr2);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Loads the current record, then its log rows, and fills the list with the history flag
        /// set to true, unlike the transaction list.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }
        #endregion

        #region Report Show
        protected override void ReportShow()
        {
            // The base runs first; nothing is built unless the form is in report preview and a
            // record is selected (CurrentId is 0 when none is).
            base.ReportShow();
            if (!this.isReportPreview()) return;
            
            if (CurrentId == 0)
                return;

            string sReportName = "";
            string sReportData = "";
            bool bLandscape = false;
            bool bFooter = false;
            bool bNote = false;
            bool bCopyTo = false;
            string sFormPreviewName = "";

            // Printing is enabled by default; the live-record branch below may turn it off again.
            setReportViewerPrint(true);
            DataSet ds;
            List<string> paraList;
            string sCurrencyCode;
            // In log mode two SI_Log objects are loaded: the one with TranId supplies the stored
            // property XML for the template, and the one with CurrentId supplies the report data,
            // parameters and currency.
            if (isLogMode())
            {
                SI_Log BLpo = new SI_Log(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLpo.LoadByPK(this.TranId);
                SI_Log BLlog = new SI_Log(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLlog.LoadByPK(CurrentId);

                // The template is resolved from the system default SI properties, the record's own
                // properties and PrintProperties (set by SetProperties); the out values choose the
                // report, its data definition, orientation, footer, note, copy-to mode and preview
                // name.
                JALRABEXReportTemplateWriter.LoadReportDocument("SI", CurrentAccess.drSystemDefault["sSIDocuProperties"].ToString(),
               BLpo.sSIDocuProperties, PrintProperties, bRecreateReport, out sReportName, out sReportData,
               out bLandscape, out bFooter, out bNote, out bCopyTo, out sFormPreviewName);

   
                ds = BLdocu.dsReportDetail(BLlog, "SI", sReportData);
                paraList = BLdocu.ReportParameterList(BLlog, ds, sReportName);
                sCurrencyCode = BLlog.sCurrencyCode;
            } else
            {
                SI BLpo = new SI(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLpo.LoadByPK(CurrentId);
                // For a live record, history and printing are both enabled only when isPrintLH is
                // false.
                HasHistory = !BLpo.isPrintLH;
                setReportViewerPrint(!BLpo.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument("SI", CurrentAccess.drSystemDefault["sSIDocuProperties"].ToString(),
               BLpo.sSIDocuProperties, PrintProperties, bRecreateReport, out sReportName, out sReportData,
               out bLandscape, out bFooter, out bNote, out bCopyTo, out sFormPreviewName);

                ds = BLdocu.dsReportDetail(BLpo, "SI", sReportData);
                paraList = BLdocu.ReportParameterList(BLpo, ds, sReportName);
                sCurrencyCode = BLpo.sCurrencyCode;
            }
            
            // This runs before the inclusive-GST renames, so the filter sees the columns under their loaded
            // names.
            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

            if (bCopyTo)
            {
                // If a column is missing the empty catch stops the remaining renames and the
                // report uses the names as they stand; for example, without DetailAmountIncGst the
                // price swap is done but DetailAmount stays renamed as DetailAmount_1.
                try
                {
                    // When bCopyTo is set, each pair below swaps names so the GST-inclusive values
                    // sit under the names the report binds to (DetailPrice, DetailAmount,
                    // DetailDiscountTotal) and the exclusive values take the IncGst names. A
                    // DataTable cannot hold two columns with the same name, so each swap goes
                    // through a temporary "_1" name in three steps.
                    ds.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    ds.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    ds.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";
                    ds.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    ds.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    ds.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";
                    ds.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    ds.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    ds.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                }
                catch
                {
                }
            }

            // In Preview state the preview name from the template is replaced by "PreviewSI".
            if (FormState == FormStateEnum.Preview) sFormPreviewName = "PreviewSI";

            // "jalrabexDetail_dtDetail" is the data source name passed to the viewer for the
            // detail dataset. Footer is passed inverted.
            this.LoadReportViewer(sFormPreviewName, ds, "jalrabexDetail_dtDetail", sReportData,
               JALRABEX.Utility.JALRABEXReportLayout.GetDocumentParameter(paraList, sCurrencyCode, bLandscape, !bFooter, bNote));

        }

        #endregion

        #region Properties Document
        /// <summary>
        /// Reads the document's property XML, shows the property dialog, and keeps the chosen print
        /// properties for the next ReportShow; the record is TranId in log mode and CurrentId
        /// otherwise.
        /// </summary>
        protected override void SetProperties()
        {
            string sPropertyXML = "";
            if (isLogMode())
            {
                // This local SI object hides the BLdocu field inside the block; the field itself
                // is not used or changed here.
                SI BLdocu = new SI(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLdocu.LoadByPK(TranId);
                sPropertyXML = BLdocu.sSIDocuProperties;
            }
            else
            {
              SI BLdocu = new SI(JALRABEX.Utility.CurrentAccess.cnPublic);
              BLdocu.LoadByPK(CurrentId);
              sPropertyXML = BLdocu.sSIDocuProperties;
            }
         frmDocuProperty frmProp = new frmDocuProperty(CurrentAccess.drSystemDefault["sSIDocuProperties"].ToString(), "SI", false, false, sPropertyXML);
         // Cancel leaves PrintProperties and the stored XML as they were.
         if (frmProp.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
         
         PrintProperties = frmProp.PropertyXML;
         // Only when the dialog reports updateProperties is the document XML written back through
         // UpdateProperties.
         if (frmProp.updateProperties) UpdateProperties(frmProp.DocuXML); 

        }

        /// <summary>
        /// Writes the property XML into the SI row, keyed by TranId in log mode and CurrentId
        /// otherwise, the same record SetProperties read.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sSqlStatement;
            // The XML goes inside a quoted SQL literal, so each single quote is doubled and null
            // becomes an empty string; for example a'b is written as a''b.
            string sSafeXml = (sXml ?? "").Replace("'", "''");
            if (isLogMode())
                sSqlStatement = "Update jalrabexSI SET sSIDocuProperties = '" + sSafeXml + "' WHERE iSI_id = " + this.TranId.ToString();
            else
                sSqlStatement = "Update jalrabexSI SET sSIDocuProperties = '" + sSafeXml + "' WHERE iSI_id = " + this.CurrentId.ToString();
            JALRABEX.Utility.JALRABEXUtility.executeSqlQuery(sSqlStatement);
        }

        #endregion

        #region Main Function

        /// <summary>
        /// Resets every header field, the document properties and the detail grid to the values for
        /// a new invoice, mostly taken from the system default row.
        /// </summary>
        protected override void FormClear()
        {
           System.Data.DataRow dr = JALRABEX.Utility.CurrentAccess.drSystemDefault;
            dtpDate.Value = JALRABEX.Utility.JALRABEXDate.Now();
            cboBP.NullValue();
            // The address list is reloaded for an empty partner code and then cleared, to match
            // the partner combo cleared above.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            cboAddress.NullValue();
            txtNum.Text = "";
            txtRef.Text = dr["sSIRef"].ToString();
            // The due date starts equal to the document date and the term is cleared, so a term
            // chosen later sets the due date.
            dtpDue.Value = dtpDate.Value;
            cboTerm.NullValue();
            txtTerms.Text = "";
            cboEmployee.NullValue();
            // A new document starts in the company currency with an exchange rate of 1.
            cboCurrency.SetSelectedValue(JALRABEX.Utility.CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtSubject.Text = dr["sSISubject"].ToString();
            txtRemark.Text = dr["sSIRemark"].ToString();
            chkInclusive.Checked = false;

            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.LoadData(true);
            // The grid is emptied before CalculateTotal so the totals are recomputed from no rows.
            grdDetail.Rows.Clear();
            CalculateTotal();
        }
              
        #endregion
                     
    }
}
