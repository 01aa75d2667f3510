namespace JALRABEX.Utility
{
    partial class ucDocuImportNew 
    {
             /// <summary> 
             /// Required designer variable.
             /// </summary>
             private System.ComponentModel.IContainer components = null;

             /// <summary> 
             /// Clean up any resources being used.
             /// </summary>
             /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
             protected override void Dispose(bool disposing) {
                 if (disposing && (components != null)) {
                     components.Dispose();
                 }
                 base.Dispose(disposing);
             }

             #region Component Designer generated code

             /// <summary> 
             /// Required method for Designer support - do not modify 
             /// the contents of this method with the code editor.
             /// </summary>
             private void InitializeComponent()
             {
                 this.components = new System.ComponentModel.Container();
                 this.btnImportDetail = new System.Windows.Forms.Button();
                 this.btnImportDetails = new System.Windows.Forms.Button();
                 this.btnImportHeader = new System.Windows.Forms.Button();
                 this.btnBack = new System.Windows.Forms.Button();
                 this.btnDistribution = new System.Windows.Forms.Button();
                 this.lstType = new System.Windows.Forms.ListBox();
                 this.lstDocu = new System.Windows.Forms.ListBox();
                 this.ttList = new System.Windows.Forms.ToolTip(this.components);
                 this.txtSearch = new JALRABEX.Utility.ccTextBox();
                 this.grdImport = new JALRABEX.Utility.ccDataGridView();
                 ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
                 this.SuspendLayout();
                 // 
                 // btnImportDetail
                 // 
                 this.btnImportDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                 this.btnImportDetail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                 this.btnImportDetail.Location = new System.Drawing.Point(505, 194);
                 this.btnImportDetail.Name = "btnImportDetail";
                 this.btnImportDetail.Size = new System.Drawing.Size(120, 27);
                 this.btnImportDetail.TabIndex = 6;
                 this.btnImportDetail.Text = "Add Selected Row";
                 this.btnImportDetail.UseVisualStyleBackColor = true;
                 this.btnImportDetail.Click += new System.EventHandler(this.btnImportDetail_Click);
                 // 
                 // btnImportDetails
                 // 
                 this.btnImportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                 this.btnImportDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                 this.btnImportDetails.Location = new System.Drawing.Point(380, 194);
                 this.btnImportDetails.Name = "btnImportDetails";
                 this.btnImportDetails.Size = new System.Drawing.Size(120, 27);
                 this.btnImportDetails.TabIndex = 5;
                 this.btnImportDetails.Text = "Add All Rows";
                 this.btnImportDetails.UseVisualStyleBackColor = true;
                 this.btnImportDetails.Click += new System.EventHandler(this.btnImportDetails_Click);
                 // 
                 // btnImportHeader
                 // 
                 this.btnImportHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                 this.btnImportHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                 this.btnImportHeader.Location = new System.Drawing.Point(255, 194);
                 this.btnImportHeader.Name = "btnImportHeader";
                 this.btnImportHeader.Size = new System.Drawing.Size(120, 27);
                 this.btnImportHeader.TabIndex = 4;
                 this.btnImportHeader.Text = "Add Header Info";
                 this.btnImportHeader.UseVisualStyleBackColor = true;
                 this.btnImportHeader.Click += new System.EventHandler(this.btnImportHeader_Click);
                 // 
                 // btnBack
                 // 
                 this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                 this.btnBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                 this.btnBack.Location = new System.Drawing.Point(933, 194);
                 this.btnBack.Name = "btnBack";
                 this.btnBack.Size = new System.Drawing.Size(60, 27);
                 this.btnBack.TabIndex = 8;
                 this.btnBack.Text = "Back";
                 this.btnBack.UseVisualStyleBackColor = true;
                 this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
                 // 
                 // btnDistribution
                 // 
                 this.btnDistribution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                 this.btnDistribution.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                 this.btnDistribution.Location = new System.Drawing.Point(803, 194);
                 this.btnDistribution.Name = "btnDistribution";
                 this.btnDistribution.Size = new System.Drawing.Size(120, 27);
                 this.btnDistribution.TabIndex = 7;
                 this.btnDistribution.Text = "Auto Distribution";
                 this.btnDistribution.UseVisualStyleBackColor = true;
                 this.btnDistribution.Click += new System.EventHandler(this.btnDistribution_Click);
                 // 
                 // lstType
                 // 
                 this.lstType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                 this.lstType.FormattingEnabled = true;
                 this.lstType.Location = new System.Drawing.Point(5, 7);
                 this.lstType.Name = "lstType";
                 this.lstType.Size = new System.Drawing.Size(120, 212);
                 this.lstType.TabIndex = 0;
                 this.lstType.SelectedIndexChanged += new System.EventHandler(this.lstType_SelectedIndexChanged);
                 // 
                 // lstDocu
                 // 
                 this.lstDocu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                 this.lstDocu.FormattingEnabled = true;
                 this.lstDocu.Location = new System.Drawing.Point(130, 7);
                 this.lstDocu.Name = "lstDocu";
                 this.lstDocu.Size = new System.Drawing.Size(120, 186);
                 this.lstDocu.TabIndex = 1;
                 this.lstDocu.SelectedIndexChanged += new System.EventHandler(this.lstDocu_SelectedIndexChanged);
                 this.lstDocu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstDocu_MouseMove);
                 // 
                 // txtSearch
                 // 
                 this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                 this.txtSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                 this.txtSearch.ForeColor = System.Drawing.SystemColors.WindowText;
                 this.txtSearch.Location = new System.Drawing.Point(130, 198);
                 this.txtSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                 this.txtSearch.MaxLength = 20;
                 this.txtSearch.Name = "txtSearch";
                 this.txtSearch.Size = new System.Drawing.Size(120, 21);
                 this.txtSearch.TabIndex = 3;
                 this.txtSearch.Tag = "";
                 this.txtSearch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
                 this.txtSearch.TextForeColor = System.Drawing.Color.Empty;
                 this.txtSearch.WaterMarkForeColor = System.Drawing.Color.LightGray;
                 this.txtSearch.WaterMarkText = "[Quick Search]";
                 this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
                 this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
                 this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
                 this.txtSearch.Validated += new System.EventHandler(this.txtSearch_Validated);
                 // 
                 // grdImport
                 // 
                 this.grdImport.AllowUserToAddRows = false;
                 this.grdImport.AllowUserToDeleteRows = false;
                 this.grdImport.AllowUserToResizeColumns = false;
                 this.grdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
             | System.Windows.Forms.AnchorStyles.Left)
             | System.Windows.Forms.AnchorStyles.Right)));
                 this.grdImport.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
                 this.grdImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                 this.grdImport.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
                 this.grdImport.Location = new System.Drawing.Point(255, 7);
                 this.grdImport.Name = "grdImport";
                 this.grdImport.ReadOnly = true;
                 this.grdImport.RowHeadersVisible = false;
                 this.grdImport.RowHeadersWidth = 30;
                 this.grdImport.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                 this.grdImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                 this.grdImport.Size = new System.Drawing.Size(737, 186);
                 this.grdImport.TabIndex = 2;
                 // 
                 // ucDocuImportNew
                 // 
                 this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                 this.BackColor = System.Drawing.Color.Transparent;
                 this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                 this.Controls.Add(this.lstDocu);
                 this.Controls.Add(this.lstType);
                 this.Controls.Add(this.txtSearch);
                 this.Controls.Add(this.btnDistribution);
                 this.Controls.Add(this.grdImport);
                 this.Controls.Add(this.btnImportDetail);
                 this.Controls.Add(this.btnImportDetails);
                 this.Controls.Add(this.btnImportHeader);
                 this.Controls.Add(this.btnBack);
                 this.DoubleBuffered = true;
                 this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                 this.Name = "ucDocuImportNew";
                 this.Padding = new System.Windows.Forms.Padding(5);
                 this.Size = new System.Drawing.Size(998, 223);
                 ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
                 this.ResumeLayout(false);
                 this.PerformLayout();

             }

             #endregion

             private System.Windows.Forms.Button btnImportDetail;
             private System.Windows.Forms.Button btnImportDetails;
             private System.Windows.Forms.Button btnImportHeader;
             private System.Windows.Forms.Button btnBack;
             private ccDataGridView grdImport;
             private System.Windows.Forms.Button btnDistribution;
             private ccTextBox txtSearch;
             private System.Windows.Forms.ListBox lstType;
             private System.Windows.Forms.ListBox lstDocu;
             private System.Windows.Forms.ToolTip ttList;
    }
}
