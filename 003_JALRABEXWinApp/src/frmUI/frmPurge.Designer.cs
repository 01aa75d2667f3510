using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmPurge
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
            this.btnPurge = new System.Windows.Forms.Button();
            this.chkTransaction = new JALRABEX.Utility.ccCheckBox();
            this.chkItem = new JALRABEX.Utility.ccCheckBox();
            this.chkCross = new JALRABEX.Utility.ccCheckBox();
            this.chkBP = new JALRABEX.Utility.ccCheckBox();
            this.chkExchangeRate = new JALRABEX.Utility.ccCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkEmployee = new JALRABEX.Utility.ccCheckBox();
            this.chkRunReset = new JALRABEX.Utility.ccCheckBox();
            this.chkJob = new JALRABEX.Utility.ccCheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPurge
            // 
            this.btnPurge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPurge.Location = new System.Drawing.Point(240, 212);
            this.btnPurge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPurge.Name = "btnPurge";
            this.btnPurge.Size = new System.Drawing.Size(80, 80);
            this.btnPurge.TabIndex = 10;
            this.btnPurge.Text = "Purge";
            this.btnPurge.UseVisualStyleBackColor = true;
            this.btnPurge.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkTransaction
            // 
            this.chkTransaction.AutoSize = true;
            this.chkTransaction.BackColor = System.Drawing.Color.Transparent;
            this.chkTransaction.Location = new System.Drawing.Point(12, 12);
            this.chkTransaction.Name = "chkTransaction";
            this.chkTransaction.Size = new System.Drawing.Size(124, 20);
            this.chkTransaction.TabIndex = 0;
            this.chkTransaction.Text = "Transaction Data";
            this.chkTransaction.UseVisualStyleBackColor = false;
            this.chkTransaction.Click += new System.EventHandler(this.chkTransaction_Click);
            // 
            // chkItem
            // 
            this.chkItem.AutoSize = true;
            this.chkItem.BackColor = System.Drawing.Color.Transparent;
            this.chkItem.Location = new System.Drawing.Point(15, 22);
            this.chkItem.Name = "chkItem";
            this.chkItem.Size = new System.Drawing.Size(53, 20);
            this.chkItem.TabIndex = 1;
            this.chkItem.Text = "Item";
            this.chkItem.UseVisualStyleBackColor = false;
            this.chkItem.Click += new System.EventHandler(this.chkReg_Click);
            // 
            // chkCross
            // 
            this.chkCross.AutoSize = true;
            this.chkCross.BackColor = System.Drawing.Color.Transparent;
            this.chkCross.Location = new System.Drawing.Point(15, 112);
            this.chkCross.Name = "chkCross";
            this.chkCross.Size = new System.Drawing.Size(114, 20);
            this.chkCross.TabIndex = 5;
            this.chkCross.Text = "Cross company";
            this.chkCross.UseVisualStyleBackColor = false;
            this.chkCross.Visible = false;
            // 
            // chkBP
            // 
            this.chkBP.AutoSize = true;
            this.chkBP.BackColor = System.Drawing.Color.Transparent;
            this.chkBP.Location = new System.Drawing.Point(15, 48);
            this.chkBP.Name = "chkBP";
            this.chkBP.Size = new System.Drawing.Size(122, 20);
            this.chkBP.TabIndex = 2;
            this.chkBP.Text = "Business Partner";
            this.chkBP.UseVisualStyleBackColor = false;
            this.chkBP.Click += new System.EventHandler(this.chkReg_Click);
            // 
            // chkExchangeRate
            // 
            this.chkExchangeRate.AutoSize = true;
            this.chkExchangeRate.BackColor = System.Drawing.Color.Transparent;
            this.chkExchangeRate.Location = new System.Drawing.Point(15, 74);
            this.chkExchangeRate.Name = "chkExchangeRate";
            this.chkExchangeRate.Size = new System.Drawing.Size(111, 20);
            this.chkExchangeRate.TabIndex = 3;
            this.chkExchangeRate.Text = "Exchange Rate";
            this.chkExchangeRate.UseVisualStyleBackColor = false;
            this.chkExchangeRate.Click += new System.EventHandler(this.chkReg_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.chkItem);
            this.groupBox1.Controls.Add(this.chkCross);
            this.groupBox1.Controls.Add(this.chkExchangeRate);
            this.groupBox1.Controls.Add(this.chkBP);
            this.groupBox1.Location = new System.Drawing.Point(12, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 142);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Master Data";
            // 
            // chkEmployee
            // 
            this.chkEmployee.AutoSize = true;
            this.chkEmployee.BackColor = System.Drawing.Color.Transparent;
            this.chkEmployee.Location = new System.Drawing.Point(12, 221);
            this.chkEmployee.Name = "chkEmployee";
            this.chkEmployee.Size = new System.Drawing.Size(82, 20);
            this.chkEmployee.TabIndex = 7;
            this.chkEmployee.Text = "Employee";
            this.chkEmployee.UseVisualStyleBackColor = false;
            // 
            // chkRunReset
            // 
            this.chkRunReset.AutoSize = true;
            this.chkRunReset.BackColor = System.Drawing.Color.Transparent;
            this.chkRunReset.Location = new System.Drawing.Point(27, 38);
            this.chkRunReset.Name = "chkRunReset";
            this.chkRunReset.Size = new System.Drawing.Size(202, 20);
            this.chkRunReset.TabIndex = 2;
            this.chkRunReset.Text = "Reset All Running Number to 1";
            this.chkRunReset.UseVisualStyleBackColor = false;
            // 
            // chkJob
            // 
            this.chkJob.AutoSize = true;
            this.chkJob.BackColor = System.Drawing.Color.Transparent;
            this.chkJob.Location = new System.Drawing.Point(12, 247);
            this.chkJob.Name = "chkJob";
            this.chkJob.Size = new System.Drawing.Size(46, 20);
            this.chkJob.TabIndex = 11;
            this.chkJob.Text = "Job";
            this.chkJob.UseVisualStyleBackColor = false;
            // 
            // frmPurge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 305);
            this.Controls.Add(this.chkJob);
            this.Controls.Add(this.chkEmployee);
            this.Controls.Add(this.chkRunReset);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkTransaction);
            this.Controls.Add(this.btnPurge);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPurge";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Purge Data";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnPurge;
        private JALRABEX.Utility.ccCheckBox chkTransaction;
        private JALRABEX.Utility.ccCheckBox chkItem;
        private JALRABEX.Utility.ccCheckBox chkCross;
        private JALRABEX.Utility.ccCheckBox chkBP;
        private JALRABEX.Utility.ccCheckBox chkExchangeRate;
        private System.Windows.Forms.GroupBox groupBox1;
        private JALRABEX.Utility.ccCheckBox chkRunReset;
        private JALRABEX.Utility.ccCheckBox chkEmployee;
        private JALRABEX.Utility.ccCheckBox chkJob;
    }
}
