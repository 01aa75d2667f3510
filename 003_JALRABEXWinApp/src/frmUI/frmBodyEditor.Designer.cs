namespace JALRABEX.WinApp.frmUI
{
    partial class frmBodyEditor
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
            this.grdRows = new JALRABEX.Utility.ccDataGridView();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtStart = new JALRABEX.Utility.ccTextBox();
            this.lblLine = new System.Windows.Forms.Label();
            this.txtLine = new JALRABEX.Utility.ccTextBox();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).BeginInit();
            this.SuspendLayout();
            // 
            // grdRows
            // 
            this.grdRows.Location = new System.Drawing.Point(15, 17);
            this.grdRows.Name = "grdRows";
            this.grdRows.Size = new System.Drawing.Size(670, 300);
            this.grdRows.TabIndex = 0;
            this.grdRows.AllowUserToAddRows = true;
            this.grdRows.AllowUserToDeleteRows = true;
            this.grdRows.ReadOnly = false;
            this.grdRows.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(15, 332);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(100, 20);
            this.lblStart.TabIndex = 1;
            this.lblStart.Text = "Start (cm)";
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(120, 329);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(565, 23);
            this.txtStart.TabIndex = 2;
            // 
            // lblLine
            // 
            this.lblLine.Location = new System.Drawing.Point(15, 367);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(100, 20);
            this.lblLine.TabIndex = 3;
            this.lblLine.Text = "Line Width (px)";
            // 
            // txtLine
            // 
            this.txtLine.Location = new System.Drawing.Point(120, 364);
            this.txtLine.Name = "txtLine";
            this.txtLine.Size = new System.Drawing.Size(565, 23);
            this.txtLine.TabIndex = 4;
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(367, 399);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 25);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "Up";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(448, 399);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 25);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "Down";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(529, 399);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(610, 399);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmBodyEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 439);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.txtLine);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.grdRows);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBodyEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Body";
            this.Load += new System.EventHandler(this.frmBodyEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private JALRABEX.Utility.ccDataGridView grdRows;
        private System.Windows.Forms.Label lblStart;
        private JALRABEX.Utility.ccTextBox txtStart;
        private System.Windows.Forms.Label lblLine;
        private JALRABEX.Utility.ccTextBox txtLine;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
