/*
 * Drives the AR "IV" document form: it loads the document list and history, previews reports,
 * edits print properties and resets the entry fields. Form_Load calls FormInit first, which
 * creates BLdocu and wires the import and grid helper controls. It then sets up the base form and
 * shows or locks grid columns according to GST registration and license flags. The base-method
 * overrides share BLdocu and the base form's CurrentId, TranId and LastId. In log mode, CurrentId
 * is the log row and TranId the parent document, so each override picks its id by calling
 * isLogMode().
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using JALRABEX.Utility;
using JALRABEX.BusinessLogic;


namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        #region "Private Attribute"
        /// <summary>
        /// Business object built in FormInit and reused for the grid list, the history list and
        /// report datasets; it must exist before any of those run.
        /// </summary>
        IVBL BLdocu;
        private DataTable dtItem;
        private DataSet dsSimilarRef = new DataSet();
        private IContainer components = null;
        #endregion

        #region "Controls"
        private ccTabControl tabDocu;
        private TabPage pgDetails;
        private Button btnImportDocu;
        private ccDateTimePicker dtpDate;
        private Label lblSubject;
        private Label lblRef;
        private ccTextBox txtRef;
        private ccTextBox txtSubject;
        private Label lblDate;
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
        /// <summary>
        /// Columns are looked up by name in Form_Load and FormInit, so renaming a designer column
        /// makes those lookups return null and throw.
        /// </summary>
        private ccDataGridView grdDetail;
        private ccCheckBox chkInclusive;
        private TabPage pgProperties;
        private Label lblRemark;
        private ccTextBox txtRemark;
        private ccComboBox cboTerms;
        private Label lblTerms;
        private ccTextBox txtTerms;
        private ccComboBox cboTerm;
        private ccDateTimePicker dtpDue;
        private Label lblDue;
        private Panel pDocu;
        private ucDocuImportNew ucImport;
        private ucDocuProperties ucDocuProperties;
        private ccCheckBox chkCash;
        private Label lblMode;
        private ccComboBox cboMode;
        private ucGridControl ucGridCtrl;
        private ccCheckBox chkRecalculate;
        private ccTextBox txtCellDesc;
        private ccCheckBox chkBPInfo;
        /// <summary>
        /// The cAAmount and cLAmount headers and number formats are set at load from the company
        /// currency and the company GST currency.
        /// </summary>
        private DataGridView grdTotal;
        private Button btnImportDetail;
        private DataGridViewTextBoxColumn cTitle;
        private DataGridViewTextBoxColumn cLAmount;
        private DataGridViewTextBoxColumn cAAmount;
        private DataGridViewTextBoxColumn cTAmount;
        private JALRABEX.Utility.Resources.ucPeppol ucPeppol1;
        private DataGridViewTextBoxColumn DetailSN;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAccount;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
        private DataGridViewTextBoxColumn DetailLot;
        private DataGridViewTextBoxColumn DetailDescription;
        private DataGridViewTextBoxColumn DetailQty;
        private DataGridViewTextBoxColumn DetailPrice;
        private DataGridViewTextBoxColumn DetailTPrice;
        private DataGridViewTextBoxColumn DetailUOMCode;
        private DataGridViewTextBoxColumn DetailUOM;
        private DataGridViewTextBoxColumn DetailDiscPct;
        private DataGridViewTextBoxColumn DetailDiscAmt;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailTax;
        private DataGridViewTextBoxColumn DetailTAmt;
        private DataGridViewTextBoxColumn DetailTGst;
        private DataGridViewTextBoxColumn DetailTTotal;
        private DataGridViewTextBoxColumn DetailAAmt;
        private DataGridViewTextBoxColumn DetailAGst;
        private DataGridViewTextBoxColumn DetailATotal;
        private DataGridViewTextBoxColumn DetailLAmt;
        private DataGridViewTextBoxColumn DetailLGst;
        private DataGridViewTextBoxColumn DetailLTotal;
        private DataGridViewTextBoxColumn DetailCost;
        private DataGridViewTextBoxColumn DetailUCost;
        private DataGridViewTextBoxColumn DetailMargin;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailWarehouse;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailLocation;
        private DataGridViewTextBoxColumn DetailRefNum;
        private DataGridViewTextBoxColumn DetailRefLine;
        private DataGridViewTextBoxColumn DetailRefDocu;
        private DataGridViewTextBoxColumn DetailRemark;
        private ccButton btnUpdateResponse;
        private Label label1;
        private Label lblBPInfo;
        #endregion

        #region "Initialisation "
        /// <summary>
        /// Builds only the designer controls; setup that needs data or licenses waits for
        /// Form_Load.
        /// </summary>
        public frmIV()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // FormInit runs before InitialiseFormBase, so BLdocu and the helper controls are ready
            // before the base form is set up.
            FormInit();

            sImportType = "IV";
            InitialiseFormBase("AR", "IV", FormReportTypeEnum.Custom, true, true, true, true, false, "IV");

            btnImportDetail.Visible = JALRABEXLicenseClient.LicenseData.hasImportDetailModule;
            // The tax columns and the inclusive checkbox appear only when the company is
            // GST-registered.
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;
            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;
            // With the multi-UOM license, the UOM code column is shown and both UOM columns are
            // read-only. Without it, the code column is hidden and both columns stay editable.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "IV", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            // The header shows the currency code itself, and the decimal format follows that
            // currency's setting.
            grdTotal.Columns["cAAmount"].HeaderText = CurrentAccess.sCompanyCurrency;
            grdTotal.Columns["cAAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            grdTotal.Columns["cLAmount"].HeaderText = CurrentAccess.sCompanyGstCurrency;
            grdTotal.Columns["cLAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Bound to the public connection, like every business object this form creates.
            BLdocu = new IVBL(CurrentAccess.cnPublic);

            ucImport.InitialiseControl(this, true, this.Name, "IV", CurrentAccess.SystemColor);
            ucGridCtrl.InitaliseControl(this, "IV");

            // string.Concat turns a DBNull setting into an empty string. When auto-serial is on,
            // users cannot type serial numbers.
            if (JALRABEXUtility.isAutoSerial(string.Concat(CurrentAccess.drSystemDefault["sIVOtherProperties"])))
                grdDetail.Columns["DetailSN"].ReadOnly = true;

            DisplayString = "Invoice";
        }

        #endregion

        #region "Base Method Implementation"

        protected override void LoadTransationGridList()
        {
            String sSearchString = "";

            // A drill-down filters on LastId once; clearing the flag makes the next load use the
            // normal search filter.
            if (bDrillDown)
            {
                sSearchString = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
            {
                sSearchString = getSearchWhere(sSearchString);
            };

            // The optional-column flags come from the base form. The rows land in
            // BLdocu.dtGridList, which FillGrdList shows with false, unlike the history list.
            bool bAmount = hasAmountColumn();
            bool bDetail = hasDetail();
            bool bEmployee = hasEmployee();
            bool bAddress = hasAddress();
            bool bRefAddress1 = hasRefAddr1();
            bool bRefAddress2 = hasRefAddr2();
            BLdocu.loadDsGridList(sSearchString, false, bAmount, bDetail, bEmployee, bAddress, bRefAddress1, bRefAddress2);

            FillGrdList(BLdocu.dtGridList, false);
        }

        protected override void LoadHistroyGridList()
        {
            // The log list is loaded after LoadByPK, so it reflects the record just loaded into
            // BLdocu.
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        protected override void ReportShow()
        {
            // The base report handling runs first. The document report is built only in preview
            // mode and only for a saved record (CurrentId not 0).
            base.ReportShow();

            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            string sFormat = "";
            string sLayoutPath = "";
            bool bForeignCurrency = false;
            bool bSalesPerson = false;
            bool bProjectNo = false;
            bool bHasAddress = false;
            string sReportkey = "";

            // Printing is enabled by default; the non-log branch may turn it off again.
            setReportViewerPrint(true);

            DataSet ds;
            List<string> lstParameter;
            string sCurrency;
            if (isLogMode())
            {
                // In log mode the layout and properties come from the parent document (TranId),
                // while the detail data and currency come from the log row (CurrentId).
                JALRABEX.BusinessLayer.IV BL = new BusinessLayer.IV(CurrentAccess.cnPublic);
                BL.LoadByPK(TranId);

                BusinessLayer.IV_Log BLLog = new BusinessLayer.IV_Log(CurrentAccess.cnPublic);
                BLLog.LoadByPK(CurrentId);

                // The out parameters give the layout path, the format passed to dsReportDetail,
                // and flags that later shape the report parameters and the column swap.
                JALRABEXReportTemplateWriter.LoadReportDocument("IV", string.Concat(CurrentAccess.drSystemDefault["sIVDocuProperties"]), BL.sIVDocuProperties, PrintProperties, bRecreateReport, out sLayoutPath, out sFormat, out bForeignCurrency, out bSalesPerson, out bProjectNo, out bHasAddress, out sReportkey);
                ds = BLdocu.dsReportDetail(BLLog, "IV", sFormat);
                lstParameter = BLdocu.ReportParameterList(BLLog, ds, sLayoutPath);
                sCurrency = BLLog.sCurrencyCode;
            }
            else
            {
                JALRABEX.BusinessLayer.IV BL = new BusinessLayer.IV(CurrentAccess.cnPublic);
                BL.LoadByPK(CurrentId);
                // A document flagged isPrintLH has history turned off and printing disabled in the
                // viewer.
                HasHistory = !BL.isPrintLH;
                setReportViewerPrint(!BL.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument("IV", string.Concat(CurrentAccess.drSystemDefault["sIVDocuProperties"]), BL.sIVDocuProperties, PrintProperties, bRecreateReport, out sLayoutPath, out sFormat, out bForeignCurrency, out bSalesPerson, out bProjectNo, out bHasAddress, out sReportkey);
                ds = BLdocu.dsReportDetail(BL, "IV", sFormat);
                lstParameter = BLdocu.ReportParameterList(BL, ds, sLayoutPath);
                sCurrency = BL.sCurrencyCode;
            }

            //Filter remark to only print active; and copy service status into quantity (treat as qty)
            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);


            if (bHasAddress)
            {
                // Any failed rename, such as a missing column, is swallowed so the report still
                // loads.
                try
                {
                    //data is always in incGst mode, if the document exclGst; swap the data around
                    ds.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    // Each pair is swapped through a temporary "_1" name, because a DataTable
                    // cannot hold two columns with the same name. For example, DetailPrice becomes
                    // DetailPrice_1, DetailPriceIncGst becomes DetailPrice, then DetailPrice_1
                    // becomes DetailPriceIncGst.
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
                { }
            }
            // The Preview form state overrides whatever report key the template returned.
            if (FormState == FormStateEnum.Preview)
                sReportkey = "PreviewIV";
            // The dataset is passed under the name "jalrabexDetail_dtDetail". The sales-person
            // flag is negated when the parameter list is built.
            LoadReportViewer(sReportkey, ds, "jalrabexDetail_dtDetail", sLayoutPath, JALRABEXReportLayout.GetDocumentParameter(lstParameter, sCurrency, bForeignCurrency, !bSalesPerson, bProjectNo));
        }

        protected override void SetProperties()
        {
            // The stored property XML comes from the parent document in log mode and from the
            // current document otherwise.
            String sDocuXML = "";

            if (isLogMode())
            {
                JALRABEX.BusinessLayer.IV BL = new BusinessLayer.IV(CurrentAccess.cnPublic);
                BL.LoadByPK(TranId);
                sDocuXML = BL.sIVDocuProperties;
            }
            else
            {
                JALRABEX.BusinessLayer.IV BL = new BusinessLayer.IV(CurrentAccess.cnPublic);
                BL.LoadByPK(CurrentId);
                sDocuXML = BL.sIVDocuProperties;
            }

            // The dialog gets the system-wide default properties as well as this document's XML.
            frmDocuProperty dlg = new frmDocuProperty(string.Concat(CurrentAccess.drSystemDefault["sIVDocuProperties"]), "IV", false, false, sDocuXML);

            // On Cancel, neither the print properties nor the stored XML change.
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            // PrintProperties is replaced on every confirmed dialog, but the document row is
            // written only when the dialog reports updateProperties.
            PrintProperties = dlg.PropertyXML;
            if (dlg.updateProperties) UpdateProperties(dlg.DocuXML);
        }

        protected override void UpdateProperties(string sXml)
        {
            String strSql;
            // Single quotes are doubled so the XML fits inside the quoted SQL literal, and a null
            // argument becomes an empty string.
            String sSafeXml = (sXml ?? "").Replace("'", "''");
            if (isLogMode())
                strSql = "Update jalrabexIV SET sIVDocuProperties = '" + sSafeXml + "' WHERE iIV_id = " + TranId.ToString();
            else
                strSql = "Update jalrabexIV SET sIVDocuProperties = '" + sSafeXml + "' WHERE iIV_id = " + CurrentId.ToString();

            JALRABEXUtility.executeSqlQuery(strSql);
        }

        protected override void FormClear()
        {
            // Defaults come from the system default row; string.Concat turns DBNull values into
            // empty text.
            DataRow dr = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            txtNum.Text = "";
            JALRABEXCombobox.NullValue(cboBP);
            // The address list is reloaded with an empty BP key before it is cleared, so it does
            // not keep the previous partner's addresses.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);
            txtSubject.Text = string.Concat(dr["sIVSubject"]);
            txtRef.Text = string.Concat(dr["sIVRef"]);
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";
            // The due date starts equal to the document date.
            dtpDue.Value = dtpDate.Value;
            JALRABEXCombobox.NullValue(cboEmployee);
            // Non-cash documents start in the company currency at rate 1.
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtRemark.Text = string.Concat(dr["sIVRemark"]);
            chkInclusive.Checked = false;
            chkCash.Checked = JALRABEXConvert.ToBoolean(dr["isIVCash"]);
            // For cash documents, the payment mode comes from the defaults, the currency follows
            // that mode, and the rate is looked up for the document date.
            if (chkCash.Checked)
            {
                JALRABEXCombobox.SetSelectedValue(cboMode, string.Concat(dr["sIVMode"]));
                String sCurrency = JALRABEXUtility.getModeCurrency(string.Concat(dr["sIVMode"]));
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency);
                // The format keeps up to six decimals and groups thousands, so 1250 shows as
                // "1,250" and 1.3456 as "1.3456".
                txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
            }
            else
            {
                JALRABEXCombobox.NullValue(cboMode);
            }

            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.LoadData(false);
            // Rows are cleared before CalculateTotal, so the totals grid is recalculated with no
            // detail lines.
            grdDetail.Rows.Clear();
            CalculateTotal();
            chkRecalculate.Checked = false;
            // In cash mode the mode combo is editable and the currency is locked, since the
            // currency is taken from the mode.
            cboMode.Enabled = chkCash.Checked;
            cboCurrency.Enabled = !(chkCash.Checked);

            // The main menu is refreshed after the reset.
            CurrentApp.fMain.RefreshMainMenu();
        }
        #endregion
    }
}
