namespace JALRABEX.WinApp.frmCRM
{
    partial class frmCampaign
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Release unmanaged and optionally managed resources
        /// </summary>
        /// <param name="disposing">True if managed resource should be disposed; otherwise false.</param>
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
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblSales = new System.Windows.Forms.Label();
            this.txtSales = new JALRABEX.Utility.ccTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTarget = new JALRABEX.Utility.ccTextBox();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtResponse = new JALRABEX.Utility.ccTextBox();
            this.lblOut = new System.Windows.Forms.Label();
            this.txtOut = new JALRABEX.Utility.ccTextBox();
            this.lblActual = new System.Windows.Forms.Label();
            this.txtActual = new JALRABEX.Utility.ccTextBox();
            this.lblBudget = new System.Windows.Forms.Label();
            this.txtBudget = new JALRABEX.Utility.ccTextBox();
            this.dtpEnd = new JALRABEX.Utility.ccDateTimePicker();
            this.lblJobEnd = new System.Windows.Forms.Label();
            this.dtpStart = new JALRABEX.Utility.ccDateTimePicker();
            this.lblJobStart = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblSales);
            this.grpEntry.Controls.Add(this.txtSales);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.txtTarget);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.txtResponse);
            this.grpEntry.Controls.Add(this.lblOut);
            this.grpEntry.Controls.Add(this.txtOut);
            this.grpEntry.Controls.Add(this.lblActual);
            this.grpEntry.Controls.Add(this.txtActual);
            this.grpEntry.Controls.Add(this.lblBudget);
            this.grpEntry.Controls.Add(this.txtBudget);
            this.grpEntry.Controls.Add(this.dtpEnd);
            this.grpEntry.Controls.Add(this.lblJobEnd);
            this.grpEntry.Controls.Add(this.dtpStart);
            this.grpEntry.Controls.Add(this.lblJobStart);
            this.grpEntry.Controls.Add(this.cboType);
            this.grpEntry.Controls.Add(this.lblType);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(525, 510);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblSales
            // 
            this.lblSales.Location = new System.Drawing.Point(20, 405);
            this.lblSales.Name = "lblSales";
            this.lblSales.Size = new System.Drawing.Size(110, 23);
            this.lblSales.TabIndex = 18;
            this.lblSales.Text = "Actual Sales";
            this.lblSales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSales
            // 
            this.txtSales.Location = new System.Drawing.Point(130, 405);
            this.txtSales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSales.MaxLength = 20;
            this.txtSales.Name = "txtSales";
            this.txtSales.Size = new System.Drawing.Size(150, 23);
            this.txtSales.TabIndex = 19;
            this.txtSales.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSales.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtSales.TextForeColor = System.Drawing.Color.Empty;
            this.txtSales.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSales.WaterMarkText = "";
            this.txtSales.Validated += new System.EventHandler(this.txtSales_Validated);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 370);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 23);
            this.label3.TabIndex = 16;
            this.label3.Text = "Target Sales";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(130, 370);
            this.txtTarget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTarget.MaxLength = 20;
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(150, 23);
            this.txtTarget.TabIndex = 17;
            this.txtTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTarget.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtTarget.TextForeColor = System.Drawing.Color.Empty;
            this.txtTarget.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTarget.WaterMarkText = "";
            this.txtTarget.Validated += new System.EventHandler(this.txtTarget_Validated);
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(130, 55);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(380, 23);
            this.txtName.TabIndex = 3;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 23);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 475);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 23);
            this.label2.TabIndex = 22;
            this.label2.Text = "No. of Response";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtResponse
            // 
            this.txtResponse.Location = new System.Drawing.Point(130, 475);
            this.txtResponse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResponse.MaxLength = 20;
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.Size = new System.Drawing.Size(150, 23);
            this.txtResponse.TabIndex = 23;
            this.txtResponse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtResponse.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtResponse.TextForeColor = System.Drawing.Color.Empty;
            this.txtResponse.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtResponse.WaterMarkText = "";
            this.txtResponse.Validated += new System.EventHandler(this.txtResponse_Validated);
            // 
            // lblOut
            // 
            this.lblOut.Location = new System.Drawing.Point(20, 440);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(110, 23);
            this.lblOut.TabIndex = 20;
            this.lblOut.Text = "Targetted No.";
            this.lblOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOut
            // 
            this.txtOut.Location = new System.Drawing.Point(130, 440);
            this.txtOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOut.MaxLength = 20;
            this.txtOut.Name = "txtOut";
            this.txtOut.Size = new System.Drawing.Size(150, 23);
            this.txtOut.TabIndex = 21;
            this.txtOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOut.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtOut.TextForeColor = System.Drawing.Color.Empty;
            this.txtOut.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtOut.WaterMarkText = "";
            this.txtOut.Validated += new System.EventHandler(this.txtOut_Validated);
            // 
            // lblActual
            // 
            this.lblActual.Location = new System.Drawing.Point(20, 335);
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new System.Drawing.Size(110, 23);
            this.lblActual.TabIndex = 14;
            this.lblActual.Text = "Actual Cost";
            this.lblActual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtActual
            // 
            this.txtActual.Location = new System.Drawing.Point(130, 335);
            this.txtActual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtActual.MaxLength = 20;
            this.txtActual.Name = "txtActual";
            this.txtActual.Size = new System.Drawing.Size(150, 23);
            this.txtActual.TabIndex = 15;
            this.txtActual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtActual.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtActual.TextForeColor = System.Drawing.Color.Empty;
            this.txtActual.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtActual.WaterMarkText = "";
            this.txtActual.Validated += new System.EventHandler(this.txtActual_Validated);
            // 
            // lblBudget
            // 
            this.lblBudget.Location = new System.Drawing.Point(20, 300);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(110, 23);
            this.lblBudget.TabIndex = 12;
            this.lblBudget.Text = "Budget Cost";
            this.lblBudget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBudget
            // 
            this.txtBudget.Location = new System.Drawing.Point(130, 300);
            this.txtBudget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBudget.MaxLength = 20;
            this.txtBudget.Name = "txtBudget";
            this.txtBudget.Size = new System.Drawing.Size(150, 23);
            this.txtBudget.TabIndex = 13;
            this.txtBudget.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBudget.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBudget.TextForeColor = System.Drawing.Color.Empty;
            this.txtBudget.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBudget.WaterMarkText = "";
            this.txtBudget.Validated += new System.EventHandler(this.txtBudget_Validated);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(130, 265);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(150, 23);
            this.dtpEnd.TabIndex = 11;
            this.dtpEnd.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblJobEnd
            // 
            this.lblJobEnd.Location = new System.Drawing.Point(20, 265);
            this.lblJobEnd.Name = "lblJobEnd";
            this.lblJobEnd.Size = new System.Drawing.Size(110, 23);
            this.lblJobEnd.TabIndex = 10;
            this.lblJobEnd.Text = "Date End";
            this.lblJobEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(130, 230);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(150, 23);
            this.dtpStart.TabIndex = 9;
            this.dtpStart.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblJobStart
            // 
            this.lblJobStart.Location = new System.Drawing.Point(20, 230);
            this.lblJobStart.Name = "lblJobStart";
            this.lblJobStart.Size = new System.Drawing.Size(110, 23);
            this.lblJobStart.TabIndex = 8;
            this.lblJobStart.Text = "Date Start";
            this.lblJobStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(130, 195);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(250, 24);
            this.cboType.TabIndex = 7;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 195);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(110, 23);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 90);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(110, 23);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsTab = true;
            this.txtDescription.Location = new System.Drawing.Point(130, 90);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 4000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(380, 93);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(110, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(130, 20);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // frmCampaign
            // 
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Name = "frmCampaign";
            this.Text = "Campaign";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCampaign_FormClosing);
            this.Load += new System.EventHandler(this.frmCampaign_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ccDateTimePicker dtpStart;
        private System.Windows.Forms.Label lblJobStart;
        private JALRABEX.Utility.ccDateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblJobEnd;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtResponse;
        private System.Windows.Forms.Label lblOut;
        private JALRABEX.Utility.ccTextBox txtOut;
        private System.Windows.Forms.Label lblActual;
        private JALRABEX.Utility.ccTextBox txtActual;
        private System.Windows.Forms.Label lblBudget;
        private JALRABEX.Utility.ccTextBox txtBudget;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblSales;
        private JALRABEX.Utility.ccTextBox txtSales;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccTextBox txtTarget;
    }
}
