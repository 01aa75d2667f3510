/*
 * Runs the screen for opening general-ledger journal entries. It has a header (date, number,
 * subject, remark), a detail grid of account lines with transaction-currency and company-currency
 * debit and credit columns, and a properties tab. The form base calls the overrides here. FormShow
 * copies the shared JEBL object BLdocu into the controls, FormMoveToDataClass copies the controls
 * back into it, and ItemInsert, ItemUpdate and ItemDelete persist it while holding a database
 * token. Grid edits go through grdDetail_CellEndEdit, which fills defaults, recomputes
 * company-currency amounts, locks cells through CheckCellReadOnly and refreshes the total.
 * Form_Load must run first, because FormInit creates BLdocu and many other methods read it.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmOpenJE : JALRABEXFormBase, IFGridControl
    {
        // ==================================================================================
        JEBL BLdocu;

        //---------------------------------------------------------------------------
        public frmOpenJE()
        {
            // Builds the controls and wires Load to Form_Load, so the remaining setup waits until
            // the form is loaded.
            InitializeComponent();
        }

        //---------------------------------------------------------------------------
        private void Form_Load(object sender, EventArgs e)
        {
            // Shows the wait cursor while setup runs; the last step of this method sets it back to
            // the default.
            Cursor = Cursors.WaitCursor;

            // FormInit runs before InitialiseFormBase, so BLdocu and the side grid control already
            // exist when the base setup starts.
            FormInit();

            // Registers the form with the base under the code "JE" with the Custom report type;
            // ReportShow below builds the report itself.
            InitialiseFormBase("JE", "JE", JALRABEXFormBase.FormReportTypeEnum.Custom, true, true, true, false, false, "");
            // The properties panel and its attachment control are set up after the base, using the
            // public connection, the "JE" code and this form's Name as the attachment key.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "JE", false);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            Cursor = Cursors.Default;
        }

        //---------------------------------------------------------------------------
        private void FormInit()
        {
            // One JEBL instance serves the whole form and is reused for every load, save, cancel,
            // import and report. Its fields hold whatever record was last loaded or moved in from
            // the controls.
            BLdocu = new JEBL(CurrentAccess.cnPublic);

            // Hands this form, which implements IFGridControl's line insert, delete and move
            // methods, to the side grid control, together with the code "OJ".
            ucGridCtrl.InitaliseControl(this, "OJ");

            // DisplayString is built into the confirmation prompts, e.g. "Cancel this Opening GL?"
            // in ItemDelete.
            DisplayString = "Opening GL";
        }

        // ==================================================================================
        protected override void LoadTransationGridList()
        {
            string sWhere = "";

            // A drill-down filter is used only once: with LastId 57 the filter is " WHERE Id =
            // 57". The flag is then cleared so the next refresh uses the normal search conditions.
            if (bDrillDown)
            {
                sWhere = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
                sWhere = getSearchWhere(sWhere);

            // loadDsGridList fills BLdocu.dtGridList, which the next step shows; this transaction
            // list passes false to FillGrdList, and the history list below passes true.
            BLdocu.loadDsGridList(sWhere, true);
            
            FillGrdList(BLdocu.dtGridList, false);
        }

        //---------------------------------------------------------------------------
        protected override void LoadHistroyGridList()
        {
            (BLdocu as JEDC).LoadByPK(CurrentId);
            // The log list needs the record loaded first: LoadByPK(CurrentId) runs before
            // loadDsGridList_Log reads its log rows into the same dtGridList.
            BLdocu.loadDsGridList_Log();

            FillGrdList(BLdocu.dtGridList, true);
        }

        // ==================================================================================
        protected override void ReportShow()
        {
            // The base report step runs first; no report is built unless preview is active and a
            // record is selected (CurrentId not 0).
            base.ReportShow();

            if (!isReportPreview())
                return;
            if (CurrentId == 0)
                return;

            // These locals are filled by the out parameters of LoadReportDocument in either branch
            // and are then read when the viewer is loaded.
            string sDocumentCode = "";
            string sSelectedGroup = "";
            bool isShowRemark = false;
            bool isCondensedFormat = false;
            bool isAttachment = false;
            bool isShowLogo = false;
            string sSignatoryDocType = "";

            // Printing is enabled by default; the non-log branch may switch it off again,
            // depending on the posting flag.
            setReportViewerPrint(true);

            DataSet ds;
            List<string> alParam;
            string gsCurrency;

            // In log mode the layout properties come from the main JE row loaded by TranId, while
            // the report data come from the log row loaded by CurrentId.
            if (isLogMode())
            {
                JE BO = new JE(CurrentAccess.cnPublic);
                BO.LoadByPK(TranId);

                JE_Log BO_Log = new JE_Log(CurrentAccess.cnPublic);
                BO_Log.LoadByPK(CurrentId);

                // Combines the system default JE properties, the record's own sJEDocuProperties
                // and PrintProperties. The out parameters return the document code, the selected
                // group and the display flags used below.
                JALRABEXReportTemplateWriter.LoadReportDocument("JE", CurrentAccess.drSystemDefault["sJEDocuProperties"].ToString(),
                                                      BO.sJEDocuProperties, PrintProperties, bRecreateReport,
                                                      out sDocumentCode, out sSelectedGroup, out isShowRemark, out isCondensedFormat,
                                                      out isAttachment, out isShowLogo, out sSignatoryDocType);

                // The report dataset and the parameter list are built from the log object, so the
                // preview shows the logged version rather than the current record.
                ds = BLdocu.dsReportDetail(BO_Log, "JE", sSelectedGroup);

                alParam = BLdocu.ReportParameterList(BO_Log, ds, sDocumentCode);
                gsCurrency = CurrentAccess.sCompanyCurrency;
            }
            else
            {
                JE BO = new JE(CurrentAccess.cnPublic);
                BO.LoadByPK(CurrentId);

                // isPrintLH is true for an unposted entry (FormMoveToDataClass stores it as the
                // inverse of bPosted), so history and printing are enabled only for posted
                // entries.
                HasHistory = !BO.isPrintLH;
                setReportViewerPrint(!BO.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument("JE", CurrentAccess.drSystemDefault["sJEDocuProperties"].ToString(),
                                                      BO.sJEDocuProperties, PrintProperties, bRecreateReport,
                                                      out sDocumentCode, out sSelectedGroup, out isShowRemark, out isCondensedFormat,
                                                      out isAttachment, out isShowLogo, out sSignatoryDocType);

                // The dataset uses the group selected in the layout, and ReportParameterList reads
                // both the record and that dataset.
                ds = BLdocu.dsReportDetail(BO, "JE", sSelectedGroup);

                alParam = BLdocu.ReportParameterList(BO, ds, sDocumentCode);
                gsCurrency = CurrentAccess.sCompanyCurrency;
            }

            // In the Preview form state the layout code is always replaced by "PreviewJE",
            // whatever LoadReportDocument returned.
            if (FormState == FormStateEnum.Preview)
                sDocumentCode = "PreviewJE";

            // The item flag is passed negated, as the image-hidden flag.
            LoadReportViewer(sDocumentCode, ds, "dtJE", sDocumentCode,
                             JALRABEXReportLayout.GetDocumentParameter(alParam, gsCurrency, isShowRemark, !isCondensedFormat, isAttachment));
        }

        // ==================================================================================
        protected override void SetProperties()
        {
            // The layout code currently stored on the record seeds the properties dialog; in log
            // mode it is read from the main row by TranId.
            string sLayoutCode = "";

            if (isLogMode())
            {
                JE BO = new JE(CurrentAccess.cnPublic);
                BO.LoadByPK(TranId);
                sLayoutCode = BO.sJEDocuProperties;
            }
            else
            {
                JE BO = new JE(CurrentAccess.cnPublic);
                BO.LoadByPK(CurrentId);
                sLayoutCode = BO.sJEDocuProperties;
            }

            frmDocuProperty frmDocuProperty = new frmDocuProperty(CurrentAccess.drSystemDefault["sJEDocuProperties"].ToString(),
                                                                  "JE", false, false, sLayoutCode);

            // Cancelling leaves both PrintProperties and the stored layout unchanged.
            if (frmDocuProperty.ShowDialog() == DialogResult.Cancel)
                return;

            // PrintProperties is read by LoadReportDocument in later ReportShow calls, so the
            // chosen settings apply to the next preview even when nothing is saved.
            PrintProperties = frmDocuProperty.PropertyXML;

            // The XML is written back to the database only when the dialog sets updateProperties.
            if (frmDocuProperty.updateProperties)
                UpdateProperties(frmDocuProperty.DocuXML);
        }

        //---------------------------------------------------------------------------
        protected override void UpdateProperties(string sXml)
        {
            string sql;
            // A null XML becomes an empty string, and each single quote is doubled so the text
            // fits inside the quoted SQL literal; for example it's becomes it''s.
            string sSafeXml = (sXml ?? "").Replace("'", "''");
            
            // Log mode updates the main JE row by TranId; otherwise the row of CurrentId is
            // updated.
            if (isLogMode())
                sql = "Update jalrabexJE SET sJEDocuProperties = '" + sSafeXml + "' WHERE iJE_id = " + TranId.ToString();
            else
                sql = "Update jalrabexJE SET sJEDocuProperties = '" + sSafeXml + "' WHERE iJE_id = " + CurrentId.ToString();

            // The statement runs at once and affects no field of BLdocu.
            JALRABEXUtility.executeSqlQuery(sql);
        }

        // ==================================================================================
        protected override void FormClear()
        {
            // Resets the header, the properties panel and the grid for a blank entry using the
            // system defaults row.
            DataRow drSysDefault = CurrentAccess.drSystemDefault;

            // A new entry starts dated with the current date from JALRABEXDate.Now.
            dtpDate.Value = JALRABEXDate.Now();
            txtNum.Text = "";
            
            txtRemark.Text = "";
            
            // The properties panel is reset to the system defaults, and its audit information,
            // posting date and attachments are blanked.
            ucDocuProperties.newInfo(drSysDefault);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            
            // Clearing the rows and then recalculating makes the total box show zero in the
            // company currency format.
            grdDetail.Rows.Clear();

            CalculateTotal();
        }

        //---------------------------------------------------------------------------
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Normal loads the record by CurrentId and Log loads its log row. Import pulls the
            // next import row and returns false when there is none, leaving the controls as they
            // were. Any other value skips loading and shows whatever BLdocu already holds.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(CurrentId);
                    break;
                
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    break;
                
                case FormShowTypeEnum.Import:
                    if (!BLdocu.getNextImport(true))
                        return false;
                    break;
            }

            // The header fields are copied straight from BLdocu; the date is assigned as text.
            dtpDate.Text = BLdocu.dtJEDate;
            txtNum.Text = BLdocu.sJENum;
            txtSubject.Text = BLdocu.sJESubject;

            txtRemark.Text = BLdocu.sJERemark;

            // The GL button is enabled only for a posted entry, that is, when isPrintLH is false.
            setGLbutton(!BLdocu.isPrintLH);
            // The properties panel receives the layout, titles, references and comment; its last
            // argument is the posted state.
            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5,
                                      BLdocu.sJEComment, !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            // Attachments are shown under the journal number and are editable only in a Normal
            // show, not for log or import rows.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sJENum, FormShowType == FormShowTypeEnum.Normal);

            // iRow never changes and stays 0; it fills the side that does not hold the line's
            // amount. For example, a debit line of 250 shows 250 in Debit and a formatted zero in
            // Credit.
            int iRow = 0;
            // The company-currency columns use the company currency's decimal format, while each
            // line's transaction columns use that line's own currency format.
            string sfomatAcct = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            // Row auto-sizing is switched off while the rows are filled and switched back on after
            // the loop.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // The grid is emptied before the loop, so each added row takes index i and Rows[i] is
            // the row just added.
            grdDetail.Rows.Clear();
            
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                string sFormat = JALRABEXUtility.getDecimalFormat(BLdocu.DtlList[i].sCurrencyCode);
                
                grdDetail.Rows.Add();
                // The account, currency and job cells are combo cells, so their values are set
                // through SetSelectedValue rather than assigned directly.
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailChart"], BLdocu.DtlList[i].sChartCode);

                grdDetail.Rows[i].Cells["DetailReference"].Value = BLdocu.DtlList[i].sJERef;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sJEDescription;

                // isDebit decides which pair of columns receives the stored transaction amount
                // (nJEDtlTAmt) and company-currency amount (nJEDtlAAmt).
                if (BLdocu.DtlList[i].isDebit)
                {
                    grdDetail.Rows[i].Cells["DetailDebit"].Value = BLdocu.DtlList[i].nJEDtlTAmt.ToString(sFormat);
                    grdDetail.Rows[i].Cells["DetailADebit"].Value = BLdocu.DtlList[i].nJEDtlAAmt.ToString(sfomatAcct);
                    grdDetail.Rows[i].Cells["DetailCredit"].Value = iRow.ToString(sFormat);
                    grdDetail.Rows[i].Cells["DetailACredit"].Value = iRow.ToString(sfomatAcct);
                }
                else
                {
                    grdDetail.Rows[i].Cells["DetailDebit"].Value = iRow.ToString(sFormat);
                    grdDetail.Rows[i].Cells["DetailADebit"].Value = iRow.ToString(sfomatAcct);
                    grdDetail.Rows[i].Cells["DetailCredit"].Value = BLdocu.DtlList[i].nJEDtlTAmt.ToString(sFormat);
                    grdDetail.Rows[i].Cells["DetailACredit"].Value = BLdocu.DtlList[i].nJEDtlAAmt.ToString(sfomatAcct);
                }

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailCurrency"], BLdocu.DtlList[i].sCurrencyCode);
                // The exchange rate is stored as the raw decimal, not a formatted string.
                grdDetail.Rows[i].Cells["DetailExchange"].Value = BLdocu.DtlList[i].nJEDtlExchange;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);

                // Cell locking is applied to each row once all of its values are in place, because
                // it reads the account, currency and amount cells.
                CheckCellReadOnly(grdDetail.Rows[i]);
            }

            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            CalculateTotal();

            return true;
        }

        // ==================================================================================
        public override void fillCombobox(string sType)
        {
            // An empty type loads all three combo columns; "Chart", "Job" and "Currency" reload
            // only their own column, and any other value does nothing.
            switch (sType)
            {
                case "":
                    // Accounts are loaded with the "Std" filter for the Account column.
                    JALRABEXLoadCombo.loadCboChart(this, grdDetail.Columns["DetailChart"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn, "Std");
                    JALRABEXLoadCombo.loadCboCurrency(this, grdDetail.Columns["DetailCurrency"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn);
                    JALRABEXLoadCombo.loadCboJob(this, grdDetail.Columns["DetailJob"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn);
                    break;
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart(this, grdDetail.Columns["DetailChart"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn, "Std");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, grdDetail.Columns["DetailJob"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn);
                    break;
                case "Currency":
                    JALRABEXLoadCombo.loadCboCurrency(this, grdDetail.Columns["DetailCurrency"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn);
                    break;
            }
        }

        //---------------------------------------------------------------------------
        private void CheckCellReadOnly(DataGridViewRow dr)
        {
            // Bank accounts lock the Currency cell, since CellEndEdit forces their currency from
            // the account. A null selection counts as an empty string and leaves the cell
            // editable.
            if (JALRABEXUtility.isChartBank(JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailChart"]) ?? ""))
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCurrency"], true);
            else
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCurrency"], false);

            // The Exchange Rate cell is locked when the line's currency is the company currency.
            if (CurrentAccess.sCompanyCurrency == (JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailCurrency"]) ?? ""))
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailExchange"], true);
            else
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailExchange"], false);

            // Debit is tested first, and credit is tested only when debit is zero. So Debit 100
            // with Credit 0 locks both credit cells, Debit 0 with Credit 80 locks both debit
            // cells, and a line with both zero locks neither side.
            bool isDebit = false;
            bool isCredit = false;
            if (JALRABEXConvert.ToDecimal(dr.Cells["DetailDebit"].Value) != 0)
                isDebit = true;
            else
            {
                if (JALRABEXConvert.ToDecimal(dr.Cells["DetailCredit"].Value) != 0)
                    isCredit = true;
            }

            // Each side's company-currency cell is locked together with its transaction cell,
            // keeping the pair editable or fixed as one.
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailDebit"], isCredit);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailADebit"], isCredit);

            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCredit"], isDebit);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailACredit"], isDebit);
        }
        
        // ==================================================================================
        protected override bool FormValidate()
        {
            // The checks run in order and the first failure stops validation; the exchange-rate
            // check is given the entry date.
            if (!JALRABEXUtility.checkChartCodeAvailable(grdDetail))
                return false;

            if (!JALRABEXUtility.checkExchangeRate(grdDetail, dtpDate.Value, true))
                return false;

            if (!JALRABEXUtility.checkBankReference(grdDetail, false))
                return false;

            return true;
        }

        //---------------------------------------------------------------------------
        protected override void FormMoveToDataClass()
        {
            // Creation time and user are stamped only when adding, so an update keeps the original
            // insert information.
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            // The company code is always taken from the current session, not from the loaded
            // record.
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtJEDate = dtpDate.Text;
            BLdocu.sJENum = txtNum.Text;
            BLdocu.sJERemark = txtRemark.Text;
            BLdocu.sJESubject = txtSubject.Text;
            // Each save marks the entry as not void.
            BLdocu.isJEVoid = false;
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sJEComment = ucDocuProperties.sComment;

            // isPrintLH is stored as the inverse of the panel's posted flag; ReportShow, FormShow
            // and DocuPrint read it the same way.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;

            // The detail list is rebuilt from the grid on each save. The placeholder new row is
            // skipped, and because it is the last row the others have indices 0 to n-1, matching
            // the list positions used through dr.Index.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow)
                    continue;

                BLdocu.DtlList.Add(new JEBL.DtlBO());
                // The partner code is always left empty for these lines.
                BLdocu.DtlList[dr.Index].sChartCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailChart"]);
                BLdocu.DtlList[dr.Index].sBPCode = "";

                // string.Concat turns a null cell into an empty string; the reference is trimmed,
                // but the description is kept as typed.
                BLdocu.DtlList[dr.Index].sJERef = string.Concat(dr.Cells["DetailReference"].Value).Trim();
                BLdocu.DtlList[dr.Index].sJEDescription = string.Concat(dr.Cells["DetailDescription"].Value);
                
                // A nonzero credit makes a credit line; otherwise the line is a debit even if both
                // sides are zero. For example, Debit 0 with Credit 80 gives isDebit false, a
                // transaction amount of 80 and the company-currency credit.
                if (JALRABEXConvert.ToDecimal(dr.Cells["DetailCredit"].Value) != 0)
                {
                    BLdocu.DtlList[dr.Index].isDebit = false;
                    BLdocu.DtlList[dr.Index].nJEDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailCredit"].Value);
                    BLdocu.DtlList[dr.Index].nJEDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailACredit"].Value);
                }
                else
                {
                    BLdocu.DtlList[dr.Index].isDebit = true;
                    BLdocu.DtlList[dr.Index].nJEDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailDebit"].Value);
                    BLdocu.DtlList[dr.Index].nJEDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailADebit"].Value);
                }

                // This amount is always saved as zero.
                BLdocu.DtlList[dr.Index].nJEDtlLAmt = 0;

                // The currency and job come from the combo selections, and the rate from the
                // Exchange Rate cell converted to decimal.
                BLdocu.DtlList[dr.Index].sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailCurrency"]);
                BLdocu.DtlList[dr.Index].nJEDtlExchange = JALRABEXConvert.ToDecimal(dr.Cells["DetailExchange"].Value);
                
                BLdocu.DtlList[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailJob"]);
            }

            // Each save sets isJEOpen to true, along with the last-update time and user.
            BLdocu.isJEOpen = true;

            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        // ==================================================================================
        protected override void ItemImportSingle()
        {
            // After the base import step, the journal number is cleared in both BLdocu and the
            // text box.
            base.ItemImportSingle();
            BLdocu.sJENum = "";
            txtNum.Text = "";

            dtpDate.Focus();
        }

        //---------------------------------------------------------------------------
        protected override void ItemImportStatusUpdate()
        {
            // Marks the status of the import row held in BLdocu.
            BLdocu.setImportStatus();
        }

        //---------------------------------------------------------------------------
        protected override bool checkImportTable()
        {
            // The detail import table is checked before the header table, and the method returns
            // false at the first failure.
            if (!JALRABEXUtility.checkImportTable("jalrabexJEDtl", "iJEDtl_id", "iJE_id int NOT NULL"))
                return false;
            if (!JALRABEXUtility.checkImportTable("jalrabexJE", "iJE_id", "sImportStatus nvarchar(1), sImportResult nvarchar(100)"))
                return false;

            return true;
        }

        // ==================================================================================
        protected override void ItemNew()
        {
            // Clears BLdocu's journal number after the base new-item step; the date box then gets
            // focus.
            base.ItemNew();
            BLdocu.sJENum = "";

            dtpDate.Focus();
        }

        // ==================================================================================
        protected override void ItemCopy()
        {
            // A copy keeps the lines but clears the number, the posting state and the audit
            // information, so it is saved as a fresh entry.
            base.ItemCopy();
            BLdocu.sJENum = "";
            txtNum.Text = "";

            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");

            dtpDate.Focus();
        }

        // ==================================================================================
        protected override void ItemEdit()
        {
            // Records the current id in LastId before the base edit begins; a successful update
            // later replaces it with the saved id.
            LastId = CurrentId;

            base.ItemEdit();

            dtpDate.Focus();
        }

        // ==================================================================================
        protected override void ItemDelete()
        {
            try
            {
                // Nothing happens unless the user confirms the cancel prompt.
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    // The token is held across the reload and the cancel, and it is released
                    // before base.ItemDelete runs.
                    JALRABEXDataBaseToken.getDataBaseToken();

                    // The record is reloaded first, so tranOpenCancel acts on the stored record
                    // and not on unsaved values in BLdocu.
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranOpenCancel();

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // On failure the token is released, the connection is reset and the message is
                // shown; base.ItemDelete is not called.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        //---------------------------------------------------------------------------
        protected override void ItemUnVoid()
        {
            try
            {
                // Asks for confirmation before the record is un-voided.
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    // The record is reloaded by CurrentId before tranOpenUnVoid, the same pattern
                    // as the cancel above.
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranOpenUnVoid();

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // LastId takes the reloaded record's id before the base step runs.
                    LastId = BLdocu.iJE_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // On failure the token is released, the connection is reset and the message is
                // shown, with the method name as the caption.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }

        // ==================================================================================
        protected override bool ItemInsert()
        {
            try
            {
                // The token covers both the insert and the attachment update.
                JALRABEXDataBaseToken.getDataBaseToken();

                BLdocu.tranOpenInsert();

                // Attachments are stored under BLdocu.sJENum as it stands after tranOpenInsert.
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sJENum);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // LastId is set to the saved id only after the token is released; on failure the
                // catch returns false and LastId is not changed.
                LastId = BLdocu.iJE_id;

                return true;
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        //---------------------------------------------------------------------------
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // Same sequence as the insert, but with tranOpenUpdate.
                BLdocu.tranOpenUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sJENum);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // Stores the saved id in LastId once the update and attachment write succeed.
                LastId = BLdocu.iJE_id;

                return true;
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        // ==================================================================================
        protected override void DocuPrint()
        {
            // The posting state is read from a fresh load of the record rather than from BLdocu,
            // so unsaved changes do not affect it.
            JE BO = new JE(CurrentAccess.cnPublic);
            BO.LoadByPK(CurrentId);

            // Only posted entries (isPrintLH false) go to the base print; otherwise a message
            // explains that the entry is not posted.
            if (!BO.isPrintLH)
                base.DocuPrint();
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        // ==================================================================================
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes made while FormDisplay is Yes (loading, or writes from CellEndEdit) do not
            // mark the form as changed.
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            // This flag is what lets CellEndEdit run its recalculation.
            FormValueChange = FormValueChangeEnum.Yes;
        }

        //---------------------------------------------------------------------------
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The handler works only after a real user change, not during display or when no value
            // changed.
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
                return;

            // Marking the placeholder row dirty makes the grid commit it as a real row and add a
            // fresh placeholder.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            string sCol = grdDetail.Columns[e.ColumnIndex].Name;
            // FormDisplay is set to Yes while this handler writes cells, so those writes do not
            // set FormValueChange again; both flags are reset at the end.
            FormDisplay = FormDisplayEnum.Yes;
            string sCode;
            decimal dtmpAmt;

            switch (sCol)
            {
                case "DetailChart":
                    string sChartCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailChart"]);

                    // A bank account forces the line to the account's currency. When the currency
                    // changes, the rate for the entry date is fetched and formatted with up to six
                    // decimals, e.g. 1234.5 shows as "1,234.5".
                    if (JALRABEXUtility.isChartBank(sChartCode))
                    {
                        if (grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"].Value + "" !=
                            JALRABEXUtility.getChartCurrency(sChartCode))
                        {
                            JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"],
                                JALRABEXUtility.getChartCurrency(sChartCode));

                            sCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"]);
                            grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value =
                                JALRABEXUtility.getExchangeRate(sCode, dtpDate.Value).ToString("#,##0.######");

                        }
                    }

                    // A line with no currency defaults to the company currency with rate 1.
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"].Value + "" == "")
                    {
                        JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"], CurrentAccess.sCompanyCurrency);
                        grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value = 1;
                    }

                    sCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"]);
                    
                    // Blank amounts become a formatted zero in the line's currency.
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCode, 0);
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCode, 0);

                    dtmpAmt = JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value) - 
                              JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value);

                    // A blank rate is filled with the rate for the currency on the entry date.
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value =
                            JALRABEXUtility.getExchangeRate(sCode, dtpDate.Value).ToString("#,##0.######");

                    // Both company-currency amounts are recomputed from the transaction amounts,
                    // the row's rate and the entry date, so each pair stays consistent with the
                    // amounts typed.
                    grdDetail.Rows[e.RowIndex].Cells["DetailADebit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value));

                    grdDetail.Rows[e.RowIndex].Cells["DetailACredit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value));

                    // The company-currency cells are then formatted in the company currency.
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailADebit"], CurrentAccess.sCompanyCurrency);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailACredit"], CurrentAccess.sCompanyCurrency);
                    break;

                // Debit and credit edits share one path: default the currency if it is blank,
                // format the edited cell in the line's currency, then recompute both
                // company-currency amounts.
                case "DetailDebit":
                case "DetailCredit":
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"].Value + "" == "")
                    {
                        JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"], CurrentAccess.sCompanyCurrency);
                        grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value = 1;
                    }

                    sCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"]);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], sCode);

                    // As with an account change, a blank rate is filled with the rate for the
                    // entry date.
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value =
                            JALRABEXUtility.getExchangeRate(sCode, dtpDate.Value).ToString("#,##0.######");

                    // Both company-currency amounts are recomputed, even though only one side was
                    // edited.
                    grdDetail.Rows[e.RowIndex].Cells["DetailADebit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value));

                    grdDetail.Rows[e.RowIndex].Cells["DetailACredit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value));

                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailADebit"], CurrentAccess.sCompanyCurrency);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailACredit"], CurrentAccess.sCompanyCurrency);
                    break;

                // A currency change refills only blank amounts and a blank rate; an existing rate
                // is kept and used as it stands for the recomputation.
                case "DetailCurrency":
                    sCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"]);
                    
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCode, 0);
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCode, 0);

                    dtmpAmt = JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value) - 
                              JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value);

                    if (grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value =
                            JALRABEXUtility.getExchangeRate(sCode, dtpDate.Value).ToString("#,##0.######");

                    // The company-currency debit and credit are recomputed with the rate left in
                    // the cell.
                    grdDetail.Rows[e.RowIndex].Cells["DetailADebit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value));

                    grdDetail.Rows[e.RowIndex].Cells["DetailACredit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value));

                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailADebit"], CurrentAccess.sCompanyCurrency);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailACredit"], CurrentAccess.sCompanyCurrency);
                    break;
                // A rate edit recomputes both company-currency amounts using the rate just typed.
                case "DetailExchange":
                    sCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"]);

                    // Blank amounts are given a formatted zero before the recomputation reads
                    // them.
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCode, 0);
                    if (grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value + "" == "")
                        grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCode, 0);

                    dtmpAmt = JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value) - 
                              JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value);

                    // Recomputes the company-currency debit from the transaction debit, the new
                    // rate and the entry date.
                    grdDetail.Rows[e.RowIndex].Cells["DetailADebit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailDebit"].Value));

                    grdDetail.Rows[e.RowIndex].Cells["DetailACredit"].Value = JALRABEXUtility.convertAmountToAccountCurrency(sCode, dtpDate.Value,
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailExchange"].Value),
                                                                                                                       JALRABEXConvert.ToDecimal(grdDetail.Rows[e.RowIndex].Cells["DetailCredit"].Value));

                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailADebit"], CurrentAccess.sCompanyCurrency);
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells["DetailACredit"], CurrentAccess.sCompanyCurrency);
                    break;
                // Editing a company-currency cell directly only reformats it; it is not recomputed
                // from the transaction amount.
                case "DetailADebit":
                case "DetailACredit":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCol], CurrentAccess.sCompanyCurrency);
                    break;
            }

            // After any edit the row's locks are refreshed and the total is recalculated, then
            // both flags are reset for the next edit.
            CheckCellReadOnly(grdDetail.Rows[e.RowIndex]);

            CalculateTotal();
            
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        // ==================================================================================
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removing rows changes the balance, so the total is recalculated.
            CalculateTotal();
        }

        // ==================================================================================
        public void GridInsertLine()
        {
            // Inserting and deleting lines are left to the grid control's own methods.
            grdDetail.InsertLine();
        }

        //---------------------------------------------------------------------------
        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        //---------------------------------------------------------------------------
        public void updateGrid()
        {
        }

        //---------------------------------------------------------------------------
        public void updateGridItem()
        {
        }

        //---------------------------------------------------------------------------
        public void updateGridPrice()
        {
        }

        //---------------------------------------------------------------------------
        public void moveUpGridRow()
        {
            // Moving rows up or down changes only their order, so the total is not recalculated.
            grdDetail.moveRowUp();
        }

        //---------------------------------------------------------------------------
        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }

        // ==================================================================================
        private void CalculateTotal()
        {
            // The total is the sum of company-currency debit minus credit over all rows. A
            // balanced entry shows zero: a 500 debit line and a 500 credit line give 0, while 500
            // against 300 gives 200.
            decimal dtmp = 0;

            foreach (DataGridViewRow dr in grdDetail.Rows)
                dtmp += (JALRABEXConvert.ToDecimal(dr.Cells["DetailADebit"].Value) - JALRABEXConvert.ToDecimal(dr.Cells["DetailACredit"].Value));

            // The result is formatted in the company currency, whatever the lines' own currencies
            // are.
            txtTotal.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, dtmp);
        }

        // ==================================================================================
        protected override void OpenGLReport()
        {
            // Opens the GL report for the current journal number held in BLdocu.
            OpenGLReport(BLdocu.sJENum);
        }
    }
}
