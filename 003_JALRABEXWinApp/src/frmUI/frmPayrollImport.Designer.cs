namespace JALRABEX.WinApp.frmUI
{
    partial class frmPayrollImport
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPayrollImport));
            this.btnLoad = new System.Windows.Forms.Button();
            this.colOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLocation = new System.Windows.Forms.Button();
            this.lblLocation = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.grdImport = new JALRABEX.Utility.ccDataGridView();
            this.txtLocation = new JALRABEX.Utility.ccTextBox();
            this.lblErr = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPayday = new System.Windows.Forms.RadioButton();
            this.radDefault = new System.Windows.Forms.RadioButton();
            this.lblOutstanding = new System.Windows.Forms.Label();
            this.txtOutstandingAcc = new JALRABEX.Utility.ccTextBox();
            this.txtOutstandingAmt = new JALRABEX.Utility.ccTextBox();
            this.lblHelp01 = new System.Windows.Forms.Label();
            this.lblHelp02 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(902, 60);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(80, 25);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // colOld
            // 
            this.colOld.HeaderText = "Old";
            this.colOld.Name = "colOld";
            this.colOld.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnLocation
            // 
            this.btnLocation.Location = new System.Drawing.Point(957, 29);
            this.btnLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(25, 25);
            this.btnLocation.TabIndex = 4;
            this.btnLocation.Text = "..";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(15, 10);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(84, 16);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "File Location:";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(902, 579);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 80);
            this.btnImport.TabIndex = 12;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // grdImport
            // 
            this.grdImport.AllowUserToAddRows = false;
            this.grdImport.AllowUserToDeleteRows = false;
            this.grdImport.AllowUserToResizeColumns = false;
            this.grdImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdImport.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdImport.Location = new System.Drawing.Point(12, 92);
            this.grdImport.Name = "grdImport";
            this.grdImport.ReadOnly = true;
            this.grdImport.Size = new System.Drawing.Size(970, 480);
            this.grdImport.TabIndex = 6;
            this.grdImport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdImport_CellDoubleClick);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(15, 30);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(936, 23);
            this.txtLocation.TabIndex = 3;
            this.txtLocation.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtLocation.TextForeColor = System.Drawing.Color.Empty;
            this.txtLocation.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtLocation.WaterMarkText = "";
            // 
            // lblErr
            // 
            this.lblErr.AutoSize = true;
            this.lblErr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErr.ForeColor = System.Drawing.Color.Red;
            this.lblErr.Location = new System.Drawing.Point(9, 575);
            this.lblErr.Name = "lblErr";
            this.lblErr.Size = new System.Drawing.Size(239, 13);
            this.lblErr.TabIndex = 15;
            this.lblErr.Text = "Mouse over red box to find out what is the error";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(707, 600);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 11;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(667, 600);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(34, 23);
            this.lblFrom.TabIndex = 10;
            this.lblFrom.Text = "Date";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radPayday
            // 
            this.radPayday.AutoSize = true;
            this.radPayday.Location = new System.Drawing.Point(200, 8);
            this.radPayday.Name = "radPayday";
            this.radPayday.Size = new System.Drawing.Size(67, 20);
            this.radPayday.TabIndex = 2;
            this.radPayday.Text = "PayDay";
            this.radPayday.UseVisualStyleBackColor = true;
            this.radPayday.CheckedChanged += new System.EventHandler(this.radPayday_CheckedChanged);
            // 
            // radDefault
            // 
            this.radDefault.AutoSize = true;
            this.radDefault.Checked = true;
            this.radDefault.Location = new System.Drawing.Point(110, 8);
            this.radDefault.Name = "radDefault";
            this.radDefault.Size = new System.Drawing.Size(66, 20);
            this.radDefault.TabIndex = 1;
            this.radDefault.TabStop = true;
            this.radDefault.Text = "Default";
            this.radDefault.UseVisualStyleBackColor = true;
            this.radDefault.CheckedChanged += new System.EventHandler(this.radDefault_CheckedChanged);
            // 
            // lblOutstanding
            // 
            this.lblOutstanding.BackColor = System.Drawing.Color.Transparent;
            this.lblOutstanding.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutstanding.Location = new System.Drawing.Point(12, 600);
            this.lblOutstanding.Name = "lblOutstanding";
            this.lblOutstanding.Size = new System.Drawing.Size(120, 23);
            this.lblOutstanding.TabIndex = 7;
            this.lblOutstanding.Text = "Outstanding: Debit";
            this.lblOutstanding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOutstanding.Visible = false;
            // 
            // txtOutstandingAcc
            // 
            this.txtOutstandingAcc.Location = new System.Drawing.Point(133, 600);
            this.txtOutstandingAcc.Name = "txtOutstandingAcc";
            this.txtOutstandingAcc.ReadOnly = true;
            this.txtOutstandingAcc.Size = new System.Drawing.Size(115, 23);
            this.txtOutstandingAcc.TabIndex = 8;
            this.txtOutstandingAcc.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtOutstandingAcc.TextForeColor = System.Drawing.Color.Empty;
            this.txtOutstandingAcc.Visible = false;
            this.txtOutstandingAcc.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtOutstandingAcc.WaterMarkText = "";
            this.txtOutstandingAcc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtOutstandingAcc_MouseDoubleClick);
            // 
            // txtOutstandingAmt
            // 
            this.txtOutstandingAmt.Location = new System.Drawing.Point(254, 600);
            this.txtOutstandingAmt.Name = "txtOutstandingAmt";
            this.txtOutstandingAmt.ReadOnly = true;
            this.txtOutstandingAmt.Size = new System.Drawing.Size(115, 23);
            this.txtOutstandingAmt.TabIndex = 9;
            this.txtOutstandingAmt.Text = "0.00";
            this.txtOutstandingAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutstandingAmt.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtOutstandingAmt.TextForeColor = System.Drawing.Color.Empty;
            this.txtOutstandingAmt.Visible = false;
            this.txtOutstandingAmt.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtOutstandingAmt.WaterMarkText = "";
            // 
            // lblHelp01
            // 
            this.lblHelp01.AutoSize = true;
            this.lblHelp01.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp01.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblHelp01.Location = new System.Drawing.Point(175, 9);
            this.lblHelp01.Name = "lblHelp01";
            this.lblHelp01.Size = new System.Drawing.Size(14, 16);
            this.lblHelp01.TabIndex = 16;
            this.lblHelp01.Text = "?";
            this.lblHelp01.Visible = false;
            this.lblHelp01.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblHelp01_MouseClick);
            this.lblHelp01.MouseEnter += new System.EventHandler(this.lblHelp01_MouseEnter);
            this.lblHelp01.MouseLeave += new System.EventHandler(this.lblHelp01_MouseLeave);
            // 
            // lblHelp02
            // 
            this.lblHelp02.AutoSize = true;
            this.lblHelp02.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp02.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblHelp02.Location = new System.Drawing.Point(265, 9);
            this.lblHelp02.Name = "lblHelp02";
            this.lblHelp02.Size = new System.Drawing.Size(14, 16);
            this.lblHelp02.TabIndex = 17;
            this.lblHelp02.Text = "?";
            this.lblHelp02.Visible = false;
            this.lblHelp02.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblHelp02_MouseClick);
            this.lblHelp02.MouseEnter += new System.EventHandler(this.lblHelp02_MouseEnter);
            this.lblHelp02.MouseLeave += new System.EventHandler(this.lblHelp02_MouseLeave);
            // 
            // frmPayrollImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.lblHelp02);
            this.Controls.Add(this.lblHelp01);
            this.Controls.Add(this.txtOutstandingAmt);
            this.Controls.Add(this.txtOutstandingAcc);
            this.Controls.Add(this.lblOutstanding);
            this.Controls.Add(this.radDefault);
            this.Controls.Add(this.radPayday);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblErr);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.grdImport);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.btnImport);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPayrollImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payroll Import";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPayrollImport_FormClosing);
            this.Load += new System.EventHandler(this.frmPayrollImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOld;
        private System.Windows.Forms.Button btnLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Button btnImport;
        private JALRABEX.Utility.ccDataGridView grdImport;
        private JALRABEX.Utility.ccTextBox txtLocation;
        private System.Windows.Forms.Label lblErr;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.RadioButton radPayday;
        private System.Windows.Forms.RadioButton radDefault;
        private System.Windows.Forms.Label lblOutstanding;
        private JALRABEX.Utility.ccTextBox txtOutstandingAcc;
        private JALRABEX.Utility.ccTextBox txtOutstandingAmt;
        private System.Windows.Forms.Label lblHelp01;
        private System.Windows.Forms.Label lblHelp02;
    }
}
