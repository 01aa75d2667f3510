/*
 * Edits one purchase order: header fields on the pDocu panel, order lines in grdDetail, a
 * read-only totals grid, and a properties tab. Form_Load runs FormInit first, which creates
 * BLdocu, and only then calls the base initialisation. FormShow copies BLdocu's header and DtlList
 * into the controls, and FormMoveToDataClass copies the controls back before tranInsert or
 * tranUpdate writes them. Grid edits recompute the edited row, then call CalculateTotal. While
 * code is filling controls, FormDisplay is set to Yes so the change handlers skip their side
 * effects. The import panel works through the interface methods: it lists quotations, purchase
 * invoices and invoices, then copies mapped header fields and detail rows from the chosen one.
 */
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPO : JALRABEXFormBase, IFucDocuImportNew, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Business-logic object for the order. It holds the header fields and DtlList that
        /// FormShow reads, FormMoveToDataClass fills, and the tran* methods persist. It stays null
        /// until FormInit runs.
        /// </summary>
        JALRABEX.BusinessLogic.POBL BLdocu;
        private DataSet dsSimilarRef = new DataSet();

        public frmPO()
        {
            InitializeComponent();
        }

        #region FormBase
        /// <summary>
        /// Sets the wait cursor for the whole setup and puts the default cursor back only after
        /// every step below has finished.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // FormInit must come first, so that BLdocu, the import panel and the grid control
            // exist before the base form is initialised with the "PO" settings.
            FormInit();         
            InitialiseFormBase("PO", "PO", FormReportTypeEnum.Custom, true, false, true, true, false, "PO");

            //Update Design
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            // The Tax and GST columns, and the inclusive-price checkbox, only matter for a
            // GST-registered company, so they are hidden otherwise.
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;
            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;
            // With the multi-UOM licence, the UOM code column is shown but cannot be typed into.
            // It is set through the selector opened by double-click or the Insert key. The
            // free-text UOM column is then also locked, because setDetailUOM fills it.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            // The properties tab and its attachment list are bound to the "PO" document type and
            // to this form's name.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "PO", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);
            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Builds the business-logic object on the shared connection. All loads and saves below
            // go through it.
            BLdocu = new JALRABEX.BusinessLogic.POBL(CurrentAccess.cnPublic);

            // The import panel and the row-control strip get this form as their callback target,
            // which is why the form implements their interfaces.
            ucImport.InitialiseControl(this, true, this.Name, "PO", CurrentAccess.SystemColor);
            ucGridCtrl.InitaliseControl(this, "PO");

            // When the PO settings ask for automatic serials, the S/N column becomes read-only.
            // FormMoveToDataClass then fills it through updateAutoSerial.
            if (JALRABEXUtility.isAutoSerial(CurrentAccess.drSystemDefault["sPOOtherProperties"].ToString()))
                grdDetail.Columns["DetailSN"].ReadOnly = true;

            // This text appears in the cancel, un-void and revise confirmation prompts.
            DisplayString = "Purchase Order";
        }

        /// <summary>
        /// Fills the transaction list. A drill-down shows exactly one record, and every other call
        /// uses the user's search filter.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sWhere = "";

            // bDrillDown is a one-shot flag. It is cleared here so the next refresh goes back to
            // the search filter. For example, LastId 42 gives " WHERE Id = 42".
            if (bDrillDown)
            {
                sWhere = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
                sWhere = getSearchWhere(sWhere);

            // Each flag tells loadDsGridList whether to add an optional column set, such as
            // amounts, detail, employee or addresses, to the list query.
            bool includeAmount = hasAmountColumn();
            bool includeDetail = hasDetail();
            bool includeEmployee = hasEmployee();
            bool includeAddress = hasAddress();
            bool includeRefAddr1 = hasRefAddr1();
            bool includeRefAddr2 = hasRefAddr2();

            BLdocu.loadDsGridList(sWhere, includeAmount, includeDetail, includeEmployee, includeAddress, includeRefAddr1, includeRefAddr2);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// History list: loads the order by CurrentId, then its log rows, and shows them through
        /// the same FillGrdList call.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Builds the printed order. It returns early unless a preview is wanted and a record is
        /// selected, because CurrentId 0 means nothing is loaded.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;
            string sPrintProperties = "";
            string sReportDocu = "";
            bool bAmount = false;
            bool bEmployee = false;
            bool bAddr = false;
            bool bDetailRef = false;
            string sReportLayout = "";

            DataSet dsDetail;
            List<string> lstParam;
            string sCurrency;

            #region Historymode
            // In history mode the stored print properties come from the parent order, loaded by
            // TranId. The figures on the report come from the log entry, loaded by CurrentId.
            if (isLogMode())
            {
                JALRABEX.BusinessLayer.PO doc = new JALRABEX.BusinessLayer.PO(CurrentAccess.cnPublic);
                doc.LoadByPK(TranId);

                JALRABEX.BusinessLayer.PO_Log docLog = new JALRABEX.BusinessLayer.PO_Log(CurrentAccess.cnPublic);
                docLog.LoadByPK(CurrentId);

                // Merges the system-default PO properties, the order's own properties and
                // PrintProperties. It returns the effective print properties, the report document,
                // the layout name, and flags for amounts, employee, address and detail reference.
                JALRABEXReportTemplateWriter.LoadReportDocument("PO",
                    CurrentAccess.drSystemDefault["sPODocuProperties"].ToString(), doc.sPODocuProperties,
                    PrintProperties, bRecreateReport,
                    out sPrintProperties, out sReportDocu, out bAmount, out bEmployee, out bAddr, out bDetailRef, out sReportLayout);

                // Detail data set and parameter list are built from the log entry, so the report
                // shows the values as they were at that revision.
                dsDetail = BLdocu.dsReportDetail(docLog, "PO", sReportDocu);
                lstParam = BLdocu.ReportParameterList(docLog, dsDetail, sPrintProperties);
                sCurrency = docLog.sCurrencyCode;
            }
            #endregion
            else
            {
                JALRABEX.BusinessLayer.PO doc = new JALRABEX.BusinessLayer.PO(CurrentAccess.cnPublic);
                doc.LoadByPK(CurrentId);

                JALRABEXReportTemplateWriter.LoadReportDocument("PO",
                    CurrentAccess.drSystemDefault["sPODocuProperties"].ToString(), doc.sPODocuProperties,
                    PrintProperties, bRecreateReport,
                    out sPrintProperties, out sReportDocu, out bAmount, out bEmployee, out bAddr, out bDetailRef, out sReportLayout);

                dsDetail = BLdocu.dsReportDetail(doc, "PO", sReportDocu);
                lstParam = BLdocu.ReportParameterList(doc, dsDetail, sPrintProperties);
                sCurrency = doc.sCurrencyCode;
            }

            // Filters remark-status rows in the detail data before the report sees it.
            JALRABEXReportLayout.filterDatasetRemarkStatus(dsDetail);

            #region Gst Inc
            // When bDetailRef is set, the layout's DetailPrice, DetailAmount and
            // DetailDiscountTotal fields should show GST-inclusive figures, so each pair of
            // columns swaps names.
            if (bDetailRef)
            {
                //Swap normal and Gst
                try
                {
                    // A DataTable cannot hold two columns with the same name, so each swap goes
                    // through a temporary "_1" name in three renames. If any column is missing the
                    // rename throws, the swaps after it are skipped, and the report is still
                    // produced.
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
            #endregion

            // In Preview state the fixed "PreviewPO" layout replaces whatever layout the
            // properties chose.
            if (FormState == JALRABEXFormBase.FormStateEnum.Preview)
                sReportLayout = "PreviewPO";
            // The detail table is bound under the data-source name "jalrabexDetail_dtDetail". The
            // employee flag is passed negated to GetDocumentParameter.
            LoadReportViewer(sReportLayout, dsDetail, "jalrabexDetail_dtDetail",
                sPrintProperties, JALRABEXReportLayout.GetDocumentParameter(lstParam, sCurrency, bAmount, !bEmployee, bAddr));
            
        }

        /// <summary>
        /// Opens the document-property dialog, seeded with the order's saved properties: from the
        /// parent order in history mode, otherwise from the current order.
        /// </summary>
        protected override void SetProperties()
        {
            string sProperty = "";

            #region History mode
            if (isLogMode())
            {
                JALRABEX.BusinessLayer.PO doc = new JALRABEX.BusinessLayer.PO(CurrentAccess.cnPublic);
                doc.LoadByPK(TranId);
                sProperty = doc.sPODocuProperties;
            }
            #endregion
            else
            {
                JALRABEX.BusinessLayer.PO doc = new JALRABEX.BusinessLayer.PO(CurrentAccess.cnPublic);
                doc.LoadByPK(CurrentId);
                sProperty = doc.sPODocuProperties;
            }

            frmDocuProperty f = new frmDocuProperty(CurrentAccess.drSystemDefault["sPODocuProperties"].ToString(), "PO", false, false, sProperty);

            // Cancel leaves PrintProperties as it was. Otherwise the chosen properties are kept in
            // PrintProperties, which ReportShow passes to LoadReportDocument. They are also
            // written to the order when the dialog asks for that.
            if (f.ShowDialog() == DialogResult.Cancel) return;
            PrintProperties = f.PropertyXML;

            if (f.updateProperties) UpdateProperties(f.DocuXML);
        }

        protected override void UpdateProperties(string sXml)
        {
            string sSql;
            // Document properties live on the jalrabexPO row. In history mode they are written to
            // the parent order (TranId), not to the log entry.
            if (isLogMode())
                sSql = "Update jalrabexPO SET sPODocuProperties = '" + SqlText(sXml) + "' WHERE iPO_id = " + TranId.ToString();
            else
                sSql = "Update jalrabexPO SET sPODocuProperties = '" + SqlText(sXml) + "' WHERE iPO_id = " + CurrentId.ToString();

            // Runs the statement directly, outside the BLdocu transaction methods and without the
            // database token.
            JALRABEXUtility.executeSqlQuery(sSql);
        }

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each apostrophe, for
        /// example it's becomes it''s. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        protected override void FormClear()
        {
            // The system-default row supplies the starting reference, subject, remark and flag
            // values for a new order.
            DataRow dr = CurrentAccess.drSystemDefault;

            // New orders start on today's date.
            dtpDate.Value = JALRABEXDate.Now();

            // combobox
            JALRABEXCombobox.NullValue(cboBP);

            // Address
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            // The address list is reloaded with no vendor before it is emptied, so it does not
            // keep locations from the previously shown vendor.
            JALRABEXCombobox.NullValue(cboAddress);

            // no
            txtNum.Text = "";
            // Revision numbers are two digits, the same format txtRevise_Validated and
            // btnRevise_Click keep.
            txtRevise.Text = "00";
            txtRef.Text = dr["sPORef"].ToString();

            // terms
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";

            // Person
            JALRABEXCombobox.NullValue(cboEmployee);

            // Currency
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            // A new order starts in the company currency at rate 1.
            // cboCurrency_SelectedIndexChanged disables the rate box for that currency.
            txtExchange.Text = "1";

            // misc
            txtSubject.Text = dr["sPOSubject"].ToString();
            txtRemark.Text = dr["sPORemark"].ToString();
            // Each flag falls back to false when its default is missing or cannot be converted.
            chkContract.Checked = JALRABEXConvert.ToBoolean(dr["isPOContract"], false);
            chkApproved.Checked = JALRABEXConvert.ToBoolean(dr["isPOApproved"], false);
            chkClose.Checked = JALRABEXConvert.ToBoolean(dr["isPOClose"], false);
            chkInvoice.Checked = JALRABEXConvert.ToBoolean(dr["isPOInvoice"], false);
            chkInclusive.Checked = false;
            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            // Emptying the grid and then recalculating makes the totals grid show zeros rather
            // than the previous order's sums.
            grdDetail.Rows.Clear();
            CalculateTotal();
        }

        /// <summary>
        /// Loads the order or one of its log entries into the controls. The Import show type is
        /// refused, and false is returned so the caller does not treat the form as loaded.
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

            // The date is assigned as text, in the same string form FormMoveToDataClass reads back
            // from dtpDate.Text.
            dtpDate.Text = BLdocu.dtPODate;

            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            // The vendor's location list must be loaded before the stored location code is
            // selected, otherwise there is no matching item to select.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);

            txtNum.Text = BLdocu.sPONum;
            txtRevise.Text = BLdocu.sPORevise;
            txtRef.Text = BLdocu.sPORef;
            txtRef.BackColor = System.Drawing.Color.White;

            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sPOPayTerm);
            txtTerms.Text = BLdocu.sPOTerms;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // "#,##0.######" shows up to six decimals with no trailing zeros. For example,
            // 1.352500 shows as "1.3525" and 1 shows as "1".
            txtExchange.Text = BLdocu.nPOExchange.ToString("#,##0.######");

            txtSubject.Text = BLdocu.sPOSubject;
            txtRemark.Text = BLdocu.sPORemark;
            chkApproved.Checked = BLdocu.isPOApproved;
            chkClose.Checked = BLdocu.isPOClose;
            chkInclusive.Checked = BLdocu.isPOInclusive;
            chkInvoice.Checked = BLdocu.isPOInvoice;
            chkContract.Checked = BLdocu.isPOContract;

            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, 
                BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, 
                BLdocu.sPOComment, BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            // Attachments are looked up by order number. They can only be changed when a live
            // order is shown, not a log entry.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sPONum, FormShowType == FormShowTypeEnum.Normal);

            //Gridview
            string sFormat = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);

            // Row auto-sizing is switched off while the rows are filled, which avoids re-measuring
            // every row on each cell assignment. It is switched back on after the loop.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // The grid was just emptied, so row i and DtlList[i] stay in step. Rows.Add places
            // each row ahead of the new-entry row, at index i.
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                grdDetail.Rows.Add();

                grdDetail.Rows[i].Cells["DetailLine"].Value = BLdocu.DtlList[i].iPODtlLine;
                grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sPODtlSN;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailItem"], BLdocu.DtlList[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sPODtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = (BLdocu.DtlList[i].nPODtlQty).ToString("#,##0.######");
                // The unit-price format keeps at least two and up to six decimals. For example,
                // 12.5 shows as "12.50" and 0.123456 stays "0.123456".
                grdDetail.Rows[i].Cells["DetailPrice"].Value = (BLdocu.DtlList[i].nPODtlPrice).ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = (BLdocu.DtlList[i].nPODtlAmount).ToString(sFormat);

                // The UOM code is only filled when the multi-UOM licence is present, matching the
                // column's visibility set in Form_Load.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    grdDetail.Rows[i].Cells["DetailUOMCode"].Value = BLdocu.DtlList[i].sUOMCode;
                grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sPODtlUOM;

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);

                grdDetail.Rows[i].Cells["DetailTAmt"].Value = (BLdocu.DtlList[i].nPODtlTAmt).ToString(sFormat);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = (BLdocu.DtlList[i].nPODtlTGst).ToString(sFormat);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = (BLdocu.DtlList[i].nPODtlTTotal).ToString(sFormat);

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
                grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sPODtlRemark;
                // Passes the saved item-remark flag so the row is marked the same way it was when
                // saved.
                setGridRowRemark(grdDetail.Rows[i], BLdocu.DtlList[i].isPOItemRemark);

                // Sets whether the Tax and GST cells of the row can be edited, based on the row's
                // tax code.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);
            }

            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // Totals come from the grid cells just filled, not from stored header totals.
            CalculateTotal();
            return true;
        }

        /// <summary>
        /// Fills the lookup lists. An empty type loads every list; a named type reloads only that
        /// list. The vendor list is filtered with "V", and tax codes are loaded as "Input" taxes.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sSelectValue;

            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                // Refreshing a header combo saves the selected code first, reloads the list, then
                // restores the code, so a refresh does not lose the user's choice.
                case "BP":
                    if (cboBP.SelectedIndex != -1)
                    {
                        sSelectValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sSelectValue);
                    }
                    else JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");

                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sSelectValue = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, sSelectValue);
                    }
                    else JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sSelectValue = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, sSelectValue);
                    }
                    else JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sSelectValue = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sSelectValue);
                    }
                    else JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sSelectValue = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sSelectValue);
                    }
                    else JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                // The grid column lists for items, taxes and jobs are reloaded with no selection
                // to restore.
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
            }
        }

        /// <summary>
        /// Save-time checks, in order: a vendor must be selected, then the reference must pass the
        /// similar-reference rule for sPORef in jalrabexPO (the current number is passed too), then
        /// the GST check must pass for the current date, currency and rate.
        /// </summary>
        protected override bool FormValidate()
        {
            if (cboBP.SelectedIndex == -1) 
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            if (!JALRABEXUtility.allowSimilarRef("isPOCheckRef", "jalrabexPO", "sPORef", txtRef.Text, "sPONum", txtNum.Text)) 
                return false;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // The exchange rate is read from the text box as a decimal, the same way
            // FormMoveToDataClass and the grid handlers read it.
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            if (!JALRABEXUtility.checkGstDifference("PO", grdDetail, dtpDate.Value, sCurrency, nExch, chkInclusive.Checked)) return false;

            return true;
        }

        /// <summary>
        /// Copies every control into BLdocu ahead of tranInsert or tranUpdate.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            #region Auto Serial
            // Automatic serial numbers are written into the grid first, so the S/N values copied
            // into DtlList below include them.
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sPOOtherProperties"].ToString());
            #endregion

            // The insert date and user are set only when adding. On an update, BLdocu keeps the
            // values it loaded.
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtPODate = dtpDate.Text;

            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);

            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);

            BLdocu.sPONum = txtNum.Text;
            BLdocu.sPORevise = txtRevise.Text;
            BLdocu.sPORef = txtRef.Text;
            BLdocu.sPOPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sPOTerms = txtTerms.Text;
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nPOExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);

            BLdocu.sPOSubject = txtSubject.Text;
            BLdocu.sPORemark = txtRemark.Text;
            BLdocu.isPOApproved = chkApproved.Checked;
            BLdocu.isPOClose = chkClose.Checked;
            BLdocu.isPOInclusive = chkInclusive.Checked;
            BLdocu.isPOContract = chkContract.Checked;
            BLdocu.isPOInvoice = chkInvoice.Checked;
            // Every save writes the order as not void. Voiding and un-voiding go through
            // tranCancel and tranUnVoid instead.
            BLdocu.isPOVoid = false;

            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sPOComment = ucDocuProperties.sComment;

            //Detail
            BLdocu.DtlList.Clear();

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                BLdocu.DtlList.Add(new BusinessLogic.POBL.DtlBO());

                // DetailLine carries the stored line number. ItemCopy sets it to 0 on copied rows.
                BLdocu.DtlList[dr.Index].iPODtlLine = JALRABEXConvert.ToInt32(dr.Cells["DetailLine"].Value);
                BLdocu.DtlList[dr.Index].sPODtlSN = dr.Cells["DetailSN"].Value + "";
                BLdocu.DtlList[dr.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);
                BLdocu.DtlList[dr.Index].sPODtlDescription = dr.Cells["DetailDescription"].Value + "";
                BLdocu.DtlList[dr.Index].nPODtlQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
                BLdocu.DtlList[dr.Index].nPODtlPrice = JALRABEXConvert.ToDecimal(dr.Cells["DetailPrice"].Value);
                BLdocu.DtlList[dr.Index].nPODtlAmount = JALRABEXConvert.ToDecimal(dr.Cells["DetailTPrice"].Value);

                // UOM code is copied only with the multi-UOM licence. Otherwise sUOMCode is left
                // as the new DtlBO sets it.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    BLdocu.DtlList[dr.Index].sUOMCode = dr.Cells["DetailUOMCode"].Value + "";
                BLdocu.DtlList[dr.Index].sPODtlUOM = dr.Cells["DetailUOM"].Value + "";

                BLdocu.DtlList[dr.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailTax"]);
                BLdocu.DtlList[dr.Index].nPODtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[dr.Index].nPODtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                BLdocu.DtlList[dr.Index].nPODtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                BLdocu.DtlList[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailJob"]);
                BLdocu.DtlList[dr.Index].sPODtlRemark = grdDetail.Rows[dr.Index].Cells["DetailRemark"].Value + "";
            }

            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// After the base form picks the running-number name, it is shown in the number box, but
        /// only while adding.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding) txtNum.Text = RunName;
        }

        /// <summary>
        /// Makes the same panel call Back_Click makes, so the header panel is shown instead of the
        /// import panel, then starts a new order.
        /// </summary>
        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemNew();

            // Clearing the number leaves it to tranInsert, which receives RunName in ItemInsert.
            // txtNum only shows the running-number name meanwhile.
            BLdocu.sPONum = "";
            txtNum.Text = RunName;

            dtpDate.Focus();
        }

        /// <summary>
        /// Starts a new order from the one on screen, then resets what must not carry over: the
        /// number, date, revision, line numbers, status flags, audit info and attachments.
        /// </summary>
        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemCopy();

            BLdocu.sPONum = "";
            txtNum.Text = RunName;

            dtpDate.Value = JALRABEXDate.Now();
            txtRevise.Text = "00";

            // Line numbers are zeroed so the copied rows carry none of the source order's stored
            // line numbers.
            foreach (DataGridViewRow dr in grdDetail.Rows) dr.Cells["DetailLine"].Value = 0;

            // Flags go back to the system defaults, as in FormClear, instead of the source order's
            // values.
            chkContract.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isPOContract"], false);
            chkApproved.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isPOApproved"], false);
            chkClose.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isPOClose"], false);
            chkInvoice.Checked = JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["isPOInvoice"], false);

            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            dtpDate.Focus();
        }

        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            // Remembers the record being edited in LastId before the base form switches to
            // editing.
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// Cancels the order after a yes/no confirmation. The order is reloaded from the database
        /// before tranCancel, so the cancel acts on the stored record rather than on unsaved screen
        /// values.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (!JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL")) return;

                // The database token is taken around the transaction. It is released both on
                // success and in the catch block, so a failure does not keep it held.
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.LoadByPK(CurrentId);
                BLdocu.tranCancel();
                JALRABEXDataBaseToken.releaseDataBaseToken();

                // LastId comes from BLdocu after the transaction, for the base form's follow-up
                // step.
                LastId = BLdocu.iPO_id;
                base.ItemDelete();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // After a failure the connection is reset so BLdocu can be used again.
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Same pattern as ItemDelete, but calls tranUnVoid, and ends with the same base.ItemDelete
        /// step.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL")) return;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.LoadByPK(CurrentId);
                BLdocu.tranUnVoid();
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iPO_id;
                base.ItemDelete();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // tranInsert receives the running-number name. The order number that BLdocu holds
                // afterwards is used to key the attachments.
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sPONum);
                // Closes the import panel if it is still open, so the header panel is in view
                // after saving.
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iPO_id;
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
        /// Saves changes to an existing order under the database token. The error path matches
        /// ItemInsert.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sPONum);
                if (ucImport.Visible) JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iPO_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");

                // An error whose text contains "[cx001]" makes the form reload the stored order.
                // This replaces the unsaved edits on screen.
                if (ex.Message.Contains("[cx001]")) FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }

        /// <summary>
        /// Emails the order as a PDF to the vendor location's address. It needs one email credit,
        /// which is used up only after a successful send.
        /// </summary>
        protected override void SendDocumentEmail()
        {
            try
            {
                if (!JALRABEXUtility.CheckEmailCredit(1)) return;

                JALRABEX.BusinessLayer.PO s = new JALRABEX.BusinessLayer.PO(CurrentAccess.cnPublic);
                s.LoadByPK(CurrentId);
                // The PDF is exported under the order number and attached as the only file.
                string sPDF = ExportPDF(s.sPONum);


                #region Email License Setting
                string sSubject = "";
                string sContent = "";
                string sBlindCopy = "";
                string sFromEmail = "";
                string sFromName = "";
                DataTable dt;

                // The subject, body and sender come from email setting 1. With no such row they
                // stay empty and the send still goes ahead.
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false);
                if (dt.Rows.Count > 0)
                {
                    sSubject = dt.Rows[0]["sEmailSubject"].ToString();
                    sContent = dt.Rows[0]["sEmailContent"].ToString();
                    sFromEmail = dt.Rows[0]["sEmailAddress"].ToString();
                    sFromName = dt.Rows[0]["sEmailName"].ToString();
                }

                decimal nAmt = 0;
                // The [DocuAmt] value is the sum of the line totals for this company and order
                // number. For example, 1234.5 prints as "1,234.50".
                dt = JALRABEXUtility.getDataTable("SELECT SUM(nPODtlTTotal) AS nAmt FROM [jalrabexPODtl] WHERE sCompanyCode = '" + SqlText(s.sCompanyCode) + "' AND sPONum = '" + SqlText(s.sPONum) + "'", false);
                foreach (DataRow dr in dt.Rows) nAmt += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                // Placeholders in square brackets are replaced in both the subject and the body.
                // For example, "PO [DocuNum] from [Company]" becomes the real number and company
                // name.
                sSubject = sSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sSubject = sSubject.Replace("[BPCode]", s.sBPCode);
                sSubject = sSubject.Replace("[BPName]", JALRABEXUtility.getBPName(s.sBPCode));
                sSubject = sSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(s.sBPCode, false));

                sSubject = sSubject.Replace("[DocuNum]", s.sPONum);
                sSubject = sSubject.Replace("[DocuDate]", s.dtPODate);
                sSubject = sSubject.Replace("[DocuCurrency]", s.sCurrencyCode);
                sSubject = sSubject.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));

                sContent = sContent.Replace("[Company]", CurrentAccess.sCompanyName);
                sContent = sContent.Replace("[BPCode]", s.sBPCode);
                sContent = sContent.Replace("[BPName]", JALRABEXUtility.getBPName(s.sBPCode));
                sContent = sContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(s.sBPCode, false));

                sContent = sContent.Replace("[DocuNum]", s.sPONum);
                sContent = sContent.Replace("[DocuDate]", s.dtPODate);
                sContent = sContent.Replace("[DocuCurrency]", s.sCurrencyCode);
                sContent = sContent.Replace("[DocuAmt]", nAmt.ToString("#,##0.00"));

                NorsaVexEmailAddress from = new NorsaVexEmailAddress();
                from.Company = CurrentAccess.sCompanyName;
                from.Email = sFromEmail;
                from.Name = sFromName;

                NorsaVexEmailAddress to = new NorsaVexEmailAddress();
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + SqlText(s.sBPCode) + "'", false);
                // If the vendor or location row is not found, Rows[0] throws. The catch reports
                // that as a message box.
                to.Company = dt.Rows[0]["sCompanyName"].ToString();

                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + SqlText(s.sBPCode) + "' AND sBPLocationCode = '" + SqlText(s.sBPLocationCode) + "'", false);
                to.Email = dt.Rows[0]["sBPLocationEmail"].ToString();
                to.Name = dt.Rows[0]["sBPLocationName"].ToString();

                List<String> files = new List<String>();
                files.Add(sPDF);

                // sBlindCopy is passed as an empty string. The credit counter is updated only when
                // the send returns true.
                if (NorsaVexEmail.SendEmailWithAttachment(files.ToArray(), from, to, sSubject, sContent, sBlindCopy))
                {
                    //Update credit
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }
                else JALRABEXMessageBox.Show("Failed", "Email");
                #endregion
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message, "Email Document");
            }
        }
        #endregion

        #region Event
        #region _ ChangeEvent _

        /// <summary>
        /// Marks the form as changed on any real edit. Changes made while FormDisplay is Yes come
        /// from code filling the grid and are ignored.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            #region Not Needed
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
            #endregion
        }

        /// <summary>
        /// Recomputes the row after the user leaves an edited cell. It returns early when nothing
        /// actually changed, which CellValueChanged would have recorded.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            // Marks the new-entry row dirty so an edit there turns into a real row.
            if (grdDetail.Rows[e.RowIndex].IsNewRow) grdDetail.NotifyCurrentCellDirty(true);

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCompanyCurrency = CurrentAccess.sCompanyCurrency;
            string sGstCurrency = CurrentAccess.sCompanyGstCurrency;
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string sCol = grdDetail.Columns[e.ColumnIndex].Name;

            // FormDisplay stays Yes while the helpers write into the row, so their cell changes do
            // not re-enter the change handlers. Both flags are reset at the end.
            FormDisplay = JALRABEXFormBase.FormDisplayEnum.Yes;

            switch (sCol)
            {
                // A new item fills description, price, tax and other cells from the item for the
                // vendor, currency, rate and date. The row is then re-marked for remark status and
                // its price and tax totals recomputed.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCol);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex]
                        , chkInclusive.Checked, true, sCurrency, nExch, sBP, dtpDate.Value);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    // The UOM code is cleared because a code chosen for the previous item does not
                    // belong to the new one.
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;

                    break;
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    // A quantity change re-prices the row through getItemPrice with the vendor,
                    // currency, date and rate, before price and totals are recomputed.
                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBP, sCurrency, true, chkInclusive.Checked, dtpDate.Value, nExch, true);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                // A typed line price only reformats the cell and recomputes tax totals.
                // calculateDetailPrice is not called here, unlike the Qty and Price cases.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCol);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    break;
                // A typed GST amount is reformatted and then handled by calculateDetailTGst
                // instead of calculateDetailT.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], sCurrency);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked);
                    break;
            }

            // Runs for every column, since an item or tax change can alter whether the Tax and GST
            // cells may be edited.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Gives a newly added row defaults from the row above. It is skipped while FormDisplay is
        /// Yes, so loading and importing do not apply these defaults.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            int iCurRow = 0, iPrevRow = 0;
            // getRowsToCopy returns the row that was added and the row above it. A negative
            // iPrevRow means there is no earlier row.
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out iCurRow, out iPrevRow);

            // The job code is copied from the previous row.
            if (iPrevRow >= 0) 
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iCurRow], grdDetail.Rows[iPrevRow], "DetailJob");

            #region TAX Code
            if (CurrentAccess.isCompanyGstRegistered)
            {
                string sTax = "";

                // The tax code comes from the previous row. For the first row it comes from the
                // vendor's default input tax, looked up with "V".
                if (sTax == "")
                {
                    if (iPrevRow >= 0) sTax = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[iPrevRow].Cells["DetailTax"]);
                    else sTax = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "V");
                }

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[iCurRow].Cells["DetailTax"], sTax);
            }
            #endregion

            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iCurRow].Cells["DetailTax"]
                , grdDetail.Rows[iCurRow].Cells["DetailTGst"]);

            // The remark is copied down only when the PO settings ask for it and an earlier row
            // exists.
            if (JALRABEXUtility.isCopyRemark(CurrentAccess.drSystemDefault["sPOOtherProperties"].ToString()) && iPrevRow >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iCurRow], grdDetail.Rows[iPrevRow], "DetailRemark");
        }

        /// <summary>
        /// Totals are refreshed after rows are removed, since CellEndEdit never runs for a deleted
        /// row.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }
        #endregion

        #region _ Grid/ucGrid Control _
        /// <summary>
        /// Row commands below are called by the grid control strip through IFGridControl and act on
        /// grdDetail.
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
        /// Opens the bulk-update dialog over grdDetail with the current inclusive flag, currency,
        /// rate and date, so it prices rows the same way the form does.
        /// </summary>
        public void updateGrid()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmUpdate f = new frmUpdate(this, "PO", grdDetail, "DetailItem", chkInclusive.Checked, sCurrency, nExch, dtpDate.Value);
            f.ShowDialog();
        }

        /// <summary>
        /// Replaces the item on the current row through the item dialog.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null) return;

            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
            string sProductCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);

            #region Upade Item
            // Only inventory items are passed to the dialog as the starting code; for any other
            // item it opens with an empty code.
            if (!JALRABEXUtility.isItemInventory(sProductCode)) sProductCode = "";

            frmItemDialog f = new frmItemDialog(sProductCode);
            if (f.ShowDialog() == DialogResult.Cancel) return;
            if (f.sItem == "") return;

            string sNewItem = f.sItem;
            string sLot = f.sLot;
            string sWarehouse = f.sWarehouse;
            string sLocation = f.sLocation;

            // Picking the same item again changes nothing. Any other item refills the row as a
            // CellEndEdit item change would.
            if (sProductCode == sNewItem) return;
            JALRABEXCombobox.SetSelectedValue(dr.Cells["DetailItem"], sNewItem);

            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.validateDetailRow(dr, "DetailItem");
            JALRABEXUtility.fillDetailWithProductInfo(dr, chkInclusive.Checked, false, sCurrency, nExch, dtpDate.Value, sBP);
            setGridRowRemark(dr);
            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            #endregion
        }

        /// <summary>
        /// Sets the current row's unit price from the price dialog. It needs a vendor, a currency
        /// and a non-remark item on the row.
        /// </summary>
        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null) return;
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1)
                return;

            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
            string sProductCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);
            if (sProductCode == "") return;

            #region Update Price
            if (JALRABEXUtility.isItemRemark(sProductCode)) return;
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmPriceDialog f = new frmPriceDialog(sProductCode, sBP, "PO", sCurrency);
            if (f.ShowDialog() == DialogResult.Cancel) return;
            if (f.sCurrency == "") return;
            decimal nPrice = f.nPrice;

            // A price chosen in another currency is converted at the order date, using the
            // dialog's rate and the form's rate. For example, a price in another currency with the
            // form in the company currency gets converted before it is written.
            if (sCurrency != f.sCurrency)
                nPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, f.sCurrency, f.nExch, sCurrency, nExch, nPrice);

            // The price is written with two to six decimals, then the row and the order totals are
            // recomputed.
            dr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(dr.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            CalculateTotal();

            #endregion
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
        /// Recomputes the price and tax totals of the given row for the current currency, then
        /// refreshes the order totals. Used by code outside this form.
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
        #endregion

        #region _ Control Grid Event _
        /// <summary>
        /// Rebuilds the totals grid from the detail rows every time it is called. The column header
        /// shows the currency code, and the amount format follows that currency.
        /// </summary>
        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();
            grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string sFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            // Returns three sums: index 0 for amount, index 1 for GST, index 2 for total.
            decimal[] nTotal = JALRABEXUtility.caculateDetailTotal(grdDetail, false, false);
            int r;

            // A GST-registered company gets three rows (Amount, GST, Total); any other company
            // gets only the Total row.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                r = grdTotal.Rows.Add();
                grdTotal["cTitle", r].Value = "Amount :";
                grdTotal["cTAmount", r].Value = nTotal[0];

                r = grdTotal.Rows.Add();
                grdTotal["cTitle", r].Value = "GST :";
                grdTotal["cTAmount", r].Value = nTotal[1];
            }

            r = grdTotal.Rows.Add();
            grdTotal["cTitle", r].Value = "Total :";
            grdTotal["cTAmount", r].Value = nTotal[2];
        }
        #endregion

        /// <summary>
        /// Checkbox Click fires after Checked has already toggled. If the user declines the
        /// recalculation, the toggle is undone here.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            // RowCount 1 means only the new-entry row exists, so there is nothing to recalculate
            // and the new state simply stays.
            if (grdDetail.RowCount > 1)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    chkInclusive.Checked = !chkInclusive.Checked;
                    return;
                }
            }
            else return;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;

                // Each row's unit price is first converted to match the new inclusive setting,
                // then the line price and tax totals are rebuilt from it.
                JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            }

            CalculateTotal();
        }

        /// <summary>
        /// Reloads the vendor's address list on every change, including changes made by code. Other
        /// vendor defaults are applied only when the user picks the vendor.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sBP = "";

            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sBP);
                ucDocuProperties.refreshAddress(sBP);
            }

            #region Not Needed
            if (FormDisplay == FormDisplayEnum.Yes) return;
            #endregion

            // The vendor's default location is selected, and the same code is copied to the
            // properties tab's first address.
            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sBP, false);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }

            // With no vendor selected, sBP is empty and these lookups are made with an empty code.
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sBP, "V");

            // currency
            string sCurrency = JALRABEXUtility.getBPCurrency(sBP, "V");

            // A vendor without a currency leaves the currency combo empty rather than keeping the
            // previous one.
            if (sCurrency != "")
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency);
            else JALRABEXCombobox.NullValue(cboCurrency);

            // Term
            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(sBP, "V"));
        }

        /// <summary>
        /// Copies the payment term's name into the terms text when the user picks a term.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Not Needed
            if (FormDisplay == FormDisplayEnum.Yes) return;
            #endregion

            txtTerms.Text = JALRABEXUtility.getPayTermName(JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// Runs even while loading, so the rate box's enabled state always matches the shown
        /// currency. The company currency keeps its rate locked.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Similar to Company Currency
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            if (sCurrency == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else txtExchange.Enabled = true;
            #endregion

            #region
            // A fresh rate is fetched only for a user's choice, so a loaded order keeps its saved
            // rate.
            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;
            #endregion

            // The rate is for the order date, shown with up to six decimals.
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
        }

        /// <summary>
        /// Runs without the FormDisplay guard. Any selection change, including one made by code,
        /// overwrites the whole remark with the selected value.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        #region btn

        /// <summary>
        /// Raises the revision by one after confirmation. For example, "03" becomes 4 and is shown
        /// as "04". Convert.ToInt16 throws if the box does not hold a number.
        /// </summary>
        private void btnRevise_Click(object sender, EventArgs e)
        {
            if (JALRABEXMessageBox.MsgboxYesNo("Revise this " + DisplayString + "?", "CANCEL"))
            {
                int iRevise = Convert.ToInt16(txtRevise.Text);
                iRevise++;
                txtRevise.Text = iRevise.ToString("00");
            }
        }
        #endregion

        #region Detail Import
        /// <summary>
        /// Lists candidate source documents of the chosen type for the import panel. It returns id
        /// and number pairs for this company, newest number first.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            List<JALRABEXListItem> lstDocu = new List<JALRABEXListItem>();
            string sql = "";


            // Quotations are offered only when approved, not void and not closed.
            if (sType == "QO")
            {
                sql = "SELECT iQO_id AS ID, sQONum AS Document";
                sql += System.Environment.NewLine + "FROM jalrabexQO";
                sql += System.Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";
                sql += System.Environment.NewLine + "AND isQOVoid = 0 AND isQOApproved = 1 AND isQOClose = 0";
                // The search text is turned into a LIKE clause by ToSQLLikeString and appended as
                // it stands.
                if (sSearch != "") sql += "AND sQONum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sql += "ORDER BY sQONum DESC";
            }
            else if (sType == "PI")
            {
                sql = "SELECT iPI_id AS ID, sPINum AS Document";
                sql += System.Environment.NewLine + "FROM jalrabexPI";
                sql += System.Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND isPIVoid = 0";
                if (sSearch != "") sql += "AND sPINum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sql += "ORDER BY sPINum DESC";
            }
            else if (sType == "IV")
            {
                sql = "SELECT iIV_id AS ID, sIVNum AS Document";
                sql += System.Environment.NewLine + "FROM jalrabexIV";
                // Invoices printed on letterhead are left out of the list.
                sql += System.Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND isIVVoid = 0 AND ISNULL(isPrintLH, 0) = 0";
                if (sSearch != "") sql += "AND sIVNum " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sql += "ORDER BY sIVNum DESC";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sql);

            foreach (DataRow dr in dt.Rows)
                lstDocu.Add(new JALRABEXListItem(JALRABEXConvert.ToInt32(dr["ID"]), dr["Document"].ToString()));

            this.Cursor = Cursors.Default;

            return lstDocu.ToArray();
        }

        /// <summary>
        /// This form offers no second list, so it returns null for every type.
        /// </summary>
        public DataTable lstType2_Click(string sType, string sSearch)
        {
            return null;
        }

        /// <summary>
        /// Returns the lines of the chosen source document, renamed to the Import* column names
        /// that ImportDetail reads.
        /// </summary>
        public DataTable lstDocu_Click(string sType, int iId)
        {
            string sql = "";

            if (sType == "QO")
            {
                sql = "SELECT sQODtlSN AS ImportSN,";
                sql += System.Environment.NewLine + "sItemCode AS ImportItem, sQODtlDescription AS ImportDescription,";
                sql += System.Environment.NewLine + "nQODtlQty AS ImportQty, sQODtlUOM AS ImportUOM, sJobCode AS ImportJob,";
                // The UOM code column is selected only with the multi-UOM licence, matching the
                // licence check in ImportDetail.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sql += System.Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sql += System.Environment.NewLine + "isQOItemRemark AS ImportIsRemark, sQODtlRemark AS ImportRemark";
                sql += System.Environment.NewLine + "FROM jalrabexQO p";
                // Because of the left join, a document with no lines still returns one row, with
                // null detail columns.
                sql += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexQODtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sQONum = dtl1.sQONum";
                sql += System.Environment.NewLine + "WHERE iQO_id = " + iId.ToString();
                sql += System.Environment.NewLine + "ORDER BY iQODtl_id";
            }
            else if (sType == "PI")
            {
                sql = "SELECT sPIDtlSN AS ImportSN,";
                sql += System.Environment.NewLine + "sItemCode AS ImportItem, sPIDtlDescription AS ImportDescription,";
                sql += System.Environment.NewLine + "nPIDtlQty AS ImportQty, sPIDtlUOM AS ImportUOM, sJobCode AS ImportJob,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sql += System.Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sql += System.Environment.NewLine + "isPIItemRemark AS ImportIsRemark, sPIDtlRemark AS ImportRemark";
                sql += System.Environment.NewLine + "FROM jalrabexPI p";
                sql += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexPIDtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sPINum = dtl1.sPINum";
                sql += System.Environment.NewLine + "WHERE iPI_id = " + iId.ToString();
                sql += System.Environment.NewLine + "ORDER BY iPIDtl_id";
            }
            else if (sType == "IV")
            {
                sql = "SELECT sIVDtlSN AS ImportSN,";
                sql += System.Environment.NewLine + "sItemCode AS ImportItem, sIVDtlDescription AS ImportDescription,";
                sql += System.Environment.NewLine + "nIVDtlQty AS ImportQty, sIVDtlUOM AS ImportUOM, sJobCode AS ImportJob,";
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) sql += System.Environment.NewLine + "sUOMCode AS ImportUOMCode,";
                sql += System.Environment.NewLine + "isIVItemRemark AS ImportIsRemark, sIVDtlRemark AS ImportRemark";
                sql += System.Environment.NewLine + "FROM jalrabexIV p";
                sql += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexIVDtl dtl1 ON p.sCompanyCode = dtl1.sCompanyCode AND p.sIVNum = dtl1.sIVNum";
                sql += System.Environment.NewLine + "WHERE iIV_id = " + iId.ToString();
                sql += System.Environment.NewLine + "ORDER BY iIVDtl_id";
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dt = JALRABEXUtility.getDataTable(sql);
            this.Cursor = Cursors.Default;
            return dt;
        }

        /// <summary>
        /// Id 0 means no document is selected, so nothing is imported.
        /// </summary>
        public void ImportHeader_Click(string sType, int iId)
        {
            if (iId == 0) return;
            ImportHeader(sType, iId, true);
        }
        public void ImportHeader_Click2(string sType, string sNum) { if(sNum == "") { } }

        /// <summary>
        /// Copies header fields from a source document into this form, following the field mappings
        /// stored for the pair. For example, type "PI" gives sDocu "PI_PO".
        /// </summary>
        private void ImportHeader(string sType, int iId, bool bImport)
        {
            string sDocu = "_PO";
            if (sType == "PI") sDocu = "PI" + sDocu;
            else if (sType == "QO") sDocu = "QO" + sDocu;
            else if (sType == "IV") sDocu = "IV" + sDocu;

            // Called from a detail import, where bImport is false, header copying first has to
            // pass isImportHeader for the document pair and grid.
            if (!bImport)
            { if (!JALRABEXUtility.isImportHeader(sDocu, grdDetail)) return; }

            DataSet ds;

            if (sType == "PI")
            {
                JALRABEX.BusinessLayer.PI PI = new JALRABEX.BusinessLayer.PI(CurrentAccess.cnPublic);
                PI.LoadByPK(iId);
                ds = PI.DataSet;
            }
            else if (sType == "QO")
            {
                JALRABEX.BusinessLayer.QO QO = new JALRABEX.BusinessLayer.QO(CurrentAccess.cnPublic);
                QO.LoadByPK(iId);
                ds = QO.DataSet;
            }
            else if (sType == "IV")
            {
                JALRABEX.BusinessLayer.IV IV = new JALRABEX.BusinessLayer.IV(CurrentAccess.cnPublic);
                IV.LoadByPK(iId);
                ds = IV.DataSet;
            }
            else return;

            JALRABEX.BusinessLayer.ImportDtl BLimport;

            BLimport = new JALRABEX.BusinessLayer.ImportDtl(CurrentAccess.cnPublic);
            BLimport.sCompanyCode = CurrentAccess.sCompanyCode;
            BLimport.sDocuType = sDocu;
            BLimport.WhereFilter = JALRABEX.BusinessLayer.ImportDtlDC.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            // Opens the mapping rows for this company and document pair, then reads them one at a
            // time.
            BLimport.Open(false);

            while (BLimport.Read())
            {
                try
                {
                    // Targets are routed by name: document references, comment and address go to
                    // the properties tab, txtRemark to the details page, combos by code, and any
                    // other control by its Text.
                    if (BLimport.sImportFieldTo == "txtDocuRef1" || BLimport.sImportFieldTo == "txtDocuRef2" ||
                        BLimport.sImportFieldTo == "txtDocuRef3" || BLimport.sImportFieldTo == "txtDocuRef4" ||
                        BLimport.sImportFieldTo == "txtDocuRef5" || BLimport.sImportFieldTo == "txtComment" || BLimport.sImportFieldTo == "cboAddr")
                        ucDocuProperties.ImportHeaderInfo(BLimport.sImportFieldTo, ds.Tables[0].Rows[0][BLimport.sImportFieldFrom].ToString());
                    else if (BLimport.sImportFieldTo == "txtRemark") pgDetails.Controls[BLimport.sImportFieldTo].Text = ds.Tables[0].Rows[0][BLimport.sImportFieldFrom].ToString();
                    else if (pDocu.Controls[BLimport.sImportFieldTo] is ccComboBox)
                        JALRABEXCombobox.SetSelectedValue((ccComboBox)pDocu.Controls[BLimport.sImportFieldTo], ds.Tables[0].Rows[0][BLimport.sImportFieldFrom].ToString());
                    else pDocu.Controls[BLimport.sImportFieldTo].Text = ds.Tables[0].Rows[0][BLimport.sImportFieldFrom].ToString();
                }
                catch { JALRABEXMessageBox.Show("Unable to import header info from " + BLimport.sImportFieldFrom + " to " + BLimport.sImportFieldTo); }
            }
        }

        /// <summary>
        /// Imports the selected source lines. FormDisplay is held at Yes so RowsAdded applies no
        /// defaults and the change handlers do nothing; ImportDetail sets every cell itself.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            FormDisplay = JALRABEXFormBase.FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
            {
                ImportDetail(dr);
            }

            CalculateTotal();
            FormDisplay = JALRABEXFormBase.FormDisplayEnum.No;
        }

        /// <summary>
        /// Same steps as ImportDetails_Click, for a List of rows instead of a row collection.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            FormDisplay = JALRABEXFormBase.FormDisplayEnum.Yes;
            ImportHeader(sType, iId, false);
            foreach (DataGridViewRow dr in drc)
            {
                ImportDetail(dr);
            }

            CalculateTotal();
            FormDisplay = JALRABEXFormBase.FormDisplayEnum.No;
        }

        public void btnBatch_Click() { }

        public void btnDistribution_Click(DataGridViewRowCollection drc) { }

        /// <summary>
        /// Appends one imported line. The price is the item's cost, not the source document's
        /// price, and the tax is the vendor's default input tax.
        /// </summary>
        private void ImportDetail(DataGridViewRow dr)
        {
            // Count - 1 is the new-entry row's index. Rows.Add inserts the new row there, so iRow
            // addresses the added row. For example, 3 lines plus the entry row gives Count 4, and
            // the import lands at index 3.
            int iRow = grdDetail.Rows.Count - 1;
            grdDetail.Rows.Add();

            grdDetail.Rows[iRow].Cells["DetailSN"].Value = dr.Cells["ImportSN"].Value;
            JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[iRow].Cells["DetailItem"], dr.Cells["ImportItem"].Value + "");
            grdDetail.Rows[iRow].Cells["DetailDescription"].Value = dr.Cells["ImportDescription"].Value;
            grdDetail.Rows[iRow].Cells["DetailQty"].Value = dr.Cells["ImportQty"].Value;
            grdDetail.Rows[iRow].Cells["DetailPrice"].Value = JALRABEXUtility.getItemCost(dr.Cells["ImportItem"].Value + "");

            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                grdDetail.Rows[iRow].Cells["DetailUOMCode"].Value = dr.Cells["ImportUOMCode"].Value;
            grdDetail.Rows[iRow].Cells["DetailUOM"].Value = dr.Cells["ImportUOM"].Value;

            JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[iRow].Cells["DetailJob"], dr.Cells["ImportJob"].Value + "");

            JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[iRow].Cells["DetailTax"], JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "V") ?? "");
            grdDetail.Rows[iRow].Cells["DetailRemark"].Value = dr.Cells["ImportRemark"].Value;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // Totals for the row are computed before the quantity and price cells are reformatted
            // for display.
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[iRow], sCurrency);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[iRow], sCurrency, chkInclusive.Checked, grdDetail);

            #region Format Cell
            JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[iRow]);
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[iRow].Cells["DetailPrice"]);
            #endregion

            setGridRowRemark(grdDetail.Rows[iRow]);
        }

        /// <summary>
        /// Called by the import panel to close it and show the header panel again.
        /// </summary>
        public void Back_Click()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The import panel gets the current currency's decimal format before it is cleared and
            // slid in over the header panel.
            ucImport.sFormat = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));
            ucImport.Clear();
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, false);
        }
        #endregion

        /// <summary>
        /// Pads the revision to two digits after editing. For example, "3" becomes "03".
        /// </summary>
        private void txtRevise_Validated(object sender, EventArgs e)
        {
            int i = JALRABEXConvert.ToInt32(txtRevise.Text);
            txtRevise.Text = i.ToString("00");
        }

        /// <summary>
        /// Prints an envelope for the selected vendor; with no vendor it does nothing.
        /// </summary>
        protected override void printEnvelope()
        {
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP);

            if (sBP == "") return;
            printEnvelope(sBP);
        }

        /// <summary>
        /// The totals grid enters edit mode as soon as a cell is entered. Making its text box
        /// read-only lets the user select and copy a value without changing it.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                TextBox tb = e.Control as TextBox;
                tb.ReadOnly = true;
            }
        }

        #region _ UOM _

        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row or column -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string sItem = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string sColumn = grdDetail.Columns[e.ColumnIndex].Name;
            if (sItem == "") return;

            // Only the UOM code column opens the unit selector. OK stores the chosen code and
            // re-prices the row through setDetailUOM.
            if (sColumn == "DetailUOMCode")
            {
                frmUOMSelector f = new frmUOMSelector(sItem);
                DialogResult dr = f.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = f.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Keyboard access to the UOM code cell of the first selected cell's row. Insert opens the
        /// unit selector, and Delete clears the code and re-prices the row.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdDetail.SelectedCells.Count == 0) return;
            int iCol = grdDetail.SelectedCells[0].ColumnIndex;
            int iRow = grdDetail.SelectedCells[0].RowIndex;

            string sItem = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[iRow].Cells["DetailItem"]);
            if (sItem == "") return;

            if (grdDetail.Columns[iCol].Name == "DetailUOMCode")
            {
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector f = new frmUOMSelector(sItem);
                    DialogResult dr = f.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        grdDetail.Rows[iRow].Cells[iCol].Value = f.sUOMCode;
                        setDetailUOM(iRow);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    grdDetail.Rows[iRow].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(iRow);
                }
            }
        }

        /// <summary>
        /// Applies the row's UOM code through the shared helper. When the helper returns false the
        /// row is left as it is; otherwise price and totals are recomputed.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            bool check = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!check) return;

            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurrency);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurrency, chkInclusive.Checked, grdDetail);

            CalculateTotal();
        }
        #endregion
    }
}
