/*
 * Drives the toolbar, tab and search behaviour of a shared record-maintenance form: button
 * handlers switch the form into a FormState (Adding, Editing, Normal, Preview, NoRecords), call
 * overridable Item* hooks that derived forms fill in, and then refresh the grid and report
 * preview. Most user actions are wrapped by setting FormDisplay to Yes before the work and back to
 * No after it. LastId is written just before a reload so the grid can return to that record.
 * Saving runs through ItemSave, which validates, copies the form into its data class and then
 * inserts or updates by state, while an import loop repeats single imports until data runs out, a
 * save fails or a hard cap is hit. Search text and advanced-search items are turned into a SQL
 * WHERE clause by getSearchWhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using System.IO;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        #region PreviewButtonEnable
        /// <summary>
        /// Recomputes every toolbar control's enabled state and captions from FormState, the user's
        /// FormRight permissions, the history checkbox and the requested PreviewButtonType; that
        /// type only matters in Normal state with history unchecked.
        /// </summary>
        protected void PreviewButtonEnable(JALRABEXFormBase.PreviewButtonTypeEnum PreviewButtonType)
        {
            // The suffix is removed first so that repeated calls in Preview state append it once
            // rather than stacking " [Preview] [Preview]".
            this.Text = this.Text.Replace(" [Preview]", "");

            btnNew.Enabled = bEnableNewBtn && FormRight.Newable;
            
            btnPrintList.Enabled = FormRight.Reportable;
            cboReports.Enabled = FormRight.Reportable;
            btnDocumentProperties.Enabled = true;

            switch (FormState)
            {
                case JALRABEXFormBase.FormStateEnum.Normal:
                    // Copy needs both form-level switches and the New permission, so a form that
                    // disables New also loses Copy.
                    btnCopy.Enabled = bEnableNewBtn && bEnableCopyBtn && FormRight.Newable;                   
                    btnEdit.Enabled = true;

                    chkHistory.Enabled = FormRight.ViewHistoryable;
                    //btnPrintList does not need to set, done in the beginning
                    setPrintDocuStatus();
                    // The viewer may already be disposed while the form is closing; touching its
                    // toolbar properties is skipped in that case.
                    if (reportViewer.IsDisposed == false)
                    {
                        reportViewer.ShowPrintButton = FormRight.Printable;
                        reportViewer.ShowExportButton = FormRight.Printable;
                    }

                    if (!chkHistory.Checked)
                    {
                        // Normal records are editable, Void records can only be viewed and offer
                        // "Re-Use", and ReadOnlyAllowVoid records are read-only but can still be
                        // voided; in all three the delete button also needs global input
                        // permission.
                        if (PreviewButtonType == PreviewButtonTypeEnum.Normal)
                        {
                            FormReadOnly = JALRABEXFormBase.FormReadOnlyEnum.No;

                            if (FormRight.Editable)
                                btnEdit.Text = "Edit";
                            else
                                btnEdit.Text = "View";

                            // A visible history checkbox marks a form whose records are voided
                            // rather than deleted, so the same button is labelled accordingly.
                            if (chkHistory.Visible)
                                btnDelete.Text = "Void";
                            else
                                btnDelete.Text = "Delete";
                            btnDelete.Enabled = JALRABEX.Utility.CurrentAccess.isAllowInput && FormRight.Deleteable;
                        }
                        else if (PreviewButtonType == PreviewButtonTypeEnum.Void)
                        {
                            FormReadOnly = JALRABEXFormBase.FormReadOnlyEnum.Yes;

                            btnEdit.Text = "View";
                            btnDelete.Text = "Re-Use";
                            btnDelete.Enabled = JALRABEX.Utility.CurrentAccess.isAllowInput && FormRight.Deleteable;
                        }
                        else if (PreviewButtonType == PreviewButtonTypeEnum.ReadOnlyAllowVoid)
                        {
                            FormReadOnly = JALRABEXFormBase.FormReadOnlyEnum.Yes;

                            btnEdit.Text = "View";
                            btnDelete.Text = "Void";
                            btnDelete.Enabled = JALRABEX.Utility.CurrentAccess.isAllowInput && FormRight.Deleteable;
                        }

                        // btnSearch
                        txtSearch.Enabled = !isAdvanceSearch();
                        btnSearch.Enabled = !isAdvanceSearch();
                        btnClear.Enabled = true;
                        lblAdvance.Enabled = true;
                    }
                    else
                    {
                        // Viewing history shows past versions, so the form is forced read-only,
                        // delete is off and search controls are disabled until history is
                        // unchecked.
                        FormReadOnly = JALRABEXFormBase.FormReadOnlyEnum.Yes;

                        btnEdit.Text = "View";
                        if (chkHistory.Visible)
                            btnDelete.Text = "Void";
                        else
                            btnDelete.Text = "Delete";
                        btnDelete.Enabled = false;
                        setPrintDocuStatus();
                        if (reportViewer.IsDisposed == false)
                        {
                            reportViewer.ShowPrintButton = FormRight.Printable;
                            reportViewer.ShowExportButton = FormRight.Printable;
                        }

                        // btnSearch
                        txtSearch.Enabled = false;
                        btnSearch.Enabled = false;
                        btnClear.Enabled = false;
                        lblAdvance.Enabled = false;
                    }
                    break;

                // With an empty grid nothing can be copied, edited, voided or printed, but
                // searching stays available so the user can widen the filter.
                case JALRABEXFormBase.FormStateEnum.NoRecords:
                    FormReadOnly = JALRABEXFormBase.FormReadOnlyEnum.Yes;

                    btnCopy.Enabled = false;
                    btnEdit.Enabled = false;
                    chkHistory.Enabled = false;

                    if (chkHistory.Visible)
                        btnDelete.Text = "Void";
                    else
                        btnDelete.Text = "Delete";
                    btnDelete.Enabled = false;
                    btnPrintDocu.Enabled = false;
                    if (reportViewer.IsDisposed == false)
                    {
                        reportViewer.ShowPrintButton = false;
                        reportViewer.ShowExportButton = false;
                    }

                    // btnSearch
                    txtSearch.Enabled = !isAdvanceSearch();
                    btnSearch.Enabled = !isAdvanceSearch();
                    btnClear.Enabled = true;
                    lblAdvance.Enabled = true;
                    break;

                // Preview state turns off every action except searching, including the list report
                // and document properties that the earlier unconditional lines enabled.
                case JALRABEXFormBase.FormStateEnum.Preview:
                    this.Text = this.Text + " [Preview]";

                    // btnNew
                    btnNew.Enabled = false;
                    //btnCopy
                    btnCopy.Enabled = false;
                    //btnEdit
                    btnEdit.Enabled = false;
                    chkHistory.Enabled = false;

                    if (chkHistory.Visible)
                        btnDelete.Text = "Void";
                    else
                        btnDelete.Text = "Delete";
                    btnDelete.Enabled = false;
                    btnPrintList.Enabled = false;
                    btnPrintDocu.Enabled = false;
                    if (reportViewer.IsDisposed == false)
                    {
                        reportViewer.ShowPrintButton = false;
                        reportViewer.ShowExportButton = false;
                    }

                    // btnSearch
                    txtSearch.Enabled = !isAdvanceSearch();
                    btnSearch.Enabled = !isAdvanceSearch();
                    btnClear.Enabled = true;
                    lblAdvance.Enabled = true;
                    btnDocumentProperties.Enabled = false;
                    break;
            }

            // Applied after the switch so it overrides whatever the state enabled: a search list
            // tagged "TaxReg" never allows New or Copy.
            string sValidateString = "";
            
            if(lstSearch.Tag!=null)
                sValidateString = lstSearch.Tag.ToString();
           
            if (sValidateString == "TaxReg")
            {

                btnNew.Enabled = false;
                btnCopy.Enabled = false;
            }
            
        }
        #endregion

        #region TabChanges
        /// <summary>
        /// Shows exactly one of the two tab pages: index 0 keeps the preview tab, index 1 keeps the
        /// detail tab, and any other index changes nothing. Presence is checked by page name
        /// because removed pages are held in fields and added back on demand.
        /// </summary>
        private void TabChanges(int iIndex)
        {
            bool HavePreviewTab = false;
            bool HaveDetailTab = false;

            foreach (TabPage tpage in tabMain.TabPages)
            {
                if (tpage.Name == tpgPreview.Name)
                    HavePreviewTab = true;
                if (tpage.Name == tpgDetail.Name)
                    HaveDetailTab = true;
            }

            switch (iIndex)
            {
                case 0:
                    // The other tab is added before this one goes, so the tab control is never
                    // left empty while focus moves (Mono's TabControl fails on an empty one).
                    if (!HavePreviewTab)
                    {
                        tabMain.TabPages.Add(tpgPreview);
                        tabMain.SelectedTab = tpgPreview;
                    }

                    // Remove tpgDetail Tab
                    if (HaveDetailTab)
                        tabMain.TabPages.Remove(tpgDetail);
                    break;

                case 1:
                    // Same add-before-remove order as case 0, so the control always holds at least
                    // one page.
                    if (!HaveDetailTab)
                    {
                        tabMain.TabPages.Add(tpgDetail);
                        tabMain.SelectedTab = tpgDetail;
                    }

                    // Remove tpgPreview Tab
                    if (HavePreviewTab)
                        tabMain.TabPages.Remove(tpgPreview);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Only acts while Editing; in any other state the GL button's visibility is left as it is.
        /// When shown, bShowGLBtn still decides whether it appears.
        /// </summary>
        protected void setGLbutton(bool bShow)
        {
            if (FormState == JALRABEXFormBase.FormStateEnum.Editing)
            {
                if (bShow)
                    btnGL.Visible = bShowGLBtn;
                else
                    btnGL.Visible = false;
            }
        }

        #region ItemImport
        /// <summary>
        /// Imports records one at a time by calling the single-import and save or undo handlers in
        /// a loop. The loop stops when ItemImportSingle finds no more data, when btnSave_Click
        /// fails (both set ImportingAll to No), or after the counter passes 9999; that last pass
        /// still runs, so at most 10000 records are processed.
        /// </summary>
        private void ItemImportAll()
        {
            int i = 0;

            ImportingAll = JALRABEXFormBase.ImportingAllEnum.Yes;
            while (ImportingAll == JALRABEXFormBase.ImportingAllEnum.Yes)
            {
                i++;     // Avoid infinite loop
                if (i > 9999)
                    ImportingAll = JALRABEXFormBase.ImportingAllEnum.No;
                btnImportSingle_Click(new object(), new EventArgs());
                // ItemImportSingle resets Importing to No when no data is left, so that case is
                // rolled back with Undo instead of saved.
                if (Importing == JALRABEXFormBase.ImportingEnum.Yes)
                    btnSave_Click(new object(), new EventArgs());
                else
                    btnUndo_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Loads the next import record into the form through FormShow; when none is returned the
        /// form returns to Normal, both import flags are cleared (ending ItemImportAll's loop) and
        /// the user is told.
        /// </summary>
        protected virtual void ItemImportSingle()
        {
            LastId = CurrentId;

            if (!FormShow(JALRABEXFormBase.FormShowTypeEnum.Import))
            {
                FormState = JALRABEXFormBase.FormStateEnum.Normal;
                Importing = JALRABEXFormBase.ImportingEnum.No;
                ImportingAll = JALRABEXFormBase.ImportingAllEnum.No;

                JALRABEXMessageBox.Show("No More Import Data");
            }
        }

        /// <summary>
        /// Hook called after a successful insert during import so a derived form can mark the
        /// source row as imported; the base does nothing.
        /// </summary>
        protected virtual void ItemImportStatusUpdate()
        {
        }
        #endregion

        #region ItemNew ItemCopy ItemEdit ItemDelete ItemUnVoid ItemSave ItemUndo DocuPrint
        /// <summary>
        /// Remembers the current record so Undo can return to it, then clears the form for a fresh
        /// entry and refreshes the main menu.
        /// </summary>
        protected virtual void ItemNew()
        {
            LastId = CurrentId;

            FormClear();

            CurrentApp.fMain.RefreshMainMenu();
        }

        /// <summary>
        /// Copy and Edit both fill the form from the selected record; the caller's FormState
        /// (Adding or Editing) decides whether the save inserts or updates. With history checked
        /// the logged version is loaded instead.
        /// </summary>
        protected virtual void ItemCopy()
        {
            LastId = CurrentId;

            if (!chkHistory.Checked)
                FormShow(JALRABEXFormBase.FormShowTypeEnum.Normal);
            else
                FormShow(JALRABEXFormBase.FormShowTypeEnum.Log);
        }

        protected virtual void ItemEdit()
        {
            LastId = CurrentId;

            if (!chkHistory.Checked)
                FormShow(JALRABEXFormBase.FormShowTypeEnum.Normal);
            else
                FormShow(JALRABEXFormBase.FormShowTypeEnum.Log);
        }

        /// <summary>
        /// Base delete only refreshes dependent combo boxes and sets bDeleteRefresh so
        /// btnDelete_Click reloads the grid; derived forms that skip this base call also skip that
        /// reload.
        /// </summary>
        protected virtual void ItemDelete()
        {
            CurrentApp.fMain.reloadFormCombobox(UpdateString);
            bDeleteRefresh = true;
        }

        protected virtual void ItemUnVoid()
        {
            CurrentApp.fMain.reloadFormCombobox(UpdateString);
        }


        /// <summary>
        /// Returns false without touching data when validation fails. Otherwise the form values are
        /// copied into the data class, and isConnectionRunning is set for the duration of the
        /// insert or update. Only Adding and Editing states can save; any other state returns
        /// false.
        /// </summary>
        bool ItemSave()
        {
            if (!FormValidate())
                return false;
            else
            {
	            FormMoveToDataClass();
	
	            CurrentAccess.isConnectionRunning = true;
	
	            bool ItemSave;
	            switch (FormState)
	            {
	                case JALRABEXFormBase.FormStateEnum.Adding:
	                    if (ItemInsert() == false)
	                        ItemSave = false;
	                    else
	                    {
	                        if (Importing == JALRABEXFormBase.ImportingEnum.Yes)
	                        {
	                            ItemImportStatusUpdate();
	                        }
	                        // After an insert the search is cleared, unless that is disabled
	                        // globally, so the new record is not hidden by the current filter.
	                        if (!CurrentAccess.isClearSearchDisabled)
	                            SearchClear();
	                        ItemSave = true;
	                    }
	                    break;
	
	                case JALRABEXFormBase.FormStateEnum.Editing:
	                    ItemSave = ItemUpdate();
	                    break;
	
	                default:
	                    ItemSave = false;
	                    break;
	            }
	            
	            CurrentAccess.isConnectionRunning = false;
	
	            return ItemSave;
            }
        }

        /// <summary>
        /// Base insert step: leaves history view and reloads dependent combo boxes, skipping the
        /// reload during Import All so it does not run once per imported record.
        /// </summary>
        protected virtual bool ItemInsert()
        {
            if (chkHistory.Checked)
                chkHistory.Checked = false;

            if (ImportingAll == JALRABEXFormBase.ImportingAllEnum.No)
                CurrentApp.fMain.reloadFormCombobox(UpdateString);
                

            return true;
        }

        protected virtual bool ItemUpdate()
        {
            if (chkHistory.Checked)
                chkHistory.Checked = false;
            
            CurrentApp.fMain.reloadFormCombobox(UpdateString);
            
            return true;
        }

        /// <summary>
        /// Discarding changes just re-renders the report for the current record; the form state is
        /// set by the caller.
        /// </summary>
        protected virtual void ItemUndo()
        {
            ReportShow();
        }
    

        /// <summary>
        /// Prints only when no report render is in progress; any exception from the print dialog is
        /// swallowed.
        /// </summary>
        protected virtual void DocuPrint()
        {
            try
            {
                if (JALRABEXFormBase.ReportRenderingEnum.No == ReportRendering)
                    reportViewer.PrintDialog();
            }
            catch { }
        }
        #endregion

        #region btnImportAll_Click btnImportSinngle_Click btnNew_Click btnCopy_Click btnEdit_Click btnDelete_Click btnSave_Click btnPrintChequeSave_Click btnUndo_Click btnPrintDocu_Click btnPrintList_Click btnControl_Click
        private void btnImportAll_Click(object sender, EventArgs e)
        {
            if (!JALRABEXMessageBox.MsgboxYesNo("Import ALL?", "Import ALL"))
                return;

            // The import table check runs after the confirmation so cancelling never touches the
            // import source; a derived form can veto the import by returning false.
            if (!checkImportTable())
                return;

            ItemImportAll();
        }

        private void btnImportSingle_Click(object sender, EventArgs e)
        {
            if (!checkImportTable())
                return;

            // Sets Adding and Importing before loading so a later save takes the insert path and
            // updates the import status.
            FormDisplay = FormDisplayEnum.Yes;
            FormState = JALRABEXFormBase.FormStateEnum.Adding;
            Importing = JALRABEXFormBase.ImportingEnum.Yes;
            ItemImportSingle();
            FormDisplay = FormDisplayEnum.No;
        }

        protected virtual bool checkImportTable()
        {
            return true;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            FormState = JALRABEXFormBase.FormStateEnum.Adding;
            ItemNew();
            FormDisplay = FormDisplayEnum.No;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            FormState = JALRABEXFormBase.FormStateEnum.Adding;
            ItemCopy();
            FormDisplay = FormDisplayEnum.No;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            FormState = JALRABEXFormBase.FormStateEnum.Editing;
            ItemEdit();
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// For a voided record this offers Re-Use, which unlocks the form and opens it for editing;
        /// otherwise it runs the delete hook and refreshes the grid and preview only if that hook
        /// set bDeleteRefresh.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            if (isVoid())
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Re-Use this " + DisplayString + "?", "RE-USE"))
                {
                    FormReadOnly = JALRABEXFormBase.FormReadOnlyEnum.No;

                    FormState = JALRABEXFormBase.FormStateEnum.Editing;
                    ItemEdit();
                }
            }
            else
            {
                CurrentAccess.isConnectionRunning = true;

                ItemDelete();

                CurrentAccess.isConnectionRunning = false;

                if (bDeleteRefresh == true)
                {
                     LoadGrdList();
                     ReportShow();
                    grdList.Select();
                    bDeleteRefresh = false;
                }
            }
            FormDisplay = FormDisplayEnum.No;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            // On success the grid and preview reload, except during Import All where ItemImportAll
            // drives the next record. A failed save clears ImportingAll, which ends the import
            // loop.
            if (ItemSave())
            {
                FormState = JALRABEXFormBase.FormStateEnum.Normal;
                if (ImportingAll == JALRABEXFormBase.ImportingAllEnum.No)
                {
                     LoadGrdList();
                    ReportShow();
                }
            }
            else
            {
                ImportingAll = JALRABEXFormBase.ImportingAllEnum.No;
            }
            FormDisplay = FormDisplayEnum.No;
        }
        /// <summary>
        /// Same flow as btnSave_Click but prints a cheque after a successful save and reports the
        /// outcome to the caller.
        /// </summary>
        protected bool PrintChequeSave()
        {
            FormDisplay = FormDisplayEnum.Yes;
            if (ItemSave())
            {
                FormState = JALRABEXFormBase.FormStateEnum.Normal;
                printCheque();
                if (ImportingAll == JALRABEXFormBase.ImportingAllEnum.No)
                {
                    LoadGrdList();
                    ReportShow();
                }
                FormDisplay = FormDisplayEnum.No;

                return true;
            }
            else
            {
                ImportingAll = JALRABEXFormBase.ImportingAllEnum.No;
                FormDisplay = FormDisplayEnum.No;

                return false;
            }
            
        }

        /// <summary>
        /// Hook for derived forms that print a cheque after saving; the base does nothing.
        /// </summary>
        protected virtual void printCheque()
        { }

        /// <summary>
        /// State is reset to Normal before ItemUndo so the re-rendered preview and button states
        /// reflect a non-editing form.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            FormState = JALRABEXFormBase.FormStateEnum.Normal;
            ItemUndo();
            grdList.Select();
            FormDisplay = FormDisplayEnum.No;
            this.Undo();
        }

        private void btnPrintDocu_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            // In Preview mode the first click renders with bPreview set and then switches the mode
            // to Print, so the next click prints.
            if (ReportPreviewType == JALRABEXFormBase.ReportPreviewTypeEnum.Print)
            {
                DocuPrint();
                grdList.Select();
            }
            else if (ReportPreviewType == JALRABEXFormBase.ReportPreviewTypeEnum.Preview)
            {
                bPreview = true;
                ReportShow();
                bPreview = false;
                ReportPreviewType = JALRABEXFormBase.ReportPreviewTypeEnum.Print;
            }

            FormDisplay = FormDisplayEnum.No;
        }

        private void btnPrintList_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            // A global setting chooses between a non-modal report list for this form and a modal
            // dialog for the report picked in cboReports; with no report selected nothing opens.
            if (CurrentAccess.UseReportListForm)
            {
                frmRpt.frmRptReports f = new WinApp.frmRpt.frmRptReports();
                f.FormName = this.Name;
                f.Show();
            }
            else
            {
                string sReportName = JALRABEXCombobox.GetSelectedValueString(cboReports);
                if (sReportName != "")
                {
                    // For Dialog
                    frmRptDialog f = new frmRptDialog(sReportName);
                    f.ShowDialog();
                }
            }
            grdList.Select();
            FormDisplay = FormDisplayEnum.No;
        }
        #endregion

        #region RunNo Name
        private void btnRun_Click(object sender, EventArgs e)
        {
            changeRunNumName();
        }

        /// <summary>
        /// Picks the running-number name for this document type: none found leaves it empty, one is
        /// taken directly, and several open a chooser where cancelling keeps the previous name.
        /// Quotes in the company code and type are doubled and null is treated as empty before they
        /// go into the SQL text.
        /// </summary>
        protected virtual void changeRunNumName()
        {
            string tSql = "SELECT * FROM jalrabexDocuNum ";
            tSql += "WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' ";
            tSql += "AND sNumType = '" + (sRunType ?? "").Replace("'", "''") + "' ";
            tSql += "ORDER BY sNumName";
            bMultiRunNo = false;
            DataTable oRunTable = JALRABEXUtility.getDataTable(tSql, false);
            
            if (oRunTable.Rows.Count == 0)
            {
                // No Records
                sRunName = "";
            }
            else if (oRunTable.Rows.Count == 1)
            {
                // Only 1 Record, no dialog
                sRunName = oRunTable.Rows[0]["sNumName"].ToString();
            }
            else
            {
                bMultiRunNo = true;
                frmUI.frmRunDialog f = new frmUI.frmRunDialog(oRunTable, sRunName);
                if (f.ShowDialog() == DialogResult.OK)
                    sRunName = f.RunName;
            }
            // Every type except "BP" needs a running number; without one the form is marked
            // CriticalError and closed.
            if (sRunName == "" && sRunType != "BP")
            {
                JALRABEXMessageBox.Show("Please create a Running No. for this document!");
                FormState = FormStateEnum.CriticalError;
                Close();
            }

        }
        #endregion

        #region Search
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown records whether Return was pressed so KeyPress only reloads on Enter and not
            // on every typed character.
            txtSearch.Tag = false;
            if (e.KeyCode == Keys.Return)
                txtSearch.Tag = true;
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!JALRABEXConvert.ToBoolean(txtSearch.Tag))
                return;

            FormDisplay = FormDisplayEnum.Yes;
            // LastId is taken from the selected row before reloading so the grid stays on the same
            // record if it still matches.
            LastId = IndexId();
             LoadGrdList();
            ReportShow();
            grdList.Select();
            FormDisplay = FormDisplayEnum.No;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            LastId = IndexId();
             LoadGrdList();
            ReportShow();
            grdList.Select();
            FormDisplay = FormDisplayEnum.No;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            LastId = IndexId();
            // Unlike btnSearch_Click, the search criteria are emptied first, so the full list is
            // reloaded.
            SearchClear();
             LoadGrdList();
            ReportShow();
            grdList.Select();
            FormDisplay = FormDisplayEnum.No;
        }
        #endregion

        #region Document Properties
        /// <summary>
        /// Lets the derived form edit print properties, re-renders the report with them, then
        /// clears PrintProperties so they apply to this render only.
        /// </summary>
        private void btnDocumentProperties_Click(object sender, EventArgs e)
        {
            FormDisplay = FormDisplayEnum.Yes;
            SetProperties();
            ReportShow();
            grdList.Select();

            PrintProperties = "";
            FormDisplay = FormDisplayEnum.No;
        }
        /// <summary>
        /// Public entry with the same steps as the button handler, so other code can trigger a
        /// document-properties edit.
        /// </summary>
        public void editDocumentProperties()
        {
            FormDisplay = FormDisplayEnum.Yes;
            SetProperties();
            ReportShow();
            grdList.Select();

            PrintProperties = "";
            FormDisplay = FormDisplayEnum.No;
        }
        #endregion

        #region grdList_CellDoubleClick grdList_KeyDown
        private void grdList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // IndexId returns -1 when no record is selected; the edit opens only when a record is
            // selected and the Edit button is enabled, so double-click follows the same
            // permissions as the button.
            if (IndexId() != -1)
            {
                if (btnEdit.Enabled == true)
                {
                    FormDisplay = FormDisplayEnum.Yes;
                    FormState = JALRABEXFormBase.FormStateEnum.Editing;
                    ItemEdit();
                    FormDisplay = FormDisplayEnum.No;

                }
            }
        }

        private void grdList_KeyDown(object sender, KeyEventArgs e)
        {
            if ((IndexId() != -1) && (e.KeyCode == Keys.Return))
            {
                // Return is marked handled whenever a record is selected, even if editing is not
                // allowed.
                e.Handled = true;
                if (btnEdit.Enabled)
                {
                    FormDisplay = FormDisplayEnum.Yes;
                    FormState = JALRABEXFormBase.FormStateEnum.Editing;
                    ItemEdit();
                    FormDisplay = FormDisplayEnum.No;
                }
            }
        }
        #endregion

        protected virtual void SetProperties()
        {
        }
        protected virtual void UpdateProperties(string sXml)
        {
        }

        #region chkHistory
        private void chkHistory_Click(object sender, EventArgs e)
        {
            // During a render the click is reversed by flipping Checked back, so history mode
            // cannot change while the report is being drawn.
            if (ReportRenderingEnum.Yes == ReportRendering)
            {
                chkHistory.Checked = !chkHistory.Checked;
                return;
            }

            if (chkHistory.Checked)
            {
                // History needs a selected record; TranId keeps that record's id so unchecking
                // history can return to it, while LastId 0 lets the history list start fresh.
                if (grdList.SelectedRows.Count == 0)
                {
                    chkHistory.Checked = false;
                    return;
                }
                TranId = IndexId();
                LastId = 0;
            }
            else
                LastId = TranId;
            FormDisplay = FormDisplayEnum.Yes;
             LoadGrdList();
            ReportShow();
            grdList.Select();
            FormDisplay = FormDisplayEnum.No;
        }
        #endregion

        /// <summary>
        /// Sets Normal or NoRecords from the grid row count; Preview state is left unchanged.
        /// </summary>
        protected void SetPreviewFormState()
        {
            if (FormState != JALRABEXFormBase.FormStateEnum.Preview)
            {
                if (grdList.Rows.Count == 0)
                    FormState = JALRABEXFormBase.FormStateEnum.NoRecords;
                else
                    FormState = JALRABEXFormBase.FormStateEnum.Normal;
            }
        }

        // Drill Down
        public virtual bool gotoRecord(string sCode)
        {
            return true;
        }
        /// <summary>
        /// Opens a record from another form. If this form has unsaved edits the user may save (a
        /// failed save aborts), discard, or cancel (returns false). When the form is hidden only
        /// LastId is stored so a later load selects that record.
        /// </summary>
        public bool gotoRecord(int iId)
        {
            bDrillDown = true;
            if (Visible)
            {
                if (FormState == JALRABEXFormBase.FormStateEnum.Editing || FormState == JALRABEXFormBase.FormStateEnum.Adding)
                {
                    DialogResult response = JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?", DisplayString + " - Save Data");
                    if (response == DialogResult.Yes)
                    {
                        FormDisplay = FormDisplayEnum.Yes;
                        if (!ItemSave())
                        {
                            FormDisplay = FormDisplayEnum.No;
                            return false;
                        }
                        FormState = JALRABEXFormBase.FormStateEnum.Normal;
                        grdList.Select();
                        FormDisplay = FormDisplayEnum.No;
                    }
                    else if (response == DialogResult.No)
                    {
                        FormDisplay = FormDisplayEnum.Yes;
                        FormState = JALRABEXFormBase.FormStateEnum.Normal;
                        ItemUndo();
                        grdList.Select();
                        FormDisplay = FormDisplayEnum.No;
                    }
                    else // Cancel
                        return false;
                }

                FormDisplay = FormDisplayEnum.Yes;
                LastId = iId;
                // The search is cleared so the target record cannot be filtered out of the
                // reloaded grid.
                SearchClear();
                 LoadGrdList();
                ReportShow();
                grdList.Select();
                FormDisplay = FormDisplayEnum.No;
            }
            else
                LastId = iId;
            return true;
        }

        private void JALRABEXFormBase_Activated(object sender, EventArgs e)
        {
            grdList.Focus();
        }

        #region ReportViewer
        /// <summary>
        /// ReportRendering is Yes from here until RenderingComplete, and DocuPrint and
        /// chkHistory_Click check it.
        /// </summary>
        private void reportViewer_RenderingBegin(object sender, CancelEventArgs e)
        {
            ReportRendering = JALRABEXFormBase.ReportRenderingEnum.Yes;
        }

        private void reportViewer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (reportViewer.IsDisposed == false)
                reportViewer.hideLayoutButton();

            // Second pass for multi-page reports, done once per render thanks to IsRenderComplete:
            // if the template contains "SysLine", a copy with suffix "2" is made if absent,
            // rewritten for the page count, and loaded into the viewer with the saved dataset,
            // source, layout and parameters.
            if ((IsRenderComplete == false) && (!string.IsNullOrEmpty(sTempRpt)))
            {
                IsRenderComplete = true;
                int totalPage = this.reportViewer.GetTotalPages();
                if (totalPage > 1)
                {
                    if (File.Exists(CurrentAccess.sConfigPath + "\\Reports\\" + sTempRpt + ".rdlc"))
                    {
                        XmlDocument docLine = new XmlDocument();
                        docLine.Load(CurrentAccess.sConfigPath + "\\Reports\\" + sTempRpt + ".rdlc");

                        if (docLine.InnerXml.Contains("SysLine"))
                        {
                            if(!File.Exists(CurrentAccess.sConfigPath + "\\Reports\\" + sTempRpt + "2.rdlc"))
                            {
                            File.Copy(CurrentAccess.sConfigPath + "\\Reports\\" + sTempRpt + ".rdlc", CurrentAccess.sConfigPath + "\\Reports\\" + sTempRpt + "2.rdlc", true);
                            }
                            JALRABEXReportTemplateWriter.ReplaceBodyLine(CurrentAccess.sConfigPath + "\\Reports\\" + sTempRpt + "2.rdlc", totalPage);
                            LoadReportViewer(sTempRpt + "2", sTempds, sTempSource, sTempLayout, sTempP);
                        }
                    }
                }
            }
            ReportRendering = JALRABEXFormBase.ReportRenderingEnum.No;
        }
        #endregion

        #region Button Click Event
        private void btnGL_Click(object sender, EventArgs e)
        {
            OpenGLReport();
        }

        /// <summary>
        /// Hook for the GL button; a derived form calls OpenGLReport(string) with its document
        /// reference.
        /// </summary>
        protected virtual void OpenGLReport()
        {
        }

        /// <summary>
        /// Does nothing without GL access; otherwise fetches the GL form for this owner, sets it to
        /// the given document and brings it forward.
        /// </summary>
        protected void OpenGLReport(string sDocu)
        {
            if (!cUtility.isGLFormAllowAccess())
                return;

            frmRpt.frmRptGL fGL = cUtility.getGLForm(this);
            fGL.InitialiseVaraibleDocument(sDocu);
            fGL.Activate();
        }
        #endregion

        /// <summary>
        /// Builds the WHERE clause from the search list: advanced items are joined with AND, basic
        /// search items with OR, and sPreWhere is ANDed in front. Example: items "a=1", "b=2" in
        /// advanced mode give " a=1 AND b=2 "; with sPreWhere "x=0" this becomes " WHERE x=0 AND (
        /// a=1 AND b=2 )". With no items and a blank sPreWhere the result is empty.
        /// </summary>
        protected string getSearchWhere(string sPreWhere)
        {
            string sWhere = "";

            if (isAdvanceSearch())
            {
                for (int i = 0; i < lstSearch.Items.Count; i++)
                    sWhere = sWhere + " " + ((JALRABEXListItemString)lstSearch.Items[i]).Value + " AND";

                // Cutting three characters removes the trailing "AND" but keeps the space before
                // it, which is harmless in SQL.
                if (sWhere != "")
                    sWhere = sWhere.Substring(0, sWhere.Length - 3);
            }
            else
            {
                // Basic mode rebuilds lstSearch from the search box text each time, replacing any
                // earlier items.
                InsertBasicSearch();
                for (int i = 0; i < lstSearch.Items.Count; i++)
                    sWhere = sWhere + " " + ((JALRABEXListItemString)lstSearch.Items[i]).Value + " OR";

                if (sWhere != "")
                    sWhere = sWhere.Substring(0, sWhere.Length - 2);
            }

            if (sPreWhere.Trim() != "")
            {
                if (sWhere != "")
                    sWhere = sPreWhere + " AND (" + sWhere + ")";
                else
                    sWhere = sPreWhere;
            }

            if (sWhere != "")
                sWhere = " WHERE " + sWhere;

            return sWhere;
        }

        /// <summary>
        /// Reads AdvanceSearch.xml, finds the Document whose Form attribute matches lstSearch.Tag,
        /// and adds one LIKE condition on the search text for every child field marked Global="1";
        /// only the first matching Document is used. Empty search text leaves the list empty.
        /// </summary>
        private void InsertBasicSearch()
        {
            string Searchtext = SearchText();
            lstSearch.Items.Clear();

            if (Searchtext == "")
                return;

            string xfile = CurrentAccess.sBinPath + "\\XML\\AdvanceSearch.xml";
            XmlDocument docSearch = new XmlDocument();
            docSearch.Load(xfile);

            XmlNodeList nodeDocument = docSearch.GetElementsByTagName("Document");
            foreach (XmlNode xn in nodeDocument)
            {
                if (xn.Attributes["Form"].Value == lstSearch.Tag.ToString())
                {
                    foreach (XmlNode cn in xn.ChildNodes)
                    {
                        if (cn.Attributes["Global"].Value == "1")
                            lstSearch.Items.Add(new JALRABEXListItemString(cn.Attributes["Field"].Value + JALRABEXConvert.ToSQLLikeString(Searchtext), cn.Attributes["Name"].Value + " : " + Searchtext));
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// After the dialog is confirmed, the control types are reloaded for this form's Name and
        /// reapplied to the detail tab.
        /// </summary>
        private void btnControl_Click(object sender, EventArgs e)
        {
            frmControlDialog f = new frmControlDialog(this, tpgDetail, dsControlType);
            if (f.ShowDialog() == DialogResult.OK)
            {
                dsControlType = JALRABEXUtility.getControlType(this.Name);
                UpdateDisplayControlBehavior(tpgDetail);
            }
        }

        /// <summary>
        /// Save cannot be re-enabled on a read-only form or when input is disallowed globally; in
        /// those cases its current state is kept.
        /// </summary>
        protected void enableSave(bool isEnable)
        {
            if (FormReadOnly == JALRABEXFormBase.FormReadOnlyEnum.Yes) return;


            if (!CurrentAccess.isAllowInput) return;

            btnSave.Enabled = isEnable;
        }

    }
}
