using System;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptSysNew));
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnData = new System.Windows.Forms.Button();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.btnParameters = new JALRABEX.Utility.ccButton();
            this.btnQuery = new JALRABEX.Utility.ccButton();
            this.btnMenu = new JALRABEX.Utility.ccButton();
            this.rptPanel = new JALRABEX.Utility.ReportPanel();
            this.pnlPaper = new System.Windows.Forms.Panel();
            this.splInnerCotainer = new System.Windows.Forms.SplitContainer();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.splInnerContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.dgvView = new System.Windows.Forms.DataGridView();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.splToolList = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.trvFields = new JALRABEX.Utility.ReportTreeView();
            this.trvGroupList = new System.Windows.Forms.TreeView();
            this.splPropertyList = new System.Windows.Forms.SplitContainer();
            this.grbControlList = new System.Windows.Forms.GroupBox();
            this.trvControlList = new System.Windows.Forms.TreeView();
            this.propGrid = new System.Windows.Forms.PropertyGrid();
            this.imgContextList = new System.Windows.Forms.ImageList(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.cboZoom = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCode = new JALRABEX.Utility.ccButton();
            this.tpgDetail.SuspendLayout();
            this.rptPanel.SuspendLayout();
            this.pnlPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splInnerCotainer)).BeginInit();
            this.splInnerCotainer.Panel1.SuspendLayout();
            this.splInnerCotainer.Panel2.SuspendLayout();
            this.splInnerCotainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splInnerContainer2)).BeginInit();
            this.splInnerContainer2.Panel1.SuspendLayout();
            this.splInnerContainer2.Panel2.SuspendLayout();
            this.splInnerContainer2.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splToolList)).BeginInit();
            this.splToolList.Panel1.SuspendLayout();
            this.splToolList.Panel2.SuspendLayout();
            this.splToolList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPropertyList)).BeginInit();
            this.splPropertyList.Panel1.SuspendLayout();
            this.splPropertyList.Panel2.SuspendLayout();
            this.splPropertyList.SuspendLayout();
            this.grbControlList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.btnCode);
            this.tpgDetail.Controls.Add(this.btnExport);
            this.tpgDetail.Controls.Add(this.cboZoom);
            this.tpgDetail.Controls.Add(this.splToolList);
            this.tpgDetail.Controls.Add(this.rptPanel);
            this.tpgDetail.Controls.Add(this.btnMenu);
            this.tpgDetail.Controls.Add(this.btnQuery);
            this.tpgDetail.Controls.Add(this.btnParameters);
            this.tpgDetail.Controls.Add(this.btnData);
            this.tpgDetail.Controls.Add(this.btnPreview);
            this.tpgDetail.Click += new System.EventHandler(this.tpgDetail_Click);
            this.tpgDetail.Controls.SetChildIndex(this.btnPreview, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnData, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnParameters, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnQuery, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnMenu, 0);
            this.tpgDetail.Controls.SetChildIndex(this.rptPanel, 0);
            this.tpgDetail.Controls.SetChildIndex(this.splToolList, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboZoom, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnExport, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnCode, 0);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Location = new System.Drawing.Point(638, 576);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 80);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnData
            // 
            this.btnData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnData.Location = new System.Drawing.Point(222, 574);
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(80, 80);
            this.btnData.TabIndex = 4;
            this.btnData.Text = "Data Preview";
            this.btnData.UseVisualStyleBackColor = true;
            this.btnData.Visible = false;
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            // 
            // openFD
            // 
            this.openFD.Filter = "RDLC|*.rdlc";
            this.openFD.InitialDirectory = "C:";
            this.openFD.Title = "Select a report template";
            // 
            // btnParameters
            // 
            this.btnParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParameters.ImageDisabled = "";
            this.btnParameters.ImageMouseEnter = "";
            this.btnParameters.ImageMouseLeave = "";
            this.btnParameters.Location = new System.Drawing.Point(206, 574);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(80, 80);
            this.btnParameters.TabIndex = 5;
            this.btnParameters.Text = "Parameters";
            this.btnParameters.UseVisualStyleBackColor = true;
            this.btnParameters.Visible = false;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.ImageDisabled = "";
            this.btnQuery.ImageMouseEnter = "";
            this.btnQuery.ImageMouseLeave = "";
            this.btnQuery.Location = new System.Drawing.Point(552, 576);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(80, 80);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "Query";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenu.ImageDisabled = "";
            this.btnMenu.ImageMouseEnter = "";
            this.btnMenu.ImageMouseLeave = "";
            this.btnMenu.Location = new System.Drawing.Point(380, 576);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(80, 80);
            this.btnMenu.TabIndex = 5;
            this.btnMenu.Text = "Menu";
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // rptPanel
            // 
            this.rptPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rptPanel.AutoScroll = true;
            this.rptPanel.BackColor = System.Drawing.Color.Gray;
            this.rptPanel.Controls.Add(this.pnlPaper);
            this.rptPanel.Location = new System.Drawing.Point(0, 0);
            this.rptPanel.Name = "rptPanel";
            this.rptPanel.Size = new System.Drawing.Size(740, 568);
            this.rptPanel.TabIndex = 1028;
            // 
            // pnlPaper
            // 
            this.pnlPaper.AllowDrop = true;
            this.pnlPaper.BackColor = System.Drawing.Color.LightGray;
            this.pnlPaper.Controls.Add(this.splInnerCotainer);
            this.pnlPaper.Location = new System.Drawing.Point(0, 0);
            this.pnlPaper.Name = "pnlPaper";
            this.pnlPaper.Padding = new System.Windows.Forms.Padding(3);
            this.pnlPaper.Size = new System.Drawing.Size(593, 453);
            this.pnlPaper.TabIndex = 1026;
            this.pnlPaper.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseDown);
            // 
            // splInnerCotainer
            // 
            this.splInnerCotainer.AllowDrop = true;
            this.splInnerCotainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splInnerCotainer.Location = new System.Drawing.Point(3, 3);
            this.splInnerCotainer.Name = "splInnerCotainer";
            this.splInnerCotainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splInnerCotainer.Panel1
            // 
            this.splInnerCotainer.Panel1.Controls.Add(this.pnlHeader);
            this.splInnerCotainer.Panel1MinSize = 0;
            // 
            // splInnerCotainer.Panel2
            // 
            this.splInnerCotainer.Panel2.Controls.Add(this.splInnerContainer2);
            this.splInnerCotainer.Panel2MinSize = 0;
            this.splInnerCotainer.Size = new System.Drawing.Size(568, 400);
            this.splInnerCotainer.SplitterDistance = 81;
            this.splInnerCotainer.TabIndex = 1;
            this.splInnerCotainer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splInnerCotainer_MouseUp);
            // 
            // pnlHeader
            // 
            this.pnlHeader.AllowDrop = true;
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(568, 81);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlMaster_DragDrop);
            this.pnlHeader.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlMaster_DragEnter);
            this.pnlHeader.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseClick);
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseDown);
            this.pnlHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseMove);
            this.pnlHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseUp);
            // 
            // splInnerContainer2
            // 
            this.splInnerContainer2.AllowDrop = true;
            this.splInnerContainer2.Location = new System.Drawing.Point(0, 0);
            this.splInnerContainer2.Name = "splInnerContainer2";
            this.splInnerContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splInnerContainer2.Panel1
            // 
            this.splInnerContainer2.Panel1.Controls.Add(this.pnlBody);
            this.splInnerContainer2.Panel1MinSize = 0;
            // 
            // splInnerContainer2.Panel2
            // 
            this.splInnerContainer2.Panel2.Controls.Add(this.pnlFooter);
            this.splInnerContainer2.Panel2MinSize = 0;
            this.splInnerContainer2.Size = new System.Drawing.Size(568, 296);
            this.splInnerContainer2.SplitterDistance = 20;
            this.splInnerContainer2.TabIndex = 0;
            this.splInnerContainer2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splInnerContainer2_MouseUp);
            // 
            // pnlBody
            // 
            this.pnlBody.AllowDrop = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Controls.Add(this.dgvView);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(568, 20);
            this.pnlBody.TabIndex = 0;
            // 
            // dgvView
            // 
            this.dgvView.AllowUserToAddRows = false;
            this.dgvView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.ColumnHeadersVisible = false;
            this.dgvView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvView.Location = new System.Drawing.Point(0, 0);
            this.dgvView.Name = "dgvView";
            this.dgvView.RowHeadersVisible = false;
            this.dgvView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvView.Size = new System.Drawing.Size(568, 20);
            this.dgvView.TabIndex = 0;
            this.dgvView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvView_CellDoubleClick);
            this.dgvView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvView_CellFormatting);
            this.dgvView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvView_CellMouseClick);
            this.dgvView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvView_CellPainting);
            this.dgvView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvView_ColumnDisplayIndexChanged);
            this.dgvView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvView_ColumnWidthChanged);
            this.dgvView.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvView_RowHeightChanged);
            this.dgvView.SelectionChanged += new System.EventHandler(this.dgvView_SelectionChanged);
            this.dgvView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvView_KeyDown);
            this.dgvView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvView_MouseClick);
            // 
            // pnlFooter
            // 
            this.pnlFooter.AllowDrop = true;
            this.pnlFooter.BackColor = System.Drawing.Color.White;
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFooter.Location = new System.Drawing.Point(0, 0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Padding = new System.Windows.Forms.Padding(3);
            this.pnlFooter.Size = new System.Drawing.Size(568, 272);
            this.pnlFooter.TabIndex = 0;
            this.pnlFooter.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlMaster_DragDrop);
            this.pnlFooter.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlMaster_DragEnter);
            this.pnlFooter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseClick);
            this.pnlFooter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseDown);
            this.pnlFooter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseMove);
            this.pnlFooter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMaster_MouseUp);
            // 
            // splToolList
            // 
            this.splToolList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splToolList.BackColor = System.Drawing.Color.LightGray;
            this.splToolList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splToolList.Location = new System.Drawing.Point(740, 24);
            this.splToolList.Name = "splToolList";
            this.splToolList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splToolList.Panel1
            // 
            this.splToolList.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splToolList.Panel2
            // 
            this.splToolList.Panel2.Controls.Add(this.splPropertyList);
            this.splToolList.Size = new System.Drawing.Size(244, 543);
            this.splToolList.SplitterDistance = 141;
            this.splToolList.TabIndex = 1034;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.trvFields);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.trvGroupList);
            this.splitContainer2.Size = new System.Drawing.Size(244, 141);
            this.splitContainer2.SplitterDistance = 69;
            this.splitContainer2.TabIndex = 1029;
            // 
            // trvFields
            // 
            this.trvFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvFields.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.trvFields.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.trvFields.Location = new System.Drawing.Point(0, 0);
            this.trvFields.Name = "trvFields";
            this.trvFields.ShowLines = false;
            this.trvFields.ShowPlusMinus = false;
            this.trvFields.ShowRootLines = false;
            this.trvFields.Size = new System.Drawing.Size(240, 65);
            this.trvFields.TabIndex = 1028;
            this.trvFields.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvFields_NodeMouseClick);
            this.trvFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvFields_MouseDown);
            this.trvFields.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trvFields_MouseMove);
            // 
            // trvGroupList
            // 
            this.trvGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvGroupList.Location = new System.Drawing.Point(0, 0);
            this.trvGroupList.Name = "trvGroupList";
            this.trvGroupList.ShowPlusMinus = false;
            this.trvGroupList.Size = new System.Drawing.Size(240, 64);
            this.trvGroupList.TabIndex = 0;
            this.trvGroupList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvGroupList_AfterSelect);
            this.trvGroupList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvGroupList_KeyDown);
            this.trvGroupList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvGroupList_MouseDown);
            // 
            // splPropertyList
            // 
            this.splPropertyList.BackColor = System.Drawing.Color.LightGray;
            this.splPropertyList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splPropertyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPropertyList.Location = new System.Drawing.Point(0, 0);
            this.splPropertyList.Name = "splPropertyList";
            this.splPropertyList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splPropertyList.Panel1
            // 
            this.splPropertyList.Panel1.Controls.Add(this.grbControlList);
            // 
            // splPropertyList.Panel2
            // 
            this.splPropertyList.Panel2.Controls.Add(this.propGrid);
            this.splPropertyList.Size = new System.Drawing.Size(244, 398);
            this.splPropertyList.SplitterDistance = 119;
            this.splPropertyList.TabIndex = 0;
            // 
            // grbControlList
            // 
            this.grbControlList.Controls.Add(this.trvControlList);
            this.grbControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbControlList.Location = new System.Drawing.Point(0, 0);
            this.grbControlList.Name = "grbControlList";
            this.grbControlList.Size = new System.Drawing.Size(240, 115);
            this.grbControlList.TabIndex = 1032;
            this.grbControlList.TabStop = false;
            this.grbControlList.Text = "Controls List";
            // 
            // trvControlList
            // 
            this.trvControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvControlList.HideSelection = false;
            this.trvControlList.Location = new System.Drawing.Point(3, 19);
            this.trvControlList.Name = "trvControlList";
            this.trvControlList.Size = new System.Drawing.Size(234, 93);
            this.trvControlList.TabIndex = 1031;
            this.trvControlList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvControlList_AfterSelect);
            this.trvControlList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvControlList_KeyDown);
            this.trvControlList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvControlList_MouseDown);
            // 
            // propGrid
            // 
            this.propGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGrid.Location = new System.Drawing.Point(0, 0);
            this.propGrid.Margin = new System.Windows.Forms.Padding(0);
            this.propGrid.Name = "propGrid";
            this.propGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propGrid.Size = new System.Drawing.Size(240, 271);
            this.propGrid.TabIndex = 0;
            this.propGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propGrid_PropertyValueChanged);
            this.propGrid.SelectedObjectsChanged += new System.EventHandler(this.propGrid_SelectedObjectsChanged);
            // 
            // imgContextList
            // 
            this.imgContextList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgContextList.ImageStream")));
            this.imgContextList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgContextList.Images.SetKeyName(0, "LeftAlign.png");
            this.imgContextList.Images.SetKeyName(1, "RightAlign.png");
            this.imgContextList.Images.SetKeyName(2, "TopAlign.png");
            this.imgContextList.Images.SetKeyName(3, "BottomAlign.png");
            this.imgContextList.Images.SetKeyName(4, "VerticalSpaceEqual16.png");
            this.imgContextList.Images.SetKeyName(5, "SameWidth.png");
            this.imgContextList.Images.SetKeyName(6, "SameHeight.png");
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "RightArrow.jpg");
            this.imgList.Images.SetKeyName(1, "DownArrow.jpg");
            this.imgList.Images.SetKeyName(2, "Text.png");
            this.imgList.Images.SetKeyName(3, "Image.png");
            this.imgList.Images.SetKeyName(4, "HorizontalLine.jpg");
            this.imgList.Images.SetKeyName(5, "VerticalLine.jpg");
            this.imgList.Images.SetKeyName(6, "Label.png");
            this.imgList.Images.SetKeyName(7, "Template.png");
            // 
            // cboZoom
            // 
            this.cboZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboZoom.FormattingEnabled = true;
            this.cboZoom.Location = new System.Drawing.Point(740, 0);
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.Size = new System.Drawing.Size(244, 24);
            this.cboZoom.TabIndex = 1035;
            this.cboZoom.SelectedIndexChanged += new System.EventHandler(this.cboZoom_SelectedIndexChanged);
            this.cboZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboZoom_KeyDown);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(724, 576);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 80);
            this.btnExport.TabIndex = 1036;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCode
            // 
            this.btnCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCode.ImageDisabled = "";
            this.btnCode.ImageMouseEnter = "";
            this.btnCode.ImageMouseLeave = "";
            this.btnCode.Location = new System.Drawing.Point(466, 576);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(80, 80);
            this.btnCode.TabIndex = 1037;
            this.btnCode.Text = "Code";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // frmRptSysNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptSysNew";
            this.Text = "Report System";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.rptPanel.ResumeLayout(false);
            this.pnlPaper.ResumeLayout(false);
            this.splInnerCotainer.Panel1.ResumeLayout(false);
            this.splInnerCotainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splInnerCotainer)).EndInit();
            this.splInnerCotainer.ResumeLayout(false);
            this.splInnerContainer2.Panel1.ResumeLayout(false);
            this.splInnerContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splInnerContainer2)).EndInit();
            this.splInnerContainer2.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).EndInit();
            this.splToolList.Panel1.ResumeLayout(false);
            this.splToolList.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splToolList)).EndInit();
            this.splToolList.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splPropertyList.Panel1.ResumeLayout(false);
            this.splPropertyList.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splPropertyList)).EndInit();
            this.splPropertyList.ResumeLayout(false);
            this.grbControlList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public static System.Collections.Generic.List<JALRABEX.Utility.JALRABEXListItemString> mParentListString = new System.Collections.Generic.List<Utility.JALRABEXListItemString>();

        public static Utility.UnDoRedo UnDoObject = null;

        public partial class PaperSize
        {
            private string mDocumentImage1;

            private string mDocumentImage2;

            private string mDocumentImage3;

            private string mDocumentImage4;

            private string mName;

            private string mBody;

            private string mType;

            private bool mIsFullControl;
            private string mDescription;
            private string mRemark;

            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Size")]
            [System.ComponentModel.DefaultValue(0)]
            [System.ComponentModel.Description("Measurement in mm")]
            [System.ComponentModel.DisplayName("HeaderHeight (mm)")]
            public decimal HeaderHeight
            {
                get
                {
                    return Math.Round(iHeaderHeight, 2);
                }

                set
                {
                    this.iHeaderHeight = value;
                }
            }

            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Size")]
            [System.ComponentModel.DefaultValue(0)]
            [System.ComponentModel.Description("Measurement in mm")]
            [System.ComponentModel.DisplayName("FooterHeight (mm)")]
            public decimal FooterHeight
            {
                get
                {
                    return Math.Round(iFooterHeight, 2);
                }

                set
                {
                    this.iFooterHeight = value;
                }
            }

            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.ReadOnly(false)]
            [System.ComponentModel.Category("Size")]
            [System.ComponentModel.DefaultValue(0)]
            [System.ComponentModel.Description("Measurement in mm")]
            [System.ComponentModel.DisplayName("HeaderHeight (mm)")]
            public decimal SOAHeaderHeight
            {
                get
                {
                    return this.iSOAHeaderHeight;
                }

                set
                {
                    this.iSOAHeaderHeight = value;
                }
            }
        }
    }
}
