using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmC5Log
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblCredit = new System.Windows.Forms.Label();
            this.radCreditNote = new System.Windows.Forms.RadioButton();
            this.radInvoice = new System.Windows.Forms.RadioButton();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grdInvoice = new JALRABEX.Utility.ccDataGridView();
            this.cDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUpload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIrasStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIrasAckId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIrasMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCredit
            // 
            this.lblCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCredit.Location = new System.Drawing.Point(7, 446);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(570, 45);
            this.lblCredit.TabIndex = 47;
            this.lblCredit.Text = "Note: \r\nThe system will only display transaction that are uploaded 6 months from the current date.";
            this.lblCredit.Visible = false;
            // 
            // radCreditNote
            // 
            this.radCreditNote.AutoSize = true;
            this.radCreditNote.Location = new System.Drawing.Point(107, 10);
            this.radCreditNote.Name = "radCreditNote";
            this.radCreditNote.Size = new System.Drawing.Size(90, 20);
            this.radCreditNote.TabIndex = 45;
            this.radCreditNote.Text = "Credit Note";
            this.radCreditNote.UseVisualStyleBackColor = true;
            // 
            // radInvoice
            // 
            this.radInvoice.AutoSize = true;
            this.radInvoice.Checked = true;
            this.radInvoice.Location = new System.Drawing.Point(12, 10);
            this.radInvoice.Name = "radInvoice";
            this.radInvoice.Size = new System.Drawing.Size(66, 20);
            this.radInvoice.TabIndex = 44;
            this.radInvoice.TabStop = true;
            this.radInvoice.Text = "Invoice";
            this.radInvoice.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnRefresh.Location = new System.Drawing.Point(1082, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(30, 30);
            this.btnRefresh.TabIndex = 43;
            this.btnRefresh.Text = "...";
            this.toolTip.SetToolTip(this.btnRefresh, "Refresh");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grdInvoice
            // 
            this.grdInvoice.AllowUserToAddRows = false;
            this.grdInvoice.AllowUserToDeleteRows = false;
            this.grdInvoice.AllowUserToResizeColumns = false;
            this.grdInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInvoice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInvoice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDocument,
            this.cUpload,
            this.cUUID,
            this.cStatus,
            this.cMessage,
            this.cIrasStatus,
            this.cIrasAckId,
            this.cIrasMessage});
            this.grdInvoice.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdInvoice.Location = new System.Drawing.Point(10, 41);
            this.grdInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInvoice.Name = "grdInvoice";
            this.grdInvoice.RowHeadersWidth = 4;
            this.grdInvoice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdInvoice.Size = new System.Drawing.Size(1062, 401);
            this.grdInvoice.TabIndex = 41;
            this.grdInvoice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdInvoice_CellClick);
            // 
            // cDocument
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cDocument.DefaultCellStyle = dataGridViewCellStyle1;
            this.cDocument.HeaderText = "Document";
            this.cDocument.Name = "cDocument";
            this.cDocument.ReadOnly = true;
            this.cDocument.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cUpload
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cUpload.DefaultCellStyle = dataGridViewCellStyle2;
            this.cUpload.HeaderText = "Upload Time";
            this.cUpload.Name = "cUpload";
            this.cUpload.ReadOnly = true;
            // 
            // cUUID
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cUUID.DefaultCellStyle = dataGridViewCellStyle3;
            this.cUUID.HeaderText = "Document UUID";
            this.cUUID.Name = "cUUID";
            this.cUUID.ReadOnly = true;
            // 
            // cStatus
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cStatus.DefaultCellStyle = dataGridViewCellStyle4;
            this.cStatus.HeaderText = "Status";
            this.cStatus.Name = "cStatus";
            this.cStatus.ReadOnly = true;
            // 
            // cMessage
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cMessage.DefaultCellStyle = dataGridViewCellStyle5;
            this.cMessage.HeaderText = "Message";
            this.cMessage.Name = "cMessage";
            this.cMessage.ReadOnly = true;
            // 
            // cIrasStatus
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cIrasStatus.DefaultCellStyle = dataGridViewCellStyle6;
            this.cIrasStatus.HeaderText = "IRAS Status";
            this.cIrasStatus.Name = "cIrasStatus";
            this.cIrasStatus.ReadOnly = true;
            // 
            // cIrasAckId
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cIrasAckId.DefaultCellStyle = dataGridViewCellStyle7;
            this.cIrasAckId.HeaderText = "IRAS Acknowledgement Id";
            this.cIrasAckId.Name = "cIrasAckId";
            this.cIrasAckId.ReadOnly = true;
            // 
            // cIrasMessage
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cIrasMessage.DefaultCellStyle = dataGridViewCellStyle8;
            this.cIrasMessage.HeaderText = "IRAS Message";
            this.cIrasMessage.Name = "cIrasMessage";
            this.cIrasMessage.ReadOnly = true;
            this.cIrasMessage.Width = 300;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.button1.Location = new System.Drawing.Point(984, 449);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 30);
            this.button1.TabIndex = 48;
            this.button1.Text = "Export";
            this.toolTip.SetToolTip(this.button1, "Export");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmC5Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 516);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.radCreditNote);
            this.Controls.Add(this.radInvoice);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdInvoice);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmC5Log";
            this.Text = "GST InvoiceNow Log";
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private JALRABEX.Utility.ccDataGridView grdInvoice;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.RadioButton radInvoice;
        private System.Windows.Forms.RadioButton radCreditNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUpload;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIrasStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIrasAckId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIrasMessage;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.Button button1;
    }
}
