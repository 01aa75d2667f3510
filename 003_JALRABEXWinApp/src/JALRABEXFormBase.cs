/*
 * Base MDI child form for the list-and-detail screens: it sets up toolbar buttons, the report
 * viewer and the grid list, and asks about unsaved data when the form closes. The form is set up
 * in steps. The constructor prepares colours and visibility. Load reads rights, sizes buttons,
 * publishes the context-menu handlers and fills the report list. Shown prepares child controls,
 * loads the grid, starts the preview timer and fills the combos. A derived form's
 * InitialiseFormBase call sets the document type, report source, visible buttons and grid. The
 * combo context-menu handlers read the selected key from the control that opened the menu. They
 * then reload shared combo data or open the matching register form at that key. A 200 ms timer
 * waits until the form is in Normal or Preview state with no report rendering, then calls
 * ReportShow once. FormClosed disposes the viewer and deletes this form's temporary report files.
 */
#region Using Directives
using Ionic.Zip;
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;


#endregion

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, JALRABEX.Utility.IFccReportViewer
    {

        public JALRABEXFormBase()
        {
            InitializeComponent();
            // The left panel of splitContainer4 starts collapsed, so only its second panel is laid
            // out until other code expands it.
            splitContainer4.Panel1Collapsed = true;
            tpgPreview.BackColor = Utility.CurrentAccess.SystemColor;
            tpgDetail.BackColor = Utility.CurrentAccess.SystemColor;
            // The viewer starts hidden. Code here touches it only after checking IsDisposed,
            // except the Custom branch of InitialiseFormBase.
            if (!reportViewer.IsDisposed)
                reportViewer.Visible = false;

            // When reports are chosen from the separate report list form, this form's own report
            // combo is hidden.
            if (Utility.CurrentAccess.UseReportListForm)
                cboReports.Visible = false;
        }

        #region Property

        /// <summary>
        /// Needs both the licence's recur module and the Editing state. A form in Adding or Normal
        /// state returns false even with the module licensed.
        /// </summary>
        public bool AllowRecur
        {
            get
            {
                return JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.hasRecurModule && FormState == FormStateEnum.Editing;
            }

        }
        /// <summary>
        /// Maps a register form name, taken from a menu item's Tag, to the category key that
        /// reloadFormCombobox expects. For example, "frmItemGroupReg" gives "IGroup". Unknown names
        /// give "", which Refresh_Click treats as nothing to reload.
        /// </summary>
        private string getComboRefreshType(string sForm)
        {
            switch (sForm)
            {
                case "frmAdjustmentReg":
                    return "Adjustment";
                case "frmBPReg":
                    return "BP";
                case "frmBPCustomerGrpReg":
                    return "CGroup";
                case "frmBPVendorGrpReg":
                    return "VGroup";
                case "frmBudgetGrpReg":
                    return "BudgetGrp";
                case "frmChartReg":
                    return "Chart";
                case "frmChequeLayoutReg":
                    return "ChequeLayout";
                case "frmCountryReg":
                    return "Country";
                case "frmCurrencyReg":
                    return "Currency";
                case "frmEmployeeReg":
                    return "Employee";
                case "frmItemReg":
                    return "Item";
                case "frmItemGroupReg":
                    return "IGroup";
                case "frmItemCat1Reg":
                    return "ICat1";
                case "frmItemCat2Reg":
                    return "ICat2";
                case "frmItemCat3Reg":
                    return "ICat3";
                case "frmJobReg":
                    return "Job";
                case "frmModeReg":
                    return "Mode";
                case "frmPayTermReg":
                    return "PayTerm";
                case "frmTaxReg":
                    return "Tax";
                case "frmTermsReg":
                    return "Terms";
                case "frmWarehouseReg":
                    return"Warehouse";
                case "frmCampaignType":
                    return "CampaignType";
                case "frmCampaign":
                    return "Campaign";
                case "frmLeadsStatus":
                    return "LeadsStatus";
                case "frmNoteType":
                    return "NoteType";
                case "frmTaskStatus":
                    return "TaskStatus";
                default:
                    return "";
            }

        }

        /// <summary>
        /// Handles the refresh item of a combo's context menu. The item's Tag holds the register
        /// form name, which is translated into a combo category.
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem TS = (ToolStripDropDownItem)sender;
            string sComboForm = getComboRefreshType(TS.Tag.ToString());
            // Item combos read the shared item list, so that list is fetched again for the current
            // company before the combos are reloaded from it.
            if (sComboForm == "Item")
                Utility.JALRABEXPublicList.getItemList(Utility.CurrentAccess.sCompanyCode);
            if (sComboForm != "")
                CurrentApp.fMain.reloadFormCombobox(sComboForm);
        }
        /// <summary>
        /// Opens or brings forward the register form named in the menu item's Tag, then moves it to
        /// the record selected in the combo that opened the menu. The key is empty when the source
        /// control is neither combo type.
        /// </summary>
        private void Open_Click(object sender, EventArgs e)
        {
            ToolStripItem TS = (ToolStripItem)sender;
            ContextMenuStrip cms = (ContextMenuStrip)TS.Owner;
            string sKeyValue = "";
            if (cms.SourceControl is JALRABEX.Utility.ccComboBox)
            {
                JALRABEX.Utility.ccComboBox cbo = (JALRABEX.Utility.ccComboBox)cms.SourceControl;
                sKeyValue = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cbo);
            }
            else if (cms.SourceControl is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl)
            {
                var cbo = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl)cms.SourceControl;
                sKeyValue = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cbo);
            }

            // The Tag may carry extra text after a "|". Only the text before the first "|" is the
            // form name, so "frmItemReg|x" gives "frmItemReg".
            int i = TS.Tag.ToString().IndexOf("|");
            string sForm;
            if (i < 0)
                sForm = TS.Tag.ToString();
            else
                sForm = TS.Tag.ToString().Substring(0, i);

            Form frmActive=null;
            // An MDI child that is already open with that Name is reused instead of creating a
            // second instance.
            foreach (Form frm in MdiParent.MdiChildren)
            {
                if (frm.Name == sForm)
                {
                    frmActive = frm;
                    break;
                }
            }
            if (frmActive == null)
            {
                // The five CRM forms are looked up in the frmCRM namespace and every other name in
                // frmUI, by full type name in this assembly.
                if (sForm == "frmCampaign" || sForm == "frmCampaignType" || sForm == "frmLeadsStatus" || sForm == "frmNoteType" || sForm == "frmTaskStatus")
                    sForm = "JALRABEX.WinApp.frmCRM." + sForm;
                else
                    sForm = "JALRABEX.WinApp.frmUI." + sForm;
                Type dt = Assembly.GetExecutingAssembly().GetType(sForm);
                // The created form must derive from JALRABEXFormBase, because gotoRecord is called
                // on it.
                JALRABEXFormBase ocFormBase = (JALRABEXFormBase)Activator.CreateInstance(dt);
                ocFormBase.MdiParent = MdiParent;
                // The new form is placed 30 pixels right of and below this one. StartPosition must
                // be Manual, or Windows would ignore the Location.
                ocFormBase.Location = new Point(this.Left + 30, this.Top + 30);
                ocFormBase.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // The new form is shown only if gotoRecord accepts the key. Otherwise it is
                // disposed without ever being shown.
                if (ocFormBase.gotoRecord(sKeyValue))
                    ocFormBase.Show();
                else
                    ocFormBase.Dispose();
            }
            else
            {
                JALRABEXFormBase ocFormBase = (JALRABEXFormBase)frmActive;
                // An existing form is brought forward even when gotoRecord then fails for the key.
                ocFormBase.Activate();
                if (ocFormBase.gotoRecord(sKeyValue))
                    ocFormBase.Activate();
            }
        }
        /// <summary>
        /// Toggles a combo category between Name and Code order. The choice is stored on
        /// CurrentAccess, so it applies to every form. Only "Chart" and "Item" toggle; any other
        /// tag just reloads that category unchanged.
        /// </summary>
        private void Sort_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem TS = (ToolStripDropDownItem)sender;

            switch (TS.Tag.ToString())
            {
                case "Chart":
                    if (Utility.CurrentAccess.eChartSort == JALRABEX.Utility.JALRABEXCombobox.ComboSortTypeEnum.Name)
                        Utility.CurrentAccess.eChartSort = JALRABEX.Utility.JALRABEXCombobox.ComboSortTypeEnum.Code;
                    else
                        Utility.CurrentAccess.eChartSort = JALRABEX.Utility.JALRABEXCombobox.ComboSortTypeEnum.Name;
                    break;
                case "Item":
                    if (Utility.CurrentAccess.eItemSort == JALRABEX.Utility.JALRABEXCombobox.ComboSortTypeEnum.Name)
                        Utility.CurrentAccess.eItemSort = JALRABEX.Utility.JALRABEXCombobox.ComboSortTypeEnum.Code;
                    else
                        Utility.CurrentAccess.eItemSort = JALRABEX.Utility.JALRABEXCombobox.ComboSortTypeEnum.Name;
                    break;
            }
            CurrentApp.fMain.reloadFormCombobox(TS.Tag.ToString());
        }
        /// <summary>
        /// Takes the selected key the same way as Open_Click and passes it to printEnvelope. The
        /// key is "" when the menu's source is neither combo type.
        /// </summary>
        private void Envelope_Click(object sender, EventArgs e)
        {
            ToolStripItem TS = (ToolStripItem)sender;
            ContextMenuStrip cms = (ContextMenuStrip)TS.Owner;
            string sKeyValue = "";
            if (cms.SourceControl is JALRABEX.Utility.ccComboBox)
            {
                JALRABEX.Utility.ccComboBox cbo = (JALRABEX.Utility.ccComboBox)cms.SourceControl;
                sKeyValue = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cbo);
            }
            else if (cms.SourceControl is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl)
            {
                var cbo = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl)cms.SourceControl;
                sKeyValue = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cbo);
            }
            printEnvelope(sKeyValue);
        }
        private void HideJob_Click(object sender, EventArgs e)
        {
            ToolStripItem TS = (ToolStripItem)sender;
            ContextMenuStrip cms = (ContextMenuStrip)TS.Owner;

            JobToolStripStatus(cms, false);
        }
        private void ShowJob_Click(object sender, EventArgs e)
        {
            ToolStripItem TS = (ToolStripItem)sender;
            ContextMenuStrip cms = (ContextMenuStrip)TS.Owner;
            JobToolStripStatus(cms, true);
        }
        /// <summary>
        /// bShow is true from ShowJob_Click and false from HideJob_Click. A plain combo is reloaded
        /// on its own.
        /// </summary>
        private void JobToolStripStatus(ContextMenuStrip cms, bool bShow)
        {
            if (cms.SourceControl is JALRABEX.Utility.ccComboBox)
            {
                JALRABEX.Utility.ccComboBox cbo = (JALRABEX.Utility.ccComboBox)cms.SourceControl;

                JALRABEXLoadCombo.loadCboJob(this, cbo, bShow);
            }
            else if (cms.SourceControl is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl)
            {
                // In a grid, the editing control's parent's parent is the grid itself. The column
                // under the current cell is reloaded, so the job list changes for every row, not
                // only for the active editor.
                JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl cbo = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxEditingControl)cms.SourceControl;
                JALRABEX.Utility.ccDataGridView ccDataGridView = (JALRABEX.Utility.ccDataGridView)(cbo.Parent.Parent);
                JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cb = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)
                    ccDataGridView.Columns[ccDataGridView.CurrentCellAddress.X];
                JALRABEXLoadCombo.loadCboJob(this, cb, bShow);
            }
        }

        /// <summary>
        /// Walks a control tree and prepares the cc controls. Recursion happens only in the default
        /// case, so children of grids, text boxes, combos and date pickers are not visited.
        /// </summary>
        private void UpdateControlBehavior(Control control)
        {
            switch (control)
            {
                case JALRABEX.Utility.ccDataGridView _:
                {
                    var grid = (JALRABEX.Utility.ccDataGridView) control;
                    // Each grid is initialised with this form's Name.
                    grid.InitialiseGrid(Name);
                    break;
                }
                case JALRABEX.Utility.ccTextBox _:
                case ComboBox _:
                {
                    // Every cc text box and combo box ends up with a context menu, even an empty
                    // one. One already set in the designer is kept.
                    if (control.ContextMenuStrip == null)
                        control.ContextMenuStrip = new ContextMenuStrip();

                    break;
                }
                case JALRABEX.Utility.ccDateTimePicker _:
                {
                    var dtp = (JALRABEX.Utility.ccDateTimePicker) control;
                    if (dtp.Format != DateTimePickerFormat.Custom)
                        dtp.Format = DateTimePickerFormat.Custom;
                    // A picker's own custom format wins. Only an empty or unset one falls back to
                    // the user's date format.
                    if (string.IsNullOrEmpty(dtp.CustomFormat))
                        dtp.CustomFormat = JALRABEX.Utility.CurrentAccess.sDateFormat;
                    break;
                }
                default:
                {
                    // A tab control is initialised first, and then its pages are walked like any
                    // other container.
                    if (control is JALRABEX.Utility.ccTabControl)
                    {
                        var tab = (JALRABEX.Utility.ccTabControl) control;
                        tab.InitialiseTab();
                    }

                    foreach (Control c in control.Controls)
                        UpdateControlBehavior(c);

                    break;
                }
            }
        }

        /// <summary>
        /// A control that implements one of the two display interfaces gets the control-type data
        /// set and is not walked further. Any other control is searched recursively. dsControlType
        /// is filled in Load, before Shown calls this.
        /// </summary>
        private void UpdateDisplayControlBehavior(Control control)
        {
            if (control is JALRABEX.Utility.IFdisplayccControl)
            {
                ((JALRABEX.Utility.IFdisplayccControl)control).InitialiseControl(dsControlType);
            }
            else if (control is JALRABEX.Utility.IFdisplayucControl)
            {
                ((JALRABEX.Utility.IFdisplayucControl)control).InitialiseControl(dsControlType);
            }
            else
            {
                foreach (Control c in control.Controls)
                    UpdateDisplayControlBehavior(c);
            }
        }
        protected string DisplayString
        {
            get { return sDisplayString; }
            set { sDisplayString = value; }
        }
        /// <summary>
        /// Backed by a field whose default is "***Nothing***" until a derived form sets it.
        /// </summary>
        protected string UpdateString
        {
            get { return sUpdateString; }
            set { sUpdateString = value; }
        }

        protected int CurrentId
        {
            get { return iCurrentId; }
            set { iCurrentId = value; }
        }
        protected string CurrentDocu
        {
            get { return sCurrentDocu; }
            set { sCurrentDocu = value; }
        }
        protected int LastId
        {
            get { return iLastId; }
            set { iLastId = value; }
        }

        protected int TranId
        {
            get { return iTranId; }
            set { iTranId = value; }
        }

        protected string LastCode
        {
            get { return sLastCode; }
            set { sLastCode = value; }
        }

        protected string RunName
        {
            get { return sRunName; }
            set { sRunName = value; }
        }

        protected bool EnableNewBtn
        {
            get { return bEnableNewBtn; }
            set { bEnableNewBtn = value; }
        }

        protected string PrintProperties
        {
            get { return sPrintProperties; }
            set { sPrintProperties = value; }
        }

        /// <summary>
        /// Write-only property. Turning history on enables the checkbox only if the user has the
        /// view-history right. FormRight must already be loaded when this is set.
        /// </summary>
        protected bool HasHistory
        {
            set
            {
                if (value)
                    chkHistory.Enabled = FormRight.ViewHistoryable;
                else
                    chkHistory.Enabled = false;
            }
        }

        #endregion

        #region PreviewWorkAround

        /// <summary>
        /// A Windows Forms timer, so ReportShow runs on the UI thread. Its interval and Tick
        /// handler are set in Load.
        /// </summary>
        private Timer timerGrdList = new Timer();
        public string sRecurType = "";
        public string sRecurNum = "";
        public string sRecurName = "";
        public DateTime dtRecurDate = new DateTime(1900, 1, 1);

        /// <summary>
        /// Skips all runtime setup in the designer, where user rights and CurrentAccess data are
        /// not in use.
        /// </summary>
        private void JALRABEXFormBase_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            ShowIcon = false;
            // Records the point at the form's top-right edge.
            LastLocation = new Point
            {
                X = Left + Width,
                Y = Top
            };
            // The rights loaded here for this form Name are read by HasHistory, InitialiseFormBase
            // and FormClosing, so they must be present before those run.
            FormRight = cUserRights.getFormRight(Name);

            btnSearch.Initialise();
            btnClear.Initialise();
            btnDocumentProperties.Initialise();
            btnControl.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnImportAll.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnImportSingle.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnPrintList.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnImport.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnNew.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnCopy.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnEdit.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnDelete.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnPrintDocu.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnGL.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnRun.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnUndo.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnSave.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);
            btnPrintEnv.Initialise(Utility.JALRABEXScreenLayout.isSmallButton);

            // In small-button layout, the history checkbox drops its icon and centres its text.
            // The tab control and the whole form are then resized to match.
            if (JALRABEX.Utility.JALRABEXScreenLayout.isSmallButton)
            {
                this.chkHistory.BackgroundImage = null;
                this.chkHistory.TextAlign = ContentAlignment.MiddleCenter;
                Utility.JALRABEXScreenLayout.ResizeControl(chkHistory);
                Utility.JALRABEXScreenLayout.ResizeContainer(tabMain);
                Utility.JALRABEXScreenLayout.ResizeForm(this);
            }
            else
            {
                this.chkHistory.BackgroundImage = Utility.JALRABEXScreenLayout.ButtonIcon("History");
                this.chkHistory.TextAlign = ContentAlignment.BottomCenter;
            }
            
            // The private context-menu handlers are stored in public fields, so they can be
            // reached from outside this class.
            ehRefresh = Refresh_Click;
            ehOpen = Open_Click;
            ehSort = Sort_Click;
            ehEnvelope = Envelope_Click;
            ehHideJob = HideJob_Click;
            ehShowJob = ShowJob_Click;
            // FormDisplay stays Yes while the form is loading and is set to No at the end of
            // Shown.
            FormDisplay = FormDisplayEnum.Yes;
            timerGrdList.Interval = 200;
            timerGrdList.Tick += timerGrdList_Tick;
            CurrentApp.fMenu.MenuTextStatus("");
            // Loaded here because UpdateDisplayControlBehavior in Shown passes it to the display
            // controls.
            dsControlType = JALRABEX.Utility.JALRABEXUtility.getControlType(Name);
            
            //! Check whether we need to display the View Report tab.
            btnPrintList.Visible = JALRABEXLoadCombo.loadCboFormBaseReport(this, cboReports);

            //! Check whether we need to allow user to export Excel in Viewer Page.
            if (!reportViewer.IsDisposed) reportViewer.IsAllowExportExcel = Convert.ToString(Utility.CurrentAccess.drSystemDefault["AllowExportExcel"]) == "True";


            //! Initialise the valid keys list once.
            keys.Add(@"<PRODUCT_KEY_1>");
            keys.Add(@"<PRODUCT_KEY_2>");
            keys.Add(@"<PRODUCT_KEY_3>");
            keys.Add(@"<PRODUCT_KEY_4>");
        }

        /// <summary>
        /// Polls until the form is in Normal or Preview state and no report is rendering. It then
        /// stops itself and shows the report once. In any other state the timer keeps ticking.
        /// </summary>
        private void timerGrdList_Tick(object Sender, EventArgs e)
        {
            if (FormState == FormStateEnum.Normal && ReportRendering == ReportRenderingEnum.No)
            {
                timerGrdList.Stop();
                ReportShow();
            }
            else if (FormState == FormStateEnum.Preview && ReportRendering == ReportRenderingEnum.No)
            {
                timerGrdList.Stop();
                ReportShow();
            }
        }

        /// <summary>
        /// Its Tag holds the list type passed to InitialiseFormBase.
        /// </summary>
        private ListBox lstSearch;
        private Utility.ccButton btnRun;
        private Utility.ccComboBox cboReports;
        private Utility.ccButton btnDocumentProperties;
        private Utility.ccButton btnPrintEnv;
        private Utility.ccButton btnImport;
        private Label lblImportPEPPOL;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        public ToolTip toolTip;
        private Utility.ccTabControl tabMain;
        private TabPage tpgPreview;
        private Utility.ccButton btnSearch;
        private Label lblAdvance;
        private Utility.ccTextBox txtSearch;
        private Utility.ccButton btnClear;
        private Utility.ccDataGridView grdList;
        private Utility.ccButton btnPrintList;
        private Utility.ccReportViewer reportViewer;
        private Utility.ccButton btnCopy;
        private Utility.ccButton btnNew;
        private Utility.ccButton btnEdit;
        private Utility.ccButton btnPrintDocu;
        private Utility.ccButton btnDelete;
        protected TabPage tpgDetail;
        private Utility.ccButton btnUndo;
        private Utility.ccButton btnSave;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer1;
        private Utility.ccCheckBox chkHistory;
        private ContextMenuStrip cmsMenu;
        private Utility.ccButton btnImportSingle;
        private Utility.ccButton btnImportAll;
        private Utility.ccButton btnGL;
        private Utility.ccButton btnControl;

        #endregion

        #region Load & Close

        /// <summary>
        /// Child controls are prepared before LoadGrdList, so the grid and other controls are ready
        /// when data arrives.
        /// </summary>
        private void JALRABEXFormBase_Shown(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            UpdateControlBehavior(tpgPreview);
            UpdateControlBehavior(tpgDetail);
            UpdateDisplayControlBehavior(tpgDetail);
            LoadGrdList();

            // The preview is started only when the list has rows. Stop before Start restarts the
            // 200 ms wait from now.
            if (grdList.Rows.Count > 0)
            {
                timerGrdList.Stop();
                timerGrdList.Start();
            }

            fillCombobox("");

            FormDisplay = FormDisplayEnum.No;

            // In testing mode, the form looks itself up by Name in an XML sheet index under the
            // bin folder. If it finds itself and the user agrees, it starts the keyboard buffer
            // with that row's SheetNumber.
            if (Utility.CurrentAccess.isTestingMode)
            {

                DataSet ds = new DataSet();

                ds.ReadXml(Utility.CurrentAccess.sBinPath + "\\XML\\SheetIndexReference.xml");

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow[] dr = ds.Tables[0].Select(string.Format("FormName = '{0}'", Name));

                    if (dr.Length > 0)
                    {
                        System.Windows.Forms.DialogResult iRet;
                        iRet =
                            System.Windows.Forms.MessageBox.Show(
                                "Do you want to use automatic test mode?", "Test Mode", System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Question);
                        if (iRet == System.Windows.Forms.DialogResult.Yes)
                        {
                            int iSheetNumber = Utility.JALRABEXConvert.ToInt32(dr[0]["SheetNumber"].ToString());
                            KeyboardBuffer.StartProcess(iSheetNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prompts only in Adding state with the new right, or Editing state with the edit right,
        /// and only when the form is not read-only and input is allowed. Yes saves, and a failed
        /// save cancels the close. No discards. Cancel keeps the form open. Every path that lets
        /// the form close also closes the document editor, if any, and resets the menu status.
        /// </summary>
        private void JALRABEXFormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((FormState == FormStateEnum.Adding && FormRight.Newable) || (FormState == FormStateEnum.Editing && FormRight.Editable)) 
                && FormReadOnly == FormReadOnlyEnum.No && Utility.CurrentAccess.isAllowInput)
            {
                // The form is activated first, so the prompt belongs to the form the user can see.
                Activate();
                DialogResult iRet =
                    Utility.JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?",
                                                             DisplayString + " - Save Data");
                if (iRet == DialogResult.Yes)
                {
                    if (ItemSave())
                    {
                        if (frmEditor != null)
                        {
                            frmEditor.Close();
                        }
                        CurrentApp.fMenu.MenuTextStatus(Name);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if (iRet == DialogResult.No)
                {
                    if (frmEditor != null)
                    {
                        frmEditor.Close();
                    }
                    CurrentApp.fMenu.MenuTextStatus(Name);
                }
                else if (iRet == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                if (frmEditor != null)
                {
                    frmEditor.Close();
                }
                CurrentApp.fMenu.MenuTextStatus(Name);
            }
        }
        #endregion

        /// <summary>
        /// Closes the business partner info window, disposes the viewer, then deletes report files
        /// under the config Reports folder whose names start with characters 4–5 of the form Name.
        /// For example, "frmIVReg" gives "IV".
        /// </summary>
        private void JALRABEXFormBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeBPInfo();
            if (!reportViewer.IsDisposed)
                reportViewer.Dispose();
            try
            {
                string[] files = Directory.GetFiles(Utility.CurrentAccess.sConfigPath + "\\Reports");
                if (files.Length > 0)
                {
                    foreach (string f in files)
                    {
                        string s = Name.Substring(3, 2);
                        if (Path.GetFileName(f).StartsWith(s))
                        {
                            // A file that cannot be deleted is skipped. A missing folder, or a
                            // Name too short for Substring, is caught by the outer catch, so
                            // closing never fails here.
                            try
                            {
                                Utility.JALRABEXUtility.DeleteFile(f);
                            }
                            catch
                            { ;}
                        }

                    }
                }
            }
            catch
            { ;}
        }

        #region Initialise

        /// <summary>
        /// Derived forms call this to configure the base. sImportType must be set beforehand,
        /// because the import button and the Peppol label depend on it. sReport picks the report
        /// file or document type and decides whether the envelope button shows.
        /// </summary>
        protected void InitialiseFormBase(string sType, string sReport,
            FormReportTypeEnum fromreporttype = FormReportTypeEnum.Normal,
            bool bShowHistory = false, bool bShowGL = false, bool bEnableCopy = true, bool bShowCtrlSetting = false, bool bCrossCompanyAttachment = true, string sRunType = "")
        {
            this.sRunType = sRunType;

            bMultiRunNo = false;
            sRunName = "";
            // A form with a run type takes its running number name now (closed when there is none).
            if (sRunType != "") changeRunNumName();
            FormReportType = fromreporttype;

            lstSearch.Tag = sType;
            lblImportPEPPOL.Visible = false;
            // "EO" lists use the hiding overload, so the history, control and import buttons stay
            // hidden.
            if (sType == "EO")
                InitialiseButtonControls(false);
            else
                InitialiseButtonControls(bShowHistory, bShowGL, bEnableCopy, bShowCtrlSetting);

            // The Peppol label shows for IV, SI, CN, SC and EO only when Peppol is ready. It reads
            // "Peppol Status" for IV and CN.
            if (sImportType == "IV" || sImportType == "SI" || sImportType == "CN" || sImportType == "SC" || sImportType == "EO")
            {
                lblImportPEPPOL.Visible = JALRABEX.Utility.CurrentAccess.isPeppolReady;
                if (sImportType == "IV" || sImportType == "CN")
                    lblImportPEPPOL.Text = "Peppol Status";
            }

            // RO, PC and BP need their own add-on to show Import. IV, SI, CN and DN show it if
            // either of two add-ons is present, or for any account type other than Customer. All
            // other types hide it.
            if(sImportType == "RO" && Utility.JALRABEXUtility.ValidateAddon("IMP_RO_E1"))
                btnImport.Visible = true;
            else if (sImportType == "PC" && Utility.JALRABEXUtility.ValidateAddon("IMP_PC_E1"))
                btnImport.Visible = true;
            else if (sImportType == "BP" && Utility.JALRABEXUtility.ValidateAddon("IMP_BP_CV"))
                btnImport.Visible = true;
            else if (sImportType == "IV" || sImportType == "SI" || sImportType == "CN" || sImportType == "DN")
            {
                if (Utility.JALRABEXUtility.ValidateAddon("IMP_GL_AL"))
                    btnImport.Visible = true;
                else if (Utility.JALRABEXUtility.ValidateAddon("IMP_IV_BK"))
                    btnImport.Visible = true;
                else if (Utility.CurrentAccess.norsavexAccType != Utility.CurrentAccess.NorsaVexAccountType.Customer)
                    btnImport.Visible = true;
                else
                    btnImport.Visible = false;
            }
            else
                btnImport.Visible = false;

            // Normal and Custom reports print directly, unless document preview is disabled and
            // the user lacks the print right, which gives Preview. Every other report type
            // disables preview.
            if (FormReportType == FormReportTypeEnum.Custom || FormReportType == FormReportTypeEnum.Normal)
            {
                if (Utility.CurrentAccess.isDocumentPreviewDisabled)
                {
                    if (FormRight.Printable)
                        ReportPreviewType = ReportPreviewTypeEnum.Print;

                    else
                        ReportPreviewType = ReportPreviewTypeEnum.Preview;
                }
                else
                    ReportPreviewType = ReportPreviewTypeEnum.Print;
            }
            else
                ReportPreviewType = ReportPreviewTypeEnum.Disabled;

            if (sReport == "QO" || sReport == "DO" || sReport == "IV" || sReport == "DN" || sReport == "CN" || sReport == "RV" || sReport == "PI" || sReport == "PO" || sReport == "RO" || sReport == "SI" || sReport == "SD" || sReport == "SC" || sReport == "PV")
                btnPrintEnv.Visible = true;
            else
                btnPrintEnv.Visible = false;

            // For a BP run type, the run button is moved to sit 10 pixels above the undo button.
            if (sRunType == "BP")
                btnRun.Location = new Point(btnUndo.Left, btnUndo.Top - 10 - btnRun.Height);

            // An empty sReport leaves the viewer unchanged. For Normal reports, "IV" gives the
            // path Reports\IV.rdlc under the bin folder.
            if (sReport != "")
            {
                switch (FormReportType)
                {
                    case FormReportTypeEnum.Normal:
                        if (!reportViewer.IsDisposed)
                            reportViewer.LocalReport.ReportPath = Utility.CurrentAccess.sBinPath + "\\Reports\\" + sReport + ".rdlc";
                        break;

                    case FormReportTypeEnum.Custom:
                        reportViewer.setDocType(sReport, this);
                        break;

                    case FormReportTypeEnum.None:
                        if (!reportViewer.IsDisposed)
                            reportViewer.Visible = false;
                        break;

                    default:
                        break;
                }
            }
            InitaliseGridList(sType);
        }
        /// <summary>
        /// The control-settings button appears only for template users, and only when requested.
        /// Both import buttons are hidden for the Customer account type. The GL and copy choices
        /// are only stored in fields here.
        /// </summary>
        protected void InitialiseButtonControls(bool bShowHistory, bool bShowGL, bool bEnableCopy, bool bShowCtrlSetting)
        {
            if (bShowCtrlSetting)
                btnControl.Visible = Utility.CurrentAccess.isTemplateUser;
            else
                btnControl.Visible = false;


            chkHistory.Visible = bShowHistory;
            btnImportAll.Visible = Utility.CurrentAccess.norsavexAccType != Utility.CurrentAccess.NorsaVexAccountType.Customer;
            btnImportSingle.Visible = Utility.CurrentAccess.norsavexAccType != Utility.CurrentAccess.NorsaVexAccountType.Customer;
            bShowGLBtn = bShowGL;
            bEnableCopyBtn = bEnableCopy;
        }

        /// <summary>
        /// The argument is not read. This overload always hides the same five controls.
        /// </summary>
        protected void InitialiseButtonControls(bool bhide)
        {
            btnControl.Visible = false;
            chkHistory.Visible = false;
            btnImport.Visible = false;
            btnImportSingle.Visible = false;
            btnImportAll.Visible = false;
        }

        #endregion
        #region utility

        //! Variable declaration for permanent use.
        private Point ptOriginal = new Point(0, 0);

        private Utility.frmBPDetail frmBPdetail = null;

        private DataSet dsControlType;

        private string sRunType;

        private FormReportTypeEnum FormReportType;

        /// <summary>
        /// Set in Load from the user rights for this form Name.
        /// </summary>
        private cUserRights.Right FormRight;

        /// <summary>
        /// When set, it is closed along with this form on every path that lets the form close.
        /// </summary>
        private frmUI.frmDocuEditorNew frmEditor;

        private Point LastLocation;

        private string sTempRpt;

        private DataSet sTempds;

        private string sTempSource;

        private string sTempLayout;

        private ReportParameter[] sTempP;

        public EventHandler ehRefresh;
        public EventHandler ehOpen;
        public EventHandler ehSort;
        public EventHandler ehEnvelope;
        public EventHandler ehHideJob;
        public EventHandler ehShowJob;

        #endregion

        #region  Document Report Printing

        //! Below variable is used to turn on / off the Preview Feature if the grid list is empty.
        private bool bPreview = false;

        private FormReadOnlyEnum enumFormReadOnlyEnum = FormReadOnlyEnum.No;

        private ReportPreviewTypeEnum enumReportPreviewTypeEnum = ReportPreviewTypeEnum.Print;

        private FormValueChangeEnum enumFormValueChange = FormValueChangeEnum.No;

        private FormDisplayEnum enumFormDisplay = FormDisplayEnum.Yes;

        private ReportRenderingEnum enumReportRendering = ReportRenderingEnum.No;

        private ImportingEnum enumImporting = ImportingEnum.No;

        private ImportingAllEnum enumImportingAll = ImportingAllEnum.No;

        /// <summary>
        /// Starts in Normal, the state the preview timer waits for.
        /// </summary>
        private FormStateEnum enumFormState = FormStateEnum.Normal;


        private bool mIsExportCompleted = false;
        private string mSavingPath = string.Empty;
        public bool IsRenderComplete = false;

        //! Variable declaration.
        private bool bShowGLBtn = false;
        private bool bEnableCopyBtn = false;
        private bool bMultiRunNo = false;
        public bool bRecreateReport = false;
        protected bool bDrillDown = false;
        protected bool bDeleteRefresh = false;

        //! Variable declaration for permit use
        public string sImportType = "";

        #endregion


        #region History Listing

        #region Declaration

        private string sDisplayString;

        /// <summary>
        /// Default text kept until a derived form sets UpdateString.
        /// </summary>
        private string sUpdateString = "***Nothing***";

        private int iCurrentId = 0;


        private string sCurrentDocu = "";


        private int iLastId = 0;

        private int iTranId = 0;

        private string sLastCode = "";

        private string sRunName = "";

        private bool bEnableNewBtn = true;

        private string sPrintProperties = "";
        /// <summary>
        /// Filled in Load.
        /// </summary>
        private List<string> keys = new List<string>();

        #endregion
        #endregion


    }
}
