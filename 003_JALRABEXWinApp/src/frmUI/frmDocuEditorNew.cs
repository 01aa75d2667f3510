/*
 * Hosts a layout editor for document printouts, in which controls are placed on header, body and
 * footer panels inside a paper panel and edited through a property grid and a field tree. The
 * constructors record which layout to open (own code, or a copy source when the code is empty),
 * together with the owner to notify when the form closes. Form_Load runs FormInit first to create
 * the data object, the unit converter and the shared lists. It then builds the extra SOA
 * containers when needed, and either shows a blank layout or reads one through FormShow. Static
 * properties raise a shared notification, and HandleGlobalPropertyChanged passes it to
 * CheckPropertyChangeValue, which resizes panels, sets z-order, or runs paste, delete and group
 * commands.
 */
namespace JALRABEX.WinApp.frmUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Xml;
    using JALRABEX.Utility;
    using JALRABEX.BusinessLayer;
    using System.ComponentModel;

    using Microsoft.Reporting.WinForms;

    using System.Windows.Forms.VisualStyles;


    public partial class frmDocuEditorNew : ccForm
    {
        /// <summary>
        /// Opened from the document setting screen: ucSet and frm are notified when the form
        /// closes, and the three flags control customizing, auto-saving and user edits. An empty
        /// sCode marks a new layout, so the title shows "New" and the button reads "Save"; any
        /// other code shows that code and "Update".
        /// </summary>
        public frmDocuEditorNew(string sType, string sTitle, string sCode, string sCopyCompany, string sCopyType, string sCopyCode, ucDocuSetting ucSet, frmDocumentSetting frm, bool isAllowCustomize, bool isAutoSave, bool isUserEdit)
        {
            InitializeComponent();
            this.Text = "Document Setting - " + sTitle + " [" + (sCode == "" ? "New" : sCode) + "]";
            this.sTitle = sTitle;
            this.sType = sType;
            // gLayoutType is static, so every open editor shares it and the value set by the most
            // recently constructed editor is the one seen.
            JALRABEX.Utility.GlobalEditorValue.gLayoutType = sType;
            this.sCode = sCode;
            isNew = sCode == "";
            this.sCopyCompany = sCopyCompany;
            this.sCopyType = sCopyType;
            this.sCopyCode = sCopyCode;
            this.ucSet = ucSet;
            frmSetting = frm;
            frmBase = null;
            this.isAllowCustomize = isAllowCustomize;
            this.isAutoSave = isAutoSave;
            this.isUserEdit = isUserEdit;
            btnSave.Text = sCode == "" ? "Save" : "Update";
        }

        /// <summary>
        /// Opened from a JALRABEXFormBase: there is no settings control or dialog to notify,
        /// customizing is always allowed and auto-save is off. The owner's ReportRefresh is called
        /// when the form is closing.
        /// </summary>
        public frmDocuEditorNew(string sType, string sTitle, string sCode, string sCopyCompany, string sCopyType, string sCopyCode, JALRABEXFormBase frm, bool isUserEdit)
        {
            InitializeComponent();
            this.Text = "Document Setting - " + sTitle + " [" + (sCode == "" ? "New" : sCode) + "]";
            this.sTitle = sTitle;
            this.sType = sType;
            JALRABEX.Utility.GlobalEditorValue.gLayoutType = sType;
            this.sCode = sCode;
            isNew = sCode == "";
            this.sCopyCompany = sCopyCompany;
            this.sCopyType = sCopyType;
            this.sCopyCode = sCopyCode;
            ucSet = null;
            frmSetting = null;
            frmBase = frm;
            isAllowCustomize = true;
            isAutoSave = false;
            this.isUserEdit = isUserEdit;
            btnSave.Text = sCode == "" ? "Save" : "Update"; 
        }


        #region Variable Declaration

        private JALRABEX.BusinessLayer.DocuLayout BOlayout;
        private string sType;
        private string sTitle;
        private string sCode;
        private string sCopyCompany;
        private string sCopyType;
        private string sCopyCode;
        /// <summary>
        /// Set from sCode in the constructor; FormShow uses it to choose between reading the copy
        /// source and reading the layout's own code.
        /// </summary>
        private bool isNew = false;
        private bool isNoBody = false;
        /// <summary>
        /// True only when the paper type is "CUSTOM2" (set in FormClear and FormShow); Form_Load
        /// uses it to enable Save, Delete and the whole paper panel.
        /// </summary>
        private bool isAllowEdit = false;
        private bool isAutoSave = false;
        private bool isUserEdit = false;
        /// <summary>
        /// Passed unchanged to frmBase.ReportRefresh when the form is closing.
        /// </summary>
        private bool bRefreshReport = false;
        private string mParentNodeName = string.Empty;
        private JALRABEX.Utility.ucDocuSetting ucSet;
        List<ReportDataGridViewTextBox> mCheckControlList = new List<ReportDataGridViewTextBox>();
        private frmDocumentSetting frmSetting;
        private JALRABEXFormBase frmBase;
        private bool isAllowCustomize;
        /// <summary>
        /// Converts overflow pixels to millimetres when header or footer heights grow in
        /// CheckPropertyChangeValue.
        /// </summary>
        private Unit mUnit;
        /// <summary>
        /// Read by BindPaperSize, one entry per node's Name attribute, so it has to be filled
        /// before BindPaperSize runs.
        /// </summary>
        private XmlNodeList mPaperSizeNodeList;

        /// <summary>
        /// Static lists shared by every editor instance and recreated in FormInit;
        /// TempSelectedControls is what the "PasteString" command pastes.
        /// </summary>
        public static List<Control> SelectedControls;
        public static List<Control> TempSelectedControls;

        /// <summary>
        /// FormInit sets this to an unnamed placeholder Control, so CheckPropertyChangeValue can
        /// read its Name before anything is selected; a blank name skips the property grid and
        /// z-order work.
        /// </summary>
        public static  Control mSelectedControl;
        private TreeNode mSelectedNode;
        private decimal mBodyHeight;
        public static ImageList mContextImageList;
        private string mSOAMetaBody;
        private Control ActivePanel;
        private PaperSize mPaperSize;
        public static string mRefreshLyoutString;
        public static string mCommandString;

        List<string> lstValue;

        DataTable mDataTable;
        public static List<JALRABEXListItemString> l_DocumentImageList;
        public static List<JALRABEXListItemString> l_BodyList;
        public static List<Paper> l_PaperSizeList;

        #region SOA

        /// <summary>
        /// The SOA containers are configured and parented only in Form_Load, and only when sType is
        /// "SOA"; for other types they are never placed on the form.
        /// </summary>
        SplitContainer splSOAHeader = new SplitContainer();
        SplitContainer splSOAFooter = new SplitContainer();
        Panel pnlSOAHeader = new Panel();

        decimal l_ReportHeaderHeight = 0;
        decimal l_ReportFooterHeight = 0;

        #endregion SOA

        bool mIsMouseMoveDataGridSize = true;

        public bool mIsNeedPreview = false;

        public bool mIsErrorOccur = false;

        bool mIsLoadingBody = false;

        int mDGViewColIndex = 0;

        int mDGViewRowIndex = 0;

        bool mIsBinding = false;

        bool mIsFirtTime = true;

        Color mHeaderColor = Color.PaleGoldenrod;
        Color mDetailsColor = Color.YellowGreen;
        Color mFooterColor = Color.BurlyWood;

        bool mIsLoadPaint = true;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private Button btnSave;
        private Button btnUndo;
        private Button btnPreview;
        private Button btnDelete;
        private ccCheckBox chkHide;
        private Button btnProperties;
        private Panel pnlPaper;
        private SplitContainer splInnerCotainer;
        private Panel pnlHeader;
        private SplitContainer splInnerContainer2;
        private Panel pnlBody;
        private Panel pnlFooter;
        private PropertyGrid propGrid;
        private ReportPanel rptPanel;
        private ReportTreeView trvFields;
        private ImageList imgList;
        private DataGridView dgvView;
        private ContextMenuStrip cmsCtrl;
        private ToolStripMenuItem tsmnuAdd;
        private ToolStripMenuItem tsmnuText;
        private ToolStripMenuItem tsmnuImage;
        private ToolStripMenuItem tsmnuLine;
        private ToolStripMenuItem tsmnuTemplate;
        private ToolStripMenuItem tsmnuDelete;
        private TreeView trvControlList;
        private GroupBox grbControlList;
        private ImageList imgContextList;
        private SplitContainer splToolList;
        private SplitContainer splPropertyList;
        private Button btnFTemplateSave;
        private Button btnHTemplateSave;
        private ComboBox cboZoom;
        private Timer timerWindow;
        private Button btnH2TemplateSave;

        #endregion

        #region GlobalValueChange

        /// <summary>
        /// Setting the name arms mIsOnGlobalChangeFirst and raises the shared notification, which
        /// ends in CheckPropertyChangeValue("SelectedControlName").
        /// </summary>
        public static string SelectedControlName
        {
            get { return mSelectedControlName; }
            set
            {
                mSelectedControlName = value;
                mIsOnGlobalChangeFirst = true;
                OnGlobalPropertyChanged("SelectedControlName");
            }
        }

        /// <summary>
        /// Setting this arms the flag and raises "RefreshLyoutString", which grows the header or
        /// footer to fit controls that overflow them.
        /// </summary>
        public static string RefreshLyoutString
        {
            get { return mRefreshLyoutString; }
            set
            {
                mRefreshLyoutString = value;
                mIsOnGlobalChangeFirst = true;
                OnGlobalPropertyChanged("RefreshLyoutString");
            }
        }

        /// <summary>
        /// Unlike the two setters above, this one raises no notification; it only stores the value
        /// and arms mIsOnGlobalChangeFirst.
        /// </summary>
        public static string CommandString
        {
            get { return mCommandString; }
            set
            {
                mCommandString = value;
                mIsOnGlobalChangeFirst = true;
            }
        }

        /// <summary>
        /// Raises the static GlobalPropertyChanged event with typeof(frmDocuEditor) as the sender;
        /// each editor subscribed in FormInit receives the property name.
        /// </summary>
        private static void OnGlobalPropertyChanged(string propertyName)
        {
            GlobalPropertyChanged(typeof(frmDocuEditor), new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The static flag is cleared before dispatch, so when several editors are subscribed only
        /// the first handler to run after a setter acts on it. Exceptions from the command are
        /// caught and dropped, so they never reach the setter's caller.
        /// </summary>
        private void HandleGlobalPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (mIsOnGlobalChangeFirst)
                {
                    mIsOnGlobalChangeFirst = false;
                    CheckPropertyChangeValue(e.PropertyName);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Dispatches on the notification name; names that match no branch are ignored.
        /// </summary>
        private void CheckPropertyChangeValue(string aCommandString)
        {
            if (aCommandString == "SelectedControlName")
            {
                if (!string.IsNullOrEmpty(mSelectedControl.Name))
                {
                    propGrid.SelectedObject = mSelectedControl;

                    // Every ReportImage in the header and footer other than the selected control
                    // gets child index max ZIndex + 1. In WinForms, child index 0 is drawn on top,
                    // so a larger index pushes the images behind the other report controls. The
                    // maximum comes from the selected control's own parent but is applied to both
                    // panels.
                    int iMaxIndex = GetMaxZIndex(mSelectedControl);
                    foreach (Control z in pnlHeader.Controls)
                    {
                        if (z.GetType() == typeof(ReportImage))
                        {
                            if (z != mSelectedControl)
                            {
                                z.Parent.Controls.SetChildIndex(z, iMaxIndex + 1);
                            }
                        }
                    }

                    foreach (Control z in pnlFooter.Controls)
                    {
                        if (z.GetType() == typeof(ReportImage))
                        {
                            if (z != mSelectedControl)
                            {
                                z.Parent.Controls.SetChildIndex(z, iMaxIndex + 1);
                            }
                        }
                    }
                }
                
                // Panels are repainted only when at most one control is selected.
                if (mSelectControlCount <= 1)
                {
                    pnlHeader.Invalidate();
                    pnlFooter.Invalidate();
                    pnlBody.Invalidate();
                }
            }
            else if (aCommandString == "RefreshLyoutString")
            {
                // For each header control whose bottom lies past the panel, the overflow in pixels
                // is converted to millimetres and added to HeaderHeight, minus 0.2 and rounded to
                // 5 decimals. This happens only if header plus footer would still be below the
                // paper height. Example: header 30, footer 20, height 297 and an overflow of 2.5
                // mm gives 32.3. RefreshLayout runs even when the growth is refused.
                foreach (Control z in pnlHeader.Controls)
                {
                    if (z.Location.Y + z.Height > pnlHeader.Height)
                    {
                        int iValue = z.Location.Y + z.Height - pnlHeader.Height;
                        PaperSize pnl = ((PaperSize)pnlPaper.Tag);
                        if (Math.Round(pnl.HeaderHeight + mUnit.UnitConvertTo(iValue, UnitTypes.Px, UnitTypes.Mm).Value, 5) + pnl.FooterHeight < pnl.Height)
                        {
                            pnl.HeaderHeight = Math.Round(pnl.HeaderHeight + mUnit.UnitConvertTo(iValue, UnitTypes.Px, UnitTypes.Mm).Value - ((decimal)0.2), 5);
                        }
                        RefreshLayout("pnlPaper");
                    }
                }

                // Same growth for the footer, but rounded to 2 decimals and without the 0.2
                // deduction. Example: footer 20 plus 1.234 mm of overflow becomes 21.23, if the
                // sum with the header stays below the paper height.
                foreach (Control z in pnlFooter.Controls)
                {
                    if (z.Location.Y + z.Height > pnlFooter.Height)
                    {
                        int iValue = z.Location.Y + z.Height - pnlFooter.Height;
                        PaperSize pnl = ((PaperSize)pnlPaper.Tag);
                       
                        if (Math.Round(pnl.FooterHeight + mUnit.UnitConvertTo(iValue, UnitTypes.Px, UnitTypes.Mm).Value, 2) + pnl.HeaderHeight < pnl.Height)
                        {
                            pnl.FooterHeight = Math.Round(pnl.FooterHeight + mUnit.UnitConvertTo(iValue, UnitTypes.Px, UnitTypes.Mm).Value, 2);
                        }
                        RefreshLayout("pnlPaper");
                    }
                }
            }
            else if (aCommandString == "PasteString")
            {
                MakePaste(TempSelectedControls);
            }
            else if (aCommandString == "DeleteString")
            {
                MakeDelete();
            }
            else if (aCommandString == "GroupString")
            {
                MakeGroup();
            }
            else if (aCommandString == "UngroupString")
            {
                MakeUnGroup();
            }
            else if (aCommandString == "SetMultiControlSelection")
            {
                SetMultiControlSelectProperty();
            }
            else if (aCommandString == "RefreshPropGrid")
            {
                propGrid.Refresh();
            }
            else if (aCommandString == "ControlSize")
            {
                propGrid.Refresh();
            }

        }

        /// <summary>
        /// Returns the highest ZIndex among the selected control's siblings of exactly
        /// ReportTextBox, ReportLabel, ReportLine or ReportImage; subclasses and other controls are
        /// ignored. The result is 0 when none has a positive ZIndex. Example: siblings with ZIndex
        /// 2 and 5 plus a plain Panel give 5. The control must have a parent.
        /// </summary>
        public static int GetMaxZIndex(Control aSelectedControl)
        {
            int iMax = 0;
            foreach (Control z in aSelectedControl.Parent.Controls)
            {
                if (z.GetType() == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)z).ZIndex > iMax)
                        iMax = ((ReportTextBox)z).ZIndex;
                }
                else if (z.GetType() == typeof(ReportLabel))
                {
                    if (((ReportLabel)z).ZIndex > iMax)
                        iMax = ((ReportLabel)z).ZIndex;
                }
                else if (z.GetType() == typeof(ReportLine))
                {
                    if (((ReportLine)z).ZIndex > iMax)
                        iMax = ((ReportLine)z).ZIndex;
                }
                else if (z.GetType() == typeof(ReportImage))
                {
                    if (((ReportImage)z).ZIndex > iMax)
                        iMax = ((ReportImage)z).ZIndex;
                }
            }
            return iMax;
        }

        /// <summary>
        /// Same search as the overload above, over a panel's direct children: exact report types
        /// only, and 0 when none has a positive ZIndex.
        /// </summary>
        public static int GetMaxZIndex(Panel aPanel)
        {
            int iMax = 0;
            foreach (Control z in aPanel.Controls)
            {
                if (z.GetType() == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)z).ZIndex > iMax)
                        iMax = ((ReportTextBox)z).ZIndex;
                }
                else if (z.GetType() == typeof(ReportLabel))
                {
                    if (((ReportLabel)z).ZIndex > iMax)
                        iMax = ((ReportLabel)z).ZIndex;
                }
                else if (z.GetType() == typeof(ReportLine))
                {
                    if (((ReportLine)z).ZIndex > iMax)
                        iMax = ((ReportLine)z).ZIndex;
                }
                else if (z.GetType() == typeof(ReportImage))
                {
                    if (((ReportImage)z).ZIndex > iMax)
                        iMax = ((ReportImage)z).ZIndex;
                }
            }
            return iMax;
        }


        #endregion

        #region Form Control Event

        /// <summary>
        /// FormInit must run first because it creates BOlayout, mUnit, mPaperSize and the event
        /// subscription that every later step relies on. The four document image globals are
        /// emptied so values from an earlier editor don't carry over.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.FormInit();
            GlobalEditorValue.GDocumentImage1 = string.Empty;
            GlobalEditorValue.GDocumentImage2 = string.Empty;
            GlobalEditorValue.GDocumentImage3 = string.Empty;
            GlobalEditorValue.GDocumentImage4 = string.Empty;

            // For SOA the header panel moves into Panel1 of a horizontal splitter whose Panel2
            // holds an extra header panel. The footer moves into Panel2 of a second splitter whose
            // Panel1 shows an "Ageing Analysis" placeholder. The header splitter fixes Panel1 and
            // the footer splitter fixes Panel2, so a resize goes to the other part.
            if (sType == "SOA")
            {
                // 
                // splSOAHeader
                // 
                splSOAHeader.BackColor = Color.Gray;
                splSOAHeader.Dock = DockStyle.Fill;
                splSOAHeader.FixedPanel = FixedPanel.Panel1;
                splSOAHeader.Location = new Point(0, 0);
                splSOAHeader.Name = "splSOAHeader";
                splSOAHeader.Orientation = Orientation.Horizontal;
                splSOAHeader.Panel2.Controls.Add(pnlSOAHeader);
                splSOAHeader.Size = new Size(568, 81);
                splSOAHeader.SplitterDistance = 52;
                splSOAHeader.TabIndex = 0;
                // Zero minimum sizes let either side of the header splitter be dragged to nothing.
                splSOAHeader.Panel1MinSize = 0;
                splSOAHeader.Panel2MinSize = 0;
                splSOAHeader.SplitterMoved += new SplitterEventHandler(splSOAHeader_SplitterMoved);
                splSOAHeader.MouseDown += new MouseEventHandler(splSOAHeader_MouseDown);
                splSOAHeader.MouseMove += new MouseEventHandler(splSOAHeader_MouseMove);
                splSOAHeader.MouseUp += new MouseEventHandler(splSOAHeader_MouseUp);
                // 
                // pnlSOAHeader
                // 
                pnlSOAHeader.AllowDrop = true;
                pnlSOAHeader.BackColor = Color.White;
                pnlSOAHeader.Dock = DockStyle.Fill;
                pnlSOAHeader.Location = new Point(0, 0);
                pnlSOAHeader.Name = "pnlSOAHeader";
                pnlSOAHeader.Size = new Size(568, 25);
                pnlSOAHeader.TabIndex = 0;
                pnlSOAHeader.DragDrop += new DragEventHandler(pnlSOAHeader_DragDrop);
                pnlSOAHeader.DragEnter += new DragEventHandler(pnlSOAHeader_DragEnter);
                pnlSOAHeader.MouseClick += new MouseEventHandler(pnlSOAHeader_MouseClick);
                // 
                // splSOAFooter
                // 
                splSOAFooter.Dock = DockStyle.Fill;
                splSOAFooter.FixedPanel = FixedPanel.Panel2;
                splSOAFooter.Location = new Point(0, 0);
                splSOAFooter.Name = "splSOAFooter";
                splSOAFooter.Orientation = Orientation.Horizontal;
                splSOAFooter.Panel1.BackColor = SystemColors.Control;
                splSOAFooter.Panel1.Click += new EventHandler(splSOAFooter_Panel1_Click);
                splSOAFooter.Size = new Size(568, 272);
                splSOAFooter.SplitterDistance = 25;
                splSOAFooter.TabIndex = 0;
                splSOAFooter.MouseDown += new MouseEventHandler(splSOAFooter_MouseDown);
                splSOAFooter.MouseMove += new MouseEventHandler(splSOAFooter_MouseMove);
                splSOAFooter.MouseUp += new MouseEventHandler(splSOAFooter_MouseUp);

                splSOAFooter.Parent = splInnerContainer2.Panel2;
                pnlFooter.Parent = splSOAFooter.Panel2;
                splSOAFooter.Enabled = true;
                splSOAFooter.Visible = true;

                splSOAHeader.Parent = splInnerCotainer.Panel1;
                pnlHeader.Parent = splSOAHeader.Panel1;
                pnlSOAHeader.Enabled = true;
                pnlSOAHeader.Visible = true;

                Label lblTemp = new Label();
                lblTemp.Text = "Ageing Analysis";
                lblTemp.Dock = DockStyle.Fill;
                lblTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                splSOAFooter.Panel1.Controls.Add(lblTemp);

                // The label fills the panel and takes its clicks, so it gets the same click
                // handler as the panel.
                lblTemp.Click += new EventHandler(splSOAFooter_Panel1_Click);
            }

            // Loaded here with the BodyColumns of the fresh PaperSize from FormInit; FormShow
            // loads it again once the stored body is known.
            ConvertEditorValue.LoadNameValeListTable(sType, mPaperSize.BodyColumns);
            GlobalEditorValue.mIsNewLayout = true;
            LoadPaperSize();
            // BindPaperSize iterates mPaperSizeNodeList, so it has to follow LoadPaperSize.
            BindPaperSize();
            ShowTree();
            // A blank layout is shown only when the layout is new and has no copy source;
            // otherwise FormShow reads either the existing layout or the layout being copied.
            if (isNew && sCopyCode == "")
            {
                FormClear();
                ShowBlankBody();
            }
            else
                FormShow();

            btnSave.Enabled = isAllowEdit;
            // Delete is offered only for an existing layout that can be edited.
            btnDelete.Enabled = isAllowEdit && !isNew;
            this.Cursor = Cursors.Default;
            // Auto-save saves straight after loading, with a dummy sender, once the cursor has
            // been restored.
            if (isAutoSave)
                btnSave_Click(new object(), new EventArgs());

            // A disabled paper panel also blocks input to every control placed on it.
            pnlPaper.Enabled = isAllowEdit;
        }

        /// <summary>
        /// Notifies the settings dialog, and reloads the layout combo only when not auto-saving.
        /// </summary>
        private void frmDocuSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmSetting != null)
                frmSetting.CloseDialogForm();

            if (!isAutoSave)
            {
                if (ucSet != null)
                    ucSet.loadCboLayout();
            }

            //First We Need to dispose all Image Background.
            foreach (Control cp in pnlHeader.Controls)
            {
                if (cp.GetType() == typeof(ReportImage))
                {
                    if (cp.BackgroundImage != null)
                        cp.BackgroundImage.Dispose();
                }
            }
            foreach (Control cp in pnlFooter.Controls)
            {
                if (cp.GetType() == typeof(ReportImage))
                {
                    if (cp.BackgroundImage != null)
                        cp.BackgroundImage.Dispose();
                }
            }

            GlobalEditorValue.mIsNewLayout = false;

            // Unsubscribing matters because the event is static: without it the closed form would
            // stay reachable and keep receiving notifications.
            GlobalPropertyChanged -= HandleGlobalPropertyChanged;
        }

        private void frmDocuEditorNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs before FormClosed, so the owner is refreshed while this form still
            // exists.
            if (frmBase != null)
                frmBase.ReportRefresh(bRefreshReport);
        }

        #endregion

        #region Method

        /// <summary>
        /// Initial
        /// </summary>
        private void FormInit()
        {
            // The data object opened on the public connection; FormShow sets its key fields and
            // reads the stored layout through it.
            BOlayout = new DocuLayout(CurrentAccess.cnPublic);
            base.DisplayString = this.Text;

            // Update Body Combobox
            loadCboBody();

            DataTable dtbPic = CurrentAccess.buffer.bfCompanyPicture.Data;
            JALRABEXListItemString[] items = new JALRABEXListItemString[dtbPic.Rows.Count + 1];
            items[0] = new JALRABEXListItemString("", "None");
            int tempCounter = 1;
            foreach (DataRow row in dtbPic.Rows)
            {
                string sValue = "" + row["sPictureCode"];
                items[tempCounter] = new JALRABEXListItemString(sValue, sValue);
                tempCounter++;
            }

            BindDocumentImageList();

            // The list shows the percentages and carries the scale factors; index 2 selects 100%.
            List<KeyValuePair<string, double>> lst1 = new List<KeyValuePair<string, double>>();
            lst1.Add(new KeyValuePair<string, double>("50%", 0.5));
            lst1.Add(new KeyValuePair<string, double>("75%", 0.75));
            lst1.Add(new KeyValuePair<string, double>("100%", 1));
            lst1.Add(new KeyValuePair<string, double>("150%", 1.5));
            lst1.Add(new KeyValuePair<string, double>("200%", 2));
            lst1.Add(new KeyValuePair<string, double>("300%", 3));
            cboZoom.DisplayMember = "Key";
            cboZoom.ValueMember = "Value";
            cboZoom.DataSource = lst1;
            cboZoom.SelectedIndex = 2;

            this.Location = new Point(200, 0);
            mUnit = new Unit();
            mSelectedControl = new Control();

            lstValue = new List<string>();
            // Paired with the unsubscribe in frmDocuSetting_FormClosed.
            GlobalPropertyChanged += HandleGlobalPropertyChanged;
            mDataTable = new DataTable("ReportTable");
            SelectedControls = new List<Control>();
            TempSelectedControls = new List<Control>();
            

            mPaperSize = new PaperSize();
            mContextImageList = imgContextList;
            UnDoObject = new UnDoRedo();
            UnDoObject.EnableDisableUndoRedoFeature += new EventHandler(UnDoObject_EnableDisableUndoRedoFeature);
            // For SOA the second header template button takes the first one's place, and the first
            // shifts left by that button's width plus 3 px. Example: at x=500 with a width of 80,
            // H2 sits at 500 and H at 417. Other types hide the second button.
            if (sType == "SOA")
            {
                btnH2TemplateSave.Location = btnHTemplateSave.Location;
                btnHTemplateSave.Location = new Point(btnH2TemplateSave.Location.X - btnH2TemplateSave.Width - 3, btnH2TemplateSave.Location.Y);
            }
            else
                btnH2TemplateSave.Visible = false;
        }

        private void UnDoObject_EnableDisableUndoRedoFeature(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clear function is to set the main form from any info.
        /// </summary>
        private void FormClear()
        {
            // Resets the editor to a new "CUSTOM2" paper, which is therefore editable, with
            // BodyColumns "__CUSTOM__". FormShow also calls this before it loads stored values.
            mPaperSize = new PaperSize();
            mPaperSize.Type = "CUSTOM2";
            isAllowEdit = mPaperSize.Type == "CUSTOM2";

            chkHide.Checked = false;
            mPaperSize.BodyColumns = "__CUSTOM__";

            // Default properties XML (letterhead, items, A4) stored in btnProperties.Tag and shown
            // by displayProperties.
            string sProperties = "<Properties>" + Environment.NewLine;
            sProperties += "<Letterhead>True</Letterhead>" + Environment.NewLine;
            sProperties += "<Item>True</Item>" + Environment.NewLine;
            sProperties += "<Paper>A4</Paper>" + Environment.NewLine;
            sProperties += "</Properties>";

            btnProperties.Tag = sProperties;
            displayProperties();
            // Disposes the background of each image control in the header and footer; the controls
            // stay in their panels.
            foreach (Control cp in pnlHeader.Controls)
            {
                if (cp.GetType() == typeof(ReportImage))
                    cp.BackgroundImage.Dispose();
            }
            foreach (Control cp in pnlFooter.Controls)
            {
                if (cp.GetType() == typeof(ReportImage))
                    cp.BackgroundImage.Dispose();
            }

            LoadControlList(string.Empty);
        }

        /// <summary>
        /// Show data from DB.
        /// </summary>
        private void FormShow()
        {

            // Starts from the cleared state, so any field not set below keeps the FormClear
            // default.
            FormClear();
           
            // A new layout with a copy source reads the source's company, type and code; otherwise
            // the current company, this type and this code are read.
            if (isNew)
            {
                BOlayout.sCompanyCode = sCopyCompany;
                BOlayout.sDocuType = sCopyType;
                BOlayout.sLayoutCode = sCopyCode;
            }
            else
            {
                BOlayout.sCompanyCode = CurrentAccess.sCompanyCode;
                BOlayout.sDocuType = sType;
                BOlayout.sLayoutCode = sCode;
            }
            // Filters on the IX_DocuLayout key, opens, then reads the matching row into the BO
            // fields used below.
            BOlayout.WhereFilter = DocuLayout.WhereFilters.IX_DocuLayout;
            BOlayout.Open(false);



            BOlayout.Read();

            // A copy gets an empty code so it is saved as a new layout. An empty type or "CUSTOM"
            // becomes "CUSTOM2" and stays editable; any other stored type is kept and makes the
            // layout read-only through isAllowEdit.
            if (isNew)
                mPaperSize.Code = "";
            else
                mPaperSize.Code = BOlayout.sLayoutCode;
            mPaperSize.Name = BOlayout.sLayoutName;
            if (isNew)
                mPaperSize.Type = "CUSTOM2";
            else
            {
                if (BOlayout.sLayoutType == "")
                    mPaperSize.Type = "CUSTOM2";
                else
                {
                    if (BOlayout.sLayoutType == "CUSTOM")
                        mPaperSize.Type = "CUSTOM2";
                    else
                        mPaperSize.Type = BOlayout.sLayoutType;
                }
            }
            isAllowEdit = mPaperSize.Type == "CUSTOM2";

            if (isNew)
                chkHide.Checked = false;
            else
                chkHide.Checked = BOlayout.isLayoutHide;

            // Every "PIC" substring is removed, then two body codes are mapped to REFDESCAMT; for
            // example "ACCDESCAMTPIC" becomes "ACCDESCAMT" and then "REFDESCAMT".
            string body = BOlayout.sLayoutBody.Replace("PIC", "");
            if (body == "ACCDESCAMT" || body == "DOCUDESCAMT")
                body = "REFDESCAMT";

            mPaperSize.BodyColumns = body;

            // Reloaded now that the real body columns are known.
            ConvertEditorValue.LoadNameValeListTable(sType, mPaperSize.BodyColumns);
            string sMetaHeader = JALRABEXUtility.removePageNode("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>").Replace("cm\"", "\"").Replace("cm'", "'");
            string sMetaFooter = JALRABEXUtility.removePageNode("<PageFooter>" + BOlayout.sLayoutMetaFooter + "</PageFooter>").Replace("cm\"", "\"").Replace("cm'", "'");

            string sProperties = "<Properties>" + Environment.NewLine;
            sProperties += "<Letterhead>True</Letterhead>" + Environment.NewLine;
            sProperties += "<Item>True</Item>" + Environment.NewLine;
            sProperties += "<Paper>A4</Paper>" + Environment.NewLine;
            sProperties += "</Properties>";

            btnProperties.Tag = sProperties;
            displayProperties();

            // Header and footer are built before the body, then the control list is refilled and
            // the grid shows the PaperSize held in pnlPaper.Tag.
            this.ShowHeaderAndFooter();
            ShowBody();
            
            LoadControlList(string.Empty);
            propGrid.SelectedObject = ((PaperSize)pnlPaper.Tag);
        }

        /// <summary>
        /// The field tree takes one sixth of the form height and the control list group sits 2 px
        /// below it, 50 px taller. Example: a 600 px form gives a 100 px tree and a 150 px group.
        /// </summary>
        private void FillColorInformation()
        {
            int iValue = this.Height / 6;
            trvFields.Height = iValue;
            grbControlList.Location = new Point(trvFields.Location.X, trvFields.Location.Y + trvFields.Height + 2);
            grbControlList.Height = iValue + 50;
            
        }

        /// <summary>
        /// Rebuilds the static paper list with one entry per node's Name attribute, so each node
        /// must carry one, followed by "Custom" and "Custom2" as the last two entries.
        /// </summary>
        private void BindPaperSize()
        {
            l_PaperSizeList = new List<Paper>();
            foreach (XmlNode mChildNode in mPaperSizeNodeList)
            {
                Paper aPaper = new Paper();
                aPaper.sizevalue = mChildNode.Attributes["Name"].Value.ToString();
                l_PaperSizeList.Add(aPaper);
            }

            Paper aCustomPaper = new Paper();

            aCustomPaper.sizevalue = "Custom";
            l_PaperSizeList.Add(aCustomPaper);

            Paper aCustomPaper2 = new Paper();
            aCustomPaper2.sizevalue = "Custom2";
            l_PaperSizeList.Add(aCustomPaper2);
       }
        #endregion

    }
}
