/*
 * Runs the Windows Forms entry screen for "RO" documents, with the display name "Receive Order".
 * It shows, edits, saves, cancels, prints and emails a header plus a grid of lines, all backed by
 * the single business object in BLdocu. Base-class overrides copy data between the controls and
 * BLdocu and persist it while holding a database token. Grid and header events recompute line
 * amounts in a fixed order: calculateDetailPrice, then calculateDetailT, then calculateDetailA,
 * and finally CalculateTotal. Import callbacks list other documents' lines that still have
 * quantity outstanding and add them with a reference number and line. While FormDisplay is Yes,
 * the change handlers skip their work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Implements the import, detail-update and grid-control callback interfaces, so ucImport,
    /// ucGridCtrl and frmUpdate receive this form as their callback target and call back into it.
    /// </summary>
    public class frmRO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        #region Internal Variable

        /// <summary>
        /// Holds the header fields and DtlList of the document being shown or edited. It stays null
        /// until FormInit runs during Form_Load, so every method that touches it depends on the
        /// form having loaded first.
        /// </summary>
        private ROBL BLdocu;
        
        #endregion

        #region Controls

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
        private DataGridView grdTotal;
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
        private ccComboBoxColumn DetailTax;
        private DataGridViewTextBoxColumn DetailTAmt;
        private DataGridViewTextBoxColumn DetailTGst;
        private DataGridViewTextBoxColumn DetailTTotal;
        private DataGridViewTextBoxColumn DetailAAmt;
        private DataGridViewTextBoxColumn DetailAGst;
        private DataGridViewTextBoxColumn DetailATotal;
        private ccComboBoxColumn DetailJob;
        private ccComboBoxColumn DetailWarehouse;
        private ccComboBoxColumn DetailLocation;
        private DataGridViewTextBoxColumn DetailRefNum;
        private DataGridViewTextBoxColumn DetailRefLine;
        private DataGridViewTextBoxColumn DetailRemark;
        private ccReportViewer reportViewer;
        /// <summary>
        /// Container for designer components, released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public frmRO()
        {
            InitializeComponent();
        } 
        #endregion

        #region Window Form Event

        /// <summary>
        /// Load handler. FormInit runs first, so BLdocu and the import control exist before
        /// InitialiseFormBase and the column setup below. sImportType is set to "RO" before base
        /// initialisation.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            sImportType = "RO";
            InitialiseFormBase(
                "RO",
                "RO",
                FormReportTypeEnum.Custom,
                true,
                true,
                true,
                true,
                false,
                "RO");

            // The tax and GST columns and the inclusive checkbox appear only for GST-registered
            // companies. The rest of the form still writes to those cells regardless.
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;
            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

            // With the multi-UOM licence, the UOM code column is visible but read-only, and the
            // UOM text becomes read-only too. Codes then change only through the double-click,
            // Insert and Delete handlers, which call setDetailUOM. Without the licence, the code
            // column is hidden and the UOM text stays editable.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "RO", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates BLdocu on the shared public connection. It hands this form to the import and
        /// grid-control user controls so their buttons call the interface methods below.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new ROBL(CurrentAccess.cnPublic);
            ucImport.InitialiseControl(
                this,
                true,
                this.Name,
                "RO",
                CurrentAccess.SystemColor);
            ucGridCtrl.InitaliseControl(this, "RO");

            // When the RO other-properties setting marks serial numbers as automatic, the S/N
            // column is locked. In that case updateAutoSerial fills the serial numbers at save
            // time in FormMoveToDataClass.
            if (JALRABEXUtility.isAutoSerial(CurrentAccess.drSystemDefault["sROOtherProperties"]+""))
                grdDetail.Columns["DetailSN"].ReadOnly = true;

            DisplayString = "Receive Order";
        }

        #endregion

        #region JALRABEXFormBase Event void LoadGridList()

        /// <summary>
        /// Fills the document list. A drill-down loads only the row with Id equal to LastId, then
        /// clears the flag so the next refresh uses the normal search filter again. The has* flags
        /// tell loadDsGridList which optional columns to include.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sWhere = "";
            if (bDrillDown)
            {
                sWhere = " WHERE Id = " + LastId;
                bDrillDown = false;
            }
            else
            {
                sWhere = getSearchWhere(sWhere);
            }

            bool hasAmount = hasAmountColumn();
            bool hasD = hasDetail();
            bool hasE = hasEmployee();
            bool hasA = hasAddress();
            bool hasRefA1 = hasRefAddr1();
            bool hasRefA2 = hasRefAddr2();
            BLdocu.loadDsGridList(sWhere, hasAmount, hasD, hasE, hasA, hasRefA1, hasRefA2);
            FillGrdList(BLdocu.dtGridList);
        }

        /// <summary>
        /// History view: loads the document by CurrentId, then its log rows, and shows them with
        /// the history flag set on FillGrdList.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }
        #endregion

        #region Docu Report Event
        /// <summary>
        /// Builds the print preview after the base preparation. It returns early unless preview is
        /// active and a document is selected (CurrentId not 0). Layout options come from
        /// LoadReportDocument, which combines the system default properties, the document's own
        /// properties XML and the session PrintProperties.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            string sPrintProperty = "";
            string sLayoutCode = "";
            bool bNewPage = false;
            bool bHasRemark = false;
            bool bShowLogo = false;
            bool bDuplicate = false;
            string sDocLayoutCode = "";

            setReportViewerPrint(true);
            DataSet dsDetail;
            List<string> sHeader;
            string sCurrency;

            // In log mode, the layout properties are read from the live document at TranId, while
            // the printed data comes from the log row at CurrentId.
            if (isLogMode())
            {
                RO boRO = new RO(CurrentAccess.cnPublic);
                boRO.LoadByPK(TranId);

                RO_Log boROLog = new RO_Log(CurrentAccess.cnPublic);
                boROLog.LoadByPK(CurrentId);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    "RO",
                    CurrentAccess.drSystemDefault["sRODocuProperties"] + "",
                    boRO.sRODocuProperties,
                    PrintProperties,
                    bRecreateReport,
                    out sPrintProperty,
                    out sLayoutCode,
                    out bNewPage,
                    out bHasRemark,
                    out bShowLogo,
                    out bDuplicate,
                    out sDocLayoutCode);
                
                dsDetail = BLdocu.dsReportDetail(boROLog, "RO", sLayoutCode);
                sHeader = BLdocu.ReportParameterList(boROLog, dsDetail, sPrintProperty);
                sCurrency = boROLog.sCurrencyCode;
            }
            else
            {
                RO boRO = new RO(CurrentAccess.cnPublic);
                boRO.LoadByPK(CurrentId);
                // In normal mode, history and printing are allowed only when isPrintLH is false,
                // matching the rule in DocuPrint.
                HasHistory = !boRO.isPrintLH;
                setReportViewerPrint(!boRO.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    "RO",
                    CurrentAccess.drSystemDefault["sRODocuProperties"] + "",
                    boRO.sRODocuProperties,
                    PrintProperties,
                    bRecreateReport,
                    out sPrintProperty,
                    out sLayoutCode,
                    out bNewPage,
                    out bHasRemark,
                    out bShowLogo,
                    out bDuplicate,
                    out sDocLayoutCode);

                dsDetail = BLdocu.dsReportDetail(boRO, "QO", sLayoutCode);
                dsDetail = BLdocu.dsReportDetail(boRO, "RO", sLayoutCode);
                sHeader = BLdocu.ReportParameterList(boRO, dsDetail, sPrintProperty);
                sCurrency = boRO.sCurrencyCode;
            }

            JALRABEXReportLayout.filterDatasetRemarkStatus(dsDetail);
            // For duplicate copies, the plain and GST-inclusive price, amount and discount columns
            // swap names, so report fields named DetailPrice and so on show the inclusive values.
            // Each swap goes through a temporary "_1" name because a DataTable cannot hold two
            // columns with the same name at once. If any column is missing, the empty catch stops
            // the remaining renames without a message.
            if (bDuplicate)
            {
                try
                {
                    dsDetail.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    dsDetail.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    dsDetail.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";

                    dsDetail.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    dsDetail.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    dsDetail.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";

                    dsDetail.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    dsDetail.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    dsDetail.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                }
                catch { }
            }

            // Preview state always uses the "PreviewRO" layout, whatever layout code the template
            // loader returned.
            if (FormState == FormStateEnum.Preview)
                sDocLayoutCode = "PreviewRO";

            // The detail table is bound under the data source name "jalrabexDetail_dtDetail". The
            // remark flag is passed inverted to GetDocumentParameter.
            LoadReportViewer(sDocLayoutCode, dsDetail,
                "jalrabexDetail_dtDetail", sPrintProperty,
                JALRABEXReportLayout.GetDocumentParameter(sHeader, sCurrency, bNewPage, !bHasRemark, bShowLogo));
        }

        #endregion

        #region Docu Properties Event

        /// <summary>
        /// Opens the properties dialog on the stored layout XML of the document: TranId in log
        /// mode, CurrentId otherwise. Cancel changes nothing. Otherwise PrintProperties takes the
        /// dialog's property XML for this session, and the document XML is written to the database
        /// only when the dialog reports updateProperties.
        /// </summary>
        protected override void SetProperties()
        {
            string sLayoutCode = "";
            if (isLogMode())
            {
                RO boRO_Log = new RO(CurrentAccess.cnPublic);
                boRO_Log.LoadByPK(TranId);
                sLayoutCode = boRO_Log.sRODocuProperties;
            }
            else
            {
                RO boRO = new RO(CurrentAccess.cnPublic);
                boRO.LoadByPK(CurrentId);
                sLayoutCode = boRO.sRODocuProperties;
            }

            frmDocuProperty frm = new frmDocuProperty(
                    CurrentAccess.drSystemDefault["sRODocuProperties"] + "",
                    "RO", false, false,
                    sLayoutCode);

            if (frm.ShowDialog() == DialogResult.Cancel) return;
            PrintProperties = frm.PropertyXML;
            if (frm.updateProperties)
                UpdateProperties(frm.DocuXML);
        }

        /// <summary>
        /// Writes the properties XML straight to jalrabexRO for the same id choice as
        /// SetProperties. sqlText doubles any apostrophes in the XML so the string literal stays
        /// closed.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string strSql;
            if (isLogMode())
                strSql = "Update jalrabexRO SET sRODocuProperties = '" + sqlText(sXml) + "' WHERE iRO_id = " + TranId;
            else
                strSql = "Update jalrabexRO SET sRODocuProperties = '" + sqlText(sXml) + "' WHERE iRO_id = " + CurrentId;
            JALRABEXUtility.executeSqlQuery(strSql);
        }

        #endregion

        #region JALRABEXFormBase Event

        /// <summary>
        /// Resets the header to the company defaults. The default reference, subject and remark
        /// come from the system default row, the currency is the company currency, and the rate is
        /// "1". The address list is emptied and the grid cleared, and CalculateTotal then rebuilds
        /// the totals grid from the now empty grid.
        /// </summary>
        protected override void FormClear()
        {
            DataRow dr = CurrentAccess.drSystemDefault;
            dtpDate.Value = JALRABEXDate.Now();
            cboBP.NullValue();
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            cboAddress.NullValue();
            txtNum.Text = "";
            txtRef.Text = dr["sRORef"]+"";
            cboTerm.NullValue();
            txtTerms.Text = "";
            cboEmployee.NullValue();
            cboCurrency.SetSelectedValue(CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtSubject.Text = dr["sROSubject"]+"";
            txtRemark.Text = dr["sRORemark"]+"";
            chkInclusive.Checked = false;
            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            grdDetail.Rows.Clear();
            CalculateTotal();
        }

        /// <summary>
        /// Copies BLdocu into the controls after loading either the live row (Normal) or the log
        /// row (Log) by CurrentId. Import is rejected with a message and returns false, so the
        /// caller does not treat the document as shown.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(CurrentId);
                    break;    
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    break;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            dtpDate.Text = BLdocu.dtRODate;
            cboBP.SetSelectedValue(BLdocu.sBPCode);
            
            // The address list is reloaded for the stored partner before the location is selected,
            // so the stored location code is among the items when it is set.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            cboAddress.SetSelectedValue(BLdocu.sBPLocationCode);
            
            txtNum.Text = BLdocu.sRONum;
            txtRef.Text = BLdocu.sRORef;
            txtRef.BackColor = System.Drawing.Color.White;
            cboTerm.SetSelectedValue(BLdocu.sROPayTerm);
            txtTerms.Text = BLdocu.sROTerms;
            cboEmployee.SetSelectedValue(BLdocu.sEmployeeCode);
            cboCurrency.SetSelectedValue(BLdocu.sCurrencyCode);
            // The exchange rate shows up to six decimals with no trailing zeros, for example
            // 1234.5 shows as "1,234.5".
            txtExchange.Text = BLdocu.nROExchange.ToString("#,##0.######");
            txtSubject.Text = BLdocu.sROSubject;
            txtRemark.Text = BLdocu.sRORemark;
            chkInclusive.Checked = BLdocu.isROInclusive;

            // The GL button and the last fillInfo argument are both enabled only when isPrintLH is
            // false. FormMoveToDataClass stores isPrintLH as the inverse of the properties
            // control's posted flag.
            setGLbutton(!BLdocu.isPrintLH);
            ucDocuProperties.fillInfo(
                BLdocu.sLayoutCode,
                BLdocu.isPrintLH,
                BLdocu.sDocuTitle,
                BLdocu.sDocuRef1,
                BLdocu.sDocuRef2,
                BLdocu.sDocuRef3,
                BLdocu.sDocuRef4,
                BLdocu.sDocuRef5,
                BLdocu.sROComment,
                BLdocu.sBPCode,
                BLdocu.sBPLocationCode2,
                BLdocu.sBPLocationCode3,
                BLdocu.sBPLocationCode4,
                !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt,
                BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            // Attachments are editable only in the normal view. In the log view they are shown
            // read-only under the same document number.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sRONum, FormShowType == FormShowTypeEnum.Normal);

            // Transaction columns (T) use the document currency's decimal format, while accounting
            // columns (A) use the company currency's format.
            string sDecimalFormatBP =
                    JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string sDecimalFormatBase =
                JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);

            // Row auto-sizing is switched off while rows are filled and restored after the loop,
            // so the grid does not re-measure rows as each cell is set.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            for (int x = 0; x < BLdocu.DtlList.Count; x++)
            {
                // The grid was just cleared, so the x-th added row lands at index x, in front of
                // the new-row placeholder, and lines up with DtlList[x].
                grdDetail.Rows.Add();
                grdDetail.Rows[x].Cells["DetailLine"].Value = BLdocu.DtlList[x].iRODtlLine;
                grdDetail.Rows[x].Cells["DetailSN"].Value = BLdocu.DtlList[x].sRODtlSN;
                grdDetail.Rows[x].Cells["DetailItem"].SetSelectedValue(BLdocu.DtlList[x].sItemCode);
                grdDetail.Rows[x].Cells["DetailLot"].Value = BLdocu.DtlList[x].sStockLot;
                grdDetail.Rows[x].Cells["DetailDescription"].Value = BLdocu.DtlList[x].sRODtlDescription;
                grdDetail.Rows[x].Cells["DetailQty"].Value = BLdocu.DtlList[x].nRODtlQty.ToString("#,##0.######");
                // Unit price keeps between two and six decimals, for example 12.5 shows as "12.50"
                // and 1.2345678 as "1.234568".
                grdDetail.Rows[x].Cells["DetailPrice"].Value = BLdocu.DtlList[x].nRODtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[x].Cells["DetailTPrice"].Value = BLdocu.DtlList[x].nRODtlAmount.ToString(sDecimalFormatBP);
                if(JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    grdDetail.Rows[x].Cells["DetailUOMCode"].Value = BLdocu.DtlList[x].sUOMCode;
                grdDetail.Rows[x].Cells["DetailUOM"].Value = BLdocu.DtlList[x].sRODtlUOM;
                grdDetail.Rows[x].Cells["DetailTax"].SetSelectedValue(BLdocu.DtlList[x].sTaxCode);
                grdDetail.Rows[x].Cells["DetailTAmt"].Value = BLdocu.DtlList[x].nRODtlTAmt.ToString(sDecimalFormatBP);
                grdDetail.Rows[x].Cells["DetailTGst"].Value = BLdocu.DtlList[x].nRODtlTGst.ToString(sDecimalFormatBP);
                grdDetail.Rows[x].Cells["DetailTTotal"].Value = BLdocu.DtlList[x].nRODtlTTotal.ToString(sDecimalFormatBP);
                grdDetail.Rows[x].Cells["DetailAAmt"].Value = BLdocu.DtlList[x].nRODtlAAmt.ToString(sDecimalFormatBase);
                grdDetail.Rows[x].Cells["DetailAGst"].Value = BLdocu.DtlList[x].nRODtlAGst.ToString(sDecimalFormatBase);
                grdDetail.Rows[x].Cells["DetailATotal"].Value = BLdocu.DtlList[x].nRODtlATotal.ToString(sDecimalFormatBase);
                grdDetail.Rows[x].Cells["DetailJob"].SetSelectedValue(BLdocu.DtlList[x].sJobCode);
                grdDetail.Rows[x].Cells["DetailWarehouse"].SetSelectedValue(BLdocu.DtlList[x].sWarehouseCode);
                ((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailLocation"]).SetSelectedValue(BLdocu.DtlList[x].sStockLocation,
                    JALRABEXLoadCombo.getCboWHLocText(BLdocu.DtlList[x].sWarehouseCode, BLdocu.DtlList[x].sStockLocation));
                grdDetail.Rows[x].Cells["DetailRefNum"].Value = BLdocu.DtlList[x].sRODtlRefNum;
                grdDetail.Rows[x].Cells["DetailRefLine"].Value = BLdocu.DtlList[x].iRODtlRefLine;
                grdDetail.Rows[x].Cells["DetailRemark"].Value = BLdocu.DtlList[x].sRODtlRemark;

                // Lines carrying a reference number came from an import, so their item and price
                // cells are locked to what was imported.
                if (BLdocu.DtlList[x].sRODtlRefNum != "")
                {
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[x].Cells["DetailItem"], true);
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[x].Cells["DetailPrice"], true);
                }

                setGridRowRemark(grdDetail.Rows[x], BLdocu.DtlList[x].isROItemRemark);
                // Called for every loaded row so the tax and GST cells take the read-only state
                // that fits the row's tax code.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[x].Cells["DetailTax"], grdDetail.Rows[x].Cells["DetailTGst"]);
            }
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            CalculateTotal();
            return true;
        }        

        /// <summary>
        /// Reloads combo lists. An empty type loads every list. A named type reloads just that list
        /// and, when something was selected, selects the same value again so a refresh does not
        /// drop the user's choice. Partners are loaded with the "V" filter and taxes with "Input".
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sValue;
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboItem(this, grdDetail.Columns["DetailItem"] as ccComboBoxColumn);
                    JALRABEXLoadCombo.loadCboTax(this, grdDetail.Columns["DetailTax"] as ccComboBoxColumn, "Input");
                    JALRABEXLoadCombo.loadCboJob(this, grdDetail.Columns["DetailJob"] as ccComboBoxColumn);
                    JALRABEXLoadCombo.loadCboWarehouse(this, grdDetail.Columns["DetailWarehouse"] as ccComboBoxColumn);
                    break;

                // Same reload-and-restore pattern as the other header combos: read the selected
                // value, reload, then set the value again. With nothing selected it only reloads.
                case "BP":
                    if (cboBP.SelectedIndex != -1)
                    {
                        sValue = cboBP.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                        cboBP.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    }
                    break;

                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sValue = cboTerm.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        cboTerm.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    }
                    break;

                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sValue = cboEmployee.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        cboEmployee.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    }
                    break;

                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sValue = cboCurrency.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        cboCurrency.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    }
                    break;

                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sValue = cboTerms.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        cboTerms.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    }
                    break;

                // Grid column lists are reloaded without restoring a value. Each cell keeps its
                // own value rather than a column-wide selection.
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, grdDetail.Columns["DetailItem"] as ccComboBoxColumn);                    
                    break;

                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, grdDetail.Columns["DetailTax"] as ccComboBoxColumn, "Input");                    
                    break;

                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, grdDetail.Columns["DetailJob"] as ccComboBoxColumn);                    
                    break;

                case "Warehouse":
                    JALRABEXLoadCombo.loadCboWarehouse(this, grdDetail.Columns["DetailWarehouse"] as ccComboBoxColumn);                    
                    break;
            }
        }

        /// <summary>
        /// Save checks run in this order, and the first failure stops the save: a partner must be
        /// selected, the reference must pass the duplicate-reference rule, the exchange rate must
        /// pass checkExchangeRate for the document date and currency, and the line GST must pass
        /// checkGstDifference. With no partner, the message helper's return value becomes the
        /// result.
        /// </summary>
        protected override bool FormValidate()
        {
            if (cboBP.SelectedIndex == -1) 
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            // Passes the setting name, table, reference column and the current number, so the
            // helper can tell this document's own reference apart from other documents'
            // references.
            if (!JALRABEXUtility.allowSimilarRef("isROCheckRef", "jalrabexRO", "sRORef", txtRef.Text, "sRONum", txtNum.Text))
                return false;

            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);

            if (!JALRABEXUtility.checkExchangeRate(
                "RO", grdDetail, txtExchange, dtpDate.Value, sCurrency))
                return false;

            if (!JALRABEXUtility.checkGstDifference(
                "RO", grdDetail, dtpDate.Value, sCurrency, nExchange,
                chkInclusive.Checked))
                return false;

            return true;
        }
        /// <summary>
        /// Copies the controls and grid into BLdocu before insert or update. updateAutoSerial runs
        /// first so generated serial numbers are already in the S/N cells when they are read.
        /// Insert stamps are set only while adding, and last-update stamps are set every time.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sROOtherProperties"] + "");
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtRODate = dtpDate.Text;
            BLdocu.sBPCode = cboBP.GetSelectedValueString();
            BLdocu.sBPLocationCode = cboAddress.GetSelectedValueString();
            BLdocu.sRONum = txtNum.Text;
            BLdocu.sRORef = txtRef.Text;
            BLdocu.sROPayTerm = cboTerm.GetSelectedValueString();
            BLdocu.sROTerms = txtTerms.Text;
            BLdocu.sEmployeeCode = cboEmployee.GetSelectedValueString();
            BLdocu.sCurrencyCode = cboCurrency.GetSelectedValueString();
            BLdocu.nROExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.isROInclusive = chkInclusive.Checked;
            BLdocu.sROSubject = txtSubject.Text;
            BLdocu.sRORemark = txtRemark.Text;
            BLdocu.isROVoid = false;
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sROComment = ucDocuProperties.sComment;
            // Posting is stored inverted: a posted document has isPrintLH false, which is the
            // state that DocuPrint and ReportShow require before printing.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;

            // DtlList is rebuilt from scratch on each save. Rows are added in grid order with
            // nothing skipped before the break, so DtlList[dr.Index] always names the object just
            // added.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                // The last grid row is the new-row placeholder and is never saved. The loop stops
                // when it reaches that row.
                if (dr.Index >= grdDetail.RowCount - 1) //new row
                    break;

                BLdocu.DtlList.Add(new ROBL.DtlBO());
                BLdocu.DtlList[dr.Index].iRODtlLine = JALRABEXConvert.ToInt32(dr.Cells["DetailLine"].Value);
                BLdocu.DtlList[dr.Index].sRODtlSN = dr.Cells["DetailSN"].Value + "";
                BLdocu.DtlList[dr.Index].sItemCode = dr.Cells["DetailItem"].GetSelectedValueString();
                BLdocu.DtlList[dr.Index].sStockLot = dr.Cells["DetailLot"].Value + "";
                BLdocu.DtlList[dr.Index].sRODtlDescription = dr.Cells["DetailDescription"].Value + "";
                BLdocu.DtlList[dr.Index].nRODtlQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
                BLdocu.DtlList[dr.Index].nRODtlPrice = JALRABEXConvert.ToDecimal(dr.Cells["DetailPrice"].Value);
                BLdocu.DtlList[dr.Index].nRODtlAmount = JALRABEXConvert.ToDecimal(dr.Cells["DetailTPrice"].Value);
                if(JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    BLdocu.DtlList[dr.Index].sUOMCode = dr.Cells["DetailUOMCode"].Value + "";
                BLdocu.DtlList[dr.Index].sRODtlUOM = dr.Cells["DetailUOM"].Value + "";
                BLdocu.DtlList[dr.Index].sTaxCode = dr.Cells["DetailTax"].GetSelectedValueString();
                BLdocu.DtlList[dr.Index].nRODtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[dr.Index].nRODtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                BLdocu.DtlList[dr.Index].nRODtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                // When the document uses the company currency, the accounting amounts are taken
                // from the transaction cells instead of the A cells, so both sets are equal.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                {
                    BLdocu.DtlList[dr.Index].nRODtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[dr.Index].nRODtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[dr.Index].nRODtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[dr.Index].nRODtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[dr.Index].nRODtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[dr.Index].nRODtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                }
                BLdocu.DtlList[dr.Index].sJobCode = dr.Cells["DetailJob"].GetSelectedValueString();
                // Warehouse and location selections can come back null, and are stored as empty
                // strings instead.
                BLdocu.DtlList[dr.Index].sWarehouseCode = dr.Cells["DetailWarehouse"].GetSelectedValueString() ?? "";
                BLdocu.DtlList[dr.Index].sStockLocation = dr.Cells["DetailLocation"].GetSelectedValueString() ?? "";
                BLdocu.DtlList[dr.Index].sRODtlRemark = grdDetail.Rows[dr.Index].Cells["DetailRemark"].Value + "";
                BLdocu.DtlList[dr.Index].sRODtlRefNum = dr.Cells["DetailRefNum"].Value + "";
                // Lines without a reference number store their reference line as a database null
                // through FieldToNull, rather than as 0.
                if (dr.Cells["DetailRefNum"].Value + "" == "")
                    BLdocu.DtlList[dr.Index].FieldToNull(RODtlDCSchema.iRODtlRefLine);
                else
                    BLdocu.DtlList[dr.Index].iRODtlRefLine = JALRABEXConvert.ToInt32(dr.Cells["DetailRefLine"].Value);
            }
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// change text DocuNum to run number when insert new document
        /// </summary>
        protected override void changeRunNumName()
        {
            // While adding, the number box shows the pending run number name from the base class,
            // because the real number is assigned at insert.
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding)
                txtNum.Text = RunName;
        }

        /// <summary>
        /// Closes the import panel with the same call Back_Click uses, then starts a new document.
        /// sRONum is cleared, so the import queries that exclude "this document's" lines exclude
        /// nothing.
        /// </summary>
        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemNew();
            BLdocu.sRONum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
        }

        /// <summary>
        /// Copying keeps the header and lines but clears the number, resets the date to today, and
        /// sets every line number to 0 so all lines save as new lines. It also clears posting,
        /// audit and attachment information.
        /// </summary>
        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemCopy();
            BLdocu.sRONum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();

            foreach (DataGridViewRow dr in grdDetail.Rows)
                dr.Cells["DetailLine"].Value = 0;
            
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            dtpDate.Focus();
        }

        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            // LastId is recorded before the base edit so the list can return to this document
            // afterwards.
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// Cancels rather than deletes. It reloads the document, refuses if its date or post date
        /// fails the period check, and asks for confirmation. It then calls tranCancel while
        /// holding the database token. On any exception it releases the token, resets BLdocu's
        /// connection and shows the message.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                BLdocu.LoadByPK(CurrentId);
                if (!JALRABEXUtility.validateDatePeriod(
                    "RO", BLdocu.sRONum, BLdocu.dtRODate,
                    BLdocu.dtPostDate, false))
                    return;

                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iRO_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Un-voids after confirmation. The document is reloaded while the token is already held,
        /// and the method ends through base.ItemDelete just like cancelling. Failures release the
        /// token and reset the connection.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iRO_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }

        /// <summary>
        /// Checks only the new document date against the period rules, then inserts using the
        /// pending run number. Attachments are saved under the number the insert assigned, which is
        /// why UpdateAttachmentDatabase runs after tranInsert. Any failure releases the token,
        /// resets the connection and returns false.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtRODate, false)) 
                    return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sRONum);
                if (ucImport.Visible)
                    JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iRO_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Reloads the stored copy so the period check can compare the stored date and post date
        /// with the edited date. The update then runs while holding the database token.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                RO ro = new RO(CurrentAccess.cnPublic);
                ro.LoadByPK(BLdocu.iRO_id);
                if (!JALRABEXUtility.validateDatePeriod(
                    "RO", BLdocu.sRONum, BLdocu.dtRODate, ro.dtRODate,
                    ro.dtPostDate, false)) 
                    return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sRONum);
                if (ucImport.Visible)
                    JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iRO_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");

                // When the error message contains "[cx001]", the form reloads the document from
                // the database after the error is shown.
                if (ex.Message.Contains("[cx001]"))
                    FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }

        /// <summary>
        /// Printing is allowed only when the stored document has isPrintLH false. Otherwise a
        /// message says it has not been posted.
        /// </summary>
        protected override void DocuPrint()
        {
            RO boRO = new RO(CurrentAccess.cnPublic);
            boRO.LoadByPK(CurrentId);

            if (!boRO.isPrintLH)
                base.DocuPrint();
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        /// <summary>
        /// Emails the document as a PDF. It first requires one email credit and exports the PDF.
        /// Subject, body and sender come from email setting row 1, and the recipient comes from the
        /// partner and its selected location. The credit is charged only when sending succeeds. If
        /// the partner or location row is missing, Rows[0] throws and the catch shows the error
        /// message.
        /// </summary>
        protected override void SendDocumentEmail()
        {
            try
            {
                if (!JALRABEXUtility.CheckEmailCredit(1)) return;

                RO boRO = new RO(CurrentAccess.cnPublic);
                boRO.LoadByPK(CurrentId);
                string sPDF = ExportPDF(boRO.sRONum);

                string sSubject = "";
                string sBody = "";
                string sAttachment = "";
                string sEmailAddress = "";
                string sEmailName = "";
                DataTable p = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1",false);
                if (p.Rows.Count > 0)
                {
                    sSubject = p.Rows[0]["sEmailSubject"] + "";
                    sBody = p.Rows[0]["sEmailContent"] + "";
                    sEmailAddress = p.Rows[0]["sEmailAddress"] + "";
                    sEmailName = p.Rows[0]["sEmailName"] + "";
                }

                // The amount placeholder is the sum of the line totals in transaction currency for
                // this company and document number.
                decimal nAmount = 0;
                p = JALRABEXUtility.getDataTable("SELECT SUM(nRODtlTTotal) AS nAmt FROM [jalrabexRODtl] WHERE sCompanyCode = '" + sqlText(boRO.sCompanyCode) + "' AND sRONum = '" + sqlText(boRO.sRONum) + "'",false);
                foreach (DataRow dr in p.Rows)
                    nAmount += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                sSubject = sSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sSubject = sSubject.Replace("[BPCode]", boRO.sBPCode);
                sSubject = sSubject.Replace("[BPName]", JALRABEXUtility.getBPName(boRO.sBPCode));
                sSubject = sSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(boRO.sBPCode,false));
                sSubject = sSubject.Replace("[DocuNum]", boRO.sRONum);
                sSubject = sSubject.Replace("[DocuDate]", boRO.dtRODate);
                sSubject = sSubject.Replace("[DocuCurrency]", boRO.sCurrencyCode);
                // The amount is always shown with two decimals, for example 1234.5 becomes
                // "1,234.50".
                sSubject = sSubject.Replace("[DocuAmt]", nAmount.ToString("#,##0.00"));

                sBody = sBody.Replace("[Company]", CurrentAccess.sCompanyName);
                sBody = sBody.Replace("[BPCode]", boRO.sBPCode);
                sBody = sBody.Replace("[BPName]", JALRABEXUtility.getBPName(boRO.sBPCode));
                sBody = sBody.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(boRO.sBPCode,false));
                sBody = sBody.Replace("[DocuNum]", boRO.sRONum);
                sBody = sBody.Replace("[DocuDate]", boRO.dtRODate);
                sBody = sBody.Replace("[DocuCurrency]", boRO.sCurrencyCode);
                sBody = sBody.Replace("[DocuAmt]", nAmount.ToString("#,##0.00"));

                NorsaVexEmailAddress SendToE = new NorsaVexEmailAddress();
                SendToE.Company = CurrentAccess.sCompanyName;
                SendToE.Email = sEmailAddress;
                SendToE.Name = sEmailName;

                NorsaVexEmailAddress Recipient = new NorsaVexEmailAddress();
                p = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + sqlText(boRO.sBPCode) + "'",false);
                Recipient.Company = p.Rows[0]["sCompanyName"] + "";
                p = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + sqlText(boRO.sBPCode) + "' AND sBPLocationCode = '" + sqlText(boRO.sBPLocationCode) + "'",false);
                Recipient.Email = p.Rows[0]["sBPLocationEmail"] + "";
                Recipient.Name = p.Rows[0]["sBPLocationName"] + "";

                List<string> attach = new List<string>();
                attach.Add(sPDF);
                if (NorsaVexEmail.SendEmailWithAttachment(attach.ToArray(), SendToE, Recipient, sSubject, sBody, sAttachment))
                {
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }
                else
                    JALRABEXMessageBox.Show("Failed", "Email");
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message, "Email Document");
            }
        }

        protected override void OpenGLReport()
        {
            OpenGLReport(BLdocu.sRONum);
        }

        /// <summary>
        /// Does nothing when no partner is selected.
        /// </summary>
        protected override void printEnvelope()
        {
            string sBP = cboBP.GetSelectedValueString();
            if (sBP == "") return;
            printEnvelope(sBP);
        }

        #endregion

        #region Grid Event

        /// <summary>
        /// Marks the form as changed only for user edits, because programmatic fills set
        /// FormDisplay to Yes first.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
        }
        /// <summary>
        /// Recomputes the edited row when an edit ends, but only when CellValueChanged saw a real
        /// change. For the new-row placeholder, it marks the cell dirty so the grid treats that row
        /// as edited.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes ||
                FormValueChange == FormValueChangeEnum.No)
                return;
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            string sCustomer = cboBP.GetSelectedValueString()+"";
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string sColName = grdDetail.Columns[e.ColumnIndex].Name;

            // FormDisplay stays Yes while the helpers write cells, so their changes do not trigger
            // CellValueChanged or the RowsAdded defaults. Both flags are reset at the end of the
            // method.
            FormDisplay = FormDisplayEnum.Yes;

            switch (grdDetail.Columns[e.ColumnIndex].Name)
            {
                // A new item refills the row from product data, reapplies the remark style and
                // runs the full calculation chain. The UOM code is cleared last, so a code from
                // the previous item is not kept.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColName);
                    JALRABEXUtility.fillDetailWithProductInfo(
                                    grdDetail.Rows[e.RowIndex], 
                                    chkInclusive.Checked, true,
                                    sCurrency, nExchange, sCustomer,
                                    dtpDate.Value);

                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(
                        grdDetail.Rows[e.RowIndex], 
                        sCurrency,
                        chkInclusive.Checked,
                        grdDetail);
                    JALRABEXUtility.calculateDetailA(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency, nExchange, dtpDate.Value);
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    break;

                // A quantity change may first be capped by validateOutstandQty, and the price is
                // then looked up again for the new quantity before recalculating.
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    validateOutstandQty(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.getItemPrice(
                        grdDetail.Rows[e.RowIndex],
                        sCustomer,
                        sCurrency,
                        true,
                        chkInclusive.Checked,
                        dtpDate.Value,
                        nExchange,
                        true);

                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(
                        grdDetail.Rows[e.RowIndex], 
                        sCurrency,
                        chkInclusive.Checked,
                        grdDetail);
                    JALRABEXUtility.calculateDetailA(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency, nExchange, dtpDate.Value);                    
                    break;

                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColName]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency,
                        chkInclusive.Checked,
                        grdDetail);
                    JALRABEXUtility.calculateDetailA(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency, nExchange, dtpDate.Value);
                    break;

                // Editing the total price skips calculateDetailPrice, so the typed total is kept
                // and only the tax and accounting amounts follow from it.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColName], sCurrency);
                    JALRABEXUtility.calculateDetailT(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency,
                        chkInclusive.Checked,
                        grdDetail);
                    JALRABEXUtility.calculateDetailA(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency, nExchange, dtpDate.Value);
                    break;

                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColName);
                    JALRABEXUtility.calculateDetailT(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(
                        grdDetail.Rows[e.RowIndex], 
                        sCurrency, nExchange, dtpDate.Value);
                    break;

                // A typed GST amount is recalculated with calculateDetailTGst instead of
                // calculateDetailT, so the figure the user entered is not replaced by the tax-code
                // result.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColName], sCurrency);
                    JALRABEXUtility.calculateDetailTGst(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(
                        grdDetail.Rows[e.RowIndex],
                        sCurrency, nExchange, dtpDate.Value);
                    break;

                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColName);
                    break;

                // A job change recalculates the row only when getItemPrice returns true. Otherwise
                // the existing price and amounts stay as they are.
                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColName);
                    if (JALRABEXUtility.getItemPrice(
                        grdDetail.Rows[e.RowIndex],
                        sCustomer,
                        sCurrency,
                        true,
                        chkInclusive.Checked,
                        dtpDate.Value,
                        nExchange,
                        true))
                    {
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency,
                            chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex],
                            sCurrency, nExchange, dtpDate.Value);
                    }
                    break;

                // Lot numbers are trimmed, so for example " L01 " is stored as "L01".
                case "DetailLot":
                    grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value =
                        (grdDetail.Rows[e.RowIndex].Cells["DetailLot"].Value + "").Trim();
                    break;
            }

            // Runs for every column, so the tax and GST read-only state and the totals are
            // refreshed after any edit.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// The location list belongs to the whole column, so it is reloaded for the current row's
        /// warehouse each time an editable location cell is entered.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                return;

            string sColName = grdDetail.Columns[e.ColumnIndex].Name;
            switch (sColName)
            {
                case "DetailLocation":
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this,
                        grdDetail.Columns["DetailLocation"] as ccComboBoxColumn,
                        grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"].GetSelectedValueString() ?? "");
                    break;
            }
        }

        /// <summary>
        /// Fills defaults for a row the user adds. getRowsToCopy picks the new row and a previous
        /// row, and iRowOld is below 0 when there is none. The job, and when the setting allows it
        /// the remark, are copied from the previous row. The tax comes from the previous row or,
        /// failing that, from the partner's default.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            int iRowNew = 0;
            int iRowOld = 0;

            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out iRowNew, out iRowOld);
            if (iRowOld >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iRowNew], grdDetail.Rows[iRowOld],
                    new string[] { "DetailJob" });

            if (CurrentAccess.isCompanyGstRegistered)
            {
                string sTax = "";
                if (sTax == "")
                {
                    if (iRowOld >= 0)
                        sTax = grdDetail.Rows[iRowOld].Cells["DetailTax"].GetSelectedValueString();
                    else
                        sTax = JALRABEXUtility.getBPTax(cboBP.GetSelectedValueString(), "V");
                }
                grdDetail.Rows[iRowNew].Cells["DetailTax"].SetSelectedValue(sTax);
            }
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iRowNew].Cells["DetailTax"], grdDetail.Rows[iRowNew].Cells["DetailTGst"]);

            if (JALRABEXUtility.isCopyRemark(CurrentAccess.drSystemDefault["sROOtherProperties"] + ""))
                if (iRowOld >= 0)
                    JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iRowNew], grdDetail.Rows[iRowOld],
                        new string[] { "DetailRemark" });

        }

        /// <summary>
        /// Keeps the totals in step when lines are deleted.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }

        #endregion

        #region Callback function

        #region IFucDocuImportNew Members

        /// <summary>
        /// Lists documents that can be imported for the selected partner and currency, with the
        /// same inclusive flag as this document. "PO1" and "PO2" cover contract documents and
        /// compare each document's total quantity with the quantity already on other "RO" lines.
        /// For example, 10 ordered and 4 received gives 6, which lists under "PO1", while 0 lists
        /// under "PO2". "PO" lists non-contract documents with no quantity check.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEXListItem> lst = new List<JALRABEXListItem>();
            string sCustomer = cboBP.GetSelectedValueString() ?? "";
            string sCurrency = cboCurrency.GetSelectedValueString();
            bool bIncl = chkInclusive.Checked;
            string sSql = "";
            if (sType == "PO1" || sType == "PO2")
            {
                sSql = "SELECT iPO_id AS ID, sPONum AS Document";
                sSql += Environment.NewLine + "FROM (";
                sSql += Environment.NewLine + "  SELECT iPO_id, p.sPONum, p.sCompanyCode, SUM(nPODtlQty) AS nPOQty";
                sSql += Environment.NewLine + "  FROM jalrabexPO p";
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexPODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sPONum = dtl.sPONum";
                sSql += Environment.NewLine + "  WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlText(sCustomer) + "' AND sCurrencyCode = '" + sqlText(sCurrency) + "'";
                sSql += Environment.NewLine + "  AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 0 AND isPOContract = 1";
                // Convert.ToByte turns the checkbox state into 1 or 0 to match the bit column.
                sSql += Environment.NewLine + "  AND isPOInclusive = " + Convert.ToByte(bIncl);
                if (sSearch != "") sSql += Environment.NewLine + "  AND p.sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "  GROUP BY iPO_id, p.sPONum, p.sCompanyCode";
                sSql += Environment.NewLine + ") a";
                sSql += Environment.NewLine + "LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "  SELECT sCompanyCode, sRODtlRefNum, SUM(nRODtlQty) AS nROQty";
                sSql += Environment.NewLine + "  FROM jalrabexRODtl";
                // Lines of the current document are excluded, so its own quantities do not reduce
                // what it may still import.
                sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sRONum <> '" + sqlText(BLdocu.sRONum) + "'";
                sSql += Environment.NewLine + "  GROUP BY sCompanyCode, sRODtlRefNum";
                sSql += Environment.NewLine + ") b ON a.sCompanyCode = a.sCompanyCode AND a.sPONum = b.sRODtlRefNum";
                if (sType == "PO1")
                    sSql += Environment.NewLine + "WHERE ISNULL(nPOQty, 0) - ISNULL(nROQty, 0) <> 0";
                else
                    sSql += Environment.NewLine + "WHERE ISNULL(nPOQty, 0) - ISNULL(nROQty, 0) = 0";

                sSql += Environment.NewLine + "ORDER BY sPONum DESC";
            }
            else if (sType == "PO")
            {
                sSql = "SELECT iPO_id AS ID, sPONum AS Document";
                sSql += Environment.NewLine + "FROM jalrabexPO";
                sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlText(sCustomer) + "' AND sCurrencyCode = '" + sqlText(sCurrency) + "'";
                sSql += Environment.NewLine + "AND isPOVoid = 0 AND isPOApproved = 1 AND isPOClose = 0 AND isPOInvoice = 0 AND isPOContract = 0";
                sSql += Environment.NewLine + "AND isPOInclusive = " + Convert.ToByte(bIncl);
                if (sSearch != "")
                    sSql += Environment.NewLine + "AND sPONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "ORDER BY sPONum DESC";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dtPONum = JALRABEXUtility.getDataTable(sSql);
            foreach (DataRow dr in dtPONum.Rows)
                lst.Add(new JALRABEXListItem(JALRABEXConvert.ToInt32(dr["ID"]), dr["Document"] + ""));
            this.Cursor = Cursors.Default;
            return lst.ToArray();
        }

        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }

        /// <summary>
        /// Returns the lines of the chosen document with what is still outstanding: quantity minus
        /// the quantity received on other "RO" lines, and amount minus the amount received. For
        /// example, 10 ordered and 4 received gives 6, and 100 less 40 gives 60. Import number and
        /// line are filled only for contract documents and non-remark lines, so other lines import
        /// without a reference and are not tracked.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sSql = "";
            if (sType == "PO" || sType == "PO1" || sType == "PO2")
            {
                sSql = "SELECT sPODtlSN AS ImportSN,";
                sSql += Environment.NewLine + "CASE WHEN isPOContract = 1 AND isPOItemRemark = 0 THEN p.sPONum ELSE NULL END AS ImportNum,";
                sSql += Environment.NewLine + "CASE WHEN isPOContract = 1 AND isPOItemRemark = 0 THEN iPODtlLine ELSE NULL END AS ImportLine,";
                sSql += Environment.NewLine + "sItemCode AS ImportItem, sPODtlDescription AS ImportDescription,";
                sSql += Environment.NewLine + "nPODtlQty AS ImportQty, sPODtlUOM AS ImportUOM,";
                // The UOM code column is selected only under the multi-UOM licence, matching
                // ImportDetail, which reads it only then.
                if(JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    sSql += Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sSql += Environment.NewLine + "nPODtlPrice AS ImportPrice, nPODtlAmount AS ImportTPrice,";
                sSql += Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sSql += Environment.NewLine + "nPODtlQty - ISNULL(nQty, 0) AS ImportOutstandQty,";
                sSql += Environment.NewLine + "nPODtlAmount - ISNULL(nPrice, 0) AS ImportOutstandTPrice,";
                sSql += Environment.NewLine + "isPOItemRemark AS ImportIsRemark, sPODtlRemark AS ImportRemark";
                sSql += Environment.NewLine + "FROM jalrabexPO p";
                sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexPOdtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPONum = dtl1.sPONum";
                sSql += Environment.NewLine + "LEFT OUTER JOIN (";
                sSql += Environment.NewLine + "  SELECT sCompanyCode, sRODtlRefNum, iRODtlRefLine, SUM(nRODtlQty) AS nQty, SUM(nRODtlAmount) AS nPrice";
                sSql += Environment.NewLine + "  FROM jalrabexRODtl WHERE sRONum <> '" + sqlText(BLdocu.sRONum) + "'";
                sSql += Environment.NewLine + "  GROUP BY sCompanyCode, sRODtlRefNum, iRODtlRefLine";
                sSql += Environment.NewLine + ") dtl2";
                sSql += Environment.NewLine + "ON dtl1.sCompanyCode = dtl2.sCompanyCode AND dtl1.sPONum = dtl2.sRODtlRefNum AND dtl1.iPODtlLine = dtl2.iRODtlRefLine";
                sSql += Environment.NewLine + "WHERE iPO_id = " + iId;
                sSql += Environment.NewLine + "ORDER BY iPODtl_id";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sSql);
            this.Cursor = Cursors.Default;
            return dt;
        }

        /// <summary>
        /// An id of 0 means nothing was chosen and is ignored.
        /// </summary>
        public void ImportHeader_Click(string sType, int iId)
        {
            if (iId == 0) return;
            ImportHeader(sType, iId, true);
        }

        public void ImportHeader_Click2(string sType, string sNum)
        {
            if (sNum == "")
            {
            }
        }

        /// <summary>
        /// Copies header fields from the source document according to the import mapping rows for
        /// the type "PO_RO". Direct header imports pass bImport true and copy without asking.
        /// Detail imports pass false and first let isImportHeader decide. Each mapping writes to
        /// the properties control, the remark box or a control on pDocu by name. A failed mapping
        /// shows a message and the loop carries on with the next one.
        /// </summary>
        private void ImportHeader(string sType, int iId, bool bImport)
        {
            string sDocuType = "_RO";
            if (sType == "PO" || sType == "PO1" || sType == "PO2")
                sDocuType = "PO" + sDocuType;

            if (!bImport)
            {
                if (!JALRABEXUtility.isImportHeader(sDocuType, grdDetail))
                    return;
            }

            DataSet dsHeader;
            if (sType == "PO" || sType == "PO1" || sType == "PO2")
            {
                PO boPO = new PO(CurrentAccess.cnPublic);
                boPO.LoadByPK(iId);
                dsHeader = boPO.DataSet;
            }
            else
            {
                return;
            }

            ImportDtl boImport = new ImportDtl(CurrentAccess.cnPublic);
            boImport.sCompanyCode = CurrentAccess.sCompanyCode;
            boImport.sDocuType = sDocuType;
            boImport.WhereFilter = ImportDtlDC.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            boImport.Open(false);
            while (boImport.Read())
            {
                string sFieldFrom = boImport.sImportFieldFrom;
                string sFieldTo = boImport.sImportFieldTo;
                try
                {
                    string sValue = dsHeader.Tables[0].Rows[0][sFieldFrom] + "";
                    if (sFieldTo == "txtDocuRef1" || sFieldTo == "txtDocuRef2" ||
                        sFieldTo == "txtDocuRef3" || sFieldTo == "txtDocuRef4" ||
                        sFieldTo == "txtDocuRef5" || sFieldTo == "txtComment" ||
                        sFieldTo == "cboAddr")
                        ucDocuProperties.ImportHeaderInfo(sFieldTo, sValue);
                    else if (sFieldTo == "txtRemark")
                        pgDetails.Controls[sFieldTo].Text = sValue;
                    else if (pDocu.Controls[sFieldTo] is ccComboBox)
                        (pDocu.Controls[sFieldTo] as ccComboBox).SetSelectedValue(sValue);
                    else
                        pDocu.Controls[sFieldTo].Text = sValue;
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to import header info from " + sFieldFrom + " to " + sFieldTo);
                }
            }
        }

        /// <summary>
        /// Imports whole-document selections. The first non-empty import number is found, and if
        /// the grid already holds lines from that document the user is asked whether to re-import.
        /// No cancels the whole import; yes removes every line with that reference before adding
        /// the selected rows again.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            string sNum = "";
            foreach (DataGridViewRow dr in drc)
            {
                if (dr.Cells["ImportNum"].Value + "" != "") sNum = dr.Cells["ImportNum"].Value + "";
                if (sNum != "")
                    break;
            }

            if (sNum != "")
            {
                foreach (DataGridViewRow dr in grdDetail.Rows)
                {
                    if (dr.Cells["DetailRefNum"].Value + "" == sNum)
                    {
                        if (JALRABEXMessageBox.MsgboxYesNo(sNum + " has already been imported. Do you want to re-import?", "CANCEL"))
                        {
                            //clear all import line
                            break;
                        }
                        return;
                    }
                }

                // Walks backwards, so removing a row does not shift the rows still to be checked.
                for (int i = grdDetail.Rows.Count - 1; i > -1; i--)
                {
                    DataGridViewRow dr = grdDetail.Rows[i];
                    if (dr.Cells["DetailRefNum"].Value + "" == sNum)
                        grdDetail.Rows.Remove(dr);
                }
            }

            // FormDisplay is Yes while rows are added, so RowsAdded does not copy job, tax or
            // remark defaults over the imported values.
            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr);

            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Imports chosen lines only after checking every referenced row. If any row has nothing
        /// outstanding, or its number and line pair is already in the grid, the whole import stops
        /// with a message. Rows without an import number skip these checks.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            foreach (DataGridViewRow dr in drc)
            {
                if (dr.Cells["ImportNum"].Value + "" == "")
                    continue;

                if (JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0)
                {
                    JALRABEXMessageBox.Show("Unable to import " + dr.Cells["ImportItem"].Value +
                        " from " + dr.Cells["ImportNum"].Value + ". There is no outstanding quantity.");
                    return;
                }

                foreach (DataGridViewRow dr2 in grdDetail.Rows)
                {
                    if (dr2.Cells["DetailRefLine"].Value + "" == dr.Cells["ImportLine"].Value + "" &&
                        dr2.Cells["DetailRefNum"].Value + "" == dr.Cells["ImportNum"].Value + "")
                    {
                        JALRABEXMessageBox.Show("Unable to import " + dr.Cells["ImportItem"].Value +
                            " from " + dr.Cells["ImportNum"].Value + ". Item is already imported.");
                        return;
                    }
                }
            }

            FormDisplay = FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr);

            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        public void btnBatch_Click()
        { 
        }

        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
            
        }

        #endregion

        #region IFupdateDetail Members

        /// <summary>
        /// Adds one imported row. A referenced row with nothing outstanding is skipped without a
        /// message. Quantity and total price come from the outstanding values, and
        /// calculateDetailPrice is not called, so the outstanding amount is kept. For example, 6
        /// outstanding and 60 outstanding amount stay 6 and 60. Referenced rows get their item
        /// locked.
        /// </summary>
        public void ImportDetail(DataGridViewRow dr)
        {
            if (dr.Cells["ImportNum"].Value + "" != "")
                if (JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandQty"].Value) <= 0)
                    return;

            int i = grdDetail.Rows.Add();
            grdDetail.Rows[i].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            grdDetail.Rows[i].Cells["DetailItem"].SetSelectedValue(dr.Cells["ImportItem"].Value + "");
            grdDetail.Rows[i].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            grdDetail.Rows[i].Cells["DetailPrice"].Value = dr.Cells["ImportPrice"].Value;
            if(JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                grdDetail.Rows[i].Cells["DetailUOMCode"].Value = dr.Cells["ImportUOMCode"].Value;
            grdDetail.Rows[i].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;
            grdDetail.Rows[i].Cells["DetailTax"].SetSelectedValue(dr.Cells["ImportTax"].Value + "");
            grdDetail.Rows[i].Cells["DetailJob"].SetSelectedValue(dr.Cells["ImportJob"].Value + "");
            grdDetail.Rows[i].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;
            grdDetail.Rows[i].Cells["DetailQty"].Value = dr.Cells["ImportOutstandQty"].Value;
            grdDetail.Rows[i].Cells["DetailTPrice"].Value = dr.Cells["ImportOutstandTPrice"].Value;
            grdDetail.Rows[i].Cells["DetailRefNum"].Value = dr.Cells["ImportNum"].Value;
            grdDetail.Rows[i].Cells["DetailRefLine"].Value = dr.Cells["ImportLine"].Value;
            if (grdDetail.Rows[i].Cells["DetailRefNum"].Value + "" != "")
                JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailItem"], true);

            string sCurrency = cboCurrency.GetSelectedValueString();
            JALRABEXUtility.calculateDetailT(
                grdDetail.Rows[i],
                sCurrency,
                chkInclusive.Checked,
                grdDetail);
            JALRABEXUtility.calculateDetailA(
                grdDetail.Rows[i],
                sCurrency,
                JALRABEXConvert.ToDecimal(txtExchange.Text),
                dtpDate.Value);
            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[i]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[i].Cells["DetailPrice"]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[i].Cells["DetailTPrice"], sCurrency);
        }

        public void Back_Click()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport , true);
        }

        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        /// <summary>
        /// Opens the bulk update dialog with the grid and the current pricing context: inclusive
        /// flag, currency, rate and date.
        /// </summary>
        public void updateGrid()
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            frmUpdate frm = new frmUpdate(this,
                "RO", grdDetail, "DetailItem", chkInclusive.Checked,
                sCurrency, nExchange, dtpDate.Value);
            frm.ShowDialog();
        }

        /// <summary>
        /// Replaces the item of the current row through the item dialog. A non-inventory current
        /// item is passed as empty. When the dialog returns the same item, only the lot, warehouse
        /// and location change and prices are left alone. A different item refills the row from
        /// product data and runs the calculation chain.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null) return;
            DataGridViewRow current = grdDetail.CurrentCell.OwningRow;
            string sCurrItem = current.Cells["DetailItem"].GetSelectedValueString();
            if (!JALRABEXUtility.isItemInventory(sCurrItem)) sCurrItem = "";
            frmItemDialog frm = new frmItemDialog(sCurrItem);
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            if (frm.sItem == "") return;

            string sItem = frm.sItem;
            string sLot = frm.sLot;
            string sWarehouse = frm.sWarehouse;
            string sLocation = frm.sLocation;

            if (sCurrItem == sItem)
            {
                current.Cells["DetailLot"].Value = sLot;                
                current.Cells["DetailWarehouse"].SetSelectedValue(sWarehouse);
                ((ccComboBoxCell)current.Cells["DetailLocation"]).SetSelectedValue(sLocation,
                    JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));
                return;
            }

            current.Cells["DetailItem"].SetSelectedValue(sItem);
            current.Cells["DetailLot"].Value = sLot;
            current.Cells["DetailWarehouse"].SetSelectedValue(sWarehouse);
            ((ccComboBoxCell)current.Cells["DetailLocation"]).SetSelectedValue(sLocation,
                    JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));

            string sCustomer = cboBP.GetSelectedValueString() ?? "";
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            JALRABEXUtility.validateDetailRow(current, "DetailItem");
            JALRABEXUtility.fillDetailWithProductInfo(
                            current,
                            chkInclusive.Checked, false,
                            sCurrency, nExchange,
                            dtpDate.Value, sCustomer);
            setGridRowRemark(current);
            JALRABEXUtility.calculateDetailPrice(current, sCurrency);
            JALRABEXUtility.calculateDetailT(current, sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(current, sCurrency, nExchange, dtpDate.Value);
        }

        /// <summary>
        /// Lets the user pick a price for the current row. A partner, a currency and a non-remark
        /// item must all be set. A price quoted in another currency is converted to the document
        /// currency using both rates and the document date, then the row and totals are recomputed.
        /// </summary>
        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null) return;
            if (cboBP.SelectedIndex == -1 ||
                cboCurrency.SelectedIndex == -1) return;

            DataGridViewRow current = grdDetail.CurrentCell.OwningRow;
            string sItem = current.Cells["DetailItem"].GetSelectedValueString();
            if (sItem == "") return;
            if (JALRABEXUtility.isItemRemark(sItem)) return;

            string sBP = cboBP.GetSelectedValueString();            
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            frmPriceDialog frm = new frmPriceDialog(sItem, sBP, "RO", sCurrency);
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            if (frm.sCurrency == "") return;

            decimal nGet = frm.nPrice;
            if (sCurrency != frm.sCurrency)
                nGet = JALRABEXUtility.convertAmountFromCurrencyToCurrency(
                    dtpDate.Value,
                    frm.sCurrency, frm.nExch,
                    sCurrency, nExchange, nGet);

            current.Cells["DetailPrice"].Value = nGet.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(current.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(current, sCurrency);
            JALRABEXUtility.calculateDetailT(current, sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(current, sCurrency, nExchange, dtpDate.Value);
            CalculateTotal();
        }

        public void moveUpGridRow()
        {
            grdDetail.moveRowUp();
        }

        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }

        /// <summary>
        /// Called back after a row is changed elsewhere, and runs the full calculation chain and
        /// the totals for that row.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, nExchange, dtpDate.Value);
            CalculateTotal();
        }

        #endregion

        #endregion

        /// <summary>
        /// Rebuilds the totals grid, headed by the currency code and formatted for that currency.
        /// caculateDetailTotal returns amount, GST and total at indexes 0, 1 and 2. Registered
        /// companies see all three rows, others only the total row. It ends by locking or unlocking
        /// the header fields that imports depend on.
        /// </summary>
        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();
            grdTotal.Columns["cTAmount"].HeaderText = cboCurrency.GetSelectedValueString();
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format =
                JALRABEXUtility.getDecimalFormat(cboCurrency.GetSelectedValueString());

            decimal[] dAmount = JALRABEXUtility.caculateDetailTotal(grdDetail, false, false);

            int i;
            if (CurrentAccess.isCompanyGstRegistered)
            {
                i = grdTotal.Rows.Add();
                grdTotal["cTitle", i].Value = "Amount :";
                grdTotal["cTAmount", i].Value = dAmount[0];

                i = grdTotal.Rows.Add();
                grdTotal["cTitle", i].Value = "GST :";
                grdTotal["cTAmount", i].Value = dAmount[1];
            }

            i = grdTotal.Rows.Add();
            grdTotal["cTitle", i].Value = "Total :";
            grdTotal["cTAmount", i].Value = dAmount[2];
            CheckDetailContainImport();
        }

        /// <summary>
        /// If any line carries an import reference, the partner, currency and inclusive controls
        /// are disabled, because the import lists were filtered on exactly those values. They
        /// unlock again once no referenced lines remain.
        /// </summary>
        private void CheckDetailContainImport()
        {
            bool bAllNotImport = true;
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.Cells["DetailRefNum"].Value + "" != "")
                {
                    bAllNotImport = false;
                    break;
                }
            }

            cboBP.Enabled = bAllNotImport;
            cboCurrency.Enabled = bAllNotImport;
            chkInclusive.Enabled = bAllNotImport;
        }
         

        /// <summary>
        /// Caps the quantity on referenced lines from contract documents. The source document is
        /// looked up by number, and for non-contract or missing documents nothing is checked. For
        /// example, typing 8 against 6 outstanding shows a message and sets the quantity back to 6.
        /// The current document number is passed to getOutstandQty.
        /// </summary>
        private void validateOutstandQty(DataGridViewRow dr)
        {
            if (dr.Cells["DetailRefNum"].Value + "" == "")
                return;

            string sDetailItem = dr.Cells["DetailItem"].GetSelectedValueString();
            string sPONum = dr.Cells["DetailRefNum"].Value + "";
            int iPOLine = JALRABEXConvert.ToInt32(dr.Cells["DetailRefLine"].Value);

            bool isContract = false;
            PO p = new PO(CurrentAccess.cnPublic);
            p.WhereFilter = PODC.WhereFilters.ISCDWhereCustom;
            p.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) +
                "' AND sPONum = '" + sqlText(sPONum) + "' ";
            p.Open(false);
            if (p.Read())
                isContract = p.isPOContract;
            if (!isContract) return;

            decimal nOutstandQty = BLdocu.getOutstandQty(CurrentAccess.sCompanyCode,
                sPONum, sDetailItem, iPOLine, BLdocu.sRONum);
            decimal nQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
            if (nQty > nOutstandQty)
            {
                JALRABEXMessageBox.Show("Quantity is higher that outstanding quantity");
                dr.Cells["DetailQty"].Value = JALRABEXConvert.ToDecimal(nOutstandQty).ToString("0.#");
            }
        }

        /// <summary>
        /// Makes text usable inside a quoted SQL literal by doubling apostrophes, for example A'B
        /// becomes A''B. A null value becomes an empty string.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue + "").Replace("'", "''");
        }

        #region Control Event

        /// <summary>
        /// Asks before recalculating GST when there is at least one real line (RowCount above 1,
        /// because of the new-row placeholder). The checkbox has already toggled when Click fires,
        /// so refusing toggles it back. With no real lines there is nothing to recalculate.
        /// Accepting converts every unit price for the new inclusive state, then runs the
        /// calculation chain and the totals.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            if (grdDetail.RowCount > 1)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    chkInclusive.Checked = !chkInclusive.Checked;
                    return;
                }
            }
            else
            {
                return;
            }

            string sCurrency = cboCurrency.GetSelectedValueString();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrency,
                    JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
            }
            CalculateTotal();
        }

        /// <summary>
        /// The address list is always reloaded for the selected partner, even while a document is
        /// being displayed. Only a user choice then applies the partner's defaults: default
        /// location, inclusive flag, currency (cleared when the partner has none) and payment term.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sValue = "";
            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else {
                sValue = cboBP.GetSelectedValueString();
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sValue);
                ucDocuProperties.refreshAddress(sValue);
            }

            if (FormDisplay == FormDisplayEnum.Yes) return;          

            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sValue, false);
                ucDocuProperties.sAddr = cboAddress.GetSelectedValueString();
            }
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sValue, "V");
            
            string sCurrency = JALRABEXUtility.getBPCurrency(sValue, "V");
            if(sCurrency != "")
                cboCurrency.SetSelectedValue(sCurrency);
            else
                cboCurrency.NullValue();
            cboTerm.SetSelectedValue(JALRABEXUtility.getBPTerms(sValue, "V"));
        }

        /// <summary>
        /// The term description is filled only on user choice, so displaying a document keeps its
        /// stored text.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            txtTerms.Text = JALRABEXUtility.getPayTermName(cboTerm.GetSelectedValueString());
        }

        /// <summary>
        /// The exchange box is disabled for the company currency. On a user choice, the rate for
        /// the document date is fetched and the accounting amounts are recomputed.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {

            string sValue = cboCurrency.GetSelectedValueString();
            if (sValue == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes ||
                cboCurrency.SelectedIndex == -1) return;

            txtExchange.Text = JALRABEXUtility.getExchangeRate(
                sValue, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();
        }

        /// <summary>
        /// Copies the selected terms value straight into the remark box, replacing whatever text
        /// was there.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = cboTerms.GetSelectedValueString();
        }

        private void txtExchange_Enter(object sender, EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }

        /// <summary>
        /// Compares the values numerically against the text saved on Enter, so "1" and "1.00" count
        /// as unchanged and trigger no recalculation.
        /// </summary>
        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal nOldVal = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal nNewVal = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            if (nOldVal == nNewVal) return;
            recalcualteDetail();
        }

        /// <summary>
        /// A rate change affects only the accounting amounts, so only calculateDetailA runs for
        /// each real row before the totals are rebuilt.
        /// </summary>
        private void recalcualteDetail()
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.Index >= grdDetail.RowCount - 1) //new row
                    break;
                JALRABEXUtility.calculateDetailA(
                    dr,
                    sCurrency,
                    JALRABEXConvert.ToDecimal(txtExchange.Text),
                    dtpDate.Value);
            }

            CalculateTotal();
        }

        /// <summary>
        /// Opens the import panel, with amounts formatted for the selected currency, only after a
        /// partner is chosen, because the import queries filter on the partner.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (cboBP.SelectedIndex != -1) { 
                ucImport.sFormat = JALRABEXUtility.getDecimalFormat(cboCurrency.GetSelectedValueString());
                ucImport.Clear();
                JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport , false);
            }
            else
                JALRABEXUtility.ShowMessage("IMPORT_NO_VENDOR");
        }

        /// <summary>
        /// Makes the totals grid display-only by turning its editing text box read-only.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is TextBox)) return;

            TextBox tbx = (e.Control as TextBox);
            tbx.ReadOnly = true;
        }

        /// <summary>
        /// Double-clicking a UOM code cell on a row with an item opens the UOM selector, and a
        /// chosen code is applied through setDetailUOM. Header clicks, with a row index below 0,
        /// are ignored.
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            string sItem = grdDetail.Rows[e.RowIndex].Cells["DetailItem"].GetSelectedValueString();
            string sColName = grdDetail.Columns[e.ColumnIndex].Name;
            if (sItem == "") return;
            switch (sColName)            
            {
                case "DetailUOMCode":
                    frmUOMSelector frmU = new frmUOMSelector(sItem);
                    DialogResult frmResultU = frmU.ShowDialog();
                    if (frmResultU == DialogResult.OK)
                    {
                        grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frmU.sUOMCode;
                        setDetailUOM(e.RowIndex);
                    }
                    break;
            }
        }

        /// <summary>
        /// In the UOM code column, Insert opens the selector and Delete clears the code, each
        /// followed by setDetailUOM. Rows without an item are ignored.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            int _iCol = grdDetail.SelectedCells[0].ColumnIndex;
            int _iRow = grdDetail.SelectedCells[0].RowIndex;
            string sItem = grdDetail.Rows[_iRow].Cells["DetailItem"].GetSelectedValueString();
            if (sItem == "") return;
            if(grdDetail.Columns[_iCol].Name == "DetailUOMCode")
            {
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector frmU = new frmUOMSelector(sItem);
                    DialogResult frmResultU = frmU.ShowDialog();
                    if (frmResultU == DialogResult.OK)
                    {
                        grdDetail.Rows[_iRow].Cells[_iCol].Value = frmU.sUOMCode;
                        setDetailUOM(_iRow);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    grdDetail.Rows[_iRow].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(_iRow);
                }
            }
        }

        /// <summary>
        /// Applies the row's UOM through the shared helper. Only when it reports a change are the
        /// price and amounts recomputed and the totals refreshed.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            bool isSet = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!isSet) return;

            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurrency);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCurrency, nExchange, dtpDate.Value);
            CalculateTotal();
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the event handlers used above. tpgDetail and toolTip are
        /// not declared in this non-partial class, so they come from JALRABEXFormBase. Grid columns
        /// are always looked up by name, so their order here affects only the display.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            this.reportViewer = new ccReportViewer();
            this.tabDocu = new ccTabControl();
            this.pgDetails = new TabPage();
            this.grdTotal = new DataGridView();
            this.cTitle = new DataGridViewTextBoxColumn();
            this.cTAmount = new DataGridViewTextBoxColumn();
            this.ucGridCtrl = new ucGridControl();
            this.ucImport = new ucDocuImportNew();
            this.pDocu = new Panel();
            this.cboTerm = new ccComboBox();
            this.txtNum = new ccTextBox();
            this.lblTerms = new Label();
            this.txtRef = new ccTextBox();
            this.txtTerms = new ccTextBox();
            this.lblCurrency = new Label();
            this.btnImportDocu = new Button();
            this.cboAddress = new ccComboBox();
            this.dtpDate = new ccDateTimePicker();
            this.lblNum = new Label();
            this.lblSubject = new Label();
            this.txtExchange = new ccTextBox();
            this.lblRef = new Label();
            this.lblCustomer = new Label();
            this.txtSubject = new ccTextBox();
            this.cboEmployee = new ccComboBox();
            this.lblDate = new Label();
            this.lblExchange = new Label();
            this.cboBP = new ccComboBox();
            this.chkInclusive = new ccCheckBox();
            this.lblEmployee = new Label();
            this.cboCurrency = new ccComboBox();
            this.grdDetail = new ccDataGridView();
            this.DetailLine = new DataGridViewTextBoxColumn();
            this.DetailSN = new DataGridViewTextBoxColumn();
            this.DetailItem = new ccComboBoxColumn();
            this.DetailLot = new DataGridViewTextBoxColumn();
            this.DetailDescription = new DataGridViewTextBoxColumn();
            this.DetailQty = new DataGridViewTextBoxColumn();
            this.DetailPrice = new DataGridViewTextBoxColumn();
            this.DetailTPrice = new DataGridViewTextBoxColumn();
            this.DetailUOMCode = new DataGridViewTextBoxColumn();
            this.DetailUOM = new DataGridViewTextBoxColumn();
            this.DetailTax = new ccComboBoxColumn();
            this.DetailTAmt = new DataGridViewTextBoxColumn();
            this.DetailTGst = new DataGridViewTextBoxColumn();
            this.DetailTTotal = new DataGridViewTextBoxColumn();
            this.DetailAAmt = new DataGridViewTextBoxColumn();
            this.DetailAGst = new DataGridViewTextBoxColumn();
            this.DetailATotal = new DataGridViewTextBoxColumn();
            this.DetailJob = new ccComboBoxColumn();
            this.DetailWarehouse = new ccComboBoxColumn();
            this.DetailLocation = new ccComboBoxColumn();
            this.DetailRefNum = new DataGridViewTextBoxColumn();
            this.DetailRefLine = new DataGridViewTextBoxColumn();
            this.DetailRemark = new DataGridViewTextBoxColumn();
            this.cboTerms = new ccComboBox();
            this.lblRemark = new Label();
            this.txtRemark = new ccTextBox();
            this.pgProperties = new TabPage();
            this.ucDocuProperties = new ucDocuProperties();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
            this.pDocu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reportViewer.IsAllowExportExcel = true;
            this.reportViewer.LocalReport.EnableExternalImages = true;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowContextMenu = false;
            this.reportViewer.ShowCredentialPrompts = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ShowPromptAreaButton = false;
            this.reportViewer.ShowRefreshButton = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new System.Drawing.Size(456, 573);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.Visible = false;
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.tabDocu);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);
            // 
            // tabDocu
            // 
            this.tabDocu.Alignment = TabAlignment.Right;
            this.tabDocu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabDocu.Controls.Add(this.pgDetails);
            this.tabDocu.Controls.Add(this.pgProperties);
            this.tabDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDocu.Location = new System.Drawing.Point(3, 3);
            this.tabDocu.Multiline = true;
            this.tabDocu.Name = "tabDocu";
            this.tabDocu.SelectedIndex = 0;
            this.tabDocu.Size = new System.Drawing.Size(977, 570);
            this.tabDocu.TabIndex = 0;
            // 
            // pgDetails
            // 
            this.pgDetails.Controls.Add(this.grdTotal);
            this.pgDetails.Controls.Add(this.ucGridCtrl);
            this.pgDetails.Controls.Add(this.ucImport);
            this.pgDetails.Controls.Add(this.pDocu);
            this.pgDetails.Controls.Add(this.grdDetail);
            this.pgDetails.Controls.Add(this.cboTerms);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // grdTotal
            // 
            this.grdTotal.AllowUserToAddRows = false;
            this.grdTotal.AllowUserToDeleteRows = false;
            this.grdTotal.AllowUserToResizeColumns = false;
            this.grdTotal.AllowUserToResizeRows = false;
            this.grdTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.grdTotal.BackgroundColor = System.Drawing.Color.White;
            this.grdTotal.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grdTotal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTotal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTotal.Columns.AddRange(new DataGridViewColumn[] {
            this.cTitle,
            this.cTAmount});
            this.grdTotal.EditMode = DataGridViewEditMode.EditOnEnter;
            this.grdTotal.Location = new System.Drawing.Point(470, 460);
            this.grdTotal.Name = "grdTotal";
            this.grdTotal.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.grdTotal.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grdTotal.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdTotal.Size = new System.Drawing.Size(470, 96);
            this.grdTotal.TabIndex = 90;
            this.grdTotal.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdTotal_EditingControlShowing);
            // 
            // cTitle
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTitle.DefaultCellStyle = dataGridViewCellStyle3;
            this.cTitle.HeaderText = "";
            this.cTitle.Name = "cTitle";
            this.cTitle.ReadOnly = true;
            this.cTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cTitle.Width = 330;
            // 
            // cTAmount
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.cTAmount.HeaderText = "";
            this.cTAmount.Name = "cTAmount";
            this.cTAmount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cTAmount.Width = 130;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 230);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 192);
            this.ucGridCtrl.TabIndex = 10;
            // 
            // ucImport
            // 
            this.ucImport.BackColor = System.Drawing.Color.FromArgb(255, 203, 55);
            this.ucImport.BorderStyle = BorderStyle.FixedSingle;
            this.ucImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucImport.Location = new System.Drawing.Point(943, 0);
            this.ucImport.Name = "ucImport";
            this.ucImport.Padding = new Padding(5);
            this.ucImport.Size = new System.Drawing.Size(943, 225);
            this.ucImport.TabIndex = 1;
            // 
            // pDocu
            // 
            this.pDocu.Controls.Add(this.cboTerm);
            this.pDocu.Controls.Add(this.txtNum);
            this.pDocu.Controls.Add(this.lblTerms);
            this.pDocu.Controls.Add(this.txtRef);
            this.pDocu.Controls.Add(this.txtTerms);
            this.pDocu.Controls.Add(this.lblCurrency);
            this.pDocu.Controls.Add(this.btnImportDocu);
            this.pDocu.Controls.Add(this.cboAddress);
            this.pDocu.Controls.Add(this.dtpDate);
            this.pDocu.Controls.Add(this.lblNum);
            this.pDocu.Controls.Add(this.lblSubject);
            this.pDocu.Controls.Add(this.txtExchange);
            this.pDocu.Controls.Add(this.lblRef);
            this.pDocu.Controls.Add(this.lblCustomer);
            this.pDocu.Controls.Add(this.txtSubject);
            this.pDocu.Controls.Add(this.cboEmployee);
            this.pDocu.Controls.Add(this.lblDate);
            this.pDocu.Controls.Add(this.lblExchange);
            this.pDocu.Controls.Add(this.cboBP);
            this.pDocu.Controls.Add(this.chkInclusive);
            this.pDocu.Controls.Add(this.lblEmployee);
            this.pDocu.Controls.Add(this.cboCurrency);
            this.pDocu.Dock = DockStyle.Top;
            this.pDocu.Location = new System.Drawing.Point(3, 3);
            this.pDocu.Name = "pDocu";
            this.pDocu.Size = new System.Drawing.Size(943, 225);
            this.pDocu.TabIndex = 0;
            // 
            // cboTerm
            // 
            this.cboTerm.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboTerm.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboTerm.DropDownWidth = 200;
            this.cboTerm.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTerm.FormattingEnabled = true;
            this.cboTerm.Location = new System.Drawing.Point(100, 116);
            this.cboTerm.Margin = new Padding(3, 4, 3, 4);
            this.cboTerm.Name = "cboTerm";
            this.cboTerm.Size = new System.Drawing.Size(65, 27);
            this.cboTerm.TabIndex = 39;
            this.cboTerm.SelectedIndexChanged += new EventHandler(this.cboTerm_SelectedIndexChanged);
            // 
            // txtNum
            // 
            this.txtNum.AcceptsReturn = true;
            this.txtNum.AcceptsTab = true;
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(690, 11);
            this.txtNum.Margin = new Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(210, 27);
            this.txtNum.TabIndex = 34;
            this.txtNum.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNum.WaterMarkText = "";
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTerms.Location = new System.Drawing.Point(10, 125);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(45, 16);
            this.lblTerms.TabIndex = 56;
            this.lblTerms.Text = "Terms";
            // 
            // txtRef
            // 
            this.txtRef.AcceptsTab = true;
            this.txtRef.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(690, 49);
            this.txtRef.Margin = new Padding(3, 4, 3, 4);
            this.txtRef.MaxLength = 50;
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(210, 27);
            this.txtRef.TabIndex = 38;
            this.txtRef.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRef.WaterMarkText = "";
            // 
            // txtTerms
            // 
            this.txtTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms.Location = new System.Drawing.Point(171, 116);
            this.txtTerms.Margin = new Padding(3, 4, 3, 4);
            this.txtTerms.MaxLength = 50;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(379, 27);
            this.txtTerms.TabIndex = 40;
            this.txtTerms.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTerms.TextForeColor = System.Drawing.Color.Empty;
            this.txtTerms.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTerms.WaterMarkText = "";
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.Location = new System.Drawing.Point(10, 160);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(59, 16);
            this.lblCurrency.TabIndex = 54;
            this.lblCurrency.Text = "Currency";
            // 
            // btnImportDocu
            // 
            this.btnImportDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportDocu.Location = new System.Drawing.Point(877, 192);
            this.btnImportDocu.Name = "btnImportDocu";
            this.btnImportDocu.Size = new System.Drawing.Size(60, 27);
            this.btnImportDocu.TabIndex = 49;
            this.btnImportDocu.Text = "Import";
            this.toolTip.SetToolTip(this.btnImportDocu, "Import");
            this.btnImportDocu.UseVisualStyleBackColor = true;
            this.btnImportDocu.Click += new EventHandler(this.btnImport_Click);
            // 
            // cboAddress
            // 
            this.cboAddress.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboAddress.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAddress.FormattingEnabled = true;
            this.cboAddress.Location = new System.Drawing.Point(406, 46);
            this.cboAddress.Margin = new Padding(3, 4, 3, 4);
            this.cboAddress.Name = "cboAddress";
            this.cboAddress.Size = new System.Drawing.Size(144, 27);
            this.cboAddress.TabIndex = 36;
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(100, 11);
            this.dtpDate.Margin = new Padding(3, 4, 3, 4);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(125, 27);
            this.dtpDate.TabIndex = 33;
            this.dtpDate.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(592, 19);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(48, 16);
            this.lblNum.TabIndex = 50;
            this.lblNum.Text = "RO No.";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(10, 90);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(51, 16);
            this.lblSubject.TabIndex = 52;
            this.lblSubject.Text = "Subject";
            // 
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchange.Location = new System.Drawing.Point(242, 151);
            this.txtExchange.Margin = new Padding(3, 4, 3, 4);
            this.txtExchange.MaxLength = 20;
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(104, 27);
            this.txtExchange.TabIndex = 45;
            this.txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExchange.TextForeColor = System.Drawing.Color.Empty;
            this.txtExchange.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExchange.WaterMarkText = "";
            this.txtExchange.Enter += new EventHandler(this.txtExchange_Enter);
            this.txtExchange.Leave += new EventHandler(this.txtExchange_Leave);
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRef.Location = new System.Drawing.Point(590, 55);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(66, 16);
            this.lblRef.TabIndex = 51;
            this.lblRef.Text = "Reference";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(10, 55);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(49, 16);
            this.lblCustomer.TabIndex = 46;
            this.lblCustomer.Text = "Vendor";
            // 
            // txtSubject
            // 
            this.txtSubject.AcceptsTab = true;
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(100, 81);
            this.txtSubject.Margin = new Padding(3, 4, 3, 4);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(450, 27);
            this.txtSubject.TabIndex = 37;
            this.txtSubject.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSubject.TextForeColor = System.Drawing.Color.Empty;
            this.txtSubject.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSubject.WaterMarkText = "";
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboEmployee.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(690, 84);
            this.cboEmployee.Margin = new Padding(3, 4, 3, 4);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(210, 27);
            this.cboEmployee.TabIndex = 42;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 44;
            this.lblDate.Text = "Date";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(168, 160);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 16);
            this.lblExchange.TabIndex = 55;
            this.lblExchange.Text = "Exch. Rate";
            // 
            // cboBP
            // 
            this.cboBP.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboBP.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboBP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBP.FormattingEnabled = true;
            this.cboBP.Location = new System.Drawing.Point(100, 46);
            this.cboBP.Margin = new Padding(3, 4, 3, 4);
            this.cboBP.Name = "cboBP";
            this.cboBP.Size = new System.Drawing.Size(300, 27);
            this.cboBP.TabIndex = 35;
            this.cboBP.SelectedIndexChanged += new EventHandler(this.cboBP_SelectedIndexChanged);
            // 
            // chkInclusive
            // 
            this.chkInclusive.AutoSize = true;
            this.chkInclusive.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInclusive.Location = new System.Drawing.Point(690, 160);
            this.chkInclusive.Margin = new Padding(3, 4, 3, 4);
            this.chkInclusive.Name = "chkInclusive";
            this.chkInclusive.Size = new System.Drawing.Size(151, 20);
            this.chkInclusive.TabIndex = 47;
            this.chkInclusive.Text = "Price Inclusive of GST";
            this.chkInclusive.UseVisualStyleBackColor = true;
            this.chkInclusive.Click += new EventHandler(this.chkInclusive_Click);
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployee.Location = new System.Drawing.Point(590, 90);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 53;
            this.lblEmployee.Text = "Employee";
            // 
            // cboCurrency
            // 
            this.cboCurrency.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboCurrency.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(100, 151);
            this.cboCurrency.Margin = new Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(65, 27);
            this.cboCurrency.TabIndex = 43;
            this.cboCurrency.SelectedIndexChanged += new EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new DataGridViewColumn[] {
            this.DetailLine,
            this.DetailSN,
            this.DetailItem,
            this.DetailLot,
            this.DetailDescription,
            this.DetailQty,
            this.DetailPrice,
            this.DetailTPrice,
            this.DetailUOMCode,
            this.DetailUOM,
            this.DetailTax,
            this.DetailTAmt,
            this.DetailTGst,
            this.DetailTTotal,
            this.DetailAAmt,
            this.DetailAGst,
            this.DetailATotal,
            this.DetailJob,
            this.DetailWarehouse,
            this.DetailLocation,
            this.DetailRefNum,
            this.DetailRefLine,
            this.DetailRemark});
            this.grdDetail.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 230);
            this.grdDetail.Margin = new Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 192);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.CellDoubleClick += new DataGridViewCellEventHandler(this.grdDetail_CellDoubleClick);
            this.grdDetail.CellEndEdit += new DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellEnter += new DataGridViewCellEventHandler(this.grdDetail_CellEnter);
            this.grdDetail.CellValueChanged += new DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowsAdded += new DataGridViewRowsAddedEventHandler(this.grdDetail_RowsAdded);
            this.grdDetail.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            this.grdDetail.KeyDown += new KeyEventHandler(this.grdDetail_KeyDown);
            // 
            // DetailLine
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailLine.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailLine.HeaderText = "Line";
            this.DetailLine.MaxInputLength = 10;
            this.DetailLine.Name = "DetailLine";
            this.DetailLine.ReadOnly = true;
            this.DetailLine.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DetailLine.Visible = false;
            // 
            // DetailSN
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailSN.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailSN.HeaderText = "S/N";
            this.DetailSN.MaxInputLength = 5;
            this.DetailSN.Name = "DetailSN";
            this.DetailSN.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailItem
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailItem.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailItem.DropDownWidth = 200;
            this.DetailItem.HeaderText = "Item";
            this.DetailItem.ListItemString = null;
            this.DetailItem.Name = "DetailItem";
            // 
            // DetailLot
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailLot.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailLot.HeaderText = "Lot No.";
            this.DetailLot.MaxInputLength = 10;
            this.DetailLot.Name = "DetailLot";
            this.DetailLot.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 1000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailQty
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DetailQty.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailQty.HeaderText = "Qty";
            this.DetailQty.MaxInputLength = 20;
            this.DetailQty.Name = "DetailQty";
            this.DetailQty.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPrice
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailPrice.HeaderText = "Unit Price";
            this.DetailPrice.MaxInputLength = 20;
            this.DetailPrice.Name = "DetailPrice";
            this.DetailPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTPrice
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailTPrice.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailTPrice.HeaderText = "Price";
            this.DetailTPrice.Name = "DetailTPrice";
            this.DetailTPrice.Visible = false;
            // 
            // DetailUOMCode
            // 
            this.DetailUOMCode.HeaderText = "UOM Code";
            this.DetailUOMCode.Name = "DetailUOMCode";
            this.DetailUOMCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailUOM
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DetailUOM.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailUOM.HeaderText = "UOM";
            this.DetailUOM.MaxInputLength = 20;
            this.DetailUOM.Name = "DetailUOM";
            this.DetailUOM.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTax
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailTax.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailTax.DropDownWidth = 200;
            this.DetailTax.HeaderText = "Tax";
            this.DetailTax.ListItemString = null;
            this.DetailTax.Name = "DetailTax";
            // 
            // DetailTAmt
            // 
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle15;
            this.DetailTAmt.HeaderText = "Amount";
            this.DetailTAmt.MaxInputLength = 20;
            this.DetailTAmt.Name = "DetailTAmt";
            this.DetailTAmt.ReadOnly = true;
            this.DetailTAmt.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTGst
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle16;
            this.DetailTGst.HeaderText = "GST";
            this.DetailTGst.MaxInputLength = 20;
            this.DetailTGst.Name = "DetailTGst";
            this.DetailTGst.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTTotal
            // 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle17;
            this.DetailTTotal.HeaderText = "Total";
            this.DetailTTotal.MaxInputLength = 20;
            this.DetailTTotal.Name = "DetailTTotal";
            this.DetailTTotal.ReadOnly = true;
            this.DetailTTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DetailTTotal.Visible = false;
            // 
            // DetailAAmt
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle18;
            this.DetailAAmt.HeaderText = "Accounting Amount";
            this.DetailAAmt.MaxInputLength = 20;
            this.DetailAAmt.Name = "DetailAAmt";
            this.DetailAAmt.ReadOnly = true;
            this.DetailAAmt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DetailAAmt.Visible = false;
            // 
            // DetailAGst
            // 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle19;
            this.DetailAGst.HeaderText = "Accounting GST";
            this.DetailAGst.MaxInputLength = 20;
            this.DetailAGst.Name = "DetailAGst";
            this.DetailAGst.ReadOnly = true;
            this.DetailAGst.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DetailAGst.Visible = false;
            // 
            // DetailATotal
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle20;
            this.DetailATotal.HeaderText = "Accounting Total";
            this.DetailATotal.MaxInputLength = 20;
            this.DetailATotal.Name = "DetailATotal";
            this.DetailATotal.ReadOnly = true;
            this.DetailATotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DetailATotal.Visible = false;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle21;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailWarehouse
            // 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailWarehouse.DefaultCellStyle = dataGridViewCellStyle22;
            this.DetailWarehouse.DropDownWidth = 200;
            this.DetailWarehouse.HeaderText = "Warehouse";
            this.DetailWarehouse.ListItemString = null;
            this.DetailWarehouse.Name = "DetailWarehouse";
            // 
            // DetailLocation
            // 
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailLocation.DefaultCellStyle = dataGridViewCellStyle23;
            this.DetailLocation.DropDownWidth = 200;
            this.DetailLocation.HeaderText = "Location";
            this.DetailLocation.ListItemString = null;
            this.DetailLocation.Name = "DetailLocation";
            // 
            // DetailRefNum
            // 
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailRefNum.DefaultCellStyle = dataGridViewCellStyle24;
            this.DetailRefNum.HeaderText = "Reference";
            this.DetailRefNum.MaxInputLength = 20;
            this.DetailRefNum.Name = "DetailRefNum";
            this.DetailRefNum.ReadOnly = true;
            this.DetailRefNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailRefLine
            // 
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailRefLine.DefaultCellStyle = dataGridViewCellStyle25;
            this.DetailRefLine.HeaderText = "RefLine";
            this.DetailRefLine.MaxInputLength = 20;
            this.DetailRefLine.Name = "DetailRefLine";
            this.DetailRefLine.ReadOnly = true;
            this.DetailRefLine.Visible = false;
            // 
            // DetailRemark
            // 
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailRemark.DefaultCellStyle = dataGridViewCellStyle26;
            this.DetailRemark.HeaderText = "Remark";
            this.DetailRemark.Name = "DetailRemark";
            this.DetailRemark.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // cboTerms
            // 
            this.cboTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTerms.FormattingEnabled = true;
            this.cboTerms.Location = new System.Drawing.Point(260, 433);
            this.cboTerms.Margin = new Padding(3, 4, 3, 4);
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.Size = new System.Drawing.Size(150, 27);
            this.cboTerms.TabIndex = 5;
            this.cboTerms.SelectedIndexChanged += new EventHandler(this.cboTerms_SelectedIndexChanged);
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 6;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtRemark.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(10, 458);
            this.txtRemark.Margin = new Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 4000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(400, 95);
            this.txtRemark.TabIndex = 6;
            this.txtRemark.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.ucDocuProperties);
            this.pgProperties.Location = new System.Drawing.Point(4, 4);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(949, 562);
            this.pgProperties.TabIndex = 1;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
            // 
            // ucDocuProperties
            // 
            this.ucDocuProperties.Dock = DockStyle.Fill;
            this.ucDocuProperties.Location = new System.Drawing.Point(3, 3);
            this.ucDocuProperties.Name = "ucDocuProperties";
            this.ucDocuProperties.sAddr = "";
            this.ucDocuProperties.sAddr2 = "";
            this.ucDocuProperties.sAddr3 = "";
            this.ucDocuProperties.Size = new System.Drawing.Size(943, 556);
            this.ucDocuProperties.TabIndex = 30;
            // 
            // frmRO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "frmRO";
            this.Text = "Receive Order";
            this.Load += new EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
            this.pDocu.ResumeLayout(false);
            this.pDocu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
