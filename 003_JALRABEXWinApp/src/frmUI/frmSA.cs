/*
 * Drives a stock-adjustment entry form in one of two modes that share one date, remark and
 * properties tab. In single mode the Old and New boxes are copied into the BLdocu document. In
 * multi mode each grid entry becomes its own SABL object in BOlst. A grid entry is either one row
 * (blank or NEW type) or a pair: an editable first row holding the original stock and a second row
 * whose DetailAdjustment cell is read-only, holding the result. The type from getAdjustmentType
 * ("NEW", "ADJ", "CAD", "MOV") decides which boxes or cells are unlocked and which quantity and
 * cost figures are recalculated. Saving follows the base class hooks: FormValidate, then
 * FormMoveToDataClass, then ItemInsert or ItemUpdate. Each of these wraps its transaction call in
 * getDataBaseToken/releaseDataBaseToken and also releases the token in its catch block.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSA : JALRABEXFormBase, IFGridControl
    {
        /// <summary>
        /// Document business object for the single-record path; nearly every use casts it to SADC
        /// to reach the document fields, and it also performs the cancel, un-void, insert,
        /// multi-insert and update transactions.
        /// </summary>
        SABL BLdocu;					        // BL : Business Logic Class
        /// <summary>
        /// Rebuilt from the grid on every multi-mode FormMoveToDataClass and handed to
        /// tranInsertMulti; it is not read anywhere else.
        /// </summary>
        List<SA> BOlst;					        // BO : Business Object Class
        
        /// <summary>
        /// Only builds the controls; the business objects are created later, in Form_Load through
        /// FormInit.
        /// </summary>
        public frmSA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit runs before InitialiseFormBase, so BLdocu, BOlst, the grid control link and
        /// DisplayString already exist when the base initialisation is called with the "SA" keys.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;   // Cursor to Clock

            FormInit();
            // Form Base Inital
            InitialiseFormBase("SA", "rptSA"
                , FormReportTypeEnum.Normal
                , true      // true : has Company Letter Head for PDF Generation, false : N/A Letter Head for PDF Generation
                , true      // true : don't print to Excel as Default, false : print to Excel as Default
                , false      // true : has single copy for other currency
                , false      // true : has tax form
                , false     // true : has multi module
                , "SA");    // Reference
            // Restores the cursor set at the start of Form_Load once both initialisation steps
            // have returned.
            this.Cursor = Cursors.Default;       // Cursor to Normal
        }

        /// <summary>
        /// Creates fresh business objects on the public connection, attaches the grid side toolbar
        /// to this form under the "SA" key and sets the caption text that FormClear and the
        /// confirmation prompts reuse.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new SABL(CurrentAccess.cnPublic);
            BOlst = new List<SA>();

            // Grid
            ucGridCtrl.InitaliseControl(this, "SA");

            // Becomes the default Title on the properties tab in FormClear and is part of the
            // cancel and un-void confirmation prompts.
            DisplayString = "Stock Adjustment";
        }

        /// <summary>
        /// Use for preparing DataSet for GridList.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            // Builds the filter for the document list; an empty string is passed on when neither
            // branch adds anything.
            string sWhere = "";

            // Log Mode
            if (bDrillDown)
            {
                // Drill-down shows exactly one document, e.g. LastId 42 gives " WHERE Id = 42".
                sWhere = " WHERE Id = " + this.LastId;
                // The flag is cleared straight away, so only this one load is filtered by id and
                // the next refresh falls back to the search criteria.
                this.bDrillDown = false;
            }
            else
            {
                sWhere = getSearchWhere(sWhere);			// Get Search Criteria
            }
            
            // Fills BLdocu.dtGridList, which FillGrdList reads next; the list path shows current
            // documents, so the log flag passed to FillGrdList is false.
            BLdocu.loadDsGridList(sWhere, false);			// Get Documnet List for all Search Result

            // Fill GridList
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Use for preparing DataSet for transaction log GridList.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            ((SADC)BLdocu).LoadByPK(this.CurrentId);	// Load Document By ID

            // Runs after the current document was loaded by CurrentId, so the log rows belong to
            // that document; FillGrdList is then told these are log rows.
            BLdocu.loadDsGridList_Log();    // Get Transaction Log for Select Result

            // Fill GridList
            FillGrdList(BLdocu.dtGridList, true);			// isLog = true
        }

        /// <summary>
        /// Use for preparing DataSet for Report.
        /// </summary>
        protected override void ReportShow()
        {
            // The base step runs first; the preview stops if previews are not allowed or no
            // document is selected (CurrentId 0).
            base.ReportShow();
            if (!isReportPreview())				// Preview Not Allow
                return;

            if (this.CurrentId == 0)			// Not Found
                return;

            // Fill Paper Report Parameter
            ReportParameter[] reportParam = new ReportParameter[2];
            // Parameter names must match the ones the report definition declares; the third
            // argument keeps both parameters hidden from the viewer.
            reportParam[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);
            // The number format comes from the company currency, so amounts print with that
            // currency's decimal places.
            reportParam[1] = new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false);    // gen = .00, nozero = #,##0.00

            // Log mode reads from the log record with the same id and report name. The buttons
            // then depend only on the void state: Void for a voided record, otherwise read-only
            // with voiding allowed.
            if (isLogMode())
            {
                SA_Log doc = new SA_Log(CurrentAccess.cnPublic);
                doc.LoadByPK(this.CurrentId);
                LoadReportViewer(doc.DataSet, "rptSA_jalrabexSA", reportParam);

                if (isVoid())
                    PreviewButtonEnable(PreviewButtonTypeEnum.Void);
                else
                    PreviewButtonEnable(PreviewButtonTypeEnum.ReadOnlyAllowVoid);
            }
            else
            {
                // Loads the current record again, independent of BLdocu, so the preview shows what
                // is stored rather than unsaved form values.
                SA doc = new SA(CurrentAccess.cnPublic);   
                doc.LoadByPK(this.CurrentId);
                LoadReportViewer(doc.DataSet, "rptSA_jalrabexSA", reportParam);

                if (isVoid())
                    PreviewButtonEnable(PreviewButtonTypeEnum.Void);
                else
                {
                    // A stored document with a blank adjustment code keeps the normal buttons. Any
                    // document with a code can only be voided from the preview, not edited.
                    if (doc.sAdjCode.Trim() == "")
                        PreviewButtonEnable(PreviewButtonTypeEnum.Normal);
                    else
                        PreviewButtonEnable(PreviewButtonTypeEnum.ReadOnlyAllowVoid);
                }
            }
        }

        /// <summary>
        /// Use for clearing all controls.
        /// </summary>
        protected override void FormClear()
        {
            // Switch Mode Template
            radSingle.Checked = true;
            // Returns to single mode first, so the visible panel matches the radio button before
            // the grid and boxes are reset.
            SwitchPanel();

            grdDetail.Rows.Clear();
            // The new default date is today; txtNum stays empty until ItemNew or changeRunNumName
            // supplies a run number.
            dtpDate.Value = JALRABEXDate.Now();
            txtNum.Text = "";
            cboType.NullValue();
            cboJob.NullValue();
            txtRemark.Text = "";

            // The title defaults to the form caption rather than to an empty string.
            txtTitle.Text = this.DisplayString;
            txtDocuRef1.Text = "";
            txtDocuRef2.Text = "";
            txtDocuRef3.Text = "";
            txtDocuRef4.Text = "";
            txtDocuRef5.Text = "";
            txtComment.Text = "";

            // Entry boxes are emptied and then locked; they stay locked until a type is chosen in
            // cboType, whose handler unlocks the ones that type needs.
            this.clearEntryControl();
            this.EntryControlsDisable();
            // Four empty values blank the inserted/updated date and user display.
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Use for loading details from data base to control.
        /// </summary>
        /// <param name="FormShowType"></param>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            // Loads either the live document or its log version by CurrentId. Any other show type
            // returns false before a control is touched.
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:       // Show Normal Type
                    ((SADC)BLdocu).LoadByPK(this.CurrentId);	// Load Document By ID
                    break;
                case FormShowTypeEnum.Log:          // Show Transaction Log Type
                    BLdocu.LoadByPK_Log(this.CurrentId);
                    break;
                default:
                    return false;
            }

            // Switch Mode Template
            radSingle.Checked = true;
            // A loaded document is always shown in the single-mode boxes, so the single panel is
            // forced on and leftover multi rows are cleared.
            SwitchPanel();

            grdDetail.Rows.Clear();

            // Unlocks the boxes for the stored type first. That call blanks cboJob for non-NEW
            // types, so the stored job is set after it.
            this.EntryControlsEnable(JALRABEXUtility.getAdjustmentType(((SADC)BLdocu).sAdjCode));

            dtpDate.Text = ((SADC)BLdocu).dtSADate;
            txtNum.Text = ((SADC)BLdocu).sSANum;
            // If setting the type raises SelectedIndexChanged, its handler relocks, clears the
            // entry boxes and blanks the job. For that reason the job and every Old/New box are
            // filled after this line.
            cboType.SetSelectedValue(((SADC)BLdocu).sAdjCode);
            cboJob.SetSelectedValue(((SADC)BLdocu).sJobCode);
            txtRemark.Text = ((SADC)BLdocu).sSARemark;

            txtTitle.Text = ((SADC)BLdocu).sDocuTitle;

            txtItemOld.Text = ((SADC)BLdocu).sItemCodeOld;
            // The tooltip shows the code followed by its description in brackets, e.g. "A100
            // [description]".
            tTipOldItem.SetToolTip(txtItemOld, ((SADC)BLdocu).sItemCodeOld + " ["
                + JALRABEXUtility.getItemDescription(((SADC)BLdocu).sItemCodeOld) + "]");
            // Quantity shows grouping and up to six optional decimals, e.g. 1234.5 becomes
            // "1,234.5" and 10 becomes "10".
            txtQtyOld.Text = ((SADC)BLdocu).nSAQtyOld.ToString("#,##0.######");
            // Unit cost always shows at least two decimals and at most six, e.g. 12.5 becomes
            // "12.50".
            txtUnitOld.Text = ((SADC)BLdocu).nSAUnitOld.ToString("#,##0.00####");
            // The old total cost allows up to eight decimals, while the new total at 1267 allows
            // up to six.
            txtCostOld.Text = ((SADC)BLdocu).nSACostOld.ToString("#,##0.00######");
            txtLotOld.Text = ((SADC)BLdocu).sSALotOld;
            txtWarehouseOld.Text = ((SADC)BLdocu).sWarehouseCodeOld;
            txtLocationOld.Text = ((SADC)BLdocu).sSALocationOld;

            txtNewItem.Text = ((SADC)BLdocu).sItemCodeNew;
            tTipNewItem.SetToolTip(txtNewItem, ((SADC)BLdocu).sItemCodeNew + " ["
                + JALRABEXUtility.getItemDescription(((SADC)BLdocu).sItemCodeNew) + "]");
            txtLotNew.Text = ((SADC)BLdocu).sSALotNew;
            txtQtyNew.Text = ((SADC)BLdocu).nSAQtyNew.ToString("#,##0.######");
            txtUnitNew.Text = ((SADC)BLdocu).nSAUnitNew.ToString("#,##0.00####");
            txtCostNew.Text = ((SADC)BLdocu).nSACostNew.ToString("#,##0.00####");
            // Selecting the warehouse can raise its SelectedIndexChanged handler, which reloads
            // and blanks the location. Because of that, the location list is loaded for the stored
            // warehouse and the location is selected only afterwards.
            txtWarehouseNew.SetSelectedValue(((SADC)BLdocu).sWarehouseCodeNew);
            JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocationNew, ((SADC)BLdocu).sWarehouseCodeNew);
            txtLocationNew.SetSelectedValue(((SADC)BLdocu).sSALocationNew);

            txtDocuRef1.Text = ((SADC)BLdocu).sDocuRef1;
            txtDocuRef2.Text = ((SADC)BLdocu).sDocuRef2;
            txtDocuRef3.Text = ((SADC)BLdocu).sDocuRef3;
            txtDocuRef4.Text = ((SADC)BLdocu).sDocuRef4;
            txtDocuRef5.Text = ((SADC)BLdocu).sDocuRef5;
            txtComment.Text = ((SADC)BLdocu).sSAComment;

            // The New-side boxes are reopened only when an old item is recorded, in the same way
            // btnItem_Click opens them after an item is picked.
            if (!string.IsNullOrEmpty(txtItemOld.Text))
                NewItemEnable(JALRABEXUtility.getAdjustmentType(((SADC)BLdocu).sAdjCode));

            // Fills the audit panel with the stored insert and last-update date and user.
            ucAuditInfo.fillInfo(((SADC)BLdocu).dtInsert_dt, ((SADC)BLdocu).sInsert_id, ((SADC)BLdocu).dtLastUpdate_dt, ((SADC)BLdocu).sLastUpdate_id);

            return true;
        }

        /// <summary>
        /// Use for laoding data from data base to Combobox.
        /// </summary>
        /// <param name="sType">If empty means load all combobox</param>
        public override void fillCombobox(string sType)
        {
            // An empty sType loads every list for both the single panel and the grid columns. A
            // named type refreshes only that list and keeps the single panel's current choice
            // where one exists.
            string sCurItem;

            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboAdjustment(this, cboType);
                    JALRABEXLoadCombo.loadCboJob(this, cboJob);
                    JALRABEXLoadCombo.loadCboWarehouse(this, txtWarehouseNew);

                    JALRABEXLoadCombo.loadCboAdjustment(this, (ccComboBoxColumn)grdDetail.Columns["DetailAdjustment"]);
                    JALRABEXLoadCombo.loadCboItemInventory(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                // Keeps the selection across a reload: store the value, reload, then select it
                // again. SelectedIndex -1 means nothing is chosen, so there is nothing to restore.
                case "Adjustment":
                    if (cboType.SelectedIndex != -1)
                    {
                        sCurItem = cboType.GetSelectedValueString();    // Store Current Item
                        JALRABEXLoadCombo.loadCboAdjustment(this, cboType);  // Load New Items
                        cboType.SetSelectedValue(sCurItem);             // Reset Last Selected Item
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboAdjustment(this, cboType);  // Load New Items
                    }

                    // The grid column list is reloaded whether or not the single-panel combo had a
                    // selection.
                    JALRABEXLoadCombo.loadCboAdjustment(this, (ccComboBoxColumn)grdDetail.Columns["DetailAdjustment"]);
                    break;
                case "Job":
                    if (cboJob.SelectedIndex != -1)
                    {
                        sCurItem = cboJob.GetSelectedValueString();    // Store Current Item
                        JALRABEXLoadCombo.loadCboJob(this, cboJob);  // Load New Items
                        cboJob.SetSelectedValue(sCurItem);             // Reset Last Selected Item
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboJob(this, cboJob);  // Load New Items
                    }

                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                // Only the grid column has an item list; single-panel items are picked through
                // dialogs.
                case "Item":
                    JALRABEXLoadCombo.loadCboItemInventory(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Warehouse":
                    // When a warehouse is chosen, its location list is rebuilt for it after the
                    // warehouse is reselected. With no warehouse, the location list is loaded for
                    // an empty warehouse code.
                    if (txtWarehouseNew.SelectedIndex != -1)
                    {
                        string sItem = txtWarehouseNew.GetSelectedValueString();

                        // Store Current Item
                        JALRABEXLoadCombo.loadCboWarehouse(this, txtWarehouseNew);
                        txtWarehouseNew.SetSelectedValue(sItem);

                        // Reload Warehouse Location
                        JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocationNew, sItem);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboWarehouse(this, txtWarehouseNew);
                        JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocationNew, "");
                    }

                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }

        /// <summary>
        /// Use for validating all controls before saving textbook.
        /// </summary>
        protected override bool FormValidate()
        {
            // Check Single Document
            if (radSingle.Checked)
            {
                // Single mode requires a type; whatever the message call returns becomes the
                // validation result.
                if (cboType.SelectedIndex == -1)   // Type
                    return JALRABEXUtility.ShowMessage("Please Select Type!");
            }

            // Multi mode checks every grid item through checkItemCodeAvailable and stops the save
            // when it fails. No type is required here.
            if (radMulti.Checked)
            {
                // Check All Stock Exist
                if (!JALRABEXUtility.checkItemCodeAvailable(grdDetail))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Use for moving all controls data to data class before insert/update.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            // Check Single Document
            if (radSingle.Checked)
            {
                // Determine Insert/Update Id
                if (this.FormState == FormStateEnum.Adding)
                {
                    ((SADC)BLdocu).dtInsert_dt = JALRABEXDate.NowFormatted();	// Insert Date
                    ((SADC)BLdocu).sInsert_id = CurrentAccess.sUserId;	// Insert By
                }

                // Individual Field
                ((SADC)BLdocu).dtSADate = dtpDate.Text;
                ((SADC)BLdocu).sSANum = txtNum.Text;			// Document No
                ((SADC)BLdocu).sAdjCode = cboType.GetSelectedValueString();
                ((SADC)BLdocu).sJobCode = cboJob.GetSelectedValueString();

                ((SADC)BLdocu).sItemCodeOld = txtItemOld.Text.Trim();
                // NEW adds stock only, so the old quantity, unit and cost are stored as zero
                // whatever the Old boxes hold. The old item, warehouse, location and lot are still
                // copied from the boxes.
                if (JALRABEXUtility.getAdjustmentType(((SADC)BLdocu).sAdjCode) == "NEW")
                {
                    ((SADC)BLdocu).nSAQtyOld = 0;
                    ((SADC)BLdocu).nSAUnitOld = 0;
                    ((SADC)BLdocu).nSACostOld = 0;
                }
                else
                {
                    ((SADC)BLdocu).nSAQtyOld = JALRABEXConvert.ToDecimal(txtQtyOld.Text);
                    ((SADC)BLdocu).nSAUnitOld = JALRABEXConvert.ToDecimal(txtUnitOld.Text);
                    ((SADC)BLdocu).nSACostOld = JALRABEXConvert.ToDecimal(txtCostOld.Text);
                }
                ((SADC)BLdocu).sWarehouseCodeOld = txtWarehouseOld.Text.Trim();
                ((SADC)BLdocu).sSALocationOld = txtLocationOld.Text.Trim();
                ((SADC)BLdocu).sSALotOld = txtLotOld.Text.Trim();

                ((SADC)BLdocu).sItemCodeNew = txtNewItem.Text.Trim();
                ((SADC)BLdocu).nSAQtyNew = JALRABEXConvert.ToDecimal(txtQtyNew.Text);
                ((SADC)BLdocu).nSAUnitNew = JALRABEXConvert.ToDecimal(txtUnitNew.Text);
                ((SADC)BLdocu).nSACostNew = JALRABEXConvert.ToDecimal(txtCostNew.Text);
                ((SADC)BLdocu).sWarehouseCodeNew = txtWarehouseNew.GetSelectedValueString();
                ((SADC)BLdocu).sSALocationNew = txtLocationNew.GetSelectedValueString();
                ((SADC)BLdocu).sSALotNew = txtLotNew.Text.Trim();

                ((SADC)BLdocu).sSARemark = txtRemark.Text;
                ((SADC)BLdocu).isSAVoid = false;
                ((SADC)BLdocu).isSAOpen = false;

                ((SADC)BLdocu).sDocuTitle = txtTitle.Text;
                ((SADC)BLdocu).sDocuRef1 = txtDocuRef1.Text;
                ((SADC)BLdocu).sDocuRef2 = txtDocuRef2.Text;
                ((SADC)BLdocu).sDocuRef3 = txtDocuRef3.Text;
                ((SADC)BLdocu).sDocuRef4 = txtDocuRef4.Text;
                ((SADC)BLdocu).sDocuRef5 = txtDocuRef5.Text;
                ((SADC)BLdocu).sSAComment = txtComment.Text;

                ((SADC)BLdocu).dtLastUpdate_dt = JALRABEXDate.NowFormatted();	// Last Update Date
                ((SADC)BLdocu).sLastUpdate_id = CurrentAccess.sUserId;	// Last Update By
            }
            else if (radMulti.Checked) // Check Multiple Document
            {
                // Emptied first, so a second save attempt does not send earlier entries again.
                BOlst.Clear();
                string sAdjType;
                foreach (DataGridViewRow dr1 in grdDetail.Rows)
                {
                    // The grid's placeholder row for new entries carries no data.
                    if (dr1.IsNewRow)
                        continue;

                    // A read-only DetailAdjustment marks the second row of a pair; it is consumed
                    // together with its first row through dr1.Index + 1, so it must not start an
                    // entry of its own.
                    if (dr1.Cells["DetailAdjustment"].ReadOnly)
                        continue;

                    // Initialise
                    SABL SABL = new SABL(CurrentAccess.cnPublic);

                    SABL.dtSADate = dtpDate.Text;
                    // Left blank here; the run number is passed separately to tranInsertMulti.
                    SABL.sSANum = "";			// Document No
                    SABL.sJobCode = ((ccComboBoxCell)dr1.Cells["DetailJob"]).GetSelectedValueString();
                    SABL.sAdjCode = ((ccComboBoxCell)dr1.Cells["DetailAdjustment"]).GetSelectedValueString();

                    sAdjType = JALRABEXUtility.getAdjustmentType(SABL.sAdjCode);
                    // A blank or NEW type uses one row as the New side, with an empty Old side and
                    // zero old figures.
                    if (sAdjType == "" || sAdjType == "NEW")
                    {
                        SABL.sItemCodeOld = "";
                        SABL.nSAQtyOld = 0;
                        SABL.nSAUnitOld = 0;
                        SABL.nSACostOld = 0;
                        SABL.sWarehouseCodeOld = "";
                        SABL.sSALocationOld = "";
                        SABL.sSALotOld = "";

                        SABL.sItemCodeNew = ((ccComboBoxCell)dr1.Cells["DetailItem"]).GetSelectedValueString();
                        SABL.nSAQtyNew = JALRABEXConvert.ToDecimal(dr1.Cells["DetailQty"].Value);
                        SABL.nSAUnitNew = JALRABEXConvert.ToDecimal(dr1.Cells["DetailPrice"].Value);
                        SABL.nSACostNew = JALRABEXConvert.ToDecimal(dr1.Cells["DetailAmt"].Value);
                        SABL.sWarehouseCodeNew = ((ccComboBoxCell)dr1.Cells["DetailWarehouse"]).GetSelectedValueString();
                        SABL.sSALocationNew = ((ccComboBoxCell)dr1.Cells["DetailLocation"]).GetSelectedValueString();
                        SABL.sSALotNew = dr1.Cells["DetailLot"].Value + "";
                    }
                    else
                    {
                        // Original Data Row
                        SABL.sItemCodeOld = ((ccComboBoxCell)dr1.Cells["DetailItem"]).GetSelectedValueString();
                        SABL.nSAQtyOld = JALRABEXConvert.ToDecimal(dr1.Cells["DetailQty"].Value);
                        SABL.nSAUnitOld = JALRABEXConvert.ToDecimal(dr1.Cells["DetailPrice"].Value);
                        SABL.nSACostOld = JALRABEXConvert.ToDecimal(dr1.Cells["DetailAmt"].Value);
                        SABL.sWarehouseCodeOld = ((ccComboBoxCell)dr1.Cells["DetailWarehouse"]).GetSelectedValueString();
                        SABL.sSALocationOld = ((ccComboBoxCell)dr1.Cells["DetailLocation"]).GetSelectedValueString();
                        SABL.sSALotOld = dr1.Cells["DetailLot"].Value + "";

                        // Next Data Row
                        DataGridViewRow dr2 = grdDetail.Rows[dr1.Index + 1];
                        SABL.sItemCodeNew = ((ccComboBoxCell)dr2.Cells["DetailItem"]).GetSelectedValueString();
                        SABL.nSAQtyNew = JALRABEXConvert.ToDecimal(dr2.Cells["DetailQty"].Value);
                        SABL.nSAUnitNew = JALRABEXConvert.ToDecimal(dr2.Cells["DetailPrice"].Value);
                        SABL.nSACostNew = JALRABEXConvert.ToDecimal(dr2.Cells["DetailAmt"].Value);
                        SABL.sWarehouseCodeNew = ((ccComboBoxCell)dr2.Cells["DetailWarehouse"]).GetSelectedValueString();
                        SABL.sSALocationNew = ((ccComboBoxCell)dr2.Cells["DetailLocation"]).GetSelectedValueString();
                        SABL.sSALotNew = (dr2.Cells["DetailLot"].Value + "").Trim();
                    }

                    SABL.sSARemark = txtRemark.Text;
                    SABL.isSAVoid = false;
                    SABL.isSAOpen = false;
                    
                    SABL.sDocuTitle = txtTitle.Text;
                    SABL.sDocuRef1 = txtDocuRef1.Text;
                    SABL.sDocuRef2 = txtDocuRef2.Text;
                    SABL.sDocuRef3 = txtDocuRef3.Text;
                    SABL.sDocuRef4 = txtDocuRef4.Text;
                    SABL.sDocuRef5 = txtDocuRef5.Text;
                    SABL.sSAComment = txtComment.Text;

                    // Both insert and update stamps are set to now because multi mode is only
                    // reachable when creating: the radio buttons are shown by ItemNew and ItemCopy
                    // and hidden by ItemEdit.
                    SABL.dtInsert_dt = JALRABEXDate.NowFormatted();	// Insert Date
                    SABL.sInsert_id = CurrentAccess.sUserId;	// Insert By
                    SABL.dtLastUpdate_dt = JALRABEXDate.NowFormatted();	// Last Update Date
                    SABL.sLastUpdate_id = CurrentAccess.sUserId;	// Last Update By

                    BOlst.Add(SABL);
                }
            }
        }

        /// <summary>
        /// Use for preparing Run No. before insert/update.
        /// </summary>
        protected override void changeRunNumName()
        {
            // Check for Adding
            base.changeRunNumName();
            // Shows the base class's new RunName only while adding, so an edited document keeps
            // its stored number.
            if (FormState == FormStateEnum.Adding)
                txtNum.Text = this.RunName;
        }

        #region " Form's Event "

        /// <summary>
        /// Use for action when clicking new icon.
        /// </summary>
        protected override void ItemNew()
        {
            // The stored number is cleared so the new document cannot reuse the number of the one
            // shown before, and the number box previews the run number.
            base.ItemNew();
            ((SADC)BLdocu).sSANum = "";
            txtNum.Text = this.RunName;

            // Unlocks the type selector, which also lets a type be picked before the entry boxes
            // are unlocked.
            cboType.Enabled = true;

            dtpDate.Focus();

            // The mode choice is offered only when creating; ItemEdit hides it again.
            radSingle.Visible = true;
            radMulti.Visible = true;
        }

        /// <summary>
        /// Use for action when clicking copy icon.
        /// </summary>
        protected override void ItemCopy()
        {
            // Field values stay from the base copy, but the number, date and audit information are
            // reset so the copy saves as a new document dated today.
            base.ItemCopy();

            ((SADC)BLdocu).sSANum = "";
            txtNum.Text = this.RunName;
            dtpDate.Value = JALRABEXDate.Now();
            ucAuditInfo.fillInfo("", "", "", "");

            dtpDate.Focus();

            radSingle.Visible = true;
            radMulti.Visible = true;
        }

        /// <summary>
        /// Use for action when clicking edit icon.
        /// </summary>
        protected override void ItemEdit()
        {
            // Reset Last ID for Memory Freeze
            this.LastId = this.CurrentId;

            // LastId is set before the base edit so the list can return to this document after
            // saving.
            base.ItemEdit();
            dtpDate.Focus();

            // Hiding the radio buttons keeps an edit in single mode, the only mode that updates an
            // existing record.
            radSingle.Visible = false;
            radMulti.Visible = false;
        }

        /// <summary>
        /// Use for action when clicking delete icon.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                ((SADC)BLdocu).LoadByPK(CurrentId);
                // The document is reloaded first so the period check uses the stored number, date
                // and post date. A failed check returns without any prompt from this method.
                if (!JALRABEXUtility.validateDatePeriod("SA", ((SADC)BLdocu).sSANum, ((SADC)BLdocu).dtSADate, ((SADC)BLdocu).dtPostDate, false))
                    return;

                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    // The token is held only around the cancel transaction; the catch block
                    // releases it again if anything throws.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // Reset Last ID for Memory Freeze
                    this.LastId = ((SADC)BLdocu).iSA_id;

                    // LastId points at the cancelled document before the base step refreshes the
                    // form.
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // Resets the connection after any error, so the next database call does not reuse
                // a broken connection. The message is tagged with the method name.
                BLdocu.resetConnection();	// Use for Database Connection Problem
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override void ItemUnVoid()
        {
            try
            {
                // No period check is made here. The document is loaded inside the token, and the
                // base ItemDelete step then runs as after a cancel.
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    ((SADC)BLdocu).LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // Reset Last ID for Memory Freeze
                    this.LastId = ((SADC)BLdocu).iSA_id;

                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();	// Use for Database Connection Problem
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }
        }

        /// <summary>
        /// Use for action when clicking save icon on New Mode.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                // The date period is checked before the token is taken, so a rejected date never
                // holds the token.
                if (!JALRABEXUtility.validateDatePeriod(dtpDate.Text, false))
                    return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                if (radSingle.Checked)
                {
                    // Single mode inserts BLdocu under the new run number; only this path records
                    // the new id in LastId.
                    BLdocu.tranInsert(RunName);		// Call Transaction Insert with New Doc No From System

                    // Reset Last ID for Memory Freeze
                    this.LastId = ((SADC)BLdocu).iSA_id;
                }
                else if (radMulti.Checked)
                    BLdocu.tranInsertMulti(RunName, BOlst, dtpDate.Value);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // The base insert step runs only after the token is released; its result is the
                // method's result.
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();	// Use for Database Connection Problem
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Use for action when clicking save icon on Edit Mode.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                // A separate copy is read from the database, so the period check can compare the
                // edited date against the stored date and stored post date.
                SA Docloaded = new SA(CurrentAccess.cnPublic);
                Docloaded.LoadByPK(BLdocu.iSA_id);
                if (!JALRABEXUtility.validateDatePeriod("SA", BLdocu.sSANum, BLdocu.dtSADate, Docloaded.dtSADate, Docloaded.dtPostDate, false))
                    return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                // Update applies only to the single document in BLdocu, since edits are always in
                // single mode.
                BLdocu.tranUpdate();	// Call Transaction Update
                JALRABEXDataBaseToken.releaseDataBaseToken();

                // Reset Last ID for Memory Freeze
                this.LastId = ((SADC)BLdocu).iSA_id;

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();	// Use for Database Connection Problem
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");

                // An error message containing the marker "[cx001]" reloads the stored document
                // into the form. Any other error leaves the user's edits on screen.
                if (ex.Message.Contains("[cx001]"))
                    FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }
        
        #endregion

        #region " Grid Events "

        // Check for Change
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While FormDisplay is Yes the form itself is writing cells, so those writes are not
            // counted as user changes.
            if (this.FormDisplay == FormDisplayEnum.Yes)
                return;

            this.FormValueChange = FormValueChangeEnum.Yes;
        }

        // Check for Edit Cell
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only after a real user change; it also sets FormDisplay to Yes during its own
            // writes, so they do not mark the form as changed again.
            if (this.FormDisplay == FormDisplayEnum.Yes || this.FormValueChange == FormValueChangeEnum.No)
                return;

            // Marking the new row's cell dirty makes the grid commit the row, so it becomes a real
            // data row.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            string sCol = grdDetail.Columns[e.ColumnIndex].Name;
            DataGridViewRow dr1 = grdDetail.Rows[e.RowIndex];
            DataGridViewRow dr2;

            string sItem, sAdjType;
            decimal nQty, nPrice;
            int decPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);

            this.FormDisplay = FormDisplayEnum.Yes;
            switch (sCol)
            {
                // Choosing a type on the placeholder row does nothing; the pairing logic runs once
                // the row is real.
                case "DetailAdjustment":
                    if (grdDetail.Rows[e.RowIndex].IsNewRow)
                        break;

                    sItem = ((ccComboBoxCell)dr1.Cells["DetailAdjustment"]).GetSelectedValueString();
                    sAdjType = JALRABEXUtility.getAdjustmentType(sItem);
                    // Blank or NEW entries use one row: a locked partner row left from an earlier
                    // type is removed, and all data cells of this row are unlocked.
                    if (sAdjType == "" || sAdjType == "NEW")
                    {
                        // Check/Remove Next Row
                        if (!grdDetail.Rows[e.RowIndex + 1].IsNewRow)
                        {
                            if (grdDetail.Rows[e.RowIndex + 1].Cells["DetailAdjustment"].ReadOnly)
                                grdDetail.Rows.RemoveAt(e.RowIndex + 1);
                        }

                        this.EntryControlsEnable(grdDetail.Rows[e.RowIndex]);
                    }
                    else
                    {
                        // Add Next Row
                        if (grdDetail.Rows[e.RowIndex + 1].IsNewRow || !grdDetail.Rows[e.RowIndex + 1].Cells["DetailAdjustment"].ReadOnly)
                        {
                            // A locked partner row is inserted when the next row is the
                            // placeholder or belongs to another entry; locking its
                            // DetailAdjustment cell is what marks it as a second row elsewhere in
                            // this form.
                            grdDetail.Rows.Insert(e.RowIndex + 1, 1);
                            JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[e.RowIndex + 1].Cells["DetailAdjustment"], true);
                        }

                        // Call Stock Dialog
                        frmItemDialog frm = new frmItemDialog("", true);
                        // Cancelling the stock dialog, or returning no item, undoes the pairing:
                        // the partner row is removed, the type is cleared and the row is unlocked.
                        if (frm.ShowDialog() == DialogResult.Cancel
                            || frm.sItem == "")
                        {
                            grdDetail.Rows.RemoveAt(e.RowIndex + 1);
                            ((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailAdjustment"]).SetSelectedValue("");
                            this.EntryControlsEnable(grdDetail.Rows[e.RowIndex]);

                            // This early return skips the end of the method, so both flags are
                            // reset here.
                            this.FormValueChange = FormValueChangeEnum.No;
                            this.FormDisplay = FormDisplayEnum.No;
                            return;
                        }
                        else
                        {
                            // Locks both rows and then unlocks only the cells the chosen type may
                            // change.
                            this.EntryControlsEnable(grdDetail.Rows[e.RowIndex], grdDetail.Rows[e.RowIndex + 1], sAdjType);
                        }

                        ((ccComboBoxCell)grdDetail.Rows[e.RowIndex + 1].Cells["DetailAdjustment"]).SetSelectedValue(sItem);

                        // The rows are fetched again by index after the insert and any removal, so
                        // dr1 and dr2 refer to the current pair.
                        dr1 = grdDetail.Rows[e.RowIndex];
                        dr2 = grdDetail.Rows[e.RowIndex + 1];
                    
                        ((ccComboBoxCell)dr1.Cells["DetailItem"]).SetSelectedValue(frm.sItem);
                        // Both rows start with identical values from the dialog, so the New row is
                        // a copy of the Old row until its unlocked cells are edited.
                        dr1.Cells["DetailQty"].Value = frm.Qty.ToString("#,##0.######");
                        dr1.Cells["DetailPrice"].Value = frm.Unit.ToString("#,##0.00####");
                        // The dialog's cost is written without number formatting.
                        dr1.Cells["DetailAmt"].Value = frm.Cost.ToString();
                        ((ccComboBoxCell)dr1.Cells["DetailWarehouse"]).SetSelectedValue(frm.sWarehouse);
                        ((ccComboBoxCell)dr1.Cells["DetailLocation"]).SetSelectedValue(frm.sLocation);
                        dr1.Cells["DetailLot"].Value = frm.sLot;

                        ((ccComboBoxCell)dr2.Cells["DetailItem"]).SetSelectedValue(frm.sItem);
                        dr2.Cells["DetailQty"].Value = frm.Qty.ToString("#,##0.######");
                        dr2.Cells["DetailPrice"].Value = frm.Unit.ToString("#,##0.00####");
                        dr2.Cells["DetailAmt"].Value = frm.Cost.ToString();
                        ((ccComboBoxCell)dr2.Cells["DetailWarehouse"]).SetSelectedValue(frm.sWarehouse);
                        ((ccComboBoxCell)dr2.Cells["DetailLocation"]).SetSelectedValue(frm.sLocation);
                        dr2.Cells["DetailLot"].Value = frm.sLot;
                    }

                    break;
                // Quantity edits recalculate the total cost in the company currency format.
                case "DetailQty":
                    // Format For Input or Minus Value
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);

                    // New = Original x Unit
                    if (dr1.Cells["DetailAdjustment"].ReadOnly)
                    {
                        nQty = JALRABEXConvert.ToDecimal(dr1.Cells["DetailQty"].Value);
                        nPrice = JALRABEXConvert.ToDecimal(dr1.Cells["DetailPrice"].Value);
                        dr1.Cells["DetailAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nQty * nPrice);
                    }
                    else
                    {
                        // Original Row
                        dr2 = grdDetail.Rows[e.RowIndex + 1];
                        // On a first row the type is read from its own DetailAdjustment cell.
                        sItem = ((ccComboBoxCell)dr1.Cells["DetailAdjustment"]).GetSelectedValueString();
                        sAdjType = JALRABEXUtility.getAdjustmentType(sItem);

                        // Movement
                        if (sAdjType == "MOV")
                            dr2.Cells["DetailQty"].Value = dr1.Cells["DetailQty"].Value;

                        // CAD and NEW totals are not recalculated from a quantity change.
                        if (sAdjType == "MOV" || sAdjType == "ADJ")
                        {
                            nQty = JALRABEXConvert.ToDecimal(dr1.Cells["DetailQty"].Value);
                            nPrice = JALRABEXConvert.ToDecimal(dr1.Cells["DetailPrice"].Value);
                            dr1.Cells["DetailAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nQty * nPrice);
                        }

                        // Movement
                        if (sAdjType == "MOV")
                            dr2.Cells["DetailAmt"].Value = dr1.Cells["DetailAmt"].Value;
                    }
                    break;
                // A unit-cost edit recalculates the total of the edited row only.
                case "DetailPrice":
                    nQty = JALRABEXConvert.ToDecimal(dr1.Cells["DetailQty"].Value);
                    nPrice = JALRABEXConvert.ToDecimal(dr1.Cells["DetailPrice"].Value);
                    dr1.Cells["DetailAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nQty * nPrice);
                    break;
                default:
                    break;
            }

            // Both flags are reset, so the next edit starts from an unchanged state.
            this.FormValueChange = FormValueChangeEnum.No;
            this.FormDisplay = FormDisplayEnum.No;
        }

        // Load New Detail Account Item
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Locked cells do not reload anything.
            if (grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                return;

            string sCol = grdDetail.Columns[e.ColumnIndex].Name;
            switch (sCol)
            {
                case "DetailLocation":
                    // The location list belongs to the whole column, so it is rebuilt from the
                    // entered row's warehouse each time a location cell is entered. A null
                    // warehouse value is treated as an empty code.
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (ccComboBoxColumn)grdDetail.Columns["DetailLocation"], ((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]).GetSelectedValueString() ?? "");
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region " Grid Control Events "

        /// <summary>
        /// Use for action when click Insert Line icon on Grid Control.
        /// </summary>
        public void GridInsertLine()
        {
            // With a current cell on a partner row, the current cell moves to the pair's first row
            // before InsertLine runs. The insert position is then taken from that row, not from
            // inside the pair.
            if (grdDetail.CurrentCell != null)
            {
                int iCurrRow = grdDetail.CurrentCell.RowIndex;
                int iCurrCol = grdDetail.CurrentCell.ColumnIndex;

                // Check For Next Line Insert
                if (grdDetail.Rows[iCurrRow].Cells["DetailAdjustment"].ReadOnly)
                    grdDetail.CurrentCell = grdDetail[iCurrCol, iCurrRow - 1];
            }
            grdDetail.InsertLine();
        }

        /// <summary>
        /// Use for action when click Delete Line icon on Grid Control.
        /// </summary>
        public void GridDeleteLine()
        {
            if (grdDetail.CurrentCell == null)
                return;

            int iCurrCol = grdDetail.CurrentCell.ColumnIndex;
            int iCurrRow = grdDetail.CurrentCell.RowIndex;
            int iRow1 = -1;
            int iRow2 = -1;

            // The placeholder row is never deleted. When a pair is involved, both its rows are
            // found from the selected one, e.g. a pair in rows 5 and 6 gives iRow1 5 and iRow2 6.
            if (grdDetail.CurrentRow.IsNewRow)
                return;

            // Check For Next/Previous Row
            if (grdDetail.Rows[iCurrRow].Cells["DetailAdjustment"].ReadOnly)
            {
                // Delete Second
                iRow2 = iCurrRow;

                // Delete 1st Row
                iRow1 = iCurrRow - 1;
            }
            else
            {
                // Delete 1st Row
                iRow1 = iCurrRow;

                // Delete Second
                if (grdDetail.Rows[iCurrRow + 1].Cells["DetailAdjustment"].ReadOnly)
                    iRow2 = iCurrRow + 1;
            }

            // Delete Second
            if (iRow2 > -1)
            {
                // The second row is deleted first, so the first row's index is unchanged. Deleting
                // row 5 first would move row 6 up to 5 and make iRow2 point past the pair.
                grdDetail.CurrentCell = grdDetail[iCurrCol, iRow2];
                grdDetail.DeleteLine();
            }

            // Delete 1st Row
            if (iRow1 > -1)
            {
                grdDetail.CurrentCell = grdDetail[iCurrCol, iRow1];
                grdDetail.DeleteLine();
            }
        }

        /// <summary>
        /// Use for action when click Update Grid icon on Grid Control.
        /// Not Required For This Form.
        /// </summary>
        public void updateGrid()
        {
            
        }

        /// <summary>
        /// Use for action when click Update Grid Item icon on Grid Control.
        /// </summary>
        public void updateGridItem()
        {
            // Re-picks stock for an existing pair without changing its type; a selected partner
            // row redirects to its first row.
            if (grdDetail.CurrentCell == null)
                return;

            // Check To Update First Row
            int iCurrRow = grdDetail.CurrentCell.RowIndex;
            if (grdDetail.Rows[iCurrRow].Cells["DetailAdjustment"].ReadOnly)
                iCurrRow = iCurrRow - 1;

            // Check Adjustment Type
            DataGridViewRow dr1 = grdDetail.Rows[iCurrRow];
            string sAdjCode = ((ccComboBoxCell)dr1.Cells["DetailAdjustment"]).GetSelectedValueString();
            string sAdjType = JALRABEXUtility.getAdjustmentType(sAdjCode);
            if (sAdjType == "" || sAdjType == "NEW")
            {
                // Single-row entries have no Old side to re-pick, so the dialog is not opened.
                JALRABEXMessageBox.Show("Invalid Adjustment");
            }
            else
            {
                DataGridViewRow dr2 = grdDetail.Rows[iCurrRow + 1];
                frmItemDialog frm = new frmItemDialog("", true);
                // Cancel or an empty item leaves both rows untouched.
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;

                if (frm.sItem == "")
                    return;

                ((ccComboBoxCell)dr1.Cells["DetailItem"]).SetSelectedValue(frm.sItem);
                dr1.Cells["DetailQty"].Value = frm.Qty.ToString("#,##0.######");
                dr1.Cells["DetailPrice"].Value = frm.Unit.ToString("#,##0.00####");
                dr1.Cells["DetailAmt"].Value = frm.Cost.ToString();
                ((ccComboBoxCell)dr1.Cells["DetailWarehouse"]).SetSelectedValue(frm.sWarehouse);
                ((ccComboBoxCell)dr1.Cells["DetailLocation"]).SetSelectedValue(frm.sLocation);
                dr1.Cells["DetailLot"].Value = frm.sLot;

                ((ccComboBoxCell)dr2.Cells["DetailItem"]).SetSelectedValue(frm.sItem);
                dr2.Cells["DetailQty"].Value = frm.Qty.ToString("#,##0.######");
                dr2.Cells["DetailPrice"].Value = frm.Unit.ToString("#,##0.00####");
                dr2.Cells["DetailAmt"].Value = frm.Cost.ToString();
                ((ccComboBoxCell)dr2.Cells["DetailWarehouse"]).SetSelectedValue(frm.sWarehouse);
                ((ccComboBoxCell)dr2.Cells["DetailLocation"]).SetSelectedValue(frm.sLocation);
                dr2.Cells["DetailLot"].Value = frm.sLot;
            }
        }

        /// <summary>
        /// Use for action when click Update Grid Price icon on Grid Control.
        /// Not Required For This Form.
        /// </summary>
        public void updateGridPrice()
        {

        }

        /// <summary>
        /// Use for action when click Move up One Line icon on Grid Control.
        /// Not Required For This Form.
        /// </summary>
        public void moveUpGridRow()
        {

        }

        /// <summary>
        /// Use for action when click Move Down One Line icon on Grid Control.
        /// Not Required For This Form.
        /// </summary>
        public void moveDownGridRow()
        {

        }

        #endregion

        #region " Single Panel Events "

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the type resets which boxes are unlocked and empties all entry boxes, so
            // values picked under the previous type do not carry over.
            string sItem = JALRABEXUtility.getAdjustmentType(cboType.GetSelectedValueString());

            this.EntryControlsEnable(sItem);
            this.clearEntryControl();
        }

        /// <summary>
        /// Unlocks every data cell of a single-row entry; the DetailAdjustment cell keeps its
        /// current state.
        /// </summary>
        private void EntryControlsEnable(DataGridViewRow dr1)
        {
            // Template Row
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailItem"], false);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailQty"], false);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailPrice"], false);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailAmt"], false);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailWarehouse"], false);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailLocation"], false);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailLot"], false);
        }

        /// <summary>
        /// Locks every data cell of both rows, then unlocks by type. ADJ opens the original
        /// quantity and the whole partner row. CAD opens only the partner's unit and total cost.
        /// MOV opens the original quantity and the partner's warehouse and location. Any other type
        /// leaves both rows fully locked.
        /// </summary>
        private void EntryControlsEnable(DataGridViewRow dr1, DataGridViewRow dr2, string sAdj)
        {
            // ReadOnly Row
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailItem"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailQty"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailPrice"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailAmt"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailWarehouse"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailLocation"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailLot"], true);

            JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailItem"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailQty"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailPrice"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailAmt"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailWarehouse"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailLocation"], true);
            JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailLot"], true);

            // Adjustment Row
            switch (sAdj)
            {
                case "ADJ":
                    JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailQty"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailItem"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailQty"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailPrice"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailAmt"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailWarehouse"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailLocation"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailLot"], false);
                    break;
                case "CAD":
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailPrice"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailAmt"], false);
                    break;
                case "MOV":
                    JALRABEXUtility.setGrdCellReadOnly(dr1.Cells["DetailQty"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailWarehouse"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr2.Cells["DetailLocation"], false);
                    break;
            }
        }

        /// <summary>
        /// Locks both pick buttons and every Old and New entry box; cboType and cboJob are not
        /// affected.
        /// </summary>
        private void EntryControlsDisable()
        {
            btnItem.Enabled = false;
            btnItemNew.Enabled = false;

            txtItemOld.Enabled = false;
            txtQtyOld.Enabled = false;
            txtUnitOld.Enabled = false;
            txtCostOld.Enabled = false;
            txtLotOld.Enabled = false;
            txtWarehouseOld.Enabled = false;
            txtLocationOld.Enabled = false;

            txtNewItem.Enabled = false;
            txtQtyNew.Enabled = false;
            txtUnitNew.Enabled = false;
            txtCostNew.Enabled = false;
            txtLotNew.Enabled = false;
            txtWarehouseNew.Enabled = false;
            txtLocationNew.Enabled = false;
        }

        /// <summary>
        /// Starts from everything locked. The job combo is unlocked for every type but blanked
        /// unless the type is NEW.
        /// </summary>
        private void EntryControlsEnable(string sType)
        {
            this.EntryControlsDisable();
            if (sType == "NEW")
                cboJob.Enabled = true;
            else
            {
                cboJob.Enabled = true;
                cboJob.NullValue();
            }

            switch (sType)
            {
                // NEW has no original stock, so only the New side and its item-list button open.
                case "NEW":
                    btnItemNew.Enabled = true;

                    txtNewItem.Enabled = true;
                    txtQtyNew.Enabled = true;
                    txtUnitNew.Enabled = true;
                    txtCostNew.Enabled = true;
                    txtLotNew.Enabled = true;
                    txtWarehouseNew.Enabled = true;
                    txtLocationNew.Enabled = true;
                    break;
                // ADJ and MOV open the stock-pick button and the old item and quantity. The New
                // side opens later through NewItemEnable, after an item is picked.
                case "ADJ":
                    btnItem.Enabled = true;

                    txtQtyOld.Enabled = true;
                    txtItemOld.Enabled = true;
                    break;
                // CAD opens only the pick button and old item, so the old quantity cannot be
                // changed.
                case "CAD":
                    btnItem.Enabled = true;

                    txtItemOld.Enabled = true;
                    break;
                case "MOV":
                    btnItem.Enabled = true;

                    txtQtyOld.Enabled = true;
                    txtItemOld.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Empties every Old and New box; for the warehouse and location combos this clears their
        /// displayed text.
        /// </summary>
        private void clearEntryControl()
        {
            txtItemOld.Text = "";
            txtQtyOld.Text = "";
            txtUnitOld.Text = "";
            txtCostOld.Text = "";
            txtLotOld.Text = "";
            txtWarehouseOld.Text = "";
            txtLocationOld.Text = "";

            txtNewItem.Text = "";
            txtQtyNew.Text = "";
            txtUnitNew.Text = "";
            txtCostNew.Text = "";
            txtLotNew.Text = "";
            txtWarehouseNew.Text = "";
            txtLocationNew.Text = "";
        }

        #endregion
        
        #region " Entry Panel Events "

        private void txtQtyOld_Enter(object sender, EventArgs e)
        {
            // Stores the value on entry as the baseline that txtQtyOld_Leave checks against.
            txtQtyOld.Tag = txtQtyOld.Text;
        }

        private void txtQtyOld_Leave(object sender, EventArgs e)
        {
            int decPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
            string decFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);

            // The type is read from cboType each time, so the rules below follow the type selected
            // when the box is left.
            string sAdj = JALRABEXUtility.getAdjustmentType(cboType.GetSelectedValueString());
            
            // Calculate Amount
            decimal origQty = JALRABEXConvert.ToDecimal(txtQtyOld.Tag);
            decimal newQty = JALRABEXConvert.ToDecimal(txtQtyOld.Text);
            // The quantity cannot rise above the baseline; a larger entry is put back to the
            // baseline with a message.
            if (newQty > origQty)
            {
                JALRABEXMessageBox.Show("Movement quantity cannot be more than original quantity");
                txtQtyOld.Text = origQty.ToString();
                newQty = origQty;
            }

            // Movement
            if (sAdj == "MOV")
                txtQtyNew.Text = txtQtyOld.Text;

            // Calculate Amount and Write to New Side
            decimal origAmt = JALRABEXConvert.ToDecimal(txtCostOld.Text);
            decimal newAmt = 0;
            try
            {
                // The total is scaled in proportion, e.g. cost 50 for quantity 10 reduced to 4
                // gives 50 / 10 × 4 = 20, rounded to the currency's decimal places. A zero
                // baseline makes the division throw, the empty catch swallows it and the result
                // stays 0.
                newAmt = JALRABEXMath.Round((origAmt / origQty) * newQty, decPlace);
            }
            catch { }

            // Only MOV and ADJ rewrite the old total. A later edit uses the already reduced
            // quantity and total, e.g. 20 for 4 reduced to 3 gives 15.
            if (sAdj == "MOV" || sAdj == "ADJ")
                txtCostOld.Text = newAmt.ToString(decFormat);

            // Movement
            if (sAdj == "MOV")
                txtCostNew.Text = txtCostOld.Text;
        }

        private void txtQtyNew_Enter(object sender, EventArgs e)
        {
            // Stores the value on entry so the total is recalculated only when the quantity really
            // changed.
            txtQtyNew.Tag = txtQtyNew.Text;
        }

        private void txtQtyNew_Leave(object sender, EventArgs e)
        {
            decimal orig = JALRABEXConvert.ToDecimal(txtQtyNew.Tag);
            decimal inCost = JALRABEXConvert.ToDecimal(txtQtyNew.Text);

            if (orig != inCost)
                txtCostNew.Text = JALRABEXMath.Round(inCost * JALRABEXConvert.ToDecimal(txtUnitNew.Text), 2).ToString();
        }

        private void txtUnitNew_Enter(object sender, EventArgs e)
        {
            // Stores the unit cost on entry for the same change check.
            txtUnitNew.Tag = txtUnitNew.Text;
        }

        private void txtUnitNew_Leave(object sender, EventArgs e)
        {
            decimal orig = JALRABEXConvert.ToDecimal(txtUnitNew.Tag);
            decimal inCost = JALRABEXConvert.ToDecimal(txtUnitNew.Text);

            if (orig != inCost)
                txtCostNew.Text = JALRABEXMath.Round(inCost * JALRABEXConvert.ToDecimal(txtQtyNew.Text), 2).ToString();
        }

        #endregion

        private void txtWarehouseNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The location list follows the selected warehouse, or is loaded for an empty code
            // when none is selected.
            if (txtWarehouseNew.SelectedIndex != -1)
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocationNew, txtWarehouseNew.GetSelectedValueString());
            else
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocationNew, "");

            // The location is blanked after every warehouse change, which is why callers that set
            // both values set the location last.
            txtLocationNew.NullValue();
        }

        protected override void OpenGLReport()
        {
            // The ledger report is opened for the number of the document held in BLdocu.
            OpenGLReport(((SADC)BLdocu).sSANum);
        }

        private void radSingle_Click(object sender, EventArgs e)
        {
            SwitchPanel();
        }

        private void radMulti_Click(object sender, EventArgs e)
        {
            SwitchPanel();
        }

        private void SwitchPanel()
        {
            // Both panels share the same position and size, so exactly the one matching the
            // checked radio button shows.
            pSingle.Visible = radSingle.Checked;
            pMulti.Visible = radMulti.Checked;
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            // Stock can only be picked for a type that has an Old side.
            string sAdj = cboType.GetSelectedValueString();

            string sAdjType = JALRABEXUtility.getAdjustmentType(sAdj);
            if (sAdjType == "" || sAdjType == "NEW")
            {
                JALRABEXMessageBox.Show("Invalid Adjustment");
                return;
            }

            frmItemDialog frmItem = new frmItemDialog("", true);
            if (frmItem.ShowDialog() == DialogResult.Cancel)
                return;

            if (frmItem.sItem == "")
                return;

            // The picked stock fills the Old side and is copied to the New side, so the New side
            // starts equal to the Old side.
            txtItemOld.Text = frmItem.sItem;
            tTipOldItem.SetToolTip(txtItemOld, frmItem.sItem + " [" + frmItem.sDescription + "]");
            txtLotOld.Text = frmItem.sLot;
            txtWarehouseOld.Text = frmItem.sWarehouse;
            txtLocationOld.Text = frmItem.sLocation;
            txtQtyOld.Text = frmItem.Qty.ToString("#,##0.######");
            txtUnitOld.Text = frmItem.Unit.ToString();
            txtCostOld.Text = frmItem.Cost.ToString();

            txtNewItem.Text = frmItem.sItem;
            tTipNewItem.SetToolTip(txtNewItem, frmItem.sItem + " [" + frmItem.sDescription + "]");
            txtLotNew.Text = frmItem.sLot;
            // The warehouse is selected before the location because the warehouse change reloads
            // and blanks the location.
            txtWarehouseNew.SetSelectedValue(frmItem.sWarehouse);
            txtLocationNew.SetSelectedValue(frmItem.sLocation);
            txtQtyNew.Text = frmItem.Qty.ToString("#,##0.######");
            txtUnitNew.Text = frmItem.Unit.ToString();
            txtCostNew.Text = frmItem.Cost.ToString();

            // txtItemOld was just set from a non-empty item, so this check passes here and the New
            // boxes for the type are opened.
            if (!string.IsNullOrEmpty(txtItemOld.Text))
                NewItemEnable(sAdjType);
        }

        /// <summary>
        /// Only unlocks controls, adding to what EntryControlsEnable(string) opened. NEW and ADJ
        /// open the whole New side, CAD opens unit and total cost, MOV opens warehouse and
        /// location. Every one of these types also opens the item-list button.
        /// </summary>
        private void NewItemEnable(string sType)
        {
            switch (sType)
            {
                case "NEW":
                    btnItemNew.Enabled = true;

                    txtNewItem.Enabled = true;
                    txtQtyNew.Enabled = true;
                    txtUnitNew.Enabled = true;
                    txtCostNew.Enabled = true;
                    txtLotNew.Enabled = true;
                    txtWarehouseNew.Enabled = true;
                    txtLocationNew.Enabled = true;
                    break;
                case "ADJ":
                    btnItemNew.Enabled = true;

                    txtNewItem.Enabled = true;
                    txtQtyNew.Enabled = true;
                    txtUnitNew.Enabled = true;
                    txtCostNew.Enabled = true;
                    txtLotNew.Enabled = true;
                    txtWarehouseNew.Enabled = true;
                    txtLocationNew.Enabled = true;
                    break;
                case "CAD":
                    btnItemNew.Enabled = true;

                    txtUnitNew.Enabled = true;
                    txtCostNew.Enabled = true;
                    break;
                case "MOV":
                    btnItemNew.Enabled = true;

                    txtWarehouseNew.Enabled = true;
                    txtLocationNew.Enabled = true;
                    break;
            }
        }

        private void btnItemNew_Click(object sender, EventArgs e)
        {
            // Opens the item list under the "ADJ" key; the result is used only when the dialog
            // returns OK.
            frmItemList newItem = new frmItemList("ADJ");
            newItem.Text = "Adjustment Stock List";

            if (newItem.ShowDialog() == DialogResult.OK)
            {
                // Only the item code and its tooltip change; the quantity, costs, lot and place on
                // the New side keep their current values.
                txtNewItem.Text = newItem.AdjItemListString.Value;
                tTipNewItem.SetToolTip(txtNewItem, newItem.AdjItemListString.Value + " [" + newItem.AdjItemListString.Text + "]");
            }
        }
    }
}
