using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    partial class frmAnalysis
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new JALRABEX.Utility.ccButton();
            this.grdAnalysis = new JALRABEX.Utility.ccDataGridView();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.ImageDisabled = "";
            this.btnOk.ImageMouseEnter = "OkRO";
            this.btnOk.ImageMouseLeave = "Ok";
            this.btnOk.Location = new System.Drawing.Point(678, 518);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 80);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grdAnalysis
            // 
            this.grdAnalysis.AllowUserToAddRows = false;
            this.grdAnalysis.AllowUserToDeleteRows = false;
            this.grdAnalysis.AllowUserToResizeColumns = false;
            this.grdAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colCurrent,
            this.colNew});
            this.grdAnalysis.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdAnalysis.Location = new System.Drawing.Point(23, 13);
            this.grdAnalysis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdAnalysis.Name = "grdAnalysis";
            this.grdAnalysis.RowHeadersWidth = 30;
            this.grdAnalysis.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdAnalysis.Size = new System.Drawing.Size(737, 492);
            this.grdAnalysis.TabIndex = 20;
            this.grdAnalysis.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAnalysis_CellDoubleClick);
            // 
            // colType
            // 
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            // 
            // colCurrent
            // 
            this.colCurrent.HeaderText = "Current";
            this.colCurrent.Name = "colCurrent";
            // 
            // colNew
            // 
            this.colNew.HeaderText = "New";
            this.colNew.Name = "colNew";
            // 
            // frmAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 612);
            this.Controls.Add(this.grdAnalysis);
            this.Controls.Add(this.btnOk);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmAnalysis";
            this.ShowIcon = false;
            this.Text = "GST Commit Analysis";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAnalysis)).EndInit();
            this.ResumeLayout(false);

        }

        private JALRABEX.Utility.ccButton btnOk;
        private JALRABEX.Utility.ccDataGridView grdAnalysis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNew;
    }
}
