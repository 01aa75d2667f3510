using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using JALRABEX.Utility;
using JALRABEX.Utility.ReportControls;

namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptLedger_New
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
            // The container is disposed only for an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form always gets its own cleanup, even when there is no container.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptLedger_New));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.btnBBP = new JALRABEX.Utility.ccButton();
            this.lstViewBP = new System.Windows.Forms.ListView();
            this.colBP = new System.Windows.Forms.ColumnHeader();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radCreditor = new System.Windows.Forms.RadioButton();
            this.radDebtor = new System.Windows.Forms.RadioButton();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            tpgPreview.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Size = new System.Drawing.Size(986, 715);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.btnBBP);
            this.grpFilter.Controls.Add(this.lstViewBP);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radCreditor);
            this.grpFilter.Controls.Add(this.radDebtor);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(417, 255);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // btnBBP
            // 
            this.btnBBP.ImageDisabled = "";
            this.btnBBP.ImageMouseEnter = "";
            this.btnBBP.ImageMouseLeave = "";
            this.btnBBP.Location = new System.Drawing.Point(287, 206);
            this.btnBBP.Name = "btnBBP";
            this.btnBBP.Size = new System.Drawing.Size(31, 28);
            this.btnBBP.TabIndex = 1029;
            this.btnBBP.Text = "...";
            this.btnBBP.UseVisualStyleBackColor = true;
            this.btnBBP.Click += new System.EventHandler(this.btnBBP_Click);
            // 
            // lstViewBP
            // 
            this.lstViewBP.AllowColumnReorder = true;
            this.lstViewBP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBP});
            this.lstViewBP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewBP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewBP.Location = new System.Drawing.Point(24, 96);
            this.lstViewBP.Name = "lstViewBP";
            this.lstViewBP.ShowItemToolTips = true;
            this.lstViewBP.Size = new System.Drawing.Size(257, 138);
            this.lstViewBP.TabIndex = 1028;
            this.lstViewBP.UseCompatibleStateImageBehavior = false;
            this.lstViewBP.View = System.Windows.Forms.View.Details;
            // 
            // colBP
            // 
            this.colBP.Text = "Business Partner";
            this.colBP.Width = 253;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(71, 54);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 7;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(21, 59);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(71, 24);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 5;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(21, 29);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "From";
            // 
            // radCreditor
            // 
            this.radCreditor.AutoSize = true;
            this.radCreditor.BackColor = System.Drawing.Color.Transparent;
            this.radCreditor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCreditor.Location = new System.Drawing.Point(276, 53);
            this.radCreditor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radCreditor.Name = "radCreditor";
            this.radCreditor.Size = new System.Drawing.Size(72, 20);
            this.radCreditor.TabIndex = 1;
            this.radCreditor.Text = "Creditor";
            this.radCreditor.UseVisualStyleBackColor = false;
            // 
            // radDebtor
            // 
            this.radDebtor.AutoSize = true;
            this.radDebtor.BackColor = System.Drawing.Color.Transparent;
            this.radDebtor.Checked = true;
            this.radDebtor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDebtor.Location = new System.Drawing.Point(276, 23);
            this.radDebtor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radDebtor.Name = "radDebtor";
            this.radDebtor.Size = new System.Drawing.Size(64, 20);
            this.radDebtor.TabIndex = 0;
            this.radDebtor.TabStop = true;
            this.radDebtor.Text = "Debtor";
            this.radDebtor.UseVisualStyleBackColor = false;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Location = new System.Drawing.Point(10, 279);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(417, 152);
            this.ucStyleOption.TabIndex = 1002;
            // 
            // frmRptLedger_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptLedger_New";
            this.Text = "Debtor/Creditor Ledger";
            this.Load += new System.EventHandler(this.Form_Load);
            tpgPreview.ResumeLayout(false);
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Initialize Components

        private GroupBox grpFilter;
        private ccDateTimePicker dtpTo;
        private Label lblTo;
        private ccDateTimePicker dtpFrom;
        private Label lblFrom;
        private RadioButton radCreditor;
        private RadioButton radDebtor;
        private ccButton btnBBP;
        private ListView lstViewBP;
        private ColumnHeader colBP;
        private StyleOption ucStyleOption;
        #endregion Initialize Components
    }
}
