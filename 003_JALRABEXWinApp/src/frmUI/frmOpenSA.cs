/*
 * Records opening stock either as one entry typed into the single panel or as many entries typed
 * as grid rows, and saves, cancels, un-voids or reopens them through the SABL business object. The
 * Single and Multi radio buttons pick the mode, and SwitchPanel shows the matching panel. Both
 * panels sit at the same place and size. The overrides are hooks of JALRABEXFormBase and share two
 * pieces of state: BLdocu holds the one current record, and BOlst holds the records built from
 * grid rows. FormMoveToDataClass must run before ItemInsert, because ItemInsert saves exactly what
 * that method put into BLdocu or BOlst. Every database call in this form is made while the
 * database token is held, and that token is released on both success and failure.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmOpenSA : JALRABEXFormBase, IFGridControl
    {
        #region declaration
        /// <summary>
        /// Current record. FormShow loads it, FormMoveToDataClass writes the single-panel values
        /// into it, and the tran* methods save it. Its fields are always reached through a cast to
        /// SADC.
        /// </summary>
        SABL BLdocu;
        /// <summary>
        /// Records built from the grid in Multi mode. The list is cleared and rebuilt on each
        /// FormMoveToDataClass call, so repeated calls never duplicate rows. ItemInsert passes it
        /// to tranOpenInsertMulti.
        /// </summary>
        List<SA> BOlst;
        DataSet dsSimilarRef = new DataSet();
        #endregion

        /// <summary>
        /// Only builds the controls; the business objects are created later, in Form_Load.
        /// </summary>
        public frmOpenSA()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // FormInit runs first so BLdocu, BOlst and DisplayString are set before the base form
            // is set up with the "SA" document code and the "rptSA" report.
            FormInit();
            InitialiseFormBase("SA", "rptSA", JALRABEXFormBase.FormReportTypeEnum.Normal, true, true, true, false, false, "");
            Cursor = Cursors.Default;
        }
        #region initialisation
        private void FormInit()
        {
            // The business object uses the shared public connection. Every transaction method
            // below goes through it.
            BLdocu = new SABL(CurrentAccess.cnPublic);
            BOlst = new List<SA>();
            
            // Attaches the grid toolbar to this form; the IFGridControl members in the grid
            // control region serve it.
            ucGridCtrl.InitaliseControl(this, "OA");

            // DisplayString becomes the default title in FormClear and the noun used in the cancel
            // and un-void prompts.
            DisplayString = "Opening Stock";
        }
        #endregion

        #region default
        /// <summary>
        /// Picks the filter for the transaction list. After a drill-down only the record LastId is
        /// listed: LastId 42 gives " WHERE Id = 42". The flag is then cleared, so the next load
        /// uses the search filter again.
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

            // The second argument passed here is false; the history list below passes true and
            // uses the log rows instead.
            BLdocu.loadDsGridList(sWhere, true);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Loads the current record first so that loadDsGridList_Log lists the log rows of that
        /// record.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            ((SADC)BLdocu).LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Runs the base report step first, then stops unless a preview was asked for and a record
        /// is selected (CurrentId 0 means none is selected).
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();
            if (!isReportPreview())
                return;
            if (CurrentId == 0)
                return;

            // Both parameters must exist in the rptSA_jalrabexSA report: the company name and the
            // decimal format for the company currency.
            Microsoft.Reporting.WinForms.ReportParameter[] RptParameter = new Microsoft.Reporting.WinForms.ReportParameter[2];
            RptParameter[0] = new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false);
            RptParameter[1] = new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false);

            // Log mode reads the logged copy of the record from SA_Log, otherwise the live SA row.
            // Both copies feed the same report with the same two parameters.
            if (isLogMode())
            {
                SA_Log sa = new SA_Log(CurrentAccess.cnPublic);
                sa.LoadByPK(CurrentId);
                LoadReportViewer(sa.DataSet, "rptSA_jalrabexSA", RptParameter);
            }
            else
            {
                SA sa = new SA(CurrentAccess.cnPublic);
                sa.LoadByPK(CurrentId);
                LoadReportViewer(sa.DataSet, "rptSA_jalrabexSA", RptParameter);
            }
        }

        /// <summary>
        /// Resets the form for a blank entry. The mode goes back to Single, the grid is emptied,
        /// the date becomes today, all combos are left with no selection, and the title defaults to
        /// DisplayString.
        /// </summary>
        protected override void FormClear()
        {
            radSingle.Checked = true;
            SwitchPanel();

            grdDetail.Rows.Clear();

            dtpDate.Value = JALRABEXDate.Now();
            JALRABEXCombobox.NullValue(txtItem);
            JALRABEXCombobox.NullValue(cboJob);
            txtQty.Text = "";
            txtUnit.Text = "";
            txtCost.Text = "";
            JALRABEXCombobox.NullValue(txtWarehouse);
            JALRABEXCombobox.NullValue(txtLocation);
            txtLot.Text = "";

            txtTitle.Text = DisplayString;
            txtDocuRef1.Text = "";
            txtDocuRef2.Text = "";
            txtDocuRef3.Text = "";
            txtDocuRef4.Text = "";
            txtDocuRef5.Text = "";
            txtRemark.Text = "";
            txtComment.Text = "";

            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Loads BLdocu according to the show type. The Import case returns false when
        /// getNextImport finds no next record, so nothing gets shown. The other two cases always
        /// return true.
        /// </summary>
        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            //-------------------------------------- To fill all control base on CurrentId -------------------------------------------------
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    ((SADC)BLdocu).LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    break;
                case FormShowTypeEnum.Import:
                    if (!BLdocu.getNextImport(true))
                        return false;
                    break;
            }

            // A loaded record fills only the single-entry fields, so Single mode is forced and any
            // grid rows left from earlier are cleared.
            radSingle.Checked = true;
            SwitchPanel();

            grdDetail.Rows.Clear();

            txtNum.Text = ((SADC)BLdocu).sSANum;
            dtpDate.Text = ((SADC)BLdocu).dtSADate;
            JALRABEXCombobox.SetSelectedValue(txtItem, ((SADC)BLdocu).sItemCodeNew);
            JALRABEXCombobox.SetSelectedValue(cboJob, ((SADC)BLdocu).sJobCode);
            txtLot.Text = ((SADC)BLdocu).sSALotNew;
            // Numbers are shown with plain ToString, so they appear in the decimal's own format,
            // not the currency format used in the grid.
            txtQty.Text = ((SADC)BLdocu).nSAQtyNew.ToString();
            txtUnit.Text = ((SADC)BLdocu).nSAUnitNew.ToString();
            txtCost.Text = ((SADC)BLdocu).nSACostNew.ToString();
            JALRABEXCombobox.SetSelectedValue(txtWarehouse, ((SADC)BLdocu).sWarehouseCodeNew);
            JALRABEXCombobox.SetSelectedValue(txtLocation, ((SADC)BLdocu).sSALocationNew);
            txtRemark.Text = ((SADC)BLdocu).sSARemark;

            txtTitle.Text = ((SADC)BLdocu).sDocuTitle;
            txtDocuRef1.Text = ((SADC)BLdocu).sDocuRef1;
            txtDocuRef2.Text = ((SADC)BLdocu).sDocuRef2;
            txtDocuRef3.Text = ((SADC)BLdocu).sDocuRef3;
            txtDocuRef4.Text = ((SADC)BLdocu).sDocuRef4;
            txtDocuRef5.Text = ((SADC)BLdocu).sDocuRef5;
            txtComment.Text = ((SADC)BLdocu).sSAComment;

            ucAuditInfo.fillInfo(((SADC)BLdocu).dtInsert_dt, ((SADC)BLdocu).sInsert_id,
                ((SADC)BLdocu).dtLastUpdate_dt, ((SADC)BLdocu).sLastUpdate_id);

            return true;
        }

        /// <summary>
        /// An empty sType loads every list for both panels. A named type reloads just that list
        /// plus its grid column. The warehouse location lists are not loaded here: they depend on a
        /// chosen warehouse and are filled when a warehouse is picked or a grid location cell is
        /// entered.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sCode;
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboJob(this, cboJob);
                    JALRABEXLoadCombo.loadCboItemInventory(this, txtItem);
                    JALRABEXLoadCombo.loadCboWarehouse(this, txtWarehouse);
                    JALRABEXLoadCombo.loadCboItemInventory(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                case "Job":
                    // A SelectedIndex of -1 means nothing is selected, so there is no code to
                    // restore. Otherwise the code is read before the reload and set again
                    // afterwards, because reloading the list loses the selection.
                    if (cboJob.SelectedIndex != -1)
                    {
                        sCode = JALRABEXCombobox.GetSelectedValueString(cboJob);
                        JALRABEXLoadCombo.loadCboJob(this, cboJob);
                        JALRABEXCombobox.SetSelectedValue(cboJob, sCode);
                    }
                    else
                        JALRABEXLoadCombo.loadCboJob(this, cboJob);

                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Item":
                    if (txtItem.SelectedIndex != -1)
                    {
                        sCode = JALRABEXCombobox.GetSelectedValueString(txtItem);
                        JALRABEXLoadCombo.loadCboItemInventory(this, txtItem);
                        JALRABEXCombobox.SetSelectedValue(txtItem, sCode);
                    }
                    else
                        JALRABEXLoadCombo.loadCboItemInventory(this, txtItem);
                    JALRABEXLoadCombo.loadCboItemInventory(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Warehouse":
                    if (txtWarehouse.SelectedIndex != -1)
                    {
                        sCode = JALRABEXCombobox.GetSelectedValueString(txtWarehouse);
                        JALRABEXLoadCombo.loadCboWarehouse(this, txtWarehouse);
                        JALRABEXCombobox.SetSelectedValue(txtWarehouse, sCode);
                        // The location list is filtered by the warehouse code that was kept; with
                        // no warehouse an empty code is passed.
                        JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocation, sCode);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboWarehouse(this, txtWarehouse);
                        JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocation, "");
                    }
                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }

        /// <summary>
        /// Only Multi mode is checked, and only through checkItemCodeAvailable on the grid. The
        /// single panel passes with no checks here.
        /// </summary>
        protected override bool FormValidate()
        {
            //-------------------------------- Validate All input -----------------------------------------------------
            if (radMulti.Checked)
            {
                if (!JALRABEXUtility.checkItemCodeAvailable(grdDetail)) return false;
            }

            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Single mode copies the panel into BLdocu. The insert stamp is written only while
            // Adding, so an edit keeps the original creator and time. All "Old" fields are set
            // blank or zero; the item, quantity, costs, warehouse, location and lot go only into
            // the "New" fields.
            if (radSingle.Checked)
            {
                //------------ Move data out -------------------------
                if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
                {
                    ((SADC)BLdocu).dtInsert_dt = JALRABEXDate.NowFormatted();
                    ((SADC)BLdocu).sInsert_id = CurrentAccess.sUserId;
                }

                ((SADC)BLdocu).dtSADate = dtpDate.Text;
                ((SADC)BLdocu).sSANum = txtNum.Text;
                ((SADC)BLdocu).sAdjCode = "";
                ((SADC)BLdocu).sJobCode = JALRABEXCombobox.GetSelectedValueString(cboJob);

                ((SADC)BLdocu).sItemCodeOld = "";
                ((SADC)BLdocu).nSAQtyOld = 0M;
                ((SADC)BLdocu).nSAUnitOld = 0M;
                ((SADC)BLdocu).nSACostOld = 0M;
                ((SADC)BLdocu).sWarehouseCodeOld = "";
                ((SADC)BLdocu).sSALocationOld = "";
                ((SADC)BLdocu).sSALotOld = "";

                ((SADC)BLdocu).sItemCodeNew = JALRABEXCombobox.GetSelectedValueString(txtItem);
                ((SADC)BLdocu).nSAQtyNew = JALRABEXConvert.ToDecimal(txtQty.Text);
                ((SADC)BLdocu).nSAUnitNew = JALRABEXConvert.ToDecimal(txtUnit.Text);
                ((SADC)BLdocu).nSACostNew = JALRABEXConvert.ToDecimal(txtCost.Text);
                ((SADC)BLdocu).sWarehouseCodeNew = JALRABEXCombobox.GetSelectedValueString(txtWarehouse);
                ((SADC)BLdocu).sSALocationNew = JALRABEXCombobox.GetSelectedValueString(txtLocation);
                ((SADC)BLdocu).sSALotNew = txtLot.Text;
                ((SADC)BLdocu).sSARemark = txtRemark.Text;
                ((SADC)BLdocu).isSAVoid = false;
                ((SADC)BLdocu).isSAOpen = true;

                ((SADC)BLdocu).sDocuTitle = txtTitle.Text;
                ((SADC)BLdocu).sDocuRef1 = txtDocuRef1.Text;
                ((SADC)BLdocu).sDocuRef2 = txtDocuRef2.Text;
                ((SADC)BLdocu).sDocuRef3 = txtDocuRef3.Text;
                ((SADC)BLdocu).sDocuRef4 = txtDocuRef4.Text;
                ((SADC)BLdocu).sDocuRef5 = txtDocuRef5.Text;
                ((SADC)BLdocu).sSAComment = txtComment.Text;
                ((SADC)BLdocu).dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                ((SADC)BLdocu).sLastUpdate_id = CurrentAccess.sUserId;
            }
            else if (radMulti.Checked)
            {
                // Multi mode builds one SABL per grid row. The date, remark, title, references and
                // comment are shared by all rows; job, item, lot, quantity, unit cost, total,
                // warehouse and location come from each row. The number is left empty, and both
                // the insert and update stamps are set, since this path is only reached for new
                // entries.
                BOlst.Clear();
                foreach (DataGridViewRow r in grdDetail.Rows)
                {
                    // Skips the grid's blank placeholder row, which holds no entry.
                    if (r.IsNewRow)
                        continue;
                    SABL BLadj = new SABL(CurrentAccess.cnPublic);
                    BLadj.dtSADate = dtpDate.Text;
                    BLadj.sSANum = "";
                    BLadj.sAdjCode = "";
                    BLadj.sJobCode = JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailJob"] as ccComboBoxCell);
                    BLadj.sItemCodeOld = "";
                    BLadj.nSAQtyOld = 0M;
                    BLadj.nSAUnitOld = 0M;
                    BLadj.nSACostOld = 0M;
                    BLadj.sWarehouseCodeOld = "";
                    BLadj.sSALocationOld = "";
                    BLadj.sSALotOld = "";
                    BLadj.sItemCodeNew = JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailItem"] as ccComboBoxCell);
                    BLadj.nSAQtyNew = JALRABEXConvert.ToDecimal(r.Cells["DetailQty"].Value);
                    BLadj.nSAUnitNew = JALRABEXConvert.ToDecimal(r.Cells["DetailPrice"].Value);
                    BLadj.nSACostNew = JALRABEXConvert.ToDecimal(r.Cells["DetailAmt"].Value);
                    BLadj.sWarehouseCodeNew = JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailWarehouse"] as ccComboBoxCell);
                    BLadj.sSALocationNew = JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailLocation"] as ccComboBoxCell);
                    // Appending "" turns a null cell value into an empty string.
                    BLadj.sSALotNew = r.Cells["DetailLot"].Value + "";
                    BLadj.sSARemark = txtRemark.Text;
                    BLadj.isSAVoid = false;
                    BLadj.isSAOpen = true;

                    BLadj.sDocuTitle = txtTitle.Text;
                    BLadj.sDocuRef1 = txtDocuRef1.Text;
                    BLadj.sDocuRef2 = txtDocuRef2.Text;
                    BLadj.sDocuRef3 = txtDocuRef3.Text;
                    BLadj.sDocuRef4 = txtDocuRef4.Text;
                    BLadj.sDocuRef5 = txtDocuRef5.Text;
                    BLadj.sSAComment = txtComment.Text;
                    BLadj.dtInsert_dt = JALRABEXDate.NowFormatted();
                    BLadj.sInsert_id = CurrentAccess.sUserId;
                    BLadj.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    BLadj.sLastUpdate_id = CurrentAccess.sUserId;
                    BOlst.Add(BLadj);
                }
            }
        }

        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();
            ((SADC)BLdocu).sSANum = "";
            dtpDate.Focus();
        }

        protected override void ItemImportStatusUpdate()
        {
            BLdocu.setImportStatus();
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            ((SADC)BLdocu).sSANum = "";
            dtpDate.Focus();

            // The mode choice is offered only for new and copied entries; ItemEdit hides it.
            radSingle.Visible = true;
            radMulti.Visible = true;
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            ((SADC)BLdocu).sSANum = "";
            // The copied field values are kept, but the number is blanked, the date set to today
            // and the audit details cleared, so the copy reads as a new entry.
            txtNum.Text = "";
            dtpDate.Value = JALRABEXDate.Now();
            ucAuditInfo.fillInfo("", "", "", "");
            dtpDate.Focus();

            radSingle.Visible = true;
            radMulti.Visible = true;
        }

        protected override void ItemEdit()
        {
            // Keeps the edited record's id in LastId. Hiding the radios keeps the record in Single
            // mode, which FormShow forced, because ItemUpdate saves only BLdocu.
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();

            radSingle.Visible = false;
            radMulti.Visible = false;
        }

        protected override void ItemDelete()
        {
            try
            {
                // Asks first; nothing changes if the user says no.
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    ((SADC)BLdocu).LoadByPK(CurrentId);
                    BLdocu.tranOpenCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = ((SADC)BLdocu).iSA_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // On any failure the token is released, the connection reset and the message
                // shown; base.ItemDelete is not reached, so the form's own step is skipped.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Follows the same pattern as ItemDelete, but calls tranOpenUnVoid, and also ends through
        /// base.ItemDelete.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    ((SADC)BLdocu).LoadByPK(CurrentId);
                    BLdocu.tranOpenUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = ((SADC)BLdocu).iSA_id;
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

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // Single mode saves BLdocu and records its new id in LastId. Multi mode saves
                // every row in BOlst, and LastId is left as it was.
                if (radSingle.Checked)
                {
                    BLdocu.tranOpenInsert();
                    LastId = ((SADC)BLdocu).iSA_id;
                }
                else if (radMulti.Checked)
                    BLdocu.tranOpenInsertMulti(BOlst);

                JALRABEXDataBaseToken.releaseDataBaseToken();
                // The token is released before the base step runs; a failure in either mode
                // returns false without calling the base.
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

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                // Only BLdocu is saved; Multi mode cannot be selected while editing.
                BLdocu.tranOpenUpdate();
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = ((SADC)BLdocu).iSA_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        #endregion

        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While FormDisplay is Yes the form is filling cells itself, so those changes do not
            // mark the form as changed.
            if (FormDisplay == FormDisplayEnum.Yes)
                return;
            FormValueChange = FormValueChangeEnum.Yes;
        }

        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only after a user change; FormValueChange is set to Yes by the handler above.
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
                return;

            // Marks a cell edited in the placeholder row as dirty so the grid commits it as a real
            // row.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            string sColumn = grdDetail.Columns[e.ColumnIndex].Name;
            DataGridViewRow r = grdDetail.Rows[e.RowIndex];
            // FormDisplay is Yes while DetailAmt is written below, so that write is ignored by
            // grdDetail_CellValueChanged.
            FormDisplay = JALRABEXFormBase.FormDisplayEnum.Yes;

            switch (sColumn)
            {
                case "DetailQty":
                    // Formats the quantity cell, then sets the total from quantity times unit cost
                    // in the company currency format: quantity 3 at 2.50 gives 7.50 in that
                    // format.
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    Decimal nQty = JALRABEXConvert.ToDecimal(r.Cells["DetailQty"].Value);
                    Decimal nPrice = JALRABEXConvert.ToDecimal(r.Cells["DetailPrice"].Value);
                    r.Cells["DetailAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nQty * nPrice);
                    break;
                case "DetailPrice":
                    nQty = JALRABEXConvert.ToDecimal(r.Cells["DetailQty"].Value);
                    nPrice = JALRABEXConvert.ToDecimal(r.Cells["DetailPrice"].Value);
                    r.Cells["DetailAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nQty * nPrice);
                    break;
            }

            // Both flags are cleared once the total has been written.
            FormValueChange = JALRABEXFormBase.FormValueChangeEnum.No;
            FormDisplay = JALRABEXFormBase.FormDisplayEnum.No;
        }

        /// <summary>
        /// Read-only cells are skipped. The location column shares one list across all rows, so it
        /// is reloaded each time a location cell is entered, filtered by that row's warehouse, or
        /// by an empty code when the row has none.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow r = ((DataGridView)sender).Rows[e.RowIndex];
            if (r.Cells[e.ColumnIndex].ReadOnly)
                return;
            string sColumn = grdDetail.Columns[e.ColumnIndex].Name;

            switch (sColumn)
            {
                case "DetailLocation":
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (ccComboBoxColumn)grdDetail.Columns["DetailLocation"], JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
                    break;
            }
        }
        #region grid control
        //------------- Grid Control -----------------------

        public void GridInsertLine()
        {
            // IFGridControl member: inserts a line into grdDetail.
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            // IFGridControl member: deletes a line from grdDetail.
            grdDetail.DeleteLine();
        }

        public void updateGrid()
        {
        }

        public void updateGridItem()
        {
        }

        public void updateGridPrice()
        {
        }

        public void moveUpGridRow()
        {
        }

        public void moveDownGridRow()
        {
        }
        #endregion

        protected override void OpenGLReport()
        {
            // Opens the GL report keyed by the number of the loaded record.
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

        /// <summary>
        /// Both panels take the same place and size, so exactly the panel of the checked mode is
        /// shown.
        /// </summary>
        private void SwitchPanel()
        {
            pSingle.Visible = radSingle.Checked;
            pMulti.Visible = radMulti.Checked;
        }

        private void txtQty_Enter(object sender, EventArgs e)
        {
            // Keeps the text as it was on entry so that Leave can tell whether the quantity really
            // changed.
            txtQty.Tag = txtQty.Text;
        }

        /// <summary>
        /// Recomputes the total only when the value changed: quantity 3 at unit cost 1.333 gives
        /// 3.999, rounded to 4.00. A total typed straight into txtCost is kept until quantity or
        /// unit cost changes again.
        /// </summary>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            Decimal d1 = JALRABEXConvert.ToDecimal(txtQty.Tag);
            Decimal d2 = JALRABEXConvert.ToDecimal(txtQty.Text);
            if (d1 != d2)
                txtCost.Text = (JALRABEXMath.Round((d2 * JALRABEXConvert.ToDecimal(txtUnit.Text)), 2)).ToString();
        }

        private void txtUnit_Enter(object sender, EventArgs e)
        {
            // Keeps the text as it was on entry so that Leave can tell whether the unit cost
            // changed.
            txtUnit.Tag = txtUnit.Text;
        }

        /// <summary>
        /// Same rule as txtQty_Leave with the roles swapped: the new unit cost times the current
        /// quantity, rounded to two places.
        /// </summary>
        private void txtUnit_Leave(object sender, EventArgs e)
        {
            Decimal d1 = JALRABEXConvert.ToDecimal(txtUnit.Tag);
            Decimal d2 = JALRABEXConvert.ToDecimal(txtUnit.Text);
            if (d1 != d2)
                txtCost.Text = (JALRABEXMath.Round((d2 * JALRABEXConvert.ToDecimal(txtQty.Text)), 2)).ToString();
        }

        /// <summary>
        /// Reloads the locations for the chosen warehouse, or with an empty code when none is
        /// chosen. The location selection is then cleared, so a location from the previous
        /// warehouse is not kept.
        /// </summary>
        private void txtWarehouseNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtWarehouse.SelectedIndex != -1)
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocation, JALRABEXCombobox.GetSelectedValueString(txtWarehouse));
            else
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, txtLocation, "");
            JALRABEXCombobox.NullValue(txtLocation);
        }
    }
}
