namespace JALRABEX.WinApp
{
    partial class frmRecurList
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecurList));
            this.grdList = new System.Windows.Forms.DataGridView();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cComplete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cGenerate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAdvance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUntil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsRecur = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSearch = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grdTrans = new System.Windows.Forms.DataGridView();
            this.cDocuNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocuDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocuAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkShowComplete = new JALRABEX.Utility.ccCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.cmsRecur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.AllowUserToAddRows = false;
            this.grdList.AllowUserToDeleteRows = false;
            this.grdList.AllowUserToResizeColumns = false;
            this.grdList.AllowUserToResizeRows = false;
            this.grdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cId,
            this.cType,
            this.cComplete,
            this.cGenerate,
            this.cName,
            this.cNext,
            this.cAdvance,
            this.cFrequency,
            this.cUntil,
            this.cDocument,
            this.cUser,
            this.cRType});
            this.grdList.Location = new System.Drawing.Point(10, 40);
            this.grdList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdList.MultiSelect = false;
            this.grdList.Name = "grdList";
            this.grdList.RowHeadersVisible = false;
            this.grdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdList.Size = new System.Drawing.Size(765, 200);
            this.grdList.TabIndex = 0;
            this.grdList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdList_CellMouseClick);
            this.grdList.SelectionChanged += new System.EventHandler(this.grdList_SelectionChanged);
            this.grdList.Paint += new System.Windows.Forms.PaintEventHandler(this.grdList_Paint);
            // 
            // cId
            // 
            this.cId.HeaderText = "ID";
            this.cId.Name = "cId";
            this.cId.ReadOnly = true;
            this.cId.Visible = false;
            // 
            // cType
            // 
            this.cType.HeaderText = "Type";
            this.cType.Name = "cType";
            this.cType.ReadOnly = true;
            this.cType.Visible = false;
            // 
            // cComplete
            // 
            this.cComplete.HeaderText = "Complete";
            this.cComplete.Name = "cComplete";
            this.cComplete.ReadOnly = true;
            this.cComplete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cComplete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cComplete.Visible = false;
            // 
            // cGenerate
            // 
            this.cGenerate.HeaderText = "";
            this.cGenerate.Name = "cGenerate";
            this.cGenerate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cGenerate.Width = 30;
            // 
            // cName
            // 
            this.cName.HeaderText = "Name";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            this.cName.Width = 200;
            // 
            // cNext
            // 
            this.cNext.HeaderText = "Next Recur Date";
            this.cNext.Name = "cNext";
            this.cNext.ReadOnly = true;
            // 
            // cAdvance
            // 
            this.cAdvance.HeaderText = "Day(s) of Advance";
            this.cAdvance.Name = "cAdvance";
            this.cAdvance.ReadOnly = true;
            // 
            // cFrequency
            // 
            this.cFrequency.HeaderText = "Frequency";
            this.cFrequency.Name = "cFrequency";
            this.cFrequency.ReadOnly = true;
            // 
            // cUntil
            // 
            this.cUntil.HeaderText = "Until / Count Left";
            this.cUntil.Name = "cUntil";
            this.cUntil.ReadOnly = true;
            // 
            // cDocument
            // 
            this.cDocument.HeaderText = "Document";
            this.cDocument.Name = "cDocument";
            this.cDocument.ReadOnly = true;
            // 
            // cUser
            // 
            this.cUser.HeaderText = "User";
            this.cUser.Name = "cUser";
            this.cUser.ReadOnly = true;
            // 
            // cRType
            // 
            this.cRType.HeaderText = "Recur Type";
            this.cRType.Name = "cRType";
            this.cRType.ReadOnly = true;
            // 
            // cmsRecur
            // 
            this.cmsRecur.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.generateToolStripMenuItem});
            this.cmsRecur.Name = "cmsRecur";
            this.cmsRecur.Size = new System.Drawing.Size(122, 70);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.generateToolStripMenuItem.Text = "Generate";
            this.generateToolStripMenuItem.Click += new System.EventHandler(this.generateToolStripMenuItem_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(115, 10);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(300, 23);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSearch.TextForeColor = System.Drawing.Color.Empty;
            this.txtSearch.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSearch.WaterMarkText = "";
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Search Name :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdTrans
            // 
            this.grdTrans.AllowUserToAddRows = false;
            this.grdTrans.AllowUserToDeleteRows = false;
            this.grdTrans.AllowUserToResizeColumns = false;
            this.grdTrans.AllowUserToResizeRows = false;
            this.grdTrans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDocuNum,
            this.cDocuDate,
            this.cDocuAmt});
            this.grdTrans.Location = new System.Drawing.Point(10, 263);
            this.grdTrans.MultiSelect = false;
            this.grdTrans.Name = "grdTrans";
            this.grdTrans.RowHeadersVisible = false;
            this.grdTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTrans.Size = new System.Drawing.Size(765, 152);
            this.grdTrans.TabIndex = 4;
            this.grdTrans.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTrans_CellDoubleClick);
            // 
            // cDocuNum
            // 
            this.cDocuNum.HeaderText = "Document";
            this.cDocuNum.Name = "cDocuNum";
            this.cDocuNum.ReadOnly = true;
            this.cDocuNum.Width = 200;
            // 
            // cDocuDate
            // 
            this.cDocuDate.HeaderText = "Date";
            this.cDocuDate.Name = "cDocuDate";
            this.cDocuDate.ReadOnly = true;
            // 
            // cDocuAmt
            // 
            this.cDocuAmt.HeaderText = "Amount";
            this.cDocuAmt.Name = "cDocuAmt";
            this.cDocuAmt.ReadOnly = true;
            this.cDocuAmt.Width = 150;
            // 
            // chkShowComplete
            // 
            this.chkShowComplete.AutoSize = true;
            this.chkShowComplete.Location = new System.Drawing.Point(658, 13);
            this.chkShowComplete.Name = "chkShowComplete";
            this.chkShowComplete.Size = new System.Drawing.Size(124, 20);
            this.chkShowComplete.TabIndex = 5;
            this.chkShowComplete.Text = "Show Completed";
            this.chkShowComplete.UseVisualStyleBackColor = true;
            this.chkShowComplete.Click += new System.EventHandler(this.chkShowComplete_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(10, 417);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(475, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Double Click On Row To Access Document";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(10, 240);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(475, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Right Click On Row To Show Menu";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmRecurList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 441);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkShowComplete);
            this.Controls.Add(this.grdTrans);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.grdList);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmRecurList";
            this.ShowIcon = false;
            this.Text = "Recurring List";
            this.Load += new System.EventHandler(this.frmRecurList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.cmsRecur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grdList;
        private System.Windows.Forms.ContextMenuStrip cmsRecur;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
        private Utility.ccTextBox txtSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocuNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocuDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocuAmt;
        private Utility.ccCheckBox chkShowComplete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView grdTrans;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cComplete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cGenerate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNext;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAdvance;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUntil;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRType;
    }
}
