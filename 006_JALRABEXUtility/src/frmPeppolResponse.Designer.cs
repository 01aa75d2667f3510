namespace JALRABEX.Utility
{
    partial class frmPeppolResponse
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPeppolResponse));
            this.ccComboBox1 = new ccComboBox();
            this.btnSelect = new ccButton();
            this.btnCancel = new ccButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ccComboBox2 = new ccComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ccComboBox3 = new ccComboBox();
            this.ccTextBox1 = new ccTextBox();
            this.txtOrder = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ccComboBox1
            // 
            this.ccComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccComboBox1.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ccComboBox1.FormattingEnabled = true;
            this.ccComboBox1.Location = new System.Drawing.Point(10, 85);
            this.ccComboBox1.Name = "ccComboBox1";
            this.ccComboBox1.Size = new System.Drawing.Size(462, 27);
            this.ccComboBox1.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.ImageDisabled = "";
            this.btnSelect.ImageMouseEnter = "";
            this.btnSelect.ImageMouseLeave = "";
            this.btnSelect.Location = new System.Drawing.Point(10, 210);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 30);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(382, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Response Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 130);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Clarification";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ccComboBox2
            // 
            this.ccComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccComboBox2.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ccComboBox2.FormattingEnabled = true;
            this.ccComboBox2.Location = new System.Drawing.Point(9, 154);
            this.ccComboBox2.Name = "ccComboBox2";
            this.ccComboBox2.Size = new System.Drawing.Size(100, 27);
            this.ccComboBox2.TabIndex = 5;
            this.ccComboBox2.SelectedIndexChanged += new System.EventHandler(this.ccComboBox2_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(142, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Reason Code";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(268, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ccComboBox3
            // 
            this.ccComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccComboBox3.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ccComboBox3.FormattingEnabled = true;
            this.ccComboBox3.Location = new System.Drawing.Point(145, 153);
            this.ccComboBox3.Name = "ccComboBox3";
            this.ccComboBox3.Size = new System.Drawing.Size(111, 27);
            this.ccComboBox3.TabIndex = 8;
            // 
            // ccTextBox1
            // 
            this.ccTextBox1.Location = new System.Drawing.Point(271, 153);
            this.ccTextBox1.Name = "ccTextBox1";
            this.ccTextBox1.Size = new System.Drawing.Size(201, 22);
            this.ccTextBox1.TabIndex = 9;
            this.ccTextBox1.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.ccTextBox1.TextForeColor = System.Drawing.Color.Empty;
            this.ccTextBox1.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.ccTextBox1.WaterMarkText = "";
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(10, 10);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(462, 20);
            this.txtOrder.TabIndex = 10;
            this.txtOrder.Text = "Order :";
            this.txtOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(10, 35);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(462, 20);
            this.txtCustomer.TabIndex = 11;
            this.txtCustomer.Text = "Customer :";
            this.txtCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmPeppolResponse
            // 
            this.ClientSize = new System.Drawing.Size(484, 251);
            this.ControlBox = false;
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.ccTextBox1);
            this.Controls.Add(this.ccComboBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ccComboBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.ccComboBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPeppolResponse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PEPPOL Response";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ccComboBox ccComboBox1;
        private ccButton btnSelect;
        private ccButton btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ccComboBox ccComboBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private ccComboBox ccComboBox3;
        private ccTextBox ccTextBox1;
        private System.Windows.Forms.Label txtOrder;
        private System.Windows.Forms.Label txtCustomer;
    }
}
