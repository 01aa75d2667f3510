/*
 * Builds the document editor window and supplies two property-grid converters. InitializeComponent
 * places a gray scrolling paper panel holding header, body grid and footer areas in two nested
 * horizontal splitters, stacks the field tree, control tree and property grid in a right-hand
 * column, and wires their events to this form's handlers. The converters turn string properties
 * into drop-down lists filled from static lists on the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : Utility.ccForm
    {
        public static int mSelectControlCount = 0;
        public static List<Utility.JALRABEXListItemString> mParentListString = new List<Utility.JALRABEXListItemString>();
        private static bool mIsOnGlobalChangeFirst = false;

        private static string mSelectedControlName = string.Empty;

        public static UnDoRedo UnDoObject = null;

        /// <summary>
        /// Starting with an empty delegate means raising the event never meets a null invocation
        /// list, even with no subscribers.
        /// </summary>
        private static event PropertyChangedEventHandler GlobalPropertyChanged = delegate (object obj, PropertyChangedEventArgs arg) { };

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout is suspended on every container before its properties are set and resumed
        /// afterwards, so children are positioned once instead of after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocuEditorNew));
            this.btnSave = new Button();
            this.btnUndo = new Button();
            this.btnPreview = new Button();
            this.btnDelete = new Button();
            this.chkHide = new Utility.ccCheckBox();
            this.btnProperties = new Button();
            this.rptPanel = new Utility.ReportPanel();
            this.pnlPaper = new Panel();
            this.splInnerCotainer = new SplitContainer();
            this.pnlHeader = new Panel();
            this.splInnerContainer2 = new SplitContainer();
            this.pnlBody = new Panel();
            this.dgvView = new DataGridView();
            this.pnlFooter = new Panel();
            this.propGrid = new PropertyGrid();
            this.grbControlList = new GroupBox();
            this.trvControlList = new TreeView();
            this.trvFields = new Utility.ReportTreeView();
            this.imgList = new ImageList(this.components);
            this.cmsCtrl = new ContextMenuStrip(this.components);
            this.tsmnuAdd = new ToolStripMenuItem();
            this.tsmnuText = new ToolStripMenuItem();
            this.tsmnuImage = new ToolStripMenuItem();
            this.tsmnuLine = new ToolStripMenuItem();
            this.tsmnuTemplate = new ToolStripMenuItem();
            this.tsmnuDelete = new ToolStripMenuItem();
            this.imgContextList = new ImageList(this.components);
            this.splToolList = new SplitContainer();
            this.splPropertyList = new SplitContainer();
            this.btnFTemplateSave = new Button();
            this.btnHTemplateSave = new Button();
            this.cboZoom = new ComboBox();
            this.timerWindow = new System.Windows.Forms.Timer(this.components);
            this.btnH2TemplateSave = new Button();
            this.rptPanel.SuspendLayout();
            this.pnlPaper.SuspendLayout();
            ((ISupportInitialize)(this.splInnerCotainer)).BeginInit();
            this.splInnerCotainer.Panel1.SuspendLayout();
            this.splInnerCotainer.Panel2.SuspendLayout();
            this.splInnerCotainer.SuspendLayout();
            ((ISupportInitialize)(this.splInnerContainer2)).BeginInit();
            this.splInnerContainer2.Panel1.SuspendLayout();
            this.splInnerContainer2.Panel2.SuspendLayout();
            this.splInnerContainer2.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((ISupportInitialize)(this.dgvView)).BeginInit();
            this.grbControlList.SuspendLayout();
            this.cmsCtrl.SuspendLayout();
            ((ISupportInitialize)(this.splToolList)).BeginInit();
            this.splToolList.Panel1.SuspendLayout();
            this.splToolList.Panel2.SuspendLayout();
            this.splToolList.SuspendLayout();
            ((ISupportInitialize)(this.splPropertyList)).BeginInit();
            this.splPropertyList.Panel1.SuspendLayout();
            this.splPropertyList.Panel2.SuspendLayout();
            this.splPropertyList.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(495, 586);
            this.btnSave.Margin = new Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 80);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnUndo.Location = new Point(580, 586);
            this.btnUndo.Margin = new Padding(3, 5, 3, 5);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new Size(80, 80);
            this.btnUndo.TabIndex = 17;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new EventHandler(this.btnUndo_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPreview.Location = new Point(325, 586);
            this.btnPreview.Margin = new Padding(3, 5, 3, 5);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(80, 80);
            this.btnPreview.TabIndex = 14;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDelete.Location = new Point(410, 586);
            this.btnDelete.Margin = new Padding(3, 5, 3, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(80, 80);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // chkHide
            // 
            this.chkHide.AutoSize = true;
            this.chkHide.BackColor = Color.Transparent;
            this.chkHide.Location = new Point(604, 5);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new Size(68, 20);
            this.chkHide.TabIndex = 54;
            this.chkHide.Text = "Disable";
            this.chkHide.UseVisualStyleBackColor = false;
            this.chkHide.Visible = false;
            // 
            // btnProperties
            // 
            this.btnProperties.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnProperties.Location = new Point(240, 586);
            this.btnProperties.Margin = new Padding(3, 5, 3, 5);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new Size(80, 80);
            this.btnProperties.TabIndex = 13;
            this.btnProperties.Text = "Document Properties";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new EventHandler(this.btnProperties_Click);
            // 
            // rptPanel
            // 
            this.rptPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rptPanel.AutoScroll = true;
            this.rptPanel.BackColor = Color.Gray;
            this.rptPanel.Controls.Add(this.pnlPaper);
            this.rptPanel.Location = new Point(0, 0);
            this.rptPanel.Name = "rptPanel";
            this.rptPanel.Size = new Size(662, 584);
            this.rptPanel.TabIndex = 1027;
            // 
            // pnlPaper
            // 
            this.pnlPaper.AllowDrop = true;
            this.pnlPaper.BackColor = Color.LightGray;
            this.pnlPaper.Controls.Add(this.splInnerCotainer);
            this.pnlPaper.Location = new Point(0, 0);
            this.pnlPaper.Name = "pnlPaper";
            this.pnlPaper.Padding = new Padding(3);
            this.pnlPaper.Size = new Size(593, 453);
            this.pnlPaper.TabIndex = 1026;
            this.pnlPaper.Click += new EventHandler(this.pnlPaper_Click);
            // 
            // splInnerCotainer
            // 
            this.splInnerCotainer.AllowDrop = true;
            this.splInnerCotainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splInnerCotainer.Location = new Point(3, 3);
            this.splInnerCotainer.Name = "splInnerCotainer";
            this.splInnerCotainer.Orientation = Orientation.Horizontal;
            this.splInnerCotainer.Panel1.Controls.Add(this.pnlHeader);
            this.splInnerCotainer.Panel1MinSize = 0;
            this.splInnerCotainer.Panel2.Controls.Add(this.splInnerContainer2);
            this.splInnerCotainer.Panel2MinSize = 0;
            this.splInnerCotainer.Size = new Size(568, 400);
            this.splInnerCotainer.SplitterDistance = 81;
            this.splInnerCotainer.TabIndex = 1;
            this.splInnerCotainer.SplitterMoved += new SplitterEventHandler(this.splInnerCotainer_SplitterMoved);
            this.splInnerCotainer.MouseDown += new MouseEventHandler(this.splInnerCotainer_MouseDown);
            this.splInnerCotainer.MouseMove += new MouseEventHandler(this.splInnerCotainer_MouseMove);
            this.splInnerCotainer.MouseUp += new MouseEventHandler(this.splInnerCotainer_MouseUp);
            // 
            // pnlHeader
            // 
            this.pnlHeader.AllowDrop = true;
            this.pnlHeader.BackColor = Color.White;
            this.pnlHeader.Dock = DockStyle.Fill;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(568, 81);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.DragDrop += new DragEventHandler(this.pnlHeader_DragDrop);
            this.pnlHeader.DragEnter += new DragEventHandler(this.pnlHeader_DragEnter);
            this.pnlHeader.MouseClick += new MouseEventHandler(this.pnlHeader_MouseClick);
            // 
            // splInnerContainer2
            // 
            this.splInnerContainer2.AllowDrop = true;
            this.splInnerContainer2.FixedPanel = FixedPanel.Panel2;
            this.splInnerContainer2.IsSplitterFixed = true;
            this.splInnerContainer2.Location = new Point(0, 0);
            this.splInnerContainer2.Name = "splInnerContainer2";
            this.splInnerContainer2.Orientation = Orientation.Horizontal;
            this.splInnerContainer2.Panel1.Controls.Add(this.pnlBody);
            this.splInnerContainer2.Panel1MinSize = 0;
            this.splInnerContainer2.Panel2.Controls.Add(this.pnlFooter);
            this.splInnerContainer2.Panel2MinSize = 0;
            this.splInnerContainer2.Size = new Size(568, 296);
            this.splInnerContainer2.SplitterDistance = 20;
            this.splInnerContainer2.TabIndex = 0;
            this.splInnerContainer2.MouseDown += new MouseEventHandler(this.splInnerContainer2_MouseDown);
            this.splInnerContainer2.MouseMove += new MouseEventHandler(this.splInnerContainer2_MouseMove);
            this.splInnerContainer2.MouseUp += new MouseEventHandler(this.splInnerContainer2_MouseUp);
            // 
            // pnlBody
            // 
            this.pnlBody.AllowDrop = true;
            this.pnlBody.BackColor = Color.White;
            this.pnlBody.Controls.Add(this.dgvView);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new Size(568, 20);
            this.pnlBody.TabIndex = 0;
            // 
            // dgvView
            // 
            this.dgvView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.Dock = DockStyle.Fill;
            this.dgvView.Location = new Point(0, 0);
            this.dgvView.Name = "dgvView";
            this.dgvView.ScrollBars = ScrollBars.Vertical;
            this.dgvView.Size = new Size(568, 20);
            this.dgvView.TabIndex = 0;
            this.dgvView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvView_CellFormatting);
            this.dgvView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.dgvView_ColumnDisplayIndexChanged);
            this.dgvView.KeyDown += new KeyEventHandler(this.dgvView_KeyDown);
            // 
            // pnlFooter
            // 
            this.pnlFooter.AllowDrop = true;
            this.pnlFooter.BackColor = Color.White;
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Location = new Point(0, 0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Padding = new Padding(3);
            this.pnlFooter.Size = new Size(568, 272);
            this.pnlFooter.TabIndex = 0;
            this.pnlFooter.DragDrop += new DragEventHandler(this.pnlFooter_DragDrop);
            this.pnlFooter.DragEnter += new DragEventHandler(this.pnlFooter_DragEnter);
            this.pnlFooter.MouseClick += new MouseEventHandler(this.pnlFooter_MouseClick);
            // 
            // propGrid
            // 
            this.propGrid.Dock = DockStyle.Fill;
            this.propGrid.Location = new Point(0, 0);
            this.propGrid.Margin = new Padding(0);
            this.propGrid.Name = "propGrid";
            this.propGrid.PropertySort = PropertySort.Categorized;
            this.propGrid.Size = new Size(224, 340);
            this.propGrid.TabIndex = 0;
            this.propGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propGrid_PropertyValueChanged);
            this.propGrid.SelectedObjectsChanged += new EventHandler(this.propGrid_SelectedObjectsChanged);
            // 
            // grbControlList
            // 
            this.grbControlList.Controls.Add(this.trvControlList);
            this.grbControlList.Dock = DockStyle.Fill;
            this.grbControlList.Location = new Point(0, 0);
            this.grbControlList.Name = "grbControlList";
            this.grbControlList.Size = new Size(224, 151);
            this.grbControlList.TabIndex = 1032;
            this.grbControlList.TabStop = false;
            this.grbControlList.Text = "Controls List";
            // 
            // trvControlList
            // 
            this.trvControlList.Dock = DockStyle.Fill;
            this.trvControlList.HideSelection = false;
            this.trvControlList.Location = new Point(3, 19);
            this.trvControlList.Name = "trvControlList";
            this.trvControlList.Size = new Size(218, 129);
            this.trvControlList.TabIndex = 1031;
            this.trvControlList.AfterSelect += new TreeViewEventHandler(this.trvControlList_AfterSelect);
            this.trvControlList.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.trvControlList_NodeMouseClick);
            this.trvControlList.KeyDown += new KeyEventHandler(this.trvControlList_KeyDown);
            this.trvControlList.MouseDown += new MouseEventHandler(this.trvControlList_MouseDown);
            // 
            // trvFields
            // 
            this.trvFields.Dock = DockStyle.Fill;
            this.trvFields.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.trvFields.LineColor = Color.FromArgb(109, 109, 109);
            this.trvFields.Location = new Point(0, 0);
            this.trvFields.Name = "trvFields";
            this.trvFields.ShowLines = false;
            this.trvFields.ShowPlusMinus = false;
            this.trvFields.ShowRootLines = false;
            this.trvFields.Size = new Size(224, 132);
            this.trvFields.TabIndex = 1028;
            this.trvFields.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.trvFields_NodeMouseClick);
            this.trvFields.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.trvFields_NodeMouseDoubleClick);
            this.trvFields.MouseDown += new MouseEventHandler(this.trvFields_MouseDown);
            this.trvFields.MouseMove += new MouseEventHandler(this.trvFields_MouseMove);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = Color.Transparent;
            this.imgList.Images.SetKeyName(0, "RightArrow.jpg");
            this.imgList.Images.SetKeyName(1, "DownArrow.jpg");
            this.imgList.Images.SetKeyName(2, "Text.png");
            this.imgList.Images.SetKeyName(3, "Image.png");
            this.imgList.Images.SetKeyName(4, "HorizontalLine.jpg");
            this.imgList.Images.SetKeyName(5, "VerticalLine.jpg");
            this.imgList.Images.SetKeyName(6, "Label.png");
            this.imgList.Images.SetKeyName(7, "Template.png");
            // 
            // cmsCtrl
            // 
            this.cmsCtrl.Items.AddRange(new ToolStripItem[] {
                this.tsmnuAdd,
                this.tsmnuDelete});
            this.cmsCtrl.Name = "cmsCtrl";
            this.cmsCtrl.Size = new Size(108, 48);
            // 
            // tsmnuAdd
            // 
            this.tsmnuAdd.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmnuText,
                this.tsmnuImage,
                this.tsmnuLine,
                this.tsmnuTemplate});
            this.tsmnuAdd.Name = "tsmnuAdd";
            this.tsmnuAdd.Size = new Size(107, 22);
            this.tsmnuAdd.Text = "&Add";
            // 
            // tsmnuText
            // 
            this.tsmnuText.Name = "tsmnuText";
            this.tsmnuText.Size = new Size(124, 22);
            this.tsmnuText.Text = "&Text";
            // 
            // tsmnuImage
            // 
            this.tsmnuImage.Name = "tsmnuImage";
            this.tsmnuImage.Size = new Size(124, 22);
            this.tsmnuImage.Text = "&Image";
            // 
            // tsmnuLine
            // 
            this.tsmnuLine.Name = "tsmnuLine";
            this.tsmnuLine.Size = new Size(124, 22);
            this.tsmnuLine.Text = "&Line";
            // 
            // tsmnuTemplate
            // 
            this.tsmnuTemplate.Name = "tsmnuTemplate";
            this.tsmnuTemplate.Size = new Size(124, 22);
            this.tsmnuTemplate.Text = "&Template";
            // 
            // tsmnuDelete
            // 
            this.tsmnuDelete.Name = "tsmnuDelete";
            this.tsmnuDelete.Size = new Size(107, 22);
            this.tsmnuDelete.Text = "&Delete";
            // 
            // imgContextList
            // 
            this.imgContextList.ImageStream = ((ImageListStreamer)(resources.GetObject("imgContextList.ImageStream")));
            this.imgContextList.TransparentColor = Color.Transparent;
            this.imgContextList.Images.SetKeyName(0, "LeftAlign.png");
            this.imgContextList.Images.SetKeyName(1, "RightAlign.png");
            this.imgContextList.Images.SetKeyName(2, "TopAlign.png");
            this.imgContextList.Images.SetKeyName(3, "BottomAlign.png");
            this.imgContextList.Images.SetKeyName(4, "VerticalSpaceEqual16.png");
            this.imgContextList.Images.SetKeyName(5, "SameWidth.png");
            this.imgContextList.Images.SetKeyName(6, "SameHeight.png");
            // 
            // splToolList
            // 
            this.splToolList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.splToolList.BackColor = Color.LightGray;
            this.splToolList.BorderStyle = BorderStyle.Fixed3D;
            this.splToolList.Location = new Point(662, 24);
            this.splToolList.Name = "splToolList";
            this.splToolList.Orientation = Orientation.Horizontal;
            this.splToolList.Panel1.Controls.Add(this.trvFields);
            this.splToolList.Panel2.Controls.Add(this.splPropertyList);
            this.splToolList.Size = new Size(228, 643);
            this.splToolList.SplitterDistance = 136;
            this.splToolList.TabIndex = 1033;
            // 
            // splPropertyList
            // 
            this.splPropertyList.BackColor = Color.LightGray;
            this.splPropertyList.BorderStyle = BorderStyle.Fixed3D;
            this.splPropertyList.Dock = DockStyle.Fill;
            this.splPropertyList.Location = new Point(0, 0);
            this.splPropertyList.Name = "splPropertyList";
            this.splPropertyList.Orientation = Orientation.Horizontal;
            this.splPropertyList.Panel1.Controls.Add(this.grbControlList);
            this.splPropertyList.Panel2.Controls.Add(this.propGrid);
            this.splPropertyList.Size = new Size(228, 503);
            this.splPropertyList.SplitterDistance = 155;
            this.splPropertyList.TabIndex = 0;
            // 
            // btnFTemplateSave
            // 
            this.btnFTemplateSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnFTemplateSave.Location = new Point(154, 586);
            this.btnFTemplateSave.Margin = new Padding(3, 5, 3, 5);
            this.btnFTemplateSave.Name = "btnFTemplateSave";
            this.btnFTemplateSave.Size = new Size(80, 80);
            this.btnFTemplateSave.TabIndex = 13;
            this.btnFTemplateSave.Text = "Footer Template Save";
            this.btnFTemplateSave.UseVisualStyleBackColor = true;
            this.btnFTemplateSave.Click += new EventHandler(this.btnFTemplateSave_Click);
            // 
            // btnHTemplateSave
            // 
            this.btnHTemplateSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHTemplateSave.Location = new Point(68, 586);
            this.btnHTemplateSave.Margin = new Padding(3, 5, 3, 5);
            this.btnHTemplateSave.Name = "btnHTemplateSave";
            this.btnHTemplateSave.Size = new Size(80, 80);
            this.btnHTemplateSave.TabIndex = 13;
            this.btnHTemplateSave.Text = "Header Template Save";
            this.btnHTemplateSave.UseVisualStyleBackColor = true;
            this.btnHTemplateSave.Click += new EventHandler(this.btnHTemplateSave_Click);
            // 
            // cboZoom
            // 
            this.cboZoom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cboZoom.FormattingEnabled = true;
            this.cboZoom.Location = new Point(662, 0);
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.Size = new Size(227, 24);
            this.cboZoom.TabIndex = 1034;
            this.cboZoom.SelectedIndexChanged += new EventHandler(this.cboZoom_SelectedIndexChanged);
            this.cboZoom.KeyDown += new KeyEventHandler(this.cboZoom_KeyDown);
            // 
            // timerWindow
            // 
            this.timerWindow.Enabled = true;
            this.timerWindow.Tick += new EventHandler(this.timerWindow_Tick);
            // 
            // btnH2TemplateSave
            // 
            this.btnH2TemplateSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnH2TemplateSave.Location = new Point(-18, 586);
            this.btnH2TemplateSave.Margin = new Padding(3, 5, 3, 5);
            this.btnH2TemplateSave.Name = "btnH2TemplateSave";
            this.btnH2TemplateSave.Size = new Size(80, 80);
            this.btnH2TemplateSave.TabIndex = 1035;
            this.btnH2TemplateSave.Text = "Header2 Template Save";
            this.btnH2TemplateSave.UseVisualStyleBackColor = true;
            this.btnH2TemplateSave.Click += new EventHandler(this.btnH2TemplateSave_Click);
            // 
            // frmDocuEditorNew
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(889, 668);
            this.Controls.Add(this.btnH2TemplateSave);
            this.Controls.Add(this.cboZoom);
            this.Controls.Add(this.splToolList);
            this.Controls.Add(this.rptPanel);
            this.Controls.Add(this.btnHTemplateSave);
            this.Controls.Add(this.btnFTemplateSave);
            this.Controls.Add(this.btnProperties);
            this.Controls.Add(this.chkHide);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(625, 425);
            this.Name = "frmDocuEditorNew";
            this.ShowIcon = false;
            this.Text = "Document Setting";
            this.FormClosing += new FormClosingEventHandler(this.frmDocuEditorNew_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmDocuSetting_FormClosed);
            this.Load += new EventHandler(this.Form_Load);
            this.Shown += new EventHandler(this.frmDocuEditorNew_Shown);
            this.SizeChanged += new EventHandler(this.frmDocuEditorNew_SizeChanged);
            this.rptPanel.ResumeLayout(false);
            this.pnlPaper.ResumeLayout(false);
            this.splInnerCotainer.Panel1.ResumeLayout(false);
            this.splInnerCotainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splInnerCotainer)).EndInit();
            this.splInnerCotainer.ResumeLayout(false);
            this.splInnerContainer2.Panel1.ResumeLayout(false);
            this.splInnerContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splInnerContainer2)).EndInit();
            this.splInnerContainer2.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvView)).EndInit();
            this.grbControlList.ResumeLayout(false);
            this.cmsCtrl.ResumeLayout(false);
            this.splToolList.Panel1.ResumeLayout(false);
            this.splToolList.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splToolList)).EndInit();
            this.splToolList.ResumeLayout(false);
            this.splPropertyList.Panel1.ResumeLayout(false);
            this.splPropertyList.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splPropertyList)).EndInit();
            this.splPropertyList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Exclusive standard values make the property grid offer only the listed entries, with no
        /// free text.
        /// </summary>
        private class DocumentImageConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> _Values = new List<string>();

                // The list is read on each call, so later changes to it show up the next time the
                // drop-down opens.
                foreach (Utility.JALRABEXListItemString _Item in frmDocuEditorNew.l_DocumentImageList)
                    _Values.Add(_Item.Value);

                return new StandardValuesCollection(_Values);
            }
        }

        private partial class BodyConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> _Values = new List<string>();

                foreach (Utility.JALRABEXListItemString _Item in frmDocuEditorNew.l_BodyList)
                    _Values.Add(_Item.Value);

                return new StandardValuesCollection(_Values);
            }

            /// <summary>
            /// Accepting string sources lets text typed or pasted into the grid be converted back
            /// into the property value.
            /// </summary>
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                if (sourceType == typeof(string))
                    return true;
                else
                    return base.CanConvertFrom(context, sourceType);
            }
        }
    }
}
