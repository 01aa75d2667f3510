/*
 * Runs the entry form for a supplier debit note. It loads a stored document, or one of its log
 * rows, from the business-layer object BLdocu into the header controls and the detail grid. It
 * recalculates line amounts and the totals grid as the user edits. Before an insert or update it
 * writes the controls back into BLdocu. Line amounts are kept in three currency sets: document
 * currency (T columns), company currency (A columns) and GST currency (L columns). Every edit path
 * runs the same chain: unit price, then calculateDetailT, calculateDetailA, calculateDetailL, and
 * then CalculateTotal. The FormDisplay flag is shared by the event handlers. While it is Yes, the
 * changes the code makes itself do not count as user edits and do not start a recalculation. The
 * form can also print, email and edit document properties, and it can build and send the PEPPOL
 * XML for a posted document.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility.Resources;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSD : JALRABEXFormBase, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Business-layer document that is shared by loading, saving, cancelling, reporting and
        /// PEPPOL sending. It is only created in FormInit, which Form_Load calls. Any override that
        /// runs before Form_Load would therefore find it null.
        /// </summary>
        CDBL BLdocu;
        /// <summary>
        /// Holds one row per item code on the loaded document, with its isItemGroupInventory,
        /// isItemGroupRemark and isItemGroupChartEdit flags. FormShow fills it and then passes it
        /// to setGrdChartCellReadOnly to decide whether each row's account cell can be edited.
        /// </summary>
        DataTable dtItem;
        DataSet dsSimilarRef = new DataSet();

        public frmSD()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the designer code sets txtExchange to the
            // Normal type. Setting Numeric before that call would be overwritten.
            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, it's becomes it''s, which the database reads
        /// back as it's. Every string concatenated into SQL in this form goes through here; numeric
        /// ids are appended with ToString.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        #region Control Event

        private void Form_Load(object sender, System.EventArgs e)
        {
            // The wait cursor covers FormInit, the base initialisation and the combo and column
            // setup. The cursor only returns to Default if none of these calls throws.
            this.Cursor = Cursors.WaitCursor;
            // FormInit has to come first: it creates BLdocu and sets up the grid control, and
            // later steps and overrides rely on both.
            FormInit();
            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
            // The tax column, the document-currency GST column and the inclusive check box are
            // shown only for a GST-registered company. The same flag decides in CalculateTotal
            // whether the Amount and GST total rows appear.
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;
            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;
            // With the multi-UOM licence, the UOM code column is visible but read-only, and so is
            // the UOM text column. The code can then change only through the double-click and
            // Insert/Delete handlers, which both go through setDetailUOM. Without the licence the
            // UOM code column is hidden, and the UOM text column stays editable.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            // Registers the form with the base class under the "AP" and "SD" codes, with the
            // custom report type. The meaning of the positional flags is defined by
            // InitialiseFormBase.
            InitialiseFormBase("AP", "SD", FormReportTypeEnum.Custom, true, true, true, true, false, "SD");
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "SD", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);
            // The two extra total columns are headed and formatted for the company currency
            // (cAAmount) and the company GST currency (cLAmount). The document-currency column
            // cTAmount is headed later, in CalculateTotal, because it follows the selected
            // currency.
            grdTotal.Columns["cAAmount"].HeaderText = CurrentAccess.sCompanyCurrency;
            grdTotal.Columns["cAAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            grdTotal.Columns["cLAmount"].HeaderText = CurrentAccess.sCompanyGstCurrency;
            grdTotal.Columns["cLAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            this.Cursor = Cursors.Default;
        }

        #endregion
        
        #region Begin / End Form

        private void FormInit()
        {
            // Built on the shared public connection. Every later call on BLdocu uses this one
            // instance, so its loaded state carries over between operations until the next
            // LoadByPK.
            BLdocu = new CDBL(CurrentAccess.cnPublic);
            ucGridCtrl.InitaliseControl(this, "SD");
            // When sSDOtherProperties turns on automatic serials, the user cannot type in the S/N
            // column. FormMoveToDataClass then fills those cells through updateAutoSerial before
            // saving.
            if (JALRABEXUtility.isAutoSerial(CurrentAccess.drSystemDefault["sSDOtherProperties"].ToString()))
                grdDetail.Columns["DetailSN"].ReadOnly = true;
            // This text is built into the cancel and un-void confirmation prompts.
            DisplayString = "Supplier Debit Note";
        }
        #endregion

        #region -- Control Display --

        protected override void LoadTransationGridList()
        {
            // A drill-down is a one-shot filter on a single id (LastId). The flag is cleared
            // straight away, so the next refresh falls back to the user's search filter from
            // getSearchWhere.
            string sWhere = "";
            if (bDrillDown == true)
            {
                sWhere = " WHERE Id = " + LastId;
                bDrillDown = false;
            }
            else { sWhere = getSearchWhere(sWhere); }
            // The column flags come from the base class and are passed through unchanged. The
            // query only returns the optional columns the grid list currently shows.
            Boolean hasAmount = hasAmountColumn();
            Boolean hasDetailCol = hasDetail();
            Boolean hasEmployeeCol = hasEmployee();
            Boolean hasAddressCol = hasAddress();
            Boolean hasRefAddr1Col = hasRefAddr1();
            Boolean hasRefAddr2Col = hasRefAddr2();
            BLdocu.loadDsGridList(sWhere, false, true, hasAmount, hasDetailCol, hasEmployeeCol, hasAddressCol, hasRefAddr1Col, hasRefAddr2Col);
            FillGrdList(BLdocu.dtGridList);
        }
        protected override void LoadHistroyGridList()
        {
            // The document is reloaded by CurrentId before its log list is fetched, so the history
            // grid belongs to the record now selected.
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList);
        }

        protected override void ReportShow()
        {
            // Both early exits run after base.ReportShow. Nothing is rendered when preview is off
            // or when no document is selected (CurrentId 0).
            base.ReportShow();
            if (!isReportPreview())
                return;
            if (CurrentId == 0)
                return;

            string sReportName = "";
            string sDtlName = "";
            bool bHasHeaderDisc = false;
            bool bHasDetailDisc = false;
            bool bHasHeaderSpltDsc = false;
            bool bHasDetailSpltDsc = false;
            string sCurPageSetting = "";

            
            // Printing is enabled by default, which is what the log path keeps. In the normal path
            // it is set again from the document's isPrintLH value.
            setReportViewerPrint(true);
            DataSet dsReport;
            List<string> sReportAdditionalParam;
            string sCurrencyCode;
            // In log mode, CurrentId identifies the log row and TranId the parent document. The
            // layout and properties XML come from the parent, while the report data and currency
            // come from the log row.
            if (isLogMode())
            {
                CD tranCD = new CD(CurrentAccess.cnPublic);
                tranCD.LoadByPK(TranId);

                CD_Log tranLog = new CD_Log(CurrentAccess.cnPublic);
                tranLog.LoadByPK(CurrentId);

                // Combines the system default properties, the document's own properties XML and
                // the session's PrintProperties. From these it returns the report and detail
                // names, the discount flags and the page setting used below.
                JALRABEXReportTemplateWriter.LoadReportDocument("SD", CurrentAccess.drSystemDefault["sSDDocuProperties"].ToString(), tranCD.sCDDocuProperties, PrintProperties, bRecreateReport, out sReportName, out sDtlName, out bHasHeaderDisc, out bHasDetailDisc, out bHasHeaderSpltDsc, out bHasDetailSpltDsc, out sCurPageSetting);

                dsReport = BLdocu.dsReportDetail(tranLog, "SD", sDtlName);
                sReportAdditionalParam = BLdocu.ReportParameterList(tranLog, dsReport, "SD", sReportName);
                sCurrencyCode = tranLog.sCurrencyCode;
            }
            else
            {
                CD tranCD = new CD(CurrentAccess.cnPublic);
                tranCD.LoadByPK(CurrentId);
                // History and printing are enabled only when isPrintLH is false. The same value
                // gates DocuPrint, SendC5 and the GL button.
                HasHistory = !tranCD.isPrintLH;
                setReportViewerPrint(!tranCD.isPrintLH);
                JALRABEXReportTemplateWriter.LoadReportDocument("SD", CurrentAccess.drSystemDefault["sSDDocuProperties"].ToString(), tranCD.sCDDocuProperties, PrintProperties, bRecreateReport, out sReportName, out sDtlName, out bHasHeaderDisc, out bHasDetailDisc, out bHasHeaderSpltDsc, out bHasDetailSpltDsc, out sCurPageSetting);

                dsReport = BLdocu.dsReportDetail(tranCD, "SD", sDtlName);
                sReportAdditionalParam = BLdocu.ReportParameterList(tranCD, dsReport, "SD", sReportName);
                sCurrencyCode = tranCD.sCurrencyCode;

            }
            
            // Runs before the column swap below. The remark-status filtering therefore sees the
            // dataset with its original column names.
            JALRABEXReportLayout.filterDatasetRemarkStatus(dsReport);

            // With split discount on the detail lines, three pairs of columns trade names through
            // a temporary _1 name. Two columns of one DataTable cannot share a name at the same
            // moment. For example: DetailPrice becomes DetailPrice_1, DetailPriceIncGst becomes
            // DetailPrice, and DetailPrice_1 becomes DetailPriceIncGst. The report fields named
            // DetailPrice, DetailAmount and DetailDiscountTotal then show the GST-inclusive
            // values. An exception, such as one from a missing column, is swallowed, and the names
            // stay as they are at that point.
            if (bHasDetailSpltDsc)
            {
                try
                {
                    // *** WORKAROUND DUE TO 3rd PARTY REPORT LIMITATION TO HAVE DIFFERNT EXPRESSION ON SAME FIELD *** //
                    dsReport.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    dsReport.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    dsReport.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";
                    dsReport.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    dsReport.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    dsReport.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";
                    dsReport.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    dsReport.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    dsReport.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                }
                catch
                {
                }

            }

            // A form in Preview state always uses the "PreviewSD" page setting instead of the one
            // from the template.
            if (FormState == FormStateEnum.Preview)
                sCurPageSetting = "PreviewSD";

            // The detail-discount flag is passed negated, while the header flags are passed as
            // read. The document currency decides how the amounts are formatted.
            LoadReportViewer(sCurPageSetting, dsReport, "jalrabexDetail_dtDetail", sReportName, JALRABEXReportLayout.GetDocumentParameter(sReportAdditionalParam, sCurrencyCode, bHasHeaderDisc, !bHasDetailDisc, bHasHeaderSpltDsc));
        }

        #endregion -- Control Display --

        #region -- Control Properties --

        protected override void SetProperties()
        {
            string sXml = "";
            // The properties XML is read from the parent document: by TranId in log mode and by
            // CurrentId otherwise, the same ids UpdateProperties writes to.
            if (isLogMode())
            {
                CD tranCD = new CD(CurrentAccess.cnPublic);
                tranCD.LoadByPK(TranId);
                sXml = tranCD.sCDDocuProperties;
            }
            else
            {
                CD tranCD = new CD(CurrentAccess.cnPublic);
                tranCD.LoadByPK(CurrentId);
                sXml = tranCD.sCDDocuProperties;
            }
            frmDocuProperty frm = new frmDocuProperty(CurrentAccess.drSystemDefault["sSDDocuProperties"].ToString(), "SD", false, false, sXml);
            // Cancel leaves both PrintProperties and the stored XML untouched. On OK, the print
            // properties for this session always change, but the database is written only when the
            // dialog reports updateProperties.
            if(frm.ShowDialog() == DialogResult.Cancel)
                return;
            PrintProperties = frm.PropertyXML;
            if (frm.updateProperties)
                UpdateProperties(frm.DocuXML);
        }
        /// <summary>
        /// In log mode CurrentId identifies the log row, and the parent document id is TranId (as
        /// in ReportShow). So the properties are written to jalrabexCD through TranId. The XML is
        /// embedded in a quoted SQL literal, so its single quotes are doubled first.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sSql = "";
            if (isLogMode())
                sSql = "Update jalrabexCD SET sCDDocuProperties = '" + SqlEscape(sXml) + "' WHERE iCD_id = " + TranId.ToString();
            else
                sSql = "Update jalrabexCD SET sCDDocuProperties = '" + SqlEscape(sXml) + "' WHERE iCD_id = " + CurrentId.ToString();
            // Runs as one statement, without the database token used by insert, update and cancel.
            JALRABEXUtility.executeSqlQuery(sSql);
        }
        #endregion -- Control Properties --

        #region -- Form Display --

        protected override void FormClear()
        {
            // Resets every header field to the defaults stored in the system default row, so a new
            // document starts from the configured subject, reference and remark.
            DataRow drSystemDefault = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            txtNum.Text = "";
            cboBP.NullValue();
            // The address list is reloaded for an empty business partner before it is cleared, so
            // no locations of the previous vendor stay selectable.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            cboAddress.NullValue();
            txtSubject.Text = drSystemDefault["sSDSubject"].ToString();
            txtRef.Text = drSystemDefault["sSDRef"].ToString();
            cboTerm.NullValue();
            txtTerms.Text = "";
            // No payment term is selected after clearing, so the due date starts equal to the
            // document date.
            dtpDue.Value = dtpDate.Value;
            cboEmployee.NullValue();
            // A new document starts in the company currency with a rate of 1. For that currency
            // cboCurrency_SelectedIndexChanged disables the rate box, if the selection change
            // raises the event.
            cboCurrency.SetSelectedValue(CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtRemark.Text = drSystemDefault["sSDRemark"].ToString();
            chkInclusive.Checked = false;
            chkInventory.Checked = false;

            // Resets the properties panel from the defaults and clears its audit, post-date and
            // attachment parts. A new document has no stored history to show there.
            ucDocuProperties.newInfo(drSystemDefault);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");

            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            // The PEPPOL panel is reset as well, so data from a previously shown document cannot
            // be saved into the new one.
            ucPeppol1.LoadData(true);

            // Clears the lines before CalculateTotal, so the totals grid is rebuilt for an empty
            // document in the company currency.
            grdDetail.Rows.Clear();

            CalculateTotal();
        }

        protected override Boolean FormShow(FormShowTypeEnum FormShowType)
        {
            // Normal loads the stored document and Log loads a log row. Import is not supported:
            // it shows a message and returns false before any control is touched.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(CurrentId);
                    // Groups the detail lines by company and item code, so each item appears once
                    // whatever the number of lines. The left joins keep items with no item or
                    // group row; their flags come back as nulls. The company code and number are
                    // escaped because they are strings inside quoted literals.
                    dtItem = JALRABEXUtility.getDataTable("SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                                                      "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl WHERE sCompanyCode ='" + SqlEscape(BLdocu.sCompanyCode) + "' AND sCDNum = '" + SqlEscape(BLdocu.sCDNum) + "' GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                                                      "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                                                      "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    // In log mode the lines are matched on the numeric iCD_id in the detail log
                    // table instead of on company and number.
                    dtItem = JALRABEXUtility.getDataTable("SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                                                      "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl_Log WHERE iCD_id = " + BLdocu.iCD_id + " GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                                                      "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                                                      "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            // The dates are assigned through Text from BLdocu's stored string form, while
            // FormMoveToDataClass writes them back as yyyy-MM-dd.
            dtpDate.Text = BLdocu.dtCDDate;
            txtNum.Text = BLdocu.sCDNum;
            cboBP.SetSelectedValue(BLdocu.sBPCode);
            // The address list has to be reloaded for this vendor before the stored location is
            // selected. Otherwise the location would not be in the list.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            cboAddress.SetSelectedValue(BLdocu.sBPLocationCode);
            txtSubject.Text = BLdocu.sCDSubject;
            txtRef.Text = BLdocu.sCDRef;
            txtRef.BackColor = System.Drawing.Color.White;
            cboTerm.SetSelectedValue(BLdocu.sCDPayTerm);
            txtTerms.Text = BLdocu.sCDTerms;
            dtpDue.Text = BLdocu.dtCDDueDate;
            cboEmployee.SetSelectedValue(BLdocu.sEmployeeCode);
            cboCurrency.SetSelectedValue(BLdocu.sCurrencyCode);
            // Shows up to six decimals with no trailing zeros and with thousands separators. For
            // example, 1.35 shows as "1.35" and 1234.5 as "1,234.5".
            txtExchange.Text = BLdocu.nCDExchange.ToString("#,##0.######");
            txtRemark.Text = BLdocu.sCDRemark;
            chkInclusive.Checked = BLdocu.isCDInclusive;
            chkInventory.Checked = BLdocu.isCDInventory;

            // The GL button is enabled under the same condition that allows printing and sending.
            setGLbutton(!BLdocu.isPrintLH);

            // Passes !isPrintLH as the last argument, so the properties panel reflects whether the
            // document counts as posted. FormMoveToDataClass reads this back as bPosted and sets
            // isPrintLH = !bPosted.
            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sCDComment, BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4, !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            
            // Attachments can be edited only for a live document (Normal). A log row shows them
            // with the flag false.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sCDNum, FormShowType == FormShowTypeEnum.Normal);

            ucPeppol1.LoadData(BLdocu.sPeppolData, true);

            // Three formats, one per currency set. T columns use the document currency, A columns
            // the company currency and L columns the company GST currency, so every amount is
            // rounded for display in its own currency.
            string sCurrDec = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string sLocalDec = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string sGstDec = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            // Row auto-sizing is off while the rows are filled and is turned back on afterwards.
            // This avoids measuring the rows again for every cell written.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // The grid is cleared first, so grid row x is always the row just added for
            // DtlList[x]. The writes below rely on both having the same index.
            for (int x = 0; x < BLdocu.DtlList.Count; x++)
            {
                grdDetail.Rows.Add();
                ((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailAccount"]).SetSelectedValue(((CDDtlDC)BLdocu.DtlList[x]).sItemChart);
                grdDetail.Rows[x].Cells["DetailSN"].Value = ((CDDtlDC)BLdocu.DtlList[x]).sCDDtlSN;
                ((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailItem"]).SetSelectedValue(((CDDtlDC)BLdocu.DtlList[x]).sItemCode);
                grdDetail.Rows[x].Cells["DetailLot"].Value = ((CDDtlDC)BLdocu.DtlList[x]).sStockLot;
                grdDetail.Rows[x].Cells["DetailDescription"].Value = ((CDDtlDC)BLdocu.DtlList[x]).sCDDtlDescription;
                // Quantity shows up to six decimals. Price shows at least two and up to six: 12.5
                // shows as "12.50" and 0.123456 as "0.123456".
                grdDetail.Rows[x].Cells["DetailQty"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlQty.ToString("#,##0.######");
                grdDetail.Rows[x].Cells["DetailPrice"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[x].Cells["DetailTPrice"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlAmount.ToString(sCurrDec);
                // The UOM code is only loaded with the multi-UOM licence. FormMoveToDataClass only
                // reads it back under the same licence, so the two stay symmetric.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    grdDetail.Rows[x].Cells["DetailUOMCode"].Value = ((CDDtlDC)BLdocu.DtlList[x]).sUOMCode;
                grdDetail.Rows[x].Cells["DetailUOM"].Value = ((CDDtlDC)BLdocu.DtlList[x]).sCDDtlUOM;
                ((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailTax"]).SetSelectedValue(((CDDtlDC)BLdocu.DtlList[x]).sTaxCode);
                grdDetail.Rows[x].Cells["DetailTAmt"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlTAmt.ToString(sCurrDec);
                grdDetail.Rows[x].Cells["DetailTGst"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlTGst.ToString(sCurrDec);
                grdDetail.Rows[x].Cells["DetailTTotal"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlTTotal.ToString(sCurrDec);
                grdDetail.Rows[x].Cells["DetailAAmt"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlAAmt.ToString(sLocalDec);
                grdDetail.Rows[x].Cells["DetailAGst"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlAGst.ToString(sLocalDec);
                grdDetail.Rows[x].Cells["DetailATotal"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlATotal.ToString(sLocalDec);
                grdDetail.Rows[x].Cells["DetailLAmt"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlLAmt.ToString(sGstDec);
                grdDetail.Rows[x].Cells["DetailLGst"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlLGst.ToString(sGstDec);
                grdDetail.Rows[x].Cells["DetailLTotal"].Value = ((CDDtlDC)BLdocu.DtlList[x]).nCDDtlLTotal.ToString(sGstDec);
                ((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailJob"]).SetSelectedValue(((CDDtlDC)BLdocu.DtlList[x]).sJobCode);
                ((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailWarehouse"]).SetSelectedValue(((CDDtlDC)BLdocu.DtlList[x]).sWarehouseCode);
                ((ccComboBoxCell)grdDetail.Rows[x].Cells["DetailLocation"]).SetSelectedValue(((CDDtlDC)BLdocu.DtlList[x]).sStockLocation, JALRABEXLoadCombo.getCboWHLocText(((CDDtlDC)BLdocu.DtlList[x]).sWarehouseCode, ((CDDtlDC)BLdocu.DtlList[x]).sStockLocation));
                grdDetail.Rows[x].Cells["DetailRemark"].Value = ((CDDtlDC)BLdocu.DtlList[x]).sCDDtlRemark;
                grdDetail.Rows[x].Cells["DetailPermit"].Value = ((CDDtlDC)BLdocu.DtlList[x]).sCDDtlPermit;
                // Applies the stored remark-line flag to the row, then sets the tax and account
                // cells read-only by the row's tax and by the item flags in dtItem.
                setGridRowRemark(grdDetail.Rows[x], ((CDDtlDC)BLdocu.DtlList[x]).isCDItemRemark);
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[x].Cells["DetailTax"], grdDetail.Rows[x].Cells["DetailTGst"]);
                JALRABEXUtility.setGrdChartCellReadOnly(dtItem, ((CDDtlDC)BLdocu.DtlList[x]).sItemCode, grdDetail.Rows[x].Cells["DetailAccount"], true);
            }
            // Auto-sizing comes back only after all rows are filled. CalculateTotal then runs on
            // the complete grid.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            CalculateTotal();

            return true;
        }

        public override void fillCombobox(string sType)
        {
            string sSelected;
            // An empty type loads every header and grid list. A named type reloads just that list.
            switch (sType)
            {
                case "":
                    // The "V" argument filters the business-partner list, and the same code is
                    // passed to the other business-partner lookups on this form.
                    JALRABEXLoadCombo.loadCboBP(this, cboBP,"V");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    // The account list is loaded with the "StdExcludeBank" filter and the tax list
                    // with "Input". The single-list refreshes below repeat the same filters, so a
                    // refresh cannot widen either list.
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");                    
                    JALRABEXLoadCombo.loadCboItem(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                case "BP":
                    // A header refresh saves the current selection, reloads the list and selects
                    // the saved value again. The user keeps the choice as long as the value is
                    // still in the new list. When nothing is selected, the list is just reloaded.
                    if (cboBP.SelectedIndex != -1)
                    {
                        sSelected = cboBP.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboBP(this, cboBP,"V");
                        cboBP.SetSelectedValue(sSelected);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP,"V");
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sSelected = cboTerm.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        cboTerm.SetSelectedValue(sSelected);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sSelected = cboEmployee.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        cboEmployee.SetSelectedValue(sSelected);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sSelected = cboCurrency.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        cboCurrency.SetSelectedValue(sSelected);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sSelected = cboTerms.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        cboTerms.SetSelectedValue(sSelected);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                case "Chart":
                    // Grid-column lists are reloaded without saving a selection. Each cell keeps
                    // its own value and is not tied to the column's current selection.
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Warehouse":
                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }

        protected override Boolean FormValidate()
        {
            // Checks run in order and the first failure stops the save. For a missing business
            // partner, the value ShowMessage returns becomes the result.
            if (cboBP.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            // A false result from the similar-reference check stops the save. It compares txtRef
            // with sCDRef in jalrabexCD under the isSDCheckRef setting, and is also given the
            // document number.
            if (!JALRABEXUtility.allowSimilarRef("isSDCheckRef", "jalrabexCD", "sCDRef", txtRef.Text, "sCDNum", txtNum.Text))
                return false;

            string sCur = cboCurrency.GetSelectedValueString();
            // The rate is parsed once, before the exchange-rate check. If that check corrects
            // txtExchange, the GST check still gets the value read here.
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            // Both checks work across the detail grid with the document date and currency. The
            // exchange-rate check also gets the rate box itself and the "AP" code. The GST check
            // gets "SD" and the inclusive setting.
            if (!JALRABEXUtility.checkExchangeRate("AP", grdDetail, txtExchange, dtpDate.Value, sCur)) return false;
            if (!JALRABEXUtility.checkGstDifference("SD", grdDetail, dtpDate.Value, sCur, nExch, chkInclusive.Checked)) return false;
            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Serials are assigned before any S/N cell is read below. With auto-serial on, the
            // saved lines get the generated numbers and not blank cells.
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sSDOtherProperties"].ToString());
            // Insert stamps are set only while adding, so an update keeps the original creator and
            // creation time. The last-update stamps at the end are written on every save.
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            // Both dates are written as yyyy-MM-dd strings, the form ItemInsert then validates
            // through BLdocu.dtCDDate.
            BLdocu.dtCDDate = dtpDate.Value.ToString("yyyy-MM-dd");
            BLdocu.sCDNum = txtNum.Text;
            BLdocu.sBPCode = cboBP.GetSelectedValueString();
            BLdocu.sBPLocationCode = cboAddress.GetSelectedValueString();
            BLdocu.sCDSubject = txtSubject.Text;
            BLdocu.sCDRef = txtRef.Text;
            BLdocu.sCDPayTerm = cboTerm.GetSelectedValueString();
            BLdocu.sCDTerms = txtTerms.Text;
            BLdocu.dtCDDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            BLdocu.sEmployeeCode = cboEmployee.GetSelectedValueString();
            BLdocu.sCurrencyCode = cboCurrency.GetSelectedValueString();
            // Read from the text, and not from the value parsed in FormValidate, so any correction
            // made by the exchange-rate check is kept.
            BLdocu.nCDExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.sCDRemark = txtRemark.Text;
            BLdocu.isCDInclusive = chkInclusive.Checked;
            BLdocu.isCDInventory = chkInventory.Checked;
            // Fixed values for this form: every save writes a non-void, debit, non-customer
            // document, whatever the controls show.
            BLdocu.isCDVoid = false;
            BLdocu.isCDDebit = true;
            BLdocu.isCDCustomer = false;
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sCDComment = ucDocuProperties.sComment;
            // isPrintLH is the negation of bPosted in the properties panel. The gate used for
            // printing, sending, the GL button and the C5 log depends on this line.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;
            BLdocu.sPeppolData = ucPeppol1.GetXml();
            // The line list is rebuilt from the grid on every save. DtlList[dr.Index] lines up
            // with the grid row because the uncommitted new row, always the last row, is the only
            // one skipped. Rows 0 to n-2 therefore map to list positions 0 to n-2.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow dr in grdDetail.Rows) 
            {
                if (dr.IsNewRow) { }
                else
                {
                    BLdocu.DtlList.Add(new CDBL.DtlBO());
                    BLdocu.DtlList[dr.Index].sItemChart = ((ccComboBoxCell)dr.Cells["DetailAccount"]).GetSelectedValueString();
                    BLdocu.DtlList[dr.Index].sCDDtlSN = string.Concat(dr.Cells["DetailSN"].Value);
                    BLdocu.DtlList[dr.Index].sItemCode = ((ccComboBoxCell)dr.Cells["DetailItem"]).GetSelectedValueString();
                    BLdocu.DtlList[dr.Index].sStockLot = string.Concat(dr.Cells["DetailLot"].Value);
                    BLdocu.DtlList[dr.Index].sCDDtlDescription = string.Concat(dr.Cells["DetailDescription"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlPrice = JALRABEXConvert.ToDecimal(dr.Cells["DetailPrice"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlAmount = JALRABEXConvert.ToDecimal(dr.Cells["DetailTPrice"].Value);
                    if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                        BLdocu.DtlList[dr.Index].sUOMCode = string.Concat(dr.Cells["DetailUOMCode"].Value);
                    BLdocu.DtlList[dr.Index].sCDDtlUOM = string.Concat(dr.Cells["DetailUOM"].Value);
                    // Discounts are always saved as zero. The grid has no discount columns.
                    BLdocu.DtlList[dr.Index].nCDDtlDiscPct = 0;
                    BLdocu.DtlList[dr.Index].nCDDtlDiscAmt = 0;
                    BLdocu.DtlList[dr.Index].sTaxCode = ((ccComboBoxCell)dr.Cells["DetailTax"]).GetSelectedValueString();
                    BLdocu.DtlList[dr.Index].nCDDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                    // In the company currency, the accounting amounts are copied from the
                    // document-currency cells. Otherwise they come from the hidden A columns
                    // filled by calculateDetailA.
                    if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                    {
                        BLdocu.DtlList[dr.Index].nCDDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                    }
                    else
                    {
                        BLdocu.DtlList[dr.Index].nCDDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                    }
                    // Local amounts follow a three-way choice. If the document currency is the GST
                    // currency, T is copied. Otherwise, if the company currency is the GST
                    // currency, A is copied. Otherwise the L columns are read. For example, a
                    // document in a foreign currency for a company whose currency is also its GST
                    // currency saves L equal to A.
                    if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                    {
                        BLdocu.DtlList[dr.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                    }
                    else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                    {
                        BLdocu.DtlList[dr.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                    }
                    else
                    {
                        BLdocu.DtlList[dr.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
                        BLdocu.DtlList[dr.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
                    }
                    BLdocu.DtlList[dr.Index].sJobCode = ((ccComboBoxCell)dr.Cells["DetailJob"]).GetSelectedValueString();
                    // Warehouse and location are coalesced to empty strings, so a line with
                    // neither still saves non-null codes.
                    BLdocu.DtlList[dr.Index].sWarehouseCode = ((ccComboBoxCell)dr.Cells["DetailWarehouse"]).GetSelectedValueString() ?? "";
                    BLdocu.DtlList[dr.Index].sStockLocation = ((ccComboBoxCell)dr.Cells["DetailLocation"]).GetSelectedValueString() ?? "";
                    // Reads through grdDetail.Rows[dr.Index], which is the same row as dr.
                    BLdocu.DtlList[dr.Index].sCDDtlRemark = string.Concat(grdDetail.Rows[dr.Index].Cells["DetailRemark"].Value);
                    BLdocu.DtlList[dr.Index].sCDDtlPermit = string.Concat(grdDetail.Rows[dr.Index].Cells["DetailPermit"].Value);
                }
            }

            // Stamped on every save, after the line list, so both insert and update carry the
            // current user and time.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            // Only a document being added shows the new running number. An existing document keeps
            // its stored number in txtNum.
            if(FormState == FormStateEnum.Adding)
                txtNum.Text = RunName;
        }

        #endregion -- Form Display --

        #region -- Action / Menu Item --

        protected override void ItemNew()
        {
            base.ItemNew();
            // The old number in BLdocu is cleared, and the box shows RunName, the same value
            // ItemInsert passes to tranInsert.
            BLdocu.sCDNum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
        }
        protected override void ItemCopy()
        {
            // A copy keeps the header and lines from the base copy. The number is reset, the date
            // becomes today and the due date is recalculated from the kept payment term.
            base.ItemCopy();
            BLdocu.sCDNum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            string sTDTerms = cboTerm.GetSelectedValueString();
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sTDTerms);                
            // Post status, audit information and attachments belong to the source document, so
            // they are cleared for the copy.
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            // The PEPPOL UUID is cleared so the copy does not carry the source document's
            // identifier. SendC5 reads this UUID from sPeppolData.
            ucPeppol1.ClearUUID();
            
            dtpDate.Focus();
        }
        protected override void ItemEdit()
        {
            // LastId is the value the drill-down filter in LoadTransationGridList uses. It points
            // at this document before the base edit starts.
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }
        protected override void ItemDelete()
        {
            try
            {
                // Reloaded by CurrentId, so the period check and cancellation work on the stored
                // record and not on edited control values.
                BLdocu.LoadByPK(CurrentId);
                // Cancelling is refused when the document's date or post date falls in a period
                // that validateDatePeriod rejects. No prompt is shown in that case.
                if (!JALRABEXUtility.validateDatePeriod("SD", BLdocu.sCDNum, BLdocu.dtCDDate, BLdocu.dtPostDate, false)) return;
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    // The database token is held only around tranCancel. On an exception, the
                    // catch releases the token and resets BLdocu's connection before showing the
                    // message.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    // LastId points at the cancelled document, for the base follow-up in
                    // ItemDelete.
                    LastId = BLdocu.iCD_id;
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

        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    // The token is taken before the reload, so both the reload and tranUnVoid run
                    // under it. The catch path is the same as in ItemDelete.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iCD_id;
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
        protected override Boolean ItemInsert()
        {
            try
            {
                // Checks BLdocu.dtCDDate, which only holds the form's date after
                // FormMoveToDataClass has run, so that step has to come before ItemInsert.
                if(!JALRABEXUtility.validateDatePeriod(BLdocu.dtCDDate, false)) return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                // The insert receives RunName. Attachments are then stored under BLdocu.sCDNum as
                // it stands after tranInsert, still inside the held token.
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sCDNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iCD_id;

                // A C5 log entry is written only when the company is C5-ready and the saved
                // document has isPrintLH false. The same condition applies on update.
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("SD", BLdocu.sCDNum, "INSERT");
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // A failed insert releases the token, resets the business connection and returns
                // false, so the base ItemInsert never runs.
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override Boolean ItemUpdate()
        {
            try
            {
                // A separate object loads the stored row. The period check then compares the new
                // date with the stored date and post date, not with the edited values.
                CD tranCDChk = new CD(CurrentAccess.cnPublic);
                tranCDChk.LoadByPK(BLdocu.iCD_id);
                if (!JALRABEXUtility.validateDatePeriod("SD", BLdocu.sCDNum, BLdocu.dtCDDate, tranCDChk.dtCDDate, tranCDChk.dtPostDate, false)) return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sCDNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // The id is unchanged by an update, so LastId is CurrentId.
                LastId = CurrentId;
                
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("SD", BLdocu.sCDNum, "UPDATE");
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                // An error whose message contains "[cx001]" reloads the stored document into the
                // form, replacing the user's unsaved values.
                if(ex.Message.Contains("[cx001]"))
                    FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }

        protected override void DocuPrint()
        {
            CD tranMessage = new CD(CurrentAccess.cnPublic);
            tranMessage.LoadByPK(CurrentId);
            // The document is reloaded by CurrentId, so the stored isPrintLH decides and not the
            // value in the properties panel.
            if (!tranMessage.isPrintLH)
            {
                base.DocuPrint();
            }
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }
        protected override void SendDocumentEmail()
        {
            try
            {
                // The method stops when credit for one email is not available. Credit is used only
                // after a successful send.
                if (!JALRABEXUtility.CheckEmailCredit(1))
                    return;

                CD tranCD = new CD(CurrentAccess.cnPublic);
                tranCD.LoadByPK(CurrentId);

                // The PDF is exported first and attached under the path ExportPDF returns.
                string sPDFFile = ExportPDF(tranCD.sCDNum);
                string sEmailSubject = "";
                string sEmailContent = "";
                string sAttachName = "";

                // The subject and body templates come from the email-settings row with iEmail_id =
                // 1. Without that row they stay empty strings.
                DataTable dtEmailSetting = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1");
                if (dtEmailSetting.Rows.Count > 0)
                {
                    sEmailSubject = dtEmailSetting.Rows[0]["sEmailSubject"].ToString();
                    sEmailContent = dtEmailSetting.Rows[0]["sEmailContent"].ToString();
                }

                decimal docuTotal = 0;

                // The amount is the sum of nCDDtlTTotal, the document-currency totals of the
                // lines, for this company and number. With no lines, SUM gives a null, and
                // docuTotal is increased by whatever JALRABEXConvert.ToDecimal returns for it.
                DataTable dtCD = JALRABEXUtility.getDataTable("SELECT SUM(nCDDtlTTotal) AS nAmt FROM [jalrabexCDDtl] WHERE sCompanyCode = '" + SqlEscape(tranCD.sCompanyCode) + "' AND sCDNum = '" + SqlEscape(tranCD.sCDNum) + "'");
                foreach (DataRow dr in dtCD.Rows)
                    docuTotal += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                // Subject and body take the same eight placeholders. Any bracketed token not in
                // this list is sent unchanged.
                sEmailSubject = sEmailSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sEmailSubject = sEmailSubject.Replace("[BPCode]", tranCD.sBPCode);
                sEmailSubject = sEmailSubject.Replace("[BPName]", JALRABEXUtility.getBPName(tranCD.sBPCode));
                sEmailSubject = sEmailSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(tranCD.sBPCode, false));
                sEmailSubject = sEmailSubject.Replace("[DocuNum]", tranCD.sCDNum);
                sEmailSubject = sEmailSubject.Replace("[DocuDate]", tranCD.dtCDDate);
                sEmailSubject = sEmailSubject.Replace("[DocuCurrency]", tranCD.sCurrencyCode);
                // The amount is always formatted with two decimals and thousands separators,
                // whatever the currency: 1234.5 becomes "1,234.50".
                sEmailSubject = sEmailSubject.Replace("[DocuAmt]", docuTotal.ToString("#,##0.00"));

                sEmailContent = sEmailContent.Replace("[Company]", CurrentAccess.sCompanyName);
                sEmailContent = sEmailContent.Replace("[BPCode]", tranCD.sBPCode);
                sEmailContent = sEmailContent.Replace("[BPName]", JALRABEXUtility.getBPName(tranCD.sBPCode));
                sEmailContent = sEmailContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(tranCD.sBPCode, false));
                sEmailContent = sEmailContent.Replace("[DocuNum]", tranCD.sCDNum);
                sEmailContent = sEmailContent.Replace("[DocuDate]", tranCD.dtCDDate);
                sEmailContent = sEmailContent.Replace("[DocuCurrency]", tranCD.sCurrencyCode);
                sEmailContent = sEmailContent.Replace("[DocuAmt]", docuTotal.ToString("#,##0.00"));

                NorsaVexEmailAddress FromEmail = new NorsaVexEmailAddress();
                FromEmail.Company = CurrentAccess.sCompanyName;
                // The sender address and name come from the same settings row as the templates.
                FromEmail.Email = dtEmailSetting.Rows[0]["sEmailAddress"].ToString();
                FromEmail.Name = dtEmailSetting.Rows[0]["sEmailName"].ToString();

                NorsaVexEmailAddress ToEmail = new NorsaVexEmailAddress();
                // The recipient company name comes from the business-partner row. The address and
                // name come from the location stored on the document, not from the one shown in
                // the form.
                dtCD = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + SqlEscape(tranCD.sBPCode) + "'");
                ToEmail.Company = dtCD.Rows[0]["sCompanyName"].ToString();
                dtCD = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + SqlEscape(tranCD.sBPCode) + "' AND sBPLocationCode = '" + SqlEscape(tranCD.sBPLocationCode) + "'");
                ToEmail.Email = dtCD.Rows[0]["sBPLocationEmail"].ToString();
                ToEmail.Name = dtCD.Rows[0]["sBPLocationName"].ToString();

                List<string> sAttachmentsList = new List<string>();
                sAttachmentsList.Add(sPDFFile);


                // Credit is used and "Email Sent" is shown only when the send reports success. Any
                // exception in this method ends in a single message box.
                if (NorsaVexEmail.SendEmailWithAttachment(sAttachmentsList.ToArray(), FromEmail, ToEmail, sEmailSubject, sEmailContent, sAttachName))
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
        #region DataPost

        protected override void SendC5()
        {
            // Works on the stored document. A document whose isPrintLH is true cannot be sent.
            BLdocu.LoadByPK(CurrentId);
            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "GST InvoiceNow Send");
                return;
            }
            // The UUID is taken from the saved PEPPOL data. An empty value means the document has
            // to be saved again before it can be sent.
            string sUid = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            if (sUid == "")
            {
                JALRABEXMessageBox.Show("Unable to send transaction. Document UUID not available. Please re-save your document", "GST InvoiceNow Send");
                return;
            }

            string sBPUEN = JALRABEXUtility.getBPUEN(BLdocu.sBPCode);
            List<string> sGstCodes = new List<string>();
            // Only tax codes of non-remark lines are checked. Remark lines carry no taxable
            // amount.
            foreach (CDDtl dtl in BLdocu.DtlList)
            {
                if (!dtl.isCDItemRemark)
                    sGstCodes.Add(dtl.sTaxCode);
            }
            // Validates the line tax codes against the vendor's UEN, the company registration
            // number and the document date. A failure ends the send without writing any file.
            if (!JALRABEXUtility.ValidateGST(false, sBPUEN, CurrentAccess.sCompanyRegNum, JALRABEXConvert.ToDateTime(BLdocu.dtCDDate), sGstCodes.ToArray()))
                return;

            // The output path is cleared before CreatePeppolXml writes to it.
            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolInvoice);
            if (!CreatePeppolXml(true, sUid))
                return;
            JALRABEXPeppolSetting ops = new JALRABEXPeppolSetting();
            ops.Load();
            NorsaVexDatapost odp = new NorsaVexDatapost(ops.ApiKey, ops.ApiSecret);
            // The XML file at sPeppolInvoice is sent as a purchase-invoice document under the
            // UUID. The returned result string is stored in the status record and the C5 log.
            string strResult = odp.SentDocument(NorsaVexDatapostDocumentType.peppolpurchaseinvoice, sUid, CurrentAccess.sPeppolInvoice);
            // The status time is UTC moved forward eight hours, in yyyy-MM-dd HH:mm:ss form.
            JALRABEXPeppolDocu.SaveStatus("SD", BLdocu.sCDNum, "DebitNote", sUid, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), strResult);
            JALRABEXUtility.insertC5Log("SD", BLdocu.sCDNum, strResult);
            JALRABEXMessageBox.Show("S.Debit Note Sent", "GST InvoiceNow");
        }
        private bool CreatePeppolXml(bool isC5, string uid)
        {
            CD tranCD = new CD(CurrentAccess.cnPublic);
            // Reloads the header by CurrentId, independent of the BLdocu state that SendC5
            // checked.
            tranCD.LoadByPK(CurrentId);
            List<CDDtl> dtls = new List<CDDtl>();
            CDDtl dtlctrl = new CDDtl(CurrentAccess.cnPublic);
            dtlctrl.sCDNum = tranCD.sCDNum;
            dtlctrl.sCompanyCode = tranCD.sCompanyCode;
            // The detail rows are read by their key to the header and ordered by iCDDtl_id, so the
            // XML lines follow insertion order.
            dtlctrl.WhereFilter = CDDtlDC.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
            dtlctrl.OrderByFilter = CDDtlDC.OrderByFilters.VALNOLIAOrderByCustom;
            dtlctrl.VALNOLIAOrderByCustom = "iCDDtl_id";
            dtlctrl.Open(false);
            // dtlctrl is one reader object that moves from row to row. Each row's writable
            // properties and public fields are therefore copied by reflection into a new CDDtl.
            // Without the copy, the list would hold the same instance several times.
            while (dtlctrl.Read())
            {
                CDDtl dtl = new CDDtl();

                Type typeClass = typeof(CDDtl);
                foreach (System.Reflection.PropertyInfo property in typeClass.GetProperties())
                {
                    if (property.CanWrite)
                    {
                        PropertyInfo setproperty = typeClass.GetProperty(property.Name);
                        setproperty.SetValue(dtl, property.GetValue(dtlctrl, null), null);
                    }
                }

                foreach (FieldInfo field in typeClass.GetFields())
                {
                    FieldInfo setfield = typeClass.GetField(field.Name);
                    setfield.SetValue(dtl, field.GetValue(dtlctrl));
                }

                dtls.Add(dtl);
            }

            Company com = new Company(CurrentAccess.cnPublic);
            com.sCompanyCode = CurrentAccess.sCompanyCode;
            com.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;
            // Opens the company record for the current company code and reads it. CreateXML takes
            // this object, and the GST-number check below reads from it.
            com.Open(false);
            com.Read();

            string companyid = "";
            string custom = "";

            try
            {
                JALRABEXPeppolSetting ops = new JALRABEXPeppolSetting();
                ops.Load();
                companyid = ops.PeppolId;
                // A missing PEPPOL id, or any exception while loading the setting, stops the file
                // creation with the same message.
                if (companyid == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }

            string sSql = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlEscape(tranCD.sBPCode) + "'";
            DataTable dtBP = JALRABEXUtility.getDataTable(sSql);
            try
            {
                // A supplier with no jalrabexBPInfo row leaves the custom value empty.
                custom = dtBP.Rows[0]["sBPInfoOthers"].ToString();
            }
            catch { }

            // Only a GST-registered company needs a GST registration number on its company record
            // before the file is built.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (com.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }
            }
            // The document reference must not be blank.
            if (tranCD.sCDRef == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Credit Note Reference cannot be blank.");
                return false;
            }
            JALRABEXPintC5_SupplierDebitNote creditnote = new JALRABEXPintC5_SupplierDebitNote(com);
            try
            {
                // Any exception from writing the XML is turned into a message and a false result,
                // so SendC5 stops before sending.
                creditnote.CreateXML(CurrentAccess.sPeppolInvoice, tranCD, dtls, custom, companyid, uid);
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                return false;
            }

            return true;
        }

        #endregion DataPost
        #endregion Action / Menu Item -     

        #region -- Grid Control --

        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes the code makes while FormDisplay is Yes are ignored. Only user edits set
            // FormValueChange, which CellEndEdit then requires.
            if (FormDisplay == FormDisplayEnum.Yes)
                return;
            FormValueChange = FormValueChangeEnum.Yes;
        }
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recalculation happens only after a real user change to the cell.
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            // Ending an edit on the new row marks it dirty, so the row is committed as a real line
            // before it is recalculated.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            String sBP = cboBP.GetSelectedValueString() ?? "";
            string sCur = cboCurrency.GetSelectedValueString();
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string sCol = grdDetail.Columns[e.ColumnIndex].Name;

            // FormDisplay stays Yes while the recalculation writes other cells. The resulting
            // CellValueChanged events return early, and this handler's recalculation does not
            // start the cycle again.
            FormDisplay = FormDisplayEnum.Yes;
            switch (sCol)
            {
                case "DetailItem":
                    // A new item runs the full chain: validate, fill product information, remark
                    // flags, unit price, then the T, A and L amounts. The account cell's read-only
                    // state then follows the item.
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCol);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, true, sCur, nExch, sBP, dtpDate.Value);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCur);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailItem"], grdDetail.Rows[e.RowIndex].Cells["DetailAccount"], true);
                    // The UOM code is cleared, so the previous item's unit does not stay on the
                    // row.
                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    break;
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    // The item price is fetched again with the new quantity before the amounts are
                    // recalculated.
                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBP, sCur, true, chkInclusive.Checked, dtpDate.Value, nExch, true);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCur);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    break;
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCur);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    break;
                // An entered line price skips calculateDetailPrice. The typed amount is kept and
                // only the tax and currency amounts follow from it.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], sCur);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    break;
                case "DetailDiscPct":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], 2, "#,##0.00");
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    break;
                case "DetailDiscAmt":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], sCur);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    break;
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCol);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    break;
                // A manual GST entry uses calculateDetailTGst instead of calculateDetailT, so the
                // typed GST is kept and the document-currency amounts are rebuilt around it.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], sCur);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    break;
                // A manual change to a local amount or GST recalculates the local line, then works
                // the accounting amounts backward from it, without touching the document-currency
                // values.
                case "DetailLAmt":
                case "DetailLGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], CurrentAccess.sCompanyGstCurrency);
                    JALRABEXUtility.calculateDetailLManual(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailABack(grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCol);
                    break;
                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCol);
                    // Changing the job recalculates only when getItemPrice reports that it set a
                    // price.
                    if (JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBP, sCur, true, chkInclusive.Checked, dtpDate.Value, nExch, true))
                    {
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCur);
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCur, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCur, nExch, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCur, dtpDate.Value);
                    }
                    break;
            }
            // Whatever column was edited, the tax cell's read-only state is refreshed and the
            // totals are rebuilt. Both flags are then reset for the next edit.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Read-only cells are skipped.
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == true) return;
            string sCol = grdDetail.Columns[e.ColumnIndex].Name;
            // The location list belongs to the whole column, so it is reloaded for this row's
            // warehouse each time a location cell is entered. An empty warehouse loads with "".
            if (sCol == "DetailLocation")
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, (ccComboBoxColumn)grdDetail.Columns["DetailLocation"], ((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]).GetSelectedValueString()??"");
        }

        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added while loading a document are left as loaded.
            if (FormDisplay == FormDisplayEnum.Yes) return;
            int copyFromRow = 0;
            int copyToRow = 0;
            // getRowsToCopy picks the two rows involved. A negative copyToRow means there is no
            // second row, and the job and remark copies are skipped.
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out copyFromRow, out copyToRow);
            if (copyToRow >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[copyFromRow], grdDetail.Rows[copyToRow], "DetailJob");
            // For a GST-registered company, the tax on copyFromRow comes from copyToRow's tax cell
            // when that row exists. Otherwise it comes from the vendor's default tax for "V".
            if (CurrentAccess.isCompanyGstRegistered)
            {
                string sTaxCode = "";
                if (sTaxCode == "")
                {
                    if (copyToRow >= 0)
                        sTaxCode = ((ccComboBoxCell)grdDetail.Rows[copyToRow].Cells["DetailTax"]).GetSelectedValueString();
                    else
                        sTaxCode = JALRABEXUtility.getBPTax(cboBP.GetSelectedValueString(), "V");
                }
                ((ccComboBoxCell)grdDetail.Rows[copyFromRow].Cells["DetailTax"]).SetSelectedValue(sTaxCode);
            }
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[copyFromRow].Cells["DetailTax"], grdDetail.Rows[copyFromRow].Cells["DetailTGst"]);
            JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[copyFromRow].Cells["DetailItem"], grdDetail.Rows[copyFromRow].Cells["DetailAccount"], true);
            // The remark is copied between the two rows only when sSDOtherProperties turns remark
            // copying on and a second row exists.
            if (JALRABEXUtility.isCopyRemark(CurrentAccess.drSystemDefault["sSDOtherProperties"].ToString()))
                if (copyToRow >= 0)
                    JALRABEXUtility.CopyGrdCell(grdDetail.Rows[copyFromRow], grdDetail.Rows[copyToRow], "DetailRemark");
        }

        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removing lines changes the sums, so the totals grid is rebuilt.
            CalculateTotal();
        }

        #endregion -- Grid Control --

        #region -- IFGridControl --

        /// <summary>
        /// The grid control calls these two methods through IFGridControl. Both hand off to
        /// grdDetail's own insert and delete.
        /// </summary>
        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }
        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        #endregion -- IFGridControl --

        #region -- IFupdateDetail --

        public void updateGrid()
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            // The update dialog gets the grid together with the current inclusive setting,
            // currency, rate and date, so lines it changes are priced in the same context as
            // direct edits.
            frmUpdate frm = new frmUpdate(this, "SD", grdDetail, "DetailItem", chkInclusive.Checked, sCurrency, nExch, dtpDate.Value);
            frm.ShowDialog();
        }

        public void updateGridItem()
        {
            // Runs on the row of the current cell.
            if (grdDetail.CurrentCell == null) return;
            DataGridViewRow dgr = grdDetail.CurrentCell.OwningRow;
            String sItemCode = ((ccComboBoxCell)dgr.Cells["DetailItem"]).GetSelectedValueString();
            // The current item is passed to the item dialog only when it is an inventory item.
            // Otherwise the dialog opens with an empty item.
            if (!JALRABEXUtility.isItemInventory(sItemCode))
                sItemCode = "";
            frmItemDialog frm = new frmItemDialog(sItemCode);
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;
            // Cancel, or an empty item, leaves the row unchanged.
            if (frm.sItem == "")
                return;
            String sItem = frm.sItem;
            String sLot = frm.sLot;
            string sWarehouse = frm.sWarehouse;
            string sLocation = frm.sLocation;
            // With the same item, only the lot, warehouse and location are updated, and the
            // amounts stay as they are.
            if (sItemCode == sItem)
            {
                dgr.Cells["DetailLot"].Value = sLot;
                ((ccComboBoxCell)dgr.Cells["DetailWarehouse"]).SetSelectedValue(sWarehouse);
                ((ccComboBoxCell)dgr.Cells["DetailLocation"]).SetSelectedValue(sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));
            }
            else
            {
                ((ccComboBoxCell)dgr.Cells["DetailItem"]).SetSelectedValue(sItem);
                dgr.Cells["DetailLot"].Value = sLot;
                ((ccComboBoxCell)dgr.Cells["DetailWarehouse"]).SetSelectedValue(sWarehouse);
                ((ccComboBoxCell)dgr.Cells["DetailLocation"]).SetSelectedValue(sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));
                String sBP = cboBP.GetSelectedValueString() ?? "";
                string sCur = cboCurrency.GetSelectedValueString();
                decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
                // A different item goes through the same chain as choosing it in the grid:
                // validate, fill, remark flags, unit price, then the T, A and L amounts.
                JALRABEXUtility.validateDetailRow(dgr, "DetailItem");
                JALRABEXUtility.fillDetailWithProductInfo(dgr, chkInclusive.Checked, false, sCur, nExch, dtpDate.Value, sBP);
                setGridRowRemark(dgr);
                JALRABEXUtility.calculateDetailPrice(dgr, sCur);
                JALRABEXUtility.calculateDetailT(dgr, sCur, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dgr, sCur, nExch, dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dgr, sCur, dtpDate.Value);
            }
        }

        public void updateGridPrice()
        {
            // Needs a current cell, a selected vendor and currency, and a non-remark item.
            // Otherwise the method returns without opening the dialog.
            if (grdDetail.CurrentCell == null) return;
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1) return;
            DataGridViewRow dgr = grdDetail.CurrentCell.OwningRow;
            String itemCode = ((ccComboBoxCell)dgr.Cells["DetailItem"]).GetSelectedValueString();
            if (itemCode == "") return;
            if (JALRABEXUtility.isItemRemark(itemCode)) return;
            string sBPCode = cboBP.GetSelectedValueString();
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            frmPriceDialog frm = new frmPriceDialog(itemCode, sBPCode, "SD", sCurrency);
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;
            if (frm.sCurrency == "")
                return;
            decimal nPrice = frm.nPrice;
            // A price quoted in another currency is converted with the dialog's rate and the
            // document's rate at the document date.
            if (sCurrency != frm.sCurrency)
                nPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, frm.sCurrency, frm.nExch, sCurrency, nExch, nPrice);
            // Written with at least two and up to six decimals, then formatted. The line is
            // recalculated and the totals refreshed.
            dgr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(dgr.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(dgr, sCurrency);
            JALRABEXUtility.calculateDetailT(dgr, sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dgr, sCurrency, nExch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dgr, sCurrency, dtpDate.Value);
            CalculateTotal();
        }

        public void moveUpGridRow()
        {
            // Row moves are handled by grdDetail itself. No amounts or totals are recalculated
            // here.
            grdDetail.moveRowUp();
        }
        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }

        /// <summary>
        /// Recalculates one row with the form's current currency, rate and inclusive setting, then
        /// rebuilds the totals.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCur = cboCurrency.GetSelectedValueString();
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            JALRABEXUtility.calculateDetailPrice(dr, sCur);
            JALRABEXUtility.calculateDetailT(dr, sCur, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCur, nExch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, sCur, dtpDate.Value);
            CalculateTotal();
        }
        #endregion -- IFupdateDetail --

        #region -- Calculation --

        private void CalculateTotal()
        {
            // The totals grid is rebuilt from scratch each time, so it always matches the current
            // detail lines and currency.
            grdTotal.Rows.Clear();
            grdTotal.Columns["cTAmount"].HeaderText = cboCurrency.GetSelectedValueString();
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(cboCurrency.GetSelectedValueString());
            string sCur = cboCurrency.GetSelectedValueString();
            string sCurDec = JALRABEXUtility.getDecimalFormat(sCur);
            string sLoc = CurrentAccess.sCompanyCurrency;
            string sGst = CurrentAccess.sCompanyGstCurrency;
            // The company-currency column shows only for foreign-currency documents. The
            // GST-currency column shows only for a GST-registered company when both the document
            // currency and the company currency differ from the GST currency.
            grdTotal.Columns["cAAmount"].Visible = (sCur != sLoc);
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if ((sCur != sGst) && (sLoc != sGst)) grdTotal.Columns["cLAmount"].Visible = true;
                else grdTotal.Columns["cLAmount"].Visible = false;
            }
            else
                grdTotal.Columns["cLAmount"].Visible = false;
            // The title width keeps the visible width at 460 within the 470-wide grid. With both
            // extra columns, 70+130+130+130 = 460. With one, 200+130+130 = 460. With none, 330+130
            // = 460.
            if (grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 70;
            else if (!grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (!grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 330;

            // Returns nine sums: indexes 0 to 2 are document-currency amount, GST and total; 3 to
            // 5 the company-currency values; 6 to 8 the GST-currency values.
            decimal[] nTotal = JALRABEXUtility.caculateDetailTotal(grdDetail, true, CurrentAccess.isCompanyGstRegistered);

            int iNewRow;
            // Amount and GST rows appear only for a GST-registered company. Otherwise the grid
            // shows just the Total row.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                iNewRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iNewRow].Value = "Amount :";
                grdTotal["cTAmount", iNewRow].Value = nTotal[0];
                grdTotal["cAAmount", iNewRow].Value = nTotal[3];
                grdTotal["cLAmount", iNewRow].Value = nTotal[6];

                iNewRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iNewRow].Value = "GST :";
                grdTotal["cTAmount", iNewRow].Value = nTotal[1];
                grdTotal["cAAmount", iNewRow].Value = nTotal[4];
                grdTotal["cLAmount", iNewRow].Value = nTotal[7];
            }

            iNewRow = grdTotal.Rows.Add();
            grdTotal["cTitle", iNewRow].Value = "Total :";
            grdTotal["cTAmount", iNewRow].Value = nTotal[2];
            grdTotal["cAAmount", iNewRow].Value = nTotal[5];
            grdTotal["cLAmount", iNewRow].Value = nTotal[8];
        }

        #endregion -- Calculation --

        private void chkInclusive_Click(object sender, EventArgs e)
        {
            // With only the new row present (RowCount 1), there is nothing to recalculate. When
            // the user declines, the check is flipped back to its state before the click.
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
            // Every line and the totals are recalculated here, from the new inclusive setting.
            string sCurrency = cboCurrency.GetSelectedValueString();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) { }
                else
                {
                    // Each committed line gets its unit price rebuilt for the new inclusive
                    // setting, then the full price, T, A and L chain.
                    JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                    JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(dr, sCurrency, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
                }
            }
            CalculateTotal();
        }

        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sBP = "";
            // The address list is reloaded even while a document is being displayed, so FormShow's
            // later SetSelectedValue finds the stored location.
            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                sBP = cboBP.GetSelectedValueString();
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sBP);
                ucDocuProperties.refreshAddress(sBP);
            }
            // The vendor defaults below apply only to a user's choice. A loaded document keeps its
            // stored location, currency, term and inclusive setting.
            if (FormDisplay == FormDisplayEnum.Yes) return;
            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sBP, false);
                // The default location is also copied into the properties panel's first address.
                ucDocuProperties.sAddr = cboAddress.GetSelectedValueString();
            }
            // The vendor's inclusive setting, currency and term are applied in turn. Setting the
            // currency and the term can start their own handlers, which fetch a rate and a due
            // date. A vendor with no currency leaves the currency empty.
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sBP, "V");
            string sSupCur = JALRABEXUtility.getBPCurrency(sBP, "V");
            if (sSupCur != "") cboCurrency.SetSelectedValue(sSupCur);
            else cboCurrency.NullValue();
            cboTerm.SetSelectedValue(JALRABEXUtility.getBPTerms(sBP, "V"));
        }

        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            // The term name and the due date both come from the selected term. The due date is
            // counted from the current document date.
            string sTDTerms = cboTerm.GetSelectedValueString();
            txtTerms.Text = JALRABEXUtility.getPayTermName(sTDTerms);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sTDTerms);
        }
        
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            // Enabling and column visibility are updated even while displaying, so a loaded
            // document shows the right state. The rate cannot be edited in the company currency.
            if (sCurrency == CurrentAccess.sCompanyCurrency) txtExchange.Enabled = false;
            else txtExchange.Enabled = true;

            // The local GST column appears when the document currency is not the GST currency and
            // the company is GST-registered.
            if (sCurrency != CurrentAccess.sCompanyGstCurrency && CurrentAccess.isCompanyGstRegistered)
            {
                grdDetail.Columns["DetailLGst"].Visible = true;
            }
            else
            {
                grdDetail.Columns["DetailLGst"].Visible = false;
            }
            // Only a user's currency change fetches the rate for the document date. Only the A and
            // L amounts are then recalculated; the document-currency amounts stay as they are.
            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();
        }
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a terms entry replaces the whole remark text with the selected value.
            txtRemark.Text = cboTerms.GetSelectedValueString();
        }
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            // The text on entry is kept in Tag so Leave can tell whether the rate changed.
            txtExchange.Tag = txtExchange.Text;
        }

        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal nOldValue = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal nNewValue = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            // The values are compared as decimals, so "1.3500" and "1.35" count as equal and cause
            // no recalculation.
            if (nOldValue == nNewValue)
                return;
            recalcualteDetail();
        }
        private void recalcualteDetail()
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            foreach (DataGridViewRow dgr in grdDetail.Rows)
            {
                // Stops at the last grid row, which is taken to be the uncommitted new row, and
                // recalculates only the A and L amounts of every earlier row.
                if (dgr.Index >= grdDetail.RowCount - 1)
                    break;
                JALRABEXUtility.calculateDetailA(dgr, sCurrency, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dgr, sCurrency, dtpDate.Value);
            }
            CalculateTotal();
        }

        protected override void OpenGLReport()
        {
            // The GL report is opened for the number held in BLdocu.
            OpenGLReport(BLdocu.sCDNum);
        }

        private void dtpDate_Enter(object sender, EventArgs e)
        {
            // The date before editing is kept in Tag for the comparison in Validated.
            dtpDate.Tag = dtpDate.Value;
        }

        private void dtpDate_Validated(object sender, EventArgs e)
        {
            DateTime dtOldDate = JALRABEXConvert.ToDateTime(dtpDate.Tag);
            // The due date is recalculated from the selected term only when the date really
            // changed, so entering and leaving the picker keeps a due date set by hand.
            if (dtOldDate != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value,cboTerm.GetSelectedValueString());
        }

        protected override void printEnvelope()
        {
            String sBP = cboBP.GetSelectedValueString();
            // An envelope needs a selected vendor.
            if (sBP == "") return;
            printEnvelope(sBP);
        }

        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                TextBox tb = e.Control as TextBox;
                // Each cell of the totals grid enters edit mode on entry (EditOnEnter), but its
                // text box is read-only, so the totals cannot be changed.
                tb.ReadOnly = true;
            }
        }

        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells are ignored, and so are rows without an item.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            String sItemCode = ((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailItem"]).GetSelectedValueString();
            String sCol = grdDetail.Columns[e.ColumnIndex].Name;

            if (sItemCode == "")
                return;
            // Double-clicking the UOM code opens the unit selector for the row's item. On OK, the
            // code is written and setDetailUOM prices the row for it.
            if (sCol == "DetailUOMCode")
            {
                frmUOMSelector frm = new frmUOMSelector(sItemCode);
                DialogResult drFrm = frm.ShowDialog();
                if (drFrm == DialogResult.OK)
                {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frm.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Works on the first selected cell, and only for a row that has an item.
            if (grdDetail.SelectedCells.Count == 0) return;
            int col = grdDetail.SelectedCells[0].ColumnIndex;
            int row = grdDetail.SelectedCells[0].RowIndex;
            string itemCode = ((ccComboBoxCell)grdDetail.Rows[row].Cells["DetailItem"]).GetSelectedValueString();

            if (itemCode == "")
                return;
            if (grdDetail.Columns[col].Name == "DetailUOMCode")
            {
                // In the UOM code column, Insert opens the same selector as a double-click and
                // Delete clears the code. Both then call setDetailUOM.
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector frm = new frmUOMSelector(itemCode);
                    DialogResult drFrm = frm.ShowDialog();
                    if (drFrm == DialogResult.OK)
                    {
                        grdDetail.Rows[row].Cells[col].Value = frm.sUOMCode;
                        setDetailUOM(row);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    grdDetail.Rows[row].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(row);
                }
            }
        }

        private void setDetailUOM(int row)
        {
            String sBP = cboBP.GetSelectedValueString() ?? "";
            string sCur = cboCurrency.GetSelectedValueString();
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            // When the utility reports no change, the row and totals are left as they are.
            // Otherwise the price is formatted again, the row's amounts are recalculated, and the
            // totals are rebuilt.
            Boolean success = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!success) return;
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCur);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCur, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCur, nExch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCur, dtpDate.Value);
            CalculateTotal();
        }
    }
}
