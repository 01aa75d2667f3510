using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmChartComboDialog
    {
        private IContainer components = null;

        private Button btnOK;
        private Button btnCancel;
        private ccTextBox txtForm;
        private Label label130;
        private Label label1;
        private Label label2;
        private ccTextBox txtCtrl;
        private ccTextBox txtTitle;
        private Label label3;
        private Label label4;
        private ccTextBox txtRemark;
        private CheckedListBox clbCategory;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmChartComboDialog));
            btnOK = new Button();
            btnCancel = new Button();
            txtForm = new ccTextBox();
            label130 = new Label();
            label1 = new Label();
            label2 = new Label();
            txtCtrl = new ccTextBox();
            txtTitle = new ccTextBox();
            label3 = new Label();
            label4 = new Label();
            txtRemark = new ccTextBox();
            clbCategory = new CheckedListBox();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(396, 166);
            btnOK.Margin = new Padding(3, 4, 3, 4);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(80, 80);
            btnOK.TabIndex = 10;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(482, 166);
            btnCancel.Margin = new Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 80);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // txtForm
            // 
            txtForm.Location = new Point(130, 10);
            txtForm.Name = "txtForm";
            txtForm.Size = new Size(250, 23);
            txtForm.TabIndex = 1;
            txtForm.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            // 
            // label130
            // 
            label130.Location = new Point(10, 10);
            label130.Name = "label130";
            label130.Size = new Size(110, 23);
            label130.TabIndex = 0;
            label130.Text = "Form Name";
            label130.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.Location = new Point(10, 40);
            label1.Name = "label1";
            label1.Size = new Size(110, 23);
            label1.TabIndex = 2;
            label1.Text = "Combo Box Name";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Location = new Point(10, 70);
            label2.Name = "label2";
            label2.Size = new Size(110, 23);
            label2.TabIndex = 4;
            label2.Text = "Title";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCtrl
            // 
            txtCtrl.Location = new Point(130, 40);
            txtCtrl.Name = "txtCtrl";
            txtCtrl.Size = new Size(250, 23);
            txtCtrl.TabIndex = 3;
            txtCtrl.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            // 
            // txtTitle
            // 
            txtTitle.Location = new Point(130, 70);
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new Size(250, 23);
            txtTitle.TabIndex = 5;
            txtTitle.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            // 
            // label3
            // 
            label3.Location = new Point(10, 100);
            label3.Name = "label3";
            label3.Size = new Size(110, 23);
            label3.TabIndex = 6;
            label3.Text = "Chart Category";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Location = new Point(10, 220);
            label4.Name = "label4";
            label4.Size = new Size(110, 23);
            label4.TabIndex = 8;
            label4.Text = "Remark";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            txtRemark.Location = new Point(130, 220);
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new Size(250, 23);
            txtRemark.TabIndex = 9;
            txtRemark.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            // 
            // clbCategory
            // 
            clbCategory.CheckOnClick = true;
            clbCategory.FormattingEnabled = true;
            clbCategory.Location = new Point(130, 100);
            clbCategory.Margin = new Padding(3, 4, 3, 4);
            clbCategory.Name = "clbCategory";
            clbCategory.Size = new Size(250, 112);
            clbCategory.TabIndex = 7;
            clbCategory.MouseDown += clbCategory_MouseDown;
            // 
            // frmChartComboDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(574, 259);
            ControlBox = false;
            Controls.Add(clbCategory);
            Controls.Add(txtRemark);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(txtTitle);
            Controls.Add(txtCtrl);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(label130);
            Controls.Add(txtForm);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            DoubleBuffered = true;
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmChartComboDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Chart Combo Setting";
            Load += frmChartComboDialog_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
