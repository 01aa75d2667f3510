/*
 * Holds the form's mode in enum-backed properties and shows the list, the report preview and the
 * record detail for the forms built on this base. The FormState setter does the visible work: it
 * switches tabs and enables the list or detail controls. The other properties only keep a value.
 * Derived forms override the virtual hooks, while the list methods fill grdList and read its
 * selection and the search box. The report methods load an .rdlc into reportViewer, bind the first
 * table of a DataSet and can render the result to PDF; ReportPreview and ReportRefresh set
 * bPreview or bRecreateReport only for the length of one ReportShow call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        #region Form state

        /// <summary>
        /// FillGrdList sets this to Yes while it fills the grid and back to No before it calls the
        /// selection handler; like the wrappers below, the setter only stores the value.
        /// </summary>
        protected FormDisplayEnum FormDisplay
        {
            get { return enumFormDisplay; }
            set { enumFormDisplay = value; }
        }

        protected FormValueChangeEnum FormValueChange
        {
            get { return enumFormValueChange; }
            set { enumFormValueChange = value; }
        }

        protected FormReadOnlyEnum FormReadOnly
        {
            get { return enumFormReadOnlyEnum; }
            set { enumFormReadOnlyEnum = value; }
        }

        protected ReportPreviewTypeEnum ReportPreviewType
        {
            get { return enumReportPreviewTypeEnum; }
            set { enumReportPreviewTypeEnum = value; }
        }

        protected ReportRenderingEnum ReportRendering
        {
            get { return enumReportRendering; }
            set { enumReportRendering = value; }
        }

        protected ImportingEnum Importing
        {
            get { return enumImporting; }
            set { enumImporting = value; }
        }

        protected ImportingAllEnum ImportingAll
        {
            get { return enumImportingAll; }
            set { enumImportingAll = value; }
        }

        /// <summary>
        /// Adding and Editing show the detail tab with Save and Undo; Normal, NoRecords and Preview
        /// show the list and preview tab with the buttons PreviewButtonEnable sets.
        /// </summary>
        protected FormStateEnum FormState
        {
            get { return enumFormState; }
            set
            {
                // The field is stored before the switch, so code run from the calls below that
                // reads FormState, such as isReportPreview, sees the new state.
                enumFormState = value;
                switch (value)
                {
                    case FormStateEnum.Adding:
                    case FormStateEnum.Editing:
                        // A new record is never read-only, also when the list was empty (NoRecords).
                        if (value == FormStateEnum.Adding) FormReadOnly = FormReadOnlyEnum.No;
                        // Each time the detail tab opens, the change flag starts again at No.
                        FormValueChange = FormValueChangeEnum.No;
                        TabChanges(1);
                        grdList.Enabled = false;
                        btnNew.Enabled = false;
                        btnCopy.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrintDocu.Enabled = false;
                        btnPrintList.Enabled = false;
                        cboReports.Enabled = false;
                        btnDocumentProperties.Enabled = false;
                        chkHistory.Enabled = false;
                        txtSearch.Enabled = false;
                        btnSearch.Enabled = false;
                        btnClear.Enabled = false;
                        lblAdvance.Enabled = false;
                        // Editing leaves FormReadOnly as it was, so a read-only record, or a user
                        // without input rights, gets the detail tab with only Undo enabled.
                        btnSave.Enabled = FormReadOnly == FormReadOnlyEnum.No && CurrentAccess.isAllowInput;
                        btnUndo.Enabled = true;
                        // Run shows only while adding with bMultiRunNo, and GL only while editing
                        // with bShowGLBtn; both are hidden again in the list states.
                        btnRun.Visible = value == FormStateEnum.Adding && bMultiRunNo;
                        btnGL.Visible = value == FormStateEnum.Editing && bShowGLBtn;
                        break;

                    case FormStateEnum.Normal:
                    case FormStateEnum.NoRecords:
                    case FormStateEnum.Preview:
                        TabChanges(0);
                        grdList.Enabled = true;
                        btnSave.Enabled = false;
                        btnUndo.Enabled = false;
                        btnRun.Visible = false;
                        btnGL.Visible = false;
                        // Going back to a list state always ends an import, and
                        // PreviewButtonEnable then sets the list buttons.
                        Importing = ImportingEnum.No;
                        PreviewButtonEnable(PreviewButtonTypeEnum.Normal);
                        break;
                }
            }
        }

        public bool isFormAddingState()
        {
            return FormState == FormStateEnum.Adding;
        }

        #endregion

        #region Methods the forms override

        /// <summary>
        /// A new preview starts: the viewer is hidden until a report is loaded into it.
        /// </summary>
        protected virtual void ReportShow()
        {
            // sTempRpt is emptied so the values a previous layout stored are not taken for the new
            // preview. The viewer stays visible only when isReportPreview already allows a report.
            IsRenderComplete = false;
            sTempRpt = "";
            if (!reportViewer.IsDisposed && !isReportPreview())
                reportViewer.Visible = false;
        }

        protected virtual void FormClear()
        {
        }

        protected virtual bool FormShow(FormShowTypeEnum FormShowType)
        {
            return true;
        }

        protected virtual bool FormValidate()
        {
            return true;
        }

        protected virtual void FormMoveToDataClass()
        {
        }

        protected virtual void Undo()
        {
        }

        /// <summary>
        /// bPreview is true only while ReportShow runs, which lets isReportPreview return true once
        /// for a form whose preview type is Preview.
        /// </summary>
        public void ReportPreview()
        {
            bPreview = true;
            ReportShow();
            bPreview = false;
        }

        /// <summary>
        /// The layout editor opened by EditDocument is closing: the form leaves the Preview state,
        /// goes back where it stood and may open the editor again.
        /// </summary>
        public void ReportRefresh(bool bRefresh)
        {
            // Clearing frmEditor allows EditDocument to open the editor again, and the stored
            // ptOriginal brings the form back to its place.
            frmEditor = null;
            Location = ptOriginal;
            FormState = FormStateEnum.Normal;
            if (!bRefresh)
                return;
            // With bRefresh the report is built again, with bRecreateReport true only during that
            // ReportShow call.
            bRecreateReport = true;
            ReportShow();
            bRecreateReport = false;
        }

        #endregion

        #region List and search

        protected bool isLogMode()
        {
            return chkHistory.Checked;
        }

        /// <summary>
        /// A report is built only in the list states, for a form with a report, and in Preview
        /// mode only when the preview button asked for it.
        /// </summary>
        protected bool isReportPreview()
        {
            // The checks run in order. For example, a Preview-type form in Normal state returns
            // false from an ordinary ReportShow, but true from ReportPreview because bPreview is
            // set; any Print-type form in Normal or Preview state returns true.
            if (reportViewer.IsDisposed)
                return false;
            if (FormState != FormStateEnum.Normal && FormState != FormStateEnum.Preview)
                return false;
            if (ReportPreviewType == ReportPreviewTypeEnum.Disabled)
                return false;
            return ReportPreviewType == ReportPreviewTypeEnum.Print || bPreview;
        }

        protected int IndexId()
        {
            // Returns -1 when no row is selected or the grid has no Id column.
            if (grdList.SelectedRows.Count == 0 || !grdList.Columns.Contains("Id"))
                return -1;
            return JALRABEXConvert.ToInt32(grdList.SelectedRows[0].Cells["Id"].Value);
        }

        protected string SelectedDocu()
        {
            // Without a selection or an sDocu column the result is empty, and Convert.ToString
            // also turns a null cell into an empty string.
            if (grdList.SelectedRows.Count == 0 || !grdList.Columns.Contains("sDocu"))
                return "";
            return Convert.ToString(grdList.SelectedRows[0].Cells["sDocu"].Value);
        }

        protected string SearchText()
        {
            return txtSearch.Text.Trim();
        }

        protected bool isAdvanceSearch()
        {
            // Advanced search is judged by whether lstSearch is shown, not by whether it holds any
            // criteria.
            return lstSearch.Visible;
        }

        protected void SearchClear()
        {
            txtSearch.Text = "";
            lstSearch.Items.Clear();
        }

        protected bool isVoid()
        {
            // Void mode is read from the delete button's caption: "Re-Use" means the list shows
            // voided records.
            return btnDelete.Text == "Re-Use";
        }

        /// <summary>
        /// True when an advanced search criterion names one of the fields.
        /// </summary>
        private bool hasSearchField(params string[] sFields)
        {
            // A hidden criteria list counts as no advanced search, whatever items it still holds.
            if (!isAdvanceSearch())
                return false;
            foreach (object item in lstSearch.Items)
            {
                // Every item must be a JALRABEXListItemString or the cast throws. The match is a
                // substring test, so a criterion containing "sAddr2" also counts for "sAddr".
                string sValue = ((JALRABEXListItemString)item).Value;
                foreach (string sField in sFields)
                    if (sValue.Contains(sField))
                        return true;
            }
            return false;
        }

        protected bool hasEmployee()
        {
            return hasSearchField("sEmpName");
        }

        protected bool hasAddress()
        {
            return hasSearchField("sAddr");
        }

        protected bool hasRefAddr1()
        {
            return hasSearchField("sRefAddr1");
        }

        protected bool hasRefAddr2()
        {
            return hasSearchField("sRefAddr2");
        }

        protected bool hasDetail2()
        {
            return hasSearchField("sDtlDocu", "sDtlRef", "sDtlDescription", "sJobCode");
        }

        /// <summary>
        /// Fills the list from the table; columns the grid does not have are skipped. The row
        /// with LastId is selected, else the first one.
        /// </summary>
        protected void FillGrdList(DataTable dt, bool isLog = false)
        {
            // The grid builds its columns from the table only when it has none. Otherwise the
            // existing columns stay, table columns the grid lacks are skipped, and grid columns
            // the table lacks stay empty.
            FormDisplay = FormDisplayEnum.Yes;
            grdList.Rows.Clear();
            if (grdList.Columns.Count == 0)
            {
                foreach (DataColumn dc in dt.Columns)
                    grdList.Columns.Add(dc.ColumnName, dc.ColumnName);
                if (grdList.Columns.Contains("Id"))
                    grdList.Columns["Id"].Visible = false;
            }

            int iSelect = 0;
            foreach (DataRow dr in dt.Rows)
            {
                int iRow = grdList.Rows.Add();
                foreach (DataGridViewColumn col in grdList.Columns)
                    if (dt.Columns.Contains(col.Name))
                        grdList.Rows[iRow].Cells[col.Index].Value = dr[col.Name];
                // A LastId of 0 selects nothing special. Example: rows with Ids 5, 7 and 9 and
                // LastId 7 give iSelect 1; with no match, row 0 is selected.
                if (dt.Columns.Contains("Id") && LastId != 0 && JALRABEXConvert.ToInt32(dr["Id"]) == LastId)
                    iSelect = iRow;
            }

            // The selection is cleared and set again so exactly the chosen row is selected, and
            // the grid scrolls to show it at the top.
            grdList.ClearSelection();
            if (grdList.Rows.Count > 0)
            {
                grdList.Rows[iSelect].Selected = true;
                grdList.FirstDisplayedScrollingRowIndex = iSelect;
            }
            // The handler is called directly once the fill is done, with FormDisplay back at No.
            // It also runs for an empty table, where no row is selected.
            FormDisplay = FormDisplayEnum.No;
            grdList_SelectionChanged(grdList, EventArgs.Empty);
        }

        /// <summary>
        /// Fills the list from the first table; Id is hidden, a width of 0 takes the rest of the
        /// grid (as the fixed layouts' last column does).
        /// </summary>
        protected void FillGrdList(DataSet ds, List<int> lstWidth)
        {
            // The columns are built here, so the overload called below finds columns already
            // present and keeps these widths.
            grdList.Columns.Clear();
            DataTable dt = ds.Tables[0];
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                grdList.Columns.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                if (dt.Columns[i].ColumnName == "Id")
                    grdList.Columns[i].Visible = false;
                else if (i < lstWidth.Count)
                {
                    // Widths go by column position, and the Id column uses up its position.
                    // Example: columns Id, sDocu, sName with widths 80, 120, 0 give a hidden Id,
                    // sDocu 120 wide and sName filling the rest; columns past the list keep their
                    // default width.
                    if (lstWidth[i] == 0)
                        grdList.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else
                        grdList.Columns[i].Width = lstWidth[i];
                }
            }
            FillGrdList(dt);
        }

        #endregion

        #region Report viewer

        /// <summary>
        /// A system report: the .rdlc set by InitialiseFormBase, the first table bound under
        /// sSource.
        /// </summary>
        protected void LoadReportViewer(DataSet ds, string sSource, ReportParameter[] p = null)
        {
            if (reportViewer.IsDisposed)
                return;
            BindReportViewer(ds, sSource, p);
        }

        /// <summary>
        /// A document layout: sRpt.rdlc from the config Reports folder (else the program's), the
        /// first table bound under sSource. The values are kept so that a layout of more than one
        /// page can be shown again from its second copy.
        /// </summary>
        protected void LoadReportViewer(string sRpt, DataSet ds, string sSource, string sLayout, ReportParameter[] p)
        {
            if (reportViewer.IsDisposed)
                return;
            // These are the values a later ReportShow override can use to load the same layout
            // again.
            sTempRpt = sRpt;
            sTempds = ds;
            sTempSource = sSource;
            sTempLayout = sLayout;
            sTempP = p;

            // Example: sRpt "INV" is taken from the config path's Reports\INV.rdlc when that file
            // exists, else from the bin path's Reports folder, which is not checked.
            string sPath = CurrentAccess.sConfigPath + "\\Reports\\" + sRpt + ".rdlc";
            if (!File.Exists(sPath))
                sPath = CurrentAccess.sBinPath + "\\Reports\\" + sRpt + ".rdlc";
            // Reset drops the earlier report before the new path is set.
            reportViewer.Reset();
            reportViewer.Tag = sLayout;   // the layout code EditDocument opens
            reportViewer.LocalReport.ReportPath = sPath;
            BindReportViewer(ds, sSource, p);
        }

        private void BindReportViewer(DataSet ds, string sSource, ReportParameter[] p)
        {
            try
            {
                reportViewer.LocalReport.EnableExternalImages = true;
                // Old data sources are removed so a previous report's binding does not remain;
                // only the first table is bound, and a missing or empty DataSet binds none.
                reportViewer.LocalReport.DataSources.Clear();
                if (ds != null && ds.Tables.Count > 0)
                    reportViewer.LocalReport.DataSources.Add(new ReportDataSource(sSource, ds.Tables[0]));
                // SetParameters is called only when parameters were given.
                if (p != null && p.Length > 0)
                    reportViewer.LocalReport.SetParameters(p);
                reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.Visible = true;
                reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // A failure in binding or rendering hides the viewer and shows the message; the
                // exception is not passed on.
                reportViewer.Visible = false;
                JALRABEXMessageBox.Show(ex.Message);
            }
        }

        protected void setReportViewerPrint(bool bPrint)
        {
            if (reportViewer.IsDisposed)
                return;
            // The print and export buttons both need the caller's flag and the form's Printable
            // right.
            reportViewer.ShowPrintButton = bPrint && FormRight.Printable;
            reportViewer.ShowExportButton = bPrint && FormRight.Printable;
        }

        protected void setPrintDocuStatus()
        {
            // The button needs the Printable right and a report type other than Disabled; its
            // caption reads "Preview" only for the Preview type.
            btnPrintDocu.Enabled = FormRight.Printable && ReportPreviewType != ReportPreviewTypeEnum.Disabled;
            btnPrintDocu.Text = ReportPreviewType == ReportPreviewTypeEnum.Preview ? "Preview" : "Print";
        }

        /// <summary>
        /// Renders the report on screen to sFileName.pdf in the PDF folder and returns its path.
        /// </summary>
        protected string ExportPDF(string sFileName)
        {
            Warning[] warnings;
            string[] streams;
            string mimeType, encoding, extension;
            // This renders whatever report is loaded in the viewer; errors here are not caught and
            // reach the caller. WriteAllBytes replaces a file of the same name.
            byte[] bytes = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);
            string sPath = JALRABEXUtility.getLocalFolder("PDF") + "\\" + sFileName + ".pdf";
            File.WriteAllBytes(sPath, bytes);
            return sPath;
        }

        #endregion
    }
}
