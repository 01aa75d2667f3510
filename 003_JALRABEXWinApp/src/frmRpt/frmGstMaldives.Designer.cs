using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    partial class frmGstMaldives
    {
        private ccButton btnSummary;
        private ccButton btnReturn;
        private ccButton btnInput;
        private ccButton btnOutput;
        private Label lblFrom;
        private ccDateTimePicker dtpFrom;
        private Label lblTo;
        private ccDateTimePicker dtpTo;
        private ucMultiFilterValue ucmfJob;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGstMaldives));
            this.btnSummary = new ccButton();
            this.btnReturn = new ccButton();
            this.btnInput = new ccButton();
            this.btnOutput = new ccButton();
            this.lblFrom = new Label();
            this.dtpFrom = new ccDateTimePicker();
            this.lblTo = new Label();
            this.dtpTo = new ccDateTimePicker();
            this.ucmfJob = new ucMultiFilterValue();
            this.SuspendLayout();
            // 
            // btnSummary
            // 
            this.btnSummary.BackgroundImageLayout = ImageLayout.None;
            this.btnSummary.ImageDisabled = "";
            this.btnSummary.ImageMouseEnter = "";
            this.btnSummary.ImageMouseLeave = "";
            this.btnSummary.Location = new System.Drawing.Point(110, 180);
            this.btnSummary.Margin = new Padding(3, 5, 3, 5);
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.Size = new System.Drawing.Size(90, 90);
            this.btnSummary.TabIndex = 20;
            this.btnSummary.Text = "Print GST Summary";
            this.btnSummary.UseVisualStyleBackColor = true;
            this.btnSummary.Click += new EventHandler(this.btnSummary_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.BackgroundImageLayout = ImageLayout.None;
            this.btnReturn.ImageDisabled = "";
            this.btnReturn.ImageMouseEnter = "";
            this.btnReturn.ImageMouseLeave = "";
            this.btnReturn.Location = new System.Drawing.Point(10, 180);
            this.btnReturn.Margin = new Padding(3, 5, 3, 5);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(90, 90);
            this.btnReturn.TabIndex = 21;
            this.btnReturn.Text = "Print GST Return";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // btnInput
            // 
            this.btnInput.BackgroundImageLayout = ImageLayout.None;
            this.btnInput.ImageDisabled = "";
            this.btnInput.ImageMouseEnter = "";
            this.btnInput.ImageMouseLeave = "";
            this.btnInput.Location = new System.Drawing.Point(210, 180);
            this.btnInput.Margin = new Padding(3, 5, 3, 5);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(90, 90);
            this.btnInput.TabIndex = 22;
            this.btnInput.Text = "Print Input Tax Statement";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new EventHandler(this.btnInput_Click);
            // 
            // btnOutput
            // 
            this.btnOutput.BackgroundImageLayout = ImageLayout.None;
            this.btnOutput.ImageDisabled = "";
            this.btnOutput.ImageMouseEnter = "";
            this.btnOutput.ImageMouseLeave = "";
            this.btnOutput.Location = new System.Drawing.Point(310, 180);
            this.btnOutput.Margin = new Padding(3, 5, 3, 5);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(90, 90);
            this.btnOutput.TabIndex = 23;
            this.btnOutput.Text = "Print Output Tax Statement";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new EventHandler(this.btnOutput_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(10, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(40, 23);
            this.lblFrom.TabIndex = 1020;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(60, 10);
            this.dtpFrom.Margin = new Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(120, 23);
            this.dtpFrom.TabIndex = 1017;
            this.dtpFrom.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(194, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 23);
            this.lblTo.TabIndex = 1019;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(234, 9);
            this.dtpTo.Margin = new Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(120, 23);
            this.dtpTo.TabIndex = 1018;
            this.dtpTo.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // ucmfJob
            // 
            this.ucmfJob.DefaultList = ((List<ListViewItem>)(resources.GetObject("ucmfJob.DefaultList")));
            this.ucmfJob.Display = "Job";
            this.ucmfJob.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfJob.Location = new System.Drawing.Point(10, 45);
            this.ucmfJob.Name = "ucmfJob";
            this.ucmfJob.Size = new System.Drawing.Size(390, 127);
            this.ucmfJob.TabIndex = 1036;
            this.ucmfJob.Type = MultiFilterType.Job;
            this.ucmfJob.WhereString = "'All'";
            // 
            // frmGstMaldives
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 284);
            this.Controls.Add(this.ucmfJob);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnInput);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnSummary);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmGstMaldives";
            this.ShowIcon = false;
            this.Text = "GST - Maldives";
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }
    }
}
