namespace JALRABEX.WinApp.frmUI
{
    partial class frmMLChart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMLChart));
            this.lblName = new System.Windows.Forms.Label();
            this.txtDesc = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.cmsCtrl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mInsGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.treeList = new System.Windows.Forms.TreeView();
            this.btnStandard = new JALRABEX.Utility.ccButton();
            this.txtCodeSearch = new JALRABEX.Utility.ccTextBox();
            this.btnStandardZeroLevel = new JALRABEX.Utility.ccButton();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.treeML = new JALRABEX.Utility.MultiLevelCOATreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.lstView = new System.Windows.Forms.ListView();
            this.colDefault = new System.Windows.Forms.ColumnHeader();
            this.imgListView = new System.Windows.Forms.ImageList(this.components);
            this.cmsTreeList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiListViewSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmListViewRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListViewRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortAscendingCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsiSortDescendingCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortAscendingDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortDescendingDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.chkCategoryList = new System.Windows.Forms.CheckedListBox();
            this.chkShowAll = new System.Windows.Forms.CheckBox();
            this.cmsCheckListBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUncheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckPNL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckBalSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.lstViewTreeList2 = new System.Windows.Forms.ListView();
            this.cmsListViewTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiListViewTreeSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortAscendingLVTCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortDescendingLVTCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortAscendingLVTDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortDescendingLVTDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoPL = new System.Windows.Forms.RadioButton();
            this.rdoBL = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.cmsCtrl.SuspendLayout();
            this.cmsTreeList.SuspendLayout();
            this.cmsCheckListBox.SuspendLayout();
            this.cmsListViewTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.lblPath);
            this.tpgDetail.Controls.Add(this.label6);
            this.tpgDetail.Controls.Add(this.rdoNone);
            this.tpgDetail.Controls.Add(this.rdoBL);
            this.tpgDetail.Controls.Add(this.rdoPL);
            this.tpgDetail.Controls.Add(this.rdoAll);
            this.tpgDetail.Controls.Add(this.label4);
            this.tpgDetail.Controls.Add(this.label3);
            this.tpgDetail.Controls.Add(this.label5);
            this.tpgDetail.Controls.Add(this.label2);
            this.tpgDetail.Controls.Add(this.label1);
            this.tpgDetail.Controls.Add(this.lstViewTreeList2);
            this.tpgDetail.Controls.Add(this.chkShowAll);
            this.tpgDetail.Controls.Add(this.chkCategoryList);
            this.tpgDetail.Controls.Add(this.lstView);
            this.tpgDetail.Controls.Add(this.treeML);
            this.tpgDetail.Controls.Add(this.btnDown);
            this.tpgDetail.Controls.Add(this.btnUp);
            this.tpgDetail.Controls.Add(this.btnStandardZeroLevel);
            this.tpgDetail.Controls.Add(this.txtCodeSearch);
            this.tpgDetail.Controls.Add(this.btnStandard);
            this.tpgDetail.Controls.Add(this.treeList);
            this.tpgDetail.Controls.Add(this.propertyGrid1);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.lblName);
            this.tpgDetail.Controls.Add(this.txtDesc);
            this.tpgDetail.Controls.Add(this.lblCode);
            this.tpgDetail.Controls.Add(this.txtCode);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.txtCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtDesc, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblName, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.propertyGrid1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.treeList, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnStandard, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtCodeSearch, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnStandardZeroLevel, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnUp, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnDown, 0);
            this.tpgDetail.Controls.SetChildIndex(this.treeML, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lstView, 0);
            this.tpgDetail.Controls.SetChildIndex(this.chkCategoryList, 0);
            this.tpgDetail.Controls.SetChildIndex(this.chkShowAll, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lstViewTreeList2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label5, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label3, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label4, 0);
            this.tpgDetail.Controls.SetChildIndex(this.rdoAll, 0);
            this.tpgDetail.Controls.SetChildIndex(this.rdoPL, 0);
            this.tpgDetail.Controls.SetChildIndex(this.rdoBL, 0);
            this.tpgDetail.Controls.SetChildIndex(this.rdoNone, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label6, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblPath, 0);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 62);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(50, 16);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Name";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(71, 59);
            this.txtDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDesc.MaxLength = 100;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(212, 23);
            this.txtDesc.TabIndex = 1;
            this.txtDesc.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtDesc.TextForeColor = System.Drawing.Color.Empty;
            this.txtDesc.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDesc.WaterMarkText = "";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 27);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(50, 16);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(71, 24);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(212, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(312, 7);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 5;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.Location = new System.Drawing.Point(606, 573);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(26, 19);
            this.propertyGrid1.TabIndex = 3;
            this.propertyGrid1.Visible = false;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // cmsCtrl
            // 
            this.cmsCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mGroup,
            this.mEdit,
            this.mRemove});
            this.cmsCtrl.Name = "MenuFavourite";
            this.cmsCtrl.ShowImageMargin = false;
            this.cmsCtrl.ShowItemToolTips = false;
            this.cmsCtrl.Size = new System.Drawing.Size(93, 70);
            // 
            // mGroup
            // 
            this.mGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAddGroup,
            this.mInsGroup});
            this.mGroup.Name = "mGroup";
            this.mGroup.Size = new System.Drawing.Size(92, 22);
            this.mGroup.Text = "Group";
            // 
            // mAddGroup
            // 
            this.mAddGroup.Name = "mAddGroup";
            this.mAddGroup.Size = new System.Drawing.Size(227, 22);
            this.mAddGroup.Text = "Add Grouping in Lower Level";
            this.mAddGroup.Click += new System.EventHandler(this.mAddGroup_Click);
            // 
            // mInsGroup
            // 
            this.mInsGroup.Name = "mInsGroup";
            this.mInsGroup.Size = new System.Drawing.Size(227, 22);
            this.mInsGroup.Text = "Add Grouping in Same Level";
            this.mInsGroup.Click += new System.EventHandler(this.mInsGroup_Click);
            // 
            // mEdit
            // 
            this.mEdit.Name = "mEdit";
            this.mEdit.Size = new System.Drawing.Size(92, 22);
            this.mEdit.Text = "Edit";
            this.mEdit.Click += new System.EventHandler(this.mEdit_Click);
            // 
            // mRemove
            // 
            this.mRemove.Name = "mRemove";
            this.mRemove.Size = new System.Drawing.Size(92, 22);
            this.mRemove.Text = "Remove";
            this.mRemove.Click += new System.EventHandler(this.mRemove_Click);
            // 
            // treeList
            // 
            this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.treeList.Location = new System.Drawing.Point(575, 573);
            this.treeList.Name = "treeList";
            this.treeList.ShowNodeToolTips = true;
            this.treeList.Size = new System.Drawing.Size(25, 19);
            this.treeList.TabIndex = 4;
            this.treeList.Visible = false;
            this.treeList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeList_NodeMouseDoubleClick);
            // 
            // btnStandard
            // 
            this.btnStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStandard.ImageDisabled = "";
            this.btnStandard.ImageMouseEnter = "";
            this.btnStandard.ImageMouseLeave = "";
            this.btnStandard.Location = new System.Drawing.Point(116, 571);
            this.btnStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(80, 80);
            this.btnStandard.TabIndex = 1020;
            this.btnStandard.Text = "Create\r\nStandard\r\nONE Level";
            this.btnStandard.UseVisualStyleBackColor = true;
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // txtCodeSearch
            // 
            this.txtCodeSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCodeSearch.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtCodeSearch.Location = new System.Drawing.Point(638, 134);
            this.txtCodeSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCodeSearch.MaxLength = 20;
            this.txtCodeSearch.Name = "txtCodeSearch";
            this.txtCodeSearch.Size = new System.Drawing.Size(338, 23);
            this.txtCodeSearch.TabIndex = 1017;
            this.txtCodeSearch.Tag = "";
            this.txtCodeSearch.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtCodeSearch.TextForeColor = System.Drawing.Color.Empty;
            this.txtCodeSearch.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCodeSearch.WaterMarkText = "[Quick Search]";
            this.txtCodeSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodeSearch_KeyDown);
            this.txtCodeSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodeSearch_KeyPress);
            this.txtCodeSearch.Validated += new System.EventHandler(this.txtCodeSearch_Validated);
            // 
            // btnStandardZeroLevel
            // 
            this.btnStandardZeroLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStandardZeroLevel.ImageDisabled = "";
            this.btnStandardZeroLevel.ImageMouseEnter = "";
            this.btnStandardZeroLevel.ImageMouseLeave = "";
            this.btnStandardZeroLevel.Location = new System.Drawing.Point(30, 571);
            this.btnStandardZeroLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStandardZeroLevel.Name = "btnStandardZeroLevel";
            this.btnStandardZeroLevel.Size = new System.Drawing.Size(80, 80);
            this.btnStandardZeroLevel.TabIndex = 1019;
            this.btnStandardZeroLevel.Text = "Create\r\nStandard\r\nZERO Level";
            this.btnStandardZeroLevel.UseVisualStyleBackColor = true;
            this.btnStandardZeroLevel.Click += new System.EventHandler(this.btnStandardZeroLevel_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(3, 134);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 1021;
            this.btnUp.Text = "˄";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(3, 163);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 1022;
            this.btnDown.Text = "˅";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // treeML
            // 
            this.treeML.AllowDrop = true;
            this.treeML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.treeML.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeML.HideSelection = false;
            this.treeML.ImageIndex = 0;
            this.treeML.ImageList = this.imgList;
            this.treeML.ItemHeight = 28;
            this.treeML.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.treeML.Location = new System.Drawing.Point(30, 134);
            this.treeML.Name = "treeML";
            treeNode1.ImageKey = "Group.png";
            treeNode1.Name = "tRoot";
            treeNode1.Text = "Root";
            this.treeML.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeML.SelectedImageKey = "Group.png";
            this.treeML.ShowLines = false;
            this.treeML.ShowPlusMinus = false;
            this.treeML.Size = new System.Drawing.Size(253, 433);
            this.treeML.TabIndex = 1023;
            this.treeML.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeML_ItemDrag);
            this.treeML.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeML_AfterSelect);
            this.treeML.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeML_NodeMouseClick);
            this.treeML.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeML_NodeMouseDoubleClick);
            this.treeML.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeML_DragDrop);
            this.treeML.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeML_DragEnter);
            this.treeML.DragOver += new System.Windows.Forms.DragEventHandler(this.treeML_DragOver);
            this.treeML.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeML_MouseDown);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Collapse Group.png");
            this.imgList.Images.SetKeyName(1, "Expand Group.png");
            this.imgList.Images.SetKeyName(2, "Group.png");
            // 
            // lstView
            // 
            this.lstView.AllowDrop = true;
            this.lstView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lstView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDefault});
            this.lstView.HideSelection = false;
            this.lstView.LargeImageList = this.imgListView;
            this.lstView.Location = new System.Drawing.Point(290, 134);
            this.lstView.Name = "lstView";
            this.lstView.Size = new System.Drawing.Size(342, 433);
            this.lstView.SmallImageList = this.imgListView;
            this.lstView.TabIndex = 1024;
            this.lstView.UseCompatibleStateImageBehavior = false;
            this.lstView.View = System.Windows.Forms.View.Tile;
            this.lstView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstView_ItemDrag);
            this.lstView.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstView_DragDrop);
            this.lstView.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstView_DragEnter);
            this.lstView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstView_MouseDown);
            this.lstView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstView_MouseMove);
            // 
            // colDefault
            // 
            this.colDefault.Text = "";
            // 
            // imgListView
            // 
            this.imgListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListView.ImageStream")));
            this.imgListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListView.Images.SetKeyName(0, "Account.png");
            this.imgListView.Images.SetKeyName(1, "AssignAccount.png");
            // 
            // cmsTreeList
            // 
            this.cmsTreeList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListViewSelectAll,
            this.toolStripSeparator2,
            this.tsmListViewRemove,
            this.tsmiListViewRemoveAll,
            this.toolStripSeparator1,
            this.sortToolStripMenuItem});
            this.cmsTreeList.Name = "cmsTreeList";
            this.cmsTreeList.Size = new System.Drawing.Size(135, 104);
            // 
            // tsmiListViewSelectAll
            // 
            this.tsmiListViewSelectAll.Name = "tsmiListViewSelectAll";
            this.tsmiListViewSelectAll.Size = new System.Drawing.Size(134, 22);
            this.tsmiListViewSelectAll.Text = "Select All";
            this.tsmiListViewSelectAll.Click += new System.EventHandler(this.tsmiListViewSelectAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(131, 6);
            // 
            // tsmListViewRemove
            // 
            this.tsmListViewRemove.Name = "tsmListViewRemove";
            this.tsmListViewRemove.Size = new System.Drawing.Size(134, 22);
            this.tsmListViewRemove.Text = "Remove";
            this.tsmListViewRemove.Click += new System.EventHandler(this.tsmListViewRemove_Click);
            // 
            // tsmiListViewRemoveAll
            // 
            this.tsmiListViewRemoveAll.Name = "tsmiListViewRemoveAll";
            this.tsmiListViewRemoveAll.Size = new System.Drawing.Size(134, 22);
            this.tsmiListViewRemoveAll.Text = "Remove All";
            this.tsmiListViewRemoveAll.Click += new System.EventHandler(this.tsmiListViewRemoveAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(131, 6);
            // 
            // sortToolStripMenuItem
            // 
            this.sortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSortAscendingCode,
            this.tmsiSortDescendingCode,
            this.tsmiSortAscendingDescription,
            this.tsmiSortDescendingDescription});
            this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
            this.sortToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.sortToolStripMenuItem.Text = "Sort By";
            // 
            // tsmiSortAscendingCode
            // 
            this.tsmiSortAscendingCode.Name = "tsmiSortAscendingCode";
            this.tsmiSortAscendingCode.Size = new System.Drawing.Size(207, 22);
            this.tsmiSortAscendingCode.Text = "Code (Ascending)";
            this.tsmiSortAscendingCode.Click += new System.EventHandler(this.tsmiSortAscending_Click);
            // 
            // tmsiSortDescendingCode
            // 
            this.tmsiSortDescendingCode.Name = "tmsiSortDescendingCode";
            this.tmsiSortDescendingCode.Size = new System.Drawing.Size(207, 22);
            this.tmsiSortDescendingCode.Text = "Code (Descending)";
            this.tmsiSortDescendingCode.Click += new System.EventHandler(this.tmsiDescendingSort_Click);
            // 
            // tsmiSortAscendingDescription
            // 
            this.tsmiSortAscendingDescription.Name = "tsmiSortAscendingDescription";
            this.tsmiSortAscendingDescription.Size = new System.Drawing.Size(207, 22);
            this.tsmiSortAscendingDescription.Text = "Description (Ascending)";
            this.tsmiSortAscendingDescription.Click += new System.EventHandler(this.tsmiSortAscendingDescription_Click);
            // 
            // tsmiSortDescendingDescription
            // 
            this.tsmiSortDescendingDescription.Name = "tsmiSortDescendingDescription";
            this.tsmiSortDescendingDescription.Size = new System.Drawing.Size(207, 22);
            this.tsmiSortDescendingDescription.Text = "Description (Descending)";
            this.tsmiSortDescendingDescription.Click += new System.EventHandler(this.tsmiSortDescendingDescription_Click);
            // 
            // chkCategoryList
            // 
            this.chkCategoryList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCategoryList.CheckOnClick = true;
            this.chkCategoryList.FormattingEnabled = true;
            this.chkCategoryList.Location = new System.Drawing.Point(638, 31);
            this.chkCategoryList.Name = "chkCategoryList";
            this.chkCategoryList.Size = new System.Drawing.Size(334, 76);
            this.chkCategoryList.TabIndex = 1025;
            this.chkCategoryList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkCategoryList_MouseUp);
            // 
            // chkShowAll
            // 
            this.chkShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowAll.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkShowAll.Location = new System.Drawing.Point(640, 571);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new System.Drawing.Size(78, 21);
            this.chkShowAll.TabIndex = 1026;
            this.chkShowAll.Text = "Show All";
            this.chkShowAll.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.CheckStateChanged += new System.EventHandler(this.chkShowAll_CheckStateChanged);
            // 
            // cmsCheckListBox
            // 
            this.cmsCheckListBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCheckAll,
            this.tsmiUncheckAll,
            this.tsmiCheckPNL,
            this.tsmiCheckBalSheet});
            this.cmsCheckListBox.Name = "cmsCheckListBox";
            this.cmsCheckListBox.Size = new System.Drawing.Size(176, 92);
            // 
            // tsmiCheckAll
            // 
            this.tsmiCheckAll.Name = "tsmiCheckAll";
            this.tsmiCheckAll.Size = new System.Drawing.Size(175, 22);
            this.tsmiCheckAll.Text = "Check All";
            this.tsmiCheckAll.Click += new System.EventHandler(this.tsmiCheckAll_Click);
            // 
            // tsmiUncheckAll
            // 
            this.tsmiUncheckAll.Name = "tsmiUncheckAll";
            this.tsmiUncheckAll.Size = new System.Drawing.Size(175, 22);
            this.tsmiUncheckAll.Text = "Uncheck All";
            this.tsmiUncheckAll.Click += new System.EventHandler(this.tsmiUncheckAll_Click);
            // 
            // tsmiCheckPNL
            // 
            this.tsmiCheckPNL.Name = "tsmiCheckPNL";
            this.tsmiCheckPNL.Size = new System.Drawing.Size(175, 22);
            this.tsmiCheckPNL.Text = "P/L Only";
            this.tsmiCheckPNL.Click += new System.EventHandler(this.tsmiCheckPNL_Click);
            // 
            // tsmiCheckBalSheet
            // 
            this.tsmiCheckBalSheet.Name = "tsmiCheckBalSheet";
            this.tsmiCheckBalSheet.Size = new System.Drawing.Size(175, 22);
            this.tsmiCheckBalSheet.Text = "Balance Sheet Only";
            this.tsmiCheckBalSheet.Click += new System.EventHandler(this.tsmiCheckBalSheet_Click);
            // 
            // lstViewTreeList2
            // 
            this.lstViewTreeList2.AllowDrop = true;
            this.lstViewTreeList2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstViewTreeList2.HideSelection = false;
            this.lstViewTreeList2.LargeImageList = this.imgListView;
            this.lstViewTreeList2.Location = new System.Drawing.Point(638, 158);
            this.lstViewTreeList2.Name = "lstViewTreeList2";
            this.lstViewTreeList2.Size = new System.Drawing.Size(338, 409);
            this.lstViewTreeList2.SmallImageList = this.imgListView;
            this.lstViewTreeList2.TabIndex = 1027;
            this.lstViewTreeList2.UseCompatibleStateImageBehavior = false;
            this.lstViewTreeList2.View = System.Windows.Forms.View.Tile;
            this.lstViewTreeList2.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstViewTreeList2_ItemDrag);
            this.lstViewTreeList2.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstViewTreeList2_DragDrop);
            this.lstViewTreeList2.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewTreeList2_DragEnter);
            this.lstViewTreeList2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewTreeList2_MouseDoubleClick);
            this.lstViewTreeList2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstViewTreeList2_MouseDown);
            // 
            // cmsListViewTree
            // 
            this.cmsListViewTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListViewTreeSelectAll,
            this.toolStripSeparator3,
            this.toolStripMenuItem2});
            this.cmsListViewTree.Name = "cmsTreeList";
            this.cmsListViewTree.Size = new System.Drawing.Size(123, 54);
            // 
            // tsmiListViewTreeSelectAll
            // 
            this.tsmiListViewTreeSelectAll.Name = "tsmiListViewTreeSelectAll";
            this.tsmiListViewTreeSelectAll.Size = new System.Drawing.Size(122, 22);
            this.tsmiListViewTreeSelectAll.Text = "Select All";
            this.tsmiListViewTreeSelectAll.Click += new System.EventHandler(this.tsmiListViewTreeSelectAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(119, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSortAscendingLVTCode,
            this.tsmiSortDescendingLVTCode,
            this.tsmiSortAscendingLVTDescription,
            this.tsmiSortDescendingLVTDescription});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem2.Text = "Sort";
            // 
            // tsmiSortAscendingLVTCode
            // 
            this.tsmiSortAscendingLVTCode.Name = "tsmiSortAscendingLVTCode";
            this.tsmiSortAscendingLVTCode.Size = new System.Drawing.Size(207, 22);
            this.tsmiSortAscendingLVTCode.Text = "Code (Ascending)";
            this.tsmiSortAscendingLVTCode.Click += new System.EventHandler(this.tsmiSortAscendingLVT_Click);
            // 
            // tsmiSortDescendingLVTCode
            // 
            this.tsmiSortDescendingLVTCode.Name = "tsmiSortDescendingLVTCode";
            this.tsmiSortDescendingLVTCode.Size = new System.Drawing.Size(207, 22);
            this.tsmiSortDescendingLVTCode.Text = "Code (Descending)";
            this.tsmiSortDescendingLVTCode.Click += new System.EventHandler(this.tsmiSortDescendingLVT_Click);
            // 
            // tsmiSortAscendingLVTDescription
            // 
            this.tsmiSortAscendingLVTDescription.Name = "tsmiSortAscendingLVTDescription";
            this.tsmiSortAscendingLVTDescription.Size = new System.Drawing.Size(207, 22);
            this.tsmiSortAscendingLVTDescription.Text = "Description (Ascending)";
            this.tsmiSortAscendingLVTDescription.Click += new System.EventHandler(this.tsmiSortAscendingLVTDescription_Click);
            // 
            // tsmiSortDescendingLVTDescription
            // 
            this.tsmiSortDescendingLVTDescription.Name = "tsmiSortDescendingLVTDescription";
            this.tsmiSortDescendingLVTDescription.Size = new System.Drawing.Size(207, 22);
            this.tsmiSortDescendingLVTDescription.Text = "Description (Descending)";
            this.tsmiSortDescendingLVTDescription.Click += new System.EventHandler(this.tsmiSortDescendingLVTDescription_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 16);
            this.label1.TabIndex = 1028;
            this.label1.Text = "Group's Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 1028;
            this.label2.Text = "Group's Content:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(638, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 16);
            this.label3.TabIndex = 1028;
            this.label3.Text = "Available Accounts:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(287, 576);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(345, 55);
            this.label4.TabIndex = 1028;
            this.label4.Text = "Drag_Drop from/to Available Accounts \r\nto Add/Remove items";
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(709, 7);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(40, 20);
            this.rdoAll.TabIndex = 1029;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "All";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoPL
            // 
            this.rdoPL.AutoSize = true;
            this.rdoPL.Location = new System.Drawing.Point(751, 7);
            this.rdoPL.Name = "rdoPL";
            this.rdoPL.Size = new System.Drawing.Size(44, 20);
            this.rdoPL.TabIndex = 1029;
            this.rdoPL.Text = "P/L";
            this.rdoPL.UseVisualStyleBackColor = true;
            this.rdoPL.CheckedChanged += new System.EventHandler(this.rdoPL_CheckedChanged);
            // 
            // rdoBL
            // 
            this.rdoBL.AutoSize = true;
            this.rdoBL.Location = new System.Drawing.Point(797, 7);
            this.rdoBL.Name = "rdoBL";
            this.rdoBL.Size = new System.Drawing.Size(80, 20);
            this.rdoBL.TabIndex = 1029;
            this.rdoBL.Text = "Bal.Sheet";
            this.rdoBL.UseVisualStyleBackColor = true;
            this.rdoBL.CheckedChanged += new System.EventHandler(this.rdoBL_CheckedChanged);
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Location = new System.Drawing.Point(879, 7);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(55, 20);
            this.rdoNone.TabIndex = 1029;
            this.rdoNone.Text = "None";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.rdoNone_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(635, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 16);
            this.label5.TabIndex = 1028;
            this.label5.Text = "Category :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(129, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(155, 13);
            this.label6.TabIndex = 1030;
            this.label6.Text = "(Maximum of 9 Grouping Level)";
            // 
            // lblPath
            // 
            this.lblPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPath.Location = new System.Drawing.Point(390, 117);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(240, 13);
            this.lblPath.TabIndex = 1031;
            // 
            // frmMLChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmMLChart";
            this.Text = "Multi-Level Chart of Accounts Registration (Enhanced Version)";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.cmsCtrl.ResumeLayout(false);
            this.cmsTreeList.ResumeLayout(false);
            this.cmsCheckListBox.ResumeLayout(false);
            this.cmsListViewTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtDesc;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ContextMenuStrip cmsCtrl;
        private System.Windows.Forms.ToolStripMenuItem mGroup;
        private System.Windows.Forms.ToolStripMenuItem mAddGroup;
        private System.Windows.Forms.ToolStripMenuItem mInsGroup;
        private System.Windows.Forms.ToolStripMenuItem mRemove;
        private System.Windows.Forms.TreeView treeList;
        private JALRABEX.Utility.ccButton btnStandard;
        private JALRABEX.Utility.ccTextBox txtCodeSearch;
        private JALRABEX.Utility.ccButton btnStandardZeroLevel;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private JALRABEX.Utility.MultiLevelCOATreeView treeML;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ListView lstView;
        private System.Windows.Forms.ContextMenuStrip cmsTreeList;
        private System.Windows.Forms.ToolStripMenuItem tsmListViewRemove;
        private System.Windows.Forms.ImageList imgListView;
        private System.Windows.Forms.ColumnHeader colDefault;
        private System.Windows.Forms.CheckedListBox chkCategoryList;
        private System.Windows.Forms.CheckBox chkShowAll;
        private System.Windows.Forms.ContextMenuStrip cmsCheckListBox;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiUncheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckPNL;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckBalSheet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem sortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortAscendingCode;
        private System.Windows.Forms.ToolStripMenuItem tmsiSortDescendingCode;
        private System.Windows.Forms.ListView lstViewTreeList2;
        private System.Windows.Forms.ContextMenuStrip cmsListViewTree;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortAscendingLVTCode;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortDescendingLVTCode;
        private System.Windows.Forms.ToolStripMenuItem mEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortAscendingDescription;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortDescendingDescription;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortAscendingLVTDescription;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortDescendingLVTDescription;
        private System.Windows.Forms.ToolStripMenuItem tsmiListViewSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiListViewRemoveAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiListViewTreeSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.RadioButton rdoBL;
        private System.Windows.Forms.RadioButton rdoPL;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPath;
    }
}
