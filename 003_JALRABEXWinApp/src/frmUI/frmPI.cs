/*
 * Runs the Proforma Invoice screen: it loads a stored invoice into the header controls and the
 * detail grid, recalculates line amounts and totals as the user edits, and copies everything back
 * into the business object before saving. PIBL (BLdocu) is the shared state: FormShow fills the
 * controls from it, FormMoveToDataClass writes them back, and ItemInsert, ItemUpdate and
 * ItemDelete run its transactions under a database token. Grid edits go through a fixed chain of
 * JALRABEXUtility calls (unit price, then the Amount/GST/Total columns, then the local-currency
 * columns) and end in CalculateTotal. The FormDisplay flag is set while code fills controls, so
 * that change handlers skip their defaulting and recalculation. Quotations can be imported as
 * header values and detail lines through the ucImport panel.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPI : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        #region " Local variable "
        /// <summary>
        /// Business-layer object for the current invoice; created in FormInit and reused for every
        /// load, save, cancel and grid-list query, so its header fields and DtlList hold whichever
        /// record was loaded or moved in last.
        /// </summary>
        private PIBL BLdocu;
        private DataSet dsSimilarRef = new DataSet();
        #endregion


        #region " Form event "
        /// <summary>
        /// The designer builds every control and hooks the event handlers here; combo lists and
        /// business objects are only set up later, in Form_Load.
        /// </summary>
        public frmPI()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            // The wait cursor covers the business-object creation, the base-form setup and the
            // properties-control initialisation below; it is reset at the end of the method.
            Cursor = Cursors.WaitCursor;

            // FormInit runs first so that BLdocu, the import panel and the grid control exist
            // before the base-form initialisation.
            FormInit();
            // Registers this form with the base class under module "AR" and document code "PI",
            // with a custom report type; the boolean switches pick the base-class features this
            // form uses.
            InitialiseFormBase("AR", "PI", FormReportTypeEnum.Custom, true, false, true, true, false, "PI");

            // Set Gst Visible
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            // The GST amount column follows the company's GST registration in the same way as the
            // tax column above; with registration off, both stay hidden and rows get no default
            // tax code in grdDetail_RowsAdded.
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;
            // Unregistered companies cannot switch between GST-inclusive and GST-exclusive prices,
            // so the checkbox is hidden.
            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

            // The UOM code column is shown only when the licence has multi-UOM; FormShow and
            // FormMoveToDataClass read or write sUOMCode under the same condition.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM; // read only cause user only can use selector
            // With multi-UOM, the plain UOM text is not typed in; it is filled through
            // setDetailUOM after a code is picked.
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            // Sets up the Properties tab for document type "PI"; the attachment sub-control is
            // keyed by the form's Name.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "PI", true);
            ucDocuProperties.ucAttachment.InitialiseControl(Name, false);

            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Every database call this form makes through BLdocu uses the shared public
            // connection.
            BLdocu = new PIBL(CurrentAccess.cnPublic);

            // The import panel calls back into this form through the IFucDocuImportNew methods
            // (lstType1_Click, lstDocu_Click, ImportDetails_Click and the others below).
            ucImport.InitialiseControl(this, true, Name, "PI", CurrentAccess.SystemColor);
            // The grid-control strip calls back through IFGridControl (moveUpGridRow,
            // GridInsertLine and so on).
            ucGridCtrl.InitaliseControl(this, "PI"); // Grid Control

            // When the PI settings turn on automatic serial numbers, the S/N column becomes
            // read-only, because FormMoveToDataClass renumbers it through updateAutoSerial before
            // each save.
            if (JALRABEXUtility.isAutoSerial(System.Convert.ToString(CurrentAccess.drSystemDefault["sPIOtherProperties"])))
                grdDetail.Columns["DetailSN"].ReadOnly = true;

            // DisplayString is the document name used in the confirmation prompts of ItemDelete
            // and ItemUnVoid.
            DisplayString = "Proforma Invoice";
        }
        #endregion


        #region " Form Function "
        /// <summary>
        /// Fills the document list either for one record reached by drill-down or for the user's
        /// search filter.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string strWhere = "";
            if (bDrillDown)
            {
                // Drill-down shows only the record whose id is LastId; the flag is cleared at
                // once, so the next refresh goes back to the search filter.
                strWhere = " WHERE Id = " + LastId.ToString(); ;
                bDrillDown = false;
            }
            else
                strWhere = getSearchWhere(strWhere);

            // Each flag reports whether the current list grouping needs that column group, so
            // loadDsGridList joins in only the data the list will show.
            bool bGrpHasAmount = hasAmountColumn();
            bool bGrpHasDetail = hasDetail();
            bool bGrpHasEmployee = hasEmployee();
            bool bGrpHasAddress = hasAddress();
            bool bGrpHasRefAddr1 = hasRefAddr1();
            bool bGrpHasRefAddr2 = hasRefAddr2();

            BLdocu.loadDsGridList(strWhere, bGrpHasAmount, bGrpHasDetail, bGrpHasEmployee, bGrpHasAddress, bGrpHasRefAddr1, bGrpHasRefAddr2);
            // The second argument false marks this as the transaction list; LoadHistroyGridList
            // passes true for the log list.
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Loads the change-log rows for the record currently selected and shows them in the same
        /// list grid in log mode.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Builds the printable report for the selected record, or for the selected log entry in
        /// log mode, and loads it into the report viewer.
        /// </summary>
        protected override void ReportShow()
        {
            // The base class runs first; the rest only continues when the form is previewing and a
            // record is selected (CurrentId not 0).
            base.ReportShow();

            // Return if its not previewing.
            if (!isReportPreview()) return;
            // Return if no Grid found
            if (CurrentId == 0) return;

            string sReportQuery = "";
            string sMenuCode = "";

            bool bHideFooter = false;
            bool bShowZero = false;
            bool bShowRemark = false;
            bool bIsGstFormat = false;

            string sReportPath = "";

            DataSet dsReportDetail;
            List<string> alParameter;
            string sCurrencyCode;

            // In log mode CurrentId is the log row and TranId the invoice itself; the layout
            // properties come from the live invoice, while the report data and currency come from
            // the log snapshot.
            if (isLogMode())
            {
                PI BO = new PI(CurrentAccess.cnPublic);
                BO.LoadByPK(TranId);

                PI_Log BOLog = new PI_Log(CurrentAccess.cnPublic);
                BOLog.LoadByPK(CurrentId);

                // Combines the system-default PI layout with this document's own property XML and
                // the print options, and returns the query, menu code, display switches and report
                // path through out parameters.
                JALRABEXReportTemplateWriter.LoadReportDocument("PI", 
                    Convert.ToString(CurrentAccess.drSystemDefault["sPIDocuProperties"]),
                    BO.sPIDocuProperties,
                    PrintProperties, bRecreateReport,
                    out sReportQuery, out sMenuCode,
                    out bHideFooter, out bShowZero, out bShowRemark, out bIsGstFormat, out sReportPath
                    );

                dsReportDetail = BLdocu.dsReportDetail(BOLog, "PI", sMenuCode);
                alParameter = BLdocu.ReportParameterList(BOLog, dsReportDetail, sReportQuery);
                sCurrencyCode = BOLog.sCurrencyCode;
            }
            else
            {

                PI BO = new PI(CurrentAccess.cnPublic);
                BO.LoadByPK(CurrentId);
                JALRABEXReportTemplateWriter.LoadReportDocument("PI", 
                    Convert.ToString(CurrentAccess.drSystemDefault["sPIDocuProperties"]),
                    BO.sPIDocuProperties,
                    PrintProperties, bRecreateReport,
                    out sReportQuery, out sMenuCode,
                    out bHideFooter, out bShowZero, out bShowRemark, out bIsGstFormat, out sReportPath
                    );

                dsReportDetail = BLdocu.dsReportDetail(BO, "PI", sMenuCode);
                alParameter = BLdocu.ReportParameterList(BO, dsReportDetail, sReportQuery);
                sCurrencyCode = BO.sCurrencyCode;
            }

            // Filters the report detail rows by their remark status before anything else reads
            // them.
            JALRABEXReportLayout.filterDatasetRemarkStatus(dsReportDetail);

            // In GST-inclusive format the report shows the inclusive figures under the normal
            // column names, so each pair of columns swaps names through a temporary "_1" name; two
            // columns cannot share a name even for a moment. For example DetailPrice becomes
            // DetailPrice_1, DetailPriceIncGst becomes DetailPrice, and DetailPrice_1 becomes
            // DetailPriceIncGst.
            if (bIsGstFormat)
            {
                try
                {
                    dsReportDetail.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    dsReportDetail.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    dsReportDetail.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";

                    dsReportDetail.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    dsReportDetail.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    dsReportDetail.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";

                    dsReportDetail.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    dsReportDetail.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    dsReportDetail.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                }
                catch { }
            }

            // Preview state always uses the "PreviewPI" report file in place of the path from the
            // layout.
            if (FormState == FormStateEnum.Preview) sReportPath = "PreviewPI";
            // The show-zero switch is passed inverted, so the parameter builder gets a hide-zero
            // flag; currency, footer and remark switches come from the layout loaded above.
            LoadReportViewer(sReportPath, dsReportDetail, "jalrabexDetail_dtDetail", sReportQuery, JALRABEXReportLayout.GetDocumentParameter(alParameter, sCurrencyCode, bHideFooter, !bShowZero, bShowRemark));
        }

        /// <summary>
        /// Opens the document-properties dialog for the current invoice; the record is the live
        /// invoice (TranId) in log mode and CurrentId otherwise.
        /// </summary>
        protected override void SetProperties()
        {
            string sXml = "";

            if (isLogMode())
            {
                PI BO = new PI(CurrentAccess.cnPublic);
                BO.LoadByPK(TranId);
                sXml = BO.sPIDocuProperties;
            }
            else
            {
                PI BO = new PI(CurrentAccess.cnPublic);
                BO.LoadByPK(CurrentId);
                sXml = BO.sPIDocuProperties;
            }

            frmDocuProperty frm = new frmDocuProperty(
                Convert.ToString(CurrentAccess.drSystemDefault["sPIDocuProperties"]),
                "PI",
                false,
                false, 
                sXml
                );
            // On Cancel, neither the print properties nor the stored XML change.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;

            // PrintProperties is kept on the form and used by the next ReportShow call; the saved
            // document XML changes only when the dialog says so.
            PrintProperties = frm.PropertyXML;
            if (frm.updateProperties) UpdateProperties(frm.DocuXML);
        }

        /// <summary>
        /// Writes the property XML straight into the invoice header row; in log mode it targets the
        /// live invoice (TranId), not the log row.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sSQL;
            if (isLogMode())
                sSQL = "Update jalrabexPI SET sPIDocuProperties = '" + SqlQuote(sXml) + "' WHERE iPI_id = " + TranId.ToString();
            else
                sSQL = "Update jalrabexPI SET sPIDocuProperties = '" + SqlQuote(sXml) + "' WHERE iPI_id = " + CurrentId.ToString();
            JALRABEXUtility.executeSqlQuery(sSQL);
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal: null becomes an empty string and
        /// each quote is doubled, so it's becomes it''s.
        /// </summary>
        private static string SqlQuote(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Resets every header control to the PI defaults from the system-default row and empties
        /// the detail grid.
        /// </summary>
        protected override void FormClear()
        {
            var drDefault = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            JALRABEXCombobox.NullValue(cboBP);
            // With no customer chosen, the address list is loaded for an empty partner code before
            // it is cleared.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);
            txtNum.Text = "";
            txtRef.Text = Convert.ToString(drDefault["sPIRef"]);
            // Due date starts equal to the document date; it changes only when a payment term is
            // picked or the date is changed.
            dtpDue.Value = dtpDate.Value;
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";
            JALRABEXCombobox.NullValue(cboEmployee);
            // The document starts in the company currency with exchange rate 1;
            // cboCurrency_SelectedIndexChanged disables the rate box for that currency.
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtSubject.Text = Convert.ToString(drDefault["sPISubject"]);
            txtRemark.Text = Convert.ToString(drDefault["sPIRemark"]);
            chkInclusive.Checked = false;

            ucDocuProperties.newInfo(drDefault);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            grdDetail.Rows.Clear();
            // Rebuilds grdTotal so the totals show zero for the empty grid.
            CalculateTotal();
        }

        /// <summary>
        /// Loads the record (or log record) for CurrentId into the controls and rebuilds the detail
        /// grid; returns false only for the Import show type, which this form does not support.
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

            // The header values are set while the base class holds FormDisplay at Yes (which the
            // handlers check), so selecting the customer, term or currency here does not overwrite
            // the stored address, due date, exchange rate or line amounts.
            dtpDate.Text = BLdocu.dtPIDate;
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            // The address list must be reloaded for this customer before the stored location can
            // be selected in it.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtNum.Text = BLdocu.sPINum;
            txtRef.Text = BLdocu.sPIRef;
            txtRef.BackColor = System.Drawing.Color.White; // For assigning BO to sPIRef,. to avoid bug fail background color
            
            dtpDue.Text = BLdocu.dtPIDueDate;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sPIPayTerm);
            txtTerms.Text = BLdocu.sPITerms;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // The rate is shown with up to six decimals and no trailing zeros, so 1.350000 shows
            // as 1.35.
            txtExchange.Text = BLdocu.nPIExchange.ToString("#,##0.######");
            txtSubject.Text = BLdocu.sPISubject;
            txtRemark.Text = BLdocu.sPIRemark;
            chkInclusive.Checked = BLdocu.isPIInclusive;

            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sPIComment, BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            // Attachments can be edited only in normal view; in log view they are shown read-only.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sPINum, (FormShowType == FormShowTypeEnum.Normal));

            // Line amounts in the document currency use that currency's decimal format; the local
            // columns use the format of the company GST currency.
            string sDecimalF_DisplayForm = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string sDecimalF_DateBase = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            // Row auto-sizing is turned off while rows are added one by one and restored after the
            // loop, so row heights are measured once rather than for each cell write.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();

            // DtlList order becomes grid row order; row iRow is the one just added, because
            // Rows.Add inserts above the blank entry row.
            for (int iRow = 0; iRow < BLdocu.DtlList.Count; iRow++)
            {
                grdDetail.Rows.Add();

                grdDetail.Rows[iRow].Cells["DetailSN"].Value = BLdocu.DtlList[iRow].sPIDtlSN;
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailItem"], BLdocu.DtlList[iRow].sItemCode);
                grdDetail.Rows[iRow].Cells["DetailDescription"].Value = BLdocu.DtlList[iRow].sPIDtlDescription;
                // Quantity keeps up to six decimals, and unit price always at least two: 12.5
                // shows as 12.50 and 0.123456 stays 0.123456.
                grdDetail.Rows[iRow].Cells["DetailQty"].Value = BLdocu.DtlList[iRow].nPIDtlQty.ToString("#,##0.######");
                grdDetail.Rows[iRow].Cells["DetailPrice"].Value = BLdocu.DtlList[iRow].nPIDtlPrice.ToString("#,##0.00####");
                // The hidden "Price Before Discount" column holds the stored line amount.
                grdDetail.Rows[iRow].Cells["DetailTPrice"].Value = BLdocu.DtlList[iRow].nPIDtlAmount.ToString(sDecimalF_DisplayForm);

                // For > 10.0.0.0, V-1.1
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) grdDetail.Rows[iRow].Cells["DetailUOMCode"].Value = BLdocu.DtlList[iRow].sUOMCode;
                grdDetail.Rows[iRow].Cells["DetailUOM"].Value = BLdocu.DtlList[iRow].sPIDtlUOM;

                grdDetail.Rows[iRow].Cells["DetailDiscPct"].Value = BLdocu.DtlList[iRow].nPIDtlDiscPct.ToString("#,##0.00");
                grdDetail.Rows[iRow].Cells["DetailDiscAmt"].Value = BLdocu.DtlList[iRow].nPIDtlDiscAmt.ToString(sDecimalF_DisplayForm);

                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailTax"], BLdocu.DtlList[iRow].sTaxCode);
                grdDetail.Rows[iRow].Cells["DetailTAmt"].Value = BLdocu.DtlList[iRow].nPIDtlTAmt.ToString(sDecimalF_DisplayForm);
                grdDetail.Rows[iRow].Cells["DetailTGst"].Value = BLdocu.DtlList[iRow].nPIDtlTGst.ToString(sDecimalF_DisplayForm);
                grdDetail.Rows[iRow].Cells["DetailTTotal"].Value = BLdocu.DtlList[iRow].nPIDtlTTotal.ToString(sDecimalF_DisplayForm);

                grdDetail.Rows[iRow].Cells["DetailLAmt"].Value = BLdocu.DtlList[iRow].nPIDtlLAmt.ToString(sDecimalF_DateBase);
                grdDetail.Rows[iRow].Cells["DetailLGst"].Value = BLdocu.DtlList[iRow].nPIDtlLGst.ToString(sDecimalF_DateBase);
                grdDetail.Rows[iRow].Cells["DetailLTotal"].Value = BLdocu.DtlList[iRow].nPIDtlLTotal.ToString(sDecimalF_DateBase);

                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailJob"], BLdocu.DtlList[iRow].sJobCode);
                grdDetail.Rows[iRow].Cells["DetailRemark"].Value = BLdocu.DtlList[iRow].sPIDtlRemark;
                // Marks the row as an item remark line, or not, from the stored flag.
                setGridRowRemark(grdDetail.Rows[iRow], BLdocu.DtlList[iRow].isPIItemRemark);
                // Sets the read-only state of the tax and GST cells to match the loaded tax code,
                // the same step that follows every grid edit.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iRow].Cells["DetailTax"], grdDetail.Rows[iRow].Cells["DetailTGst"]);
            }
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // Totals are worked out from the grid cells, not read from stored header totals.
            CalculateTotal();
            return true;
        }

        /// <summary>
        /// Reloads combo lists; an empty type loads all of them, and a named type reloads one list
        /// while keeping the current choice.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sValue;

            switch (sType)
            {
                case "":
                    // "C" limits the partner list to customers; the same code is used for every
                    // customer lookup in this form.
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);

                    JALRABEXLoadCombo.loadCboItem(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    // Only "Output" tax codes are offered, as this is a sales document.
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;

                case "BP":
                    // The selected code is saved before the reload and selected again afterwards,
                    // so refreshing the list after master data changes keeps the user's pick; with
                    // nothing selected the list is simply reloaded.
                    if (cboBP.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    }

                    break;

                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    }
                    break;

                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    }
                    break;

                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    }
                    break;

                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    }
                    break;

                // Grid-column lists are reloaded without saving a selection; each cell keeps its
                // own value.
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
            }
        }

        /// <summary>
        /// Checks run in order and the first failure stops the save: customer chosen, reference
        /// allowed, exchange rate, GST difference, default tax.
        /// </summary>
        protected override bool FormValidate()
        {
            if (cboBP.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");

            // Under the isPICheckRef setting, looks for another PI with the same reference; the
            // current number is passed so this document is not counted against itself.
            if (!JALRABEXUtility.allowSimilarRef("isPICheckRef", "jalrabexPI", "sPIRef", txtRef.Text, "sPINum", txtNum.Text)) return false;

            string sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nBaseExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // The exchange-rate check also gets the rate text box and the document date.
            if (!JALRABEXUtility.checkExchangeRate("PI", grdDetail, txtExchange, dtpDate.Value, sCurrencyCode)) return false;
            // Compares line GST against the rate and currency in force on the document date,
            // taking the inclusive setting into account.
            if (!JALRABEXUtility.checkGstDifference("PI", grdDetail, dtpDate.Value, sCurrencyCode, nBaseExch, chkInclusive.Checked)) return false;
            if (!JALRABEXUtility.checkDefaultTax(grdDetail)) return false;

            return true;
        }

        /// <summary>
        /// Copies every control and grid row back into BLdocu; it is meant to run after
        /// FormValidate has passed and before ItemInsert or ItemUpdate.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            
            // Renumbers S/N cells first when auto serial is on, so the numbers read below are the
            // final ones.
            JALRABEXUtility.updateAutoSerial(grdDetail, Convert.ToString(CurrentAccess.drSystemDefault["sPIOtherProperties"]));

            // Insert date and user are set only for a new record, so an update keeps the original
            // creator.
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            // Dates are stored as yyyy-MM-dd strings.
            BLdocu.dtPIDate = dtpDate.Value.ToString("yyyy-MM-dd");
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);

            BLdocu.sPINum = txtNum.Text;
            BLdocu.sPIRef = txtRef.Text;
            
            BLdocu.dtPIDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            BLdocu.sPIPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sPITerms = txtTerms.Text;
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);

            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nPIExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.isPIInclusive = chkInclusive.Checked;
            BLdocu.sPISubject = txtSubject.Text;
            BLdocu.sPIRemark = txtRemark.Text;
            // Saving always writes the document as not void; cancelling goes through tranCancel
            // instead.
            BLdocu.isPIVoid = false;

            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            // The properties tab's three extra address codes go into location codes 2 to 4.
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sPIComment = ucDocuProperties.sComment;

            // The detail list is rebuilt from scratch on each save, so deleted grid rows leave no
            // old lines behind.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                // The blank entry row is skipped; as it is the last row, dr.Index still equals the
                // position of the DtlBO just added.
                if (dr.IsNewRow)
                    continue;

                BLdocu.DtlList.Add(new PIBL.DtlBO());
                BLdocu.DtlList[dr.Index].sPIDtlSN = Convert.ToString(dr.Cells["DetailSN"].Value);
                BLdocu.DtlList[dr.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailItem"]);
                BLdocu.DtlList[dr.Index].sPIDtlDescription = Convert.ToString(dr.Cells["DetailDescription"].Value);
                BLdocu.DtlList[dr.Index].nPIDtlQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
                BLdocu.DtlList[dr.Index].nPIDtlPrice = JALRABEXConvert.ToDecimal(dr.Cells["DetailPrice"].Value);
                BLdocu.DtlList[dr.Index].nPIDtlAmount = JALRABEXConvert.ToDecimal(dr.Cells["DetailTPrice"].Value);

                // For > 10.0.0.0, V-1.1
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) BLdocu.DtlList[dr.Index].sUOMCode = Convert.ToString(dr.Cells["DetailUOMCode"].Value);
                BLdocu.DtlList[dr.Index].sPIDtlUOM = Convert.ToString(dr.Cells["DetailUOM"].Value);

                BLdocu.DtlList[dr.Index].nPIDtlDiscPct = JALRABEXConvert.ToDecimal(dr.Cells["DetailDiscPct"].Value);
                BLdocu.DtlList[dr.Index].nPIDtlDiscAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailDiscAmt"].Value);
                BLdocu.DtlList[dr.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailTax"]);
                BLdocu.DtlList[dr.Index].nPIDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[dr.Index].nPIDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                BLdocu.DtlList[dr.Index].nPIDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                // When the document is in the company GST currency, the local amounts are the
                // transaction amounts themselves; otherwise the converted local columns filled by
                // calculateDetailL are used.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                {
                    BLdocu.DtlList[dr.Index].nPIDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[dr.Index].nPIDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[dr.Index].nPIDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[dr.Index].nPIDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
                    BLdocu.DtlList[dr.Index].nPIDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
                    BLdocu.DtlList[dr.Index].nPIDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
                }

                BLdocu.DtlList[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailJob"]);
                // Reads the remark through the grid by index; that is the same row as dr.
                BLdocu.DtlList[dr.Index].sPIDtlRemark = Convert.ToString(grdDetail.Rows[dr.Index].Cells["DetailRemark"].Value);
            }

            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// While adding, the number box shows the running number name, which may change after the
        /// base class recalculates it.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding) txtNum.Text = RunName;
        }
        #endregion


        #region " Form GUI "
        /// <summary>
        /// Switches back to the header panel (if the import panel was showing) before the base
        /// class clears the form for a new record.
        /// </summary>
        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            
            base.ItemNew();

            // Clears the stored number so the new record does not keep the last loaded invoice's
            // number.
            BLdocu.sPINum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
        }

        /// <summary>
        /// Copies the loaded invoice into a new one: the number, date, due date, audit info and
        /// attachments are reset while everything else is kept.
        /// </summary>
        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);

            base.ItemCopy();

            BLdocu.sPINum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            string sId = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            // The due date is recomputed from the copied payment term and today's date.
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sId);

            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            dtpDate.Focus();
        }

        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);

            // LastId keeps the record being edited so it can be found again after the save or
            // cancel.
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// Cancels (voids) the current invoice after a yes/no prompt, holding the database token
        /// across the reload and cancel.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    // The record is reloaded before tranCancel, so the cancel works on the stored
                    // data and not on unsaved form values.
                    BLdocu.LoadByPK(CurrentId); // Ensure data are not lost
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iPI_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // On failure the token is released and the connection reset, then the error is
                // shown; the form stays as it was.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Reverses a cancel after a prompt; it follows the same token, reload and error pattern as
        /// ItemDelete, and afterwards hands over to the base class's delete handling.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId); // Ensure data are not lost
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iPI_id;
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
        /// Saves a new invoice: tranInsert takes the running number name, and attachments are
        /// stored under the number the insert assigned.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sPINum);
                // If the import panel is still open, the header panel is shown again after a
                // successful save.
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // LastId takes the new record's id so the list can select it.
                LastId = BLdocu.iPI_id;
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
        /// Saves changes to the current invoice inside the database token; returns false on any
        /// failure.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sPINum);
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iPI_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                // When the error message contains "[cx001]", the stored record is reloaded into
                // the form after the message is shown, replacing the user's unsaved values.
                if (ex.Message.Contains("[cx001]"))
                    FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }        

        /// <summary>
        /// Grid-control callback; moves the current detail row up one position.
        /// </summary>
        public void moveUpGridRow()
        {
            grdDetail.moveRowUp();
        }

        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }

        /// <summary>
        /// Exports the current invoice to PDF and emails it to the customer's location address,
        /// using the subject and body template stored in email setting row 1.
        /// </summary>
        protected override void SendDocumentEmail()
        {
            try
            {
                // Check Monthly Credit
                if (!JALRABEXUtility.CheckEmailCredit(1)) return; // Return if Not Enough Credit

                PI BO = new PI(CurrentAccess.cnPublic);
                BO.LoadByPK(CurrentId);

                string sFile = ExportPDF(BO.sPINum);
                string sSubject = "";
                string sContent = "";
                string sAttach = "";

                DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false); // PI Seetting
                if (dt.Rows.Count > 0)
                {
                    sSubject = Convert.ToString(dt.Rows[0]["sEmailSubject"]);
                    sContent = Convert.ToString(dt.Rows[0]["sEmailContent"]);
                }

                decimal nAmt = 0;
                // The amount placed in the template is the sum of all detail-line totals for this
                // company and invoice number.
                DataTable dtAmt = JALRABEXUtility.getDataTable("SELECT SUM(nPIDtlTTotal) AS nAmt FROM [jalrabexPIDtl] WHERE sCompanyCode = '" + SqlQuote(BO.sCompanyCode) + "' AND sPINum = '" + SqlQuote(BO.sPINum) + "'", false);
                foreach (DataRow dr in dtAmt.Rows) nAmt += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                // Placeholders in square brackets are replaced with literal values; [DocuAmt]
                // always uses two decimals, so 1234.5 becomes 1,234.50.
                sSubject = sSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sSubject = sSubject.Replace("[BPCode]", BO.sBPCode);
                sSubject = sSubject.Replace("[BPName]", JALRABEXUtility.getBPName(BO.sBPCode));
                sSubject = sSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(BO.sBPCode, true));
                sSubject = sSubject.Replace("[DocuNum]", BO.sPINum);
                sSubject = sSubject.Replace("[DocuDate]", BO.dtPIDate);
                sSubject = sSubject.Replace("[DocuCurrency]", BO.sCurrencyCode);
                sSubject = sSubject.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));

                sContent = sContent.Replace("[Company]", CurrentAccess.sCompanyName);
                sContent = sContent.Replace("[BPCode]", BO.sBPCode);
                sContent = sContent.Replace("[BPName]", JALRABEXUtility.getBPName(BO.sBPCode));
                sContent = sContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(BO.sBPCode, true));
                sContent = sContent.Replace("[DocuNum]", BO.sPINum);
                sContent = sContent.Replace("[DocuDate]", BO.dtPIDate);
                sContent = sContent.Replace("[DocuCurrency]", BO.sCurrencyCode);
                sContent = sContent.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));

                NorsaVexEmailAddress fmAddress = new NorsaVexEmailAddress();
                fmAddress.Company = CurrentAccess.sCompanyName;
                // The sender address and display name come from the same email setting row as the
                // template.
                fmAddress.Email = Convert.ToString( dt.Rows[0]["sEmailAddress"]);
                fmAddress.Name = Convert.ToString(dt.Rows[0]["sEmailName"]);

                NorsaVexEmailAddress toAddress = new NorsaVexEmailAddress();
                // The recipient company comes from the customer master, and the recipient email
                // and name from the customer location saved on the invoice.
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + SqlQuote(BO.sBPCode) + "'", false);
                toAddress.Company = Convert.ToString( dt.Rows[0]["sCompanyName"]);
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + SqlQuote(BO.sBPCode) + "' AND sBPLocationCode = '" + SqlQuote(BO.sBPLocationCode) + "'", false);
                toAddress.Email = Convert.ToString(dt.Rows[0]["sBPLocationEmail"]);
                toAddress.Name = Convert.ToString(dt.Rows[0]["sBPLocationName"]);

                List<string> alAttach = new List<string>();
                alAttach.Add(sFile);

                // The subject, content and the empty sAttach string are passed as they stand; the
                // only attachment file is the exported PDF.
                if (NorsaVexEmail.SendEmailWithAttachment(alAttach.ToArray(), fmAddress, toAddress, sSubject, sContent, sAttach))
                {
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }
                else
                    JALRABEXMessageBox.Show("Failed", "Email");
            }
            catch (Exception ex)
            {
                // Any error, from the export, the lookups or the send, ends up in one message box
                // and nothing else is changed.
                JALRABEXMessageBox.Show(ex.Message, "Email Document");
            }
        }
        #endregion


        #region " Grid "
        /// <summary>
        /// Flags a user change for CellEndEdit; writes made by code while FormDisplay is Yes are
        /// ignored.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates a row after the user finishes editing one of its cells; it does nothing
        /// unless CellValueChanged flagged a real change.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            // Marks the blank entry row dirty when edited, so the grid commits it as a real row
            // and adds a new blank row below.
            if (grdDetail.Rows[e.RowIndex].IsNewRow) grdDetail.NotifyCurrentCellDirty(true);

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            string sCellName = grdDetail.Columns[e.ColumnIndex].Name;
            // FormDisplay stays Yes while the handler writes cells, so these writes do not set
            // FormValueChange again or run other change handlers; both flags are reset at the end.
            FormDisplay = FormDisplayEnum.Yes;

            switch (sCellName)
            {
                #region " Item Changed "
                // A new item refills description, price, UOM and tax from the product for this
                // customer, currency, rate and date, then recalculates price, then
                // amount/GST/total, then the local columns, in that order because each step reads
                // the previous one's cells.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCellName);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, false, sCurr, nExch, sBP, dtpDate.Value);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurr);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    // Any UOM code left from the previous item is cleared.
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null; // For > 10.0.0.0, V-1.1
                    break;
                #endregion

                #region " Qty Changed "
                // Changing the quantity can change the price (the call ends with true), so the
                // price is fetched again before the totals are recalculated.
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);

                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBP, sCurr, false, chkInclusive.Checked, dtpDate.Value, nExch, true);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurr);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    break;
                #endregion

                #region " Price Changed "
                case "DetailPrice":
                    // The unit price is reformatted before the same three recalculation steps.
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName]);

                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurr);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    break;
                #endregion

                #region " Total Price Changed "
                // Editing the price before discount skips the unit-price step and recalculates
                // only from amount onward.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], sCurr);

                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    break;
                #endregion

                #region " Disc Changed "
                case "DetailDiscPct":
                    // Discount percent is rounded to two places and formatted as #,##0.00, so 5
                    // becomes 5.00.
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], 2, "#,##0.00");

                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    break;
                case "DetailDiscAmt":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], sCurr);

                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    break;
                #endregion

                #region " Tax Changed "
                // A new tax code is validated, then GST and totals are recalculated for it.
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCellName);

                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    break;
                // A GST amount typed by hand is kept: calculateDetailTGst works out the line from
                // that GST instead of recomputing GST from the tax code.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], sCurr);

                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurr, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurr, nExch, dtpDate.Value);
                    break;
                #endregion
            }

            // Runs after any column edit, so the tax and GST cells' read-only state always follows
            // the row's current tax code.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();

            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Sets defaults on a row the user adds: copies the job (and, if set, the remark) from a
        /// nearby row and picks a tax code; skipped while code is filling the grid.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs before the FormDisplay check, so it also runs when rows are loaded or imported.
            CheckDetailContainImport();

            if (FormDisplay == FormDisplayEnum.Yes) return;

            int iRow = 0;
            int iRowCopy = 0;
            // Returns the index of the row to fill and of the row to copy from; a negative copy
            // index means there is none.
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out iRow, out iRowCopy);

            // Job
            if (iRowCopy >= 0) JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iRow], grdDetail.Rows[iRowCopy], new[] { "DetailJob" });

            if (CurrentAccess.isCompanyGstRegistered)
            {
                // Tax priority: the system default tax, then the tax of the row copied from, then
                // the customer's own tax code.
                string sGstCode = Convert.ToString(CurrentAccess.drSystemDefault["DefaultTax"]);
                if (sGstCode == "")
                {
                    if (iRowCopy >= 0)
                        sGstCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdDetail.Rows[iRowCopy].Cells["DetailTax"]);
                    else
                        sGstCode = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
                }
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailTax"], sGstCode);
            }
            // Applies the tax-cell read-only state even when the company is not GST-registered and
            // no tax was set.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iRow].Cells["DetailTax"], grdDetail.Rows[iRow].Cells["DetailTGst"]);

            // Copying the remark from the neighbouring row depends on the PI other-properties
            // setting.
            if (JALRABEXUtility.isCopyRemark(Convert.ToString(CurrentAccess.drSystemDefault["sPIOtherProperties"])))
            {  
            // Remark
            if (iRowCopy >= 0) JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iRow], grdDetail.Rows[iRowCopy], new[] { "DetailRemark" });
            }
        }

        /// <summary>
        /// Removing rows changes the totals, so they are rebuilt at once.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
            CheckDetailContainImport();
        }

        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }
        #endregion


        #region " Update Detail "
        /// <summary>
        /// Opens the bulk update dialog on the detail grid with the current currency, rate,
        /// inclusive setting and date, so the rows it changes are priced in this document's terms.
        /// </summary>
        public void updateGrid()
        {
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmUpdate frm = new frmUpdate(this, "PI", grdDetail, "DetailItem", chkInclusive.Checked, sCurr, nExch, dtpDate.Value);
            frm.ShowDialog();
        }

        /// <summary>
        /// Lets the user pick an item from the item dialog for the current row, then refills and
        /// recalculates that row as if the item cell had been edited.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null) return;

            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
            string sFilterId = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailItem"]);
            // The dialog is pre-filtered to the current item only when that item is an inventory
            // item.
            if (!JALRABEXUtility.isItemInventory(sFilterId)) sFilterId = "";

            frmItemDialog frm = new frmItemDialog(sFilterId);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
            if (frm.sItem == "") return;
            string sItem = frm.sItem;
            string sLot = frm.sLot;
            string sWH = frm.sWarehouse;
            string sLocation = frm.sLocation;


            // Choosing the item the row already has changes nothing.
            if (sFilterId == sItem) return;

            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dr.Cells["DetailItem"], sItem);

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.validateDetailRow(dr, "DetailItem");
            // Same product fill as the item-changed path in CellEndEdit, followed by the same
            // three recalculation steps.
            JALRABEXUtility.fillDetailWithProductInfo(dr, chkInclusive.Checked, false, sCurr, nExch, dtpDate.Value, sBP);
            setGridRowRemark(dr);
            JALRABEXUtility.calculateDetailPrice(dr, sCurr);
            JALRABEXUtility.calculateDetailT(dr, sCurr, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailL(dr, sCurr, nExch, dtpDate.Value);

        }

        /// <summary>
        /// Replaces the current row's unit price with one picked from price history, converting it
        /// into the document currency when needed.
        /// </summary>
        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null) return;

            // Needs both a customer and a currency, since the dialog filters by customer and the
            // price may be converted.
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1) return;

            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
            string sItem = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailItem"]);
            if (sItem == "") return;

            // Remark items have no price, so no dialog is opened.
            if (JALRABEXUtility.isItemRemark(sItem)) return;    // Should Not Allow

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmPriceDialog frm = new frmPriceDialog(sItem, sBP, "PI", sCurr);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
            if (frm.sCurrency == "") return;

            decimal nPrice = frm.nPrice;
            // A price in another currency is converted at the document date using both the
            // dialog's rate and this document's rate.
            if (sCurr != frm.sCurrency)
                nPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, frm.sCurrency, frm.nExch, sCurr, nExch, nPrice);

            dr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");

            JALRABEXUtility.formatDetailCell(dr.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(dr, sCurr);
            JALRABEXUtility.calculateDetailT(dr, sCurr, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailL(dr, sCurr, nExch, dtpDate.Value);

            CalculateTotal();
        }

        /// <summary>
        /// Public hook for other code to recompute one row with the current currency, rate,
        /// inclusive setting and date, and then the totals.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.calculateDetailPrice(dr, sCurr);
            JALRABEXUtility.calculateDetailT(dr, sCurr, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailL(dr, sCurr, nExch, dtpDate.Value);
            CalculateTotal();
        }
        #endregion


        #region " Logic "
        /// <summary>
        /// Rebuilds the totals grid from the detail rows; the column header shows the currency code
        /// and the format follows that currency.
        /// </summary>
        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();

            grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));

            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string sDecimalF = JALRABEXUtility.getDecimalFormat(sCurr);

            // The returned array holds amount, GST and total at indexes 0, 1 and 2.
            decimal[] nTotal = JALRABEXUtility.caculateDetailTotal(grdDetail, false, false);
            int iRow;

            // The Amount and GST lines appear only for GST-registered companies; Total is always
            // shown, so the grid has three rows or one.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                iRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iRow].Value = "Amount :";
                grdTotal["cTAmount", iRow].Value = nTotal[0];

                iRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iRow].Value = "GST :";
                grdTotal["cTAmount", iRow].Value = nTotal[1];
            }

            iRow = grdTotal.Rows.Add();
            grdTotal["cTitle", iRow].Value = "Total :";
            grdTotal["cTAmount", iRow].Value = nTotal[2];
        }

        /// <summary>
        /// Sets the enabled state of the currency combo and the inclusive checkbox; it is called
        /// whenever detail rows are added or removed.
        /// </summary>
        private void CheckDetailContainImport()
        {
            bool isNotEmptyBoni = true;

            cboCurrency.Enabled = isNotEmptyBoni;
            chkInclusive.Enabled = isNotEmptyBoni;
        }

        /// <summary>
        /// Recalculates every line when the GST-inclusive setting is toggled; Click fires after the
        /// box has changed, so Checked already holds the new setting.
        /// </summary>
        private void chkInclusive_Click(object sender, System.EventArgs e)
        {
            // More than one row means at least one real line besides the blank entry row; with no
            // real lines there is nothing to recalculate.
            if (grdDetail.RowCount > 1)
            {
                // If the user declines, the checkbox is flipped back to its previous state and the
                // lines keep their figures.
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE")) { chkInclusive.Checked = !chkInclusive.Checked; return; }
            }
            else return;

            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                // The unit price and discount are converted between inclusive and exclusive form
                // before the usual price, amount and local recalculation.
                JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurr);
                JALRABEXUtility.calculateDetailDiscount(dr, chkInclusive.Checked, sCurr);
                JALRABEXUtility.calculateDetailT(dr, sCurr, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailL(dr, sCurr, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
            }
            CalculateTotal();
        }

        /// <summary>
        /// Reloads the customer's addresses whenever the customer changes; on a user change it also
        /// applies the customer's default location, inclusive setting, currency and payment term.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sValue = "";

            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                sValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sValue);
                ucDocuProperties.refreshAddress(sValue);
            }

            // While a record is being displayed, the stored address, currency and term must stay,
            // so defaulting stops here.
            if (FormDisplay == FormDisplayEnum.Yes) return;

            if (cboBP.SelectedIndex != -1) {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sValue, true);
                // The properties tab's first extra address is set to the same default location.
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }
            
            // Customer defaults are looked up even when the customer was cleared, in which case an
            // empty code is passed.
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sValue, "C");
            string sId = JALRABEXUtility.getBPCurrency(sValue, "C");
            // Setting the currency fires cboCurrency_SelectedIndexChanged, which loads the
            // exchange rate and recalculates the lines; with no customer currency the selection is
            // cleared.
            if (sId != "")
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sId);
            else
                JALRABEXCombobox.NullValue(cboCurrency);
            // Setting the term fires cboTerm_SelectedIndexChanged, which fills the terms text and
            // due date.
            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(sValue, "C"));
        }

        /// <summary>
        /// A user choice of payment term fills the terms text with the term's name and works out
        /// the due date from the document date.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            string sId = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            txtTerms.Text = JALRABEXUtility.getPayTermName(sId);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sId);
        }

        /// <summary>
        /// Enables the exchange rate only for foreign currencies; on a user change it also loads
        /// that currency's rate for the document date and recalculates the local amounts.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            if (sCurr == CurrentAccess.sCompanyCurrency) txtExchange.Enabled = false; else txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;

            // The rate is shown without trailing zeros, so 1.350000 displays as 1.35.
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurr, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();
        }

        /// <summary>
        /// Picking an entry in the bottom terms list copies its selected value into the remark box,
        /// replacing what was there.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        /// <summary>
        /// The rate text on entry is kept in Tag so Leave can tell whether it changed.
        /// </summary>
        private void txtExchange_Enter(object sender, System.EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }

        private void txtExchange_Leave(object sender, System.EventArgs e)
        {
            // Values are compared as decimals, so changing "1.35" to "1.350" does not trigger a
            // recalculation.
            decimal nOld = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal nNew = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            if (nOld == nNew) return;
            recalcualteDetail();
        }

        /// <summary>
        /// A rate change affects only the local-currency columns, so only calculateDetailL runs for
        /// each line, then the totals.
        /// </summary>
        private void recalcualteDetail()
        {
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                // The last row is skipped as the blank entry row.
                if (dr.Index >= grdDetail.RowCount - 1) continue;
                JALRABEXUtility.calculateDetailL(dr, sCurr, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
            }

            CalculateTotal();
        }
        #endregion


        #region " Import "
        /// <summary>
        /// Opens the import panel only when a customer is chosen, because the document list is
        /// filtered by customer; the panel's number format follows the document currency.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (cboBP.SelectedIndex != -1)
            {
                ucImport.sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));
                ucImport.Clear();
                JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, false);
            }
            else
                JALRABEXUtility.ShowMessage("IMPORT_NO_CUSTOMER");
        }

        #region " Import Docu "
        #region " lstType1 "
        /// <summary>
        /// Lists the documents that can be imported into this invoice; only the "QO" (quotation)
        /// type is handled.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEXListItem> alItem = new List<JALRABEXListItem>();
         
            string sPIBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sPICurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            bool isPIInclusive = chkInclusive.Checked;

            string sSQL = "";

            #region " Quotation "
            if (sType == "QO")
            {
                sSQL="SELECT iQO_id AS ID, sQONum AS Document";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexQO";

                // A quotation qualifies only if it belongs to this company, customer and currency,
                // is approved, not void and not closed, and has the same inclusive setting as this
                // invoice.
                sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + SqlQuote(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlQuote(sPIBP) + "' AND sCurrencyCode = '" + SqlQuote(sPICurr) + "'";
                sSQL = sSQL + Environment.NewLine + "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0";
                // The checkbox becomes 1 or 0 to match the quotation's flag column.
                sSQL = sSQL + Environment.NewLine + "AND isQOInclusive = " + Convert.ToByte(isPIInclusive);

                // The optional search text is matched against the quotation number; newest numbers
                // are listed first.
                if (sSearch != "") sSQL = sSQL + Environment.NewLine + "  AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSQL = sSQL + Environment.NewLine + "ORDER BY sQONum DESC";
            }
            #endregion

            Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // Each result becomes a list item holding the document id and number.
            foreach (DataRow dr in dt.Rows)
                alItem.Add(new JALRABEXListItem(JALRABEXConvert.ToInt32(dr["ID"]), Convert.ToString(dr["Document"])));

            Cursor = Cursors.Default;
            return alItem.ToArray();
        }
        #endregion

        #region " lstType2.. "
        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }
        #endregion

        #region " lstDocu "
        /// <summary>
        /// Returns the detail lines of one quotation with columns renamed to the Import* names that
        /// ImportDetail reads.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sSQL = "";

            #region " Quotation "
            if (sType == "QO")
            {
                sSQL = "SELECT sQODtlSN AS ImportSN,";
                sSQL = sSQL + Environment.NewLine + "sItemCode AS ImportItem, sQODtlDescription AS ImportDescription,";
                sSQL = sSQL + Environment.NewLine + "nQODtlQty AS ImportQty, sQODtlUOM AS ImportUOM,";
                // The UOM code column is added only under multi-UOM, like the UOM handling
                // elsewhere in this form.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sSQL = sSQL + Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sSQL = sSQL + Environment.NewLine + "nQODtlPrice AS ImportPrice, nQODtlAmount AS ImportTPrice,";
                sSQL = sSQL + Environment.NewLine + "nQODtlDiscPct AS ImportDiscPct, nQODtlDiscAmt AS ImportDiscAmt,";
                sSQL = sSQL + Environment.NewLine + "sTaxCode AS ImportTax, sJobCode AS ImportJob,";
                sSQL = sSQL + Environment.NewLine + "isQOItemRemark AS ImportIsRemark, sQODtlRemark AS ImportRemark";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexQO p";
                sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sQONum = dtl1.sQONum";
                sSQL = sSQL + Environment.NewLine + "WHERE iQO_id = " + iId.ToString();
                // Ordered by detail id so the imported lines keep the quotation's line order.
                sSQL = sSQL + Environment.NewLine + "ORDER BY iQODtl_id";
            }
            #endregion

            Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            Cursor = Cursors.Default;

            return dt;
        }
        #endregion

        #region " ImportHeader_Click "
        /// <summary>
        /// Import of header values only; an id of 0 means nothing was picked.
        /// </summary>
        public void ImportHeader_Click(string sType, int iId)
        {
            if (iId == 0) return;
            ImportHeader(sType, iId, true);
        }

        public void ImportHeader_Click2(string sType, string sNum)
        {
        }

        /// <summary>
        /// Copies header fields from the source document into this form, following the field
        /// mapping stored for the import type (for a quotation, "QO_PI").
        /// </summary>
        private void ImportHeader(string sType, int iId, Boolean bImport)
        {
            string sDocuType = "_PI";
            if (sType == "QO") sDocuType = "QO" + sDocuType;

            // When called from detail import (bImport false), the header is copied only if
            // isImportHeader agrees for this type and grid.
            if (!bImport)
            {
                if (!JALRABEXUtility.isImportHeader(sDocuType, grdDetail)) return;
            }

            #region " Get Data from Import Document "
            DataSet ds;
            if (sType == "QO")
            {
                var BO = new QO(CurrentAccess.cnPublic);
                BO.LoadByPK(iId);
                // Field mapping reads the first row of the first table of the loaded quotation.
                ds = BO.DataSet;
            }
            else
                return ;
            #endregion

            ImportDtl BOImport = new ImportDtl(CurrentAccess.cnPublic);
            BOImport.sCompanyCode = CurrentAccess.sCompanyCode;
            BOImport.sDocuType = sDocuType;

            // Reads the mapping rows that link source field names (sImportFieldFrom) to target
            // control names (sImportFieldTo).
            BOImport.WhereFilter = ImportDtlDC.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            BOImport.Open(false);
            while (BOImport.Read())
            {
                try
                {
                    // Document references, comment and address targets belong to the properties
                    // tab and go through its own import method.
                    if (BOImport.sImportFieldTo == "txtDocuRef1" || BOImport.sImportFieldTo == "txtDocuRef2" || BOImport.sImportFieldTo == "txtDocuRef3" || BOImport.sImportFieldTo == "txtDocuRef4" || BOImport.sImportFieldTo == "txtDocuRef5" || BOImport.sImportFieldTo == "txtComment" || BOImport.sImportFieldTo == "cboAddr")
                        ucDocuProperties.ImportHeaderInfo(BOImport.sImportFieldTo, Convert.ToString(ds.Tables[0].Rows[0][BOImport.sImportFieldFrom]));
                    else if (BOImport.sImportFieldTo == "txtRemark")
                    {
                        // The remark box sits on the details page, not on the header panel, so it
                        // is looked up there.
                        pgDetails.Controls[BOImport.sImportFieldTo].Text = Convert.ToString(ds.Tables[0].Rows[0][BOImport.sImportFieldFrom]);
                    }
                    else
                    {
                        // Other targets are looked up by name on the header panel; combo boxes are
                        // matched by value, other controls receive text.
                        if (pDocu.Controls[BOImport.sImportFieldTo] is ccComboBox)
                            JALRABEXCombobox.SetSelectedValue((ccComboBox)pDocu.Controls[BOImport.sImportFieldTo], Convert.ToString(ds.Tables[0].Rows[0][BOImport.sImportFieldFrom]));
                        else
                            pDocu.Controls[BOImport.sImportFieldTo].Text = Convert.ToString(ds.Tables[0].Rows[0][BOImport.sImportFieldFrom]);
                    }
                }
                catch
                {
                    // A failed field shows a message naming the source and target and the loop
                    // goes on with the next mapping row.
                    JALRABEXMessageBox.Show("Unable to import header info from "+BOImport.sImportFieldFrom+" to "+BOImport.sImportFieldTo);
                }
            }
        }
        #endregion

        #region " ImportDetails_Click "
        /// <summary>
        /// Imports the chosen quotation lines; FormDisplay is held at Yes so RowsAdded does not
        /// apply default tax or job to the imported rows and no change flags are raised.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            FormDisplay = FormDisplayEnum.Yes; // Stop value changed.

            // Header values are copied first, subject to the isImportHeader check.
            ImportHeader(sType, iId, false); // import header info

            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr);

            // Totals are rebuilt once after all lines are added, not after each line.
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Same as ImportDetails_Click but takes a list of selected rows instead of a row
        /// collection.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            FormDisplay = FormDisplayEnum.Yes; // Stop value changed.

            ImportHeader(sType, iId, false); // import header info

            foreach (DataGridViewRow dr in drc)
                ImportDetail(dr);

            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }
        #endregion

        #region "Batch - Import Sub detais"
        public void btnBatch_Click()
        {
        }
        #endregion

        #region "Distibution - Allocate the cost to subdetails"
        public void btnDistribution_Click(System.Windows.Forms.DataGridViewRowCollection drc)
        {
        }
        #endregion

        #region "lcl Subroutine"
        /// <summary>
        /// Appends one imported line to the grid and recalculates it in this invoice's currency and
        /// rate.
        /// </summary>
        private void ImportDetail(DataGridViewRow dr)
        {
            // The new row lands at the index of the current blank entry row, because Rows.Add
            // inserts above it; with 3 real rows plus the blank one, Count is 4 and the line goes
            // to index 3.
            int iRow = grdDetail.Rows.Count - 1;
            grdDetail.Rows.Add();

            grdDetail.Rows[iRow].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailItem"], Convert.ToString(dr.Cells["ImportItem"].Value));
            grdDetail.Rows[iRow].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            grdDetail.Rows[iRow].Cells["DetailQty"].Value = dr.Cells["ImportQty"].Value;
            grdDetail.Rows[iRow].Cells["DetailPrice"].Value = dr.Cells["ImportPrice"].Value;
            grdDetail.Rows[iRow].Cells["DetailTPrice"].Value = dr.Cells["ImportTPrice"].Value;

            // For > 10.0.0.0, V-1.1
            grdDetail.Rows[iRow].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;

            grdDetail.Rows[iRow].Cells["DetailDiscPct"].Value = dr.Cells["ImportDiscPct"].Value;
            grdDetail.Rows[iRow].Cells["DetailDiscAmt"].Value = dr.Cells["ImportDiscAmt"].Value;
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailTax"], Convert.ToString(dr.Cells["ImportTax"].Value));
            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailJob"], Convert.ToString(dr.Cells["ImportJob"].Value));
            grdDetail.Rows[iRow].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;

            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // Amount and local columns are recalculated from the imported price and discount,
            // using this invoice's rate rather than the quotation's.
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[iRow], sCurr, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[iRow], sCurr, nExch, dtpDate.Value);
            // Cells are formatted after the calculation, so the copied raw values display like
            // values the user typed.
            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[iRow]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iRow].Cells["DetailPrice"]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iRow].Cells["DetailTPrice"], sCurr);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iRow].Cells["DetailDiscPct"], 2, "#,##0.00");
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iRow].Cells["DetailDiscAmt"], sCurr);
            // Sets the row's remark state from its item, as after an item change.
            setGridRowRemark(grdDetail.Rows[iRow]);
       
        }

        /// <summary>
        /// Import panel's back action: slides the header panel back into view.
        /// </summary>
        public void Back_Click()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
        }
        #endregion

        #endregion
        #endregion


        #region " Date Eemter "
        /// <summary>
        /// Keeps the date on entry so Validated can tell whether it changed.
        /// </summary>
        private void dtpDate_Enter(object sender, EventArgs e)
        {
            dtpDate.Tag = dtpDate.Value;
        }

        private void dtpDate_Validated(object sender, EventArgs e)
        {
            // The due date is recomputed from the current payment term only when the date really
            // changed.
            DateTime dtOld = JALRABEXConvert.ToDateTime(dtpDate.Tag);
            if (dtOld != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value,JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }
        #endregion


        #region " Print Envelope "
        /// <summary>
        /// Prints an envelope for the chosen customer; does nothing with no customer selected.
        /// </summary>
        protected override void printEnvelope()
        {
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (sBP == "") return;

            printEnvelope(sBP);
        }
        #endregion


        #region " Grid Total "
        /// <summary>
        /// Makes the editor in the totals grid read-only; the grid enters edit mode on click, and
        /// the amount column itself is not marked read-only.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is TextBox)) return;
            TextBox txt = (e.Control as TextBox);
            txt.ReadOnly = true;
        }
        #endregion


        #region " Grid UOM "
        /// <summary>
        /// Double-clicking a UOM code cell opens the UOM selector for the row's item; header clicks
        /// (negative indexes) and rows without an item are ignored.
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            string sFilterId = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string sCellName = grdDetail.Columns[e.ColumnIndex].Name;
            if (sFilterId == "") return;

            if (sCellName == "DetailUOMCode")
            {
                frmUOMSelector frm = new frmUOMSelector(sFilterId);
                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The chosen code is written to the cell, then setDetailUOM updates the UOM
                    // and price for it.
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frm.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Keyboard access to the UOM selector: on the UOM code column, Insert opens the selector
        /// and Delete clears the code; the first selected cell decides the row and column.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdDetail.SelectedCells.Count == 0) return;
            int iCol = grdDetail.SelectedCells[0].ColumnIndex;
            int iRow = grdDetail.SelectedCells[0].RowIndex;

            string sFilterId = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdDetail.Rows[iRow].Cells["DetailItem"]);
            if (sFilterId == "") return;

            if (grdDetail.Columns[iCol].Name == "DetailUOMCode")
            {
                #region " Insert "
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector frm = new frmUOMSelector(sFilterId);
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        grdDetail.Rows[iRow].Cells[iCol].Value = frm.sUOMCode;
                        setDetailUOM(iRow);
                    }
                }
                #endregion

                #region " Delete "
                else if (e.KeyData == Keys.Delete)
                {
                    // Clearing the code also goes through setDetailUOM, so the UOM and price are
                    // refreshed for the cleared code.
                    grdDetail.Rows[iRow].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(iRow);
                }
                #endregion
            }
        }

        /// <summary>
        /// Applies the row's UOM code and, if that succeeds, reformats the price and reruns the
        /// price, amount and local steps before rebuilding the totals.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurr = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            bool isSuccess = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            // If the UOM could not be applied, the row and totals are left as they are.
            if (!isSuccess) return;
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);

            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurr);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurr, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCurr, nExch, dtpDate.Value);

            CalculateTotal();
        }
        #endregion
    }
}
