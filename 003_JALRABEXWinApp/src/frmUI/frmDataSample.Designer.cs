namespace JALRABEX.WinApp.frmUI
{
    partial class frmDataSample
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataSample));
            this.grdSample = new JALRABEX.Utility.ccDataGridView();
            this.cboData = new JALRABEX.Utility.ccComboBox();
            this.lblData = new System.Windows.Forms.Label();
            this.ccTextBox1 = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdSample)).BeginInit();
            this.SuspendLayout();
            // 
            // grdSample
            // 
            this.grdSample.AllowUserToAddRows = false;
            this.grdSample.AllowUserToDeleteRows = false;
            this.grdSample.AllowUserToResizeColumns = false;
            this.grdSample.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSample.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdSample.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSample.Location = new System.Drawing.Point(0, 141);
            this.grdSample.Name = "grdSample";
            this.grdSample.Size = new System.Drawing.Size(994, 531);
            this.grdSample.TabIndex = 0;
            // 
            // cboData
            // 
            this.cboData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboData.FormattingEnabled = true;
            this.cboData.Location = new System.Drawing.Point(55, 10);
            this.cboData.Name = "cboData";
            this.cboData.Size = new System.Drawing.Size(329, 24);
            this.cboData.TabIndex = 1;
            this.cboData.SelectedIndexChanged += new System.EventHandler(this.cboData_SelectedIndexChanged);
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.BackColor = System.Drawing.Color.Transparent;
            this.lblData.Location = new System.Drawing.Point(10, 13);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(34, 16);
            this.lblData.TabIndex = 2;
            this.lblData.Text = "Data";
            // 
            // ccTextBox1
            // 
            this.ccTextBox1.Location = new System.Drawing.Point(10, 59);
            this.ccTextBox1.Multiline = true;
            this.ccTextBox1.Name = "ccTextBox1";
            this.ccTextBox1.ReadOnly = true;
            this.ccTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ccTextBox1.Size = new System.Drawing.Size(975, 75);
            this.ccTextBox1.TabIndex = 3;
            this.ccTextBox1.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.ccTextBox1.TextForeColor = System.Drawing.Color.Empty;
            this.ccTextBox1.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.ccTextBox1.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Query";
            // 
            // frmDataSample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ccTextBox1);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.cboData);
            this.Controls.Add(this.grdSample);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmDataSample";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Sample";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdSample)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private JALRABEX.Utility.ccDataGridView grdSample;
        private JALRABEX.Utility.ccComboBox cboData;
        private System.Windows.Forms.Label lblData;
        private JALRABEX.Utility.ccTextBox ccTextBox1;
        private System.Windows.Forms.Label label1;
    }
}
