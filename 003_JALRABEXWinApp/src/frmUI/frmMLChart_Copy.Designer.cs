namespace JALRABEX.WinApp.frmUI {
    partial class frmMLChart_Copy {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root");
            this.lblName = new System.Windows.Forms.Label();
            this.txtDesc = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.treeML = new System.Windows.Forms.TreeView();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.cmsCtrl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mInsGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mAddChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mInsChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.treeList = new System.Windows.Forms.TreeView();
            this.btnStandard = new JALRABEX.Utility.ccButton();
            this.txtCodeSearch = new JALRABEX.Utility.ccTextBox();
            this.treeList2 = new System.Windows.Forms.TreeView();
            this.btnStandardZeroLevel = new JALRABEX.Utility.ccButton();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.tpgDetail.SuspendLayout();
            this.cmsCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.btnDown);
            this.tpgDetail.Controls.Add(this.btnUp);
            this.tpgDetail.Controls.Add(this.btnStandardZeroLevel);
            this.tpgDetail.Controls.Add(this.treeList2);
            this.tpgDetail.Controls.Add(this.txtCodeSearch);
            this.tpgDetail.Controls.Add(this.btnStandard);
            this.tpgDetail.Controls.Add(this.treeList);
            this.tpgDetail.Controls.Add(this.propertyGrid1);
            this.tpgDetail.Controls.Add(this.treeML);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.lblName);
            this.tpgDetail.Controls.Add(this.txtDesc);
            this.tpgDetail.Controls.Add(this.lblCode);
            this.tpgDetail.Controls.Add(this.txtCode);
            this.tpgDetail.Size = new System.Drawing.Size(973, 710);
            this.tpgDetail.Controls.SetChildIndex(this.txtCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtDesc, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblName, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.treeML, 0);
            this.tpgDetail.Controls.SetChildIndex(this.propertyGrid1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.treeList, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnStandard, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtCodeSearch, 0);
            this.tpgDetail.Controls.SetChildIndex(this.treeList2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnStandardZeroLevel, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnUp, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnDown, 0);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(15, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(50, 16);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Name";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(75, 47);
            this.txtDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDesc.MaxLength = 100;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(500, 23);
            this.txtDesc.TabIndex = 1;
            this.txtDesc.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(15, 15);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(50, 16);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(75, 12);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(500, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 5;
            // 
            // treeML
            // 
            this.treeML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.treeML.HideSelection = false;
            this.treeML.Location = new System.Drawing.Point(43, 77);
            this.treeML.Name = "treeML";
            treeNode1.Name = "tRoot";
            treeNode1.Text = "Root";
            this.treeML.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeML.ShowNodeToolTips = true;
            this.treeML.Size = new System.Drawing.Size(454, 487);
            this.treeML.TabIndex = 2;
            this.treeML.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeML_NodeMouseClick);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.Location = new System.Drawing.Point(503, 457);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(465, 107);
            this.propertyGrid1.TabIndex = 3;
            // 
            // cmsCtrl
            // 
            this.cmsCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mGroup,
            this.mChart,
            this.mRemove});
            this.cmsCtrl.Name = "MenuFavourite";
            this.cmsCtrl.ShowImageMargin = false;
            this.cmsCtrl.ShowItemToolTips = false;
            this.cmsCtrl.Size = new System.Drawing.Size(95, 70);
            // 
            // mGroup
            // 
            this.mGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAddGroup,
            this.mInsGroup});
            this.mGroup.Name = "mGroup";
            this.mGroup.Size = new System.Drawing.Size(94, 22);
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
            // mChart
            // 
            this.mChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAddChart,
            this.mInsChart});
            this.mChart.Name = "mChart";
            this.mChart.Size = new System.Drawing.Size(94, 22);
            this.mChart.Text = "Account";
            // 
            // mAddChart
            // 
            this.mAddChart.Name = "mAddChart";
            this.mAddChart.Size = new System.Drawing.Size(222, 22);
            this.mAddChart.Text = "Add Account in Lower Level";
            this.mAddChart.Click += new System.EventHandler(this.mAddChart_Click);
            // 
            // mInsChart
            // 
            this.mInsChart.Name = "mInsChart";
            this.mInsChart.Size = new System.Drawing.Size(222, 22);
            this.mInsChart.Text = "Add Account in Same Level";
            this.mInsChart.Click += new System.EventHandler(this.mInsChart_Click);
            // 
            // mRemove
            // 
            this.mRemove.Name = "mRemove";
            this.mRemove.Size = new System.Drawing.Size(94, 22);
            this.mRemove.Text = "Remove";
            this.mRemove.Click += new System.EventHandler(this.mRemove_Click);
            // 
            // treeList
            // 
            this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeList.Location = new System.Drawing.Point(596, 37);
            this.treeList.Name = "treeList";
            this.treeList.ShowNodeToolTips = true;
            this.treeList.Size = new System.Drawing.Size(33, 34);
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
            this.btnStandard.Location = new System.Drawing.Point(417, 568);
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
            this.txtCodeSearch.Location = new System.Drawing.Point(503, 78);
            this.txtCodeSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCodeSearch.MaxLength = 20;
            this.txtCodeSearch.Name = "txtCodeSearch";
            this.txtCodeSearch.Size = new System.Drawing.Size(139, 23);
            this.txtCodeSearch.TabIndex = 1017;
            this.txtCodeSearch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCodeSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodeSearch_KeyDown);
            this.txtCodeSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodeSearch_KeyPress);
            this.txtCodeSearch.Validated += new System.EventHandler(this.txtCodeSearch_Validated);
            // 
            // treeList2
            // 
            this.treeList2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeList2.Location = new System.Drawing.Point(503, 108);
            this.treeList2.Name = "treeList2";
            this.treeList2.ShowNodeToolTips = true;
            this.treeList2.Size = new System.Drawing.Size(465, 345);
            this.treeList2.TabIndex = 1018;
            this.treeList2.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeList2_NodeMouseDoubleClick);
            // 
            // btnStandardZeroLevel
            // 
            this.btnStandardZeroLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStandardZeroLevel.ImageDisabled = "";
            this.btnStandardZeroLevel.ImageMouseEnter = "";
            this.btnStandardZeroLevel.ImageMouseLeave = "";
            this.btnStandardZeroLevel.Location = new System.Drawing.Point(331, 568);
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
            this.btnUp.Location = new System.Drawing.Point(12, 81);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 1021;
            this.btnUp.Text = "˄";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(12, 112);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 1022;
            this.btnDown.Text = "˅";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // frmMLChart_Copy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmMLChart_Copy";
            this.Text = "Multi-Level Chart of Accounts Registration (Enhanced Version)";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.cmsCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtDesc;
        private System.Windows.Forms.TreeView treeML;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ContextMenuStrip cmsCtrl;
        private System.Windows.Forms.ToolStripMenuItem mGroup;
        private System.Windows.Forms.ToolStripMenuItem mChart;
        private System.Windows.Forms.ToolStripMenuItem mAddGroup;
        private System.Windows.Forms.ToolStripMenuItem mInsGroup;
        private System.Windows.Forms.ToolStripMenuItem mAddChart;
        private System.Windows.Forms.ToolStripMenuItem mInsChart;
        private System.Windows.Forms.ToolStripMenuItem mRemove;
        private System.Windows.Forms.TreeView treeList;
        private JALRABEX.Utility.ccButton btnStandard;
        private JALRABEX.Utility.ccTextBox txtCodeSearch;
        private System.Windows.Forms.TreeView treeList2;
        private JALRABEX.Utility.ccButton btnStandardZeroLevel;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
    }
}
