using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    partial class frmCommonPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommonPreview));
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvView = new JALRABEX.Utility.ccDataGridView();
            this.lblTBTotal = new System.Windows.Forms.Label();
            this.txtTBDebit = new JALRABEX.Utility.ccTextBox();
            this.txtTBCredit = new JALRABEX.Utility.ccTextBox();
            this.lblTBDifferent = new System.Windows.Forms.Label();
            this.txtTBTotal = new JALRABEX.Utility.ccTextBox();
            this.lblBAccTotal = new System.Windows.Forms.Label();
            this.txtBADebit = new JALRABEX.Utility.ccTextBox();
            this.txtBACredit = new JALRABEX.Utility.ccTextBox();
            this.lblBAccBalance = new System.Windows.Forms.Label();
            this.txtBATotal = new JALRABEX.Utility.ccTextBox();
            this.lblBTotal = new System.Windows.Forms.Label();
            this.txtBDebit = new JALRABEX.Utility.ccTextBox();
            this.txtBCredit = new JALRABEX.Utility.ccTextBox();
            this.lblBBalance = new System.Windows.Forms.Label();
            this.txtBTotal = new JALRABEX.Utility.ccTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(651, 525);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 80);
            this.btnClose.TabIndex = 1037;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvView
            // 
            this.dgvView.AllowUserToAddRows = false;
            this.dgvView.AllowUserToResizeColumns = false;
            this.dgvView.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.dgvView.Location = new System.Drawing.Point(0, 0);
            this.dgvView.Name = "dgvView";
            this.dgvView.ReadOnly = true;
            this.dgvView.RowHeadersVisible = false;
            this.dgvView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvView.Size = new System.Drawing.Size(734, 518);
            this.dgvView.TabIndex = 1038;
            this.dgvView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvView_CellDoubleClick);
            this.dgvView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvView_CellMouseEnter);
            this.dgvView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvView_CellMouseLeave);
            // 
            // lblTBTotal
            // 
            this.lblTBTotal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTBTotal.AutoSize = true;
            this.lblTBTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTBTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblTBTotal.Location = new System.Drawing.Point(287, 537);
            this.lblTBTotal.Name = "lblTBTotal";
            this.lblTBTotal.Size = new System.Drawing.Size(46, 16);
            this.lblTBTotal.TabIndex = 1043;
            this.lblTBTotal.Text = "Total :";
            // 
            // txtTBDebit
            // 
            this.txtTBDebit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTBDebit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtTBDebit.Location = new System.Drawing.Point(336, 534);
            this.txtTBDebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTBDebit.Name = "txtTBDebit";
            this.txtTBDebit.ReadOnly = true;
            this.txtTBDebit.Size = new System.Drawing.Size(150, 23);
            this.txtTBDebit.TabIndex = 1039;
            this.txtTBDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTBDebit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtTBDebit.TextForeColor = System.Drawing.Color.Empty;
            this.txtTBDebit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTBDebit.WaterMarkText = "";
            // 
            // txtTBCredit
            // 
            this.txtTBCredit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTBCredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtTBCredit.Location = new System.Drawing.Point(486, 534);
            this.txtTBCredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTBCredit.Name = "txtTBCredit";
            this.txtTBCredit.ReadOnly = true;
            this.txtTBCredit.Size = new System.Drawing.Size(150, 23);
            this.txtTBCredit.TabIndex = 1040;
            this.txtTBCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTBCredit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtTBCredit.TextForeColor = System.Drawing.Color.Empty;
            this.txtTBCredit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTBCredit.WaterMarkText = "";
            // 
            // lblTBDifferent
            // 
            this.lblTBDifferent.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTBDifferent.AutoSize = true;
            this.lblTBDifferent.BackColor = System.Drawing.Color.Transparent;
            this.lblTBDifferent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblTBDifferent.Location = new System.Drawing.Point(258, 568);
            this.lblTBDifferent.Name = "lblTBDifferent";
            this.lblTBDifferent.Size = new System.Drawing.Size(75, 16);
            this.lblTBDifferent.TabIndex = 1042;
            this.lblTBDifferent.Text = "Difference :";
            // 
            // txtTBTotal
            // 
            this.txtTBTotal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTBTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtTBTotal.Location = new System.Drawing.Point(336, 565);
            this.txtTBTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTBTotal.Name = "txtTBTotal";
            this.txtTBTotal.ReadOnly = true;
            this.txtTBTotal.Size = new System.Drawing.Size(300, 23);
            this.txtTBTotal.TabIndex = 1041;
            this.txtTBTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTBTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtTBTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTBTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTBTotal.WaterMarkText = "";
            // 
            // lblBAccTotal
            // 
            this.lblBAccTotal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBAccTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblBAccTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblBAccTotal.Location = new System.Drawing.Point(318, 537);
            this.lblBAccTotal.Name = "lblBAccTotal";
            this.lblBAccTotal.Size = new System.Drawing.Size(85, 16);
            this.lblBAccTotal.TabIndex = 1053;
            this.lblBAccTotal.Text = "Total Acc :";
            this.lblBAccTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBADebit
            // 
            this.txtBADebit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBADebit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtBADebit.Location = new System.Drawing.Point(405, 534);
            this.txtBADebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBADebit.Name = "txtBADebit";
            this.txtBADebit.ReadOnly = true;
            this.txtBADebit.Size = new System.Drawing.Size(120, 23);
            this.txtBADebit.TabIndex = 1049;
            this.txtBADebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBADebit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBADebit.TextForeColor = System.Drawing.Color.Empty;
            this.txtBADebit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBADebit.WaterMarkText = "";
            // 
            // txtBACredit
            // 
            this.txtBACredit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBACredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtBACredit.Location = new System.Drawing.Point(525, 534);
            this.txtBACredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBACredit.Name = "txtBACredit";
            this.txtBACredit.ReadOnly = true;
            this.txtBACredit.Size = new System.Drawing.Size(120, 23);
            this.txtBACredit.TabIndex = 1050;
            this.txtBACredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBACredit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBACredit.TextForeColor = System.Drawing.Color.Empty;
            this.txtBACredit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBACredit.WaterMarkText = "";
            // 
            // lblBAccBalance
            // 
            this.lblBAccBalance.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBAccBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBAccBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblBAccBalance.Location = new System.Drawing.Point(318, 568);
            this.lblBAccBalance.Name = "lblBAccBalance";
            this.lblBAccBalance.Size = new System.Drawing.Size(85, 16);
            this.lblBAccBalance.TabIndex = 1052;
            this.lblBAccBalance.Text = "Balance Acc :";
            this.lblBAccBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBATotal
            // 
            this.txtBATotal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBATotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtBATotal.Location = new System.Drawing.Point(405, 565);
            this.txtBATotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBATotal.Name = "txtBATotal";
            this.txtBATotal.ReadOnly = true;
            this.txtBATotal.Size = new System.Drawing.Size(240, 23);
            this.txtBATotal.TabIndex = 1051;
            this.txtBATotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBATotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBATotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtBATotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBATotal.WaterMarkText = "";
            // 
            // lblBTotal
            // 
            this.lblBTotal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblBTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblBTotal.Location = new System.Drawing.Point(2, 537);
            this.lblBTotal.Name = "lblBTotal";
            this.lblBTotal.Size = new System.Drawing.Size(72, 16);
            this.lblBTotal.TabIndex = 1048;
            this.lblBTotal.Text = "Total :";
            this.lblBTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBDebit
            // 
            this.txtBDebit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBDebit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtBDebit.Location = new System.Drawing.Point(75, 534);
            this.txtBDebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBDebit.Name = "txtBDebit";
            this.txtBDebit.ReadOnly = true;
            this.txtBDebit.Size = new System.Drawing.Size(120, 23);
            this.txtBDebit.TabIndex = 1044;
            this.txtBDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBDebit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBDebit.TextForeColor = System.Drawing.Color.Empty;
            this.txtBDebit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBDebit.WaterMarkText = "";
            // 
            // txtBCredit
            // 
            this.txtBCredit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBCredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtBCredit.Location = new System.Drawing.Point(195, 534);
            this.txtBCredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBCredit.Name = "txtBCredit";
            this.txtBCredit.ReadOnly = true;
            this.txtBCredit.Size = new System.Drawing.Size(120, 23);
            this.txtBCredit.TabIndex = 1045;
            this.txtBCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBCredit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBCredit.TextForeColor = System.Drawing.Color.Empty;
            this.txtBCredit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBCredit.WaterMarkText = "";
            // 
            // lblBBalance
            // 
            this.lblBBalance.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblBBalance.Location = new System.Drawing.Point(2, 568);
            this.lblBBalance.Name = "lblBBalance";
            this.lblBBalance.Size = new System.Drawing.Size(72, 16);
            this.lblBBalance.TabIndex = 1047;
            this.lblBBalance.Text = "Balance :";
            this.lblBBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBTotal
            // 
            this.txtBTotal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtBTotal.Location = new System.Drawing.Point(75, 565);
            this.txtBTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBTotal.Name = "txtBTotal";
            this.txtBTotal.ReadOnly = true;
            this.txtBTotal.Size = new System.Drawing.Size(240, 23);
            this.txtBTotal.TabIndex = 1046;
            this.txtBTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtBTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBTotal.WaterMarkText = "";
            // 
            // frmCommonPreview
            // 
            this.ClientSize = new System.Drawing.Size(734, 611);
            this.Controls.Add(this.lblBAccTotal);
            this.Controls.Add(this.txtBADebit);
            this.Controls.Add(this.txtBACredit);
            this.Controls.Add(this.lblBAccBalance);
            this.Controls.Add(this.txtBATotal);
            this.Controls.Add(this.lblBTotal);
            this.Controls.Add(this.txtBDebit);
            this.Controls.Add(this.txtBCredit);
            this.Controls.Add(this.lblBBalance);
            this.Controls.Add(this.txtBTotal);
            this.Controls.Add(this.lblTBTotal);
            this.Controls.Add(this.txtTBDebit);
            this.Controls.Add(this.txtTBCredit);
            this.Controls.Add(this.lblTBDifferent);
            this.Controls.Add(this.txtTBTotal);
            this.Controls.Add(this.dgvView);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommonPreview";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmCommonPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btnClose;
        private ccDataGridView dgvView;
        private Label lblTBTotal;
        private ccTextBox txtTBDebit;
        private ccTextBox txtTBCredit;
        private Label lblTBDifferent;
        private ccTextBox txtTBTotal;
        private Label lblBAccTotal;
        private ccTextBox txtBADebit;
        private ccTextBox txtBACredit;
        private Label lblBAccBalance;
        private ccTextBox txtBATotal;
        private Label lblBTotal;
        private ccTextBox txtBDebit;
        private ccTextBox txtBCredit;
        private Label lblBBalance;
        private ccTextBox txtBTotal;
    }
}
