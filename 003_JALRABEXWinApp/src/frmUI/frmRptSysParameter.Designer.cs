using System.ComponentModel;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmRptSysParameter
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptSysParameter));
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.dgvParameter = new System.Windows.Forms.DataGridView();
            this.txtSubtitle = new System.Windows.Forms.TextBox();
            this.lblSubtitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(692, 493);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 67);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImageDisabled = "";
            this.btnOK.ImageMouseEnter = "";
            this.btnOK.ImageMouseLeave = "";
            this.btnOK.Location = new System.Drawing.Point(596, 493);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 67);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvParameter
            // 
            this.dgvParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvParameter.Location = new System.Drawing.Point(0, 29);
            this.dgvParameter.Name = "dgvParameter";
            this.dgvParameter.RowHeadersVisible = false;
            this.dgvParameter.Size = new System.Drawing.Size(784, 460);
            this.dgvParameter.TabIndex = 10;
            this.dgvParameter.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParameter_CellEndEdit);
            this.dgvParameter.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvParameter_CellFormatting);
            this.dgvParameter.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvParameter_CellPainting);
            this.dgvParameter.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvParameter_CellValidating);
            this.dgvParameter.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvParameter_EditingControlShowing);
            // 
            // txtSubtitle
            // 
            this.txtSubtitle.Location = new System.Drawing.Point(63, 3);
            this.txtSubtitle.Name = "txtSubtitle";
            this.txtSubtitle.Size = new System.Drawing.Size(719, 20);
            this.txtSubtitle.TabIndex = 11;
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.AutoSize = true;
            this.lblSubtitle.Location = new System.Drawing.Point(12, 6);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new System.Drawing.Size(48, 13);
            this.lblSubtitle.TabIndex = 12;
            this.lblSubtitle.Text = "Subtitle :";
            // 
            // frmRptSysParameter
            // 
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblSubtitle);
            this.Controls.Add(this.txtSubtitle);
            this.Controls.Add(this.dgvParameter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptSysParameter";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmRptSysParameter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Utility.ccButton btnCancel;
        private Utility.ccButton btnOK;
        private System.Windows.Forms.DataGridView dgvParameter;
        private System.Windows.Forms.TextBox txtSubtitle;
        private System.Windows.Forms.Label lblSubtitle;
    }
}
