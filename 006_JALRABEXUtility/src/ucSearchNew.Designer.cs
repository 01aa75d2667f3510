namespace JALRABEX.Utility
{
    partial class ucSearchNew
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFilter = new System.Windows.Forms.Label();
            this.cboOperator = new System.Windows.Forms.ComboBox();
            this.cboExpression = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue1 = new JALRABEX.Utility.ccTextBox();
            this.txtValue2 = new JALRABEX.Utility.ccTextBox();
            this.cboValue = new System.Windows.Forms.ComboBox();
            this.dtpValue2 = new JALRABEX.Utility.ccDateTimePicker();
            this.dtpValue1 = new JALRABEX.Utility.ccDateTimePicker();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.Location = new System.Drawing.Point(5, 10);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(100, 24);
            this.lblFilter.TabIndex = 7;
            this.lblFilter.Text = "Filter By";
            this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboOperator
            // 
            this.cboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperator.DropDownWidth = 100;
            this.cboOperator.FormattingEnabled = true;
            this.cboOperator.Location = new System.Drawing.Point(110, 45);
            this.cboOperator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboOperator.Name = "cboOperator";
            this.cboOperator.Size = new System.Drawing.Size(100, 24);
            this.cboOperator.TabIndex = 3;
            this.cboOperator.SelectedIndexChanged += new System.EventHandler(this.cboOperator_SelectedIndexChanged);
            // 
            // cboExpression
            // 
            this.cboExpression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpression.DropDownWidth = 100;
            this.cboExpression.FormattingEnabled = true;
            this.cboExpression.Location = new System.Drawing.Point(110, 10);
            this.cboExpression.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboExpression.Name = "cboExpression";
            this.cboExpression.Size = new System.Drawing.Size(200, 24);
            this.cboExpression.TabIndex = 87;
            this.cboExpression.SelectedIndexChanged += new System.EventHandler(this.cboExpression_SelectedIndexChanged);
            // 
            // lblOperator
            // 
            this.lblOperator.Location = new System.Drawing.Point(5, 45);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(100, 24);
            this.lblOperator.TabIndex = 88;
            this.lblOperator.Text = "Operator";
            this.lblOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(5, 80);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(100, 24);
            this.lblValue.TabIndex = 89;
            this.lblValue.Text = "Value";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValue1
            // 
            this.txtValue1.Location = new System.Drawing.Point(110, 80);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(120, 23);
            this.txtValue1.TabIndex = 91;
            this.txtValue1.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtValue2
            // 
            this.txtValue2.Location = new System.Drawing.Point(250, 80);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(120, 23);
            this.txtValue2.TabIndex = 92;
            this.txtValue2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // cboValue
            // 
            this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValue.DropDownWidth = 100;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new System.Drawing.Point(110, 80);
            this.cboValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(120, 24);
            this.cboValue.TabIndex = 93;
            // 
            // dtpValue2
            // 
            this.dtpValue2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValue2.Location = new System.Drawing.Point(250, 80);
            this.dtpValue2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpValue2.Name = "dtpValue2";
            this.dtpValue2.Size = new System.Drawing.Size(120, 23);
            this.dtpValue2.TabIndex = 94;
            this.dtpValue2.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpValue2.Visible = false;
            // 
            // dtpValue1
            // 
            this.dtpValue1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValue1.Location = new System.Drawing.Point(110, 80);
            this.dtpValue1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpValue1.Name = "dtpValue1";
            this.dtpValue1.Size = new System.Drawing.Size(120, 23);
            this.dtpValue1.TabIndex = 95;
            this.dtpValue1.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpValue1.Visible = false;
            // 
            // ucSearchNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(255, 203, 55);
            this.Controls.Add(this.dtpValue1);
            this.Controls.Add(this.dtpValue2);
            this.Controls.Add(this.cboValue);
            this.Controls.Add(this.txtValue2);
            this.Controls.Add(this.txtValue1);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.cboExpression);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.cboOperator);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucSearchNew";
            this.Size = new System.Drawing.Size(500, 115);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.ComboBox cboOperator;
        private System.Windows.Forms.ComboBox cboExpression;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblValue;
        private ccTextBox txtValue1;
        private ccTextBox txtValue2;
        private System.Windows.Forms.ComboBox cboValue;
        private ccDateTimePicker dtpValue2;
        private ccDateTimePicker dtpValue1;
    }
}
