/*
 * Edits one quotation at a time: header fields, a grid of line items, and a small totals grid,
 * built on the JALRABEXFormBase document lifecycle through protected overrides. Form_Load calls
 * FormInit to create BLdocu, the business object shared by every step. FormClear resets controls
 * for a new document, FormShow copies a loaded BLdocu into the controls, and FormValidate checks
 * the entries. FormMoveToDataClass copies the controls back into BLdocu, and ItemInsert or
 * ItemUpdate then persist whatever it last copied, holding a database token while they do. Grid
 * events recalculate each edited line through JALRABEXUtility and call CalculateTotal, while the
 * FormDisplay flag stops those handlers from reacting to values the code writes itself.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Collections.Generic;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmQO : JALRABEXFormBase , IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Single business object for the open quotation, holding header properties and DtlList.
        /// FormShow and the Item* methods load it, FormMoveToDataClass fills it, and the
        /// transaction calls persist it, so every step works on this one shared instance.
        /// </summary>
        private QOBL BLdocu;
        DataSet dsSimilarRef = new DataSet();

        /// <summary>
        /// Builds only the designer controls; BLdocu, the combo lists and the license-dependent
        /// settings are set up later in Form_Load.
        /// </summary>
        public frmQO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit runs before InitialiseFormBase, so BLdocu and the grid control already exist
        /// when the base initialisation starts. The wait cursor covers the whole setup and is reset
        /// at the end.
        /// </summary>
        private void Form_Load(Object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("QO", "QO", JALRABEXFormBase.FormReportTypeEnum.Custom, true, false, true, true, false, "QO");

            // The Excel import button depends on the license, and the GST-inclusive checkbox is
            // shown only for GST-registered companies.
            btnImportDetail.Visible = JALRABEXLicenseClient.LicenseData.hasImportDetailModule;
            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

            // With the multi-UOM license, the UOM code column is shown but read-only and the UOM
            // text is read-only too; codes are then chosen through frmUOMSelector (double-click or
            // Insert key). Without that license the code column is hidden and the UOM text can be
            // typed.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            // Sets up the Properties tab for "QO" documents and its attachment list keyed by this
            // form's name.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "QO", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates BLdocu on the shared connection and binds the grid side control to this form,
        /// which implements the grid-control interface.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new JALRABEX.BusinessLogic.QOBL(CurrentAccess.cnPublic);
            ucGridCtrl.InitaliseControl(this, "QO");
            // When the QO settings enable auto serial numbering, S/N is locked because
            // FormMoveToDataClass renumbers it through updateAutoSerial just before saving.
            if (JALRABEXUtility.isAutoSerial(CurrentAccess.drSystemDefault["sQOOtherProperties"] + ""))
                grdDetail.Columns["DetailSN"].ReadOnly = true;

            DisplayString = "Quotation";
        }

        /// <summary>
        /// Builds the filter for the document list. A drill-down uses LastId exactly once (LastId
        /// 42 gives " WHERE Id = 42") and clears the flag, so the next refresh goes back to the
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
                sWhere = getSearchWhere(sWhere);

            // Each base helper answers whether an optional list column is requested; the answers
            // decide which extra columns loadDsGridList fetches into dtGridList.
            bool isPrintAmountColumn = hasAmountColumn();
            bool isPrintDetail = hasDetail();
            bool isSubTotal = hasEmployee();
            bool isPrintAddress = hasAddress();
            bool isPrintRefAddr1 = hasRefAddr1();
            bool isPrintRefAddr2 = hasRefAddr2();
            BLdocu.loadDsGridList(sWhere, isPrintAmountColumn, isPrintDetail, isSubTotal, isPrintAddress, isPrintRefAddr1, isPrintRefAddr2);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Loads the current document first, then its log entries into the same dtGridList, and
        /// shows them in history mode.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Stops after the base work unless a preview is requested and a document is selected
        /// (CurrentId 0 means none).
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            string sFormat = "";
            string sRunCode = "";
            bool isSplitPage = false;
            bool isExclusiveOnly = false;
            bool isInclusiveOnly = false;
            bool isInclusiveAmount = false;
            string sPreview = "";

            DataSet ds;
            List<string> para;
            string sCurrency;
            // In log mode CurrentId is the log record and TranId the live document: print
            // properties come from the live QO, while report data and currency come from the
            // logged version.
            if (isLogMode())
            {
                QO Doc = new QO( CurrentAccess.cnPublic );
                Doc.LoadByPK(TranId);
                QO_Log DocLog = new QO_Log(CurrentAccess.cnPublic);
                DocLog.LoadByPK(CurrentId);
                // Merges the system default QO properties, the document's own properties and any
                // session PrintProperties, and returns the template format, run code, page split
                // and GST display flags through the out parameters.
                JALRABEXReportTemplateWriter.LoadReportDocument("QO",
                    CurrentAccess.drSystemDefault["sQODocuProperties"] + "", Doc.sQODocuProperties, PrintProperties,
                    bRecreateReport, out sFormat, out sRunCode, out isSplitPage, out isExclusiveOnly,
                    out isInclusiveOnly, out isInclusiveAmount, out sPreview);
                ds = BLdocu.dsReportDetail(DocLog, "QO", sRunCode);
                para = BLdocu.ReportParameterList(DocLog, ds, sFormat);
                sCurrency = DocLog.sCurrencyCode;
            }
            else
            {
                QO Doc = new QO( CurrentAccess.cnPublic );
                Doc.LoadByPK(CurrentId);
                JALRABEXReportTemplateWriter.LoadReportDocument("QO",
                    CurrentAccess.drSystemDefault["sQODocuProperties"] + "", Doc.sQODocuProperties, PrintProperties,
                    bRecreateReport, out sFormat, out sRunCode, out isSplitPage, out isExclusiveOnly,
                    out isInclusiveOnly, out isInclusiveAmount, out sPreview);
                ds = BLdocu.dsReportDetail(Doc, "QO", sRunCode);
                para = BLdocu.ReportParameterList(Doc, ds, sFormat);
                sCurrency = Doc.sCurrencyCode;
            }
            // Filters remark rows in the report dataset before printing.
            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

            // For GST-inclusive printing, swaps each exclusive column with its IncGst column so
            // templates that read DetailPrice, DetailAmount and DetailDiscountTotal print
            // inclusive values. Each swap goes through a temporary "_1" name because two columns
            // in one DataTable cannot share a name. If a named column is absent, the exception is
            // swallowed and the renames done so far remain.
            if (isInclusiveAmount)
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
                catch { }
            }

            // A form in Preview state always uses the "PreviewQO" template, whatever the
            // properties chose.
            if (FormState == FormStateEnum.Preview)
                sPreview = "PreviewQO";

            // Renders the detail table under the dataset name the templates bind to; the exclusive
            // flag is passed inverted, as the parameter builder expects.
            LoadReportViewer(sPreview, ds, "jalrabexDetail_dtDetail", sFormat,
                JALRABEXReportLayout.GetDocumentParameter(para, sCurrency, isSplitPage, !isExclusiveOnly, isInclusiveOnly));
        }

        /// <summary>
        /// Opens the property dialog on the live document's XML (TranId in log mode, CurrentId
        /// otherwise). Cancel changes nothing; otherwise the chosen properties apply to this
        /// session's printing, and they are written to the database only when the dialog asks for
        /// it.
        /// </summary>
        protected override void SetProperties()
        {
            string sDocuXml = "";
            if (isLogMode())
            {
                QO docu = new QO(CurrentAccess.cnPublic);
                docu.LoadByPK(TranId);
                sDocuXml = docu.sQODocuProperties;
            }
            else
            {
                QO docu = new QO(CurrentAccess.cnPublic);
                docu.LoadByPK(CurrentId);
                sDocuXml = docu.sQODocuProperties;
            }
            frmDocuProperty frmPrties = new frmDocuProperty(CurrentAccess.drSystemDefault["sQODocuProperties"] + "", "QO", false, false, sDocuXml);
            if (frmPrties.ShowDialog() == DialogResult.Cancel)
                return;

            PrintProperties = frmPrties.PropertyXML;
            if (frmPrties.updateProperties)
                UpdateProperties(frmPrties.DocuXML);
        }

        /// <summary>
        /// Saves the properties XML on the live document row, the TranId one when a log entry is on
        /// screen. The XML is quote-escaped through sqlText before being concatenated into the
        /// statement.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sql;
            if (isLogMode())
                sql = "Update jalrabexQO SET sQODocuProperties = '" + sqlText(sXml) + "' WHERE iQO_id = " + TranId.ToString();
            else
                sql = "Update jalrabexQO SET sQODocuProperties = '" + sqlText(sXml) + "' WHERE iQO_id = " + CurrentId.ToString();
            JALRABEXUtility.executeSqlQuery(sql);
        }

        /// <summary>
        /// Doubles each single quote for use inside a SQL string literal and turns null into an
        /// empty string, for example O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Resets every control for a new quotation, taking defaults from the system-default row;
        /// "+ \"\"" turns a DBNull default into an empty string and ToBoolean falls back to false.
        /// </summary>
        protected override void FormClear()
        {
            DataRow dr = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();

            JALRABEXCombobox.NullValue(cboBP);
            // The address list is reloaded with no business partner before being cleared, so no
            // locations of a previous customer stay selectable.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);

            txtNum.Text = "";
            // Revision numbers are two-digit strings and start at "00".
            txtRevise.Text = "00";
            txtRef.Text = dr["sQORef"] + "";

            txtRef.BackColor = Color.White;
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";
            JALRABEXCombobox.NullValue(cboEmployee);

            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";

            txtSubject.Text = dr["sQOSubject"] + "";
            txtRemark.Text = dr["sQORemark"] + "";
            chkContract.Checked = JALRABEXConvert.ToBoolean(dr["isQOContract"], false);
            chkApproved.Checked = JALRABEXConvert.ToBoolean(dr["isQOApproved"], false);
            chkClose.Checked = JALRABEXConvert.ToBoolean(dr["isQOClose"], false);
            chkInvoice.Checked = JALRABEXConvert.ToBoolean(dr["isQOInvoice"], false);
            chkInclusive.Checked = false;

            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            // Clearing the grid and recalculating leaves the totals grid in step with the empty
            // detail.
            grdDetail.Rows.Clear();
            CalculateTotal();
        }

        /// <summary>
        /// Loads the document by id, or its log entry, then copies every header field, the
        /// properties panel and the lines into the controls. Import is not supported and returns
        /// false before anything is displayed.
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
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            dtpDate.Text = BLdocu.dtQODate;

            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            // The location list depends on the partner, so it is reloaded for sBPCode before the
            // stored location is selected.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);

            txtNum.Text = BLdocu.sQONum;
            txtRevise.Text = BLdocu.sQORevise;
            txtRef.Text = BLdocu.sQORef;
            txtRef.BackColor = Color.White;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sQOPayTerm);
            txtTerms.Text = BLdocu.sQOTerms;

            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);

            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // The format drops trailing zeros and keeps up to six decimals, for example 1.35 shows
            // as "1.35" and 1234.5 as "1,234.5".
            txtExchange.Text = BLdocu.nQOExchange.ToString("#,##0.######");
            txtSubject.Text = BLdocu.sQOSubject;
            txtRemark.Text = BLdocu.sQORemark;
            chkApproved.Checked = BLdocu.isQOApproved;
            chkClose.Checked = BLdocu.isQOClose;
            chkInclusive.Checked = BLdocu.isQOInclusive;
            chkInvoice.Checked = BLdocu.isQOInvoice;
            chkContract.Checked = BLdocu.isQOContract;

            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sQOComment, 
                BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            // Attachments are looked up by quotation number and can be changed only in normal
            // view, not for a log entry.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sQONum, FormShowType == FormShowTypeEnum.Normal);

            // Money columns use the currency's own decimal format, while quantity, unit price and
            // discount percent use fixed formats.
            string DG = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);

            // Row auto-sizing is turned off during the bulk fill so rows are not re-measured after
            // each cell write, and it is restored after the loop.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();

            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                // Rows.Add places each row before the new-row placeholder, so grid row i always
                // matches DtlList[i].
                grdDetail.Rows.Add();
                grdDetail.Rows[i].Cells["DetailLine"].Value = BLdocu.DtlList[i].iQODtlLine;
                grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sQODtlSN;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailItem"], BLdocu.DtlList[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sQODtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = BLdocu.DtlList[i].nQODtlQty.ToString("#,##0.######");
                // Unit price keeps at least two and up to six decimals, for example 12.5 becomes
                // "12.50" and 0.123456 stays "0.123456".
                grdDetail.Rows[i].Cells["DetailPrice"].Value = BLdocu.DtlList[i].nQODtlPrice.ToString("#,##0.00####");
                // The hidden "price before discount" column holds the stored line amount in the
                // currency format.
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = BLdocu.DtlList[i].nQODtlAmount.ToString(DG);
                if( JALRABEXLicenseClient.LicenseData.hasMultiUOM )
                    grdDetail.Rows[i].Cells["DetailUOMCode"].Value = BLdocu.DtlList[i].sUOMCode;
                grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sQODtlUOM;
                grdDetail.Rows[i].Cells["DetailDiscPct"].Value = BLdocu.DtlList[i].nQODtlDiscPct.ToString("#,##0.00");
                grdDetail.Rows[i].Cells["DetailDiscAmt"].Value = BLdocu.DtlList[i].nQODtlDiscAmt.ToString(DG);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nQODtlTAmt.ToString(DG);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nQODtlTGst.ToString(DG);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nQODtlTTotal.ToString(DG);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
                grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sQODtlRemark;
                // Styles the row according to the remark-item flag saved with the line.
                setGridRowRemark(grdDetail.Rows[i], BLdocu.DtlList[i].isQOItemRemark);
                // Locks or unlocks the tax and GST cells of the row according to its current tax
                // selection.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);
            }
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            CalculateTotal();

            return true;
        }

        /// <summary>
        /// An empty type reloads every list (customers "C", pay terms, employees, currencies,
        /// terms, and the item, output-tax and job columns). A named type reloads only that list;
        /// for header combos the selected code is saved and restored because reloading clears the
        /// selection.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sValue;
            switch (sType)
            {
                case "": //reload all combobox for new, edit, search or refresh
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;

                case "BP":
                    if (cboBP.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
            }
        }

        /// <summary>
        /// Checks run in order and the first failure stops the save. The message helper's return
        /// value becomes the result for a missing partner.
        /// </summary>
        protected override bool FormValidate()
        {
            if (cboBP.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");

            // The reference check is driven by the isQOCheckRef setting and receives the table,
            // reference column, current reference and current number; a false result stops the
            // save.
            if (!JALRABEXUtility.allowSimilarRef("isQOCheckRef", "jalrabexQO", "sQORef", txtRef.Text, "sQONum", txtNum.Text))
                return false;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            // Line amounts and GST are checked against the document date, currency, exchange rate
            // and inclusive flag before saving.
            if (!JALRABEXUtility.checkItemAmountDifference("QO", grdDetail,
                dtpDate.Value, sCurrency, nExch, chkInclusive.Checked))
                return false;

            if (!JALRABEXUtility.checkGstDifference("QO", grdDetail,
                dtpDate.Value, sCurrency, nExch, chkInclusive.Checked))
                return false;

            if (!JALRABEXUtility.checkDefaultTax(grdDetail))
                return false;

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
            // The credit limit is a soft check: the user can continue past it with Yes.
            if (!JALRABEXUtility.validateWithinCreditLimit(sBP, grdDetail, "", ""))
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("The customer's credit limit has already exceed. Do you want to continue?", "Credit Limit"))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Copies every control into BLdocu ready for tranInsert or tranUpdate. Serial numbers are
        /// renumbered first so the S/N cells read below already hold their final values.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sQOOtherProperties"] + "");

            // Insert audit fields are set only while adding; the last-update pair is stamped on
            // every save.
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtQODate = dtpDate.Text;
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sQONum = txtNum.Text;
            BLdocu.sQORevise = txtRevise.Text;
            BLdocu.sQORef = txtRef.Text;
            BLdocu.sQOPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sQOTerms = txtTerms.Text;
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nQOExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.sQOSubject = txtSubject.Text;
            BLdocu.sQORemark = txtRemark.Text;
            BLdocu.isQOApproved = chkApproved.Checked;
            BLdocu.isQOClose = chkClose.Checked;
            BLdocu.isQOInclusive = chkInclusive.Checked;
            BLdocu.isQOContract = chkContract.Checked;
            BLdocu.isQOInvoice = chkInvoice.Checked;
            // A saved quotation is never flagged void from this form.
            BLdocu.isQOVoid = false;
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3; 
            BLdocu.sQOComment = ucDocuProperties.sComment;

            // detail
            BLdocu.DtlList.Clear();
            // The placeholder new row is skipped; it is always last, so dr.Index of each real row
            // equals the next DtlList position. For example, three real rows fill DtlList[0] to
            // DtlList[2].
            foreach( DataGridViewRow dr in grdDetail.Rows )
            {
                if (dr.IsNewRow)
                    continue;

                BLdocu.DtlList.Add(new QOBL.DtlBO());

                // DetailLine carries the stored line id; rows added in the form, or zeroed by
                // ItemCopy, carry 0.
                BLdocu.DtlList[dr.Index].iQODtlLine = JALRABEXConvert.ToInt32(dr.Cells["DetailLine"].Value);
                BLdocu.DtlList[dr.Index].sQODtlSN = dr.Cells["DetailSN"].Value + "";
                BLdocu.DtlList[dr.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailItem"]);
                BLdocu.DtlList[dr.Index].sQODtlDescription = dr.Cells["DetailDescription"].Value + "";
                BLdocu.DtlList[dr.Index].nQODtlQty = JALRABEXConvert.ToDecimal( dr.Cells["DetailQty"].Value);
                BLdocu.DtlList[dr.Index].nQODtlPrice = JALRABEXConvert.ToDecimal(dr.Cells["DetailPrice"].Value);
                // The hidden before-discount column is saved as the line amount, the reverse of
                // FormShow.
                BLdocu.DtlList[dr.Index].nQODtlAmount = JALRABEXConvert.ToDecimal(dr.Cells["DetailTPrice"].Value);
                if( JALRABEXLicenseClient.LicenseData.hasMultiUOM )
                    BLdocu.DtlList[dr.Index].sUOMCode = dr.Cells["DetailUOMCode"].Value + "";
                BLdocu.DtlList[dr.Index].sQODtlUOM = dr.Cells["DetailUOM"].Value + "";
                BLdocu.DtlList[dr.Index].nQODtlDiscPct = JALRABEXConvert.ToDecimal(dr.Cells["DetailDiscPct"].Value);
                BLdocu.DtlList[dr.Index].nQODtlDiscAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailDiscAmt"].Value);
                BLdocu.DtlList[dr.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailTax"]);
                BLdocu.DtlList[dr.Index].nQODtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[dr.Index].nQODtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                BLdocu.DtlList[dr.Index].nQODtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                BLdocu.DtlList[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailJob"]);
                BLdocu.DtlList[dr.Index].sQODtlRemark = grdDetail.Rows[dr.Index].Cells["DetailRemark"].Value + "";
            }

            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;

        }

        /// <summary>
        /// While adding, the number box follows the run-number series the base currently selects.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding)
                txtNum.Text = RunName;
        }

        /// <summary>
        /// The stored number is cleared and the box shows the run name; ItemInsert later passes
        /// RunName to tranInsert.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();
            BLdocu.sQONum = "";
            txtNum.Text = RunName;
            
            dtpDate.Focus();
        }

        /// <summary>
        /// Keeps the displayed header and lines but clears what belongs to the source: number, date
        /// (today), revision "00", line ids, status flags (back to defaults), audit info and
        /// attachments.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            BLdocu.sQONum = "";
            txtNum.Text = RunName;

            dtpDate.Value = JALRABEXDate.Now();
            txtRevise.Text = "00";
            // Every row, the placeholder included, gets line id 0, so no copied line keeps a line
            // id of the source document.
            foreach (DataGridViewRow dr in grdDetail.Rows)
                dr.Cells["DetailLine"].Value = 0;
            chkContract.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isQOContract"], false);
            chkApproved.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isQOApproved"], false);
            chkClose.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isQOClose"], false);
            chkInvoice.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isQOInvoice"], false);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            dtpDate.Focus();
        }

        /// <summary>
        /// Stores the document id before the base switches to edit mode.
        /// </summary>
        protected override void ItemEdit()
        {
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// After confirmation, reloads the document and cancels it while holding the database
        /// token. The token is released on both the success and the failure path, and the
        /// connection is reset after a failure.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // LastId points at the cancelled document before the base runs its own delete
                    // handling.
                    LastId = BLdocu.iQO_id;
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
        /// Same token and failure handling as ItemDelete, but calls tranUnVoid; base.ItemDelete is
        /// then reused for the base's follow-up handling.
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

                    LastId = BLdocu.iQO_id;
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
        /// Inserts the document under the current run-number series, then saves attachments under
        /// whatever sQONum holds after the insert, all under one database token. On failure the
        /// token is released, the connection reset and false returned.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sQONum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iQO_id;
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
        /// Updates the document and its attachments under the database token. When the error
        /// message contains the "[cx001]" marker, the stored document is shown again so the form
        /// reflects the database.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sQONum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iQO_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                if (ex.Message.Contains("[cx001]")) FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }

        /// <summary>
        /// Emails the quotation as a PDF after checking that one email credit is available. The
        /// subject and body templates come from email setting 1, and the sender address comes from
        /// the same row.
        /// </summary>
        protected override void SendDocumentEmail()
        {
            try
            {
                if (!JALRABEXUtility.CheckEmailCredit(1)) return;

                QO doc = new QO(CurrentAccess.cnPublic);
                doc.LoadByPK(CurrentId);

                string sAttachmentPDF = ExportPDF(doc.sQONum);

                string emailSubject = "";
                string emailContent = "";
                String emailCC = "";

                // When no setting row exists the templates stay empty.
                DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false);
                if (dt.Rows.Count > 0)
                {
                    emailSubject = dt.Rows[0]["sEmailSubject"] + "";
                    emailContent = dt.Rows[0]["sEmailContent"] + "";
                }

                decimal decAmt = 0;
                // The amount placeholder is the sum of nQODtlTTotal over the quotation's detail
                // rows. Company code and number are quote-escaped before being concatenated into
                // the query.
                DataTable dtAmt = JALRABEXUtility.getDataTable("SELECT SUM(nQODtlTTotal) AS nAmt " +
                    "FROM [jalrabexQODtl] WHERE sCompanyCode = '" + sqlText(doc.sCompanyCode) + "' " +
                    "AND sQONum = '" + sqlText(doc.sQONum) + "'", false);
                foreach( DataRow dr in dtAmt.Rows )
                    decAmt += JALRABEXConvert.ToDecimal( dr["nAmt"]);

                // Placeholders such as [BPName] and [DocuAmt] are replaced with plain string
                // replacement, for example two lines totalling 100 and 50.5 give "150.50".
                emailSubject = emailSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                emailSubject = emailSubject.Replace("[BPCode]", doc.sBPCode);
                emailSubject = emailSubject.Replace("[BPName]", JALRABEXUtility.getBPName(doc.sBPCode));
                emailSubject = emailSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(doc.sBPCode, true));
                emailSubject = emailSubject.Replace("[DocuNum]", doc.sQONum);
                emailSubject = emailSubject.Replace("[DocuDate]", doc.dtQODate);
                emailSubject = emailSubject.Replace("[DocuCurrency]", doc.sCurrencyCode);
                emailSubject = emailSubject.Replace("[DocuAmt]", decAmt.ToString("#,##0.00"));

                emailContent = emailContent.Replace("[Company]", CurrentAccess.sCompanyName);
                emailContent = emailContent.Replace("[BPCode]", doc.sBPCode);
                emailContent = emailContent.Replace("[BPName]", JALRABEXUtility.getBPName(doc.sBPCode));
                emailContent = emailContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(doc.sBPCode, true));
                emailContent = emailContent.Replace("[DocuNum]", doc.sQONum);
                emailContent = emailContent.Replace("[DocuDate]", doc.dtQODate);
                emailContent = emailContent.Replace("[DocuCurrency]", doc.sCurrencyCode);
                emailContent = emailContent.Replace("[DocuAmt]", decAmt.ToString("#,##0.00"));

                NorsaVexEmailAddress FromEmail = new NorsaVexEmailAddress();
                FromEmail.Company = CurrentAccess.sCompanyName;
                FromEmail.Email = dt.Rows[0]["sEmailAddress"] + "";
                FromEmail.Name = dt.Rows[0]["sEmailName"] + "";

                // The recipient company comes from the partner record, and the address and name
                // from the quotation's partner location.
                NorsaVexEmailAddress ToEmail = new NorsaVexEmailAddress();
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + sqlText(doc.sBPCode) + "'", false);
                ToEmail.Company = dt.Rows[0]["sBPName"] + "";
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + sqlText(doc.sBPCode) + "' AND sBPLocationCode = '" + sqlText(doc.sBPLocationCode) + "'", false);
                ToEmail.Email = dt.Rows[0]["sBPLocationEmail"] + "";
                ToEmail.Name = dt.Rows[0]["sBPLocationName"] + "";

                List<string> Attachment = new List<string>();
                Attachment.Add(sAttachmentPDF);

                // A credit is consumed only when sending reports success; any exception in the
                // method is shown as a message.
                if (NorsaVexEmail.SendEmailWithAttachment(Attachment.ToArray(), FromEmail, ToEmail, emailSubject, emailContent, emailCC))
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

        #region Events

        /// <summary>
        /// Writes by code (FormDisplay Yes) are ignored; any user change marks the form as changed,
        /// which CellEndEdit then requires.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;       
        }

        /// <summary>
        /// Recalculates a line after the user finishes editing a cell; nothing happens unless a
        /// change was flagged by CellValueChanged.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            // Marking the current cell dirty on the placeholder row commits it as a real row
            // before the helpers write into it.
            if (grdDetail.Rows[e.RowIndex].IsNewRow) grdDetail.NotifyCurrentCellDirty(true);

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            string strCol = grdDetail.Columns[e.ColumnIndex].Name;
            // FormDisplay is held at Yes while the helpers write cells, so CellValueChanged and
            // RowsAdded do not react to those writes. Both flags are reset at the end.
            FormDisplay = FormDisplayEnum.Yes;
            switch (strCol)
            {
                // A new item fills description, price and tax from the product and partner, then
                // recalculates the line. The UOM code is cleared so the previous item's unit is
                // not kept.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], strCol);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, false,
                        sCurrency, nExch, dtpDate.Value, sBP);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    break;
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    // A changed quantity asks getItemPrice for a price again before recalculating.
                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBP, sCurrency, false, chkInclusive.Checked, dtpDate.Value, nExch, true);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[strCol]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                // An edited before-discount amount goes straight to the line totals;
                // calculateDetailPrice is skipped, so the typed amount is kept.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[strCol], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                case "DetailDiscPct":
                    // Discount percent is rounded to two decimals with the "#,##0.00" format.
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[strCol], 2, "#,##0.00");
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                case "DetailDiscAmt":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[strCol], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], strCol);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                // A typed GST amount only reformats and recomputes the line from that GST; other
                // amounts are left alone.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[strCol], sCurrency);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked);
                    break;
            }

            // For every edited column, the tax cells' lock state is refreshed and the totals are
            // recomputed.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Sets defaults for a row the user adds; rows added by FormShow while FormDisplay is Yes
        /// are left alone. getRowsToCopy returns the new row and a source row, with a negative
        /// source when none exists.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            int rowTo, rowFrom;
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out rowTo, out rowFrom);

            if (rowFrom >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[rowTo], grdDetail.Rows[rowFrom], new string[] { "DetailJob" });
            // Tax precedence for GST-registered companies: the system DefaultTax, else the source
            // row's tax, else the customer's default tax.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                string taxCode = CurrentAccess.drSystemDefault["DefaultTax"] + "";
                if (taxCode == "")
                {
                    if (rowFrom >= 0)
                        taxCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[rowFrom].Cells["DetailTax"]);
                    else
                        taxCode = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
                }
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[rowTo].Cells["DetailTax"], taxCode);
            }
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[rowTo].Cells["DetailTax"], grdDetail.Rows[rowTo].Cells["DetailTGst"]);
            // The remark is copied from the source row only when the QO settings enable it.
            if (JALRABEXUtility.isCopyRemark(CurrentAccess.drSystemDefault["sQOOtherProperties"] + "") && rowFrom >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[rowTo], grdDetail.Rows[rowFrom], new string[] { "DetailRemark" });

        }

        /// <summary>
        /// Totals are recomputed after any line is removed.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }

        /// <summary>
        /// The IFGridControl members below are the grid side control's entry points into this form.
        /// </summary>
        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        /// <summary>
        /// Opens the bulk-update dialog on the Item column, passing the current currency, exchange
        /// rate, inclusive flag and date for its recalculation.
        /// </summary>
        public void updateGrid()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmUpdate dlg = new frmUpdate(this, "QO", grdDetail, "DetailItem", chkInclusive.Checked, sCurrency, nExch, dtpDate.Value);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Replaces the current row's item through the item dialog and recalculates the row. Only
        /// inventory items are pre-selected in the dialog; Cancel, an empty choice or the same item
        /// leave the row unchanged.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null) return;
            DataGridViewRow dcRow = grdDetail.CurrentCell.OwningRow;

            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dcRow.Cells["DetailItem"]);
            if (!JALRABEXUtility.isItemInventory(sItem)) sItem = "";

            frmItemDialog dlg = new frmItemDialog(sItem);
            if (dlg.ShowDialog() == DialogResult.Cancel)
                return;

            if (dlg.sItem == "") return;

            string sItem_New = dlg.sItem;
            string sLot_New = dlg.sLot;
            string sWarehouse_New = dlg.sWarehouse;
            string sLocation_New = dlg.sLocation;
            if (sItem == sItem_New) return;

            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dcRow.Cells["DetailItem"], sItem_New);

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.validateDetailRow(dcRow, "DetailItem");
            JALRABEXUtility.fillDetailWithProductInfo(dcRow, chkInclusive.Checked, false,
                sCurrency, nExch, dtpDate.Value, sBP);
            setGridRowRemark(dcRow);
            JALRABEXUtility.calculateDetailPrice(dcRow, sCurrency);
            JALRABEXUtility.calculateDetailT(dcRow, sCurrency, chkInclusive.Checked, grdDetail);
        }

        /// <summary>
        /// Lets the user pick a price for the current row's item from the price dialog. It needs a
        /// customer, a currency and a non-remark item.
        /// </summary>
        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null) return;
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1) return;
            DataGridViewRow dcRow = grdDetail.CurrentCell.OwningRow;
            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dcRow.Cells["DetailItem"]);
            if (sItem == "") return;
            if (JALRABEXUtility.isItemRemark(sItem)) return;

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            frmPriceDialog dlg = new frmPriceDialog(sItem, sBP, "QO", sCurrency);
            if (dlg.ShowDialog() == DialogResult.Cancel)
                return;

            if (dlg.sCurrency == "") return;

            decimal nPrice = dlg.nPrice;
            // A price picked in another currency is converted to the document currency using the
            // dialog's rate and the document's rate at the document date.
            if (sCurrency != dlg.sCurrency)
                nPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, dlg.sCurrency, dlg.nExch, sCurrency, nExch, nPrice);

            dcRow.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");

            JALRABEXUtility.formatDetailCell(dcRow.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(dcRow, sCurrency);
            JALRABEXUtility.calculateDetailT(dcRow, sCurrency, chkInclusive.Checked, grdDetail);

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
        /// IFupdateDetail callback: recalculates one row with the current currency and inclusive
        /// flag, then refreshes totals.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            CalculateTotal();
        }
        #endregion

        #region Calculation

        /// <summary>
        /// Rebuilds the totals grid from the detail grid. The amount column header shows the
        /// currency code and uses the currency's decimal format.
        /// </summary>
        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();

            grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string format = JALRABEXUtility.getDecimalFormat(sCurrency);

            // Index 0 is the amount before GST, 1 the GST and 2 the total. GST-registered
            // companies see all three rows, others see only the Total row.
            decimal[] detailTotal = JALRABEXUtility.caculateDetailTotal(grdDetail, false, false);
            int index;
            if (CurrentAccess.isCompanyGstRegistered)
            {
                index = grdTotal.Rows.Add();
                grdTotal["cTitle", index].Value = "Amount :";
                grdTotal["cTAmount", index].Value = detailTotal[0];
                index = grdTotal.Rows.Add();
                grdTotal["cTitle", index].Value = "GST :";
                grdTotal["cTAmount", index].Value = detailTotal[1];
            }
            index = grdTotal.Rows.Add();
            grdTotal["cTitle", index].Value = "Total :";
            grdTotal["cTAmount", index].Value = detailTotal[2];
        }

        #endregion

        #region Validation

        /// <summary>
        /// A click has already toggled the checkbox. RowCount &gt; 1 means at least one real row
        /// besides the placeholder; with none, nothing is recalculated. Declining the prompt
        /// reverts the toggle.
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
                return;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // Each real row gets its unit price converted between inclusive and exclusive, then
            // its price and discount recalculated.
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow)
                    continue;
                JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailDiscount(dr, chkInclusive.Checked, sCurrency);
            }
        }

        /// <summary>
        /// The address list is refreshed on every partner change, including code-driven ones, so it
        /// always matches the partner. Defaults for location, inclusive flag, currency and pay term
        /// are applied only on user changes.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {

            string bpCode = "";
            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                bpCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, bpCode);
                ucDocuProperties.refreshAddress(bpCode);
            }

            if (FormDisplay == FormDisplayEnum.Yes) return;

            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, bpCode, true);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }

            // With no partner selected, bpCode is empty and the lookups run with an empty code.
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(bpCode, "C");
            string sValue = JALRABEXUtility.getBPCurrency(bpCode, "C");
            // A partner without a currency leaves the currency combo empty.
            if (sValue != "")
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sValue);
            else
                JALRABEXCombobox.NullValue(cboCurrency);

            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(bpCode, "C"));
            // The partner info panel follows the new partner only while its toggle is on.
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "QO", BLdocu.sQONum);
            else
                closeBPInfo();
        }

        /// <summary>
        /// A user-chosen pay term copies its name into the terms text, which can then be edited.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            txtTerms.Text = JALRABEXUtility.getPayTermName( JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// The exchange box is disabled for the company currency, also during display. A new rate
        /// for the document date is fetched only on a user change with a currency selected.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            if (sCurrency == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes) return;
            if (cboCurrency.SelectedIndex == -1) return;
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
        }

        /// <summary>
        /// Choosing a terms entry replaces the whole remark with that entry's value, also when the
        /// combo changes through code.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        /// <summary>
        /// After confirmation, raises the revision by one and keeps two digits, for example "04"
        /// becomes "05"; past 99 the "00" format gives three digits.
        /// </summary>
        private void btnRevise_Click(object sender, EventArgs e)
        {

            if (JALRABEXMessageBox.MsgboxYesNo("Revise this " + DisplayString + "?", "CANCEL"))
            {
                int iRevse = System.Convert.ToInt16(txtRevise.Text);
                iRevse++;
                txtRevise.Text = iRevse.ToString("00");
            }
        }

        /// <summary>
        /// Normalises typed revisions to two digits, for example "7" becomes "07".
        /// </summary>
        private void txtRevise_Validated(object sender, EventArgs e)
        {
            int revise = JALRABEXConvert.ToInt32(txtRevise.Text);
            txtRevise.Text = revise.ToString("00");
        }

        /// <summary>
        /// Prints an envelope for the selected partner; nothing happens without one.
        /// </summary>
        protected override void printEnvelope()
        {
            string bpCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (bpCode == "") return;
            printEnvelope(bpCode);
        }

        /// <summary>
        /// Opens or closes the partner info panel for the selected partner and quotation number.
        /// </summary>
        private void chkBPInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "QO", BLdocu.sQONum);
            else
                closeBPInfo();
        }

        #endregion

        /// <summary>
        /// Imports lines from an Excel file chosen by the user; frmImportDetail reads the file and
        /// offers options such as replacing the current lines.
        /// </summary>
        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            string sFileName = "";
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Title = "Select File To Import...";
            oFile.Multiselect = false;
            oFile.CheckFileExists = true;
            oFile.CheckPathExists = true;
            oFile.Filter = "Excel File (*.xls, *.xlsx)|*.xls; *.xlsx";
            oFile.FilterIndex = 1;
            DialogResult result = oFile.ShowDialog();
            if (result == DialogResult.OK)
                sFileName = oFile.FileName;
            oFile.Dispose();
            sFileName.Trim();

            if (sFileName == "") return;
            if (!File.Exists(sFileName))
            {
                JALRABEXMessageBox.Show("File not found: " + sFileName, "File Not Found");
                return;
            }

            // The customer's default tax is read once and applied to every imported row, replacing
            // any tax that came from the file.
            string sDefaultTax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmImportDetail frmImport = new frmImportDetail("QO", sFileName, grdDetail.Columns);
            result = frmImport.ShowDialog();

            if (result == DialogResult.OK)
            {
                if (frmImport.DeleteExistingDetail)
                    grdDetail.Rows.Clear();

                List<string> importColumns = new List<string>();
                foreach (DataColumn dc in frmImport.Data.Columns)
                    importColumns.Add(dc.ColumnName);

                // Rows with zero quantity are skipped when the import dialog asks for it.
                foreach (DataRow dr in frmImport.Data.Rows)
                {
                    if (frmImport.ExcludeZeroQty && JALRABEXConvert.ToDecimal(dr["DetailQty"]) == 0)
                        continue;

                    // Rows.Add raises grdDetail_RowsAdded, whose copied job and tax may then be
                    // overwritten below.
                    int index = grdDetail.Rows.Add();
                    // Imported columns are matched to grid cells by name, so each must match a
                    // grid column name; combo cells are set by value and other cells directly.
                    foreach (string col in importColumns)
                    {
                        if (grdDetail.Rows[index].Cells[col] is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)
                            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[index].Cells[col], dr[col] + "");
                        else
                            grdDetail.Rows[index].Cells[col].Value = dr[col];
                    }
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[index]);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[index].Cells["DetailPrice"]);
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[index].Cells["DetailTax"], sDefaultTax);

                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[index], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[index], sCurrency, chkInclusive.Checked, grdDetail);
                }
                CalculateTotal();
            }
            frmImport.Dispose();
        }

        /// <summary>
        /// grdTotal opens an editor on entry; making its text box read-only lets users select the
        /// totals without changing them.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)   //Check for textbox control
            {
                TextBox obj_txt = e.Control as TextBox;
                obj_txt.ReadOnly = true;
            }
        }

        /// <summary>
        /// Double-clicking the UOM code cell of a row with an item opens the unit selector; the
        /// choice is applied through setDetailUOM.
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string sColumn = grdDetail.Columns[e.ColumnIndex].Name;
            if (sItem == "") return;

            if (sColumn == "DetailUOMCode")
            {
                frmUOMSelector dlg = new frmUOMSelector(sItem);
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dlg.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// On the UOM code cell of a row with an item, Insert opens the unit selector and Delete
        /// clears the code; both apply the result through setDetailUOM.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            int cellIndex = grdDetail.SelectedCells[0].ColumnIndex;
            int rowIndex = grdDetail.SelectedCells[0].RowIndex;

            string sItem = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[rowIndex].Cells["DetailItem"]);
            if (sItem == "") return;

            if (grdDetail.Columns[cellIndex].Name == "DetailUOMCode")
            {
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector dlg = new frmUOMSelector(sItem);
                    DialogResult result = dlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        grdDetail.Rows[rowIndex].Cells[cellIndex].Value = dlg.sUOMCode;
                        setDetailUOM(rowIndex);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    grdDetail.Rows[rowIndex].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(rowIndex);
                }
            }
        }

        /// <summary>
        /// The utility applies the row's UOM code and reports whether anything changed; only then
        /// are the price reformatted, the row recalculated and totals refreshed.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            bool updated = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!updated) return;

            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurrency);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurrency, chkInclusive.Checked, grdDetail);
            CalculateTotal();
        }
    }
}
