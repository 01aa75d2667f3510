/*
 * Provides the delivery order form: it loads its settings, lists and previews delivery orders, and
 * edits their print properties. Form_Load runs FormInit first, which creates the DOBL business
 * object in BLdocu and stores the hide-price flag in CurrentAccess, then sets which grid columns
 * show from licence and company settings. The overrides are called by JALRABEXFormBase. The list
 * and report methods choose between the live DO record (CurrentId) and a DO_Log entry (CurrentId
 * as log key, TranId as the parent DO) based on isLogMode. FormClear resets the header to system
 * defaults and empties the detail grid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;
using System.ComponentModel;
using System.Linq;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Created in FormInit, so it is null until Form_Load has run; the grid list methods and
        /// the report all read data through it.
        /// </summary>
        private DOBL BLdocu;

        private ccTabControl tabDocu;
        private TabPage pgDetails;
        private TabPage pgProperties;
        private Label lblRemark;
        private ccTextBox txtRemark;
        private ccComboBox cboTerms;
        private ccDataGridView grdDetail;
        private ccComboBox cboTerm;
        private Label lblTerms;
        private ccTextBox txtTerms;
        private Button btnImportDocu;
        private ccDateTimePicker dtpDate;
        private Label lblSubject;
        private Label lblRef;
        private ccTextBox txtSubject;
        private Label lblDate;
        private ccCheckBox chkInclusive;
        private ccComboBox cboCurrency;
        private Label lblEmployee;
        private ccTextBox txtNum;
        private ccComboBox cboBP;
        private Label lblExchange;
        private ccComboBox cboEmployee;
        private Label lblCustomer;
        private ccTextBox txtExchange;
        private Label lblNum;
        private ccComboBox cboAddress;
        private Label lblCurrency;
        private ccTextBox txtRef;
        private Panel pDocu;
        private ucDocuImportNew ucImport;
        private ucDocuProperties ucDocuProperties;
        private ucGridControl ucGridCtrl;
        private ccCheckBox chkBPInfo;
        private DataGridView grdTotal;
        private Button btnImportDetail;
        private DataGridViewTextBoxColumn cTitle;
        private DataGridViewTextBoxColumn cTAmount;
        private DataGridViewTextBoxColumn DetailLine;
        private DataGridViewTextBoxColumn DetailSN;
        private ccComboBoxColumn DetailItem;
        private DataGridViewTextBoxColumn DetailLot;
        private DataGridViewTextBoxColumn DetailDescription;
        private DataGridViewTextBoxColumn DetailQty;
        private DataGridViewTextBoxColumn DetailPrice;
        private DataGridViewTextBoxColumn DetailTPrice;
        private DataGridViewTextBoxColumn DetailUOMCode;
        private DataGridViewTextBoxColumn DetailUOM;
        private DataGridViewTextBoxColumn DetailDiscPct;
        private DataGridViewTextBoxColumn DetailDiscAmt;
        private ccComboBoxColumn DetailTax;
        private DataGridViewTextBoxColumn DetailTAmt;
        private DataGridViewTextBoxColumn DetailTGst;
        private DataGridViewTextBoxColumn DetailTTotal;
        private DataGridViewTextBoxColumn DetailAAmt;
        private DataGridViewTextBoxColumn DetailAGst;
        private DataGridViewTextBoxColumn DetailATotal;
        private DataGridViewTextBoxColumn DetailCost;
        private DataGridViewTextBoxColumn DetailUCost;
        private DataGridViewTextBoxColumn DetailMargin;
        private ccComboBoxColumn DetailJob;
        private ccComboBoxColumn DetailWarehouse;
        private ccComboBoxColumn DetailLocation;
        private DataGridViewTextBoxColumn DetailRefNum;
        private DataGridViewTextBoxColumn DetailRefLine;
        private DataGridViewTextBoxColumn DetailRemark;
        private ccReportViewer reportViewer;

        #region "Private"

        private DataSet dsSimilarRef = new DataSet();

        #endregion

        private IContainer components = null;

        #region "Form Controls Event"
        public frmDO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit must run before the visibility block below, because FormInit computes
        /// CurrentAccess.hideDOPrice from the system defaults and the block reads it.
        /// </summary>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            FormInit();
            InitialiseFormBase("AR", "DO",FormReportTypeEnum.Custom, true, false, true, true, false, "DO");

            btnImportDetail.Visible = JALRABEXLicenseClient.LicenseData.hasImportDetailModule;

            // These GST-based settings for DetailTax and DetailTGst are replaced by the
            // hideDOPrice assignments further down, so the final visibility of those two columns
            // depends only on hideDOPrice.
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;

            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

            // When multi-UOM is licensed, the UOM code column is shown but read-only, and the UOM
            // column is read-only too; without the licence the code column is hidden and both are
            // editable.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic,"DO", true);
            ucDocuProperties.ucAttachment.InitialiseControl(Name, false);

            // A single flag hides the totals grid and every price, discount, tax, amount, cost and
            // margin column together.
            grdTotal.Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailPrice"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailTPrice"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailDiscPct"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailDiscAmt"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailTax"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailTAmt"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailTGst"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailTTotal"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailAAmt"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailAGst"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailATotal"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailCost"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailUCost"].Visible = !CurrentAccess.hideDOPrice;
            grdDetail.Columns["DetailMargin"].Visible = !CurrentAccess.hideDOPrice;

            Cursor = Cursors.Default;
        }
        #endregion

        #region "Private Method"
        private void FormInit()
        {
            BLdocu = new DOBL(CurrentAccess.cnPublic);

            // The flag is stored on shared CurrentAccess and not on this form, so any code that
            // reads CurrentAccess.hideDOPrice sees the value from the last time this ran.
            CurrentAccess.hideDOPrice = JALRABEXUtility.isHideDOPrice(Convert.ToString(CurrentAccess.drSystemDefault["sDOOtherProperties"]));

            ucImport.InitialiseControl(this, true, this.Name, "DO", CurrentAccess.SystemColor);
            ucGridCtrl.InitaliseControl(this, "DO");

            // With auto serial numbering, the serial column is read-only so users cannot type
            // serials by hand.
            if (JALRABEXUtility.isAutoSerial(Convert.ToString(CurrentAccess.drSystemDefault["sDOOtherProperties"])))     grdDetail.Columns["DetailSN"].ReadOnly = true;

            DisplayString = "Delivery Order";
        }
        #endregion

        #region "Override Method"

        /// <summary>
        /// A drill-down shows just the one record LastId points to, e.g. LastId 42 gives " WHERE Id
        /// = 42". The flag is cleared right away, so the next refresh falls back to the user's
        /// search filter.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sWhere = "";

            if (bDrillDown)
            {
                sWhere = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
            {
                sWhere =getSearchWhere (sWhere);
            }

            // The optional column flags are passed to BLdocu so the query only returns the columns
            // the list will show; the result is read back from BLdocu.dtGridList.
            bool hasAmount = hasAmountColumn();
            bool hasDetailCol = hasDetail();
            bool hasEmployeeCol = hasEmployee();

            bool hasAddressCol = hasAddress();
            bool hasRefAddr1Col = hasRefAddr1();
            bool hasRefAddr2Col = hasRefAddr2();

            BLdocu.loadDsGridList(sWhere, hasAmount, hasDetailCol, hasEmployeeCol, hasAddressCol, hasRefAddr1Col, hasRefAddr2Col);

            FillGrdList(BLdocu .dtGridList , false);
        }

        /// <summary>
        /// Loads the current DO into BLdocu before asking for its log rows; FillGrdList gets true
        /// here, where the transaction list passes false.
        /// </summary>
        protected override void LoadHistroyGridList()
        {

            BLdocu.LoadByPK(CurrentId);

            BLdocu.loadDsGridList_Log();

            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Builds the report in three steps: template from document properties, dataset, then
        /// parameters. The order matters because each step uses the previous step's output
        /// (sDocuType, then ds and sReportDocuProperties).
        /// </summary>
        protected override void ReportShow()
        {
            string sReportDocuProperties = "";
            string sDocuType = "";
            bool bPrint = false;
            bool bPrice = false;
            bool bAddress = false;
            bool bRefAddr = false;
            string sFormPreview = "";

            System.Collections.Generic.List<string> sParameterList = null;
            string sCurrencyCode = null;

            base.ReportShow();
            // Nothing is built unless the base class is in report preview, or if no record is
            // selected (CurrentId 0).
            if (!(isReportPreview()))
                return;

            if (CurrentId == 0)
                return;

            setReportViewerPrint (true);

            DataSet ds;

            #region "Log Mode"
            // In log mode, CurrentId is the log entry key, and TranId finds the parent DO whose
            // print properties shape the template.
            if (isLogMode())
            {
                //Get Key Info from DO_Log
                DO_Log dlog = new DO_Log(CurrentAccess.cnPublic);
                dlog.LoadByPK(CurrentId);

                //Get Print Doc Property From DO
                DO doc = new DO(CurrentAccess.cnPublic);
                doc.LoadByPK(TranId);

                //Create Report Template From Doc Property
                JALRABEXReportTemplateWriter.LoadReportDocument("DO", Convert.ToString(CurrentAccess.drSystemDefault["sDODocuProperties"]), doc.sDODocuProperties, PrintProperties, bRecreateReport, out sReportDocuProperties, out sDocuType, out bPrint, out bPrice, out bAddress, out bRefAddr, out sFormPreview);


                //Load Report Dataset from DO_Log
                ds = BLdocu.dsReportDetail(dlog, "DO", sDocuType);

                //Create Report Parameter from DO_Log
                sParameterList = BLdocu.ReportParameterList(dlog, ds, sReportDocuProperties);
                sCurrencyCode = dlog.sCurrencyCode; 

            }
            #endregion

            #region "Normal Mode"
            else
            {
                //Get Print Doc Property From DO
                DO doc = new DO(CurrentAccess.cnPublic);
                doc.LoadByPK(CurrentId);

                // Once a letterhead print has been made (isPrintLH), history is turned off and the
                // viewer's print is disabled.
                HasHistory = !doc.isPrintLH;

                setReportViewerPrint(!doc.isPrintLH);

                //Create Report Template From Doc Property
                JALRABEXReportTemplateWriter.LoadReportDocument("DO", Convert.ToString(CurrentAccess.drSystemDefault["sDODocuProperties"]), doc.sDODocuProperties, PrintProperties, bRecreateReport, out sReportDocuProperties, out sDocuType, out bPrint, out bPrice, out bAddress, out bRefAddr, out sFormPreview);

                //Create Report Dataset
                ds = BLdocu.dsReportDetail(doc, "DO", sDocuType);

                //Create Report Parameter from DO
                sParameterList = BLdocu.ReportParameterList(doc, ds, sReportDocuProperties);

                sCurrencyCode = doc.sCurrencyCode; 

            }
            #endregion

            //Filter Ds Remark Status
            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

            // The three renames swap the names of each plain and IncGst column pair. A DataTable
            // cannot hold two columns with the same name, so the first column goes through a
            // temporary "_1" name. After the swap, a layout that binds DetailPrice shows the
            // GST-inclusive value.
            if (bRefAddr)
            {
                try
                {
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

            // Preview state always uses the PreviewDO layout, whatever the template writer
            // returned.
            if (FormState == FormStateEnum.Preview)
                sFormPreview = "PreviewDO";

            // The price flag is inverted here, so a template that turns prices off passes true to
            // the parameter builder.
            LoadReportViewer(sFormPreview, ds, "jalrabexDetail_dtDetail", sReportDocuProperties, JALRABEXReportLayout.GetDocumentParameter(sParameterList, sCurrencyCode, bPrint, !bPrice, bAddress));

        }

        /// <summary>
        /// Reads the saved property XML from the DO record (the parent DO via TranId in log mode)
        /// and opens the property dialog with it.
        /// </summary>
        protected override void SetProperties()
        {
            //Load Doc and Company Properties
            string sDocuXML = "";

            if (isLogMode())
            {
                DO inv = new DO(CurrentAccess.cnPublic);
                inv.LoadByPK(TranId);
                sDocuXML = inv.sDODocuProperties;
            }
            else
            {
                DO inv = new DO(CurrentAccess.cnPublic);
                inv.LoadByPK(CurrentId);
                sDocuXML = inv.sDODocuProperties;
            }


            frmDocuProperty frm = new frmDocuProperty(Convert.ToString(CurrentAccess.drSystemDefault["sDODocuProperties"]), "DO", false, false, sDocuXML);

            // On Cancel, neither PrintProperties nor the database changes.
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            // PrintProperties is updated for later report builds even when the dialog does not ask
            // for the XML to be saved; it is written to the DO row only when updateProperties is
            // set.
            PrintProperties = frm.PropertyXML;
            if (frm.updateProperties)
                UpdateProperties(frm.DocuXML);
        }

        protected override void UpdateProperties(string sXml)
        {
            string sSql = "";
            // Null XML becomes an empty string, and each single quote is doubled so the text stays
            // inside the quoted SQL literal. For example, O'Neil becomes O''Neil.
            string sSafeXml = (sXml ?? "").Replace("'", "''");

            // Log mode writes to the parent DO (TranId), the same row SetProperties read from,
            // because log entries have no property column of their own here.
            if (isLogMode())
            {
                sSql = "Update jalrabexDO SET sDODocuProperties = '" + sSafeXml + "' WHERE iDO_id = " + TranId.ToString();
            }
            else
            {
                sSql = "Update jalrabexDO SET sDODocuProperties = '" + sSafeXml + "' WHERE iDO_id = " + CurrentId.ToString();
            }

            JALRABEXUtility.executeSqlQuery(sSql);
        }

        /// <summary>
        /// Restores a blank document: the header text comes from system default fields, and
        /// currency goes back to the company currency at rate 1.
        /// </summary>
        protected override void FormClear()
        {
            DataRow drSys = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            JALRABEXCombobox.NullValue(cboBP);
            // The address list is reloaded with an empty business partner, so no addresses from
            // the previous partner stay selectable, and then the selection is cleared.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);
            txtNum.Text = "";
            txtRef.Text = Convert.ToString(drSys["sDORef"]);
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";
            JALRABEXCombobox.NullValue(cboEmployee);

            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";

            txtSubject.Text = Convert.ToString(drSys["sDOSubject"]);
            txtRemark.Text = Convert.ToString(drSys["sDORemark"]);
            chkInclusive.Checked = false;

            // Property, audit and attachment panels are reset with empty values so nothing from
            // the previous record stays visible.
            ucDocuProperties.newInfo(drSys);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            grdDetail.Rows.Clear();

            // Runs after the grid is cleared so the totals are recomputed from an empty detail
            // list.
            CalculateTotal();
        }

        #endregion
    }
}
